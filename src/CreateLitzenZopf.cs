/*
 * A modal Windows Forms dialog that collects the data for a braid built from strands: two axis end
 * points, a lay length, a braid diameter and a strand count. It also gathers one strand's geometry
 * through a nested CreateDrahtLitze dialog and material data through EditFilamentProperties.
 * Lengths are stored in the model's calculation unit system, and SystemFactor.SysFactor converts
 * them to and from the unit system chosen in the combo box. The caller must set the CDL_ fields
 * before showing the form, because Load copies them into the working fields. On OK, TRANSFER_MODE
 * writes results back to the CDL_ fields, while CREATE_MODE builds the braid through
 * Zopf.CreateZopf_Litze.
 */
using System;
using System.Windows;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar {
	public class CreateLitzenZopf : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txt_diam;
		private System.Windows.Forms.TextBox fld_diam;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txt_SL;
		private System.Windows.Forms.TextBox fld_SL;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox fld_z2;
		private System.Windows.Forms.TextBox fld_y2;
		private System.Windows.Forms.TextBox fld_x2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txt_unit_z;
		private System.Windows.Forms.TextBox txt_unit_y;
		private System.Windows.Forms.TextBox fld_z1;
		private System.Windows.Forms.TextBox fld_y1;
		private System.Windows.Forms.TextBox fld_x1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox txt_unit_x;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBox_strand0;
		private System.Windows.Forms.Button btn_createStrand;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox fld_n1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_MatDat;
		private System.Windows.Forms.Button btn_MaterialData;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ProgressBar progressBar1;

		/// <summary>
		/// Index of the selected unit system, 0 to 2. Every text field is shown and parsed in this
		/// system.
		/// </summary>
		private int dlgUnitSystem;
		/// <summary>
		/// Load replaces this reference with Model.unitSystem_model_Text, so the three-element
		/// array allocated here is discarded.
		/// </summary>
		private string[] unitsystem = new string[3];

		private int n1;
		private int e1;
		/// <summary>
		/// Axis end points, held in calculation units. The Leave handlers and btnOK write their
		/// coordinates from the text fields.
		/// </summary>
		private ext3D pt1;
		private ext3D pt2;
		private double SL;
		private double ro;
		private double Emodul;
		private double G;
		private double wd1;
		private double zDiam;
		/// <summary>
		/// Material and behaviour settings. They are handed by ref to EditFilamentProperties, read
		/// back from it, and passed on to Zopf.CreateZopf_Litze.
		/// </summary>
		private double iActC1 = 0;
		private double iActC2 = 0;
		private int SR = 0;
		private int iActModeIdx = 0;
		private int iActMethodIdx = 0;
		private int matIndex = 0;
	    private int colorIdx = 0;

		Mode theMode;

		/// <summary>
		/// Exchange fields with the caller. setupAllVariables reads them on Load, and btnOK writes
		/// CDL_SL, CDL_n1, CDL_d1 and CDL_e1 back in TRANSFER_MODE only.
		/// </summary>
		public  double CDL_SL;
        public double CDL_d1;
		public int CDL_n1;
        public int CDL_e1;
        public ext3D CDL_p1;
        public ext3D CDL_p2;
		
		/// <summary>
		/// The _L0 values describe the single strand definition that is swapped with
		/// CreateDrahtLitze and passed to Zopf.CreateZopf_Litze.
		/// </summary>
		double SL_L0, d0_L0, d1_L0, d2_L0, d3_L0;
		double SL_L1, d0_L1, d1_L1, d2_L1, d3_L1;
		double SL_S1, SL_S2;
		
		int SR_L0, n0_L0, n1_L0, n2_L0, n3_L0, e0_L0, e1_L0, e2_L0, e3_L0;
		int SR_L1, n0_L1, n1_L1, n2_L1, n3_L1, e0_L1, e1_L1, e2_L1, e3_L1;
		int SR_S1, SR_S2, nS1, nS2;
		
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.txt_diam = new System.Windows.Forms.TextBox();
			this.fld_diam = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txt_SL = new System.Windows.Forms.TextBox();
			this.fld_SL = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.fld_z2 = new System.Windows.Forms.TextBox();
			this.fld_y2 = new System.Windows.Forms.TextBox();
			this.fld_x2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txt_unit_z = new System.Windows.Forms.TextBox();
			this.txt_unit_y = new System.Windows.Forms.TextBox();
			this.fld_z1 = new System.Windows.Forms.TextBox();
			this.fld_y1 = new System.Windows.Forms.TextBox();
			this.fld_x1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.txt_unit_x = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox_strand0 = new System.Windows.Forms.CheckBox();
			this.btn_createStrand = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.fld_n1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBox_MatDat = new System.Windows.Forms.CheckBox();
			this.btn_MaterialData = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txt_diam
			// 
			this.txt_diam.BackColor = System.Drawing.SystemColors.Control;
			this.txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_diam.Location = new System.Drawing.Point(208, 161);
			this.txt_diam.Name = "txt_diam";
			this.txt_diam.ReadOnly = true;
			this.txt_diam.Size = new System.Drawing.Size(41, 13);
			this.txt_diam.TabIndex = 380;
			this.txt_diam.TabStop = false;
			this.txt_diam.Text = "[m]";
			// 
			// fld_diam
			// 
			this.fld_diam.Location = new System.Drawing.Point(122, 158);
			this.fld_diam.Name = "fld_diam";
			this.fld_diam.Size = new System.Drawing.Size(80, 20);
			this.fld_diam.TabIndex = 379;
			this.fld_diam.Leave += new System.EventHandler(this.fld_diam_Leave);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 161);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 13);
			this.label7.TabIndex = 378;
			this.label7.Text = "Zopf Diameter";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(12, 227);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(0, 13);
			this.label20.TabIndex = 370;
			// 
			// txt_SL
			// 
			this.txt_SL.BackColor = System.Drawing.SystemColors.Control;
			this.txt_SL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_SL.Location = new System.Drawing.Point(208, 139);
			this.txt_SL.Name = "txt_SL";
			this.txt_SL.ReadOnly = true;
			this.txt_SL.Size = new System.Drawing.Size(41, 13);
			this.txt_SL.TabIndex = 369;
			this.txt_SL.TabStop = false;
			this.txt_SL.Text = "[m]";
			// 
			// fld_SL
			// 
			this.fld_SL.Location = new System.Drawing.Point(122, 136);
			this.fld_SL.Name = "fld_SL";
			this.fld_SL.Size = new System.Drawing.Size(80, 20);
			this.fld_SL.TabIndex = 368;
			this.fld_SL.Leave += new System.EventHandler(this.fld_SL_Leave);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(12, 139);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(91, 13);
			this.label17.TabIndex = 367;
			this.label17.Text = "Zopf Schlaglänge";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(12, 63);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(100, 13);
			this.label16.TabIndex = 366;
			this.label16.Text = "Zopfgeflecht-Achse";
			// 
			// fld_z2
			// 
			this.fld_z2.Location = new System.Drawing.Point(286, 101);
			this.fld_z2.Name = "fld_z2";
			this.fld_z2.Size = new System.Drawing.Size(80, 20);
			this.fld_z2.TabIndex = 363;
			this.fld_z2.Leave += new System.EventHandler(this.fld_z2_Leave);
			// 
			// fld_y2
			// 
			this.fld_y2.Location = new System.Drawing.Point(204, 101);
			this.fld_y2.Name = "fld_y2";
			this.fld_y2.Size = new System.Drawing.Size(80, 20);
			this.fld_y2.TabIndex = 362;
			this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);
			// 
			// fld_x2
			// 
			this.fld_x2.Location = new System.Drawing.Point(122, 101);
			this.fld_x2.Name = "fld_x2";
			this.fld_x2.Size = new System.Drawing.Size(80, 20);
			this.fld_x2.TabIndex = 361;
			this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 104);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 13);
			this.label5.TabIndex = 360;
			this.label5.Text = "Point 2 ..............";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(122, 353);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(158, 25);
			this.btnCancel.TabIndex = 359;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(286, 353);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 25);
			this.btnOK.TabIndex = 358;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txt_unit_z
			// 
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point(317, 63);
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.ReadOnly = true;
			this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_z.TabIndex = 357;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[m]";
			// 
			// txt_unit_y
			// 
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point(237, 63);
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.ReadOnly = true;
			this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_y.TabIndex = 356;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[m]";
			// 
			// fld_z1
			// 
			this.fld_z1.Location = new System.Drawing.Point(286, 79);
			this.fld_z1.Name = "fld_z1";
			this.fld_z1.Size = new System.Drawing.Size(80, 20);
			this.fld_z1.TabIndex = 355;
			this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
			// 
			// fld_y1
			// 
			this.fld_y1.Location = new System.Drawing.Point(204, 79);
			this.fld_y1.Name = "fld_y1";
			this.fld_y1.Size = new System.Drawing.Size(80, 20);
			this.fld_y1.TabIndex = 354;
			this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
			// 
			// fld_x1
			// 
			this.fld_x1.Location = new System.Drawing.Point(122, 79);
			this.fld_x1.Name = "fld_x1";
			this.fld_x1.Size = new System.Drawing.Size(80, 20);
			this.fld_x1.TabIndex = 353;
			this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(299, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 352;
			this.label3.Text = "z";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(219, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 13);
			this.label4.TabIndex = 351;
			this.label4.Text = "y";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(138, 63);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(12, 13);
			this.label37.TabIndex = 350;
			this.label37.Text = "x";
			// 
			// txt_unit_x
			// 
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point(156, 63);
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.ReadOnly = true;
			this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_x.TabIndex = 349;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[m]";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 348;
			this.label2.Text = "Point 1 ..............";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 347;
			this.label1.Text = "use unit system :";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.DropDownWidth = 170;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
			this.cbo_UnitSystem.Location = new System.Drawing.Point(122, 15);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			this.cbo_UnitSystem.TabIndex = 346;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(93, 13);
			this.label6.TabIndex = 383;
			this.label6.Text = "Definition .............";
			// 
			// checkBox_strand0
			// 
			this.checkBox_strand0.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox_strand0.BackColor = System.Drawing.Color.Salmon;
			this.checkBox_strand0.Enabled = false;
			this.checkBox_strand0.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.checkBox_strand0.FlatAppearance.BorderSize = 0;
			this.checkBox_strand0.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
			this.checkBox_strand0.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.checkBox_strand0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox_strand0.Location = new System.Drawing.Point(350, 47);
			this.checkBox_strand0.Name = "checkBox_strand0";
			this.checkBox_strand0.Size = new System.Drawing.Size(6, 23);
			this.checkBox_strand0.TabIndex = 385;
			this.checkBox_strand0.UseVisualStyleBackColor = false;
			// 
			// btn_createStrand
			// 
			this.btn_createStrand.Location = new System.Drawing.Point(107, 46);
			this.btn_createStrand.Name = "btn_createStrand";
			this.btn_createStrand.Size = new System.Drawing.Size(244, 25);
			this.btn_createStrand.TabIndex = 384;
			this.btn_createStrand.Text = "Create Strand...";
			this.btn_createStrand.UseVisualStyleBackColor = true;
			this.btn_createStrand.Click += new System.EventHandler(this.btn_createStrand_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(95, 13);
			this.label8.TabIndex = 387;
			this.label8.Text = "Number of Strands";
			// 
			// fld_n1
			// 
			this.fld_n1.Location = new System.Drawing.Point(107, 20);
			this.fld_n1.Name = "fld_n1";
			this.fld_n1.Size = new System.Drawing.Size(30, 20);
			this.fld_n1.TabIndex = 386;
			this.fld_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.fld_n1.Leave += new System.EventHandler(this.fld_n1_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.checkBox_MatDat);
			this.groupBox1.Controls.Add(this.fld_n1);
			this.groupBox1.Controls.Add(this.btn_MaterialData);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.checkBox_strand0);
			this.groupBox1.Controls.Add(this.btn_createStrand);
			this.groupBox1.Location = new System.Drawing.Point(15, 196);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(369, 118);
			this.groupBox1.TabIndex = 388;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Strand";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 84);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(93, 13);
			this.label9.TabIndex = 391;
			this.label9.Text = "Properties ............";
			// 
			// checkBox_MatDat
			// 
			this.checkBox_MatDat.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox_MatDat.BackColor = System.Drawing.Color.Salmon;
			this.checkBox_MatDat.Enabled = false;
			this.checkBox_MatDat.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.checkBox_MatDat.FlatAppearance.BorderSize = 0;
			this.checkBox_MatDat.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
			this.checkBox_MatDat.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.checkBox_MatDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox_MatDat.Location = new System.Drawing.Point(350, 79);
			this.checkBox_MatDat.Name = "checkBox_MatDat";
			this.checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
			this.checkBox_MatDat.TabIndex = 390;
			this.checkBox_MatDat.UseVisualStyleBackColor = false;
			// 
			// btn_MaterialData
			// 
			this.btn_MaterialData.Location = new System.Drawing.Point(107, 78);
			this.btn_MaterialData.Name = "btn_MaterialData";
			this.btn_MaterialData.Size = new System.Drawing.Size(244, 25);
			this.btn_MaterialData.TabIndex = 389;
			this.btn_MaterialData.Text = "Material Daten...";
			this.btn_MaterialData.UseVisualStyleBackColor = true;
			this.btn_MaterialData.Click += new System.EventHandler(this.btn_MaterialData_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(122, 328);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(244, 18);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 389;
			// 
			// CreateLitzenZopf
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 393);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txt_diam);
			this.Controls.Add(this.fld_diam);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.txt_SL);
			this.Controls.Add(this.fld_SL);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.fld_z2);
			this.Controls.Add(this.fld_y2);
			this.Controls.Add(this.fld_x2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txt_unit_z);
			this.Controls.Add(this.txt_unit_y);
			this.Controls.Add(this.fld_z1);
			this.Controls.Add(this.fld_y1);
			this.Controls.Add(this.fld_x1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.txt_unit_x);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo_UnitSystem);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CreateLitzenZopf";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Litzen Zopf";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.LitzenZopf_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



		public CreateLitzenZopf(Mode mode) {
			InitializeComponent();
			theMode = mode;
		}


		/// <summary>
		/// Setting SelectedIndex raises SelectedIndexChanged, which itself calls setupAllUnits and
		/// setupAllText. In TRANSFER_MODE the axis comes from the caller, so the point fields are
		/// disabled.
		/// </summary>
		private void LitzenZopf_Load(object sender, System.EventArgs e) {
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			setupAllVariables();
			setupAllUnits();
			setupAllText();
			if (theMode == Mode.TRANSFER_MODE) {
				fld_x1.Enabled = false;
				fld_y1.Enabled = false;
				fld_z1.Enabled = false;
				fld_x2.Enabled = false;
				fld_y2.Enabled = false;
				fld_z2.Enabled = false;
			}
		}

		/// <summary>
		/// Material values start at fixed defaults, and the braid diameter starts at 0 whatever the
		/// caller passed. All other working values are copied from the CDL_ fields.
		/// </summary>
		private void setupAllVariables() {
			ro = 7.8;
			Emodul = 2.12;
			G = 0.8;
			zDiam = 0;
			SL = CDL_SL;
			n1 = CDL_n1;
			e1 = CDL_e1;
			wd1 = CDL_d1;
			pt1 = CDL_p1;
			pt2 = CDL_p2;
		}

		/// <summary>
		/// Indexes 1 and 2 both show centimetres. Any other index leaves the unit labels as they
		/// were.
		/// </summary>
		private void setupAllUnits() {
			switch (dlgUnitSystem) {
				case 0:
					txt_unit_x.Text = "[m]";
					txt_unit_y.Text = "[m]";
					txt_unit_z.Text = "[m]";
					txt_SL.Text = "[m]";
					txt_diam.Text = "[m]";
					break;
				case 1:
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_SL.Text = "[cm]";
					txt_diam.Text = "[cm]";
					break;
				case 2:
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_SL.Text = "[cm]";
					txt_diam.Text = "[cm]";
					break;
			}//switch
		}

		private void setupAllText() {
			// The factor runs from the calculation system to the display system, the reverse of
			// the parse direction. Casting to float shortens the printed digits; with a factor of
			// 100, a stored 0.25 would show as 25.
			double sysFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_x1.Text = ((float)(pt1.x * sysFactor)).ToString();
			fld_y1.Text = ((float)(pt1.y * sysFactor)).ToString();
			fld_z1.Text = ((float)(pt1.z * sysFactor)).ToString();
			fld_x2.Text = ((float)(pt2.x * sysFactor)).ToString();
			fld_y2.Text = ((float)(pt2.y * sysFactor)).ToString();
			fld_z2.Text = ((float)(pt2.z * sysFactor)).ToString();
			fld_n1.Text = n1.ToString();
			fld_diam.Text = ((float)(zDiam * sysFactor)).ToString();
			fld_SL.Text = ((float)(SL * sysFactor)).ToString();
		}


		/// <summary>
		/// The fields are redrawn from the stored values, so numbers are converted rather than
		/// reinterpreted. Text typed but not yet committed by a Leave handler is overwritten.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e) {
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllUnits();
			setupAllText();
		}


		/// <summary>
		/// Opens the strand dialog in TRANSFER_MODE, seeded with the current _L0 values and the
		/// axis points. Its CDL_ fields are read back however the dialog was closed, and the strand
		/// indicator is then ticked.
		/// </summary>
		private void btn_createStrand_Click(object sender, System.EventArgs e) {
			CreateDrahtLitze mydlg = new CreateDrahtLitze(Mode.TRANSFER_MODE);
			mydlg.CDL_SL = SL_L0;
			mydlg.CDL_SR = SR_L0;
			mydlg.CDL_n0 = n0_L0;
			mydlg.CDL_n1 = n1_L0;
			mydlg.CDL_n2 = n2_L0;
			mydlg.CDL_n3 = n3_L0;
			mydlg.CDL_d0 = d0_L0;
			mydlg.CDL_d1 = d1_L0;
			mydlg.CDL_d2 = d2_L0;
			mydlg.CDL_d3 = d3_L0;
			mydlg.CDL_e0 = e0_L0;
			mydlg.CDL_e1 = e1_L0;
			mydlg.CDL_e2 = e2_L0;
			mydlg.CDL_e3 = e3_L0;
			mydlg.CDL_p1 = pt1;
			mydlg.CDL_p2 = pt2;
			mydlg.ShowDialog();
			SL_L0 = mydlg.CDL_SL;
			SR_L0 = mydlg.CDL_SR;
			n0_L0 = mydlg.CDL_n0;
			n1_L0 = mydlg.CDL_n1;
			n2_L0 = mydlg.CDL_n2;
			n3_L0 = mydlg.CDL_n3;
			d0_L0 = mydlg.CDL_d0;
			d1_L0 = mydlg.CDL_d1;
			d2_L0 = mydlg.CDL_d2;
			d3_L0 = mydlg.CDL_d3;
			e0_L0 = mydlg.CDL_e0;
			e1_L0 = mydlg.CDL_e1;
			e2_L0 = mydlg.CDL_e2;
			e3_L0 = mydlg.CDL_e3;

			checkBox_strand0.Checked = true;

		}

		/// <summary>
		/// The material indicator is ticked only when density, both moduli and C1 are all positive.
		/// Otherwise it is cleared, so a later edit can untick it.
		/// </summary>
		private void btn_MaterialData_Click(object sender, System.EventArgs e) {
			EditFilamentProperties myeditFilament = new EditFilamentProperties(ref ro, ref Emodul, ref G, ref iActC1, ref iActC2, ref iActModeIdx, ref iActMethodIdx, ref matIndex, ref colorIdx);

			myeditFilament.ShowDialog();
			ro = myeditFilament.density;
			Emodul = myeditFilament.Emodul;
			G = myeditFilament.Gmodul;
			iActC1 = myeditFilament.iActConst_C1;
			iActC2 = myeditFilament.iActConst_C2;
			iActModeIdx = myeditFilament.iActMode;
			iActMethodIdx = myeditFilament.iActMethod;
			matIndex = myeditFilament.matIndex;
			colorIdx = myeditFilament.colorIdx;

			if (ro > 0 && Emodul > 0 && G > 0 && iActC1 > 0) {
				checkBox_MatDat.Checked = true;
			} else {
				checkBox_MatDat.Checked = false;
			}
		}

		/// <summary>
		/// Each Leave handler parses display units and converts them with the arguments reversed.
		/// Text that does not parse leaves the stored value unchanged.
		/// </summary>
		private void fld_x1_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_x1.Text, out d))
				pt1.x = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_y1_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_y1.Text, out d))
				pt1.y = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_z1_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_z1.Text, out d))
				pt1.z = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_x2_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_x2.Text, out d))
				pt2.x = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_y2_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_y2.Text, out d))
				pt2.y = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_z2_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_z2.Text, out d))
				pt2.z = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		/// <summary>
		/// Does nothing; the strand count is read from its field only in btnOK.
		/// </summary>
		private void fld_n1_Leave(object sender, System.EventArgs e) {
		}

		private void fld_SL_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_SL.Text, out d))
				SL = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_diam_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_diam.Text, out d))
				zDiam = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}


		/// <summary>
		/// Closes without writing any CDL_ field, so the caller keeps its own values.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
			// Values are zeroed first, so a field that fails to parse yields 0 rather than the
			// earlier edited value.
			pt1.x = 0; pt1.y = 0; pt1.z = 0; pt1.inUse = true;
			pt2.x = 0; pt2.y = 0; pt2.z = 0; pt2.inUse = true;
			SL = 0; wd1 = 0;
			double d;
			double C1, C2, Zopfdiameter = 0;
			int n, eLevel;

			n = 0; eLevel = 0;

			if (double.TryParse(fld_x1.Text, out d))
				pt1.x = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_y1.Text, out d))
				pt1.y = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_z1.Text, out d))
				pt1.z = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_x2.Text, out d))
				pt2.x = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_y2.Text, out d))
				pt2.y = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_z2.Text, out d))
				pt2.z = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if (double.TryParse(fld_SL.Text, out d))
				SL = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

			// When the text does not parse, n becomes 0.
			int.TryParse(fld_n1.Text, out n);

			if (double.TryParse(fld_diam.Text, out d))
				Zopfdiameter = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

			{
				// The constants come from the material dialog, and the wire diameter is taken from
				// the strand's d1_L0.
				C1 = iActC1; C2 = iActC2;

				wd1 = d1_L0;
			}

			// In TRANSFER_MODE the results go back only through the CDL_ fields, and eLevel is
			// always 0 here.
			if (theMode == Mode.TRANSFER_MODE) {
				CDL_SL = SL;
				CDL_n1 = n;
				CDL_d1 = wd1;
				CDL_e1 = eLevel;
			} else if (theMode == Mode.CREATE_MODE) {
				// A lay length of 0, including text that failed to parse, moves focus to the field
				// and returns without closing, so the user can correct it.
				if (SL == 0) { fld_SL.Focus(); return; }
				Zopf.CreateZopf_Litze(pt1, pt2, SL, Zopfdiameter, n, 
					SL_L0, SR_L0, d0_L0, n0_L0, e0_L0,
					d1_L0, n1_L0, e1_L0, d2_L0, n2_L0, e2_L0,
					d3_L0, n3_L0, e3_L0, wd1, ro, Emodul, G, C1, C2, colorIdx,
					iActMethodIdx, iActModeIdx, matIndex);
				// After the braid is created, the first model object is transformed using
				// Model.lastMicrobeGroupNr_S1 with argument 2.
				Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr_S1, 2);
			}
			// Reached in TRANSFER_MODE, and in CREATE_MODE after creation; any other mode closes
			// without writing anything.
			Close();
		}

	}//class
}//namespace
