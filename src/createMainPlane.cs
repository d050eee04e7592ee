/*
 * Provides a dialog for creating or editing a main plane object in the shared Model.objM list,
 * with record 0 used as a scratch copy that the controls write into. On load, an existing entry is
 * first copied into record 0 and its end point is rebuilt; for a new plane, record 0 gets default
 * values instead. Field Leave handlers and combo SelectedIndexChanged handlers convert input into
 * model units, store it in record 0 or endPt, and refresh the displayed fields through
 * setupAllVariables. OK appends a new Microbe when creating, then copies record 0 into the target
 * entry and derives its rotation matrices from the base-to-end vector. Cancel only closes, so the
 * target entry is left as it was.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;


namespace sonar
{
    public class CreateMainPlane : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the dialog. 0 selects create mode;
        /// any other value is the index in Model.objM of the plane being edited. After OK in create
        /// mode it holds the new entry's index until the next constructor call overwrites it.
        /// </summary>
        static int microbeNr; // for editing or defining new single and multiple objects
        /// <summary>
        /// Only an initial value; CreateMainPlane_Load replaces it with Model.unitSystem_model_Text
        /// and reads its first three entries.
        /// </summary>
        string[] unitsystem = new string[3];
        /// <summary>
        /// Unit system index (0, 1 or 2) of the values shown in the coordinate fields. It is passed
        /// to SystemFactor.SysFactor in both directions: model to display when filling fields,
        /// display to model when reading them.
        /// </summary>
        int dlgUnitSystem;

        /// <summary>
        /// Plane end point in model units, held only by the dialog. Record 0 keeps the base point,
        /// and the normal direction is taken as endPt minus bPt. It is not stored on the target
        /// entry; Transfer_toZeroRecord rebuilds it from RT and sPt.
        /// </summary>
        ext3D endPt;

        //*****Definition of components *****************************
        private IContainer components;

        private Label label1;
        private ComboBox combo_UnitSystem;
        private PictureBox pictureBox1;
        private Button btnCancel;
        private Button btnOK;
        private TabPage tabGeneral;
        private Label label12;
        private TextBox fld_colorName;
        private Button btnGetColor;
        private TextBox fld_Name;
        private CheckBox check_Visibilty;
        /// <summary>
        /// Owner-drawn list whose item indexes must line up with the 26-entry color table in
        /// combo_Color_DrawItem and with Model.standardColor_Text.
        /// </summary>
        private ComboBox combo_Color;
        private Label label30;
        private Label label29;
        private Label label28;
        private TabPage tabInteraction;
        private Label label26;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label20;
        private Label label21;
        private Label label17;
        private TextBox fld_Plastic;
        private TextBox fld_Elastic;
        private ComboBox combo_iActMethod;
        private ComboBox combo_iActMode;
        private ComboBox combo_iActConst;
        private TextBox fld_iActConst_Quad;
        private Label label19;
        private Label label18;
        private Label label15;
        private TextBox fld_iActConst_Linear;
        private Label label14;
        private TabPage tabGeometry;
        private Label label8;
        private Label label7;
        private TextBox fld_z2;
        private TextBox fld_y2;
        private TextBox fld_x2;
        private TextBox txt_unit_dz;
        private TextBox txt_unit_dy;
        private TextBox fld_z1;
        private TextBox fld_y1;
        private TextBox fld_x1;
        private Label label3;
        private Label label4;
        private Label label37;
        private Label label10;
        private Label label6;
        private Label label9;
        private TextBox txt_unit_dx;
        private Label label5;
        private Label label2;
        private TabControl tabControl;
        private ColorDialog colorDialog1;
        /// <summary>
        /// The three fld_*3 boxes are disabled and only display the vector endPt minus base point,
        /// refreshed by setupAllVariables.
        /// </summary>
        private TextBox fld_z3;
        private TextBox fld_y3;
        private TextBox fld_x3;
        private Label label11;



        //******* Constructor ******************

        public CreateMainPlane(int nr)
        {

            // Builds the controls and wires every event handler, including Load, so it must run
            // before any field or combo is touched.
            InitializeComponent();
            // Stored for CreateMainPlane_Load, which runs later when the form is shown and
            // branches on this value.
            microbeNr = nr;

            
        }
        private void CreateMainPlane_Load(object sender, System.EventArgs e)
        {
            // In edit mode the target entry is copied into record 0 first, so every later step,
            // and every handler, works only on record 0 and the target stays untouched until OK.
            if (microbeNr > 0)
            {
                Transfer_toZeroRecord();
                this.Text = " Edit Plane";

            }

            // Combo lists must be filled before any SelectedIndex is assigned, since an index
            // beyond the item count throws.
            LoadAllVariables();

            unitsystem = Model.unitSystem_model_Text;
            combo_UnitSystem.Items.Add(unitsystem[0]);
            combo_UnitSystem.Items.Add(unitsystem[1]);
            combo_UnitSystem.Items.Add(unitsystem[2]);

            // Set before the combo index below so that the handler it triggers converts with the
            // right system.
            dlgUnitSystem = Model.Pref_userUnitSystem; ;

            // The unit combo starts with no selection, so assigning an index raises
            // combo_UnitSystem_SelectedIndexChanged, which already runs setupAllVariables and
            // setupAllUnits with whatever record 0 holds at this point.
            combo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // Create mode writes defaults into record 0 and the fields; edit mode shows the values
            // copied in by Transfer_toZeroRecord.
            if (microbeNr == 0) { initAllVariables(); }
            else { setupAllVariables(); }

            setupAllUnits();

        }

        /// <summary>
        /// Copies the text tables from Model into the four combos. The loop bounds come from
        /// Model's last_* counters, so a counter larger than its array would throw here.
        /// </summary>
        void LoadAllVariables()
        {
            int i;

            for (i = 0; i < Model.last_iActConstTextItem; i++)
            {
                combo_iActConst.Items.Add(Model.iActConst_Text[i]);
            }

            for (i = 0; i < Model.last_iActModeText; i++)
            {
                combo_iActMode.Items.Add(Model.iActMode_Text[i]);
            }

            for (i = 0; i < Model.last_iActMethodText; i++)
            {
                combo_iActMethod.Items.Add(Model.iActMethod_Text[i]);
            }

            for (i = 0; i < Model.lastStdColorTextItem; i++)
            {
                combo_Color.Items.Add(Model.standardColor_Text[i]);
            }
        }

        /// <summary>
        /// Refills every field from record 0 and endPt. It is called from many handlers, so it must
        /// stay free of side effects on the model apart from those raised by its own combo
        /// assignments. Assigning a combo's SelectedIndex raises that combo's handler only when the
        /// index actually changes, which stops the handlers and this method from calling each other
        /// without end.
        /// </summary>
        void setupAllVariables()
        {
            double fact1, fact2, colorConvertFactor;

            // Despite its name, this is the length conversion from the model's calculation system
            // to the dialog's unit system. The Leave handlers use the inverse argument order to
            // convert back.
            colorConvertFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);

            // Values are cast to float before display, so the text shows single-precision digits
            // even though the model stores doubles.
            fld_x1.Text = ((float)(Model.objM[0].bPt.x * colorConvertFactor)).ToString();
            fld_y1.Text = ((float)(Model.objM[0].bPt.y * colorConvertFactor)).ToString();
            fld_z1.Text = ((float)(Model.objM[0].bPt.z * colorConvertFactor)).ToString();
            fld_x2.Text = ((float)(endPt.x * colorConvertFactor)).ToString();
            fld_y2.Text = ((float)(endPt.y * colorConvertFactor)).ToString();
            fld_z2.Text = ((float)(endPt.z * colorConvertFactor)).ToString();

            // Direction shown in the read-only vector fields: end point minus base point,
            // converted like the points themselves.
            ext3D v = new ext3D();

            v.x = endPt.x - Model.objM[0].bPt.x;
            v.y = endPt.y - Model.objM[0].bPt.y;
            v.z = endPt.z - Model.objM[0].bPt.z;

            fld_x3.Text = ((float)(v.x * colorConvertFactor)).ToString();
            fld_y3.Text = ((float)(v.y * colorConvertFactor)).ToString();
            fld_z3.Text = ((float)(v.z * colorConvertFactor)).ToString();

            fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();
            fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();

            // Percentages are derived from the absorb factor: elastic is 100·(1−f) and plastic is
            // 100·f. With f = 0.25, this gives elastic 75 and plastic 25.
            fact1 = 100f * (1.0f - Model.objM[0].iActAbsorbFactor);
            fact2 = 100f * Model.objM[0].iActAbsorbFactor;
            fld_Elastic.Text = fact1.ToString();
            fld_Plastic.Text = fact2.ToString();

            // Picks the preset entry only when both constants equal the same listed literal
            // exactly; for example, 0.01 and 0.01 select index 3. Any mix, such as 0.01 and 0.1,
            // or a value typed by hand, falls to index 0.
            if (Model.objM[0].c_iActLinear == 1.0 && Model.objM[0].c_iActQuad == 1.0) { combo_iActConst.SelectedIndex = 1; }
            else if (Model.objM[0].c_iActLinear == 0.1 && Model.objM[0].c_iActQuad == 0.1) { combo_iActConst.SelectedIndex = 2; }
            else if (Model.objM[0].c_iActLinear == 0.01 && Model.objM[0].c_iActQuad == 0.01) { combo_iActConst.SelectedIndex = 3; }
            else if (Model.objM[0].c_iActLinear == 0.001 && Model.objM[0].c_iActQuad == 0.001) { combo_iActConst.SelectedIndex = 4; }
            else if (Model.objM[0].c_iActLinear == 0.0001 && Model.objM[0].c_iActQuad == 0.0001) { combo_iActConst.SelectedIndex = 5; }
            else if (Model.objM[0].c_iActLinear == 0.00001 && Model.objM[0].c_iActQuad == 0.00001) { combo_iActConst.SelectedIndex = 6; }
            else if (Model.objM[0].c_iActLinear == 0.000001 && Model.objM[0].c_iActQuad == 0.000001) { combo_iActConst.SelectedIndex = 7; }
            else if (Model.objM[0].c_iActLinear == 0.0000001 && Model.objM[0].c_iActQuad == 0.0000001) { combo_iActConst.SelectedIndex = 8; }
            else if (Model.objM[0].c_iActLinear == 0.00000001 && Model.objM[0].c_iActQuad == 0.00000001) { combo_iActConst.SelectedIndex = 9; }
            else { combo_iActConst.SelectedIndex = 0; }

            // Both combos are selected directly from the stored integers, so iActMethod and the
            // integer value of iActMode must lie within their combo's item range.
            combo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
            combo_iActMode.SelectedIndex = (int)Model.objM[0].iActMode;

            fld_Name.Text = Model.objM[0].name;
            check_Visibilty.Checked = Model.objM[0].visible;
            combo_Color.SelectedIndex = Model.objM[0].colorIndex;
            fld_colorName.Text = Model.objM[0].colorName;

        }

        /// <summary>
        /// Writes the defaults for a new plane into record 0 and the matching field texts. Some
        /// combo assignments below raise their handlers, which set the same values again in record
        /// 0.
        /// </summary>
        void initAllVariables()
        {

            double colorConvertFactor;

            colorConvertFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);

            Model.objM[0].bPt.x = 0f;
            Model.objM[0].bPt.y = 0f;
            Model.objM[0].bPt.z = 0f;

            Model.objM[0].sPt.x = 0f;
            Model.objM[0].sPt.y = 0f;
            Model.objM[0].sPt.z = 0f;

            // endPt is zeroed as well, so OK without editing gives a zero base-to-end vector.
            endPt.x = 0f;
            endPt.y = 0f;
            endPt.z = 0f;

            fld_x1.Text = "0";
            fld_y1.Text = "0";
            fld_z1.Text = "0";
            fld_x2.Text = "0";
            fld_y2.Text = "0";
            fld_z2.Text = "0";

            fld_iActConst_Linear.Text = "0.01";
            fld_iActConst_Quad.Text = "0.01";

            fld_Elastic.Text = "10";
            fld_Plastic.Text = "90";

            // set all to default values

            Model.objM[0].iActAbsorbFactor = 0.9;
            Model.objM[0].c_iActLinear = 0.01;
            Model.objM[0].c_iActQuad = 0.01;
            combo_iActConst.SelectedIndex = 3;

            combo_iActMode.SelectedIndex = 1;
            Model.objM[0].iActMode = interactionMode.ACTIVE;

            combo_iActMethod.SelectedIndex = 6;
            Model.objM[0].iActMethod = 6;

            fld_Name.Text = "plane";
            Model.objM[0].name = fld_Name.Text;

            check_Visibilty.Checked = true;
            Model.objM[0].visible = true;

            // Index 10 in the color table of combo_Color_DrawItem is pure red, matching the RGB
            // values written below.
            combo_Color.SelectedIndex = 10;
            Model.objM[0].colorIndex = 10;
            Model.objM[0].colorName = "red";
            Model.objM[0].cRed = 255;
            Model.objM[0].cGreen = 0;
            Model.objM[0].cBlue = 0;

            // Record 0 is tagged as a main plane here; Transfer_toMicrobe tags the target again
            // when saving.
            Model.objM[0].primType = primitiveType.MAIN_PLANE;

        }

        /// <summary>
        /// Sets the unit captions next to the coordinate headers. Index 0 shows metres; 1 and 2
        /// both show centimetres. Any other index leaves the captions unchanged.
        /// </summary>
        void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0:     // meter
                    {
                        this.txt_unit_dx.Text = "[m]";
                        this.txt_unit_dy.Text = "[m]";
                        this.txt_unit_dz.Text = "[m]";
                        break;
                    }

                case 1:     // centimeter
                    {
                        this.txt_unit_dx.Text = "[cm]";
                        this.txt_unit_dy.Text = "[cm]";
                        this.txt_unit_dz.Text = "[cm]";
                        break;
                    }

                case 2:
                    {
                        this.txt_unit_dx.Text = "[cm]";
                        this.txt_unit_dy.Text = "[cm]";
                        this.txt_unit_dz.Text = "[cm]";
                        break;
                    }
            }

        }

        /// <summary>
        /// Saves record 0 into the target entry. It runs only from OK, after a new entry has been
        /// created if needed, so microbeNr is never 0 here.
        /// </summary>
        void Transfer_toMicrobe()
        {
            Model.objM[microbeNr].bPt = Model.objM[0].bPt;
            Model.objM[microbeNr].c_iActLinear = Model.objM[0].c_iActLinear;
            Model.objM[microbeNr].c_iActQuad = Model.objM[0].c_iActQuad;
            Model.objM[microbeNr].iActMethod = Model.objM[0].iActMethod;
            Model.objM[microbeNr].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
            Model.objM[microbeNr].iActMode = Model.objM[0].iActMode;
            Model.objM[microbeNr].iAct = Model.objM[0].iAct;
            Model.objM[microbeNr].name = Model.objM[0].name;
            Model.objM[microbeNr].colorIndex = Model.objM[0].colorIndex;
            Model.objM[microbeNr].colorName = Model.objM[0].colorName;
            // The entry's RGB values come from this call on the color index, not from record 0's
            // cRed, cGreen and cBlue.
            Model.objM[microbeNr].SetMicrobeColor_byColorIndex(Model.objM[microbeNr].colorIndex);
            Model.objM[microbeNr].visible = Model.objM[0].visible;
            Model.objM[microbeNr].inUse = true;
            // Layer 1 is set on every save, whatever layer the entry had before.
            Model.objM[microbeNr].objLayer = 1;

            Model.objM[microbeNr].primType = primitiveType.MAIN_PLANE;

            Matrix3D m_RT = new Matrix3D();
            m_RT.Reset();

            ext3D v = new ext3D();

            // The direction vector is taken in model units, so the choice of display unit system
            // does not affect it.
            v.x = endPt.x - Model.objM[0].bPt.x;
            v.y = endPt.y - Model.objM[0].bPt.y;
            v.z = endPt.z - Model.objM[0].bPt.z;
            v.inUse = true;

            // Receives the normalized result through the ref argument; it starts at zero and is
            // filled by VektorNormalized_vn2vn.
            ext3D p = new ext3D();
            p.x = p.y = p.z = 0;
            p.inUse = true;

            // determine vector from base point to the end point
            // and normalize it. The local z-axix is pointing in the
            // direction of the normal vector

            Model.calc3D.VektorNormalized_vn2vn(v, ref p);

            // RT is built from the unit normal, and RT_INV is kept as its inverse. The clone keeps
            // RT itself from being inverted in place.
            Model.objM[microbeNr].RT = m_RT.MatrixOfVector(p);
            Model.objM[microbeNr].RT_INV = Model.objM[microbeNr].RT.Clone();
            Model.objM[microbeNr].RT_INV.Invert();

            // set default local vector to (0,0,1)

            Model.objM[microbeNr].sPt.x = 0f;
            Model.objM[microbeNr].sPt.y = 0f;
            Model.objM[microbeNr].sPt.z = 1f;
        }

        /// <summary>
        /// Copies the entry being edited into record 0, including its rotation matrices. It then
        /// rebuilds endPt as base point plus RT applied to sPt, because the entry stores no end
        /// point of its own.
        /// </summary>
        void Transfer_toZeroRecord()
        {
            Model.objM[0].bPt = Model.objM[microbeNr].bPt;
            Model.objM[0].sPt = Model.objM[microbeNr].sPt;
            Model.objM[0].c_iActLinear = Model.objM[microbeNr].c_iActLinear;
            Model.objM[0].c_iActQuad = Model.objM[microbeNr].c_iActQuad;
            Model.objM[0].iActMethod = Model.objM[microbeNr].iActMethod;
            Model.objM[0].iActAbsorbFactor = Model.objM[microbeNr].iActAbsorbFactor;
            Model.objM[0].iActMode = Model.objM[microbeNr].iActMode;
            Model.objM[0].name = Model.objM[microbeNr].name;
            Model.objM[0].colorIndex = Model.objM[microbeNr].colorIndex;
            Model.objM[0].colorName = Model.objM[microbeNr].colorName;
            Model.objM[0].cRed = Model.objM[microbeNr].cRed;
            Model.objM[0].cGreen = Model.objM[microbeNr].cGreen;
            Model.objM[0].cBlue = Model.objM[microbeNr].cBlue;
            Model.objM[0].visible = Model.objM[microbeNr].visible;
            Model.objM[0].inUse = true;
            Model.objM[0].objLayer = 1;
            Model.objM[0].primType = primitiveType.MAIN_PLANE;

            // Record 0 takes over the target's RT and RT_INV, and later the end point is derived
            // from them.
            Model.objM[0].RT = Model.objM[microbeNr].RT;
            Model.objM[0].RT_INV = Model.objM[microbeNr].RT_INV;

            ext3D p = Model.objM[0].RT.TransformCoord(Model.objM[0].sPt);
            endPt.x = Model.objM[0].bPt.x + p.x;
            endPt.y = Model.objM[0].bPt.y + p.y;
            endPt.z = Model.objM[0].bPt.z + p.z;
        }
        //********************************************************
        // Events Called on Buttons
        //********************************************************

        private void btnOK_Click(object sender, System.EventArgs e)
        {

            // Create mode: a new entry is appended and gets a pre-incremented ID. Its list index
            // becomes both lastMicrobe and microbeNr, so Transfer_toMicrobe writes into it.
            if (microbeNr == 0)
            {
                Model.objM.Add(new Microbe(++Model.microbeID));
                Model.lastMicrobe = Model.objM.Count - 1;
                microbeNr = Model.objM.Count - 1;
                Model.objM[microbeNr].setupNewMainPlane();
                // The tree view is updated only when the object tool is open; its label is the new
                // entry's name after setupNewMainPlane.
                if (ObjectTool.Active)
                {
                    ObjectTool.treeView1_AddPlane((Model.objM[microbeNr].name));
                }
            }

            // Must follow the creation step above, since it indexes Model.objM with microbeNr.
            Transfer_toMicrobe();
            Close();
        }

        /// <summary>
        /// Closes without copying; edits stay only in record 0, and the target entry keeps its old
        /// values.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Draws each list item as a color swatch followed by its name. The table index equals the
        /// item index, and entry 1 is taken live from record 0's RGB, so a color picked with
        /// btnGetColor shows up as that entry's swatch.
        /// </summary>
        private void combo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Color[] theColor = new Color[26];

            theColor[0] = Color.FromArgb(255, 255, 255, 255);          // white
            theColor[1] = Color.FromArgb(255, Model.objM[0].cRed, Model.objM[0].cGreen, Model.objM[0].cBlue);   // own color
            theColor[2] = Color.FromArgb(255, 187, 187, 187);          // grey
            theColor[3] = Color.FromArgb(255, 222, 222, 222);          // light grey
            theColor[4] = Color.FromArgb(255, 255, 153, 102);          // orange
            theColor[5] = Color.FromArgb(255, 255, 204, 102);          // orange dark
            theColor[6] = Color.FromArgb(255, 255, 204, 153);          // orange light
            theColor[7] = Color.FromArgb(255, 255, 255, 204);          // yellow light
            theColor[8] = Color.FromArgb(255, 204, 153, 102);          // brown
            theColor[9] = Color.FromArgb(255, 204, 255, 255);          // cyan
            theColor[10] = Color.FromArgb(255, 255, 0, 0);             // red
            theColor[11] = Color.FromArgb(255, 153, 51, 204);          // purple
            theColor[12] = Color.FromArgb(255, 0, 102, 255);           // blue med
            theColor[13] = Color.FromArgb(255, 0, 204, 255);           // blue light
            theColor[14] = Color.FromArgb(255, 0, 255, 0);             // green
            theColor[15] = Color.FromArgb(255, 255, 255, 0);           // yellow
            theColor[16] = Color.FromArgb(255, 255, 153, 204);         // pink
            theColor[17] = Color.FromArgb(255, 153, 51, 0);            // brown
            theColor[18] = Color.FromArgb(255, 255, 255, 255);         // background
            theColor[19] = Color.FromArgb(255, 239, 239, 239);         // faint
            theColor[20] = Color.FromArgb(255, 222, 222, 222);         // background
            theColor[21] = Color.FromArgb(255, 188, 188, 188);         // light grey
            theColor[22] = Color.FromArgb(255, 154, 154, 154);         // grey
            theColor[23] = Color.FromArgb(255, 119, 119, 119);         // dark grey
            theColor[24] = Color.FromArgb(255, 85, 85, 85);            // greyed
            theColor[25] = Color.FromArgb(255, 0, 0, 0);               // black

            Brush b1 = new SolidBrush(e.ForeColor);
            Graphics g1 = e.Graphics;
            e.DrawBackground();
            // The swatch is a near-square box, as wide as the item is high, inset by one pixel
            // horizontally and two vertically. The text starts one item-height to the right of it.
            g1.FillRectangle(new SolidBrush(theColor[e.Index]), e.Bounds.X + 1, e.Bounds.Y + 2, e.Bounds.Height - 1, e.Bounds.Height - 4);
            g1.DrawString(Model.standardColor_Text[e.Index], e.Font, b1, e.Bounds.X + e.Bounds.Height, e.Bounds.Y);
        }

        /// <summary>
        /// Preset index n from 1 to 9 sets both constants to 10^(1−n); for example, index 3 sets
        /// 0.01. Index 0 leaves the constants as typed, and the refresh then rewrites the text
        /// fields.
        /// </summary>
        private void combo_iActConst_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            switch (combo_iActConst.SelectedIndex)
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

            setupAllVariables();
        }

        /// <summary>
        /// Indices 1 to 7 set the absorb factor to 0, 0.1, 0.25, 0.5, 0.75, 0.9 and 1. Index 0
        /// keeps the current factor, so values typed into the percentage fields survive.
        /// </summary>
        private void combo_iActMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (combo_iActMethod.SelectedIndex)
            {
                case 1:
                    {
                        Model.objM[0].iActAbsorbFactor = 0f;
                        break;
                    }
                case 2:
                    {
                        Model.objM[0].iActAbsorbFactor = 0.1;
                        break;
                    }
                case 3:
                    {
                        Model.objM[0].iActAbsorbFactor = 0.25f;
                        break;
                    }
                case 4:
                    {
                        Model.objM[0].iActAbsorbFactor = 0.5f;
                        break;
                    }
                case 5:
                    {
                        Model.objM[0].iActAbsorbFactor = 0.75f;
                        break;
                    }
                case 6:
                    {
                        Model.objM[0].iActAbsorbFactor = 0.9;
                        break;
                    }
                case 7:
                    {
                        Model.objM[0].iActAbsorbFactor = 1f;
                        break;
                    }
            }

            // to override values from fld_Elastic & fld_Plastic
            Model.objM[0].iActMethod = combo_iActMethod.SelectedIndex;


            // Rewrites the elastic and plastic fields from the new factor; for example, index 3
            // shows 75 and 25.
            setupAllVariables();

        }

        /// <summary>
        /// Only the display unit changes; the model values stay as they are and are shown again
        /// converted into the new system.
        /// </summary>
        private void combo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            dlgUnitSystem = combo_UnitSystem.SelectedIndex;

            setupAllVariables();

            setupAllUnits();
        }


        /// <summary>
        /// Same mapping as setupAllUnits, but for a system index passed as an argument instead of
        /// dlgUnitSystem.
        /// </summary>
        private void setUnitSystemLabels(int theSystem)
        {
            int sys = theSystem;

            switch (sys)
            {
                case 0:     // meter
                    {
                        txt_unit_dx.Text = "[m]";
                        txt_unit_dy.Text = "[m]";
                        txt_unit_dz.Text = "[m]";
                        break;
                    }
                case 1:
                case 2:
                    {
                        txt_unit_dx.Text = "[cm]";
                        txt_unit_dy.Text = "[cm]";
                        txt_unit_dz.Text = "[cm]";
                        break;
                    }

            }
        }

        /// <summary>
        /// Non-numeric text leaves the stored coordinate unchanged and the text as typed. Base
        /// point fields do not refresh the display, so the vector fields update only on the next
        /// refresh.
        /// </summary>
        private void fld_x1_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_x1.Text, out feldvalue);
            if (isNumeric == true)
            {
                // Converts from the dialog's unit system to model units, the reverse order of the
                // arguments used in setupAllVariables.
                Model.objM[0].bPt.x = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

            }

        }

        private void fld_y1_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_y1.Text, out feldvalue);
            if (isNumeric == true)
            {
                Model.objM[0].bPt.y = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

            }

        }

        private void fld_z1_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_z1.Text, out feldvalue);
            if (isNumeric == true)
            {
                Model.objM[0].bPt.z = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

            }

        }

        /// <summary>
        /// Unlike the base point handlers, a valid end point coordinate triggers a full refresh,
        /// which also updates the vector fields.
        /// </summary>
        private void fld_x2_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_x2.Text, out feldvalue);
            if (isNumeric == true)
            {
                endPt.x = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                setupAllVariables();
            }
        }

        private void fld_y2_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_y2.Text, out feldvalue);
            if (isNumeric == true)
            {
                endPt.y = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                setupAllVariables();
            }

        }

        private void fld_z2_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_z2.Text, out feldvalue);
            if (isNumeric == true)
            {
                endPt.z = feldvalue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                setupAllVariables();
            }
        }

        /// <summary>
        /// Stored as typed, with no check; an empty name is kept too.
        /// </summary>
        private void fld_Name_Leave(object sender, System.EventArgs e)
        {
            Model.objM[0].name = fld_Name.Text;
        }

        /// <summary>
        /// The refresh runs even when parsing fails, so invalid text is replaced by the stored
        /// value. It also moves the preset combo to index 0 unless both constants still match one
        /// preset.
        /// </summary>
        private void fld_iActConst_Linear_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_iActConst_Linear.Text, out feldvalue);
            if (isNumeric == true)
            {
                Model.objM[0].c_iActLinear = feldvalue;

            }
            setupAllVariables();
        }

        private void fld_iActConst_Quad_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_iActConst_Quad.Text, out feldvalue);
            if (isNumeric == true)
            {
                Model.objM[0].c_iActQuad = feldvalue;

            }
            setupAllVariables();
        }

        /// <summary>
        /// Accepts 0 to 100 only; the absorb factor becomes (100 − value)/100, so 25 gives a factor
        /// of about 0.75. Out-of-range or non-numeric input keeps the old factor, and the fields
        /// below revert to it.
        /// </summary>
        private void fld_Elastic_Leave(object sender, System.EventArgs e)
        {

            double feldvalue;
            bool isNumeric = double.TryParse(fld_Elastic.Text, out feldvalue);
            if ((isNumeric == true) && ((feldvalue >= 0.0) && (feldvalue <= 100.0)))
            {
                Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - feldvalue);
            }

            // Both fields are rewritten from the single factor, so elastic and plastic always add
            // up to 100 whichever field was edited.
            double fact1 = 100f * (1.0f - Model.objM[0].iActAbsorbFactor);
            double fact2 = 100f * Model.objM[0].iActAbsorbFactor;

            fld_Elastic.Text = fact1.ToString();
            fld_Plastic.Text = fact2.ToString();

            bool found = false;

            // The method combo is chosen by exact comparison of the plastic percentage with the
            // preset values. A matched index raises combo_iActMethod_SelectedIndexChanged, which
            // sets that preset's exact factor again. Anything between presets selects index 0,
            // which keeps the typed factor.
            if (fact2 == 100.0) { combo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; found = true; }
            if (fact2 == 90.0) { combo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; found = true; }
            if (fact2 == 75.0) { combo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; found = true; }
            if (fact2 == 50.0) { combo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; found = true; }
            if (fact2 == 25.0) { combo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; found = true; }
            if (fact2 == 10.0) { combo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; found = true; }
            if (fact2 == 0.0) { combo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; found = true; }

            if (found == false) { combo_iActMethod.SelectedIndex = 0; Model.objM[0].iActMethod = 0; }
        }

        /// <summary>
        /// Mirror of fld_Elastic_Leave, taking the plastic percentage directly: for example, 50
        /// gives a factor of 0.5.
        /// </summary>
        private void fld_Plastic_Leave(object sender, System.EventArgs e)
        {
            double feldvalue;
            bool isNumeric = double.TryParse(fld_Plastic.Text, out feldvalue);
            if ((isNumeric == true) && ((feldvalue >= 0.0) && (feldvalue <= 100.0)))
            {
                Model.objM[0].iActAbsorbFactor = 0.01 * feldvalue;
            }

            double fact1 = 100f * (1.0f - Model.objM[0].iActAbsorbFactor);
            double fact2 = 100f * Model.objM[0].iActAbsorbFactor;

            fld_Elastic.Text = fact1.ToString();
            fld_Plastic.Text = fact2.ToString();

            // to override values from fld_Elastic & fld_Plastic
            combo_iActMethod.SelectedIndex = 0;
            Model.objM[0].iActMethod = 0;
            bool found = false;

            if (fact2 == 100.0) { combo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; found = true; }
            if (fact2 == 90.0) { combo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; found = true; }
            if (fact2 == 75.0) { combo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; found = true; }
            if (fact2 == 50.0) { combo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; found = true; }
            if (fact2 == 25.0) { combo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; found = true; }
            if (fact2 == 10.0) { combo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; found = true; }
            if (fact2 == 0.0) { combo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; found = true; }

            if (found == false) { combo_iActMethod.SelectedIndex = 0; Model.objM[0].iActMethod = 0; }
        }

        /// <summary>
        /// Index 0 turns interaction off, while 1 (active) and 2 (passive) turn it on.
        /// setupAllVariables selects this combo by the integer value of iActMode, so these indexes
        /// and the enum values must stay in step for an edit to show the same mode again.
        /// </summary>
        private void combo_iActMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (combo_iActMode.SelectedIndex)
            {
                case 1:
                    {
                        Model.objM[0].iActMode = interactionMode.ACTIVE;
                        Model.objM[0].iAct = true;
                        break;
                    }
                case 2:
                    {
                        Model.objM[0].iActMode = interactionMode.PASSIVE;
                        Model.objM[0].iAct = true;
                        break;
                    }

                case 0:
                    {
                        Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
                        Model.objM[0].iAct = false;
                        break;
                    }

            }

            setupAllVariables();
        }

        /// <summary>
        /// Only the index is stored; colorName and the RGB values in record 0 are left as they
        /// were, and the saved entry's color is later set from this index.
        /// </summary>
        private void combo_Color_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Model.objM[0].colorIndex = combo_Color.SelectedIndex;
        }

        /// <summary>
        /// Checks CheckState rather than Checked; with a two-state box both give the same result.
        /// </summary>
        private void check_Visibilty_CheckedChanged(object sender, System.EventArgs e)
        {
            if (check_Visibilty.CheckState == CheckState.Checked)
            {
                Model.objM[0].visible = true;
            }
            else
            {
                Model.objM[0].visible = false;
            }

        }

        private void btnGetColor_Click(object sender, System.EventArgs e)
        {
            // Switches the list to entry 1 once the dialog is closed with OK, so the swatch shows the
            // picked RGB. Cancelling the dialog changes nothing.
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            combo_Color.SelectedIndex = 1;          // own color

            Color cl = new Color();
            cl = colorDialog1.Color;

            Model.objM[0].cRed = cl.R;
            Model.objM[0].cGreen = cl.G;
            Model.objM[0].cBlue = cl.B;

            // Builds the label from the picked components; red 12, green 34, blue 56 gives "RGB =
            // (12,34,56)".
            Model.objM[0].colorName = "RGB = (" + cl.R + "," + cl.G + "," + cl.B + ")";
            fld_colorName.Text = Model.objM[0].colorName;
        }

        //********************************************************
        // Dispose Form 
        //********************************************************

        protected override void Dispose(bool disposing)
        {
            // Only the container's components are disposed here; the controls themselves are
            // released by the base Form disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        //********************************************
        // Designed Area for Drag and Drop by Hand
        //********************************************

        //********************************************
        // Initialisieren der Components
        //********************************************

        void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.combo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.fld_colorName = new System.Windows.Forms.TextBox();
            this.btnGetColor = new System.Windows.Forms.Button();
            this.fld_Name = new System.Windows.Forms.TextBox();
            this.check_Visibilty = new System.Windows.Forms.CheckBox();
            this.combo_Color = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tabInteraction = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.fld_Plastic = new System.Windows.Forms.TextBox();
            this.fld_Elastic = new System.Windows.Forms.TextBox();
            this.combo_iActMethod = new System.Windows.Forms.ComboBox();
            this.combo_iActMode = new System.Windows.Forms.ComboBox();
            this.combo_iActConst = new System.Windows.Forms.ComboBox();
            this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabGeometry = new System.Windows.Forms.TabPage();
            this.fld_z3 = new System.Windows.Forms.TextBox();
            this.fld_y3 = new System.Windows.Forms.TextBox();
            this.fld_x3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_z2 = new System.Windows.Forms.TextBox();
            this.fld_y2 = new System.Windows.Forms.TextBox();
            this.fld_x2 = new System.Windows.Forms.TextBox();
            this.txt_unit_dz = new System.Windows.Forms.TextBox();
            this.txt_unit_dy = new System.Windows.Forms.TextBox();
            this.fld_z1 = new System.Windows.Forms.TextBox();
            this.fld_y1 = new System.Windows.Forms.TextBox();
            this.fld_x1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_unit_dx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabGeneral.SuspendLayout();
            this.tabInteraction.SuspendLayout();
            this.tabGeometry.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "use unit system :";
            // 
            // combo_UnitSystem
            // 
            this.combo_UnitSystem.DropDownWidth = 170;
            this.combo_UnitSystem.FormattingEnabled = true;
            this.combo_UnitSystem.Location = new System.Drawing.Point(103, 10);
            this.combo_UnitSystem.Name = "combo_UnitSystem";
            this.combo_UnitSystem.Size = new System.Drawing.Size(127, 21);
            this.combo_UnitSystem.TabIndex = 16;
            this.combo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.combo_UnitSystem_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(218, 254);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(525, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeneral.Controls.Add(this.label12);
            this.tabGeneral.Controls.Add(this.fld_colorName);
            this.tabGeneral.Controls.Add(this.btnGetColor);
            this.tabGeneral.Controls.Add(this.fld_Name);
            this.tabGeneral.Controls.Add(this.check_Visibilty);
            this.tabGeneral.Controls.Add(this.combo_Color);
            this.tabGeneral.Controls.Add(this.label30);
            this.tabGeneral.Controls.Add(this.label29);
            this.tabGeneral.Controls.Add(this.label28);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(352, 274);
            this.tabGeneral.TabIndex = 4;
            this.tabGeneral.Text = "General";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 77;
            this.label12.Text = "Color Name ...........";
            // 
            // fld_colorName
            // 
            this.fld_colorName.Location = new System.Drawing.Point(108, 75);
            this.fld_colorName.Name = "fld_colorName";
            this.fld_colorName.Size = new System.Drawing.Size(146, 20);
            this.fld_colorName.TabIndex = 76;
            // 
            // btnGetColor
            // 
            this.btnGetColor.Location = new System.Drawing.Point(260, 74);
            this.btnGetColor.Name = "btnGetColor";
            this.btnGetColor.Size = new System.Drawing.Size(75, 23);
            this.btnGetColor.TabIndex = 58;
            this.btnGetColor.Text = "Color Table";
            this.btnGetColor.UseVisualStyleBackColor = true;
            this.btnGetColor.Click += new System.EventHandler(this.btnGetColor_Click);
            // 
            // fld_Name
            // 
            this.fld_Name.Location = new System.Drawing.Point(108, 19);
            this.fld_Name.Name = "fld_Name";
            this.fld_Name.Size = new System.Drawing.Size(227, 20);
            this.fld_Name.TabIndex = 57;
            this.fld_Name.Leave += new System.EventHandler(this.fld_Name_Leave);
            // 
            // check_Visibilty
            // 
            this.check_Visibilty.AutoSize = true;
            this.check_Visibilty.Location = new System.Drawing.Point(108, 103);
            this.check_Visibilty.Name = "check_Visibilty";
            this.check_Visibilty.Size = new System.Drawing.Size(15, 14);
            this.check_Visibilty.TabIndex = 53;
            this.check_Visibilty.UseVisualStyleBackColor = true;
            this.check_Visibilty.CheckedChanged += new System.EventHandler(this.check_Visibilty_CheckedChanged);
            // 
            // combo_Color
            // 
            this.combo_Color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_Color.DropDownHeight = 400;
            this.combo_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Color.FormattingEnabled = true;
            this.combo_Color.IntegralHeight = false;
            this.combo_Color.Location = new System.Drawing.Point(108, 46);
            this.combo_Color.Name = "combo_Color";
            this.combo_Color.Size = new System.Drawing.Size(146, 21);
            this.combo_Color.TabIndex = 52;
            this.combo_Color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_Color_DrawItem);
            this.combo_Color.SelectedIndexChanged += new System.EventHandler(this.combo_Color_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 103);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 13);
            this.label30.TabIndex = 51;
            this.label30.Text = "Visibility ..................";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 49);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 13);
            this.label29.TabIndex = 50;
            this.label29.Text = "Color ......................";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(101, 13);
            this.label28.TabIndex = 49;
            this.label28.Text = "Name .....................";
            // 
            // tabInteraction
            // 
            this.tabInteraction.BackColor = System.Drawing.SystemColors.Control;
            this.tabInteraction.Controls.Add(this.label26);
            this.tabInteraction.Controls.Add(this.label24);
            this.tabInteraction.Controls.Add(this.label23);
            this.tabInteraction.Controls.Add(this.label22);
            this.tabInteraction.Controls.Add(this.label20);
            this.tabInteraction.Controls.Add(this.label21);
            this.tabInteraction.Controls.Add(this.label17);
            this.tabInteraction.Controls.Add(this.fld_Plastic);
            this.tabInteraction.Controls.Add(this.fld_Elastic);
            this.tabInteraction.Controls.Add(this.combo_iActMethod);
            this.tabInteraction.Controls.Add(this.combo_iActMode);
            this.tabInteraction.Controls.Add(this.combo_iActConst);
            this.tabInteraction.Controls.Add(this.fld_iActConst_Quad);
            this.tabInteraction.Controls.Add(this.label19);
            this.tabInteraction.Controls.Add(this.label18);
            this.tabInteraction.Controls.Add(this.label15);
            this.tabInteraction.Controls.Add(this.fld_iActConst_Linear);
            this.tabInteraction.Controls.Add(this.label14);
            this.tabInteraction.Location = new System.Drawing.Point(4, 22);
            this.tabInteraction.Name = "tabInteraction";
            this.tabInteraction.Padding = new System.Windows.Forms.Padding(3);
            this.tabInteraction.Size = new System.Drawing.Size(352, 274);
            this.tabInteraction.TabIndex = 3;
            this.tabInteraction.Text = "Interaction";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(315, 65);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(21, 13);
            this.label26.TabIndex = 53;
            this.label26.Text = "[%]";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(315, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(21, 13);
            this.label24.TabIndex = 50;
            this.label24.Text = "[%]";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(315, 140);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 13);
            this.label23.TabIndex = 49;
            this.label23.Text = "[%]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(315, 115);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 48;
            this.label22.Text = "[%]";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(105, 140);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(129, 13);
            this.label20.TabIndex = 47;
            this.label20.Text = "Percentage Plastic ..........";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(105, 118);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 13);
            this.label21.TabIndex = 46;
            this.label21.Text = "Percentage Elastic ..........";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(102, 13);
            this.label17.TabIndex = 45;
            this.label17.Text = "Interaction Constant";
            // 
            // fld_Plastic
            // 
            this.fld_Plastic.Location = new System.Drawing.Point(235, 137);
            this.fld_Plastic.Name = "fld_Plastic";
            this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Plastic.TabIndex = 44;
            this.fld_Plastic.Leave += new System.EventHandler(this.fld_Plastic_Leave);
            // 
            // fld_Elastic
            // 
            this.fld_Elastic.Location = new System.Drawing.Point(235, 115);
            this.fld_Elastic.Name = "fld_Elastic";
            this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Elastic.TabIndex = 43;
            this.fld_Elastic.Leave += new System.EventHandler(this.fld_Elastic_Leave);
            // 
            // combo_iActMethod
            // 
            this.combo_iActMethod.FormattingEnabled = true;
            this.combo_iActMethod.Location = new System.Drawing.Point(108, 93);
            this.combo_iActMethod.Name = "combo_iActMethod";
            this.combo_iActMethod.Size = new System.Drawing.Size(121, 21);
            this.combo_iActMethod.TabIndex = 42;
            this.combo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.combo_iActMethod_SelectedIndexChanged);
            // 
            // combo_iActMode
            // 
            this.combo_iActMode.FormattingEnabled = true;
            this.combo_iActMode.Location = new System.Drawing.Point(108, 173);
            this.combo_iActMode.Name = "combo_iActMode";
            this.combo_iActMode.Size = new System.Drawing.Size(121, 21);
            this.combo_iActMode.TabIndex = 41;
            this.combo_iActMode.SelectedIndexChanged += new System.EventHandler(this.combo_iActMode_SelectedIndexChanged);
            // 
            // combo_iActConst
            // 
            this.combo_iActConst.DropDownHeight = 200;
            this.combo_iActConst.FormattingEnabled = true;
            this.combo_iActConst.IntegralHeight = false;
            this.combo_iActConst.Location = new System.Drawing.Point(108, 18);
            this.combo_iActConst.Name = "combo_iActConst";
            this.combo_iActConst.Size = new System.Drawing.Size(121, 21);
            this.combo_iActConst.TabIndex = 40;
            this.combo_iActConst.SelectedIndexChanged += new System.EventHandler(this.combo_iActConst_SelectedIndexChanged);
            // 
            // fld_iActConst_Quad
            // 
            this.fld_iActConst_Quad.Location = new System.Drawing.Point(235, 62);
            this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
            this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Quad.TabIndex = 38;
            this.fld_iActConst_Quad.Leave += new System.EventHandler(this.fld_iActConst_Quad_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 96);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 13);
            this.label19.TabIndex = 37;
            this.label19.Text = "Interaction Method";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 176);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 36;
            this.label18.Text = "Interaction Mode";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(105, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Const. Quadratic .............";
            // 
            // fld_iActConst_Linear
            // 
            this.fld_iActConst_Linear.Location = new System.Drawing.Point(235, 40);
            this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
            this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Linear.TabIndex = 32;
            this.fld_iActConst_Linear.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(105, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Const. Linear ...................";
            // 
            // tabGeometry
            // 
            this.tabGeometry.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeometry.Controls.Add(this.fld_z3);
            this.tabGeometry.Controls.Add(this.fld_y3);
            this.tabGeometry.Controls.Add(this.fld_x3);
            this.tabGeometry.Controls.Add(this.label11);
            this.tabGeometry.Controls.Add(this.label8);
            this.tabGeometry.Controls.Add(this.label7);
            this.tabGeometry.Controls.Add(this.fld_z2);
            this.tabGeometry.Controls.Add(this.fld_y2);
            this.tabGeometry.Controls.Add(this.fld_x2);
            this.tabGeometry.Controls.Add(this.txt_unit_dz);
            this.tabGeometry.Controls.Add(this.txt_unit_dy);
            this.tabGeometry.Controls.Add(this.fld_z1);
            this.tabGeometry.Controls.Add(this.fld_y1);
            this.tabGeometry.Controls.Add(this.fld_x1);
            this.tabGeometry.Controls.Add(this.label3);
            this.tabGeometry.Controls.Add(this.label4);
            this.tabGeometry.Controls.Add(this.label37);
            this.tabGeometry.Controls.Add(this.label10);
            this.tabGeometry.Controls.Add(this.label6);
            this.tabGeometry.Controls.Add(this.label9);
            this.tabGeometry.Controls.Add(this.txt_unit_dx);
            this.tabGeometry.Controls.Add(this.label5);
            this.tabGeometry.Controls.Add(this.label2);
            this.tabGeometry.Location = new System.Drawing.Point(4, 22);
            this.tabGeometry.Name = "tabGeometry";
            this.tabGeometry.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeometry.Size = new System.Drawing.Size(352, 274);
            this.tabGeometry.TabIndex = 0;
            this.tabGeometry.Text = "Geometry";
            // 
            // fld_z3
            // 
            this.fld_z3.Enabled = false;
            this.fld_z3.Location = new System.Drawing.Point(263, 142);
            this.fld_z3.Name = "fld_z3";
            this.fld_z3.Size = new System.Drawing.Size(80, 20);
            this.fld_z3.TabIndex = 111;
            // 
            // fld_y3
            // 
            this.fld_y3.Enabled = false;
            this.fld_y3.Location = new System.Drawing.Point(181, 142);
            this.fld_y3.Name = "fld_y3";
            this.fld_y3.Size = new System.Drawing.Size(80, 20);
            this.fld_y3.TabIndex = 110;
            // 
            // fld_x3
            // 
            this.fld_x3.Enabled = false;
            this.fld_x3.Location = new System.Drawing.Point(99, 142);
            this.fld_x3.Name = "fld_x3";
            this.fld_x3.Size = new System.Drawing.Size(80, 20);
            this.fld_x3.TabIndex = 109;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 108;
            this.label11.Text = "Vector..................";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(337, 26);
            this.label8.TabIndex = 107;
            this.label8.Text = "A plane is specified by a normal vector on the plane with its base point\r\nin the " +
    "plane.\r\n";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 106;
            this.label7.Text = "Normal Vector";
            // 
            // fld_z2
            // 
            this.fld_z2.Location = new System.Drawing.Point(263, 100);
            this.fld_z2.Name = "fld_z2";
            this.fld_z2.Size = new System.Drawing.Size(80, 20);
            this.fld_z2.TabIndex = 105;
            this.fld_z2.Leave += new System.EventHandler(this.fld_z2_Leave);
            // 
            // fld_y2
            // 
            this.fld_y2.Location = new System.Drawing.Point(181, 100);
            this.fld_y2.Name = "fld_y2";
            this.fld_y2.Size = new System.Drawing.Size(80, 20);
            this.fld_y2.TabIndex = 104;
            this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);
            // 
            // fld_x2
            // 
            this.fld_x2.Location = new System.Drawing.Point(99, 100);
            this.fld_x2.Name = "fld_x2";
            this.fld_x2.Size = new System.Drawing.Size(80, 20);
            this.fld_x2.TabIndex = 103;
            this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);
            // 
            // txt_unit_dz
            // 
            this.txt_unit_dz.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_dz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_dz.Location = new System.Drawing.Point(296, 60);
            this.txt_unit_dz.Name = "txt_unit_dz";
            this.txt_unit_dz.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_dz.TabIndex = 102;
            this.txt_unit_dz.TabStop = false;
            this.txt_unit_dz.Text = "[m]";
            // 
            // txt_unit_dy
            // 
            this.txt_unit_dy.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_dy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_dy.Location = new System.Drawing.Point(216, 60);
            this.txt_unit_dy.Name = "txt_unit_dy";
            this.txt_unit_dy.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_dy.TabIndex = 101;
            this.txt_unit_dy.TabStop = false;
            this.txt_unit_dy.Text = "[m]";
            // 
            // fld_z1
            // 
            this.fld_z1.Location = new System.Drawing.Point(263, 75);
            this.fld_z1.Name = "fld_z1";
            this.fld_z1.Size = new System.Drawing.Size(80, 20);
            this.fld_z1.TabIndex = 99;
            this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
            // 
            // fld_y1
            // 
            this.fld_y1.Location = new System.Drawing.Point(181, 75);
            this.fld_y1.Name = "fld_y1";
            this.fld_y1.Size = new System.Drawing.Size(80, 20);
            this.fld_y1.TabIndex = 98;
            this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
            // 
            // fld_x1
            // 
            this.fld_x1.Location = new System.Drawing.Point(99, 75);
            this.fld_x1.Name = "fld_x1";
            this.fld_x1.Size = new System.Drawing.Size(80, 20);
            this.fld_x1.TabIndex = 97;
            this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 96;
            this.label3.Text = "z";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(198, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 95;
            this.label4.Text = "y";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(117, 59);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 13);
            this.label37.TabIndex = 94;
            this.label37.Text = "x";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(301, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 13);
            this.label10.TabIndex = 53;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(144, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 13);
            this.label6.TabIndex = 43;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "End Point ............";
            // 
            // txt_unit_dx
            // 
            this.txt_unit_dx.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_dx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_dx.Location = new System.Drawing.Point(135, 60);
            this.txt_unit_dx.Name = "txt_unit_dx";
            this.txt_unit_dx.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_dx.TabIndex = 34;
            this.txt_unit_dx.TabStop = false;
            this.txt_unit_dx.Text = "[m]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Base Point ..........";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabGeometry);
            this.tabControl.Controls.Add(this.tabInteraction);
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Location = new System.Drawing.Point(240, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(360, 300);
            this.tabControl.TabIndex = 12;
            // 
            // CreateMainPlane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 350);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo_UnitSystem);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CreateMainPlane";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Create Plane";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CreateMainPlane_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabInteraction.ResumeLayout(false);
            this.tabInteraction.PerformLayout();
            this.tabGeometry.ResumeLayout(false);
            this.tabGeometry.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
