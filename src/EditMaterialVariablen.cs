/*
 * Lets the user view and change the material model and stress-strain values of a link between
 * grouped objects, then applies them to the whole group or supergroup. On load,
 * EditMaterialVariablen_Load finds a link in Model.objK, either the selected link or the first
 * object-to-object link touching Model.selectedObj. initLocalVar copies that link's values into
 * private fields, and setupData and setupAllUnits show them in the chosen unit system. Field Leave
 * handlers, the list box and the unit combo change only those private fields and redraw a
 * schematic diagram in pictureBox1. Model is written only by btn_ok_Click, which converts back to
 * Model.calcSystem and calls the group-wide link setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Every numeric field of this form holds values in Model.calcSystem units. Only the text boxes
    /// show dlgUnitSystem units, so each read from or write to a text box goes through
    /// SystemFactor.SysFactor with the two systems in the matching order.
    /// </summary>
    public class EditMaterialVariablen : Form
    {
        /// <summary>
        /// Index into Model.objK of the link being edited. It stays 0 until the load search finds a
        /// link, and every later read or write of link values uses it.
        /// </summary>
        private int linkNr;
        private int objectNr;
        /// <summary>
        /// Endpoints of the edited link, taken from Model.objK[linkNr].obj1 and obj2. setupData
        /// displays them, and the group numbers below are read from them.
        /// </summary>
        private int o1;
        private int o2;
        /// <summary>
        /// Group numbers (objGroupNr) of the two endpoints. Values of 0 or less count as "not in a
        /// group" in Load and in checkBox_unlimited_CheckedChanged.
        /// </summary>
        private int gNr1;
        private int gNr2;
        /// <summary>
        /// Supergroup numbers (objGroupNr_S1) of the two endpoints. When Supergroup is chosen,
        /// btn_ok_Click uses sNr1 as the target, and both must be equal before anything is applied.
        /// </summary>
        private int sNr1;
        private int sNr2;
        /// <summary>
        /// Index of the unit system used for display, equal to cbo_UnitSystem.SelectedIndex (0, 1
        /// or 2). The case values in setupAllUnits follow the same numbering.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// Records how the link was found: SELECTED_LINK from a selected link, SELECTED_MICROBE
        /// from a selected object. storeObjectCombination branches on it.
        /// </summary>
        private Mode selectedItem;
        /// <summary>
        /// Working material model. The code casts it to and from listBox1.SelectedIndex, so list
        /// position and enum value must stay in step.
        /// </summary>
        private materialModel matModel;
        /// <summary>
        /// Elastic modulus, read from the first endpoint object of the link. initLocalVar rejects
        /// values of 0 or less, and several derived values divide by it.
        /// </summary>
        private double Emodul;
        private double strength_0;
        /// <summary>
        /// Strength per unit, as stored on the link. fld_Y0 displays it, and strainSpecific_0 is
        /// derived from it as strengthSpecific / Emodul.
        /// </summary>
        private double strengthSpecific;
        private double strength_max;
        /// <summary>
        /// Derived value: strength_max scaled by the link's strengthSpecific/strength_0 ratio,
        /// shown in fld_Ymax.
        /// </summary>
        private double strengthMaxSpecific;
        /// <summary>
        /// Absolute strain: strainSpecific_0 times the mean length of the two endpoint objects. It
        /// is computed in initLocalVar but not shown in any field.
        /// </summary>
        private double strain_0;
        private double strainSpecific_0;
        private double strain_max;
        /// <summary>
        /// Strain limit in percent. btn_ok_Click turns it into an absolute length change per
        /// object, length * criticalStrain / 100.
        /// </summary>
        private double criticalStrain;
        /// <summary>
        /// Replaced at load by Model.unitSystem_model_Text.
        /// </summary>
        private string[] unitsystem = new string[3];

        /// <summary>
        /// Only builds the controls. All data setup happens in EditMaterialVariablen_Load, which
        /// the designer wires to the Load event.
        /// </summary>
        public EditMaterialVariablen()
        {
            InitializeComponent();
        }

        private void EditMaterialVariablen_Load(object sender, EventArgs e)
        {
            linkNr = 0;

            // set up the user interface with the actual values of the selected object / link
            int objectNr = Model.selectedObj;
            // Set by whichever search matches first. Its `!found` condition stops each loop after
            // the first hit, so the lowest-numbered matching link wins.
            bool found = false;

            // initialize all variables
            selectedItem = Mode.SELECTED_NOTSPECIFIED;
            // Copy the unit names and the user's preferred unit system before any value is
            // formatted.
            unitsystem = Model.unitSystem_model_Text;
            dlgUnitSystem = Model.Pref_userUnitSystem;
            // Assigning SelectedIndex raises cbo_UnitSystem_SelectedIndexChanged, which runs
            // setupData and setupAllUnits with the fields as they stand now. The setupData call
            // after initLocalVar later overwrites that text.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

            // Is there a selected item ?
            if (objectNr <= 0)
            {
                // search for a selected link of objects
                for (int i = 1; i <= Model.lastLink && !found; i++)
                {
                    // Links are numbered from 1 to Model.lastLink. The first one flagged as
                    // selected becomes the edited link, even if other links are selected too.
                    if (Model.objK[i].selected)
                    {
                        linkNr = i;
                        o1 = Model.objK[i].obj1;
                        o2 = Model.objK[i].obj2;

                        // select the first object of the link
                        this.objectNr = o1;
                        // Stores the first endpoint in the field. The local objectNr read from
                        // Model.selectedObj is unaffected, and it is 0 or less on this path.
                        found = true;
                        selectedItem = Mode.SELECTED_LINK;
                        // Assigning Checked here raises checkBox_unlimited_CheckedChanged while
                        // the load is still in progress.
                        checkBox_unlimited.Checked = Model.objK[i].strengthUnlimited;

                        // Mode ( Supergroup / Group / only Link )
                        if (Model.objM[o1].objGroupNr_S1 > 0)
                        {
                            // Only the first endpoint is examined to choose the default mode.
                            // Supergroup membership wins over group membership, and a link with
                            // neither leaves both radios unchecked.
                            radio_Supergroup.Checked = true;
                        }
                        else
                        {
                            radio_Supergroup.Checked = false;
                            if (Model.objM[o1].objGroupNr > 0)
                            {
                                radio_Group.Checked = true;
                            }
                            else
                            {
                                radio_Group.Checked = false;
                            }
                        }
                    }
                }
            }

            // search for an object, which is a member of a group or a supergroup
            if (!found && objectNr > 0)
            {
                // Runs only when an object is selected. The first loop requires objectNr <= 0 and
                // this one requires objectNr > 0, so at most one search runs. Only links with an
                // object at both ends count.
                for (int i = 1; i <= Model.lastLink && !found; i++)
                {
                    objectClass class1 = Model.objK[i].class1;
                    objectClass class2 = Model.objK[i].class2;
                    if (class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
                    {
                        o1 = Model.objK[i].obj1;
                        o2 = Model.objK[i].obj2;
                        // Either end may match. Example: selectedObj 7 and link 3 with obj1 = 4,
                        // obj2 = 7 give linkNr 3, o1 4, o2 7.
                        if (o1 == objectNr || o2 == objectNr)
                        {
                            found = true;
                            linkNr = i;
                            this.objectNr = objectNr;
                            selectedItem = Mode.SELECTED_MICROBE;
                            checkBox_unlimited.Checked = Model.objK[i].strengthUnlimited;

                            // Mode ( Supergroup / Group / only Link )
                            if (Model.objM[o1].objGroupNr_S1 > 0)
                            {
                                // Same default-mode choice as in the link search, again based on
                                // the first endpoint only.
                                radio_Supergroup.Checked = true;
                            }
                            else
                            {
                                radio_Supergroup.Checked = false;
                                if (Model.objM[o1].objGroupNr > 0)
                                {
                                    radio_Group.Checked = true;
                                }
                                else
                                {
                                    radio_Group.Checked = false;
                                }
                            }
                        }
                    }
                }
            }

            if (found)
            {
                // Read both endpoints' numbers now, so the enable checks below and the later OK
                // handler compare the same values.
                gNr1 = Model.objM[o1].objGroupNr;
                gNr2 = Model.objM[o2].objGroupNr;
                sNr1 = Model.objM[o1].objGroupNr_S1;
                sNr2 = Model.objM[o2].objGroupNr_S1;

                // enable / disable choices
                if (sNr1 <= 0 || sNr2 <= 0)
                {
                    // The supergroup choice is offered only when both endpoints belong to a
                    // supergroup.
                    radio_Supergroup.Enabled = false;
                }
                // A link with an ungrouped end cannot take a group-wide material model, so the
                // user is told and the form is asked to close.
                if (gNr1 <= 0 || gNr2 <= 0)
                {
                    radio_Supergroup.Enabled = false;

                    MessageBox.Show("the selected object or link is not a group member.\nplease select a link or object of a group prior calling this function", "sonar",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }

                // initialize local variables
                if (!initLocalVar())
                {
                    // initLocalVar has already shown its own message. Returning skips setupData,
                    // which would otherwise show partly loaded values.
                    Close();
                    return;
                }

                // setup data for the user interface
                storeObjectCombination();
                setupData();
                setupAllUnits();

                // Read-only display of the link's yield model. The form never changes it.
                fld_YieldCriteria.Text = Model.objK[linkNr].yldModel.ToString();
            }
            else
            {
                MessageBox.Show("Information: select either a link or an object as a representative of a linked group of objects prior calling this dialog", "sonar",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        // initialize local variables, which are used in the Dialog
        // the original values must be stored locally, to reset all changes
        private bool initLocalVar()
        {
            // Load and the Reset button both call this method. It copies the edited link's stored
            // values into the fields and derives the dependent ones. It returns false after a
            // message when Emodul or the first object's length is 0 or less; in that case it stops
            // partway, with the fields assigned so far already overwritten.
            matModel = Model.objK[linkNr].matModel;

            Emodul = Model.objM[Model.objK[linkNr].obj1].Emodul;
            strength_0 = Model.objK[linkNr].strength_0;
            strengthSpecific = Model.objK[linkNr].strengthSpecific;
            // Emodul is tested before anything divides by it. strainSpecific_0 below depends on
            // this guard.
            if (Emodul <= 0)
            {
                MessageBox.Show("error in function 'EditMaterialVariablen.initLocalVar() -> Emodul = 0?\n" +
                               "(material models are made for linked groups of objects)");

                return false;
            }

            double S1;
            // S1 is the link's specific-to-base strength ratio. Example: strength_0 = 200 and
            // strengthSpecific = 0.5 give S1 = 0.0025. With strength_max = 300,
            // strengthMaxSpecific becomes 0.75.
            if (strength_0 > 0)
            {
                S1 = strengthSpecific / strength_0;
            }
            else
            {
                // With no base strength the ratio cannot be formed, so strength_max is copied
                // unscaled instead of dividing by zero.
                S1 = 1;
            }
            
            strengthMaxSpecific = Model.objK[linkNr].strength_max * S1;
            // Hooke's law gives the yield strain. Example: 0.014 / 2.1 ≈ 0.00667. The field Leave
            // handlers recompute it the same way whenever Emodul or the yield value changes.
            strainSpecific_0 = strengthSpecific / Emodul;

            // strain_0 is calculated with the actual property strainSpecific_0 (dependend, but EMODUL)
            double factor, avrgLength, L1, L2;
            int o1 = Model.objK[linkNr].obj1;
            int o2 = Model.objK[linkNr].obj2;
            L1 = Model.objM[o1].GetObjectLength();
            L2 = Model.objM[o2].GetObjectLength();
            // The mean of both object lengths turns the specific strain into an absolute one.
            // Example: L1 = 2 and L2 = 4 give 3, so strain_0 = 0.00667 * 3 ≈ 0.02.
            avrgLength = 0.5 * (L1 + L2);
            strain_0 = strainSpecific_0 * avrgLength;

            factor = Model.objM[o1].GetObjectLength();
            // Only the first object's length is checked, and only after strain_0 has already been
            // computed from both lengths.
            if (factor <= 0)
            {
                MessageBox.Show("error in function 'EditMaterialVariablen.initLocalVar() -> object length L = 0 ?");

                return false;
            }

            strain_max = Model.objK[linkNr].strain_max;
            criticalStrain = Model.objK[linkNr].criticalStrain;

            return true;
        }

        /// <summary>
        /// Fixes gNr1/gNr2 according to how the link was found. In object mode it also warns when
        /// the object's links reach into other groups. It changes no other state.
        /// </summary>
        private void storeObjectCombination()
        {
            switch (selectedItem)
            {
                default:
                    break;

                case Mode.SELECTED_LINK:
                    {
                        // In link mode both group numbers come straight from the two endpoints, as
                        // in Load.
                        gNr1 = Model.objM[o1].objGroupNr;
                        gNr2 = Model.objM[o2].objGroupNr;
                    }
                    break;

                case Mode.SELECTED_MICROBE:
                    {
                        // These locals hide the o1/o2 fields, so the scan below leaves the edited
                        // link's endpoints untouched.
                        int i, o1, o2, gNr;
                        objectClass class1, class2;
                        bool sameGroups = true;

                        // Model.selectedObj is the selected object's number. Both group numbers
                        // start as that object's group.
                        gNr = Model.selectedObj;
                        gNr1 = Model.objM[gNr].objGroupNr;
                        gNr2 = gNr1;

                        // are all links of the object inside the group ?
                        for (i = 1; i <= Model.lastLink && sameGroups != false; i++)
                        {
                            // Scans every object-to-object link touching the selected object. The
                            // loop stops at the first endpoint whose group differs. Example:
                            // object 7 in group 2 linked to object 9 in group 5 sets sameGroups to
                            // false.
                            class1 = Model.objK[i].class1;
                            class2 = Model.objK[i].class2;
                            if (class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
                            {
                                o1 = Model.objK[i].obj1;
                                o2 = Model.objK[i].obj2;
                                if (o1 == gNr || o2 == gNr)
                                {
                                    if (Model.objM[o1].objGroupNr != gNr1) sameGroups = false;
                                    if (Model.objM[o2].objGroupNr != gNr1) sameGroups = false;
                                }
                            }
                        }

                        if (!sameGroups)
                        {
                            // The message is only a notice. The dialog stays open and gNr1/gNr2
                            // keep the selected object's group.
                            MessageBox.Show("the selected object is linked to different groups.\n" +
                                             "please select a specific link of this object prior calling the dialog", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the link identity and the current field values into the text boxes. It depends on
        /// the Enabled flags set by setupActivation: a disabled box is left blank. All six value
        /// boxes are cleared first, so a box that is not refilled shows empty.
        /// </summary>
        private void setupData()
        {
            fld_LinkNr.Text = linkNr.ToString();
            fld_o1.Text = o1.ToString();
            fld_o2.Text = o2.ToString();
            fld_gNr.Text = gNr1.ToString();
            fld_gNr2.Text = gNr2.ToString();
            fld_sgNr.Text = Model.objM[o1].objGroupNr_S1.ToString();
            fld_sgNr2.Text = Model.objM[o2].objGroupNr_S1.ToString();

            fld_Emodul.Text = "";
            fld_Y0.Text = "";
            fld_Ymax.Text = "";
            fld_D0.Text = "";
            fld_Dmax.Text = "";
            fld_strainLimit.Text = "";

            // Models 001-005, 007, 008 and 009 show values. Every other index, including 000 and
            // 006, takes the default branch.
            switch (matModel)
            {
                case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                case materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS:
                case materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC:
                case materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING:
                case materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING:
                case materialModel.MATMODEL_008_LINKED_STATIC_AND_DYNAMIC_FRICTION:
                case materialModel.MATMODEL_009_LINEAR_ELASTIC_CRITICAL_STRENGTH:
                    {
                        // A new SelectedIndex raises SelectedIndexChanged, wired to
                        // listBox1_Click, which calls setupActivation and this method again. On
                        // that nested call the index is already equal, so no further event fires.
                        listBox1.SelectedIndex = (int)matModel;

                        // update text, but considering the actual chosen unit system
                        double S1 = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
                        if (Emodul > 0)
                        {
                            if (fld_Emodul.Enabled)
                            {
                                // The float cast shortens the displayed digits. The stored double
                                // keeps full precision because the text is parsed back only on
                                // Leave or OK.
                                fld_Emodul.Text = ((float)(Emodul * S1)).ToString();
                            }
                            else
                            {
                                fld_Emodul.Text = "not specified";
                                // Reached only when the box is already disabled, so the text
                                // becomes a notice instead of a number.
                                fld_Emodul.Enabled = false;
                            }
                        }

                        S1 = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
                        if (fld_Y0.Enabled)
                        {
                            fld_Y0.Text = ((float)(strengthSpecific * S1)).ToString();
                        }

                        S1 = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
                        if (fld_Ymax.Enabled)
                        {
                            fld_Ymax.Text = ((float)(strengthMaxSpecific * S1)).ToString();
                        }
                        if (fld_D0.Enabled)
                        {
                            // The yield-strain box shows the specific strain, not the
                            // length-scaled strain_0.
                            fld_D0.Text = ((float)strainSpecific_0).ToString();
                        }
                        if (fld_Dmax.Enabled)
                        {
                            fld_Dmax.Text = ((float)strain_max).ToString();
                        }
                        if (fld_strainLimit.Enabled)
                        {
                            // The strain limit stays in percent, matching the "[%]" unit label in
                            // every unit system.
                            fld_strainLimit.Text = ((float)criticalStrain).ToString();
                        }
                    }
                    break;
                    
                default:
                    {
                        // Models without editable values still select their list entry but disable
                        // every value box, which stays blank from the clearing above.
                        listBox1.SelectedIndex = (int)matModel;

                        fld_Emodul.Enabled = false;
                        fld_Y0.Enabled = false;
                        fld_Ymax.Enabled = false;
                        fld_D0.Enabled = false;
                        fld_Dmax.Enabled = false;
                        fld_strainLimit.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Decides which value boxes are editable for matModel. Everything is disabled first, then
        /// each model enables its own set, so switching to a smaller model leaves no stale box
        /// enabled. It must run before setupData, which fills only enabled boxes.
        /// </summary>
        private void setupActivation()
        {
            // disable all fields
            fld_Emodul.Enabled = false;
            fld_Y0.Enabled = false;
            fld_Ymax.Enabled = false;
            fld_D0.Enabled = false;
            fld_Dmax.Enabled = false;
            fld_strainLimit.Enabled = false;

            // enable fields on the actual material model
            switch (matModel)
            {
                // The default and plain elastic models have only a modulus.
                case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                    fld_Emodul.Enabled = true;
                    break;

                // Limited stress and the friction model add yield strength and yield strain.
                case materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS:
                case materialModel.MATMODEL_008_LINKED_STATIC_AND_DYNAMIC_FRICTION:
                    fld_Emodul.Enabled = true;
                    fld_Y0.Enabled = true;
                    fld_D0.Enabled = true;
                    break;

                // Ideal plastic also takes the strain limit that ends the plateau.
                case materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC:
                    fld_Emodul.Enabled = true;
                    fld_Y0.Enabled = true;
                    fld_D0.Enabled = true;
                    fld_strainLimit.Enabled = true;
                    break;

                // Hardening and softening use all six boxes, including the maximum strength and
                // maximum strain.
                case materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING:
                case materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING:
                    fld_Emodul.Enabled = true;
                    fld_Y0.Enabled = true;
                    fld_Ymax.Enabled = true;
                    fld_D0.Enabled = true;
                    fld_Dmax.Enabled = true;
                    fld_strainLimit.Enabled = true;
                    break;

                // Critical strength needs only the modulus and one strength value.
                case materialModel.MATMODEL_009_LINEAR_ELASTIC_CRITICAL_STRENGTH:
                    fld_Emodul.Enabled = true;
                    fld_Y0.Enabled = true;
                    break;

                default:
                    break;
            }
        }

        private void setupAllUnits()
        {
            // The cases follow the cbo_UnitSystem item order. Strains stay "[-]" and the strain
            // limit stays "[%]" in every system. An index outside 0-2 leaves the labels unchanged.
            switch (dlgUnitSystem)
            {
                case 0:
                    txt_E.Text = @"[Pa]";
                    txt_strength_0.Text = @"[Pa]";
                    txt_strength_max.Text = @"[Pa]";
                    txt_strain_0.Text = @"[-]";
                    txt_strain_max.Text = @"[-]";
                    txt_strainLimit.Text = @"[%]";
                    break;

                case 1:
                    txt_E.Text = @"[g/cm µs2]";
                    txt_strength_0.Text = @"[g/cm µs2]";
                    txt_strength_max.Text = @"[g/cm µs2]";
                    txt_strain_0.Text = @"[-]";
                    txt_strain_max.Text = @"[-]";
                    txt_strainLimit.Text = @"[%]";
                    break;

                case 2:
                    txt_E.Text = @"[g/cm s2]";
                    txt_strength_0.Text = @"[g/cm s2]";
                    txt_strength_max.Text = @"[g/cm s2]";
                    txt_strain_0.Text = @"[-]";
                    txt_strain_max.Text = @"[-]";
                    txt_strainLimit.Text = @"[%]";
                    break;
            }
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to SelectedIndexChanged, not Click. The list
            // position becomes the model, then the enabled boxes, the values and the diagram are
            // updated in that order.
            matModel = (materialModel)listBox1.SelectedIndex;

            setupActivation();
            setupData();
            EditMaterialVariablen_Paint(sender, e);
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Only the display changes here. The fields stay in calculation units, so switching
        /// systems back and forth cannot build up rounding error.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // get the unit system
            dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;

            setupData();
            setupAllUnits();
        }

        /// <summary>
        /// Loads a fixed example parameter set and selects the hardening model. Setting the list
        /// index first runs listBox1_Click with the old values, and the final setupData shows the
        /// new ones.
        /// </summary>
        private void btn_TestValues_Click(object sender, EventArgs e)
        {
            matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;
            listBox1.SelectedIndex = (int)matModel;

            // Stahldraht
            Emodul = 2.1;
            strengthSpecific = 14.0e-03;
            strengthMaxSpecific = 17.7e-03;                 // max.= 17.7 kN/mm2 for highly stressed steels
            // Keeps the ratio of maximum to base strength equal to the specific ratio. Example:
            // 17.7e-3 / 14.0e-3 ≈ 1.264, so strength_0 = 200 gives strength_max ≈ 252.9.
            strength_max = strengthMaxSpecific / strengthSpecific * strength_0;

            // determined by the relations  strengthSpecific/strengthMaxSpecific = strength_0/strength_max                                                             
            strainSpecific_0 = strengthSpecific / Emodul;  // dependend value, which means, change in Emodul, is changing strainSpecific_0
            strain_max = 0.04;     // strain_max is an independent variable
            criticalStrain = 4;    // 4%

            // update user interface
            setupData();
        }

        // reload all default values
        private void btn_ResetAllChanges_Click(object sender, EventArgs e)
        {
            // The false return of initLocalVar is ignored here, so on failure the fields keep
            // whatever was assigned before the check.
            initLocalVar();
            setupData();
        }

        private void radio_Group_Click(object sender, EventArgs e)
        {
        }

        private void radio_Supergroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every edit lives only in the form's fields, so closing here leaves Model as it was when
        /// the dialog opened.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Dialog closed without any action
            this.Close();
        }

        /// <summary>
        /// Applies the dialog to Model in three steps: parse the boxes back into calculation units,
        /// recompute strain_max for the group's links, then apply the model through the link
        /// setters. The dialog closes only when no step reported a group mismatch.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            int i, j, k, l;
            double S1, val, length, deltaLength1, deltaLength2;
            bool ret = true;

            // prepare conversion of inputstrings into floats
            S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            // A box that fails to parse, such as a blank disabled box, leaves the field unchanged.
            if (double.TryParse(fld_Emodul.Text, out val))
            {
                Emodul = S1 * val;
            }
            S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            if (double.TryParse(fld_Y0.Text, out val))
            {
                // The yield box is written back into strength_0 here. The Leave handler for the
                // same box writes strengthSpecific instead.
                strength_0 = S1 * val;
            }
            S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            if (double.TryParse(fld_Ymax.Text, out val))
            {
                strength_max = S1 * val;
            }
            // Strain values are dimensionless, so no unit factor is applied.
            if (double.TryParse(fld_D0.Text, out val))
            {
                strainSpecific_0 = val;
            }
            if (double.TryParse(fld_strainLimit.Text, out val))
            {
                criticalStrain = val;
            }
            // fld_Dmax is read-only and filled only when enabled (models 005 and 007), so a
            // successful parse is what triggers the strain_max recalculation for those models.
            if (double.TryParse(fld_Dmax.Text, out val))
            {
                // strain_max depends from the strainLimit value and the lengthOfObject
                // Each group, which uses the same material model
                // must be changed

                for (i = 1; i <= Model.lastLink; i++)
                {
                    // Only links in use with objects at both ends are considered. A link counts
                    // when either end lies in the chosen group or supergroup.
                    if (Model.objK[i].inUse)
                    {
                        objectClass class1 = Model.objK[i].class1;
                        objectClass class2 = Model.objK[i].class2;

                        if (class1 == objectClass.OBJECT && class2 == objectClass.OBJECT)
                        {
                            j = Model.objK[i].obj1;
                            k = Model.objK[i].obj2;
                            deltaLength1 = 0;
                            deltaLength2 = 0;

                            // groupNr
                            if (radio_Group.Checked)
                            {
                                // Each matching end contributes criticalStrain percent of its own
                                // length, and a non-matching end contributes 0. Example:
                                // criticalStrain 4 with lengths 10 (in group) and 20 (not in
                                // group) gives (0.4 + 0) / 2 = 0.2.
                                if (Model.objM[j].objGroupNr == gNr1)
                                {
                                    length = Model.objM[j].GetObjectLength();
                                    deltaLength1 = criticalStrain * length / 100;
                                }
                                if (Model.objM[k].objGroupNr == gNr2)
                                {
                                    length = Model.objM[k].GetObjectLength();
                                    deltaLength2 = criticalStrain * length / 100;
                                }
                                // The average is written only when at least one end matches.
                                // Example: both ends in the group with lengths 10 and 20 give (0.4
                                // + 0.8) / 2 = 0.6.
                                if (Model.objM[j].objGroupNr == gNr1 || Model.objM[k].objGroupNr == gNr2)
                                    Model.objK[i].strain_max = 0.5 * (deltaLength1 + deltaLength2);
                            }

                            // super groupNr
                            else if (radio_Supergroup.Checked)
                            {
                                // Same rule as the group branch, but based on supergroup numbers.
                                // If neither radio is checked, no link is changed.
                                if (Model.objM[j].objGroupNr_S1 == sNr1)
                                {
                                    length = Model.objM[j].GetObjectLength();
                                    deltaLength1 = criticalStrain * length / 100;
                                }
                                if (Model.objM[k].objGroupNr_S1 == sNr2)
                                {
                                    length = Model.objM[k].GetObjectLength();
                                    deltaLength2 = criticalStrain * length / 100;
                                }
                                if (Model.objM[j].objGroupNr_S1 == sNr1 || Model.objM[k].objGroupNr_S1 == sNr2)
                                    Model.objK[i].strain_max = 0.5 * (deltaLength1 + deltaLength2);
                            }
                        }
                    }
                }
            }

            // strain_0, strainSpecific_0
            // because 'strain_0' is a dependend variable (strain_0 = strainSpecific_0 * avrgLength)
            // there is no assignnment to the item.strain_0, but for correctness it is used here
            // the same story with 'strainSpecific_0', which is a combination from
            // strengthSpecific and Emodul.

            // only defined for group or supergroup

            // setting of material model
            linkFunction fct;
            // Each model branch repeats one pattern. gObj is 1 for group or 2 for supergroup, and
            // gObjNr is the target number. The values are applied only when both endpoints share
            // that number; otherwise ret becomes false and the dialog stays open.
            switch (matModel)
            {
                case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                    {
                        int gObj;
                        int gObjNr;

                        // MODE Group or Supergroup
                        if (radio_Supergroup.Checked)
                        {
                            // The supergroup target is identified by the first endpoint's
                            // supergroup number.
                            gObj = 2;
                            gObjNr = sNr1;

                        }
                        else
                        {
                            gObj = 1;
                            gObjNr = gNr1;
                        }

                        // single Link or Linklist with multiple links
                        if ((radio_Group.Checked && gNr1 == gNr2) ||
                              (radio_Supergroup.Checked && sNr1 == sNr2))
                        {
                            double linkFactor;

                            linkFactor = Model.objK[linkNr].calcLinkFactor();
                            fct = Model.objK[linkNr].fct;

                            // Every link function takes the same path, so the modulus is set for
                            // the whole group or supergroup regardless of fct.
                            switch (fct)
                            {
                                case linkFunction.CTR120_1:
                                case linkFunction.CTR120_2:
                                case linkFunction.CTR120_3:
                                case linkFunction.CTR120_4:
                                case linkFunction.EXCL120_1:
                                case linkFunction.EXCL120_2:
                                case linkFunction.EXCL120_3:
                                default:
                                    if (gObj == 1)
                                    {
                                        // Group-wide setters are called on objK[0]. The target is
                                        // given by gObjNr, not by the receiving link.
                                        Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                                    }
                                    else if (gObj == 2)
                                    {
                                        Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                                    }
                                    break;
                            }

                            // material model
                            Model.objK[0].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);
                        }
                        else
                        {
                            MessageBox.Show("a combination of objects with different group- or supergroup-numbers is not yet implemented.\n" +
                                             "please cancel the task", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Clearing ret keeps the dialog open after the message, so the user
                            // can choose another mode or cancel.
                            ret = false;
                        }
                    }
                    break;

                case materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS:
                    {
                        int gObj;
                        int gObjNr;

                        // MODE Group or Supergroup
                        if (radio_Supergroup.Checked)
                        {
                            gObj = 2;
                            gObjNr = sNr1;

                        }
                        else
                        {
                            gObj = 1;
                            gObjNr = gNr1;
                        }

                        // single Link or Linklist with multiple links
                        if ((radio_Group.Checked && gNr1 == gNr2) ||
                              (radio_Supergroup.Checked && sNr1 == sNr2))
                        {
                            double linkFactor;

                            if (gObj == 1)
                            {
                                // The modulus is applied before the material model and strength.
                                // The strength setter receives linkFactor from the edited link.
                                Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                            }
                            else if (gObj == 2)
                            {
                                Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                            }

                            // set strength - determine link-function
                            Model.objK[linkNr].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                            linkFactor = Model.objK[linkNr].calcLinkFactor();

                            // Group / Supergroup
                            int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                            // MACRO_SPECIFIC selects how the strength value is interpreted. Here
                            // strength_0 is passed with the factor from calcLinkFactor.
                            Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, linkFactor);
                        }
                        else
                        {
                            MessageBox.Show("a combination of objects with different group- or supergroup-numbers is not yet implemented.\n" +
                                             "please cancel the task", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ret = false;
                        }
                    }
                    break;

                case materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC:
                    {
                        int gObj;
                        int gObjNr;

                        // MODE Group or Supergroup
                        if (radio_Supergroup.Checked)
                        {
                            gObj = 2;
                            gObjNr = sNr1;

                        }
                        else
                        {
                            gObj = 1;
                            gObjNr = gNr1;
                        }

                        // single Link or Linklist with multiple links
                        if ((radio_Group.Checked && gNr1 == gNr2) ||
                              (radio_Supergroup.Checked && sNr1 == sNr2))
                        {
                            double linkFactor;

                            // set Emodul
                            if (gObj == 1)
                            {
                                Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                            }
                            else if (gObj == 2)
                            {
                                Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                            }

                            // set strength - determine link-function
                            Model.objK[linkNr].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                            linkFactor = Model.objK[linkNr].calcLinkFactor();

                            // Group / Supergroup
                            int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                            Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, linkFactor);

                            // set strainLimit
                            strengthCode = (int)macro_code_parameter.MACRO_PERCENT;
                            // The strain limit is passed with MACRO_PERCENT, matching
                            // criticalStrain's percent units.
                            Model.objK[linkNr].Link_setStrainLimit(gObj, gObjNr, strengthCode, criticalStrain);
                        }
                        else
                        {
                            MessageBox.Show("a combination of objects with different group- or supergroup-numbers is not yet implemented.\n" +
                                             "please cancel the task", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ret = false;
                        }
                    }
                    break;

                case materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING:
                case materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING:
                    {
                        int gObj;
                        int gObjNr;

                        // MODE Group or Supergroup
                        if (radio_Supergroup.Checked)
                        {
                            gObj = 2;
                            gObjNr = sNr1;

                        }
                        else
                        {
                            gObj = 1;
                            gObjNr = gNr1;
                        }

                        // single Link or Linklist with multiple links
                        if ((radio_Group.Checked && gNr1 == gNr2) ||
                              (radio_Supergroup.Checked && sNr1 == sNr2))
                        {
                            double linkFactor;
                            // Computed before the switch, but only the default branch below uses
                            // linkFactor. The multi-part branches pass 1 instead.
                            linkFactor = Model.objK[linkNr].calcLinkFactor();

                            // determine the link-function to differentiate five steps
                            fct = Model.objK[linkNr].fct;
                            switch (fct)
                            {
                                case linkFunction.CTR120_1:
                                case linkFunction.CTR120_2:
                                case linkFunction.CTR120_3:
                                case linkFunction.CTR120_4:
                                {
                                    // l is the first part of a multi-part link. The code treats
                                    // parts as consecutive objK entries, so part k is k-1 places
                                    // after the first. Example: linkNr 12 with CTR120_3 gives l =
                                    // 10.
                                    if (fct == linkFunction.CTR120_4) l = linkNr - 3;
                                    else if (fct == linkFunction.CTR120_3) l = linkNr - 2;
                                    else if (fct == linkFunction.CTR120_2) l = linkNr - 1;
                                    else l = linkNr;

                                    // set Emodul
                                    if (gObj == 1)
                                    {
                                        Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                                    }
                                    else if (gObj == 2)
                                    {
                                        Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                                    }

                                    // material Model
                                    Model.objK[linkNr].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                                    // Group / Supergroup
                                    int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, 1);
                                    // Receives both the edited link and the first part index,
                                    // along with the specific yield strain.
                                    Model.objK[linkNr].Link_setStrain(linkNr, l, strainSpecific_0);     // even its lin-homogene material model

                                    // set strainLimit
                                    strengthCode = (int)macro_code_parameter.MACRO_PERCENT;
                                    Model.objK[linkNr].Link_setStrainLimit(gObj, gObjNr, strengthCode, criticalStrain);

                                    // Group / Supergroup
                                    strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    Model.objK[linkNr].Link_setStrength_Ultimate(gObj, gObjNr, strengthCode, strength_max, 1);
                                }
                                break;

                                case linkFunction.EXCL120_1:
                                case linkFunction.EXCL120_2:
                                case linkFunction.EXCL120_3:
                                {
                                    // EXCL120 links have at most three parts. Example: linkNr 8
                                    // with EXCL120_2 gives l = 7.
                                    if (fct == linkFunction.EXCL120_3) l = linkNr - 2;
                                    else if (fct == linkFunction.EXCL120_2) l = linkNr - 1;
                                    else l = linkNr;

                                    // set Emodul
                                    if (gObj == 1)
                                    {
                                        Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                                    }
                                    else if (gObj == 2)
                                    {
                                        Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                                    }

                                    // material Model
                                    Model.objK[l].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                                    // Group / Supergroup
                                    int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, 1);
                                    Model.objK[linkNr].Link_setStrain(linkNr, l, strainSpecific_0);     // even its lin-homogene material model

                                    // set strainLimit
                                    strengthCode = (int)macro_code_parameter.MACRO_PERCENT;
                                    Model.objK[linkNr].Link_setStrainLimit(gObj, gObjNr, strengthCode, criticalStrain);

                                    // Group / Supergroup
                                    strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    Model.objK[linkNr].Link_setStrength_Ultimate(gObj, gObjNr, strengthCode, strength_max, 1);
                                }
                                break;

                                default:
                                {
                                    // Any gObj other than 1, which here means 2, takes the
                                    // supergroup setter.
                                    if (gObj == 1)
                                    {
                                        Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                                    }
                                    else
                                    {
                                        Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                                    }

                                    // material Model
                                    Model.objK[linkNr].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                                    // Group / Supergroup
                                    int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, linkFactor);

                                    // set strainLimit
                                    strengthCode = (int)macro_code_parameter.MACRO_PERCENT;
                                    Model.objK[linkNr].Link_setStrainLimit(gObj, gObjNr, strengthCode, criticalStrain);

                                    // Group / Supergroup
                                    strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                                    // Single links scale both base and ultimate strength by the
                                    // edited link's factor.
                                    Model.objK[linkNr].Link_setStrength_Ultimate(gObj, gObjNr, strengthCode, strength_max, linkFactor);
                                }
                                break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("a combination of objects with different group- or supergroup-numbers is not yet implemented.\n" +
                                             "please cancel the task", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ret = false;
                        }
                    }
                    break;

                case materialModel.MATMODEL_009_LINEAR_ELASTIC_CRITICAL_STRENGTH:
                    {
                        int gObj;
                        int gObjNr;

                        // MODE Group or Supergroup
                        if (radio_Supergroup.Checked)
                        {
                            gObj = 2;
                            gObjNr = sNr1;

                        }
                        else
                        {
                            gObj = 1;
                            gObjNr = gNr1;
                        }

                        // single Link or Linklist with multiple links
                        if ((radio_Group.Checked && gNr1 == gNr2) ||
                              (radio_Supergroup.Checked && sNr1 == sNr2))
                        {
                            double linkFactor;

                            // set Emodul
                            if (gObj == 1)
                            {
                                Model.objK[0].setEmodul_Group(Emodul, gObjNr, 0);
                            }
                            else if (gObj == 2)
                            {
                                Model.objK[0].setEmodul_SuperGroup(Emodul, gObjNr, 0);
                            }

                            // material Model
                            Model.objK[linkNr].Link_SetMaterialModel(gObj, gObjNr, (int)matModel);

                            // Critical strength applies only the modulus, the model and the base
                            // strength, with the same setters as model 003.
                            linkFactor = Model.objK[linkNr].calcLinkFactor();

                            // Group / Supergroup
                            int strengthCode = (int)macro_code_parameter.MACRO_SPECIFIC;
                            Model.objK[linkNr].Link_setStrength(gObj, gObjNr, strengthCode, strength_0, linkFactor);
                        }
                        else
                        {
                            MessageBox.Show("a combination of objects with different group- or supergroup-numbers is not yet implemented.\n" +
                                             "please cancel the task", "sonar",
                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ret = false;
                        }
                    }
                    break;

                // Models 000, 006 and 008 arrive here, and nothing is written in this switch for
                // them.
                default:
                    break;
            }


            // unlimited strain for the whole group / supergroup
            if (checkBox_unlimited.Checked)
            {
                // Applied after the model switch, even when ret is false. The whole group or
                // supergroup, identified by the first endpoint's number, is switched to unlimited
                // strain.
                if (radio_Supergroup.Checked)
                {
                    Model.objK[0].changeStrainToUnlimited_gNr(2, sNr1);
                }
                else
                {
                    Model.objK[0].changeStrainToUnlimited_gNr(1, gNr1);
                }
            }

            // A mismatch message leaves the dialog open, while the changes made above stay in
            // Model.
            if (ret) this.Close();
        }

        /// <summary>
        /// Converts the typed modulus to calculation units, then recomputes the yield strain from
        /// it. Example: strengthSpecific 0.014 and E 2.1 give 0.00667. The boxes and the diagram
        /// are then refreshed. Text that does not parse leaves everything as it was.
        /// </summary>
        private void fld_Emodul_Leave(object sender, EventArgs e)
        {
            double S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            double val;
            if (double.TryParse(fld_Emodul.Text, out val))
            {
                Emodul = S1 * val;
                strainSpecific_0 = strengthSpecific / Emodul;
                setupData();

                EditMaterialVariablen_Paint(sender, e);
            }
        }

        /// <summary>
        /// Writes strengthSpecific, not strength_0, then recomputes strainSpecific_0 with the
        /// current Emodul.
        /// </summary>
        private void fld_Y0_Leave(object sender, EventArgs e)
        {
            double S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            double val;
            if (double.TryParse(fld_Y0.Text, out val))
            {
                strengthSpecific = S1 * val;
                strainSpecific_0 = strengthSpecific / Emodul;
                setupData();

                EditMaterialVariablen_Paint(sender, e);
            }
        }

        /// <summary>
        /// Stores strength_max without calling setupData, so the typed text stays in the box until
        /// the next refresh.
        /// </summary>
        private void fld_Ymax_Leave(object sender, EventArgs e)
        {
            double S1 = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16);
            double val;
            if (double.TryParse(fld_Ymax.Text, out val))
            {
                strength_max = S1 * val;
            }

            EditMaterialVariablen_Paint(sender, e);
        }

        /// <summary>
        /// The designer wires this to fld_D0, which is read-only, so the text changes only through
        /// setupData. The parsed value is stored unconverted because strain is dimensionless.
        /// </summary>
        private void txt_D0_Leave(object sender, EventArgs e)
        {
            double val;
            if (double.TryParse(fld_D0.Text, out val))
            {
                strainSpecific_0 = val;
            }

            EditMaterialVariablen_Paint(sender, e);
        }

        private void fld_Dmax_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The percent limit is stored without conversion, then all boxes are refreshed.
        /// </summary>
        private void fld_strainLimit_Leave(object sender, EventArgs e)
        {
            double val;
            if (double.TryParse(fld_strainLimit.Text, out val))
            {
                criticalStrain = val;
                setupData();
            }

            EditMaterialVariablen_Paint(sender, e);
        }

        /// <summary>
        /// Drawings made with CreateGraphics are not kept by Windows, so the diagram is redrawn
        /// after the form moves.
        /// </summary>
        private void EditMaterialVariablen_LocationChanged(object sender, EventArgs e)
        {
            EditMaterialVariablen_Paint(sender, e);
        }

        // draw the diagram material point, which is selected
        private void EditMaterialVariablen_Paint(object sender, EventArgs e)
        {
            // Despite its name, this method is not wired to Paint. It handles Shown and is called
            // after edits. Refresh repaints the form and its controls first, which clears the old
            // diagram before the new one is drawn onto pictureBox1.
            this.Refresh();
            Graphics g;
            g = pictureBox1.CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Color penColor = Color.FromArgb(196, 25, 25, 25);
            Pen pBlue = new Pen(penColor);
            pBlue.Width = 3;

            Pen pBlackS = new Pen(penColor);

            Pen pBlackL = new Pen(penColor);
            pBlackL.Width = 3;
            pBlackL.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            Pen pBlackT = new Pen(penColor);
            pBlackT.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            Brush brushBlack = new SolidBrush(Color.FromArgb(255, 25, 25, 25));
            Brush brushWhite = new SolidBrush(Color.White);
            Font font = new Font("Courier New", 8);
            Font fontSymbol = new Font("Symbol", 8);

            // Fixed pixel layout: origin at (60,180), the strain axis runs to x = 220 and the
            // stress axis up to y = 40. The diagram is schematic and does not use the entered
            // values.
            g.DrawLine(pBlackT, 50, 180, 220, 180);
            g.DrawLine(pBlackT, 60, 190, 60, 40);
            g.DrawString("stress", font, brushBlack, new PointF(42, 25));
            g.DrawString("strain", font, brushBlack, new PointF(185, 197));

            // Shared reference points: yield at (100,80), the end of a flat plateau at (200,80),
            // and a lower end point at (200,100) for softening.
            Point oYield = new Point(100, 80);
            Point oStrengthMax = new Point(200, 80);
            Point oStrengthMax2 = new Point(200, 100);
            PointF pText;
            switch (matModel)
            {
                case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                {
                    // Default and linear elastic models show one arrowed line from the origin
                    // through the yield point.
                    g.DrawLine(pBlackL, 60, 180, 100, 80);

                    // define the startpoint by an ellipse
                    g.FillEllipse(brushWhite, 56, 176, 8, 8);
                    g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                    pText = new PointF(oYield.X - 3, oYield.Y - 12);
                    g.DrawString("¥", fontSymbol, brushBlack, pText);
                }
                break;

                case materialModel.MATMODEL_009_LINEAR_ELASTIC_CRITICAL_STRENGTH:
                {
                    // Critical strength draws the elastic line, then a 40-pixel drop arrow at the
                    // yield point.
                    g.DrawLine(pBlue, 60, 180, 100, 80);

                    g.DrawLine(pBlackL, oYield, new Point(oYield.X, oYield.Y + 40));

                    g.FillEllipse(brushWhite, 56, 176, 8, 8);
                    g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                    g.FillEllipse(brushWhite, 96, 76, 8, 8);
                    g.DrawEllipse(pBlackS, 96, 76, 8, 8);

                    g.DrawString("σ_0", font, brushBlack, new Point(oYield.X - 69, oYield.Y - 8));

                    // Short ticks mark ε_0 on the strain axis at x = 100 and σ_0 on the stress
                    // axis at y = 80.
                    g.DrawLine(pBlackS, 100, 180, 100, 174);
                    g.DrawLine(pBlackS, 60, 80, 66, 80);
                }
                break;

                case materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS:
                    {
                        g.DrawLine(pBlue, 60, 180, 100, 80);
                        // Limited stress: the elastic line rises to yield, a plateau runs to x =
                        // 200, and a return line with an arrow leads back below the yield point.
                        g.DrawLine(pBlue, oYield, new Point(oStrengthMax.X, oStrengthMax.Y));

                        g.DrawLine(pBlue, oStrengthMax, new Point(oStrengthMax.X, oStrengthMax.Y + 5));
                        g.DrawLine(pBlue, oStrengthMax.X, oStrengthMax.Y + 5, oYield.X + 4, oYield.Y + 5);

                        g.DrawLine(pBlackL, oYield.X + 4, oYield.Y + 5, oYield.X - 4, oYield.Y + 25);

                        // define the yield point by an ellipse
                        g.FillEllipse(brushWhite, 56, 176, 8, 8);
                        g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                        g.FillEllipse(brushWhite, 96, 76, 8, 8);
                        g.DrawEllipse(pBlackS, 96, 76, 8, 8);

                        pText = new PointF(oYield.X - 69, oYield.Y - 8);
                        g.DrawString("σ_0", font, brushBlack, pText);
                        pText = new PointF(oYield.X - 12, 183);
                        g.DrawString("ε_0", font, brushBlack, pText);
                        pText = new PointF(oStrengthMax.X + 8, oStrengthMax.Y - 4);
                        g.DrawString("¥", fontSymbol, brushBlack, pText);

                        g.DrawLine(pBlackS, 100, 180, 100, 174);
                        g.DrawLine(pBlackS, 60, 80, 66, 80);
                }
                break;

                case materialModel.MATMODEL_004_LINEAR_ELASTIC_IDEAL_PLASTIC:
                {
                    g.DrawLine(pBlue, 60, 180, 100, 80);
                    // Ideal plastic: a flat plateau to the strain maximum, then a downward arrow
                    // at x = 200.
                    g.DrawLine(pBlue, oYield, oStrengthMax);

                    g.DrawLine(pBlackL, oStrengthMax.X, oStrengthMax.Y, oStrengthMax.X, oStrengthMax.Y + 20);

                    // Riß am Ende der Spannungs-Dehnungs-Kurve
                    g.DrawLine(pBlue, 150, 80, 134, 120);
                    g.DrawLine(pBlackL, 140, 120, 156, 80);
                    g.DrawLine(pBlue, 134, 120, 140, 120);

                    // define the yield point by an ellipse
                    g.FillEllipse(brushWhite, 56, 176, 8, 8);
                    g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                    g.FillEllipse(brushWhite, 96, 76, 8, 8);
                    g.DrawEllipse(pBlackS, 96, 76, 8, 8);

                    g.FillEllipse(brushWhite, 196, 76, 8, 8);
                    g.DrawEllipse(pBlackS, 196, 76, 8, 8);

                    pText = new PointF(oYield.X - 69, oYield.Y - 8);
                    g.DrawString("σ_0", font, brushBlack, pText);

                    pText = new PointF(oYield.X - 12, 183);
                    g.DrawString("ε_0", font, brushBlack, pText);
                    pText = new PointF(oStrengthMax.X - 15, 183);
                    g.DrawString("ε_max", font, brushBlack, pText);

                    g.DrawLine(pBlackS, 100, 180, 100, 174);
                    g.DrawLine(pBlackS, 200, 180, 200, 174);
                    g.DrawLine(pBlackS, 60, 80, 66, 80);
                }
                break;

                case materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING:
                {
                    g.DrawLine(pBlue, 60, 180, 100, 80);
                    // Hardening rises from yield to (200,60), 20 pixels above the plateau level. A
                    // separate tick at y = 60 marks σ_max.
                    g.DrawLine(pBlue, oYield, new Point(oStrengthMax.X, oStrengthMax.Y - 20));

                    g.DrawLine(pBlackL, oStrengthMax.X, oStrengthMax.Y - 20, oStrengthMax.X, oStrengthMax.Y);

                    // Riß am Ende der Spannungs-Dehnungs-Kurve
                    g.DrawLine(pBlue, 150, 70, 134, 110);
                    g.DrawLine(pBlackL, 140, 110, 156, 70);
                    g.DrawLine(pBlue, 134, 110, 140, 110);

                    // define the yield point by an ellipse
                    g.FillEllipse(brushWhite, 56, 176, 8, 8);
                    g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                    g.FillEllipse(brushWhite, 96, 76, 8, 8);
                    g.DrawEllipse(pBlackS, 96, 76, 8, 8);

                    g.FillEllipse(brushWhite, 196, 56, 8, 8);
                    g.DrawEllipse(pBlackS, 196, 56, 8, 8);

                    pText = new PointF(oYield.X - 69, oYield.Y - 8);
                    g.DrawString("σ_0", font, brushBlack, pText);

                    pText = new PointF(oYield.X - 82, oYield.Y - 28);
                    g.DrawString("σ_max", font, brushBlack, pText);

                    pText = new PointF(oYield.X - 12, 183);
                    g.DrawString("ε_0", font, brushBlack, pText);
                    pText = new PointF(oStrengthMax.X - 15, 183);
                    g.DrawString("ε_max", font, brushBlack, pText);

                    g.DrawLine(pBlackS, 100, 180, 100, 174);
                    g.DrawLine(pBlackS, 200, 180, 200, 174);
                    g.DrawLine(pBlackS, 60, 80, 66, 80);
                    g.DrawLine(pBlackS, 60, 60, 66, 60);
                }
                break;

                case materialModel.MATMODEL_007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING:
                {
                    g.DrawLine(pBlue, 60, 180, 100, 80);
                    // Softening falls from yield to (200,100), with a σ_max tick at y = 100, below
                    // σ_0.
                    g.DrawLine(pBlue, oYield, oStrengthMax2);

                    g.DrawLine(pBlackL, oStrengthMax2.X, oStrengthMax2.Y, oStrengthMax2.X, oStrengthMax2.Y + 20);

                    // Riß am Ende der Spannungs-Dehnungs-Kurve
                    g.DrawLine(pBlue, 150, 90, 134, 130);
                    g.DrawLine(pBlackL, 140, 130, 156, 90);
                    g.DrawLine(pBlue, 134, 130, 140, 130);

                    // define the yield point by an ellipse
                    g.FillEllipse(brushWhite, 56, 176, 8, 8);
                    g.DrawEllipse(pBlackS, 56, 176, 8, 8);

                    g.FillEllipse(brushWhite, 96, 76, 8, 8);
                    g.DrawEllipse(pBlackS, 96, 76, 8, 8);

                    g.FillEllipse(brushWhite, 196, 96, 8, 8);
                    g.DrawEllipse(pBlackS, 196, 96, 8, 8);

                    pText = new PointF(oYield.X - 69, oYield.Y - 8);
                    g.DrawString("σ_0", font, brushBlack, pText);
                    pText = new PointF(oYield.X - 82, oYield.Y + 12);
                    g.DrawString("σ_max", font, brushBlack, pText);

                    pText = new PointF(oYield.X - 12, 183);
                    g.DrawString("ε_0", font, brushBlack, pText);
                    pText = new PointF(oStrengthMax.X - 15, 183);
                    g.DrawString("ε_max", font, brushBlack, pText);

                    g.DrawLine(pBlackS, 100, 180, 100, 174);
                    g.DrawLine(pBlackS, 200, 180, 200, 174);
                    g.DrawLine(pBlackS, 60, 80, 66, 80);
                    g.DrawLine(pBlackS, 60, 100, 66, 100);
                }
                break;

                default:
                    break;
            }

            // The note is placed near the bottom of the 272-pixel-high picture box. The Graphics
            // object is released after drawing.
            pText = new PointF(5, 250);
            g.DrawString("diagram not in scale", font, brushBlack, pText);
            g.Dispose();
        }

        /// <summary>
        /// Applies when both endpoints share group membership or both share supergroup membership.
        /// For models 000-002 it forces the box back to checked and shows a message. Re-checking
        /// raises this handler again, but the state is then Checked, so the message is not
        /// repeated.
        /// </summary>
        private void checkBox_unlimited_CheckedChanged(object sender, EventArgs e)
        {
            bool ok = false;

            if (gNr1 > 0 && gNr2 > 0)
                ok = true;

            if (sNr1 > 0 && sNr2 > 0)
                ok = true;

            // the material models 0, 1 and 2 have an unlimited strength by definition,
            // so the checkbox cannot be unchecked for them

            if (ok)
            {
                switch (matModel)
                {
                    case materialModel.MATMODEL_000_NO_MATMODEL:
                    case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
                    case materialModel.MATMODEL_002_LINEAR_ELASTIC:
                    {
                        if (checkBox_unlimited.CheckState == CheckState.Unchecked)
                        {
                            MessageBox.Show("the used material model for this Object/Link has an unlimited strength by definition.", "sonar",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                            checkBox_unlimited.CheckState = CheckState.Checked;
                        }
                    }
                    break;
                    default:
                        break;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Releases the designer component container, if one exists, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list items follow the materialModel order and the combo items
        /// follow the dlgUnitSystem indices. Load, Shown and LocationChanged call the data and
        /// drawing methods above. ControlBox is false, so there is no system close box in the title
        /// bar. fld_D0, fld_Dmax and the identity boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMaterialVariablen));
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Variables = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.fld_YieldCriteria = new System.Windows.Forms.TextBox();
            this.radio_Supergroup = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.radio_Group = new System.Windows.Forms.RadioButton();
            this.txt_strainLimit = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.fld_strainLimit = new System.Windows.Forms.TextBox();
            this.txt_strain_max = new System.Windows.Forms.Label();
            this.txt_strain_0 = new System.Windows.Forms.Label();
            this.txt_strength_max = new System.Windows.Forms.Label();
            this.txt_strength_0 = new System.Windows.Forms.Label();
            this.txt_E = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.checkBox_unlimited = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_Dmax = new System.Windows.Forms.TextBox();
            this.fld_D0 = new System.Windows.Forms.TextBox();
            this.fld_Ymax = new System.Windows.Forms.TextBox();
            this.fld_Y0 = new System.Windows.Forms.TextBox();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.fld_o2 = new System.Windows.Forms.TextBox();
            this.fld_o1 = new System.Windows.Forms.TextBox();
            this.fld_LinkNr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fld_gNr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.fld_sgNr = new System.Windows.Forms.TextBox();
            this.fld_gNr2 = new System.Windows.Forms.TextBox();
            this.fld_sgNr2 = new System.Windows.Forms.TextBox();
            this.btn_ResetAllChanges = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_TestValues = new System.Windows.Forms.Button();
            this.Variables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Yield Strain  ε_0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Strength Limit  σ_max";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(639, 619);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(68, 24);
            this.btn_ok.TabIndex = 25;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Strain Max  ε_max";
            // 
            // listBox1
            // 
            this.listBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "000_NO_MATMODEL",
            "001_DEFAULT_MATMODEL",
            "002_LINEAR_ELASTIC",
            "003_LINEAR_ELASTIC_LIMITED_STRESS",
            "004_LINEAR_ELASTIC_IDEAL_PLASTIC",
            "005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING",
            "006_JOHNSON_COOK",
            "007_LINEAR_ELASTIC_LINEAR_ISOTROPIC_SOFTENING",
            "008_LINKED_STATIC_AND_DYNAMIC_FRICTION",
            "009_LINEAR_ELASTIC_CRITICAL_STRENGTH"});
            this.listBox1.Location = new System.Drawing.Point(307, 29);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(400, 264);
            this.listBox1.TabIndex = 42;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(277, 78);
            this.label17.TabIndex = 39;
            this.label17.Text = resources.GetString("label17.Text");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 313);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Stress / Strain";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(531, 619);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(102, 24);
            this.btn_cancel.TabIndex = 26;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Link Nr.";
            // 
            // Variables
            // 
            this.Variables.Controls.Add(this.label14);
            this.Variables.Controls.Add(this.fld_YieldCriteria);
            this.Variables.Controls.Add(this.radio_Supergroup);
            this.Variables.Controls.Add(this.label12);
            this.Variables.Controls.Add(this.radio_Group);
            this.Variables.Controls.Add(this.txt_strainLimit);
            this.Variables.Controls.Add(this.label19);
            this.Variables.Controls.Add(this.fld_strainLimit);
            this.Variables.Controls.Add(this.txt_strain_max);
            this.Variables.Controls.Add(this.txt_strain_0);
            this.Variables.Controls.Add(this.txt_strength_max);
            this.Variables.Controls.Add(this.txt_strength_0);
            this.Variables.Controls.Add(this.txt_E);
            this.Variables.Controls.Add(this.label6);
            this.Variables.Controls.Add(this.cbo_UnitSystem);
            this.Variables.Controls.Add(this.checkBox_unlimited);
            this.Variables.Controls.Add(this.label11);
            this.Variables.Controls.Add(this.label10);
            this.Variables.Controls.Add(this.label9);
            this.Variables.Controls.Add(this.label8);
            this.Variables.Controls.Add(this.label7);
            this.Variables.Controls.Add(this.fld_Dmax);
            this.Variables.Controls.Add(this.fld_D0);
            this.Variables.Controls.Add(this.fld_Ymax);
            this.Variables.Controls.Add(this.fld_Y0);
            this.Variables.Controls.Add(this.fld_Emodul);
            this.Variables.Location = new System.Drawing.Point(305, 327);
            this.Variables.Name = "Variables";
            this.Variables.Size = new System.Drawing.Size(402, 278);
            this.Variables.TabIndex = 23;
            this.Variables.TabStop = false;
            this.Variables.Text = "Variables";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 221);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 50;
            this.label14.Text = "Yield Criteria";
            // 
            // fld_YieldCriteria
            // 
            this.fld_YieldCriteria.Location = new System.Drawing.Point(129, 218);
            this.fld_YieldCriteria.Name = "fld_YieldCriteria";
            this.fld_YieldCriteria.ReadOnly = true;
            this.fld_YieldCriteria.Size = new System.Drawing.Size(267, 20);
            this.fld_YieldCriteria.TabIndex = 49;
            // 
            // radio_Supergroup
            // 
            this.radio_Supergroup.AutoSize = true;
            this.radio_Supergroup.Location = new System.Drawing.Point(189, 243);
            this.radio_Supergroup.Name = "radio_Supergroup";
            this.radio_Supergroup.Size = new System.Drawing.Size(80, 17);
            this.radio_Supergroup.TabIndex = 47;
            this.radio_Supergroup.TabStop = true;
            this.radio_Supergroup.Text = "Supergroup";
            this.radio_Supergroup.UseVisualStyleBackColor = true;
            this.radio_Supergroup.Click += new System.EventHandler(this.radio_Supergroup_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 245);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 48;
            this.label12.Text = "Append to : ";
            // 
            // radio_Group
            // 
            this.radio_Group.AutoSize = true;
            this.radio_Group.Location = new System.Drawing.Point(129, 243);
            this.radio_Group.Name = "radio_Group";
            this.radio_Group.Size = new System.Drawing.Size(54, 17);
            this.radio_Group.TabIndex = 46;
            this.radio_Group.TabStop = true;
            this.radio_Group.Text = "Group";
            this.radio_Group.UseVisualStyleBackColor = true;
            this.radio_Group.Click += new System.EventHandler(this.radio_Group_Click);
            // 
            // txt_strainLimit
            // 
            this.txt_strainLimit.AutoSize = true;
            this.txt_strainLimit.Location = new System.Drawing.Point(226, 195);
            this.txt_strainLimit.Name = "txt_strainLimit";
            this.txt_strainLimit.Size = new System.Drawing.Size(21, 13);
            this.txt_strainLimit.TabIndex = 24;
            this.txt_strainLimit.Text = "[%]";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 195);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 23;
            this.label19.Text = "Strain Limit";
            // 
            // fld_strainLimit
            // 
            this.fld_strainLimit.Location = new System.Drawing.Point(129, 192);
            this.fld_strainLimit.Name = "fld_strainLimit";
            this.fld_strainLimit.Size = new System.Drawing.Size(91, 20);
            this.fld_strainLimit.TabIndex = 22;
            this.fld_strainLimit.Leave += new System.EventHandler(this.fld_strainLimit_Leave);
            // 
            // txt_strain_max
            // 
            this.txt_strain_max.AutoSize = true;
            this.txt_strain_max.Location = new System.Drawing.Point(226, 169);
            this.txt_strain_max.Name = "txt_strain_max";
            this.txt_strain_max.Size = new System.Drawing.Size(16, 13);
            this.txt_strain_max.TabIndex = 21;
            this.txt_strain_max.Text = "[-]";
            // 
            // txt_strain_0
            // 
            this.txt_strain_0.AutoSize = true;
            this.txt_strain_0.Location = new System.Drawing.Point(226, 143);
            this.txt_strain_0.Name = "txt_strain_0";
            this.txt_strain_0.Size = new System.Drawing.Size(16, 13);
            this.txt_strain_0.TabIndex = 20;
            this.txt_strain_0.Text = "[-]";
            // 
            // txt_strength_max
            // 
            this.txt_strength_max.AutoSize = true;
            this.txt_strength_max.Location = new System.Drawing.Point(226, 117);
            this.txt_strength_max.Name = "txt_strength_max";
            this.txt_strength_max.Size = new System.Drawing.Size(35, 13);
            this.txt_strength_max.TabIndex = 19;
            this.txt_strength_max.Text = "[MPa]";
            // 
            // txt_strength_0
            // 
            this.txt_strength_0.AutoSize = true;
            this.txt_strength_0.Location = new System.Drawing.Point(226, 91);
            this.txt_strength_0.Name = "txt_strength_0";
            this.txt_strength_0.Size = new System.Drawing.Size(35, 13);
            this.txt_strength_0.TabIndex = 18;
            this.txt_strength_0.Text = "[MPa]";
            // 
            // txt_E
            // 
            this.txt_E.AutoSize = true;
            this.txt_E.Location = new System.Drawing.Point(226, 65);
            this.txt_E.Name = "txt_E";
            this.txt_E.Size = new System.Drawing.Size(35, 13);
            this.txt_E.TabIndex = 17;
            this.txt_E.Text = "[MPa]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Unit System ..............";
            // 
            // cbo_UnitSystem
            // 
            this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
            this.cbo_UnitSystem.Location = new System.Drawing.Point(129, 28);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(267, 21);
            this.cbo_UnitSystem.TabIndex = 15;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // checkBox_unlimited
            // 
            this.checkBox_unlimited.AutoSize = true;
            this.checkBox_unlimited.Location = new System.Drawing.Point(261, 194);
            this.checkBox_unlimited.Name = "checkBox_unlimited";
            this.checkBox_unlimited.Size = new System.Drawing.Size(67, 17);
            this.checkBox_unlimited.TabIndex = 14;
            this.checkBox_unlimited.Text = "unlimited";
            this.checkBox_unlimited.UseVisualStyleBackColor = true;
            this.checkBox_unlimited.CheckedChanged += new System.EventHandler(this.checkBox_unlimited_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Yield Strength  σ_0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Emodul  E";
            // 
            // fld_Dmax
            // 
            this.fld_Dmax.Location = new System.Drawing.Point(129, 166);
            this.fld_Dmax.Name = "fld_Dmax";
            this.fld_Dmax.ReadOnly = true;
            this.fld_Dmax.Size = new System.Drawing.Size(91, 20);
            this.fld_Dmax.TabIndex = 7;
            // 
            // fld_D0
            // 
            this.fld_D0.Location = new System.Drawing.Point(129, 140);
            this.fld_D0.Name = "fld_D0";
            this.fld_D0.ReadOnly = true;
            this.fld_D0.Size = new System.Drawing.Size(91, 20);
            this.fld_D0.TabIndex = 6;
            this.fld_D0.Leave += new System.EventHandler(this.txt_D0_Leave);
            // 
            // fld_Ymax
            // 
            this.fld_Ymax.Location = new System.Drawing.Point(129, 114);
            this.fld_Ymax.Name = "fld_Ymax";
            this.fld_Ymax.Size = new System.Drawing.Size(91, 20);
            this.fld_Ymax.TabIndex = 5;
            this.fld_Ymax.Leave += new System.EventHandler(this.fld_Ymax_Leave);
            // 
            // fld_Y0
            // 
            this.fld_Y0.Location = new System.Drawing.Point(129, 88);
            this.fld_Y0.Name = "fld_Y0";
            this.fld_Y0.Size = new System.Drawing.Size(91, 20);
            this.fld_Y0.TabIndex = 4;
            this.fld_Y0.Leave += new System.EventHandler(this.fld_Y0_Leave);
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.Location = new System.Drawing.Point(129, 62);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.Size = new System.Drawing.Size(91, 20);
            this.fld_Emodul.TabIndex = 3;
            this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
            // 
            // fld_o2
            // 
            this.fld_o2.Location = new System.Drawing.Point(191, 223);
            this.fld_o2.Name = "fld_o2";
            this.fld_o2.ReadOnly = true;
            this.fld_o2.Size = new System.Drawing.Size(85, 20);
            this.fld_o2.TabIndex = 32;
            // 
            // fld_o1
            // 
            this.fld_o1.Location = new System.Drawing.Point(100, 223);
            this.fld_o1.Name = "fld_o1";
            this.fld_o1.ReadOnly = true;
            this.fld_o1.Size = new System.Drawing.Size(85, 20);
            this.fld_o1.TabIndex = 31;
            // 
            // fld_LinkNr
            // 
            this.fld_LinkNr.Location = new System.Drawing.Point(100, 197);
            this.fld_LinkNr.Name = "fld_LinkNr";
            this.fld_LinkNr.ReadOnly = true;
            this.fld_LinkNr.Size = new System.Drawing.Size(85, 20);
            this.fld_LinkNr.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Object Nr.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Group Nr.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 278);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Supergroup Nr.";
            // 
            // fld_gNr
            // 
            this.fld_gNr.Location = new System.Drawing.Point(100, 249);
            this.fld_gNr.Name = "fld_gNr";
            this.fld_gNr.ReadOnly = true;
            this.fld_gNr.Size = new System.Drawing.Size(85, 20);
            this.fld_gNr.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(307, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Material Modell";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(12, 333);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(258, 272);
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // fld_sgNr
            // 
            this.fld_sgNr.Location = new System.Drawing.Point(100, 275);
            this.fld_sgNr.Name = "fld_sgNr";
            this.fld_sgNr.ReadOnly = true;
            this.fld_sgNr.Size = new System.Drawing.Size(85, 20);
            this.fld_sgNr.TabIndex = 34;
            // 
            // fld_gNr2
            // 
            this.fld_gNr2.Location = new System.Drawing.Point(191, 249);
            this.fld_gNr2.Name = "fld_gNr2";
            this.fld_gNr2.ReadOnly = true;
            this.fld_gNr2.Size = new System.Drawing.Size(85, 20);
            this.fld_gNr2.TabIndex = 43;
            // 
            // fld_sgNr2
            // 
            this.fld_sgNr2.Location = new System.Drawing.Point(191, 275);
            this.fld_sgNr2.Name = "fld_sgNr2";
            this.fld_sgNr2.ReadOnly = true;
            this.fld_sgNr2.Size = new System.Drawing.Size(85, 20);
            this.fld_sgNr2.TabIndex = 44;
            // 
            // btn_ResetAllChanges
            // 
            this.btn_ResetAllChanges.Location = new System.Drawing.Point(384, 619);
            this.btn_ResetAllChanges.Name = "btn_ResetAllChanges";
            this.btn_ResetAllChanges.Size = new System.Drawing.Size(141, 24);
            this.btn_ResetAllChanges.TabIndex = 45;
            this.btn_ResetAllChanges.Text = "Reset All Changes";
            this.btn_ResetAllChanges.UseVisualStyleBackColor = true;
            this.btn_ResetAllChanges.Click += new System.EventHandler(this.btn_ResetAllChanges_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 112);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(274, 26);
            this.label13.TabIndex = 46;
            this.label13.Text = "The Dialog is considering unhomogeneous multiple Links\r\nbetween objects (CTR120-Links, EXCL120-Links, usw.)\r\n";
            // 
            // btn_TestValues
            // 
            this.btn_TestValues.Location = new System.Drawing.Point(12, 619);
            this.btn_TestValues.Name = "btn_TestValues";
            this.btn_TestValues.Size = new System.Drawing.Size(173, 24);
            this.btn_TestValues.TabIndex = 47;
            this.btn_TestValues.Text = "Set Test Data Stahldraht";
            this.btn_TestValues.UseVisualStyleBackColor = true;
            this.btn_TestValues.Click += new System.EventHandler(this.btn_TestValues_Click);
            // 
            // EditMaterialVariablen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 664);
            this.ControlBox = false;
            this.Controls.Add(this.btn_TestValues);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_ResetAllChanges);
            this.Controls.Add(this.fld_sgNr2);
            this.Controls.Add(this.fld_gNr2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Variables);
            this.Controls.Add(this.fld_o2);
            this.Controls.Add(this.fld_o1);
            this.Controls.Add(this.fld_LinkNr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.fld_gNr);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.fld_sgNr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditMaterialVariablen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Material (Stress/Strain - Variables)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditMaterialVariablen_Load);
            this.Shown += new System.EventHandler(this.EditMaterialVariablen_Paint);
            this.LocationChanged += new System.EventHandler(this.EditMaterialVariablen_LocationChanged);
            this.Variables.ResumeLayout(false);
            this.Variables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposed in Dispose only when it is not null. InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Selected position equals the materialModel value used throughout this class.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox Variables;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Filled from strain_max only. Its parse result in btn_ok_Click decides whether strain_max
        /// is recomputed for the group.
        /// </summary>
        private System.Windows.Forms.TextBox fld_Dmax;
        private System.Windows.Forms.TextBox fld_D0;
        private System.Windows.Forms.TextBox fld_Ymax;
        private System.Windows.Forms.TextBox fld_Y0;
        private System.Windows.Forms.TextBox fld_Emodul;
        private System.Windows.Forms.TextBox fld_o2;
        private System.Windows.Forms.TextBox fld_o1;
        private System.Windows.Forms.TextBox fld_LinkNr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox fld_gNr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox fld_sgNr;
        private System.Windows.Forms.CheckBox checkBox_unlimited;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Selected position equals dlgUnitSystem, which drives every unit conversion and unit
        /// label.
        /// </summary>
        private System.Windows.Forms.ComboBox cbo_UnitSystem;
        private System.Windows.Forms.Label txt_strain_max;
        private System.Windows.Forms.Label txt_strain_0;
        private System.Windows.Forms.Label txt_strength_max;
        private System.Windows.Forms.Label txt_strength_0;
        private System.Windows.Forms.Label txt_E;
        private System.Windows.Forms.Label txt_strainLimit;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox fld_strainLimit;
        private System.Windows.Forms.TextBox fld_gNr2;
        private System.Windows.Forms.TextBox fld_sgNr2;
        private System.Windows.Forms.Button btn_ResetAllChanges;
        /// <summary>
        /// Together with radio_Supergroup, this decides whether btn_ok_Click targets gNr1 or sNr1.
        /// Load presets it from the first endpoint's membership.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_Group;
        private System.Windows.Forms.RadioButton radio_Supergroup;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_TestValues;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Read-only display of the edited link's yield model, set once in Load.
        /// </summary>
        private System.Windows.Forms.TextBox fld_YieldCriteria;
    }
}
