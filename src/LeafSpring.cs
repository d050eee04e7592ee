using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class LeafSpring : Form
    {
        /// <summary>
        /// Replaced at load by the model's unit system names, so the three-element array allocated
        /// here is not kept.
        /// </summary>
        private string[] unitsystem = new string[3];

        /// <summary>
        /// Index of the unit system the dialog shows and reads (0, 1 or 2, matching the cases in
        /// setupAllUnits). It is the target system for display and the source system for input
        /// conversion.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// End points and normal vector in model units; ext3D is a value type, so passing these to
        /// a method hands over copies.
        /// </summary>
        ext3D pt1, pt2, normVec;
        /// <summary>
        /// Geometry and material values in model units. Each Leave handler writes one of them, and
        /// btnOK_Click rereads them from the text boxes before building a new spring.
        /// </summary>
        double length, width, thickness, ro, Emodul, G;
        /// <summary>
        /// colorIdx follows combo_color through its change handler; C1_Idx and C2_Idx are combo
        /// indices later stored in the group property as iVar2 and iVar3.
        /// </summary>
        int colorIdx, nElem, C1_Idx, C2_Idx;
        interactionMode modeIdx;
        interactionMethod methodIdx;
        /// <summary>
        /// Static, so one value is shared by every instance of the dialog. Zero or less means
        /// create a new spring; a positive value is the index into Model.groupProp of the spring to
        /// edit.
        /// </summary>
        static int groupNr;

        public LeafSpring(int nr)
        {
            InitializeComponent();
            // Set before Load runs, since both LeafSpring_Load and btnOK_Click branch on it.
            groupNr = nr;
        }

        /// <summary>
        /// Order matters here: setupAllVariables fills the combo lists before any index is set from
        /// stored data. Setting cbo_UnitSystem.SelectedIndex at the end moves it off its initial
        /// -1, which fires cbo_UnitSystem_SelectedIndexChanged and redraws units and values in the
        /// preferred unit system. The earlier setupAllUnits and setupAllText calls use
        /// dlgUnitSystem's default of 0.
        /// </summary>
        private void LeafSpring_Load(object sender, EventArgs e)
        {
            unitsystem = Model.unitSystem_model_Text;
            setupAllUnits();
            setupAllVariables();
            setupAllText();
            if (groupNr > 0)    // change existing property
            {
                // When editing, geometry and elastic constants stay fixed; only density,
                // interaction constants, mode, method and colour remain editable.
                btn_TestSpring.Enabled = false;
                fld_x1.Enabled = false;
                fld_y1.Enabled = false;
                fld_z1.Enabled = false;
                fld_x2.Enabled = false;
                fld_y2.Enabled = false;
                fld_z2.Enabled = false;
                fld_normalVec_x.Enabled = false;
                fld_normalVec_y.Enabled = false;
                fld_normalVec_z.Enabled = false;
                fld_width.Enabled = false;
                fld_thickness.Enabled = false;
                fld_length.Enabled = false;
                fld_nElem.Enabled = false;
                fld_Emodul.Enabled = false;
                fld_Gmodul.Enabled = false;

                // Stored group values are in model units. The raw text written just below is
                // replaced by converted values once the unit system selection triggers
                // setupAllText.
                width = Model.groupProp[groupNr].dVar1;
                thickness = Model.groupProp[groupNr].dVar2;
                length = Model.groupProp[groupNr].dVar3;
                ro = Model.groupProp[groupNr].dVar4;
                Emodul = Model.groupProp[groupNr].dVar5;
                G = Model.groupProp[groupNr].dVar6;
                nElem = Model.groupProp[groupNr].iVar4;

                fld_nElem.Text = Model.groupProp[groupNr].iVar4.ToString();
                fld_width.Text = Model.groupProp[groupNr].dVar1.ToString();
                fld_thickness.Text = Model.groupProp[groupNr].dVar2.ToString();
                fld_length.Text = Model.groupProp[groupNr].dVar3.ToString();
                fld_density.Text = Model.groupProp[groupNr].dVar4.ToString();
                fld_Emodul.Text = Model.groupProp[groupNr].dVar5.ToString();
                fld_Gmodul.Text = Model.groupProp[groupNr].dVar6.ToString();
                // Position and normal vector are not kept in the group property, so they stay
                // blank; setupAllText skips them when groupNr is positive.
                fld_x1.Text = "";
                fld_y1.Text = "";
                fld_z1.Text = "";
                fld_x2.Text = "";
                fld_y2.Text = "";
                fld_z2.Text = "";
                fld_normalVec_x.Text = "";
                fld_normalVec_y.Text = "";
                fld_normalVec_z.Text = "";
                // Mode, method and colour come from the first microbe carrying this group's
                // number. If none matches, these fields keep their earlier values.
                for (int i=1; i<=Model.lastMicrobe; i++)
                {
                    if (Model.objM[i].objGroupNr > 0 && Model.objM[i].objGroupNr == Model.groupProp[groupNr].grpNr)
                    {
                        modeIdx = Model.objM[i].iActMode;
                        methodIdx = (interactionMethod)Model.objM[i].iActMethod;
                        colorIdx = Model.objM[i].colorIndex;
                        break;
                    }
                }
                // These indices must lie within the lists filled by setupAllVariables, otherwise
                // ComboBox throws ArgumentOutOfRangeException.
                combo_C1.SelectedIndex = Model.groupProp[groupNr].iVar2;
                combo_C2.SelectedIndex = Model.groupProp[groupNr].iVar3;
                combo_color.SelectedIndex = colorIdx;
                combo_iActMode.SelectedIndex = (int)modeIdx;
                combo_iActMethod.SelectedIndex = (int)methodIdx;
                btnOK.Text = "OK  change spring";
                dlgUnitSystem = Model.Pref_userUnitSystem;
                cbo_UnitSystem.SelectedIndex = dlgUnitSystem;
            }
            else
            {   // create a new property
                // For a new spring too, this assignment is what triggers the first display in the
                // preferred unit system.
                dlgUnitSystem = Model.Pref_userUnitSystem;
                cbo_UnitSystem.SelectedIndex = dlgUnitSystem;
            }
        }

        /// <summary>
        /// Fills every combo from the model's text tables and sets the defaults for a new spring.
        /// The SelectedIndex values 3, 3 and 21 need at least 4 constant texts and 22 colour texts.
        /// Setting combo_color also runs combo_color_SelectedIndexChanged, so colorIdx becomes 21.
        /// </summary>
        private void setupAllVariables()
        {
            int i;
            for (i = 0; i < Model.last_iActConstTextItem; i++)
            { combo_C1.Items.Add(Model.iActConst_Text[i]); }
            for (i = 0; i < Model.last_iActConstTextItem; i++)
            { combo_C2.Items.Add(Model.iActConst_Text[i]); }
            for (i = 0; i < Model.last_iActModeText; i++)
            { combo_iActMode.Items.Add(Model.iActMode_Text[i]); }
            for (i = 0; i < Model.last_iActMethodText; i++)
            { combo_iActMethod.Items.Add(Model.iActMethod_Text[i]); }
            for (i = 0; i < Model.lastStdColorTextItem; i++)
            { combo_color.Items.Add(Model.standardColor_Text[i]); }
            // Defaults put both points at the origin with the normal along +y. Length, width and
            // thickness are zero, so a new spring fails PlausibilitaetsTest until they are
            // entered.
            pt1.x = 0; pt1.y = 0; pt1.z = 0;
            pt2.x = 0; pt2.y = 0; pt2.z = 0;
            normVec.x = 0; normVec.y = 1; normVec.z = 0;
            length = 0;
            width = 0; thickness = 0; ro = 7.8; Emodul = 2.12; G = 0.8;
            combo_C1.SelectedIndex = 3;
            combo_C2.SelectedIndex = 3;
            combo_iActMode.SelectedIndex = (int)interactionMode.ACTIVE;
            combo_iActMethod.SelectedIndex = (int)interactionMethod.EP_10_90;
            combo_color.SelectedIndex = 21;
        }

        /// <summary>
        /// Changes only the unit captions; values are converted separately by setupAllText. An
        /// index other than 0, 1 or 2 leaves the captions as they were.
        /// </summary>
        private void setupAllUnits()
        {
            switch (dlgUnitSystem)
            {
                case 0:
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    txt_diam.Text = "[m]";
                    txt_density.Text = "[kg/m3]";
                    txt_Emodul.Text = "[N/m2]";
                    txt_Gmodul.Text = "[N/m2]";
                    break;
                case 1:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_diam.Text = "[cm]";
                    txt_density.Text = "[g/cm3]";
                    txt_Emodul.Text = "[g/cm µs2]";
                    txt_Gmodul.Text = "[g/cm µs2]";
                    break;
                case 2:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_diam.Text = "[cm]";
                    txt_density.Text = "[g/cm3]";
                    txt_Emodul.Text = "[g/cm s2]";
                    txt_Gmodul.Text = "[g/cm s2]";
                    break;
            }
        }

        /// <summary>
        /// Converts each stored model-unit value into dlgUnitSystem and writes it, rounded to
        /// float, into its text box. Three SystemFactor codes are used: one for all coordinates and
        /// dimensions, one for density and one shared by both moduli.
        /// </summary>
        private void setupAllText() // allways in model units
        {
            double fx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            if (groupNr <= 0)
            {
                // The normal vector components go through the same factor as the coordinates.
                fld_x1.Text = ( (float)(pt1.x * fx) ).ToString();
                fld_y1.Text = ( (float)(pt1.y * fx) ).ToString();
                fld_z1.Text = ( (float)(pt1.z * fx) ).ToString();
                fld_x2.Text = ( (float)(pt2.x * fx) ).ToString();
                fld_y2.Text = ((float)(pt2.y * fx)).ToString();
                fld_z2.Text = ((float)(pt2.z * fx)).ToString();
                fld_normalVec_x.Text = ((float)(normVec.x * fx)).ToString();
                fld_normalVec_y.Text = ((float)(normVec.y * fx)).ToString();
                fld_normalVec_z.Text = ((float)(normVec.z * fx)).ToString();
            }
            fld_width.Text = ((float)(width * fx)).ToString();
            fld_thickness.Text = ((float)(thickness * fx)).ToString();
            fld_length.Text =    ((float)(length * fx)).ToString();
            // The element count is a plain integer and is shown without conversion.
            fld_nElem.Text = nElem.ToString();
            fx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);
            fld_density.Text = ((float)(ro * fx)).ToString();
            fx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
            fld_Emodul.Text = ((float)(Emodul * fx)).ToString();
            fld_Gmodul.Text = ((float)(G * fx)).ToString();
        }

        /// <summary>
        /// Only the display is reconverted; stored values stay untouched, so switching systems back
        /// and forth does not accumulate rounding in the fields.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
            setupAllUnits();
            setupAllText();
        }
        
        /// <summary>
        /// Loads a fixed test spring in model units: a bar 10 long along +z from the origin, 0.5
        /// wide and 0.1 thick, in 20 elements. It uses the default material, constants, mode,
        /// method and colour, and setupAllText then shows the values converted.
        /// </summary>
        private void btn_TestSpring_Click(object sender, EventArgs e)
        {

            // Testspring setzen

            pt1.x = 0.0; pt1.y = 0.0; pt1.z = 0.0;
            pt2.x = 0.0; pt2.y = 0.0; pt2.z = 10.0;
            normVec.x = 0.0; normVec.y = 1.0; normVec.z = 0.0;
            nElem = 20;
            width = 0.5; thickness = 0.1; length = 10; ro = 7.8; Emodul = 2.12; G = 0.8;
            combo_C1.SelectedIndex = 3;
            combo_C2.SelectedIndex = 3;
            combo_iActMode.SelectedIndex = (int)interactionMode.ACTIVE;
            combo_iActMethod.SelectedIndex = (int)interactionMethod.EP_10_90;
            combo_color.SelectedIndex = 21;

            setupAllText();
        }

        /// <summary>
        /// For a new spring every value is first reset to zero and then reread from its text box. A
        /// field that does not parse therefore counts as 0, which for length, density, the moduli
        /// or nElem makes PlausibilitaetsTest fail. Typed text is converted from dlgUnitSystem into
        /// model units with the reverse of the factors setupAllText uses.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double f;
            int nr;
            double Ca = 0.0, Cb = 0.0;
            bool tmpflag;
            int m, a;
            if (groupNr <= 0)
            {
                // create a new spring
                pt1.x = 0; pt1.y = 0; pt1.z = 0; pt1.inUse = true;
                pt2.x = 0; pt2.y = 0; pt2.z = 0; pt2.inUse = true;
                nElem = 0;
                length = 0; width = 0; thickness = 0; ro = 0; Emodul = 0; G = 0;
                // copy fields to data
                if (Double.TryParse(fld_x1.Text, out f)) { pt1.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_y1.Text, out f)) { pt1.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_z1.Text, out f)) { pt1.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_x2.Text, out f)) { pt2.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_y2.Text, out f)) { pt2.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_z2.Text, out f)) { pt2.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_normalVec_x.Text, out f)) { normVec.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_normalVec_y.Text, out f)) { normVec.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_normalVec_z.Text, out f)) { normVec.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_width.Text, out f)) { width = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_thickness.Text, out f)) { thickness = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Double.TryParse(fld_length.Text, out f)) { length = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
                if (Int32.TryParse(fld_nElem.Text, out nr)) { nElem = nr; }
                if (Double.TryParse(fld_density.Text, out f)) { ro = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13); }
                if (Double.TryParse(fld_Emodul.Text, out f)) { Emodul = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); }
                if (Double.TryParse(fld_Gmodul.Text, out f)) { G = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); }
                // translate const from index
                m = combo_C1.SelectedIndex;
                // Maps the combo index to the linear constant Ca: index 1 gives 1.0, and each
                // following index divides by ten, so index 5 gives 1.0E-4. An index outside 0 to
                // 9, such as -1 with nothing selected, leaves Ca at 0.0.
                switch (m)
                {
                    case 0: Ca = 1.0E-2; break;
                    case 1: Ca = 1.0E+0; break;
                    case 2: Ca = 1.0E-1; break;
                    case 3: Ca = 1.0E-2; break;
                    case 4: Ca = 1.0E-3; break;
                    case 5: Ca = 1.0E-4; break;
                    case 6: Ca = 1.0E-5; break;
                    case 7: Ca = 1.0E-6; break;
                    case 8: Ca = 1.0E-7; break;
                    case 9: Ca = 1.0E-8; break;
                }
                // The same table gives the quadratic constant Cb from combo_C2.
                a = combo_C2.SelectedIndex;
                switch (a)
                {
                    case 0: Cb = 1.0E-2; break;
                    case 1: Cb = 1.0E+0; break;
                    case 2: Cb = 1.0E-1; break;
                    case 3: Cb = 1.0E-2; break;
                    case 4: Cb = 1.0E-3; break;
                    case 5: Cb = 1.0E-4; break;
                    case 6: Cb = 1.0E-5; break;
                    case 7: Cb = 1.0E-6; break;
                    case 8: Cb = 1.0E-7; break;
                    case 9: Cb = 1.0E-8; break;
                }
                // assign other parameters
                modeIdx = (interactionMode)combo_iActMode.SelectedIndex;
                methodIdx = (interactionMethod)combo_iActMethod.SelectedIndex;
                colorIdx = combo_color.SelectedIndex;
                C1_Idx = combo_C1.SelectedIndex;
                C2_Idx = combo_C2.SelectedIndex;

                // Besides validating, this overwrites length with the distance between pt1 and
                // pt2.
                tmpflag = PlausibilitaetsTest();

                if (tmpflag) //OK, create the connection link
                {
                    Model.FlushAllCopies();
                    // CreateFederElement appends each element to Model.objM and moves lastMicrobe
                    // onto it. The range from idx1 + 1 to idx2 is therefore exactly the new
                    // elements; for 20 elements and idx1 = 7 it is 8 to 27.
                    int idx1 = Model.lastMicrobe;
                    CreateLeafSpring(pt1, pt2, normVec, nElem, length, width, thickness, ro, Emodul, G, Ca, Cb);
                    int idx2 = Model.lastMicrobe;
                    for (int i = idx1 + 1; i <= idx2; i++)
                    {
                        // CreateFederElement gives every element colour index 3; this loop
                        // replaces it with the chosen colour and sets mode and method.
                        Model.objM[i].iActMode = modeIdx;
                        Model.objM[i].iActMethod = (int)methodIdx;
                        Model.objM[i].colorIndex = colorIdx;
                        Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
                    }
                    // store nElem & constant
                    Model.groupProp[Model.lastGroupProperty].iVar2 = C1_Idx;
                    Model.groupProp[Model.lastGroupProperty].iVar3 = C2_Idx;
                    Model.groupProp[Model.lastGroupProperty].iVar4 = nElem;
                    // The dialog closes before the tree refresh and undo record, which use only
                    // Model data and local values.
                    this.Close();
                    ObjectTool.treeView1_setupPhysSpringStructure();
                    // The undo entry covers the new range idx1 + 1 to idx2 and carries the last
                    // element's bPt and RT and the new group number.
                    Undo.NewEventLine(event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, idx1 + 1, idx2
                                    , Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt
                                    , Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT
                                    , 0.0, 0.0
                                    , 0, 0, Model.groupProp[Model.lastGroupProperty].grpNr
                                    , undo_Method.EVENT_RECORD_MULTI);
                }
                else    // show alert
                {
                    // Nothing is created; the dialog stays open so the input can be corrected.
                    string caption = "sonar";
                    MessageBoxButtons button1 = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                    MessageBox.Show(
                        "Input data doesn't conform with a valid leaf spring.\nConditions:\nL, N > 0 ;  d < b < L ;  n >= 2 ;  ro, E, G > 0",
                        caption, button1, icon);
                }
            } //end if ( groupNr = 0)
            else
            {
                // change the existing spring
                // copy fields to data
                if (Double.TryParse(fld_density.Text, out f)) { ro = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13); }
                // translate const from index
                m = combo_C1.SelectedIndex;
                // In edit mode only the density is reread from its box. If the text does not
                // parse, ro keeps the value loaded in LeafSpring_Load or set by fld_density_Leave.
                // The constant tables below are the same as in the create branch.
                switch (m)
                {
                    case 0: Ca = 1.0E-2; break;
                    case 1: Ca = 1.0E+0; break;
                    case 2: Ca = 1.0E-1; break;
                    case 3: Ca = 1.0E-2; break;
                    case 4: Ca = 1.0E-3; break;
                    case 5: Ca = 1.0E-4; break;
                    case 6: Ca = 1.0E-5; break;
                    case 7: Ca = 1.0E-6; break;
                    case 8: Ca = 1.0E-7; break;
                    case 9: Ca = 1.0E-8; break;
                }
                a = combo_C2.SelectedIndex;
                switch (a)
                {
                    case 0: Cb = 1.0E-2; break;
                    case 1: Cb = 1.0E+0; break;
                    case 2: Cb = 1.0E-1; break;
                    case 3: Cb = 1.0E-2; break;
                    case 4: Cb = 1.0E-3; break;
                    case 5: Cb = 1.0E-4; break;
                    case 6: Cb = 1.0E-5; break;
                    case 7: Cb = 1.0E-6; break;
                    case 8: Cb = 1.0E-7; break;
                    case 9: Cb = 1.0E-8; break;
                }
                // assign other parameters
                modeIdx = (interactionMode)combo_iActMode.SelectedIndex;
                methodIdx = (interactionMethod)combo_iActMethod.SelectedIndex;
                colorIdx = combo_color.SelectedIndex;
                C1_Idx = combo_C1.SelectedIndex;
                C2_Idx = combo_C2.SelectedIndex;

                // Density is the only value checked when editing, since geometry and moduli cannot
                // be changed here.
                tmpflag = true;
                if (ro <= 0.0) { tmpflag = false; }

                if (tmpflag) //OK, change the connection link
                {
                    // Every microbe whose group number equals the group's grpNr gets the new
                    // density, mode, method and colour. setMomentOfInertia is rerun after the
                    // density is written.
                    for (m = 1; m <= Model.lastMicrobe; m++)
                    {
                        if (Model.objM[m].objGroupNr == Model.groupProp[groupNr].grpNr)
                        {
                            Model.objM[m].ro = ro;
                            Model.objM[m].setMomentOfInertia();
                            Model.objM[m].iActMode = modeIdx;
                            Model.objM[m].iActMethod = (int)methodIdx;
                            Model.objM[m].colorIndex = colorIdx;
                            Model.objM[m].SetMicrobeColor_byColorIndex(colorIdx);
                            // The group property is written once per matching microbe, always with
                            // the same values.
                            Model.groupProp[groupNr].iVar2 = C1_Idx;
                            Model.groupProp[groupNr].iVar3 = C2_Idx;
                            Model.groupProp[groupNr].dVar4 = ro;
                        }
                    }
                    this.Close();
                }
                else    // show alert
                {
                    string caption = "sonar";
                    MessageBoxButtons button1 = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                    MessageBox.Show(
                        "Input data doesn't conform with a valid leaf spring.\nCondition: density > 0",
                        caption, button1, icon);
                }
            }
        }

        /// <summary>
        /// Evaluates every condition without returning early and reports false if any fails.
        /// Because it sets length from pt1 and pt2, a value typed in fld_length matters only
        /// through the pt2 it moved. The test spring (length 10, width 0.5, thickness 0.1, normal
        /// length 1, nElem 20) passes; width 0.1 with thickness 0.1 fails the width &lt;= thickness
        /// check.
        /// </summary>
        private bool PlausibilitaetsTest()
        {
            bool testflag = true;
            length = Model.calc3D.VectorLength(pt1, pt2);
            if (length <= 0.0) { testflag = false; }
            if (length < width) { testflag = false; }
            if (length < thickness) { testflag = false; }
            if (width <= thickness) { testflag = false; }
            double v1;
            ext3D v0;
            // The normal vector's length is measured as its distance from the origin, so a zero
            // vector is rejected.
            v0.x = 0.0; v0.y = 0.0; v0.z = 0.0; v0.inUse = true;
            v1 = Model.calc3D.VectorLength(v0, normVec);
            if (v1 <= 0.0) { testflag = false; }
            if (ro <= 0.0) { testflag = false; }
            if (Emodul <= 0.0) { testflag = false; }
            if (G <= 0.0) { testflag = false; }
            if (nElem < 2) { testflag = false; }
            return testflag;
        }

        private void btnCancel_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Builds the spring along +z from the origin. p1 and p2 are copies, so resetting them
        /// leaves the caller's points unchanged, and only their distance length1 is used. The
        /// spring is split into nElem equal cuboids, each added by CreateFederElement and tagged
        /// with a fresh group number, and every element after the first is linked to the one before
        /// it. A leaf spring group property is then created and filled. The OK path reaches this
        /// only after PlausibilitaetsTest has required nElem &gt;= 2.
        /// </summary>
        public static void CreateLeafSpring(ext3D p1, ext3D p2, ext3D nVector
                                    , int nElem, double length, double width, double thickness
                                    , double ro, double Emodul, double G, double C1, double C2)
        {
            bool tmpflag1 = false;
            // Each call takes the next group number, and every element of this spring is tagged
            // with it.
            Model.lastMicrobeGroupNr++;
            int i;
            double length1 = Model.calc3D.Distance_Point_Point(p1, p2);
            // Element length; for the test spring 10 / 20 = 0.5.
            double l0 = Math.Abs(length1 / nElem);
            p1.x = 0.0;
            p1.y = 0.0;
            p1.z = 0.0;
            p2.x = 0.0;
            p2.y = 0.0;
            p2.z = length1;
            for (i = 1; i <= nElem; i++)
            {
                ext3D pt1, pt2;
                // Element i runs from (i - 1) l0 to i l0 along z. With 20 elements of 0.5, element
                // 1 spans 0 to 0.5 and element 20 spans 9.5 to 10.
                pt1.x = p1.x + (i - 1) * (p2.x - p1.x) / nElem;
                pt1.y = p1.y + (i - 1) * (p2.y - p1.y) / nElem;
                pt1.z = p1.z + (i - 1) * (p2.z - p1.z) / nElem;
                pt1.inUse = true;

                pt2.x = p1.x + i * (p2.x - p1.x) / nElem;
                pt2.y = p1.y + i * (p2.y - p1.y) / nElem;
                pt2.z = p1.z + i * (p2.z - p1.z) / nElem;
                pt2.inUse = true;

                // k_const for unloaded element
                double S0 = width * thickness;
                double k0 = Emodul * S0 / l0;
                double Fmax0 = 0.1; 
                double dMax0 = 0;
                // Bending value E b d³ / (12 l0), the Iy of the dialog's formula times E over the
                // element length. For the test spring that is 2.12 * 0.5 * 0.001 / 6 ≈ 1.767E-4.
                double Iy0 = width * (double)(thickness* thickness* thickness) * Emodul / (12.0 * l0);

                // k0 and Fmax0 become kc and dc of the two normal links, and Iy0 becomes kc of the
                // bend link. tmpflag1 is false only for the first element, so the spring is not
                // linked to whatever microbe came before it.
                CreateFederElement(pt1, pt2, nVector
                              , width, thickness, ro, Emodul
                              , C1, C2,
                              k0, Iy0, Fmax0, dMax0,
                              tmpflag1);

                
                // lastMicrobe now indexes the element just created.
                Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
                tmpflag1 = true;
            }
            Model.UpdateAllViews();

            // Relies on CreateFederElement appending exactly one microbe per call, so the last
            // nElem microbes are this spring's elements.
            for (i = (Model.lastMicrobe - nElem + 1); i <= Model.lastMicrobe; i++)
            { Model.objM[i].hasGroupProperty = true; }

            // The following lines write to lastGroupProperty, so CreateNew must leave it on the
            // new entry. dVar1 to dVar6 hold width, thickness, length, density, E and G in model
            // units, the layout LeafSpring_Load reads back, and iVar1 holds nElem.
            Model.groupProp[0].CreateNew(Model.lastMicrobeGroupNr);
            Model.groupProp[Model.lastGroupProperty].grpType = groupType.GROUP_SPRING_LEAF;
            Model.groupProp[Model.lastGroupProperty].grpName = "leaf spring";
            Model.groupProp[Model.lastGroupProperty].dVar1 = width;
            Model.groupProp[Model.lastGroupProperty].dVar2 = thickness;
            Model.groupProp[Model.lastGroupProperty].dVar3 = length1;
            Model.groupProp[Model.lastGroupProperty].dVar4 = ro;
            Model.groupProp[Model.lastGroupProperty].dVar5 = Emodul;
            Model.groupProp[Model.lastGroupProperty].dVar6 = G;
            Model.groupProp[Model.lastGroupProperty].iVar1 = nElem;
            // The object tree is rebuilt only while the object tool is active.
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupObjectStructure();
                ObjectTool.treeView1_setupObjectGroupStructure();
            }

        }

        /// <summary>
        /// Appends one cuboid microbe from pta to ptb, with half sizes of half the width, half the
        /// thickness and half the segment length, and mass ro times its volume. Its inertia values
        /// are M (a² + b²) / 3 for each pair of half sizes. When connect is true it links the new
        /// microbe to the previous one: two normal links half a width to either side of pta and a
        /// bend link at pta. Each link is created only if the one before it succeeded. K1 and D1 go
        /// to the normal links, K2 to the bend link.
        /// </summary>
        public static void CreateFederElement(ext3D pta, ext3D ptb
                                    , ext3D nVector
                                    , double width, double thickness, double ro, double Emodul
                                    , double C1, double C2
                                    , double K1, double K2, double D1, double D2
                                    , bool connect)
        {
            Model.FlushAllCopies();
            // The pre-increment gives the new microbe the next id. lastMicrobe is then pointed at
            // it, and every following line and the link creation depend on that.
            Model.objM.Add(new Microbe(++Model.microbeID));
            bool tmpflag;
            Model.lastMicrobe = Model.objM.Count - 1;
            tmpflag = Model.objM[Model.lastMicrobe].setupNewCuboid();
            double sFx = 0.5 * width;
            double sFy = 0.5 * thickness;
            double sFz = 0.5 * Model.calc3D.Distance_Point_Point(pta, ptb);
            Model.objM[Model.lastMicrobe].setupCuboidGeometry_LeafSpring(pta, ptb, nVector, sFx, sFy, sFz);
            Model.objM[Model.lastMicrobe].ro = ro;
            Model.objM[Model.lastMicrobe].M = ro * Model.objM[Model.lastMicrobe].V;
            Model.objM[Model.lastMicrobe].c_iActLinear = C1;
            Model.objM[Model.lastMicrobe].c_iActQuad = C2;
            Model.objM[Model.lastMicrobe].Emodul = Emodul;
            Model.objM[Model.lastMicrobe].colorIndex = 3;
            Model.objM[Model.lastMicrobe].SetMicrobeColor_byColorIndex(Model.objM[Model.lastMicrobe].colorIndex);
            Model.objM[Model.lastMicrobe].sPt.x = 0.0;
            Model.objM[Model.lastMicrobe].sPt.y = 0.0;
            Model.objM[Model.lastMicrobe].sPt.z = 0.0;
            // For a test element with half sizes 0.25, 0.05 and 0.25, tta.x = M (0.0025 + 0.0625)
            // / 3 ≈ 0.0217 M.
            Model.objM[Model.lastMicrobe].tta.x = Model.objM[Model.lastMicrobe].M * ((sFy * sFy) + (sFz * sFz)) / 3.0;
            Model.objM[Model.lastMicrobe].tta.y = Model.objM[Model.lastMicrobe].M * ((sFx * sFx) + (sFz * sFz)) / 3.0;
            Model.objM[Model.lastMicrobe].tta.z = Model.objM[Model.lastMicrobe].M * ((sFx * sFx) + (sFy * sFy)) / 3.0;
            Model.objM[Model.lastMicrobe].tta_abs = 0.0;
            Model.objM[Model.lastMicrobe].tta_AutoCalc = true;
            Model.objM[Model.lastMicrobe].name = "cuboid element";
            Model.objM[Model.lastMicrobe].inUse = true;
            Model.objM[Model.lastMicrobe].primType = primitiveType.CUBOID;
            double v1x, v1y, v1z;
            ext3D v1, v2, v3;
            v1.x = 0.0; v1.y = 0.0; v1.z = 0.0; v1.inUse = true;
            v2.x = 0.0; v2.y = 0.0; v2.z = 0.0; v2.inUse = true;
            v3.x = 0.0; v3.y = 0.0; v3.z = 0.0; v3.inUse = true;
            // v3 is the normalized result of VektorProdukt on the segment pta to ptb and the
            // normal vector, with the zero point v1 passed along. v4 and v5 lie half a width from
            // pta on either side along v3.
            Model.calc3D.VektorProdukt(pta, ptb, v1, nVector, ref v2);
            Model.calc3D.VektorNormalized_vn2vn(v2, ref v3);
            v1x = 0.5 * width * v3.x;
            v1y = 0.5 * width * v3.y;
            v1z = 0.5 * width * v3.z;
            ext3D v4; v4.x = pta.x + v1x; v4.y = pta.y + v1y; v4.z = pta.z + v1z;
            ext3D v5; v5.x = pta.x - v1x; v5.y = pta.y - v1y; v5.z = pta.z - v1z;
            if (connect)
            {
                // Joins the new microbe (lastMicrobe) to the previous one (lastMicrobe - 1); the
                // resulting link is read back at lastLink.
                tmpflag = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL,
                                                                 objectClass.OBJECT, objectClass.OBJECT,
                                                                 Model.lastMicrobe, Model.lastMicrobe - 1,
                                                                 v4.x, v4.y, v4.z);
                if (tmpflag)
                {
                    Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_LEAF;
                    Model.objK[Model.lastLink].fct = linkFunction.NNB_N1;
                    Model.objK[Model.lastLink].kc = K1;
                    Model.objK[Model.lastLink].dc = D1;
                }
                if (tmpflag)
                {
                    tmpflag = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL,
                                                                 objectClass.OBJECT, objectClass.OBJECT,
                                                                 Model.lastMicrobe, Model.lastMicrobe - 1,
                                                                 v5.x, v5.y, v5.z);
                    if (tmpflag)
                    {
                        Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_LEAF;
                        Model.objK[Model.lastLink].fct = linkFunction.NNB_N2;
                        Model.objK[Model.lastLink].kc = K1;
                        Model.objK[Model.lastLink].dc = D1;
                    }
                }
                if (tmpflag)
                {
                    // The bend link sits at the shared end point pta and carries the bending value
                    // K2 instead of the axial stiffness.
                    tmpflag = Model.objK[0].CreateNew_FromParameters(linkType.BEND,
                                                                 objectClass.OBJECT, objectClass.OBJECT,
                                                                 Model.lastMicrobe, Model.lastMicrobe - 1,
                                                                 pta.x, pta.y, pta.z);
                    if (tmpflag)
                    {
                        Model.objK[Model.lastLink].utilization = linkUtilization.SPRING_LEAF;
                        Model.objK[Model.lastLink].fct = linkFunction.NNB_B;
                        Model.objK[Model.lastLink].kc = K2;
                    }
                }
            }
            if (ObjectTool.Active) { ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name); }
        }

        /// <summary>
        /// Owner-draw handler that paints a colour swatch at the left of the row and the colour
        /// name to its right. Entry 1 is read from the colour components of objM[0]; the others are
        /// fixed. For a 15 pixel high row the swatch is 14 wide and 11 tall, offset 1 right and 2
        /// down, and the text starts one row height in. lastStdColorTextItem must not exceed the 27
        /// table entries, and an item outside that range, including index -1, gets only its
        /// background.
        /// </summary>
        private void combo_color_DrawItem(object sender, DrawItemEventArgs e)
        {
            Color[] colorRGB = new Color[27];
            colorRGB[0] = Color.FromArgb(255, 255, 255, 255);
            colorRGB[1] = Color.FromArgb(255, Model.objM[0].cRed, Model.objM[0].cGreen, Model.objM[0].cBlue); // user defined
            colorRGB[2] = Color.FromArgb(255, 187, 187, 187);
            colorRGB[3] = Color.FromArgb(255, 222, 222, 222);
            colorRGB[4] = Color.FromArgb(255, 255, 153, 102);
            colorRGB[5] = Color.FromArgb(255, 255, 204, 102);
            colorRGB[6] = Color.FromArgb(255, 255, 204, 153);
            colorRGB[7] = Color.FromArgb(255, 255, 255, 204);
            colorRGB[8] = Color.FromArgb(255, 204, 153, 102);
            colorRGB[9] = Color.FromArgb(255, 204, 255, 255);
            colorRGB[10] = Color.FromArgb(255, 255, 0, 0);
            colorRGB[11] = Color.FromArgb(255, 153, 51, 204);
            colorRGB[12] = Color.FromArgb(255, 0, 102, 255);
            colorRGB[13] = Color.FromArgb(255, 0, 204, 255);
            colorRGB[14] = Color.FromArgb(255, 0, 255, 0);
            colorRGB[15] = Color.FromArgb(255, 255, 255, 0);
            colorRGB[16] = Color.FromArgb(255, 255, 153, 204);
            colorRGB[17] = Color.FromArgb(255, 153, 51, 0);
            colorRGB[18] = Color.FromArgb(255, 255, 255, 255);
            colorRGB[19] = Color.FromArgb(255, 239, 239, 239);
            colorRGB[20] = Color.FromArgb(255, 222, 222, 222);
            colorRGB[21] = Color.FromArgb(255, 188, 188, 188);
            colorRGB[22] = Color.FromArgb(255, 154, 154, 154);
            colorRGB[23] = Color.FromArgb(255, 119, 119, 119);
            colorRGB[24] = Color.FromArgb(255, 85, 85, 85);
            colorRGB[25] = Color.FromArgb(255, 0, 0, 0);
            colorRGB[26] = Color.FromArgb(255, 255, 255, 255);
            Brush textbrush = new SolidBrush(e.ForeColor);
            Graphics g = e.Graphics;
            e.DrawBackground();
            if ((e.Index >= 0) && (e.Index < Model.lastStdColorTextItem))
            {
                g.FillRectangle(new SolidBrush(colorRGB[e.Index]), e.Bounds.X + 1, e.Bounds.Y + 2, (e.Bounds.Height) - 1, (e.Bounds.Height) - 4);
                g.DrawString(Model.standardColor_Text[e.Index], e.Font, textbrush, e.Bounds.X + e.Bounds.Height, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Converts the typed value into model units, recomputes length as the distance between the
        /// points, then redraws every field so the length box shows the new distance. If the text
        /// does not parse, pt1.x is unchanged and the redraw restores the old value in the box.
        /// </summary>
        private void fld_x1_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_x1.Text, out f)) { pt1.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// Same as fld_x1_Leave, for the y coordinate of point 1.
        /// </summary>
        private void fld_y1_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_y1.Text, out f)) { pt1.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// Same as fld_x1_Leave, for the z coordinate of point 1.
        /// </summary>
        private void fld_z1_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_z1.Text, out f)) { pt1.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); } 
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// Same as fld_x1_Leave, for the x coordinate of point 2.
        /// </summary>
        private void fld_x2_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_x2.Text, out f)) { pt2.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// Same as fld_x1_Leave, for the y coordinate of point 2.
        /// </summary>
        private void fld_y2_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_y2.Text, out f)) { pt2.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// With a factor of 1 and pt1 at the origin, typing 4 here sets pt2.z to 4 and length to 4,
        /// and the length box then shows 4.
        /// </summary>
        private void fld_z2_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_z2.Text, out f)) { pt2.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            length = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            setupAllText();
        }

        /// <summary>
        /// Normal vector components are stored without a redraw; later only their length is
        /// checked, and it must be nonzero.
        /// </summary>
        private void fld_normalVec_x_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_normalVec_x.Text, out f)) {normVec.x = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);}
        }

        private void fld_normalVec_y_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_normalVec_y.Text, out f)) { normVec.y = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
        }

        private void fld_normalVec_z_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_normalVec_z.Text, out f)) { normVec.z = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
        }

        /// <summary>
        /// Width and thickness are stored without a redraw; PlausibilitaetsTest later needs
        /// thickness &lt; width &lt;= length.
        /// </summary>
        private void fld_width_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_width.Text, out f)) { width = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
        }

        private void fld_thickness_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_thickness.Text, out f)) { thickness = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
        }

        /// <summary>
        /// Moves pt2 along the line from pt1 so that their distance equals the typed length,
        /// keeping pt1 and the direction. With pt1 at the origin and pt2 at (0,0,10), typing 5
        /// gives v2 = 0.5 and pt2 = (0,0,5). If the points coincide there is no direction, so pt2
        /// stays put, and PlausibilitaetsTest later sets length back to 0.
        /// </summary>
        private void fld_length_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_length.Text, out f)) { length = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3); }
            double v1, v2;
            v1 = Math.Sqrt((pt2.x - pt1.x) * (pt2.x - pt1.x) + (pt2.y - pt1.y) * (pt2.y - pt1.y) + (pt2.z - pt1.z) * (pt2.z - pt1.z));
            if (v1 > 0.0)
            {
                v2 = length / v1;
                pt2.x = pt1.x + (v2 * (pt2.x - pt1.x));
                pt2.y = pt1.y + (v2 * (pt2.y - pt1.y));
                pt2.z = pt1.z + (v2 * (pt2.z - pt1.z));
            }
            setupAllText();
        }

        /// <summary>
        /// Text that is not an integer leaves nElem unchanged; it is not redrawn.
        /// </summary>
        private void fld_nElem_Leave(object sender, EventArgs e)
        {
            int i;
            if (Int32.TryParse(fld_nElem.Text, out i)) { nElem = i; }
        }

        /// <summary>
        /// Uses the same density conversion code that setupAllText uses for display.
        /// </summary>
        private void fld_density_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_density.Text, out f)) { ro = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13); }
        }

        /// <summary>
        /// E and G share one conversion code, so both boxes are in the same unit.
        /// </summary>
        private void fld_Emodul_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_Emodul.Text, out f)) { Emodul = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); }
        }

        private void fld_Gmodul_Leave(object sender, EventArgs e)
        {
            double f;
            if (Double.TryParse(fld_Gmodul.Text, out f)) { G = f * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); }
        }

        /// <summary>
        /// Keeps colorIdx in step with the combo, including selections made by code in
        /// setupAllVariables and LeafSpring_Load.
        /// </summary>
        private void combo_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            colorIdx = combo_color.SelectedIndex;
        }

    }
}
