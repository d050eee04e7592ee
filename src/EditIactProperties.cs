using System;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Public Class EditIactProperties
    /// this class controls the dialog for editing the interaction properties of a group of objects
    /// </summary>
    public partial class EditIactProperties : Form
    {
        #region CLAE_DIALOG_VARIABLES

        /// <summary>
        /// Private Static material_Text As String() = New String(10) {}
        /// </summary>
        private static String[] material_Text = new String[10];

        /// <summary>
        /// Microbenr is a parameter passed to the dialog from the main form instance (Form1.cs)
        /// </summary>
        private static int microbeNr = 0;

        /// <summary>
        /// String[] unitsystem = new string[3];
        /// </summary>
        String[] unitsystem = new String[3];

        /// <summary>
        /// int dlgUnitSystem;
        /// </summary>
        int dlgUnitSystem;

        /// <summary>
        /// int groupNr;
        /// </summary>
        int groupNr;

        /// <summary>
        /// int groupNr_S1;
        /// </summary>
        int groupNr_S1;

        #endregion CLAE_DIALOG_VARIABLES

        /// <summary>
        /// Initializes a new instance of the <see cref="EditIactProperties" /> class.
        /// Public Sub New(ByVal nr As Integer)
        /// </summary>
        /// <param name="nr">The nr.</param>
        public EditIactProperties(int nr)
        {
            this.InitializeComponent();

            microbeNr = nr;// Microbe nr is used to access properties from the calling form Form1

        } // EditIactProperties()

        /// <summary>
        /// this is the LOAD function, triggered by the form load event
        /// SUB EditIactProperties_LOAD ()
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void EditIactProperties_Load( object sender, EventArgs e )
        {
            // Only a positive microbeNr seeds record 0 from the chosen object. Otherwise record 0
            // keeps whatever an earlier dialog left in it, and the dialog edits those values.
            if(microbeNr > 0) // if user didn't select an object when they clicked Edit | Object Properties, microbeNr would be -1
            {
                 // Record 0 is the dialog's scratch copy. Every handler edits record 0, and real
                 // objects change only when OK copies it to them.
                 this.Transfer_toZeroRecord(); // Transfer items to the 0 record

            } // if()

            // The combo boxes must be filled before setupAllVariables assigns SelectedIndex. On an
            // empty list, any index other than -1 throws.
            this.loadAllVariables();

            // Load the unit system names from the model into the form object.
            this.unitsystem = Model.unitSystem_model_Text;

            // Load the current unit system into the form.
            this.dlgUnitSystem = Model.Pref_userUnitSystem;

            // Set up the interaction text boxes and drop-down boxes.
            this.setupAllVariables();

            // The group numbers come from Model.selectedObj, not from microbeNr. The target group
            // can therefore belong to a different object than the one whose values were loaded.
            groupNr = Model.objM[Model.selectedObj].objGroupNr;
            groupNr_S1 = Model.objM[Model.selectedObj].objGroupNr_S1;

            // Both choices start disabled and unchecked. If the object has neither a group nor a
            // supergroup (both 0 or less), OK copies nothing.
            radio_Group.Enabled = false;
            radio_Group.Checked = false;

            radio_Supergroup.Enabled = false;
            radio_Supergroup.Checked = false;

            if(groupNr > 0) // this objects group
            {
                radio_Group.Enabled = true;
                radio_Group.Checked = true;

            } // if()

            // This runs after the group check. Radio buttons in one container clear each other
            // when checked, so the supergroup wins whenever both numbers are positive.
            if(groupNr_S1 > 0) // this objects supergroup
            {
                radio_Supergroup.Enabled = true;
                radio_Supergroup.Checked = true;
            }

        } // EditIactProperties_Load()

        #region CLAE_DIALOG_FUNCTIONS

        /// <summary>
        /// Private Sub Transfer_toZeroRecord()
        /// </summary>
        private void Transfer_toZeroRecord() // Transfer items to the 0 record
        {
            // The six interaction fields copied here must match the six that Transfer_toMicrobe
            // copies back. A field added to one list but not the other is lost or left stale.
            Model.objM[0].c_iActLinear = Model.objM[microbeNr].c_iActLinear;
            Model.objM[0].c_iActQuad = Model.objM[microbeNr].c_iActQuad;
            Model.objM[0].iActMethod = Model.objM[microbeNr].iActMethod;
            Model.objM[0].iActAbsorbFactor = Model.objM[microbeNr].iActAbsorbFactor;
            Model.objM[0].iActMode = Model.objM[microbeNr].iActMode;
            Model.objM[0].iAct = Model.objM[microbeNr].iAct;

        } // Transfer_toZeroRecord()

        /// <summary>
        /// Private Sub Transfer_toMicrobe()
        /// </summary>
        private void Transfer_toMicrobe()
        {
            int n;

            // Loop over all microbes/particles present
            for(n = 1; n <= Model.lastMicrobe; n++)
            {
                // The loop starts at 1 and includes lastMicrobe, so it never touches the scratch
                // record 0. Only objects whose group number equals the remembered one are
                // overwritten.
                if(radio_Group.Checked && Model.objM[n].objGroupNr == groupNr)
                {
                    Model.objM[n].c_iActLinear = Model.objM[0].c_iActLinear;
                    Model.objM[n].c_iActQuad = Model.objM[0].c_iActQuad;
                    Model.objM[n].iActMethod = Model.objM[0].iActMethod;
                    Model.objM[n].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
                    Model.objM[n].iActMode = Model.objM[0].iActMode;
                    Model.objM[n].iAct = Model.objM[0].iAct;

                } // if()

                // This is tested separately from the group branch. If both boxes were ever
                // checked, an object matching both would get the same values twice, with no harm
                // done.
                if(radio_Supergroup.Checked && Model.objM[n].objGroupNr_S1 == groupNr_S1)
                {
                    Model.objM[n].c_iActLinear = Model.objM[0].c_iActLinear;
                    Model.objM[n].c_iActQuad = Model.objM[0].c_iActQuad;
                    Model.objM[n].iActMethod = Model.objM[0].iActMethod;
                    Model.objM[n].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
                    Model.objM[n].iActMode = Model.objM[0].iActMode;
                    Model.objM[n].iAct = Model.objM[0].iAct;

                } // if()

            } // for (...)

        } // Transfer_toMicrobe()

        /// <summary>
        /// Private Sub loadAllVariables() - this creates drop down ComboBoxes
        /// </summary>
        private void loadAllVariables()
        {
            int n;

            // ---------- Constant ----------
            for(n = 0; n < Model.last_iActConstTextItem; n++)
            {
                this.cbo_iActConst.Items.Add(Model.iActConst_Text[n]);

            } // for (...)

            // ---------- Mode ----------
            for(n = 0; n < Model.last_iActModeText; n++)
            {
                this.cbo_iActMode.Items.Add(Model.iActMode_Text[n]);

            } // for (...)

            // ---------- Method ----------
            for(n = 0; n < Model.last_iActMethodText; n++)
            {
                this.cbo_iActMethod.Items.Add(Model.iActMethod_Text[n]);

            } // for (...)

        } // loadAllVariables()

        /// <summary>
        /// this load variables into boxes - both text boxes and combo boxes
        /// Private Sub setupAllVariables()
        /// </summary>
        private void setupAllVariables()
        {
            double elastic;
            double plastic;
            double k100 = 100.0;

            // Set the linear interaction constant to the displayed value.
            this.fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();

            // Set the quadratic interaction constant to the displayed value.
            this.fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();

            // Convert absorb factor to percentage elastic, plastic
            elastic = k100 * (1.0 - Model.objM[0].iActAbsorbFactor);
            // The absorb factor is the plastic share from 0 to 1. For example, a factor of 0.25
            // shows 75 elastic and 25 plastic.
            plastic = k100 * (Model.objM[0].iActAbsorbFactor);

            this.fld_Elastic.Text = elastic.ToString();
            this.fld_Plastic.Text = plastic.ToString();

            // ----------Set user-selected Interaction Constants----------
            if(Model.objM[0].c_iActLinear == 1.0 && Model.objM[0].c_iActQuad == 1.0)
            {
                // Setting SelectedIndex raises cbo_iActConst_SelectedIndexChanged when the index
                // actually changes. That handler writes the same constants back and calls this
                // method again. The recursion stops because reassigning an unchanged index raises
                // no event.
                this.cbo_iActConst.SelectedIndex = 1;

            }
            else if(Model.objM[0].c_iActLinear == (0.1) && Model.objM[0].c_iActQuad == (0.1))
            {
                this.cbo_iActConst.SelectedIndex = 2;

            }
            else if(Model.objM[0].c_iActLinear == (0.01) && Model.objM[0].c_iActQuad == (0.01))
            {
                this.cbo_iActConst.SelectedIndex = 3;

            }
            else if(Model.objM[0].c_iActLinear == (0.001) && Model.objM[0].c_iActQuad == (0.001))
            {
                this.cbo_iActConst.SelectedIndex = 4;

            }
            else if(Model.objM[0].c_iActLinear == (0.0001) && Model.objM[0].c_iActQuad == (0.0001))
            {
                this.cbo_iActConst.SelectedIndex = 5;

            }
            else if(Model.objM[0].c_iActLinear == (0.00001) && Model.objM[0].c_iActQuad == (0.00001))
            {
                this.cbo_iActConst.SelectedIndex = 6;

            }
            else if(Model.objM[0].c_iActLinear == (0.000001) && Model.objM[0].c_iActQuad == (0.000001))
            {
                this.cbo_iActConst.SelectedIndex = 7;

            }
            else if(Model.objM[0].c_iActLinear == (0.0000001) && Model.objM[0].c_iActQuad == (0.0000001))
            {
                this.cbo_iActConst.SelectedIndex = 8;

            }
            else if(Model.objM[0].c_iActLinear == (0.00000001) && Model.objM[0].c_iActQuad == (0.00000001))
            {
                this.cbo_iActConst.SelectedIndex = 9;

            }
            else
            {
                // Index 0 falls to the default case of the constant handler, which leaves the
                // typed custom values untouched.
                this.cbo_iActConst.SelectedIndex = 0;

            } // if-elseif()

            // ---------- Method ----------
            this.cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;

            // ---------- Mode ----------
            this.cbo_iActMode.SelectedIndex = (int)Model.objM[0].iActMode;

        } // setupAllVariables()

        /// <summary>
        /// Private Sub btnOK_Click(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnOK_Click( object sender, EventArgs e )
        {
            // Values are copied to the objects before closing. Cancel skips this step, but the
            // edits stay in record 0.
            this.Transfer_toMicrobe();

            this.Close();

        } // btnOK_Click()

        /// <summary>
        /// Private Sub btnCancel_Click(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            this.Close();

        } // btnCancel_Click()

        /// <summary>
        /// Private Sub fld_iActConst_Linear_Leave(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void fld_iActConst_Linear_Leave( object sender, EventArgs e )
        {
            double iActConst_Linear;

            // Text that does not parse is ignored, and the redisplay below restores the previous
            // value.
            if(double.TryParse(this.fld_iActConst_Linear.Text, out iActConst_Linear))
            {
                Model.objM[0].c_iActLinear = iActConst_Linear;
            }

            // Redisplaying re-selects the constant preset, or the custom entry, so that it matches
            // the typed number.
            this.setupAllVariables();

        } // fld_iActConst_Linear_Leave()

        /// <summary>
        /// Private Sub fld_iActConst_Quad_Leave(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void fld_iActConst_Quad_Leave( object sender, EventArgs e )
        {
            double iActConst_Quad;

            if(double.TryParse(this.fld_iActConst_Quad.Text, out iActConst_Quad))
            {
                Model.objM[0].c_iActQuad = iActConst_Quad;

            } // if()

            this.setupAllVariables();

        } // fld_iActConst_Quad_Leave()

        /// <summary>
        /// Private Sub fld_Elastic_Leave(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void fld_Elastic_Leave( object sender, EventArgs e )
        {
            double elastic;
            double plastic;
            double k100 = 100.0;
            bool methodfound = false;

            if(double.TryParse(this.fld_Elastic.Text, out elastic))
            {
                // A value outside 0 to 100 is ignored. For example, elastic 30 gives a factor of
                // 0.01 * 70 = 0.7.
                if(elastic >= 0.0 && elastic <= k100)
                {
                    Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - elastic);

                } // if()

            } // if()

            // Both fields are recomputed from the stored factor, so a rejected entry shows the old
            // values again.
            elastic = k100 * (1.0 - Model.objM[0].iActAbsorbFactor);
            plastic = k100 * (Model.objM[0].iActAbsorbFactor);

            this.fld_Elastic.Text = elastic.ToString();
            this.fld_Plastic.Text = plastic.ToString();

            // Plastic shares that exactly equal a preset select that method. The comparisons are
            // exact, so a share carrying rounding residue from the conversion matches nothing and
            // falls to 0.
            if(plastic == 100)
            {
                // Setting the index raises cbo_iActMethod_SelectedIndexChanged. For 7 it stores a
                // factor of 1.0, which is the same share.
                this.cbo_iActMethod.SelectedIndex = 7;
                Model.objM[0].iActMethod = 7;
                methodfound = true;
            }

            if(plastic == 90)
            {
                this.cbo_iActMethod.SelectedIndex = 6;
                Model.objM[0].iActMethod = 6;
                methodfound = true;
            }

            if(plastic == 75)
            {
                this.cbo_iActMethod.SelectedIndex = 5;
                Model.objM[0].iActMethod = 5;
                methodfound = true;
            }

            if(plastic == 50)
            {
                this.cbo_iActMethod.SelectedIndex = 4;
                Model.objM[0].iActMethod = 4;
                methodfound = true;
            }

            if(plastic == 25)
            {
                this.cbo_iActMethod.SelectedIndex = 3;
                Model.objM[0].iActMethod = 3;
                methodfound = true;
            }

            if(plastic == 10)
            {
                this.cbo_iActMethod.SelectedIndex = 2;
                Model.objM[0].iActMethod = 2;
                methodfound = true;
            }

            if(plastic == 0)
            {
                this.cbo_iActMethod.SelectedIndex = 1;
                Model.objM[0].iActMethod = 1;
                methodfound = true;
            }

            // Index 0 marks a custom share. The method handler's default case leaves the typed
            // factor in place.
            if(methodfound == false)
            {
                this.cbo_iActMethod.SelectedIndex = 0;
                Model.objM[0].iActMethod = 0;

            } // if()

        } // fld_Elastic_Leave()

        /// <summary>
        /// Private Sub fld_Plastic_Leave(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void fld_Plastic_Leave( object sender, EventArgs e )
        {
            double elastic;
            double plastic;
            double k100 = 100.0;
            bool methodfound = false;
            
            if(double.TryParse(this.fld_Plastic.Text, out plastic))
            {
                if(plastic >= 0.0 && plastic <= k100)
                {
                    // Plastic is stored directly as a fraction. For example, 25 gives a factor of
                    // 0.25.
                    Model.objM[0].iActAbsorbFactor = 0.01 * plastic;
    
                } // if()

            } // if()

            elastic = k100 * (1.0 - Model.objM[0].iActAbsorbFactor);
            plastic = k100 * (Model.objM[0].iActAbsorbFactor);

            this.fld_Elastic.Text = elastic.ToString();
            this.fld_Plastic.Text = plastic.ToString();

            // This sets index 0 first, before the preset checks. The method handler then runs with
            // its default case, which keeps the factor just entered.
            this.cbo_iActMethod.SelectedIndex = 0;
            Model.objM[0].iActMethod = 0;

            if(plastic == 100)
            {
                this.cbo_iActMethod.SelectedIndex = 7;
                Model.objM[0].iActMethod = 7;
                methodfound = true;
            }

            if(plastic == 90)
            {
                this.cbo_iActMethod.SelectedIndex = 6;
                Model.objM[0].iActMethod = 6;
                methodfound = true;
            }

            if(plastic == 75)
            {
                this.cbo_iActMethod.SelectedIndex = 5;
                Model.objM[0].iActMethod = 5;
                methodfound = true;
            }

            if(plastic == 50)
            {
                this.cbo_iActMethod.SelectedIndex = 4;
                Model.objM[0].iActMethod = 4;
                methodfound = true;
            }

            if(plastic == 25)
            {
                this.cbo_iActMethod.SelectedIndex = 3;
                Model.objM[0].iActMethod = 3;
                methodfound = true;
            }

            if(plastic == 10)
            {
                this.cbo_iActMethod.SelectedIndex = 2;
                Model.objM[0].iActMethod = 2;
                methodfound = true;
            }

            if(plastic == 0)
            {
                this.cbo_iActMethod.SelectedIndex = 1;
                Model.objM[0].iActMethod = 1;
                methodfound = true;
            }

            // methodfound is only false when no preset matched, and index 0 was already set above.
            if(methodfound == false)
            {
                this.cbo_iActMethod.SelectedIndex = 0;
                Model.objM[0].iActMethod = 0;

            } // if()

        } // fld_Plastic_Leave()

        /// <summary>
        /// Private Sub cbo_iActConst_SelectedIndexChanged(ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void cbo_iActConst_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Each preset sets the linear and quadratic constants to the same power of ten. Index
            // 0, the custom entry, and -1 for no selection leave both untouched.
            switch(this.cbo_iActConst.SelectedIndex)
            {
                case 1:

                    Model.objM[0].c_iActLinear = 1.0;
                    Model.objM[0].c_iActQuad = 1.0;

                    break;

                case 2:

                    Model.objM[0].c_iActLinear = (0.1);
                    Model.objM[0].c_iActQuad = (0.1);

                    break;

                case 3:

                    Model.objM[0].c_iActLinear = (0.01);
                    Model.objM[0].c_iActQuad = (0.01);

                    break;

                case 4:

                    Model.objM[0].c_iActLinear = (0.001);
                    Model.objM[0].c_iActQuad = (0.001);

                    break;

                case 5:

                    Model.objM[0].c_iActLinear = (0.0001);
                    Model.objM[0].c_iActQuad = (0.0001);

                    break;

                case 6:

                    Model.objM[0].c_iActLinear = (0.00001);
                    Model.objM[0].c_iActQuad = (0.00001);

                    break;

                case 7:

                    Model.objM[0].c_iActLinear = (0.000001);
                    Model.objM[0].c_iActQuad = (0.000001);

                    break;

                case 8:

                    Model.objM[0].c_iActLinear = (0.0000001);
                    Model.objM[0].c_iActQuad = (0.0000001);

                    break;

                case 9:

                    Model.objM[0].c_iActLinear = (0.00000001);
                    Model.objM[0].c_iActQuad = (0.00000001);

                    break;

                default:
                {
                    break;

                } // default
            } // switch

            // The refresh rewrites the text boxes from record 0, replacing any typed but unapplied
            // text.
            this.setupAllVariables();

        } // cbo_iActConst_SelectedIndexChanged()

        /// <summary>
        /// Private Sub cbo_iActMethod_SelectedIndexChanged (ByVal sender As Object, ByVal e As EventArgs)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void cbo_iActMethod_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Indexes 1 to 7 map to absorb factors 0, 0.1, 0.25, 0.5, 0.75, 0.9 and 1. These are
            // the same plastic shares that the Leave handlers map back to the same indexes.
            switch(this.cbo_iActMethod.SelectedIndex)
            {
                case 1:

                    Model.objM[0].iActAbsorbFactor = 0.0;
                    break;

                case 2:

                    Model.objM[0].iActAbsorbFactor = (0.1);
                    break;

                case 3:

                    Model.objM[0].iActAbsorbFactor = (0.25);
                    break;

                case 4:

                    Model.objM[0].iActAbsorbFactor = (0.5);
                    break;

                case 5:

                    Model.objM[0].iActAbsorbFactor = (0.75);
                    break;

                case 6:

                    Model.objM[0].iActAbsorbFactor = (0.9);
                    break;

                case 7:

                    Model.objM[0].iActAbsorbFactor = (1.0);
                    break;
                // case 0: user should never select "Choose...". The case where Model.objM[0].iActAbsorbFactor is set to custom is taken care of with fld_Elastic_Leave
                default:
                {
                    break;

                } // default
            } // switch

            // The method is stored even for index 0. A selection of -1 would also be stored as-is.
            Model.objM[0].iActMethod = this.cbo_iActMethod.SelectedIndex;
            this.setupAllVariables();

        } // cbo_iActMethod_SelectedIndexChanged()

        /// <summary>
        /// Private Sub cbo_iActMode_SelectedIndexChanged(ByVal sender As Object, ByVal e As EventArgs)
        /// 
        /// Private Sub cbo_iActMode_SelectedIndexChanged(ByVal sender As Object, ByVal e As EventArgs)
        /// First case block sets iActMode = ACTIVE
        /// Second case block sets iActMode = PASSIVE
        /// Index 0 sets iActMode = NO_INTERACTION
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void cbo_iActMode_SelectedIndexChanged( object sender, EventArgs e )
        {
            // iAct is kept consistent with the mode: it is true for ACTIVE and PASSIVE and false
            // for NO_INTERACTION. Any other index changes neither field.
            switch(this.cbo_iActMode.SelectedIndex)
            {
                case 1:
                {
                    Model.objM[0].iActMode = interactionMode.ACTIVE;
                    Model.objM[0].iAct = true;

                    break;

                } // case 1:

                case 2:
                {
                    Model.objM[0].iActMode = interactionMode.PASSIVE; // case 2
                    Model.objM[0].iAct = true;

                    break;

                } // case 2

                case 0:
                {
                    Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
                    Model.objM[0].iAct = false;

                    break;

                } // case 0
            
            } // switch

            // The refresh re-selects the mode from the stored enum. A mode that was left unchanged
            // keeps the list in step with record 0.
            this.setupAllVariables();

        } // cbo_iActMode_SelectedIndexChanged()

        #endregion CLAE_DIALOG_FUNCTIONS

    } // class EditIactProperties

} // namespace sonar
