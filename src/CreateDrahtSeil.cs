/*
 * Lets the user set up a cable: an axis from two points, a lay length and direction, the number of
 * outer strands, the core and outer strand definitions, and the material. It then builds the cable
 * as wire bodies in the shared Model. Point and length fields are shown in the dialog's chosen
 * unit system but stored in Model.calcSystem units. The Leave handlers and OK convert entries back
 * through SystemFactor.SysFactor. The two strand buttons run the strand dialog in transfer mode
 * and keep its values in the L0/L1 fields. OK passes everything to the static CreateSeil, which
 * computes strand diameters with StrandDiameters, creates the wires, and groups the new bodies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar {
	/// <summary>
	/// Dialog that builds a cable (Seil): a core strand along the cable axis and a number of outer
	/// strands laid helically around it, as a strand is wires laid around a core wire. Both strand
	/// kinds are defined with the strand dialog (CreateDrahtLitze in transfer mode).
	/// </summary>
	public class CreateDrahtSeil : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.RadioButton radio_L;
		private System.Windows.Forms.RadioButton radio_R;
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
		private System.Windows.Forms.Button btn_createStrand0;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox checkBox_strand1;
		private System.Windows.Forms.Button btn_createStrand1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox fld_n1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_MatDat;
		private System.Windows.Forms.Button btn_MaterialData;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// Index of the unit system shown in the dialog: 0 shows [m], 1 and 2 show [cm]. It is
		/// passed to SysFactor in both directions.
		/// </summary>
		private int dlgUnitSystem;
		private string[] unitsystem = new string[3];

		/// <summary>
		/// Number of outer strands, read from fld_n1 only when OK is pressed.
		/// </summary>
		private int n1;
		/// <summary>
		/// Cable axis end points and lay length, held in calculation-system units; the text fields
		/// show them converted.
		/// </summary>
		private ext3D pt1;
		private ext3D pt2;
		private double SL;
		/// <summary>
		/// Lay direction of the cable: 1 selects the left radio button, any other value selects the
		/// right one.
		/// </summary>
		private int SR;
		private double ro;
		private double Emodul;
		private double G;
		/// <summary>
		/// Material and interaction values handed to EditFilamentProperties by ref and read back
		/// after it closes; CreateSeil applies them to every created body.
		/// </summary>
		private double iActC1 = 0;
		private double iActC2 = 0;
		private int iActModeIdx = 0;
		private int iActMethodIdx = 0;
		private int matIndex = 0;
		private int colorIdx = 0;

		// strand L0 = core strand, strand L1 = outer strand (values of the strand dialog)
		double SL_L0, d0_L0, d1_L0, d2_L0, d3_L0;
		/// <summary>
		/// Until the matching strand button has been used, these keep their field defaults of zero
		/// and are passed to CreateSeil as they are.
		/// </summary>
		double SL_L1, d0_L1, d1_L1, d2_L1, d3_L1;

		int SR_L0, n0_L0, n1_L0, n2_L0, n3_L0, e0_L0, e1_L0, e2_L0, e3_L0;
		int SR_L1, n0_L1, n1_L1, n2_L1, n3_L1, e0_L1, e1_L1, e2_L1, e3_L1;

		/// <summary>
		/// Disposes the designer container together with the form when disposing is true.
		/// </summary>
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
			this.label18 = new System.Windows.Forms.Label();
			this.radio_L = new System.Windows.Forms.RadioButton();
			this.radio_R = new System.Windows.Forms.RadioButton();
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
			this.btn_createStrand0 = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBox_strand1 = new System.Windows.Forms.CheckBox();
			this.btn_createStrand1 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.fld_n1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBox_MatDat = new System.Windows.Forms.CheckBox();
			this.btn_MaterialData = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(12, 161);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(78, 13);
			this.label18.TabIndex = 378;
			this.label18.Text = "Schlagrichtung";
			// 
			// radio_L
			// 
			this.radio_L.AutoSize = true;
			this.radio_L.Checked = true;
			this.radio_L.Location = new System.Drawing.Point(122, 159);
			this.radio_L.Name = "radio_L";
			this.radio_L.Size = new System.Drawing.Size(39, 17);
			this.radio_L.TabIndex = 379;
			this.radio_L.TabStop = true;
			this.radio_L.Text = "left";
			this.radio_L.UseVisualStyleBackColor = true;
			// 
			// radio_R
			// 
			this.radio_R.AutoSize = true;
			this.radio_R.Location = new System.Drawing.Point(204, 159);
			this.radio_R.Name = "radio_R";
			this.radio_R.Size = new System.Drawing.Size(45, 17);
			this.radio_R.TabIndex = 380;
			this.radio_R.Text = "right";
			this.radio_R.UseVisualStyleBackColor = true;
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
			this.label17.Text = "Seil Schlaglänge";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(12, 63);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 13);
			this.label16.TabIndex = 366;
			this.label16.Text = "Seil-Achse";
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
			this.btnCancel.Location = new System.Drawing.Point(122, 363);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(158, 25);
			this.btnCancel.TabIndex = 359;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(286, 363);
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
			this.label6.Text = "Core Strand .......";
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
			// btn_createStrand0
			// 
			this.btn_createStrand0.Location = new System.Drawing.Point(107, 46);
			this.btn_createStrand0.Name = "btn_createStrand0";
			this.btn_createStrand0.Size = new System.Drawing.Size(244, 25);
			this.btn_createStrand0.TabIndex = 384;
			this.btn_createStrand0.Text = "Create Core Strand...";
			this.btn_createStrand0.UseVisualStyleBackColor = true;
			this.btn_createStrand0.Click += new System.EventHandler(this.btn_createStrand0_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 84);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(93, 13);
			this.label10.TabIndex = 392;
			this.label10.Text = "Outer Strand ......";
			// 
			// checkBox_strand1
			// 
			this.checkBox_strand1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox_strand1.BackColor = System.Drawing.Color.Salmon;
			this.checkBox_strand1.Enabled = false;
			this.checkBox_strand1.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.checkBox_strand1.FlatAppearance.BorderSize = 0;
			this.checkBox_strand1.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
			this.checkBox_strand1.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.checkBox_strand1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox_strand1.Location = new System.Drawing.Point(350, 79);
			this.checkBox_strand1.Name = "checkBox_strand1";
			this.checkBox_strand1.Size = new System.Drawing.Size(6, 23);
			this.checkBox_strand1.TabIndex = 394;
			this.checkBox_strand1.UseVisualStyleBackColor = false;
			// 
			// btn_createStrand1
			// 
			this.btn_createStrand1.Location = new System.Drawing.Point(107, 78);
			this.btn_createStrand1.Name = "btn_createStrand1";
			this.btn_createStrand1.Size = new System.Drawing.Size(244, 25);
			this.btn_createStrand1.TabIndex = 393;
			this.btn_createStrand1.Text = "Create Outer Strand...";
			this.btn_createStrand1.UseVisualStyleBackColor = true;
			this.btn_createStrand1.Click += new System.EventHandler(this.btn_createStrand1_Click);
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
			this.groupBox1.Controls.Add(this.btn_createStrand0);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.checkBox_strand1);
			this.groupBox1.Controls.Add(this.btn_createStrand1);
			this.groupBox1.Location = new System.Drawing.Point(15, 196);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(369, 150);
			this.groupBox1.TabIndex = 388;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Strands";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 116);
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
			this.checkBox_MatDat.Location = new System.Drawing.Point(350, 111);
			this.checkBox_MatDat.Name = "checkBox_MatDat";
			this.checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
			this.checkBox_MatDat.TabIndex = 390;
			this.checkBox_MatDat.UseVisualStyleBackColor = false;
			// 
			// btn_MaterialData
			// 
			this.btn_MaterialData.Location = new System.Drawing.Point(107, 110);
			this.btn_MaterialData.Name = "btn_MaterialData";
			this.btn_MaterialData.Size = new System.Drawing.Size(244, 25);
			this.btn_MaterialData.TabIndex = 389;
			this.btn_MaterialData.Text = "Material Daten...";
			this.btn_MaterialData.UseVisualStyleBackColor = true;
			this.btn_MaterialData.Click += new System.EventHandler(this.btn_MaterialData_Click);
			// 
			// CreateDrahtSeil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 403);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.radio_L);
			this.Controls.Add(this.radio_R);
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
			this.Name = "CreateDrahtSeil";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Cable (Seil)";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.DrahtSeil_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



		/// <summary>
		/// The control set-up has to run before Load, which writes into these controls.
		/// </summary>
		public CreateDrahtSeil() {
			InitializeComponent();
		}


		/// <summary>
		/// The unit system must be set before setupAllVariables fills pt1 and pt2, because changing
		/// SelectedIndex here already calls setupAllText.
		/// </summary>
		private void DrahtSeil_Load(object sender, System.EventArgs e) {
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			// setupAllVariables sets only the material defaults and SR, so the axis points, SL and
			// n1 keep their initial values when setupAllText shows them.
			setupAllVariables();
			setupAllUnits();
			setupAllText();
		}

		/// <summary>
		/// Default material values; they stay in effect unless the material dialog changes them.
		/// </summary>
		private void setupAllVariables() {
			// These defaults satisfy the ro, Emodul and G part of the marker test in
			// btn_MaterialData_Click, but iActC1 starts at 0, so the marker stays unchecked until
			// C1 is set.
			ro = 7.8;
			Emodul = 2.12;
			G = 0.8;
			SR = 1;
		}

		/// <summary>
		/// Only relabels the unit captions; the numbers are rewritten by setupAllText. Indexes 1
		/// and 2 both use centimetres, and an index outside 0..2 leaves the captions as they were.
		/// </summary>
		private void setupAllUnits() {
			switch (dlgUnitSystem) {
				case 0:
					txt_unit_x.Text = "[m]";
					txt_unit_y.Text = "[m]";
					txt_unit_z.Text = "[m]";
					txt_SL.Text = "[m]";
					break;
				case 1:
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_SL.Text = "[cm]";
					break;
				case 2:
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_SL.Text = "[cm]";
					break;
			}//switch
		}

		/// <summary>
		/// Refreshes every input control from the stored fields, so it is the single place where
		/// stored values become text.
		/// </summary>
		private void setupAllText() {
			// The factor converts stored calculation-system values into the dialog's unit system;
			// the Leave handlers and OK use the reverse argument order to convert back.
			double sysFactor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			// The float cast shortens the shown text to single precision. The stored double keeps
			// full precision until the field is left or OK re-reads it.
			fld_x1.Text = ((float)(pt1.x * sysFactor)).ToString();
			fld_y1.Text = ((float)(pt1.y * sysFactor)).ToString();
			fld_z1.Text = ((float)(pt1.z * sysFactor)).ToString();
			fld_x2.Text = ((float)(pt2.x * sysFactor)).ToString();
			fld_y2.Text = ((float)(pt2.y * sysFactor)).ToString();
			fld_z2.Text = ((float)(pt2.z * sysFactor)).ToString();
			fld_n1.Text = n1.ToString();
			fld_SL.Text = ((float)(SL * sysFactor)).ToString();
			// Both radio buttons are set explicitly, so the shown direction always matches SR,
			// whatever was clicked before.
			if (SR == 1) {
				radio_L.Checked = true;
				radio_R.Checked = false;
			} else {
				radio_L.Checked = false;
				radio_R.Checked = true;
			}
		}


		/// <summary>
		/// Switching the unit system rewrites every field from the stored values, so an edit not
		/// yet committed by leaving its field is overwritten.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The new index must be stored before the two refresh calls, because both read
			// dlgUnitSystem.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllUnits();
			setupAllText();
		}


		/// <summary>
		/// The strand dialog runs in transfer mode, so it returns its values through its CDL_
		/// fields instead of building anything (as in CreateLitzenZopf).
		/// </summary>
		private void btn_createStrand0_Click(object sender, System.EventArgs e) {
			// The current L0 values are copied in first, so reopening the dialog starts from the
			// previous core strand definition instead of from zero.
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
			// The cable axis points go along with the strand values, in calculation-system units.
			mydlg.CDL_p1 = pt1;
			mydlg.CDL_p2 = pt2;
			mydlg.ShowDialog();
			// The values are read back however the strand dialog was closed, and the marker below
			// is then checked in every case.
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
		/// Same exchange as for the core strand, but for the outer strand set L1, whose values
		/// CreateSeil uses for every one of the n1 outer strands.
		/// </summary>
		private void btn_createStrand1_Click(object sender, System.EventArgs e) {
			CreateDrahtLitze mydlg = new CreateDrahtLitze(Mode.TRANSFER_MODE);
			mydlg.CDL_SL = SL_L1;
			mydlg.CDL_SR = SR_L1;
			mydlg.CDL_n0 = n0_L1;
			mydlg.CDL_n1 = n1_L1;
			mydlg.CDL_n2 = n2_L1;
			mydlg.CDL_n3 = n3_L1;
			mydlg.CDL_d0 = d0_L1;
			mydlg.CDL_d1 = d1_L1;
			mydlg.CDL_d2 = d2_L1;
			mydlg.CDL_d3 = d3_L1;
			mydlg.CDL_e0 = e0_L1;
			mydlg.CDL_e1 = e1_L1;
			mydlg.CDL_e2 = e2_L1;
			mydlg.CDL_e3 = e3_L1;
			mydlg.CDL_p1 = pt1;
			mydlg.CDL_p2 = pt2;
			mydlg.ShowDialog();
			SL_L1 = mydlg.CDL_SL;
			SR_L1 = mydlg.CDL_SR;
			n0_L1 = mydlg.CDL_n0;
			n1_L1 = mydlg.CDL_n1;
			n2_L1 = mydlg.CDL_n2;
			n3_L1 = mydlg.CDL_n3;
			d0_L1 = mydlg.CDL_d0;
			d1_L1 = mydlg.CDL_d1;
			d2_L1 = mydlg.CDL_d2;
			d3_L1 = mydlg.CDL_d3;
			e0_L1 = mydlg.CDL_e0;
			e1_L1 = mydlg.CDL_e1;
			e2_L1 = mydlg.CDL_e2;
			e3_L1 = mydlg.CDL_e3;

			checkBox_strand1.Checked = true;
		}

		/// <summary>
		/// The values are also passed by ref, but the form always takes them again from the
		/// dialog's properties after it closes.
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

			// The marker is only checked when density, both moduli and C1 are all positive.
			if (ro > 0 && Emodul > 0 && G > 0 && iActC1 > 0) {
				checkBox_MatDat.Checked = true;
			} else {
				checkBox_MatDat.Checked = false;
			}
		}

		/// <summary>
		/// Entries are converted from the dialog's unit system into the calculation system before
		/// being stored; text that does not parse leaves the stored value unchanged.
		/// </summary>
		private void fld_x1_Leave(object sender, System.EventArgs e) {
			// Example: with the dialog in cm and the calculation system in m, an entry of 250 is
			// stored as 250 times the cm-to-m factor. Unparsable text keeps the old pt1.x.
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
		/// Stores the cable lay length. OK checks the value it re-reads for zero before building
		/// anything.
		/// </summary>
		private void fld_SL_Leave(object sender, System.EventArgs e) {
			double d;
			if (double.TryParse(fld_SL.Text, out d))
				SL = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}


		/// <summary>
		/// Closes without building; everything entered in the dialog is discarded with the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
			// OK re-reads every field from its text instead of trusting the Leave handlers; values
			// that fail to parse fall back to zero here, not to the previous entry.
			pt1.x = 0; pt1.y = 0; pt1.z = 0; pt1.inUse = true;
			pt2.x = 0; pt2.y = 0; pt2.z = 0; pt2.inUse = true;
			SL = 0;
			double d;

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

			// int.TryParse also writes 0 on failure, so an empty or non-numeric strand count gives
			// no outer strands.
			n1 = 0;
			int.TryParse(fld_n1.Text, out n1);

			// SR is 1 for a left lay and -1 for a right lay.
			if (radio_L.Checked) SR = 1;
			else SR = -1;

			// A zero lay length (empty, unparsable or 0) keeps the dialog open with the lay length
			// field focused, and nothing is created.
			if (SL == 0) { fld_SL.Focus(); return; }
			// The dialog closes only after CreateSeil has returned.
			CreateSeil(pt1, pt2, SL, SR, n1,
				SL_L0, SR_L0, d0_L0, n0_L0, e0_L0, d1_L0, n1_L0, e1_L0, d2_L0, n2_L0, e2_L0,
				SL_L1, SR_L1, d0_L1, n0_L1, e0_L1, d1_L1, n1_L1, e1_L1, d2_L1, n2_L1, e2_L1,
				ro, Emodul, G, iActC1, iActC2, colorIdx, iActMethodIdx, iActModeIdx, matIndex);
			Close();
		}


		/// <summary>
		/// Helix diameters of the two wire layers of a strand and its outer diameter, by the rules
		/// of CreateDrahtLitze: layer 1 touches the core wire (d0 + d1); layer 2 sits in the gaps of
		/// layer 1 when both have as many wires, else directly outside it. Without a core wire
		/// (n0 = 0) the core term is d1, as in Zopf.CreateZopf_Litze.
		/// </summary>
		private static void StrandDiameters(int n0, double d0, int n1, double d1, int n2, double d2,
			out double H1, out double H2, out double D) {
			// Example: n0=1, d0=2, d1=1, n1=6, n2=6, d2=1 gives H1=3, H2=sqrt(8)+sqrt(3)≈4.56 and
			// D≈5.56. With n2=12 instead, H2=3+1+1=5 and D=6.
			if (n0 == 0) d0 = d1;
			H1 = d0 + d1;
			if (n2 == n1)
				H2 = Math.Sqrt((d0 * d0) + (2 * d0 * d1)) + Math.Sqrt((d2 * d2) + (2 * d1 * d2));
			else
				H2 = H1 + d1 + d2;

			// D falls back to the outermost layer that has wires. With no layers it is the core
			// wire diameter, or d1 when n0 is 0 because of the substitution above.
			if (n2 > 0) D = H2 + d2;
			else if (n1 > 0) D = H1 + d1;
			else D = d0;
		}


		/// <summary>
		/// Builds the cable between p1 and p2: the core strand L0 along the axis (core wire, then
		/// its layers as helices with lay length SL_L0), and nStrands outer strands L1 whose centres
		/// follow a helix of lay length SL around it, touching the core strand. An outer strand's
		/// core wire follows that helix; its layer wires follow a double helix (strand helix plus
		/// wire helix, lay length SL_L1). Element counts are per lay length of the strand, as in
		/// the strand dialog. As in the helix functions, the axis runs along +z from p1 (the double
		/// helix starts at the origin). All new bodies form one S1 group, which gets colour,
		/// interaction and material; the NBT links of the group become CTR120 links.
		/// </summary>
		public static void CreateSeil(ext3D p1, ext3D p2, double SL, int SR, int nStrands,
			double SL_L0, int SR_L0, double d0_L0, int n0_L0, int e0_L0,
			double d1_L0, int n1_L0, int e1_L0, double d2_L0, int n2_L0, int e2_L0,
			double SL_L1, int SR_L1, double d0_L1, int n0_L1, int e0_L1,
			double d1_L1, int n1_L1, int e1_L1, double d2_L1, int n2_L1, int e2_L1,
			double ro, double Emodul, double G, double C1, double C2,
			int colorIdx, int iActMethodIdx, int iActModeIdx, int matIndex) {
			int i, k, s;
			// Snapshot of the last body number before any creation. Together with nach it marks
			// the range vor+1..nach that this call adds.
			int vor = Model.lastMicrobe;
			double L, phiS, phiW, H_S;
			double H1_L0, H2_L0, D_L0, H1_L1, H2_L1, D_L1;

			StrandDiameters(n0_L0, d0_L0, n1_L0, d1_L0, n2_L0, d2_L0, out H1_L0, out H2_L0, out D_L0);
			StrandDiameters(n0_L1, d0_L1, n1_L1, d1_L1, n2_L1, d2_L1, out H1_L1, out H2_L1, out D_L1);

			// --- core strand ---
			L = Model.calc3D.Distance_Point_Point(p1, p2);
			if (n0_L0 > 0)
				Draht.CreateDrahtLine(p1, p2, (int)(L / SL_L0 * e0_L0), d0_L0, ro, Emodul, G, C1, C2);
			for (k = 1; k <= n1_L0; k++) {
				// Layer 1 wires start at angle 0 and are evenly spaced; n1_L0=6 gives 0°, 60°, ...
				// 300°.
				phiW = (k - 1) * 2.0 * Math.PI / n1_L0;
				CreateDrahtHelix.CreateWireHelix(p1, p2, SL_L0, SR_L0, H1_L0, e1_L0, d1_L0, phiW, ro, Emodul, G, C1, C2);
			}
			for (k = 1; k <= n2_L0; k++) {
				// The half-step offset puts layer 2 between layer 1 wires; n2_L0=6 gives 30°, 90°,
				// ... 330°. This matches the touching-gap diameter H2 when n2 equals n1.
				phiW = (k - 0.5) * 2.0 * Math.PI / n2_L0;
				CreateDrahtHelix.CreateWireHelix(p1, p2, SL_L0, SR_L0, H2_L0, e2_L0, d2_L0, phiW, ro, Emodul, G, C1, C2);
			}

			// --- outer strands ---
			// The strand centres touch the core strand. The strand's core wire keeps the element
			// length of the strand dialog: e0_L1 elements per SL_L1, so e0_L1*SL/SL_L1 per cable lay.
			H_S = D_L0 + D_L1;
			for (s = 1; s <= nStrands; s++) {
				// Outer strands are spread evenly over the circle from angle 0. With nStrands of 0
				// the loop body never runs.
				phiS = (s - 1) * 2.0 * Math.PI / nStrands;
				if (n0_L1 > 0)
					CreateDrahtHelix.CreateWireHelix(p1, p2, SL, SR, H_S, (int)(e0_L1 * SL / SL_L1), d0_L1, phiS, ro, Emodul, G, C1, C2);
				for (k = 1; k <= n1_L1; k++) {
					phiW = (k - 1) * 2.0 * Math.PI / n1_L1;
					// Each layer wire gets both angles: phiS places its strand on the cable helix,
					// and phiW places the wire within the strand, with the same spacing as the
					// core strand's layer 1.
					CreateDrahtHelix.CreateWireDoubleHelix(p1, p2, SL, SR, H_S, e1_L1, phiS,
						SL_L1, SR_L1, H1_L1, e1_L1, phiW, d1_L1, ro, Emodul, G, C1, C2);
				}
				for (k = 1; k <= n2_L1; k++) {
					// Half-step angles, as for the core strand's layer 2.
					phiW = (k - 0.5) * 2.0 * Math.PI / n2_L1;
					CreateDrahtHelix.CreateWireDoubleHelix(p1, p2, SL, SR, H_S, e2_L1, phiS,
						SL_L1, SR_L1, H2_L1, e2_L1, phiW, d2_L1, ro, Emodul, G, C1, C2);
				}
			}

			// One S1 group, colour, interaction and material for everything this call created.
			int nach = Model.lastMicrobe;
			// Every cable gets a fresh group number, so bodies from earlier cables keep their own
			// groups.
			Model.lastMicrobeGroupNr_S1++;
			for (i = vor + 1; i <= nach; i++) {
				Model.objM[i].objGroupNr_S1 = Model.lastMicrobeGroupNr_S1;

				Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
				Model.objM[i].iActMethod = iActMethodIdx;
				// The interaction mode index from the material dialog is cast directly to the
				// interactionMode enum.
				Model.objM[i].iActMode = (interactionMode) iActModeIdx;
				Model.objM[i].matRefNr = matIndex;
			}
			// Called after the loop, so every new body already carries the group number that this
			// conversion is given.
			Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr_S1, 2);
			// Redraws all views so the new cable shows up once creation is complete.
			Model.UpdateAllViews();
		}

	}//class
}//namespace
