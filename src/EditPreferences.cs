/*
 * Holds every program preference in static fields and moves the values between four places:
 * built-in defaults, a text file of key/value line pairs under the sonarLab folder, the controls
 * of a dialog with one panel per category, and the settings fields of Model, Model.modelParam and
 * GRExampleHandlerTypeA. The public static Preferences_DoRead loads the file, or writes a defaults
 * file when the file or its folder is missing, and then applies the values through
 * Preferences_DoSetGlobalVar. While the dialog is open, each control event writes straight into
 * the static fields, so edits live there before anything is saved. OK saves, applies and rebuilds
 * the screen layout; Cancel rereads the file, which throws the edits away.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// A fixed-size, centred, top-most dialog. Its own instance state is only the controls, two
    /// parse scratch fields and the layout flag; every preference value is static, so it is shared
    /// by all instances and by the static default, read and apply methods, which work without any
    /// form being shown.
    /// </summary>
    public class EditPreferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// Root of the sonarLab folders (preferences, undo, redo, log files, resources, import):
        /// next to the program, so the paths work on every system.
        /// </summary>
        public static readonly string sonarLabFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sonarLab");

        /// <summary>
        /// Static preference store, one field per setting, grouped by the prefix GEN, FIL, DRA,
        /// LIN, INT, SIM, CON, TOL, MAC, OGL, QTM or QUA. Most fields are touched in six places
        /// that must stay in step: setupDefaultData, setupData, their control's handler,
        /// Preferences_DoRead, Preferences_DoSave and Preferences_DoSetGlobalVar. The key string
        /// must be spelled the same in the read and save methods. For this field, true checks the
        /// "wheel moves model" radio and false the "wheel moves window frame" radio.
        /// </summary>
        private static bool Pref_GEN_wheelDirection;
        private static bool Pref_GEN_BeepActive;
        private static bool Pref_GEN_supressMsg;
        /// <summary>
        /// The three unit flags select one unit system. setupData checks the first true flag in the
        /// order mkgs, cmgus, cmgs. Preferences_DoSetGlobalVar lets the last true flag win and maps
        /// it to unit system 0, 1 or 2.
        /// </summary>
        private static bool Pref_GEN_mkgsUnit;
        private static bool Pref_GEN_cmgusUnit;
        private static bool Pref_GEN_cmgsUnit;
        private static bool Pref_GEN_periodSave;
        /// <summary>
        /// Autosave period in cycles. The edit field raises any value below 5000 to 5000; the file
        /// read accepts any integer.
        /// </summary>
        private static int Pref_GEN_elapsedCycles;
        /// <summary>
        /// Resolution for volume and mass calculations. The edit field floors it at 100. The file
        /// read parses it as a double and truncates it, so 1000.9 becomes 1000.
        /// </summary>
        private static int Pref_GEN_calcResolution;
        /// <summary>
        /// Layout choice 1, 2 or 3, matching the three layout radios and
        /// Model.setup_StandardLayout_1 to _3. Any other value checks no radio and rebuilds no
        /// layout.
        /// </summary>
        private static int Pref_GEN_LayoutIdx;
        /// <summary>
        /// Folder paths for resources, log files, import, undo and redo. The defaults are
        /// subfolders of sonarLabFolder. The Leave handlers store the trimmed text without checking
        /// that the folder exists.
        /// </summary>
        private static string Pref_FIL_Resources;
        private static string Pref_FIL_Logfile;
        private static string Pref_FIL_Import;
        private static string Pref_FIL_Undo;
        private static string Pref_FIL_Redo;
        /// <summary>
        /// Folder that Preferences_DoSave writes Preferences_0.txt into. It has no field in the
        /// Files panel, so only the defaults or the file itself change it.
        /// </summary>
        private static string Pref_FIL_Preferences;
        private static bool Pref_FIL_LogfileEvt;
        private static bool Pref_DRA_snapActive;
        private static bool Pref_DRA_contextWnd;
        private static bool Pref_DRA_sameZoomFac;
        private static bool Pref_DRA_fillGaps;
        /// <summary>
        /// Snap distance in pixels for dragging and assembly. The file read and the edit field both
        /// force it to at least 1.
        /// </summary>
        private static int Pref_DRA_snapDist;
        /// <summary>
        /// Drawing snap distance in millimetres. The file read turns values at or below 0 into
        /// 0.000001. The edit field raises anything at or below 0.001 to 0.001.
        /// </summary>
        private static double Pref_DRA_snapDist_mm;
        /// <summary>
        /// Angle snap in degrees. The file read turns values at or below 0 into 0.001. The edit
        /// field floors it at 0.01.
        /// </summary>
        private static double Pref_DRA_snapDist_grad;
        private static bool Pref_LIN_dampActive;
        private static bool Pref_LIN_dispLinks;
        /// <summary>
        /// cL, cB and cT are the standard link constants for normal, bending and torsion links.
        /// dampL/B/T are the standard damping constants, and the _ow fields hold the overwrite
        /// damping values the panel labels name. The edit fields floor cB and cT at 1e-12 and all
        /// the others at 1e-6; the file read applies no floor.
        /// </summary>
        private static double Pref_LIN_cL;
        private static double Pref_LIN_cB;
        private static double Pref_LIN_cT;
        private static double Pref_LIN_dampL;
        private static double Pref_LIN_dampB;
        private static double Pref_LIN_dampT;
        private static double Pref_LIN_cL_ow;
        private static double Pref_LIN_cB_ow;
        private static double Pref_LIN_cT_ow;
        private static bool Pref_INT_mainSwitch;
        private static bool Pref_INT_interceptActive;
        private static bool Pref_INT_interceptMsg;
        private static bool Pref_INT_interceptCuboids;
        private static bool Pref_INT_interceptGrids;
        private static bool Pref_INT_removeObsoleteRules;
        private static bool Pref_INT_exitEarly_CYL_CYL;
        private static bool Pref_INT_accurateCalc;
        /// <summary>
        /// Cycles between full recalculations of close neighbours. The edit field forces at least
        /// 1. The file value must be integer text, because it is read with Convert.ToInt32.
        /// </summary>
        private static int Pref_INT_recalcPeriod;
        /// <summary>
        /// Interception depths for general objects, cuboids and grids. Each edit field floors its
        /// value at 0.0001.
        /// </summary>
        private static double Pref_INT_interceptDepth;
        private static double Pref_INT_interceptDepthCuboids;
        private static double Pref_INT_interceptDepthGrids;
        /// <summary>
        /// Factor on object size that gives the interaction calculation range. The edit field
        /// floors it at 1.04; the default is 1.1.
        /// </summary>
        private static double Pref_INT_rangeFac;
        private static bool Pref_SIM_auto_dt_active;
        private static bool Pref_SIM_max_dt_active;
        /// <summary>
        /// Kept as a double but applied as a long, which truncates: 2.9 reaches Model.modelParam as
        /// 2 cycles. The edit field floors it at 1.0.
        /// </summary>
        private static double Pref_SIM_calcPeriod_dt;
        /// <summary>
        /// User maximum timestep. The edit field floors it at 0.000001.
        /// </summary>
        private static double Pref_SIM_max_dt_value;
        private static double Pref_CON_aspectRatio;
        private static double Pref_CON_minDimParticles;
        private static bool Pref_TOL_autoCorrActive;
        /// <summary>
        /// Stored at one tenth of the value shown in the dialog. setupData multiplies by 10 and the
        /// Leave handler multiplies by 0.1, so the default 0.000001 is displayed as 0.00001.
        /// </summary>
        private static double Pref_TOL_groupTolerance;
        private static double Pref_TOL_viscosityCalibFac;
        private static bool Pref_MAC_activateSyntax;
        private static bool Pref_MAC_activateCompiler;
        /// <summary>
        /// Held as a double, but the file read truncates it through an int cast, and
        /// Preferences_DoSetGlobalVar casts it to int again. A typed 11.7 therefore reaches Model
        /// as 11.
        /// </summary>
        private static double Pref_MAC_ArrayVarSize;
        private static bool Pref_OGL_drawCoordAxis;
        private static double Pref_OGL_sizeFac;
        private static bool Pref_QTM_installed;
        private static bool Pref_QTM_dispTime;
        private static bool Pref_QTM_dispLogo;
        /// <summary>
        /// Index into cbo_QT_movieSize: 0 is Square 640 x 640, 1 is Long 1280 x 640, and 2 is Tall
        /// 640 x 1056.
        /// </summary>
        private static int Pref_QTM_movieSizeIdx;
        /// <summary>
        /// Index into cbo_QT_fps, where 0 to 3 are 20, 24, 25 and 30 fps. The default 3 selects 30
        /// fps (NTSC).
        /// </summary>
        private static int Pref_QTM_frameRateIdx;
        private static bool Pref_QUA_recoveryActivated;
        private static bool Pref_QUA_stopOnAlarm;
        private static bool Pref_QUA_activateLog;
        private static bool Pref_QUA_reduceDtOnAlarm;
        private static bool Pref_QUA_activateMsg;
        /// <summary>
        /// Quaternion alarm threshold. The edit field turns a negative entry into 0.0.
        /// </summary>
        private static double Pref_QUA_thresholdAlarm;
        /// <summary>
        /// Shown in fields that are disabled in the designer. Their values come from the defaults
        /// or the file, and are saved and applied like the others.
        /// </summary>
        private static double Pref_QUA_maxDevActual;
        private static double Pref_QUA_maxDevStart;
        /// <summary>
        /// Normalization threshold. The edit field floors it at 0.000001.
        /// </summary>
        private static double Pref_QUA_thresholdNormalize;

        /// <summary>
        /// Scratch out-targets shared by all Leave handlers. They hold only the last parse result
        /// and carry no meaning from one event to the next.
        /// </summary>
        private int iRes;
        private double dRes;
        /// <summary>
        /// Only the three layout radio handlers assign it, and they only set it to true; nothing in
        /// this class clears it. executeNewPreferences rebuilds the layout only when it is set.
        /// When setupData checks a layout radio for an index of 1, 2 or 3, that raises the handler,
        /// so the flag is already true once the dialog has loaded.
        /// </summary>
        private bool GEN_LayoutIdxChanged;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its 17 items drive listBox1_SelectedIndexChanged. Indices 0 to 11 map in order to the
        /// twelve panels. The separator and the four Module entries (12 to 16) have no panel.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel_General;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radio_GEN_wheelFrame;
        private System.Windows.Forms.RadioButton radio_GEN_wheelModel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_GEN_accusticWarning;
        private System.Windows.Forms.RadioButton radio_GEN_mkgs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_GEN_supressMsg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox fld_GEN_elapsedCycles;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_GEN_periodSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radio_GEN_cmgs;
        private System.Windows.Forms.RadioButton radio_GEN_cmgus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox fld_GEN_resolution;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel_Files;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox fld_FIL_Redo;
        private System.Windows.Forms.TextBox fld_FIL_Undo;
        private System.Windows.Forms.TextBox fld_FIL_Import;
        private System.Windows.Forms.TextBox fld_FIL_Logfile;
        private System.Windows.Forms.TextBox fld_FIL_sonarRes;
        private System.Windows.Forms.Panel panel_Drawing;
        private System.Windows.Forms.TextBox fld_DRA_snapDist;
        private System.Windows.Forms.CheckBox checkBox_DRA_snapActive;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Disabled in the designer. Its value is still shown, saved and applied.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_DRA_wndSameZoom;
        private System.Windows.Forms.CheckBox checkBox_DRA_contextInfoActive;
        private System.Windows.Forms.CheckBox checkBox_DRA_fillGaps;
        private System.Windows.Forms.Panel panel_Links;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBox_LIN_displayLinks;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox fld_LIN_stdNormal;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox checkBox_LIN_DampActivated;
        private System.Windows.Forms.TextBox fld_LIN_overwriteDampTorsion;
        private System.Windows.Forms.TextBox fld_LIN_overwriteDampBending;
        private System.Windows.Forms.TextBox fld_LIN_overwriteDampNormal;
        private System.Windows.Forms.TextBox fld_LIN_stdDampTorsion;
        private System.Windows.Forms.TextBox fld_LIN_stdDampBending;
        private System.Windows.Forms.TextBox fld_LIN_stdDampNormal;
        private System.Windows.Forms.TextBox fld_LIN_stdTorsion;
        private System.Windows.Forms.TextBox fld_LIN_stdBending;
        private System.Windows.Forms.Panel panel_Interaction;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox fld_INT_interceptValue;
        private System.Windows.Forms.TextBox fld_INT_recalcPeriod;
        private System.Windows.Forms.CheckBox checkBox_INT_interceptActive;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox checkBox_INT_interceptMsg;
        private System.Windows.Forms.TextBox fld_INT_interceptGridsValue;
        private System.Windows.Forms.CheckBox checkBox_INT_interceptGrids;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox fld_INT_interceptCuboidsValue;
        private System.Windows.Forms.CheckBox checkBox_INT_interceptCuboids;
        private System.Windows.Forms.CheckBox checkBox_INT_removeObsoleteRules;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox checkBox_INT_earlyBreakCYL_CYL;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox fld_INT_calcRangeFac;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox checkBox_INT_accurateCalc;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox checkBox_INT_mainSwitch;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel_Simulation;
        private System.Windows.Forms.Label abc;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox fld_SIM_dtMaxValue;
        private System.Windows.Forms.TextBox fld_SIM_dtCalcPeriod;
        private System.Windows.Forms.CheckBox checkBox_SIM_dtMaxActive;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBox_SIM_dtAutoCalc;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Panel panel_Construction;
        private System.Windows.Forms.Label label49;
        /// <summary>
        /// This text box and fld_CON_aspectRatio are disabled in the designer. Their Leave handlers
        /// can only run if they are enabled.
        /// </summary>
        private System.Windows.Forms.TextBox fld_CON_minSizeParticles;
        private System.Windows.Forms.TextBox fld_CON_aspectRatio;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panel_Constants;
        private System.Windows.Forms.TextBox fld_TOL_groupTolerance;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel_Macro;
        private System.Windows.Forms.TextBox fld_TOL_vicosityCalibFac;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox checkBox_TOL_autoCorr;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox checkBox_MAC_syntax;
        private System.Windows.Forms.TextBox fld_MAC_arraySizeCompVar;
        private System.Windows.Forms.CheckBox checkBox_MAC_compiler;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Panel panel_openGL;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox checkBox_OGL_drawCoordAxis;
        private System.Windows.Forms.TextBox fld_OGL_drawSizeFac;
        private System.Windows.Forms.Panel panel_Movie;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox cbo_QT_movieSize;
        private System.Windows.Forms.CheckBox checkBox_QT_installed;
        private System.Windows.Forms.CheckBox checkBox_QT_dispLogo;
        private System.Windows.Forms.CheckBox checkBox_QT_dispTime;
        private System.Windows.Forms.ComboBox cbo_QT_fps;
        private System.Windows.Forms.Panel panel_Quaternion;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label71;
        /// <summary>
        /// A Label, despite the fld_ prefix. It holds the caption for the fld_QUA_normalization
        /// input box.
        /// </summary>
        private System.Windows.Forms.Label fld_QUA_normalize;
        private System.Windows.Forms.TextBox fld_QUA_normalization;
        private System.Windows.Forms.TextBox fld_QUA_maxValue;
        private System.Windows.Forms.TextBox fld_QUA_actualValue;
        private System.Windows.Forms.TextBox fld_QUA_threshold;
        private System.Windows.Forms.CheckBox checkBox_QUA_dtReduce;
        private System.Windows.Forms.CheckBox checkBox_QUA_LogActivated;
        private System.Windows.Forms.CheckBox checkBox_QUA_stopOnAlarm;
        private System.Windows.Forms.CheckBox checkBox_QUA_recovery;
        private System.Windows.Forms.CheckBox checkBox_QUA_msg;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Defaults;
        /// <summary>
        /// Load and Save are created with Enabled = false in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox fld_DRA_snapDist_mm;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox fld_DRA_snapDist_grad;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.RadioButton radio_GEN_Layout_1;
        private System.Windows.Forms.RadioButton radio_GEN_Layout_2;
        private System.Windows.Forms.RadioButton radio_GEN_Layout_3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.CheckBox checkBox_FIL_LogfileActivated;

        /// <summary>
        /// Builds the controls only; the Load event fills in their values. Preferences_DoRead also
        /// constructs an instance, without showing it, just to reach the instance method
        /// Preferences_DoSave.
        /// </summary>
        public EditPreferences()
        {
            InitializeComponent();
        }

        private void EditPreferences_Load(object sender, EventArgs e)
        {
            // Selecting index 0 raises listBox1_SelectedIndexChanged, which shows the General
            // panel and hides the other eleven.
            listBox1.SelectedIndex = 0;
            // Filling the controls raises their CheckedChanged and SelectedIndexChanged handlers.
            // Those handlers write the same values back into the static fields.
            setupData();
        }

        /// <summary>
        /// Keeps exactly one category panel visible. All twelve panels share one location and size,
        /// so they must all be hidden first, then the selected one is shown.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = listBox1.SelectedIndex;

            panel_General.Visible = false;
            panel_Files.Visible = false;
            panel_Drawing.Visible = false;
            panel_Links.Visible = false;
            panel_Interaction.Visible = false;
            panel_Simulation.Visible = false;
            panel_Construction.Visible = false;
            panel_Constants.Visible = false;
            panel_Macro.Visible = false;
            panel_openGL.Visible = false;
            panel_Movie.Visible = false;
            panel_Quaternion.Visible = false;

            // Case numbers follow the order of the items in listBox1. Renaming or reordering items
            // means changing these cases as well.
            switch (idx)
            {
                case 0:
                    panel_General.Visible = true;
                    break;
                case 1:
                    panel_Files.Visible = true;
                    break;
                case 2:
                    panel_Drawing.Visible = true;
                    break;
                case 3:
                    panel_Links.Visible = true;
                    break;
                case 4:
                    panel_Interaction.Visible = true;
                    break;
                case 5:
                    panel_Simulation.Visible = true;
                    break;
                case 6:
                    panel_Construction.Visible = true;
                    break;
                case 7:
                    panel_Constants.Visible = true;
                    break;
                case 8:
                    panel_Macro.Visible = true;
                    break;
                case 9:
                    panel_openGL.Visible = true;
                    break;
                case 10:
                    panel_Movie.Visible = true;
                    break;
                case 11:
                    panel_Quaternion.Visible = true;
                    break;
                // The separator, the Module entries and -1 (nothing selected) fall here, which
                // leaves the panel area empty.
                default: break;
            }
        }

        /// <summary>
        /// Resets the shared static values, then refreshes the controls from them. Nothing is saved
        /// or applied here: OK saves the defaults, while Cancel rereads the file and so restores
        /// the saved values.
        /// </summary>
        private void btn_Defaults_Click(object sender, EventArgs e)
        {
            setupDefaultData();
            setupData();
        }

        /// <summary>
        /// Public and static, so it works without a form; Preferences_DoRead calls it when the file
        /// or its folder is missing. It overwrites every preference field with its built-in
        /// default, including the folder paths, which it builds under sonarLabFolder.
        /// </summary>
        public static void setupDefaultData()
        {
            // general
            Pref_GEN_wheelDirection = true;
            Pref_GEN_BeepActive = true;
            Pref_GEN_supressMsg = false;
            Pref_GEN_mkgsUnit = true;
            Pref_GEN_cmgusUnit = false;
            Pref_GEN_cmgsUnit = false;
            Pref_GEN_periodSave = true;
            // The values for elapsed cycles and resolution match the "default = 50'000" and
            // "default = 1'000" labels on the General panel.
            Pref_GEN_elapsedCycles = 50000;
            Pref_GEN_calcResolution = 1000;
            // 1 is the "[views] [tools]" layout radio.
            Pref_GEN_LayoutIdx = 1;
            // Files
            Pref_FIL_Resources = System.IO.Path.Combine(sonarLabFolder, "Resources");
            Pref_FIL_Logfile = System.IO.Path.Combine(sonarLabFolder, "Logfiles");
            Pref_FIL_Import = System.IO.Path.Combine(sonarLabFolder, "Import");
            Pref_FIL_Undo = System.IO.Path.Combine(sonarLabFolder, "Undo");
            Pref_FIL_Redo = System.IO.Path.Combine(sonarLabFolder, "Redo");
            // Preferences_DoSave writes into this folder. With the defaults, the file therefore
            // lands at sonarLabFolder\Preferences\Preferences_0.txt, the same path
            // Preferences_DoRead checks.
            Pref_FIL_Preferences = System.IO.Path.Combine(sonarLabFolder, "Preferences");
            Pref_FIL_LogfileEvt = true;
            Pref_DRA_snapActive = true;
            Pref_DRA_contextWnd = true;
            Pref_DRA_sameZoomFac = true;
            Pref_DRA_fillGaps = true;
            // Pixels. Both the read clamp and the edit clamp keep this value at 1 or more.
            Pref_DRA_snapDist = 6;
            Pref_DRA_snapDist_mm = 1.0;
            Pref_DRA_snapDist_grad = 3.0;
            Pref_LIN_dampActive = true;
            Pref_LIN_dispLinks = true;
            Pref_LIN_cL = 0.01;
            Pref_LIN_cB = 0.01;
            Pref_LIN_cT = 0.01;
            Pref_LIN_dampL = 0.1;
            Pref_LIN_dampB = 1.0;
            Pref_LIN_dampT = 1.0;
            Pref_LIN_cL_ow = 1.0;
            Pref_LIN_cB_ow = 1.0;
            Pref_LIN_cT_ow = 1.0;
            Pref_INT_mainSwitch = true;
            Pref_INT_interceptActive = false;
            Pref_INT_interceptMsg = false;
            Pref_INT_interceptCuboids = false;
            Pref_INT_interceptGrids = false;
            Pref_INT_removeObsoleteRules = false;
            Pref_INT_exitEarly_CYL_CYL = false;
            Pref_INT_accurateCalc = true;
            Pref_INT_recalcPeriod = 10;
            Pref_INT_interceptDepth = 1.0;
            Pref_INT_interceptDepthCuboids = 1.0;
            Pref_INT_interceptDepthGrids = 1.0;
            Pref_INT_rangeFac = 1.1;
            Pref_SIM_auto_dt_active = false;
            Pref_SIM_max_dt_active = false;
            Pref_SIM_calcPeriod_dt = 1.0;
            Pref_SIM_max_dt_value = 1.0;
            Pref_CON_aspectRatio = 1.5;
            Pref_CON_minDimParticles = 0.0;
            Pref_TOL_autoCorrActive = false;
            Pref_TOL_groupTolerance = 0.000001;
            Pref_TOL_viscosityCalibFac = 0.045;
            Pref_MAC_activateSyntax = true;
            Pref_MAC_activateCompiler = false;
            // An int literal, converted to the double field.
            Pref_MAC_ArrayVarSize = 11;
            Pref_OGL_drawCoordAxis = true;
            Pref_OGL_sizeFac = 30.0;
            Pref_QTM_installed = true;
            Pref_QTM_dispTime = true;
            Pref_QTM_dispLogo = true;
            // Index 0 selects "Square 640 x 640".
            Pref_QTM_movieSizeIdx = 0;
            // Index 3 selects the fourth fps item, "30 fps (NTSC)".
            Pref_QTM_frameRateIdx = 3;
            Pref_QUA_recoveryActivated = true;
            Pref_QUA_stopOnAlarm = false;
            Pref_QUA_activateLog = false;
            Pref_QUA_reduceDtOnAlarm = true;
            Pref_QUA_activateMsg = true;
            Pref_QUA_thresholdAlarm = 0.0001;
            Pref_QUA_maxDevActual = 0.0;
            Pref_QUA_maxDevStart = 0.0;
            Pref_QUA_thresholdNormalize = 0.00001;
        }

        /// <summary>
        /// Copies every displayed static value into its control. Numbers are shown with ToString in
        /// the current culture, which double.TryParse in the Leave handlers reads back the same
        /// way. Assigning Text raises no Leave event, but setting Checked or SelectedIndex raises
        /// the matching change handler.
        /// </summary>
        private void setupData()
        {
            // general
            if (Pref_GEN_wheelDirection) 
            {
                // The wheel radios listen to Click, not CheckedChanged, so setting Checked here
                // does not write back into Pref_GEN_wheelDirection.
                radio_GEN_wheelModel.Checked = true;
                radio_GEN_wheelFrame.Checked = false;
            }
            else
            {
                radio_GEN_wheelModel.Checked = false;
                radio_GEN_wheelFrame.Checked = true;
            }
            checkBox_GEN_accusticWarning.Checked = Pref_GEN_BeepActive;
            checkBox_GEN_supressMsg.Checked = Pref_GEN_supressMsg;
            // All three unit radios are cleared before the chain below checks one, testing mkgs,
            // cmgus, cmgs in that order. Clearing a button that was checked raises its
            // CheckedChanged handler, and that handler rewrites all three unit flags before they
            // are tested.
            radio_GEN_mkgs.Checked = false;
            radio_GEN_cmgus.Checked = false;
            radio_GEN_cmgs.Checked = false;
            if (Pref_GEN_mkgsUnit) 
            {
                radio_GEN_mkgs.Checked = true;
            }
            else if (Pref_GEN_cmgusUnit) 
            {
                radio_GEN_cmgus.Checked = true;
            }
            else if (Pref_GEN_cmgsUnit) 
            {
                radio_GEN_cmgs.Checked = true;
            }
            checkBox_GEN_periodSave.Checked = Pref_GEN_periodSave;
            fld_GEN_elapsedCycles.Text = Pref_GEN_elapsedCycles.ToString();
            fld_GEN_resolution.Text = Pref_GEN_calcResolution.ToString();
            // Checking a layout radio here raises its CheckedChanged handler, which also sets
            // GEN_LayoutIdxChanged. Values other than 1 to 3 leave the radios unchanged.
            switch (Pref_GEN_LayoutIdx)
            {
                case 1:
                    radio_GEN_Layout_1.Checked = true;
                    break;
                case 2:
                    radio_GEN_Layout_2.Checked = true;
                    break;
                case 3:
                    radio_GEN_Layout_3.Checked = true;
                    break;
            }

            // Files
            fld_FIL_sonarRes.Text = Pref_FIL_Resources;
            // The folder paths are shown as plain text. Pref_FIL_Preferences has no field on this
            // panel.
            fld_FIL_Logfile.Text = Pref_FIL_Logfile;
            fld_FIL_Import.Text = Pref_FIL_Import;
            fld_FIL_Undo.Text = Pref_FIL_Undo;
            fld_FIL_Redo.Text = Pref_FIL_Redo;
            checkBox_FIL_LogfileActivated.Checked = Pref_FIL_LogfileEvt;

            checkBox_DRA_snapActive.Checked = Pref_DRA_snapActive;
            checkBox_DRA_contextInfoActive.Checked = Pref_DRA_contextWnd;
            checkBox_DRA_wndSameZoom.Checked = Pref_DRA_sameZoomFac;
            checkBox_DRA_fillGaps.Checked = Pref_DRA_fillGaps;
            // Shown as an integer; fld_DRA_snapDist_Leave parses it back with int.TryParse.
            fld_DRA_snapDist.Text = Pref_DRA_snapDist.ToString();
            fld_DRA_snapDist_mm.Text = Pref_DRA_snapDist_mm.ToString();
            fld_DRA_snapDist_grad.Text = Pref_DRA_snapDist_grad.ToString();

            checkBox_LIN_DampActivated.Checked = Pref_LIN_dampActive;
            checkBox_LIN_displayLinks.Checked = Pref_LIN_dispLinks;
            fld_LIN_stdNormal.Text = Pref_LIN_cL.ToString();
            fld_LIN_stdBending.Text = Pref_LIN_cB.ToString();
            fld_LIN_stdTorsion.Text = Pref_LIN_cT.ToString();
            fld_LIN_stdDampNormal.Text = Pref_LIN_dampL.ToString();
            fld_LIN_stdDampBending.Text = Pref_LIN_dampB.ToString();
            fld_LIN_stdDampTorsion.Text = Pref_LIN_dampT.ToString();
            fld_LIN_overwriteDampNormal.Text = Pref_LIN_cL_ow.ToString();
            fld_LIN_overwriteDampBending.Text = Pref_LIN_cB_ow.ToString();
            fld_LIN_overwriteDampTorsion.Text = Pref_LIN_cT_ow.ToString();

            checkBox_INT_mainSwitch.Checked = Pref_INT_mainSwitch;
            checkBox_INT_interceptActive.Checked = Pref_INT_interceptActive;
            checkBox_INT_interceptMsg.Checked = Pref_INT_interceptMsg;
            checkBox_INT_interceptCuboids.Checked = Pref_INT_interceptCuboids;
            checkBox_INT_interceptGrids.Checked = Pref_INT_interceptGrids;
            checkBox_INT_removeObsoleteRules.Checked = Pref_INT_removeObsoleteRules;
            checkBox_INT_earlyBreakCYL_CYL.Checked = Pref_INT_exitEarly_CYL_CYL;
            checkBox_INT_accurateCalc.Checked = Pref_INT_accurateCalc;
            fld_INT_recalcPeriod.Text = Pref_INT_recalcPeriod.ToString();
            fld_INT_interceptValue.Text = Pref_INT_interceptDepth.ToString();
            fld_INT_interceptCuboidsValue.Text = Pref_INT_interceptDepthCuboids.ToString();
            fld_INT_interceptGridsValue.Text = Pref_INT_interceptDepthGrids.ToString();
            fld_INT_calcRangeFac.Text = Pref_INT_rangeFac.ToString();

            checkBox_SIM_dtAutoCalc.Checked = Pref_SIM_auto_dt_active;
            checkBox_SIM_dtMaxActive.Checked = Pref_SIM_max_dt_active;
            fld_SIM_dtCalcPeriod.Text = Pref_SIM_calcPeriod_dt.ToString();
            fld_SIM_dtMaxValue.Text = Pref_SIM_max_dt_value.ToString();

            // construction
            fld_CON_aspectRatio.Text = Pref_CON_aspectRatio.ToString();
            fld_CON_minSizeParticles.Text = Pref_CON_minDimParticles.ToString();

            // Tolerances, Constants
            checkBox_TOL_autoCorr.Checked = Pref_TOL_autoCorrActive;
            // Shows ten times the stored tolerance, and fld_TOL_groupTolerance_Leave divides by
            // ten again. A stored 0.000001 therefore appears as 0.00001 and survives the round
            // trip.
            fld_TOL_groupTolerance.Text = (10.0 * Pref_TOL_groupTolerance).ToString();
            fld_TOL_vicosityCalibFac.Text = Pref_TOL_viscosityCalibFac.ToString();

            // Macro
            checkBox_MAC_syntax.Checked = Pref_MAC_activateSyntax;
            checkBox_MAC_compiler.Checked = Pref_MAC_activateCompiler;
            fld_MAC_arraySizeCompVar.Text = Pref_MAC_ArrayVarSize.ToString();

            // OpenGL
            checkBox_OGL_drawCoordAxis.Checked = Pref_OGL_drawCoordAxis;
            fld_OGL_drawSizeFac.Text = Pref_OGL_sizeFac.ToString();

            // Movie / Quicktime
            checkBox_QT_installed.Checked = Pref_QTM_installed;
            checkBox_QT_dispTime.Checked = Pref_QTM_dispTime;
            checkBox_QT_dispLogo.Checked = Pref_QTM_dispLogo;
            // SelectedIndex must be -1 or an index within the items: three sizes and four frame
            // rates. An index from the file outside that range makes the assignment throw.
            cbo_QT_movieSize.SelectedIndex = Pref_QTM_movieSizeIdx;
            cbo_QT_fps.SelectedIndex = Pref_QTM_frameRateIdx;

            // Quaternion
            checkBox_QUA_recovery.Checked = Pref_QUA_recoveryActivated;
            // The recovery check box above is only shown and saved. The remaining quaternion
            // values also go to Model in Preferences_DoSetGlobalVar.
            checkBox_QUA_stopOnAlarm.Checked = Pref_QUA_stopOnAlarm;
            checkBox_QUA_LogActivated.Checked = Pref_QUA_activateLog;
            checkBox_QUA_dtReduce.Checked = Pref_QUA_reduceDtOnAlarm;
            checkBox_QUA_msg.Checked = Pref_QUA_activateMsg;
            fld_QUA_threshold.Text = Pref_QUA_thresholdAlarm.ToString();
            // The current and peak deviation values are shown in disabled fields.
            fld_QUA_actualValue.Text = Pref_QUA_maxDevActual.ToString();
            fld_QUA_maxValue.Text = Pref_QUA_maxDevStart.ToString();
            fld_QUA_normalization.Text = Pref_QUA_thresholdNormalize.ToString();
        }

        /// <summary>
        /// Loads sonarLabFolder\Preferences\Preferences_0.txt into the static fields and applies
        /// them with Preferences_DoSetGlobalVar. It returns true after a normal read. It returns
        /// false when the folder or the file was missing and a defaults file was written and
        /// applied instead. A key absent from the file leaves its field at the value it already
        /// had, which is the C# default (false, 0 or null) if nothing set it earlier.
        /// </summary>
        public static bool Preferences_DoRead()
        {
            // Folder
            string preferences_path = System.IO.Path.Combine(sonarLabFolder, "Preferences");

            // Filename
            string preferencesFile = System.IO.Path.Combine(preferences_path, "Preferences_0.txt");

            // Missing folder: warn the user, fall back to the defaults, write them out
            // (Preferences_DoSave creates the folder), apply them, and report false.
            if (!System.IO.Directory.Exists(preferences_path))
            {
                MessageBox.Show("preference file directory unknown?\nA new preference file will be created\n(" + preferencesFile + ")",
                    "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                setupDefaultData();
                // Preferences_DoSave is an instance method, so a form is constructed only to call
                // it and is never shown. The save goes to Pref_FIL_Preferences, which
                // setupDefaultData has just set to the folder checked above.
                EditPreferences new_file = new EditPreferences();
                new_file.Preferences_DoSave();
                Preferences_DoSetGlobalVar();

                return false;
            }

            // Folder present but file missing: same recovery as for a missing folder.
            if (!System.IO.File.Exists(preferencesFile))
            {
                MessageBox.Show("The preference file was not found?\nA new preference file will be created\n(" + preferencesFile + ")",
                    "sonar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                setupDefaultData();
                EditPreferences new_file = new EditPreferences();
                new_file.Preferences_DoSave();
                Preferences_DoSetGlobalVar();

                return false;
            }

            string nextLine;
            string text_value;
            // The file is a flat list of line pairs, a key line followed by a value line. The
            // first pair Preferences_DoSave writes is the header "sonar_LAB_preference_file" /
            // "standard", which matches no key and is skipped like any unknown key.
            System.IO.StreamReader srReader = new System.IO.StreamReader(preferencesFile);
            // Each pass reads two lines, and the loop stops once the key line is null at end of
            // file. Every key is tested, so the order of pairs in the file does not matter, and a
            // repeated key lets the later value win. An extra or missing line shifts the pairing,
            // so the keys after it are read as values and no longer match.
            do
            {
                nextLine = srReader.ReadLine();
                text_value = srReader.ReadLine();
                if (text_value != null)
                {
                    // CompareTo is a culture-sensitive string comparison that returns 0 on a
                    // match. Each key must stay spelled exactly as Preferences_DoSave writes it.
                    if (nextLine.CompareTo("Pref_GEN_wheelDirection") == 0)
                    {
                        Pref_GEN_wheelDirection = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_BeepActive") == 0)
                    {
                        Pref_GEN_BeepActive = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_supressMsg") == 0)
                    {
                        Pref_GEN_supressMsg = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_mkgsUnit") == 0)
                    {
                        Pref_GEN_mkgsUnit = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_cmgusUnit") == 0)
                    {
                        Pref_GEN_cmgusUnit = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_cmgsUnit") == 0)
                    {
                        Pref_GEN_cmgsUnit = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_periodSave") == 0)
                    {
                        Pref_GEN_periodSave = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_elapsedCycles") == 0)
                    {
                        Pref_GEN_elapsedCycles = Convert.ToInt32(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_calcResolution") == 0)
                    {
                        // Parsed as a double and truncated, so "1000" and "1000.0" both load;
                        // 1500.8 becomes 1500.
                        Pref_GEN_calcResolution = (int)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_GEN_LayoutIdx") == 0)
                    {
                        Pref_GEN_LayoutIdx = Convert.ToInt32(text_value);
                    }

                    if (nextLine.CompareTo("Pref_FIL_Preferences") == 0)
                    {
                        Pref_FIL_Preferences = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_Resources") == 0)
                    {
                        Pref_FIL_Resources = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_Logfile") == 0)
                    {
                        Pref_FIL_Logfile = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_Import") == 0)
                    {
                        Pref_FIL_Import = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_Undo") == 0)
                    {
                        Pref_FIL_Undo = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_Redo") == 0)
                    {
                        Pref_FIL_Redo = Convert.ToString(text_value);
                    }
                    if (nextLine.CompareTo("Pref_FIL_LogfileEvt") == 0)
                    {
                        Pref_FIL_LogfileEvt = Convert.ToBoolean(text_value);
                    }

                    if (nextLine.CompareTo("Pref_DRA_snapActive") == 0)
                    {
                        Pref_DRA_snapActive = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_DRA_contextWnd") == 0)
                    {
                        Pref_DRA_contextWnd = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_DRA_sameZoomFac") == 0)
                    {
                        Pref_DRA_sameZoomFac = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_DRA_fillGaps") == 0)
                    {
                        Pref_DRA_fillGaps = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_DRA_snapDist") == 0)
                    {
                        // Truncated to int like the resolution. A result at 0 or below, such as
                        // from 0.5 or -3, becomes 1.
                        Pref_DRA_snapDist = (int)Convert.ToDouble(text_value);
                        if (Pref_DRA_snapDist <= 0) { Pref_DRA_snapDist = 1; }
                    }
                    if (nextLine.CompareTo("Pref_DRA_snapDist_mm") == 0)
                    {
                        Pref_DRA_snapDist_mm = (double)Convert.ToDouble(text_value);
                    }
                    // Sits outside the key test, so it runs after every pair. It only changes the
                    // field when the value is at or below 0, which then becomes 0.000001.
                    if (Pref_DRA_snapDist_mm <= 0.0) { Pref_DRA_snapDist_mm = 0.000001; }

                    if (nextLine.CompareTo("Pref_DRA_snapDist_grad") == 0)
                    {
                        Pref_DRA_snapDist_grad = (double)Convert.ToDouble(text_value);
                    }
                    // Also runs after every pair; a value at or below 0 becomes 0.001.
                    if (Pref_DRA_snapDist_grad <= 0.0) { Pref_DRA_snapDist_grad = 0.001; }

                    if (nextLine.CompareTo("Pref_LIN_dampActive") == 0)
                    {
                        Pref_LIN_dampActive = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_dispLinks") == 0)
                    {
                        Pref_LIN_dispLinks = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cL") == 0)
                    {
                        Pref_LIN_cL = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cB") == 0)
                    {
                        Pref_LIN_cB = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cT") == 0)
                    {
                        Pref_LIN_cT = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_dampL") == 0)
                    {
                        Pref_LIN_dampL = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_dampB") == 0)
                    {
                        Pref_LIN_dampB = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_dampT") == 0)
                    {
                        Pref_LIN_dampT = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cL_ow") == 0)
                    {
                        Pref_LIN_cL_ow = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cB_ow") == 0)
                    {
                        Pref_LIN_cB_ow = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_LIN_cT_ow") == 0)
                    {
                        Pref_LIN_cT_ow = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_INT_mainSwitch") == 0)
                    {
                        Pref_INT_mainSwitch = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptActive") == 0)
                    {
                        Pref_INT_interceptActive = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptMsg") == 0)
                    {
                        Pref_INT_interceptMsg = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptCuboids") == 0)
                    {
                        Pref_INT_interceptCuboids = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptGrids") == 0)
                    {
                        Pref_INT_interceptGrids = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_removeObsoleteRules") == 0)
                    {
                        Pref_INT_removeObsoleteRules = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_exitEarly_CYL_CYL") == 0)
                    {
                        Pref_INT_exitEarly_CYL_CYL = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_accurateCalc") == 0)
                    {
                        Pref_INT_accurateCalc = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_recalcPeriod") == 0)
                    {
                        Pref_INT_recalcPeriod = Convert.ToInt32(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptDepth") == 0)
                    {
                        Pref_INT_interceptDepth = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptDepthCuboids") == 0)
                    {
                        Pref_INT_interceptDepthCuboids = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_interceptDepthGrids") == 0)
                    {
                        Pref_INT_interceptDepthGrids = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_INT_rangeFac") == 0)
                    {
                        Pref_INT_rangeFac = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_SIM_auto_dt_active") == 0)
                    {
                        Pref_SIM_auto_dt_active = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_SIM_max_dt_active") == 0)
                    {
                        Pref_SIM_max_dt_active = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_SIM_calcPeriod_dt") == 0)
                    {
                        Pref_SIM_calcPeriod_dt = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_SIM_max_dt_value") == 0)
                    {
                        Pref_SIM_max_dt_value = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_CON_aspectRatio") == 0)
                    {
                        Pref_CON_aspectRatio = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_CON_minDimParticles") == 0)
                    {
                        Pref_CON_minDimParticles = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_TOL_autoCorrActive") == 0)
                    {
                        Pref_TOL_autoCorrActive = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_TOL_groupTolerance") == 0)
                    {
                        Pref_TOL_groupTolerance = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_TOL_viscosityCalibFac") == 0)
                    {
                        Pref_TOL_viscosityCalibFac = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_MAC_activateSyntax") == 0)
                    {
                        Pref_MAC_activateSyntax = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_MAC_activateCompiler") == 0)
                    {
                        Pref_MAC_activateCompiler = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_MAC_ArrayVarSize") == 0)
                    {
                        // Truncated through int before it is stored in the double field: 11.9
                        // becomes 11.
                        Pref_MAC_ArrayVarSize = (int)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_OGL_drawCoordAxis") == 0)
                    {
                        Pref_OGL_drawCoordAxis = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_OGL_sizeFac") == 0)
                    {
                        Pref_OGL_sizeFac = (double)Convert.ToDouble(text_value);
                    }

                    if (nextLine.CompareTo("Pref_QTM_installed") == 0)
                    {
                        Pref_QTM_installed = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QTM_dispTime") == 0)
                    {
                        Pref_QTM_dispTime = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QTM_dispLogo") == 0)
                    {
                        Pref_QTM_dispLogo = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QTM_movieSizeIdx") == 0)
                    {
                        // Stored without a range check; setupData later assigns it to the combo's
                        // SelectedIndex.
                        Pref_QTM_movieSizeIdx = Convert.ToInt32(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QTM_frameRateIdx") == 0)
                    {
                        Pref_QTM_frameRateIdx = Convert.ToInt32(text_value);
                    }

                    if (nextLine.CompareTo("Pref_QUA_recoveryActivated") == 0)
                    {
                        Pref_QUA_recoveryActivated = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_stopOnAlarm") == 0)
                    {
                        Pref_QUA_stopOnAlarm = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_activateLog") == 0)
                    {
                        Pref_QUA_activateLog = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_reduceDtOnAlarm") == 0)
                    {
                        Pref_QUA_reduceDtOnAlarm = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_activateMsg") == 0)
                    {
                        Pref_QUA_activateMsg = Convert.ToBoolean(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_thresholdAlarm") == 0)
                    {
                        Pref_QUA_thresholdAlarm = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_maxDevActual") == 0)
                    {
                        Pref_QUA_maxDevActual = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_maxDevStart") == 0)
                    {
                        Pref_QUA_maxDevStart = (double)Convert.ToDouble(text_value);
                    }
                    if (nextLine.CompareTo("Pref_QUA_thresholdNormalize") == 0)
                    {
                        Pref_QUA_thresholdNormalize = (double)Convert.ToDouble(text_value);
                    }
                }
            }
            while (nextLine != null);
            // Reached only after the loop ends normally. The static fields now hold the file
            // values, merged over whatever they held before.
            srReader.Close();
            // Applies the loaded values to Model, so the caller's returned true means they are
            // already in effect.
            Preferences_DoSetGlobalVar();
            return true;
        }

        /// <summary>
        /// Writes every static preference as key/value line pairs to Preferences_0.txt in the
        /// Pref_FIL_Preferences folder, replacing any existing file. It reads only the static
        /// fields, not the controls, so it saves what the handlers have already stored. It returns
        /// false only when the folder is still absent after the create attempt.
        /// </summary>
        private bool Preferences_DoSave()
        {
            // Folder
            string preferences_path = Pref_FIL_Preferences;

            // Filename
            string preferencesFile = System.IO.Path.Combine(preferences_path, "Preferences_0.txt");
            // CreateDirectory is called only when the folder is missing.
            if (!System.IO.Directory.Exists(preferences_path))
            {
                System.IO.Directory.CreateDirectory(preferences_path);
            }
            // The second existence check turns a folder that is still not there into a message and
            // a false return, before any writer opens the file.
            if (!System.IO.Directory.Exists(preferences_path))
            {
                MessageBox.Show("error: unable to create a directory for the preference file?");
                return false;
            }

            // Opening a StreamWriter on an existing path truncates the file. Booleans are written
            // as True or False and numbers in the current culture, which Convert reads back in
            // Preferences_DoRead.
            System.IO.StreamWriter swWriter = new System.IO.StreamWriter(preferencesFile);
            // Header pair. It keeps the file in key/value pairs from the very first line, and
            // Preferences_DoRead ignores it because it matches no key.
            swWriter.WriteLine("sonar_LAB_preference_file");
            swWriter.WriteLine("standard");
            
            // GENERAL
            swWriter.WriteLine("Pref_GEN_wheelDirection");
            // WriteLine(bool) writes "True" or "False", which Convert.ToBoolean accepts when
            // reading.
            swWriter.WriteLine(Pref_GEN_wheelDirection);
            swWriter.WriteLine("Pref_GEN_BeepActive");
            swWriter.WriteLine(Pref_GEN_BeepActive);
            swWriter.WriteLine("Pref_GEN_supressMsg");
            swWriter.WriteLine(Pref_GEN_supressMsg);
            swWriter.WriteLine("Pref_GEN_mkgsUnit");
            swWriter.WriteLine(Pref_GEN_mkgsUnit);
            swWriter.WriteLine("Pref_GEN_cmgusUnit");
            swWriter.WriteLine(Pref_GEN_cmgusUnit);
            swWriter.WriteLine("Pref_GEN_cmgsUnit");
            swWriter.WriteLine(Pref_GEN_cmgsUnit);
            swWriter.WriteLine("Pref_GEN_periodSave");
            swWriter.WriteLine(Pref_GEN_periodSave);
            swWriter.WriteLine("Pref_GEN_elapsedCycles");
            swWriter.WriteLine(Pref_GEN_elapsedCycles);
            swWriter.WriteLine("Pref_GEN_calcResolution");
            swWriter.WriteLine(Pref_GEN_calcResolution);
            swWriter.WriteLine("Pref_GEN_LayoutIdx");
            swWriter.WriteLine(Pref_GEN_LayoutIdx);

            // FILES
            swWriter.WriteLine("Pref_FIL_Preferences");
            // Saved and read back into the static field, but no control shows it.
            swWriter.WriteLine(Pref_FIL_Preferences);
            swWriter.WriteLine("Pref_FIL_Resources");
            swWriter.WriteLine(Pref_FIL_Resources);
            swWriter.WriteLine("Pref_FIL_Logfile");
            swWriter.WriteLine(Pref_FIL_Logfile);
            swWriter.WriteLine("Pref_FIL_Import");
            swWriter.WriteLine(Pref_FIL_Import);
            swWriter.WriteLine("Pref_FIL_Undo");
            swWriter.WriteLine(Pref_FIL_Undo);
            swWriter.WriteLine("Pref_FIL_Redo");
            swWriter.WriteLine(Pref_FIL_Redo);
            swWriter.WriteLine("Pref_FIL_LogfileEvt");
            swWriter.WriteLine(Pref_FIL_LogfileEvt);

            // DRAWING
            swWriter.WriteLine("Pref_DRA_snapActive");
            swWriter.WriteLine(Pref_DRA_snapActive);
            swWriter.WriteLine("Pref_DRA_contextWnd");
            swWriter.WriteLine(Pref_DRA_contextWnd);
            swWriter.WriteLine("Pref_DRA_sameZoomFac");
            swWriter.WriteLine(Pref_DRA_sameZoomFac);
            swWriter.WriteLine("Pref_DRA_fillGaps");
            swWriter.WriteLine(Pref_DRA_fillGaps);
            swWriter.WriteLine("Pref_DRA_snapDist");
            // Written as an integer, so the truncating read returns it unchanged.
            swWriter.WriteLine(Pref_DRA_snapDist);
            swWriter.WriteLine("Pref_DRA_snapDist_mm");
            swWriter.WriteLine(Pref_DRA_snapDist_mm);
            swWriter.WriteLine("Pref_DRA_snapDist_grad");
            swWriter.WriteLine(Pref_DRA_snapDist_grad);

            // LINKS
            swWriter.WriteLine("Pref_LIN_dampActive");
            swWriter.WriteLine(Pref_LIN_dampActive);
            swWriter.WriteLine("Pref_LIN_dispLinks");
            swWriter.WriteLine(Pref_LIN_dispLinks);
            swWriter.WriteLine("Pref_LIN_cL");
            swWriter.WriteLine(Pref_LIN_cL);
            swWriter.WriteLine("Pref_LIN_cB");
            swWriter.WriteLine(Pref_LIN_cB);
            swWriter.WriteLine("Pref_LIN_cT");
            swWriter.WriteLine(Pref_LIN_cT);
            swWriter.WriteLine("Pref_LIN_dampL");
            swWriter.WriteLine(Pref_LIN_dampL);
            swWriter.WriteLine("Pref_LIN_dampB");
            swWriter.WriteLine(Pref_LIN_dampB);
            swWriter.WriteLine("Pref_LIN_dampT");
            swWriter.WriteLine(Pref_LIN_dampT);
            swWriter.WriteLine("Pref_LIN_cL_ow");
            swWriter.WriteLine(Pref_LIN_cL_ow);
            swWriter.WriteLine("Pref_LIN_cB_ow");
            swWriter.WriteLine(Pref_LIN_cB_ow);
            swWriter.WriteLine("Pref_LIN_cT_ow");
            swWriter.WriteLine(Pref_LIN_cT_ow);

            // INTERACTIONS
            swWriter.WriteLine("Pref_INT_mainSwitch");
            swWriter.WriteLine(Pref_INT_mainSwitch);
            swWriter.WriteLine("Pref_INT_interceptActive");
            swWriter.WriteLine(Pref_INT_interceptActive);
            swWriter.WriteLine("Pref_INT_interceptMsg");
            swWriter.WriteLine(Pref_INT_interceptMsg);
            swWriter.WriteLine("Pref_INT_interceptCuboids");
            swWriter.WriteLine(Pref_INT_interceptCuboids);
            swWriter.WriteLine("Pref_INT_interceptGrids");
            swWriter.WriteLine(Pref_INT_interceptGrids);
            swWriter.WriteLine("Pref_INT_removeObsoleteRules");
            swWriter.WriteLine(Pref_INT_removeObsoleteRules);
            swWriter.WriteLine("Pref_INT_exitEarly_CYL_CYL");
            swWriter.WriteLine(Pref_INT_exitEarly_CYL_CYL);
            swWriter.WriteLine("Pref_INT_accurateCalc");
            swWriter.WriteLine(Pref_INT_accurateCalc);
            swWriter.WriteLine("Pref_INT_recalcPeriod");
            swWriter.WriteLine(Pref_INT_recalcPeriod);
            swWriter.WriteLine("Pref_INT_interceptDepth");
            swWriter.WriteLine(Pref_INT_interceptDepth);
            swWriter.WriteLine("Pref_INT_interceptDepthCuboids");
            swWriter.WriteLine(Pref_INT_interceptDepthCuboids);
            swWriter.WriteLine("Pref_INT_interceptDepthGrids");
            swWriter.WriteLine(Pref_INT_interceptDepthGrids);
            swWriter.WriteLine("Pref_INT_rangeFac");
            swWriter.WriteLine(Pref_INT_rangeFac);

            // SIMULATION
            swWriter.WriteLine("Pref_SIM_auto_dt_active");
            swWriter.WriteLine(Pref_SIM_auto_dt_active);
            swWriter.WriteLine("Pref_SIM_max_dt_active");
            swWriter.WriteLine(Pref_SIM_max_dt_active);
            swWriter.WriteLine("Pref_SIM_calcPeriod_dt");
            swWriter.WriteLine(Pref_SIM_calcPeriod_dt);
            swWriter.WriteLine("Pref_SIM_max_dt_value");
            swWriter.WriteLine(Pref_SIM_max_dt_value);

            // CONSTRUCTION
            swWriter.WriteLine("Pref_CON_aspectRatio");
            swWriter.WriteLine(Pref_CON_aspectRatio);
            swWriter.WriteLine("Pref_CON_minDimParticles");
            swWriter.WriteLine(Pref_CON_minDimParticles);

            // TOLERANCES
            swWriter.WriteLine("Pref_TOL_autoCorrActive");
            swWriter.WriteLine(Pref_TOL_autoCorrActive);
            swWriter.WriteLine("Pref_TOL_groupTolerance");
            swWriter.WriteLine(Pref_TOL_groupTolerance);
            swWriter.WriteLine("Pref_TOL_viscosityCalibFac");
            swWriter.WriteLine(Pref_TOL_viscosityCalibFac);

            // MACRO
            swWriter.WriteLine("Pref_MAC_activateSyntax");
            swWriter.WriteLine(Pref_MAC_activateSyntax);
            swWriter.WriteLine("Pref_MAC_activateCompiler");
            swWriter.WriteLine(Pref_MAC_activateCompiler);
            swWriter.WriteLine("Pref_MAC_ArrayVarSize");
            swWriter.WriteLine(Pref_MAC_ArrayVarSize);

            // OpenGL
            swWriter.WriteLine("Pref_OGL_drawCoordAxis");
            swWriter.WriteLine(Pref_OGL_drawCoordAxis);
            swWriter.WriteLine("Pref_OGL_sizeFac");
            swWriter.WriteLine(Pref_OGL_sizeFac);

            // Movie / Quicktime
            swWriter.WriteLine("Pref_QTM_installed");
            swWriter.WriteLine(Pref_QTM_installed);
            swWriter.WriteLine("Pref_QTM_dispTime");
            swWriter.WriteLine(Pref_QTM_dispTime);
            swWriter.WriteLine("Pref_QTM_dispLogo");
            swWriter.WriteLine(Pref_QTM_dispLogo);
            swWriter.WriteLine("Pref_QTM_movieSizeIdx");
            swWriter.WriteLine(Pref_QTM_movieSizeIdx);
            swWriter.WriteLine("Pref_QTM_frameRateIdx");
            swWriter.WriteLine(Pref_QTM_frameRateIdx);

            // Quaternion
            swWriter.WriteLine("Pref_QUA_recoveryActivated");
            swWriter.WriteLine(Pref_QUA_recoveryActivated);
            swWriter.WriteLine("Pref_QUA_stopOnAlarm");
            swWriter.WriteLine(Pref_QUA_stopOnAlarm);
            swWriter.WriteLine("Pref_QUA_activateLog");
            swWriter.WriteLine(Pref_QUA_activateLog);
            swWriter.WriteLine("Pref_QUA_reduceDtOnAlarm");
            swWriter.WriteLine(Pref_QUA_reduceDtOnAlarm);
            swWriter.WriteLine("Pref_QUA_activateMsg");
            swWriter.WriteLine(Pref_QUA_activateMsg);
            swWriter.WriteLine("Pref_QUA_thresholdAlarm");
            swWriter.WriteLine(Pref_QUA_thresholdAlarm);
            swWriter.WriteLine("Pref_QUA_maxDevActual");
            swWriter.WriteLine(Pref_QUA_maxDevActual);
            swWriter.WriteLine("Pref_QUA_maxDevStart");
            swWriter.WriteLine(Pref_QUA_maxDevStart);
            swWriter.WriteLine("Pref_QUA_thresholdNormalize");
            swWriter.WriteLine(Pref_QUA_thresholdNormalize);

            // Closing flushes whatever is still buffered and releases the file, so the read path
            // can open it again.
            swWriter.Close();
            return true;
        }

        /// <summary>
        /// Copies the static preferences into the settings fields of Model, Model.modelParam and
        /// GRExampleHandlerTypeA. Some values are converted on the way: the timestep period is cast
        /// to long (2.9 becomes 2) and the macro array size to int. It changes no layout itself;
        /// the OK path follows it with executeNewPreferences. It always returns true.
        /// </summary>
        public static bool Preferences_DoSetGlobalVar()
        {
            // Pref_MouseWheelDirection        true:==wheel -> model  false:==wheel -> views
            Model.Pref_MouseWheelDirection = Pref_GEN_wheelDirection;

            // Pref_BeepActivated              [true==beep on / false==beep off]
            Model.Pref_BeepActivated = Pref_GEN_BeepActive;

            Model.Pref_suppressErrorMessages = Pref_GEN_supressMsg;

            // Three separate ifs, so the last true flag wins: mkgs and cmgs both true gives 2. If
            // no flag is true, Model.Pref_userUnitSystem keeps its previous value.
            if (Pref_GEN_mkgsUnit)
            {
                Model.Pref_userUnitSystem = 0;
            }
            if (Pref_GEN_cmgusUnit)
            {
                Model.Pref_userUnitSystem = 1;
            }
            if (Pref_GEN_cmgsUnit)
            {
                Model.Pref_userUnitSystem = 2;
            }

            // Pref_Autosave_testPeriod        [50000 (default)]
            Model.modelParam.Pref_Autosave_testPeriod = Pref_GEN_elapsedCycles;

            // Pref_AutoSaveActive             [true==on / false==off]
            Model.Pref_AutoSaveActive = Pref_GEN_periodSave;

            // Pref_Resolution_CalcMass        [1000 (default)]
            Model.modelParam.Pref_Resolution_CalcMass = Pref_GEN_calcResolution;

            // Pref_LayoutIndex                [1) [views] [tools]  2) [views [tools]]  3) [tools] [views]]
            Model.Pref_LayoutIndex = Pref_GEN_LayoutIdx;

            // path to resources
            Model.modelFileResources = Pref_FIL_Resources;
            // The trimmed folder strings are copied as they are; nothing checks or creates these
            // folders here.
            Model.modelFileLogfiles = Pref_FIL_Logfile;
            Model.modelFileImport = Pref_FIL_Import;
            Model.modelFileUndo = Pref_FIL_Undo;
            Model.modelFileRedo = Pref_FIL_Redo;

            // snap function                   [snap function active / snap function off]
            Model.modelParam.snapGrid = Pref_DRA_snapActive;

            // Pref_sonar_AutoContextInfo      [true==auto on / false = auto off]
            Model.Pref_sonar_AutoContextInfo = Pref_DRA_contextWnd;

            // Pref_sameZoomFactor             [true=all view windows = same zoom / false=individual zoom factor for each view]
            Model.Pref_sameZoomFactor = Pref_DRA_sameZoomFac;

            // Pref_FillGapsBetweenCylinders
            Model.Pref_FillGapsBetweenCylinders = Pref_DRA_fillGaps;

            // Pref_Assembly_SnapOnDistance    [6 (default)]
            Model.modelParam.Pref_Assembly_SnapOnDistance = Pref_DRA_snapDist;

            // Pref_Drawing_SnapOnDistance     [1.0 (default)]
            Model.Pref_Drawing_SnapOnDistance = (double)Pref_DRA_snapDist_mm;

            // Pref_Drawing_SnapOnGrad
            Model.Pref_Drawing_SnapOnGrad = (double)Pref_DRA_snapDist_grad;

            // Pref_LinkDampingActivated       [true==damping on / false==damping off]
            Model.Pref_LinkDampingActivated = Pref_LIN_dampActive;

            // Pref_displayLinksInViews
            Model.Pref_displayLinksInViews = Pref_LIN_dispLinks;

            // Pref_stdLinkConstNormal         [0.01 (default)]
            Model.Pref_stdLinkConstNormal = Pref_LIN_cL;

            // Pref_stdLinkConstBending        [0.01 (default)]
            Model.Pref_stdLinkConstBending = Pref_LIN_cB;

            // Pref_stdLinkConstTorsion        [0.01 (default)]
            Model.Pref_stdLinkConstTorsion = Pref_LIN_cT;

            // Pref_cD_Link_Normal             [0.1 (default)]
            Model.Pref_cD_Link_Normal = Pref_LIN_dampL;

            // Pref_cD_Link_Bending            [1.0 (default)]
            Model.Pref_cD_Link_Bending = Pref_LIN_dampB;

            // Pref_cD_Link_Torsion            [1.0 (default)]
            Model.Pref_cD_Link_Torsion = Pref_LIN_dampT;

            // Pref_overwriteLinkConstNormal   [1.0 (default)]
            Model.Pref_overwriteLinkConstNormal = Pref_LIN_cL_ow;

            // Pref_overwriteLinkConstBending  [1.0 (default)]
            Model.Pref_overwriteLinkConstBending = Pref_LIN_cB_ow;

            // Pref_overwriteLinkConstTorsion  [1.0 (default)]
            Model.Pref_overwriteLinkConstTorsion = Pref_LIN_cT_ow;

            // Pref_interactionCalc                [true==interaction on / false==interaction off]
            Model.Pref_interactionCalc = Pref_INT_mainSwitch;

            // Pref_iActDepthLimit_Active              [true==on / false==off]
            Model.modelParam.Pref_iActDepthLimit_Active = Pref_INT_interceptActive;

            // Pref_iActDepthLimit_Msg                 [true==on / false==off (default)]
            Model.modelParam.Pref_iActDepthLimit_Msg = Pref_INT_interceptMsg;

            // Pref_iActDepthLimit_Active_Cuboid       [true==on / false==off]
            Model.Pref_iActDepthLimit_Active_Cuboid = Pref_INT_interceptCuboids;

            // Pref_iActDepthLimit_Active_Grid         [true==on / false==off]
            Model.Pref_iActDepthLimit_Active_Grid = Pref_INT_interceptGrids;

            // Pref_removeObsoleteiActRules            [true==on / false==off (default)]
            Model.Pref_removeObsoleteiActRules = Pref_INT_removeObsoleteRules;

            // Pref_CYL_CYL_exitAfter_TEST_04      [true==on / false==off]
            Model.Pref_CYL_CYL_exitAfter_TEST_04 = Pref_INT_exitEarly_CYL_CYL;

            // Pref_iActAccurateCalc           [true==on / false==off]
            Model.Pref_iActAccurateCalc = Pref_INT_accurateCalc;

            // Pref_Interaction_testPeriod     [10 (default)]
            Model.modelParam.Pref_Interaction_testPeriod = Pref_INT_recalcPeriod;

            // Pref_iActDepthLimit_Value
            Model.modelParam.Pref_iActDepthLimit_Value = Pref_INT_interceptDepth;

            // Pref_iActDepthLimit_Value_Cuboid
            Model.Pref_iActDepthLimit_Value_Cuboid = Pref_INT_interceptDepthCuboids;

            // Pref_iActDepthLimit_Value_Grid
            Model.Pref_iActDepthLimit_Value_Grid = Pref_INT_interceptDepthGrids;

            // Pref_iActRangeFactor            [1.1 (default)]
            Model.Pref_iActRangeFactor = Pref_INT_rangeFac;

            // Pref_autoTimestepActive         [true==on / false==off]
            Model.Pref_autoTimestepActive = Pref_SIM_auto_dt_active;

            // Pref_maxTimestepActive          [true==on / false==off]
            Model.Pref_maxTimestepActive = Pref_SIM_max_dt_active;

            // Pref_Timestep_testPeriod        [cycles]
            Model.modelParam.Pref_Timestep_testPeriod = (long)Pref_SIM_calcPeriod_dt;

            // Pref_dtMaxUser                  [0.000001 - 1.0]
            Model.modelParam.Pref_dtMaxUser = Pref_SIM_max_dt_value;

            // Pref_stdAspectRatio
            Model.Pref_stdAspectRatio = Pref_CON_aspectRatio;

            // Pref_minDimParticle
            Model.Pref_minDimParticle = Pref_CON_minDimParticles;

            // Pref_autoGroupToleranceActive   [on / off]
            Model.Pref_autoGroupToleranceActive = Pref_TOL_autoCorrActive;

            // Passes the stored value, which is one tenth of what the dialog shows.
            Model.Pref_groupToleranceValue = Pref_TOL_groupTolerance;

            Model.Pref_viscosityCalibrationFactor = Pref_TOL_viscosityCalibFac;

            Model.Pref_MacroSyntaxAnalysis_active = Pref_MAC_activateSyntax;

            Model.Pref_CompilerActivated = Pref_MAC_activateCompiler;

            // Casts the double to int, truncating: 11.7 becomes 11.
            Model.Pref_macroVarValueArraySize = (int)Pref_MAC_ArrayVarSize;

            // The only setting that goes to GRExampleHandlerTypeA rather than Model.
            GRExampleHandlerTypeA.Pref_openGL_drawAxisOfCoord = Pref_OGL_drawCoordAxis;

            Model.Pref_openGL_sizeFactor = Pref_OGL_sizeFac;

            Model.Pref_QT_installed = Pref_QTM_installed;
            Model.Pref_QT_displayCycleTime = Pref_QTM_dispTime;
            Model.Pref_QT_displayLogo = Pref_QTM_dispLogo;
            // Movie size and frame rate go over as combo indices (0 to 2 and 0 to 3), not as pixel
            // sizes or frames per second.
            Model.Pref_QTmovieSizeIndex = Pref_QTM_movieSizeIdx;
            Model.Pref_QTmovieTimeBase = Pref_QTM_frameRateIdx;

            Model.Pref_QuaternionEmergencyStop = Pref_QUA_stopOnAlarm;
            Model.Pref_Logfile_Quaternion_active = Pref_QUA_activateLog;
            // The reduce-timestep-on-alarm flag goes to
            // Model.Pref_Logfile_Quaternion_dtReductionFac.
            Model.Pref_Logfile_Quaternion_dtReductionFac = Pref_QUA_reduceDtOnAlarm;
            Model.Pref_QuaternionMsgActive = Pref_QUA_activateMsg;
            Model.Pref_QuaternionOverflowFactor = Pref_QUA_thresholdAlarm;
            // The current and since-start deviation values feed Model's max and peak deviation
            // fields.
            Model.Pref_maxQdeviation_value = Pref_QUA_maxDevActual;
            Model.Pref_peakQdeviation_value = Pref_QUA_maxDevStart;
            Model.Pref_QuaternionTolerance = Pref_QUA_thresholdNormalize;

            return true;
        }

        /// <summary>
        /// Writes the current static values to the file without applying them to Model.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            Preferences_DoSave();
        }

        /// <summary>
        /// Rereads the file, which also applies the values to Model, then shows them in the
        /// controls.
        /// </summary>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            Preferences_DoRead();
            setupData();
        }

        /// <summary>
        /// Confirms the dialog: save, apply, rebuild the layout if needed, and close.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // answer starts as Yes, which selects the save, apply and close branch below.
            DialogResult answer = DialogResult.Yes;
            if (answer == DialogResult.Cancel) { return; }
            if (answer == DialogResult.Yes)
            {
                // The save writes the file from the static fields first, then the same fields go
                // to Model, so the file and Model hold the same values.
                Preferences_DoSave();
                Preferences_DoSetGlobalVar();
                // Must follow Preferences_DoSetGlobalVar, because it reads the layout index from
                // Model rather than from the static field.
                executeNewPreferences();
                this.Close();
            }
            else if (answer == DialogResult.No)
            {
                Preferences_DoSave();
                this.Close();
            }
        }

        /// <summary>
        /// Carries out the one preference here that needs an action rather than a value: the screen
        /// layout. It rebuilds only when a layout radio raised its handler during this dialog. An
        /// index outside 1 to 3 does nothing.
        /// </summary>
        private void executeNewPreferences()
        {
            if (GEN_LayoutIdxChanged)
            {
                switch (Model.Pref_LayoutIndex)
                {
                    case 1: Model.setup_StandardLayout_1(); break;
                    case 2: Model.setup_StandardLayout_2(); break;
                    case 3: Model.setup_StandardLayout_3(); break;
                }
            }
        }

        /// <summary>
        /// Edits were written straight into the static fields, so rereading the file is what
        /// discards them, and the reread values are applied to Model too. If the file has
        /// disappeared, the read writes and applies the defaults instead.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Preferences_DoRead();
            this.Close();
        }

        private void radio_GEN_wheelFrame_Click(object sender, EventArgs e)
        {
            // A click checks the frame radio, so the direction becomes false, meaning the wheel
            // moves the window frame.
            Pref_GEN_wheelDirection = !radio_GEN_wheelFrame.Checked;
        }

        private void radio_GEN_wheelModel_Click(object sender, EventArgs e)
        {
            // A click checks the model radio, so the direction becomes true.
            Pref_GEN_wheelDirection = radio_GEN_wheelModel.Checked;
        }

        private void checkBox_GEN_accusticWarning_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_BeepActive = checkBox_GEN_accusticWarning.Checked;
        }

        private void checkBox_GEN_supressMsg_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_supressMsg = checkBox_GEN_supressMsg.Checked;
        }

        /// <summary>
        /// Each unit handler sets all three flags from its own button alone. It runs when its
        /// button is checked and also when it is cleared, so the flags end up as the last handler
        /// to run wrote them.
        /// </summary>
        private void radio_GEN_mkgs_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_mkgsUnit = radio_GEN_mkgs.Checked;
            Pref_GEN_cmgusUnit = !radio_GEN_mkgs.Checked;
            Pref_GEN_cmgsUnit = !radio_GEN_mkgs.Checked;
        }

        private void radio_GEN_cmgus_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_mkgsUnit = !radio_GEN_cmgus.Checked;
            Pref_GEN_cmgusUnit = radio_GEN_cmgus.Checked;
            Pref_GEN_cmgsUnit = !radio_GEN_cmgus.Checked;
        }

        private void radio_GEN_cmgs_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_mkgsUnit = !radio_GEN_cmgs.Checked;
            Pref_GEN_cmgusUnit = !radio_GEN_cmgs.Checked;
            Pref_GEN_cmgsUnit = radio_GEN_cmgs.Checked;
        }

        private void checkBox_GEN_periodSave_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_periodSave = checkBox_GEN_periodSave.Checked;
        }

        /// <summary>
        /// Text that does not parse as an int leaves the stored value unchanged. A parsed value
        /// below 5000 is raised to 5000, so typing 1200 stores 5000. The text box keeps what was
        /// typed until setupData runs again.
        /// </summary>
        private void fld_GEN_elapsedCycles_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_GEN_elapsedCycles.Text, out iRes))
            {
                if (iRes < 5000)
                {
                    iRes = 5000;
                }
                Pref_GEN_elapsedCycles = iRes;
            }
        }

        /// <summary>
        /// Same pattern with a floor of 100: typing 50 stores 100, and unparseable text stores
        /// nothing.
        /// </summary>
        private void fld_GEN_resolution_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_GEN_resolution.Text, out iRes))
            {
                if (iRes < 100)
                {
                    iRes = 100;
                }
                Pref_GEN_calcResolution = iRes;
            }
        }

        /// <summary>
        /// Sets the index without reading Checked, so it also runs when this button is cleared by
        /// another being checked. Every call marks the layout as changed for executeNewPreferences.
        /// </summary>
        private void radio_GEN_Layout_1_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_LayoutIdx = 1;
            GEN_LayoutIdxChanged = true;
        }

        private void radio_GEN_Layout_2_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_LayoutIdx = 2;
            GEN_LayoutIdxChanged = true;
        }

        private void radio_GEN_Layout_3_CheckedChanged(object sender, EventArgs e)
        {
            Pref_GEN_LayoutIdx = 3;
            GEN_LayoutIdxChanged = true;
        }

        /// <summary>
        /// Stores the trimmed text as typed; an empty box stores an empty path.
        /// </summary>
        private void fld_FIL_sonarRes_Leave(object sender, EventArgs e)
        {
            Pref_FIL_Resources = fld_FIL_sonarRes.Text.Trim();
        }

        private void fld_FIL_Logfile_Leave(object sender, EventArgs e)
        {
            Pref_FIL_Logfile = fld_FIL_Logfile.Text.Trim();
        }

        private void fld_FIL_Import_Leave(object sender, EventArgs e)
        {
            Pref_FIL_Import = fld_FIL_Import.Text.Trim();
        }

        private void fld_FIL_Undo_Leave(object sender, EventArgs e)
        {
            Pref_FIL_Undo = fld_FIL_Undo.Text.Trim();
        }

        private void fld_FIL_Redo_Leave(object sender, EventArgs e)
        {
            Pref_FIL_Redo = fld_FIL_Redo.Text.Trim();
        }

        private void checkBox_FIL_LogfileActivated_CheckedChanged(object sender, EventArgs e)
        {
            Pref_FIL_LogfileEvt = checkBox_FIL_LogfileActivated.Checked;
        }

        private void checkBox_DRA_snapActive_CheckedChanged(object sender, EventArgs e)
        {
            Pref_DRA_snapActive = checkBox_DRA_snapActive.Checked;
        }

        private void checkBox_DRA_contextInfoActive_CheckedChanged(object sender, EventArgs e)
        {
            Pref_DRA_contextWnd = checkBox_DRA_contextInfoActive.Checked;
        }

        private void checkBox_DRA_wndSameZoom_CheckedChanged(object sender, EventArgs e)
        {
            Pref_DRA_sameZoomFac = checkBox_DRA_wndSameZoom.Checked;
        }

        private void checkBox_DRA_fillGaps_CheckedChanged(object sender, EventArgs e)
        {
            Pref_DRA_fillGaps = checkBox_DRA_fillGaps.Checked;
        }

        /// <summary>
        /// int.TryParse rejects decimals such as 6.5, which keeps the old value.
        /// </summary>
        private void fld_DRA_snapDist_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_DRA_snapDist.Text, out iRes))
            {
                Pref_DRA_snapDist = iRes;
            }
            // Runs whether or not the parse worked: 0 or -4 becomes 1.
            if (Pref_DRA_snapDist <= 0) { Pref_DRA_snapDist = 1; }
        }

        private void fld_DRA_snapDist_mm_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_DRA_snapDist_mm.Text, out dRes))
            {
                Pref_DRA_snapDist_mm = dRes;
            }
            // Any entry at or below 0.001, including 0 and negatives, is stored as 0.001.
            if (Pref_DRA_snapDist_mm <= 0.001) { Pref_DRA_snapDist_mm = 0.001; }
        }

        private void fld_DRA_snapDist_grad_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_DRA_snapDist_grad.Text, out dRes))
            {
                Pref_DRA_snapDist_grad = dRes;
            }
            // Any entry at or below 0.01 is stored as 0.01.
            if (Pref_DRA_snapDist_grad <= 0.01) { Pref_DRA_snapDist_grad = 0.01; }
        }

        /// <summary>
        /// Entries below 0.000001, negatives included, are stored as 0.000001. Unparseable text
        /// keeps the old value.
        /// </summary>
        private void fld_LIN_stdNormal_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdNormal.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_cL = dRes;
            }
        }

        /// <summary>
        /// The bending and torsion constants get a floor of 1e-12, six orders of magnitude below
        /// the normal-link floor.
        /// </summary>
        private void fld_LIN_stdBending_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdBending.Text, out dRes))
            {
                if (dRes < 0.000000000001)
                {
                    dRes = 0.000000000001;
                }
                Pref_LIN_cB = dRes;
            }
        }

        private void fld_LIN_stdTorsion_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdTorsion.Text, out dRes))
            {
                if (dRes < 0.000000000001)
                {
                    dRes = 0.000000000001;
                }
                Pref_LIN_cT = dRes;
            }
        }

        private void fld_LIN_stdDampNormal_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdDampNormal.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_dampL = dRes;
            }
        }

        private void fld_LIN_stdDampBending_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdDampBending.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_dampB = dRes;
            }
        }

        private void fld_LIN_stdDampTorsion_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_stdDampTorsion.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_dampT = dRes;
            }
        }

        private void fld_LIN_overwriteDampNormal_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_overwriteDampNormal.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_cL_ow = dRes;
            }
        }

        private void fld_LIN_overwriteDampBending_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_overwriteDampBending.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_cB_ow = dRes;
            }
        }

        private void fld_LIN_overwriteDampTorsion_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_LIN_overwriteDampTorsion.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_LIN_cT_ow = dRes;
            }
        }

        private void checkBox_LIN_DampActivated_CheckedChanged(object sender, EventArgs e)
        {
            Pref_LIN_dampActive = checkBox_LIN_DampActivated.Checked;
        }

        private void checkBox_LIN_displayLinks_CheckedChanged(object sender, EventArgs e)
        {
            Pref_LIN_dispLinks = checkBox_LIN_displayLinks.Checked;
        }

        private void checkBox_INT_mainSwitch_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_mainSwitch = checkBox_INT_mainSwitch.Checked;
        }

        private void checkBox_INT_interceptActive_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_interceptActive = checkBox_INT_interceptActive.Checked;
        }

        private void checkBox_INT_interceptMsg_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_interceptMsg = checkBox_INT_interceptMsg.Checked;
        }

        private void checkBox_INT_interceptCuboids_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_interceptCuboids = checkBox_INT_interceptCuboids.Checked;
        }

        private void checkBox_INT_interceptGrids_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_interceptGrids = checkBox_INT_interceptGrids.Checked;
        }

        private void checkBox_INT_removeObsoleteRules_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_removeObsoleteRules = checkBox_INT_removeObsoleteRules.Checked;
        }

        private void checkBox_INT_earlyBreakCYL_CYL_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_exitEarly_CYL_CYL = checkBox_INT_earlyBreakCYL_CYL.Checked;
        }

        private void checkBox_INT_accurateCalc_CheckedChanged(object sender, EventArgs e)
        {
            Pref_INT_accurateCalc = checkBox_INT_accurateCalc.Checked;
        }

        /// <summary>
        /// An entry of 0 or less is stored as 1 cycle.
        /// </summary>
        private void fld_INT_recalcPeriod_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(fld_INT_recalcPeriod.Text, out iRes))
            {
                if (iRes < 1)
                {
                    iRes = 1;
                }
                Pref_INT_recalcPeriod = iRes;
            }
        }

        /// <summary>
        /// Interception depths, including the cuboid and grid fields below, are floored at 0.0001.
        /// </summary>
        private void fld_INT_interceptValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_INT_interceptValue.Text, out dRes))
            {
                if (dRes < 0.0001)
                {
                    dRes = 0.0001;
                }
                Pref_INT_interceptDepth = dRes;
            }
        }

        private void fld_INT_interceptCuboidsValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_INT_interceptCuboidsValue.Text, out dRes))
            {
                if (dRes < 0.0001)
                {
                    dRes = 0.0001;
                }
                Pref_INT_interceptDepthCuboids = dRes;
            }
        }

        private void fld_INT_interceptGridsValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_INT_interceptGridsValue.Text, out dRes))
            {
                if (dRes < 0.0001)
                {
                    dRes = 0.0001;
                }
                Pref_INT_interceptDepthGrids = dRes;
            }
        }

        /// <summary>
        /// Entries below 1.04 are stored as 1.04: typing 1.0 stores 1.04.
        /// </summary>
        private void fld_INT_calcRangeFac_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_INT_calcRangeFac.Text, out dRes))
            {
                if (dRes < 1.04)
                {
                    dRes = 1.04;
                }
                Pref_INT_rangeFac = dRes;
            }
        }

        private void checkBox_SIM_dtAutoCalc_CheckedChanged(object sender, EventArgs e)
        {
            Pref_SIM_auto_dt_active = checkBox_SIM_dtAutoCalc.Checked;
        }

        private void checkBox_SIM_dtMaxActive_CheckedChanged(object sender, EventArgs e)
        {
            Pref_SIM_max_dt_active = checkBox_SIM_dtMaxActive.Checked;
        }

        /// <summary>
        /// Fractions are accepted here and floored at 1.0. Preferences_DoSetGlobalVar truncates to
        /// long later, so 2.5 runs as 2 cycles.
        /// </summary>
        private void fld_SIM_dtCalcPeriod_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_SIM_dtCalcPeriod.Text, out dRes))
            {
                if (dRes < 1.0)
                {
                    dRes = 1.0;
                }
                Pref_SIM_calcPeriod_dt = dRes;
            }
        }

        /// <summary>
        /// Entries below 0.000001 are stored as 0.000001.
        /// </summary>
        private void fld_SIM_dtMaxValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_SIM_dtMaxValue.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_SIM_max_dt_value = dRes;
            }
        }

        /// <summary>
        /// Any parsed double is stored, with no bounds.
        /// </summary>
        private void fld_CON_aspectRatio_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_CON_aspectRatio.Text, out dRes))
            {
                Pref_CON_aspectRatio = dRes;
            }
        }

        private void fld_CON_minSizeParticles_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_CON_minSizeParticles.Text, out dRes))
            {
                Pref_CON_minDimParticles = dRes;
            }
        }

        /// <summary>
        /// The typed value is floored at 0.000001 and then divided by ten before it is stored.
        /// Typing 0.00005 stores 0.000005, and typing 0 stores 0.0000001.
        /// </summary>
        private void fld_TOL_groupTolerance_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_TOL_groupTolerance.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_TOL_groupTolerance = 0.1 * dRes;
            }
        }

        private void fld_TOL_vicosityCalibFac_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_TOL_vicosityCalibFac.Text, out dRes))
            {
                Pref_TOL_viscosityCalibFac = dRes;
            }
        }

        private void checkBox_TOL_autoCorr_CheckedChanged(object sender, EventArgs e)
        {
            Pref_TOL_autoCorrActive = checkBox_TOL_autoCorr.Checked;
        }

        private void checkBox_MAC_syntax_CheckedChanged(object sender, EventArgs e)
        {
            Pref_MAC_activateSyntax = checkBox_MAC_syntax.Checked;
        }

        private void checkBox_MAC_compiler_CheckedChanged(object sender, EventArgs e)
        {
            Pref_MAC_activateCompiler = checkBox_MAC_compiler.Checked;
        }

        /// <summary>
        /// Any double is accepted here, fractions and negatives included. Truncation to int happens
        /// only in the file read and the apply step.
        /// </summary>
        private void fld_MAC_arraySizeCompVar_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_MAC_arraySizeCompVar.Text, out dRes))
            {
                Pref_MAC_ArrayVarSize = dRes;
            }
        }

        private void fld_OGL_drawSizeFac_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_OGL_drawSizeFac.Text, out dRes))
            {
                Pref_OGL_sizeFac = dRes;
            }
        }

        private void checkBox_OGL_drawCoordAxis_CheckedChanged(object sender, EventArgs e)
        {
            Pref_OGL_drawCoordAxis = checkBox_OGL_drawCoordAxis.Checked;
        }

        private void checkBox_QT_installed_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QTM_installed = checkBox_QT_installed.Checked;
        }

        private void checkBox_QT_dispTime_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QTM_dispTime = checkBox_QT_dispTime.Checked;
        }

        private void checkBox_QT_dispLogo_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QTM_dispLogo = checkBox_QT_dispLogo.Checked;
        }

        /// <summary>
        /// Stores the combo index as it is; it is -1 when nothing is selected.
        /// </summary>
        private void cbo_QT_movieSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pref_QTM_movieSizeIdx = cbo_QT_movieSize.SelectedIndex;
        }

        /// <summary>
        /// Stores the frame-rate combo index, which Preferences_DoSetGlobalVar passes on as the
        /// movie time base.
        /// </summary>
        private void cbo_QT_fps_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pref_QTM_frameRateIdx = cbo_QT_fps.SelectedIndex;
        }

        private void checkBox_QUA_recovery_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QUA_recoveryActivated = checkBox_QUA_recovery.Checked;
        }

        private void checkBox_QUA_stopOnAlarm_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QUA_stopOnAlarm = checkBox_QUA_stopOnAlarm.Checked;
        }

        private void checkBox_QUA_LogActivated_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QUA_activateLog = checkBox_QUA_LogActivated.Checked;
        }

        private void checkBox_QUA_dtReduce_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QUA_reduceDtOnAlarm = checkBox_QUA_dtReduce.Checked;
        }

        private void checkBox_QUA_msg_CheckedChanged(object sender, EventArgs e)
        {
            Pref_QUA_activateMsg = checkBox_QUA_msg.Checked;
        }

        /// <summary>
        /// Negative entries become 0.0; everything else is stored as typed.
        /// </summary>
        private void fld_QUA_threshold_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_QUA_threshold.Text, out dRes))
            {
                if (dRes < 0.0)
                {
                    dRes = 0.0;
                }
                Pref_QUA_thresholdAlarm = dRes;
            }
        }

        /// <summary>
        /// The current and peak deviation fields are disabled in the designer and take any parsed
        /// double when enabled.
        /// </summary>
        private void fld_QUA_actualValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_QUA_actualValue.Text, out dRes))
            {
                Pref_QUA_maxDevActual = dRes;
            }
        }

        private void fld_QUA_maxValue_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_QUA_maxValue.Text, out dRes))
            {
                Pref_QUA_maxDevStart = dRes;
            }
        }

        /// <summary>
        /// Entries below 0.000001 are stored as 0.000001.
        /// </summary>
        private void fld_QUA_normalization_Leave(object sender, EventArgs e)
        {
            if (double.TryParse(fld_QUA_normalization.Text, out dRes))
            {
                if (dRes < 0.000001)
                {
                    dRes = 0.000001;
                }
                Pref_QUA_thresholdNormalize = dRes;
            }
        }

        /// <summary>
        /// Has no body, so the panel paints with its default behaviour.
        /// </summary>
        private void panel_Movie_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// When disposing, releases the designer component container if one exists, then lets the
        /// base Form dispose its controls.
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
        /// Creates all controls and lays out twelve same-sized panels stacked at one position (159,
        /// 63) beside the category list. It wires each control to its handler: check boxes and
        /// combos through change events, text boxes through Leave so a value is taken only when
        /// focus leaves the field, and the wheel radios through Click. The form is a fixed,
        /// centred, top-most dialog with no control box, leaving OK and Cancel as its closing
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPreferences));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel_General = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_GEN_Layout_1 = new System.Windows.Forms.RadioButton();
            this.radio_GEN_Layout_3 = new System.Windows.Forms.RadioButton();
            this.radio_GEN_Layout_2 = new System.Windows.Forms.RadioButton();
            this.label85 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio_GEN_cmgs = new System.Windows.Forms.RadioButton();
            this.radio_GEN_cmgus = new System.Windows.Forms.RadioButton();
            this.radio_GEN_mkgs = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fld_GEN_resolution = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_GEN_elapsedCycles = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_GEN_periodSave = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_GEN_supressMsg = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_GEN_accusticWarning = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radio_GEN_wheelFrame = new System.Windows.Forms.RadioButton();
            this.radio_GEN_wheelModel = new System.Windows.Forms.RadioButton();
            this.panel_Files = new System.Windows.Forms.Panel();
            this.label86 = new System.Windows.Forms.Label();
            this.checkBox_FIL_LogfileActivated = new System.Windows.Forms.CheckBox();
            this.fld_FIL_Redo = new System.Windows.Forms.TextBox();
            this.fld_FIL_Undo = new System.Windows.Forms.TextBox();
            this.fld_FIL_Import = new System.Windows.Forms.TextBox();
            this.fld_FIL_Logfile = new System.Windows.Forms.TextBox();
            this.fld_FIL_sonarRes = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel_Drawing = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.fld_DRA_snapDist_grad = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.fld_DRA_snapDist_mm = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.checkBox_DRA_fillGaps = new System.Windows.Forms.CheckBox();
            this.checkBox_DRA_wndSameZoom = new System.Windows.Forms.CheckBox();
            this.checkBox_DRA_contextInfoActive = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.fld_DRA_snapDist = new System.Windows.Forms.TextBox();
            this.checkBox_DRA_snapActive = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel_Links = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.fld_LIN_overwriteDampTorsion = new System.Windows.Forms.TextBox();
            this.fld_LIN_overwriteDampBending = new System.Windows.Forms.TextBox();
            this.fld_LIN_overwriteDampNormal = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdDampTorsion = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdDampBending = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdDampNormal = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdTorsion = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdBending = new System.Windows.Forms.TextBox();
            this.fld_LIN_stdNormal = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.checkBox_LIN_DampActivated = new System.Windows.Forms.CheckBox();
            this.checkBox_LIN_displayLinks = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel_Interaction = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.checkBox_INT_accurateCalc = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.checkBox_INT_mainSwitch = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.fld_INT_calcRangeFac = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.checkBox_INT_earlyBreakCYL_CYL = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.checkBox_INT_removeObsoleteRules = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.fld_INT_interceptGridsValue = new System.Windows.Forms.TextBox();
            this.checkBox_INT_interceptGrids = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.fld_INT_interceptCuboidsValue = new System.Windows.Forms.TextBox();
            this.checkBox_INT_interceptCuboids = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBox_INT_interceptMsg = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.fld_INT_interceptValue = new System.Windows.Forms.TextBox();
            this.fld_INT_recalcPeriod = new System.Windows.Forms.TextBox();
            this.checkBox_INT_interceptActive = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panel_Simulation = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.checkBox_SIM_dtAutoCalc = new System.Windows.Forms.CheckBox();
            this.label44 = new System.Windows.Forms.Label();
            this.fld_SIM_dtMaxValue = new System.Windows.Forms.TextBox();
            this.fld_SIM_dtCalcPeriod = new System.Windows.Forms.TextBox();
            this.checkBox_SIM_dtMaxActive = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.abc = new System.Windows.Forms.Label();
            this.panel_Construction = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.fld_CON_minSizeParticles = new System.Windows.Forms.TextBox();
            this.fld_CON_aspectRatio = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.panel_Constants = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.fld_TOL_vicosityCalibFac = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.checkBox_TOL_autoCorr = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.fld_TOL_groupTolerance = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.panel_Macro = new System.Windows.Forms.Panel();
            this.checkBox_MAC_syntax = new System.Windows.Forms.CheckBox();
            this.fld_MAC_arraySizeCompVar = new System.Windows.Forms.TextBox();
            this.checkBox_MAC_compiler = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.panel_openGL = new System.Windows.Forms.Panel();
            this.checkBox_OGL_drawCoordAxis = new System.Windows.Forms.CheckBox();
            this.fld_OGL_drawSizeFac = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panel_Movie = new System.Windows.Forms.Panel();
            this.checkBox_QT_dispLogo = new System.Windows.Forms.CheckBox();
            this.checkBox_QT_dispTime = new System.Windows.Forms.CheckBox();
            this.cbo_QT_fps = new System.Windows.Forms.ComboBox();
            this.cbo_QT_movieSize = new System.Windows.Forms.ComboBox();
            this.checkBox_QT_installed = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panel_Quaternion = new System.Windows.Forms.Panel();
            this.checkBox_QUA_msg = new System.Windows.Forms.CheckBox();
            this.fld_QUA_normalization = new System.Windows.Forms.TextBox();
            this.fld_QUA_maxValue = new System.Windows.Forms.TextBox();
            this.fld_QUA_actualValue = new System.Windows.Forms.TextBox();
            this.fld_QUA_threshold = new System.Windows.Forms.TextBox();
            this.checkBox_QUA_dtReduce = new System.Windows.Forms.CheckBox();
            this.checkBox_QUA_LogActivated = new System.Windows.Forms.CheckBox();
            this.checkBox_QUA_stopOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBox_QUA_recovery = new System.Windows.Forms.CheckBox();
            this.label71 = new System.Windows.Forms.Label();
            this.fld_QUA_normalize = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Defaults = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.panel_General.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_Files.SuspendLayout();
            this.panel_Drawing.SuspendLayout();
            this.panel_Links.SuspendLayout();
            this.panel_Interaction.SuspendLayout();
            this.panel_Simulation.SuspendLayout();
            this.panel_Construction.SuspendLayout();
            this.panel_Constants.SuspendLayout();
            this.panel_Macro.SuspendLayout();
            this.panel_openGL.SuspendLayout();
            this.panel_Movie.SuspendLayout();
            this.panel_Quaternion.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "General",
            "Files",
            "Drawing",
            "Links",
            "Interaction",
            "Simulation",
            "Construction",
            "Constants, Tolerances",
            "Macro",
            "openGL",
            "Movie, Quicktime",
            "Quaternions",
            "-----------------------------------------",
            "Module Chain",
            "Module Cable",
            "Module Particles",
            "Module Yarn"});
            this.listBox1.Location = new System.Drawing.Point(16, 63);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(132, 472);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel_General
            // 
            this.panel_General.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_General.Controls.Add(this.groupBox2);
            this.panel_General.Controls.Add(this.label85);
            this.panel_General.Controls.Add(this.groupBox1);
            this.panel_General.Controls.Add(this.label10);
            this.panel_General.Controls.Add(this.label9);
            this.panel_General.Controls.Add(this.label8);
            this.panel_General.Controls.Add(this.fld_GEN_resolution);
            this.panel_General.Controls.Add(this.label7);
            this.panel_General.Controls.Add(this.fld_GEN_elapsedCycles);
            this.panel_General.Controls.Add(this.label6);
            this.panel_General.Controls.Add(this.checkBox_GEN_periodSave);
            this.panel_General.Controls.Add(this.label5);
            this.panel_General.Controls.Add(this.label4);
            this.panel_General.Controls.Add(this.checkBox_GEN_supressMsg);
            this.panel_General.Controls.Add(this.label3);
            this.panel_General.Controls.Add(this.checkBox_GEN_accusticWarning);
            this.panel_General.Controls.Add(this.label2);
            this.panel_General.Controls.Add(this.label1);
            this.panel_General.Controls.Add(this.radio_GEN_wheelFrame);
            this.panel_General.Controls.Add(this.radio_GEN_wheelModel);
            this.panel_General.Location = new System.Drawing.Point(159, 63);
            this.panel_General.Name = "panel_General";
            this.panel_General.Size = new System.Drawing.Size(498, 471);
            this.panel_General.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_GEN_Layout_1);
            this.groupBox2.Controls.Add(this.radio_GEN_Layout_3);
            this.groupBox2.Controls.Add(this.radio_GEN_Layout_2);
            this.groupBox2.Location = new System.Drawing.Point(242, 206);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 57);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            // 
            // radio_GEN_Layout_1
            // 
            this.radio_GEN_Layout_1.AutoSize = true;
            this.radio_GEN_Layout_1.Location = new System.Drawing.Point(7, 11);
            this.radio_GEN_Layout_1.Name = "radio_GEN_Layout_1";
            this.radio_GEN_Layout_1.Size = new System.Drawing.Size(89, 17);
            this.radio_GEN_Layout_1.TabIndex = 22;
            this.radio_GEN_Layout_1.TabStop = true;
            this.radio_GEN_Layout_1.Text = "[views] [tools]";
            this.radio_GEN_Layout_1.UseVisualStyleBackColor = true;
            this.radio_GEN_Layout_1.CheckedChanged += new System.EventHandler(this.radio_GEN_Layout_1_CheckedChanged);
            // 
            // radio_GEN_Layout_3
            // 
            this.radio_GEN_Layout_3.AutoSize = true;
            this.radio_GEN_Layout_3.Location = new System.Drawing.Point(7, 32);
            this.radio_GEN_Layout_3.Name = "radio_GEN_Layout_3";
            this.radio_GEN_Layout_3.Size = new System.Drawing.Size(89, 17);
            this.radio_GEN_Layout_3.TabIndex = 24;
            this.radio_GEN_Layout_3.TabStop = true;
            this.radio_GEN_Layout_3.Text = "[tools] [views]";
            this.radio_GEN_Layout_3.UseVisualStyleBackColor = true;
            this.radio_GEN_Layout_3.CheckedChanged += new System.EventHandler(this.radio_GEN_Layout_3_CheckedChanged);
            // 
            // radio_GEN_Layout_2
            // 
            this.radio_GEN_Layout_2.AutoSize = true;
            this.radio_GEN_Layout_2.Location = new System.Drawing.Point(102, 11);
            this.radio_GEN_Layout_2.Name = "radio_GEN_Layout_2";
            this.radio_GEN_Layout_2.Size = new System.Drawing.Size(89, 17);
            this.radio_GEN_Layout_2.TabIndex = 23;
            this.radio_GEN_Layout_2.TabStop = true;
            this.radio_GEN_Layout_2.Text = "[views [tools]]";
            this.radio_GEN_Layout_2.UseVisualStyleBackColor = true;
            this.radio_GEN_Layout_2.CheckedChanged += new System.EventHandler(this.radio_GEN_Layout_2_CheckedChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(12, 219);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(205, 13);
            this.label85.TabIndex = 21;
            this.label85.Text = "standard screen layout for views and tools";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox1.Controls.Add(this.radio_GEN_cmgs);
            this.groupBox1.Controls.Add(this.radio_GEN_cmgus);
            this.groupBox1.Controls.Add(this.radio_GEN_mkgs);
            this.groupBox1.Location = new System.Drawing.Point(241, 168);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 32);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // radio_GEN_cmgs
            // 
            this.radio_GEN_cmgs.AutoSize = true;
            this.radio_GEN_cmgs.Location = new System.Drawing.Point(151, 10);
            this.radio_GEN_cmgs.Name = "radio_GEN_cmgs";
            this.radio_GEN_cmgs.Size = new System.Drawing.Size(62, 17);
            this.radio_GEN_cmgs.TabIndex = 10;
            this.radio_GEN_cmgs.TabStop = true;
            this.radio_GEN_cmgs.Text = "[cm g s]";
            this.radio_GEN_cmgs.UseVisualStyleBackColor = true;
            this.radio_GEN_cmgs.CheckedChanged += new System.EventHandler(this.radio_GEN_cmgs_CheckedChanged);
            // 
            // radio_GEN_cmgus
            // 
            this.radio_GEN_cmgus.AutoSize = true;
            this.radio_GEN_cmgus.Location = new System.Drawing.Point(76, 10);
            this.radio_GEN_cmgus.Name = "radio_GEN_cmgus";
            this.radio_GEN_cmgus.Size = new System.Drawing.Size(68, 17);
            this.radio_GEN_cmgus.TabIndex = 9;
            this.radio_GEN_cmgus.TabStop = true;
            this.radio_GEN_cmgus.Text = "[cm g us]";
            this.radio_GEN_cmgus.UseVisualStyleBackColor = true;
            this.radio_GEN_cmgus.CheckedChanged += new System.EventHandler(this.radio_GEN_cmgus_CheckedChanged);
            // 
            // radio_GEN_mkgs
            // 
            this.radio_GEN_mkgs.AutoSize = true;
            this.radio_GEN_mkgs.Location = new System.Drawing.Point(8, 10);
            this.radio_GEN_mkgs.Name = "radio_GEN_mkgs";
            this.radio_GEN_mkgs.Size = new System.Drawing.Size(62, 17);
            this.radio_GEN_mkgs.TabIndex = 8;
            this.radio_GEN_mkgs.TabStop = true;
            this.radio_GEN_mkgs.Text = "[m kg s]";
            this.radio_GEN_mkgs.UseVisualStyleBackColor = true;
            this.radio_GEN_mkgs.CheckedChanged += new System.EventHandler(this.radio_GEN_mkgs_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(339, 139);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "default = 1'000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(339, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "default = 50'000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "for irregular shapes";
            // 
            // fld_GEN_resolution
            // 
            this.fld_GEN_resolution.Location = new System.Drawing.Point(248, 136);
            this.fld_GEN_resolution.Name = "fld_GEN_resolution";
            this.fld_GEN_resolution.Size = new System.Drawing.Size(85, 20);
            this.fld_GEN_resolution.TabIndex = 16;
            this.fld_GEN_resolution.Leave += new System.EventHandler(this.fld_GEN_resolution_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(210, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "resolution in volume- and mass-calculations";
            // 
            // fld_GEN_elapsedCycles
            // 
            this.fld_GEN_elapsedCycles.Location = new System.Drawing.Point(248, 114);
            this.fld_GEN_elapsedCycles.Name = "fld_GEN_elapsedCycles";
            this.fld_GEN_elapsedCycles.Size = new System.Drawing.Size(85, 20);
            this.fld_GEN_elapsedCycles.TabIndex = 14;
            this.fld_GEN_elapsedCycles.Leave += new System.EventHandler(this.fld_GEN_elapsedCycles_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(146, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "save period / elapsed cycles ";
            // 
            // checkBox_GEN_periodSave
            // 
            this.checkBox_GEN_periodSave.AutoSize = true;
            this.checkBox_GEN_periodSave.Location = new System.Drawing.Point(248, 96);
            this.checkBox_GEN_periodSave.Name = "checkBox_GEN_periodSave";
            this.checkBox_GEN_periodSave.Size = new System.Drawing.Size(61, 17);
            this.checkBox_GEN_periodSave.TabIndex = 12;
            this.checkBox_GEN_periodSave.Text = "(on/off)";
            this.checkBox_GEN_periodSave.UseVisualStyleBackColor = true;
            this.checkBox_GEN_periodSave.CheckedChanged += new System.EventHandler(this.checkBox_GEN_periodSave_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "periodically save the model (sonar_SIM)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "default unit system in dialogs";
            // 
            // checkBox_GEN_supressMsg
            // 
            this.checkBox_GEN_supressMsg.AutoSize = true;
            this.checkBox_GEN_supressMsg.Location = new System.Drawing.Point(248, 76);
            this.checkBox_GEN_supressMsg.Name = "checkBox_GEN_supressMsg";
            this.checkBox_GEN_supressMsg.Size = new System.Drawing.Size(61, 17);
            this.checkBox_GEN_supressMsg.TabIndex = 6;
            this.checkBox_GEN_supressMsg.Text = "(on/off)";
            this.checkBox_GEN_supressMsg.UseVisualStyleBackColor = true;
            this.checkBox_GEN_supressMsg.CheckedChanged += new System.EventHandler(this.checkBox_GEN_supressMsg_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(183, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "suppress dialog messages to the user";
            // 
            // checkBox_GEN_accusticWarning
            // 
            this.checkBox_GEN_accusticWarning.AutoSize = true;
            this.checkBox_GEN_accusticWarning.Location = new System.Drawing.Point(248, 56);
            this.checkBox_GEN_accusticWarning.Name = "checkBox_GEN_accusticWarning";
            this.checkBox_GEN_accusticWarning.Size = new System.Drawing.Size(61, 17);
            this.checkBox_GEN_accusticWarning.TabIndex = 4;
            this.checkBox_GEN_accusticWarning.Text = "(on/off)";
            this.checkBox_GEN_accusticWarning.UseVisualStyleBackColor = true;
            this.checkBox_GEN_accusticWarning.CheckedChanged += new System.EventHandler(this.checkBox_GEN_accusticWarning_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "activate acustic warnings (beep)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "mousewheel -> direction of action :";
            // 
            // radio_GEN_wheelFrame
            // 
            this.radio_GEN_wheelFrame.AutoSize = true;
            this.radio_GEN_wheelFrame.Location = new System.Drawing.Point(248, 34);
            this.radio_GEN_wheelFrame.Name = "radio_GEN_wheelFrame";
            this.radio_GEN_wheelFrame.Size = new System.Drawing.Size(155, 17);
            this.radio_GEN_wheelFrame.TabIndex = 1;
            this.radio_GEN_wheelFrame.TabStop = true;
            this.radio_GEN_wheelFrame.Text = "wheel moves window frame";
            this.radio_GEN_wheelFrame.UseVisualStyleBackColor = true;
            this.radio_GEN_wheelFrame.Click += new System.EventHandler(this.radio_GEN_wheelFrame_Click);
            // 
            // radio_GEN_wheelModel
            // 
            this.radio_GEN_wheelModel.AutoSize = true;
            this.radio_GEN_wheelModel.Location = new System.Drawing.Point(248, 14);
            this.radio_GEN_wheelModel.Name = "radio_GEN_wheelModel";
            this.radio_GEN_wheelModel.Size = new System.Drawing.Size(118, 17);
            this.radio_GEN_wheelModel.TabIndex = 0;
            this.radio_GEN_wheelModel.TabStop = true;
            this.radio_GEN_wheelModel.Text = "wheel moves model";
            this.radio_GEN_wheelModel.UseVisualStyleBackColor = true;
            this.radio_GEN_wheelModel.Click += new System.EventHandler(this.radio_GEN_wheelModel_Click);
            // 
            // panel_Files
            // 
            this.panel_Files.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Files.Controls.Add(this.label86);
            this.panel_Files.Controls.Add(this.checkBox_FIL_LogfileActivated);
            this.panel_Files.Controls.Add(this.fld_FIL_Redo);
            this.panel_Files.Controls.Add(this.fld_FIL_Undo);
            this.panel_Files.Controls.Add(this.fld_FIL_Import);
            this.panel_Files.Controls.Add(this.fld_FIL_Logfile);
            this.panel_Files.Controls.Add(this.fld_FIL_sonarRes);
            this.panel_Files.Controls.Add(this.label15);
            this.panel_Files.Controls.Add(this.label14);
            this.panel_Files.Controls.Add(this.label13);
            this.panel_Files.Controls.Add(this.label12);
            this.panel_Files.Controls.Add(this.label11);
            this.panel_Files.Location = new System.Drawing.Point(159, 63);
            this.panel_Files.Name = "panel_Files";
            this.panel_Files.Size = new System.Drawing.Size(498, 471);
            this.panel_Files.TabIndex = 20;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(12, 130);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(127, 13);
            this.label86.TabIndex = 11;
            this.label86.Text = "Logfile (Events) activated";
            // 
            // checkBox_FIL_LogfileActivated
            // 
            this.checkBox_FIL_LogfileActivated.AutoSize = true;
            this.checkBox_FIL_LogfileActivated.Location = new System.Drawing.Point(146, 129);
            this.checkBox_FIL_LogfileActivated.Name = "checkBox_FIL_LogfileActivated";
            this.checkBox_FIL_LogfileActivated.Size = new System.Drawing.Size(61, 17);
            this.checkBox_FIL_LogfileActivated.TabIndex = 10;
            this.checkBox_FIL_LogfileActivated.Text = "[on/off]";
            this.checkBox_FIL_LogfileActivated.UseVisualStyleBackColor = true;
            this.checkBox_FIL_LogfileActivated.CheckedChanged += new System.EventHandler(this.checkBox_FIL_LogfileActivated_CheckedChanged);
            // 
            // fld_FIL_Redo
            // 
            this.fld_FIL_Redo.Location = new System.Drawing.Point(146, 101);
            this.fld_FIL_Redo.Name = "fld_FIL_Redo";
            this.fld_FIL_Redo.Size = new System.Drawing.Size(338, 20);
            this.fld_FIL_Redo.TabIndex = 9;
            this.fld_FIL_Redo.Leave += new System.EventHandler(this.fld_FIL_Redo_Leave);
            // 
            // fld_FIL_Undo
            // 
            this.fld_FIL_Undo.Location = new System.Drawing.Point(146, 79);
            this.fld_FIL_Undo.Name = "fld_FIL_Undo";
            this.fld_FIL_Undo.Size = new System.Drawing.Size(338, 20);
            this.fld_FIL_Undo.TabIndex = 8;
            this.fld_FIL_Undo.Leave += new System.EventHandler(this.fld_FIL_Undo_Leave);
            // 
            // fld_FIL_Import
            // 
            this.fld_FIL_Import.Location = new System.Drawing.Point(146, 57);
            this.fld_FIL_Import.Name = "fld_FIL_Import";
            this.fld_FIL_Import.Size = new System.Drawing.Size(338, 20);
            this.fld_FIL_Import.TabIndex = 7;
            this.fld_FIL_Import.Leave += new System.EventHandler(this.fld_FIL_Import_Leave);
            // 
            // fld_FIL_Logfile
            // 
            this.fld_FIL_Logfile.Location = new System.Drawing.Point(146, 35);
            this.fld_FIL_Logfile.Name = "fld_FIL_Logfile";
            this.fld_FIL_Logfile.Size = new System.Drawing.Size(338, 20);
            this.fld_FIL_Logfile.TabIndex = 6;
            this.fld_FIL_Logfile.Leave += new System.EventHandler(this.fld_FIL_Logfile_Leave);
            // 
            // fld_FIL_sonarRes
            // 
            this.fld_FIL_sonarRes.Location = new System.Drawing.Point(146, 13);
            this.fld_FIL_sonarRes.Name = "fld_FIL_sonarRes";
            this.fld_FIL_sonarRes.Size = new System.Drawing.Size(338, 20);
            this.fld_FIL_sonarRes.TabIndex = 5;
            this.fld_FIL_sonarRes.Leave += new System.EventHandler(this.fld_FIL_sonarRes_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "sonar Import Folder";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(99, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "sonar Logfile Folder";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "sonar Redo Folder";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "sonar Undo Folder";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "sonar Resource Folder";
            // 
            // panel_Drawing
            // 
            this.panel_Drawing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Drawing.Controls.Add(this.label80);
            this.panel_Drawing.Controls.Add(this.fld_DRA_snapDist_grad);
            this.panel_Drawing.Controls.Add(this.label79);
            this.panel_Drawing.Controls.Add(this.label78);
            this.panel_Drawing.Controls.Add(this.fld_DRA_snapDist_mm);
            this.panel_Drawing.Controls.Add(this.label70);
            this.panel_Drawing.Controls.Add(this.label75);
            this.panel_Drawing.Controls.Add(this.label74);
            this.panel_Drawing.Controls.Add(this.label73);
            this.panel_Drawing.Controls.Add(this.label72);
            this.panel_Drawing.Controls.Add(this.checkBox_DRA_fillGaps);
            this.panel_Drawing.Controls.Add(this.checkBox_DRA_wndSameZoom);
            this.panel_Drawing.Controls.Add(this.checkBox_DRA_contextInfoActive);
            this.panel_Drawing.Controls.Add(this.label17);
            this.panel_Drawing.Controls.Add(this.fld_DRA_snapDist);
            this.panel_Drawing.Controls.Add(this.checkBox_DRA_snapActive);
            this.panel_Drawing.Controls.Add(this.label16);
            this.panel_Drawing.Location = new System.Drawing.Point(159, 63);
            this.panel_Drawing.Name = "panel_Drawing";
            this.panel_Drawing.Size = new System.Drawing.Size(498, 471);
            this.panel_Drawing.TabIndex = 10;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(319, 81);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(23, 13);
            this.label80.TabIndex = 18;
            this.label80.Text = "[ ° ]";
            // 
            // fld_DRA_snapDist_grad
            // 
            this.fld_DRA_snapDist_grad.Location = new System.Drawing.Point(248, 78);
            this.fld_DRA_snapDist_grad.Name = "fld_DRA_snapDist_grad";
            this.fld_DRA_snapDist_grad.Size = new System.Drawing.Size(64, 20);
            this.fld_DRA_snapDist_grad.TabIndex = 17;
            this.fld_DRA_snapDist_grad.Leave += new System.EventHandler(this.fld_DRA_snapDist_grad_Leave);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(12, 81);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(171, 13);
            this.label79.TabIndex = 16;
            this.label79.Text = "snap distance in degrees (drawing)";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(318, 59);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(29, 13);
            this.label78.TabIndex = 15;
            this.label78.Text = "[mm]";
            // 
            // fld_DRA_snapDist_mm
            // 
            this.fld_DRA_snapDist_mm.Location = new System.Drawing.Point(248, 56);
            this.fld_DRA_snapDist_mm.Name = "fld_DRA_snapDist_mm";
            this.fld_DRA_snapDist_mm.Size = new System.Drawing.Size(64, 20);
            this.fld_DRA_snapDist_mm.TabIndex = 14;
            this.fld_DRA_snapDist_mm.Leave += new System.EventHandler(this.fld_DRA_snapDist_mm_Leave);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(12, 59);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(180, 13);
            this.label70.TabIndex = 13;
            this.label70.Text = "snap distance in millimeters (drawing)";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(12, 155);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(213, 13);
            this.label75.TabIndex = 12;
            this.label75.Text = "draw a sphere in all joints between cylinders";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(12, 135);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(201, 13);
            this.label74.TabIndex = 11;
            this.label74.Text = "zoom all views with the same scale factor";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(12, 115);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(194, 13);
            this.label73.TabIndex = 10;
            this.label73.Text = "context information window in the views";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(12, 16);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(131, 13);
            this.label72.TabIndex = 9;
            this.label72.Text = "snap function in the Views";
            // 
            // checkBox_DRA_fillGaps
            // 
            this.checkBox_DRA_fillGaps.AutoSize = true;
            this.checkBox_DRA_fillGaps.Location = new System.Drawing.Point(248, 154);
            this.checkBox_DRA_fillGaps.Name = "checkBox_DRA_fillGaps";
            this.checkBox_DRA_fillGaps.Size = new System.Drawing.Size(61, 17);
            this.checkBox_DRA_fillGaps.TabIndex = 8;
            this.checkBox_DRA_fillGaps.Text = "(on/off)";
            this.checkBox_DRA_fillGaps.UseVisualStyleBackColor = true;
            this.checkBox_DRA_fillGaps.CheckedChanged += new System.EventHandler(this.checkBox_DRA_fillGaps_CheckedChanged);
            // 
            // checkBox_DRA_wndSameZoom
            // 
            this.checkBox_DRA_wndSameZoom.AutoSize = true;
            this.checkBox_DRA_wndSameZoom.Enabled = false;
            this.checkBox_DRA_wndSameZoom.Location = new System.Drawing.Point(248, 134);
            this.checkBox_DRA_wndSameZoom.Name = "checkBox_DRA_wndSameZoom";
            this.checkBox_DRA_wndSameZoom.Size = new System.Drawing.Size(61, 17);
            this.checkBox_DRA_wndSameZoom.TabIndex = 7;
            this.checkBox_DRA_wndSameZoom.Text = "(on/off)";
            this.checkBox_DRA_wndSameZoom.UseVisualStyleBackColor = true;
            this.checkBox_DRA_wndSameZoom.CheckedChanged += new System.EventHandler(this.checkBox_DRA_wndSameZoom_CheckedChanged);
            // 
            // checkBox_DRA_contextInfoActive
            // 
            this.checkBox_DRA_contextInfoActive.AutoSize = true;
            this.checkBox_DRA_contextInfoActive.Location = new System.Drawing.Point(248, 114);
            this.checkBox_DRA_contextInfoActive.Name = "checkBox_DRA_contextInfoActive";
            this.checkBox_DRA_contextInfoActive.Size = new System.Drawing.Size(61, 17);
            this.checkBox_DRA_contextInfoActive.TabIndex = 6;
            this.checkBox_DRA_contextInfoActive.Text = "(on/off)";
            this.checkBox_DRA_contextInfoActive.UseVisualStyleBackColor = true;
            this.checkBox_DRA_contextInfoActive.CheckedChanged += new System.EventHandler(this.checkBox_DRA_contextInfoActive_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(318, 37);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "[pixels]";
            // 
            // fld_DRA_snapDist
            // 
            this.fld_DRA_snapDist.Location = new System.Drawing.Point(248, 34);
            this.fld_DRA_snapDist.Name = "fld_DRA_snapDist";
            this.fld_DRA_snapDist.Size = new System.Drawing.Size(64, 20);
            this.fld_DRA_snapDist.TabIndex = 3;
            this.fld_DRA_snapDist.Leave += new System.EventHandler(this.fld_DRA_snapDist_Leave);
            // 
            // checkBox_DRA_snapActive
            // 
            this.checkBox_DRA_snapActive.AutoSize = true;
            this.checkBox_DRA_snapActive.Location = new System.Drawing.Point(248, 16);
            this.checkBox_DRA_snapActive.Name = "checkBox_DRA_snapActive";
            this.checkBox_DRA_snapActive.Size = new System.Drawing.Size(61, 17);
            this.checkBox_DRA_snapActive.TabIndex = 2;
            this.checkBox_DRA_snapActive.Text = "(on/off)";
            this.checkBox_DRA_snapActive.UseVisualStyleBackColor = true;
            this.checkBox_DRA_snapActive.CheckedChanged += new System.EventHandler(this.checkBox_DRA_snapActive_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(206, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "snap distance in pixels (draging, assembly)";
            // 
            // panel_Links
            // 
            this.panel_Links.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Links.Controls.Add(this.label84);
            this.panel_Links.Controls.Add(this.label83);
            this.panel_Links.Controls.Add(this.label82);
            this.panel_Links.Controls.Add(this.label77);
            this.panel_Links.Controls.Add(this.label76);
            this.panel_Links.Controls.Add(this.fld_LIN_overwriteDampTorsion);
            this.panel_Links.Controls.Add(this.fld_LIN_overwriteDampBending);
            this.panel_Links.Controls.Add(this.fld_LIN_overwriteDampNormal);
            this.panel_Links.Controls.Add(this.fld_LIN_stdDampTorsion);
            this.panel_Links.Controls.Add(this.fld_LIN_stdDampBending);
            this.panel_Links.Controls.Add(this.fld_LIN_stdDampNormal);
            this.panel_Links.Controls.Add(this.fld_LIN_stdTorsion);
            this.panel_Links.Controls.Add(this.fld_LIN_stdBending);
            this.panel_Links.Controls.Add(this.fld_LIN_stdNormal);
            this.panel_Links.Controls.Add(this.label26);
            this.panel_Links.Controls.Add(this.label25);
            this.panel_Links.Controls.Add(this.label24);
            this.panel_Links.Controls.Add(this.checkBox_LIN_DampActivated);
            this.panel_Links.Controls.Add(this.checkBox_LIN_displayLinks);
            this.panel_Links.Controls.Add(this.label23);
            this.panel_Links.Controls.Add(this.label22);
            this.panel_Links.Controls.Add(this.label21);
            this.panel_Links.Controls.Add(this.label20);
            this.panel_Links.Controls.Add(this.label19);
            this.panel_Links.Controls.Add(this.label18);
            this.panel_Links.Location = new System.Drawing.Point(159, 63);
            this.panel_Links.Name = "panel_Links";
            this.panel_Links.Size = new System.Drawing.Size(498, 471);
            this.panel_Links.TabIndex = 9;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(340, 60);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(82, 13);
            this.label84.TabIndex = 24;
            this.label84.Text = "[g cm/(µs2 rad)]";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(339, 38);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(82, 13);
            this.label83.TabIndex = 23;
            this.label83.Text = "[g cm/(µs2 rad)]";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(339, 16);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(35, 13);
            this.label82.TabIndex = 22;
            this.label82.Text = "[g/s2]";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(12, 236);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(127, 13);
            this.label77.TabIndex = 21;
            this.label77.Text = "display Links in the Views";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(12, 214);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(119, 13);
            this.label76.TabIndex = 20;
            this.label76.Text = "Link Damping activated";
            // 
            // fld_LIN_overwriteDampTorsion
            // 
            this.fld_LIN_overwriteDampTorsion.Location = new System.Drawing.Point(248, 189);
            this.fld_LIN_overwriteDampTorsion.Name = "fld_LIN_overwriteDampTorsion";
            this.fld_LIN_overwriteDampTorsion.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_overwriteDampTorsion.TabIndex = 19;
            this.fld_LIN_overwriteDampTorsion.Leave += new System.EventHandler(this.fld_LIN_overwriteDampTorsion_Leave);
            // 
            // fld_LIN_overwriteDampBending
            // 
            this.fld_LIN_overwriteDampBending.Location = new System.Drawing.Point(248, 167);
            this.fld_LIN_overwriteDampBending.Name = "fld_LIN_overwriteDampBending";
            this.fld_LIN_overwriteDampBending.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_overwriteDampBending.TabIndex = 18;
            this.fld_LIN_overwriteDampBending.Leave += new System.EventHandler(this.fld_LIN_overwriteDampBending_Leave);
            // 
            // fld_LIN_overwriteDampNormal
            // 
            this.fld_LIN_overwriteDampNormal.Location = new System.Drawing.Point(248, 145);
            this.fld_LIN_overwriteDampNormal.Name = "fld_LIN_overwriteDampNormal";
            this.fld_LIN_overwriteDampNormal.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_overwriteDampNormal.TabIndex = 17;
            this.fld_LIN_overwriteDampNormal.Leave += new System.EventHandler(this.fld_LIN_overwriteDampNormal_Leave);
            // 
            // fld_LIN_stdDampTorsion
            // 
            this.fld_LIN_stdDampTorsion.Location = new System.Drawing.Point(248, 123);
            this.fld_LIN_stdDampTorsion.Name = "fld_LIN_stdDampTorsion";
            this.fld_LIN_stdDampTorsion.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdDampTorsion.TabIndex = 16;
            this.fld_LIN_stdDampTorsion.Leave += new System.EventHandler(this.fld_LIN_stdDampTorsion_Leave);
            // 
            // fld_LIN_stdDampBending
            // 
            this.fld_LIN_stdDampBending.Location = new System.Drawing.Point(248, 101);
            this.fld_LIN_stdDampBending.Name = "fld_LIN_stdDampBending";
            this.fld_LIN_stdDampBending.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdDampBending.TabIndex = 15;
            this.fld_LIN_stdDampBending.Leave += new System.EventHandler(this.fld_LIN_stdDampBending_Leave);
            // 
            // fld_LIN_stdDampNormal
            // 
            this.fld_LIN_stdDampNormal.Location = new System.Drawing.Point(248, 79);
            this.fld_LIN_stdDampNormal.Name = "fld_LIN_stdDampNormal";
            this.fld_LIN_stdDampNormal.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdDampNormal.TabIndex = 14;
            this.fld_LIN_stdDampNormal.Leave += new System.EventHandler(this.fld_LIN_stdDampNormal_Leave);
            // 
            // fld_LIN_stdTorsion
            // 
            this.fld_LIN_stdTorsion.Location = new System.Drawing.Point(248, 57);
            this.fld_LIN_stdTorsion.Name = "fld_LIN_stdTorsion";
            this.fld_LIN_stdTorsion.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdTorsion.TabIndex = 13;
            this.fld_LIN_stdTorsion.Leave += new System.EventHandler(this.fld_LIN_stdTorsion_Leave);
            // 
            // fld_LIN_stdBending
            // 
            this.fld_LIN_stdBending.Location = new System.Drawing.Point(248, 35);
            this.fld_LIN_stdBending.Name = "fld_LIN_stdBending";
            this.fld_LIN_stdBending.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdBending.TabIndex = 12;
            this.fld_LIN_stdBending.Leave += new System.EventHandler(this.fld_LIN_stdBending_Leave);
            // 
            // fld_LIN_stdNormal
            // 
            this.fld_LIN_stdNormal.Location = new System.Drawing.Point(248, 13);
            this.fld_LIN_stdNormal.Name = "fld_LIN_stdNormal";
            this.fld_LIN_stdNormal.Size = new System.Drawing.Size(80, 20);
            this.fld_LIN_stdNormal.TabIndex = 11;
            this.fld_LIN_stdNormal.Leave += new System.EventHandler(this.fld_LIN_stdNormal_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 192);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(223, 13);
            this.label26.TabIndex = 10;
            this.label26.Text = "overwrite Damping Const. for Torsion Links by";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 170);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(227, 13);
            this.label25.TabIndex = 9;
            this.label25.Text = "overwrite Damping Const. for Bending Links by";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 148);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(221, 13);
            this.label24.TabIndex = 8;
            this.label24.Text = "overwrite Damping Const. for Normal Links by";
            // 
            // checkBox_LIN_DampActivated
            // 
            this.checkBox_LIN_DampActivated.AutoSize = true;
            this.checkBox_LIN_DampActivated.Location = new System.Drawing.Point(248, 213);
            this.checkBox_LIN_DampActivated.Name = "checkBox_LIN_DampActivated";
            this.checkBox_LIN_DampActivated.Size = new System.Drawing.Size(61, 17);
            this.checkBox_LIN_DampActivated.TabIndex = 7;
            this.checkBox_LIN_DampActivated.Text = "(on/off)";
            this.checkBox_LIN_DampActivated.UseVisualStyleBackColor = true;
            this.checkBox_LIN_DampActivated.CheckedChanged += new System.EventHandler(this.checkBox_LIN_DampActivated_CheckedChanged);
            // 
            // checkBox_LIN_displayLinks
            // 
            this.checkBox_LIN_displayLinks.AutoSize = true;
            this.checkBox_LIN_displayLinks.Location = new System.Drawing.Point(248, 235);
            this.checkBox_LIN_displayLinks.Name = "checkBox_LIN_displayLinks";
            this.checkBox_LIN_displayLinks.Size = new System.Drawing.Size(61, 17);
            this.checkBox_LIN_displayLinks.TabIndex = 6;
            this.checkBox_LIN_displayLinks.Text = "(on/off)";
            this.checkBox_LIN_displayLinks.UseVisualStyleBackColor = true;
            this.checkBox_LIN_displayLinks.CheckedChanged += new System.EventHandler(this.checkBox_LIN_displayLinks_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 126);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(207, 13);
            this.label23.TabIndex = 5;
            this.label23.Text = "standard Damping Const. for Torsion Links";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 104);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(211, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "standard Damping Const. for Bending Links";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 82);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(205, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "standard Damping Const. for Normal Links";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(185, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "standard Link Const. for Torsion Links";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 38);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(189, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "standard Link Const. for Bending Links";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(183, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "standard Link Const. for Normal Links";
            // 
            // panel_Interaction
            // 
            this.panel_Interaction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Interaction.Controls.Add(this.label41);
            this.panel_Interaction.Controls.Add(this.label40);
            this.panel_Interaction.Controls.Add(this.label39);
            this.panel_Interaction.Controls.Add(this.label38);
            this.panel_Interaction.Controls.Add(this.label37);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_accurateCalc);
            this.panel_Interaction.Controls.Add(this.label36);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_mainSwitch);
            this.panel_Interaction.Controls.Add(this.label35);
            this.panel_Interaction.Controls.Add(this.fld_INT_calcRangeFac);
            this.panel_Interaction.Controls.Add(this.label34);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_earlyBreakCYL_CYL);
            this.panel_Interaction.Controls.Add(this.label33);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_removeObsoleteRules);
            this.panel_Interaction.Controls.Add(this.label32);
            this.panel_Interaction.Controls.Add(this.fld_INT_interceptGridsValue);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_interceptGrids);
            this.panel_Interaction.Controls.Add(this.label31);
            this.panel_Interaction.Controls.Add(this.fld_INT_interceptCuboidsValue);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_interceptCuboids);
            this.panel_Interaction.Controls.Add(this.label30);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_interceptMsg);
            this.panel_Interaction.Controls.Add(this.label29);
            this.panel_Interaction.Controls.Add(this.fld_INT_interceptValue);
            this.panel_Interaction.Controls.Add(this.fld_INT_recalcPeriod);
            this.panel_Interaction.Controls.Add(this.checkBox_INT_interceptActive);
            this.panel_Interaction.Controls.Add(this.label28);
            this.panel_Interaction.Controls.Add(this.label27);
            this.panel_Interaction.Location = new System.Drawing.Point(159, 63);
            this.panel_Interaction.Name = "panel_Interaction";
            this.panel_Interaction.Size = new System.Drawing.Size(498, 471);
            this.panel_Interaction.TabIndex = 20;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(411, 126);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 13);
            this.label41.TabIndex = 27;
            this.label41.Text = "[mm]";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(411, 104);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 13);
            this.label40.TabIndex = 26;
            this.label40.Text = "[mm]";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(411, 60);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 13);
            this.label39.TabIndex = 25;
            this.label39.Text = "[mm]";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(411, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(43, 13);
            this.label38.TabIndex = 24;
            this.label38.Text = "[cycles]";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(326, 16);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(68, 13);
            this.label37.TabIndex = 23;
            this.label37.Text = "(main switch)";
            // 
            // checkBox_INT_accurateCalc
            // 
            this.checkBox_INT_accurateCalc.AutoSize = true;
            this.checkBox_INT_accurateCalc.Location = new System.Drawing.Point(259, 213);
            this.checkBox_INT_accurateCalc.Name = "checkBox_INT_accurateCalc";
            this.checkBox_INT_accurateCalc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_accurateCalc.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_accurateCalc.TabIndex = 22;
            this.checkBox_INT_accurateCalc.Text = "(on/off)";
            this.checkBox_INT_accurateCalc.UseVisualStyleBackColor = true;
            this.checkBox_INT_accurateCalc.CheckedChanged += new System.EventHandler(this.checkBox_INT_accurateCalc_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 214);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(199, 13);
            this.label36.TabIndex = 21;
            this.label36.Text = "switch on/off more accurate calculations";
            // 
            // checkBox_INT_mainSwitch
            // 
            this.checkBox_INT_mainSwitch.AutoSize = true;
            this.checkBox_INT_mainSwitch.Location = new System.Drawing.Point(259, 15);
            this.checkBox_INT_mainSwitch.Name = "checkBox_INT_mainSwitch";
            this.checkBox_INT_mainSwitch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_mainSwitch.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_mainSwitch.TabIndex = 20;
            this.checkBox_INT_mainSwitch.Text = "(on/off)";
            this.checkBox_INT_mainSwitch.UseVisualStyleBackColor = true;
            this.checkBox_INT_mainSwitch.CheckedChanged += new System.EventHandler(this.checkBox_INT_mainSwitch_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(233, 13);
            this.label35.TabIndex = 19;
            this.label35.Text = "completely switch on/off interaction calculations";
            // 
            // fld_INT_calcRangeFac
            // 
            this.fld_INT_calcRangeFac.Location = new System.Drawing.Point(325, 186);
            this.fld_INT_calcRangeFac.Name = "fld_INT_calcRangeFac";
            this.fld_INT_calcRangeFac.Size = new System.Drawing.Size(80, 20);
            this.fld_INT_calcRangeFac.TabIndex = 18;
            this.fld_INT_calcRangeFac.Leave += new System.EventHandler(this.fld_INT_calcRangeFac_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 192);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(244, 13);
            this.label34.TabIndex = 17;
            this.label34.Text = "range (interaction calculation) = factor (object size)";
            // 
            // checkBox_INT_earlyBreakCYL_CYL
            // 
            this.checkBox_INT_earlyBreakCYL_CYL.AutoSize = true;
            this.checkBox_INT_earlyBreakCYL_CYL.Location = new System.Drawing.Point(259, 169);
            this.checkBox_INT_earlyBreakCYL_CYL.Name = "checkBox_INT_earlyBreakCYL_CYL";
            this.checkBox_INT_earlyBreakCYL_CYL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_earlyBreakCYL_CYL.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_earlyBreakCYL_CYL.TabIndex = 16;
            this.checkBox_INT_earlyBreakCYL_CYL.Text = "(on/off)";
            this.checkBox_INT_earlyBreakCYL_CYL.UseVisualStyleBackColor = true;
            this.checkBox_INT_earlyBreakCYL_CYL.CheckedChanged += new System.EventHandler(this.checkBox_INT_earlyBreakCYL_CYL_CheckedChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 170);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(243, 13);
            this.label33.TabIndex = 15;
            this.label33.Text = "do exit early from the interaction function CYL-CYL";
            // 
            // checkBox_INT_removeObsoleteRules
            // 
            this.checkBox_INT_removeObsoleteRules.AutoSize = true;
            this.checkBox_INT_removeObsoleteRules.Location = new System.Drawing.Point(259, 147);
            this.checkBox_INT_removeObsoleteRules.Name = "checkBox_INT_removeObsoleteRules";
            this.checkBox_INT_removeObsoleteRules.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_removeObsoleteRules.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_removeObsoleteRules.TabIndex = 14;
            this.checkBox_INT_removeObsoleteRules.Text = "(on/off)";
            this.checkBox_INT_removeObsoleteRules.UseVisualStyleBackColor = true;
            this.checkBox_INT_removeObsoleteRules.CheckedChanged += new System.EventHandler(this.checkBox_INT_removeObsoleteRules_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 148);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(233, 13);
            this.label32.TabIndex = 13;
            this.label32.Text = "automatically remove all obsolte interaction rules";
            // 
            // fld_INT_interceptGridsValue
            // 
            this.fld_INT_interceptGridsValue.Location = new System.Drawing.Point(325, 123);
            this.fld_INT_interceptGridsValue.Name = "fld_INT_interceptGridsValue";
            this.fld_INT_interceptGridsValue.Size = new System.Drawing.Size(80, 20);
            this.fld_INT_interceptGridsValue.TabIndex = 12;
            this.fld_INT_interceptGridsValue.Leave += new System.EventHandler(this.fld_INT_interceptGridsValue_Leave);
            // 
            // checkBox_INT_interceptGrids
            // 
            this.checkBox_INT_interceptGrids.AutoSize = true;
            this.checkBox_INT_interceptGrids.Location = new System.Drawing.Point(259, 125);
            this.checkBox_INT_interceptGrids.Name = "checkBox_INT_interceptGrids";
            this.checkBox_INT_interceptGrids.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_interceptGrids.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_interceptGrids.TabIndex = 11;
            this.checkBox_INT_interceptGrids.Text = "(on/off)";
            this.checkBox_INT_interceptGrids.UseVisualStyleBackColor = true;
            this.checkBox_INT_interceptGrids.CheckedChanged += new System.EventHandler(this.checkBox_INT_interceptGrids_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(32, 126);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 13);
            this.label31.TabIndex = 10;
            this.label31.Text = "set the value for grids to";
            // 
            // fld_INT_interceptCuboidsValue
            // 
            this.fld_INT_interceptCuboidsValue.Location = new System.Drawing.Point(325, 101);
            this.fld_INT_interceptCuboidsValue.Name = "fld_INT_interceptCuboidsValue";
            this.fld_INT_interceptCuboidsValue.Size = new System.Drawing.Size(80, 20);
            this.fld_INT_interceptCuboidsValue.TabIndex = 9;
            this.fld_INT_interceptCuboidsValue.Leave += new System.EventHandler(this.fld_INT_interceptCuboidsValue_Leave);
            // 
            // checkBox_INT_interceptCuboids
            // 
            this.checkBox_INT_interceptCuboids.AutoSize = true;
            this.checkBox_INT_interceptCuboids.Location = new System.Drawing.Point(259, 103);
            this.checkBox_INT_interceptCuboids.Name = "checkBox_INT_interceptCuboids";
            this.checkBox_INT_interceptCuboids.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_interceptCuboids.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_interceptCuboids.TabIndex = 8;
            this.checkBox_INT_interceptCuboids.Text = "(on/off)";
            this.checkBox_INT_interceptCuboids.UseVisualStyleBackColor = true;
            this.checkBox_INT_interceptCuboids.CheckedChanged += new System.EventHandler(this.checkBox_INT_interceptCuboids_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(32, 104);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(135, 13);
            this.label30.TabIndex = 7;
            this.label30.Text = "set the value for cuboids to";
            // 
            // checkBox_INT_interceptMsg
            // 
            this.checkBox_INT_interceptMsg.AutoSize = true;
            this.checkBox_INT_interceptMsg.Location = new System.Drawing.Point(255, 81);
            this.checkBox_INT_interceptMsg.Name = "checkBox_INT_interceptMsg";
            this.checkBox_INT_interceptMsg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_interceptMsg.Size = new System.Drawing.Size(65, 17);
            this.checkBox_INT_interceptMsg.TabIndex = 6;
            this.checkBox_INT_interceptMsg.Text = "(yes/no)";
            this.checkBox_INT_interceptMsg.UseVisualStyleBackColor = true;
            this.checkBox_INT_interceptMsg.CheckedChanged += new System.EventHandler(this.checkBox_INT_interceptMsg_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(32, 82);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(217, 13);
            this.label29.TabIndex = 5;
            this.label29.Text = "message in case of intercepted  interactions ";
            // 
            // fld_INT_interceptValue
            // 
            this.fld_INT_interceptValue.Location = new System.Drawing.Point(325, 57);
            this.fld_INT_interceptValue.Name = "fld_INT_interceptValue";
            this.fld_INT_interceptValue.Size = new System.Drawing.Size(80, 20);
            this.fld_INT_interceptValue.TabIndex = 4;
            this.fld_INT_interceptValue.Leave += new System.EventHandler(this.fld_INT_interceptValue_Leave);
            // 
            // fld_INT_recalcPeriod
            // 
            this.fld_INT_recalcPeriod.Location = new System.Drawing.Point(325, 35);
            this.fld_INT_recalcPeriod.Name = "fld_INT_recalcPeriod";
            this.fld_INT_recalcPeriod.Size = new System.Drawing.Size(80, 20);
            this.fld_INT_recalcPeriod.TabIndex = 3;
            this.fld_INT_recalcPeriod.Leave += new System.EventHandler(this.fld_INT_recalcPeriod_Leave);
            // 
            // checkBox_INT_interceptActive
            // 
            this.checkBox_INT_interceptActive.AutoSize = true;
            this.checkBox_INT_interceptActive.Location = new System.Drawing.Point(259, 59);
            this.checkBox_INT_interceptActive.Name = "checkBox_INT_interceptActive";
            this.checkBox_INT_interceptActive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_INT_interceptActive.Size = new System.Drawing.Size(61, 17);
            this.checkBox_INT_interceptActive.TabIndex = 2;
            this.checkBox_INT_interceptActive.Text = "(on/off)";
            this.checkBox_INT_interceptActive.UseVisualStyleBackColor = true;
            this.checkBox_INT_interceptActive.CheckedChanged += new System.EventHandler(this.checkBox_INT_interceptActive_CheckedChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 60);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(168, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "intercept interactions deeper than ";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 38);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(240, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "complete recalculation of close neighbours, every";
            // 
            // panel_Simulation
            // 
            this.panel_Simulation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Simulation.Controls.Add(this.label46);
            this.panel_Simulation.Controls.Add(this.label45);
            this.panel_Simulation.Controls.Add(this.checkBox_SIM_dtAutoCalc);
            this.panel_Simulation.Controls.Add(this.label44);
            this.panel_Simulation.Controls.Add(this.fld_SIM_dtMaxValue);
            this.panel_Simulation.Controls.Add(this.fld_SIM_dtCalcPeriod);
            this.panel_Simulation.Controls.Add(this.checkBox_SIM_dtMaxActive);
            this.panel_Simulation.Controls.Add(this.label43);
            this.panel_Simulation.Controls.Add(this.abc);
            this.panel_Simulation.Location = new System.Drawing.Point(159, 63);
            this.panel_Simulation.Name = "panel_Simulation";
            this.panel_Simulation.Size = new System.Drawing.Size(498, 471);
            this.panel_Simulation.TabIndex = 28;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(405, 59);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(24, 13);
            this.label46.TabIndex = 8;
            this.label46.Text = "[µs]";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(405, 38);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(38, 13);
            this.label45.TabIndex = 7;
            this.label45.Text = "[cycle]";
            // 
            // checkBox_SIM_dtAutoCalc
            // 
            this.checkBox_SIM_dtAutoCalc.AutoSize = true;
            this.checkBox_SIM_dtAutoCalc.Location = new System.Drawing.Point(248, 15);
            this.checkBox_SIM_dtAutoCalc.Name = "checkBox_SIM_dtAutoCalc";
            this.checkBox_SIM_dtAutoCalc.Size = new System.Drawing.Size(61, 17);
            this.checkBox_SIM_dtAutoCalc.TabIndex = 6;
            this.checkBox_SIM_dtAutoCalc.Text = "(on/off)";
            this.checkBox_SIM_dtAutoCalc.UseVisualStyleBackColor = true;
            this.checkBox_SIM_dtAutoCalc.CheckedChanged += new System.EventHandler(this.checkBox_SIM_dtAutoCalc_CheckedChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 16);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(214, 13);
            this.label44.TabIndex = 5;
            this.label44.Text = "switch on/off automatic timestep calculation";
            // 
            // fld_SIM_dtMaxValue
            // 
            this.fld_SIM_dtMaxValue.Location = new System.Drawing.Point(319, 57);
            this.fld_SIM_dtMaxValue.Name = "fld_SIM_dtMaxValue";
            this.fld_SIM_dtMaxValue.Size = new System.Drawing.Size(80, 20);
            this.fld_SIM_dtMaxValue.TabIndex = 4;
            this.fld_SIM_dtMaxValue.Leave += new System.EventHandler(this.fld_SIM_dtMaxValue_Leave);
            // 
            // fld_SIM_dtCalcPeriod
            // 
            this.fld_SIM_dtCalcPeriod.Location = new System.Drawing.Point(318, 35);
            this.fld_SIM_dtCalcPeriod.Name = "fld_SIM_dtCalcPeriod";
            this.fld_SIM_dtCalcPeriod.Size = new System.Drawing.Size(80, 20);
            this.fld_SIM_dtCalcPeriod.TabIndex = 3;
            this.fld_SIM_dtCalcPeriod.Leave += new System.EventHandler(this.fld_SIM_dtCalcPeriod_Leave);
            // 
            // checkBox_SIM_dtMaxActive
            // 
            this.checkBox_SIM_dtMaxActive.AutoSize = true;
            this.checkBox_SIM_dtMaxActive.Location = new System.Drawing.Point(248, 59);
            this.checkBox_SIM_dtMaxActive.Name = "checkBox_SIM_dtMaxActive";
            this.checkBox_SIM_dtMaxActive.Size = new System.Drawing.Size(61, 17);
            this.checkBox_SIM_dtMaxActive.TabIndex = 2;
            this.checkBox_SIM_dtMaxActive.Text = "(on/off)";
            this.checkBox_SIM_dtMaxActive.UseVisualStyleBackColor = true;
            this.checkBox_SIM_dtMaxActive.CheckedChanged += new System.EventHandler(this.checkBox_SIM_dtMaxActive_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 60);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(214, 13);
            this.label43.TabIndex = 1;
            this.label43.Text = "limit the simulation  timestep to a max. value ";
            // 
            // abc
            // 
            this.abc.AutoSize = true;
            this.abc.Location = new System.Drawing.Point(12, 38);
            this.abc.Name = "abc";
            this.abc.Size = new System.Drawing.Size(235, 13);
            this.abc.TabIndex = 0;
            this.abc.Text = "recalculation of the simulation timestep (dt) every";
            // 
            // panel_Construction
            // 
            this.panel_Construction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Construction.Controls.Add(this.label49);
            this.panel_Construction.Controls.Add(this.fld_CON_minSizeParticles);
            this.panel_Construction.Controls.Add(this.fld_CON_aspectRatio);
            this.panel_Construction.Controls.Add(this.label48);
            this.panel_Construction.Controls.Add(this.label47);
            this.panel_Construction.Location = new System.Drawing.Point(159, 63);
            this.panel_Construction.Name = "panel_Construction";
            this.panel_Construction.Size = new System.Drawing.Size(498, 471);
            this.panel_Construction.TabIndex = 9;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(334, 37);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(29, 13);
            this.label49.TabIndex = 4;
            this.label49.Text = "[mm]";
            // 
            // fld_CON_minSizeParticles
            // 
            this.fld_CON_minSizeParticles.Enabled = false;
            this.fld_CON_minSizeParticles.Location = new System.Drawing.Point(248, 35);
            this.fld_CON_minSizeParticles.Name = "fld_CON_minSizeParticles";
            this.fld_CON_minSizeParticles.Size = new System.Drawing.Size(80, 20);
            this.fld_CON_minSizeParticles.TabIndex = 3;
            this.fld_CON_minSizeParticles.Leave += new System.EventHandler(this.fld_CON_minSizeParticles_Leave);
            // 
            // fld_CON_aspectRatio
            // 
            this.fld_CON_aspectRatio.Enabled = false;
            this.fld_CON_aspectRatio.Location = new System.Drawing.Point(248, 13);
            this.fld_CON_aspectRatio.Name = "fld_CON_aspectRatio";
            this.fld_CON_aspectRatio.Size = new System.Drawing.Size(80, 20);
            this.fld_CON_aspectRatio.TabIndex = 2;
            this.fld_CON_aspectRatio.Leave += new System.EventHandler(this.fld_CON_aspectRatio_Leave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 38);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(185, 13);
            this.label48.TabIndex = 1;
            this.label48.Text = "minimal object dimensions for particles";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(12, 16);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(196, 13);
            this.label47.TabIndex = 0;
            this.label47.Text = "divide path into a polyline -> aspect ratio";
            // 
            // panel_Constants
            // 
            this.panel_Constants.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Constants.Controls.Add(this.label81);
            this.panel_Constants.Controls.Add(this.fld_TOL_vicosityCalibFac);
            this.panel_Constants.Controls.Add(this.label52);
            this.panel_Constants.Controls.Add(this.checkBox_TOL_autoCorr);
            this.panel_Constants.Controls.Add(this.label51);
            this.panel_Constants.Controls.Add(this.fld_TOL_groupTolerance);
            this.panel_Constants.Controls.Add(this.label50);
            this.panel_Constants.Location = new System.Drawing.Point(159, 63);
            this.panel_Constants.Name = "panel_Constants";
            this.panel_Constants.Size = new System.Drawing.Size(498, 471);
            this.panel_Constants.TabIndex = 5;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(354, 16);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(29, 13);
            this.label81.TabIndex = 6;
            this.label81.Text = "[mm]";
            // 
            // fld_TOL_vicosityCalibFac
            // 
            this.fld_TOL_vicosityCalibFac.Enabled = false;
            this.fld_TOL_vicosityCalibFac.Location = new System.Drawing.Point(248, 68);
            this.fld_TOL_vicosityCalibFac.Name = "fld_TOL_vicosityCalibFac";
            this.fld_TOL_vicosityCalibFac.Size = new System.Drawing.Size(100, 20);
            this.fld_TOL_vicosityCalibFac.TabIndex = 5;
            this.fld_TOL_vicosityCalibFac.Leave += new System.EventHandler(this.fld_TOL_vicosityCalibFac_Leave);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(12, 71);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(128, 13);
            this.label52.TabIndex = 4;
            this.label52.Text = "viscosity calibration factor";
            // 
            // checkBox_TOL_autoCorr
            // 
            this.checkBox_TOL_autoCorr.AutoSize = true;
            this.checkBox_TOL_autoCorr.Enabled = false;
            this.checkBox_TOL_autoCorr.Location = new System.Drawing.Point(248, 49);
            this.checkBox_TOL_autoCorr.Name = "checkBox_TOL_autoCorr";
            this.checkBox_TOL_autoCorr.Size = new System.Drawing.Size(59, 17);
            this.checkBox_TOL_autoCorr.TabIndex = 3;
            this.checkBox_TOL_autoCorr.Text = "(on(off)";
            this.checkBox_TOL_autoCorr.UseVisualStyleBackColor = true;
            this.checkBox_TOL_autoCorr.CheckedChanged += new System.EventHandler(this.checkBox_TOL_autoCorr_CheckedChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(12, 50);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(188, 13);
            this.label51.TabIndex = 2;
            this.label51.Text = "auto corrections for grouped  elements";
            // 
            // fld_TOL_groupTolerance
            // 
            this.fld_TOL_groupTolerance.Location = new System.Drawing.Point(248, 13);
            this.fld_TOL_groupTolerance.Name = "fld_TOL_groupTolerance";
            this.fld_TOL_groupTolerance.Size = new System.Drawing.Size(100, 20);
            this.fld_TOL_groupTolerance.TabIndex = 1;
            this.fld_TOL_groupTolerance.Leave += new System.EventHandler(this.fld_TOL_groupTolerance_Leave);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(12, 16);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(199, 26);
            this.label50.TabIndex = 0;
            this.label50.Text = "group tolerance\r\nmax. deviation accepted (group process)";
            // 
            // panel_Macro
            // 
            this.panel_Macro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Macro.Controls.Add(this.checkBox_MAC_syntax);
            this.panel_Macro.Controls.Add(this.fld_MAC_arraySizeCompVar);
            this.panel_Macro.Controls.Add(this.checkBox_MAC_compiler);
            this.panel_Macro.Controls.Add(this.label55);
            this.panel_Macro.Controls.Add(this.label54);
            this.panel_Macro.Controls.Add(this.label53);
            this.panel_Macro.Location = new System.Drawing.Point(159, 63);
            this.panel_Macro.Name = "panel_Macro";
            this.panel_Macro.Size = new System.Drawing.Size(498, 471);
            this.panel_Macro.TabIndex = 6;
            // 
            // checkBox_MAC_syntax
            // 
            this.checkBox_MAC_syntax.AutoSize = true;
            this.checkBox_MAC_syntax.Location = new System.Drawing.Point(248, 16);
            this.checkBox_MAC_syntax.Name = "checkBox_MAC_syntax";
            this.checkBox_MAC_syntax.Size = new System.Drawing.Size(61, 17);
            this.checkBox_MAC_syntax.TabIndex = 5;
            this.checkBox_MAC_syntax.Text = "(on/off)";
            this.checkBox_MAC_syntax.UseVisualStyleBackColor = true;
            this.checkBox_MAC_syntax.CheckedChanged += new System.EventHandler(this.checkBox_MAC_syntax_CheckedChanged);
            // 
            // fld_MAC_arraySizeCompVar
            // 
            this.fld_MAC_arraySizeCompVar.Enabled = false;
            this.fld_MAC_arraySizeCompVar.Location = new System.Drawing.Point(248, 35);
            this.fld_MAC_arraySizeCompVar.Name = "fld_MAC_arraySizeCompVar";
            this.fld_MAC_arraySizeCompVar.Size = new System.Drawing.Size(80, 20);
            this.fld_MAC_arraySizeCompVar.TabIndex = 4;
            this.fld_MAC_arraySizeCompVar.Leave += new System.EventHandler(this.fld_MAC_arraySizeCompVar_Leave);
            // 
            // checkBox_MAC_compiler
            // 
            this.checkBox_MAC_compiler.AutoSize = true;
            this.checkBox_MAC_compiler.Location = new System.Drawing.Point(248, 59);
            this.checkBox_MAC_compiler.Name = "checkBox_MAC_compiler";
            this.checkBox_MAC_compiler.Size = new System.Drawing.Size(61, 17);
            this.checkBox_MAC_compiler.TabIndex = 3;
            this.checkBox_MAC_compiler.Text = "(on/off)";
            this.checkBox_MAC_compiler.UseVisualStyleBackColor = true;
            this.checkBox_MAC_compiler.CheckedChanged += new System.EventHandler(this.checkBox_MAC_compiler_CheckedChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(12, 60);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(189, 13);
            this.label55.TabIndex = 2;
            this.label55.Text = "sonar script compiler in control systems";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(12, 38);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(154, 13);
            this.label54.TabIndex = 1;
            this.label54.Text = "array size of a compiler variable";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(12, 16);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(134, 13);
            this.label53.TabIndex = 0;
            this.label53.Text = "sonar script syntax analysis";
            // 
            // panel_openGL
            // 
            this.panel_openGL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_openGL.Controls.Add(this.checkBox_OGL_drawCoordAxis);
            this.panel_openGL.Controls.Add(this.fld_OGL_drawSizeFac);
            this.panel_openGL.Controls.Add(this.label57);
            this.panel_openGL.Controls.Add(this.label56);
            this.panel_openGL.Location = new System.Drawing.Point(159, 63);
            this.panel_openGL.Name = "panel_openGL";
            this.panel_openGL.Size = new System.Drawing.Size(498, 471);
            this.panel_openGL.TabIndex = 6;
            // 
            // checkBox_OGL_drawCoordAxis
            // 
            this.checkBox_OGL_drawCoordAxis.AutoSize = true;
            this.checkBox_OGL_drawCoordAxis.Location = new System.Drawing.Point(248, 37);
            this.checkBox_OGL_drawCoordAxis.Name = "checkBox_OGL_drawCoordAxis";
            this.checkBox_OGL_drawCoordAxis.Size = new System.Drawing.Size(61, 17);
            this.checkBox_OGL_drawCoordAxis.TabIndex = 3;
            this.checkBox_OGL_drawCoordAxis.Text = "(on/off)";
            this.checkBox_OGL_drawCoordAxis.UseVisualStyleBackColor = true;
            this.checkBox_OGL_drawCoordAxis.CheckedChanged += new System.EventHandler(this.checkBox_OGL_drawCoordAxis_CheckedChanged);
            // 
            // fld_OGL_drawSizeFac
            // 
            this.fld_OGL_drawSizeFac.Enabled = false;
            this.fld_OGL_drawSizeFac.Location = new System.Drawing.Point(248, 13);
            this.fld_OGL_drawSizeFac.Name = "fld_OGL_drawSizeFac";
            this.fld_OGL_drawSizeFac.Size = new System.Drawing.Size(80, 20);
            this.fld_OGL_drawSizeFac.TabIndex = 2;
            this.fld_OGL_drawSizeFac.Leave += new System.EventHandler(this.fld_OGL_drawSizeFac_Leave);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(12, 38);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(186, 13);
            this.label57.TabIndex = 1;
            this.label57.Text = "draw coordinate axis in openGL views";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(12, 16);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(177, 13);
            this.label56.TabIndex = 0;
            this.label56.Text = "drawing size factor in openGL views";
            // 
            // panel_Movie
            // 
            this.panel_Movie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Movie.Controls.Add(this.checkBox_QT_dispLogo);
            this.panel_Movie.Controls.Add(this.checkBox_QT_dispTime);
            this.panel_Movie.Controls.Add(this.cbo_QT_fps);
            this.panel_Movie.Controls.Add(this.cbo_QT_movieSize);
            this.panel_Movie.Controls.Add(this.checkBox_QT_installed);
            this.panel_Movie.Controls.Add(this.label62);
            this.panel_Movie.Controls.Add(this.label61);
            this.panel_Movie.Controls.Add(this.label60);
            this.panel_Movie.Controls.Add(this.label59);
            this.panel_Movie.Controls.Add(this.label58);
            this.panel_Movie.Location = new System.Drawing.Point(159, 63);
            this.panel_Movie.Name = "panel_Movie";
            this.panel_Movie.Size = new System.Drawing.Size(498, 471);
            this.panel_Movie.TabIndex = 4;
            this.panel_Movie.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Movie_Paint);
            // 
            // checkBox_QT_dispLogo
            // 
            this.checkBox_QT_dispLogo.AutoSize = true;
            this.checkBox_QT_dispLogo.Location = new System.Drawing.Point(248, 102);
            this.checkBox_QT_dispLogo.Name = "checkBox_QT_dispLogo";
            this.checkBox_QT_dispLogo.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QT_dispLogo.TabIndex = 9;
            this.checkBox_QT_dispLogo.Text = "(on/off)";
            this.checkBox_QT_dispLogo.UseVisualStyleBackColor = true;
            this.checkBox_QT_dispLogo.CheckedChanged += new System.EventHandler(this.checkBox_QT_dispLogo_CheckedChanged);
            // 
            // checkBox_QT_dispTime
            // 
            this.checkBox_QT_dispTime.AutoSize = true;
            this.checkBox_QT_dispTime.Location = new System.Drawing.Point(248, 81);
            this.checkBox_QT_dispTime.Name = "checkBox_QT_dispTime";
            this.checkBox_QT_dispTime.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QT_dispTime.TabIndex = 8;
            this.checkBox_QT_dispTime.Text = "(on/off)";
            this.checkBox_QT_dispTime.UseVisualStyleBackColor = true;
            this.checkBox_QT_dispTime.CheckedChanged += new System.EventHandler(this.checkBox_QT_dispTime_CheckedChanged);
            // 
            // cbo_QT_fps
            // 
            this.cbo_QT_fps.FormattingEnabled = true;
            this.cbo_QT_fps.Items.AddRange(new object[] {
            "20 fps (sonar)",
            "24 fps (Movie)",
            "25 fps (PAL)",
            "30 fps (NTSC)"});
            this.cbo_QT_fps.Location = new System.Drawing.Point(248, 57);
            this.cbo_QT_fps.Name = "cbo_QT_fps";
            this.cbo_QT_fps.Size = new System.Drawing.Size(120, 21);
            this.cbo_QT_fps.TabIndex = 7;
            this.cbo_QT_fps.SelectedIndexChanged += new System.EventHandler(this.cbo_QT_fps_SelectedIndexChanged);
            // 
            // cbo_QT_movieSize
            // 
            this.cbo_QT_movieSize.FormattingEnabled = true;
            this.cbo_QT_movieSize.Items.AddRange(new object[] {
            "Square  640 x 640",
            "Long  1280 x 640",
            "Tall  640 x 1056"});
            this.cbo_QT_movieSize.Location = new System.Drawing.Point(248, 35);
            this.cbo_QT_movieSize.Name = "cbo_QT_movieSize";
            this.cbo_QT_movieSize.Size = new System.Drawing.Size(120, 21);
            this.cbo_QT_movieSize.TabIndex = 6;
            this.cbo_QT_movieSize.SelectedIndexChanged += new System.EventHandler(this.cbo_QT_movieSize_SelectedIndexChanged);
            // 
            // checkBox_QT_installed
            // 
            this.checkBox_QT_installed.AutoSize = true;
            this.checkBox_QT_installed.Location = new System.Drawing.Point(248, 15);
            this.checkBox_QT_installed.Name = "checkBox_QT_installed";
            this.checkBox_QT_installed.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QT_installed.TabIndex = 5;
            this.checkBox_QT_installed.Text = "(on/off)";
            this.checkBox_QT_installed.UseVisualStyleBackColor = true;
            this.checkBox_QT_installed.CheckedChanged += new System.EventHandler(this.checkBox_QT_installed_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 104);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(169, 13);
            this.label62.TabIndex = 4;
            this.label62.Text = "display 'sonar' in Quicktime movies";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(12, 82);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(213, 13);
            this.label61.TabIndex = 3;
            this.label61.Text = "display cycle number and time in the movies";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(12, 16);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(104, 13);
            this.label60.TabIndex = 2;
            this.label60.Text = "Quicktime installed ?";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 60);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(216, 13);
            this.label59.TabIndex = 1;
            this.label59.Text = "default movie frame rate (frames per second)";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(12, 38);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(190, 13);
            this.label58.TabIndex = 0;
            this.label58.Text = "default movie size (horizontal x vertical)";
            // 
            // panel_Quaternion
            // 
            this.panel_Quaternion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Quaternion.Controls.Add(this.checkBox_QUA_msg);
            this.panel_Quaternion.Controls.Add(this.fld_QUA_normalization);
            this.panel_Quaternion.Controls.Add(this.fld_QUA_maxValue);
            this.panel_Quaternion.Controls.Add(this.fld_QUA_actualValue);
            this.panel_Quaternion.Controls.Add(this.fld_QUA_threshold);
            this.panel_Quaternion.Controls.Add(this.checkBox_QUA_dtReduce);
            this.panel_Quaternion.Controls.Add(this.checkBox_QUA_LogActivated);
            this.panel_Quaternion.Controls.Add(this.checkBox_QUA_stopOnAlarm);
            this.panel_Quaternion.Controls.Add(this.checkBox_QUA_recovery);
            this.panel_Quaternion.Controls.Add(this.label71);
            this.panel_Quaternion.Controls.Add(this.fld_QUA_normalize);
            this.panel_Quaternion.Controls.Add(this.label69);
            this.panel_Quaternion.Controls.Add(this.label68);
            this.panel_Quaternion.Controls.Add(this.label67);
            this.panel_Quaternion.Controls.Add(this.label66);
            this.panel_Quaternion.Controls.Add(this.label65);
            this.panel_Quaternion.Controls.Add(this.label64);
            this.panel_Quaternion.Controls.Add(this.label63);
            this.panel_Quaternion.Location = new System.Drawing.Point(159, 63);
            this.panel_Quaternion.Name = "panel_Quaternion";
            this.panel_Quaternion.Size = new System.Drawing.Size(498, 471);
            this.panel_Quaternion.TabIndex = 10;
            // 
            // checkBox_QUA_msg
            // 
            this.checkBox_QUA_msg.AutoSize = true;
            this.checkBox_QUA_msg.Location = new System.Drawing.Point(294, 191);
            this.checkBox_QUA_msg.Name = "checkBox_QUA_msg";
            this.checkBox_QUA_msg.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QUA_msg.TabIndex = 17;
            this.checkBox_QUA_msg.Text = "(on/off)";
            this.checkBox_QUA_msg.UseVisualStyleBackColor = true;
            this.checkBox_QUA_msg.CheckedChanged += new System.EventHandler(this.checkBox_QUA_msg_CheckedChanged);
            // 
            // fld_QUA_normalization
            // 
            this.fld_QUA_normalization.Location = new System.Drawing.Point(294, 167);
            this.fld_QUA_normalization.Name = "fld_QUA_normalization";
            this.fld_QUA_normalization.Size = new System.Drawing.Size(80, 20);
            this.fld_QUA_normalization.TabIndex = 16;
            this.fld_QUA_normalization.Leave += new System.EventHandler(this.fld_QUA_normalization_Leave);
            // 
            // fld_QUA_maxValue
            // 
            this.fld_QUA_maxValue.Enabled = false;
            this.fld_QUA_maxValue.Location = new System.Drawing.Point(294, 145);
            this.fld_QUA_maxValue.Name = "fld_QUA_maxValue";
            this.fld_QUA_maxValue.Size = new System.Drawing.Size(80, 20);
            this.fld_QUA_maxValue.TabIndex = 15;
            this.fld_QUA_maxValue.Leave += new System.EventHandler(this.fld_QUA_maxValue_Leave);
            // 
            // fld_QUA_actualValue
            // 
            this.fld_QUA_actualValue.Enabled = false;
            this.fld_QUA_actualValue.Location = new System.Drawing.Point(294, 123);
            this.fld_QUA_actualValue.Name = "fld_QUA_actualValue";
            this.fld_QUA_actualValue.Size = new System.Drawing.Size(80, 20);
            this.fld_QUA_actualValue.TabIndex = 14;
            this.fld_QUA_actualValue.Leave += new System.EventHandler(this.fld_QUA_actualValue_Leave);
            // 
            // fld_QUA_threshold
            // 
            this.fld_QUA_threshold.Location = new System.Drawing.Point(294, 35);
            this.fld_QUA_threshold.Name = "fld_QUA_threshold";
            this.fld_QUA_threshold.Size = new System.Drawing.Size(80, 20);
            this.fld_QUA_threshold.TabIndex = 13;
            this.fld_QUA_threshold.Leave += new System.EventHandler(this.fld_QUA_threshold_Leave);
            // 
            // checkBox_QUA_dtReduce
            // 
            this.checkBox_QUA_dtReduce.AutoSize = true;
            this.checkBox_QUA_dtReduce.Location = new System.Drawing.Point(294, 103);
            this.checkBox_QUA_dtReduce.Name = "checkBox_QUA_dtReduce";
            this.checkBox_QUA_dtReduce.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QUA_dtReduce.TabIndex = 12;
            this.checkBox_QUA_dtReduce.Text = "(on/off)";
            this.checkBox_QUA_dtReduce.UseVisualStyleBackColor = true;
            this.checkBox_QUA_dtReduce.CheckedChanged += new System.EventHandler(this.checkBox_QUA_dtReduce_CheckedChanged);
            // 
            // checkBox_QUA_LogActivated
            // 
            this.checkBox_QUA_LogActivated.AutoSize = true;
            this.checkBox_QUA_LogActivated.Location = new System.Drawing.Point(294, 81);
            this.checkBox_QUA_LogActivated.Name = "checkBox_QUA_LogActivated";
            this.checkBox_QUA_LogActivated.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QUA_LogActivated.TabIndex = 11;
            this.checkBox_QUA_LogActivated.Text = "(on/off)";
            this.checkBox_QUA_LogActivated.UseVisualStyleBackColor = true;
            this.checkBox_QUA_LogActivated.CheckedChanged += new System.EventHandler(this.checkBox_QUA_LogActivated_CheckedChanged);
            // 
            // checkBox_QUA_stopOnAlarm
            // 
            this.checkBox_QUA_stopOnAlarm.AutoSize = true;
            this.checkBox_QUA_stopOnAlarm.Location = new System.Drawing.Point(294, 59);
            this.checkBox_QUA_stopOnAlarm.Name = "checkBox_QUA_stopOnAlarm";
            this.checkBox_QUA_stopOnAlarm.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QUA_stopOnAlarm.TabIndex = 10;
            this.checkBox_QUA_stopOnAlarm.Text = "(on/off)";
            this.checkBox_QUA_stopOnAlarm.UseVisualStyleBackColor = true;
            this.checkBox_QUA_stopOnAlarm.CheckedChanged += new System.EventHandler(this.checkBox_QUA_stopOnAlarm_CheckedChanged);
            // 
            // checkBox_QUA_recovery
            // 
            this.checkBox_QUA_recovery.AutoSize = true;
            this.checkBox_QUA_recovery.Location = new System.Drawing.Point(294, 16);
            this.checkBox_QUA_recovery.Name = "checkBox_QUA_recovery";
            this.checkBox_QUA_recovery.Size = new System.Drawing.Size(61, 17);
            this.checkBox_QUA_recovery.TabIndex = 9;
            this.checkBox_QUA_recovery.Text = "(on/off)";
            this.checkBox_QUA_recovery.UseVisualStyleBackColor = true;
            this.checkBox_QUA_recovery.CheckedChanged += new System.EventHandler(this.checkBox_QUA_recovery_CheckedChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(12, 192);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(235, 13);
            this.label71.TabIndex = 8;
            this.label71.Text = "message when Quaternion exceeds allowed limit";
            // 
            // fld_QUA_normalize
            // 
            this.fld_QUA_normalize.AutoSize = true;
            this.fld_QUA_normalize.Location = new System.Drawing.Point(12, 170);
            this.fld_QUA_normalize.Name = "fld_QUA_normalize";
            this.fld_QUA_normalize.Size = new System.Drawing.Size(201, 13);
            this.fld_QUA_normalize.TabIndex = 7;
            this.fld_QUA_normalize.Text = "threshold for normalization of Quaternions";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(12, 148);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(227, 13);
            this.label69.TabIndex = 6;
            this.label69.Text = "max. reached Quaternion deviation sence start";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(12, 126);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(162, 13);
            this.label68.TabIndex = 5;
            this.label68.Text = "actual max. Quaternion deviation";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 104);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(255, 13);
            this.label67.TabIndex = 4;
            this.label67.Text = "temporarely reduce the timestep on Quaternion alarm";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(12, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(130, 13);
            this.label66.TabIndex = 3;
            this.label66.Text = "activate Quaternion logfile";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 60);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(258, 13);
            this.label65.TabIndex = 2;
            this.label65.Text = "stop simulation on Quaternion alarm (emergency stop)";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(12, 38);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(148, 13);
            this.label64.TabIndex = 1;
            this.label64.Text = "threshold for Quaternion alarm";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(12, 16);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(254, 13);
            this.label63.TabIndex = 0;
            this.label63.Text = "switch on/off recovery methods on Quaternion alarm";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(573, 553);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(84, 24);
            this.btn_OK.TabIndex = 21;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(484, 553);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(84, 24);
            this.btn_Cancel.TabIndex = 22;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Defaults
            // 
            this.btn_Defaults.Location = new System.Drawing.Point(333, 553);
            this.btn_Defaults.Name = "btn_Defaults";
            this.btn_Defaults.Size = new System.Drawing.Size(146, 24);
            this.btn_Defaults.TabIndex = 23;
            this.btn_Defaults.Text = "Set to Defaults";
            this.btn_Defaults.UseVisualStyleBackColor = true;
            this.btn_Defaults.Click += new System.EventHandler(this.btn_Defaults_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.Enabled = false;
            this.btn_Load.Location = new System.Drawing.Point(244, 553);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(83, 24);
            this.btn_Load.TabIndex = 24;
            this.btn_Load.Text = "Load...";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Enabled = false;
            this.btn_Save.Location = new System.Drawing.Point(159, 553);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(79, 24);
            this.btn_Save.TabIndex = 25;
            this.btn_Save.Text = "Save...";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(18, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(530, 39);
            this.label42.TabIndex = 29;
            this.label42.Text = resources.GetString("label42.Text");
            // 
            // EditPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 592);
            this.ControlBox = false;
            this.Controls.Add(this.label42);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Defaults);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel_Files);
            this.Controls.Add(this.panel_Drawing);
            this.Controls.Add(this.panel_Interaction);
            this.Controls.Add(this.panel_Links);
            this.Controls.Add(this.panel_General);
            this.Controls.Add(this.panel_Quaternion);
            this.Controls.Add(this.panel_Movie);
            this.Controls.Add(this.panel_openGL);
            this.Controls.Add(this.panel_Macro);
            this.Controls.Add(this.panel_Construction);
            this.Controls.Add(this.panel_Simulation);
            this.Controls.Add(this.panel_Constants);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EditPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit sonar Preferences";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditPreferences_Load);
            this.panel_General.ResumeLayout(false);
            this.panel_General.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_Files.ResumeLayout(false);
            this.panel_Files.PerformLayout();
            this.panel_Drawing.ResumeLayout(false);
            this.panel_Drawing.PerformLayout();
            this.panel_Links.ResumeLayout(false);
            this.panel_Links.PerformLayout();
            this.panel_Interaction.ResumeLayout(false);
            this.panel_Interaction.PerformLayout();
            this.panel_Simulation.ResumeLayout(false);
            this.panel_Simulation.PerformLayout();
            this.panel_Construction.ResumeLayout(false);
            this.panel_Construction.PerformLayout();
            this.panel_Constants.ResumeLayout(false);
            this.panel_Constants.PerformLayout();
            this.panel_Macro.ResumeLayout(false);
            this.panel_Macro.PerformLayout();
            this.panel_openGL.ResumeLayout(false);
            this.panel_openGL.PerformLayout();
            this.panel_Movie.ResumeLayout(false);
            this.panel_Movie.PerformLayout();
            this.panel_Quaternion.ResumeLayout(false);
            this.panel_Quaternion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
