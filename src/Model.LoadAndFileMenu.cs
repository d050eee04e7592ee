/*
 * Startup and File-menu handling for the main MDI window, kept in one part of the partial class.
 * Form1_Load sizes the window and fills every model list with a placeholder at index 0, so real
 * items start at index 1 and each last-counter begins at 0. It then fills the fixed text tables,
 * starts the tool windows, the OpenGL window and three view windows, reads preferences and finally
 * starts the draw timer. The File handlers share openFileMode, which is set before the open dialog
 * is shown and read again in openFileDialog_Model_FileOk to choose between opening and merging.
 * adaptMenu switches the menus between the no-model state (0) and the model-open state (1).
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace sonar
{
    public partial class Model : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs once when the main form loads; its order matters because later steps use what
        /// earlier ones create, such as modelParam.unitWorld for the view windows and the
        /// preferences read near the end that override the defaults set here.
        /// </summary>
        public void Form1_Load(System.Object sender,System.EventArgs e) {

            int a;
            ControlBox = true;
            MaximizeBox = true;
            MinimizeBox = true;

            viewWindowOwner.Owner = this;

            // The window is sized from the screen it is on and placed at the top-left corner; on a
            // 1920x1080 screen it becomes 1720 wide and 1046 high.
            Rectangle bounds = Screen.GetBounds(this);
            screenBitsBounds = bounds;
            this.Width = bounds.Width - 200;
            this.Height = bounds.Height - 34;
            this.Left = 0;  this.Top = 0;

            // These counters hold the last used index, so -1 means no window of that kind exists
            // yet; each one is raised by one before a window is added.
            lastViewWindow = -1;
            lastOpenGLWindow = -1;
            lastGraphic = -1;
            lastOpenGLWindow_sonarSim = -1;
            calcSystem = 1; // CMGUS_UNIT_SYSTEM
            Flag_Zoom = false;
            ts_rotObjCtr.Checked = true;
            dirVecActive = false;

            // initialize modelParameters.....
            initModelParameters();
            modelParam.unitWorld = unitSystem_length.CENTIMETER;
            modelParam.gridDensity = 1;
            // dt is assigned twice here, and the later value 0.001 is the one that stays in
            // effect.
            modelParam.dt = 0.1;
            modelParam.Pref_Interaction_testPeriod = 10;
            modelParam.snapValue = 4;
            modelParam.cycleNr = 0;
            modelParam.t = 0.0;
            modelParam.dt = 0.001;
            modelParam.Pref_sonarMsgID = 0;

            // Every model list gets one placeholder entry at index 0, and its last-counter is set
            // to Count-1, which is 0. Real objects therefore start at index 1, and loops over a
            // list run from 1 to the counter.
            objM.Add(new Microbe(0));
            microbeID = 0; // actual microbeID
           // The value of Count is discarded here; the counter is set from Count on the next line.
           _ = objM.Count; // ubound(objM)
            lastMicrobe = objM.Count-1;  // in [0] steht eine Start-Mikrobe zum initialisieren
            objM[0].ClearRecord();

            objSPH.Add(new Microbe_SPH(0));
            microbeSPH_ID = 0;
           _ = objSPH.Count;
            lastMicrobeSPH = objSPH.Count-1;
            objSPH[0].ClearRecord();
            
            objF.Add(new Fixpoint(0));
            fixpointID = 0;
            lastFixpoint = objF.Count-1;
            objF[0].ClearRecord();

            objED.Add(new ElemData(0));
            elemDataID = 0;
            lastobjED = objED.Count-1;

            objGD.Add(new GridData(0));
            gridDataID = 0;
            lastobjGD = objGD.Count-1;

            objSD.Add(new stripData(0));
            stripDataID = 0;
            lastobjSD = objSD.Count-1;

            objCD.Add(new Contour(0));
            contourID = 0;
            lastobjCD = objCD.Count-1;

            // pData and tData have no ID field; the placeholder at index 0 only keeps their
            // counters on the same base as the other lists.
            pData.Add(new ext3D());
            last_pData = pData.Count-1;  // hier wird eine Stelle nicht genutzt

            tData.Add(new ext3D());
            last_tData = tData.Count-1;  // hier wird eine Stelle nicht genutzt

            objK.Add(new Link(0));
            linkID = 0;
            lastLink = objK.Count-1;
            objK[0].ClearRecord();

            iActRule.Add(new InteractionRule(0));
            iActRuleID = 0;
            lastiActRule = iActRule.Count-1;
            iActRule[0].ClearRecord();

            iActRuleGrp.Add(new InteractionRule_Group(0));
            iActRuleGrpID = 0;
            lastiActRuleGrp = iActRuleGrp.Count-1;
            iActRuleGrp[0].ClearRecord();

            iActRuleByName.Add(new InteractionRule_byName(0));
            iActRuleByNameID = 0;
            lastiActRuleByName = iActRuleByName.Count-1;
            iActRuleByName[0].ClearRecord();


            frictRule.Add(new FrictionRule(0));
            frictRuleID = 0;
            lastFrictRule = frictRule.Count-1;
            frictRule[0].ClearRecord();

            // The control-system lists get a placeholder as well, but no ID field and no
            // ClearRecord call.
            ctrlSytem_auto.Add(new CtrlSystem_Auto());
            lastCtrlSystem_Auto = ctrlSytem_auto.Count-1;

            ctrlSystem_ConMovPtr.Add(new CtrlSystem_Constraint_Movement());
            lastCtrlSystem_ConMov = ctrlSystem_ConMovPtr.Count - 1;

            ptCurve.Add(new PointCurve());
            lastPointCurve = ptCurve.Count-1; // hier wird eine Stelle nicht genutzt

            ptCurveExt.Add(new PointCurve_External());
            lastPointCurveExt = ptCurveExt.Count-1; // hier wird eine Stelle nicht genutzt

            // 07/2011 Undo-stack:
            undoStackActivated = false;
            // Each activated flag is first set to false and then takes the result returned by the
            // stack setup call.
            undoStackActivated = Undo.InitUndoStack();
            // 07/2012 Redo-stack:
            redoStackActivated = false;
            redoStackActivated = Redo.InitRedoStack();

            groupProp.Add(new GroupProperties(0));
            grpPropID = 0;
            lastGroupProperty = groupProp.Count-1;
            groupProp[0].ClearRecord();

            actrPtr.Add(new CreateActuator(0));
            actuatorID = 0;
            lastActuator = actrPtr.Count-1;
            actrPtr[0].ClearRecord();

            dampPtr.Add(new CreateDamper(0));
            damperID = 0;
            lastDamper = dampPtr.Count-1;
            dampPtr[0].ClearRecord();

            ctrlSysPtr.Add(new ControlSystem_byFormula(0));
            ctrlSysFormulaID = 0;
            lastCtrlSysFormula = ctrlSysPtr.Count-1;
            // The gravitation field starts with the direction vector (0, -1, 0), pointing along
            // negative y.
            gField = new gravitationField();
            gField.bPt.x = 0.0;
            gField.bPt.y = -1.0;
            gField.bPt.z = 0.0;

            // the simulation of the model (Run, Step, Stop)
            sim = new Simulation();

            // The text tables are filled by index, so each index is the value that elsewhere
            // selects that entry.
            unitSystem_model_Text[0] = "m-kg-s System (SI-System)";
            unitSystem_model_Text[1] = "cm-g-µs System (calc.-System)";
            unitSystem_model_Text[2] = "cm-g-s System";

            unitLength_Text[0] = "µm";
            unitLength_Text[1] = "mm";
            unitLength_Text[2] = "cm";
            unitLength_Text[3] = "dm";
            unitLength_Text[4] = "m";
            unitLength_Text[5] = "km";

            standardColor_Text[0] = "no Color";
            standardColor_Text[1] = "Custom Color";
            standardColor_Text[2] = "Steel Color";
            standardColor_Text[3] = "Silver Color";
            standardColor_Text[4] = "Copper Color";
            standardColor_Text[5] = "Brass Color";
            standardColor_Text[6] = "Bronze Color";
            standardColor_Text[7] = "Epoxy Color";
            standardColor_Text[8] = "Wood Color";
            standardColor_Text[9] = "Glass Color";
            standardColor_Text[10] = "Red";
            standardColor_Text[11] = "Purple";
            standardColor_Text[12] = "Blue";
            standardColor_Text[13] = "b. Blue";
            standardColor_Text[14] = "Green";
            standardColor_Text[15] = "Yellow";
            standardColor_Text[16] = "Pink";
            standardColor_Text[17] = "Brown";
            standardColor_Text[18] = "White";
            standardColor_Text[19] = "Grey 1";
            standardColor_Text[20] = "Grey 2";
            standardColor_Text[21] = "Grey 3";
            standardColor_Text[22] = "Grey 4";
            standardColor_Text[23] = "Grey 5";
            standardColor_Text[24] = "Grey 6";
            standardColor_Text[25] = "Black";
            // Unlike the list counters, this value is the number of entries (0 to 25 gives 26),
            // not the last index. The same holds for the other text-table counters below.
            Model.lastStdColorTextItem = 26;

            standardMaterial_Text[0] = "custom material";
            standardMaterial_Text[1] = "Steel (St)";
            standardMaterial_Text[2] = "Aluminum (Al)";
            standardMaterial_Text[3] = "Titan (Ti)";
            standardMaterial_Text[4] = "Brass";
            standardMaterial_Text[5] = "Bronze";
            standardMaterial_Text[6] = "Copper (Cu)";
            standardMaterial_Text[7] = "Lead (Pb)";
            standardMaterial_Text[8] = "Tin (Sn)";
            standardMaterial_Text[9] = "Zinc (Zn)";
            standardMaterial_Text[10] = "Nickel (Ni)";
            standardMaterial_Text[11] = "Magnesium (Mg)";
            standardMaterial_Text[12] = "Constantan";
            standardMaterial_Text[13] = "Polyamid (Nylon)";
            standardMaterial_Text[14] = "Teflon (PTFE)";
            standardMaterial_Text[15] = "Polystyrol";
            standardMaterial_Text[16] = "Polyester";
            standardMaterial_Text[17] = "Epoxy";
            standardMaterial_Text[18] = "Wood";
            standardMaterial_Text[19] = "Concrete";
            standardMaterial_Text[20] = "Glass";
            standardMaterial_Text[21] = "Ceramic";
            Model.lastStdMaterialTextItem = 22;

            iActConst_Text[0] = "custom";
            iActConst_Text[1] = "very hard";
            iActConst_Text[2] = "hard to very hard";
            iActConst_Text[3] = "hard";
            iActConst_Text[4] = "normal to hard";
            iActConst_Text[5] = "normal";
            iActConst_Text[6] = "normal to weak";
            iActConst_Text[7] = "weak";
            iActConst_Text[8] = "weak to very weak";
            iActConst_Text[9] = "very weak";
            last_iActConstTextItem = 10;

            iActMethod_Text[0] = "custom";
            iActMethod_Text[1] = "Elastic 100%";
            iActMethod_Text[2] = "E/P : 90/10";
            iActMethod_Text[3] = "E/P : 75/25";
            iActMethod_Text[4] = "E/P : 50/50";
            iActMethod_Text[5] = "E/P : 25/75";
            iActMethod_Text[6] = "E/P : 10/90";
            iActMethod_Text[7] = "Plastic 100%";
            last_iActMethodText = 8;

            iActMode_Text[0] = "no interaction";
            iActMode_Text[1] = "active";
            iActMode_Text[2] = "passive";
            last_iActModeText = 3;

            ObjectTool.Active = false;

            macroExecution = false;
            objectTool_Locked = false;
            Pref_sonar_AutoContextInfo = true;


            activeOperation = activeEditOperation.NO_OPERATION;
            status_activeOperation = 0;
            Pref_MacroSyntaxAnalysis_active = true;
            // A value of 1 selects rotation around the model center; menuFile_Save_Click reads
            // this setting again after each save.
            Pref_sonar_3DRotCenter = 1; // rotation center: ModelCenter
            Pref_Project_SAG_setSomeiActRules = true;

            nullPoint_3D.x = 0.0;
            nullPoint_3D.y = 0.0;
            nullPoint_3D.z = 0.0;
            nullPoint_3D.inUse = true;

            Matrix0.Reset();

            matGroup_Text[0] = "SELECT...";
            matGroup_Text[1] = "Metals";
            matGroup_Text[2] = "Plastics, Synthetic Products";
            matGroup_Text[3] = "Woods";
            matGroup_Text[4] = "Fibres, Yarns";
            matGroup_Text[5] = "Building Materials";
            last_matGroupItem = 6;

            // Row 0 of material_Text holds only the SELECT entry and row 1 holds the metals.
            // last_materialItem stores the entry count for each group: 1 for row 0, 14 for the
            // metals and 0 for groups 2 to 5, which have no entries yet.
            material_Text[0, 0] = "SELECT...";

            material_Text[1, 0] = "Aluminum";
            material_Text[1, 1] = "Brass";
            material_Text[1, 2] = "Bronce";
            material_Text[1, 3] = "Bronce (Sintered)";
            material_Text[1, 4] = "Cadmium";
            material_Text[1, 5] = "Chromium";
            material_Text[1, 6] = "Copper";
            material_Text[1, 7] = "Iron";
            material_Text[1, 8] = "Iron (Cast)";
            material_Text[1, 9] = "Magnesium";
            material_Text[1, 10] = "Platinum";
            material_Text[1, 11] = "Silver";
            material_Text[1, 12] = "Steel";
            material_Text[1, 13] = "Steel (Mild)";
            last_materialItem[0] = 1;
            last_materialItem[1] = 14;
            last_materialItem[2] = 0;
            last_materialItem[3] = 0;
            last_materialItem[4] = 0;
            last_materialItem[5] = 0;

            // The cable correction factors start at 1.0 and the a10/a20 switches start off. The
            // activated and initialized flags are both false, so the corrections start switched
            // off.
            EditCableCorrections.cableCorrFactor_h00 = 1.0;
            EditCableCorrections.cableCorrFactor_h01 = 1.0;
            EditCableCorrections.cableCorrFactor_h02 = 1.0;

            EditCableCorrections.cableCorrFactor_h10 = 1.0;
            EditCableCorrections.cableCorrFactor_h11 = 1.0;
            EditCableCorrections.cableCorrFactor_h12 = 1.0;

            EditCableCorrections.cableCorrFactor_h20 = 1.0;
            EditCableCorrections.cableCorrFactor_h21 = 1.0;
            EditCableCorrections.cableCorrFactor_h22 = 1.0;
            EditCableCorrections.cableCorrFactor_h23 = 1.0;

            EditCableCorrections.cableCorrFactor_a10 = false;
            EditCableCorrections.cableCorrFactor_a20 = false;

            EditCableCorrections.cableCorrFactor_activated = false;
            EditCableCorrections.cableCorrFactor_initialized = false;


            // start up Object Tool
            objectTool = new ObjectTool();
            // The object and macro tools are created and shown as their own forms; they are not
            // MDI children.
            objectTool.Show();

            // start up Macro Tool
            macroTool = new MacroTool();
            macroTool.Show();

            // start up autoContext
            autoContextTool.Show();
            // The auto-context tool is shown and then hidden straight away, so its window exists
            // but stays invisible until something sets Visible back to true.
            autoContextTool.Visible = false;

            // add open-gl-window
            lastOpenGLWindow = lastOpenGLWindow + 1;
            openGLwnd = new openGL_Form1();
            openGLwnd.MdiParent = this;
            openGLwnd.Show();
            openGLwnd.mHandlerA.mCameraPosition.mZ = 2000;     // Überraschung - Kameraposition in openGl = (x/y/z * -1)

            // add first viewWindow
            lastViewWindow = lastViewWindow + 1;
            // The three view windows are left side, top and front. lastViewWindow is raised to 0,
            // 1 and 2 before each Add, so it matches the list index of the new window as long as
            // the list starts out empty.
            viewWindow.Add(new Viewname(viewDirection.SIDE_VIEW_LEFT, modelParam.unitWorld, modelParam.gridDensity));
            viewWindow[lastViewWindow].MdiParent = this;
            viewWindow[lastViewWindow].Show();

            lastViewWindow = lastViewWindow + 1;
            viewWindow.Add(new Viewname(viewDirection.TOP_VIEW, modelParam.unitWorld, modelParam.gridDensity));
            viewWindow[lastViewWindow].MdiParent = this;
            viewWindow[lastViewWindow].Show();

            // add third viewWindow
            lastViewWindow = lastViewWindow + 1;
            viewWindow.Add(new Viewname(viewDirection.FRONT_VIEW, modelParam.unitWorld, modelParam.gridDensity));
            viewWindow[lastViewWindow].MdiParent = this;
            viewWindow[lastViewWindow].Show();

            // The MDI children are first tiled horizontally, and then the selected standard layout
            // arranges them; any index other than 2 or 3 falls back to layout 1.
            LayoutMdi(MdiLayout.TileHorizontal);

            // setup layout:
            switch (activeLayoutIndex) {
                case 1:
                    setup_StandardLayout_1();
                    break;
                case 2:
                    setup_StandardLayout_2();
                    break;
                case 3:
                    setup_StandardLayout_3();
                    break;
                default:
                    setup_StandardLayout_1();
                    break;
            }

            setStatusBarInfo();

            // This loop runs only if microbes beyond the placeholder exist at this point; it
            // starts at 1 so the placeholder keeps its display mode.
            if (lastMicrobe > 0) {
                for (a=1; a<= lastMicrobe; a++) 
                    objM[a].displayMode = DisplayMode.copy;     // 31.07.2012 - copy to avoid multiple 3D-draws
            }

            // The undo and redo menu items are stored in fields and start disabled, so other code
            // can enable them once there is something to undo or redo.
            undoItem = menuEdit_Undo;
            undoItem.Enabled = false;
            redoItem = menuEdit_Redo;
            redoItem.Enabled = false;

            // Each primitive toolbar button is stored in a primBtn_ field so that other code can
            // refer to the buttons by those names.
            primBtn_sphere = ts2_sphere;
            primBtn_cylinder = ts2_cylinder;
            primBtn_cuboid = ts2_cuboid;
            primBtn_cone = ts2_cone;
            primBtn_frustum = ts2_frustum;
            primBtn_tube = ts2_tube;
            primBtn_tubesegment = ts2_tubesegment;
            primBtn_torus = ts2_torus;
            primBtn_torussegment = ts2_torussegment;
            primBtn_prism_convex = ts2_prism_convex;
            primBtn_prism_quadstrip = ts2_prism_quadstrip;
            primBtn_prism_linearc = ts2_prism_linearc;
            primBtn_point = ts2_point;
            primBtn_line = ts2_line;
            primBtn_arc = ts2_arc;
            primBtn_circle = ts2_circle;

            // Preferences are read after all defaults are set, so values from the preference file
            // replace them.
            EditPreferences.Preferences_DoRead();

            // The layout is applied again from the preference value. This switch has no default,
            // so any index outside 1 to 3 keeps the layout chosen above.
            switch (Pref_LayoutIndex) {
                case 1:
                    setup_StandardLayout_1();
                    break;
                case 2:
                    setup_StandardLayout_2();
                    break;
                case 3:
                    setup_StandardLayout_3();
                    break;
            }

            // settings from initializing model file or pref-file:
            ts_snapFunction.Checked = modelParam.snapGrid;

            // The draw timer starts last, so the first timer tick comes only after every window
            // and list above exists.
            timer_drawIntervall.Start();
        }
        /// <summary>
        /// Resets modelParam to default values: time and cycle counters, friction and viscosity
        /// switched off, the cm-g-µs unit system with centimeter lengths, grid and snap settings,
        /// update rates, fresh camera arrays and zeroed material parameters.
        /// </summary>
        private void initModelParameters() {

            modelParam.cycleNr = 0;
            modelParam.t = 0.0;
            modelParam.dt = 0.1;

            modelParam.global_friction_static = 0.3;
            modelParam.global_friction_sliding = 0.3;
            modelParam.frictionActiv = false;

            modelParam.viscosity_Const = 0;       //dyn. viscosity: Pa s = kg/(m s)
            modelParam.viscosity_Normal = false;  //activate damping in normal direction
            modelParam.viscosity_Tangential = false;  //activate damping in tangential direction
            modelParam.viscosity_areaCalcMethod = 0;      //one node distance
            modelParam.viscosity_distCalcMethod = 0;      //one node distance
            modelParam.viscosity_distMax = 0;     //one node distance
            modelParam.viscosity_active = false;

            modelParam.groupTolIdx = 1;
            modelParam.unitSystem = unitSystem_model.CM_G_US;      // 1
            modelParam.unitScreen = unitSystem_length.CENTIMETER;  // CENTIMETER
            modelParam.unitWorld = unitSystem_length.CENTIMETER;   // CENTIMETER
            modelParam.facScreen = 1.0;
            modelParam.facWorld = 1.0;
            modelParam.lastElemGrNr = 0;
            modelParam.lastObjGrNr = 0;
            modelParam.gridDensity = 1;
            modelParam.drawGrid = true;
            modelParam.drawMode = 0;
            modelParam.snapGrid = true;
            modelParam.snapValue = 4;
            modelParam.snapUnit = 0.0;
            modelParam.updateFrquency_Cycle = 1;
            modelParam.updateFrquency_Time = 1.0;
            modelParam.updateFrequency_CPU = 1.0;
            modelParam.updateFrequency_Auto = 1;
            modelParam.updateMode = 0;
            modelParam.updateCycleTime = 1;
            modelParam.updateDrawingTime = 1;
            modelParam.updateNextDrawCycle = 1;
            modelParam.updateNextDrawTick = 1;

            // wndPos always gets 6 entries, each with zero rotation, zero position and a new
            // Matrix3D.
            modelParam.wndPos = new cameraPosition[6];
            int a = 0;
            for (; a < 6; a++) {
                modelParam.wndPos[a].stepTime = 0.0;
                modelParam.wndPos[a].rotX = 0.0;
                modelParam.wndPos[a].rotY = 0.0;
                modelParam.wndPos[a].rotZ = 0.0;
                modelParam.wndPos[a].posX = 0.0;
                modelParam.wndPos[a].posY = 0.0;
                modelParam.wndPos[a].posZ = 0.0;
                modelParam.wndPos[a].mRot = new Matrix3D();
            }

            // camPos is sized by maxStepCameraMovement; the lastIndex value of -1 set below means
            // no waypoint is stored yet.
            modelParam.camPos = new cameraPosition[maxStepCameraMovement];
            a = 0;
            for (; a < maxStepCameraMovement; a++) {
                modelParam.camPos[a].stepTime = 0.0;
                modelParam.camPos[a].rotX = 0.0;
                modelParam.camPos[a].rotY = 0.0;
                modelParam.camPos[a].rotZ = 0.0;
                modelParam.camPos[a].posX = 0.0;
                modelParam.camPos[a].posY = 0.0;
                modelParam.camPos[a].posZ = 0.0;
                modelParam.camPos[a].mRot = new Matrix3D();
            }

            modelParam.cameraMovement_lastIndex = -1; // last index of camPos-array
            modelParam.cameraMovement_active = false; // camera motion from defined waypoints

            // The material parameter table has a fixed 32 entries, all of whose coefficients start
            // at 0.0.
            modelParam.matParam = new materialParameter[32];
            a = 0;
            for (; a < 32; a++) {
                modelParam.matParam[a].A = 0.0;
                modelParam.matParam[a].B = 0.0;
                modelParam.matParam[a].C = 0.0;
                modelParam.matParam[a].D = 0.0;
                modelParam.matParam[a].E = 0.0;
                modelParam.matParam[a].F = 0.0;
                modelParam.matParam[a].n1 = 0.0;
                modelParam.matParam[a].n2 = 0.0;
                modelParam.matParam[a].n3 = 0.0;
            }

            // intializing preferences which are not in the file-dialog
            modelParam.Pref_Interaction_testPeriod = 10; // <- default Wert: Testperiode ist IN_TESTPERIOD und TIMESTEP_TESTPERIOD
            modelParam.Pref_Timestep_testPeriod = 1;
            modelParam.Pref_Autosave_testPeriod = 100000;
            modelParam.Pref_iActDepthLimit_Value = 0.010;
            modelParam.Pref_iActDepthLimit_Active = false;
            modelParam.Pref_iActDepthLimit_Msg = false;     // Messages per InteractionDepth
            modelParam.Pref_dtMaxUser = -1.0;      // -1 means not active
            modelParam.Pref_sonarMsgID = 0;           // 0,1,2
            modelParam.Pref_CloseChain_LinkFactor = 0.001;
            modelParam.Pref_Assembly_SnapOnDistance = 6;     // 03.09.2013 - Pref_ParaObjAssemblySnapDistance

            // A field-of-view angle of zero or less is replaced by 30.0 before it is copied, so
            // Pref_3D_ViewAngle starts at a positive value.
            if (Pref_OGL_verticalFieldOfViewAngle <= 0) {
                Pref_OGL_verticalFieldOfViewAngle = 30.0;
            }
            modelParam.Pref_3D_ViewAngle = Pref_OGL_verticalFieldOfViewAngle;

            // 22.02.2014
            if (modelParam.Pref_3D_ViewAngle <= 0) {
                modelParam.Pref_3D_ViewAngle = Pref_OGL_verticalFieldOfViewAngle;
            }
        }
        /// <summary>
        /// Calls newModel in NEW_MODE, enables the full menu, makes sure the 3D view angle is
        /// positive, sets centimeter units with factor 1.0 for each view window and resets the
        /// OpenGL view.
        /// </summary>
        private void menuFile_New_Click(System.Object sender, System.EventArgs e)
        {
            // new model
            newModel(Mode.NEW_MODE);
            adaptMenu(1);

            // 04.11.2014 :
            if (Pref_OGL_verticalFieldOfViewAngle <= 0) {
                Pref_OGL_verticalFieldOfViewAngle = 30.0;
            }
            modelParam.Pref_3D_ViewAngle = Pref_OGL_verticalFieldOfViewAngle;

            // 22.02.2014
            if (modelParam.Pref_3D_ViewAngle <= 0) {
                modelParam.Pref_3D_ViewAngle = Pref_OGL_verticalFieldOfViewAngle;
            }


            // 07.02.2014
            int a;
            ScaleAndUnit form = new ScaleAndUnit();
            // The loop runs for indices 0 to lastViewWindow; when no view window exists the
            // counter is -1 and the loop does nothing.
            for (a = 0; a <= lastViewWindow; a++) {
                form.SetParameters(a, (int)unitSystem_length.CENTIMETER, (int)unitSystem_length.CENTIMETER, 1.0, 1.0, transitionMode.noTransition);
            }

            // 30.07.2014
            openGLwnd.mHandlerA.Reset_openGL_View();
        }
        /// <summary>
        /// Asks about saving only when microbes, elem-data or SPH microbes exist beyond their
        /// placeholders. Yes saves first, No continues without saving, and Cancel stops before the
        /// dialog opens.
        /// </summary>
        private void menuFile_Open_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult msgboxResult;
            bool open_ok = true;

            if (lastMicrobe > 0 || lastobjED > 0 || lastMicrobeSPH > 0) {
                msgboxResult = MessageBox.Show("save open file?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (msgboxResult == System.Windows.Forms.DialogResult.Cancel) { open_ok = false; }
                if (msgboxResult == System.Windows.Forms.DialogResult.Yes) {
                    saveModel();
                }
            }

            if (open_ok) {
                // openFileMode is set before the dialog opens because the FileOk handler reads it
                // to call openModel rather than mergeModel.
                openFileMode = Mode.OPEN_MODE;
                this.openFileDialog_Model.ShowDialog();

                // 02.10.2010
                if (lastOpenGLWindow >= 0) {
                    adaptMenu(1);
                } else {
                    adaptMenu(0);
                }
            }
        }
        /// <summary>
        /// Merging needs the current model on disk first. The model is written to its own file and
        /// loaded back in LOAD_MODE; then the open dialog is shown in MERGE_MODE so that FileOk
        /// calls mergeModel.
        /// </summary>
        private void menuFile_Merge_Click(System.Object sender, System.EventArgs e)
        {
            mergeInProgress = true;

            bool succes_save;
            bool open_success = false;
            // The object tool is locked for the whole operation and is rebuilt and unlocked at the
            // end, whichever path is taken.
            objectTool_Locked = true;

            string fileName_8merge;

            // A file name shorter than 3 characters, including the empty name set by Close, counts
            // as not yet saved. Cancel on the first prompt leaves open_success false. OK saves,
            // and the save result decides whether to go on; Cancel on the second prompt stops
            // after the save.
            if (Model.modelFileName.Length < 3) {
                System.Windows.Forms.DialogResult msgboxResult = MessageBox.Show("before you continue you have to save the new model under a new name", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (msgboxResult == System.Windows.Forms.DialogResult.OK) {
                    succes_save = saveModel();
                    open_success = succes_save;
                    msgboxResult = MessageBox.Show("ok, and now open the file to merge...", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (msgboxResult == System.Windows.Forms.DialogResult.Cancel) {
                        open_success = false;
                    }
                }
            } else {
                // A model that already has a name goes straight on to the merge.
                open_success = true;
            }

            if (open_success) {
                fileName_8merge = modelFileName;
                // FileMode.Create overwrites the existing file. The stream and writer are stored
                // in the shared fs and w fields that doSaveModel writes through, and both are
                // closed before the file is read back.
                fs = new System.IO.FileStream(fileName_8merge, System.IO.FileMode.Create);
                w = new System.IO.BinaryWriter(fs);
                succes_save = doSaveModel();
                w.Close();
                fs.Close();
                modelFileName = fileName_8merge;
                fileName = fileName_8merge;
                succes_save = openModel(Mode.LOAD_MODE);

                openFileMode = Mode.MERGE_MODE;
                this.openFileDialog_Model.ShowDialog();
            }
            objectTool_Locked = false;
            ObjectTool.RebuildObjectTool();
            mergeInProgress = false;
        }
        /// <summary>
        /// Does nothing unless microbes or elem-data exist beyond their placeholders. Otherwise
        /// Cancel stops, Yes saves first, and both Yes and No go on to clear the model.
        /// </summary>
        private void menuFile_Close_Click(System.Object sender, System.EventArgs e)
        {
            if ((lastMicrobe > 0) || (lastobjED > 0)) {
                System.Windows.Forms.DialogResult msgboxResult = MessageBox.Show("save open file?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (msgboxResult != System.Windows.Forms.DialogResult.Cancel) {
                    if (msgboxResult == System.Windows.Forms.DialogResult.Yes) {
                        saveModel();
                    }

                    // reinitialize all model-variables:
                    // microbes: microbeID = 0
                    objM.RemoveRange(1, objM.Count - 1); // ReDim Preserve objMicrobe(0)
                    lastMicrobe = 0;
                    // fixpoints: fixpointID = 0
                    objF.RemoveRange(1, objF.Count - 1); // ReDim Preserve objFixpoint(0)
                    lastFixpoint = 0;

                    // links: linkID = 0
                    objK.RemoveRange(1, objK.Count - 1); // ReDim Preserve objLink(0)
                    lastLink = 0;

                    // elem-data: elemDataID = 0
                    objED.RemoveRange(1, objED.Count - 1); // ReDim Preserve objElemData(0)
                    lastobjED = 0;

                    // grid-data: gridDataID = 0
                    objGD.RemoveRange(1, objGD.Count - 1); // ReDim Preserve objGridData(0)
                    lastobjGD = 0;

                    // p_Data: keine Id
                    pData.RemoveRange(1, pData.Count - 1); // ReDim Preserve p_Data(0)
                    last_pData = 0;

                    // t_Data: keine Id
                    tData.RemoveRange(1, tData.Count - 1); // ReDim Preserve t_Data(0)
                    last_tData = 0;

                    // iActRule: iActRuleID = 0
                    iActRule.RemoveRange(1, iActRule.Count - 1); // ReDim Preserve objiActRule(0)
                    lastiActRule = 0;

                    // iActRuleGrp: iActRuleGrpID = 0
                    iActRuleGrp.RemoveRange(1, iActRuleGrp.Count - 1); // ReDim Preserve objiActRuleGrp(0)
                    lastiActRuleGrp = 0;

                    // iActByName: iActRuleByNameID = 0
                    iActRuleByName.RemoveRange(1, iActRuleByName.Count - 1); // ReDim Preserve objiActRuleByName(0)
                    lastiActRuleByName = 0;

                    // frictRule: frictRuleID = 0
                    frictRule.RemoveRange(1, frictRule.Count - 1); // ReDim Preserve objFrictRule(0)
                    lastFrictRule = 0;

                    // objCtrlSytem_auto: keine Id
                    ctrlSytem_auto.RemoveRange(1, ctrlSytem_auto.Count - 1); // ReDim Preserve objCtrlSytem_auto(0)
                    lastCtrlSystem_Auto = 0;

                    // groupProp: groupID = 0
                    groupProp.RemoveRange(1, groupProp.Count - 1); // ReDim Preserve objGroupProperty(0)
                    lastGroupProperty = 0;

                    // gField: keine Id
                    gField.inUse = false;

                    // pointCurve: ptCurveID = 0
                    ptCurve.RemoveRange(1, ptCurve.Count - 1); // ReDim Preserve objCurve(0)
                    lastPointCurve = 0;

                    // pointCurveExt
                    ptCurveExt.RemoveRange(1, ptCurveExt.Count - 1); // ReDim Preserve objPointCurveExt(0)
                    lastPointCurveExt = 0;

                    // The object tool is rebuilt only when it is active, so an open tool window
                    // stops listing the removed objects.
                    if (ObjectTool.Active) {
                        ObjectTool.RebuildObjectTool();
                    }

                    if (lastViewWindow >= 0) {
                        // close all viewWindows
                        viewWindow[0].ResetViewNr();
                        viewWindow[0].ParentForm.Text = "sonar-3D-LAB";


                        for (int a = 0; a <= lastViewWindow; a++) {
                            viewWindow[a].Close();
                        }

                        // The counter is set back to -1, which marks that no view window is open,
                        // matching the state before Form1_Load added any.
                        lastViewWindow = -1;
                    }

                    if (openGLwnd != null) {
                        openGLwnd.Close();
                    }
                    // Clearing the file name also makes the Merge handler treat the next model as
                    // unsaved, because its name is shorter than 3 characters.
                    modelFileName = ""; // closes current model
                    adaptMenu(0);
                }
            }

        }
        /// <summary>
        /// Mode 0 is the state with no model open: only New, Open, Quit and the Help menu stay
        /// enabled, and both toolbars are disabled. Mode 1 enables every listed item. Any other
        /// value falls through the switch and leaves the menus as they are.
        /// </summary>
        public void adaptMenu(Int32 mode)
        {
            switch (mode) {

                // all items in menu items:  	Files  Construction  Edit  Sketch  Import  Interaction  Material  ExternalForces  CtrlSyst.  Funct'n  Windows  Tools   Help  clean

                case 0:
                    // most items are inactive:
                    // menu-File:
                    menuFile_New.Enabled = true;
                    menuFile_Open.Enabled = true;
                    menuFile_Merge.Enabled = false;
                    menuFile_Close.Enabled = false;
                    menuFile_Save.Enabled = false;
                    menuFile_SaveAs.Enabled = false;
                    menuFile_printReportPhysicalProperties.Enabled = false;
                    menuFile_Quit.Enabled = true;
                    menuModel_DlgScaleAndUnit.Enabled = false;

                    // menu-menuConstruction:
                    menuConstruction.Enabled = false;

                    // menu-menuEdit
                    menuEdit.Enabled = false;

                    // menu-menuSketch:
                    menuSketch.Enabled = false;

                    // menu-menuImport:
                    menuImport.Enabled = false;

                    // menu-menuInteraction:
                    menuInteraction.Enabled = false;

                    // menu-menuMaterial:
                    menuMaterial.Enabled = false;

                    // menu-menuExtForces:
                    menuExtForces.Enabled = false;

                    // menu-ControlSystems
                    menuCtrlSystems.Enabled = false;

                    // menu-menuFunctions:
                    menuFunctions.Enabled = false;
                    
                    // menu-menuTool:
                    menuTool.Enabled = false;

                    // menu-menuWindows:
                    menuWindows.Enabled = false;

                    // menu-menuHelp:
                    menuHelp.Enabled = true;

                    // toolStrip1:
                    toolStrip1.Enabled = false;

                    // toolStrip2:
                    toolStrip2.Enabled = false;

                    break;

                case 1:
                    // all items are active:
                    // menu-File:
                    menuFile_New.Enabled = true;
                    menuFile_Open.Enabled = true;
                    menuFile_Merge.Enabled = true;
                    menuFile_Close.Enabled = true;
                    menuFile_Save.Enabled = true;
                    menuFile_SaveAs.Enabled = true;
                    menuFile_printReportPhysicalProperties.Enabled = true;
                    menuFile_Quit.Enabled = true;
                    menuModel_DlgScaleAndUnit.Enabled = true;


                    // menu-menuConstruction:
                    menuConstruction.Enabled = true;

                    // menu-menuEdit
                    menuEdit.Enabled = true;

                    // menu-menuSketch:
                    menuSketch.Enabled = true;

                    // menu-menuImport:
                    menuImport.Enabled = true;

                    // menu-menuInteraction:
                    menuInteraction.Enabled = true;

                    // menu-menuMaterial:
                    menuMaterial.Enabled = true;

                    // menu-menuExtForces:
                    menuExtForces.Enabled = true;

                    // menu-ControlSystems
                    menuCtrlSystems.Enabled = true;

                    // menu-menuFunctions:
                    menuFunctions.Enabled = true;

                    // menu-menuTool:
                    menuTool.Enabled = true;

                    // menu-menuWindows:
                    menuWindows.Enabled = true;

                    // menu-menuHelp:
                    menuHelp.Enabled = true;

                    // toolStrip1:
                    toolStrip1.Enabled = true;

                    // toolStrip2:
                    toolStrip2.Enabled = true;

                    break;
            }

        }
        /// <summary>
        /// The rotation center is switched to the origin while the OpenGL view is reset and then
        /// set back to the object center, so the reset itself happens around the origin.
        /// </summary>
        public void lookAtModel()
        {
            this.setRotationAroundOrigin();
            openGLwnd.mHandlerA.Reset_openGL_View();
            this.setRotationAroundObjCtr();
        }
        /// <summary>
        /// Recenters each 2D view window on the model center. The window scale is converted to
        /// pixels with ppi/inch, and the offset is chosen so the center lands a quarter of the
        /// window width and height in from the edge. For example, with a pixel scale of 50, a model
        /// center x of 10 and a window 800 wide, xDisplacement is 200 and x0 becomes -(500 - 200) =
        /// -300.
        /// </summary>
        public void lookAtModel_2D()
        {
            // zoom and center 2D-image:

            int d, xDisplacement, yDisplacement;
            ext3D modelcenter;

            // With no view window open (counter -1), nothing is changed and the model center is
            // not computed.
            if (lastViewWindow >= 0) {
                fctGeneral.calcModelCenter(out modelcenter);

                // 01.06.2014 - Start:
                for (d = 0; d <= lastViewWindow; d++) {
                    double scale;
                    scale = (viewWindow[d].theViewData.scale * ppi) / inch;
                    xDisplacement = (viewWindow[d].Width / 4);
                    yDisplacement = (viewWindow[d].Height / 4);
                    viewWindow[d].theViewData.x0 = -(long)(scale * modelcenter.x - xDisplacement);
                    viewWindow[d].theViewData.y0 = -(long)(scale * modelcenter.y - yDisplacement);
                    // z0 is offset with the height-based yDisplacement, the same value used for
                    // y0.
                    viewWindow[d].theViewData.z0 = -(long)(scale * modelcenter.z - yDisplacement);
                }
                // 01.06.2014 - Ende
            }
        }
        /// <summary>
        /// The rotation-center preference is read before saving, so the switch applies the setting
        /// that was in force when Save was chosen: 0 rotates around the origin, 1 around the object
        /// center, and any other value resets the OpenGL view.
        /// </summary>
        private void menuFile_Save_Click(System.Object sender, System.EventArgs e)
        {
            int rotCenter = Pref_sonar_3DRotCenter;
            this.saveModel();

            switch (rotCenter)
            {
                case 0:
                    this.setRotationAroundOrigin();
                    break;
                case 1:
                    this.setRotationAroundObjCtr();
                    break;
                default:
                    openGLwnd.mHandlerA.Reset_openGL_View();
                    break;

            }
        }
        private void menuFile_SaveAs_Click(System.Object sender, System.EventArgs e)
        {
            // Only shows the dialog; the save itself runs in saveFileAsDialog_Model_FileOk when
            // the user confirms a file name.
            this.saveFileAsDialog_Model.ShowDialog();
        }
        /// <summary>
        /// The model size is the sum of the last-counters for the listed object kinds. Because each
        /// list keeps only its placeholder when empty, a sum of 0 means there is nothing to save,
        /// and the prompt is skipped by treating the answer as No.
        /// </summary>
        private void menuFile_Quit_Click(System.Object sender, System.EventArgs e)
        {
            // quitOperationActive is true while the quit prompt and the save are running; it is
            // set back to false even when Cancel keeps the program running.
            quitOperationActive = true;

            int modelSize = lastMicrobe + lastFixpoint + lastobjCD + lastobjED + lastobjGD + lastobjSD + lastPointCurve + lastPointCurveExt;

            System.Windows.Forms.DialogResult msgBoxResult;
            if (modelSize > 0) {
                // A temporary TopMost form is used as the owner of the message box so the prompt
                // appears above other windows; the using block disposes that form afterwards.
                using (System.Windows.Forms.Form saveDialogMsg = new Form { TopMost = true }) {
                    msgBoxResult = MessageBox.Show(saveDialogMsg, "do you want to save the model?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
            } else {
                msgBoxResult = System.Windows.Forms.DialogResult.No;
            }

            if (msgBoxResult != System.Windows.Forms.DialogResult.Cancel) {
                if (msgBoxResult == System.Windows.Forms.DialogResult.Yes) {
                    saveModel();
                }
                Application.Exit();
            }
            quitOperationActive = false;
        }
        private void saveFileAsDialog_Model_FileOk(System.Object sender, CancelEventArgs e)
        {
            saveAsModel();
        }
        /// <summary>
        /// Dispatches on the mode set before the dialog was shown: OPEN_MODE opens the file and
        /// MERGE_MODE merges it; any other mode does nothing here.
        /// </summary>
        private void openFileDialog_Model_FileOk(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (openFileMode) {
                case Mode.OPEN_MODE:
                    openModel(openFileMode);
                    break;
                case Mode.MERGE_MODE:
                    mergeModel(openFileMode);
                    break;
            }
        }
        private void menuFile_printReportPhysicalProperties_Click(System.Object sender, System.EventArgs e)
        {
            fctGeneral.Report_PhysicalProperties_Model();    // Reports/Tools.bas
        }
        private void menuFile_printReport_ObjGeometry_Click(System.Object sender, System.EventArgs e)
        {
            // A selection of 0 or less counts as no selection, because index 0 is the placeholder
            // microbe; in that case only a message is shown and no report is made.
            if (selectedObj <= 0) {
                MessageBox.Show("please select a microbe prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                fctGeneral.Report_ObjectGeometry(selectedObj); // Reports/Tools.bas
            }

        }
        private void menuEdit_Undo_Click(System.Object sender, System.EventArgs e)
        {
            Undo.ExecuteEventLine();
        }
        private void menuEdit_Redo_Click(System.Object sender, System.EventArgs e)
        {
            Redo.ExecuteRedoLine();
        }
        private void menuEdit_Copy_Click(System.Object sender, System.EventArgs e)
        {
            DoCopy(false);
        }
        private void menuEdit_Paste_Click(System.Object sender, System.EventArgs e)
        {
            DoPaste(false);
        }
        /// <summary>
        /// Copying and then pasting with false gives a relocated duplicate.
        /// </summary>
        private void menuEdit_Duplicate_Relocated_Click(System.Object sender, System.EventArgs e)
        {
            DoCopy(false);
            DoPaste(false);
        }
        /// <summary>
        /// This duplicate passes true to both the copy and the paste, while the relocated duplicate
        /// above passes false.
        /// </summary>
        private void menuEdit_Duplicate_inSamePos_Click(System.Object sender, System.EventArgs e)
        {
            DoCopy(true);
            DoPaste(true);
        }
        private void menuEdit_Clear_Click(System.Object sender, System.EventArgs e)
        {
            DoClear();
        }
        private void menuEdit_Cut_Click(System.Object sender, System.EventArgs e)
        {
            DoCut();
        }
    }
}
