/*
 * Edits the axial stiffness and the link radius of a chain of cylinder objects joined by triples
 * of EXCL120 links, which sit in three consecutive slots of Model.objK. On load, the form finds
 * the first link of the selected triple and reads the modulus, the link constants and the
 * attachment geometry into fields. It shows those values converted into the chosen display unit
 * system. While loadActive is set, every event handler returns at once. The model-type combo, the
 * E field and the R field feed calc, which recomputes the fields and refreshes the text boxes. OK
 * writes E and equal link constants to the selected object, group or supergroup, then moves the
 * attachment points radially to RL.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public class EditNNNcableStiffness : Form
    {
        /////////////////////////////////////////////////
        //
        //      Chain of linked cylinders Editor
        //
        /////////////////////////////////////////////////

        private IContainer components;

        private Label label21;

        private Label label20;

        private Label label19;

        private Label label16;

        private Label label12;

        private Label label11;

        private Label txt_unit_cL;

        private Label txt_unit_I;

        private Label txt_unit_E;

        private ComboBox cbo_UnitSystem;

        private Label label15;

        private TextBox fld_C3;

        private TextBox fld_C2;

        private TextBox fld_C1;

        private Label label3;

        private Label label1;

        private Label fld_oNr;

        private Button btn_Defaults;

        private Label label14;

        private ComboBox comboBox1;

        private RadioButton radio_obj;

        private Label label13;

        private Label txt_unit_percent;

        private TextBox fld_lateral;

        private Label label10;

        private Label label8;

        private TextBox fld_I;

        private TextBox fld_E;

        private Label label7;

        private Label label6;

        private Label label5;

        private Label label4;

        private Label fld_sNr;

        private Label fld_gNr;

        private RadioButton radio_supergroup;

        private RadioButton radio_group;

        private Button btn_cancel;

        private Button btn_ok;

        /// <summary>
        /// Index of the display unit system (0, 1 or 2), used both for the text boxes and for the
        /// unit labels; the model's own system is Model.calcSystem.
        /// </summary>
        private int dlgUnitSystem;

        /// <summary>
        /// Objects at the two ends of the selected EXCL120_1 link; E, the radius and the attachment
        /// points are read from o1.
        /// </summary>
        private int o1;

        private int o2;

        /// <summary>
        /// Index of the EXCL120_1 link of the edited triple; kNr + 1 and kNr + 2 are taken as its
        /// partner links.
        /// </summary>
        private int kNr;

        private Label label2;

        private Label label9;

        private Label label17;

        private TextBox fld_R;

        private Label txt_unit_R;

        /// <summary>
        /// Replaced on Load by the model's list of unit system names; its order matches the
        /// dlgUnitSystem indices.
        /// </summary>
        private string[] unitsystem;

        private double Emodul;

        private double Imoment;

        private double fac_lateral;

        /// <summary>
        /// Link constants of the three links of the triple, kept in model units; cTot is their sum.
        /// </summary>
        private double c1;

        private double c2;

        private double c3;

        private double cTot;

        private double R1;

        private double R2;

        /// <summary>
        /// Sum of the z coordinates of the top points of o1 and o2, used as the length in the
        /// stiffness E * ae / eL.
        /// </summary>
        private double eL;

        private double ae;

        /// <summary>
        /// Distance from link 1's attachment point on o1 to the centroid of the three attachment
        /// points, in model units.
        /// </summary>
        private double RL;

        private Label label18;

        private Label label22;

        private TextBox fld_R0;

        private Label txt_unit_R0;

        /// <summary>
        /// Set while the controls are filled so that their change events do nothing; it stays true
        /// if loading aborts.
        /// </summary>
        private bool loadActive;

        public EditNNNcableStiffness()
        {
            // Placeholder until Load assigns the model's unit system names.
            unitsystem = new string[3];
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: loadAllVariables runs with loadActive set, so the combo changes it
        /// makes trigger nothing. Setting cbo_UnitSystem last fires its handler only after the
        /// fields are valid. If loading aborted, loadActive is still true and the later calls
        /// return at once.
        /// </summary>
        private void EditNNNcableStiffness_Load(object sender, EventArgs e)
        {
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            loadAllVariables();
            calc(0);
            setupAllVariables();
            setupAllUnits();
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
        }

        /// <summary>
        /// Fills the model fields from the selected triple and preselects the widest scope that
        /// both end objects share. It guesses the model type from the ratio of link radius to
        /// object radius. Both error paths call Close, and the flag skips the remaining steps,
        /// because Close does not end this method.
        /// </summary>
        private void loadAllVariables()
        {
            loadActive = true;
            bool flag = false;

            // Items are added while loadActive is true, so the selection events they may raise are
            // ignored.
            for (int index = 0; index < unitsystem.Length; ++index)
            {
                cbo_UnitSystem.Items.Add(unitsystem[index]);
            }

            comboBox1.SelectedIndex = 0;
            radio_obj.Enabled = false;
            radio_group.Enabled = false;
            radio_supergroup.Enabled = false;
            fld_E.Text = "";
            fld_I.Text = "";
            fld_lateral.Text = "";
            fld_oNr.Text = "";
            fld_gNr.Text = "";
            fld_sNr.Text = "";

            if (Model.selectedLink <= 0)
            {
                MessageBox.Show("please select a Link of a wire/cable prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                flag = true;
            }

            if (!flag)
            {
                kNr = Model.selectedLink;

                // Moves back from the second or third link of a triple to its first. For example,
                // a selected EXCL120_3 at index 12 gives kNr = 10, which must then be EXCL120_1.
                if (Model.objK[kNr].fct == linkFunction.EXCL120_2)
                {
                    --kNr;
                }

                if (Model.objK[kNr].fct == linkFunction.EXCL120_3)
                {
                    kNr -= 2;
                }

                if (Model.objK[kNr].fct != linkFunction.EXCL120_1)
                {
                    MessageBox.Show("this Link is not part of a EXCL120-Link combination", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    flag = true;
                }
            }

            if (!flag)
            {
                o1 = Model.objK[kNr].obj1;
                o2 = Model.objK[kNr].obj2;
                radio_obj.Enabled = true;
                radio_obj.Checked = true;
                // The radio buttons are checked in order object, group, supergroup, so the last
                // scope that both objects share stays checked.
                if (Model.objM[o1].objGroupNr > 0 && Model.objM[o2].objGroupNr > 0)
                {
                    radio_group.Enabled = true;
                    radio_group.Checked = true;
                    fld_gNr.Text = "Nr. " + Model.objM[o1].objGroupNr.ToString();
                }

                if (Model.objM[o1].objGroupNr_S1 > 0 && Model.objM[o2].objGroupNr_S1 > 0)
                {
                    radio_supergroup.Enabled = true;
                    radio_supergroup.Checked = true;
                    fld_sNr.Text = "Nr. " + Model.objM[o1].objGroupNr_S1.ToString();
                }

                // The link constants are read as they stand, so cTot reflects any uneven split;
                // fac_lateral still starts at one third.
                Emodul = Model.objM[o1].Emodul;
                c1 = Model.objK[kNr].kc;
                c2 = Model.objK[kNr + 1].kc;
                c3 = Model.objK[kNr + 2].kc;
                cTot = c1 + c2 + c3;
                fac_lateral = 1 / 3.0;
                Imoment = 0.0;

                if (Model.objM[o1].primType == primitiveType.CYLINDER)
                {
                    R1 = Model.objM[o1].primData.radius;
                    // Both branches give pi * 16 * R^4 / 64 = pi * R^4 / 4. For example, R1 = 2
                    // gives 4 * pi.
                    Imoment = Math.PI * 16.0 * R1 * R1 * R1 * R1 / 64.0;
                }
                else
                {
                    R1 = Model.objM[o1].primData.radius;
                    Imoment = Math.PI * 16.0 * R1 * R1 * R1 * R1 / 64.0;
                }

                ae = R1 * R1 * Math.PI;
                // All three attachment points are read from o1, using the link1 index of each link
                // in the triple.
                eL = Model.objM[o1].primData.topPt.z + Model.objM[o2].primData.topPt.z;
                int link1 = Model.objK[kNr].link1;
                int num1 = Model.objK[kNr + 1].link1;
                int num2 = Model.objK[kNr + 2].link1;
                ext3D objP1 = Model.objM[o1].kPt[link1];
                ext3D objP2 = Model.objM[o1].kPt[num1];
                ext3D objP3 = Model.objM[o1].kPt[num2];
                ext3D extPt1;
                extPt1.x = (objP1.x + objP2.x + objP3.x) / 3.0;
                extPt1.y = (objP1.y + objP2.y + objP3.y) / 3.0;
                extPt1.z = (objP1.z + objP2.z + objP3.z) / 3.0;
                extPt1.inUse = true;
                RL = Model.calc3D.Distance_Point_Point(objP1, extPt1);
                double num3 = Model.objM[o1].primData.radius;
                // The ratio is matched against the factor that calc uses for RL, with or without
                // its division by 100. A ratio near 0.61237 selects index 5 ("Rod"), near
                // 0.0061237 selects index 2 ("Cable"), and anything else selects "(custom)".
                double d = RL / num3;
                if (d > 0.61237 && d < 0.61238)
                {
                    comboBox1.SelectedIndex = 5;
                }
                else if (d > 0.0061237 && d < 0.0061238)
                {
                    comboBox1.SelectedIndex = 2;
                }
                else
                {
                    comboBox1.SelectedIndex = 0;
                }

                loadActive = false;
            }
        }

        /// <summary>
        /// Converts the model values into the display unit system and writes them to the text
        /// boxes. E and the link constants use SysFactor with kinds 16 and 19, and both radii use
        /// kind 3. The float cast trims the digits shown.
        /// </summary>
        private void setupAllVariables()
        {
            if (loadActive)
            {
                return;
            }

            double num = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
            fld_E.Text = ((float)(num * Emodul)).ToString();
            num = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 19);
            fld_C1.Text = ((float)(num * c1)).ToString();
            fld_C2.Text = ((float)(num * c2)).ToString();
            fld_C3.Text = ((float)(num * c3)).ToString();
            // The lateral share is shown in percent, so one third appears as 33.33333.
            fld_lateral.Text = ((float)(100.0 * fac_lateral)).ToString();
            // The area moment is not converted through SysFactor: display system 0 scales it by
            // 1e-8, and systems 1 and 2 show it unchanged.
            switch (dlgUnitSystem)
            {
                case 0:
                    num = 1E-08;
                    break;
                case 1:
                    num = 1.0;
                    break;
                case 2:
                    num = 1.0;
                    break;
            }

            fld_I.Text = ((float)(num * Imoment)).ToString();
            num = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_R.Text = ((float)(num * RL)).ToString();
            fld_R0.Text = ((float)(num * Model.objM[o1].primData.radius)).ToString();
        }

        /// <summary>
        /// Sets the unit captions for the three display systems; any other index leaves the
        /// captions as they are.
        /// </summary>
        private void setupAllUnits()
        {
            if (loadActive)
            {
                return;
            }

            switch (dlgUnitSystem)
            {
                case 0:
                    txt_unit_percent.Text = "[ % ]";
                    txt_unit_cL.Text = "[N/m]";
                    txt_unit_E.Text = "[Pa]";
                    txt_unit_I.Text = "[m4]";
                    txt_unit_R.Text = "[m]";
                    break;
                case 1:
                    txt_unit_percent.Text = "[ % ]";
                    txt_unit_cL.Text = "[g/µs2]";
                    txt_unit_E.Text = "[g/cm µs2]";
                    txt_unit_I.Text = "[cm4]";
                    txt_unit_R.Text = "[cm]";
                    break;
                case 2:
                    txt_unit_percent.Text = "[ % ]";
                    txt_unit_cL.Text = "[g/s2]";
                    txt_unit_E.Text = "[g/cm s2]";
                    txt_unit_I.Text = "[cm4]";
                    txt_unit_R.Text = "[cm]";
                    break;
            }
        }

        /// <summary>
        /// Changes only the display: the model fields keep their values and are shown again in the
        /// new units.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllVariables();
            setupAllUnits();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies E to the chosen scope, then reshapes the link triples of that same scope. If
        /// fld_E does not parse, the stiffness step is skipped but the geometry step still runs.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            double scale1 = 1.0;
            double num1;
            if (double.TryParse(fld_E.Text, out num1))
            {
                // The arguments are swapped compared with setupAllVariables, so the SysFactor call
                // converts from display units back to model units.
                double num2 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
                int index1;
                int obj1;
                int obj2;
                double num4;
                if (radio_supergroup.Checked)
                {
                    int objGroupNrS1 = Model.objM[o1].objGroupNr_S1;
                    // Link slots are scanned from 1 to Model.lastLink inclusive, and only
                    // EXCL120_1 links whose two objects both belong to the supergroup are changed.
                    for (index1 = 1; index1 <= Model.lastLink; ++index1)
                    {
                        if (Model.objK[index1].fct == linkFunction.EXCL120_1)
                        {
                            obj1 = Model.objK[index1].obj1;
                            obj2 = Model.objK[index1].obj2;
                            if (Model.objM[obj1].objGroupNr_S1 == objGroupNrS1 && Model.objM[obj2].objGroupNr_S1 == objGroupNrS1)
                            {
                                Model.objM[obj1].Emodul = num2 * num1;
                                Model.objM[obj2].Emodul = num2 * num1;
                                // Each matching triple gets one third of E * ae / eL per link,
                                // using ae and eL of the selected pair. For example, E * ae / eL =
                                // 3.0 gives kc = 1.0 on each of the three links.
                                num4 = Model.objM[obj1].Emodul * ae / eL;
                                Model.objK[index1].kc = 0.3333333333333333 * num4;
                                Model.objK[index1 + 1].kc = 0.3333333333333333 * num4;
                                Model.objK[index1 + 2].kc = 0.3333333333333333 * num4;
                            }
                        }
                    }
                }
                else if (radio_group.Checked)
                {
                    int objGroupNr = Model.objM[o1].objGroupNr;
                    for (index1 = 1; index1 <= Model.lastLink; ++index1)
                    {
                        if (Model.objK[index1].fct == linkFunction.EXCL120_1)
                        {
                            obj1 = Model.objK[index1].obj1;
                            obj2 = Model.objK[index1].obj2;
                            if (Model.objM[obj1].objGroupNr == objGroupNr && Model.objM[obj2].objGroupNr == objGroupNr)
                            {
                                Model.objM[obj1].Emodul = num2 * num1;
                                Model.objM[obj2].Emodul = num2 * num1;
                                num4 = Model.objM[obj1].Emodul * ae / eL;
                                Model.objK[index1].kc = 0.3333333333333333 * num4;
                                Model.objK[index1 + 1].kc = 0.3333333333333333 * num4;
                                Model.objK[index1 + 2].kc = 0.3333333333333333 * num4;
                            }
                        }
                    }
                }
                else
                {
                    // Object scope: only o1, o2 and the triple starting at kNr are changed.
                    Model.objM[o1].Emodul = num2 * num1;
                    Model.objM[o2].Emodul = num2 * num1;
                    num4 = Model.objM[o1].Emodul * ae / eL;
                    Model.objK[kNr].kc = 0.3333333333333333 * num4;
                    Model.objK[kNr + 1].kc = 0.3333333333333333 * num4;
                    Model.objK[kNr + 2].kc = 0.3333333333333333 * num4;
                }
            }

            // The second pass picks the same scope as the first, by group numbers or by index1 ==
            // kNr, and moves the attachment points of each picked triple.
            for (int index1 = 1; index1 <= Model.lastLink; ++index1)
            {
                bool flag = false;
                int obj1 = Model.objK[index1].obj1;
                int obj2 = Model.objK[index1].obj2;
                if (Model.objK[index1].fct == linkFunction.EXCL120_1)
                {
                    if (radio_supergroup.Checked)
                    {
                        int objGroupNrS1 = Model.objM[o1].objGroupNr_S1;
                        if (Model.objM[obj1].objGroupNr_S1 == objGroupNrS1 && Model.objM[obj2].objGroupNr_S1 == objGroupNrS1)
                        {
                            flag = true;
                        }
                    }
                    else if (radio_group.Checked)
                    {
                        int objGroupNr = Model.objM[o1].objGroupNr;
                        if (Model.objM[obj1].objGroupNr == objGroupNr && Model.objM[obj2].objGroupNr == objGroupNr)
                        {
                            flag = true;
                        }
                    }
                    else if (index1 == kNr)
                    {
                        flag = true;
                    }
                }

                if (flag)
                {
                    int link1 = Model.objK[index1].link1;
                    int link2 = Model.objK[index1 + 1].link1;
                    int link3 = Model.objK[index1 + 2].link1;
                    ext3D extPt1;
                    ext3D objP1 = Model.objM[obj1].kPt[link1];
                    ext3D objP2 = Model.objM[obj1].kPt[link2];
                    ext3D objP3 = Model.objM[obj1].kPt[link3];
                    extPt1.x = (objP1.x + objP2.x + objP3.x) / 3.0;
                    extPt1.y = (objP1.y + objP2.y + objP3.y) / 3.0;
                    extPt1.z = (objP1.z + objP2.z + objP3.z) / 3.0;
                    extPt1.inUse = true;
                    // The points are scaled about their centroid so that the first point ends at
                    // distance RL, and the other two take the same factor. For example, d = 0.5
                    // and RL = 0.25 give scale1 = 0.5, so each point moves halfway towards the
                    // centroid.
                    double d = Model.calc3D.Distance_Point_Point(objP1, extPt1);
                    // When d is zero, scale1 keeps its last value, which starts at 1.0 and may
                    // come from an earlier triple or side.
                    if (d > 0.0)
                    {
                        scale1 = RL / d;
                    }

                    Model.objM[obj1].kPt[link1].x = extPt1.x + scale1 * (objP1.x - extPt1.x);
                    Model.objM[obj1].kPt[link1].y = extPt1.y + scale1 * (objP1.y - extPt1.y);
                    Model.objM[obj1].kPt[link1].z = extPt1.z + scale1 * (objP1.z - extPt1.z);
                    Model.objM[obj1].kPt[link2].x = extPt1.x + scale1 * (objP2.x - extPt1.x);
                    Model.objM[obj1].kPt[link2].y = extPt1.y + scale1 * (objP2.y - extPt1.y);
                    Model.objM[obj1].kPt[link2].z = extPt1.z + scale1 * (objP2.z - extPt1.z);
                    Model.objM[obj1].kPt[link3].x = extPt1.x + scale1 * (objP3.x - extPt1.x);
                    Model.objM[obj1].kPt[link3].y = extPt1.y + scale1 * (objP3.y - extPt1.y);
                    Model.objM[obj1].kPt[link3].z = extPt1.z + scale1 * (objP3.z - extPt1.z);
                    // The same scaling is done on obj2, using each link's link2 index.
                    int link4 = Model.objK[index1].link2;
                    int link5 = Model.objK[index1 + 1].link2;
                    int link6 = Model.objK[index1 + 2].link2;
                    ext3D extPt2;
                    ext3D objP4 = Model.objM[obj2].kPt[link4];
                    ext3D objP5 = Model.objM[obj2].kPt[link5];
                    ext3D objP6 = Model.objM[obj2].kPt[link6];
                    extPt2.x = (objP4.x + objP5.x + objP6.x) / 3.0;
                    extPt2.y = (objP4.y + objP5.y + objP6.y) / 3.0;
                    extPt2.z = (objP4.z + objP5.z + objP6.z) / 3.0;
                    extPt2.inUse = true;
                    double d2 = Model.calc3D.Distance_Point_Point(objP4, extPt2);
                    if (d2 > 0.0)
                    {
                        scale1 = RL / d2;
                    }

                    Model.objM[obj2].kPt[link4].x = extPt2.x + scale1 * (objP4.x - extPt2.x);
                    Model.objM[obj2].kPt[link4].y = extPt2.y + scale1 * (objP4.y - extPt2.y);
                    Model.objM[obj2].kPt[link4].z = extPt2.z + scale1 * (objP4.z - extPt2.z);
                    Model.objM[obj2].kPt[link5].x = extPt2.x + scale1 * (objP5.x - extPt2.x);
                    Model.objM[obj2].kPt[link5].y = extPt2.y + scale1 * (objP5.y - extPt2.y);
                    Model.objM[obj2].kPt[link5].z = extPt2.z + scale1 * (objP5.z - extPt2.z);
                    Model.objM[obj2].kPt[link6].x = extPt2.x + scale1 * (objP6.x - extPt2.x);
                    Model.objM[obj2].kPt[link6].y = extPt2.y + scale1 * (objP6.y - extPt2.y);
                    Model.objM[obj2].kPt[link6].z = extPt2.z + scale1 * (objP6.z - extPt2.z);
                }
            }

            // Model.DeselectAll and Model.UpdateAllViews run after the form is closed.
            Close();
            Model.DeselectAll();
            Model.UpdateAllViews();
        }

        /// <summary>
        /// The combo index is passed straight to calc as its mode: 0 "(custom)", 1 "Wire", 2
        /// "Cable", 3 "Cable-Blockmodel", 4 "Fibre", 5 "Rod".
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(comboBox1.SelectedIndex);
        }

        /// <summary>
        /// This handler is wired to the Leave event of fld_E, so E is taken only when the field
        /// loses focus.
        /// </summary>
        private void fld_E_TextChanged(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(101);
        }

        private void fld_R_Leave(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(105);
        }

        private void fld_I_Leave(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(102);
        }

        private void fld_central_TextChanged(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(103);
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired to the Leave events of the C1 to C3 boxes. Setting the combo to "(custom)" fires
        /// its handler and runs calc(0) again, unless "(custom)" is already selected.
        /// </summary>
        private void fld_lateral_TextChanged(object sender, EventArgs e)
        {
            if (loadActive)
            {
                return;
            }

            calc(104);
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates the model fields for the given mode and then refreshes every text box. Modes 0
        /// to 5 are the model-type indices, and modes 101 to 105 come from the field handlers. All
        /// modes return true. Modes 0, 102, 103 and any unmatched mode only refresh the display.
        /// </summary>
        private bool calc(int mode)
        {
            switch (mode)
            {
                case 0:
                    break;
                case 1:
                    // The model presets split E * ae / eL equally over the three links and place
                    // the links at a fixed fraction of the object radius. Modes 2 and 3 use that
                    // fraction divided by 100.
                    cTot = Emodul * ae / eL;
                    fac_lateral = 0.333333;
                    c1 = fac_lateral * cTot;
                    c2 = fac_lateral * cTot;
                    c3 = fac_lateral * cTot;
                    RL = 0.612372436 * Model.objM[o1].primData.radius;
                    break;
                case 2:
                case 3:
                    cTot = Emodul * ae / eL;
                    fac_lateral = 0.333333;
                    c1 = fac_lateral * cTot;
                    c2 = fac_lateral * cTot;
                    c3 = fac_lateral * cTot;
                    RL = 0.612372436 * Model.objM[o1].primData.radius / 100.0;
                    break;
                case 4:
                case 5:
                    cTot = Emodul * ae / eL;
                    fac_lateral = 0.333333;
                    c1 = fac_lateral * cTot;
                    c2 = fac_lateral * cTot;
                    c3 = fac_lateral * cTot;
                    RL = 0.612372436 * Model.objM[o1].primData.radius;
                    break;
                case 101:
                    double result1;
                    if (double.TryParse(fld_E.Text, out result1))
                    {
                        // The typed E is in display units and is converted to model units before
                        // the link constants are rebuilt. Text that does not parse leaves every
                        // field unchanged.
                        double num1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
                        Emodul = num1 * result1;
                        cTot = Emodul * ae / eL;
                        fac_lateral = 0.333333;
                        c1 = fac_lateral * cTot;
                        c2 = fac_lateral * cTot;
                        c3 = fac_lateral * cTot;
                        break;
                    }

                    break;
                case 102:
                    break;
                case 103:
                    break;
                case 104:
                    double result2;
                    if (double.TryParse(fld_lateral.Text, out result2))
                    {
                        // When the text parses, the share is reset to one third rather than taken
                        // from the text, and the three constants are set equal again.
                        fac_lateral = 0.3333333;
                        c1 = c2 = c3 = fac_lateral * cTot;
                        break;
                    }

                    break;
                case 105:
                    double result4;
                    if (double.TryParse(fld_R.Text, out result4))
                    {
                        double num1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                        RL = num1 * result4;
                        Imoment = 16.0 * R1 * R1 * R1 * R1 * Math.PI / 64.0;
                        double num2 = 0.612372436 * Model.objM[o1].primData.radius;
                        double num3 = RL / num2;
                        Imoment = num3 * num3 * num3 * Imoment;
                        break;
                    }

                    break;
            }

            setupAllVariables();
            return true;
        }

        /// <summary>
        /// The combo is set first, which already runs calc(5) with the old modulus. The modulus is
        /// then set to 2.1 in model units with no conversion, and calc(5) runs again, so the final
        /// fields use the new value.
        /// </summary>
        private void btn_Defaults_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("do you really want to replace all values in this dialog?", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            comboBox1.SelectedIndex = 5;
            Emodul = 2.1;
            fac_lateral = 0.333333;
            cTot = Emodul * ae / eL;
            c1 = c2 = c3 = fac_lateral * cTot;
            calc(5);
        }

        /// <summary>
        /// Draws a small cross-section sketch next to the labels "1", "2", "3" and "R". It shows a
        /// 40-pixel circle and three small circles for the link points. Each small circle is filled
        /// white before its outline is drawn, so the outline stays visible.
        /// </summary>
        private void EditNNNcableStiffness_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Pen pen = new Pen(Color.Black);
            Pen pen1 = new Pen(Color.Gray);
            Brush white = Brushes.White;

            int xPosition = 172;
            int yPosition = 350;

            graphics.DrawLine(pen1, xPosition - 40 + 9, yPosition, xPosition + 9, yPosition);
            graphics.DrawLine(pen1, xPosition - 40 + 9, yPosition + 12, xPosition + 4 + 9, yPosition + 12);
            graphics.DrawLine(pen1, xPosition - 36 + 13, yPosition, xPosition - 36 + 13, yPosition + 12);
            graphics.DrawLine(pen1, xPosition + 9, yPosition + 12 - 4, xPosition + 9, yPosition + 12 + 4);
            graphics.DrawEllipse(pen, xPosition - 20 + 9, yPosition - 20 + 13, 40, 40);
            graphics.FillEllipse(white, xPosition - 3 + 9, yPosition - 3 + 1, 6, 6);
            graphics.FillEllipse(white, xPosition - 14 + 9, yPosition + 15 + 1, 6, 6);
            graphics.FillEllipse(white, xPosition + 8 + 9, yPosition + 15 + 1, 6, 6);
            graphics.DrawEllipse(pen, xPosition - 3 + 9, yPosition - 3 + 1, 6, 6);
            graphics.DrawEllipse(pen, xPosition - 14 + 9, yPosition + 15 + 1, 6, 6);
            graphics.DrawEllipse(pen, xPosition + 8 + 9, yPosition + 15 + 1, 6, 6);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. fld_E, fld_R and the C1 to C3 boxes react on Leave, not
        /// on text changes. The order of the comboBox1 items fixes the calc mode numbers.
        /// </summary>
        private void InitializeComponent()
        {
            label21 = new Label();
            label20 = new Label();
            label19 = new Label();
            label16 = new Label();
            label12 = new Label();
            label11 = new Label();
            txt_unit_cL = new Label();
            txt_unit_I = new Label();
            txt_unit_E = new Label();
            cbo_UnitSystem = new ComboBox();
            label15 = new Label();
            fld_C3 = new TextBox();
            fld_C2 = new TextBox();
            fld_C1 = new TextBox();
            label3 = new Label();
            label1 = new Label();
            fld_oNr = new Label();
            btn_Defaults = new Button();
            label14 = new Label();
            comboBox1 = new ComboBox();
            radio_obj = new RadioButton();
            label13 = new Label();
            txt_unit_percent = new Label();
            fld_lateral = new TextBox();
            label10 = new Label();
            label8 = new Label();
            fld_I = new TextBox();
            fld_E = new TextBox();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            fld_sNr = new Label();
            fld_gNr = new Label();
            radio_supergroup = new RadioButton();
            radio_group = new RadioButton();
            btn_cancel = new Button();
            btn_ok = new Button();
            label2 = new Label();
            label9 = new Label();
            label17 = new Label();
            fld_R = new TextBox();
            txt_unit_R = new Label();
            label18 = new Label();
            label22 = new Label();
            fld_R0 = new TextBox();
            txt_unit_R0 = new Label();
            SuspendLayout();
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(202, 372);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(13, 13);
            label21.TabIndex = 104;
            label21.Text = "3";
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(148, 372);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(13, 13);
            label20.TabIndex = 103;
            label20.Text = "2";
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(176, 326);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(13, 13);
            label19.TabIndex = 102;
            label19.Text = "1";
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(227, 353);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(13, 13);
            label16.TabIndex = 99;
            label16.Text = "3";
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(227, 331);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(13, 13);
            label12.TabIndex = 98;
            label12.Text = "2";
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(227, 309);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(13, 13);
            label11.TabIndex = 97;
            label11.Text = "1";
            txt_unit_cL.AutoSize = true;
            txt_unit_cL.Location = new System.Drawing.Point(365, 309);
            txt_unit_cL.Name = "txt_unit_cL";
            txt_unit_cL.Size = new System.Drawing.Size(16, 13);
            txt_unit_cL.TabIndex = 96;
            txt_unit_cL.Text = "[ ]";
            txt_unit_I.AutoSize = true;
            txt_unit_I.Location = new System.Drawing.Point(365, 180);
            txt_unit_I.Name = "txt_unit_I";
            txt_unit_I.Size = new System.Drawing.Size(16, 13);
            txt_unit_I.TabIndex = 95;
            txt_unit_I.Text = "[ ]";
            txt_unit_E.AutoSize = true;
            txt_unit_E.Location = new System.Drawing.Point(365, 146);
            txt_unit_E.Name = "txt_unit_E";
            txt_unit_E.Size = new System.Drawing.Size(16, 13);
            txt_unit_E.TabIndex = 94;
            txt_unit_E.Text = "[ ]";
            cbo_UnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_UnitSystem.FormattingEnabled = true;
            cbo_UnitSystem.Location = new System.Drawing.Point(130, 62);
            cbo_UnitSystem.Name = "cbo_UnitSystem";
            cbo_UnitSystem.Size = new System.Drawing.Size(229, 21);
            cbo_UnitSystem.TabIndex = 93;
            cbo_UnitSystem.TabStop = false;
            cbo_UnitSystem.SelectedIndexChanged += cbo_UnitSystem_SelectedIndexChanged;
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(12, 65);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(69, 13);
            label15.TabIndex = 92;
            label15.Text = "Unit System :";
            fld_C3.Enabled = false;
            fld_C3.Location = new System.Drawing.Point(246, 350);
            fld_C3.Name = "fld_C3";
            fld_C3.Size = new System.Drawing.Size(113, 20);
            fld_C3.TabIndex = 90;
            fld_C3.Leave += fld_lateral_TextChanged;
            fld_C2.Enabled = false;
            fld_C2.Location = new System.Drawing.Point(246, 328);
            fld_C2.Name = "fld_C2";
            fld_C2.Size = new System.Drawing.Size(113, 20);
            fld_C2.TabIndex = 89;
            fld_C2.Leave += fld_lateral_TextChanged;
            fld_C1.Enabled = false;
            fld_C1.Location = new System.Drawing.Point(246, 306);
            fld_C1.Name = "fld_C1";
            fld_C1.Size = new System.Drawing.Size(113, 20);
            fld_C1.TabIndex = 88;
            fld_C1.Leave += fld_lateral_TextChanged;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 309);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(97, 13);
            label3.TabIndex = 87;
            label3.Text = "Absolute Stiffness :";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(132, 309);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(83, 13);
            label1.TabIndex = 86;
            label1.Text = "Link Constants :";
            fld_oNr.AutoSize = true;
            fld_oNr.Location = new System.Drawing.Point(245, 410);
            fld_oNr.Name = "fld_oNr";
            fld_oNr.Size = new System.Drawing.Size(21, 13);
            fld_oNr.TabIndex = 85;
            fld_oNr.Text = "Nr.";
            btn_Defaults.Location = new System.Drawing.Point(246, 101);
            btn_Defaults.Name = "btn_Defaults";
            btn_Defaults.Size = new System.Drawing.Size(113, 24);
            btn_Defaults.TabIndex = 84;
            btn_Defaults.TabStop = false;
            btn_Defaults.Text = "Set Default Values";
            btn_Defaults.UseVisualStyleBackColor = true;
            btn_Defaults.Click += btn_Defaults_Click;
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(12, 410);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(74, 13);
            label14.TabIndex = 83;
            label14.Text = "Append to ... :";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            ComboBox.ObjectCollection items = comboBox1.Items;
            object[] objArray1 = new object[6]
            {
        "(custom)",
        "Wire",
        "Cable",
        "Cable-Blockmodel",
        "Fibre",
        "Rod"
            };
            items.AddRange(objArray1);
            comboBox1.Location = new System.Drawing.Point(130, 102);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(110, 21);
            comboBox1.TabIndex = 82;
            comboBox1.TabStop = false;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            radio_obj.AutoSize = true;
            radio_obj.Location = new System.Drawing.Point(135, 408);
            radio_obj.Name = "radio_obj";
            radio_obj.Size = new System.Drawing.Size(54, 17);
            radio_obj.TabIndex = 81;
            radio_obj.Text = "object";
            radio_obj.UseVisualStyleBackColor = true;
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(12, 106);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(112, 13);
            label13.TabIndex = 80;
            label13.Text = "Type of object-model :";
            txt_unit_percent.AutoSize = true;
            txt_unit_percent.Location = new System.Drawing.Point(323, 215);
            txt_unit_percent.Name = "txt_unit_percent";
            txt_unit_percent.Size = new System.Drawing.Size(27, 13);
            txt_unit_percent.TabIndex = 79;
            txt_unit_percent.Text = "[ % ]";
            fld_lateral.Enabled = false;
            fld_lateral.Location = new System.Drawing.Point(246, 212);
            fld_lateral.Name = "fld_lateral";
            fld_lateral.Size = new System.Drawing.Size(71, 20);
            fld_lateral.TabIndex = 77;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(132, 215);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(87, 13);
            label10.TabIndex = 75;
            label10.Text = "Lateral Links  3 x";
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(12, 215);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(107, 13);
            label8.TabIndex = 73;
            label8.Text = "Percentual Stiffness :";
            fld_I.Enabled = false;
            fld_I.Location = new System.Drawing.Point(246, 177);
            fld_I.Name = "fld_I";
            fld_I.Size = new System.Drawing.Size(113, 20);
            fld_I.TabIndex = 72;
            fld_I.TabStop = false;
            fld_E.Location = new System.Drawing.Point(246, 143);
            fld_E.Name = "fld_E";
            fld_E.Size = new System.Drawing.Size(113, 20);
            fld_E.TabIndex = 71;
            fld_E.Leave += fld_E_TextChanged;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(132, 180);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(112, 13);
            label7.TabIndex = 70;
            label7.Text = "Area Moment         I = ";
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(132, 146);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(112, 13);
            label6.TabIndex = 69;
            label6.Text = "Young Modulus    E = ";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 180);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(95, 13);
            label5.TabIndex = 68;
            label5.Text = "Bending Stiffness :";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 146);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(113, 13);
            label4.TabIndex = 67;
            label4.Text = "Longitudinal Stiffness :";
            fld_sNr.AutoSize = true;
            fld_sNr.Location = new System.Drawing.Point(245, 452);
            fld_sNr.Name = "fld_sNr";
            fld_sNr.Size = new System.Drawing.Size(21, 13);
            fld_sNr.TabIndex = 66;
            fld_sNr.Text = "Nr.";
            fld_gNr.AutoSize = true;
            fld_gNr.Location = new System.Drawing.Point(245, 431);
            fld_gNr.Name = "fld_gNr";
            fld_gNr.Size = new System.Drawing.Size(24, 13);
            fld_gNr.TabIndex = 65;
            fld_gNr.Text = "Nr. ";
            radio_supergroup.AutoSize = true;
            radio_supergroup.Location = new System.Drawing.Point(135, 450);
            radio_supergroup.Name = "radio_supergroup";
            radio_supergroup.Size = new System.Drawing.Size(110, 17);
            radio_supergroup.TabIndex = 64;
            radio_supergroup.Text = "object supergroup";
            radio_supergroup.UseVisualStyleBackColor = true;
            radio_group.AutoSize = true;
            radio_group.Location = new System.Drawing.Point(135, 429);
            radio_group.Name = "radio_group";
            radio_group.Size = new System.Drawing.Size(84, 17);
            radio_group.TabIndex = 63;
            radio_group.Text = "object group";
            radio_group.UseVisualStyleBackColor = true;
            btn_cancel.Location = new System.Drawing.Point(246, 495);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.Size = new System.Drawing.Size(113, 24);
            btn_cancel.TabIndex = 62;
            btn_cancel.Text = "Cancel";
            btn_cancel.UseVisualStyleBackColor = true;
            btn_cancel.Click += btn_cancel_Click;
            btn_ok.Location = new System.Drawing.Point(365, 495);
            btn_ok.Name = "btn_ok";
            btn_ok.Size = new System.Drawing.Size(55, 24);
            btn_ok.TabIndex = 61;
            btn_ok.Text = "OK";
            btn_ok.UseVisualStyleBackColor = true;
            btn_ok.Click += btn_ok_Click;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(331, 26);
            label2.TabIndex = 60;
            label2.Text = "Purpose : change stiffness of an existing chain of cylindrical objects\r\n               (cable, strand, wire, fibre)   connected with EXCL120-Links.\r\n";
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 274);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(124, 13);
            label9.TabIndex = 105;
            label9.Text = "Link Distance to Center :";
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(132, 274);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(111, 13);
            label17.TabIndex = 106;
            label17.Text = "Radius                  R =";
            fld_R.Location = new System.Drawing.Point(246, 271);
            fld_R.Name = "fld_R";
            fld_R.Size = new System.Drawing.Size(113, 20);
            fld_R.TabIndex = 107;
            fld_R.Leave += fld_R_Leave;
            txt_unit_R.AutoSize = true;
            txt_unit_R.Location = new System.Drawing.Point(365, 274);
            txt_unit_R.Name = "txt_unit_R";
            txt_unit_R.Size = new System.Drawing.Size(16, 13);
            txt_unit_R.TabIndex = 108;
            txt_unit_R.Text = "[ ]";
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(132, 350);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(15, 13);
            label18.TabIndex = 109;
            label18.Text = "R";
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(132, 251);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(112, 13);
            label22.TabIndex = 110;
            label22.Text = "Object Radius     R0 =";
            fld_R0.Enabled = false;
            fld_R0.Location = new System.Drawing.Point(246, 248);
            fld_R0.Name = "fld_R0";
            fld_R0.Size = new System.Drawing.Size(113, 20);
            fld_R0.TabIndex = 111;
            txt_unit_R0.AutoSize = true;
            txt_unit_R0.Location = new System.Drawing.Point(365, 251);
            txt_unit_R0.Name = "txt_unit_R0";
            txt_unit_R0.Size = new System.Drawing.Size(16, 13);
            txt_unit_R0.TabIndex = 112;
            txt_unit_R0.Text = "[ ]";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(432, 531);
            ControlBox = false;
            Controls.Add(txt_unit_R0);
            Controls.Add(fld_R0);
            Controls.Add(label22);
            Controls.Add(label18);
            Controls.Add(txt_unit_R);
            Controls.Add(fld_R);
            Controls.Add(label17);
            Controls.Add(label9);
            Controls.Add(label21);
            Controls.Add(label20);
            Controls.Add(label19);
            Controls.Add(label16);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(txt_unit_cL);
            Controls.Add(txt_unit_I);
            Controls.Add(txt_unit_E);
            Controls.Add(cbo_UnitSystem);
            Controls.Add(label15);
            Controls.Add(fld_C3);
            Controls.Add(fld_C2);
            Controls.Add(fld_C1);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(fld_oNr);
            Controls.Add(btn_Defaults);
            Controls.Add(label14);
            Controls.Add(comboBox1);
            Controls.Add(radio_obj);
            Controls.Add(label13);
            Controls.Add(txt_unit_percent);
            Controls.Add(fld_lateral);
            Controls.Add(label10);
            Controls.Add(label8);
            Controls.Add(fld_I);
            Controls.Add(fld_E);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(fld_sNr);
            Controls.Add(fld_gNr);
            Controls.Add(radio_supergroup);
            Controls.Add(radio_group);
            Controls.Add(btn_cancel);
            Controls.Add(btn_ok);
            Controls.Add(label2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditNNNcableStiffness";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Change Stiffness (EXCL120-Links)";
            TopMost = true;
            Load += EditNNNcableStiffness_Load;
            Paint += EditNNNcableStiffness_Paint;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
