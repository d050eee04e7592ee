namespace sonar
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    public partial class EditObjectProperties
    {
        private void InitializeComponent()
        {
            this.label26 = new System.Windows.Forms.Label();
            this.tabPhysicsDynamic = new System.Windows.Forms.TabPage();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.txt_unit_Velocity_abs = new System.Windows.Forms.TextBox();
            this.fld_velocity_abs = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.check_RotLocked_x = new System.Windows.Forms.CheckBox();
            this.check_RotLocked_y = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.check_RotLocked_z = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txt_unit_omg = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.fld_omega_z = new System.Windows.Forms.TextBox();
            this.fld_omega_y = new System.Windows.Forms.TextBox();
            this.fld_omega_x = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txt_unit_Velocity = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.fld_velocity_z = new System.Windows.Forms.TextBox();
            this.fld_velocity_y = new System.Windows.Forms.TextBox();
            this.fld_velocity_x = new System.Windows.Forms.TextBox();
            this.txt_unit_omg_abs = new System.Windows.Forms.TextBox();
            this.fld_omega_abs = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabInteraction = new System.Windows.Forms.TabPage();
            this.fld_CtrlPoints = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.fld_iActModeByName = new System.Windows.Forms.TextBox();
            this.fld_iActDirection = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.fld_Plastic = new System.Windows.Forms.TextBox();
            this.fld_Elastic = new System.Windows.Forms.TextBox();
            this.cbo_iActMethod = new System.Windows.Forms.ComboBox();
            this.cbo_iActMode = new System.Windows.Forms.ComboBox();
            this.cbo_iActConst = new System.Windows.Forms.ComboBox();
            this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_unit_Mass = new System.Windows.Forms.TextBox();
            this.txt_unit_Density = new System.Windows.Forms.TextBox();
            this.fld_Mass = new System.Windows.Forms.TextBox();
            this.fld_Density = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.cbo_Material = new System.Windows.Forms.ComboBox();
            this.btnGetColor = new System.Windows.Forms.Button();
            this.fld_Name = new System.Windows.Forms.TextBox();
            this.radio_FixedInSpace = new System.Windows.Forms.RadioButton();
            this.radio_simMember = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.check_Visibilty = new System.Windows.Forms.CheckBox();
            this.cbo_Color = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.fld_ObjNr = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.check_Transparent = new System.Windows.Forms.CheckBox();
            this.check_Wireframe = new System.Windows.Forms.CheckBox();
            this.label77 = new System.Windows.Forms.Label();
            this.fld_Transparent = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.fld_objType = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.fld_colorName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fld_SupergroupNr = new System.Windows.Forms.TextBox();
            this.fld_GroupNr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPhysicStatic = new System.Windows.Forms.TabPage();
            this.txt_unit_Emodul = new System.Windows.Forms.TextBox();
            this.fld_Emodul = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txt_unit_COMtoaxis = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.fld_SPtoaxis_z = new System.Windows.Forms.TextBox();
            this.fld_SPtoaxis_y = new System.Windows.Forms.TextBox();
            this.fld_SPtoaxis_x = new System.Windows.Forms.TextBox();
            this.txt_unit_COM2 = new System.Windows.Forms.Label();
            this.txt_unit_COMglobal = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.fld_SPglobal_z = new System.Windows.Forms.TextBox();
            this.fld_SPglobal_y = new System.Windows.Forms.TextBox();
            this.fld_SPglobal_x = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.txt_unit_MOI = new System.Windows.Forms.Label();
            this.txt_unit_COM = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fld_SP_z = new System.Windows.Forms.TextBox();
            this.fld_SP_y = new System.Windows.Forms.TextBox();
            this.fld_SP_x = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.check_AutoMOF = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.fld_ttm_z = new System.Windows.Forms.TextBox();
            this.fld_ttm_y = new System.Windows.Forms.TextBox();
            this.fld_ttm_x = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabExtForce = new System.Windows.Forms.TabPage();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.fld_extForce_abs = new System.Windows.Forms.TextBox();
            this.txt_unit_ExtForceAbs = new System.Windows.Forms.TextBox();
            this.txt_unit_MOF_ext = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.fld_extMOF_abs = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_unit_extMOFabs = new System.Windows.Forms.TextBox();
            this.txt_unit_extMOF = new System.Windows.Forms.TextBox();
            this.fld_extMOF_z = new System.Windows.Forms.TextBox();
            this.fld_extMOF_y = new System.Windows.Forms.TextBox();
            this.fld_extMOF_x = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.fld_extForce_z = new System.Windows.Forms.TextBox();
            this.fld_extForce_y = new System.Windows.Forms.TextBox();
            this.fld_extForce_x = new System.Windows.Forms.TextBox();
            this.txt_unit_ExtForce = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tabGeometry = new System.Windows.Forms.TabPage();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.txt_unit_ctrOfMass = new System.Windows.Forms.TextBox();
            this.fld_ctrOfMass_z = new System.Windows.Forms.TextBox();
            this.fld_ctrOfMass_y = new System.Windows.Forms.TextBox();
            this.fld_ctrOfMass_x = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_unit_cPt = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txt_unit_topPt = new System.Windows.Forms.TextBox();
            this.fld_cPt_z = new System.Windows.Forms.TextBox();
            this.txt_unit_basePt = new System.Windows.Forms.TextBox();
            this.fld_topPt_z = new System.Windows.Forms.TextBox();
            this.fld_cPt_y = new System.Windows.Forms.TextBox();
            this.fld_cPt_x = new System.Windows.Forms.TextBox();
            this.fld_topPt_y = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.fld_topPt_x = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.fld_basePt_z = new System.Windows.Forms.TextBox();
            this.fld_basePt_y = new System.Windows.Forms.TextBox();
            this.fld_basePt_x = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label_SurfaceOrientation = new System.Windows.Forms.Label();
            this.btn_InsideOutside = new System.Windows.Forms.Button();
            this.txt_unit_phi = new System.Windows.Forms.TextBox();
            this.txt_unit_r2 = new System.Windows.Forms.TextBox();
            this.txt_unit_R = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.fld_phi = new System.Windows.Forms.TextBox();
            this.fld_R2 = new System.Windows.Forms.TextBox();
            this.fld_R = new System.Windows.Forms.TextBox();
            this.txt_unit_objSize = new System.Windows.Forms.TextBox();
            this.fld_sizeZ = new System.Windows.Forms.TextBox();
            this.fld_sizeY = new System.Windows.Forms.TextBox();
            this.fld_sizeX = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.radio_rad = new System.Windows.Forms.RadioButton();
            this.label74 = new System.Windows.Forms.Label();
            this.radio_Grad = new System.Windows.Forms.RadioButton();
            this.btn_FrontView = new System.Windows.Forms.Button();
            this.btn_SideView = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();

            this.tabPhysicsDynamic.SuspendLayout();
            this.tabInteraction.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPhysicStatic.SuspendLayout();
            this.tabExtForce.SuspendLayout();
            this.tabGeometry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(369, 79);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(16, 13);
            this.label26.TabIndex = 75;
            this.label26.Text = "[-]";
            // 
            // tabPhysicsDynamic
            // 
            this.tabPhysicsDynamic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPhysicsDynamic.Controls.Add(this.label65);
            this.tabPhysicsDynamic.Controls.Add(this.label64);
            this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Velocity_abs);
            this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_abs);
            this.tabPhysicsDynamic.Controls.Add(this.label63);
            this.tabPhysicsDynamic.Controls.Add(this.check_RotLocked_x);
            this.tabPhysicsDynamic.Controls.Add(this.check_RotLocked_y);
            this.tabPhysicsDynamic.Controls.Add(this.label57);
            this.tabPhysicsDynamic.Controls.Add(this.label58);
            this.tabPhysicsDynamic.Controls.Add(this.label59);
            this.tabPhysicsDynamic.Controls.Add(this.check_RotLocked_z);
            this.tabPhysicsDynamic.Controls.Add(this.label56);
            this.tabPhysicsDynamic.Controls.Add(this.txt_unit_omg);
            this.tabPhysicsDynamic.Controls.Add(this.label51);
            this.tabPhysicsDynamic.Controls.Add(this.fld_omega_z);
            this.tabPhysicsDynamic.Controls.Add(this.fld_omega_y);
            this.tabPhysicsDynamic.Controls.Add(this.fld_omega_x);
            this.tabPhysicsDynamic.Controls.Add(this.label52);
            this.tabPhysicsDynamic.Controls.Add(this.label53);
            this.tabPhysicsDynamic.Controls.Add(this.label54);
            this.tabPhysicsDynamic.Controls.Add(this.label36);
            this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Velocity);
            this.tabPhysicsDynamic.Controls.Add(this.label38);
            this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_z);
            this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_y);
            this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_x);
            this.tabPhysicsDynamic.Controls.Add(this.txt_unit_omg_abs);
            this.tabPhysicsDynamic.Controls.Add(this.fld_omega_abs);
            this.tabPhysicsDynamic.Controls.Add(this.label44);
            this.tabPhysicsDynamic.Controls.Add(this.label42);
            this.tabPhysicsDynamic.Controls.Add(this.label41);
            this.tabPhysicsDynamic.Controls.Add(this.label40);
            this.tabPhysicsDynamic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPhysicsDynamic.Location = new System.Drawing.Point(4, 22);
            this.tabPhysicsDynamic.Name = "tabPhysicsDynamic";
            this.tabPhysicsDynamic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhysicsDynamic.Size = new System.Drawing.Size(588, 294);
            this.tabPhysicsDynamic.TabIndex = 2;
            this.tabPhysicsDynamic.Text = "Physics (dynamic)";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(278, 189);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(118, 13);
            this.label65.TabIndex = 138;
            this.label65.Text = ".....................................";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(136, 189);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(118, 13);
            this.label64.TabIndex = 137;
            this.label64.Text = ".....................................";
            // 
            // txt_unit_Velocity_abs
            // 
            this.txt_unit_Velocity_abs.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_Velocity_abs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_Velocity_abs.Location = new System.Drawing.Point(262, 59);
            this.txt_unit_Velocity_abs.Name = "txt_unit_Velocity_abs";
            this.txt_unit_Velocity_abs.ReadOnly = true;
            this.txt_unit_Velocity_abs.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_Velocity_abs.TabIndex = 136;
            this.txt_unit_Velocity_abs.TabStop = false;
            this.txt_unit_Velocity_abs.Text = "[cm/µs]";
            // 
            // fld_velocity_abs
            // 
            this.fld_velocity_abs.Location = new System.Drawing.Point(120, 56);
            this.fld_velocity_abs.Name = "fld_velocity_abs";
            this.fld_velocity_abs.ReadOnly = true;
            this.fld_velocity_abs.Size = new System.Drawing.Size(136, 20);
            this.fld_velocity_abs.TabIndex = 135;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(19, 63);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(97, 13);
            this.label63.TabIndex = 134;
            this.label63.Text = "abs. Velocity .........";
            // 
            // check_RotLocked_x
            // 
            this.check_RotLocked_x.AutoSize = true;
            this.check_RotLocked_x.Location = new System.Drawing.Point(120, 189);
            this.check_RotLocked_x.Name = "check_RotLocked_x";
            this.check_RotLocked_x.Size = new System.Drawing.Size(15, 14);
            this.check_RotLocked_x.TabIndex = 133;
            this.check_RotLocked_x.UseVisualStyleBackColor = true;
            this.check_RotLocked_x.Click += new System.EventHandler(this.check_RotLocked_x_CheckedChanged);
            // 
            // check_RotLocked_y
            // 
            this.check_RotLocked_y.AutoSize = true;
            this.check_RotLocked_y.Location = new System.Drawing.Point(262, 189);
            this.check_RotLocked_y.Name = "check_RotLocked_y";
            this.check_RotLocked_y.Size = new System.Drawing.Size(15, 14);
            this.check_RotLocked_y.TabIndex = 132;
            this.check_RotLocked_y.UseVisualStyleBackColor = true;
            this.check_RotLocked_y.Click += new System.EventHandler(this.check_RotLocked_y_CheckedChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(404, 174);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(12, 13);
            this.label57.TabIndex = 131;
            this.label57.Text = "z";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(263, 174);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(12, 13);
            this.label58.TabIndex = 130;
            this.label58.Text = "y";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(121, 174);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(12, 13);
            this.label59.TabIndex = 129;
            this.label59.Text = "x";
            // 
            // check_RotLocked_z
            // 
            this.check_RotLocked_z.AutoSize = true;
            this.check_RotLocked_z.Location = new System.Drawing.Point(404, 189);
            this.check_RotLocked_z.Name = "check_RotLocked_z";
            this.check_RotLocked_z.Size = new System.Drawing.Size(15, 14);
            this.check_RotLocked_z.TabIndex = 128;
            this.check_RotLocked_z.UseVisualStyleBackColor = true;
            this.check_RotLocked_z.Click += new System.EventHandler(this.check_RotLocked_z_CheckedChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(19, 189);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(86, 13);
            this.label56.TabIndex = 127;
            this.label56.Text = "Rotation Locked\r\n";
            // 
            // txt_unit_omg
            // 
            this.txt_unit_omg.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_omg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_omg.Location = new System.Drawing.Point(544, 108);
            this.txt_unit_omg.Name = "txt_unit_omg";
            this.txt_unit_omg.ReadOnly = true;
            this.txt_unit_omg.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_omg.TabIndex = 126;
            this.txt_unit_omg.TabStop = false;
            this.txt_unit_omg.Text = "[rad/µs]";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(19, 108);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(83, 26);
            this.label51.TabIndex = 125;
            this.label51.Text = "Angular Velocity\r\n(3D-vector)";
            // 
            // fld_omega_z
            // 
            this.fld_omega_z.Location = new System.Drawing.Point(404, 105);
            this.fld_omega_z.Name = "fld_omega_z";
            this.fld_omega_z.Size = new System.Drawing.Size(136, 20);
            this.fld_omega_z.TabIndex = 124;
            this.fld_omega_z.Leave += new System.EventHandler(this.fld_omega_z_Leave);
            // 
            // fld_omega_y
            // 
            this.fld_omega_y.Location = new System.Drawing.Point(262, 105);
            this.fld_omega_y.Name = "fld_omega_y";
            this.fld_omega_y.Size = new System.Drawing.Size(136, 20);
            this.fld_omega_y.TabIndex = 123;
            this.fld_omega_y.Leave += new System.EventHandler(this.fld_omega_y_Leave);
            // 
            // fld_omega_x
            // 
            this.fld_omega_x.Location = new System.Drawing.Point(120, 105);
            this.fld_omega_x.Name = "fld_omega_x";
            this.fld_omega_x.Size = new System.Drawing.Size(136, 20);
            this.fld_omega_x.TabIndex = 122;
            this.fld_omega_x.Leave += new System.EventHandler(this.fld_omega_x_Leave);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(470, 89);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(12, 13);
            this.label52.TabIndex = 120;
            this.label52.Text = "z";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(324, 89);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(12, 13);
            this.label53.TabIndex = 119;
            this.label53.Text = "y";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(158, 89);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(12, 13);
            this.label54.TabIndex = 118;
            this.label54.Text = "x";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(19, 156);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(82, 13);
            this.label36.TabIndex = 113;
            this.label36.Text = "(absolute value)";
            // 
            // txt_unit_Velocity
            // 
            this.txt_unit_Velocity.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_Velocity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_Velocity.Location = new System.Drawing.Point(544, 32);
            this.txt_unit_Velocity.Name = "txt_unit_Velocity";
            this.txt_unit_Velocity.ReadOnly = true;
            this.txt_unit_Velocity.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_Velocity.TabIndex = 112;
            this.txt_unit_Velocity.TabStop = false;
            this.txt_unit_Velocity.Text = "[cm/µs]";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(19, 32);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(98, 13);
            this.label38.TabIndex = 111;
            this.label38.Text = "Velocity .................";
            // 
            // fld_velocity_z
            // 
            this.fld_velocity_z.Location = new System.Drawing.Point(404, 29);
            this.fld_velocity_z.Name = "fld_velocity_z";
            this.fld_velocity_z.Size = new System.Drawing.Size(136, 20);
            this.fld_velocity_z.TabIndex = 110;
            this.fld_velocity_z.Leave += new System.EventHandler(this.fld_velocity_z_Leave);
            // 
            // fld_velocity_y
            // 
            this.fld_velocity_y.Location = new System.Drawing.Point(262, 29);
            this.fld_velocity_y.Name = "fld_velocity_y";
            this.fld_velocity_y.Size = new System.Drawing.Size(136, 20);
            this.fld_velocity_y.TabIndex = 109;
            this.fld_velocity_y.Leave += new System.EventHandler(this.fld_velocity_y_Leave);
            // 
            // fld_velocity_x
            // 
            this.fld_velocity_x.Location = new System.Drawing.Point(120, 29);
            this.fld_velocity_x.Name = "fld_velocity_x";
            this.fld_velocity_x.Size = new System.Drawing.Size(136, 20);
            this.fld_velocity_x.TabIndex = 108;
            this.fld_velocity_x.Leave += new System.EventHandler(this.fld_velocity_x_Leave);
            // 
            // txt_unit_omg_abs
            // 
            this.txt_unit_omg_abs.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_omg_abs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_omg_abs.Location = new System.Drawing.Point(262, 143);
            this.txt_unit_omg_abs.Name = "txt_unit_omg_abs";
            this.txt_unit_omg_abs.ReadOnly = true;
            this.txt_unit_omg_abs.Size = new System.Drawing.Size(46, 13);
            this.txt_unit_omg_abs.TabIndex = 107;
            this.txt_unit_omg_abs.TabStop = false;
            this.txt_unit_omg_abs.Text = "[rad/µs]";
            // 
            // fld_omega_abs
            // 
            this.fld_omega_abs.Location = new System.Drawing.Point(120, 140);
            this.fld_omega_abs.Name = "fld_omega_abs";
            this.fld_omega_abs.ReadOnly = true;
            this.fld_omega_abs.Size = new System.Drawing.Size(136, 20);
            this.fld_omega_abs.TabIndex = 106;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(19, 143);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(86, 13);
            this.label44.TabIndex = 105;
            this.label44.Text = "Angular Velocity ";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(470, 13);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(12, 13);
            this.label42.TabIndex = 103;
            this.label42.Text = "z";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(324, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(12, 13);
            this.label41.TabIndex = 102;
            this.label41.Text = "y";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(158, 13);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(12, 13);
            this.label40.TabIndex = 101;
            this.label40.Text = "x";
            // 
            // tabInteraction
            // 
            this.tabInteraction.BackColor = System.Drawing.SystemColors.Control;
            this.tabInteraction.Controls.Add(this.fld_CtrlPoints);
            this.tabInteraction.Controls.Add(this.label78);
            this.tabInteraction.Controls.Add(this.label25);
            this.tabInteraction.Controls.Add(this.fld_iActModeByName);
            this.tabInteraction.Controls.Add(this.fld_iActDirection);
            this.tabInteraction.Controls.Add(this.label13);
            this.tabInteraction.Controls.Add(this.label26);
            this.tabInteraction.Controls.Add(this.label24);
            this.tabInteraction.Controls.Add(this.label23);
            this.tabInteraction.Controls.Add(this.label22);
            this.tabInteraction.Controls.Add(this.label20);
            this.tabInteraction.Controls.Add(this.label21);
            this.tabInteraction.Controls.Add(this.label17);
            this.tabInteraction.Controls.Add(this.fld_Plastic);
            this.tabInteraction.Controls.Add(this.fld_Elastic);
            this.tabInteraction.Controls.Add(this.cbo_iActMethod);
            this.tabInteraction.Controls.Add(this.cbo_iActMode);
            this.tabInteraction.Controls.Add(this.cbo_iActConst);
            this.tabInteraction.Controls.Add(this.fld_iActConst_Quad);
            this.tabInteraction.Controls.Add(this.label19);
            this.tabInteraction.Controls.Add(this.label18);
            this.tabInteraction.Controls.Add(this.label15);
            this.tabInteraction.Controls.Add(this.fld_iActConst_Linear);
            this.tabInteraction.Controls.Add(this.label14);
            this.tabInteraction.Location = new System.Drawing.Point(4, 22);
            this.tabInteraction.Name = "tabInteraction";
            this.tabInteraction.Padding = new System.Windows.Forms.Padding(3);
            this.tabInteraction.Size = new System.Drawing.Size(588, 294);
            this.tabInteraction.TabIndex = 3;
            this.tabInteraction.Text = "Interaction";
            // 
            // fld_CtrlPoints
            // 
            this.fld_CtrlPoints.Location = new System.Drawing.Point(289, 260);
            this.fld_CtrlPoints.Name = "fld_CtrlPoints";
            this.fld_CtrlPoints.ReadOnly = true;
            this.fld_CtrlPoints.Size = new System.Drawing.Size(74, 20);
            this.fld_CtrlPoints.TabIndex = 81;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(19, 263);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(264, 13);
            this.label78.TabIndex = 80;
            this.label78.Text = "Number of Interaction Control Points ............................";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(139, 232);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 13);
            this.label25.TabIndex = 79;
            this.label25.Text = "Interaction Mode by Name ...";
            // 
            // fld_iActModeByName
            // 
            this.fld_iActModeByName.Enabled = false;
            this.fld_iActModeByName.Location = new System.Drawing.Point(289, 229);
            this.fld_iActModeByName.Name = "fld_iActModeByName";
            this.fld_iActModeByName.ReadOnly = true;
            this.fld_iActModeByName.Size = new System.Drawing.Size(138, 20);
            this.fld_iActModeByName.TabIndex = 78;
            this.fld_iActModeByName.Text = "(not displayed)";
            // 
            // fld_iActDirection
            // 
            this.fld_iActDirection.Enabled = false;
            this.fld_iActDirection.Location = new System.Drawing.Point(289, 206);
            this.fld_iActDirection.Name = "fld_iActDirection";
            this.fld_iActDirection.Size = new System.Drawing.Size(138, 20);
            this.fld_iActDirection.TabIndex = 77;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(139, 209);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(144, 13);
            this.label13.TabIndex = 76;
            this.label13.Text = "Interaction Direction .............";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(369, 57);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(16, 13);
            this.label24.TabIndex = 72;
            this.label24.Text = "[-]";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(369, 155);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 13);
            this.label23.TabIndex = 71;
            this.label23.Text = "[%]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(369, 133);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 70;
            this.label22.Text = "[%]";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(139, 155);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(144, 13);
            this.label20.TabIndex = 69;
            this.label20.Text = "Percentage Plastic ...............";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(139, 133);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(144, 13);
            this.label21.TabIndex = 68;
            this.label21.Text = "Percentage Elastic ...............";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 33);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 13);
            this.label17.TabIndex = 67;
            this.label17.Text = "Interaction Const.";
            // 
            // fld_Plastic
            // 
            this.fld_Plastic.Location = new System.Drawing.Point(289, 152);
            this.fld_Plastic.Name = "fld_Plastic";
            this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Plastic.TabIndex = 66;
            this.fld_Plastic.Leave += new System.EventHandler(this.fld_Plastic_Leave);
            // 
            // fld_Elastic
            // 
            this.fld_Elastic.Location = new System.Drawing.Point(289, 130);
            this.fld_Elastic.Name = "fld_Elastic";
            this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
            this.fld_Elastic.TabIndex = 65;
            this.fld_Elastic.Leave += new System.EventHandler(this.fld_Elastic_Leave);
            // 
            // cbo_iActMethod
            // 
            this.cbo_iActMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_iActMethod.FormattingEnabled = true;
            this.cbo_iActMethod.IntegralHeight = false;
            this.cbo_iActMethod.Location = new System.Drawing.Point(120, 105);
            this.cbo_iActMethod.Name = "cbo_iActMethod";
            this.cbo_iActMethod.Size = new System.Drawing.Size(147, 21);
            this.cbo_iActMethod.TabIndex = 64;
            this.cbo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMethod_SelectedIndexChanged);
            // 
            // cbo_iActMode
            // 
            this.cbo_iActMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_iActMode.FormattingEnabled = true;
            this.cbo_iActMode.IntegralHeight = false;
            this.cbo_iActMode.Location = new System.Drawing.Point(120, 181);
            this.cbo_iActMode.Name = "cbo_iActMode";
            this.cbo_iActMode.Size = new System.Drawing.Size(147, 21);
            this.cbo_iActMode.TabIndex = 63;
            this.cbo_iActMode.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMode_SelectedIndexChanged);
            // 
            // cbo_iActConst
            // 
            this.cbo_iActConst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_iActConst.FormattingEnabled = true;
            this.cbo_iActConst.IntegralHeight = false;
            this.cbo_iActConst.Location = new System.Drawing.Point(120, 29);
            this.cbo_iActConst.Name = "cbo_iActConst";
            this.cbo_iActConst.Size = new System.Drawing.Size(148, 21);
            this.cbo_iActConst.TabIndex = 62;
            this.cbo_iActConst.SelectedIndexChanged += new System.EventHandler(this.cbo_iActConst_SelectedIndexChanged);
            // 
            // fld_iActConst_Quad
            // 
            this.fld_iActConst_Quad.Location = new System.Drawing.Point(289, 76);
            this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
            this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Quad.TabIndex = 60;
            this.fld_iActConst_Quad.Leave += new System.EventHandler(this.fld_iActConst_Quad_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 108);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 13);
            this.label19.TabIndex = 59;
            this.label19.Text = "Interaction Method";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 184);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 58;
            this.label18.Text = "Interaction Mode";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(139, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(143, 13);
            this.label15.TabIndex = 56;
            this.label15.Text = "Const. Quadratic ..................";
            // 
            // fld_iActConst_Linear
            // 
            this.fld_iActConst_Linear.Location = new System.Drawing.Point(289, 54);
            this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
            this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
            this.fld_iActConst_Linear.TabIndex = 55;
            this.fld_iActConst_Linear.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(139, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 13);
            this.label14.TabIndex = 54;
            this.label14.Text = "Const. Linear ........................";
            // 
            // txt_unit_Mass
            // 
            this.txt_unit_Mass.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_Mass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_Mass.Location = new System.Drawing.Point(262, 91);
            this.txt_unit_Mass.Name = "txt_unit_Mass";
            this.txt_unit_Mass.ReadOnly = true;
            this.txt_unit_Mass.Size = new System.Drawing.Size(100, 13);
            this.txt_unit_Mass.TabIndex = 122;
            this.txt_unit_Mass.TabStop = false;
            this.txt_unit_Mass.Text = "[kg]";
            // 
            // txt_unit_Density
            // 
            this.txt_unit_Density.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_Density.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_Density.Location = new System.Drawing.Point(263, 62);
            this.txt_unit_Density.Name = "txt_unit_Density";
            this.txt_unit_Density.ReadOnly = true;
            this.txt_unit_Density.Size = new System.Drawing.Size(100, 13);
            this.txt_unit_Density.TabIndex = 121;
            this.txt_unit_Density.TabStop = false;
            this.txt_unit_Density.Text = "[kg/m3]";
            // 
            // fld_Mass
            // 
            this.fld_Mass.Location = new System.Drawing.Point(120, 88);
            this.fld_Mass.Name = "fld_Mass";
            this.fld_Mass.Size = new System.Drawing.Size(136, 20);
            this.fld_Mass.TabIndex = 120;
            this.fld_Mass.Leave += new System.EventHandler(this.fld_Mass_Leave);
            // 
            // fld_Density
            // 
            this.fld_Density.Location = new System.Drawing.Point(120, 59);
            this.fld_Density.Name = "fld_Density";
            this.fld_Density.Size = new System.Drawing.Size(136, 20);
            this.fld_Density.TabIndex = 119;
            this.fld_Density.Leave += new System.EventHandler(this.fld_Density_Leave);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(19, 241);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(89, 13);
            this.label47.TabIndex = 116;
            this.label47.Text = "Moment of Inertia";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(19, 92);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(89, 13);
            this.label48.TabIndex = 115;
            this.label48.Text = "Mass ..................";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(19, 62);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(90, 13);
            this.label49.TabIndex = 114;
            this.label49.Text = "Density ...............";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(19, 32);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(89, 13);
            this.label50.TabIndex = 113;
            this.label50.Text = "Material ..............";
            // 
            // cbo_Material
            // 
            this.cbo_Material.DropDownHeight = 300;
            this.cbo_Material.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Material.FormattingEnabled = true;
            this.cbo_Material.IntegralHeight = false;
            this.cbo_Material.Location = new System.Drawing.Point(120, 29);
            this.cbo_Material.Name = "cbo_Material";
            this.cbo_Material.Size = new System.Drawing.Size(244, 21);
            this.cbo_Material.TabIndex = 112;
            this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.cbo_Material_SelectedIndexChanged);
            // 
            // btnGetColor
            // 
            this.btnGetColor.Location = new System.Drawing.Point(289, 109);
            this.btnGetColor.Name = "btnGetColor";
            this.btnGetColor.Size = new System.Drawing.Size(75, 23);
            this.btnGetColor.TabIndex = 68;
            this.btnGetColor.Text = "Color Table";
            this.btnGetColor.UseVisualStyleBackColor = true;
            this.btnGetColor.Click += new System.EventHandler(this.btnGetColor_Click);
            // 
            // fld_Name
            // 
            this.fld_Name.Location = new System.Drawing.Point(120, 55);
            this.fld_Name.Name = "fld_Name";
            this.fld_Name.Size = new System.Drawing.Size(244, 20);
            this.fld_Name.TabIndex = 67;
            this.fld_Name.Leave += new System.EventHandler(this.fld_Name_Leave);
            // 
            // radio_FixedInSpace
            // 
            this.radio_FixedInSpace.AutoSize = true;
            this.radio_FixedInSpace.Location = new System.Drawing.Point(143, 215);
            this.radio_FixedInSpace.Name = "radio_FixedInSpace";
            this.radio_FixedInSpace.Size = new System.Drawing.Size(174, 17);
            this.radio_FixedInSpace.TabIndex = 66;
            this.radio_FixedInSpace.TabStop = true;
            this.radio_FixedInSpace.Text = "Fixed in Space (nonrelocatable)";
            this.radio_FixedInSpace.UseVisualStyleBackColor = true;
            this.radio_FixedInSpace.Click += new System.EventHandler(this.radio_FixedInSpace_CheckedChanged);
            // 
            // radio_simMember
            // 
            this.radio_simMember.AutoSize = true;
            this.radio_simMember.Location = new System.Drawing.Point(122, 217);
            this.radio_simMember.Name = "radio_simMember";
            this.radio_simMember.Size = new System.Drawing.Size(14, 13);
            this.radio_simMember.TabIndex = 65;
            this.radio_simMember.TabStop = true;
            this.radio_simMember.UseVisualStyleBackColor = true;
            this.radio_simMember.Click += new System.EventHandler(this.radio_simMember_CheckedChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(19, 217);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 13);
            this.label31.TabIndex = 64;
            this.label31.Text = "Simulation Member";
            // 
            // check_Visibilty
            // 
            this.check_Visibilty.AutoSize = true;
            this.check_Visibilty.Location = new System.Drawing.Point(122, 141);
            this.check_Visibilty.Name = "check_Visibilty";
            this.check_Visibilty.Size = new System.Drawing.Size(15, 14);
            this.check_Visibilty.TabIndex = 63;
            this.check_Visibilty.UseVisualStyleBackColor = true;
            this.check_Visibilty.Click += new System.EventHandler(this.check_Visibilty_CheckedChanged);
            // 
            // cbo_Color
            // 
            this.cbo_Color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbo_Color.DropDownHeight = 400;
            this.cbo_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Color.DropDownWidth = 146;
            this.cbo_Color.FormattingEnabled = true;
            this.cbo_Color.IntegralHeight = false;
            this.cbo_Color.Location = new System.Drawing.Point(120, 85);
            this.cbo_Color.Name = "cbo_Color";
            this.cbo_Color.Size = new System.Drawing.Size(163, 21);
            this.cbo_Color.TabIndex = 62;
            this.cbo_Color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_Color_DrawItem);
            this.cbo_Color.SelectedIndexChanged += new System.EventHandler(this.cbo_Color_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(19, 141);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 13);
            this.label30.TabIndex = 61;
            this.label30.Text = "Visibility ..................";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(19, 88);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 13);
            this.label29.TabIndex = 60;
            this.label29.Text = "Color ......................";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(723, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "use unit system :";
            // 
            // cbo_UnitSystem
            // 
            this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_UnitSystem.FormattingEnabled = true;
            this.cbo_UnitSystem.IntegralHeight = false;
            this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
            this.cbo_UnitSystem.Location = new System.Drawing.Point(814, 23);
            this.cbo_UnitSystem.Name = "cbo_UnitSystem";
            this.cbo_UnitSystem.Size = new System.Drawing.Size(177, 21);
            this.cbo_UnitSystem.TabIndex = 16;
            this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(19, 58);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(101, 13);
            this.label28.TabIndex = 59;
            this.label28.Text = "Name .....................";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(818, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(920, 412);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeneral.Controls.Add(this.fld_ObjNr);
            this.tabGeneral.Controls.Add(this.label79);
            this.tabGeneral.Controls.Add(this.check_Transparent);
            this.tabGeneral.Controls.Add(this.check_Wireframe);
            this.tabGeneral.Controls.Add(this.label77);
            this.tabGeneral.Controls.Add(this.fld_Transparent);
            this.tabGeneral.Controls.Add(this.label75);
            this.tabGeneral.Controls.Add(this.fld_objType);
            this.tabGeneral.Controls.Add(this.label11);
            this.tabGeneral.Controls.Add(this.label10);
            this.tabGeneral.Controls.Add(this.fld_colorName);
            this.tabGeneral.Controls.Add(this.label8);
            this.tabGeneral.Controls.Add(this.label7);
            this.tabGeneral.Controls.Add(this.fld_SupergroupNr);
            this.tabGeneral.Controls.Add(this.fld_GroupNr);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.btnGetColor);
            this.tabGeneral.Controls.Add(this.fld_Name);
            this.tabGeneral.Controls.Add(this.radio_FixedInSpace);
            this.tabGeneral.Controls.Add(this.radio_simMember);
            this.tabGeneral.Controls.Add(this.label31);
            this.tabGeneral.Controls.Add(this.check_Visibilty);
            this.tabGeneral.Controls.Add(this.cbo_Color);
            this.tabGeneral.Controls.Add(this.label30);
            this.tabGeneral.Controls.Add(this.label29);
            this.tabGeneral.Controls.Add(this.label28);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(588, 294);
            this.tabGeneral.TabIndex = 4;
            this.tabGeneral.Text = "General";
            // 
            // fld_ObjNr
            // 
            this.fld_ObjNr.Location = new System.Drawing.Point(425, 55);
            this.fld_ObjNr.Name = "fld_ObjNr";
            this.fld_ObjNr.ReadOnly = true;
            this.fld_ObjNr.Size = new System.Drawing.Size(86, 20);
            this.fld_ObjNr.TabIndex = 88;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(380, 58);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(40, 13);
            this.label79.TabIndex = 87;
            this.label79.Text = "Obj.Nr.";
            // 
            // check_Transparent
            // 
            this.check_Transparent.AutoSize = true;
            this.check_Transparent.Location = new System.Drawing.Point(122, 188);
            this.check_Transparent.Name = "check_Transparent";
            this.check_Transparent.Size = new System.Drawing.Size(15, 14);
            this.check_Transparent.TabIndex = 86;
            this.check_Transparent.UseVisualStyleBackColor = true;
            this.check_Transparent.CheckedChanged += new System.EventHandler(this.check_Transparent_CheckedChanged);
            // 
            // check_Wireframe
            // 
            this.check_Wireframe.AutoSize = true;
            this.check_Wireframe.Location = new System.Drawing.Point(122, 164);
            this.check_Wireframe.Name = "check_Wireframe";
            this.check_Wireframe.Size = new System.Drawing.Size(15, 14);
            this.check_Wireframe.TabIndex = 85;
            this.check_Wireframe.UseVisualStyleBackColor = true;
            this.check_Wireframe.CheckedChanged += new System.EventHandler(this.check_Wireframe_CheckedChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(221, 189);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(21, 13);
            this.label77.TabIndex = 82;
            this.label77.Text = "[%]";
            // 
            // fld_Transparent
            // 
            this.fld_Transparent.Location = new System.Drawing.Point(150, 186);
            this.fld_Transparent.Name = "fld_Transparent";
            this.fld_Transparent.Size = new System.Drawing.Size(59, 20);
            this.fld_Transparent.TabIndex = 81;
            this.fld_Transparent.Leave += new System.EventHandler(this.fld_Transparent_Leave);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(19, 189);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(100, 13);
            this.label75.TabIndex = 79;
            this.label75.Text = "Transparent ...........";
            // 
            // fld_objType
            // 
            this.fld_objType.Location = new System.Drawing.Point(120, 29);
            this.fld_objType.Name = "fld_objType";
            this.fld_objType.ReadOnly = true;
            this.fld_objType.Size = new System.Drawing.Size(244, 20);
            this.fld_objType.TabIndex = 78;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 13);
            this.label11.TabIndex = 77;
            this.label11.Text = "Object Type............";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 114);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 76;
            this.label10.Text = "Color Name ............";
            // 
            // fld_colorName
            // 
            this.fld_colorName.Location = new System.Drawing.Point(121, 111);
            this.fld_colorName.Name = "fld_colorName";
            this.fld_colorName.Size = new System.Drawing.Size(160, 20);
            this.fld_colorName.TabIndex = 75;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 269);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 74;
            this.label8.Text = "Supergroup Nr.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 244);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 73;
            this.label7.Text = "Group Nr.";
            // 
            // fld_SupergroupNr
            // 
            this.fld_SupergroupNr.Location = new System.Drawing.Point(123, 266);
            this.fld_SupergroupNr.Name = "fld_SupergroupNr";
            this.fld_SupergroupNr.ReadOnly = true;
            this.fld_SupergroupNr.Size = new System.Drawing.Size(86, 20);
            this.fld_SupergroupNr.TabIndex = 72;
            // 
            // fld_GroupNr
            // 
            this.fld_GroupNr.Location = new System.Drawing.Point(123, 241);
            this.fld_GroupNr.Name = "fld_GroupNr";
            this.fld_GroupNr.ReadOnly = true;
            this.fld_GroupNr.Size = new System.Drawing.Size(86, 20);
            this.fld_GroupNr.TabIndex = 71;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 69;
            this.label3.Text = "Wireframe ..............";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPhysicStatic);
            this.tabControl.Controls.Add(this.tabPhysicsDynamic);
            this.tabControl.Controls.Add(this.tabExtForce);
            this.tabControl.Controls.Add(this.tabInteraction);
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabGeometry);
            this.tabControl.Location = new System.Drawing.Point(399, 58);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(596, 320);
            this.tabControl.TabIndex = 12;
            this.tabControl.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
            // 
            // tabPhysicStatic
            // 
            this.tabPhysicStatic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPhysicStatic.Controls.Add(this.txt_unit_Emodul);
            this.tabPhysicStatic.Controls.Add(this.fld_Emodul);
            this.tabPhysicStatic.Controls.Add(this.label84);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_COMtoaxis);
            this.tabPhysicStatic.Controls.Add(this.label76);
            this.tabPhysicStatic.Controls.Add(this.fld_SPtoaxis_z);
            this.tabPhysicStatic.Controls.Add(this.fld_SPtoaxis_y);
            this.tabPhysicStatic.Controls.Add(this.fld_SPtoaxis_x);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_COM2);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_COMglobal);
            this.tabPhysicStatic.Controls.Add(this.label12);
            this.tabPhysicStatic.Controls.Add(this.fld_SPglobal_z);
            this.tabPhysicStatic.Controls.Add(this.fld_SPglobal_y);
            this.tabPhysicStatic.Controls.Add(this.fld_SPglobal_x);
            this.tabPhysicStatic.Controls.Add(this.label60);
            this.tabPhysicStatic.Controls.Add(this.label61);
            this.tabPhysicStatic.Controls.Add(this.label62);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_MOI);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_COM);
            this.tabPhysicStatic.Controls.Add(this.label6);
            this.tabPhysicStatic.Controls.Add(this.fld_SP_z);
            this.tabPhysicStatic.Controls.Add(this.fld_SP_y);
            this.tabPhysicStatic.Controls.Add(this.fld_SP_x);
            this.tabPhysicStatic.Controls.Add(this.label5);
            this.tabPhysicStatic.Controls.Add(this.check_AutoMOF);
            this.tabPhysicStatic.Controls.Add(this.label32);
            this.tabPhysicStatic.Controls.Add(this.label33);
            this.tabPhysicStatic.Controls.Add(this.label34);
            this.tabPhysicStatic.Controls.Add(this.fld_ttm_z);
            this.tabPhysicStatic.Controls.Add(this.fld_ttm_y);
            this.tabPhysicStatic.Controls.Add(this.fld_ttm_x);
            this.tabPhysicStatic.Controls.Add(this.label35);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_Mass);
            this.tabPhysicStatic.Controls.Add(this.txt_unit_Density);
            this.tabPhysicStatic.Controls.Add(this.fld_Mass);
            this.tabPhysicStatic.Controls.Add(this.fld_Density);
            this.tabPhysicStatic.Controls.Add(this.label47);
            this.tabPhysicStatic.Controls.Add(this.label48);
            this.tabPhysicStatic.Controls.Add(this.label49);
            this.tabPhysicStatic.Controls.Add(this.label50);
            this.tabPhysicStatic.Controls.Add(this.cbo_Material);
            this.tabPhysicStatic.Location = new System.Drawing.Point(4, 22);
            this.tabPhysicStatic.Name = "tabPhysicStatic";
            this.tabPhysicStatic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhysicStatic.Size = new System.Drawing.Size(588, 294);
            this.tabPhysicStatic.TabIndex = 1;
            this.tabPhysicStatic.Text = "Physics (static)";
            // 
            // txt_unit_Emodul
            // 
            this.txt_unit_Emodul.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_Emodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_Emodul.Location = new System.Drawing.Point(501, 62);
            this.txt_unit_Emodul.Name = "txt_unit_Emodul";
            this.txt_unit_Emodul.ReadOnly = true;
            this.txt_unit_Emodul.Size = new System.Drawing.Size(68, 13);
            this.txt_unit_Emodul.TabIndex = 162;
            this.txt_unit_Emodul.TabStop = false;
            this.txt_unit_Emodul.Text = "[kg/m3]";
            // 
            // fld_Emodul
            // 
            this.fld_Emodul.Location = new System.Drawing.Point(388, 59);
            this.fld_Emodul.Name = "fld_Emodul";
            this.fld_Emodul.ReadOnly = true;
            this.fld_Emodul.Size = new System.Drawing.Size(107, 20);
            this.fld_Emodul.TabIndex = 161;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(336, 62);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(46, 13);
            this.label84.TabIndex = 160;
            this.label84.Text = "E-Modul";
            // 
            // txt_unit_COMtoaxis
            // 
            this.txt_unit_COMtoaxis.AutoSize = true;
            this.txt_unit_COMtoaxis.Location = new System.Drawing.Point(546, 200);
            this.txt_unit_COMtoaxis.Name = "txt_unit_COMtoaxis";
            this.txt_unit_COMtoaxis.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_COMtoaxis.TabIndex = 159;
            this.txt_unit_COMtoaxis.Text = "[m]";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(20, 200);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(89, 13);
            this.label76.TabIndex = 158;
            this.label76.Text = "relative to axis ....";
            // 
            // fld_SPtoaxis_z
            // 
            this.fld_SPtoaxis_z.Location = new System.Drawing.Point(404, 197);
            this.fld_SPtoaxis_z.Name = "fld_SPtoaxis_z";
            this.fld_SPtoaxis_z.ReadOnly = true;
            this.fld_SPtoaxis_z.Size = new System.Drawing.Size(136, 20);
            this.fld_SPtoaxis_z.TabIndex = 157;
            // 
            // fld_SPtoaxis_y
            // 
            this.fld_SPtoaxis_y.Location = new System.Drawing.Point(262, 197);
            this.fld_SPtoaxis_y.Name = "fld_SPtoaxis_y";
            this.fld_SPtoaxis_y.ReadOnly = true;
            this.fld_SPtoaxis_y.Size = new System.Drawing.Size(136, 20);
            this.fld_SPtoaxis_y.TabIndex = 156;
            // 
            // fld_SPtoaxis_x
            // 
            this.fld_SPtoaxis_x.Location = new System.Drawing.Point(120, 197);
            this.fld_SPtoaxis_x.Name = "fld_SPtoaxis_x";
            this.fld_SPtoaxis_x.ReadOnly = true;
            this.fld_SPtoaxis_x.Size = new System.Drawing.Size(136, 20);
            this.fld_SPtoaxis_x.TabIndex = 155;
            // 
            // txt_unit_COM2
            // 
            this.txt_unit_COM2.AutoSize = true;
            this.txt_unit_COM2.Location = new System.Drawing.Point(546, 259);
            this.txt_unit_COM2.Name = "txt_unit_COM2";
            this.txt_unit_COM2.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_COM2.TabIndex = 154;
            this.txt_unit_COM2.Text = "[m]";
            // 
            // txt_unit_COMglobal
            // 
            this.txt_unit_COMglobal.AutoSize = true;
            this.txt_unit_COMglobal.Location = new System.Drawing.Point(546, 173);
            this.txt_unit_COMglobal.Name = "txt_unit_COMglobal";
            this.txt_unit_COMglobal.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_COMglobal.TabIndex = 153;
            this.txt_unit_COMglobal.Text = "[m]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 173);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 152;
            this.label12.Text = "global .................";
            // 
            // fld_SPglobal_z
            // 
            this.fld_SPglobal_z.Location = new System.Drawing.Point(404, 170);
            this.fld_SPglobal_z.Name = "fld_SPglobal_z";
            this.fld_SPglobal_z.ReadOnly = true;
            this.fld_SPglobal_z.Size = new System.Drawing.Size(136, 20);
            this.fld_SPglobal_z.TabIndex = 151;
            // 
            // fld_SPglobal_y
            // 
            this.fld_SPglobal_y.Location = new System.Drawing.Point(262, 170);
            this.fld_SPglobal_y.Name = "fld_SPglobal_y";
            this.fld_SPglobal_y.ReadOnly = true;
            this.fld_SPglobal_y.Size = new System.Drawing.Size(136, 20);
            this.fld_SPglobal_y.TabIndex = 150;
            // 
            // fld_SPglobal_x
            // 
            this.fld_SPglobal_x.Location = new System.Drawing.Point(120, 170);
            this.fld_SPglobal_x.Name = "fld_SPglobal_x";
            this.fld_SPglobal_x.ReadOnly = true;
            this.fld_SPglobal_x.Size = new System.Drawing.Size(136, 20);
            this.fld_SPglobal_x.TabIndex = 149;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(468, 126);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(12, 13);
            this.label60.TabIndex = 148;
            this.label60.Text = "z";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(324, 126);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(12, 13);
            this.label61.TabIndex = 147;
            this.label61.Text = "y";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(184, 126);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(12, 13);
            this.label62.TabIndex = 146;
            this.label62.Text = "x";
            // 
            // txt_unit_MOI
            // 
            this.txt_unit_MOI.AutoSize = true;
            this.txt_unit_MOI.Location = new System.Drawing.Point(674, 243);
            this.txt_unit_MOI.Name = "txt_unit_MOI";
            this.txt_unit_MOI.Size = new System.Drawing.Size(42, 13);
            this.txt_unit_MOI.TabIndex = 145;
            this.txt_unit_MOI.Text = "[kg m2]";
            // 
            // txt_unit_COM
            // 
            this.txt_unit_COM.AutoSize = true;
            this.txt_unit_COM.Location = new System.Drawing.Point(546, 145);
            this.txt_unit_COM.Name = "txt_unit_COM";
            this.txt_unit_COM.Size = new System.Drawing.Size(21, 13);
            this.txt_unit_COM.TabIndex = 144;
            this.txt_unit_COM.Text = "[m]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 143;
            this.label6.Text = "zero position ......";
            // 
            // fld_SP_z
            // 
            this.fld_SP_z.Location = new System.Drawing.Point(404, 142);
            this.fld_SP_z.Name = "fld_SP_z";
            this.fld_SP_z.ReadOnly = true;
            this.fld_SP_z.Size = new System.Drawing.Size(136, 20);
            this.fld_SP_z.TabIndex = 142;
            // 
            // fld_SP_y
            // 
            this.fld_SP_y.Location = new System.Drawing.Point(262, 142);
            this.fld_SP_y.Name = "fld_SP_y";
            this.fld_SP_y.ReadOnly = true;
            this.fld_SP_y.Size = new System.Drawing.Size(136, 20);
            this.fld_SP_y.TabIndex = 141;
            // 
            // fld_SP_x
            // 
            this.fld_SP_x.Location = new System.Drawing.Point(120, 142);
            this.fld_SP_x.Name = "fld_SP_x";
            this.fld_SP_x.ReadOnly = true;
            this.fld_SP_x.Size = new System.Drawing.Size(136, 20);
            this.fld_SP_x.TabIndex = 140;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 139;
            this.label5.Text = "Center of Mass :";
            // 
            // check_AutoMOF
            // 
            this.check_AutoMOF.AutoSize = true;
            this.check_AutoMOF.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.check_AutoMOF.Location = new System.Drawing.Point(111, 223);
            this.check_AutoMOF.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.check_AutoMOF.Name = "check_AutoMOF";
            this.check_AutoMOF.Size = new System.Drawing.Size(33, 31);
            this.check_AutoMOF.TabIndex = 118;
            this.check_AutoMOF.Text = "Auto";
            this.check_AutoMOF.UseVisualStyleBackColor = true;
            this.check_AutoMOF.CheckedChanged += new System.EventHandler(this.check_AutoMOF_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(468, 240);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(12, 13);
            this.label32.TabIndex = 134;
            this.label32.Text = "z";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(324, 241);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(12, 13);
            this.label33.TabIndex = 133;
            this.label33.Text = "y";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(184, 241);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(12, 13);
            this.label34.TabIndex = 132;
            this.label34.Text = "x";
            // 
            // fld_ttm_z
            // 
            this.fld_ttm_z.Location = new System.Drawing.Point(404, 256);
            this.fld_ttm_z.Name = "fld_ttm_z";
            this.fld_ttm_z.Size = new System.Drawing.Size(136, 20);
            this.fld_ttm_z.TabIndex = 131;
            this.fld_ttm_z.TextChanged += new System.EventHandler(this.fld_ttm_z_TextChanged);
            this.fld_ttm_z.Leave += new System.EventHandler(this.fld_ttm_z_TextChanged);
            // 
            // fld_ttm_y
            // 
            this.fld_ttm_y.Location = new System.Drawing.Point(262, 257);
            this.fld_ttm_y.Name = "fld_ttm_y";
            this.fld_ttm_y.Size = new System.Drawing.Size(136, 20);
            this.fld_ttm_y.TabIndex = 130;
            this.fld_ttm_y.TextChanged += new System.EventHandler(this.fld_ttm_y_TextChanged);
            this.fld_ttm_y.Leave += new System.EventHandler(this.fld_ttm_y_TextChanged);
            // 
            // fld_ttm_x
            // 
            this.fld_ttm_x.Location = new System.Drawing.Point(120, 256);
            this.fld_ttm_x.Name = "fld_ttm_x";
            this.fld_ttm_x.Size = new System.Drawing.Size(136, 20);
            this.fld_ttm_x.TabIndex = 129;
            this.fld_ttm_x.TextChanged += new System.EventHandler(this.fld_ttm_x_TextChanged);
            this.fld_ttm_x.Leave += new System.EventHandler(this.fld_ttm_x_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(19, 259);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(89, 13);
            this.label35.TabIndex = 128;
            this.label35.Text = "components .......";
            // 
            // tabExtForce
            // 
            this.tabExtForce.BackColor = System.Drawing.SystemColors.Control;
            this.tabExtForce.Controls.Add(this.textBox3);
            this.tabExtForce.Controls.Add(this.label9);
            this.tabExtForce.Controls.Add(this.fld_extForce_abs);
            this.tabExtForce.Controls.Add(this.txt_unit_ExtForceAbs);
            this.tabExtForce.Controls.Add(this.txt_unit_MOF_ext);
            this.tabExtForce.Controls.Add(this.label69);
            this.tabExtForce.Controls.Add(this.label66);
            this.tabExtForce.Controls.Add(this.label67);
            this.tabExtForce.Controls.Add(this.label68);
            this.tabExtForce.Controls.Add(this.fld_extMOF_abs);
            this.tabExtForce.Controls.Add(this.label2);
            this.tabExtForce.Controls.Add(this.txt_unit_extMOFabs);
            this.tabExtForce.Controls.Add(this.txt_unit_extMOF);
            this.tabExtForce.Controls.Add(this.fld_extMOF_z);
            this.tabExtForce.Controls.Add(this.fld_extMOF_y);
            this.tabExtForce.Controls.Add(this.fld_extMOF_x);
            this.tabExtForce.Controls.Add(this.label4);
            this.tabExtForce.Controls.Add(this.label27);
            this.tabExtForce.Controls.Add(this.label43);
            this.tabExtForce.Controls.Add(this.label45);
            this.tabExtForce.Controls.Add(this.fld_extForce_z);
            this.tabExtForce.Controls.Add(this.fld_extForce_y);
            this.tabExtForce.Controls.Add(this.fld_extForce_x);
            this.tabExtForce.Controls.Add(this.txt_unit_ExtForce);
            this.tabExtForce.Controls.Add(this.label37);
            this.tabExtForce.Location = new System.Drawing.Point(4, 22);
            this.tabExtForce.Name = "tabExtForce";
            this.tabExtForce.Size = new System.Drawing.Size(588, 294);
            this.tabExtForce.TabIndex = 6;
            this.tabExtForce.Text = "ext. Forces";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(21, 48);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(73, 13);
            this.textBox3.TabIndex = 172;
            this.textBox3.TabStop = false;
            this.textBox3.Text = "[3D-vector]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 26);
            this.label9.TabIndex = 171;
            this.label9.Text = "External Force\r\nabs. Value";
            // 
            // fld_extForce_abs
            // 
            this.fld_extForce_abs.Location = new System.Drawing.Point(120, 68);
            this.fld_extForce_abs.Name = "fld_extForce_abs";
            this.fld_extForce_abs.ReadOnly = true;
            this.fld_extForce_abs.Size = new System.Drawing.Size(136, 20);
            this.fld_extForce_abs.TabIndex = 170;
            this.fld_extForce_abs.TabStop = false;
            // 
            // txt_unit_ExtForceAbs
            // 
            this.txt_unit_ExtForceAbs.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_ExtForceAbs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_ExtForceAbs.Location = new System.Drawing.Point(262, 71);
            this.txt_unit_ExtForceAbs.Name = "txt_unit_ExtForceAbs";
            this.txt_unit_ExtForceAbs.ReadOnly = true;
            this.txt_unit_ExtForceAbs.Size = new System.Drawing.Size(76, 13);
            this.txt_unit_ExtForceAbs.TabIndex = 169;
            this.txt_unit_ExtForceAbs.TabStop = false;
            this.txt_unit_ExtForceAbs.Text = "[Nm]";
            // 
            // txt_unit_MOF_ext
            // 
            this.txt_unit_MOF_ext.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_MOF_ext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_MOF_ext.Location = new System.Drawing.Point(542, 134);
            this.txt_unit_MOF_ext.Name = "txt_unit_MOF_ext";
            this.txt_unit_MOF_ext.ReadOnly = true;
            this.txt_unit_MOF_ext.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_MOF_ext.TabIndex = 168;
            this.txt_unit_MOF_ext.TabStop = false;
            this.txt_unit_MOF_ext.Text = "[Nm]";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(18, 190);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(66, 26);
            this.label69.TabIndex = 167;
            this.label69.Text = "Ext. Moment\r\nof Force";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(472, 115);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(12, 13);
            this.label66.TabIndex = 166;
            this.label66.Text = "z";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(324, 115);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(12, 13);
            this.label67.TabIndex = 165;
            this.label67.Text = "y";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(184, 115);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(12, 13);
            this.label68.TabIndex = 164;
            this.label68.Text = "x";
            // 
            // fld_extMOF_abs
            // 
            this.fld_extMOF_abs.Location = new System.Drawing.Point(121, 187);
            this.fld_extMOF_abs.Name = "fld_extMOF_abs";
            this.fld_extMOF_abs.ReadOnly = true;
            this.fld_extMOF_abs.Size = new System.Drawing.Size(136, 20);
            this.fld_extMOF_abs.TabIndex = 163;
            this.fld_extMOF_abs.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 162;
            this.label2.Text = "abs. Value";
            // 
            // txt_unit_extMOFabs
            // 
            this.txt_unit_extMOFabs.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_extMOFabs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_extMOFabs.Location = new System.Drawing.Point(262, 190);
            this.txt_unit_extMOFabs.Name = "txt_unit_extMOFabs";
            this.txt_unit_extMOFabs.ReadOnly = true;
            this.txt_unit_extMOFabs.Size = new System.Drawing.Size(76, 13);
            this.txt_unit_extMOFabs.TabIndex = 161;
            this.txt_unit_extMOFabs.TabStop = false;
            this.txt_unit_extMOFabs.Text = "[Nm]";
            // 
            // txt_unit_extMOF
            // 
            this.txt_unit_extMOF.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_extMOF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_extMOF.Location = new System.Drawing.Point(21, 163);
            this.txt_unit_extMOF.Name = "txt_unit_extMOF";
            this.txt_unit_extMOF.ReadOnly = true;
            this.txt_unit_extMOF.Size = new System.Drawing.Size(73, 13);
            this.txt_unit_extMOF.TabIndex = 160;
            this.txt_unit_extMOF.TabStop = false;
            this.txt_unit_extMOF.Text = "[3D-vector]";
            // 
            // fld_extMOF_z
            // 
            this.fld_extMOF_z.Location = new System.Drawing.Point(404, 131);
            this.fld_extMOF_z.Name = "fld_extMOF_z";
            this.fld_extMOF_z.Size = new System.Drawing.Size(136, 20);
            this.fld_extMOF_z.TabIndex = 159;
            this.fld_extMOF_z.Leave += new System.EventHandler(this.fld_extMOF_z_Leave);
            // 
            // fld_extMOF_y
            // 
            this.fld_extMOF_y.Location = new System.Drawing.Point(262, 131);
            this.fld_extMOF_y.Name = "fld_extMOF_y";
            this.fld_extMOF_y.Size = new System.Drawing.Size(136, 20);
            this.fld_extMOF_y.TabIndex = 158;
            this.fld_extMOF_y.Leave += new System.EventHandler(this.fld_extMOF_y_Leave);
            // 
            // fld_extMOF_x
            // 
            this.fld_extMOF_x.Location = new System.Drawing.Point(120, 131);
            this.fld_extMOF_x.Name = "fld_extMOF_x";
            this.fld_extMOF_x.Size = new System.Drawing.Size(136, 20);
            this.fld_extMOF_x.TabIndex = 157;
            this.fld_extMOF_x.Leave += new System.EventHandler(this.fld_extMOF_x_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 26);
            this.label4.TabIndex = 156;
            this.label4.Text = "Ext. Moment\r\nof Force";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(472, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(12, 13);
            this.label27.TabIndex = 155;
            this.label27.Text = "z";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(324, 13);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(12, 13);
            this.label43.TabIndex = 154;
            this.label43.Text = "y";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(184, 13);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(12, 13);
            this.label45.TabIndex = 153;
            this.label45.Text = "x";
            // 
            // fld_extForce_z
            // 
            this.fld_extForce_z.Location = new System.Drawing.Point(404, 29);
            this.fld_extForce_z.Name = "fld_extForce_z";
            this.fld_extForce_z.Size = new System.Drawing.Size(136, 20);
            this.fld_extForce_z.TabIndex = 152;
            this.fld_extForce_z.Leave += new System.EventHandler(this.fld_extForce_z_Leave);
            // 
            // fld_extForce_y
            // 
            this.fld_extForce_y.Location = new System.Drawing.Point(262, 29);
            this.fld_extForce_y.Name = "fld_extForce_y";
            this.fld_extForce_y.Size = new System.Drawing.Size(136, 20);
            this.fld_extForce_y.TabIndex = 151;
            this.fld_extForce_y.Leave += new System.EventHandler(this.fld_extForce_y_Leave);
            // 
            // fld_extForce_x
            // 
            this.fld_extForce_x.Location = new System.Drawing.Point(120, 29);
            this.fld_extForce_x.Name = "fld_extForce_x";
            this.fld_extForce_x.Size = new System.Drawing.Size(136, 20);
            this.fld_extForce_x.TabIndex = 150;
            this.fld_extForce_x.Leave += new System.EventHandler(this.fld_extForce_x_Leave);
            // 
            // txt_unit_ExtForce
            // 
            this.txt_unit_ExtForce.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_ExtForce.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_ExtForce.Location = new System.Drawing.Point(542, 32);
            this.txt_unit_ExtForce.Name = "txt_unit_ExtForce";
            this.txt_unit_ExtForce.ReadOnly = true;
            this.txt_unit_ExtForce.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_ExtForce.TabIndex = 149;
            this.txt_unit_ExtForce.TabStop = false;
            this.txt_unit_ExtForce.Text = "[N]";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(18, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(75, 13);
            this.label37.TabIndex = 148;
            this.label37.Text = "External Force";
            // 
            // tabGeometry
            // 
            this.tabGeometry.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeometry.Controls.Add(this.label89);
            this.tabGeometry.Controls.Add(this.label90);
            this.tabGeometry.Controls.Add(this.label91);
            this.tabGeometry.Controls.Add(this.label88);
            this.tabGeometry.Controls.Add(this.label85);
            this.tabGeometry.Controls.Add(this.label86);
            this.tabGeometry.Controls.Add(this.label87);
            this.tabGeometry.Controls.Add(this.txt_unit_ctrOfMass);
            this.tabGeometry.Controls.Add(this.fld_ctrOfMass_z);
            this.tabGeometry.Controls.Add(this.fld_ctrOfMass_y);
            this.tabGeometry.Controls.Add(this.fld_ctrOfMass_x);
            this.tabGeometry.Controls.Add(this.label16);
            this.tabGeometry.Controls.Add(this.txt_unit_cPt);
            this.tabGeometry.Controls.Add(this.label82);
            this.tabGeometry.Controls.Add(this.txt_unit_topPt);
            this.tabGeometry.Controls.Add(this.fld_cPt_z);
            this.tabGeometry.Controls.Add(this.txt_unit_basePt);
            this.tabGeometry.Controls.Add(this.fld_topPt_z);
            this.tabGeometry.Controls.Add(this.fld_cPt_y);
            this.tabGeometry.Controls.Add(this.fld_cPt_x);
            this.tabGeometry.Controls.Add(this.fld_topPt_y);
            this.tabGeometry.Controls.Add(this.label83);
            this.tabGeometry.Controls.Add(this.fld_topPt_x);
            this.tabGeometry.Controls.Add(this.label81);
            this.tabGeometry.Controls.Add(this.fld_basePt_z);
            this.tabGeometry.Controls.Add(this.fld_basePt_y);
            this.tabGeometry.Controls.Add(this.fld_basePt_x);
            this.tabGeometry.Controls.Add(this.label80);
            this.tabGeometry.Controls.Add(this.label_SurfaceOrientation);
            this.tabGeometry.Controls.Add(this.btn_InsideOutside);
            this.tabGeometry.Controls.Add(this.txt_unit_phi);
            this.tabGeometry.Controls.Add(this.txt_unit_r2);
            this.tabGeometry.Controls.Add(this.txt_unit_R);
            this.tabGeometry.Controls.Add(this.label73);
            this.tabGeometry.Controls.Add(this.label72);
            this.tabGeometry.Controls.Add(this.label71);
            this.tabGeometry.Controls.Add(this.fld_phi);
            this.tabGeometry.Controls.Add(this.fld_R2);
            this.tabGeometry.Controls.Add(this.fld_R);
            this.tabGeometry.Controls.Add(this.txt_unit_objSize);
            this.tabGeometry.Controls.Add(this.fld_sizeZ);
            this.tabGeometry.Controls.Add(this.fld_sizeY);
            this.tabGeometry.Controls.Add(this.fld_sizeX);
            this.tabGeometry.Controls.Add(this.label46);
            this.tabGeometry.Controls.Add(this.label55);
            this.tabGeometry.Controls.Add(this.label70);
            this.tabGeometry.Controls.Add(this.label39);
            this.tabGeometry.Location = new System.Drawing.Point(4, 22);
            this.tabGeometry.Name = "tabGeometry";
            this.tabGeometry.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeometry.Size = new System.Drawing.Size(588, 294);
            this.tabGeometry.TabIndex = 7;
            this.tabGeometry.Text = "Geometry";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(470, 225);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(12, 13);
            this.label89.TabIndex = 159;
            this.label89.Text = "z";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(324, 225);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(12, 13);
            this.label90.TabIndex = 158;
            this.label90.Text = "y";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(184, 225);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(12, 13);
            this.label91.TabIndex = 157;
            this.label91.Text = "x";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(19, 230);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(74, 13);
            this.label88.TabIndex = 156;
            this.label88.Text = "local position :";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(470, 162);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(12, 13);
            this.label85.TabIndex = 155;
            this.label85.Text = "z";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(324, 162);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(12, 13);
            this.label86.TabIndex = 154;
            this.label86.Text = "y";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(184, 162);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(12, 13);
            this.label87.TabIndex = 153;
            this.label87.Text = "x";
            // 
            // txt_unit_ctrOfMass
            // 
            this.txt_unit_ctrOfMass.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_ctrOfMass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_ctrOfMass.Location = new System.Drawing.Point(546, 180);
            this.txt_unit_ctrOfMass.Name = "txt_unit_ctrOfMass";
            this.txt_unit_ctrOfMass.ReadOnly = true;
            this.txt_unit_ctrOfMass.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_ctrOfMass.TabIndex = 152;
            this.txt_unit_ctrOfMass.TabStop = false;
            this.txt_unit_ctrOfMass.Text = "[m]";
            // 
            // fld_ctrOfMass_z
            // 
            this.fld_ctrOfMass_z.Location = new System.Drawing.Point(404, 177);
            this.fld_ctrOfMass_z.Name = "fld_ctrOfMass_z";
            this.fld_ctrOfMass_z.ReadOnly = true;
            this.fld_ctrOfMass_z.Size = new System.Drawing.Size(136, 20);
            this.fld_ctrOfMass_z.TabIndex = 151;
            // 
            // fld_ctrOfMass_y
            // 
            this.fld_ctrOfMass_y.Location = new System.Drawing.Point(262, 177);
            this.fld_ctrOfMass_y.Name = "fld_ctrOfMass_y";
            this.fld_ctrOfMass_y.ReadOnly = true;
            this.fld_ctrOfMass_y.Size = new System.Drawing.Size(136, 20);
            this.fld_ctrOfMass_y.TabIndex = 150;
            // 
            // fld_ctrOfMass_x
            // 
            this.fld_ctrOfMass_x.Location = new System.Drawing.Point(120, 177);
            this.fld_ctrOfMass_x.Name = "fld_ctrOfMass_x";
            this.fld_ctrOfMass_x.ReadOnly = true;
            this.fld_ctrOfMass_x.Size = new System.Drawing.Size(136, 20);
            this.fld_ctrOfMass_x.TabIndex = 149;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 180);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 13);
            this.label16.TabIndex = 148;
            this.label16.Text = "center of mass ....";
            // 
            // txt_unit_cPt
            // 
            this.txt_unit_cPt.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_cPt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_cPt.Location = new System.Drawing.Point(546, 202);
            this.txt_unit_cPt.Name = "txt_unit_cPt";
            this.txt_unit_cPt.ReadOnly = true;
            this.txt_unit_cPt.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_cPt.TabIndex = 147;
            this.txt_unit_cPt.TabStop = false;
            this.txt_unit_cPt.Text = "[m]";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(19, 167);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(80, 13);
            this.label82.TabIndex = 142;
            this.label82.Text = "global position :";
            // 
            // txt_unit_topPt
            // 
            this.txt_unit_topPt.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_topPt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_topPt.Location = new System.Drawing.Point(546, 265);
            this.txt_unit_topPt.Name = "txt_unit_topPt";
            this.txt_unit_topPt.ReadOnly = true;
            this.txt_unit_topPt.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_topPt.TabIndex = 141;
            this.txt_unit_topPt.TabStop = false;
            this.txt_unit_topPt.Text = "[m]";
            // 
            // fld_cPt_z
            // 
            this.fld_cPt_z.Location = new System.Drawing.Point(404, 199);
            this.fld_cPt_z.Name = "fld_cPt_z";
            this.fld_cPt_z.ReadOnly = true;
            this.fld_cPt_z.Size = new System.Drawing.Size(136, 20);
            this.fld_cPt_z.TabIndex = 146;
            // 
            // txt_unit_basePt
            // 
            this.txt_unit_basePt.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_basePt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_basePt.Location = new System.Drawing.Point(545, 243);
            this.txt_unit_basePt.Name = "txt_unit_basePt";
            this.txt_unit_basePt.ReadOnly = true;
            this.txt_unit_basePt.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_basePt.TabIndex = 140;
            this.txt_unit_basePt.TabStop = false;
            this.txt_unit_basePt.Text = "[m]";
            // 
            // fld_topPt_z
            // 
            this.fld_topPt_z.Location = new System.Drawing.Point(404, 262);
            this.fld_topPt_z.Name = "fld_topPt_z";
            this.fld_topPt_z.ReadOnly = true;
            this.fld_topPt_z.Size = new System.Drawing.Size(136, 20);
            this.fld_topPt_z.TabIndex = 139;
            // 
            // fld_cPt_y
            // 
            this.fld_cPt_y.Location = new System.Drawing.Point(262, 199);
            this.fld_cPt_y.Name = "fld_cPt_y";
            this.fld_cPt_y.ReadOnly = true;
            this.fld_cPt_y.Size = new System.Drawing.Size(136, 20);
            this.fld_cPt_y.TabIndex = 145;
            // 
            // fld_cPt_x
            // 
            this.fld_cPt_x.Location = new System.Drawing.Point(120, 199);
            this.fld_cPt_x.Name = "fld_cPt_x";
            this.fld_cPt_x.ReadOnly = true;
            this.fld_cPt_x.Size = new System.Drawing.Size(136, 20);
            this.fld_cPt_x.TabIndex = 144;
            // 
            // fld_topPt_y
            // 
            this.fld_topPt_y.Location = new System.Drawing.Point(262, 262);
            this.fld_topPt_y.Name = "fld_topPt_y";
            this.fld_topPt_y.ReadOnly = true;
            this.fld_topPt_y.Size = new System.Drawing.Size(136, 20);
            this.fld_topPt_y.TabIndex = 138;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(19, 202);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(91, 13);
            this.label83.TabIndex = 143;
            this.label83.Text = "center point  (cPt)";
            // 
            // fld_topPt_x
            // 
            this.fld_topPt_x.Location = new System.Drawing.Point(120, 262);
            this.fld_topPt_x.Name = "fld_topPt_x";
            this.fld_topPt_x.ReadOnly = true;
            this.fld_topPt_x.Size = new System.Drawing.Size(136, 20);
            this.fld_topPt_x.TabIndex = 137;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(19, 265);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(93, 13);
            this.label81.TabIndex = 136;
            this.label81.Text = "top point ..............";
            // 
            // fld_basePt_z
            // 
            this.fld_basePt_z.Location = new System.Drawing.Point(404, 240);
            this.fld_basePt_z.Name = "fld_basePt_z";
            this.fld_basePt_z.ReadOnly = true;
            this.fld_basePt_z.Size = new System.Drawing.Size(136, 20);
            this.fld_basePt_z.TabIndex = 135;
            // 
            // fld_basePt_y
            // 
            this.fld_basePt_y.Location = new System.Drawing.Point(262, 240);
            this.fld_basePt_y.Name = "fld_basePt_y";
            this.fld_basePt_y.ReadOnly = true;
            this.fld_basePt_y.Size = new System.Drawing.Size(136, 20);
            this.fld_basePt_y.TabIndex = 134;
            // 
            // fld_basePt_x
            // 
            this.fld_basePt_x.Location = new System.Drawing.Point(120, 240);
            this.fld_basePt_x.Name = "fld_basePt_x";
            this.fld_basePt_x.ReadOnly = true;
            this.fld_basePt_x.Size = new System.Drawing.Size(136, 20);
            this.fld_basePt_x.TabIndex = 133;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(19, 243);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(92, 13);
            this.label80.TabIndex = 132;
            this.label80.Text = "base point ...........";
            // 
            // label_SurfaceOrientation
            // 
            this.label_SurfaceOrientation.AutoSize = true;
            this.label_SurfaceOrientation.Location = new System.Drawing.Point(19, 141);
            this.label_SurfaceOrientation.Name = "label_SurfaceOrientation";
            this.label_SurfaceOrientation.Size = new System.Drawing.Size(98, 13);
            this.label_SurfaceOrientation.TabIndex = 131;
            this.label_SurfaceOrientation.Text = "Surface Orientation";
            // 
            // btn_InsideOutside
            // 
            this.btn_InsideOutside.Location = new System.Drawing.Point(120, 136);
            this.btn_InsideOutside.Name = "btn_InsideOutside";
            this.btn_InsideOutside.Size = new System.Drawing.Size(136, 23);
            this.btn_InsideOutside.TabIndex = 60;
            this.btn_InsideOutside.Text = "Switch (Inside/Outside)";
            this.btn_InsideOutside.UseVisualStyleBackColor = true;
            this.btn_InsideOutside.Click += new System.EventHandler(this.btn_InsideOutside_Click);
            // 
            // txt_unit_phi
            // 
            this.txt_unit_phi.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_phi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_phi.Location = new System.Drawing.Point(262, 112);
            this.txt_unit_phi.Name = "txt_unit_phi";
            this.txt_unit_phi.ReadOnly = true;
            this.txt_unit_phi.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_phi.TabIndex = 130;
            this.txt_unit_phi.TabStop = false;
            this.txt_unit_phi.Text = "[m]";
            // 
            // txt_unit_r2
            // 
            this.txt_unit_r2.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_r2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_r2.Location = new System.Drawing.Point(262, 89);
            this.txt_unit_r2.Name = "txt_unit_r2";
            this.txt_unit_r2.ReadOnly = true;
            this.txt_unit_r2.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_r2.TabIndex = 129;
            this.txt_unit_r2.TabStop = false;
            this.txt_unit_r2.Text = "[m]";
            // 
            // txt_unit_R
            // 
            this.txt_unit_R.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_R.Location = new System.Drawing.Point(262, 66);
            this.txt_unit_R.Name = "txt_unit_R";
            this.txt_unit_R.ReadOnly = true;
            this.txt_unit_R.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_R.TabIndex = 128;
            this.txt_unit_R.TabStop = false;
            this.txt_unit_R.Text = "[m]";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(19, 112);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(92, 13);
            this.label73.TabIndex = 127;
            this.label73.Text = "angle phi .............";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(19, 89);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(91, 13);
            this.label72.TabIndex = 126;
            this.label72.Text = "Radius r ..............";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(19, 66);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(93, 13);
            this.label71.TabIndex = 125;
            this.label71.Text = "Radius R .............";
            // 
            // fld_phi
            // 
            this.fld_phi.Location = new System.Drawing.Point(120, 109);
            this.fld_phi.Name = "fld_phi";
            this.fld_phi.ReadOnly = true;
            this.fld_phi.Size = new System.Drawing.Size(136, 20);
            this.fld_phi.TabIndex = 124;
            // 
            // fld_R2
            // 
            this.fld_R2.Location = new System.Drawing.Point(120, 86);
            this.fld_R2.Name = "fld_R2";
            this.fld_R2.ReadOnly = true;
            this.fld_R2.Size = new System.Drawing.Size(136, 20);
            this.fld_R2.TabIndex = 123;
            // 
            // fld_R
            // 
            this.fld_R.Location = new System.Drawing.Point(120, 63);
            this.fld_R.Name = "fld_R";
            this.fld_R.ReadOnly = true;
            this.fld_R.Size = new System.Drawing.Size(136, 20);
            this.fld_R.TabIndex = 122;
            this.fld_R.Leave += new System.EventHandler(this.fld_R_Leave);
            // 
            // txt_unit_objSize
            // 
            this.txt_unit_objSize.BackColor = System.Drawing.SystemColors.Control;
            this.txt_unit_objSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_unit_objSize.Location = new System.Drawing.Point(546, 32);
            this.txt_unit_objSize.Name = "txt_unit_objSize";
            this.txt_unit_objSize.ReadOnly = true;
            this.txt_unit_objSize.Size = new System.Drawing.Size(40, 13);
            this.txt_unit_objSize.TabIndex = 121;
            this.txt_unit_objSize.TabStop = false;
            this.txt_unit_objSize.Text = "[m]";
            // 
            // fld_sizeZ
            // 
            this.fld_sizeZ.Location = new System.Drawing.Point(404, 29);
            this.fld_sizeZ.Name = "fld_sizeZ";
            this.fld_sizeZ.ReadOnly = true;
            this.fld_sizeZ.Size = new System.Drawing.Size(136, 20);
            this.fld_sizeZ.TabIndex = 120;
            this.fld_sizeZ.Leave += new System.EventHandler(this.fld_sizeZ_Leave_1);
            // 
            // fld_sizeY
            // 
            this.fld_sizeY.Location = new System.Drawing.Point(262, 29);
            this.fld_sizeY.Name = "fld_sizeY";
            this.fld_sizeY.ReadOnly = true;
            this.fld_sizeY.Size = new System.Drawing.Size(136, 20);
            this.fld_sizeY.TabIndex = 119;
            // 
            // fld_sizeX
            // 
            this.fld_sizeX.Location = new System.Drawing.Point(120, 29);
            this.fld_sizeX.Name = "fld_sizeX";
            this.fld_sizeX.ReadOnly = true;
            this.fld_sizeX.Size = new System.Drawing.Size(136, 20);
            this.fld_sizeX.TabIndex = 118;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(470, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(12, 13);
            this.label46.TabIndex = 117;
            this.label46.Text = "z";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(324, 14);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(12, 13);
            this.label55.TabIndex = 116;
            this.label55.Text = "y";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(184, 14);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(12, 13);
            this.label70.TabIndex = 115;
            this.label70.Text = "x";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(19, 32);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(93, 13);
            this.label39.TabIndex = 114;
            this.label39.Text = "object size ...........";
            // 
            // radio_rad
            // 
            this.radio_rad.AutoSize = true;
            this.radio_rad.Location = new System.Drawing.Point(593, 24);
            this.radio_rad.Name = "radio_rad";
            this.radio_rad.Size = new System.Drawing.Size(52, 17);
            this.radio_rad.TabIndex = 59;
            this.radio_rad.Text = "rad [-]";
            this.radio_rad.UseVisualStyleBackColor = true;
            this.radio_rad.CheckedChanged += new System.EventHandler(this.radio_rad_CheckedChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(422, 26);
            this.label74.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(81, 13);
            this.label74.TabIndex = 57;
            this.label74.Text = "use angle units:";
            // 
            // radio_Grad
            // 
            this.radio_Grad.AutoSize = true;
            this.radio_Grad.Checked = true;
            this.radio_Grad.Location = new System.Drawing.Point(523, 24);
            this.radio_Grad.Name = "radio_Grad";
            this.radio_Grad.Size = new System.Drawing.Size(61, 17);
            this.radio_Grad.TabIndex = 58;
            this.radio_Grad.TabStop = true;
            this.radio_Grad.Text = "Grad [°]";
            this.radio_Grad.UseVisualStyleBackColor = true;
            this.radio_Grad.CheckedChanged += new System.EventHandler(this.radio_Grad_CheckedChanged);
            // 
            // btn_FrontView
            // 
            this.btn_FrontView.Location = new System.Drawing.Point(23, 384);
            this.btn_FrontView.Name = "btn_FrontView";
            this.btn_FrontView.Size = new System.Drawing.Size(71, 23);
            this.btn_FrontView.TabIndex = 1;
            this.btn_FrontView.Text = "Front View";
            this.btn_FrontView.UseVisualStyleBackColor = true;
            this.btn_FrontView.Click += new System.EventHandler(this.btn_FrontView_Click);
            // 
            // btn_SideView
            // 
            this.btn_SideView.Location = new System.Drawing.Point(100, 384);
            this.btn_SideView.Name = "btn_SideView";
            this.btn_SideView.Size = new System.Drawing.Size(71, 23);
            this.btn_SideView.TabIndex = 61;
            this.btn_SideView.Text = "Side View";
            this.btn_SideView.UseVisualStyleBackColor = true;
            this.btn_SideView.Click += new System.EventHandler(this.btn_SideView_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(23, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(358, 355);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;

            // 
            // EditObjectProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 447);
            this.ControlBox = false;
            this.Controls.Add(this.btn_FrontView);
            this.Controls.Add(this.btn_SideView);
            this.Controls.Add(this.radio_rad);
            this.Controls.Add(this.label74);
            this.Controls.Add(this.radio_Grad);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbo_UnitSystem);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditObjectProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Edit Object Properties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EditObject_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditObject_Paint);
            this.tabPhysicsDynamic.ResumeLayout(false);
            this.tabPhysicsDynamic.PerformLayout();
            this.tabInteraction.ResumeLayout(false);
            this.tabInteraction.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPhysicStatic.ResumeLayout(false);
            this.tabPhysicStatic.PerformLayout();
            this.tabExtForce.ResumeLayout(false);
            this.tabExtForce.PerformLayout();
            this.tabGeometry.ResumeLayout(false);
            this.tabGeometry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Vom Windows Form-Designer generierter Code

        #endregion

    }
}
