/*
 * Runs a modal-style form that builds a new cone object or edits an existing one, using
 * Model.objM[0] as a scratch record while the dialog is open. On load, an existing object's data
 * is copied into that scratch record and into the form's own geometry fields (p1, p2, ctr and the
 * sizes); a new cone starts from a cleared record. Field Leave handlers and combo box handlers
 * parse input, convert it from the dialog's unit system into the model's calculation system,
 * update the scratch record, rerun CalcData_Cone where geometry or material changed, and redraw
 * the fields through setupAllVariables. OK copies the scratch record and local geometry into a new
 * list entry or back into the edited one; Cancel just closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class CreateCone : Form
    {
        /// <summary>
        /// Index into Model.objM of the object being edited, or 0 when a new cone is created. It is
        /// static, so every instance of the form shares the value set by the last constructor call.
        /// </summary>
        private static int microbeNr;
        /// <summary>
        /// Index of the unit system the fields are shown in, in the same order as the
        /// cbo_UnitSystem items. It is passed to SystemFactor.SysFactor together with
        /// Model.calcSystem to convert in either direction.
        /// </summary>
        int dlgUnitSystem;
        private static string[] material_Text = new string[10];
        private String[] unitsystem = new String[3];

        /// <summary>
        /// Absolute basis point of the cone axis in model units, i.e. the stored basisPt plus the
        /// object's bPt. p2 is the matching absolute top point. Only the z parts are edited by the
        /// geometry fields; the x and y parts move only when the position fields shift the cone.
        /// </summary>
        ext3D p1;
        ext3D p2;
        /// <summary>
        /// Reference point of the object (its bPt). Transfer_toMicrobe stores p1 and p2 as offsets
        /// from it, and the z edits keep it at the midpoint of p1.z and p2.z.
        /// </summary>
        ext3D ctr;
        /// <summary>
        /// Axis length in model units. Kept equal to p2.z - p1.z by the length, zMin and zMax
        /// handlers.
        /// </summary>
        double size_Length;
        double size_R1;
        double size_R2;
        /// <summary>
        /// Radius of a sphere around the midpoint that covers the cone, sqrt(0.25*L² + R²). It is
        /// written to objSize. For L=8 and R=3 it is sqrt(16+9)=5.
        /// </summary>
        double size_Envelope;
        /// <summary>
        /// True while setupAllVariables runs. Setting a combo box SelectedIndex there fires its
        /// SelectedIndexChanged handler, and the handlers check this flag so they do not call
        /// setupAllVariables again from inside itself.
        /// </summary>
        bool setupAllVar_active;

        /// <summary>
        /// nr is the list index of the object to edit, or 0 to create a new cone. It is kept in the
        /// static microbeNr that CreateCone_Load and btnOK_Click branch on.
        /// </summary>
        public CreateCone(int nr)
        {
            InitializeComponent();
            microbeNr = nr;
        }

        /// <summary>
        /// Order matters here. The scratch record must be filled before Transfer_toLocalVar reads
        /// it. The combo boxes need their items from loadAllVariables before setupAllVariables
        /// assigns SelectedIndex values. The unit system must be known before values are converted
        /// for display.
        /// </summary>
        private void CreateCone_Load(object sender, EventArgs e)
        {
            if (microbeNr > 0)
            {
                // Copies the edited object into objM[0] and sets ctr, p1 and p2 from its stored
                // offsets.
                Transfer_toZeroRecord();
                // Recomputes p1, p2, ctr and the sizes from the scratch record. The length comes
                // from the point distance, and the envelope here uses R1 only, replacing the
                // objSize copied just before.
                Transfer_toLocalVar();
            }
            else
            {
                // For a new cone the scratch record is reset. The class fields p1, p2, ctr and the
                // sizes keep their default zero values, so the cone starts with zero length and
                // radii until the user types them.
                Model.objM[0].ClearRecord();
            }

            // Fills every lookup combo box from the Model text tables. This has to happen before
            // any SelectedIndex is set, because an index past the item count throws.
            loadAllVariables();
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            // Selecting the preferred index fires cbo_UnitSystem_SelectedIndexChanged. With the
            // guard flag still false, that handler already runs setupAllVariables and
            // setupAllUnits once before the explicit calls below.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            setupAllVariables();
            setupAllUnits();
        }

        /// <summary>
        /// Appends the display texts for colors, materials, interaction constants, modes and
        /// methods. The list positions become the index values stored in the record (colorIndex,
        /// matRefNr, iActMethod, iActMode). Calling it twice on one form would duplicate the items.
        /// </summary>
        private void loadAllVariables()
        {
            int n;
            for (n = 0; n < Model.lastStdColorTextItem; n++)
            {
                cbo_Color.Items.Add(Model.standardColor_Text[n]);
            }
            for (n = 0; n < Model.lastStdMaterialTextItem; n++)
            {
                cbo_Material.Items.Add(Model.standardMaterial_Text[n]);
            }
            for (n = 0; n < Model.last_iActConstTextItem; n++)
            {
                cbo_iActConst.Items.Add(Model.iActConst_Text[n]);
            }
            for (n = 0; n < Model.last_iActModeText; n++)
            {
                cbo_iActMode.Items.Add(Model.iActMode_Text[n]);
            }
            for (n = 0; n < Model.last_iActMethodText; n++)
            {
                cbo_iActMethod.Items.Add(Model.iActMethod_Text[n]);
            }
        }


        /// <summary>
        /// Builds absolute end points by adding the object's bPt to the stored basis and top
        /// offsets. For example, a bPt.z of 5 and a basisPt.z of -2 give p1.z = 3.
        /// </summary>
        private void Transfer_toLocalVar()
        {
            this.p1.x = Model.objM[0].primData.basisPt.x + Model.objM[0].bPt.x;
            this.p1.y = Model.objM[0].primData.basisPt.y + Model.objM[0].bPt.y;
            this.p1.z = Model.objM[0].primData.basisPt.z + Model.objM[0].bPt.z;
            this.p2.x = Model.objM[0].primData.topPt.x + Model.objM[0].bPt.x;
            this.p2.y = Model.objM[0].primData.topPt.y + Model.objM[0].bPt.y;
            this.p2.z = Model.objM[0].primData.topPt.z + Model.objM[0].bPt.z;
            // ctr takes the whole bPt value, so later edits to ctr do not write into the record
            // until Transfer_toMicrobe runs.
            this.ctr = Model.objM[0].bPt;
            // The length is the true 3D distance between the end points, not only the z difference
            // that the edit handlers work with.
            this.size_Length = Model.calc3D.Distance_Point_Point(p1, p2);
            this.size_R1 = Model.objM[0].primData.radius;
            this.size_R2 = Model.objM[0].primData.radius2;
            // Envelope from half the length and R1. With L=6 and R1=4 it gives sqrt(9+16)=5.
            this.size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + size_R1 * size_R1);
        }
        /// <summary>
        /// Rewrites every field from the local geometry and from objM[0], converting each value
        /// from Model.calcSystem into dlgUnitSystem. Most values are cast to float before ToString
        /// so the text is shorter. It also selects combo box entries that match the stored data.
        /// Those selections can fire handlers, which write back into objM[0] but skip their own
        /// refresh while the flag is set.
        /// </summary>
        private void setupAllVariables()
        {
            // Set first, so that any SelectedIndexChanged fired below sees it and skips a nested
            // call. It is cleared again at the end of the method.
            setupAllVar_active = true;
            double old, newR, dlgFactor;
            old = 100.0;
            // The third argument picks the kind of quantity. The same code 3 is used for every
            // length and position value in this form, and each quantity re-fetches its factor
            // before its fields are written.
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            this.fld_zMin.Text = ((float)(p1.z * dlgFactor)).ToString();
            this.fld_zMax.Text = ((float)(p2.z * dlgFactor)).ToString();
            this.fld_R1.Text = ((float)(size_R1 * dlgFactor)).ToString();
            this.fld_R2.Text = ((float)(size_R2 * dlgFactor)).ToString();
            this.fld_L.Text = ((float)(size_Length * dlgFactor)).ToString();
            // The x and y bounds are shown as 0 and their fields are disabled in the layout, so
            // only the z bounds describe the axis placement on this tab.
            this.fld_xMin.Text = (0.0).ToString();
            this.fld_xMax.Text = (0.0).ToString();
            this.fld_yMin.Text = (0.0).ToString();
            this.fld_yMax.Text = (0.0).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);
            fld_Density.Text = ((float)(Model.objM[0].ro * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);
            fld_Mass.Text = ((float)(Model.objM[0].M * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
            fld_extForce_x.Text = ((float)(Model.objM[0].f_extern.x * dlgFactor)).ToString();
            fld_extForce_y.Text = ((float)(Model.objM[0].f_extern.y * dlgFactor)).ToString();
            fld_extForce_z.Text = ((float)(Model.objM[0].f_extern.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 4);
            fld_extMOF_x.Text = ((float)(Model.objM[0].dm_extern.x * dlgFactor)).ToString();
            fld_extMOF_y.Text = ((float)(Model.objM[0].dm_extern.y * dlgFactor)).ToString();
            fld_extMOF_z.Text = ((float)(Model.objM[0].dm_extern.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);
            fld_ttm_x.Text = ((float)(Model.objM[0].tta.x * dlgFactor)).ToString();
            fld_ttm_y.Text = ((float)(Model.objM[0].tta.y * dlgFactor)).ToString();
            fld_ttm_z.Text = ((float)(Model.objM[0].tta.z * dlgFactor)).ToString();
            fld_ttm_abs.Text = ((float)(Model.objM[0].tta_abs * dlgFactor)).ToString();
            // The Auto box is ticked on every refresh, whatever tta_AutoCalc holds in the record.
            this.check_AutoMOF.Checked = true;
            // If matRefNr changes the index, cbo_Material_SelectedIndexChanged runs now. It calls
            // SetMaterialData and CalcData_Cone, which can overwrite ro, Emodul, V, M and tta
            // before they are shown further down. Density and mass were already written above, so
            // their text can lag by one refresh in that case.
            this.cbo_Material.SelectedIndex = Model.objM[0].matRefNr;
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
            fld_velocity_x.Text = ((float)(Model.objM[0].u.x * dlgFactor)).ToString();
            fld_velocity_y.Text = ((float)(Model.objM[0].u.y * dlgFactor)).ToString();
            fld_velocity_z.Text = ((float)(Model.objM[0].u.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_position_x.Text = ((float)(this.ctr.x * dlgFactor)).ToString();
            fld_position_y.Text = ((float)(this.ctr.y * dlgFactor)).ToString();
            fld_position_z.Text = ((float)(this.ctr.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
            fld_omega_x.Text = ((float)(Model.objM[0].omg.x * dlgFactor)).ToString();
            fld_omega_y.Text = ((float)(Model.objM[0].omg.y * dlgFactor)).ToString();
            fld_omega_z.Text = ((float)(Model.objM[0].omg.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 7);
            fld_ang_x.Text = ((float)(Model.objM[0].ang.x * dlgFactor)).ToString();
            fld_ang_y.Text = ((float)(Model.objM[0].ang.y * dlgFactor)).ToString();
            fld_ang_z.Text = ((float)(Model.objM[0].ang.z * dlgFactor)).ToString();
            dlgFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
            fld_omega_abs.Text = ((float)(Model.objM[0].omg_abs * dlgFactor)).ToString();
            // The angles are converted with their own factor code 7, while angular velocities use
            // code 6.
            check_RotLocked_z.Checked = Model.objM[0].angZ_locked;
            fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();
            fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();
            // The absorb factor is shown as two percentages that add up to 100. A factor of 0.25
            // shows Elastic 75 and Plastic 25.
            old = 100.0;
            newR = old * (1.0 - Model.objM[0].iActAbsorbFactor);
            this.fld_Elastic.Text = newR.ToString();
            newR = old * Model.objM[0].iActAbsorbFactor;
            this.fld_Plastic.Text = newR.ToString();
            check_iActMember.Checked = Model.objM[0].iAct;
            // Maps an equal pair of constants back to its combo entry, using the same values the
            // cbo_iActConst handler writes. Any other pair, or two different constants, selects
            // entry 0. Matching is by exact double equality, so a typed 0.01 in both fields
            // selects entry 3.
            if ((Model.objM[0].c_iActLinear == 1.0) && (Model.objM[0].c_iActQuad == 1.0))
            {
                cbo_iActConst.SelectedIndex = 1;
            }
            else if ((Model.objM[0].c_iActLinear == 0.1) && (Model.objM[0].c_iActQuad == 0.1))
            {
                cbo_iActConst.SelectedIndex = 2;
            }
            else if ((Model.objM[0].c_iActLinear == 0.01) && (Model.objM[0].c_iActQuad == 0.01))
            {
                cbo_iActConst.SelectedIndex = 3;
            }
            else if ((Model.objM[0].c_iActLinear == 0.001) && (Model.objM[0].c_iActQuad == 0.001))
            {
                cbo_iActConst.SelectedIndex = 4;
            }
            else if ((Model.objM[0].c_iActLinear == 0.0001) && (Model.objM[0].c_iActQuad == 0.0001))
            {
                cbo_iActConst.SelectedIndex = 5;
            }
            else if ((Model.objM[0].c_iActLinear == 0.00001) && (Model.objM[0].c_iActQuad == 0.00001))
            {
                cbo_iActConst.SelectedIndex = 6;
            }
            else if ((Model.objM[0].c_iActLinear == 0.000001) && (Model.objM[0].c_iActQuad == 0.000001))
            {
                cbo_iActConst.SelectedIndex = 7;
            }
            else if ((Model.objM[0].c_iActLinear == 0.0000001) && (Model.objM[0].c_iActQuad == 0.0000001))
            {
                cbo_iActConst.SelectedIndex = 8;
            }
            else if ((Model.objM[0].c_iActLinear == 0.00000001) && (Model.objM[0].c_iActQuad == 0.00000001))
            {
                cbo_iActConst.SelectedIndex = 9;
            }
            else
            {
                cbo_iActConst.SelectedIndex = 0;
            }
            // Setting the mode index can run cbo_iActMode_SelectedIndexChanged. That handler sets
            // iAct and check_iActMember from the mode, overriding the value written on the line
            // before.
            cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
            cbo_iActMode.SelectedIndex = (int)Model.objM[0].iActMode;
            // The defaults box is shown ticked only when constant entry 3, method entry 6 and mode
            // entry 1 are all selected. These are the same three indexes that
            // check_SetDefaults_CheckedChanged applies.
            bool tempB = true;
            if (cbo_iActConst.SelectedIndex != 3) { tempB = false; }
            if (cbo_iActMethod.SelectedIndex != 6) { tempB = false; }
            if (cbo_iActMode.SelectedIndex != 1) { tempB = false; }
            check_SetDefaults.Checked = tempB;
            this.fld_Name.Text = Model.objM[0].name;
            this.check_Visibilty.Checked = Model.objM[0].visible;
            // A new cone is always marked as a simulation member before the radio buttons are set
            // from the record.
            if (microbeNr == 0)
            {
                Model.objM[0].simMember = true;
            }
            this.radio_simMember.Checked = Model.objM[0].simMember;
            this.radio_FixedInSpace.Checked = !Model.objM[0].simMember;
            this.cbo_Color.SelectedIndex = Model.objM[0].colorIndex;

            // Cleared last, so combo box changes made later by the user refresh the fields again.
            this.setupAllVar_active = false;
        }

        /// <summary>
        /// Sets only the unit caption texts for the selected system. An index other than 0, 1 or 2
        /// leaves the captions as they were. The factors that convert the numbers come from
        /// SystemFactor, not from here.
        /// </summary>
        private void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0:  //m, kg, s
                    {
                        txt_unit_dx.Text = "[m]";
                        txt_unit_dy.Text = "[m]";
                        txt_unit_x.Text = "[m]";
                        txt_unit_y.Text = "[m]";
                        txt_unit_z.Text = "[m]";
                        txt_unit_Density.Text = "[kg/m3]";
                        txt_unit_Mass.Text = "[kg]";
                        txt_unit_omg.Text = "[rad/s]";
                        txt_unit_omg_abs.Text = "[rad/s]";
                        txt_unit_TM.Text = "[kg m2]";
                        txt_unit_Velocity.Text = "[m/s]";
                        txt_unit_Position2.Text = "[m]";
                        txt_unit_ExtForce.Text = "[N]";
                        txt_unit_extMOF.Text = "[Nm]";
                        break;
                    }
                case 1: //cm,g,µs
                    {
                        txt_unit_dx.Text = "[cm]";
                        txt_unit_dy.Text = "[cm]";
                        txt_unit_x.Text = "[cm]";
                        txt_unit_y.Text = "[cm]";
                        txt_unit_z.Text = "[cm]";
                        txt_unit_Density.Text = "[g/cm3]";
                        txt_unit_Mass.Text = "[g]";
                        txt_unit_omg.Text = "[rad/µs]";
                        txt_unit_omg_abs.Text = "[rad/µs]";
                        txt_unit_TM.Text = "[g cm2]";
                        txt_unit_Velocity.Text = "[cm/µs]";
                        txt_unit_Position2.Text = "[cm]";
                        txt_unit_ExtForce.Text = "[g cm/µs2]";
                        txt_unit_extMOF.Text = "[g cm2/µs2]";
                        break;
                    }
                case 2: //cm,g,s
                    {
                        txt_unit_dx.Text = "[cm]";
                        txt_unit_dy.Text = "[cm]";
                        txt_unit_x.Text = "[cm]";
                        txt_unit_y.Text = "[cm]";
                        txt_unit_z.Text = "[cm]";
                        txt_unit_Density.Text = "[g/cm3]";
                        txt_unit_Mass.Text = "[g]";
                        txt_unit_omg.Text = "[rad/s]";
                        txt_unit_omg_abs.Text = "[rad/s]";
                        txt_unit_TM.Text = "[g cm2]";
                        txt_unit_Velocity.Text = "[cm/s]";
                        txt_unit_Position2.Text = "[cm]";
                        txt_unit_ExtForce.Text = "[g cm/s2]";
                        txt_unit_extMOF.Text = "[g cm2/s2]";
                        break;
                    }
            }
        }

        /// <summary>
        /// Owner-draw handler for the color combo box. It draws a square swatch from a fixed table
        /// of 26 colors at the item's index and writes the Model color name to its right. The
        /// swatch width equals the row height minus 1, and the text starts one row height in from
        /// the left edge.
        /// </summary>
        private void cbo_Color_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color[] colors = new Color[26] {
                           Color.FromArgb(255, 255, 255,255),Color.FromArgb(255, 255, 255, 255),
                           Color.FromArgb(255, 187, 187, 187),Color.FromArgb(255, 222, 222, 222),
                           Color.FromArgb(255, 255, 153, 102),Color.FromArgb(255, 255, 204, 102),
                           Color.FromArgb(255, 255, 204, 153),Color.FromArgb(255, 255, 255, 204),
                           Color.FromArgb(255, 204, 153, 102),Color.FromArgb(255, 204, 255, 255),
                           Color.FromArgb(255, 255, 0, 0),Color.FromArgb(255, 153, 51, 204),
                           Color.FromArgb(255, 0, 102, 255),Color.FromArgb(255, 0, 204, 255),
                           Color.FromArgb(255, 0, 255, 0),Color.FromArgb(255, 255, 255, 0),
                           Color.FromArgb(255, 255, 153, 204),Color.FromArgb(255, 153, 51, 0),
                           Color.FromArgb(255, 255, 255,255),Color.FromArgb(255, 239, 239, 239),
                           Color.FromArgb(255, 222, 222, 222),Color.FromArgb(255, 188, 188, 188),
                           Color.FromArgb(255, 154, 154, 154),Color.FromArgb(255, 119, 119, 119),
                           Color.FromArgb(255, 85, 85, 85),Color.FromArgb(255, 00, 00, 00)};
            Color[] displayColors = colors;
            Brush textBrush = new SolidBrush(e.ForeColor);
            Graphics g = e.Graphics;
            e.DrawBackground();
            // Index -1 is passed when there is no item to draw, such as an empty selection, so
            // only the background is painted then.
            if (e.Index >= 0 && e.Index < Model.lastStdColorTextItem)
            {
                g.FillRectangle((Brush)new SolidBrush(displayColors[e.Index]), e.Bounds.X + 1, e.Bounds.Y + 2, e.Bounds.Height - 1, e.Bounds.Height - 4);
                g.DrawString(Model.standardColor_Text[e.Index], e.Font, textBrush, e.Bounds.X + e.Bounds.Height, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Switches the display system. Values in objM[0] and in the local fields stay in model
        /// units, so a refresh only re-converts the shown numbers. A value typed but not yet
        /// committed by a Leave event is overwritten by that refresh.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            // During setupAllVariables this event is not raised, since the unit index is not set
            // there. The check keeps the rule used by all combo handlers.
            if (setupAllVar_active == false)
            {
                setupAllVariables();
            }
            setupAllUnits();
        }

        /// <summary>
        /// Choosing a material writes its density and Emodul into the scratch record, then
        /// recomputes volume, mass and inertia. Entry 0 has no case in SetMaterialData, so the
        /// current density is kept.
        /// </summary>
        private void cbo_Material_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model.objM[0].matRefNr = this.cbo_Material.SelectedIndex;
            SetMaterialData(Model.objM[0].matRefNr);
            CalcData_Cone();
            if (setupAllVar_active == false)
            {
                setupAllVariables();
            }
        }

        /// <summary>
        /// Entries 1 to 9 set both interaction constants to one value, from 1.0 down to 1e-8 by
        /// factors of ten. Entry 0 has no case and keeps whatever constants are already stored, for
        /// example values typed in the two fields.
        /// </summary>
        private void cbo_iActConst_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbo_iActConst.SelectedIndex)
            {
                case 1:
                {
                    Model.objM[0].c_iActLinear = 1.0;
                    Model.objM[0].c_iActQuad = 1.0;
                    break;
                }
                case 2:
                {
                    Model.objM[0].c_iActLinear = 0.1;
                    Model.objM[0].c_iActQuad = 0.1;
                    break;
                }
                case 3:
                {
                    Model.objM[0].c_iActLinear = 0.01;
                    Model.objM[0].c_iActQuad = 0.01;
                    break;
                }
                case 4:
                {
                    Model.objM[0].c_iActLinear = 0.001;
                    Model.objM[0].c_iActQuad = 0.001;
                    break;
                }
                case 5:
                {
                    Model.objM[0].c_iActLinear = 0.0001;
                    Model.objM[0].c_iActQuad = 0.0001;
                    break;
                }
                case 6:
                {
                    Model.objM[0].c_iActLinear = 0.00001;
                    Model.objM[0].c_iActQuad = 0.00001;
                    break;
                }
                case 7:
                {
                    Model.objM[0].c_iActLinear = 0.000001;
                    Model.objM[0].c_iActQuad = 0.000001;
                    break;
                }
                case 8:
                {
                    Model.objM[0].c_iActLinear = 0.0000001;
                    Model.objM[0].c_iActQuad = 0.0000001;
                    break;
                }
                case 9:
                {
                    Model.objM[0].c_iActLinear = 0.00000001;
                    Model.objM[0].c_iActQuad = 0.00000001;
                    break;
                }
            }
            // The refresh rewrites the constant fields, so the chosen pair shows at once.
            if (setupAllVar_active == false)
            {
                setupAllVariables();
            }
        }

        /// <summary>
        /// Entries 1 to 7 fix the absorb factor used for the elastic and plastic split. Entry 0
        /// keeps the current factor and only records method 0.
        /// </summary>
        private void cbo_iActMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbo_iActMethod.SelectedIndex)
            {
                case 1: Model.objM[0].iActAbsorbFactor = 0.0; break;
                case 2: Model.objM[0].iActAbsorbFactor = 0.1; break;
                case 3: Model.objM[0].iActAbsorbFactor = 0.25; break;
                case 4: Model.objM[0].iActAbsorbFactor = 0.5; break;
                case 5: Model.objM[0].iActAbsorbFactor = 0.75; break;
                case 6: Model.objM[0].iActAbsorbFactor = 0.9; break;
                case 7: Model.objM[0].iActAbsorbFactor = 1.0; break;
            }
            // The method index is stored even for entry 0. setupAllVariables later selects it
            // again from this stored value.
            Model.objM[0].iActMethod = cbo_iActMethod.SelectedIndex;
            if (setupAllVar_active == false)
            {
                setupAllVariables();
            }
        }

        /// <summary>
        /// Entry 1 makes the object active and entry 2 passive, and both turn interaction on. Entry
        /// 0 turns it off. The disabled check box only mirrors the result. Any other index changes
        /// nothing.
        /// </summary>
        private void cbo_iActMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbo_iActMode.SelectedIndex)
            {
                case 1:
                {
                    Model.objM[0].iActMode = interactionMode.ACTIVE;
                    Model.objM[0].iAct = true;
                    check_iActMember.Checked = true;
                    break;
                }
                case 2:
                {
                    Model.objM[0].iActMode = interactionMode.PASSIVE;
                    Model.objM[0].iAct = true;
                    check_iActMember.Checked = true;
                    break;
                }
                case 0:
                {
                    Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
                    Model.objM[0].iAct = false;
                    check_iActMember.Checked = false;
                    break;
                }
            }
            if (setupAllVar_active == false)
            {
                setupAllVariables();
            }
        }

        /// <summary>
        /// The color takes effect on the scratch record at once, including the color data that
        /// SetMicrobeColor_byColorIndex derives from the index. It reaches the real object only
        /// through Transfer_toMicrobe.
        /// </summary>
        private void cbo_Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model.objM[0].colorIndex = cbo_Color.SelectedIndex;
            Model.objM[0].SetMicrobeColor_byColorIndex(Model.objM[0].colorIndex);
        }

        private void btnGetColor_MouseClick(object sender, MouseEventArgs e)
        {
            this.colorDialog1.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Commits the dialog. A new cone gets a fresh id, is appended to Model.objM, is set up as
        /// a cone and then gets the scratch data. An edited object is overwritten in place and
        /// renamed in the tree view.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (microbeNr == 0)
            {
                // The id counter is incremented before use, so the new object takes the next
                // number. lastMicrobe is the index of the entry just added.
                Model.objM.Add(new Microbe(++Model.microbeID));
                Model.lastMicrobe = Model.objM.Count - 1;
                Model.objM[Model.lastMicrobe].setupNewCone();
                Transfer_toMicrobe(Model.lastMicrobe);
                // The tree view is updated only when the object tool is open. The edit path below
                // calls treeView1_ReplaceMicrobe without this check.
                if (ObjectTool.Active)
                {
                    ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
                }
            }
            else  //change microbe
            {
                Transfer_toMicrobe(microbeNr);
                ObjectTool.treeView1_ReplaceMicrobe(Model.objM[microbeNr].name, microbeNr);
            }
            // The form is closed before the views are refreshed, so the redraw runs with the
            // committed data.
            this.Close();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// Writes the dialog state into list entry microbeNr. Geometry comes from the local fields
        /// and is turned back into offsets from ctr. Everything else is copied from the scratch
        /// record objM[0]. The parameter hides the static field of the same name, so the target is
        /// whatever index the caller passes.
        /// </summary>
        private void Transfer_toMicrobe(int microbeNr)
        {
            ext3D tmp_p1;
            ext3D tmp_p2;
            // Offsets relative to the reference point. With ctr.z = 5 and p1.z = 3, basisPt.z
            // becomes -2, the inverse of the sum in Transfer_toZeroRecord.
            tmp_p1.x = p1.x - ctr.x;
            tmp_p1.y = p1.y - ctr.y;
            tmp_p1.z = p1.z - ctr.z;
            tmp_p2.x = p2.x - ctr.x;
            tmp_p2.y = p2.y - ctr.y;
            tmp_p2.z = p2.z - ctr.z;
            tmp_p1.inUse = true;
            tmp_p2.inUse = true;
            // objSize takes size_Envelope, which the R2 handler may have computed from the larger
            // radius. CalcData_Cone writes the same value into the scratch record.
            Model.objM[microbeNr].primData.radius = size_R1;
            Model.objM[microbeNr].primData.radius2 = size_R2;
            Model.objM[microbeNr].objSize = size_Envelope;
            Model.objM[microbeNr].bPt.x = ctr.x;
            Model.objM[microbeNr].bPt.y = ctr.y;
            Model.objM[microbeNr].bPt.z = ctr.z;
            Model.objM[microbeNr].primData.basisPt.x = tmp_p1.x;
            Model.objM[microbeNr].primData.basisPt.y = tmp_p1.y;
            Model.objM[microbeNr].primData.basisPt.z = tmp_p1.z;
            Model.objM[microbeNr].primData.topPt.x = tmp_p2.x;
            Model.objM[microbeNr].primData.topPt.y = tmp_p2.y;
            Model.objM[microbeNr].primData.topPt.z = tmp_p2.z;
            // Each end face gets a normal given as two points one unit apart. The basis normal
            // runs from the basis point toward -z and the top normal from the top point toward +z,
            // so both follow the z axis that the length and z-bound edits work along.
            Model.objM[microbeNr].primData.normVector.n1.pt1.x = tmp_p1.x;
            Model.objM[microbeNr].primData.normVector.n1.pt1.y = tmp_p1.y;
            Model.objM[microbeNr].primData.normVector.n1.pt1.z = tmp_p1.z;
            Model.objM[microbeNr].primData.normVector.n1.pt2.x = tmp_p1.x;
            Model.objM[microbeNr].primData.normVector.n1.pt2.y = tmp_p1.y;
            Model.objM[microbeNr].primData.normVector.n1.pt2.z = tmp_p1.z - 1;
            Model.objM[microbeNr].primData.normVector.n2.pt1.x = tmp_p2.x;
            Model.objM[microbeNr].primData.normVector.n2.pt1.y = tmp_p2.y;
            Model.objM[microbeNr].primData.normVector.n2.pt1.z = tmp_p2.z;
            Model.objM[microbeNr].primData.normVector.n2.pt2.x = tmp_p2.x;
            Model.objM[microbeNr].primData.normVector.n2.pt2.y = tmp_p2.y;
            Model.objM[microbeNr].primData.normVector.n2.pt2.z = tmp_p2.z + 1;
            // Material, mass, inertia and external loads are taken from the scratch record as the
            // handlers and CalcData_Cone left them.
            Model.objM[microbeNr].matRefNr = Model.objM[0].matRefNr;
            Model.objM[microbeNr].material = Model.objM[0].material;
            Model.objM[microbeNr].Emodul = Model.objM[0].Emodul;
            Model.objM[microbeNr].ro = Model.objM[0].ro;
            Model.objM[microbeNr].M = Model.objM[0].M;
            Model.objM[microbeNr].V = Model.objM[0].V;
            Model.objM[microbeNr].tta = Model.objM[0].tta;
            Model.objM[microbeNr].tta_abs = Model.objM[0].tta_abs;
            Model.objM[microbeNr].tta_AutoCalc = Model.objM[0].tta_AutoCalc;
            Model.objM[microbeNr].f_extern = Model.objM[0].f_extern;
            Model.objM[microbeNr].f_abs = Model.objM[0].f_abs;
            Model.objM[microbeNr].dm_extern = Model.objM[0].dm_extern;
            Model.objM[microbeNr].dm_extern_abs = Model.objM[0].dm_extern_abs;
            Model.objM[microbeNr].u.x = Model.objM[0].u.x;
            Model.objM[microbeNr].u.y = Model.objM[0].u.y;
            Model.objM[microbeNr].u.z = Model.objM[0].u.z;
            Model.objM[microbeNr].omg.x = Model.objM[0].omg.x;
            Model.objM[microbeNr].omg.y = Model.objM[0].omg.y;
            Model.objM[microbeNr].omg.z = Model.objM[0].omg.z;
            Model.objM[microbeNr].ang.x = Model.objM[0].ang.x;
            Model.objM[microbeNr].ang.y = Model.objM[0].ang.y;
            Model.objM[microbeNr].ang.z = Model.objM[0].ang.z;
            Model.objM[microbeNr].angZ_locked = Model.objM[0].angZ_locked;
            // The rotation matrices are rebuilt from the three angles: reset first, then rotated.
            // RT_INV gets the inverse rotation. Without the reset, the new rotation would be
            // applied on top of the matrix the object already had.
            Model.objM[microbeNr].RT.Reset();
            Model.objM[microbeNr].RT.RotXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);
            Model.objM[microbeNr].RT_INV.Reset();
            Model.objM[microbeNr].RT_INV.RotInvXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);
            Model.objM[microbeNr].c_iActLinear = Model.objM[0].c_iActLinear;
            Model.objM[microbeNr].c_iActQuad = Model.objM[0].c_iActQuad;
            Model.objM[microbeNr].iActMethod = Model.objM[0].iActMethod;
            Model.objM[microbeNr].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
            Model.objM[microbeNr].iActMode = Model.objM[0].iActMode;
            Model.objM[microbeNr].iAct = Model.objM[0].iAct;
            Model.objM[microbeNr].name = Model.objM[0].name;
            Model.objM[microbeNr].colorIndex = Model.objM[0].colorIndex;
            Model.objM[microbeNr].colorName = Model.objM[0].colorName;
            Model.objM[microbeNr].cRed = Model.objM[0].cRed;
            Model.objM[microbeNr].cGreen = Model.objM[0].cGreen;
            Model.objM[microbeNr].cBlue = Model.objM[0].cBlue;
            Model.objM[microbeNr].visible = Model.objM[0].visible;
            // Membership comes from the radio button state, not from objM[0].simMember.
            Model.objM[microbeNr].simMember = this.radio_simMember.Checked;
            Model.objM[microbeNr].inUse = true;
            Model.objM[microbeNr].primType = primitiveType.CONE;
        }


        /// <summary>
        /// Copies the object being edited into the scratch record objM[0]. It also fills the local
        /// radii, envelope, ctr, p1 and p2, so that edits work on a copy and the original stays
        /// untouched until OK.
        /// </summary>
        private void Transfer_toZeroRecord()
        {
            // The local radii and envelope are set together with the record. Transfer_toLocalVar
            // recomputes the envelope and length right after, so only the radii values from here
            // are kept.
            Model.objM[0].primData.radius = Model.objM[microbeNr].primData.radius;
            Model.objM[0].primData.radius2 = Model.objM[microbeNr].primData.radius2;
            this.size_R1 = Model.objM[microbeNr].primData.radius;
            this.size_R2 = Model.objM[microbeNr].primData.radius2;
            Model.objM[0].objSize = Model.objM[microbeNr].objSize;
            this.size_Envelope = Model.objM[microbeNr].objSize;
            Model.objM[0].primData.basisPt = Model.objM[microbeNr].primData.basisPt;
            Model.objM[0].primData.topPt = Model.objM[microbeNr].primData.topPt;
            Model.objM[0].primData.normVector = Model.objM[microbeNr].primData.normVector;
            // The chained assignment sets the record's bPt and the local ctr to the same
            // coordinate.
            this.ctr.x = Model.objM[0].bPt.x = Model.objM[microbeNr].bPt.x;
            this.ctr.y = Model.objM[0].bPt.y = Model.objM[microbeNr].bPt.y;
            this.ctr.z = Model.objM[0].bPt.z = Model.objM[microbeNr].bPt.z;
            // The absolute end points are rebuilt as ctr plus the stored offsets. This has to come
            // after ctr is set on the lines above.
            this.p1.x = this.ctr.x + Model.objM[0].primData.basisPt.x;
            this.p1.y = this.ctr.y + Model.objM[0].primData.basisPt.y;
            this.p1.z = this.ctr.z + Model.objM[0].primData.basisPt.z;
            this.p2.x = this.ctr.x + Model.objM[0].primData.topPt.x;
            this.p2.y = this.ctr.y + Model.objM[0].primData.topPt.y;
            this.p2.z = this.ctr.z + Model.objM[0].primData.topPt.z;
            Model.objM[0].matRefNr = Model.objM[microbeNr].matRefNr;
            Model.objM[0].material = Model.objM[microbeNr].material;
            Model.objM[0].Emodul = Model.objM[microbeNr].Emodul;
            Model.objM[0].ro = Model.objM[microbeNr].ro;
            Model.objM[0].M = Model.objM[microbeNr].M;
            Model.objM[0].tta.x = Model.objM[microbeNr].tta.x;
            Model.objM[0].tta.y = Model.objM[microbeNr].tta.y;
            Model.objM[0].tta.z = Model.objM[microbeNr].tta.z;
            Model.objM[0].tta_abs = Model.objM[microbeNr].tta_abs;
            Model.objM[0].tta_AutoCalc = Model.objM[microbeNr].tta_AutoCalc;
            Model.objM[0].f_extern = Model.objM[microbeNr].f_extern;
            Model.objM[0].f_abs = Model.objM[microbeNr].f_abs;
            Model.objM[0].dm_extern = Model.objM[microbeNr].dm_extern;
            Model.objM[0].dm_extern_abs = Model.objM[microbeNr].dm_extern_abs;
            Model.objM[0].u.x = Model.objM[microbeNr].u.x;
            Model.objM[0].u.y = Model.objM[microbeNr].u.y;
            Model.objM[0].u.z = Model.objM[microbeNr].u.z;
            Model.objM[0].omg.x = Model.objM[microbeNr].omg.x;
            Model.objM[0].omg.y = Model.objM[microbeNr].omg.y;
            Model.objM[0].omg.z = Model.objM[microbeNr].omg.z;
            Model.objM[0].ang.x = Model.objM[microbeNr].ang.x;
            Model.objM[0].ang.y = Model.objM[microbeNr].ang.y;
            Model.objM[0].ang.z = Model.objM[microbeNr].ang.z;
            Model.objM[0].angZ_locked = Model.objM[microbeNr].angZ_locked;
            Model.objM[0].c_iActLinear = Model.objM[microbeNr].c_iActLinear;
            Model.objM[0].c_iActQuad = Model.objM[microbeNr].c_iActQuad;
            Model.objM[0].iActMethod = Model.objM[microbeNr].iActMethod;
            Model.objM[0].iActAbsorbFactor = Model.objM[microbeNr].iActAbsorbFactor;
            Model.objM[0].iActMode = Model.objM[microbeNr].iActMode;
            Model.objM[0].iAct = Model.objM[microbeNr].iAct;
            Model.objM[0].name = Model.objM[microbeNr].name;
            Model.objM[0].colorIndex = Model.objM[microbeNr].colorIndex;
            Model.objM[0].colorName = Model.objM[microbeNr].colorName;
            Model.objM[0].cRed = Model.objM[microbeNr].cRed;
            Model.objM[0].cGreen = Model.objM[microbeNr].cGreen;
            Model.objM[0].cBlue = Model.objM[microbeNr].cBlue;
            Model.objM[0].visible = Model.objM[microbeNr].visible;
            Model.objM[0].simMember = Model.objM[microbeNr].simMember;
        }

        //START OF UserEvents -----------------------------------------
        private void fld_R1_Leave(object sender, EventArgs e)
        {
            double input;
            // Input that does not parse leaves everything unchanged, including the typed text,
            // because no refresh runs.
            if (Double.TryParse(fld_R1.Text, out input))
            {
                // The typed value is converted from the dialog system into model units. Note the
                // argument order, which is the reverse of the one setupAllVariables uses for
                // display.
                size_R1 = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                // This recalculation uses R1 only, even when R2 is the larger radius.
                size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + size_R1 * size_R1);
                CalcData_Cone();
                setupAllVariables();
            }
        }

        private void fld_R2_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_R2.Text, out input))
            {
                // R2 is stored in model units like R1. Both radii feed the frustum volume and the
                // inertia terms in CalcData_Cone.
                size_R2 = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                // Here the envelope uses the larger of the two radii.
                double rMax = MaxValue_2(size_R1, size_R2);
                size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + rMax * rMax);
                CalcData_Cone();
                setupAllVariables();
            }
        }

        private void fld_L_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_L.Text, out input))
            {
                // Changing the length keeps the basis point fixed and moves the top.
                this.size_Length = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                // With p1.z = 2 and a new length of 6, p2.z becomes 8 and ctr.z becomes 5.
                this.p2.z = this.p1.z + size_Length;
                this.ctr.z = 0.5 * (p1.z + p2.z);
                size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + size_R1 * size_R1);
                CalcData_Cone();
                setupAllVariables();
            }
        }

        private void fld_zMin_Leave(object sender, EventArgs e)
        {
            double input;
            // The new basis z is checked against the current top. It sets the length only while it
            // stays below the top; otherwise the whole cone shifts.
            if (Double.TryParse(fld_zMin.Text, out input))
            {
                this.p1.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                // With p1.z = 2, p2.z = 8 and a new zMin of 4, the length becomes 4 and ctr.z
                // becomes 6.
                if (p1.z < p2.z)
                {
                    this.size_Length = this.p2.z - this.p1.z;
                }
                else
                {
                    // A zMin at or above the top keeps the length and moves the top instead. With
                    // a length of 6 and zMin = 10, p2.z becomes 16 and ctr.z becomes 13.
                    this.p2.z = this.p1.z + size_Length;
                }
                this.ctr.z = 0.5 * (this.p1.z + this.p2.z);
                size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + size_R1 * size_R1);
                CalcData_Cone();
                setupAllVariables();
            }
        }

        private void fld_zMax_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_zMax.Text, out input))
            {
                // This is the mirror case of zMin. A new top above the basis changes the length;
                // otherwise the basis is moved down to keep the length.
                this.p2.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                if (this.p2.z > this.p1.z)
                {
                    this.size_Length = this.p2.z - this.p1.z;
                }
                else
                {
                    // With a length of 6 and zMax = 1 while p1.z = 2, p1.z becomes -5 and ctr.z
                    // becomes -2.
                    this.p1.z = this.p2.z - size_Length;
                }
                this.ctr.z = 0.5 * (this.p1.z + this.p2.z);
                size_Envelope = Math.Sqrt(0.25 * size_Length * size_Length + size_R1 * size_R1);
                CalcData_Cone();
                setupAllVariables();
            }
        }

        private void fld_Density_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_Density.Text, out input))
            {
                // Density is the field that drives mass here. A failed parse keeps the old
                // density, but the steps below still run.
                Model.objM[0].ro = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13);
            }
            // CalcData_Cone computes the same product again further down, after the volume has
            // been recomputed.
            Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V;
            // Typing a density switches the material to entry 0. If that changes the index, the
            // material handler runs first, with the same steps and a refresh.
            cbo_Material.SelectedIndex = 0;  //Custom
            Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
            // Entry 0 has no case in SetMaterialData, so the typed density survives this call.
            SetMaterialData(Model.objM[0].matRefNr);
            CalcData_Cone();
            setupAllVariables();
        }

        private void fld_Mass_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_Mass.Text, out input))
            {
                // The mass is converted with code 14, the same code setupAllVariables uses to
                // display it.
                Model.objM[0].M = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 14);
            }
            // Density is derived from mass and volume. While the volume is zero, as for a new cone
            // with no size yet, the density is kept.
            if (Model.objM[0].V > 0.0)
            {
                Model.objM[0].ro = Model.objM[0].M / Model.objM[0].V;
            }
            // When V is 0, CalcData_Cone below recomputes M as ro * V, so the mass shown after the
            // refresh is 0 rather than the typed value.
            cbo_Material.SelectedIndex = 0; //Custom
            Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
            SetMaterialData(Model.objM[0].matRefNr);
            CalcData_Cone();
            setupAllVariables();
        }


        private void fld_extForce_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extForce_x.Text, out input))
            {
                // External force components are stored without a refresh. f_abs is not recomputed
                // here, and the field keeps the text as typed.
                Model.objM[0].f_extern.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
            }
        }

        private void fld_extForce_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extForce_y.Text, out input))
            {
                Model.objM[0].f_extern.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
            }
        }

        private void fld_extForce_z_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extForce_z.Text, out input))
            {
                Model.objM[0].f_extern.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
            }
        }

        private void fld_extMOF_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extMOF_x.Text, out input))
            {
                // After each component is set, the stored magnitude is recomputed as the vector's
                // distance from the origin. The components (3, 4, 0) give 5.
                Model.objM[0].dm_extern.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, zeroP);
            }
        }

        private void fld_extMOF_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extMOF_y.Text, out input))
            {
                Model.objM[0].dm_extern.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, zeroP);
            }
        }

        private void fld_extMOF_z_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_extMOF_z.Text, out input))
            {
                Model.objM[0].dm_extern.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, zeroP);
            }
        }

        private void fld_velocity_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_velocity_x.Text, out input))
            {
                Model.objM[0].u.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
            }
        }

        private void fld_velocity_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_velocity_y.Text, out input))
            {
                Model.objM[0].u.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
            }
        }

        private void fld_velocity_z_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_velocity_z.Text, out input))
            {
                Model.objM[0].u.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
            }
        }

        private void fld_position_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_position_x.Text, out input))
            {
                // The new centre moves p1 and p2 together and keeps their half-distance. With p1.x
                // = 1 and p2.x = 3, dx is -1, so a centre of 10 gives p1.x = 9 and p2.x = 11.
                ctr.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                // There is no refresh here, so the field keeps the typed text, and the y and z
                // positions are untouched.
                double dx = 0.5 * (p1.x - p2.x);
                p1.x = ctr.x + dx;
                p2.x = ctr.x - dx;
            }
        }

        private void fld_position_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_position_y.Text, out input))
            {
                ctr.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                double dx = 0.5 * (p1.y - p2.y);
                p1.y = ctr.y + dx;
                p2.y = ctr.y - dx;
            }
        }

        private void fld_position_z_Leave(object sender, EventArgs e)
        {
        }

        private void fld_omega_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_omega_x.Text, out input))
            {
                // Each angular velocity component updates omg_abs, the length of omg from the
                // origin. Only the absolute field is redrawn, converted back into the dialog
                // units.
                Model.objM[0].omg.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroP);
                //--- display ---
                double newR = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
                // Written without the float cast used in setupAllVariables, so more digits can
                // appear until the next full refresh.
                fld_omega_abs.Text = newR.ToString();
            }
        }

        private void fld_omega_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_omega_y.Text, out input))
            {
                Model.objM[0].omg.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroP);
                //--- display ---
                double newR = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
                fld_omega_abs.Text = newR.ToString();
            }
        }

        private void fld_omega_z_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_omega_z.Text, out input))
            {
                Model.objM[0].omg.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);
                ext3D zeroP = new ext3D();
                zeroP.x = 0.0;
                zeroP.y = 0.0;
                zeroP.z = 0.0;
                zeroP.inUse = true;
                Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, zeroP);
                //--- display ---
                double newR = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
                fld_omega_abs.Text = newR.ToString();
            }
        }

        private void fld_ang_x_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_ang_x.Text, out input))
            {
                // The angles are stored in the scratch record only. The rotation matrices are
                // built from them in Transfer_toMicrobe.
                Model.objM[0].ang.x = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);
            }
        }

        private void fld_ang_y_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_ang_y.Text, out input))
            {
                Model.objM[0].ang.y = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);
            }
        }

        private void fld_ang_z_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_ang_z.Text, out input))
            {
                Model.objM[0].ang.z = input * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);
            }
        }

        private void fld_iActConst_Linear_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_iActConst_Linear.Text, out input))
            {
                // A typed constant is stored as is, with no unit conversion. The refresh then
                // selects the matching cbo_iActConst entry, or entry 0 if the two constants differ
                // from every preset pair.
                Model.objM[0].c_iActLinear = input;
            }
            // The refresh runs even when parsing fails, which puts the stored value back into the
            // field.
            setupAllVariables();
        }

        private void fld_iActConst_Quad_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_iActConst_Quad.Text, out input))
            {
                Model.objM[0].c_iActQuad = input;
            }
            setupAllVariables();
        }

        private void fld_Elastic_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_Elastic.Text, out input))
            {
                // Values outside 0 to 100, or text that does not parse, leave the factor
                // unchanged. The two fields are then rewritten from the stored factor, which
                // discards the input.
                if ((input >= 0.0) && (input <= 100.0))
                {
                    // Elastic is the complement of the absorbed part. Elastic 40 gives a factor of
                    // 0.6 and Plastic 60.
                    Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - input);
                }
            }
            // Both percentage fields are rewritten so they always add up to 100.
            double old = 100.0;
            double newR = old * (1.0 - Model.objM[0].iActAbsorbFactor);
            double newP = old * Model.objM[0].iActAbsorbFactor;
            fld_Elastic.Text = newR.ToString();
            fld_Plastic.Text = newP.ToString();
            bool methodFound = false;
            // The plastic percentage selects the matching preset method. Setting SelectedIndex
            // runs cbo_iActMethod_SelectedIndexChanged, which stores the preset factor and
            // refreshes all fields. Plastic 60 matches no preset and falls through to entry 0
            // below.
            if (newP == 100.0) { cbo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; methodFound = true; }
            if (newP == 90.0) { cbo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; methodFound = true; }
            if (newP == 75.0) { cbo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; methodFound = true; }
            if (newP == 50.0) { cbo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; methodFound = true; }
            if (newP == 25.0) { cbo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; methodFound = true; }
            if (newP == 10.0) { cbo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; methodFound = true; }
            if (newP == 0.0) { cbo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; methodFound = true; }
            // Entry 0 keeps the typed factor, because the method handler has no case for it.
            if (methodFound == false) { cbo_iActMethod.SelectedIndex = 0; Model.objM[0].iActMethod = 0; }
        }

        private void fld_Plastic_Leave(object sender, EventArgs e)
        {
            double input;
            if (Double.TryParse(fld_Plastic.Text, out input))
            {
                if ((input >= 0.0) && (input <= 100.0))
                {
                    // Plastic is the absorbed part. Plastic 25 gives a factor of 0.25, shows
                    // Elastic 75 and selects method 3.
                    Model.objM[0].iActAbsorbFactor = 0.01 * input;
                }
            }
            double old = 100.0;
            double newR = old * (1.0 - Model.objM[0].iActAbsorbFactor);
            double newP = old * Model.objM[0].iActAbsorbFactor;
            fld_Elastic.Text = newR.ToString();
            fld_Plastic.Text = newP.ToString();
            // Method 0 is selected first, and then a preset match, if any, overrides it. Each
            // assignment that changes the index runs the method handler.
            cbo_iActMethod.SelectedIndex = 0; Model.objM[0].iActMethod = 0;
            bool methodFound = false;
            if (newP == 100.0) { cbo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; methodFound = true; }
            if (newP == 90.0) { cbo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; methodFound = true; }
            if (newP == 75.0) { cbo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; methodFound = true; }
            if (newP == 50.0) { cbo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; methodFound = true; }
            if (newP == 25.0) { cbo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; methodFound = true; }
            if (newP == 10.0) { cbo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; methodFound = true; }
            if (newP == 0.0) { cbo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; methodFound = true; }
            if (methodFound == false) { cbo_iActMethod.SelectedIndex = 0; Model.objM[0].iActMethod = 0; }
        }

        private void fld_Name_Leave(object sender, EventArgs e)
        {
            // The name is copied on every Leave, with no check, so an empty text gives an empty
            // name.
            Model.objM[0].name = fld_Name.Text;
        }

        private void SetMaterialData(int refNr)
        {
            // Writes preset density and Emodul values into the scratch record only. Entry 0 and
            // any index without a case change nothing, which is what lets a typed density stay.
            // Entries 12, 18 and 19 set only the density and keep the previous Emodul.
            int i = refNr;
            switch (i)
            {
                case 1: { Model.objM[0].ro = 7.80; Model.objM[0].Emodul = 2.100; break; } //steel,steel 70/30
                case 2: { Model.objM[0].ro = 2.70; Model.objM[0].Emodul = 0.700; break; } //aluminium
                case 3: { Model.objM[0].ro = 4.50; Model.objM[0].Emodul = 1.052; break; } //titanium
                case 4: { Model.objM[0].ro = 8.30; Model.objM[0].Emodul = 1.040; break; } //brass
                case 5: { Model.objM[0].ro = 8.80; Model.objM[0].Emodul = 1.160; break; } //cuprum
                case 6: { Model.objM[0].ro = 8.90; Model.objM[0].Emodul = 1.000; break; } //zinc
                case 7: { Model.objM[0].ro = 11.34; Model.objM[0].Emodul = 0.160; break; } //lead
                case 8: { Model.objM[0].ro = 7.29; Model.objM[0].Emodul = 0.550; break; } //copper-nickel 80/20
                case 9: { Model.objM[0].ro = 7.14; Model.objM[0].Emodul = 0.940; break; } //nickel-chromium 80/20
                case 10: { Model.objM[0].ro = 8.86; Model.objM[0].Emodul = 1.970; break; } //copper-manganese 84/12/4
                case 11: { Model.objM[0].ro = 1.74; Model.objM[0].Emodul = 0.4515; break; } //carbon fiber composite
                case 12: { Model.objM[0].ro = 8.90; break; } //copper_pure
                case 13: { Model.objM[0].ro = 1.06; Model.objM[0].Emodul = 0.030; break; } //blood
                case 14: { Model.objM[0].ro = 2.15; Model.objM[0].Emodul = 0.006; break; } //bone
                case 15: { Model.objM[0].ro = 1.05; Model.objM[0].Emodul = 0.033; break; } //muscle
                case 16: { Model.objM[0].ro = 1.75; Model.objM[0].Emodul = 0.110; break; } //liver
                case 17: { Model.objM[0].ro = 1.70; Model.objM[0].Emodul = 0.125; break; } //fatty tissue
                case 18: { Model.objM[0].ro = 0.70; break; } //brain
                case 19: { Model.objM[0].ro = 2.40; break; } //glas
                case 20: { Model.objM[0].ro = 2.50; Model.objM[0].Emodul = 0.600; break; } //plastic, acryl
                case 21: { Model.objM[0].ro = 3.15; Model.objM[0].Emodul = 4.000; break; } //diamant
            }
        }

        /// <summary>
        /// Recomputes the derived data of the scratch record from the local sizes and the stored
        /// density: envelope, volume, mass, and, when auto-calculation is on, the inertia values.
        /// It reads size_Length, size_R1 and size_R2, so those must already be in model units.
        /// </summary>
        public void CalcData_Cone()
        {
            double r1, r2;
            r1 = this.size_R1;
            r2 = this.size_R2;
            // The envelope is copied as last computed by the Leave handlers. It is not derived
            // again here.
            Model.objM[0].objSize = this.size_Envelope;
            // Frustum volume πL/3·(r1² + r1·r2 + r2²). L=3, r1=1 and r2=2 give π·(1+2+4) = 7π ≈
            // 21.99. With r1=0 it becomes the solid-cone volume πL·r2²/3.
            Model.objM[0].V = Math.PI * size_Length / 3.0 * (r1 * r1 + r1 * r2 + r2 * r2);
            // Mass always follows density times volume here, so a zero volume gives zero mass.
            Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V;
            Model.objM[0].sPt.x = 0.0;
            Model.objM[0].sPt.y = 0.0;
            Model.objM[0].sPt.z = 0.0;
            //------start AutoCalc uTensor ---------------
            if (Model.objM[0].tta_AutoCalc == true)
            {
                // The x and y values use the same expression. M=2, r1=1, r2=2 and L=3 give
                // 2·(6+9)/12 = 2.5.
                Model.objM[0].tta.x = Model.objM[0].M * (3.0 * r2 * r1 + size_Length * size_Length) / 12.0;
                Model.objM[0].tta.y = Model.objM[0].M * (3.0 * r2 * r1 + size_Length * size_Length) / 12.0;
                // Axial moment 0.3*M*(r2⁵-r1⁵)/(r2³-r1³). When r1 equals r2 the cylinder limit
                // 0.5*M*r² is used. For r1=0 it reduces to 0.3*M*r2² for a solid cone.
                if (r1 == r2)
                {
                    Model.objM[0].tta.z = 0.5 * Model.objM[0].M * r2 * r2;
                }
                else
                {
                    // The r1 == r2 branch above is needed because this denominator is zero when
                    // the radii are equal. M=2, r1=1 and r2=2 give 0.6·31/7 ≈ 2.657.
                    Model.objM[0].tta.z = Model.objM[0].M * 0.3 * (r2 * r2 * r2 * r2 * r2 - r1 * r1 * r1 * r1 * r1) / (r2 * r2 * r2 - r1 * r1 * r1);
                }
                // The absolute value is reset to 0 whenever the components are auto-calculated.
                Model.objM[0].tta_abs = 0.0;
            }
            //------end AutoCalc uTensor ----------------
        }

        /// <summary>
        /// Ticking the box selects constant entry 3 (both constants 0.01), method entry 6 (factor
        /// 0.9) and mode entry 1 (active). Each change runs its own handler and a refresh.
        /// Unticking changes nothing, so the current values stay.
        /// </summary>
        private void check_SetDefaults_CheckedChanged(object sender, EventArgs e)
        {
            if (check_SetDefaults.CheckState == CheckState.Checked)
            {
                cbo_iActConst.SelectedIndex = 3;
                cbo_iActMethod.SelectedIndex = 6;
                cbo_iActMode.SelectedIndex = 1;
            }
        }

        private void check_Visibilty_CheckedChanged(object sender, EventArgs e)
        {
            // The visibility flag goes to the scratch record at once and reaches the object on OK.
            if (check_Visibilty.CheckState == CheckState.Checked)
            {
                Model.objM[0].visible = true;
            }
            else
            {
                Model.objM[0].visible = false;
            }
        }

        private void radio_simMember_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radio_FixedInSpace_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the smaller argument, or x1 when they are equal. If x2 is NaN, the comparison is
        /// false and x1 is returned.
        /// </summary>
        public double MinValue_2(double x1, double x2)
        {
            double val = x1;
            if(x2 < val)
            {
                val = x2;
            }
            return val;
        }

        /// <summary>
        /// Returns the larger argument, or x1 on a tie. The R2 handler uses it to pick the radius
        /// for the envelope; with R1=3 and R2=5 the envelope uses 5.
        /// </summary>
        public double MaxValue_2(double x1, double x2)
        {
            double val = x1;
            if (x2 > val)
            {
                val = x2;
            }
            return val;
        }

        private void check_RotLocked_z_CheckedChanged(object sender, EventArgs e)
        {
            // The z-rotation lock follows the box state directly and is carried over by
            // Transfer_toMicrobe.
            if (check_RotLocked_z.CheckState == CheckState.Checked)
            {
                Model.objM[0].angZ_locked = true;
            }
            else
            {
                Model.objM[0].angZ_locked = false;
            }
        }

    }
}
