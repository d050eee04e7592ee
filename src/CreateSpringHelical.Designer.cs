namespace sonar
{
	partial class CreateSpringHelical
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.fld_name = new System.Windows.Forms.TextBox();
			this.txt_Fn = new System.Windows.Forms.Label();
			this.fld_Fn = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txt_F0 = new System.Windows.Forms.Label();
			this.fld_F0 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txt_cSpring = new System.Windows.Forms.Label();
			this.fld_cSpring = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.fld_instruction = new System.Windows.Forms.Label();
			this.btn_recalc = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.fld_message = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_n = new System.Windows.Forms.Label();
			this.fld_n = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_dw = new System.Windows.Forms.Label();
			this.fld_dw = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_Ln = new System.Windows.Forms.Label();
			this.txt_L0 = new System.Windows.Forms.Label();
			this.txt_D = new System.Windows.Forms.Label();
			this.fld_Ln = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_L0 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.fld_D = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_Test = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.fld_purpose = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.fld_ro = new System.Windows.Forms.TextBox();
			this.txt_ro = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.fld_Emodul = new System.Windows.Forms.TextBox();
			this.txt_Emodul = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.fld_Gmodul = new System.Windows.Forms.TextBox();
			this.txt_Gmodul = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.fld_nElem = new System.Windows.Forms.TextBox();
			this.txt_nElem = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.Tomato;
			this.label19.Location = new System.Drawing.Point(108, 52);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(28, 13);
			this.label19.TabIndex = 19;
			this.label19.Text = "Fn =";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(108, 29);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(28, 13);
			this.label17.TabIndex = 18;
			this.label17.Text = "F0 =";
			// 
			// fld_name
			// 
			this.fld_name.Location = new System.Drawing.Point(411, 531);
			this.fld_name.Multiline = true;
			this.fld_name.Name = "fld_name";
			this.fld_name.Size = new System.Drawing.Size(201, 20);
			this.fld_name.TabIndex = 43;
			// 
			// txt_Fn
			// 
			this.txt_Fn.AutoSize = true;
			this.txt_Fn.Location = new System.Drawing.Point(284, 52);
			this.txt_Fn.Name = "txt_Fn";
			this.txt_Fn.Size = new System.Drawing.Size(21, 13);
			this.txt_Fn.TabIndex = 29;
			this.txt_Fn.Text = "[N]";
			// 
			// fld_Fn
			// 
			this.fld_Fn.Location = new System.Drawing.Point(142, 49);
			this.fld_Fn.Name = "fld_Fn";
			this.fld_Fn.Size = new System.Drawing.Size(136, 20);
			this.fld_Fn.TabIndex = 28;
			this.fld_Fn.Leave += new System.EventHandler(this.fld_Fn_Leave);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label22.Location = new System.Drawing.Point(18, 52);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(77, 13);
			this.label22.TabIndex = 27;
			this.label22.Text = "maximum force";
			// 
			// txt_F0
			// 
			this.txt_F0.AutoSize = true;
			this.txt_F0.Location = new System.Drawing.Point(284, 29);
			this.txt_F0.Name = "txt_F0";
			this.txt_F0.Size = new System.Drawing.Size(21, 13);
			this.txt_F0.TabIndex = 26;
			this.txt_F0.Text = "[N]";
			// 
			// fld_F0
			// 
			this.fld_F0.Location = new System.Drawing.Point(142, 26);
			this.fld_F0.Name = "fld_F0";
			this.fld_F0.Size = new System.Drawing.Size(136, 20);
			this.fld_F0.TabIndex = 25;
			this.fld_F0.Leave += new System.EventHandler(this.fld_F0_Leave);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(18, 29);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(57, 13);
			this.label20.TabIndex = 24;
			this.label20.Text = "initial force";
			// 
			// txt_cSpring
			// 
			this.txt_cSpring.AutoSize = true;
			this.txt_cSpring.Location = new System.Drawing.Point(284, 75);
			this.txt_cSpring.Name = "txt_cSpring";
			this.txt_cSpring.Size = new System.Drawing.Size(34, 13);
			this.txt_cSpring.TabIndex = 23;
			this.txt_cSpring.Text = "[N/m]";
			// 
			// fld_cSpring
			// 
			this.fld_cSpring.Location = new System.Drawing.Point(142, 72);
			this.fld_cSpring.Name = "fld_cSpring";
			this.fld_cSpring.ReadOnly = true;
			this.fld_cSpring.Size = new System.Drawing.Size(136, 20);
			this.fld_cSpring.TabIndex = 22;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(408, 516);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 44;
			this.label3.Text = "spring name :";
			// 
			// fld_instruction
			// 
			this.fld_instruction.AutoSize = true;
			this.fld_instruction.Location = new System.Drawing.Point(406, 311);
			this.fld_instruction.Name = "fld_instruction";
			this.fld_instruction.Size = new System.Drawing.Size(206, 65);
			this.fld_instruction.TabIndex = 42;
			this.fld_instruction.Text = "instruction:\r\n1. choose the unit system\r\n2. set the values of L0, Ln and Fn\r\n3. set the other Geometry data except one\r\n4. press (recalculate spring)\r\n";
			// 
			// btn_recalc
			// 
			this.btn_recalc.Location = new System.Drawing.Point(409, 380);
			this.btn_recalc.Name = "btn_recalc";
			this.btn_recalc.Size = new System.Drawing.Size(206, 24);
			this.btn_recalc.TabIndex = 41;
			this.btn_recalc.Text = "recalculate spring";
			this.btn_recalc.UseVisualStyleBackColor = true;
			this.btn_recalc.Click += new System.EventHandler(this.btn_recalc_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(18, 75);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(67, 13);
			this.label18.TabIndex = 21;
			this.label18.Text = "spring const.";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(408, 418);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(55, 13);
			this.label23.TabIndex = 40;
			this.label23.Text = "message :";
			// 
			// fld_message
			// 
			this.fld_message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fld_message.Location = new System.Drawing.Point(409, 433);
			this.fld_message.Multiline = true;
			this.fld_message.Name = "fld_message";
			this.fld_message.ReadOnly = true;
			this.fld_message.Size = new System.Drawing.Size(206, 77);
			this.fld_message.TabIndex = 39;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txt_Fn);
			this.groupBox2.Controls.Add(this.fld_Fn);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.txt_F0);
			this.groupBox2.Controls.Add(this.fld_F0);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.txt_cSpring);
			this.groupBox2.Controls.Add(this.fld_cSpring);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Location = new System.Drawing.Point(24, 426);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 125);
			this.groupBox2.TabIndex = 38;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Physics :";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.fld_ro);
			this.groupBox3.Controls.Add(this.txt_ro);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.label27);
			this.groupBox3.Controls.Add(this.fld_Emodul);
			this.groupBox3.Controls.Add(this.txt_Emodul);
			this.groupBox3.Controls.Add(this.label28);
			this.groupBox3.Controls.Add(this.label29);
			this.groupBox3.Controls.Add(this.fld_Gmodul);
			this.groupBox3.Controls.Add(this.txt_Gmodul);
			this.groupBox3.Controls.Add(this.label30);
			this.groupBox3.Controls.Add(this.label31);
			this.groupBox3.Controls.Add(this.fld_nElem);
			this.groupBox3.Controls.Add(this.txt_nElem);
			this.groupBox3.Location = new System.Drawing.Point(24, 557);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 114);
			this.groupBox3.TabIndex = 51;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Material :";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.ForeColor = System.Drawing.Color.Tomato;
			this.label25.Location = new System.Drawing.Point(112, 25);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(24, 13);
			this.label25.TabIndex = 1;
			this.label25.Text = "ro =";
			// 
			// fld_ro
			// 
			this.fld_ro.Location = new System.Drawing.Point(142, 22);
			this.fld_ro.Name = "fld_ro";
			this.fld_ro.Size = new System.Drawing.Size(136, 20);
			this.fld_ro.TabIndex = 2;
			this.fld_ro.Leave += new System.EventHandler(this.fld_ro_Leave);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label24.Location = new System.Drawing.Point(18, 25);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(42, 13);
			this.label24.TabIndex = 0;
			this.label24.Text = "density";
			// 
			// txt_ro
			// 
			this.txt_ro.AutoSize = true;
			this.txt_ro.Location = new System.Drawing.Point(284, 25);
			this.txt_ro.Name = "txt_ro";
			this.txt_ro.Size = new System.Drawing.Size(40, 13);
			this.txt_ro.TabIndex = 3;
			this.txt_ro.Text = "";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.ForeColor = System.Drawing.Color.Tomato;
			this.label27.Location = new System.Drawing.Point(114, 47);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(22, 13);
			this.label27.TabIndex = 5;
			this.label27.Text = "E =";
			// 
			// fld_Emodul
			// 
			this.fld_Emodul.Location = new System.Drawing.Point(142, 44);
			this.fld_Emodul.Name = "fld_Emodul";
			this.fld_Emodul.Size = new System.Drawing.Size(136, 20);
			this.fld_Emodul.TabIndex = 6;
			this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label26.Location = new System.Drawing.Point(18, 47);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(54, 13);
			this.label26.TabIndex = 4;
			this.label26.Text = "E-modulus";
			// 
			// txt_Emodul
			// 
			this.txt_Emodul.AutoSize = true;
			this.txt_Emodul.Location = new System.Drawing.Point(284, 47);
			this.txt_Emodul.Name = "txt_Emodul";
			this.txt_Emodul.Size = new System.Drawing.Size(40, 13);
			this.txt_Emodul.TabIndex = 7;
			this.txt_Emodul.Text = "";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.ForeColor = System.Drawing.Color.Tomato;
			this.label29.Location = new System.Drawing.Point(114, 69);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(22, 13);
			this.label29.TabIndex = 9;
			this.label29.Text = "G =";
			// 
			// fld_Gmodul
			// 
			this.fld_Gmodul.Location = new System.Drawing.Point(142, 66);
			this.fld_Gmodul.Name = "fld_Gmodul";
			this.fld_Gmodul.Size = new System.Drawing.Size(136, 20);
			this.fld_Gmodul.TabIndex = 10;
			this.fld_Gmodul.Leave += new System.EventHandler(this.fld_Gmodul_Leave);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label28.Location = new System.Drawing.Point(18, 69);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 13);
			this.label28.TabIndex = 8;
			this.label28.Text = "G-modulus";
			// 
			// txt_Gmodul
			// 
			this.txt_Gmodul.AutoSize = true;
			this.txt_Gmodul.Location = new System.Drawing.Point(284, 69);
			this.txt_Gmodul.Name = "txt_Gmodul";
			this.txt_Gmodul.Size = new System.Drawing.Size(40, 13);
			this.txt_Gmodul.TabIndex = 11;
			this.txt_Gmodul.Text = "";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.ForeColor = System.Drawing.Color.Tomato;
			this.label31.Location = new System.Drawing.Point(112, 91);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(24, 13);
			this.label31.TabIndex = 13;
			this.label31.Text = "nE =";
			// 
			// fld_nElem
			// 
			this.fld_nElem.Location = new System.Drawing.Point(142, 88);
			this.fld_nElem.Name = "fld_nElem";
			this.fld_nElem.Size = new System.Drawing.Size(68, 20);
			this.fld_nElem.TabIndex = 14;
			this.fld_nElem.Leave += new System.EventHandler(this.fld_nElem_Leave);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label30.Location = new System.Drawing.Point(18, 91);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(102, 13);
			this.label30.TabIndex = 12;
			this.label30.Text = "elements per coil";
			// 
			// txt_nElem
			// 
			this.txt_nElem.AutoSize = true;
			this.txt_nElem.Location = new System.Drawing.Point(284, 91);
			this.txt_nElem.Name = "txt_nElem";
			this.txt_nElem.Size = new System.Drawing.Size(40, 13);
			this.txt_nElem.TabIndex = 15;
			this.txt_nElem.Text = "[ - ]";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(408, 259);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 13);
			this.label4.TabIndex = 37;
			this.label4.Text = "unit system :";
			// 
			// txt_n
			// 
			this.txt_n.AutoSize = true;
			this.txt_n.Location = new System.Drawing.Point(285, 117);
			this.txt_n.Name = "txt_n";
			this.txt_n.Size = new System.Drawing.Size(22, 13);
			this.txt_n.TabIndex = 14;
			this.txt_n.Text = "[ - ]";
			// 
			// fld_n
			// 
			this.fld_n.Location = new System.Drawing.Point(143, 114);
			this.fld_n.Name = "fld_n";
			this.fld_n.Size = new System.Drawing.Size(68, 20);
			this.fld_n.TabIndex = 13;
			this.fld_n.Leave += new System.EventHandler(this.fld_n_Leave);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label15.Location = new System.Drawing.Point(115, 117);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(22, 13);
			this.label15.TabIndex = 17;
			this.label15.Text = "n =";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(19, 117);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(51, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "total coils";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Tomato;
			this.label11.Location = new System.Drawing.Point(109, 73);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 13);
			this.label11.TabIndex = 15;
			this.label11.Text = "Ln =";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(409, 275);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(206, 21);
			this.cbo_UnitSystem.TabIndex = 36;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label13.Location = new System.Drawing.Point(115, 95);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(22, 13);
			this.label13.TabIndex = 16;
			this.label13.Text = "d =";
			// 
			// txt_dw
			// 
			this.txt_dw.AutoSize = true;
			this.txt_dw.Location = new System.Drawing.Point(285, 95);
			this.txt_dw.Name = "txt_dw";
			this.txt_dw.Size = new System.Drawing.Size(21, 13);
			this.txt_dw.TabIndex = 11;
			this.txt_dw.Text = "[m]";
			// 
			// fld_dw
			// 
			this.fld_dw.Location = new System.Drawing.Point(143, 92);
			this.fld_dw.Name = "fld_dw";
			this.fld_dw.Size = new System.Drawing.Size(136, 20);
			this.fld_dw.TabIndex = 10;
			this.fld_dw.Leave += new System.EventHandler(this.fld_dw_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txt_n);
			this.groupBox1.Controls.Add(this.fld_n);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txt_dw);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.fld_dw);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txt_Ln);
			this.groupBox1.Controls.Add(this.txt_L0);
			this.groupBox1.Controls.Add(this.txt_D);
			this.groupBox1.Controls.Add(this.fld_Ln);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.fld_L0);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.fld_D);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(23, 270);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(362, 148);
			this.groupBox1.TabIndex = 34;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Geometry :";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Tomato;
			this.label9.Location = new System.Drawing.Point(109, 51);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = "L0 =";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(19, 95);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "wire diameter";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label8.Location = new System.Drawing.Point(113, 28);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 13);
			this.label8.TabIndex = 13;
			this.label8.Text = "D =";
			// 
			// txt_Ln
			// 
			this.txt_Ln.AutoSize = true;
			this.txt_Ln.Location = new System.Drawing.Point(285, 73);
			this.txt_Ln.Name = "txt_Ln";
			this.txt_Ln.Size = new System.Drawing.Size(21, 13);
			this.txt_Ln.TabIndex = 8;
			this.txt_Ln.Text = "[m]";
			// 
			// txt_L0
			// 
			this.txt_L0.AutoSize = true;
			this.txt_L0.Location = new System.Drawing.Point(285, 51);
			this.txt_L0.Name = "txt_L0";
			this.txt_L0.Size = new System.Drawing.Size(21, 13);
			this.txt_L0.TabIndex = 7;
			this.txt_L0.Text = "[m]";
			// 
			// txt_D
			// 
			this.txt_D.AutoSize = true;
			this.txt_D.Location = new System.Drawing.Point(285, 28);
			this.txt_D.Name = "txt_D";
			this.txt_D.Size = new System.Drawing.Size(21, 13);
			this.txt_D.TabIndex = 6;
			this.txt_D.Text = "[m]";
			// 
			// fld_Ln
			// 
			this.fld_Ln.Location = new System.Drawing.Point(143, 70);
			this.fld_Ln.Name = "fld_Ln";
			this.fld_Ln.Size = new System.Drawing.Size(136, 20);
			this.fld_Ln.TabIndex = 5;
			this.fld_Ln.Leave += new System.EventHandler(this.fld_Ln_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(19, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "maximum length";
			// 
			// fld_L0
			// 
			this.fld_L0.Location = new System.Drawing.Point(143, 48);
			this.fld_L0.Name = "fld_L0";
			this.fld_L0.Size = new System.Drawing.Size(136, 20);
			this.fld_L0.TabIndex = 3;
			this.fld_L0.Leave += new System.EventHandler(this.fld_L0_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(19, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "free length";
			// 
			// fld_D
			// 
			this.fld_D.Location = new System.Drawing.Point(143, 25);
			this.fld_D.Name = "fld_D";
			this.fld_D.Size = new System.Drawing.Size(136, 20);
			this.fld_D.TabIndex = 1;
			this.fld_D.Leave += new System.EventHandler(this.fld_D_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(19, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "mean coil diameter";
			// 
			// btn_Test
			// 
			this.btn_Test.Location = new System.Drawing.Point(409, 221);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(206, 24);
			this.btn_Test.TabIndex = 32;
			this.btn_Test.Text = "Set Data for Test Spring";
			this.btn_Test.UseVisualStyleBackColor = true;
			this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(409, 647);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(76, 24);
			this.btn_Cancel.TabIndex = 31;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// fld_purpose
			// 
			this.fld_purpose.AutoSize = true;
			this.fld_purpose.Location = new System.Drawing.Point(406, 23);
			this.fld_purpose.Name = "fld_purpose";
			this.fld_purpose.Size = new System.Drawing.Size(211, 65);
			this.fld_purpose.TabIndex = 35;
			this.fld_purpose.Text = "purpose:\r\ncreate a physical extension spring of \r\narbitrary size, built from wire elements and \r\nlinks. for a math. extension spring use the \r\nappropriate dialog.";
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(491, 647);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(124, 24);
			this.btn_OK.TabIndex = 30;
			this.btn_OK.Text = "OK  create spring";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::sonar.Properties.Resources.Abb__Zugfeder;
			this.pictureBox1.Location = new System.Drawing.Point(20, 21);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(366, 224);
			this.pictureBox1.TabIndex = 33;
			this.pictureBox1.TabStop = false;
			// 
			// CreateSpringHelical
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(631, 690);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.fld_name);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.fld_instruction);
			this.Controls.Add(this.btn_recalc);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.fld_message);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btn_Test);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.fld_purpose);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CreateSpringHelical";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Helical Extension Spring";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateSpringHelical_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox fld_name;
		private System.Windows.Forms.Label txt_Fn;
		private System.Windows.Forms.TextBox fld_Fn;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label txt_F0;
		private System.Windows.Forms.TextBox fld_F0;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label txt_cSpring;
		private System.Windows.Forms.TextBox fld_cSpring;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label fld_instruction;
		private System.Windows.Forms.Button btn_recalc;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox fld_message;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label txt_n;
		private System.Windows.Forms.TextBox fld_n;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label txt_dw;
		private System.Windows.Forms.TextBox fld_dw;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label txt_Ln;
		private System.Windows.Forms.Label txt_L0;
		private System.Windows.Forms.Label txt_D;
		private System.Windows.Forms.TextBox fld_Ln;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox fld_L0;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox fld_D;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btn_Test;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Label fld_purpose;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox fld_ro;
		private System.Windows.Forms.Label txt_ro;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox fld_Emodul;
		private System.Windows.Forms.Label txt_Emodul;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox fld_Gmodul;
		private System.Windows.Forms.Label txt_Gmodul;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox fld_nElem;
		private System.Windows.Forms.Label txt_nElem;
	}
}
