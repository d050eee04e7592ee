/*
 * A dialog that shows and edits one EXCL120 link combination, three consecutive link records in
 * Model.objK handled as one group. On load the chosen link's values are copied into record 0,
 * which serves as the working copy, and the three members' spring constants are kept in
 * kc_L1..kc_L3. The display methods read record 0 and the member links, scale each value with
 * SystemFactor.SysFactor for the chosen unit system, and fill the three tabs. The edit handlers
 * change only record 0 or the kept constants. Only OK runs Transfer_toLink, which writes back to
 * all three links, renames the tree entry and closes; Cancel just closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sonar
{
    public partial class EditLinkEXCL120 : Form
    {
        /// <summary>
        /// Display names of the unit systems. The Load handler replaces them with
        /// Model.unitSystem_model_Text before loadAllVariables copies them into cbo_UnitSystem.
        /// </summary>
        string[] unitsystem = new string[3];
        /// <summary>
        /// Index of the link that opened the dialog. It is static, so every instance shares it, and
        /// constructing another instance changes it for all of them.
        /// </summary>
        static private int linkNr;
        /// <summary>
        /// Unit system used only for display. It picks the SysFactor scale and the unit labels,
        /// while Model values stay in Model.calcSystem.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// Spring constants of the three member links. Transfer_toZeroRecord fills them,
        /// cbo_LinkConst_SelectedIndexChanged rescales them and Transfer_toLink writes them back.
        /// </summary>
        private double kc_L1, kc_L2, kc_L3;

        /// <summary>
        /// Only stores the link index; all reading of the model waits for the Load event.
        /// </summary>
        public EditLinkEXCL120(int nr)
        {
            InitializeComponent();
            linkNr = nr;
        }

        private void EditLinkEXCL120_Load(Object sender, EventArgs e)
        {
            // A positive index loads that link into record 0. Any other value clears record 0 and
            // leaves kc_L1..kc_L3 at zero.
            if (linkNr > 0)
            {
                Transfer_toZeroRecord();
            }
            else
            {
                Model.objK[0].ClearRecord();
            }
            // The unit texts must be taken here, before loadAllVariables copies them into the
            // combo.
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;

            // The combo items must exist before setupAllVariables sets
            // cbo_LinkConst.SelectedIndex, because a WinForms index past the item count throws, so
            // loading comes first.
            loadAllVariables();
            setupAllVariables();
            setupAllUnits();
            // The combo starts unselected at -1, so this raises
            // cbo_UnitSystem_SelectedIndexChanged, which repeats setupAllVariables and
            // setupAllUnits with the same unit system.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
        }

        /// <summary>
        /// Copies the chosen link's fields into record 0 and gathers the group's spring constants;
        /// the member links themselves are not changed here.
        /// </summary>
        private void Transfer_toZeroRecord()
        {
            Model.objK[0].name = Model.objK[linkNr].name;
            Model.objK[0].lType = Model.objK[linkNr].lType;
            Model.objK[0].fct = Model.objK[linkNr].fct;
            Model.objK[0].class1 = Model.objK[linkNr].class1;
            Model.objK[0].class2 = Model.objK[linkNr].class2;
            Model.objK[0].obj1 = Model.objK[linkNr].obj1;
            Model.objK[0].obj2 = Model.objK[linkNr].obj2;
            Model.objK[0].link1 = Model.objK[linkNr].link1;
            Model.objK[0].link2 = Model.objK[linkNr].link2;
            Model.objK[0].dc = Model.objK[linkNr].dc;
            Model.objK[0].friction = Model.objK[linkNr].friction;
            Model.objK[0].M_friction = Model.objK[linkNr].M_friction;
            Model.objK[0].M_propOmg = Model.objK[linkNr].M_propOmg;
            Model.objK[0].dr = Model.objK[linkNr].dr;
            Model.objK[0].strength = Model.objK[linkNr].strength;
            Model.objK[0].strengthUnlimited = Model.objK[linkNr].strengthUnlimited;
            Model.objK[0].criticalStrain = Model.objK[linkNr].criticalStrain;
            Model.objK[0].matModel = Model.objK[linkNr].matModel;
            // Setting Checked here raises checkBoxUnlimited_CheckedChanged, and that handler reads
            // the matModel copied just above.
            checkBoxUnlimited.Checked = Model.objK[0].strengthUnlimited;
            Model.objK[0].yldModel = Model.objK[linkNr].yldModel;
            Model.objK[0].strength_0 = Model.objK[linkNr].strength_0;
            Model.objK[0].strength_max = Model.objK[linkNr].strength_max;
            Model.objK[0].strain_0 = Model.objK[linkNr].strain_0;
            Model.objK[0].strain_max = Model.objK[linkNr].strain_max;

            int L1Nr;
            // The group's first link is found from the chosen link's place in the group. For
            // linkNr 12 with fct EXCL120_3, L1Nr is 10, giving links 10, 11 and 12. Any fct other
            // than EXCL120_2 and EXCL120_3 counts as the first.
            switch (Model.objK[linkNr].fct)
            {
                case linkFunction.EXCL120_3:
                    L1Nr = linkNr - 2;
                    break;
                case linkFunction.EXCL120_2:
                    L1Nr = linkNr - 1;
                    break;
                default:
                    L1Nr = linkNr;
                    break;
            }
            int L2Nr = L1Nr + 1;
            int L3Nr = L1Nr + 2;
            // Record 0 holds the sum, e.g. 0.002 + 0.003 + 0.005 = 0.01, which the preset matching
            // in setupAllVariables compares against.
            Model.objK[0].kc = Model.objK[L1Nr].kc + Model.objK[L2Nr].kc + Model.objK[L3Nr].kc;
            kc_L1 = Model.objK[L1Nr].kc;
            kc_L2 = Model.objK[L2Nr].kc;
            kc_L3 = Model.objK[L3Nr].kc;
        }

        /// <summary>
        /// Writes back only name, strengthUnlimited, dc and kc. The other record 0 fields copied on
        /// load are not returned to the links.
        /// </summary>
        private void Transfer_toLink()
        {
            int L1Nr;
            // This is the same group lookup as in Transfer_toZeroRecord. Both must agree so the
            // values go back to the links they came from.
            switch (Model.objK[linkNr].fct)
            {
                case linkFunction.EXCL120_3:
                    L1Nr = linkNr - 2;
                    break;
                case linkFunction.EXCL120_2:
                    L1Nr = linkNr - 1;
                    break;
                default:
                    L1Nr = linkNr;
                    break;
            }
            int L2Nr = L1Nr + 1;
            int L3Nr = L1Nr + 2;
            Model.objK[L1Nr].name = Model.objK[0].name;
            Model.objK[L2Nr].name = Model.objK[0].name;
            Model.objK[L3Nr].name = Model.objK[0].name;
            // The checkbox state decides here and overrides whatever record 0 held.
            if (checkBoxUnlimited.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                Model.objK[0].strengthUnlimited = true;
            }
            else
            {
                Model.objK[0].strengthUnlimited = false;
            }
            Model.objK[L1Nr].strengthUnlimited = Model.objK[0].strengthUnlimited;
            Model.objK[L2Nr].strengthUnlimited = Model.objK[0].strengthUnlimited;
            Model.objK[L3Nr].strengthUnlimited = Model.objK[0].strengthUnlimited;

            // All three members get one damping constant: the last text that
            // fld_DampingConst_Leave parsed successfully.
            Model.objK[L1Nr].dc = Model.objK[0].dc;
            Model.objK[L2Nr].dc = Model.objK[0].dc;
            Model.objK[L3Nr].dc = Model.objK[0].dc;

            // The member links take the shown parts, which keep their ratio and the record 0 sum,
            // e.g. three links of 0.01/3 and a chosen 0.0001 give 0.0001/3 each.
            Model.objK[L1Nr].kc = kc_L1;
            Model.objK[L2Nr].kc = kc_L2;
            Model.objK[L3Nr].kc = kc_L3;
        }

        private void loadAllVariables()
        {
            int i;
            // The kc chosen for a combo index comes from the switch in
            // cbo_LinkConst_SelectedIndexChanged, not from the item text added here.
            for (i = 0; i < Model.last_iActConstTextItem; i++)
            {
                cbo_LinkConst.Items.Add(Model.iActConst_Text[i]);
            }

            for (i = 0; i < unitsystem.Length; i++)
            {
                cbo_UnitSystem.Items.Add(unitsystem[i]);
            }
        }

        /// <summary>
        /// Fills every field from record 0, the three member links and kc_L1..kc_L3, scaled to
        /// dlgUnitSystem. It runs again after every unit or constant change. It changes the model
        /// only through the checkbox and combo events it raises.
        /// </summary>
        private void setupAllVariables()
        {
            int ix1, locNr;
            double factor, actStress;
            ext3D p1 = new ext3D();
            ext3D p2 = new ext3D();
            ext3D p3 = new ext3D();
            ext3D p4 = new ext3D();
            ext3D p5 = new ext3D();
            ext3D p6 = new ext3D();
            // Points start at zero and marked in use before Coord fills them by ref.
            p1.x = p1.y = p1.z = 0;
            p2.x = p2.y = p2.z = 0;
            p3.x = p3.y = p3.z = 0;
            p4.x = p4.y = p4.z = 0;
            p5.x = p5.y = p5.z = 0;
            p6.x = p6.y = p6.z = 0;
            p1.inUse = p2.inUse = true;
            p3.inUse = p4.inUse = true;
            p5.inUse = p6.inUse = true;
            ix1 = linkNr;
            switch (Model.objK[ix1].fct)
            {
                case linkFunction.EXCL120_3:
                    locNr = ix1 - 2;
                    break;
                case linkFunction.EXCL120_2:
                    locNr = ix1 - 1;
                    break;
                default:
                    locNr = ix1;
                    break;
            }
            // fld_LinkNr1 and fld_LinkNr3 show the ends of the group's range; the middle number
            // appears only in iObj2.
            int l1 = locNr; int l2 = locNr + 1; int l3 = locNr + 2;
            fld_LinkNr1.Text = l1.ToString();
            fld_LinkNr3.Text = l3.ToString();
            fld_LinkName.Text = Model.objK[l1].name;
            iObj1.Text = l1.ToString();
            iObj2.Text = l2.ToString();
            iObj3.Text = l3.ToString();

            fld_A_class.Text = Model.objK[0].class1.ToString();
            fld_A_Nr.Text = Model.objK[0].obj1.ToString();
            // Only OBJECT and FIXPOINT set a name. For any other class the name box keeps its
            // earlier text.
            if (Model.objK[0].class1 == objectClass.OBJECT)
            {
                fld_A_name.Text = Model.objM[Model.objK[0].obj1].name;
            }
            if (Model.objK[0].class1 == objectClass.FIXPOINT)
            {
                fld_A_name.Text = "fixpoint";
            }
            fld_A_linkNr1.Text = Model.objK[l1].link1.ToString();
            fld_A_linkNr2.Text = Model.objK[l2].link1.ToString();
            fld_A_linkNr3.Text = Model.objK[l3].link1.ToString();

            fld_B_class.Text = Model.objK[0].class2.ToString();
            fld_B_Nr.Text = Model.objK[0].obj2.ToString();
            if (Model.objK[0].class2 == objectClass.OBJECT)
            {
                fld_B_name.Text = Model.objM[Model.objK[0].obj2].name;
            }
            if (Model.objK[0].class2 == objectClass.FIXPOINT)
            {
                fld_B_name.Text = "fixpoint";
            }
            fld_B_linkNr1.Text = Model.objK[l1].link2.ToString();
            fld_B_linkNr2.Text = Model.objK[l2].link2.ToString();
            fld_B_linkNr3.Text = Model.objK[l3].link2.ToString();

            Model.objK[l1].Coord(ref p1, ref p2);
            Model.objK[l2].Coord(ref p3, ref p4);
            Model.objK[l3].Coord(ref p5, ref p6);
            // Example: with factor 1 and six endpoint x values summing to 3.0, the shown x is 0.5.
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            // The position shown is the mean of the six endpoints of the three links, scaled.
            fld_PosX.Text = ((float)(factor * (p1.x + p2.x + p3.x + p4.x + p5.x + p6.x) / 6)).ToString();
            fld_PosY.Text = ((float)(factor * (p1.y + p2.y + p3.y + p4.y + p5.y + p6.y) / 6)).ToString();
            fld_PosZ.Text = ((float)(factor * (p1.z + p2.z + p3.z + p4.z + p5.z + p6.z) / 6)).ToString();

            fld_LinkType.Text = Model.objK[0].lType.ToString();
            fld_LinkFct.Text = "EXCL120";
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 19);
            // Each part and the sum use the same factor, so the shown parts still add up to the
            // shown sum, up to float rounding.
            fld_LinkConst1.Text = ((float)(factor * kc_L1)).ToString();
            fld_LinkConst2.Text = ((float)(factor * kc_L2)).ToString();
            fld_LinkConst3.Text = ((float)(factor * kc_L3)).ToString();
            fld_LinkConstSum.Text = ((float)(factor * Model.objK[0].kc)).ToString();
            fld_DampingConst.Text = Model.objK[0].dc.ToString();
            fld_matModel.Text = Model.objK[0].matModel.ToString();
            fld_yieldModel.Text = Model.objK[0].yldModel.ToString();
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
            // The yield and tensile strengths shown are sums over the three links, while the
            // strains below come from record 0 alone.
            actStress = Model.objK[locNr].strength_0 + Model.objK[locNr + 1].strength_0 + Model.objK[locNr + 2].strength_0;
            fld_yieldStrength.Text = ((float)(actStress * factor)).ToString();
            actStress = Model.objK[locNr].strength_max + Model.objK[locNr + 1].strength_max + Model.objK[locNr + 2].strength_max;
            fld_tensileStrength.Text = ((float)(actStress * factor)).ToString();
            // Only the first link's strength decides. If it is zero or less, the actual-strength
            // box is blanked and the unlimited box is checked, which raises
            // checkBoxUnlimited_CheckedChanged if the state changes.
            if (Model.objK[locNr].strength > 0)
            {
                factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
                fld_actualYield.Text = ((float)((Model.objK[locNr].strength + Model.objK[locNr + 1].strength + Model.objK[locNr + 2].strength) * factor)).ToString();
            }
            else
            {
                checkBoxUnlimited.Checked = true;
                fld_actualYield.Text = "";
            }
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_yieldStrain.Text = ((float)(Model.objK[0].strain_0 * factor)).ToString();
            fld_maxStrain.Text = ((float)(Model.objK[0].strain_max * factor)).ToString();
            fld_StrainLimit.Text = Model.objK[0].criticalStrain.ToString();
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
            fld_Emodul.Text = ((float)(Model.objM[Model.objK[0].obj1].Emodul * factor)).ToString();
            factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_LinkElongation.Text = ((float)(Model.objK[0].dr * factor)).ToString();

            // The comparison is exact, so only a sum that equals a preset value bit for bit
            // selects it. Any other sum shows index 0. Setting SelectedIndex raises
            // cbo_LinkConst_SelectedIndexChanged, which scales kc_L1..kc_L3 to the sum and calls
            // this method again.
            if (Model.objK[0].kc == 1) cbo_LinkConst.SelectedIndex = 1;
            else if (Model.objK[0].kc == 0.1) cbo_LinkConst.SelectedIndex = 2;
            else if (Model.objK[0].kc == 0.01) cbo_LinkConst.SelectedIndex = 3;
            else if (Model.objK[0].kc == 0.001) cbo_LinkConst.SelectedIndex = 4;
            else if (Model.objK[0].kc == 0.0001) cbo_LinkConst.SelectedIndex = 5;
            else if (Model.objK[0].kc == 0.00001) cbo_LinkConst.SelectedIndex = 6;
            else if (Model.objK[0].kc == 0.000001) cbo_LinkConst.SelectedIndex = 7;
            else if (Model.objK[0].kc == 0.0000001) cbo_LinkConst.SelectedIndex = 8;
            else if (Model.objK[0].kc == 0.00000001) cbo_LinkConst.SelectedIndex = 9;
            else cbo_LinkConst.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the unit labels for dlgUnitSystem. An index outside 0 to 2 leaves the labels as
        /// they were, while SysFactor still scales the values.
        /// </summary>
        private void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0: //UNIT_SI
                    txt_unit_Elongation.Text = "[m]";
                    txt_yieldStrength.Text = "[N]";
                    txt_tensileStrength.Text = "[N]";
                    txt_yieldStrain.Text = "[m]";
                    txt_maxStrain.Text = "[m]";
                    txt_actualStress.Text = "[N]";
                    txt_unit_LinkConst_1.Text = "[N/m]";
                    txt_unit_LinkConst_2.Text = "[N/m]";
                    txt_unit_LinkConst_3.Text = "[N/m]";
                    txt_unit_LinkConst_Sum.Text = "[N/m]";
                    txt_Pos.Text = "[m]";
                    txt_Emodul.Text = "[N/m2]";
                    break;
                case 1:
                    txt_unit_Elongation.Text = "[cm]";
                    txt_yieldStrength.Text = "[g cm/µs2]";
                    txt_tensileStrength.Text = "[g cm/µs2]";
                    txt_yieldStrain.Text = "[cm]";
                    txt_maxStrain.Text = "[cm]";
                    txt_actualStress.Text = "[g cm/µs2]";
                    txt_unit_LinkConst_1.Text = "[g/µs2]";
                    txt_unit_LinkConst_2.Text = "[g/µs2]";
                    txt_unit_LinkConst_3.Text = "[g/µs2]";
                    txt_unit_LinkConst_Sum.Text = "[g/µs2]";
                    txt_Pos.Text = "[cm]";
                    txt_Emodul.Text = "[g/cm µs2]";
                    break;
                case 2: //UNIT_CM_S_G
                    txt_unit_Elongation.Text = "[cm]";
                    txt_yieldStrength.Text = "[g cm/s2]";
                    txt_tensileStrength.Text = "[g cm/s2]";
                    txt_yieldStrain.Text = "[cm]";
                    txt_maxStrain.Text = "[cm]";
                    txt_actualStress.Text = "[g cm/s2]";
                    txt_unit_LinkConst_1.Text = "[g/s2]";
                    txt_unit_LinkConst_2.Text = "[g/s2]";
                    txt_unit_LinkConst_3.Text = "[g/s2]";
                    txt_unit_LinkConst_Sum.Text = "[g/s2]";
                    txt_Pos.Text = "[cm]";
                    txt_Emodul.Text = "[g/cm s2]";
                    break;
                default:
                    break;
            }
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the display changes. Values are recomputed from the model and kc_L1..kc_L3 each
            // time, so switching back and forth does not pile up rounding.
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllVariables();
            setupAllUnits();
            return;
        }

        /// <summary>
        /// Runs when the user or setupAllVariables picks an index. The second setupAllVariables
        /// pass selects the same index, and WinForms raises no event for an unchanged index, so the
        /// recursion stops after one round.
        /// </summary>
        private void cbo_LinkConst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and any index not listed leave kc unchanged, and with it the three displayed
            // parts.
            switch (this.cbo_LinkConst.SelectedIndex)
            {
                case 1:
                    Model.objK[0].kc = 1;
                    break;
                case 2:
                    Model.objK[0].kc = 0.1;
                    break;
                case 3:
                    Model.objK[0].kc = 0.01;
                    break;
                case 4:
                    Model.objK[0].kc = 0.001;
                    break;
                case 5:
                    Model.objK[0].kc = 0.0001;
                    break;
                case 6:
                    Model.objK[0].kc = 0.00001;
                    break;
                case 7:
                    Model.objK[0].kc = 0.000001;
                    break;
                case 8:
                    Model.objK[0].kc = 0.0000001;
                    break;
                case 9:
                    Model.objK[0].kc = 0.00000001;
                    break;
                default:
                    break;
            }
            // The three displayed parts keep their ratio and take the sum, and Transfer_toLink
            // writes them; the sum found on load gives factor 1, so the links' own values show.
            double kcFactor = Model.objK[0].kc / (kc_L1 + kc_L2 + kc_L3);
            kc_L1 *= kcFactor;
            kc_L2 *= kcFactor;
            kc_L3 *= kcFactor;
            setupAllVariables();
        }

        private void fld_LinkName_Leave(object sender, EventArgs e)
        {
            // The name stays in record 0 until OK, when Transfer_toLink gives it to all three
            // links.
            Model.objK[0].name = fld_LinkName.Text;
        }

        private void fld_LinkConst_Leave(object sender, EventArgs e)
        {
        }

        private void fld_DampingConst_Leave(object sender, EventArgs e)
        {
            double dc;
            // Text that does not parse under the current culture is ignored. Record 0 keeps its
            // old value while the box still shows the typed text.
            if (Double.TryParse(fld_DampingConst.Text, out dc))
            {
                Model.objK[0].dc = dc;
            }
        }

        private void checkBoxUnlimited_CheckedChanged(object sender, EventArgs e)
        {
            // For models 000, 001 and 002 the box cannot stay unchecked. Unchecking shows a
            // message and checks the box again, which raises this handler once more with the box
            // checked, so it ends there. Other models accept either state.
            switch (Model.objK[0].matModel)
            {
                case materialModel.MATMODEL_000_NO_MATMODEL:
                case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                    if (checkBoxUnlimited.CheckState == System.Windows.Forms.CheckState.Unchecked)
                    {
                        MessageBox.Show("the used material model for this Link has an unlimited strength by definition.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkBoxUnlimited.CheckState = CheckState.Checked;
                        Model.objK[0].strengthUnlimited = true;
                    }
                    break;
                default:
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Transfer_toLink has already given linkNr the edited name, so the tree entry is
            // renamed with that text.
            Transfer_toLink();
            ObjectTool.treeView1_ReplaceLink(Model.objK[linkNr].name, linkNr);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without Transfer_toLink, so the links stay as they were and edits remain only
            // in record 0.
            this.Close();
        }

        private void fld_actualYield_TextChanged(object sender, EventArgs e)
        {

        }

        private void EditLinkExcl120_Paint(object sender, PaintEventArgs e)
        {
            // Draws onto pictureBox1 from the form's Paint event. The graphics object, brush and
            // font are created on each paint and disposed at the end.
            Graphics g = pictureBox1.CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Brush brush = new SolidBrush(Color.FromArgb(255, 25, 25, 25));
            Font courierNew = new Font("Courier New", 8);

            // The text is placed at x 20, y 196 (4 * 49) inside the picture box.
            g.DrawString("(reserved for future use)", courierNew, brush, 20, 4 * 49);
            courierNew.Dispose();
            brush.Dispose();
            g.Dispose();
        }
    }
}
