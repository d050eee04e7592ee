/*
 * Defines the program's main window as a partial Windows Forms class and keeps in it a large set
 * of static fields that other parts of the program read and write: tool window references,
 * simulation objects, item counters, selection indices, preference values, rotation and
 * reference-vector state, and file paths. Because these fields are static, there is one copy for
 * the whole process, shared by every Model instance and every other class. The default constructor
 * builds the controls, sets the window icon and applies the stored layout index. The macro
 * constructor first runs the default constructor and then schedules a macro file to run when the
 * window first appears. Dispose releases the designer's component container and then hands off to
 * the base form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Media;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
public partial class Model : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public compile-time constants. C# copies a const value into each place that uses it, so
        /// code compiled against an older value keeps that value until it is rebuilt.
        /// </summary>
        public const int maxStepCameraMovement = 24;
        public const int maxOpenGLWindow = 6;
        public const int maxViewWindow = 16;
        /// <summary>
        /// π, as the 2D drawing code writes it (Model.PI).
        /// </summary>
        public const double PI = Math.PI;

        // eigene Resourcen
        private FileStream fs;
        /// <summary>
        /// Private writer and reader kept next to the FileStream field above. They are per-instance
        /// fields, not static ones, so each Model form has its own.
        /// </summary>
        private BinaryWriter w;
        private BinaryReader r;
        /// <summary>
        /// Set to an empty string rather than left null, so string members can be called on it
        /// before any file name has been assigned.
        /// </summary>
        private string fileName = "";

        /// <summary>
        /// Static references to tool windows, shared by the whole process. They stay null until
        /// some code assigns them. Any code that reads them, such as the Shown handler set up in
        /// the macro constructor, needs them to be set by the time it runs.
        /// </summary>
        public static openGL_Form1 openGLwnd;
        public static ObjectTool objectTool;
        public static MacroTool macroTool;

        /// <summary>
        /// Window counters kept as static ints. They start at 0 and, being static, keep their
        /// values across any number of Model instances.
        /// </summary>
        public static int lastOpenGLWindow, lastOpenGLWindow_sonarSim, lastOpenGLWindow_SIM, lastOpenGLWindow_LAB;

        // Allgemeine Eigenschaften, die im Verlauf des Arbeitsprozesses geändert werden können:
        public static modelParameter modelParam;
        /// <summary>
        /// Field and simulation objects held statically, so every form and tool reaches the same
        /// instance through Model.
        /// </summary>
        public static gravitationField gField;
        public static Simulation sim;

        /// <summary>
        /// Process-wide flags. As static bools they start false until some code sets them.
        /// </summary>
        public static bool Flag_Run, Flag_Zoom, macroExecution, objectTool_Locked;


        // Flags zur Kennung der Formulare
        public static int microbeID, microbeSPH_ID, fixpointID, elemDataID, gridDataID, stripDataID, contourID, linkID, iActRuleID, iActRuleGrpID,
                          iActRuleByNameID, frictRuleID, grpPropID, actuatorID, damperID, ctrlSysFormulaID;
        public static int ZZ; // zwingend notwendig 

        // Anzahl der erzeugten Microbenobjekte
        public static int lastMicrobe, lastMicrobeSPH, lastMicrobeGroupNr, lastMicrobeGroupNr_S1, lastMicrobeGroupNr_S2, lastMicrobeGroupNr_S3, lastMicrobeGroupNr_S4, lastLink, 
                          lastiActRule, lastiActRuleGrp, lastiActRuleByName, lastFrictRule, lastCtrlSystem_Auto, lastFixpoint, lastobjED, lastobjGD, lastobjSD, lastobjCD;
        /// <summary>
        /// Counters of entries in data lists. Like the other static ints they start at 0, so a
        /// count of 0 is the starting state before anything has been added.
        /// </summary>
        public static int last_pData, last_tData, lastGraphic, lastStdColorTextItem, lastStdMaterialTextItem, last_iActConstTextItem, last_iActMethodText,
                          last_iActModeText, last_matGroupItem, lastPointCurve, lastPointCurveExt, lastEvtListLine, lastRedoListLine;
        /// <summary>
        /// Undo and redo activation switches. They start false as static bools.
        /// </summary>
        public static bool undoStackActivated, redoStackActivated;
        /// <summary>
        /// Counters for group properties, actuators, dampers and control-system entries. They are
        /// static and start at 0 like the other counters.
        /// </summary>
        public static int lastGroupProperty, lastActuator, lastDamper, lastCtrlSysFormula, lastCtrlSystem_ConMov;

        /// <summary>
        /// Indices of the currently selected items of each kind. Each is a static int that starts
        /// at 0, and one shared selection set serves the whole program.
        /// </summary>
        public static int selectedObj, selectedObj2, selectedPlane, selectedElem, selectedGrid, selectedObjGroupSPH, selectedContour, selectedField,
                          selectediActRule, selectedFrictionRule, selectedCtrlSystem_auto, selectediActRule_group, selectedPointCurve, selectedPointCurve_ext,
                          selectediActRule_byName, selectedFixpoint, selectedActuator, selectedDamper, selectedCtrlSysFormula, selectedLink;

        /// <summary>
        /// Counter for view windows. It is static and starts at 0, next to the maxViewWindow limit
        /// above.
        /// </summary>
        public static int lastViewWindow;

        // 2 = QTcalculus, 1 = FEM, 0 = SonarCalculus 
        public static int calcSystem;

        // aktuelle Simulationszeit
        public static double T_sim;

        /// <summary>
        /// The current edit operation and its integer status. Both are static, so there is one
        /// active operation for the whole process.
        /// </summary>
        public static activeEditOperation activeOperation;
        public static int status_activeOperation;

        /// <summary>
        /// Read by the constructor and passed to LayoutProc.setLayout. Since it is static, a value
        /// set before a Model is built decides that form's layout. If it is never set, the value
        /// passed is 0.
        /// </summary>
        public static int activeLayoutIndex;

        // Modellstatus
        public static string modelFileTitle;
        /// <summary>
        /// Instance field of type Mode. Unlike most of the state here, it belongs to one form only.
        /// </summary>
        private Mode openFileMode;

        // Menü-Elemente
        public static ToolStripMenuItem undoItem, redoItem;
        /// <summary>
        /// Static handles to primitive toolbar buttons. They are separate fields from the private
        /// and public ts2_ designer fields further down.
        /// </summary>
        public static ToolStripButton primBtn_sphere, primBtn_cylinder, primBtn_cuboid, primBtn_cone, primBtn_frustum, primBtn_tube, primBtn_tubesegment,
                                      primBtn_torus, primBtn_torussegment, primBtn_prism_convex, primBtn_prism_quadstrip, primBtn_prism_linearc, 
                                      primBtn_point, primBtn_line, primBtn_arc, primBtn_circle;

        // Preferences:
        public static bool  Pref_sonar_AutoContextInfo, Pref_MacroSyntaxAnalysis_active, Pref_MouseWheelDirection, Pref_BeepActivated, Pref_suppressErrorMessages,
                            Pref_sameZoomFactor, Pref_FillGapsBetweenCylinders, Pref_LinkDampingActivated, Pref_displayLinksInViews, Pref_interactionCalc,
                            Pref_removeObsoleteiActRules, Pref_CYL_CYL_exitAfter_TEST_04, Pref_iActAccurateCalc, Pref_iActDepthLimit_Active_Cuboid,
                            Pref_iActDepthLimit_Active_Grid, Pref_autoTimestepActive, Pref_maxTimestepActive, Pref_autoGroupToleranceActive,
                            Pref_CompilerActivated, Pref_QT_installed, Pref_QT_displayCycleTime, Pref_QT_displayLogo, Pref_QuaternionEmergencyStop,
                            Pref_Logfile_Quaternion_active, Pref_Logfile_Quaternion_dtReductionFac, Pref_QuaternionMsgActive, Pref_AutoSaveActive,
                            Pref_Macro_setupUndoFile, Pref_Project_SAG_setSomeiActRules;

        /// <summary>
        /// Integer preferences. They are static and start at 0 until assigned.
        /// </summary>
        public static int   Pref_sonar_3DRotCenter, Pref_userUnitSystem, Pref_macroVarValueArraySize, Pref_QTmovieSizeIndex, Pref_QTmovieTimeBase, Pref_LayoutIndex;

        /// <summary>
        /// Floating-point preferences. They are static and start at 0.0 until assigned.
        /// </summary>
        public static double Pref_stdLinkConstNormal, Pref_stdLinkConstBending, Pref_stdLinkConstTorsion,
                             Pref_overwriteLinkConstNormal, Pref_overwriteLinkConstBending, Pref_overwriteLinkConstTorsion,
                             Pref_cD_Link_Normal, Pref_cD_Link_Bending, Pref_cD_Link_Torsion, Pref_iActDepthLimit_Value_Cuboid, Pref_iActDepthLimit_Value_Grid,
                             Pref_iActRangeFactor, Pref_stdAspectRatio, Pref_minDimParticle, Pref_groupToleranceValue, Pref_viscosityCalibrationFactor,
                             Pref_openGL_sizeFactor, Pref_QuaternionOverflowFactor, Pref_maxQdeviation_value, Pref_peakQdeviation_value, Pref_QuaternionTolerance,
                             Pref_Drawing_SnapOnDistance, Pref_Drawing_SnapOnGrad, Pref_OGL_verticalFieldOfViewAngle;

        /// <summary>
        /// Path strings for resources, log files, import, undo and redo. As static reference fields
        /// without initializers they are null until set.
        /// </summary>
        public static string modelFileResources, modelFileLogfiles, modelFileImport, modelFileUndo, modelFileRedo;
        /// <summary>
        /// Explicitly starts true, unlike the other static bool flags in this class, which start
        /// false.
        /// </summary>
        public static bool copyExecution = true;

        // Designer-Elemente
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls follow. Most are private. The few declared public (the draw
        /// timer, the status strip and its labels, the Edit, Undo and Redo items, toolStrip2 and
        /// some ts2_ buttons) can be reached from code outside this form through a Model instance.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFile_New;
        private ToolStripMenuItem menuFile_Open;
        private ToolStripMenuItem menuFile_Save;
        private ToolStripMenuItem menuFile_SaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuFile_Quit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuEdit_Cut;
        private ToolStripMenuItem menuEdit_Copy;
        private ToolStripMenuItem menuEdit_Paste;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuEdit_SelectAllElements;
        private ToolStripMenuItem menuModel_DlgScaleAndUnit;
        private ToolStripMenuItem menuConstruction;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuHelp_Info;
        private ToolStripMenuItem menuEdit_selectAllObjects;
        private ToolStripMenuItem menuWindows;
        private ToolStripMenuItem menuWindows_NewView;
        private ToolStripMenuItem menuWindows_TileViews;
        private ToolStripMenuItem menuWindows_CascadeViews;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuWindows_NewView_Front;
        private ToolStripMenuItem menuWindows_NewView_SideLeft;
        private ToolStripMenuItem menuWindows_NewView_Top;
        /// <summary>
        /// A Windows Forms timer, whose Tick event is raised on the UI thread. It is public so code
        /// outside the form can start or stop it.
        /// </summary>
        public System.Windows.Forms.Timer timer_drawIntervall;
        private ToolStripMenuItem menuExtForces;
        private ToolStripMenuItem menuExtForces_GravitationLab;
        private ToolStripMenuItem menuExtForces_GravitationLab_Edit;
        private ToolStripMenuItem menuExtForces_GravitCentral;
        private ToolStripMenuItem menuExtForces_GravitCentral_Set_Sel;
        private ToolStripMenuItem menuExtForces_GravitCentral_Clear_Sel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem menuExtForces_FrictionEnable;
        private ToolStripMenuItem menuExtForces_EditGlobalFriction;
        private ToolStripMenuItem menuExtForces_BilateralFriction;
        private ToolStripMenuItem menuExtForces_GravitCentral_Set_All;
        private ToolStripMenuItem menuExtForces_GravitCentral_Clear_All;
        /// <summary>
        /// The status strip and its labels are public, so code outside the form can update the
        /// cycle count and time shown.
        /// </summary>
        public StatusStrip statusStrip1;
        public ToolStripStatusLabel status_Cycle;
        public ToolStripStatusLabel status_Time;
        private ToolStripMenuItem menuConstruction_NewMainPlane;
        private ToolStripSeparator toolStripSeparator8;
        private SaveFileDialog saveFileAsDialog_Model;
        private OpenFileDialog openFileDialog_Model;
        private ToolStripMenuItem menuTool;
        private ToolStripMenuItem menuTool_ObjectTool;
        private ToolStripMenuItem menuFile_Close;
        private SaveFileDialog exportFileDialog_Model;
        private ToolStripMenuItem menuModel_;
        private ToolStripMenuItem menuModel_ZoomIn;
        private ToolStripMenuItem menuModel_ZoomOut;
        private ToolStripMenuItem menuModel_ZoomTo100;
        private ToolStripMenuItem menuConstruction_NewPoint;
        private ToolStripMenuItem menuConstruction_CreateLink;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem menuConstruction_CreateFixpoint;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem menuFunctions;
        private ToolStrip toolStrip1;
        private ToolStripButton ts_SelectionRect;
        private ToolStripMenuItem menuEdit_Clear;
        private ToolStripMenuItem duplicateToolStripMenuItem;
        private ToolStripMenuItem menuEdit_Duplicate_Relocated;
        private ToolStripMenuItem menuEdit_Duplicate_inSamePos;
        private ToolStripMenuItem newSpringToolStripMenuItem;
        private ToolStripMenuItem menuConstruction_NewSpring_LeafSpring;
        private ToolStripMenuItem groupToolStripMenuItem;
        private ToolStripMenuItem allElementsToolStripMenuItem;
        private ToolStripMenuItem menuEdit_Group_Elements_All;
        private ToolStripMenuItem menuEdit_Group_Elements_Selected;
        private ToolStripMenuItem menu_Construction_Revolve;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem menu_Construction_Extrude;
        private ToolStripButton ts_Pan;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton zoomRect;
        private ToolStripButton ts_zoomOut;
        private ToolStripButton ts_zoomIn;
        /// <summary>
        /// Public status label for units, next to the cycle and time labels above.
        /// </summary>
        public ToolStripStatusLabel status_Unit;
        private ToolStripMenuItem menuFunctions_ResetAllLinkAngles;
        private ToolStripMenuItem menuTool_macroTool;
        private ToolStripMenuItem menuFile_Merge;
        private ToolStripMenuItem menuConstruction_NewContour;
        private ToolStripMenuItem menuFunctions_KeyObjRelation;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem menuConstruction_NewPrimitiveNullPos;
        private ToolStripMenuItem menuConstruction_NewElement;
        private ToolStripMenuItem ungroupToolStripMenuItem;
        private ToolStripMenuItem elementsToolStripMenuItem;
        private ToolStripMenuItem menuEdit_Ungroup_Elements_All;
        private ToolStripMenuItem menuEdit_Ungroup_Elements_Selected;
        private ToolStripMenuItem displayGroupPropertiesToolStripMenuItem;
        /// <summary>
        /// The Edit menu and its Redo item are public. Together with the static undoItem and
        /// redoItem fields, they let code outside the form reach the undo and redo menu entries.
        /// </summary>
        public ToolStripMenuItem menuEdit;
        public ToolStripMenuItem menuEdit_Redo;
        private ToolStripMenuItem menuConstruction_NewSpring_TensionSpring;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton ts_rotObjCtr;
        private ToolStripButton ts_rotOrigin;
        private ToolStripLabel toolStripLabel4;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem menuEdit_Preferences;
        private ToolStripMenuItem menuFile_printReportPhysicalProperties;
        private ToolStripMenuItem menuConstruction_NewSpring_CompressionSpring;
        private ToolStripButton ts_rotAroundSelectedObj;
        private ToolStripMenuItem menuConstruction_NewSpring_MathTensionSpring;
        private ToolStripMenuItem menuConstruction_NewSpring_MathCompressionSpring;
        private ToolStripMenuItem menuConstruction_CreateActuator;
        private ToolStripMenuItem menuConstruction_CreateDamper;
        private ToolStripMenuItem menuModul;
        private ToolStripMenuItem menuModule_Profile;
        private ToolStripMenuItem menuModul_Profile_ExtrudedSection;
        private ToolStripMenuItem menuModul_Profile_SheetMetalProfile;
        private ToolStripMenuItem menuModul_Profile_SheetMetalProfile_Test;
        private ToolStripMenuItem menuModule_Wire;
        private ToolStripMenuItem menuConstruction_NewWire_Helix;
        private ToolStripMenuItem menuConstruction_NewWire_DoubleHelix;
        private ToolStripMenuItem menuConstruction_NewWire_Litze;
        private ToolStripMenuItem menuConstruction_NewWire_LitzeComplex;
        private ToolStripMenuItem menuConstruction_NewWire_Cable;
        private ToolStripMenuItem menuConstruction_NewWire_Zopf;
        private ToolStripMenuItem menuConstruction_NewLitzen_Zopf;
        private ToolStripMenuItem menuConstruction_NewWire_Line_2;
        private ToolStripLabel toolStripLabel5;
        private ToolStripButton ts2_cuboid;
        private ToolStripButton ts2_cone;
        private ToolStripButton ts2_frustum;
        private ToolStripButton ts2_tube;
        private ToolStripButton ts2_tubesegment;
        private ToolStripButton ts2_torus;
        private ToolStripButton ts2_torussegment;
        private ToolStripButton ts2_prism_convex;
        private ToolStripButton ts2_prism_quadstrip;
        private ToolStripButton ts2_prism_linearc;
        /// <summary>
        /// Public toolbar and buttons, so code outside the form can reach them directly.
        /// </summary>
        public ToolStrip toolStrip2;
        public ToolStripButton ts2_sphere;
        public ToolStripButton ts2_cylinder;
        private ToolStripMenuItem menuModule_Chain;
        private ToolStripMenuItem menuModule_Chain_SetVelocity;
        private ToolStripMenuItem menuModul_Particle;
        private ToolStripMenuItem menuModul_Particle_RandomizePos;
        private ToolStripMenuItem menuModul_Particle_RandomizeSize;
        private ToolStripMenuItem menuModul_Particle_selectAll;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem modulChain_transformChain_Type1Type2;
        private ToolStripMenuItem menuSketch;
        private ToolStripMenuItem menuSketch_Transform;
        private ToolStripMenuItem menuSketch_Transform_Arc2Circle;
        private ToolStripMenuItem menuSketch_Count;
        private ToolStripMenuItem menuSketch_Count_identicalElements;
        private ToolStripMenuItem menuSketch_Remove;
        private ToolStripMenuItem menuSketch_Remove_AllIdenticalElements;
        private ToolStripMenuItem menuSketch_Create;
        private ToolStripMenuItem menuSketch_Create_Line;
        private ToolStripMenuItem menuSketch_Create_Line_EndEnd;
        private ToolStripMenuItem menuSketch_Create_Point;
        private ToolStripMenuItem menuSketch_Create_Point_Selection;
        private ToolStripMenuItem menuSketch_Create_Arc;
        private ToolStripMenuItem menuSketch_Create_Arc_CtrStartEnd;
        private ToolStripMenuItem menuConstruction_CreateLink_Normal;
        private ToolStripMenuItem menuConstruction_CreateLink_Bend;
        private ToolStripMenuItem menuConstruction_CreateLink_Torsion;
        private ToolStripMenuItem menuSketch_Shift;
        private ToolStripMenuItem menuSketch_Shift_Origin;
        private ToolStripMenuItem menuModule_Subassembly;
        private ToolStripMenuItem menuModule_Subassembly_CreateShackle;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripLabel toolStripLabel6;
        private ToolStripButton ts2_line;
        /// <summary>
        /// Also public, unlike most other ts2_ buttons, for the same reason.
        /// </summary>
        public ToolStripButton ts2_point;
        private ToolStripMenuItem menuSketch_Create_Circle;
        private ToolStripMenuItem menuSketch_Create_Circle_Ctr_Pt;
        private ToolStripMenuItem menuConstruction_Point2Fixpoint;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem menuImport;
        private ToolStripMenuItem menuImport_ImportDXF;
        private ToolStripMenuItem menuImport_ImportPolyline;
        private ToolStripMenuItem menuImport_ImportGrid;
        private ToolStripMenuItem menuImport_ExportGrid;
        private ToolStripMenuItem menuCustom;
        private ToolStripMenuItem menuModule_Fabric;
        private ToolStripMenuItem menuModule_Fabric_newYarn;
        private ToolStripMenuItem menuModule_Fabric_newFabric;
        private ToolStripMenuItem menuModule_Fabric_newYarn_BlockModel;
        private ToolStripMenuItem menuModule_Fabric_newYarn_FilamentModel;
        private ToolStripMenuItem menuCustom_Sweep;
        private ToolStripMenuItem autoLinkToolStripMenuItem;
        private ToolStripMenuItem litzeObjektSelectionToolStripMenuItem;
        private ToolStripMenuItem viscousMaterialObjectSelectionToolStripMenuItem;
        private ToolStripMenuItem menuModul_Particle_EditViscosity;
        private ToolStripMenuItem setAllBendingLinkTypesToTypeZToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuConstruction_NewLitzen_EndFixed;
        private ToolStripMenuItem menuConstruction_NewWire_Pref;
        private ToolStripMenuItem menuCustom_Norlabex_CreateFibres;
        private ToolStripMenuItem menuCustom_Norlabex_LinkFibres;
        private ToolStripMenuItem menuCtrlSystems;
        private ToolStripMenuItem menuCtrlSystems_PointCurve;
        private ToolStripMenuItem menuCtrlSystems_externalPointCurve;
        private ToolStripMenuItem menuCustom_RebuildObjectTool;
        private ToolStripMenuItem menuCustom_Cuboid2Polyeder;
        private ToolStripMenuItem menuModules_Cable_NBT2CTR120;
        private ToolStripMenuItem menuCustom_CutPolyederByPlane;
        private ToolStripMenuItem menuEdit_EditElement;
        private ToolStripMenuItem menuEdit_EditObject;
        private ToolStripMenuItem menuEdit_EditPlane;
        private ToolStripMenuItem menuEdit_EditLink;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem menuEdit_EditObject_RotAndPos;
        private ToolStripMenuItem menuEdit_EditObject_ResetAllRot;
        private ToolStripMenuItem menuEdit_EditObject_ExtrudedContour;
        private ToolStripMenuItem menuEdit_EditObject_Properties;
        private ToolStripMenuItem menuEdit_EditObject_Resize;
        private ToolStripMenuItem menuEdit_EditObject_Mirror;
        private ToolStripMenuItem newLinkCombinationToolStripMenuItem;
        private ToolStripMenuItem menuConstruction_CreateLink_CTR120;
        private ToolStripMenuItem menuConstruction_CreateLink_EXCL120;
        private ToolStripMenuItem menuConstruction_CreateLink_NBT;
        private ToolStripMenuItem menuWindows_StdLayout;
        private ToolStripMenuItem menuWindows_StdLayout_1;
        private ToolStripMenuItem menuWindows_StdLayout_2;
        private ToolStripMenuItem menuHelp_Documents;
        private ToolStripMenuItem menuWindows_StdLayout_3;
        private ToolStripButton ts2_arc;
        private ToolStripButton ts2_circle;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem menuModel_ViewAngle;
        private ToolStripMenuItem menuModel_Reset3Dviews;
        /// <summary>
        /// Public status labels that show counts of elements, objects, links and interaction rules.
        /// </summary>
        public ToolStripStatusLabel status_Elements;
        public ToolStripStatusLabel status_Objects;
        public ToolStripStatusLabel status_Links;
        public ToolStripStatusLabel status_iActRules;
        private ToolStripMenuItem menuEdit_CollectiveChange;
        private ToolStripMenuItem menuEdit_CollectiveChange_Objects;
        private ToolStripMenuItem menuEdit_CollectiveChange_Links;
        private ToolStripMenuItem menuInteraction;
        private ToolStripMenuItem menuInteraction_BilateralRule;
        private ToolStripMenuItem menuInteraction_groupProperties;
        private ToolStripMenuItem menuInteraction_RulesByName;
        private ToolStripMenuItem menuMaterial;
        private ToolStripMenuItem menuMaterial_StressStrainVar;
        private ToolStripMenuItem menuMaterial_yieldCriteria;
        private ToolStripMenuItem menuMaterial_matProperty;
        private ToolStripMenuItem menuMaterial_StressStrainFct;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuMaterial_strainUnlimited;
        private ToolStripMenuItem menuMaterial_stiffness_Ctr120;
        private ToolStripMenuItem menuMaterial_stiffness_EXCL120;
        private ToolStripMenuItem menuEdit_ShiftSelection;
        private ToolStripMenuItem menuEdit_rotSelection;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem menuSketch_concatenatePartialContour;
        private ToolStripMenuItem physicalPropertiesToolStripMenuItem;
        private ToolStripMenuItem objectGeometryToolStripMenuItem;
        private ToolStripButton ts_rotAroundMouseDownPt;
        private ToolStripButton ts_rotReset;
        private ToolStripMenuItem menuEdit_EditContour;
        private ToolStripMenuItem menuEdit_EditActuator;
        private ToolStripMenuItem menuEdit_EditDamper;
        private ToolStripMenuItem menuEdit_Group_Objects;
        private ToolStripMenuItem menuEdit_Ungroup_Objects;
        private ToolStripMenuItem menuEdit_Supergroup_Objects;
        private ToolStripMenuItem menuEdit_Ungroup_Supergroup;
        private ToolStripMenuItem menuEdit_selectObjNr;
        private ToolStripMenuItem menuEdit_Ungroup_selObj;
        private ToolStripMenuItem menuEdit_selectLinkNr;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripLabel toolStripLabel7;
        private ToolStripButton ts_snapFunction;
        private ToolStripMenuItem dLockAtObjectsToolStripMenuItem;
        private ToolStripMenuItem menuFunctions_resetCycleCounter;
        private ToolStripMenuItem menuFunctions_resetSimulationTime;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem menuInteraction_DeleteObsoleteRules;
        private ToolStripMenuItem projSAGsetSomeiActRulesToolStripMenuItem;
        private ToolStripMenuItem menuInteraction_RulesOfGroups;
        private ToolStripMenuItem menuConstruction_NewWire_Line;
        private ToolStripMenuItem menuConstruction_Cable_EnhanceResolution;
        private ToolStripButton ts_SelectionRect_Link;
        private ToolStripMenuItem menuEdit_selectObjRange;
        /// <summary>
        /// Public Undo menu item, paired with the public menuEdit_Redo declared earlier.
        /// </summary>
        public ToolStripMenuItem menuEdit_Undo;
        private ToolStripMenuItem menuDisplay_ShowLinks;
        private ToolStripMenuItem menuEdit_EditActuator_ResetAllRot;
        private ToolStripMenuItem menuEdit_EdiActuator_Properties;
        private ToolStripMenuItem menuEdit_EditDamper_ResetAllRot;
        private ToolStripMenuItem menuEdit_EditDamper_Properties;
        private ToolStripMenuItem menuEdit_EditActuator_ReverseDirection;
        private ToolStripMenuItem menuEdit_EditDamper_ReverseDirection;
        private ToolStripMenuItem menuEdit_GroupName;
        private ToolStripMenuItem kBAsetDrehzahlToolStripMenuItem;
        private ToolStripMenuItem menuSketch_Remove_AllWrongDefElements;
        private ToolStripMenuItem menuEdit_EditSpring;

        /// <summary>
        /// Static movement flag. It is set false at start.
        /// </summary>
        public static bool  hasMoved = false;
        /// <summary>
        /// Each of these is initialised to the origin (0, 0, 0). Because they are static, every
        /// view and tool reads and changes the same rotation centre and angle vector.
        /// </summary>
        public static ext3D rotPt = new ext3D(0, 0, 0);                   // Zentrum der Rotation
        public static ext3D rotAng = new ext3D(0, 0, 0);                  // entspricht dem Euler-Vektor = Drehachse zzgl. Winkel

        /// <summary>
        /// A new Point() has X = 0 and Y = 0, so the stored mouse position starts at the client
        /// origin.
        /// </summary>
        private static Point rotMouse = new System.Drawing.Point();
        /// <summary>
        /// These three angle accumulators are static doubles with no initializer, so they start at
        /// 0.0 and keep their values between calls.
        /// </summary>
        private static double sumAng;                                       // im unteren Pixelbereich aufgelaufene Winkel
        private static double startAng;                                     // Referenzierungswinkel
        private static double actualAng;                                    // aktuell anliegender Winkel (im Sonarprogramm verwendeter Winkel)
        /// <summary>
        /// Explicitly zero, so the angles used for rotating and sweeping primitives start with no
        /// rotation.
        /// </summary>
        public static double actualPrimRotAng = 0;                         // beim Rotieren von Primitiven angenommener Drehwinkel
        public static double actualPrimSweepAng = 0;                        // beim Überstreichen eines Kreises mit Primitiven angenommener Drehwinkel

        /// <summary>
        /// The three reference vectors start as the unit axes: X along (1, 0, 0), Y along (0, 1, 0)
        /// and Z along (0, 0, 1). Each has length 1.
        /// </summary>
        public static ext3D dirVecX = new ext3D(1, 0, 0);                 // im OpenGl-Fenster angezeigter X-Referenzunsvektor
        public static ext3D dirVecY = new ext3D(0, 1, 0);                 // im OpenGl-Fenster angezeigter Y-Referenzunsvektor
        public static ext3D dirVecZ = new ext3D(0, 0, 1);                 // im OpenGl-Fenster angezeigter Z-Referenzunsvektor
        /// <summary>
        /// Starts as the zero vector (0, 0, 0), unlike the three unit axes above.
        /// </summary>
        public static ext3D dirVecR = new ext3D(0, 0, 0);

        /// <summary>
        /// Starts false. dirVecVertex starts at 0, so no vector other than index 0 is selected at
        /// first.
        /// </summary>
        public static bool  dirVecActive = false;                          // bei Aktivierung length = 0, sonst length = 1
        public static int   dirVecVertex = 0;                              // Nummer des ausgewählten Referenzierungsvektors

        /// <summary>
        /// Starts at 1. It is kept static, so the direction applies to the whole program and not to
        /// one form.
        /// </summary>
        public static int stretchDir = 1;                                  // Flag zum Umkehren der Verstreckungsrichtung


        /// <summary>
        /// Instance field that starts false, so each Model form tracks on its own whether its file
        /// has been written.
        /// </summary>
        private bool done = false;                                          // besagt wenn File schon geschrieben wurde
        /// <summary>
        /// Static position kept between calls, starting at the origin (0, 0, 0).
        /// </summary>
        private static ext3D oldPos = new ext3D(0, 0, 0);                // benötigt für StatusBar bei Translation


        #region Vom Designer generierter Code

        /// <summary>
        /// The order matters: the designer controls are created first, then the icon is set on the
        /// finished form, and then the layout is applied using the static activeLayoutIndex.
        /// </summary>
        public Model()
        {
            // Has to come first, so the menus, toolbars and status strip exist before later steps
            // touch them.
            InitializeComponent();
            this.Icon = sonar.Properties.Resources.SONAR_Icon;

            // Uses whatever value activeLayoutIndex holds at construction time. That is 0 unless
            // some code set it earlier.
            LayoutProc.setLayout(activeLayoutIndex);
        }

        /// <summary>
        /// sonar -macro FILE: the window opens as with Model(); once it is shown (Form1_Load has
        /// filled the tables and opened the Macro Tool and the views) the macro file is executed.
        /// </summary>
        public Model(string macroFile) : this()
        {
            // Runs after this() has finished, so the handler is attached to a fully built form.
            // Form.Shown fires only on the first display, so the macro runs once per window. The
            // handler runs on the UI thread and captures macroFile. The static macroTool must be
            // non-null by then, or the call throws a NullReferenceException.
            this.Shown += (sender, e) => macroTool.ExecuteMacroFile(macroFile);
        }

        // --------------------------------------------------------------------

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false (the call comes from finalization), managed objects are left
            // alone. The null check skips the call when the designer container was never created.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // Called in both cases, so the base Form always releases its own window handle and
            // resources, whatever value disposing has.
            base.Dispose( disposing );
        }

        #endregion
    }
}
