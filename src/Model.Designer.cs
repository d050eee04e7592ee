using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

using System.Threading;
using System.Drawing.Printing;

namespace sonar
{
    public partial class Model : Form
    {
        /// <summary>
        /// Required for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Model));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_New = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_Merge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFile_printReportPhysicalProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectGeometryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFile_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_DlgScaleAndUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_ZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_ZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_ZoomTo100 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDisplay_ShowLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuModel_ViewAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModel_Reset3Dviews = new System.Windows.Forms.ToolStripMenuItem();
            this.dLockAtObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewElement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewContour = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuConstruction_NewPrimitiveNullPos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewMainPlane = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Line_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.newSpringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewSpring_LeafSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewSpring_TensionSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewSpring_CompressionSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewSpring_MathTensionSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewSpring_MathCompressionSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateActuator = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateDamper = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuConstruction_CreateLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_Normal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_Bend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_Torsion = new System.Windows.Forms.ToolStripMenuItem();
            this.newLinkCombinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_CTR120 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_EXCL120 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_CreateLink_NBT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuConstruction_CreateFixpoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_Point2Fixpoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Construction_Extrude = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Construction_Revolve = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Duplicate_Relocated = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Duplicate_inSamePos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit_EditElement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditContour = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_RotAndPos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_ResetAllRot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_ExtrudedContour = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_Resize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_Mirror = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditObject_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditPlane = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditSpring = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditActuator = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditActuator_ResetAllRot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditActuator_ReverseDirection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EdiActuator_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditDamper = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditDamper_ResetAllRot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditDamper_ReverseDirection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditDamper_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_EditLink = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_CollectiveChange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_CollectiveChange_Objects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_CollectiveChange_Links = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit_ShiftSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_rotSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit_SelectAllElements = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_selectAllObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_selectObjNr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_selectObjRange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_selectLinkNr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allElementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Group_Elements_All = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Group_Elements_Selected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Group_Objects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Supergroup_Objects = new System.Windows.Forms.ToolStripMenuItem();
            this.ungroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Ungroup_Elements_All = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Ungroup_Elements_Selected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Ungroup_selObj = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Ungroup_Objects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_Ungroup_Supergroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit_GroupName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEdit_Preferences = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Point = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Point_Selection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Line_EndEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Arc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Arc_CtrStartEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Circle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Create_Circle_Ctr_Pt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSketch_Transform = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Transform_Arc2Circle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Count = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Count_identicalElements = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Remove_AllIdenticalElements = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Remove_AllWrongDefElements = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Shift = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_Shift_Origin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSketch_concatenatePartialContour = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport_ImportDXF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport_ImportPolyline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport_ImportGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport_ExportGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInteraction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInteraction_BilateralRule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInteraction_RulesOfGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInteraction_RulesByName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInteraction_DeleteObsoleteRules = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.menuInteraction_groupProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_StressStrainVar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_yieldCriteria = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_matProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_StressStrainFct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMaterial_strainUnlimited = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_stiffness_Ctr120 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMaterial_stiffness_EXCL120 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitationLab = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitationLab_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitCentral = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitCentral_Set_Sel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitCentral_Set_All = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitCentral_Clear_Sel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_GravitCentral_Clear_All = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExtForces_EditGlobalFriction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_BilateralFriction = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtForces_FrictionEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCtrlSystems = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCtrlSystems_PointCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCtrlSystems_externalPointCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunctions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunctions_resetCycleCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunctions_resetSimulationTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunctions_ResetAllLinkAngles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFunctions_KeyObjRelation = new System.Windows.Forms.ToolStripMenuItem();
            this.displayGroupPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool_ObjectTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool_macroTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_NewView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_NewView_Front = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_NewView_SideLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_NewView_Top = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWindows_StdLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_StdLayout_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_StdLayout_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_StdLayout_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_TileViews = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows_CascadeViews = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp_Documents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Profile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Profile_ExtrudedSection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Profile_SheetMetalProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Profile_SheetMetalProfile_Test = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Wire = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Line = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Helix = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_DoubleHelix = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Litze = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_LitzeComplex = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Cable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Zopf = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewLitzen_Zopf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuConstruction_NewLitzen_EndFixed = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_NewWire_Pref = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModules_Cable_NBT2CTR120 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConstruction_Cable_EnhanceResolution = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Chain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Chain_SetVelocity = new System.Windows.Forms.ToolStripMenuItem();
            this.modulChain_transformChain_Type1Type2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Particle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Particle_selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuModul_Particle_RandomizePos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Particle_RandomizeSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModul_Particle_EditViscosity = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Subassembly = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Subassembly_CreateShackle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Fabric = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Fabric_newYarn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Fabric_newYarn_BlockModel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Fabric_newYarn_FilamentModel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModule_Fabric_newFabric = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_Sweep = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.litzeObjektSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viscousMaterialObjectSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_Norlabex_CreateFibres = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_Norlabex_LinkFibres = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_RebuildObjectTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_Cuboid2Polyeder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustom_CutPolyederByPlane = new System.Windows.Forms.ToolStripMenuItem();
            this.projSAGsetSomeiActRulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kBAsetDrehzahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_drawIntervall = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status_Unit = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Cycle = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Time = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Elements = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Objects = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Links = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_iActRules = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileAsDialog_Model = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Model = new System.Windows.Forms.OpenFileDialog();
            this.exportFileDialog_Model = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ts_SelectionRect = new System.Windows.Forms.ToolStripButton();
            this.ts_SelectionRect_Link = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.zoomRect = new System.Windows.Forms.ToolStripButton();
            this.ts_zoomOut = new System.Windows.Forms.ToolStripButton();
            this.ts_zoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ts_Pan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.ts_snapFunction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ts_rotOrigin = new System.Windows.Forms.ToolStripButton();
            this.ts_rotObjCtr = new System.Windows.Forms.ToolStripButton();
            this.ts_rotAroundSelectedObj = new System.Windows.Forms.ToolStripButton();
            this.ts_rotAroundMouseDownPt = new System.Windows.Forms.ToolStripButton();
            this.ts_rotReset = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.ts2_sphere = new System.Windows.Forms.ToolStripButton();
            this.ts2_cylinder = new System.Windows.Forms.ToolStripButton();
            this.ts2_cuboid = new System.Windows.Forms.ToolStripButton();
            this.ts2_cone = new System.Windows.Forms.ToolStripButton();
            this.ts2_frustum = new System.Windows.Forms.ToolStripButton();
            this.ts2_tube = new System.Windows.Forms.ToolStripButton();
            this.ts2_tubesegment = new System.Windows.Forms.ToolStripButton();
            this.ts2_torus = new System.Windows.Forms.ToolStripButton();
            this.ts2_torussegment = new System.Windows.Forms.ToolStripButton();
            this.ts2_prism_convex = new System.Windows.Forms.ToolStripButton();
            this.ts2_prism_quadstrip = new System.Windows.Forms.ToolStripButton();
            this.ts2_prism_linearc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.ts2_point = new System.Windows.Forms.ToolStripButton();
            this.ts2_line = new System.Windows.Forms.ToolStripButton();
            this.ts2_arc = new System.Windows.Forms.ToolStripButton();
            this.ts2_circle = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuModel_DlgScaleAndUnit,
            this.menuConstruction,
            this.menuEdit,
            this.menuSketch,
            this.menuImport,
            this.menuInteraction,
            this.menuMaterial,
            this.menuExtForces,
            this.menuCtrlSystems,
            this.menuFunctions,
            this.menuTool,
            this.menuWindows,
            this.menuHelp,
            this.menuModul,
            this.menuCustom});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1057, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile_New,
            this.menuFile_Open,
            this.menuFile_Merge,
            this.menuFile_Close,
            this.menuFile_Save,
            this.menuFile_SaveAs,
            this.toolStripSeparator1,
            this.menuFile_printReportPhysicalProperties,
            this.toolStripSeparator15,
            this.menuFile_Quit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuFile_New
            // 
            this.menuFile_New.Image = ((System.Drawing.Image)(resources.GetObject("menuFile_New.Image")));
            this.menuFile_New.Name = "menuFile_New";
            this.menuFile_New.Size = new System.Drawing.Size(175, 22);
            this.menuFile_New.Text = "&New Model";
            this.menuFile_New.Click += new System.EventHandler(this.menuFile_New_Click);
            // 
            // menuFile_Open
            // 
            this.menuFile_Open.Image = ((System.Drawing.Image)(resources.GetObject("menuFile_Open.Image")));
            this.menuFile_Open.Name = "menuFile_Open";
            this.menuFile_Open.Size = new System.Drawing.Size(175, 22);
            this.menuFile_Open.Text = "&Open Model...";
            this.menuFile_Open.Click += new System.EventHandler(this.menuFile_Open_Click);
            // 
            // menuFile_Merge
            // 
            this.menuFile_Merge.Name = "menuFile_Merge";
            this.menuFile_Merge.Size = new System.Drawing.Size(175, 22);
            this.menuFile_Merge.Text = "Merge Model...";
            this.menuFile_Merge.Click += new System.EventHandler(this.menuFile_Merge_Click);
            // 
            // menuFile_Close
            // 
            this.menuFile_Close.Name = "menuFile_Close";
            this.menuFile_Close.Size = new System.Drawing.Size(175, 22);
            this.menuFile_Close.Text = "Close Model";
            this.menuFile_Close.Click += new System.EventHandler(this.menuFile_Close_Click);
            // 
            // menuFile_Save
            // 
            this.menuFile_Save.Image = ((System.Drawing.Image)(resources.GetObject("menuFile_Save.Image")));
            this.menuFile_Save.Name = "menuFile_Save";
            this.menuFile_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuFile_Save.Size = new System.Drawing.Size(175, 22);
            this.menuFile_Save.Text = "&Save Model";
            this.menuFile_Save.Click += new System.EventHandler(this.menuFile_Save_Click);
            // 
            // menuFile_SaveAs
            // 
            this.menuFile_SaveAs.Name = "menuFile_SaveAs";
            this.menuFile_SaveAs.Size = new System.Drawing.Size(175, 22);
            this.menuFile_SaveAs.Text = "Save As Model...";
            this.menuFile_SaveAs.Click += new System.EventHandler(this.menuFile_SaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // menuFile_printReportPhysicalProperties
            // 
            this.menuFile_printReportPhysicalProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.physicalPropertiesToolStripMenuItem,
            this.objectGeometryToolStripMenuItem});
            this.menuFile_printReportPhysicalProperties.Name = "menuFile_printReportPhysicalProperties";
            this.menuFile_printReportPhysicalProperties.Size = new System.Drawing.Size(175, 22);
            this.menuFile_printReportPhysicalProperties.Text = "Print Report";
            // 
            // physicalPropertiesToolStripMenuItem
            // 
            this.physicalPropertiesToolStripMenuItem.Name = "physicalPropertiesToolStripMenuItem";
            this.physicalPropertiesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.physicalPropertiesToolStripMenuItem.Text = "Physical Properties";
            this.physicalPropertiesToolStripMenuItem.Click += new System.EventHandler(this.menuFile_printReportPhysicalProperties_Click);
            // 
            // objectGeometryToolStripMenuItem
            // 
            this.objectGeometryToolStripMenuItem.Name = "objectGeometryToolStripMenuItem";
            this.objectGeometryToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.objectGeometryToolStripMenuItem.Text = "Object Geometry";
            this.objectGeometryToolStripMenuItem.Click += new System.EventHandler(this.menuFile_printReport_ObjGeometry_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(172, 6);
            // 
            // menuFile_Quit
            // 
            this.menuFile_Quit.Name = "menuFile_Quit";
            this.menuFile_Quit.Size = new System.Drawing.Size(175, 22);
            this.menuFile_Quit.Text = "&Quit";
            this.menuFile_Quit.Click += new System.EventHandler(this.menuFile_Quit_Click);
            // 
            // menuModel_DlgScaleAndUnit
            // 
            this.menuModel_DlgScaleAndUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModel_,
            this.menuModel_ZoomIn,
            this.menuModel_ZoomOut,
            this.menuModel_ZoomTo100,
            this.menuDisplay_ShowLinks,
            this.toolStripSeparator9,
            this.menuModel_ViewAngle,
            this.menuModel_Reset3Dviews,
            this.dLockAtObjectsToolStripMenuItem});
            this.menuModel_DlgScaleAndUnit.Name = "menuModel_DlgScaleAndUnit";
            this.menuModel_DlgScaleAndUnit.Size = new System.Drawing.Size(57, 20);
            this.menuModel_DlgScaleAndUnit.Text = "Display";
            // 
            // menuModel_
            // 
            this.menuModel_.Name = "menuModel_";
            this.menuModel_.Size = new System.Drawing.Size(211, 22);
            this.menuModel_.Text = "2D Scale and Unit...";
            this.menuModel_.Click += new System.EventHandler(this.menuModel__Click);
            // 
            // menuModel_ZoomIn
            // 
            this.menuModel_ZoomIn.Name = "menuModel_ZoomIn";
            this.menuModel_ZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.menuModel_ZoomIn.Size = new System.Drawing.Size(211, 22);
            this.menuModel_ZoomIn.Text = "2D Zoom In";
            this.menuModel_ZoomIn.Click += new System.EventHandler(this.menuModel_ZoomIn_Click);
            // 
            // menuModel_ZoomOut
            // 
            this.menuModel_ZoomOut.Name = "menuModel_ZoomOut";
            this.menuModel_ZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.menuModel_ZoomOut.Size = new System.Drawing.Size(211, 22);
            this.menuModel_ZoomOut.Text = "2D Zoom Out";
            this.menuModel_ZoomOut.Click += new System.EventHandler(this.menuModel_ZoomOut_Click);
            // 
            // menuModel_ZoomTo100
            // 
            this.menuModel_ZoomTo100.Name = "menuModel_ZoomTo100";
            this.menuModel_ZoomTo100.Size = new System.Drawing.Size(211, 22);
            this.menuModel_ZoomTo100.Text = "2D Zoom to 100%";
            this.menuModel_ZoomTo100.Click += new System.EventHandler(this.menuModel_ZoomTo100_Click);
            // 
            // menuDisplay_ShowLinks
            // 
            this.menuDisplay_ShowLinks.Name = "menuDisplay_ShowLinks";
            this.menuDisplay_ShowLinks.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.menuDisplay_ShowLinks.Size = new System.Drawing.Size(211, 22);
            this.menuDisplay_ShowLinks.Text = "2D Display Links";
            this.menuDisplay_ShowLinks.Click += new System.EventHandler(this.menuDisplay_ShowLinks_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(208, 6);
            // 
            // menuModel_ViewAngle
            // 
            this.menuModel_ViewAngle.Name = "menuModel_ViewAngle";
            this.menuModel_ViewAngle.Size = new System.Drawing.Size(211, 22);
            this.menuModel_ViewAngle.Text = "3D View Angle...";
            this.menuModel_ViewAngle.Click += new System.EventHandler(this.menuModel_ViewAngle_Click);
            // 
            // menuModel_Reset3Dviews
            // 
            this.menuModel_Reset3Dviews.Name = "menuModel_Reset3Dviews";
            this.menuModel_Reset3Dviews.Size = new System.Drawing.Size(211, 22);
            this.menuModel_Reset3Dviews.Text = "3D Reset Views";
            this.menuModel_Reset3Dviews.Click += new System.EventHandler(this.menuModel_Reset3Dviews_Click);
            // 
            // dLockAtObjectsToolStripMenuItem
            // 
            this.dLockAtObjectsToolStripMenuItem.Name = "dLockAtObjectsToolStripMenuItem";
            this.dLockAtObjectsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.dLockAtObjectsToolStripMenuItem.Text = "3D Look at Objects";
            this.dLockAtObjectsToolStripMenuItem.Click += new System.EventHandler(this.dLockAtObjectsToolStripMenuItem_Click);
            // 
            // menuConstruction
            // 
            this.menuConstruction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConstruction_NewPoint,
            this.menuConstruction_NewElement,
            this.menuConstruction_NewContour,
            this.toolStripSeparator10,
            this.menuConstruction_NewPrimitiveNullPos,
            this.menuConstruction_NewMainPlane,
            this.menuConstruction_NewWire_Line_2,
            this.newSpringToolStripMenuItem,
            this.menuConstruction_CreateActuator,
            this.menuConstruction_CreateDamper,
            this.toolStripSeparator12,
            this.menuConstruction_CreateLink,
            this.newLinkCombinationToolStripMenuItem,
            this.toolStripSeparator8,
            this.menuConstruction_CreateFixpoint,
            this.menuConstruction_Point2Fixpoint,
            this.toolStripSeparator19,
            this.menu_Construction_Extrude,
            this.menu_Construction_Revolve});
            this.menuConstruction.Name = "menuConstruction";
            this.menuConstruction.Size = new System.Drawing.Size(53, 20);
            this.menuConstruction.Text = "Create";
            // 
            // menuConstruction_NewPoint
            // 
            this.menuConstruction_NewPoint.Name = "menuConstruction_NewPoint";
            this.menuConstruction_NewPoint.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewPoint.Text = "New Point...";
            this.menuConstruction_NewPoint.Click += new System.EventHandler(this.menuConstruction_NewPoint_Click);
            // 
            // menuConstruction_NewElement
            // 
            this.menuConstruction_NewElement.Name = "menuConstruction_NewElement";
            this.menuConstruction_NewElement.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewElement.Text = "New Element...";
            this.menuConstruction_NewElement.Click += new System.EventHandler(this.menuConstruction_NewElement_Click);
            // 
            // menuConstruction_NewContour
            // 
            this.menuConstruction_NewContour.Name = "menuConstruction_NewContour";
            this.menuConstruction_NewContour.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewContour.Text = "New Contour...";
            this.menuConstruction_NewContour.Click += new System.EventHandler(this.menuConstruction_NewContour_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(216, 6);
            // 
            // menuConstruction_NewPrimitiveNullPos
            // 
            this.menuConstruction_NewPrimitiveNullPos.Name = "menuConstruction_NewPrimitiveNullPos";
            this.menuConstruction_NewPrimitiveNullPos.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewPrimitiveNullPos.Text = "New Primitive...";
            this.menuConstruction_NewPrimitiveNullPos.Click += new System.EventHandler(this.menuConstruction_NewPrimitiveNullPos_Click);
            // 
            // menuConstruction_NewMainPlane
            // 
            this.menuConstruction_NewMainPlane.Name = "menuConstruction_NewMainPlane";
            this.menuConstruction_NewMainPlane.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewMainPlane.Text = "New Plane...";
            this.menuConstruction_NewMainPlane.Click += new System.EventHandler(this.menuConstruction_NewMainPlane_Click);
            // 
            // menuConstruction_NewWire_Line_2
            // 
            this.menuConstruction_NewWire_Line_2.Name = "menuConstruction_NewWire_Line_2";
            this.menuConstruction_NewWire_Line_2.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_NewWire_Line_2.Text = "New Wire...";
            this.menuConstruction_NewWire_Line_2.Click += new System.EventHandler(this.menuConstruction_NewWire_Line_Click);
            // 
            // newSpringToolStripMenuItem
            // 
            this.newSpringToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConstruction_NewSpring_LeafSpring,
            this.menuConstruction_NewSpring_TensionSpring,
            this.menuConstruction_NewSpring_CompressionSpring,
            this.menuConstruction_NewSpring_MathTensionSpring,
            this.menuConstruction_NewSpring_MathCompressionSpring});
            this.newSpringToolStripMenuItem.Name = "newSpringToolStripMenuItem";
            this.newSpringToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.newSpringToolStripMenuItem.Text = "New Spring";
            // 
            // menuConstruction_NewSpring_LeafSpring
            // 
            this.menuConstruction_NewSpring_LeafSpring.Name = "menuConstruction_NewSpring_LeafSpring";
            this.menuConstruction_NewSpring_LeafSpring.Size = new System.Drawing.Size(229, 22);
            this.menuConstruction_NewSpring_LeafSpring.Text = "Leaf Spring...";
            this.menuConstruction_NewSpring_LeafSpring.Click += new System.EventHandler(this.menuConstruction_NewSpring_LeafSpring_Click);
            // 
            // menuConstruction_NewSpring_TensionSpring
            // 
            this.menuConstruction_NewSpring_TensionSpring.Name = "menuConstruction_NewSpring_TensionSpring";
            this.menuConstruction_NewSpring_TensionSpring.Size = new System.Drawing.Size(229, 22);
            this.menuConstruction_NewSpring_TensionSpring.Text = "Helical Extension Spring...";
            this.menuConstruction_NewSpring_TensionSpring.Click += new System.EventHandler(this.menuConstruction_NewSpring_TensionSpring_Click);
            // 
            // menuConstruction_NewSpring_CompressionSpring
            // 
            this.menuConstruction_NewSpring_CompressionSpring.Name = "menuConstruction_NewSpring_CompressionSpring";
            this.menuConstruction_NewSpring_CompressionSpring.Size = new System.Drawing.Size(229, 22);
            this.menuConstruction_NewSpring_CompressionSpring.Text = "Helical Compression Spring...";
            this.menuConstruction_NewSpring_CompressionSpring.Click += new System.EventHandler(this.menuConstruction_NewSpring_CompressionSpring_Click);
            // 
            // menuConstruction_NewSpring_MathTensionSpring
            // 
            this.menuConstruction_NewSpring_MathTensionSpring.Name = "menuConstruction_NewSpring_MathTensionSpring";
            this.menuConstruction_NewSpring_MathTensionSpring.Size = new System.Drawing.Size(229, 22);
            this.menuConstruction_NewSpring_MathTensionSpring.Text = "Math. Extension Spring...";
            this.menuConstruction_NewSpring_MathTensionSpring.Click += new System.EventHandler(this.menuConstruction_NewSpring_MathTensionSpring_Click);
            // 
            // menuConstruction_NewSpring_MathCompressionSpring
            // 
            this.menuConstruction_NewSpring_MathCompressionSpring.Name = "menuConstruction_NewSpring_MathCompressionSpring";
            this.menuConstruction_NewSpring_MathCompressionSpring.Size = new System.Drawing.Size(229, 22);
            this.menuConstruction_NewSpring_MathCompressionSpring.Text = "Math. Compression Spring...";
            this.menuConstruction_NewSpring_MathCompressionSpring.Click += new System.EventHandler(this.menuConstruction_NewSpring_MathCompressionSpring_Click);
            // 
            // menuConstruction_CreateActuator
            // 
            this.menuConstruction_CreateActuator.Name = "menuConstruction_CreateActuator";
            this.menuConstruction_CreateActuator.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_CreateActuator.Text = "New Actuator...";
            this.menuConstruction_CreateActuator.Click += new System.EventHandler(this.menuConstruction_CreateActuator_Click);
            // 
            // menuConstruction_CreateDamper
            // 
            this.menuConstruction_CreateDamper.Name = "menuConstruction_CreateDamper";
            this.menuConstruction_CreateDamper.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_CreateDamper.Text = "New Damper...";
            this.menuConstruction_CreateDamper.Click += new System.EventHandler(this.menuConstruction_CreateDamper_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(216, 6);
            // 
            // menuConstruction_CreateLink
            // 
            this.menuConstruction_CreateLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConstruction_CreateLink_Normal,
            this.menuConstruction_CreateLink_Bend,
            this.menuConstruction_CreateLink_Torsion});
            this.menuConstruction_CreateLink.Name = "menuConstruction_CreateLink";
            this.menuConstruction_CreateLink.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_CreateLink.Text = "New Link";
            // 
            // menuConstruction_CreateLink_Normal
            // 
            this.menuConstruction_CreateLink_Normal.Name = "menuConstruction_CreateLink_Normal";
            this.menuConstruction_CreateLink_Normal.Size = new System.Drawing.Size(114, 22);
            this.menuConstruction_CreateLink_Normal.Text = "Normal";
            this.menuConstruction_CreateLink_Normal.Click += new System.EventHandler(this.menuConstruction_CreateLink_Normal_Click);
            // 
            // menuConstruction_CreateLink_Bend
            // 
            this.menuConstruction_CreateLink_Bend.Name = "menuConstruction_CreateLink_Bend";
            this.menuConstruction_CreateLink_Bend.Size = new System.Drawing.Size(114, 22);
            this.menuConstruction_CreateLink_Bend.Text = "Bend";
            this.menuConstruction_CreateLink_Bend.Click += new System.EventHandler(this.menuConstruction_CreateLink_Bend_Click);
            // 
            // menuConstruction_CreateLink_Torsion
            // 
            this.menuConstruction_CreateLink_Torsion.Name = "menuConstruction_CreateLink_Torsion";
            this.menuConstruction_CreateLink_Torsion.Size = new System.Drawing.Size(114, 22);
            this.menuConstruction_CreateLink_Torsion.Text = "Torsion";
            this.menuConstruction_CreateLink_Torsion.Click += new System.EventHandler(this.menuConstruction_CreateLink_Torsion_Click);
            // 
            // newLinkCombinationToolStripMenuItem
            // 
            this.newLinkCombinationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConstruction_CreateLink_CTR120,
            this.menuConstruction_CreateLink_EXCL120,
            this.menuConstruction_CreateLink_NBT});
            this.newLinkCombinationToolStripMenuItem.Name = "newLinkCombinationToolStripMenuItem";
            this.newLinkCombinationToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.newLinkCombinationToolStripMenuItem.Text = "New Link Combination";
            // 
            // menuConstruction_CreateLink_CTR120
            // 
            this.menuConstruction_CreateLink_CTR120.Name = "menuConstruction_CreateLink_CTR120";
            this.menuConstruction_CreateLink_CTR120.Size = new System.Drawing.Size(119, 22);
            this.menuConstruction_CreateLink_CTR120.Text = "CTR120";
            this.menuConstruction_CreateLink_CTR120.Click += new System.EventHandler(this.menuConstruction_CreateLink_CTR120_Click);
            // 
            // menuConstruction_CreateLink_EXCL120
            // 
            this.menuConstruction_CreateLink_EXCL120.Name = "menuConstruction_CreateLink_EXCL120";
            this.menuConstruction_CreateLink_EXCL120.Size = new System.Drawing.Size(119, 22);
            this.menuConstruction_CreateLink_EXCL120.Text = "EXCL120";
            this.menuConstruction_CreateLink_EXCL120.Click += new System.EventHandler(this.menuConstruction_CreateLink_EXCL120_Click);
            // 
            // menuConstruction_CreateLink_NBT
            // 
            this.menuConstruction_CreateLink_NBT.Name = "menuConstruction_CreateLink_NBT";
            this.menuConstruction_CreateLink_NBT.Size = new System.Drawing.Size(119, 22);
            this.menuConstruction_CreateLink_NBT.Text = "NBT";
            this.menuConstruction_CreateLink_NBT.Click += new System.EventHandler(this.menuConstruction_CreateLink_NBT_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(216, 6);
            // 
            // menuConstruction_CreateFixpoint
            // 
            this.menuConstruction_CreateFixpoint.Name = "menuConstruction_CreateFixpoint";
            this.menuConstruction_CreateFixpoint.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_CreateFixpoint.Text = "New Fixpoint...";
            this.menuConstruction_CreateFixpoint.Click += new System.EventHandler(this.menuConstruction_CreateFixpoint_Click);
            // 
            // menuConstruction_Point2Fixpoint
            // 
            this.menuConstruction_Point2Fixpoint.Name = "menuConstruction_Point2Fixpoint";
            this.menuConstruction_Point2Fixpoint.Size = new System.Drawing.Size(219, 22);
            this.menuConstruction_Point2Fixpoint.Text = "Transform Point to Fixpoint";
            this.menuConstruction_Point2Fixpoint.Click += new System.EventHandler(this.menuConstruction_Point2Fixpoint_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(216, 6);
            // 
            // menu_Construction_Extrude
            // 
            this.menu_Construction_Extrude.Name = "menu_Construction_Extrude";
            this.menu_Construction_Extrude.Size = new System.Drawing.Size(219, 22);
            this.menu_Construction_Extrude.Text = "Extrude Contour...";
            this.menu_Construction_Extrude.Click += new System.EventHandler(this.menu_Construction_Extrude_Click);
            // 
            // menu_Construction_Revolve
            // 
            this.menu_Construction_Revolve.Name = "menu_Construction_Revolve";
            this.menu_Construction_Revolve.Size = new System.Drawing.Size(219, 22);
            this.menu_Construction_Revolve.Text = "Revolve Contour...";
            this.menu_Construction_Revolve.Click += new System.EventHandler(this.menu_Construction_Revolve_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_Undo,
            this.menuEdit_Redo,
            this.toolStripSeparator3,
            this.menuEdit_Cut,
            this.menuEdit_Copy,
            this.menuEdit_Paste,
            this.menuEdit_Clear,
            this.duplicateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.menuEdit_EditElement,
            this.menuEdit_EditContour,
            this.menuEdit_EditObject,
            this.menuEdit_EditPlane,
            this.menuEdit_EditSpring,
            this.menuEdit_EditActuator,
            this.menuEdit_EditDamper,
            this.menuEdit_EditLink,
            this.menuEdit_CollectiveChange,
            this.toolStripSeparator21,
            this.menuEdit_ShiftSelection,
            this.menuEdit_rotSelection,
            this.toolStripSeparator4,
            this.menuEdit_SelectAllElements,
            this.menuEdit_selectAllObjects,
            this.menuEdit_selectObjNr,
            this.menuEdit_selectObjRange,
            this.menuEdit_selectLinkNr,
            this.toolStripSeparator17,
            this.groupToolStripMenuItem,
            this.ungroupToolStripMenuItem,
            this.menuEdit_GroupName,
            this.toolStripSeparator22,
            this.menuEdit_Preferences});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(39, 20);
            this.menuEdit.Text = "&Edit";
            // 
            // menuEdit_Undo
            // 
            this.menuEdit_Undo.Name = "menuEdit_Undo";
            this.menuEdit_Undo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.menuEdit_Undo.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Undo.Text = "Undo";
            this.menuEdit_Undo.Click += new System.EventHandler(this.menuEdit_Undo_Click);
            // 
            // menuEdit_Redo
            // 
            this.menuEdit_Redo.Name = "menuEdit_Redo";
            this.menuEdit_Redo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.menuEdit_Redo.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Redo.Text = "Redo";
            this.menuEdit_Redo.Click += new System.EventHandler(this.menuEdit_Redo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(185, 6);
            // 
            // menuEdit_Cut
            // 
            this.menuEdit_Cut.Image = ((System.Drawing.Image)(resources.GetObject("menuEdit_Cut.Image")));
            this.menuEdit_Cut.Name = "menuEdit_Cut";
            this.menuEdit_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuEdit_Cut.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Cut.Text = "Cut";
            this.menuEdit_Cut.Click += new System.EventHandler(this.menuEdit_Cut_Click);
            // 
            // menuEdit_Copy
            // 
            this.menuEdit_Copy.Image = ((System.Drawing.Image)(resources.GetObject("menuEdit_Copy.Image")));
            this.menuEdit_Copy.Name = "menuEdit_Copy";
            this.menuEdit_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuEdit_Copy.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Copy.Text = "&Copy";
            this.menuEdit_Copy.Click += new System.EventHandler(this.menuEdit_Copy_Click);
            // 
            // menuEdit_Paste
            // 
            this.menuEdit_Paste.Image = ((System.Drawing.Image)(resources.GetObject("menuEdit_Paste.Image")));
            this.menuEdit_Paste.Name = "menuEdit_Paste";
            this.menuEdit_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuEdit_Paste.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Paste.Text = "&Paste";
            this.menuEdit_Paste.Click += new System.EventHandler(this.menuEdit_Paste_Click);
            // 
            // menuEdit_Clear
            // 
            this.menuEdit_Clear.Name = "menuEdit_Clear";
            this.menuEdit_Clear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuEdit_Clear.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Clear.Text = "Clear";
            this.menuEdit_Clear.Click += new System.EventHandler(this.menuEdit_Clear_Click);
            // 
            // duplicateToolStripMenuItem
            // 
            this.duplicateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_Duplicate_Relocated,
            this.menuEdit_Duplicate_inSamePos});
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.duplicateToolStripMenuItem.Text = "Duplicate";
            // 
            // menuEdit_Duplicate_Relocated
            // 
            this.menuEdit_Duplicate_Relocated.Name = "menuEdit_Duplicate_Relocated";
            this.menuEdit_Duplicate_Relocated.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuEdit_Duplicate_Relocated.Size = new System.Drawing.Size(168, 22);
            this.menuEdit_Duplicate_Relocated.Text = " relocated";
            this.menuEdit_Duplicate_Relocated.Click += new System.EventHandler(this.menuEdit_Duplicate_Relocated_Click);
            // 
            // menuEdit_Duplicate_inSamePos
            // 
            this.menuEdit_Duplicate_inSamePos.Name = "menuEdit_Duplicate_inSamePos";
            this.menuEdit_Duplicate_inSamePos.Size = new System.Drawing.Size(168, 22);
            this.menuEdit_Duplicate_inSamePos.Text = " in same Position";
            this.menuEdit_Duplicate_inSamePos.Click += new System.EventHandler(this.menuEdit_Duplicate_inSamePos_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(185, 6);
            // 
            // menuEdit_EditElement
            // 
            this.menuEdit_EditElement.Name = "menuEdit_EditElement";
            this.menuEdit_EditElement.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditElement.Text = "Edit Element...";
            this.menuEdit_EditElement.Click += new System.EventHandler(this.menuConstruction_EditElement_Click);
            // 
            // menuEdit_EditContour
            // 
            this.menuEdit_EditContour.Name = "menuEdit_EditContour";
            this.menuEdit_EditContour.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditContour.Text = "Edit Contour...";
            this.menuEdit_EditContour.Click += new System.EventHandler(this.menuEdit_EditContour_Click);
            // 
            // menuEdit_EditObject
            // 
            this.menuEdit_EditObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_EditObject_RotAndPos,
            this.menuEdit_EditObject_ResetAllRot,
            this.menuEdit_EditObject_ExtrudedContour,
            this.menuEdit_EditObject_Resize,
            this.menuEdit_EditObject_Mirror,
            this.menuEdit_EditObject_Properties});
            this.menuEdit_EditObject.Name = "menuEdit_EditObject";
            this.menuEdit_EditObject.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditObject.Text = "Edit Object...";
            // 
            // menuEdit_EditObject_RotAndPos
            // 
            this.menuEdit_EditObject_RotAndPos.Name = "menuEdit_EditObject_RotAndPos";
            this.menuEdit_EditObject_RotAndPos.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_RotAndPos.Text = "Rotation and Position...";
            this.menuEdit_EditObject_RotAndPos.Click += new System.EventHandler(this.menuConstruction_EditObjPos_Click);
            // 
            // menuEdit_EditObject_ResetAllRot
            // 
            this.menuEdit_EditObject_ResetAllRot.Name = "menuEdit_EditObject_ResetAllRot";
            this.menuEdit_EditObject_ResetAllRot.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_ResetAllRot.Text = "Reset All Rotations";
            this.menuEdit_EditObject_ResetAllRot.Click += new System.EventHandler(this.menuConstruction_ResetAllRotations_Click);
            // 
            // menuEdit_EditObject_ExtrudedContour
            // 
            this.menuEdit_EditObject_ExtrudedContour.Name = "menuEdit_EditObject_ExtrudedContour";
            this.menuEdit_EditObject_ExtrudedContour.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_ExtrudedContour.Text = "Extruded Contour...";
            this.menuEdit_EditObject_ExtrudedContour.Click += new System.EventHandler(this.menuConstruction_EditSelectedObject_Click);
            // 
            // menuEdit_EditObject_Resize
            // 
            this.menuEdit_EditObject_Resize.Name = "menuEdit_EditObject_Resize";
            this.menuEdit_EditObject_Resize.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_Resize.Text = "Resize...";
            this.menuEdit_EditObject_Resize.Click += new System.EventHandler(this.menuConstruction_EditObjectSize_Click);
            // 
            // menuEdit_EditObject_Mirror
            // 
            this.menuEdit_EditObject_Mirror.Name = "menuEdit_EditObject_Mirror";
            this.menuEdit_EditObject_Mirror.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_Mirror.Text = "Mirror...";
            this.menuEdit_EditObject_Mirror.Click += new System.EventHandler(this.menuConstruction_MirrorObject_Click);
            // 
            // menuEdit_EditObject_Properties
            // 
            this.menuEdit_EditObject_Properties.Name = "menuEdit_EditObject_Properties";
            this.menuEdit_EditObject_Properties.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_EditObject_Properties.Text = "Properties...";
            this.menuEdit_EditObject_Properties.Click += new System.EventHandler(this.menuConstruction_EditObjProperties_Click);
            // 
            // menuEdit_EditPlane
            // 
            this.menuEdit_EditPlane.Name = "menuEdit_EditPlane";
            this.menuEdit_EditPlane.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditPlane.Text = "Edit Plane...";
            this.menuEdit_EditPlane.Click += new System.EventHandler(this.menuConstruction_EditMainPlane_Click);
            // 
            // menuEdit_EditSpring
            // 
            this.menuEdit_EditSpring.Name = "menuEdit_EditSpring";
            this.menuEdit_EditSpring.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditSpring.Text = "Edit Spring...";
            this.menuEdit_EditSpring.Click += new System.EventHandler(this.menuEdit_EditSpring_Click);
            // 
            // menuEdit_EditActuator
            // 
            this.menuEdit_EditActuator.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_EditActuator_ResetAllRot,
            this.menuEdit_EditActuator_ReverseDirection,
            this.menuEdit_EdiActuator_Properties});
            this.menuEdit_EditActuator.Name = "menuEdit_EditActuator";
            this.menuEdit_EditActuator.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditActuator.Text = "Edit Actuator...";
            // 
            // menuEdit_EditActuator_ResetAllRot
            // 
            this.menuEdit_EditActuator_ResetAllRot.Name = "menuEdit_EditActuator_ResetAllRot";
            this.menuEdit_EditActuator_ResetAllRot.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EditActuator_ResetAllRot.Text = "Reset All Rotations";
            this.menuEdit_EditActuator_ResetAllRot.Click += new System.EventHandler(this.menuEdit_EditActuator_ResetAllRot_Click);
            // 
            // menuEdit_EditActuator_ReverseDirection
            // 
            this.menuEdit_EditActuator_ReverseDirection.Name = "menuEdit_EditActuator_ReverseDirection";
            this.menuEdit_EditActuator_ReverseDirection.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EditActuator_ReverseDirection.Text = "Reverse Mounting Direction";
            this.menuEdit_EditActuator_ReverseDirection.Click += new System.EventHandler(this.menuEdit_EditActuator_ReverseDirection_Click);
            // 
            // menuEdit_EdiActuator_Properties
            // 
            this.menuEdit_EdiActuator_Properties.Name = "menuEdit_EdiActuator_Properties";
            this.menuEdit_EdiActuator_Properties.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EdiActuator_Properties.Text = "Properties...";
            this.menuEdit_EdiActuator_Properties.Click += new System.EventHandler(this.menuEdit_EdiActuator_Properties_Click);
            // 
            // menuEdit_EditDamper
            // 
            this.menuEdit_EditDamper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_EditDamper_ResetAllRot,
            this.menuEdit_EditDamper_ReverseDirection,
            this.menuEdit_EditDamper_Properties});
            this.menuEdit_EditDamper.Name = "menuEdit_EditDamper";
            this.menuEdit_EditDamper.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditDamper.Text = "Edit Damper...";
            // 
            // menuEdit_EditDamper_ResetAllRot
            // 
            this.menuEdit_EditDamper_ResetAllRot.Name = "menuEdit_EditDamper_ResetAllRot";
            this.menuEdit_EditDamper_ResetAllRot.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EditDamper_ResetAllRot.Text = "Reset All Rotations";
            this.menuEdit_EditDamper_ResetAllRot.Click += new System.EventHandler(this.menuEdit_EditDamper_ResetAllRot_Click);
            // 
            // menuEdit_EditDamper_ReverseDirection
            // 
            this.menuEdit_EditDamper_ReverseDirection.Name = "menuEdit_EditDamper_ReverseDirection";
            this.menuEdit_EditDamper_ReverseDirection.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EditDamper_ReverseDirection.Text = "Reverse Mounting Direction";
            this.menuEdit_EditDamper_ReverseDirection.Click += new System.EventHandler(this.menuEdit_EditDamper_ReverseDirection_Click);
            // 
            // menuEdit_EditDamper_Properties
            // 
            this.menuEdit_EditDamper_Properties.Name = "menuEdit_EditDamper_Properties";
            this.menuEdit_EditDamper_Properties.Size = new System.Drawing.Size(221, 22);
            this.menuEdit_EditDamper_Properties.Text = "Properties...";
            this.menuEdit_EditDamper_Properties.Click += new System.EventHandler(this.menuEdit_EditDamper_Properties_Click);
            // 
            // menuEdit_EditLink
            // 
            this.menuEdit_EditLink.Name = "menuEdit_EditLink";
            this.menuEdit_EditLink.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_EditLink.Text = "Edit Link...";
            this.menuEdit_EditLink.Click += new System.EventHandler(this.menuConstruction_EditLink_Click);
            // 
            // menuEdit_CollectiveChange
            // 
            this.menuEdit_CollectiveChange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_CollectiveChange_Objects,
            this.menuEdit_CollectiveChange_Links});
            this.menuEdit_CollectiveChange.Name = "menuEdit_CollectiveChange";
            this.menuEdit_CollectiveChange.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_CollectiveChange.Text = "Collective Change...";
            // 
            // menuEdit_CollectiveChange_Objects
            // 
            this.menuEdit_CollectiveChange_Objects.Name = "menuEdit_CollectiveChange_Objects";
            this.menuEdit_CollectiveChange_Objects.Size = new System.Drawing.Size(114, 22);
            this.menuEdit_CollectiveChange_Objects.Text = "Objects";
            this.menuEdit_CollectiveChange_Objects.Click += new System.EventHandler(this.menuEdit_CollectiveChange_Objects_Click);
            // 
            // menuEdit_CollectiveChange_Links
            // 
            this.menuEdit_CollectiveChange_Links.Name = "menuEdit_CollectiveChange_Links";
            this.menuEdit_CollectiveChange_Links.Size = new System.Drawing.Size(114, 22);
            this.menuEdit_CollectiveChange_Links.Text = "Links";
            this.menuEdit_CollectiveChange_Links.Click += new System.EventHandler(this.menuEdit_CollectiveChange_Links_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(185, 6);
            // 
            // menuEdit_ShiftSelection
            // 
            this.menuEdit_ShiftSelection.Name = "menuEdit_ShiftSelection";
            this.menuEdit_ShiftSelection.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_ShiftSelection.Text = "Shift (Selection)...";
            this.menuEdit_ShiftSelection.Click += new System.EventHandler(this.menuFunctions_translateSelection_Click);
            // 
            // menuEdit_rotSelection
            // 
            this.menuEdit_rotSelection.Name = "menuEdit_rotSelection";
            this.menuEdit_rotSelection.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_rotSelection.Text = "Rotate (Selection)...";
            this.menuEdit_rotSelection.Click += new System.EventHandler(this.menuFunctions_rotateSelection_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(185, 6);
            // 
            // menuEdit_SelectAllElements
            // 
            this.menuEdit_SelectAllElements.Name = "menuEdit_SelectAllElements";
            this.menuEdit_SelectAllElements.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_SelectAllElements.Text = "Select All Elements";
            this.menuEdit_SelectAllElements.Click += new System.EventHandler(this.menuEdit_SelectAllElements_Click);
            // 
            // menuEdit_selectAllObjects
            // 
            this.menuEdit_selectAllObjects.Name = "menuEdit_selectAllObjects";
            this.menuEdit_selectAllObjects.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_selectAllObjects.Text = "Select All Objects";
            this.menuEdit_selectAllObjects.Click += new System.EventHandler(this.menuEdit_selectAllObjects_Click);
            // 
            // menuEdit_selectObjNr
            // 
            this.menuEdit_selectObjNr.Name = "menuEdit_selectObjNr";
            this.menuEdit_selectObjNr.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_selectObjNr.Text = "Select Object Nr...";
            this.menuEdit_selectObjNr.Click += new System.EventHandler(this.menuEdit_selectObjNr_Click);
            // 
            // menuEdit_selectObjRange
            // 
            this.menuEdit_selectObjRange.Name = "menuEdit_selectObjRange";
            this.menuEdit_selectObjRange.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_selectObjRange.Text = "Select Object Range...";
            this.menuEdit_selectObjRange.Click += new System.EventHandler(this.menuEdit_selectObjRange_Click);
            // 
            // menuEdit_selectLinkNr
            // 
            this.menuEdit_selectLinkNr.Name = "menuEdit_selectLinkNr";
            this.menuEdit_selectLinkNr.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_selectLinkNr.Text = "Select Link Nr...";
            this.menuEdit_selectLinkNr.Click += new System.EventHandler(this.menuEdit_selectLinkNr_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(185, 6);
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allElementsToolStripMenuItem,
            this.menuEdit_Group_Objects,
            this.menuEdit_Supergroup_Objects});
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.groupToolStripMenuItem.Text = "Group";
            // 
            // allElementsToolStripMenuItem
            // 
            this.allElementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_Group_Elements_All,
            this.menuEdit_Group_Elements_Selected});
            this.allElementsToolStripMenuItem.Name = "allElementsToolStripMenuItem";
            this.allElementsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.allElementsToolStripMenuItem.Text = "Elements";
            // 
            // menuEdit_Group_Elements_All
            // 
            this.menuEdit_Group_Elements_All.Name = "menuEdit_Group_Elements_All";
            this.menuEdit_Group_Elements_All.Size = new System.Drawing.Size(118, 22);
            this.menuEdit_Group_Elements_All.Text = "All";
            this.menuEdit_Group_Elements_All.Click += new System.EventHandler(this.menuEdit_Group_Elements_All_Click);
            // 
            // menuEdit_Group_Elements_Selected
            // 
            this.menuEdit_Group_Elements_Selected.Name = "menuEdit_Group_Elements_Selected";
            this.menuEdit_Group_Elements_Selected.Size = new System.Drawing.Size(118, 22);
            this.menuEdit_Group_Elements_Selected.Text = "Selected";
            this.menuEdit_Group_Elements_Selected.Click += new System.EventHandler(this.menuEdit_Group_Elements_Selected_Click);
            // 
            // menuEdit_Group_Objects
            // 
            this.menuEdit_Group_Objects.Name = "menuEdit_Group_Objects";
            this.menuEdit_Group_Objects.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_Group_Objects.Text = "to Object Group...";
            this.menuEdit_Group_Objects.Click += new System.EventHandler(this.menuEdit_Group_Objects_Click);
            // 
            // menuEdit_Supergroup_Objects
            // 
            this.menuEdit_Supergroup_Objects.Name = "menuEdit_Supergroup_Objects";
            this.menuEdit_Supergroup_Objects.Size = new System.Drawing.Size(197, 22);
            this.menuEdit_Supergroup_Objects.Text = "to Object Supergroup...";
            this.menuEdit_Supergroup_Objects.Click += new System.EventHandler(this.menuEdit_Supergroup_Objects_Click);
            // 
            // ungroupToolStripMenuItem
            // 
            this.ungroupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elementsToolStripMenuItem,
            this.menuEdit_Ungroup_selObj,
            this.menuEdit_Ungroup_Objects,
            this.menuEdit_Ungroup_Supergroup});
            this.ungroupToolStripMenuItem.Name = "ungroupToolStripMenuItem";
            this.ungroupToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.ungroupToolStripMenuItem.Text = "Ungroup";
            // 
            // elementsToolStripMenuItem
            // 
            this.elementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEdit_Ungroup_Elements_All,
            this.menuEdit_Ungroup_Elements_Selected});
            this.elementsToolStripMenuItem.Name = "elementsToolStripMenuItem";
            this.elementsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.elementsToolStripMenuItem.Text = "Elements";
            // 
            // menuEdit_Ungroup_Elements_All
            // 
            this.menuEdit_Ungroup_Elements_All.Name = "menuEdit_Ungroup_Elements_All";
            this.menuEdit_Ungroup_Elements_All.Size = new System.Drawing.Size(118, 22);
            this.menuEdit_Ungroup_Elements_All.Text = "All";
            this.menuEdit_Ungroup_Elements_All.Click += new System.EventHandler(this.menuEdit_Ungroup_Elements_All_Click);
            // 
            // menuEdit_Ungroup_Elements_Selected
            // 
            this.menuEdit_Ungroup_Elements_Selected.Name = "menuEdit_Ungroup_Elements_Selected";
            this.menuEdit_Ungroup_Elements_Selected.Size = new System.Drawing.Size(118, 22);
            this.menuEdit_Ungroup_Elements_Selected.Text = "Selected";
            this.menuEdit_Ungroup_Elements_Selected.Click += new System.EventHandler(this.menuEdit_Ungroup_Elements_Selected_Click);
            // 
            // menuEdit_Ungroup_selObj
            // 
            this.menuEdit_Ungroup_selObj.Name = "menuEdit_Ungroup_selObj";
            this.menuEdit_Ungroup_selObj.Size = new System.Drawing.Size(183, 22);
            this.menuEdit_Ungroup_selObj.Text = "Object";
            this.menuEdit_Ungroup_selObj.Click += new System.EventHandler(this.menuEdit_Ungroup_selObj_Click);
            // 
            // menuEdit_Ungroup_Objects
            // 
            this.menuEdit_Ungroup_Objects.Name = "menuEdit_Ungroup_Objects";
            this.menuEdit_Ungroup_Objects.Size = new System.Drawing.Size(183, 22);
            this.menuEdit_Ungroup_Objects.Text = "Object Group...";
            this.menuEdit_Ungroup_Objects.Click += new System.EventHandler(this.menuEdit_Ungroup_Objects_Click);
            // 
            // menuEdit_Ungroup_Supergroup
            // 
            this.menuEdit_Ungroup_Supergroup.Name = "menuEdit_Ungroup_Supergroup";
            this.menuEdit_Ungroup_Supergroup.Size = new System.Drawing.Size(183, 22);
            this.menuEdit_Ungroup_Supergroup.Text = "Object Supergroup...";
            this.menuEdit_Ungroup_Supergroup.Click += new System.EventHandler(this.menuEdit_Ungroup_Supergroup_Click);
            // 
            // menuEdit_GroupName
            // 
            this.menuEdit_GroupName.Name = "menuEdit_GroupName";
            this.menuEdit_GroupName.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_GroupName.Text = "Edit Group Name...";
            this.menuEdit_GroupName.Click += new System.EventHandler(this.menuEdit_GroupName_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(185, 6);
            // 
            // menuEdit_Preferences
            // 
            this.menuEdit_Preferences.Name = "menuEdit_Preferences";
            this.menuEdit_Preferences.Size = new System.Drawing.Size(188, 22);
            this.menuEdit_Preferences.Text = "Preferences...";
            this.menuEdit_Preferences.Click += new System.EventHandler(this.menuEdit_Preferences_Click);
            // 
            // menuSketch
            // 
            this.menuSketch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create,
            this.toolStripSeparator20,
            this.menuSketch_Transform,
            this.menuSketch_Count,
            this.menuSketch_Remove,
            this.menuSketch_Shift,
            this.menuSketch_concatenatePartialContour});
            this.menuSketch.Name = "menuSketch";
            this.menuSketch.Size = new System.Drawing.Size(54, 20);
            this.menuSketch.Text = "Sketch";
            // 
            // menuSketch_Create
            // 
            this.menuSketch_Create.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create_Point,
            this.menuSketch_Create_Line,
            this.menuSketch_Create_Arc,
            this.menuSketch_Create_Circle});
            this.menuSketch_Create.Name = "menuSketch_Create";
            this.menuSketch_Create.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_Create.Text = "Create";
            // 
            // menuSketch_Create_Point
            // 
            this.menuSketch_Create_Point.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create_Point_Selection});
            this.menuSketch_Create_Point.Name = "menuSketch_Create_Point";
            this.menuSketch_Create_Point.Size = new System.Drawing.Size(104, 22);
            this.menuSketch_Create_Point.Text = "Point";
            // 
            // menuSketch_Create_Point_Selection
            // 
            this.menuSketch_Create_Point_Selection.Name = "menuSketch_Create_Point_Selection";
            this.menuSketch_Create_Point_Selection.Size = new System.Drawing.Size(128, 22);
            this.menuSketch_Create_Point_Selection.Text = "+ Position";
            this.menuSketch_Create_Point_Selection.Click += new System.EventHandler(this.menuSketch_Create_Point_Selection_Click);
            // 
            // menuSketch_Create_Line
            // 
            this.menuSketch_Create_Line.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create_Line_EndEnd});
            this.menuSketch_Create_Line.Name = "menuSketch_Create_Line";
            this.menuSketch_Create_Line.Size = new System.Drawing.Size(104, 22);
            this.menuSketch_Create_Line.Text = "Line";
            // 
            // menuSketch_Create_Line_EndEnd
            // 
            this.menuSketch_Create_Line_EndEnd.Name = "menuSketch_Create_Line_EndEnd";
            this.menuSketch_Create_Line_EndEnd.Size = new System.Drawing.Size(203, 22);
            this.menuSketch_Create_Line_EndEnd.Text = "++ Endpoint > Endpoint";
            this.menuSketch_Create_Line_EndEnd.Click += new System.EventHandler(this.menuSketch_Create_Line_EndEnd_Click);
            // 
            // menuSketch_Create_Arc
            // 
            this.menuSketch_Create_Arc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create_Arc_CtrStartEnd});
            this.menuSketch_Create_Arc.Name = "menuSketch_Create_Arc";
            this.menuSketch_Create_Arc.Size = new System.Drawing.Size(104, 22);
            this.menuSketch_Create_Arc.Text = "Arc";
            // 
            // menuSketch_Create_Arc_CtrStartEnd
            // 
            this.menuSketch_Create_Arc_CtrStartEnd.Name = "menuSketch_Create_Arc_CtrStartEnd";
            this.menuSketch_Create_Arc_CtrStartEnd.Size = new System.Drawing.Size(264, 22);
            this.menuSketch_Create_Arc_CtrStartEnd.Text = "+++ Center > Startpoint > Endpoint";
            this.menuSketch_Create_Arc_CtrStartEnd.Click += new System.EventHandler(this.menuSketch_Create_Arc_CtrStartEnd_Click);
            // 
            // menuSketch_Create_Circle
            // 
            this.menuSketch_Create_Circle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Create_Circle_Ctr_Pt});
            this.menuSketch_Create_Circle.Name = "menuSketch_Create_Circle";
            this.menuSketch_Create_Circle.Size = new System.Drawing.Size(104, 22);
            this.menuSketch_Create_Circle.Text = "Circle";
            // 
            // menuSketch_Create_Circle_Ctr_Pt
            // 
            this.menuSketch_Create_Circle_Ctr_Pt.Name = "menuSketch_Create_Circle_Ctr_Pt";
            this.menuSketch_Create_Circle_Ctr_Pt.Size = new System.Drawing.Size(170, 22);
            this.menuSketch_Create_Circle_Ctr_Pt.Text = "++ Center > Point";
            this.menuSketch_Create_Circle_Ctr_Pt.Click += new System.EventHandler(this.menuSketch_Create_Circle_Ctr_Pt_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(313, 6);
            // 
            // menuSketch_Transform
            // 
            this.menuSketch_Transform.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Transform_Arc2Circle});
            this.menuSketch_Transform.Name = "menuSketch_Transform";
            this.menuSketch_Transform.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_Transform.Text = "Transform";
            // 
            // menuSketch_Transform_Arc2Circle
            // 
            this.menuSketch_Transform_Arc2Circle.Name = "menuSketch_Transform_Arc2Circle";
            this.menuSketch_Transform_Arc2Circle.Size = new System.Drawing.Size(136, 22);
            this.menuSketch_Transform_Arc2Circle.Text = "Arc > Circle";
            this.menuSketch_Transform_Arc2Circle.Click += new System.EventHandler(this.menuSketch_Transform_Arc2Circle_Click);
            // 
            // menuSketch_Count
            // 
            this.menuSketch_Count.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Count_identicalElements});
            this.menuSketch_Count.Name = "menuSketch_Count";
            this.menuSketch_Count.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_Count.Text = "Count";
            // 
            // menuSketch_Count_identicalElements
            // 
            this.menuSketch_Count_identicalElements.Name = "menuSketch_Count_identicalElements";
            this.menuSketch_Count_identicalElements.Size = new System.Drawing.Size(231, 22);
            this.menuSketch_Count_identicalElements.Text = "Number of Identical Elements";
            this.menuSketch_Count_identicalElements.Click += new System.EventHandler(this.menuSketch_Count_identicalElements_Click);
            // 
            // menuSketch_Remove
            // 
            this.menuSketch_Remove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Remove_AllIdenticalElements,
            this.menuSketch_Remove_AllWrongDefElements});
            this.menuSketch_Remove.Name = "menuSketch_Remove";
            this.menuSketch_Remove.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_Remove.Text = "Remove";
            // 
            // menuSketch_Remove_AllIdenticalElements
            // 
            this.menuSketch_Remove_AllIdenticalElements.Name = "menuSketch_Remove_AllIdenticalElements";
            this.menuSketch_Remove_AllIdenticalElements.Size = new System.Drawing.Size(228, 22);
            this.menuSketch_Remove_AllIdenticalElements.Text = "All identical Elements";
            this.menuSketch_Remove_AllIdenticalElements.Click += new System.EventHandler(this.menuSketch_Remove_AllIdenticalElements_Click);
            // 
            // menuSketch_Remove_AllWrongDefElements
            // 
            this.menuSketch_Remove_AllWrongDefElements.Name = "menuSketch_Remove_AllWrongDefElements";
            this.menuSketch_Remove_AllWrongDefElements.Size = new System.Drawing.Size(228, 22);
            this.menuSketch_Remove_AllWrongDefElements.Text = "All wrongly defined Elements";
            this.menuSketch_Remove_AllWrongDefElements.Click += new System.EventHandler(this.menuSketch_Remove_AllWrongDefElements_Click);
            // 
            // menuSketch_Shift
            // 
            this.menuSketch_Shift.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSketch_Shift_Origin});
            this.menuSketch_Shift.Name = "menuSketch_Shift";
            this.menuSketch_Shift.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_Shift.Text = "Shift";
            // 
            // menuSketch_Shift_Origin
            // 
            this.menuSketch_Shift_Origin.Name = "menuSketch_Shift_Origin";
            this.menuSketch_Shift_Origin.Size = new System.Drawing.Size(129, 22);
            this.menuSketch_Shift_Origin.Text = "+ > Origin";
            this.menuSketch_Shift_Origin.Click += new System.EventHandler(this.menuSketch_Shift_Origin_Click);
            // 
            // menuSketch_concatenatePartialContour
            // 
            this.menuSketch_concatenatePartialContour.Name = "menuSketch_concatenatePartialContour";
            this.menuSketch_concatenatePartialContour.Size = new System.Drawing.Size(316, 22);
            this.menuSketch_concatenatePartialContour.Text = "Concatenate partial contour to a closed shape";
            this.menuSketch_concatenatePartialContour.Click += new System.EventHandler(this.menuFunctions_ConcatenateContourToShape_Click);
            // 
            // menuImport
            // 
            this.menuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImport_ImportDXF,
            this.menuImport_ImportPolyline,
            this.menuImport_ImportGrid,
            this.menuImport_ExportGrid});
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(93, 20);
            this.menuImport.Text = "Import/Export";
            // 
            // menuImport_ImportDXF
            // 
            this.menuImport_ImportDXF.Name = "menuImport_ImportDXF";
            this.menuImport_ImportDXF.Size = new System.Drawing.Size(164, 22);
            this.menuImport_ImportDXF.Text = "Import DXF...";
            this.menuImport_ImportDXF.Click += new System.EventHandler(this.menuImport_ImportDXF_Click);
            // 
            // menuImport_ImportPolyline
            // 
            this.menuImport_ImportPolyline.Name = "menuImport_ImportPolyline";
            this.menuImport_ImportPolyline.Size = new System.Drawing.Size(164, 22);
            this.menuImport_ImportPolyline.Text = "Import Polyline...";
            this.menuImport_ImportPolyline.Click += new System.EventHandler(this.menuImport_ImportPolyline_Click);
            // 
            // menuImport_ImportGrid
            // 
            this.menuImport_ImportGrid.Name = "menuImport_ImportGrid";
            this.menuImport_ImportGrid.Size = new System.Drawing.Size(164, 22);
            this.menuImport_ImportGrid.Text = "Import Grid...";
            this.menuImport_ImportGrid.Click += new System.EventHandler(this.menuImport_ImportGrid_Click);
            // 
            // menuImport_ExportGrid
            // 
            this.menuImport_ExportGrid.Name = "menuImport_ExportGrid";
            this.menuImport_ExportGrid.Size = new System.Drawing.Size(164, 22);
            this.menuImport_ExportGrid.Text = "Export Grid...";
            this.menuImport_ExportGrid.Click += new System.EventHandler(this.menuImport_ExportGrid_Click);
            // 
            // menuInteraction
            // 
            this.menuInteraction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInteraction_BilateralRule,
            this.menuInteraction_RulesOfGroups,
            this.menuInteraction_RulesByName,
            this.menuInteraction_DeleteObsoleteRules,
            this.toolStripSeparator24,
            this.menuInteraction_groupProperties});
            this.menuInteraction.Name = "menuInteraction";
            this.menuInteraction.Size = new System.Drawing.Size(76, 20);
            this.menuInteraction.Text = "Interaction";
            // 
            // menuInteraction_BilateralRule
            // 
            this.menuInteraction_BilateralRule.Name = "menuInteraction_BilateralRule";
            this.menuInteraction_BilateralRule.Size = new System.Drawing.Size(250, 22);
            this.menuInteraction_BilateralRule.Text = "Edit Bilateral Rule...";
            this.menuInteraction_BilateralRule.Click += new System.EventHandler(this.menuInteraction_BilateralRule_Click);
            // 
            // menuInteraction_RulesOfGroups
            // 
            this.menuInteraction_RulesOfGroups.Name = "menuInteraction_RulesOfGroups";
            this.menuInteraction_RulesOfGroups.Size = new System.Drawing.Size(250, 22);
            this.menuInteraction_RulesOfGroups.Text = "Edit Rules of Groups...";
            this.menuInteraction_RulesOfGroups.Click += new System.EventHandler(this.menuInteraction_RulesOfGroups_Click);
            // 
            // menuInteraction_RulesByName
            // 
            this.menuInteraction_RulesByName.Name = "menuInteraction_RulesByName";
            this.menuInteraction_RulesByName.Size = new System.Drawing.Size(250, 22);
            this.menuInteraction_RulesByName.Text = "Edit Rules by Name...";
            this.menuInteraction_RulesByName.Click += new System.EventHandler(this.menuInteraction_RulesByName_Click);
            // 
            // menuInteraction_DeleteObsoleteRules
            // 
            this.menuInteraction_DeleteObsoleteRules.Name = "menuInteraction_DeleteObsoleteRules";
            this.menuInteraction_DeleteObsoleteRules.Size = new System.Drawing.Size(250, 22);
            this.menuInteraction_DeleteObsoleteRules.Text = "Delete All Obsolete Bilateral Rules";
            this.menuInteraction_DeleteObsoleteRules.Click += new System.EventHandler(this.menuInteraction_DeleteObsoleteRules_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(247, 6);
            // 
            // menuInteraction_groupProperties
            // 
            this.menuInteraction_groupProperties.Name = "menuInteraction_groupProperties";
            this.menuInteraction_groupProperties.Size = new System.Drawing.Size(250, 22);
            this.menuInteraction_groupProperties.Text = "Edit Properties (Groups)...";
            this.menuInteraction_groupProperties.Click += new System.EventHandler(this.menuInteraction_groupProperties_Click);
            // 
            // menuMaterial
            // 
            this.menuMaterial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMaterial_StressStrainVar,
            this.menuMaterial_yieldCriteria,
            this.menuMaterial_matProperty,
            this.menuMaterial_StressStrainFct,
            this.toolStripSeparator5,
            this.menuMaterial_strainUnlimited,
            this.menuMaterial_stiffness_Ctr120,
            this.menuMaterial_stiffness_EXCL120});
            this.menuMaterial.Name = "menuMaterial";
            this.menuMaterial.Size = new System.Drawing.Size(62, 20);
            this.menuMaterial.Text = "Material";
            // 
            // menuMaterial_StressStrainVar
            // 
            this.menuMaterial_StressStrainVar.Name = "menuMaterial_StressStrainVar";
            this.menuMaterial_StressStrainVar.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_StressStrainVar.Text = "Stress/Strain Variables...";
            this.menuMaterial_StressStrainVar.Click += new System.EventHandler(this.menuFunction_EditMatStressStrainVar_Click);
            // 
            // menuMaterial_yieldCriteria
            // 
            this.menuMaterial_yieldCriteria.Name = "menuMaterial_yieldCriteria";
            this.menuMaterial_yieldCriteria.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_yieldCriteria.Text = "Yield Criteria...";
            this.menuMaterial_yieldCriteria.Click += new System.EventHandler(this.menuFunction_YieldCriteria_Click);
            // 
            // menuMaterial_matProperty
            // 
            this.menuMaterial_matProperty.Name = "menuMaterial_matProperty";
            this.menuMaterial_matProperty.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_matProperty.Text = "Material Property...";
            this.menuMaterial_matProperty.Click += new System.EventHandler(this.menuFunction_EditMatPropIndivGroup_Click);
            // 
            // menuMaterial_StressStrainFct
            // 
            this.menuMaterial_StressStrainFct.Enabled = false;
            this.menuMaterial_StressStrainFct.Name = "menuMaterial_StressStrainFct";
            this.menuMaterial_StressStrainFct.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_StressStrainFct.Text = "Stress/Strain Function...";
            this.menuMaterial_StressStrainFct.Click += new System.EventHandler(this.menuFunction_EditMatStressStrainFct_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(284, 6);
            // 
            // menuMaterial_strainUnlimited
            // 
            this.menuMaterial_strainUnlimited.Name = "menuMaterial_strainUnlimited";
            this.menuMaterial_strainUnlimited.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_strainUnlimited.Text = "Change strain to unlimited (supergroup)";
            this.menuMaterial_strainUnlimited.Click += new System.EventHandler(this.menuFunction_EditMatProp_StrainUnlimited_Click);
            // 
            // menuMaterial_stiffness_Ctr120
            // 
            this.menuMaterial_stiffness_Ctr120.Name = "menuMaterial_stiffness_Ctr120";
            this.menuMaterial_stiffness_Ctr120.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_stiffness_Ctr120.Text = "Change Stiffness (CTR120 Links)...";
            this.menuMaterial_stiffness_Ctr120.Click += new System.EventHandler(this.menuFunction_EditMatProp_NNNN_Click);
            // 
            // menuMaterial_stiffness_EXCL120
            // 
            this.menuMaterial_stiffness_EXCL120.Name = "menuMaterial_stiffness_EXCL120";
            this.menuMaterial_stiffness_EXCL120.Size = new System.Drawing.Size(287, 22);
            this.menuMaterial_stiffness_EXCL120.Text = "Change Stiffness (EXCL120 Links)...";
            this.menuMaterial_stiffness_EXCL120.Click += new System.EventHandler(this.menuFunction_changeStiffness_EXCL120_Click);
            // 
            // menuExtForces
            // 
            this.menuExtForces.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExtForces_GravitationLab,
            this.menuExtForces_GravitCentral,
            this.toolStripSeparator7,
            this.menuExtForces_EditGlobalFriction,
            this.menuExtForces_BilateralFriction,
            this.menuExtForces_FrictionEnable});
            this.menuExtForces.Name = "menuExtForces";
            this.menuExtForces.Size = new System.Drawing.Size(74, 20);
            this.menuExtForces.Text = "Ext. Forces";
            this.menuExtForces.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuExtForces_MouseDown);
            // 
            // menuExtForces_GravitationLab
            // 
            this.menuExtForces_GravitationLab.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExtForces_GravitationLab_Edit});
            this.menuExtForces_GravitationLab.Name = "menuExtForces_GravitationLab";
            this.menuExtForces_GravitationLab.Size = new System.Drawing.Size(219, 22);
            this.menuExtForces_GravitationLab.Text = "Gravitation (Laboratory)";
            // 
            // menuExtForces_GravitationLab_Edit
            // 
            this.menuExtForces_GravitationLab_Edit.Name = "menuExtForces_GravitationLab_Edit";
            this.menuExtForces_GravitationLab_Edit.Size = new System.Drawing.Size(103, 22);
            this.menuExtForces_GravitationLab_Edit.Text = "Edit...";
            this.menuExtForces_GravitationLab_Edit.Click += new System.EventHandler(this.menuExtForces_GravitationLab_Edit_Click);
            // 
            // menuExtForces_GravitCentral
            // 
            this.menuExtForces_GravitCentral.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExtForces_GravitCentral_Set_Sel,
            this.menuExtForces_GravitCentral_Set_All,
            this.menuExtForces_GravitCentral_Clear_Sel,
            this.menuExtForces_GravitCentral_Clear_All});
            this.menuExtForces_GravitCentral.Name = "menuExtForces_GravitCentral";
            this.menuExtForces_GravitCentral.Size = new System.Drawing.Size(219, 22);
            this.menuExtForces_GravitCentral.Text = "Gravitation (Central)";
            // 
            // menuExtForces_GravitCentral_Set_Sel
            // 
            this.menuExtForces_GravitCentral_Set_Sel.Name = "menuExtForces_GravitCentral_Set_Sel";
            this.menuExtForces_GravitCentral_Set_Sel.Size = new System.Drawing.Size(214, 22);
            this.menuExtForces_GravitCentral_Set_Sel.Text = "Set (for selected objects)";
            this.menuExtForces_GravitCentral_Set_Sel.Click += new System.EventHandler(this.menuExtForces_GravitCentral_Set_Sel_Click);
            // 
            // menuExtForces_GravitCentral_Set_All
            // 
            this.menuExtForces_GravitCentral_Set_All.Name = "menuExtForces_GravitCentral_Set_All";
            this.menuExtForces_GravitCentral_Set_All.Size = new System.Drawing.Size(214, 22);
            this.menuExtForces_GravitCentral_Set_All.Text = "Set (for all objects)";
            this.menuExtForces_GravitCentral_Set_All.Click += new System.EventHandler(this.menuExtForces_GravitCentral_Set_All_Click);
            // 
            // menuExtForces_GravitCentral_Clear_Sel
            // 
            this.menuExtForces_GravitCentral_Clear_Sel.Name = "menuExtForces_GravitCentral_Clear_Sel";
            this.menuExtForces_GravitCentral_Clear_Sel.Size = new System.Drawing.Size(214, 22);
            this.menuExtForces_GravitCentral_Clear_Sel.Text = "Clear (for selected objects)";
            this.menuExtForces_GravitCentral_Clear_Sel.Click += new System.EventHandler(this.menuExtForces_GravitCentral_Clear_Sel_Click);
            // 
            // menuExtForces_GravitCentral_Clear_All
            // 
            this.menuExtForces_GravitCentral_Clear_All.Name = "menuExtForces_GravitCentral_Clear_All";
            this.menuExtForces_GravitCentral_Clear_All.Size = new System.Drawing.Size(214, 22);
            this.menuExtForces_GravitCentral_Clear_All.Text = "Clear (for all objects)";
            this.menuExtForces_GravitCentral_Clear_All.Click += new System.EventHandler(this.menuExtForces_GravitCentral_Clear_All_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // menuExtForces_EditGlobalFriction
            // 
            this.menuExtForces_EditGlobalFriction.Name = "menuExtForces_EditGlobalFriction";
            this.menuExtForces_EditGlobalFriction.Size = new System.Drawing.Size(219, 22);
            this.menuExtForces_EditGlobalFriction.Text = "Edit Global Friction...";
            this.menuExtForces_EditGlobalFriction.Click += new System.EventHandler(this.menuExtForces_EditGlobalFriction_Click);
            // 
            // menuExtForces_BilateralFriction
            // 
            this.menuExtForces_BilateralFriction.Name = "menuExtForces_BilateralFriction";
            this.menuExtForces_BilateralFriction.Size = new System.Drawing.Size(219, 22);
            this.menuExtForces_BilateralFriction.Text = "Edit Uni-/Bilateral Friction...";
            this.menuExtForces_BilateralFriction.Click += new System.EventHandler(this.menuExtForces_BilateralFriction_Click);
            // 
            // menuExtForces_FrictionEnable
            // 
            this.menuExtForces_FrictionEnable.Name = "menuExtForces_FrictionEnable";
            this.menuExtForces_FrictionEnable.Size = new System.Drawing.Size(219, 22);
            this.menuExtForces_FrictionEnable.Text = "Friction Disabled -> Enable";
            this.menuExtForces_FrictionEnable.Click += new System.EventHandler(this.menuExtForces_FrictionEnable_Click);
            // 
            // menuCtrlSystems
            // 
            this.menuCtrlSystems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCtrlSystems_PointCurve,
            this.menuCtrlSystems_externalPointCurve});
            this.menuCtrlSystems.Name = "menuCtrlSystems";
            this.menuCtrlSystems.Size = new System.Drawing.Size(105, 20);
            this.menuCtrlSystems.Text = "Control Systems";
            // 
            // menuCtrlSystems_PointCurve
            // 
            this.menuCtrlSystems_PointCurve.Name = "menuCtrlSystems_PointCurve";
            this.menuCtrlSystems_PointCurve.Size = new System.Drawing.Size(216, 22);
            this.menuCtrlSystems_PointCurve.Text = "New Point Curve...";
            this.menuCtrlSystems_PointCurve.Click += new System.EventHandler(this.menuCtrlSystems_PointCurve_Click);
            // 
            // menuCtrlSystems_externalPointCurve
            // 
            this.menuCtrlSystems_externalPointCurve.Name = "menuCtrlSystems_externalPointCurve";
            this.menuCtrlSystems_externalPointCurve.Size = new System.Drawing.Size(216, 22);
            this.menuCtrlSystems_externalPointCurve.Text = "New External Point Curve...";
            this.menuCtrlSystems_externalPointCurve.Click += new System.EventHandler(this.menuCtrlSystems_externalPointCurve_Click);
            // 
            // menuFunctions
            // 
            this.menuFunctions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFunctions_resetCycleCounter,
            this.menuFunctions_resetSimulationTime,
            this.menuFunctions_ResetAllLinkAngles,
            this.menuFunctions_KeyObjRelation,
            this.displayGroupPropertiesToolStripMenuItem});
            this.menuFunctions.Name = "menuFunctions";
            this.menuFunctions.Size = new System.Drawing.Size(71, 20);
            this.menuFunctions.Text = "Functions";
            // 
            // menuFunctions_resetCycleCounter
            // 
            this.menuFunctions_resetCycleCounter.Name = "menuFunctions_resetCycleCounter";
            this.menuFunctions_resetCycleCounter.Size = new System.Drawing.Size(344, 22);
            this.menuFunctions_resetCycleCounter.Text = "Reset Simulation Cycle Counter";
            this.menuFunctions_resetCycleCounter.Click += new System.EventHandler(this.menuFunctions_resetCycleCounter_Click);
            // 
            // menuFunctions_resetSimulationTime
            // 
            this.menuFunctions_resetSimulationTime.Name = "menuFunctions_resetSimulationTime";
            this.menuFunctions_resetSimulationTime.Size = new System.Drawing.Size(344, 22);
            this.menuFunctions_resetSimulationTime.Text = "Reset Simulation Time";
            this.menuFunctions_resetSimulationTime.Click += new System.EventHandler(this.menuFunctions_resetSimulationTime_Click);
            // 
            // menuFunctions_ResetAllLinkAngles
            // 
            this.menuFunctions_ResetAllLinkAngles.Name = "menuFunctions_ResetAllLinkAngles";
            this.menuFunctions_ResetAllLinkAngles.Size = new System.Drawing.Size(344, 22);
            this.menuFunctions_ResetAllLinkAngles.Text = "Calibrate All Link Angles to Zero (Bending, Torsion)";
            this.menuFunctions_ResetAllLinkAngles.Click += new System.EventHandler(this.menuFunctions_ResetAllLinkAngles_Click);
            // 
            // menuFunctions_KeyObjRelation
            // 
            this.menuFunctions_KeyObjRelation.Name = "menuFunctions_KeyObjRelation";
            this.menuFunctions_KeyObjRelation.Size = new System.Drawing.Size(344, 22);
            this.menuFunctions_KeyObjRelation.Text = "Execute Function (Key-Object)...";
            this.menuFunctions_KeyObjRelation.Click += new System.EventHandler(this.menuFunctions_KeyObjRelation_Click);
            // 
            // displayGroupPropertiesToolStripMenuItem
            // 
            this.displayGroupPropertiesToolStripMenuItem.Name = "displayGroupPropertiesToolStripMenuItem";
            this.displayGroupPropertiesToolStripMenuItem.Size = new System.Drawing.Size(344, 22);
            this.displayGroupPropertiesToolStripMenuItem.Text = "Calculated Group Properties...";
            this.displayGroupPropertiesToolStripMenuItem.Click += new System.EventHandler(this.menuFunctions_DisplayGroupProperties_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTool_ObjectTool,
            this.menuTool_macroTool});
            this.menuTool.Name = "menuTool";
            this.menuTool.Size = new System.Drawing.Size(43, 20);
            this.menuTool.Text = "Tool";
            this.menuTool.Click += new System.EventHandler(this.menuTool_Click);
            // 
            // menuTool_ObjectTool
            // 
            this.menuTool_ObjectTool.Name = "menuTool_ObjectTool";
            this.menuTool_ObjectTool.Size = new System.Drawing.Size(136, 22);
            this.menuTool_ObjectTool.Text = "Object Tool";
            this.menuTool_ObjectTool.Click += new System.EventHandler(this.menuTool_ObjectTool_Click);
            // 
            // menuTool_macroTool
            // 
            this.menuTool_macroTool.Name = "menuTool_macroTool";
            this.menuTool_macroTool.Size = new System.Drawing.Size(136, 22);
            this.menuTool_macroTool.Text = "Macro Tool";
            this.menuTool_macroTool.Click += new System.EventHandler(this.menuTool_macroTool_Click);
            // 
            // menuWindows
            // 
            this.menuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindows_NewView,
            this.toolStripSeparator6,
            this.menuWindows_StdLayout,
            this.menuWindows_TileViews,
            this.menuWindows_CascadeViews});
            this.menuWindows.Name = "menuWindows";
            this.menuWindows.Size = new System.Drawing.Size(68, 20);
            this.menuWindows.Text = "Windows";
            // 
            // menuWindows_NewView
            // 
            this.menuWindows_NewView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindows_NewView_Front,
            this.menuWindows_NewView_SideLeft,
            this.menuWindows_NewView_Top});
            this.menuWindows_NewView.Name = "menuWindows_NewView";
            this.menuWindows_NewView.Size = new System.Drawing.Size(160, 22);
            this.menuWindows_NewView.Text = "New View";
            // 
            // menuWindows_NewView_Front
            // 
            this.menuWindows_NewView_Front.Name = "menuWindows_NewView_Front";
            this.menuWindows_NewView_Front.Size = new System.Drawing.Size(147, 22);
            this.menuWindows_NewView_Front.Text = "Front View";
            this.menuWindows_NewView_Front.Click += new System.EventHandler(this.menuWindows_NewView_Front_Click);
            // 
            // menuWindows_NewView_SideLeft
            // 
            this.menuWindows_NewView_SideLeft.Name = "menuWindows_NewView_SideLeft";
            this.menuWindows_NewView_SideLeft.Size = new System.Drawing.Size(147, 22);
            this.menuWindows_NewView_SideLeft.Text = "Side View Left";
            this.menuWindows_NewView_SideLeft.Click += new System.EventHandler(this.menuWindows_NewView_SideLeft_Click);
            // 
            // menuWindows_NewView_Top
            // 
            this.menuWindows_NewView_Top.Name = "menuWindows_NewView_Top";
            this.menuWindows_NewView_Top.Size = new System.Drawing.Size(147, 22);
            this.menuWindows_NewView_Top.Text = "Top View";
            this.menuWindows_NewView_Top.Click += new System.EventHandler(this.menuWindows_NewView_Top_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(157, 6);
            // 
            // menuWindows_StdLayout
            // 
            this.menuWindows_StdLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindows_StdLayout_1,
            this.menuWindows_StdLayout_2,
            this.menuWindows_StdLayout_3});
            this.menuWindows_StdLayout.Name = "menuWindows_StdLayout";
            this.menuWindows_StdLayout.Size = new System.Drawing.Size(160, 22);
            this.menuWindows_StdLayout.Text = "Standard Layout";
            // 
            // menuWindows_StdLayout_1
            // 
            this.menuWindows_StdLayout_1.Name = "menuWindows_StdLayout_1";
            this.menuWindows_StdLayout_1.Size = new System.Drawing.Size(157, 22);
            this.menuWindows_StdLayout_1.Text = "[4 views] [tools]";
            this.menuWindows_StdLayout_1.Click += new System.EventHandler(this.menuWindows_StdLayout_1_Click);
            // 
            // menuWindows_StdLayout_2
            // 
            this.menuWindows_StdLayout_2.Name = "menuWindows_StdLayout_2";
            this.menuWindows_StdLayout_2.Size = new System.Drawing.Size(157, 22);
            this.menuWindows_StdLayout_2.Text = "[4 views [tools]]";
            this.menuWindows_StdLayout_2.Click += new System.EventHandler(this.menuWindows_StdLayout_2_Click);
            // 
            // menuWindows_StdLayout_3
            // 
            this.menuWindows_StdLayout_3.Name = "menuWindows_StdLayout_3";
            this.menuWindows_StdLayout_3.Size = new System.Drawing.Size(157, 22);
            this.menuWindows_StdLayout_3.Text = "[tools] [4 views]";
            this.menuWindows_StdLayout_3.Click += new System.EventHandler(this.menuWindows_StdLayout_3_Click);
            // 
            // menuWindows_TileViews
            // 
            this.menuWindows_TileViews.Name = "menuWindows_TileViews";
            this.menuWindows_TileViews.Size = new System.Drawing.Size(160, 22);
            this.menuWindows_TileViews.Text = "Tile Views";
            this.menuWindows_TileViews.Click += new System.EventHandler(this.menuWindows_TileViews_Click);
            // 
            // menuWindows_CascadeViews
            // 
            this.menuWindows_CascadeViews.Name = "menuWindows_CascadeViews";
            this.menuWindows_CascadeViews.Size = new System.Drawing.Size(160, 22);
            this.menuWindows_CascadeViews.Text = "Cascade Views";
            this.menuWindows_CascadeViews.Click += new System.EventHandler(this.menuWindows_CascadeViews_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelp_Info,
            this.menuHelp_Documents});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(44, 20);
            this.menuHelp.Text = "&Help";
            // 
            // menuHelp_Info
            // 
            this.menuHelp_Info.Name = "menuHelp_Info";
            this.menuHelp_Info.Size = new System.Drawing.Size(195, 22);
            this.menuHelp_Info.Text = "About sonar...";
            this.menuHelp_Info.Click += new System.EventHandler(this.menuHelp_Info_Click);
            // 
            // menuHelp_Documents
            // 
            this.menuHelp_Documents.Name = "menuHelp_Documents";
            this.menuHelp_Documents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuHelp_Documents.Size = new System.Drawing.Size(195, 22);
            this.menuHelp_Documents.Text = "sonar Documents...";
            this.menuHelp_Documents.Click += new System.EventHandler(this.menuHelp_Documents_Click);
            // 
            // menuModul
            // 
            this.menuModul.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModule_Profile,
            this.menuModule_Wire,
            this.menuModule_Chain,
            this.menuModul_Particle,
            this.menuModule_Subassembly,
            this.menuModule_Fabric});
            this.menuModul.Name = "menuModul";
            this.menuModul.Size = new System.Drawing.Size(65, 20);
            this.menuModul.Text = "Modules";
            // 
            // menuModule_Profile
            // 
            this.menuModule_Profile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModul_Profile_ExtrudedSection,
            this.menuModul_Profile_SheetMetalProfile});
            this.menuModule_Profile.Enabled = false;
            this.menuModule_Profile.Name = "menuModule_Profile";
            this.menuModule_Profile.Size = new System.Drawing.Size(187, 22);
            this.menuModule_Profile.Text = "Module Profile";
            // 
            // menuModul_Profile_ExtrudedSection
            // 
            this.menuModul_Profile_ExtrudedSection.Name = "menuModul_Profile_ExtrudedSection";
            this.menuModul_Profile_ExtrudedSection.Size = new System.Drawing.Size(173, 22);
            this.menuModul_Profile_ExtrudedSection.Text = "Extruded Section";
            // 
            // menuModul_Profile_SheetMetalProfile
            // 
            this.menuModul_Profile_SheetMetalProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModul_Profile_SheetMetalProfile_Test});
            this.menuModul_Profile_SheetMetalProfile.Name = "menuModul_Profile_SheetMetalProfile";
            this.menuModul_Profile_SheetMetalProfile.Size = new System.Drawing.Size(173, 22);
            this.menuModul_Profile_SheetMetalProfile.Text = "Sheet Metal Profile";
            // 
            // menuModul_Profile_SheetMetalProfile_Test
            // 
            this.menuModul_Profile_SheetMetalProfile_Test.Name = "menuModul_Profile_SheetMetalProfile_Test";
            this.menuModul_Profile_SheetMetalProfile_Test.Size = new System.Drawing.Size(135, 22);
            this.menuModul_Profile_SheetMetalProfile_Test.Text = "Test-Profile";
            this.menuModul_Profile_SheetMetalProfile_Test.Click += new System.EventHandler(this.menuModule_Profile_SheetMetalProfile_Test_Click);
            // 
            // menuModule_Wire
            // 
            this.menuModule_Wire.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConstruction_NewWire_Line,
            this.menuConstruction_NewWire_Helix,
            this.menuConstruction_NewWire_DoubleHelix,
            this.menuConstruction_NewWire_Litze,
            this.menuConstruction_NewWire_LitzeComplex,
            this.menuConstruction_NewWire_Cable,
            this.menuConstruction_NewWire_Zopf,
            this.menuConstruction_NewLitzen_Zopf,
            this.toolStripSeparator2,
            this.menuConstruction_NewLitzen_EndFixed,
            this.menuConstruction_NewWire_Pref,
            this.menuModules_Cable_NBT2CTR120,
            this.menuConstruction_Cable_EnhanceResolution});
            this.menuModule_Wire.Enabled = false;
            this.menuModule_Wire.Name = "menuModule_Wire";
            this.menuModule_Wire.Size = new System.Drawing.Size(187, 22);
            this.menuModule_Wire.Text = "Module Cable";
            // 
            // menuConstruction_NewWire_Line
            // 
            this.menuConstruction_NewWire_Line.Name = "menuConstruction_NewWire_Line";
            this.menuConstruction_NewWire_Line.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Line.Text = "Create Wire";
            this.menuConstruction_NewWire_Line.Click += new System.EventHandler(this.menuConstruction_NewWire_Line_Click);
            // 
            // menuConstruction_NewWire_Helix
            // 
            this.menuConstruction_NewWire_Helix.Name = "menuConstruction_NewWire_Helix";
            this.menuConstruction_NewWire_Helix.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Helix.Text = "Create Wire Helix";
            this.menuConstruction_NewWire_Helix.Click += new System.EventHandler(this.menuConstruction_NewWire_Helix_Click);
            // 
            // menuConstruction_NewWire_DoubleHelix
            // 
            this.menuConstruction_NewWire_DoubleHelix.Name = "menuConstruction_NewWire_DoubleHelix";
            this.menuConstruction_NewWire_DoubleHelix.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_DoubleHelix.Text = "Create Wire Double Helix";
            this.menuConstruction_NewWire_DoubleHelix.Click += new System.EventHandler(this.menuConstruction_NewWire_DoubleHelix_Click);
            // 
            // menuConstruction_NewWire_Litze
            // 
            this.menuConstruction_NewWire_Litze.Name = "menuConstruction_NewWire_Litze";
            this.menuConstruction_NewWire_Litze.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Litze.Text = "Create Strand of Wires (Litze)...";
            this.menuConstruction_NewWire_Litze.Click += new System.EventHandler(this.menuConstruction_NewWire_Litze_Click);
            // 
            // menuConstruction_NewWire_LitzeComplex
            // 
            this.menuConstruction_NewWire_LitzeComplex.Name = "menuConstruction_NewWire_LitzeComplex";
            this.menuConstruction_NewWire_LitzeComplex.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_LitzeComplex.Text = "Create Strand of Wires (Litze) complex...";
            this.menuConstruction_NewWire_LitzeComplex.Click += new System.EventHandler(this.menuConstruction_NewWire_LitzeComplex_Click);
            // 
            // menuConstruction_NewWire_Cable
            // 
            this.menuConstruction_NewWire_Cable.Name = "menuConstruction_NewWire_Cable";
            this.menuConstruction_NewWire_Cable.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Cable.Text = "Create Cable (Seil)...";
            this.menuConstruction_NewWire_Cable.Click += new System.EventHandler(this.menuConstruction_NewWire_Cable_Click);
            // 
            // menuConstruction_NewWire_Zopf
            // 
            this.menuConstruction_NewWire_Zopf.Name = "menuConstruction_NewWire_Zopf";
            this.menuConstruction_NewWire_Zopf.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Zopf.Text = "Create Braid of Wires (Draht Zopfgefelcht)...";
            this.menuConstruction_NewWire_Zopf.Click += new System.EventHandler(this.menuConstruction_NewWire_Zopf_Click);
            // 
            // menuConstruction_NewLitzen_Zopf
            // 
            this.menuConstruction_NewLitzen_Zopf.Name = "menuConstruction_NewLitzen_Zopf";
            this.menuConstruction_NewLitzen_Zopf.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewLitzen_Zopf.Text = "Create Braid of Strands (Litzen Zopfgeflecht)...";
            this.menuConstruction_NewLitzen_Zopf.Click += new System.EventHandler(this.menuConstruction_NewLitzen_Zopf_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(313, 6);
            // 
            // menuConstruction_NewLitzen_EndFixed
            // 
            this.menuConstruction_NewLitzen_EndFixed.Name = "menuConstruction_NewLitzen_EndFixed";
            this.menuConstruction_NewLitzen_EndFixed.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewLitzen_EndFixed.Text = "Set all Wire-Endings to spacial fixed";
            this.menuConstruction_NewLitzen_EndFixed.Click += new System.EventHandler(this.menuConstruction_NewLitzen_EndFixed_Click);
            // 
            // menuConstruction_NewWire_Pref
            // 
            this.menuConstruction_NewWire_Pref.Name = "menuConstruction_NewWire_Pref";
            this.menuConstruction_NewWire_Pref.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_NewWire_Pref.Text = "Cable Correction Preferences...";
            this.menuConstruction_NewWire_Pref.Click += new System.EventHandler(this.menuConstruction_NewWire_Pref_Click);
            // 
            // menuModules_Cable_NBT2CTR120
            // 
            this.menuModules_Cable_NBT2CTR120.Name = "menuModules_Cable_NBT2CTR120";
            this.menuModules_Cable_NBT2CTR120.Size = new System.Drawing.Size(316, 22);
            this.menuModules_Cable_NBT2CTR120.Text = "Transform NBT- to CTR120-Links";
            this.menuModules_Cable_NBT2CTR120.Click += new System.EventHandler(this.menuModules_Cable_NBT2CTR120_Click);
            // 
            // menuConstruction_Cable_EnhanceResolution
            // 
            this.menuConstruction_Cable_EnhanceResolution.Name = "menuConstruction_Cable_EnhanceResolution";
            this.menuConstruction_Cable_EnhanceResolution.Size = new System.Drawing.Size(316, 22);
            this.menuConstruction_Cable_EnhanceResolution.Text = "Enhance Cable Resolution...";
            this.menuConstruction_Cable_EnhanceResolution.Click += new System.EventHandler(this.menuConstruction_Cable_EnhanceResolution_Click);
            // 
            // menuModule_Chain
            // 
            this.menuModule_Chain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModule_Chain_SetVelocity,
            this.modulChain_transformChain_Type1Type2});
            this.menuModule_Chain.Enabled = false;
            this.menuModule_Chain.Name = "menuModule_Chain";
            this.menuModule_Chain.Size = new System.Drawing.Size(187, 22);
            this.menuModule_Chain.Text = "Module Chain";
            // 
            // menuModule_Chain_SetVelocity
            // 
            this.menuModule_Chain_SetVelocity.Name = "menuModule_Chain_SetVelocity";
            this.menuModule_Chain_SetVelocity.Size = new System.Drawing.Size(257, 22);
            this.menuModule_Chain_SetVelocity.Text = "Set Chain Velocity...";
            this.menuModule_Chain_SetVelocity.Click += new System.EventHandler(this.menuModule_Chain_SetVelocity_Click);
            // 
            // modulChain_transformChain_Type1Type2
            // 
            this.modulChain_transformChain_Type1Type2.Name = "modulChain_transformChain_Type1Type2";
            this.modulChain_transformChain_Type1Type2.Size = new System.Drawing.Size(257, 22);
            this.modulChain_transformChain_Type1Type2.Text = "Transform Chain (Type1 -> Type2)";
            this.modulChain_transformChain_Type1Type2.Click += new System.EventHandler(this.menuFunctions_transformChain_Type1Type2_Click);
            // 
            // menuModul_Particle
            // 
            this.menuModul_Particle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModul_Particle_selectAll,
            this.toolStripSeparator11,
            this.menuModul_Particle_RandomizePos,
            this.menuModul_Particle_RandomizeSize,
            this.menuModul_Particle_EditViscosity});
            this.menuModul_Particle.Enabled = false;
            this.menuModul_Particle.Name = "menuModul_Particle";
            this.menuModul_Particle.Size = new System.Drawing.Size(187, 22);
            this.menuModul_Particle.Text = "Module Particle";
            // 
            // menuModul_Particle_selectAll
            // 
            this.menuModul_Particle_selectAll.Name = "menuModul_Particle_selectAll";
            this.menuModul_Particle_selectAll.Size = new System.Drawing.Size(206, 22);
            this.menuModul_Particle_selectAll.Text = "Select All Particles";
            this.menuModul_Particle_selectAll.Click += new System.EventHandler(this.menuModul_Particle_selectAll_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(203, 6);
            // 
            // menuModul_Particle_RandomizePos
            // 
            this.menuModul_Particle_RandomizePos.Name = "menuModul_Particle_RandomizePos";
            this.menuModul_Particle_RandomizePos.Size = new System.Drawing.Size(206, 22);
            this.menuModul_Particle_RandomizePos.Text = "Randomize (Position)";
            this.menuModul_Particle_RandomizePos.Click += new System.EventHandler(this.menuModul_Particle_RandomizePos_Click);
            // 
            // menuModul_Particle_RandomizeSize
            // 
            this.menuModul_Particle_RandomizeSize.Name = "menuModul_Particle_RandomizeSize";
            this.menuModul_Particle_RandomizeSize.Size = new System.Drawing.Size(206, 22);
            this.menuModul_Particle_RandomizeSize.Text = "Randomize (Particle Size)";
            this.menuModul_Particle_RandomizeSize.Click += new System.EventHandler(this.menuModul_Particle_RandomizeSize_Click);
            // 
            // menuModul_Particle_EditViscosity
            // 
            this.menuModul_Particle_EditViscosity.Name = "menuModul_Particle_EditViscosity";
            this.menuModul_Particle_EditViscosity.Size = new System.Drawing.Size(206, 22);
            this.menuModul_Particle_EditViscosity.Text = "Edit Viscosity...";
            this.menuModul_Particle_EditViscosity.Click += new System.EventHandler(this.menuModul_Particle_EditViscosity_Click);
            // 
            // menuModule_Subassembly
            // 
            this.menuModule_Subassembly.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModule_Subassembly_CreateShackle});
            this.menuModule_Subassembly.Enabled = false;
            this.menuModule_Subassembly.Name = "menuModule_Subassembly";
            this.menuModule_Subassembly.Size = new System.Drawing.Size(187, 22);
            this.menuModule_Subassembly.Text = "Module Subassembly";
            // 
            // menuModule_Subassembly_CreateShackle
            // 
            this.menuModule_Subassembly_CreateShackle.Name = "menuModule_Subassembly_CreateShackle";
            this.menuModule_Subassembly_CreateShackle.Size = new System.Drawing.Size(160, 22);
            this.menuModule_Subassembly_CreateShackle.Text = "Create Shackle...";
            this.menuModule_Subassembly_CreateShackle.Click += new System.EventHandler(this.menuModule_Subassembly_CreateShackle_Click);
            // 
            // menuModule_Fabric
            // 
            this.menuModule_Fabric.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModule_Fabric_newYarn,
            this.menuModule_Fabric_newFabric});
            this.menuModule_Fabric.Enabled = false;
            this.menuModule_Fabric.Name = "menuModule_Fabric";
            this.menuModule_Fabric.Size = new System.Drawing.Size(187, 22);
            this.menuModule_Fabric.Text = "Module Fabric";
            // 
            // menuModule_Fabric_newYarn
            // 
            this.menuModule_Fabric_newYarn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuModule_Fabric_newYarn_BlockModel,
            this.menuModule_Fabric_newYarn_FilamentModel});
            this.menuModule_Fabric_newYarn.Name = "menuModule_Fabric_newYarn";
            this.menuModule_Fabric_newYarn.Size = new System.Drawing.Size(142, 22);
            this.menuModule_Fabric_newYarn.Text = "New Yarn";
            this.menuModule_Fabric_newYarn.Click += new System.EventHandler(this.menuModule_Fabric_newYarn_Click);
            // 
            // menuModule_Fabric_newYarn_BlockModel
            // 
            this.menuModule_Fabric_newYarn_BlockModel.Name = "menuModule_Fabric_newYarn_BlockModel";
            this.menuModule_Fabric_newYarn_BlockModel.Size = new System.Drawing.Size(166, 22);
            this.menuModule_Fabric_newYarn_BlockModel.Text = "Block Model...";
            this.menuModule_Fabric_newYarn_BlockModel.Click += new System.EventHandler(this.menuModule_Fabric_newYarn_BlockModel_Click);
            // 
            // menuModule_Fabric_newYarn_FilamentModel
            // 
            this.menuModule_Fabric_newYarn_FilamentModel.Name = "menuModule_Fabric_newYarn_FilamentModel";
            this.menuModule_Fabric_newYarn_FilamentModel.Size = new System.Drawing.Size(166, 22);
            this.menuModule_Fabric_newYarn_FilamentModel.Text = "Filament Model...";
            this.menuModule_Fabric_newYarn_FilamentModel.Click += new System.EventHandler(this.menuModule_Fabric_newYarn_FilamentModel_Click);
            // 
            // menuModule_Fabric_newFabric
            // 
            this.menuModule_Fabric_newFabric.Name = "menuModule_Fabric_newFabric";
            this.menuModule_Fabric_newFabric.Size = new System.Drawing.Size(142, 22);
            this.menuModule_Fabric_newFabric.Text = "New Fabric...";
            this.menuModule_Fabric_newFabric.Click += new System.EventHandler(this.menuModule_Fabric_newFabric_Click);
            // 
            // menuCustom
            // 
            this.menuCustom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCustom_Sweep,
            this.autoLinkToolStripMenuItem,
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem,
            this.menuCustom_Norlabex_CreateFibres,
            this.menuCustom_Norlabex_LinkFibres,
            this.menuCustom_RebuildObjectTool,
            this.menuCustom_Cuboid2Polyeder,
            this.menuCustom_CutPolyederByPlane,
            this.projSAGsetSomeiActRulesToolStripMenuItem,
            this.kBAsetDrehzahlToolStripMenuItem});
            this.menuCustom.Enabled = false;
            this.menuCustom.Name = "menuCustom";
            this.menuCustom.Size = new System.Drawing.Size(61, 20);
            this.menuCustom.Text = "Custom";
            // 
            // menuCustom_Sweep
            // 
            this.menuCustom_Sweep.Name = "menuCustom_Sweep";
            this.menuCustom_Sweep.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_Sweep.Text = "Sweep...";
            this.menuCustom_Sweep.Click += new System.EventHandler(this.menuCustom_Sweep_Click);
            // 
            // autoLinkToolStripMenuItem
            // 
            this.autoLinkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.litzeObjektSelectionToolStripMenuItem,
            this.viscousMaterialObjectSelectionToolStripMenuItem});
            this.autoLinkToolStripMenuItem.Name = "autoLinkToolStripMenuItem";
            this.autoLinkToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.autoLinkToolStripMenuItem.Text = "AutoLink";
            // 
            // litzeObjektSelectionToolStripMenuItem
            // 
            this.litzeObjektSelectionToolStripMenuItem.Name = "litzeObjektSelectionToolStripMenuItem";
            this.litzeObjektSelectionToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.litzeObjektSelectionToolStripMenuItem.Text = "(Litze-Objekt) (Selection)";
            this.litzeObjektSelectionToolStripMenuItem.Click += new System.EventHandler(this.litzeObjektSelectionToolStripMenuItem_Click);
            // 
            // viscousMaterialObjectSelectionToolStripMenuItem
            // 
            this.viscousMaterialObjectSelectionToolStripMenuItem.Name = "viscousMaterialObjectSelectionToolStripMenuItem";
            this.viscousMaterialObjectSelectionToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.viscousMaterialObjectSelectionToolStripMenuItem.Text = "Viscous Material - Object) (Selection)";
            this.viscousMaterialObjectSelectionToolStripMenuItem.Click += new System.EventHandler(this.viscousMaterialObjectSelectionToolStripMenuItem_Click);
            // 
            // setAllBendingLinkTypesToTypeZToolStripMenuItem
            // 
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem.Name = "setAllBendingLinkTypesToTypeZToolStripMenuItem";
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem.Text = "Set all Bending Link Types to \'type-Z\'";
            this.setAllBendingLinkTypesToTypeZToolStripMenuItem.Click += new System.EventHandler(this.setAllBendingLinkTypesToTypeZToolStripMenuItem_Click);
            // 
            // menuCustom_Norlabex_CreateFibres
            // 
            this.menuCustom_Norlabex_CreateFibres.Name = "menuCustom_Norlabex_CreateFibres";
            this.menuCustom_Norlabex_CreateFibres.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_Norlabex_CreateFibres.Text = "Proj. Norlabex -> Create Fibres ";
            this.menuCustom_Norlabex_CreateFibres.Click += new System.EventHandler(this.menuCustom_Norlabex_CreateFibres_Click);
            // 
            // menuCustom_Norlabex_LinkFibres
            // 
            this.menuCustom_Norlabex_LinkFibres.Name = "menuCustom_Norlabex_LinkFibres";
            this.menuCustom_Norlabex_LinkFibres.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_Norlabex_LinkFibres.Text = "Proj. Norlabex -> Link  Fibres";
            this.menuCustom_Norlabex_LinkFibres.Click += new System.EventHandler(this.menuCustom_Norlabex_LinkFibres_Click);
            // 
            // menuCustom_RebuildObjectTool
            // 
            this.menuCustom_RebuildObjectTool.Name = "menuCustom_RebuildObjectTool";
            this.menuCustom_RebuildObjectTool.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_RebuildObjectTool.Text = "Rebuild Object Tool";
            this.menuCustom_RebuildObjectTool.Click += new System.EventHandler(this.menuCustom_RebuildObjectTool_Click);
            // 
            // menuCustom_Cuboid2Polyeder
            // 
            this.menuCustom_Cuboid2Polyeder.Name = "menuCustom_Cuboid2Polyeder";
            this.menuCustom_Cuboid2Polyeder.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_Cuboid2Polyeder.Text = "Transform Cuboid to Polyeder";
            this.menuCustom_Cuboid2Polyeder.Click += new System.EventHandler(this.menuCustom_Cuboid2Polyeder_Click);
            // 
            // menuCustom_CutPolyederByPlane
            // 
            this.menuCustom_CutPolyederByPlane.Name = "menuCustom_CutPolyederByPlane";
            this.menuCustom_CutPolyederByPlane.Size = new System.Drawing.Size(269, 22);
            this.menuCustom_CutPolyederByPlane.Text = "Cut Polyeder by Plane (Test)";
            this.menuCustom_CutPolyederByPlane.Click += new System.EventHandler(this.menuCustom_CutPolyederByPlane_Click);
            // 
            // projSAGsetSomeiActRulesToolStripMenuItem
            // 
            this.projSAGsetSomeiActRulesToolStripMenuItem.Name = "projSAGsetSomeiActRulesToolStripMenuItem";
            this.projSAGsetSomeiActRulesToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.projSAGsetSomeiActRulesToolStripMenuItem.Text = "Proj.SAG_setSomeiActRules";
            this.projSAGsetSomeiActRulesToolStripMenuItem.Click += new System.EventHandler(this.projSAGsetSomeiActRulesToolStripMenuItem_Click);
            // 
            // kBAsetDrehzahlToolStripMenuItem
            // 
            this.kBAsetDrehzahlToolStripMenuItem.Name = "kBAsetDrehzahlToolStripMenuItem";
            this.kBAsetDrehzahlToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.kBAsetDrehzahlToolStripMenuItem.Text = "ZENRAVIA_setDrehzahl (Selection)";
            this.kBAsetDrehzahlToolStripMenuItem.Click += new System.EventHandler(this.kBAsetDrehzahlToolStripMenuItem_Click);
            // 
            // timer_drawIntervall
            // 
            this.timer_drawIntervall.Interval = 500;
            this.timer_drawIntervall.Tick += new System.EventHandler(this.timer_drawIntervall_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_Unit,
            this.status_Cycle,
            this.status_Time,
            this.status_Elements,
            this.status_Objects,
            this.status_Links,
            this.status_iActRules});
            this.statusStrip1.Location = new System.Drawing.Point(0, 503);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1057, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "Bilateral Interaction Rules:";
            // 
            // status_Unit
            // 
            this.status_Unit.AutoSize = false;
            this.status_Unit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Unit.Name = "status_Unit";
            this.status_Unit.Size = new System.Drawing.Size(80, 17);
            this.status_Unit.Text = "unit : ";
            this.status_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_Cycle
            // 
            this.status_Cycle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Cycle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.status_Cycle.Name = "status_Cycle";
            this.status_Cycle.Size = new System.Drawing.Size(60, 17);
            this.status_Cycle.Text = "     Cycle : ";
            this.status_Cycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_Time
            // 
            this.status_Time.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Time.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.status_Time.Name = "status_Time";
            this.status_Time.Size = new System.Drawing.Size(58, 17);
            this.status_Time.Text = "     Time : ";
            this.status_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_Elements
            // 
            this.status_Elements.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Elements.Name = "status_Elements";
            this.status_Elements.Size = new System.Drawing.Size(76, 17);
            this.status_Elements.Text = "    Elements : ";
            this.status_Elements.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_Objects
            // 
            this.status_Objects.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Objects.Name = "status_Objects";
            this.status_Objects.Size = new System.Drawing.Size(68, 17);
            this.status_Objects.Text = "    Objects : ";
            this.status_Objects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_Links
            // 
            this.status_Links.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status_Links.Name = "status_Links";
            this.status_Links.Size = new System.Drawing.Size(55, 17);
            this.status_Links.Text = "    Links : ";
            this.status_Links.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_iActRules
            // 
            this.status_iActRules.Name = "status_iActRules";
            this.status_iActRules.Size = new System.Drawing.Size(161, 17);
            this.status_iActRules.Text = "    Bilateral Interaction Rules : ";
            this.status_iActRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveFileAsDialog_Model
            // 
            this.saveFileAsDialog_Model.DefaultExt = "snr";
            this.saveFileAsDialog_Model.Title = "Save sonar Model";
            this.saveFileAsDialog_Model.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileAsDialog_Model_FileOk);
            // 
            // openFileDialog_Model
            // 
            this.openFileDialog_Model.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_Model_FileOk);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ts_SelectionRect,
            this.ts_SelectionRect_Link,
            this.toolStripSeparator13,
            this.toolStripLabel2,
            this.zoomRect,
            this.ts_zoomOut,
            this.ts_zoomIn,
            this.toolStripSeparator14,
            this.toolStripLabel4,
            this.ts_Pan,
            this.toolStripSeparator16,
            this.toolStripLabel7,
            this.ts_snapFunction,
            this.toolStripSeparator23,
            this.toolStripLabel3,
            this.ts_rotOrigin,
            this.ts_rotObjCtr,
            this.ts_rotAroundSelectedObj,
            this.ts_rotAroundMouseDownPt,
            this.ts_rotReset});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1057, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(90, 22);
            this.toolStripLabel1.Text = "    2D Selection :";
            // 
            // ts_SelectionRect
            // 
            this.ts_SelectionRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_SelectionRect.Image = ((System.Drawing.Image)(resources.GetObject("ts_SelectionRect.Image")));
            this.ts_SelectionRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_SelectionRect.Name = "ts_SelectionRect";
            this.ts_SelectionRect.Size = new System.Drawing.Size(23, 22);
            this.ts_SelectionRect.Text = "Selection Rectangle";
            this.ts_SelectionRect.Click += new System.EventHandler(this.ts_SelectionRect_Click);
            // 
            // ts_SelectionRect_Link
            // 
            this.ts_SelectionRect_Link.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_SelectionRect_Link.Image = ((System.Drawing.Image)(resources.GetObject("ts_SelectionRect_Link.Image")));
            this.ts_SelectionRect_Link.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_SelectionRect_Link.Name = "ts_SelectionRect_Link";
            this.ts_SelectionRect_Link.Size = new System.Drawing.Size(23, 22);
            this.ts_SelectionRect_Link.Text = "Select Links only";
            this.ts_SelectionRect_Link.Click += new System.EventHandler(this.ts_SelectionRect_Link_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel2.Text = "   2D Zoom :";
            // 
            // zoomRect
            // 
            this.zoomRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomRect.Image = ((System.Drawing.Image)(resources.GetObject("zoomRect.Image")));
            this.zoomRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomRect.Name = "zoomRect";
            this.zoomRect.Size = new System.Drawing.Size(23, 22);
            this.zoomRect.Text = "Zoom to Rectangle";
            this.zoomRect.Click += new System.EventHandler(this.zoomRect_Click);
            // 
            // ts_zoomOut
            // 
            this.ts_zoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_zoomOut.Image = ((System.Drawing.Image)(resources.GetObject("ts_zoomOut.Image")));
            this.ts_zoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_zoomOut.Name = "ts_zoomOut";
            this.ts_zoomOut.Size = new System.Drawing.Size(23, 22);
            this.ts_zoomOut.Text = "Zoom Out";
            this.ts_zoomOut.Click += new System.EventHandler(this.ts_zoomOut_Click);
            // 
            // ts_zoomIn
            // 
            this.ts_zoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_zoomIn.Image = ((System.Drawing.Image)(resources.GetObject("ts_zoomIn.Image")));
            this.ts_zoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_zoomIn.Name = "ts_zoomIn";
            this.ts_zoomIn.Size = new System.Drawing.Size(23, 22);
            this.ts_zoomIn.Text = "Zoom In";
            this.ts_zoomIn.Click += new System.EventHandler(this.ts_zoomIn_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(59, 22);
            this.toolStripLabel4.Text = "   2D Pan :";
            // 
            // ts_Pan
            // 
            this.ts_Pan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_Pan.Image = ((System.Drawing.Image)(resources.GetObject("ts_Pan.Image")));
            this.ts_Pan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_Pan.Name = "ts_Pan";
            this.ts_Pan.Size = new System.Drawing.Size(23, 22);
            this.ts_Pan.Text = "Pan View";
            this.ts_Pan.Click += new System.EventHandler(this.ts_Pan_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel7.Text = "   2D Snap :";
            // 
            // ts_snapFunction
            // 
            this.ts_snapFunction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_snapFunction.Image = ((System.Drawing.Image)(resources.GetObject("ts_snapFunction.Image")));
            this.ts_snapFunction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_snapFunction.Name = "ts_snapFunction";
            this.ts_snapFunction.Size = new System.Drawing.Size(23, 22);
            this.ts_snapFunction.Text = "drawing snap activation";
            this.ts_snapFunction.Click += new System.EventHandler(this.ts_snapFunction_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel3.Text = "   3D Camera :";
            // 
            // ts_rotOrigin
            // 
            this.ts_rotOrigin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_rotOrigin.Image = global::sonar.Properties.Resources.RotAroundOrigin2;
            this.ts_rotOrigin.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ts_rotOrigin.Name = "ts_rotOrigin";
            this.ts_rotOrigin.Size = new System.Drawing.Size(23, 22);
            this.ts_rotOrigin.Text = "Rotate around Origin";
            this.ts_rotOrigin.Click += new System.EventHandler(this.ts_rotOrigin_Click);
            // 
            // ts_rotObjCtr
            // 
            this.ts_rotObjCtr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_rotObjCtr.Image = global::sonar.Properties.Resources.RotAroundObjCenter;
            this.ts_rotObjCtr.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ts_rotObjCtr.Name = "ts_rotObjCtr";
            this.ts_rotObjCtr.Size = new System.Drawing.Size(23, 22);
            this.ts_rotObjCtr.Text = "Rotate around Model Center";
            this.ts_rotObjCtr.Click += new System.EventHandler(this.ts_rotObjCtr_Click);
            // 
            // ts_rotAroundSelectedObj
            // 
            this.ts_rotAroundSelectedObj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_rotAroundSelectedObj.Image = global::sonar.Properties.Resources.RotAroundSel;
            this.ts_rotAroundSelectedObj.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ts_rotAroundSelectedObj.Name = "ts_rotAroundSelectedObj";
            this.ts_rotAroundSelectedObj.Size = new System.Drawing.Size(23, 22);
            this.ts_rotAroundSelectedObj.Text = "Rotate around selected Object";
            this.ts_rotAroundSelectedObj.Click += new System.EventHandler(this.ts_rotAroundSelection_Click);
            // 
            // ts_rotAroundMouseDownPt
            // 
            this.ts_rotAroundMouseDownPt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_rotAroundMouseDownPt.Image = ((System.Drawing.Image)(resources.GetObject("ts_rotAroundMouseDownPt.Image")));
            this.ts_rotAroundMouseDownPt.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ts_rotAroundMouseDownPt.Name = "ts_rotAroundMouseDownPt";
            this.ts_rotAroundMouseDownPt.Size = new System.Drawing.Size(23, 22);
            this.ts_rotAroundMouseDownPt.Text = "Rotate around Mouse Position";
            this.ts_rotAroundMouseDownPt.Click += new System.EventHandler(this.ts_rotMouseDown_Click);
            // 
            // ts_rotReset
            // 
            this.ts_rotReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts_rotReset.Image = ((System.Drawing.Image)(resources.GetObject("ts_rotReset.Image")));
            this.ts_rotReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts_rotReset.Name = "ts_rotReset";
            this.ts_rotReset.Size = new System.Drawing.Size(23, 22);
            this.ts_rotReset.Text = "Reset Camera";
            this.ts_rotReset.Click += new System.EventHandler(this.ts_rotReset_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.ts2_sphere,
            this.ts2_cylinder,
            this.ts2_cuboid,
            this.ts2_cone,
            this.ts2_frustum,
            this.ts2_tube,
            this.ts2_tubesegment,
            this.ts2_torus,
            this.ts2_torussegment,
            this.ts2_prism_convex,
            this.ts2_prism_quadstrip,
            this.ts2_prism_linearc,
            this.toolStripSeparator18,
            this.toolStripLabel6,
            this.ts2_point,
            this.ts2_line,
            this.ts2_arc,
            this.ts2_circle});
            this.toolStrip2.Location = new System.Drawing.Point(0, 49);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1057, 39);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(99, 36);
            this.toolStripLabel5.Text = "    New Primitive :";
            // 
            // ts2_sphere
            // 
            this.ts2_sphere.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_sphere.Image = ((System.Drawing.Image)(resources.GetObject("ts2_sphere.Image")));
            this.ts2_sphere.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_sphere.Name = "ts2_sphere";
            this.ts2_sphere.Size = new System.Drawing.Size(36, 36);
            this.ts2_sphere.Text = "Sphere";
            this.ts2_sphere.Click += new System.EventHandler(this.ts2_sphere_Click);
            // 
            // ts2_cylinder
            // 
            this.ts2_cylinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_cylinder.Image = ((System.Drawing.Image)(resources.GetObject("ts2_cylinder.Image")));
            this.ts2_cylinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_cylinder.Name = "ts2_cylinder";
            this.ts2_cylinder.Size = new System.Drawing.Size(36, 36);
            this.ts2_cylinder.Text = "Cylinder";
            this.ts2_cylinder.Click += new System.EventHandler(this.ts2_cylinder_Click);
            // 
            // ts2_cuboid
            // 
            this.ts2_cuboid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_cuboid.Image = ((System.Drawing.Image)(resources.GetObject("ts2_cuboid.Image")));
            this.ts2_cuboid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_cuboid.Name = "ts2_cuboid";
            this.ts2_cuboid.Size = new System.Drawing.Size(36, 36);
            this.ts2_cuboid.Text = "Cuboid";
            this.ts2_cuboid.Click += new System.EventHandler(this.ts2_cuboid_Click);
            // 
            // ts2_cone
            // 
            this.ts2_cone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_cone.Image = ((System.Drawing.Image)(resources.GetObject("ts2_cone.Image")));
            this.ts2_cone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_cone.Name = "ts2_cone";
            this.ts2_cone.Size = new System.Drawing.Size(36, 36);
            this.ts2_cone.Text = "Cone";
            this.ts2_cone.Click += new System.EventHandler(this.ts2_cone_Click);
            // 
            // ts2_frustum
            // 
            this.ts2_frustum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_frustum.Image = ((System.Drawing.Image)(resources.GetObject("ts2_frustum.Image")));
            this.ts2_frustum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_frustum.Name = "ts2_frustum";
            this.ts2_frustum.Size = new System.Drawing.Size(36, 36);
            this.ts2_frustum.Text = "Frustum";
            this.ts2_frustum.Click += new System.EventHandler(this.ts2_frustum_Click);
            // 
            // ts2_tube
            // 
            this.ts2_tube.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_tube.Image = ((System.Drawing.Image)(resources.GetObject("ts2_tube.Image")));
            this.ts2_tube.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_tube.Name = "ts2_tube";
            this.ts2_tube.Size = new System.Drawing.Size(36, 36);
            this.ts2_tube.Text = "Tube";
            this.ts2_tube.Click += new System.EventHandler(this.ts2_tube_Click);
            // 
            // ts2_tubesegment
            // 
            this.ts2_tubesegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_tubesegment.Image = ((System.Drawing.Image)(resources.GetObject("ts2_tubesegment.Image")));
            this.ts2_tubesegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_tubesegment.Name = "ts2_tubesegment";
            this.ts2_tubesegment.Size = new System.Drawing.Size(36, 36);
            this.ts2_tubesegment.Text = "Tube Segment";
            this.ts2_tubesegment.Click += new System.EventHandler(this.ts2_tubesegment_Click);
            // 
            // ts2_torus
            // 
            this.ts2_torus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_torus.Image = ((System.Drawing.Image)(resources.GetObject("ts2_torus.Image")));
            this.ts2_torus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_torus.Name = "ts2_torus";
            this.ts2_torus.Size = new System.Drawing.Size(36, 36);
            this.ts2_torus.Text = "Torus";
            this.ts2_torus.Click += new System.EventHandler(this.ts2_torus_Click);
            // 
            // ts2_torussegment
            // 
            this.ts2_torussegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_torussegment.Image = ((System.Drawing.Image)(resources.GetObject("ts2_torussegment.Image")));
            this.ts2_torussegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_torussegment.Name = "ts2_torussegment";
            this.ts2_torussegment.Size = new System.Drawing.Size(36, 36);
            this.ts2_torussegment.Text = "Torus Segment";
            this.ts2_torussegment.Click += new System.EventHandler(this.ts2_torussegment_Click);
            // 
            // ts2_prism_convex
            // 
            this.ts2_prism_convex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_prism_convex.Image = ((System.Drawing.Image)(resources.GetObject("ts2_prism_convex.Image")));
            this.ts2_prism_convex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_prism_convex.Name = "ts2_prism_convex";
            this.ts2_prism_convex.Size = new System.Drawing.Size(36, 36);
            this.ts2_prism_convex.Text = "Prism Convex";
            this.ts2_prism_convex.Click += new System.EventHandler(this.ts2_prism_convex_Click);
            // 
            // ts2_prism_quadstrip
            // 
            this.ts2_prism_quadstrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_prism_quadstrip.Image = ((System.Drawing.Image)(resources.GetObject("ts2_prism_quadstrip.Image")));
            this.ts2_prism_quadstrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_prism_quadstrip.Name = "ts2_prism_quadstrip";
            this.ts2_prism_quadstrip.Size = new System.Drawing.Size(36, 36);
            this.ts2_prism_quadstrip.Text = "Prism Concave";
            this.ts2_prism_quadstrip.Click += new System.EventHandler(this.ts2_prism_quadstrip_Click);
            // 
            // ts2_prism_linearc
            // 
            this.ts2_prism_linearc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_prism_linearc.Image = ((System.Drawing.Image)(resources.GetObject("ts2_prism_linearc.Image")));
            this.ts2_prism_linearc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_prism_linearc.Name = "ts2_prism_linearc";
            this.ts2_prism_linearc.Size = new System.Drawing.Size(36, 36);
            this.ts2_prism_linearc.Text = "Prism Line-Arc-Contour";
            this.ts2_prism_linearc.Click += new System.EventHandler(this.ts2_prism_linearc_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(89, 36);
            this.toolStripLabel6.Text = "  New Element :";
            // 
            // ts2_point
            // 
            this.ts2_point.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_point.Image = ((System.Drawing.Image)(resources.GetObject("ts2_point.Image")));
            this.ts2_point.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_point.Name = "ts2_point";
            this.ts2_point.Size = new System.Drawing.Size(36, 36);
            this.ts2_point.Text = "Point";
            this.ts2_point.Click += new System.EventHandler(this.ts2_point_Click);
            // 
            // ts2_line
            // 
            this.ts2_line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_line.Image = ((System.Drawing.Image)(resources.GetObject("ts2_line.Image")));
            this.ts2_line.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_line.Name = "ts2_line";
            this.ts2_line.Size = new System.Drawing.Size(36, 36);
            this.ts2_line.Text = "Line";
            this.ts2_line.Click += new System.EventHandler(this.ts2_line_Click);
            // 
            // ts2_arc
            // 
            this.ts2_arc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_arc.Image = ((System.Drawing.Image)(resources.GetObject("ts2_arc.Image")));
            this.ts2_arc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_arc.Name = "ts2_arc";
            this.ts2_arc.Size = new System.Drawing.Size(36, 36);
            this.ts2_arc.Text = "Arc";
            this.ts2_arc.Click += new System.EventHandler(this.ts2_arc_Click);
            // 
            // ts2_circle
            // 
            this.ts2_circle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ts2_circle.Image = ((System.Drawing.Image)(resources.GetObject("ts2_circle.Image")));
            this.ts2_circle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts2_circle.Name = "ts2_circle";
            this.ts2_circle.Size = new System.Drawing.Size(36, 36);
            this.ts2_circle.Text = "Circle";
            this.ts2_circle.Click += new System.EventHandler(this.ts2_circle_Click);
            // 
            // Model
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1057, 525);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Model";
            this.Text = "sonar-3D-LAB";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Model_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Model_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
