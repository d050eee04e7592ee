/*
 * Edits point curves of up to 64 x/y points that are kept in the shared Model.ptCurve list, and
 * the same class also serves as the record type stored in that list. Model.ptCurve[0] is the
 * working copy: putDataIntoZeroRecord copies a stored curve into it, the field, combo and point
 * handlers edit only record 0, and getDataFromZeroRecord writes it back to the numbered record on
 * OK or when the user agrees to save before New or navigation. Values are held in Model.calcSystem
 * units. Display paths multiply by SystemFactor with the calc system passed first, and input paths
 * use the factor with the two systems swapped. The text list theLines and the graph in pictureBox1
 * are both rebuilt from record 0, and initComplete holds back list output until the Load sequence
 * has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
    /// <summary>
    /// A PointCurve instance is both the editing dialog and, through its public fields, one curve
    /// record in Model.ptCurve; records are created with new PointCurve() and then filled through
    /// those fields.
    /// </summary>
    public class PointCurve : System.Windows.Forms.Form
    {
        /// <summary>
        /// Capacity of the curve list as checked by btn_New_Click: record 0 is the working copy, so
        /// at most maxCurve - 1 = 15 numbered curves can be created.
        /// </summary>
        public const int maxCurve = 16;
        /// <summary>
        /// Points per curve, indexed 0..63, so a full curve has lastPoint 63 and btn_NewPoint_Click
        /// beeps instead of adding.
        /// </summary>
        public const int maxCurvePoint = 64;

        /// <summary>
        /// Object number the curve refers to; fld_oNr_Leave validates it against Model.objM, and
        /// setupDlgItems uses it to look up the group and supergroup numbers.
        /// </summary>
        public int refObj;
        /// <summary>
        /// Target level set by the radio handlers: 1 object, 2 group, 3 supergroup; setupDlgItems
        /// treats any value up to 1 as object.
        /// </summary>
        public int apply;
        /// <summary>
        /// Indexes into the cbo_varX and cbo_varY item lists filled in setupCombos; they also
        /// choose the unit factor and the header labels.
        /// </summary>
        public int xVarIdx, yVarIdx;
        /// <summary>
        /// Fixed-length point storage; only entries 0..lastPoint count as part of the curve.
        /// </summary>
        public ext2D[] pt = new ext2D[maxCurvePoint];
        /// <summary>
        /// Index of the last valid point, or -1 for an empty curve; the list, graph and amplitude
        /// loops run up to it inclusively.
        /// </summary>
        public int lastPoint;
        public string name = "";
        /// <summary>
        /// Left and right x limits of the window shown in the graph, in calc-system units; new
        /// curves start at 0 and 1000000.
        /// </summary>
        public double range_L, range_R;
        /// <summary>
        /// Direction of action. The edit fields store raw components in record 0, and the vector is
        /// divided by its length whenever it is copied between records.
        /// </summary>
        public ext3D direction = new ext3D();
        /// <summary>
        /// Matrix copied into record 0 when a curve is loaded, and reset when the dialog opens
        /// without a curve.
        /// </summary>
        public Matrix3D refPosition = new Matrix3D();
        /// <summary>
        /// inUse marks a record as allocated and is counted by countUnused; activated follows the
        /// checkbox.
        /// </summary>
        public bool inUse, activated, selected;
        /// <summary>
        /// 1 repeats the curve periodically and 0 stops, matching radio_repeat and radio_stop.
        /// </summary>
        public int mode;

        /// <summary>
        /// Number of the stored curve being edited, 0 when there is none. It is static, so every
        /// instance shares it, and each new PointCurve() built as a record resets it to 0.
        /// </summary>
        private static int pointCurveNr;
        /// <summary>
        /// Index of the unit system chosen in cbo_unitSystem; it selects the display factors and
        /// header units but never changes stored values.
        /// </summary>
        private int dlgUnitSystem;
        /// <summary>
        /// Display names of the three unit systems; setupCombos replaces this array with
        /// Model.unitSystem_model_Text.
        /// </summary>
        private string[] unitsystem = new string[3];
        /// <summary>
        /// The point being edited, in calc-system units. It is set by fld_px_Leave/fld_py_Leave or
        /// by clicking a list row, and it is appended or written by the point buttons.
        /// </summary>
        private double xp, yp;
        /// <summary>
        /// One preformatted list row per point slot; all 64 start as empty strings rather than null
        /// entries.
        /// </summary>
        private string[] theLines = Array.ConvertAll(new string[maxCurvePoint], s => "");
        /// <summary>
        /// False until the Load sequence sets it; setupListData and WriteList do nothing before
        /// then.
        /// </summary>
        private bool initComplete;
        /// <summary>
        /// Set by edits and cleared after loading; while it is set, the navigation buttons ask
        /// whether to save.
        /// </summary>
        private bool saveFlag;
        /// <summary>
        /// True when the dialog is creating a curve; activateDlgItems then shows the empty,
        /// disabled state instead of loading a record.
        /// </summary>
        private bool newPointCurve;

        /// <summary>
        /// Opens the dialog for a new curve. The shared curve number is cleared, so Load shows the
        /// disabled state until New is clicked.
        /// </summary>
        public PointCurve()
        {
            InitializeComponent();
            pointCurveNr = 0;
            newPointCurve = true;
        }

        /// <summary>
        /// Opens the dialog on stored curve cNr, with New disabled so that editing starts on that
        /// curve.
        /// </summary>
        public PointCurve(int cNr)
        {
            InitializeComponent();
            pointCurveNr = cNr;
            btn_New.Enabled = false;
            newPointCurve = false;
        }

        private void PointCurve_Load(object sender, EventArgs e)
        {
            // setupCombos comes first because the later steps read combo indexes, and setting
            // SelectedIndex on the unit combo raises its handler.
            setupCombos();
            activateDlgItems();
            setupFields();
            // This first call returns at once because initComplete is still false; only the call
            // after the flag is set builds the rows.
            setupListData();
            initComplete = true;
            setupListData();
            WriteList();
            // Cleared last because setting the combo indexes in setupDlgItems raises the variable
            // handlers, and those set saveFlag.
            saveFlag = false;
        }

        /// <summary>
        /// Loads the stored curve into record 0 and fills the controls. For a new or unset curve it
        /// instead disables the controls and empties record 0, so the list and graph show nothing.
        /// </summary>
        private void activateDlgItems()
        {
            int oNr = Model.selectedObj;
            xp = yp = 0;
            int curveNr = pointCurveNr;
            if (curveNr > 0 && !newPointCurve)
            {
                putDataIntoZeroRecord(curveNr);
                setupDlgItems(curveNr);
            }
            else
            {
                setupNoData();
                // A lastPoint of -1 makes setupListData, the graph and the amplitude calculation
                // treat record 0 as empty.
                Model.ptCurve[0].lastPoint = -1;
                Model.ptCurve[0].name = "";
                Model.ptCurve[0].refPosition.Reset();
            }
        }

        /// <summary>
        /// Copies stored record curveNr into working record 0, including all 64 point slots, so the
        /// edit handlers do not touch the stored curve until getDataFromZeroRecord writes it back.
        /// </summary>
        private void putDataIntoZeroRecord(int curveNr)
        {
            double laenge;
            int i;
            // p0 is the origin passed to VectorLength together with the direction.
            ext3D p0 = new ext3D();
            p0.x = p0.y = p0.z = 0.0;
            p0.inUse = true;
            Model.ptCurve[0].refObj = Model.ptCurve[curveNr].refObj;
            Model.ptCurve[0].apply = Model.ptCurve[curveNr].apply;
            Model.ptCurve[0].xVarIdx = Model.ptCurve[curveNr].xVarIdx;
            Model.ptCurve[0].yVarIdx = Model.ptCurve[curveNr].yVarIdx;
            for (i = 0; i < maxCurvePoint; i++)
            {
                Model.ptCurve[0].pt[i].x = Model.ptCurve[curveNr].pt[i].x;
                Model.ptCurve[0].pt[i].y = Model.ptCurve[curveNr].pt[i].y;
            }
            Model.ptCurve[0].lastPoint = Model.ptCurve[curveNr].lastPoint;
            Model.ptCurve[0].name = Model.ptCurve[curveNr].name;
            // Each direction component is divided by the value VectorLength returns for the origin
            // and the stored direction, so record 0 receives the rescaled vector.
            laenge = Model.calc3D.VectorLength(p0, Model.ptCurve[curveNr].direction);
            Model.ptCurve[0].direction.x = Model.ptCurve[curveNr].direction.x / laenge;
            Model.ptCurve[0].direction.y = Model.ptCurve[curveNr].direction.y / laenge;
            Model.ptCurve[0].direction.z = Model.ptCurve[curveNr].direction.z / laenge;
            Model.ptCurve[0].range_L = Model.ptCurve[curveNr].range_L;
            Model.ptCurve[0].range_R = Model.ptCurve[curveNr].range_R;
            Model.ptCurve[0].inUse = Model.ptCurve[curveNr].inUse;
            Model.ptCurve[0].activated = Model.ptCurve[curveNr].activated;
            Model.ptCurve[0].selected = Model.ptCurve[curveNr].selected;
            Model.ptCurve[0].mode = Model.ptCurve[curveNr].mode;
            Model.ptCurve[0].refPosition.CopyCoeffFrom(Model.ptCurve[curveNr].refPosition);
        }

        /// <summary>
        /// Writes record 0 back into record curveNr. OK, New's save prompt and the navigation
        /// prompts call it, each with the number of the curve being saved or left.
        /// </summary>
        private void getDataFromZeroRecord(int curveNr)
        {
            int i;
            double laenge;
            ext3D p0 = new ext3D();
            p0.x = p0.y = p0.z = 0.0;
            p0.inUse = true;

            // The stop and repeat radios have no event handlers, so their state is read only here
            // and written into record 0 before the copy.
            if (radio_repeat.Checked == true)
            {
                Model.ptCurve[0].mode = 1;
            }
            else
            {
                Model.ptCurve[0].mode = 0;
            }

            Model.ptCurve[curveNr].refObj = Model.ptCurve[0].refObj;
            Model.ptCurve[curveNr].apply = Model.ptCurve[0].apply;
            Model.ptCurve[curveNr].xVarIdx = Model.ptCurve[0].xVarIdx;
            Model.ptCurve[curveNr].yVarIdx = Model.ptCurve[0].yVarIdx;
            for (i = 0; i < maxCurvePoint; i++)
            {
                Model.ptCurve[curveNr].pt[i].x = Model.ptCurve[0].pt[i].x;
                Model.ptCurve[curveNr].pt[i].y = Model.ptCurve[0].pt[i].y;
            }
            Model.ptCurve[curveNr].lastPoint = Model.ptCurve[0].lastPoint;
            Model.ptCurve[curveNr].name = Model.ptCurve[0].name;
            // Direction components typed into the vector fields are stored raw in record 0 and are
            // divided by the vector length here.
            laenge = Model.calc3D.VectorLength(p0, Model.ptCurve[0].direction);
            Model.ptCurve[curveNr].direction.x = Model.ptCurve[0].direction.x / laenge;
            Model.ptCurve[curveNr].direction.y = Model.ptCurve[0].direction.y / laenge;
            Model.ptCurve[curveNr].direction.z = Model.ptCurve[0].direction.z / laenge;
            Model.ptCurve[curveNr].range_L = Model.ptCurve[0].range_L;
            Model.ptCurve[curveNr].range_R = Model.ptCurve[0].range_R;
            Model.ptCurve[curveNr].inUse = Model.ptCurve[0].inUse;
            Model.ptCurve[curveNr].activated = Model.ptCurve[0].activated;
            Model.ptCurve[curveNr].selected = Model.ptCurve[0].selected;
            Model.ptCurve[curveNr].mode = Model.ptCurve[0].mode;
        }

        /// <summary>
        /// Enables the editing controls and fills them from record cNr. The name and the range
        /// factor come from record 0 instead; when cNr is 0, as after New, both sources are the
        /// working copy.
        /// </summary>
        private void setupDlgItems(int cNr)
        {
            int i;
            int oNr = Model.ptCurve[cNr].refObj;
            int gNr = Model.objM[oNr].objGroupNr;
            int sNr = Model.objM[oNr].objGroupNr_S1;
            double factor = 1.0;

            fld_name.Enabled = true;
            fld_range1.Enabled = true;
            fld_range2.Enabled = true;
            fld_vecX.Enabled = true;
            fld_vecY.Enabled = true;
            fld_vecZ.Enabled = true;
            fld_px.Enabled = true;
            fld_py.Enabled = true;
            fld_pList.Enabled = true;
            cbo_varX.Enabled = true;
            cbo_varY.Enabled = true;
            cbo_unitSystem.Enabled = true;
            radio_obj.Enabled = true;
            radio_group.Enabled = false;
            radio_supergroup.Enabled = false;
            // The group and supergroup targets are offered only when the referenced object has a
            // group or supergroup number above 0.
            if (gNr > 0)
            {
                radio_group.Enabled = true;
            }
            if (sNr > 0)
            {
                radio_supergroup.Enabled = true;
            }
            checkBox_activated.Enabled = true;
            btn_prev.Enabled = true;
            btn_next.Enabled = true;
            btn_first.Enabled = true;
            btn_last.Enabled = true;
            btn_NewPoint.Enabled = true;
            btn_replacePoint.Enabled = true;
            btn_DeletePoint.Enabled = true;
            btn_OK.Enabled = true;
            // With cNr 0, a curve just started by New, the navigation buttons are disabled.
            if (cNr <= 0)
            {
                btn_first.Enabled = false;
                btn_prev.Enabled = false;
                btn_next.Enabled = false;
                btn_last.Enabled = false;
            }
            fld_name.Text = Model.ptCurve[0].name;
            fld_oNr.Text = oNr.ToString();
            fld_gNr.Text = gNr.ToString();
            fld_sNr.Text = sNr.ToString();
            fld_curveNr.Text = pointCurveNr.ToString();
            checkBox_activated.Checked = Model.ptCurve[cNr].activated;
            // Any apply value up to 1 selects the object radio; values above 3 leave all three
            // radios unchanged.
            if (Model.ptCurve[cNr].apply <= 1)
            {
                radio_obj.Checked = true;
            }
            else if (Model.ptCurve[cNr].apply == 2)
            {
                radio_group.Checked = true;
            }
            else if (Model.ptCurve[cNr].apply == 3)
            {
                radio_supergroup.Checked = true;
            }
            fld_vecX.Text = Model.ptCurve[cNr].direction.x.ToString();
            fld_vecY.Text = Model.ptCurve[cNr].direction.y.ToString();
            fld_vecZ.Text = Model.ptCurve[cNr].direction.z.ToString();
            // The point field shows the one-based number of the last point, or "no data" when
            // lastPoint is -1; for example, lastPoint 4 shows 5.
            i = Model.ptCurve[cNr].lastPoint;
            if (i < 0)
            {
                fld_pNr.Text = "no data";
            }
            else
            {
                fld_pNr.Text = (i + 1).ToString();
            }
            fld_px.Text = "0";
            fld_py.Text = "0";
            // Setting these indexes raises the SelectedIndexChanged handlers when the index
            // changes; the handlers copy the index into record 0 and set saveFlag.
            cbo_varX.SelectedIndex = Model.ptCurve[cNr].xVarIdx;
            cbo_varY.SelectedIndex = Model.ptCurve[cNr].yVarIdx;
            fld_pList.Text = "";
            // Displayed range values are the stored values times this factor, with the calc system
            // passed first; the default 1.0 stays for indexes outside 0..3.
            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 22);
                    break;
                case 1:
                case 2:
                case 3:
                    factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
                    break;
            }
            fld_range1.Text = (factor * Model.ptCurve[cNr].range_L).ToString();
            fld_range2.Text = (factor * Model.ptCurve[cNr].range_R).ToString();
            radio_repeat.Enabled = true;
            radio_stop.Enabled = true;
            if (Model.ptCurve[cNr].mode == 1)
            {
                radio_repeat.Checked = true;
            }
            else
            {
                radio_stop.Checked = true;
            }
        }

        /// <summary>
        /// Disables every input except New and Cancel and moves focus to New; used when no stored
        /// curve is being edited.
        /// </summary>
        private void setupNoData()
        {
            fld_name.Enabled = false;
            fld_oNr.Enabled = false;
            fld_gNr.Enabled = false;
            fld_sNr.Enabled = false;
            fld_curveNr.Enabled = false;
            fld_range1.Enabled = false;
            fld_range2.Enabled = false;
            fld_vecX.Enabled = false;
            fld_vecY.Enabled = false;
            fld_vecZ.Enabled = false;
            fld_pNr.Enabled = false;
            fld_px.Enabled = false;
            fld_py.Enabled = false;
            fld_pList.Enabled = false;
            cbo_varX.Enabled = false;
            cbo_varY.Enabled = false;
            cbo_unitSystem.Enabled = false;
            radio_obj.Enabled = false;
            radio_group.Enabled = false;
            radio_supergroup.Enabled = false;
            checkBox_activated.Enabled = false;
            radio_repeat.Enabled = false;
            radio_stop.Enabled = false;
            btn_prev.Enabled = false;
            btn_next.Enabled = false;
            btn_first.Enabled = false;
            btn_last.Enabled = false;
            btn_NewPoint.Enabled = false;
            btn_replacePoint.Enabled = false;
            btn_DeletePoint.Enabled = false;
            btn_OK.Enabled = false;
            btn_New.Focus();
        }

        /// <summary>
        /// Fills the combos. The item order defines what each index means everywhere else: for x, 0
        /// is Time and 1 to 3 are Position.x/y/z; for y, 0 is Force through 5 Angle.
        /// </summary>
        private void setupCombos()
        {
            unitsystem = Model.unitSystem_model_Text;
            cbo_unitSystem.Items.Add(unitsystem[0]);
            cbo_unitSystem.Items.Add(unitsystem[1]);
            cbo_unitSystem.Items.Add(unitsystem[2]);
            // Setting the unit combo raises cbo_UnitSystem_SelectedIndexChanged, which rewrites
            // the header and fields; its list step is skipped because initComplete is still false.
            dlgUnitSystem = Model.Pref_userUnitSystem;
            cbo_unitSystem.SelectedIndex = dlgUnitSystem;

            cbo_varX.Items.Add("Time");
            cbo_varX.Items.Add("Position.x");
            cbo_varX.Items.Add("Position.y");
            cbo_varX.Items.Add("Position.z");
            cbo_varY.Items.Add("Force");
            cbo_varY.Items.Add("Acceleration");
            cbo_varY.Items.Add("Velocity");
            cbo_varY.Items.Add("Moment of Force");
            cbo_varY.Items.Add("Angular Velocity");
            cbo_varY.Items.Add("Angle");
        }

        /// <summary>
        /// Shows xp, yp and the range limits converted to the dialog unit system. The x factor
        /// serves both the point x and the range, since the range is measured along the x variable.
        /// </summary>
        private void setupFields()
        {
            double factorx, factory;
            // Both factors default to 0, so an index outside the switches shows 0 in the fields.
            factorx = factory = 0;

            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    factorx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 22);
                    break;
                case 1:
                case 2:
                case 3:
                    factorx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
                    break;
            }

            // The choice of y factor per index must match the ones in setupListData and
            // fld_py_Leave, or shown and typed values would be scaled differently.
            switch (Model.ptCurve[0].yVarIdx)
            {
                case 0:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
                    break;
                case 1:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 1);
                    break;
                case 2:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
                    break;
                case 3:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 4);
                    break;
                case 4:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
                    break;
                case 5:
                    factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 7);
                    break;
            }
            fld_px.Text = (factorx * xp).ToString();
            fld_py.Text = (factory * yp).ToString();
            fld_range1.Text = (factorx * Model.ptCurve[0].range_L).ToString();
            fld_range2.Text = (factorx * Model.ptCurve[0].range_R).ToString();
        }

        /// <summary>
        /// Rebuilds theLines from record 0 in dialog units and pushes them to the list; it does
        /// nothing before initComplete or when record 0 has no points.
        /// </summary>
        private void setupListData()
        {
            if (initComplete && Model.ptCurve[0].lastPoint >= 0)
            {
                int i, k;
                string zl, zx, zy;
                // Fourteen spaces used as padding: each field is padded and then cut, giving fixed
                // columns of 6, 14 and 14 characters.
                string frmt = "              ";
                zl = zx = zy = "";
                double factorx = 0.0, factory = 0.0;

                switch (Model.ptCurve[0].xVarIdx)
                {
                    case 0:
                        factorx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 22);
                        break;
                    case 1:
                    case 2:
                    case 3:
                        factorx = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
                        break;
                }

                switch (Model.ptCurve[0].yVarIdx)
                {
                    case 0:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
                        break;
                    case 1:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 1);
                        break;
                    case 2:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
                        break;
                    case 3:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 4);
                        break;
                    case 4:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
                        break;
                    case 5:
                        factory = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 7);
                        break;
                }
                int n = Model.ptCurve[0].lastPoint;
                if (n >= 0)
                {
                    for (i = 0; i <= n; i++)
                    {
                        // Example: point index 2 with x factor 1 and x 0.5 gives "3" padded to 6
                        // characters, followed by "0.5" padded to 14. Longer numbers are cut to
                        // 14, and the float cast shortens the digit count.
                        zl = (i + 1).ToString() + frmt;
                        zl = zl.Substring(0, 6);
                        zx = ((float)(factorx * Model.ptCurve[0].pt[i].x)).ToString() + frmt;
                        zx = zx.Substring(0, 14);
                        zy = ((float)(factory * Model.ptCurve[0].pt[i].y)).ToString() + frmt;
                        zy = zy.Substring(0, 14);
                        theLines[i] = zl + zx + zy;
                    }
                    // Unused slots get a NUL row, so rows left over from a longer previous curve
                    // are overwritten.
                    for (k = n + 1; k < maxCurvePoint; k++)
                    {
                        theLines[k] = "\0";
                    }
                    WriteList();
                    // Invalidate(true) also repaints child controls, so the graph is redrawn with
                    // the new points.
                    this.Invalidate(true);
                }
            }
        }

        /// <summary>
        /// Starts a new curve in record 0 after optionally saving the one in progress: Yes saves
        /// it, No discards it, and Cancel keeps editing. With no stored curve open, it proceeds
        /// directly.
        /// </summary>
        private void btn_New_Click(object sender, EventArgs e)
        {
            DialogResult r;
            bool saveOrNewList = false;

            if (pointCurveNr > 0)
            {
                r = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    getDataFromZeroRecord(pointCurveNr);
                }
                if (r != DialogResult.Cancel)
                {
                    saveOrNewList = true;
                }
            }
            else
            {
                saveOrNewList = true;
            }

            if (saveOrNewList)
            {
                // Record 0 is not a curve, so the limit is reached at lastPointCurve 15 for
                // maxCurve 16.
                if (Model.lastPointCurve >= maxCurve - 1)
                {
                    MessageBox.Show("a max. number of " + (maxCurve - 1).ToString() + " point-curves can be allocated.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    newPointCurve = true;
                    // The number points one past the last stored curve. The record itself is
                    // appended only by btn_OK_Click, which checks pointCurveNr > lastPointCurve.
                    pointCurveNr = Model.lastPointCurve + 1;
                    // The defaults go into record 0 first, then the controls read them, and
                    // Reset_theLines clears the points and list rows.
                    initPointCurve(0);
                    setupDlgItems(0);
                    Reset_theLines();
                    setupListData();
                    WriteList();
                    btn_New.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills record cNr with defaults: the currently selected object, object-level apply, Time
        /// against Force, no points, direction (0, -1, 0), range 0 to 1000000, allocated but not
        /// activated. mode, selected and refPosition are left unchanged.
        /// </summary>
        private void initPointCurve(int cNr)
        {
            Model.ptCurve[cNr].refObj = Model.selectedObj;
            Model.ptCurve[cNr].apply = 1;
            Model.ptCurve[cNr].xVarIdx = 0;
            Model.ptCurve[cNr].yVarIdx = 0;
            for (int i = 0; i < PointCurve.maxCurvePoint; i++)
            {
                Model.ptCurve[cNr].pt[i].x = 0;
                Model.ptCurve[cNr].pt[i].y = 0;
            }
            Model.ptCurve[cNr].lastPoint = -1;
            // The name is built from cNr, so a call with 0 gives "point_curve_0".
            Model.ptCurve[cNr].name = "point_curve_" + cNr.ToString();
            Model.ptCurve[cNr].direction.x = 0;
            Model.ptCurve[cNr].direction.y = -1;
            Model.ptCurve[cNr].direction.z = 0;
            Model.ptCurve[cNr].range_L = 0;
            Model.ptCurve[cNr].range_R = 1000000;
            Model.ptCurve[cNr].inUse = true;
            Model.ptCurve[cNr].activated = false;
        }

        /// <summary>
        /// Switching units changes only the display. Stored values stay in calc units, and the
        /// header, list and fields are regenerated with the new factors.
        /// </summary>
        private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            dlgUnitSystem = cbo_unitSystem.SelectedIndex;
            WriteListHeader();
            setupListData();
            setupFields();
        }

        /// <summary>
        /// Changing the variable relabels the header but leaves stored numbers unscaled; the list
        /// and fields pick up the new factor at their next rebuild.
        /// </summary>
        private void cbo_varX_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model.ptCurve[0].xVarIdx = cbo_varX.SelectedIndex;
            WriteListHeader();
            saveFlag = true;
        }

        private void cbo_varY_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model.ptCurve[0].yVarIdx = cbo_varY.SelectedIndex;
            WriteListHeader();
            saveFlag = true;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A curve started by New, whose number is above lastPointCurve, is first appended to
        /// Model.ptCurve; the save then copies record 0 into that number.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (pointCurveNr > Model.lastPointCurve)
            {
                // The record constructor sets the shared static pointCurveNr to 0, so pointCurveNr
                // must be assigned after this line, as done below.
                Model.ptCurve.Add(new PointCurve());
                Model.lastPointCurve = Model.ptCurve.Count - 1;
                pointCurveNr = Model.lastPointCurve;
                if (ObjectTool.Active == true)
                {
                    // Keeps the object tree in step with the new record when that tool is open.
                    ObjectTool.treeView1_AddPointCurveByIndex(pointCurveNr);
                }
            }
            getDataFromZeroRecord(pointCurveNr);
            this.Close();
        }

        /// <summary>
        /// Builds the column labels from record 0's variable indexes and the dialog unit system. As
        /// the label strings show, system 0 gives SI units, 1 gives g/cm/µs units and 2 gives
        /// g/cm/s units.
        /// </summary>
        private void WriteListHeader()
        {
            string var, unit;
            var = unit = "";
            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    var = "Time ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[s]";
                            break;
                        case 1:
                            unit = "[µs]";
                            break;
                        case 2:
                            unit = "[s]";
                            break;
                    }
                    break;
                case 1:
                    var = "Position.x ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[m]";
                            break;
                        case 1:
                        case 2:
                            unit = "[cm]";
                            break;
                    }
                    break;
                case 2:
                    var = "Position.y ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[m]";
                            break;
                        case 1:
                        case 2:
                            unit = "[cm]";
                            break;
                    }
                    break;
                case 3:
                    var = "Position.z ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[m]";
                            break;
                        case 1:
                        case 2:
                            unit = "[cm]";
                            break;
                    }
                    break;
            }
            // The x label also serves as the left range label, while the right range label gets
            // only the unit.
            fld_headerVarX.Text = var + unit;
            fld_rangeUnit_L.Text = var + unit;
            fld_rangeUnit_R.Text = unit;
            
            var = unit = "";
            switch (Model.ptCurve[0].yVarIdx)
            {
                case 0:
                    var = "Force ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[N]";
                            break;
                        case 1:
                            unit = "[g cm/µs2]";
                            break;
                        case 2:
                            unit = "[g cm/s2]";
                            break;
                    }
                    break;
                case 1:
                    var = "Acceleration ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[m/s2]";
                            break;
                        case 1:
                            unit = "[cm/µs2]";
                            break;
                        case 2:
                            unit = "[cm/s2]";
                            break;
                    }
                    break;
                case 2:
                    var = "Velocity ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[m/s]";
                            break;
                        case 1:
                            unit = "[cm/µs]";
                            break;
                        case 2:
                            unit = "[cm/s]";
                            break;
                    }
                    break;
                case 3:
                    var = "Moment of Force ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[Nm]";
                            break;
                        case 1:
                            unit = "[g cm2/µs2]";
                            break;
                        case 2:
                            unit = "[g cm2/s2]";
                            break;
                    }
                    break;
                case 4:
                    var = "Angular Velocity ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                            unit = "[rad/s]";
                            break;
                        case 1:
                            unit = "[rad/µs]";
                            break;
                        case 2:
                            unit = "[rad/s]";
                            break;
                    }
                    break;
                case 5:
                    var = "Angle ";
                    switch (dlgUnitSystem)
                    {
                        case 0:
                        case 1:
                        case 2:
                            unit = "[rad]";
                            break;
                    }
                    break;
            }
            fld_headerVarY.Text = "y=" + var + unit;
        }

        /// <summary>
        /// Copies theLines into the list box, but only after Load has finished; earlier calls are
        /// ignored.
        /// </summary>
        private void WriteList()
        {
            if (initComplete)
            {
                fld_pList.Lines = theLines;
            }
        }

        /// <summary>
        /// Appends the current (xp, yp), already in calc units, after the last point; a full curve
        /// with lastPoint 63 only beeps. The point field then shows the new one-based number, for
        /// example 1 for the first point.
        /// </summary>
        private void btn_NewPoint_Click(object sender, EventArgs e)
        {
            if (Model.ptCurve[0].lastPoint >= maxCurvePoint - 1)
            {
                Model.Beep();
                return;
            }
            int n = ++Model.ptCurve[0].lastPoint;
            Model.ptCurve[0].pt[n].x = xp;
            Model.ptCurve[0].pt[n].y = yp;
            fld_pNr.Text = (n + 1).ToString();
            setupListData();
            saveFlag = true;
        }

        /// <summary>
        /// Overwrites point Nr (one-based, read from fld_pNr) with (xp, yp). Text that is not a
        /// number, or lies outside 1..lastPoint+1, changes nothing, though saveFlag is still set.
        /// </summary>
        private void btn_replacePoint_Click(object sender, EventArgs e)
        {
            int Nr;
            int n;
            if (int.TryParse(fld_pNr.Text, out Nr))
            {
                n = Nr - 1;
                if (n >= 0 && n <= Model.ptCurve[0].lastPoint)
                {
                    Model.ptCurve[0].pt[n].x = xp;
                    Model.ptCurve[0].pt[n].y = yp;
                    setupListData();
                }
            }
            saveFlag = true;
        }

        /// <summary>
        /// Removes point h (one-based) by shifting later points down one slot: with lastPoint 4 and
        /// h 2, pt[1..3] take the values of pt[2..4] and lastPoint becomes 3.
        /// </summary>
        private void btn_DeletePoint_Click(object sender, EventArgs e)
        {
            int n;
            int k,h;
            if (Int32.TryParse(fld_pNr.Text, out h))
            {
                k = h - 1;
                if (k >= 0 && k <= Model.ptCurve[0].lastPoint)
                {
                    for (n = k; n < Model.ptCurve[0].lastPoint; n++)
                    {
                        Model.ptCurve[0].pt[n] = Model.ptCurve[0].pt[n + 1];
                    }
                    theLines[Model.ptCurve[0].lastPoint] = "";
                    Model.ptCurve[0].lastPoint--;
                    setupListData();
                    fld_pList.DeselectAll();
                    // With the field empty, pressing Delete or Replace again does nothing until
                    // another point is chosen.
                    fld_pNr.Text = "";
                }
            }
            saveFlag = true;
        }

        /// <summary>
        /// Reads x in dialog units and stores it in calc units, using the factor with the systems
        /// in the opposite order to the display path. Unparsable text leaves xp unchanged, and an x
        /// index outside 0..3 gives factor 0.
        /// </summary>
        private void fld_px_Leave(object sender, EventArgs e)
        {
            double v;
            double factor = 0;

            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 22);
                    break;
                case 1:
                case 2:
                case 3:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                    break;
            }
            if (double.TryParse(fld_px.Text, out v))
            {
                xp = v * factor;
            }
        }

        /// <summary>
        /// Same as fld_px_Leave for y; the factor chosen for each y index matches setupFields and
        /// setupListData.
        /// </summary>
        private void fld_py_Leave(object sender, EventArgs e)
        {
            double v;
            double factor = 0;

            switch (Model.ptCurve[0].yVarIdx)
            {
                case 0:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
                    break;
                case 1:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 1);
                    break;
                case 2:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
                    break;
                case 3:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);
                    break;
                case 4:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);
                    break;
                case 5:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);
                    break;
            }
            if (double.TryParse(fld_py.Text, out v))
            {
                yp = v * factor;
            }
        }

        /// <summary>
        /// The name goes into record 0 as typed, including an empty string.
        /// </summary>
        private void fld_name_Leave(object sender, EventArgs e)
        {
            Model.ptCurve[0].name = fld_name.Text;
        }

        /// <summary>
        /// Sets the left graph limit in calc units and repaints at once so the graph shows the new
        /// window; unparsable text keeps the old limit.
        /// </summary>
        private void fld_range1_Leave(object sender, EventArgs e)
        {
            double v;
            double factor = 0;

            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 22);
                    break;
                case 1:
                case 2:
                case 3:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                    break;
            }

            if (double.TryParse(fld_range1.Text, out v))
            {
                Model.ptCurve[0].range_L = factor * v;
            }
            saveFlag = true;
            this.Invalidate(true);
            this.Refresh();
        }

        /// <summary>
        /// Right-hand counterpart of fld_range1_Leave, setting range_R.
        /// </summary>
        private void fld_range2_Leave(object sender, EventArgs e)
        {
            double v;
            double factor = 0;

            switch (Model.ptCurve[0].xVarIdx)
            {
                case 0:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 22);
                    break;
                case 1:
                case 2:
                case 3:
                    factor = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                    break;
            }
            if (double.TryParse(fld_range2.Text, out v))
            {
                Model.ptCurve[0].range_R = factor * v;
            }
            saveFlag = true;
            this.Invalidate(true);
            this.Refresh();
        }

        /// <summary>
        /// Stores the component as typed; the vector is normalised when the record is copied in
        /// getDataFromZeroRecord.
        /// </summary>
        private void fld_vecX_Leave(object sender, EventArgs e)
        {
            double v;

            if (double.TryParse(fld_vecX.Text, out v))
            {
                Model.ptCurve[0].direction.x = v;
            }
            saveFlag = true;
        }

        private void fld_vecY_Leave(object sender, EventArgs e)
        {
            double v;

            if (double.TryParse(fld_vecY.Text, out v))
            {
                Model.ptCurve[0].direction.y = v;
            }
            saveFlag = true;
        }

        private void fld_vecZ_Leave(object sender, EventArgs e)
        {
            double v;

            if (double.TryParse(fld_vecZ.Text, out v))
            {
                Model.ptCurve[0].direction.z = v;
            }
            saveFlag = true;
        }

        /// <summary>
        /// Selects the clicked row and loads its point into xp, yp and the edit fields, so that
        /// Replace or Delete then act on it. Clicks on NUL rows past the last point are ignored,
        /// and clicks on an empty curve beep.
        /// </summary>
        private void fld_pList_Click(object sender, EventArgs e)
        {
            if (Model.ptCurve[0].lastPoint >= 0)
            {
                int i, lnd, n;
                i = fld_pList.GetFirstCharIndexOfCurrentLine();
                n = fld_pList.GetLineFromCharIndex(i);
                if (n <= Model.ptCurve[0].lastPoint)
                {
                    // Each row is 34 characters plus CR LF. For example, row 1 starts at index 36
                    // and row 2 at 72, so lnd is 70 and 35 characters are selected starting at 36.
                    lnd = fld_pList.GetFirstCharIndexFromLine(n + 1) - 2;
                    fld_pList.Select(i, lnd - i + 1);
                    if (n <= Model.ptCurve[0].lastPoint && Model.ptCurve[0].lastPoint >= 0)
                    {
                        // The stored point is copied into xp and yp in calc units, and setupFields
                        // converts it for display.
                        xp = Model.ptCurve[0].pt[n].x;
                        yp = Model.ptCurve[0].pt[n].y;
                        setupFields();
                        fld_pNr.Text = (n + 1).ToString();
                    }
                    else
                    {
                        Model.Beep();
                        fld_pList.DeselectAll();
                    }
                }
            }
            else
            {
                Model.Beep();
                fld_pList.DeselectAll();
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            drawGraphic();
        }

        /// <summary>
        /// Draws on a Graphics obtained from pictureBox1 rather than the paint event's, after
        /// refreshing the header and list. A grey axis runs across mid-height and the points are
        /// joined in order by straight lines, so a single point draws nothing.
        /// </summary>
        private void drawGraphic()
        {
            WriteListHeader();
            WriteList();

            int i, w, h, dist, y0, xz, yz, xn, yn;
            double r, rx, a, m;
            System.Drawing.Graphics g = pictureBox1.CreateGraphics();
            Pen myPen = new Pen(Color.FromArgb(255, 176, 176, 176));
            myPen.Width = 1;

            w = pictureBox1.Bounds.Width;
            h = pictureBox1.Bounds.Height;
            dist = 10;
            y0 = h / 2;
            xz = 0;
            yz = 0;

            g.DrawLine(myPen, 0, h / 2, w, h / 2);

            // rx is pixels per x unit: a width of 290 and a range of 0..10 give 29, so x 5 lands
            // at 10 + 145 = 155, with dist as a 10-pixel left margin.
            r = Model.ptCurve[0].range_R - Model.ptCurve[0].range_L;
            rx = (double)w / r;

            // m scales the largest |y| to 45% of the height above or below the axis: height 334
            // and amplitude 2 give m = 75.15, so y 2 is drawn at 167 - 150.3, truncated to 16.
            // With no points, or with every y zero, m stays 1.
            a = PointCurve_CalcAmplitude();
            if (Math.Abs(a) > 0)
            {
                m = (0.45 * h) / a;
            }
            else
            {
                m = 1;
            }
            
            if (Model.ptCurve[0].lastPoint >= 0)
            {
                for (i = 0; i <= Model.ptCurve[0].lastPoint; i++)
                {
                    if (i == 0)
                    {
                        xz = (int)(dist + rx * (Model.ptCurve[0].pt[i].x - Model.ptCurve[0].range_L));
                        yz = (int)(y0 - m * Model.ptCurve[0].pt[i].y);
                    }
                    else
                    {
                        xn = (int)(dist + rx * (Model.ptCurve[0].pt[i].x - Model.ptCurve[0].range_L));
                        yn = (int)(y0 - m * Model.ptCurve[0].pt[i].y);
                        g.DrawLine(myPen, xz, yz, xn, yn);
                        xz = xn;
                        yz = yn;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest absolute y among points 0..lastPoint, or 0 for an empty curve; y
        /// values 1, -3 and 2 give 3.
        /// </summary>
        private double PointCurve_CalcAmplitude()
        {
            int i;
            double a;

            if ( Model.ptCurve[0].lastPoint < 0)
            {
                return 0;
            }
            else
            {
                a = Math.Abs( Model.ptCurve[0].pt[0].y);
                for (i = 1; i <=  Model.ptCurve[0].lastPoint; i++)
                {
                    if (Math.Abs(Model.ptCurve[0].pt[i].y) > a)
                    {
                        a = Math.Abs(Model.ptCurve[0].pt[i].y);
                    }
                }
                return a;
            }
        }

        /// <summary>
        /// Moves to the previous stored curve. Curve 1 is the first stored one, so at 1 or 0 it
        /// only beeps. With unsaved edits, Yes saves, No discards and Cancel stays.
        /// </summary>
        private void btn_prev_Click(object sender, EventArgs e)
        {
            DialogResult r;
            bool moveCurveNr = false;

            if (pointCurveNr > 1)
            {
                if (saveFlag == true)
                {
                    r = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        getDataFromZeroRecord(pointCurveNr);
                    }
                    if (r != DialogResult.Cancel)
                    {
                        moveCurveNr = true;
                        saveFlag = false;
                    }
                }
                else
                {
                    moveCurveNr = true;
                }
            }
            else
            {
                Model.Beep();
            }

            if (moveCurveNr)
            {
                // Reload order: the points in record 0 are cleared, then the new curve is copied
                // in and the controls filled, and only then is the list built. saveFlag is cleared
                // last because filling the combos sets it.
                pointCurveNr = pointCurveNr - 1;
                Reset_theLines();
                activateDlgItems();
                setupFields();
                setupListData();
                initComplete = true;
                setupListData();
                WriteList();
                saveFlag = false;
            }
        }

        /// <summary>
        /// Same as btn_prev_Click toward higher numbers; at lastPointCurve it only beeps.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            DialogResult r;
            bool moveCurveNr = false;

            if (pointCurveNr < Model.lastPointCurve)
            {
                if (saveFlag == true)
                {
                    r = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        getDataFromZeroRecord(pointCurveNr);
                    }
                    if (r != DialogResult.Cancel)
                    {
                        moveCurveNr = true;
                        saveFlag = false;
                    }
                }
                else
                {
                    moveCurveNr = true;
                }
            }
            else
            {
                Model.Beep();
            }

            if (moveCurveNr)
            {
                pointCurveNr = pointCurveNr + 1;
                Reset_theLines();
                activateDlgItems();
                setupFields();
                setupListData();
                initComplete = true;
                setupListData();
                WriteList();
                saveFlag = false;
            }
        }

        /// <summary>
        /// Jumps to curve 1 with the same save prompt; at curve 1 or 0 it only beeps.
        /// </summary>
        private void btn_first_Click(object sender, EventArgs e)
        {
            DialogResult r;
            bool moveCurveNr = false;

            if (pointCurveNr > 1)
            {
                if (saveFlag == true)
                {
                    r = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        getDataFromZeroRecord(pointCurveNr);
                    }
                    if (r != DialogResult.Cancel)
                    {
                        moveCurveNr = true;
                        saveFlag = false;
                    }
                }
                else
                {
                    moveCurveNr = true;
                }
            }
            else
            {
                Model.Beep();
            }

            if (moveCurveNr)
            {
                pointCurveNr = 1;
                Reset_theLines();
                activateDlgItems();
                setupFields();
                setupListData();
                initComplete = true;
                setupListData();
                WriteList();
                saveFlag = false;
            }
        }

        /// <summary>
        /// Jumps to the last stored curve, lastPointCurve, with the same save prompt; when already
        /// there it only beeps.
        /// </summary>
        private void btn_last_Click(object sender, EventArgs e)
        {
            DialogResult r;
            bool moveCurveNr = false;

            if (pointCurveNr < Model.lastPointCurve)
            {
                if (saveFlag == true)
                {
                    r = System.Windows.Forms.MessageBox.Show("do you want to save the actual point curve in progress?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        getDataFromZeroRecord(pointCurveNr);
                    }
                    if (r != DialogResult.Cancel)
                    {
                        moveCurveNr = true;
                        saveFlag = false;
                    }
                }
                else
                {
                    moveCurveNr = true;
                }
            }
            else
            {
                Model.Beep();
            }

            if (moveCurveNr)
            {
                pointCurveNr = Model.lastPointCurve;
                Reset_theLines();
                activateDlgItems();
                setupFields();
                setupListData();
                initComplete = true;
                setupListData();
                WriteList();
                saveFlag = false;
            }
        }

        /// <summary>
        /// Empties record 0's points and the list rows. setupListData finds lastPoint -1 and does
        /// nothing, so the cleared rows are pushed to the list by WriteList at the end.
        /// </summary>
        private void Reset_theLines()
        {
            int i;
            for (i = 0; i < maxCurvePoint; i++)
            {
                theLines[i] = "";
                Model.ptCurve[0].pt[i].x = 0;
                Model.ptCurve[0].pt[i].y = 0;
            }
            Model.ptCurve[0].lastPoint = -1;
            setupListData();
            fld_pList.DeselectAll();
            fld_pNr.Text = "";
            fld_pList.Text = "";
            WriteList();
        }

        private void checkBox_activated_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs on mouse clicks; by then Checked already holds the new state, which is copied
            // into record 0.
            Model.ptCurve[0].activated = checkBox_activated.Checked;
        }

        /// <summary>
        /// Each target radio writes its apply code into record 0: 1 for object, 2 for group, 3 for
        /// supergroup.
        /// </summary>
        private void radio_obj_Click(object sender, EventArgs e)
        {
            Model.ptCurve[0].apply = 1;
        }

        private void radio_group_Click(object sender, EventArgs e)
        {
            Model.ptCurve[0].apply = 2;
        }

        private void radio_supergroup_Click(object sender, EventArgs e)
        {
            Model.ptCurve[0].apply = 3;
        }

        /* for macro simulation only---------------begin---------------------*/
        public static bool doImportData_Macro(
        int oNr, int varX, int varY, double vecX, double vecY, double vecZ,
        int mode, bool activated,
        int nL, double p0x, double p0y, double p1x, double p1y, double p2x, double p2y, double p3x, double p3y,
        double p4x, double p4y, double p5x, double p5y, double p6x, double p6y, double p7x, double p7y,
        double p8x, double p8y, double p9x, double p9y, double p10x, double p10y, double p11x, double p11y,
        double p12x, double p12y, double p13x, double p13y, double p14x, double p14y, double p15x, double p15y
        )
        {
            // Builds a new stored curve from macro arguments. Exactly 16 points are passed, but nL
            // says how many count. The unit system is fixed at 0, and the points are converted
            // from it to calcSystem units.
            int i, dlgUnitSystem;
            int maxLenOfPointCurveArray = maxCurvePoint;
            dlgUnitSystem = 0;

            // At least 3 points are required; fewer shows a message and creates nothing.
            if (nL < 3)
            {
                MessageBox.Show("error: missing minimal number of lines in list");
                return false;
            }

            double range, laenge;
            string msg;
            // An nL of maxCurvePoint + 2 (66) or more is cut to maxCurvePoint with a warning; the
            // buffer itself is filled from the 16 point arguments below.
            if (nL >= maxLenOfPointCurveArray + 2)
            {
                msg = "the file has more points than accepted.\r\nonly the first " + maxLenOfPointCurveArray.ToString() + " points are loaded";
                MessageBox.Show(msg, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nL = maxLenOfPointCurveArray;
            }

            // The 16 argument pairs go into the shared Model.pointDataBuffer with z set to 0.
            Model.pointDataBuffer[0].x = p0x;
            Model.pointDataBuffer[0].y = p0y;
            Model.pointDataBuffer[0].z = 0;
            Model.pointDataBuffer[1].x = p1x;
            Model.pointDataBuffer[1].y = p1y;
            Model.pointDataBuffer[1].z = 0;
            Model.pointDataBuffer[2].x = p2x;
            Model.pointDataBuffer[2].y = p2y;
            Model.pointDataBuffer[2].z = 0;
            Model.pointDataBuffer[3].x = p3x;
            Model.pointDataBuffer[3].y = p3y;
            Model.pointDataBuffer[3].z = 0;
            Model.pointDataBuffer[4].x = p4x;
            Model.pointDataBuffer[4].y = p4y;
            Model.pointDataBuffer[4].z = 0;
            Model.pointDataBuffer[5].x = p5x;
            Model.pointDataBuffer[5].y = p5y;
            Model.pointDataBuffer[5].z = 0;
            Model.pointDataBuffer[6].x = p6x;
            Model.pointDataBuffer[6].y = p6y;
            Model.pointDataBuffer[6].z = 0;
            Model.pointDataBuffer[7].x = p7x;
            Model.pointDataBuffer[7].y = p7y;
            Model.pointDataBuffer[7].z = 0;
            Model.pointDataBuffer[8].x = p8x;
            Model.pointDataBuffer[8].y = p8y;
            Model.pointDataBuffer[8].z = 0;
            Model.pointDataBuffer[9].x = p9x;
            Model.pointDataBuffer[9].y = p9y;
            Model.pointDataBuffer[9].z = 0;
            Model.pointDataBuffer[10].x = p10x;
            Model.pointDataBuffer[10].y = p10y;
            Model.pointDataBuffer[10].z = 0;
            Model.pointDataBuffer[11].x = p11x;
            Model.pointDataBuffer[11].y = p11y;
            Model.pointDataBuffer[11].z = 0;
            Model.pointDataBuffer[12].x = p12x;
            Model.pointDataBuffer[12].y = p12y;
            Model.pointDataBuffer[12].z = 0;
            Model.pointDataBuffer[13].x = p13x;
            Model.pointDataBuffer[13].y = p13y;
            Model.pointDataBuffer[13].z = 0;
            Model.pointDataBuffer[14].x = p14x;
            Model.pointDataBuffer[14].y = p14y;
            Model.pointDataBuffer[14].z = 0;
            Model.pointDataBuffer[15].x = p15x;
            Model.pointDataBuffer[15].y = p15y;
            Model.pointDataBuffer[15].z = 0;

            // Only the first nL buffer entries are marked in use. The conversion loop below stops
            // at the first entry not in use, or at 64.
            for (i = 0; i < PointCurve.maxCurvePoint; i++)
            {
                Model.pointDataBuffer[i].inUse = false;
            }
            for (i = 0; i < nL; i++)
            {
                Model.pointDataBuffer[i].inUse = true;
            }
            for (i = 0; i < nL; i++)
            {
                if (i >= 64)
                {
                    break;
                }
                if (!Model.pointDataBuffer[i].inUse)
                {
                    break;
                }
                double factorx = 1.0, factory = 1.0;
                // The numeric varX and varY codes are matched as given. Each recognised code
                // selects the same factor as the corresponding combo index in the dialog, and an
                // unknown code keeps factor 1.0, leaving the value unscaled.
                switch (varX)
                {
                    case 3247:
                        factorx = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 22);
                        break;
                    case 3208:
                        factorx = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                        break;
                    case 3209:
                        factorx = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                        break;
                    case 3210:
                        factorx = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                        break;
                }
                switch (varY)
                {
                    case 3104:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
                        break;
                    case 3003:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 1);
                        break;
                    case 3288:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
                        break;
                    case 3169:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);
                        break;
                    case 3011:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);
                        break;
                    case 3007:
                        factory = SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);
                        break;
                }
                // Record 0 serves as scratch space here, and lastPoint ends at the index of the
                // last converted point.
                Model.ptCurve[0].pt[i].x = factorx * Model.pointDataBuffer[i].x;
                Model.ptCurve[0].pt[i].y = factory * Model.pointDataBuffer[i].y;
                Model.ptCurve[0].lastPoint = i;
            }
            // As in btn_OK_Click, the constructor resets the shared pointCurveNr, so it is set
            // again right after.
            Model.ptCurve.Add(new PointCurve());
            Model.lastPointCurve = Model.ptCurve.Count - 1;
            pointCurveNr = Model.lastPointCurve;

            // range pads the graph window by a tenth of the x span on each side: x from 0 to 20
            // gives range 2, so range_L is -2 and range_R is 22.
            range = (Model.ptCurve[0].pt[Model.ptCurve[0].lastPoint].x - Model.ptCurve[0].pt[0].x) / 10.0;
            Model.ptCurve[pointCurveNr].refObj = oNr;
            Model.ptCurve[pointCurveNr].apply = 1;
            // Codes that match no case leave the new record's index at 0, the field default.
            switch (varX)
            {
                case 3247:
                    Model.ptCurve[pointCurveNr].xVarIdx = 0;
                    break;
                case 3208:
                    Model.ptCurve[pointCurveNr].xVarIdx = 1;
                    break;
                case 3209:
                    Model.ptCurve[pointCurveNr].xVarIdx = 2;
                    break;
                case 3210:
                    Model.ptCurve[pointCurveNr].xVarIdx = 3;
                    break;
            }
            switch (varY)
            {
                case 3104:
                    Model.ptCurve[pointCurveNr].yVarIdx = 0;
                    break;
                case 3003:
                    Model.ptCurve[pointCurveNr].yVarIdx = 1;
                    break;
                case 3288:
                    Model.ptCurve[pointCurveNr].yVarIdx = 2;
                    break;
                case 3169:
                    Model.ptCurve[pointCurveNr].yVarIdx = 3;
                    break;
                case 3011:
                    Model.ptCurve[pointCurveNr].yVarIdx = 4;
                    break;
                case 3007:
                    Model.ptCurve[pointCurveNr].yVarIdx = 5;
                    break;
            }
            Model.ptCurve[pointCurveNr].lastPoint = Model.ptCurve[0].lastPoint;
            Model.ptCurve[pointCurveNr].name = "point_curve";
            // The direction is normalised by its Euclidean length; for example, (3, 0, 4) becomes
            // (0.6, 0, 0.8).
            laenge = Math.Sqrt(vecX * vecX + vecY * vecY + vecZ * vecZ);
            Model.ptCurve[pointCurveNr].direction.x = vecX / laenge;
            Model.ptCurve[pointCurveNr].direction.y = vecY / laenge;
            Model.ptCurve[pointCurveNr].direction.z = vecZ / laenge;
            Model.ptCurve[pointCurveNr].range_L = Model.ptCurve[0].pt[0].x - range;
            Model.ptCurve[pointCurveNr].range_R = Model.ptCurve[0].pt[Model.ptCurve[0].lastPoint].x + range;
            Model.ptCurve[pointCurveNr].inUse = true;
            Model.ptCurve[pointCurveNr].activated = (activated == true) ? true : false;
            Model.ptCurve[pointCurveNr].selected = false;
            Model.ptCurve[pointCurveNr].mode = mode;
            // Points are copied from record 0 up to the new lastPoint, in-use flags included.
            for (i = 0; i <= Model.ptCurve[pointCurveNr].lastPoint; i++)
            {
                Model.ptCurve[pointCurveNr].pt[i].x = Model.ptCurve[0].pt[i].x;
                Model.ptCurve[pointCurveNr].pt[i].y = Model.ptCurve[0].pt[i].y;
                Model.ptCurve[pointCurveNr].pt[i].inUse = Model.ptCurve[0].pt[i].inUse;
            }
            if (ObjectTool.Active == true)
            {
                ObjectTool.treeView1_AddPointCurveByIndex(pointCurveNr);
            }
            return true;
        }



        /* for macro simulation only---------------end---------------------*/


        public int countUnused(int i1, int i2)
        {
            // Counts records i1..i2 inclusive whose inUse is false; an empty range (i2 < i1) gives
            // 0. For example, records 1 to 3 with only record 2 unused give 1.
            int i, count;
            count = 0;
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (Model.ptCurve[i].inUse == false)
                    {
                        count++;
                    }
                }
            }
            return (count);
        }

        /// <summary>
        /// Accepts an object number only if it parses, lies in 1..Model.lastMicrobe and that object
        /// is in use; record 0 then refers to it and the group fields follow. Otherwise a message
        /// appears and the fields revert to the object of stored record pointCurveNr, not record 0.
        /// </summary>
        private void fld_oNr_Leave(object sender, EventArgs e)
        {
            int v;
            bool isOK = false;

            if (Int32.TryParse(fld_oNr.Text, out v) && v > 0 && v <= Model.lastMicrobe && Model.objM[v].inUse)
            {
                Model.ptCurve[0].refObj = v;
                fld_gNr.Text = (Model.objM[v].objGroupNr).ToString();
                fld_sNr.Text = (Model.objM[v].objGroupNr_S1).ToString();
                isOK = true;
            }

            if (!isOK)
            {
                MessageBox.Show("you entered an invalid object number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                v = Model.ptCurve[pointCurveNr].refObj;
                fld_oNr.Text = v.ToString();
                fld_gNr.Text = Model.objM[v].objGroupNr.ToString();
                fld_sNr.Text = Model.objM[v].objGroupNr_S1.ToString();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Releases the designer component container along with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_first;
        private System.Windows.Forms.TextBox fld_curveNr;
        private System.Windows.Forms.Button btn_last;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_prev;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fld_oNr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox fld_gNr;
        private System.Windows.Forms.TextBox fld_sNr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_activated;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radio_supergroup;
        private System.Windows.Forms.RadioButton radio_group;
        private System.Windows.Forms.RadioButton radio_obj;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label fld_headerNr;
        private System.Windows.Forms.Label fld_headerVarX;
        private System.Windows.Forms.Label fld_headerVarY;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbo_unitSystem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox fld_range1;
        private System.Windows.Forms.TextBox fld_range2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox fld_py;
        private System.Windows.Forms.TextBox fld_px;
        private System.Windows.Forms.ComboBox cbo_varY;
        private System.Windows.Forms.ComboBox cbo_varX;
        private System.Windows.Forms.TextBox fld_pNr;
        private System.Windows.Forms.Button btn_DeletePoint;
        private System.Windows.Forms.Button btn_replacePoint;
        private System.Windows.Forms.Button btn_NewPoint;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox fld_vecZ;
        private System.Windows.Forms.TextBox fld_vecY;
        private System.Windows.Forms.TextBox fld_vecX;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox fld_pList;
        private System.Windows.Forms.Label fld_rangeUnit_L;
        private System.Windows.Forms.Label fld_rangeUnit_R;
        private System.Windows.Forms.RadioButton radio_repeat;
        private System.Windows.Forms.RadioButton radio_stop;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_name;

		/// <summary>
		/// Creates and lays out the fixed dialog controls and wires their handlers. The Paint
		/// events of both the form and pictureBox1 go to pictureBox1_Paint, while radio_repeat and
		/// radio_stop get no handler and are read in getDataFromZeroRecord.
		/// </summary>
		private void InitializeComponent()
		{
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_name = new System.Windows.Forms.TextBox();
            this.btn_New = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_activated = new System.Windows.Forms.CheckBox();
            this.fld_curveNr = new System.Windows.Forms.TextBox();
            this.btn_last = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_prev = new System.Windows.Forms.Button();
            this.btn_first = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.fld_oNr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fld_gNr = new System.Windows.Forms.TextBox();
            this.fld_sNr = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_supergroup = new System.Windows.Forms.RadioButton();
            this.radio_group = new System.Windows.Forms.RadioButton();
            this.radio_obj = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_headerNr = new System.Windows.Forms.Label();
            this.fld_headerVarX = new System.Windows.Forms.Label();
            this.fld_headerVarY = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbo_unitSystem = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.fld_range1 = new System.Windows.Forms.TextBox();
            this.fld_range2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_DeletePoint = new System.Windows.Forms.Button();
            this.btn_replacePoint = new System.Windows.Forms.Button();
            this.btn_NewPoint = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.fld_py = new System.Windows.Forms.TextBox();
            this.fld_px = new System.Windows.Forms.TextBox();
            this.cbo_varY = new System.Windows.Forms.ComboBox();
            this.cbo_varX = new System.Windows.Forms.ComboBox();
            this.fld_pNr = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.fld_vecZ = new System.Windows.Forms.TextBox();
            this.fld_vecY = new System.Windows.Forms.TextBox();
            this.fld_vecX = new System.Windows.Forms.TextBox();
            this.fld_pList = new System.Windows.Forms.TextBox();
            this.fld_rangeUnit_L = new System.Windows.Forms.Label();
            this.fld_rangeUnit_R = new System.Windows.Forms.Label();
            this.radio_repeat = new System.Windows.Forms.RadioButton();
            this.radio_stop = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(551, 643);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 24);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(455, 643);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 24);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.fld_name);
            this.groupBox1.Controls.Add(this.btn_New);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.checkBox_activated);
            this.groupBox1.Controls.Add(this.fld_curveNr);
            this.groupBox1.Controls.Add(this.btn_last);
            this.groupBox1.Controls.Add(this.btn_next);
            this.groupBox1.Controls.Add(this.btn_prev);
            this.groupBox1.Controls.Add(this.btn_first);
            this.groupBox1.Location = new System.Drawing.Point(336, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 136);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Curve Nr. :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "name ..................";
            // 
            // fld_name
            // 
            this.fld_name.Location = new System.Drawing.Point(119, 79);
            this.fld_name.Name = "fld_name";
            this.fld_name.Size = new System.Drawing.Size(156, 20);
            this.fld_name.TabIndex = 11;
            this.fld_name.Leave += new System.EventHandler(this.fld_name_Leave);
            // 
            // btn_New
            // 
            this.btn_New.Location = new System.Drawing.Point(119, 22);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(49, 24);
            this.btn_New.TabIndex = 0;
            this.btn_New.Text = "New";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "activate curve ....";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "select curve ........";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "create curve .......";
            // 
            // checkBox_activated
            // 
            this.checkBox_activated.AutoSize = true;
            this.checkBox_activated.Location = new System.Drawing.Point(119, 109);
            this.checkBox_activated.Name = "checkBox_activated";
            this.checkBox_activated.Size = new System.Drawing.Size(70, 17);
            this.checkBox_activated.TabIndex = 5;
            this.checkBox_activated.Text = "activated";
            this.checkBox_activated.UseVisualStyleBackColor = true;
            this.checkBox_activated.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_activated_MouseClick);
            // 
            // fld_curveNr
            // 
            this.fld_curveNr.Location = new System.Drawing.Point(172, 51);
            this.fld_curveNr.Name = "fld_curveNr";
            this.fld_curveNr.Size = new System.Drawing.Size(50, 20);
            this.fld_curveNr.TabIndex = 4;
            this.fld_curveNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_last
            // 
            this.btn_last.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_last.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btn_last.Location = new System.Drawing.Point(251, 49);
            this.btn_last.Name = "btn_last";
            this.btn_last.Size = new System.Drawing.Size(24, 24);
            this.btn_last.TabIndex = 3;
            this.btn_last.Text = "»";
            this.btn_last.UseVisualStyleBackColor = true;
            this.btn_last.Click += new System.EventHandler(this.btn_last_Click);
            // 
            // btn_next
            // 
            this.btn_next.Location = new System.Drawing.Point(226, 49);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(24, 24);
            this.btn_next.TabIndex = 2;
            this.btn_next.Text = ">";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_prev
            // 
            this.btn_prev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_prev.Location = new System.Drawing.Point(144, 49);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.Size = new System.Drawing.Size(24, 24);
            this.btn_prev.TabIndex = 1;
            this.btn_prev.Text = "<";
            this.btn_prev.UseVisualStyleBackColor = true;
            this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // btn_first
            // 
            this.btn_first.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_first.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btn_first.Location = new System.Drawing.Point(119, 49);
            this.btn_first.Name = "btn_first";
            this.btn_first.Size = new System.Drawing.Size(24, 24);
            this.btn_first.TabIndex = 0;
            this.btn_first.Text = "«";
            this.btn_first.UseVisualStyleBackColor = true;
            this.btn_first.Click += new System.EventHandler(this.btn_first_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Object Nr. ............";
            // 
            // fld_oNr
            // 
            this.fld_oNr.Location = new System.Drawing.Point(119, 22);
            this.fld_oNr.Name = "fld_oNr";
            this.fld_oNr.Size = new System.Drawing.Size(78, 20);
            this.fld_oNr.TabIndex = 5;
            this.fld_oNr.Leave += new System.EventHandler(this.fld_oNr_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Group Nr. ............";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Supergroup Nr. ...";
            // 
            // fld_gNr
            // 
            this.fld_gNr.Location = new System.Drawing.Point(119, 46);
            this.fld_gNr.Name = "fld_gNr";
            this.fld_gNr.ReadOnly = true;
            this.fld_gNr.Size = new System.Drawing.Size(78, 20);
            this.fld_gNr.TabIndex = 8;
            // 
            // fld_sNr
            // 
            this.fld_sNr.Location = new System.Drawing.Point(119, 70);
            this.fld_sNr.Name = "fld_sNr";
            this.fld_sNr.ReadOnly = true;
            this.fld_sNr.Size = new System.Drawing.Size(78, 20);
            this.fld_sNr.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_supergroup);
            this.groupBox2.Controls.Add(this.fld_oNr);
            this.groupBox2.Controls.Add(this.radio_group);
            this.groupBox2.Controls.Add(this.fld_sNr);
            this.groupBox2.Controls.Add(this.radio_obj);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.fld_gNr);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(336, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(291, 100);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Apply to :";
            // 
            // radio_supergroup
            // 
            this.radio_supergroup.AutoSize = true;
            this.radio_supergroup.Location = new System.Drawing.Point(210, 73);
            this.radio_supergroup.Name = "radio_supergroup";
            this.radio_supergroup.Size = new System.Drawing.Size(14, 13);
            this.radio_supergroup.TabIndex = 2;
            this.radio_supergroup.TabStop = true;
            this.radio_supergroup.UseVisualStyleBackColor = true;
            this.radio_supergroup.Click += new System.EventHandler(this.radio_supergroup_Click);
            // 
            // radio_group
            // 
            this.radio_group.AutoSize = true;
            this.radio_group.Location = new System.Drawing.Point(210, 49);
            this.radio_group.Name = "radio_group";
            this.radio_group.Size = new System.Drawing.Size(14, 13);
            this.radio_group.TabIndex = 1;
            this.radio_group.TabStop = true;
            this.radio_group.UseVisualStyleBackColor = true;
            this.radio_group.Click += new System.EventHandler(this.radio_group_Click);
            // 
            // radio_obj
            // 
            this.radio_obj.AutoSize = true;
            this.radio_obj.Location = new System.Drawing.Point(210, 25);
            this.radio_obj.Name = "radio_obj";
            this.radio_obj.Size = new System.Drawing.Size(14, 13);
            this.radio_obj.TabIndex = 0;
            this.radio_obj.TabStop = true;
            this.radio_obj.UseVisualStyleBackColor = true;
            this.radio_obj.Click += new System.EventHandler(this.radio_obj_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(337, 413);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Point List";
            // 
            // fld_headerNr
            // 
            this.fld_headerNr.AutoSize = true;
            this.fld_headerNr.Location = new System.Drawing.Point(337, 426);
            this.fld_headerNr.Name = "fld_headerNr";
            this.fld_headerNr.Size = new System.Drawing.Size(21, 13);
            this.fld_headerNr.TabIndex = 9;
            this.fld_headerNr.Text = "Nr.";
            // 
            // fld_headerVarX
            // 
            this.fld_headerVarX.AutoSize = true;
            this.fld_headerVarX.Location = new System.Drawing.Point(377, 426);
            this.fld_headerVarX.Name = "fld_headerVarX";
            this.fld_headerVarX.Size = new System.Drawing.Size(32, 13);
            this.fld_headerVarX.TabIndex = 10;
            this.fld_headerVarX.Text = "Var.1";
            // 
            // fld_headerVarY
            // 
            this.fld_headerVarY.AutoSize = true;
            this.fld_headerVarY.Location = new System.Drawing.Point(477, 426);
            this.fld_headerVarY.Name = "fld_headerVarY";
            this.fld_headerVarY.Size = new System.Drawing.Size(32, 13);
            this.fld_headerVarY.TabIndex = 11;
            this.fld_headerVarY.Text = "Var.2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(20, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(290, 334);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // cbo_unitSystem
            // 
            this.cbo_unitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_unitSystem.FormattingEnabled = true;
            this.cbo_unitSystem.Location = new System.Drawing.Point(455, 20);
            this.cbo_unitSystem.Name = "cbo_unitSystem";
            this.cbo_unitSystem.Size = new System.Drawing.Size(156, 21);
            this.cbo_unitSystem.TabIndex = 13;
            this.cbo_unitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(341, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Unit System ...............";
            // 
            // fld_range1
            // 
            this.fld_range1.Location = new System.Drawing.Point(20, 360);
            this.fld_range1.Name = "fld_range1";
            this.fld_range1.Size = new System.Drawing.Size(62, 20);
            this.fld_range1.TabIndex = 15;
            this.fld_range1.Leave += new System.EventHandler(this.fld_range1_Leave);
            // 
            // fld_range2
            // 
            this.fld_range2.Location = new System.Drawing.Point(248, 360);
            this.fld_range2.Name = "fld_range2";
            this.fld_range2.Size = new System.Drawing.Size(62, 20);
            this.fld_range2.TabIndex = 16;
            this.fld_range2.Leave += new System.EventHandler(this.fld_range2_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(97, 363);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "<-- Show Data in Range -->";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_DeletePoint);
            this.groupBox4.Controls.Add(this.btn_replacePoint);
            this.groupBox4.Controls.Add(this.btn_NewPoint);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.fld_py);
            this.groupBox4.Controls.Add(this.fld_px);
            this.groupBox4.Controls.Add(this.cbo_varY);
            this.groupBox4.Controls.Add(this.cbo_varX);
            this.groupBox4.Controls.Add(this.fld_pNr);
            this.groupBox4.Location = new System.Drawing.Point(21, 436);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(289, 231);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Edit Points";
            // 
            // btn_DeletePoint
            // 
            this.btn_DeletePoint.Location = new System.Drawing.Point(199, 131);
            this.btn_DeletePoint.Name = "btn_DeletePoint";
            this.btn_DeletePoint.Size = new System.Drawing.Size(76, 24);
            this.btn_DeletePoint.TabIndex = 10;
            this.btn_DeletePoint.Text = "Delete Point";
            this.btn_DeletePoint.UseVisualStyleBackColor = true;
            this.btn_DeletePoint.Click += new System.EventHandler(this.btn_DeletePoint_Click);
            // 
            // btn_replacePoint
            // 
            this.btn_replacePoint.Location = new System.Drawing.Point(104, 131);
            this.btn_replacePoint.Name = "btn_replacePoint";
            this.btn_replacePoint.Size = new System.Drawing.Size(89, 24);
            this.btn_replacePoint.TabIndex = 9;
            this.btn_replacePoint.Text = "Replace Point";
            this.btn_replacePoint.UseVisualStyleBackColor = true;
            this.btn_replacePoint.Click += new System.EventHandler(this.btn_replacePoint_Click);
            // 
            // btn_NewPoint
            // 
            this.btn_NewPoint.Location = new System.Drawing.Point(15, 131);
            this.btn_NewPoint.Name = "btn_NewPoint";
            this.btn_NewPoint.Size = new System.Drawing.Size(83, 24);
            this.btn_NewPoint.TabIndex = 8;
            this.btn_NewPoint.Text = "Set New Point";
            this.btn_NewPoint.UseVisualStyleBackColor = true;
            this.btn_NewPoint.Click += new System.EventHandler(this.btn_NewPoint_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "y";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "x";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Nr.";
            // 
            // fld_py
            // 
            this.fld_py.Location = new System.Drawing.Point(142, 84);
            this.fld_py.Name = "fld_py";
            this.fld_py.Size = new System.Drawing.Size(133, 20);
            this.fld_py.TabIndex = 4;
            this.fld_py.Leave += new System.EventHandler(this.fld_py_Leave);
            // 
            // fld_px
            // 
            this.fld_px.Location = new System.Drawing.Point(142, 58);
            this.fld_px.Name = "fld_px";
            this.fld_px.Size = new System.Drawing.Size(133, 20);
            this.fld_px.TabIndex = 3;
            this.fld_px.Leave += new System.EventHandler(this.fld_px_Leave);
            // 
            // cbo_varY
            // 
            this.cbo_varY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_varY.FormattingEnabled = true;
            this.cbo_varY.Location = new System.Drawing.Point(36, 84);
            this.cbo_varY.Name = "cbo_varY";
            this.cbo_varY.Size = new System.Drawing.Size(100, 21);
            this.cbo_varY.TabIndex = 2;
            this.cbo_varY.SelectedIndexChanged += new System.EventHandler(this.cbo_varY_SelectedIndexChanged);
            // 
            // cbo_varX
            // 
            this.cbo_varX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_varX.FormattingEnabled = true;
            this.cbo_varX.Location = new System.Drawing.Point(36, 58);
            this.cbo_varX.Name = "cbo_varX";
            this.cbo_varX.Size = new System.Drawing.Size(100, 21);
            this.cbo_varX.TabIndex = 1;
            this.cbo_varX.SelectedIndexChanged += new System.EventHandler(this.cbo_varX_SelectedIndexChanged);
            // 
            // fld_pNr
            // 
            this.fld_pNr.Location = new System.Drawing.Point(36, 32);
            this.fld_pNr.Name = "fld_pNr";
            this.fld_pNr.Size = new System.Drawing.Size(49, 20);
            this.fld_pNr.TabIndex = 0;
            this.fld_pNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.fld_vecZ);
            this.groupBox5.Controls.Add(this.fld_vecY);
            this.groupBox5.Controls.Add(this.fld_vecX);
            this.groupBox5.Location = new System.Drawing.Point(338, 323);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(289, 73);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Direction of Action (Direction Vector)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(227, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 13);
            this.label18.TabIndex = 5;
            this.label18.Text = "z";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(142, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "y";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(59, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "x";
            // 
            // fld_vecZ
            // 
            this.fld_vecZ.Location = new System.Drawing.Point(193, 37);
            this.fld_vecZ.Name = "fld_vecZ";
            this.fld_vecZ.Size = new System.Drawing.Size(80, 20);
            this.fld_vecZ.TabIndex = 2;
            this.fld_vecZ.Leave += new System.EventHandler(this.fld_vecZ_Leave);
            // 
            // fld_vecY
            // 
            this.fld_vecY.Location = new System.Drawing.Point(107, 37);
            this.fld_vecY.Name = "fld_vecY";
            this.fld_vecY.Size = new System.Drawing.Size(80, 20);
            this.fld_vecY.TabIndex = 1;
            this.fld_vecY.Leave += new System.EventHandler(this.fld_vecY_Leave);
            // 
            // fld_vecX
            // 
            this.fld_vecX.Location = new System.Drawing.Point(22, 37);
            this.fld_vecX.Name = "fld_vecX";
            this.fld_vecX.Size = new System.Drawing.Size(80, 20);
            this.fld_vecX.TabIndex = 0;
            this.fld_vecX.Leave += new System.EventHandler(this.fld_vecX_Leave);
            // 
            // fld_pList
            // 
            this.fld_pList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.fld_pList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.fld_pList.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fld_pList.HideSelection = false;
            this.fld_pList.Location = new System.Drawing.Point(336, 442);
            this.fld_pList.Multiline = true;
            this.fld_pList.Name = "fld_pList";
            this.fld_pList.ReadOnly = true;
            this.fld_pList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fld_pList.Size = new System.Drawing.Size(291, 187);
            this.fld_pList.TabIndex = 20;
            this.fld_pList.WordWrap = false;
            this.fld_pList.Click += new System.EventHandler(this.fld_pList_Click);
            // 
            // fld_rangeUnit_L
            // 
            this.fld_rangeUnit_L.AutoSize = true;
            this.fld_rangeUnit_L.Location = new System.Drawing.Point(17, 384);
            this.fld_rangeUnit_L.Name = "fld_rangeUnit_L";
            this.fld_rangeUnit_L.Size = new System.Drawing.Size(18, 13);
            this.fld_rangeUnit_L.TabIndex = 21;
            this.fld_rangeUnit_L.Text = "[s]";
            this.fld_rangeUnit_L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fld_rangeUnit_R
            // 
            this.fld_rangeUnit_R.Location = new System.Drawing.Point(253, 384);
            this.fld_rangeUnit_R.Name = "fld_rangeUnit_R";
            this.fld_rangeUnit_R.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fld_rangeUnit_R.Size = new System.Drawing.Size(60, 13);
            this.fld_rangeUnit_R.TabIndex = 22;
            this.fld_rangeUnit_R.Text = "[s]";
            this.fld_rangeUnit_R.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radio_repeat
            // 
            this.radio_repeat.AutoSize = true;
            this.radio_repeat.Location = new System.Drawing.Point(193, 623);
            this.radio_repeat.Name = "radio_repeat";
            this.radio_repeat.Size = new System.Drawing.Size(110, 17);
            this.radio_repeat.TabIndex = 49;
            this.radio_repeat.TabStop = true;
            this.radio_repeat.Text = "repeat periodically";
            this.radio_repeat.UseVisualStyleBackColor = true;
            // 
            // radio_stop
            // 
            this.radio_stop.AutoSize = true;
            this.radio_stop.Location = new System.Drawing.Point(193, 641);
            this.radio_stop.Name = "radio_stop";
            this.radio_stop.Size = new System.Drawing.Size(94, 17);
            this.radio_stop.TabIndex = 48;
            this.radio_stop.TabStop = true;
            this.radio_stop.Text = "stop simulation";
            this.radio_stop.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 609);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 26);
            this.label9.TabIndex = 47;
            this.label9.Text = "when reaching the end\r\nof the Curve then ................";
            // 
            // PointCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 680);
            this.ControlBox = false;
            this.Controls.Add(this.radio_repeat);
            this.Controls.Add(this.radio_stop);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.fld_rangeUnit_R);
            this.Controls.Add(this.fld_rangeUnit_L);
            this.Controls.Add(this.fld_pList);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.fld_range2);
            this.Controls.Add(this.fld_range1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbo_unitSystem);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.fld_headerVarY);
            this.Controls.Add(this.fld_headerVarX);
            this.Controls.Add(this.fld_headerNr);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointCurve";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Point Curve";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PointCurve_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
