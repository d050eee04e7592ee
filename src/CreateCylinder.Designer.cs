using System;

namespace sonar
{
	partial class CreateCylinder
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.check_SetDefaults = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabGeometry = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.fld_zMax = new System.Windows.Forms.TextBox();
			this.fld_yMax = new System.Windows.Forms.TextBox();
			this.fld_xMax = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_unit_z = new System.Windows.Forms.TextBox();
			this.txt_unit_y = new System.Windows.Forms.TextBox();
			this.txt_unit_x = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_zMin = new System.Windows.Forms.TextBox();
			this.fld_yMin = new System.Windows.Forms.TextBox();
			this.fld_xMin = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_unit_dy = new System.Windows.Forms.TextBox();
			this.txt_unit_dx = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_L = new System.Windows.Forms.TextBox();
			this.fld_R = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPhysicStatic = new System.Windows.Forms.TabPage();
			this.txt_unit_extMOF = new System.Windows.Forms.TextBox();
			this.fld_extMOF_z = new System.Windows.Forms.TextBox();
			this.fld_extMOF_y = new System.Windows.Forms.TextBox();
			this.fld_extMOF_x = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.fld_ttm_abs = new System.Windows.Forms.TextBox();
			this.check_AutoMOF = new System.Windows.Forms.CheckBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.fld_ttm_z = new System.Windows.Forms.TextBox();
			this.fld_ttm_y = new System.Windows.Forms.TextBox();
			this.fld_ttm_x = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.fld_extForce_z = new System.Windows.Forms.TextBox();
			this.fld_extForce_y = new System.Windows.Forms.TextBox();
			this.fld_extForce_x = new System.Windows.Forms.TextBox();
			this.txt_unit_ExtForce = new System.Windows.Forms.TextBox();
			this.txt_unit_TM = new System.Windows.Forms.TextBox();
			this.txt_unit_Mass = new System.Windows.Forms.TextBox();
			this.txt_unit_Density = new System.Windows.Forms.TextBox();
			this.fld_Mass = new System.Windows.Forms.TextBox();
			this.fld_Density = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.cbo_Material = new System.Windows.Forms.ComboBox();
			this.tabPhysicsDynamic = new System.Windows.Forms.TabPage();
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
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.fld_ang_z = new System.Windows.Forms.TextBox();
			this.fld_ang_y = new System.Windows.Forms.TextBox();
			this.fld_ang_x = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.txt_unit_Velocity = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.fld_velocity_z = new System.Windows.Forms.TextBox();
			this.fld_velocity_y = new System.Windows.Forms.TextBox();
			this.fld_velocity_x = new System.Windows.Forms.TextBox();
			this.txt_unit_omg_abs = new System.Windows.Forms.TextBox();
			this.fld_omega_abs = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.txt_unit_Position2 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.fld_position_z = new System.Windows.Forms.TextBox();
			this.fld_position_y = new System.Windows.Forms.TextBox();
			this.fld_position_x = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.tabInteraction = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.fld_Plastic = new System.Windows.Forms.TextBox();
			this.fld_Elastic = new System.Windows.Forms.TextBox();
			this.cbo_iActMethod = new System.Windows.Forms.ComboBox();
			this.cbo_iActMode = new System.Windows.Forms.ComboBox();
			this.cbo_iActConst = new System.Windows.Forms.ComboBox();
			this.check_iActMember = new System.Windows.Forms.CheckBox();
			this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.btnGetColor = new System.Windows.Forms.Button();
			this.fld_Name = new System.Windows.Forms.TextBox();
			this.radio_FixedInSpace = new System.Windows.Forms.RadioButton();
			this.radio_simMember = new System.Windows.Forms.RadioButton();
			this.label31 = new System.Windows.Forms.Label();
			this.check_Visibilty = new System.Windows.Forms.CheckBox();
			this.cbo_Color = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl.SuspendLayout();
			this.tabGeometry.SuspendLayout();
			this.tabPhysicStatic.SuspendLayout();
			this.tabPhysicsDynamic.SuspendLayout();
			this.tabInteraction.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// check_SetDefaults
			// 
			this.check_SetDefaults.AutoSize = true;
			this.check_SetDefaults.Location = new System.Drawing.Point(107, 225);
			this.check_SetDefaults.Name = "check_SetDefaults";
			this.check_SetDefaults.Size = new System.Drawing.Size(209, 17);
			this.check_SetDefaults.TabIndex = 74;
			this.check_SetDefaults.Text = "(set all input to material specific values)";
			this.check_SetDefaults.UseVisualStyleBackColor = true;
			this.check_SetDefaults.CheckedChanged += new System.EventHandler(this.check_SetDefaults_CheckedChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(5, 225);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(95, 13);
			this.label25.TabIndex = 73;
			this.label25.Text = "Set Default Values";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(314, 44);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(16, 13);
			this.label24.TabIndex = 72;
			this.label24.Text = "[-]";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(314, 141);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(21, 13);
			this.label23.TabIndex = 71;
			this.label23.Text = "[%]";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabGeometry);
			this.tabControl.Controls.Add(this.tabPhysicStatic);
			this.tabControl.Controls.Add(this.tabPhysicsDynamic);
			this.tabControl.Controls.Add(this.tabInteraction);
			this.tabControl.Controls.Add(this.tabGeneral);
			this.tabControl.Location = new System.Drawing.Point(240, 10);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(360, 300);
			this.tabControl.TabIndex = 6;
			// 
			// tabGeometry
			// 
			this.tabGeometry.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabGeometry.Controls.Add(this.label10);
			this.tabGeometry.Controls.Add(this.fld_zMax);
			this.tabGeometry.Controls.Add(this.fld_yMax);
			this.tabGeometry.Controls.Add(this.fld_xMax);
			this.tabGeometry.Controls.Add(this.label11);
			this.tabGeometry.Controls.Add(this.label12);
			this.tabGeometry.Controls.Add(this.label13);
			this.tabGeometry.Controls.Add(this.txt_unit_z);
			this.tabGeometry.Controls.Add(this.txt_unit_y);
			this.tabGeometry.Controls.Add(this.txt_unit_x);
			this.tabGeometry.Controls.Add(this.label6);
			this.tabGeometry.Controls.Add(this.fld_zMin);
			this.tabGeometry.Controls.Add(this.fld_yMin);
			this.tabGeometry.Controls.Add(this.fld_xMin);
			this.tabGeometry.Controls.Add(this.label7);
			this.tabGeometry.Controls.Add(this.label8);
			this.tabGeometry.Controls.Add(this.label9);
			this.tabGeometry.Controls.Add(this.txt_unit_dy);
			this.tabGeometry.Controls.Add(this.txt_unit_dx);
			this.tabGeometry.Controls.Add(this.label5);
			this.tabGeometry.Controls.Add(this.fld_L);
			this.tabGeometry.Controls.Add(this.fld_R);
			this.tabGeometry.Controls.Add(this.label3);
			this.tabGeometry.Controls.Add(this.label2);
			this.tabGeometry.Location = new System.Drawing.Point(4, 22);
			this.tabGeometry.Name = "tabGeometry";
			this.tabGeometry.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeometry.Size = new System.Drawing.Size(352, 274);
			this.tabGeometry.TabIndex = 0;
			this.tabGeometry.Text = "Geometry";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(308, 118);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 53;
			// 
			// fld_zMax
			// 
			this.fld_zMax.BackColor = System.Drawing.SystemColors.Window;
			this.fld_zMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_zMax.Location = new System.Drawing.Point(207, 167);
			this.fld_zMax.Name = "fld_zMax";
			this.fld_zMax.Size = new System.Drawing.Size(88, 20);
			this.fld_zMax.TabIndex = 52;
			this.fld_zMax.Leave += new System.EventHandler(this.Fld_zMaxLeave);
			// 
			// fld_yMax
			// 
			this.fld_yMax.BackColor = System.Drawing.SystemColors.Control;
			this.fld_yMax.Enabled = false;
			this.fld_yMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_yMax.Location = new System.Drawing.Point(207, 141);
			this.fld_yMax.Name = "fld_yMax";
			this.fld_yMax.Size = new System.Drawing.Size(88, 20);
			this.fld_yMax.TabIndex = 51;
			// 
			// fld_xMax
			// 
			this.fld_xMax.BackColor = System.Drawing.SystemColors.Control;
			this.fld_xMax.Enabled = false;
			this.fld_xMax.Location = new System.Drawing.Point(207, 115);
			this.fld_xMax.Name = "fld_xMax";
			this.fld_xMax.Size = new System.Drawing.Size(88, 20);
			this.fld_xMax.TabIndex = 50;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(145, 170);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(61, 13);
			this.label11.TabIndex = 49;
			this.label11.Text = "...  z_max =";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(145, 144);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(61, 13);
			this.label12.TabIndex = 48;
			this.label12.Text = "...  y_max =";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(145, 118);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 13);
			this.label13.TabIndex = 47;
			this.label13.Text = "...  x_max =";
			// 
			// txt_unit_z
			// 
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point(300, 170);
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_z.TabIndex = 46;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[cm]";
			// 
			// txt_unit_y
			// 
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point(300, 144);
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_y.TabIndex = 45;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[cm]";
			// 
			// txt_unit_x
			// 
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point(300, 118);
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_x.TabIndex = 44;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[cm]";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(151, 118);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(0, 13);
			this.label6.TabIndex = 43;
			// 
			// fld_zMin
			// 
			this.fld_zMin.BackColor = System.Drawing.SystemColors.Window;
			this.fld_zMin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_zMin.Location = new System.Drawing.Point(57, 167);
			this.fld_zMin.Name = "fld_zMin";
			this.fld_zMin.Size = new System.Drawing.Size(88, 20);
			this.fld_zMin.TabIndex = 42;
			this.fld_zMin.Leave += new System.EventHandler(this.Fld_zMinLeave);
			// 
			// fld_yMin
			// 
			this.fld_yMin.BackColor = System.Drawing.SystemColors.Control;
			this.fld_yMin.Enabled = false;
			this.fld_yMin.Location = new System.Drawing.Point(57, 141);
			this.fld_yMin.Name = "fld_yMin";
			this.fld_yMin.Size = new System.Drawing.Size(88, 20);
			this.fld_yMin.TabIndex = 41;
			// 
			// fld_xMin
			// 
			this.fld_xMin.BackColor = System.Drawing.SystemColors.Control;
			this.fld_xMin.Enabled = false;
			this.fld_xMin.Location = new System.Drawing.Point(57, 115);
			this.fld_xMin.Name = "fld_xMin";
			this.fld_xMin.Size = new System.Drawing.Size(88, 20);
			this.fld_xMin.TabIndex = 40;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 170);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 39;
			this.label7.Text = "z_min =";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 13);
			this.label8.TabIndex = 38;
			this.label8.Text = "y_min =";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 118);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(43, 13);
			this.label9.TabIndex = 37;
			this.label9.Text = "x_min =";
			// 
			// txt_unit_dy
			// 
			this.txt_unit_dy.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_dy.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_dy.Location = new System.Drawing.Point(151, 49);
			this.txt_unit_dy.Name = "txt_unit_dy";
			this.txt_unit_dy.Size = new System.Drawing.Size(88, 13);
			this.txt_unit_dy.TabIndex = 35;
			this.txt_unit_dy.TabStop = false;
			this.txt_unit_dy.Text = "[cm]";
			// 
			// txt_unit_dx
			// 
			this.txt_unit_dx.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_dx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_dx.Location = new System.Drawing.Point(151, 23);
			this.txt_unit_dx.Name = "txt_unit_dx";
			this.txt_unit_dx.Size = new System.Drawing.Size(88, 13);
			this.txt_unit_dx.TabIndex = 34;
			this.txt_unit_dx.TabStop = false;
			this.txt_unit_dx.Text = "[cm]";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(151, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 33;
			// 
			// fld_L
			// 
			this.fld_L.Location = new System.Drawing.Point(57, 46);
			this.fld_L.Name = "fld_L";
			this.fld_L.Size = new System.Drawing.Size(88, 20);
			this.fld_L.TabIndex = 31;
			this.fld_L.Leave += new System.EventHandler(this.Fld_LLeave);
			// 
			// fld_R
			// 
			this.fld_R.Location = new System.Drawing.Point(57, 20);
			this.fld_R.Name = "fld_R";
			this.fld_R.Size = new System.Drawing.Size(88, 20);
			this.fld_R.TabIndex = 30;
			this.fld_R.Leave += new System.EventHandler(this.Fld_RLeave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 28;
			this.label3.Text = "Length =";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Radius =";
			// 
			// tabPhysicStatic
			// 
			this.tabPhysicStatic.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabPhysicStatic.Controls.Add(this.txt_unit_extMOF);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_z);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_y);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_x);
			this.tabPhysicStatic.Controls.Add(this.label4);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_abs);
			this.tabPhysicStatic.Controls.Add(this.check_AutoMOF);
			this.tabPhysicStatic.Controls.Add(this.label46);
			this.tabPhysicStatic.Controls.Add(this.label27);
			this.tabPhysicStatic.Controls.Add(this.label43);
			this.tabPhysicStatic.Controls.Add(this.label45);
			this.tabPhysicStatic.Controls.Add(this.label32);
			this.tabPhysicStatic.Controls.Add(this.label33);
			this.tabPhysicStatic.Controls.Add(this.label34);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_z);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_y);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_x);
			this.tabPhysicStatic.Controls.Add(this.label35);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_z);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_y);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_x);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_ExtForce);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_TM);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_Mass);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_Density);
			this.tabPhysicStatic.Controls.Add(this.fld_Mass);
			this.tabPhysicStatic.Controls.Add(this.fld_Density);
			this.tabPhysicStatic.Controls.Add(this.label37);
			this.tabPhysicStatic.Controls.Add(this.label47);
			this.tabPhysicStatic.Controls.Add(this.label48);
			this.tabPhysicStatic.Controls.Add(this.label49);
			this.tabPhysicStatic.Controls.Add(this.label50);
			this.tabPhysicStatic.Controls.Add(this.cbo_Material);
			this.tabPhysicStatic.Location = new System.Drawing.Point(4, 22);
			this.tabPhysicStatic.Name = "tabPhysicStatic";
			this.tabPhysicStatic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPhysicStatic.Size = new System.Drawing.Size(352, 274);
			this.tabPhysicStatic.TabIndex = 1;
			this.tabPhysicStatic.Text = "Physics (static)";
			// 
			// txt_unit_extMOF
			// 
			this.txt_unit_extMOF.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_extMOF.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_extMOF.Location = new System.Drawing.Point(263, 184);
			this.txt_unit_extMOF.Name = "txt_unit_extMOF";
			this.txt_unit_extMOF.ReadOnly = true;
			this.txt_unit_extMOF.Size = new System.Drawing.Size(80, 13);
			this.txt_unit_extMOF.TabIndex = 144;
			this.txt_unit_extMOF.TabStop = false;
			this.txt_unit_extMOF.Text = "[Nm]";
			// 
			// fld_extMOF_z
			// 
			this.fld_extMOF_z.Location = new System.Drawing.Point(263, 200);
			this.fld_extMOF_z.Name = "fld_extMOF_z";
			this.fld_extMOF_z.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_z.TabIndex = 143;
			this.fld_extMOF_z.Leave += new System.EventHandler(this.Fld_extMOF_zLeave);
			// 
			// fld_extMOF_y
			// 
			this.fld_extMOF_y.Location = new System.Drawing.Point(181, 200);
			this.fld_extMOF_y.Name = "fld_extMOF_y";
			this.fld_extMOF_y.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_y.TabIndex = 142;
			this.fld_extMOF_y.Leave += new System.EventHandler(this.Fld_extMOF_yLeave);
			// 
			// fld_extMOF_x
			// 
			this.fld_extMOF_x.Location = new System.Drawing.Point(99, 200);
			this.fld_extMOF_x.Name = "fld_extMOF_x";
			this.fld_extMOF_x.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_x.TabIndex = 141;
			this.fld_extMOF_x.Leave += new System.EventHandler(this.Fld_extMOF_xLeave);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 191);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(91, 39);
			this.label4.TabIndex = 140;
			this.label4.Text = "External Moment\r\nof Force ..............\r\n(3D-vector)";
			// 
			// fld_ttm_abs
			// 
			this.fld_ttm_abs.Location = new System.Drawing.Point(99, 161);
			this.fld_ttm_abs.Name = "fld_ttm_abs";
			this.fld_ttm_abs.ReadOnly = true;
			this.fld_ttm_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_abs.TabIndex = 139;
			this.fld_ttm_abs.TabStop = false;
			// 
			// check_AutoMOF
			// 
			this.check_AutoMOF.AutoSize = true;
			this.check_AutoMOF.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check_AutoMOF.Location = new System.Drawing.Point(90, 103);
			this.check_AutoMOF.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.check_AutoMOF.Name = "check_AutoMOF";
			this.check_AutoMOF.Size = new System.Drawing.Size(33, 31);
			this.check_AutoMOF.TabIndex = 118;
			this.check_AutoMOF.Text = "Auto";
			this.check_AutoMOF.UseVisualStyleBackColor = true;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(5, 164);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(89, 13);
			this.label46.TabIndex = 138;
			this.label46.Text = "absolute .............";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(295, 220);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(12, 13);
			this.label27.TabIndex = 137;
			this.label27.Text = "z";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(215, 220);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(12, 13);
			this.label43.TabIndex = 136;
			this.label43.Text = "y";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(135, 220);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(12, 13);
			this.label45.TabIndex = 135;
			this.label45.Text = "x";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(295, 120);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(12, 13);
			this.label32.TabIndex = 134;
			this.label32.Text = "z";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(215, 120);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(12, 13);
			this.label33.TabIndex = 133;
			this.label33.Text = "y";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(135, 120);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(12, 13);
			this.label34.TabIndex = 132;
			this.label34.Text = "x";
			// 
			// fld_ttm_z
			// 
			this.fld_ttm_z.Location = new System.Drawing.Point(263, 135);
			this.fld_ttm_z.Name = "fld_ttm_z";
			this.fld_ttm_z.ReadOnly = true;
			this.fld_ttm_z.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_z.TabIndex = 131;
			// 
			// fld_ttm_y
			// 
			this.fld_ttm_y.Location = new System.Drawing.Point(181, 135);
			this.fld_ttm_y.Name = "fld_ttm_y";
			this.fld_ttm_y.ReadOnly = true;
			this.fld_ttm_y.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_y.TabIndex = 130;
			// 
			// fld_ttm_x
			// 
			this.fld_ttm_x.Location = new System.Drawing.Point(99, 135);
			this.fld_ttm_x.Name = "fld_ttm_x";
			this.fld_ttm_x.ReadOnly = true;
			this.fld_ttm_x.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_x.TabIndex = 129;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(5, 138);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(89, 13);
			this.label35.TabIndex = 128;
			this.label35.Text = "components .......";
			// 
			// fld_extForce_z
			// 
			this.fld_extForce_z.Location = new System.Drawing.Point(263, 236);
			this.fld_extForce_z.Name = "fld_extForce_z";
			this.fld_extForce_z.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_z.TabIndex = 127;
			this.fld_extForce_z.Leave += new System.EventHandler(this.Fld_extForce_zLeave);
			// 
			// fld_extForce_y
			// 
			this.fld_extForce_y.Location = new System.Drawing.Point(181, 236);
			this.fld_extForce_y.Name = "fld_extForce_y";
			this.fld_extForce_y.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_y.TabIndex = 126;
			this.fld_extForce_y.Leave += new System.EventHandler(this.Fld_extForce_yLeave);
			// 
			// fld_extForce_x
			// 
			this.fld_extForce_x.Location = new System.Drawing.Point(99, 236);
			this.fld_extForce_x.Name = "fld_extForce_x";
			this.fld_extForce_x.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_x.TabIndex = 125;
			this.fld_extForce_x.Leave += new System.EventHandler(this.Fld_extForce_xLeave);
			// 
			// txt_unit_ExtForce
			// 
			this.txt_unit_ExtForce.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_ExtForce.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_ExtForce.Location = new System.Drawing.Point(8, 254);
			this.txt_unit_ExtForce.Name = "txt_unit_ExtForce";
			this.txt_unit_ExtForce.ReadOnly = true;
			this.txt_unit_ExtForce.Size = new System.Drawing.Size(87, 13);
			this.txt_unit_ExtForce.TabIndex = 124;
			this.txt_unit_ExtForce.TabStop = false;
			this.txt_unit_ExtForce.Text = "[N]";
			// 
			// txt_unit_TM
			// 
			this.txt_unit_TM.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_TM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_TM.Location = new System.Drawing.Point(185, 164);
			this.txt_unit_TM.Name = "txt_unit_TM";
			this.txt_unit_TM.ReadOnly = true;
			this.txt_unit_TM.Size = new System.Drawing.Size(76, 13);
			this.txt_unit_TM.TabIndex = 123;
			this.txt_unit_TM.TabStop = false;
			this.txt_unit_TM.Text = "[kg m2]";
			// 
			// txt_unit_Mass
			// 
			this.txt_unit_Mass.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Mass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Mass.Location = new System.Drawing.Point(226, 75);
			this.txt_unit_Mass.Name = "txt_unit_Mass";
			this.txt_unit_Mass.ReadOnly = true;
			this.txt_unit_Mass.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Mass.TabIndex = 122;
			this.txt_unit_Mass.TabStop = false;
			this.txt_unit_Mass.Text = "[kg]";
			// 
			// txt_unit_Density
			// 
			this.txt_unit_Density.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Density.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Density.Location = new System.Drawing.Point(226, 49);
			this.txt_unit_Density.Name = "txt_unit_Density";
			this.txt_unit_Density.ReadOnly = true;
			this.txt_unit_Density.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Density.TabIndex = 121;
			this.txt_unit_Density.TabStop = false;
			this.txt_unit_Density.Text = "[kg/m3]";
			// 
			// fld_Mass
			// 
			this.fld_Mass.Location = new System.Drawing.Point(99, 72);
			this.fld_Mass.Name = "fld_Mass";
			this.fld_Mass.Size = new System.Drawing.Size(121, 20);
			this.fld_Mass.TabIndex = 120;
			this.fld_Mass.Leave += new System.EventHandler(this.Fld_MassLeave);
			// 
			// fld_Density
			// 
			this.fld_Density.Location = new System.Drawing.Point(99, 46);
			this.fld_Density.Name = "fld_Density";
			this.fld_Density.Size = new System.Drawing.Size(121, 20);
			this.fld_Density.TabIndex = 119;
			this.fld_Density.Leave += new System.EventHandler(this.Fld_DensityLeave);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(5, 239);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(93, 13);
			this.label37.TabIndex = 117;
			this.label37.Text = "External Force .....";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(5, 120);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(89, 13);
			this.label47.TabIndex = 116;
			this.label47.Text = "Moment of Inertia";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(5, 75);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(89, 13);
			this.label48.TabIndex = 115;
			this.label48.Text = "Mass ..................";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(5, 49);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(90, 13);
			this.label49.TabIndex = 114;
			this.label49.Text = "Density ...............";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(5, 22);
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
			this.cbo_Material.Location = new System.Drawing.Point(99, 19);
			this.cbo_Material.Name = "cbo_Material";
			this.cbo_Material.Size = new System.Drawing.Size(244, 21);
			this.cbo_Material.TabIndex = 112;
			this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.Cbo_MaterialSelectedIndexChanged);
			// 
			// tabPhysicsDynamic
			// 
			this.tabPhysicsDynamic.BackColor = System.Drawing.SystemColors.ControlLight;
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
			this.tabPhysicsDynamic.Controls.Add(this.textBox5);
			this.tabPhysicsDynamic.Controls.Add(this.label52);
			this.tabPhysicsDynamic.Controls.Add(this.label53);
			this.tabPhysicsDynamic.Controls.Add(this.label54);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_x);
			this.tabPhysicsDynamic.Controls.Add(this.label55);
			this.tabPhysicsDynamic.Controls.Add(this.label36);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Velocity);
			this.tabPhysicsDynamic.Controls.Add(this.label38);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_x);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_omg_abs);
			this.tabPhysicsDynamic.Controls.Add(this.fld_omega_abs);
			this.tabPhysicsDynamic.Controls.Add(this.label44);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Position2);
			this.tabPhysicsDynamic.Controls.Add(this.label42);
			this.tabPhysicsDynamic.Controls.Add(this.label41);
			this.tabPhysicsDynamic.Controls.Add(this.label40);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_x);
			this.tabPhysicsDynamic.Controls.Add(this.label39);
			this.tabPhysicsDynamic.Location = new System.Drawing.Point(4, 22);
			this.tabPhysicsDynamic.Name = "tabPhysicsDynamic";
			this.tabPhysicsDynamic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPhysicsDynamic.Size = new System.Drawing.Size(352, 274);
			this.tabPhysicsDynamic.TabIndex = 2;
			this.tabPhysicsDynamic.Text = "Physics (dynamic)";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(293, 237);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(12, 13);
			this.label57.TabIndex = 131;
			this.label57.Text = "z";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(213, 237);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(12, 13);
			this.label58.TabIndex = 130;
			this.label58.Text = "y";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(133, 236);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(12, 13);
			this.label59.TabIndex = 129;
			this.label59.Text = "x";
			// 
			// check_RotLocked_z
			// 
			this.check_RotLocked_z.AutoSize = true;
			this.check_RotLocked_z.Location = new System.Drawing.Point(293, 251);
			this.check_RotLocked_z.Name = "check_RotLocked_z";
			this.check_RotLocked_z.Size = new System.Drawing.Size(15, 14);
			this.check_RotLocked_z.TabIndex = 128;
			this.check_RotLocked_z.UseVisualStyleBackColor = true;
			this.check_RotLocked_z.CheckedChanged += new System.EventHandler(this.Check_RotLocked_zCheckedChanged);
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(5, 252);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(284, 13);
			this.label56.TabIndex = 127;
			this.label56.Text = "Rotation Locked..................................................................\r\n";
			// 
			// txt_unit_omg
			// 
			this.txt_unit_omg.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_omg.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_omg.Location = new System.Drawing.Point(8, 142);
			this.txt_unit_omg.Name = "txt_unit_omg";
			this.txt_unit_omg.ReadOnly = true;
			this.txt_unit_omg.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_omg.TabIndex = 126;
			this.txt_unit_omg.TabStop = false;
			this.txt_unit_omg.Text = "[rad/µs]";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(5, 115);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(83, 26);
			this.label51.TabIndex = 125;
			this.label51.Text = "Angular Velocity\r\n(3D-vector)";
			// 
			// fld_omega_z
			// 
			this.fld_omega_z.Location = new System.Drawing.Point(262, 112);
			this.fld_omega_z.Name = "fld_omega_z";
			this.fld_omega_z.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_z.TabIndex = 124;
			this.fld_omega_z.Leave += new System.EventHandler(this.Fld_omega_zLeave);
			// 
			// fld_omega_y
			// 
			this.fld_omega_y.Location = new System.Drawing.Point(180, 112);
			this.fld_omega_y.Name = "fld_omega_y";
			this.fld_omega_y.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_y.TabIndex = 123;
			this.fld_omega_y.Leave += new System.EventHandler(this.Fld_omega_yLeave);
			// 
			// fld_omega_x
			// 
			this.fld_omega_x.Location = new System.Drawing.Point(98, 112);
			this.fld_omega_x.Name = "fld_omega_x";
			this.fld_omega_x.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_x.TabIndex = 122;
			this.fld_omega_x.Leave += new System.EventHandler(this.Fld_omega_xLeave);
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox5.Location = new System.Drawing.Point(8, 231);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(46, 13);
			this.textBox5.TabIndex = 121;
			this.textBox5.TabStop = false;
			this.textBox5.Text = "[rad]";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(293, 96);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(12, 13);
			this.label52.TabIndex = 120;
			this.label52.Text = "z";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(213, 96);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(12, 13);
			this.label53.TabIndex = 119;
			this.label53.Text = "y";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(133, 95);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(12, 13);
			this.label54.TabIndex = 118;
			this.label54.Text = "x";
			// 
			// fld_ang_z
			// 
			this.fld_ang_z.Location = new System.Drawing.Point(262, 214);
			this.fld_ang_z.Name = "fld_ang_z";
			this.fld_ang_z.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_z.TabIndex = 117;
			this.fld_ang_z.Leave += new System.EventHandler(this.Fld_ang_zLeave);
			// 
			// fld_ang_y
			// 
			this.fld_ang_y.Location = new System.Drawing.Point(180, 214);
			this.fld_ang_y.Name = "fld_ang_y";
			this.fld_ang_y.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_y.TabIndex = 116;
			this.fld_ang_y.Leave += new System.EventHandler(this.Fld_ang_yLeave);
			// 
			// fld_ang_x
			// 
			this.fld_ang_x.Location = new System.Drawing.Point(98, 214);
			this.fld_ang_x.Name = "fld_ang_x";
			this.fld_ang_x.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_x.TabIndex = 115;
			this.fld_ang_x.Leave += new System.EventHandler(this.Fld_ang_xLeave);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(5, 216);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(91, 13);
			this.label55.TabIndex = 114;
			this.label55.Text = "Angle ..................";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(5, 179);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(82, 13);
			this.label36.TabIndex = 113;
			this.label36.Text = "(absolute value)";
			// 
			// txt_unit_Velocity
			// 
			this.txt_unit_Velocity.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Velocity.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Velocity.Location = new System.Drawing.Point(8, 38);
			this.txt_unit_Velocity.Name = "txt_unit_Velocity";
			this.txt_unit_Velocity.ReadOnly = true;
			this.txt_unit_Velocity.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Velocity.TabIndex = 112;
			this.txt_unit_Velocity.TabStop = false;
			this.txt_unit_Velocity.Text = "[cm/µs]";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(5, 22);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(92, 13);
			this.label38.TabIndex = 111;
			this.label38.Text = "Velocity ...............";
			// 
			// fld_velocity_z
			// 
			this.fld_velocity_z.Location = new System.Drawing.Point(262, 19);
			this.fld_velocity_z.Name = "fld_velocity_z";
			this.fld_velocity_z.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_z.TabIndex = 110;
			this.fld_velocity_z.Leave += new System.EventHandler(this.Fld_velocity_zLeave);
			// 
			// fld_velocity_y
			// 
			this.fld_velocity_y.Location = new System.Drawing.Point(180, 19);
			this.fld_velocity_y.Name = "fld_velocity_y";
			this.fld_velocity_y.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_y.TabIndex = 109;
			this.fld_velocity_y.Leave += new System.EventHandler(this.Fld_velocity_yLeave);
			// 
			// fld_velocity_x
			// 
			this.fld_velocity_x.Location = new System.Drawing.Point(98, 19);
			this.fld_velocity_x.Name = "fld_velocity_x";
			this.fld_velocity_x.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_x.TabIndex = 108;
			this.fld_velocity_x.Leave += new System.EventHandler(this.Fld_velocity_xLeave);
			// 
			// txt_unit_omg_abs
			// 
			this.txt_unit_omg_abs.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_omg_abs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_omg_abs.Location = new System.Drawing.Point(184, 166);
			this.txt_unit_omg_abs.Name = "txt_unit_omg_abs";
			this.txt_unit_omg_abs.ReadOnly = true;
			this.txt_unit_omg_abs.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_omg_abs.TabIndex = 107;
			this.txt_unit_omg_abs.TabStop = false;
			this.txt_unit_omg_abs.Text = "[rad/µs]";
			// 
			// fld_omega_abs
			// 
			this.fld_omega_abs.Location = new System.Drawing.Point(98, 163);
			this.fld_omega_abs.Name = "fld_omega_abs";
			this.fld_omega_abs.ReadOnly = true;
			this.fld_omega_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_abs.TabIndex = 106;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(5, 166);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(86, 13);
			this.label44.TabIndex = 105;
			this.label44.Text = "Angular Velocity ";
			// 
			// txt_unit_Position2
			// 
			this.txt_unit_Position2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Position2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Position2.Location = new System.Drawing.Point(8, 73);
			this.txt_unit_Position2.Name = "txt_unit_Position2";
			this.txt_unit_Position2.ReadOnly = true;
			this.txt_unit_Position2.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Position2.TabIndex = 104;
			this.txt_unit_Position2.TabStop = false;
			this.txt_unit_Position2.Text = "[cm]";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(292, 3);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(12, 13);
			this.label42.TabIndex = 103;
			this.label42.Text = "z";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(212, 3);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(12, 13);
			this.label41.TabIndex = 102;
			this.label41.Text = "y";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(132, 2);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(12, 13);
			this.label40.TabIndex = 101;
			this.label40.Text = "x";
			// 
			// fld_position_z
			// 
			this.fld_position_z.Location = new System.Drawing.Point(262, 56);
			this.fld_position_z.Name = "fld_position_z";
			this.fld_position_z.ReadOnly = true;
			this.fld_position_z.Size = new System.Drawing.Size(80, 20);
			this.fld_position_z.TabIndex = 100;
			// 
			// fld_position_y
			// 
			this.fld_position_y.Location = new System.Drawing.Point(180, 56);
			this.fld_position_y.Name = "fld_position_y";
			this.fld_position_y.Size = new System.Drawing.Size(80, 20);
			this.fld_position_y.TabIndex = 99;
			this.fld_position_y.Leave += new System.EventHandler(this.Fld_position_yLeave);
			// 
			// fld_position_x
			// 
			this.fld_position_x.Location = new System.Drawing.Point(98, 56);
			this.fld_position_x.Name = "fld_position_x";
			this.fld_position_x.Size = new System.Drawing.Size(80, 20);
			this.fld_position_x.TabIndex = 98;
			this.fld_position_x.Leave += new System.EventHandler(this.Fld_position_xLeave);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(5, 58);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(92, 13);
			this.label39.TabIndex = 97;
			this.label39.Text = "Position ...............";
			// 
			// tabInteraction
			// 
			this.tabInteraction.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabInteraction.Controls.Add(this.label26);
			this.tabInteraction.Controls.Add(this.check_SetDefaults);
			this.tabInteraction.Controls.Add(this.label25);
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
			this.tabInteraction.Controls.Add(this.check_iActMember);
			this.tabInteraction.Controls.Add(this.fld_iActConst_Quad);
			this.tabInteraction.Controls.Add(this.label19);
			this.tabInteraction.Controls.Add(this.label18);
			this.tabInteraction.Controls.Add(this.label16);
			this.tabInteraction.Controls.Add(this.label15);
			this.tabInteraction.Controls.Add(this.fld_iActConst_Linear);
			this.tabInteraction.Controls.Add(this.label14);
			this.tabInteraction.Location = new System.Drawing.Point(4, 22);
			this.tabInteraction.Name = "tabInteraction";
			this.tabInteraction.Padding = new System.Windows.Forms.Padding(3);
			this.tabInteraction.Size = new System.Drawing.Size(352, 274);
			this.tabInteraction.TabIndex = 3;
			this.tabInteraction.Text = "Interaction";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(314, 66);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(16, 13);
			this.label26.TabIndex = 75;
			this.label26.Text = "[-]";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(314, 116);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(21, 13);
			this.label22.TabIndex = 70;
			this.label22.Text = "[%]";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(104, 141);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(129, 13);
			this.label20.TabIndex = 69;
			this.label20.Text = "Percentage Plastic ..........";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(104, 119);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(129, 13);
			this.label21.TabIndex = 68;
			this.label21.Text = "Percentage Elastic ..........";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(5, 22);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(102, 13);
			this.label17.TabIndex = 67;
			this.label17.Text = "Interaction Constant";
			// 
			// fld_Plastic
			// 
			this.fld_Plastic.Location = new System.Drawing.Point(234, 138);
			this.fld_Plastic.Name = "fld_Plastic";
			this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Plastic.TabIndex = 66;
			this.fld_Plastic.Leave += new System.EventHandler(this.Fld_PlasticLeave);
			// 
			// fld_Elastic
			// 
			this.fld_Elastic.Location = new System.Drawing.Point(234, 116);
			this.fld_Elastic.Name = "fld_Elastic";
			this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Elastic.TabIndex = 65;
			this.fld_Elastic.Leave += new System.EventHandler(this.Fld_ElasticLeave);
			// 
			// cbo_iActMethod
			// 
			this.cbo_iActMethod.FormattingEnabled = true;
			this.cbo_iActMethod.Location = new System.Drawing.Point(107, 94);
			this.cbo_iActMethod.Name = "cbo_iActMethod";
			this.cbo_iActMethod.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMethod.TabIndex = 64;
			this.cbo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.Cbo_iActMethodSelectedIndexChanged);
			// 
			// cbo_iActMode
			// 
			this.cbo_iActMode.FormattingEnabled = true;
			this.cbo_iActMode.Location = new System.Drawing.Point(107, 174);
			this.cbo_iActMode.Name = "cbo_iActMode";
			this.cbo_iActMode.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMode.TabIndex = 63;
			this.cbo_iActMode.SelectedIndexChanged += new System.EventHandler(this.Cbo_iActModeSelectedIndexChanged);
			// 
			// cbo_iActConst
			// 
			this.cbo_iActConst.FormattingEnabled = true;
			this.cbo_iActConst.Location = new System.Drawing.Point(107, 19);
			this.cbo_iActConst.Name = "cbo_iActConst";
			this.cbo_iActConst.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActConst.TabIndex = 62;
			this.cbo_iActConst.SelectedIndexChanged += new System.EventHandler(this.Cbo_iActConstSelectedIndexChanged);
			// 
			// check_iActMember
			// 
			this.check_iActMember.AutoSize = true;
			this.check_iActMember.Enabled = false;
			this.check_iActMember.Location = new System.Drawing.Point(107, 203);
			this.check_iActMember.Name = "check_iActMember";
			this.check_iActMember.Size = new System.Drawing.Size(157, 17);
			this.check_iActMember.TabIndex = 61;
			this.check_iActMember.Text = "(takes part on interactions?)";
			this.check_iActMember.UseVisualStyleBackColor = true;
			this.check_iActMember.CheckedChanged += new System.EventHandler(this.Radio_simMemberCheckedChanged);
			// 
			// fld_iActConst_Quad
			// 
			this.fld_iActConst_Quad.Location = new System.Drawing.Point(234, 63);
			this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
			this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Quad.TabIndex = 60;
			this.fld_iActConst_Quad.Leave += new System.EventHandler(this.Fld_iActConst_QuadLeave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(5, 97);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 13);
			this.label19.TabIndex = 59;
			this.label19.Text = "Interaction Method";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(5, 177);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 13);
			this.label18.TabIndex = 58;
			this.label18.Text = "Interaction Mode";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(5, 204);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(98, 13);
			this.label16.TabIndex = 57;
			this.label16.Text = "Interaction Member";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(104, 66);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 13);
			this.label15.TabIndex = 56;
			this.label15.Text = "Const. Quadratic .............";
			// 
			// fld_iActConst_Linear
			// 
			this.fld_iActConst_Linear.Location = new System.Drawing.Point(234, 41);
			this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
			this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Linear.TabIndex = 55;
			this.fld_iActConst_Linear.Leave += new System.EventHandler(this.Fld_iActConst_LinearLeave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(104, 44);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(129, 13);
			this.label14.TabIndex = 54;
			this.label14.Text = "Const. Linear ...................";
			// 
			// tabGeneral
			// 
			this.tabGeneral.BackColor = System.Drawing.SystemColors.ControlLight;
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
			this.tabGeneral.Size = new System.Drawing.Size(352, 274);
			this.tabGeneral.TabIndex = 4;
			this.tabGeneral.Text = "General";
			// 
			// btnGetColor
			// 
			this.btnGetColor.Location = new System.Drawing.Point(259, 44);
			this.btnGetColor.Name = "btnGetColor";
			this.btnGetColor.Size = new System.Drawing.Size(75, 23);
			this.btnGetColor.TabIndex = 68;
			this.btnGetColor.Text = "Color Table";
			this.btnGetColor.UseVisualStyleBackColor = true;
			// 
			// fld_Name
			// 
			this.fld_Name.Location = new System.Drawing.Point(107, 19);
			this.fld_Name.Name = "fld_Name";
			this.fld_Name.Size = new System.Drawing.Size(227, 20);
			this.fld_Name.TabIndex = 67;
			this.fld_Name.Leave += new System.EventHandler(this.fld_Name_Leave);
			// 
			// radio_FixedInSpace
			// 
			this.radio_FixedInSpace.AutoSize = true;
			this.radio_FixedInSpace.Location = new System.Drawing.Point(127, 96);
			this.radio_FixedInSpace.Name = "radio_FixedInSpace";
			this.radio_FixedInSpace.Size = new System.Drawing.Size(95, 17);
			this.radio_FixedInSpace.TabIndex = 66;
			this.radio_FixedInSpace.TabStop = true;
			this.radio_FixedInSpace.Text = "Fixed in Space";
			this.radio_FixedInSpace.UseVisualStyleBackColor = true;
			this.radio_FixedInSpace.CheckedChanged += new System.EventHandler(this.Radio_FixedInSpaceCheckedChanged);
			// 
			// radio_simMember
			// 
			this.radio_simMember.AutoSize = true;
			this.radio_simMember.Location = new System.Drawing.Point(107, 98);
			this.radio_simMember.Name = "radio_simMember";
			this.radio_simMember.Size = new System.Drawing.Size(14, 13);
			this.radio_simMember.TabIndex = 65;
			this.radio_simMember.TabStop = true;
			this.radio_simMember.UseVisualStyleBackColor = true;
			this.radio_simMember.CheckedChanged += new System.EventHandler(this.Radio_simMemberCheckedChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(5, 98);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(96, 13);
			this.label31.TabIndex = 64;
			this.label31.Text = "Simulation Member";
			// 
			// check_Visibilty
			// 
			this.check_Visibilty.AutoSize = true;
			this.check_Visibilty.Location = new System.Drawing.Point(107, 75);
			this.check_Visibilty.Name = "check_Visibilty";
			this.check_Visibilty.Size = new System.Drawing.Size(15, 14);
			this.check_Visibilty.TabIndex = 63;
			this.check_Visibilty.UseVisualStyleBackColor = true;
			this.check_Visibilty.CheckedChanged += new System.EventHandler(this.Check_VisibilityCheckedChanged);
			// 
			// cbo_Color
			// 
			this.cbo_Color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbo_Color.DropDownHeight = 400;
			this.cbo_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Color.DropDownWidth = 146;
			this.cbo_Color.FormattingEnabled = true;
			this.cbo_Color.IntegralHeight = false;
			this.cbo_Color.Location = new System.Drawing.Point(107, 46);
			this.cbo_Color.Name = "cbo_Color";
			this.cbo_Color.Size = new System.Drawing.Size(146, 21);
			this.cbo_Color.TabIndex = 62;
			this.cbo_Color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Cbo_ColorDrawItem);
			this.cbo_Color.SelectedIndexChanged += new System.EventHandler(this.Cbo_ColorSelectedIndexChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(5, 76);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(100, 13);
			this.label30.TabIndex = 61;
			this.label30.Text = "Visibility ..................";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(5, 49);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(100, 13);
			this.label29.TabIndex = 60;
			this.label29.Text = "Color ......................";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(5, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(101, 13);
			this.label28.TabIndex = 59;
			this.label28.Text = "Name .....................";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "use unit system :";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Items.AddRange(new object[] {
			"m-kg-s  system",
			"cm-g-µs  system",
			"cm-g-s  system"});
			this.cbo_UnitSystem.Location = new System.Drawing.Point(103, 10);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			this.cbo_UnitSystem.TabIndex = 10;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.Cbo_UnitSystemSelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(444, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(525, 315);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 254);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// CreateCylinder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 350);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CreateCylinder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Cylinder";
			this.Load += new System.EventHandler(this.CreateCylinder_Load);
			this.tabControl.ResumeLayout(false);
			this.tabGeometry.ResumeLayout(false);
			this.tabGeometry.PerformLayout();
			this.tabPhysicStatic.ResumeLayout(false);
			this.tabPhysicStatic.PerformLayout();
			this.tabPhysicsDynamic.ResumeLayout(false);
			this.tabPhysicsDynamic.PerformLayout();
			this.tabInteraction.ResumeLayout(false);
			this.tabInteraction.PerformLayout();
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.CheckBox check_SetDefaults;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabGeometry;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox fld_zMax;
		private System.Windows.Forms.TextBox fld_yMax;
		private System.Windows.Forms.TextBox fld_xMax;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txt_unit_z;
		private System.Windows.Forms.TextBox txt_unit_y;
		private System.Windows.Forms.TextBox txt_unit_x;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox fld_zMin;
		private System.Windows.Forms.TextBox fld_yMin;
		private System.Windows.Forms.TextBox fld_xMin;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txt_unit_dy;
		private System.Windows.Forms.TextBox txt_unit_dx;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox fld_L;
		private System.Windows.Forms.TextBox fld_R;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabPhysicStatic;
		private System.Windows.Forms.TextBox fld_ttm_abs;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox fld_ttm_z;
		private System.Windows.Forms.TextBox fld_ttm_y;
		private System.Windows.Forms.TextBox fld_ttm_x;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox fld_extForce_z;
		private System.Windows.Forms.TextBox fld_extForce_y;
		private System.Windows.Forms.TextBox fld_extForce_x;
		private System.Windows.Forms.TextBox txt_unit_ExtForce;
		private System.Windows.Forms.TextBox txt_unit_TM;
		private System.Windows.Forms.TextBox txt_unit_Mass;
		private System.Windows.Forms.TextBox txt_unit_Density;
		private System.Windows.Forms.TextBox fld_Mass;
		private System.Windows.Forms.TextBox fld_Density;
		private System.Windows.Forms.CheckBox check_AutoMOF;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.ComboBox cbo_Material;
		private System.Windows.Forms.TabPage tabPhysicsDynamic;
		private System.Windows.Forms.TextBox txt_unit_omg;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox fld_omega_z;
		private System.Windows.Forms.TextBox fld_omega_y;
		private System.Windows.Forms.TextBox fld_omega_x;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.TextBox fld_ang_z;
		private System.Windows.Forms.TextBox fld_ang_y;
		private System.Windows.Forms.TextBox fld_ang_x;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox txt_unit_Velocity;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox fld_velocity_z;
		private System.Windows.Forms.TextBox fld_velocity_y;
		private System.Windows.Forms.TextBox fld_velocity_x;
		private System.Windows.Forms.TextBox txt_unit_omg_abs;
		private System.Windows.Forms.TextBox fld_omega_abs;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txt_unit_Position2;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox fld_position_z;
		private System.Windows.Forms.TextBox fld_position_y;
		private System.Windows.Forms.TextBox fld_position_x;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TabPage tabInteraction;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox fld_Plastic;
		private System.Windows.Forms.TextBox fld_Elastic;
		private System.Windows.Forms.ComboBox cbo_iActMethod;
		private System.Windows.Forms.ComboBox cbo_iActMode;
		private System.Windows.Forms.ComboBox cbo_iActConst;
		private System.Windows.Forms.CheckBox check_iActMember;
		private System.Windows.Forms.TextBox fld_iActConst_Quad;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox fld_iActConst_Linear;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.Button btnGetColor;
		private System.Windows.Forms.TextBox fld_Name;
		private System.Windows.Forms.RadioButton radio_FixedInSpace;
		private System.Windows.Forms.RadioButton radio_simMember;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox check_Visibilty;
		private System.Windows.Forms.ComboBox cbo_Color;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txt_unit_extMOF;
		private System.Windows.Forms.TextBox fld_extMOF_z;
		private System.Windows.Forms.TextBox fld_extMOF_y;
		private System.Windows.Forms.TextBox fld_extMOF_x;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.CheckBox check_RotLocked_z;
		private System.Windows.Forms.Label label56;
	}
}
