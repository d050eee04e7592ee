/*
 * Edits one filament's material values, shown in a unit system picked in the dialog but stored in
 * the model's calculation system. The constructor copies its ref arguments into public fields, and
 * callers read the results from those fields once the dialog closes. Load fills the combos and
 * renders the fields. Changing the unit system only re-labels and re-renders, because the stored
 * values never leave calculation units. Leave handlers, OK and the nested material dialog write
 * back into the same fields, converting typed text with SystemFactor.SysFactor using the dialog
 * system as source and the calculation system as target.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class EditFilamentProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stored in Model.calcSystem units. setupAllText converts them for display and never
        /// changes them.
        /// </summary>
        public Double density;
        public Double Emodul;
        public Double Gmodul;
        /// <summary>
        /// Either a power of ten from 1 down to 1e-08, which maps to combo indices 1 to 9, or any
        /// other value, which shows index 0 and survives OK unchanged.
        /// </summary>
        public Double iActConst_C1;
        public Double iActConst_C2;

        /// <summary>
        /// Used directly as SelectedIndex, so each must be -1 or below the item count that Model
        /// supplies, or setupAllVariables throws.
        /// </summary>
        public int iActMode;
        public int iActMethod;
        public int matIndex;
        public int colorIdx;

        /// <summary>
        /// Same order as cbo_UnitSystem's items: 0 m-kg-s, 1 cm-g-µs, 2 cm-g-s.
        /// </summary>
        int dlgUnitSystem = 0;
        string[] unitsystem = new string[3];

        /// <summary>
        /// The ref parameters are only read here, so the caller's variables are not updated by this
        /// dialog.
        /// </summary>
        public EditFilamentProperties(ref Double ro, ref Double E, ref Double G, ref Double C1, ref Double C2, ref int mode, ref int method, ref int mIdx, ref int cIdx)
        {
            InitializeComponent();
            this.density = ro;
            this.Emodul = E;
            this.Gmodul = G;
            this.iActConst_C1 = C1;
            this.iActConst_C2 = C2;
            
            this.iActMode = mode;
            this.iActMethod = method;
            this.matIndex = mIdx;
            this.colorIdx = cIdx;
        }

       

        private void EditFilamentProperties_Load(object sender, EventArgs e)
        {
            //set unitsystem for texts in dialog
            unitsystem = Model.unitSystem_model_Text;
            // Setting SelectedIndex on the next line raises SelectedIndexChanged, which renders
            // units and text once before the combos are filled.
            dlgUnitSystem = Model.Pref_userUnitSystem;

            //initialize dialog controls
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // These calls repeat that rendering and also fill the interaction combos, which the
            // change handler does not do.
            setupAllUnits();
            setupAllVariables();
            setupAllText();

        }
        private void setupAllUnits()
        {
            // A value outside 0 to 2 leaves the unit labels as they were.
            switch (dlgUnitSystem)
            {
                case 0: //sys0  [m-kg-s]
                    {
                        txt_density.Text = "[kg/m3]";
                        txt_Emodul.Text = "[N/m2] = [Pa]";
                        txt_Gmodul.Text = "[N/m2] = [Pa]";

                        break;
                    }
                case 1: //sys1  [cm-g-µs]
                    {
                        txt_density.Text = "[g/cm3]";
                        txt_Emodul.Text = "[g/cm µs2]";
                        txt_Gmodul.Text = "[g/cm µs2]";

                        break;
                    }
                case 2: //sys2  [cm-g-s]
                    {
                        txt_density.Text = "[g/cm3]";
                        txt_Emodul.Text = "[g/cm s2]";
                        txt_Gmodul.Text = "[g/cm s2]";

                        break;
                    }
            }
        }
       
        /// <summary>
        /// Items are only ever added, so this must run once per dialog, as Load does.
        /// </summary>
        private void setupAllVariables()
        {
            //items
            for (int i = 0; i < Model.last_iActConstTextItem; i++)
            {
                combo_C1.Items.Add(Model.iActConst_Text[i]);
            }

            for (int i = 0; i < Model.last_iActConstTextItem; i++)
            {
                combo_C2.Items.Add(Model.iActConst_Text[i]);
            }

            for (int i = 0; i < Model.last_iActModeText;i++)
            {
                combo_iActMode.Items.Add(Model.iActMode_Text[i]);
            }

            for (int i = 0; i < Model.last_iActMethodText; i++)
            {
                combo_iActMethod.Items.Add(Model.iActMethod_Text[i]);
            }

            //selected index
            if (iActConst_C1 == 1)
                combo_C1.SelectedIndex = 1;
            else if (iActConst_C1 == 1e-01)
                combo_C1.SelectedIndex = 2;
            else if (iActConst_C1 == 1e-02)
                combo_C1.SelectedIndex = 3;
            else if (iActConst_C1 == 1e-03)
                combo_C1.SelectedIndex = 4;
            else if (iActConst_C1 == 1e-04)
                combo_C1.SelectedIndex = 5;
            else if (iActConst_C1 == 1e-05)
                combo_C1.SelectedIndex = 6;
            else if (iActConst_C1 == 1e-06)
                combo_C1.SelectedIndex = 7;
            else if (iActConst_C1 == 1e-07)
                combo_C1.SelectedIndex = 8;
            else if (iActConst_C1 == 1e-08)
                combo_C1.SelectedIndex = 9;
            else
                combo_C1.SelectedIndex = 0;

            // Same mapping as for C1. The test is exact equality, so a value such as 2e-03 matches
            // no branch and selects index 0.
            if (iActConst_C2 == 1)
                combo_C2.SelectedIndex = 1;
            else if (iActConst_C2 == 1e-01)
                combo_C2.SelectedIndex = 2;
            else if (iActConst_C2 == 1e-02)
                combo_C2.SelectedIndex = 3;
            else if (iActConst_C2 == 1e-03)
                combo_C2.SelectedIndex = 4;
            else if (iActConst_C2 == 1e-04)
                combo_C2.SelectedIndex = 5;
            else if (iActConst_C2 == 1e-05)
                combo_C2.SelectedIndex = 6;
            else if (iActConst_C2 == 1e-06)
                combo_C2.SelectedIndex = 7;
            else if (iActConst_C2 == 1e-07)
                combo_C2.SelectedIndex = 8;
            else if (iActConst_C2 == 1e-08)
                combo_C2.SelectedIndex = 9;
            else
                combo_C2.SelectedIndex = 0;

            // Throws if the index passed to the constructor is outside the combo's item range.
            combo_iActMethod.SelectedIndex = iActMethod;
            combo_iActMode.SelectedIndex = iActMode;
            
        }
        private void setupAllText()
        {
            //material properties
            double vFact = sonar.SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)FTYPE.DENSITY);
            // SysFactor takes the source system first, so this converts from calculation to
            // display units. The float cast rounds before formatting. A later Leave or OK parses
            // this rounded text, so the stored value can shift slightly even when the user types
            // nothing.
            fld_density.Text = ((float)(this.density * vFact)).ToString();
            // Young and shear modulus share the STRESS factor.
            vFact = sonar.SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, (int)FTYPE.STRESS);
            fld_Emodul.Text = ((float)(this.Emodul * vFact)).ToString();
            fld_Gmodul.Text = ((float)(this.Gmodul * vFact)).ToString();
        }

        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored values stay in calculation units, so switching from 0 to 1 and back shows
            // the original text again, apart from float rounding.
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllUnits();
            setupAllText();
        }

        //BUTTONS
        private void btnOK_Click(object sender, EventArgs e)
        {
            //get values in [calcSystem] from Dialog
            double vFactor = sonar.SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, (int)FTYPE.DENSITY);
            // Text that is empty or not a number in the current culture keeps the dialog open.
            // The Leave handlers use TryParse as well and silently keep the previous value.
            Double valDensity, valEmodul, valGmodul;
            // Nothing is assigned until all three fields parse, so a rejected OK leaves every
            // field as it was.
            if (!Double.TryParse(fld_density.Text, out valDensity) || !Double.TryParse(fld_Emodul.Text, out valEmodul) || !Double.TryParse(fld_Gmodul.Text, out valGmodul))
            {
                MessageBox.Show("Please enter a valid number in each property field.");
                return;
            }
            // Source and target are swapped compared with setupAllText. For density 1000 in
            // calculation units, a round trip through any display system multiplies by two
            // reciprocal factors and gives about 1000 again.
            density = vFactor * valDensity;

            vFactor = sonar.SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, (int)FTYPE.STRESS);
            Emodul = vFactor * valEmodul;
            Gmodul = vFactor * valGmodul;

            // These combos allow typed text, so SelectedIndex can be -1 and is stored as given.
            iActMethod = (int)combo_iActMethod.SelectedIndex;
            iActMode = (int)combo_iActMode.SelectedIndex;
            colorIdx = colorIdx;
            matIndex = matIndex;

            int idx = (int)combo_C1.SelectedIndex;

            // Index 0, or -1 when nothing is selected, matches no case and keeps the constructor's
            // value. A C1 of 2e-03 therefore survives OK unchanged.
            switch(idx)
            {
                case 1:
                    iActConst_C1 = 1;
                    break;
                case 2:
                    iActConst_C1 = 1e-01;
                    break;
                case 3:
                    iActConst_C1 = 1e-02;
                    break;
                case 4:
                    iActConst_C1 = 1e-03;
                    break;
                case 5:
                    iActConst_C1 = 1e-04;
                    break;
                case 6:
                    iActConst_C1 = 1e-05;
                    break;
                case 7:
                    iActConst_C1 = 1e-06;
                    break;
                case 8:
                    iActConst_C1 = 1e-07;
                    break;
                case 9:
                    iActConst_C1 = 1e-08;
                    break;
            }

            // Same index-to-value mapping as for C1.
            idx = (int)combo_C2.SelectedIndex;

            switch (idx)
            {
                case 1:
                    iActConst_C2 = 1;
                    break;
                case 2:
                    iActConst_C2 = 1e-01;
                    break;
                case 3:
                    iActConst_C2 = 1e-02;
                    break;
                case 4:
                    iActConst_C2 = 1e-03;
                    break;
                case 5:
                    iActConst_C2 = 1e-04;
                    break;
                case 6:
                    iActConst_C2 = 1e-05;
                    break;
                case 7:
                    iActConst_C2 = 1e-06;
                    break;
                case 8:
                    iActConst_C2 = 1e-07;
                    break;
                case 9:
                    iActConst_C2 = 1e-08;
                    break;
            }

            // No DialogResult is set, so OK and Cancel close the dialog the same way. Only the
            // field values differ.
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Values already stored by the Leave handlers or the material dialog stay in the
            // public fields after Cancel.
            this.Close();
        }

        /// <summary>
        /// Keeps density current while typing, so a later unit-system switch re-renders what the
        /// user typed, in the new units. Unparseable text is ignored.
        /// </summary>
        private void fld_density_Leave(object sender, EventArgs e)
        {
            Double val;
            if (Double.TryParse(fld_density.Text, out val))
            {
                //get values in [calcSystem] from Dialog
                double vFactor = sonar.SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, (int)FTYPE.DENSITY);
                density = val * vFactor;
            }
        }

        /// <summary>
        /// Same conversion as for density, using the STRESS factor.
        /// </summary>
        private void fld_Emodul_Leave(object sender, EventArgs e)
        {
            Double val;
            if (Double.TryParse(fld_Emodul.Text, out val))
            {
                //get values in [calcSystem] from Dialog
                double vFactor = sonar.SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, (int)FTYPE.STRESS);
                Emodul = val * vFactor;
            }
        }
        /// <summary>
        /// Same as the Young modulus handler, for the shear field.
        /// </summary>
        private void fld_Gmodul_Leave(object sender, EventArgs e)
        {
            Double val;
            if (Double.TryParse(fld_Gmodul.Text, out val))
            {
                //get values in [calcSystem] from Dialog
                double vFactor = sonar.SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, (int)FTYPE.STRESS);
                Gmodul = val * vFactor;
            }
        }

        private void btn_MaterialProperties_Click(object sender, EventArgs e)
        {
            // The dialog receives the current values and indices by reference.
            EditMaterial EMat = new EditMaterial(ref density, ref Emodul, ref Gmodul, ref colorIdx, ref matIndex);
            EMat.ShowDialog();
            // Results are read from EditMaterial's M_ members after ShowDialog returns, whatever
            // way it was closed.
            density = EMat.M_density;
            Emodul = EMat.M_Emodul;
            Gmodul = EMat.M_Gmodul;
            matIndex = (int) EMat.M_matIdx;
            colorIdx = (int)EMat.M_colorIdx;

            // Re-renders the new values in the current dialog units. The unit labels stay
            // unchanged.
            setupAllText();
        }

    }

}
