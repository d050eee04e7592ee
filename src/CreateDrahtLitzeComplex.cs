/*
 * A modal Windows Forms dialog that collects the geometry of a multi-level wire strand and, in
 * create mode, builds it in the shared Model as one straight center wire plus up to six levels of
 * helical wires. Lengths are held in the model's calculation unit system. SystemFactor.SysFactor
 * converts them to the chosen display unit when setupAllText fills the text boxes, and back again
 * when a field is left or OK is pressed. On Load the dialog takes the user's preferred unit, sets
 * default material constants and fills the fields, and changing the unit combo re-runs the unit
 * labels and the text fill. btnOK re-reads every field and creates the wires. It then tags each
 * newly appended Model.objM entry with a level name, one shared new group number, and the color,
 * interaction and material settings returned by the filament properties dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// The form is created with a Mode; Load and btnOK branch on it. Until OK is pressed, the
	/// backing fields below hold the state between the text boxes and the creation code.
	/// </summary>
	public class CreateDrahtLitzeComplex : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container released in Dispose; it stays null unless designer components are
		/// added to it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBox_MatDat;
		private System.Windows.Forms.Button btn_Material;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.RadioButton radio_R;
		private System.Windows.Forms.RadioButton radio_L;
		private System.Windows.Forms.TextBox fld_e3;
		private System.Windows.Forms.TextBox fld_e2;
		private System.Windows.Forms.TextBox fld_e1;
		private System.Windows.Forms.TextBox fld_e0;
		private System.Windows.Forms.TextBox txt_unit_d;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox fld_d3;
		private System.Windows.Forms.TextBox fld_d2;
		private System.Windows.Forms.TextBox fld_d1;
		private System.Windows.Forms.TextBox fld_d0;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox fld_n3;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox fld_n0;
		private System.Windows.Forms.TextBox txt_SL;
		private System.Windows.Forms.TextBox fld_SL;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox fld_n2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox fld_n1;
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
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox fld_Diam3;
		private System.Windows.Forms.TextBox fld_Diam2;
		private System.Windows.Forms.TextBox fld_Diam1;
		private System.Windows.Forms.TextBox fld_Diam0;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox fld_a3;
		private System.Windows.Forms.TextBox fld_a2;
		private System.Windows.Forms.TextBox fld_a1;
		private System.Windows.Forms.TextBox fld_a0;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox fld_a5;
		private System.Windows.Forms.TextBox fld_a4;
		private System.Windows.Forms.TextBox fld_Diam5;
		private System.Windows.Forms.TextBox fld_Diam4;
		private System.Windows.Forms.TextBox fld_e5;
		private System.Windows.Forms.TextBox fld_e4;
		private System.Windows.Forms.TextBox fld_d5;
		private System.Windows.Forms.TextBox fld_d4;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox fld_n5;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox fld_n4;
		private System.Windows.Forms.TextBox fld_a6;
		private System.Windows.Forms.TextBox fld_Diam6;
		private System.Windows.Forms.TextBox fld_e6;
		private System.Windows.Forms.TextBox fld_d6;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox fld_n6;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Index of the selected entry in cbo_UnitSystem (0, 1 or 2). It is the "from" system when
		/// parsing input and the "to" system when filling text boxes.
		/// </summary>
		private int dlgUnitSystem;

		/// <summary>
		/// The two end points of the helix axis, in calculation units. btnOK sets inUse on both
		/// before passing them to the create calls.
		/// </summary>
		ext3D		pt1, pt2;
		/// <summary>
		/// SL is the lay length in calculation units. ro, Emodul and G are material constants:
		/// defaulted in setupAllVariables and replaced by the filament properties dialog.
		/// </summary>
		double		SL, ro, Emodul, G;
		/// <summary>
		/// Per-level wire diameters read from the fld_d boxes; wd0 belongs to the center wire.
		/// </summary>
		double		wd0, wd1, wd2, wd3, wd4, wd5, wd6;
		/// <summary>
		/// Per-level values read from the fld_Diam boxes, labelled outer level diameter and passed
		/// as the helix diameter to CreateWireHelix. Level 0 has none because its box is disabled.
		/// </summary>
		double      d1,d2,d3,d4,d5,d6;
		/// <summary>
		/// Start angle of the first wire of each level. btnOK keeps it in degrees and converts it
		/// to radians when computing phi.
		/// </summary>
		double      a1,a2,a3,a4,a5,a6;
		/// <summary>
		/// Interaction constants from the filament dialog, passed to every create call as p1 and
		/// p2. They are 0 if that dialog was never opened.
		/// </summary>
		double      iActC1, iActC2;
		int			SR;                 // Schlagrichtung 1=left, -1=right
		/// <summary>
		/// Interaction mode and method indices from the filament dialog. btnOK writes them onto
		/// every created object.
		/// </summary>
		int         iActModeIdx, iActMethodIdx;
		int         matIndex;
		int         colorIdx;
		Mode		theMode;
		
		public double CDL_SL, CDL_d0, CDL_d1, CDL_d2, CDL_d3;
		public int    CDL_SR, CDL_n0, CDL_n1, CDL_n2, CDL_n3, CDL_e0, CDL_e1, CDL_e2, CDL_e3;
        public ext3D  CDL_p1, CDL_p2;


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBox_MatDat = new System.Windows.Forms.CheckBox();
			this.btn_Material = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.radio_R = new System.Windows.Forms.RadioButton();
			this.radio_L = new System.Windows.Forms.RadioButton();
			this.fld_e3 = new System.Windows.Forms.TextBox();
			this.fld_e2 = new System.Windows.Forms.TextBox();
			this.fld_e1 = new System.Windows.Forms.TextBox();
			this.fld_e0 = new System.Windows.Forms.TextBox();
			this.txt_unit_d = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.fld_d3 = new System.Windows.Forms.TextBox();
			this.fld_d2 = new System.Windows.Forms.TextBox();
			this.fld_d1 = new System.Windows.Forms.TextBox();
			this.fld_d0 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.fld_n3 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.fld_n0 = new System.Windows.Forms.TextBox();
			this.txt_SL = new System.Windows.Forms.TextBox();
			this.fld_SL = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.fld_n2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_n1 = new System.Windows.Forms.TextBox();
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
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.fld_Diam3 = new System.Windows.Forms.TextBox();
			this.fld_Diam2 = new System.Windows.Forms.TextBox();
			this.fld_Diam1 = new System.Windows.Forms.TextBox();
			this.fld_Diam0 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.fld_a3 = new System.Windows.Forms.TextBox();
			this.fld_a2 = new System.Windows.Forms.TextBox();
			this.fld_a1 = new System.Windows.Forms.TextBox();
			this.fld_a0 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.fld_a5 = new System.Windows.Forms.TextBox();
			this.fld_a4 = new System.Windows.Forms.TextBox();
			this.fld_Diam5 = new System.Windows.Forms.TextBox();
			this.fld_Diam4 = new System.Windows.Forms.TextBox();
			this.fld_e5 = new System.Windows.Forms.TextBox();
			this.fld_e4 = new System.Windows.Forms.TextBox();
			this.fld_d5 = new System.Windows.Forms.TextBox();
			this.fld_d4 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.fld_n5 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.fld_n4 = new System.Windows.Forms.TextBox();
			this.fld_a6 = new System.Windows.Forms.TextBox();
			this.fld_Diam6 = new System.Windows.Forms.TextBox();
			this.fld_e6 = new System.Windows.Forms.TextBox();
			this.fld_d6 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.fld_n6 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.SuspendLayout();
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
			this.checkBox_MatDat.Location = new System.Drawing.Point(349, 425);
			this.checkBox_MatDat.Name = "checkBox_MatDat";
			this.checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
			this.checkBox_MatDat.TabIndex = 342;
			this.checkBox_MatDat.UseVisualStyleBackColor = false;
			// 
			// btn_Material
			// 
			this.btn_Material.Location = new System.Drawing.Point(106, 424);
			this.btn_Material.Name = "btn_Material";
			this.btn_Material.Size = new System.Drawing.Size(244, 25);
			this.btn_Material.TabIndex = 341;
			this.btn_Material.Text = "Filament Properties...";
			this.btn_Material.UseVisualStyleBackColor = true;
			this.btn_Material.Click += new System.EventHandler(this.btn_MaterialData_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(9, 158);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(78, 13);
			this.label18.TabIndex = 340;
			this.label18.Text = "Schlagrichtung";
			// 
			// radio_R
			// 
			this.radio_R.AutoSize = true;
			this.radio_R.Location = new System.Drawing.Point(152, 156);
			this.radio_R.Name = "radio_R";
			this.radio_R.Size = new System.Drawing.Size(50, 17);
			this.radio_R.TabIndex = 339;
			this.radio_R.TabStop = true;
			this.radio_R.Text = "Right";
			this.radio_R.UseVisualStyleBackColor = true;
			// 
			// radio_L
			// 
			this.radio_L.AutoSize = true;
			this.radio_L.Location = new System.Drawing.Point(106, 156);
			this.radio_L.Name = "radio_L";
			this.radio_L.Size = new System.Drawing.Size(43, 17);
			this.radio_L.TabIndex = 338;
			this.radio_L.TabStop = true;
			this.radio_L.Text = "Left";
			this.radio_L.UseVisualStyleBackColor = true;
			// 
			// fld_e3
			// 
			this.fld_e3.Location = new System.Drawing.Point(287, 296);
			this.fld_e3.Name = "fld_e3";
			this.fld_e3.Size = new System.Drawing.Size(46, 20);
			this.fld_e3.TabIndex = 337;
			// 
			// fld_e2
			// 
			this.fld_e2.Location = new System.Drawing.Point(287, 274);
			this.fld_e2.Name = "fld_e2";
			this.fld_e2.Size = new System.Drawing.Size(46, 20);
			this.fld_e2.TabIndex = 336;
			// 
			// fld_e1
			// 
			this.fld_e1.Location = new System.Drawing.Point(287, 252);
			this.fld_e1.Name = "fld_e1";
			this.fld_e1.Size = new System.Drawing.Size(46, 20);
			this.fld_e1.TabIndex = 335;
			// 
			// fld_e0
			// 
			this.fld_e0.Location = new System.Drawing.Point(287, 230);
			this.fld_e0.Name = "fld_e0";
			this.fld_e0.Size = new System.Drawing.Size(46, 20);
			this.fld_e0.TabIndex = 334;
			// 
			// txt_unit_d
			// 
			this.txt_unit_d.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_d.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_d.Location = new System.Drawing.Point(150, 215);
			this.txt_unit_d.Name = "txt_unit_d";
			this.txt_unit_d.ReadOnly = true;
			this.txt_unit_d.Size = new System.Drawing.Size(35, 13);
			this.txt_unit_d.TabIndex = 333;
			this.txt_unit_d.TabStop = false;
			this.txt_unit_d.Text = "[m]";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(138, 215);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(13, 13);
			this.label24.TabIndex = 332;
			this.label24.Text = "ø";
			// 
			// fld_d3
			// 
			this.fld_d3.Location = new System.Drawing.Point(137, 296);
			this.fld_d3.Name = "fld_d3";
			this.fld_d3.Size = new System.Drawing.Size(49, 20);
			this.fld_d3.TabIndex = 331;
			this.fld_d3.Leave += new System.EventHandler(this.fld_d3_Leave);
			// 
			// fld_d2
			// 
			this.fld_d2.Location = new System.Drawing.Point(137, 274);
			this.fld_d2.Name = "fld_d2";
			this.fld_d2.Size = new System.Drawing.Size(49, 20);
			this.fld_d2.TabIndex = 330;
			this.fld_d2.Leave += new System.EventHandler(this.fld_d2_Leave);
			// 
			// fld_d1
			// 
			this.fld_d1.Location = new System.Drawing.Point(137, 252);
			this.fld_d1.Name = "fld_d1";
			this.fld_d1.Size = new System.Drawing.Size(49, 20);
			this.fld_d1.TabIndex = 329;
			this.fld_d1.Leave += new System.EventHandler(this.fld_d1_Leave);
			// 
			// fld_d0
			// 
			this.fld_d0.Location = new System.Drawing.Point(137, 230);
			this.fld_d0.Name = "fld_d0";
			this.fld_d0.Size = new System.Drawing.Size(49, 20);
			this.fld_d0.TabIndex = 328;
			this.fld_d0.Leave += new System.EventHandler(this.fld_d0_Leave);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(114, 215);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(13, 13);
			this.label23.TabIndex = 327;
			this.label23.Text = "n";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(9, 299);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(87, 13);
			this.label22.TabIndex = 326;
			this.label22.Text = "wire level 3 ........";
			// 
			// fld_n3
			// 
			this.fld_n3.Location = new System.Drawing.Point(106, 296);
			this.fld_n3.Name = "fld_n3";
			this.fld_n3.Size = new System.Drawing.Size(30, 20);
			this.fld_n3.TabIndex = 325;
			this.fld_n3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(9, 277);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(87, 13);
			this.label21.TabIndex = 324;
			this.label21.Text = "wire level 2 ........";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(9, 255);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(87, 13);
			this.label20.TabIndex = 323;
			this.label20.Text = "wire level 1 ........";
			// 
			// fld_n0
			// 
			this.fld_n0.Location = new System.Drawing.Point(106, 230);
			this.fld_n0.Name = "fld_n0";
			this.fld_n0.Size = new System.Drawing.Size(30, 20);
			this.fld_n0.TabIndex = 322;
			this.fld_n0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt_SL
			// 
			this.txt_SL.BackColor = System.Drawing.SystemColors.Control;
			this.txt_SL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_SL.Location = new System.Drawing.Point(192, 136);
			this.txt_SL.Name = "txt_SL";
			this.txt_SL.ReadOnly = true;
			this.txt_SL.Size = new System.Drawing.Size(41, 13);
			this.txt_SL.TabIndex = 321;
			this.txt_SL.TabStop = false;
			this.txt_SL.Text = "[m]";
			// 
			// fld_SL
			// 
			this.fld_SL.Location = new System.Drawing.Point(106, 133);
			this.fld_SL.Name = "fld_SL";
			this.fld_SL.Size = new System.Drawing.Size(80, 20);
			this.fld_SL.TabIndex = 320;
			this.fld_SL.Leave += new System.EventHandler(this.fld_SL_Leave);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(9, 136);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(82, 13);
			this.label17.TabIndex = 319;
			this.label17.Text = "Schlaglänge SL";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 60);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(59, 13);
			this.label16.TabIndex = 318;
			this.label16.Text = "Helixachse";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 233);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 13);
			this.label7.TabIndex = 317;
			this.label7.Text = "central wire ........";
			// 
			// fld_n2
			// 
			this.fld_n2.Location = new System.Drawing.Point(106, 274);
			this.fld_n2.Name = "fld_n2";
			this.fld_n2.Size = new System.Drawing.Size(30, 20);
			this.fld_n2.TabIndex = 316;
			this.fld_n2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(288, 189);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 39);
			this.label6.TabIndex = 315;
			this.label6.Text = "wire\r\nelements \r\nper SL";
			// 
			// fld_n1
			// 
			this.fld_n1.Location = new System.Drawing.Point(106, 252);
			this.fld_n1.Name = "fld_n1";
			this.fld_n1.Size = new System.Drawing.Size(30, 20);
			this.fld_n1.TabIndex = 314;
			this.fld_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// fld_z2
			// 
			this.fld_z2.Location = new System.Drawing.Point(270, 98);
			this.fld_z2.Name = "fld_z2";
			this.fld_z2.Size = new System.Drawing.Size(80, 20);
			this.fld_z2.TabIndex = 313;
			this.fld_z2.Leave += new System.EventHandler(this.fld_z2_Leave);
			// 
			// fld_y2
			// 
			this.fld_y2.Location = new System.Drawing.Point(188, 98);
			this.fld_y2.Name = "fld_y2";
			this.fld_y2.Size = new System.Drawing.Size(80, 20);
			this.fld_y2.TabIndex = 312;
			this.fld_y2.Leave += new System.EventHandler(this.fld_y2_Leave);
			// 
			// fld_x2
			// 
			this.fld_x2.Location = new System.Drawing.Point(106, 98);
			this.fld_x2.Name = "fld_x2";
			this.fld_x2.Size = new System.Drawing.Size(80, 20);
			this.fld_x2.TabIndex = 311;
			this.fld_x2.Leave += new System.EventHandler(this.fld_x2_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 101);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 13);
			this.label5.TabIndex = 310;
			this.label5.Text = "Point 2 ...............";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(106, 468);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(158, 25);
			this.btnCancel.TabIndex = 309;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(270, 468);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 25);
			this.btnOK.TabIndex = 308;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txt_unit_z
			// 
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point(303, 60);
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.ReadOnly = true;
			this.txt_unit_z.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_z.TabIndex = 307;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[m]";
			// 
			// txt_unit_y
			// 
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point(223, 60);
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.ReadOnly = true;
			this.txt_unit_y.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_y.TabIndex = 306;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[m]";
			// 
			// fld_z1
			// 
			this.fld_z1.Location = new System.Drawing.Point(270, 76);
			this.fld_z1.Name = "fld_z1";
			this.fld_z1.Size = new System.Drawing.Size(80, 20);
			this.fld_z1.TabIndex = 305;
			this.fld_z1.Leave += new System.EventHandler(this.fld_z1_Leave);
			// 
			// fld_y1
			// 
			this.fld_y1.Location = new System.Drawing.Point(188, 76);
			this.fld_y1.Name = "fld_y1";
			this.fld_y1.Size = new System.Drawing.Size(80, 20);
			this.fld_y1.TabIndex = 304;
			this.fld_y1.Leave += new System.EventHandler(this.fld_y1_Leave);
			// 
			// fld_x1
			// 
			this.fld_x1.Location = new System.Drawing.Point(106, 76);
			this.fld_x1.Name = "fld_x1";
			this.fld_x1.Size = new System.Drawing.Size(80, 20);
			this.fld_x1.TabIndex = 303;
			this.fld_x1.Leave += new System.EventHandler(this.fld_x1_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(285, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 302;
			this.label3.Text = "z";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(205, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 13);
			this.label4.TabIndex = 301;
			this.label4.Text = "y";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(124, 60);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(12, 13);
			this.label37.TabIndex = 300;
			this.label37.Text = "x";
			// 
			// txt_unit_x
			// 
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point(142, 60);
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.ReadOnly = true;
			this.txt_unit_x.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_x.TabIndex = 299;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[m]";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 13);
			this.label2.TabIndex = 298;
			this.label2.Text = "Point 1 ...............";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 297;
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
			this.cbo_UnitSystem.Location = new System.Drawing.Point(106, 12);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			this.cbo_UnitSystem.TabIndex = 296;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(92, 189);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 26);
			this.label8.TabIndex = 343;
			this.label8.Text = "number\r\nof wires";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(137, 189);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 26);
			this.label9.TabIndex = 344;
			this.label9.Text = "wire\r\ndiameter";
			// 
			// fld_Diam3
			// 
			this.fld_Diam3.Location = new System.Drawing.Point(187, 296);
			this.fld_Diam3.Name = "fld_Diam3";
			this.fld_Diam3.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam3.TabIndex = 348;
			this.fld_Diam3.Leave += new System.EventHandler(this.fld_Diam3_Leave);
			// 
			// fld_Diam2
			// 
			this.fld_Diam2.Location = new System.Drawing.Point(187, 274);
			this.fld_Diam2.Name = "fld_Diam2";
			this.fld_Diam2.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam2.TabIndex = 347;
			this.fld_Diam2.Leave += new System.EventHandler(this.fld_Diam2_Leave);
			// 
			// fld_Diam1
			// 
			this.fld_Diam1.Location = new System.Drawing.Point(187, 252);
			this.fld_Diam1.Name = "fld_Diam1";
			this.fld_Diam1.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam1.TabIndex = 346;
			this.fld_Diam1.Leave += new System.EventHandler(this.fld_Diam1_Leave);
			// 
			// fld_Diam0
			// 
			this.fld_Diam0.Enabled = false;
			this.fld_Diam0.Location = new System.Drawing.Point(187, 230);
			this.fld_Diam0.Name = "fld_Diam0";
			this.fld_Diam0.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam0.TabIndex = 345;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(187, 189);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 39);
			this.label10.TabIndex = 349;
			this.label10.Text = "outer\r\nlevel\r\ndiameter";
			// 
			// fld_a3
			// 
			this.fld_a3.Location = new System.Drawing.Point(237, 296);
			this.fld_a3.Name = "fld_a3";
			this.fld_a3.Size = new System.Drawing.Size(49, 20);
			this.fld_a3.TabIndex = 353;
			this.fld_a3.Leave += new System.EventHandler(this.fld_a3_Leave);
			// 
			// fld_a2
			// 
			this.fld_a2.Location = new System.Drawing.Point(237, 274);
			this.fld_a2.Name = "fld_a2";
			this.fld_a2.Size = new System.Drawing.Size(49, 20);
			this.fld_a2.TabIndex = 352;
			this.fld_a2.Leave += new System.EventHandler(this.fld_a2_Leave);
			// 
			// fld_a1
			// 
			this.fld_a1.Location = new System.Drawing.Point(237, 252);
			this.fld_a1.Name = "fld_a1";
			this.fld_a1.Size = new System.Drawing.Size(49, 20);
			this.fld_a1.TabIndex = 351;
			this.fld_a1.Leave += new System.EventHandler(this.fld_a1_Leave);
			// 
			// fld_a0
			// 
			this.fld_a0.Enabled = false;
			this.fld_a0.Location = new System.Drawing.Point(237, 230);
			this.fld_a0.Name = "fld_a0";
			this.fld_a0.Size = new System.Drawing.Size(49, 20);
			this.fld_a0.TabIndex = 350;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(237, 189);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 39);
			this.label11.TabIndex = 354;
			this.label11.Text = "angle of\r\nfirst wire\r\n     [°]";
			// 
			// fld_a5
			// 
			this.fld_a5.Location = new System.Drawing.Point(237, 340);
			this.fld_a5.Name = "fld_a5";
			this.fld_a5.Size = new System.Drawing.Size(49, 20);
			this.fld_a5.TabIndex = 366;
			this.fld_a5.Leave += new System.EventHandler(this.fld_a5_Leave);
			// 
			// fld_a4
			// 
			this.fld_a4.Location = new System.Drawing.Point(237, 318);
			this.fld_a4.Name = "fld_a4";
			this.fld_a4.Size = new System.Drawing.Size(49, 20);
			this.fld_a4.TabIndex = 365;
			this.fld_a4.Leave += new System.EventHandler(this.fld_a4_Leave);
			// 
			// fld_Diam5
			// 
			this.fld_Diam5.Location = new System.Drawing.Point(187, 340);
			this.fld_Diam5.Name = "fld_Diam5";
			this.fld_Diam5.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam5.TabIndex = 364;
			this.fld_Diam5.Leave += new System.EventHandler(this.fld_Diam5_Leave);
			// 
			// fld_Diam4
			// 
			this.fld_Diam4.Location = new System.Drawing.Point(187, 318);
			this.fld_Diam4.Name = "fld_Diam4";
			this.fld_Diam4.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam4.TabIndex = 363;
			this.fld_Diam4.Leave += new System.EventHandler(this.fld_Diam4_Leave);
			// 
			// fld_e5
			// 
			this.fld_e5.Location = new System.Drawing.Point(287, 340);
			this.fld_e5.Name = "fld_e5";
			this.fld_e5.Size = new System.Drawing.Size(46, 20);
			this.fld_e5.TabIndex = 362;
			// 
			// fld_e4
			// 
			this.fld_e4.Location = new System.Drawing.Point(287, 318);
			this.fld_e4.Name = "fld_e4";
			this.fld_e4.Size = new System.Drawing.Size(46, 20);
			this.fld_e4.TabIndex = 361;
			// 
			// fld_d5
			// 
			this.fld_d5.Location = new System.Drawing.Point(137, 340);
			this.fld_d5.Name = "fld_d5";
			this.fld_d5.Size = new System.Drawing.Size(49, 20);
			this.fld_d5.TabIndex = 360;
			this.fld_d5.Leave += new System.EventHandler(this.fld_d5_Leave);
			// 
			// fld_d4
			// 
			this.fld_d4.Location = new System.Drawing.Point(137, 318);
			this.fld_d4.Name = "fld_d4";
			this.fld_d4.Size = new System.Drawing.Size(49, 20);
			this.fld_d4.TabIndex = 359;
			this.fld_d4.Leave += new System.EventHandler(this.fld_d4_Leave);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(9, 343);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(90, 13);
			this.label12.TabIndex = 358;
			this.label12.Text = "wire level 5 ........ ";
			// 
			// fld_n5
			// 
			this.fld_n5.Location = new System.Drawing.Point(106, 340);
			this.fld_n5.Name = "fld_n5";
			this.fld_n5.Size = new System.Drawing.Size(30, 20);
			this.fld_n5.TabIndex = 357;
			this.fld_n5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 321);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(87, 13);
			this.label13.TabIndex = 356;
			this.label13.Text = "wire level 4 ........";
			// 
			// fld_n4
			// 
			this.fld_n4.Location = new System.Drawing.Point(106, 318);
			this.fld_n4.Name = "fld_n4";
			this.fld_n4.Size = new System.Drawing.Size(30, 20);
			this.fld_n4.TabIndex = 355;
			this.fld_n4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// fld_a6
			// 
			this.fld_a6.Location = new System.Drawing.Point(237, 362);
			this.fld_a6.Name = "fld_a6";
			this.fld_a6.Size = new System.Drawing.Size(49, 20);
			this.fld_a6.TabIndex = 372;
			this.fld_a6.Leave += new System.EventHandler(this.fld_a6_Leave);
			// 
			// fld_Diam6
			// 
			this.fld_Diam6.Location = new System.Drawing.Point(187, 362);
			this.fld_Diam6.Name = "fld_Diam6";
			this.fld_Diam6.Size = new System.Drawing.Size(49, 20);
			this.fld_Diam6.TabIndex = 371;
			this.fld_Diam6.Leave += new System.EventHandler(this.fld_Diam6_Leave);
			// 
			// fld_e6
			// 
			this.fld_e6.Location = new System.Drawing.Point(287, 362);
			this.fld_e6.Name = "fld_e6";
			this.fld_e6.Size = new System.Drawing.Size(46, 20);
			this.fld_e6.TabIndex = 370;
			// 
			// fld_d6
			// 
			this.fld_d6.Location = new System.Drawing.Point(137, 362);
			this.fld_d6.Name = "fld_d6";
			this.fld_d6.Size = new System.Drawing.Size(49, 20);
			this.fld_d6.TabIndex = 369;
			this.fld_d6.Leave += new System.EventHandler(this.fld_d6_Leave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(9, 365);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(87, 13);
			this.label14.TabIndex = 368;
			this.label14.Text = "wire level 6 ........";
			// 
			// fld_n6
			// 
			this.fld_n6.Location = new System.Drawing.Point(106, 362);
			this.fld_n6.Name = "fld_n6";
			this.fld_n6.Size = new System.Drawing.Size(30, 20);
			this.fld_n6.TabIndex = 367;
			this.fld_n6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(108, 385);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(206, 26);
			this.label15.TabIndex = 373;
			this.label15.Text = "(in case of different wires in the same level\r\nenter two levels of wires)";
			// 
			// CreateDrahtLitzeComplex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(367, 507);
			this.ControlBox = false;
			this.Controls.Add(this.label15);
			this.Controls.Add(this.fld_a6);
			this.Controls.Add(this.fld_Diam6);
			this.Controls.Add(this.fld_e6);
			this.Controls.Add(this.fld_d6);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.fld_n6);
			this.Controls.Add(this.fld_a5);
			this.Controls.Add(this.fld_a4);
			this.Controls.Add(this.fld_Diam5);
			this.Controls.Add(this.fld_Diam4);
			this.Controls.Add(this.fld_e5);
			this.Controls.Add(this.fld_e4);
			this.Controls.Add(this.fld_d5);
			this.Controls.Add(this.fld_d4);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.fld_n5);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.fld_n4);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.fld_a3);
			this.Controls.Add(this.fld_a2);
			this.Controls.Add(this.fld_a1);
			this.Controls.Add(this.fld_a0);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.fld_Diam3);
			this.Controls.Add(this.fld_Diam2);
			this.Controls.Add(this.fld_Diam1);
			this.Controls.Add(this.fld_Diam0);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.checkBox_MatDat);
			this.Controls.Add(this.btn_Material);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.radio_R);
			this.Controls.Add(this.radio_L);
			this.Controls.Add(this.fld_e3);
			this.Controls.Add(this.fld_e2);
			this.Controls.Add(this.fld_e1);
			this.Controls.Add(this.fld_e0);
			this.Controls.Add(this.txt_unit_d);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.fld_d3);
			this.Controls.Add(this.fld_d2);
			this.Controls.Add(this.fld_d1);
			this.Controls.Add(this.fld_d0);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.fld_n3);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.fld_n0);
			this.Controls.Add(this.txt_SL);
			this.Controls.Add(this.fld_SL);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.fld_n2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.fld_n1);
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
			this.Name = "CreateDrahtLitzeComplex";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Complex Strand of Wire";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.DrahtLitzeComplex_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Replaced in Load by the model's own unit-system text array.
		/// </summary>
		string[] unitsystem = new string[3];
		// ----------------------------------------------------
		//
		// CreateDrahtLitzeComplex()
		//
		// ----------------------------------------------------
		public CreateDrahtLitzeComplex(Mode mode)
		{
			// Builds the controls before the mode is stored; nothing reads theMode until Load
			// runs.
			InitializeComponent();
			theMode = mode;
		}

		// ----------------------------------------------------
		//
		// DrahtLitzeComplex_Load()
		//
		// ----------------------------------------------------
		private void DrahtLitzeComplex_Load(object sender, System.EventArgs e)
		{
			// dlgUnitSystem is set before the combo index on purpose. Assigning SelectedIndex
			// raises SelectedIndexChanged when the index changes from its initial -1, and that
			// handler reads the combo and refreshes units and text.
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

			// Runs after the combo assignment, so the defaults set here and the text fill that
			// follows override whatever the event-driven refresh showed.
			setupAllVariables();
			setupAllUnits();
			setupAllText();
			// In transfer mode the axis points and the material cannot be edited, and the material
			// indicator is hidden. btnOK then skips the whole create block.
			if (theMode == Mode.TRANSFER_MODE)
				{
					btn_Material.Enabled = false;
					fld_x1.Enabled = false;
					fld_y1.Enabled = false;
					fld_z1.Enabled = false;
					fld_x2.Enabled = false;
					fld_y2.Enabled = false;
					fld_z2.Enabled = false;
					checkBox_MatDat.Visible = false;
				}
		}

		// ----------------------------------------------------
		//
		// setupAllVariables()
		//
		// ----------------------------------------------------
		void setupAllVariables()
		{
			// Default lay direction is left: SR = 1 matches radio_L, and btnOK maps the radio
			// state back to 1 or -1.
			radio_L.Checked = true;
			radio_R.Checked = false;
			SR = 1;

			// Material defaults used if the filament properties dialog is never opened; that
			// dialog starts from these values because they are passed by ref.
			ro      = 7.8;
			Emodul  = 2.12;
			G       = 0.8;

			// The disabled checkbox works only as an indicator. Its checked back color differs
			// from its normal one, and btn_MaterialData_Click sets it.
			checkBox_MatDat.Checked = false;
		}

		// ----------------------------------------------------
		//
		// setupAllUnits()
		//
		// ----------------------------------------------------
		void setupAllUnits()
		{
			// Only the unit label texts change here; the numbers are rewritten by setupAllText.
			// Cases 1 and 2 show the same length unit, so switching between them changes only the
			// conversion factor.
			switch (dlgUnitSystem)
			{
				case 0:     // MODE: "m-kg-s  system" 
					txt_unit_x.Text  = "[m]";
					txt_unit_y.Text  = "[m]";
					txt_unit_z.Text  = "[m]";
					txt_unit_d.Text  = "[m]";
					txt_SL.Text      = "[m]";
					break;

				case 1: // MODE: "cm-g-µs  system"  
					txt_unit_x.Text  = "[cm]";
					txt_unit_y.Text  = "[cm]";
					txt_unit_z.Text  = "[cm]";
					txt_unit_d.Text  = "[cm]";
					txt_SL.Text      = "[cm]";
					break;

				case 2:  // MODE: "cm-g-s  system" 
					txt_unit_x.Text  = "[cm]";
					txt_unit_y.Text  = "[cm]";
					txt_unit_z.Text  = "[cm]";
					txt_unit_d.Text  = "[cm]";
					txt_SL.Text      = "[cm]";
					break;
			}
		}

		// ----------------------------------------------------
		//
		// setupAllText()
		//
		// ----------------------------------------------------
		void setupAllText()
		{
			// Factor from the calculation system to the display system, the reverse argument order
			// of the parsing code. Stored values stay in calc units and only the shown text
			// changes.
			double sf = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			// The cast to float narrows to single precision before ToString, so the text carries
			// fewer digits than the stored double.
			fld_x1.Text     = ((float)(pt1.x * sf))      .ToString();
			fld_y1.Text     = ((float)(pt1.y * sf))      .ToString();
			fld_z1.Text     = ((float)(pt1.z * sf))      .ToString();
			fld_x2.Text     = ((float)(pt2.x * sf))      .ToString();
			fld_y2.Text     = ((float)(pt2.y * sf))      .ToString();
			fld_z2.Text     = ((float)(pt2.z * sf))      .ToString();
			fld_d0.Text     = ((float)(wd0 * sf))        .ToString();
			fld_d1.Text     = ((float)(wd1 * sf))        .ToString();
			fld_d2.Text     = ((float)(wd2 * sf))        .ToString();
			fld_d3.Text     = ((float)(wd3 * sf))        .ToString();
			fld_d4.Text     = ((float)(wd4 * sf))        .ToString();
			fld_d5.Text     = ((float)(wd5 * sf))        .ToString();
			fld_d6.Text     = ((float)(wd6 * sf))        .ToString();
			fld_Diam1.Text  = ((float)(d1 * sf))         .ToString();
			fld_Diam2.Text  = ((float)(d2 * sf))         .ToString();
			fld_Diam3.Text  = ((float)(d3 * sf))         .ToString();
			fld_Diam4.Text  = ((float)(d4 * sf))         .ToString();
			fld_Diam5.Text  = ((float)(d5 * sf))         .ToString();
			fld_Diam6.Text  = ((float)(d6 * sf))         .ToString();
			fld_SL.Text     = ((float)(SL * sf))         .ToString();

			// Keeps the radio buttons in step with SR, so a unit change does not lose the chosen
			// lay direction. The n, e and angle boxes are not rewritten here and keep their text.
			if(SR == 1) {radio_L.Checked = true;  radio_R.Checked = false;}
			else        {radio_L.Checked = false; radio_R.Checked = true; }
		}
		
		// ----------------------------------------------------
		//
		// cbo_UnitSystem_SelectedIndexChanged()
		//
		// ----------------------------------------------------
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Leaving a text box to click the combo raises that box's Leave first, so its value is
			// already stored in calc units under the old dlgUnitSystem before this switch.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;

			setupAllUnits();
			// Re-displays the stored calc-system values in the newly chosen unit.
			setupAllText();			// changes from calcSystem to the new dlgUnit
		}

		// ----------------------------------------------------
		//
		// btnCancel_Click()
		//
		// ----------------------------------------------------
		private void btnCancel_Click(object sender, System.EventArgs e)
		{	
			// Closes without creating anything; values typed so far are kept only in this form's
			// fields.
			this.Close();
		}

		// ----------------------------------------------------
		//
		// btnOK_Click()
		//
		// ----------------------------------------------------
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The wait cursor is restored on both exits: the zero-SL return and the normal end.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			int     k,i;
			double  d;
			double  Diam, phi;
			// The n variables are scratch targets for int.TryParse and are reused for the element
			// counts below. The ger values are the wire counts per level, and the i values are the
			// elements per lay length.
			int     dn=0, n00=0, n11=0, n22=0, n33=0, n44 = 0, n55 = 0, n66=0;
			int     ger0=0, ger1=0, ger2=0, ger3=0,ger4=0, ger5 = 0, ger6 = 0;
			int     i0=0,   i1=0,   i2=0,   i3=0,  i4=0,   i5=0,    i6=0;
			int		lastMicrobe, lastMicrobe_temp, lastMicrobe_start;

			// initialize and convert to calcSystem
			pt1.x = pt1.y = pt1.z = 0;
			// Every geometric value is zeroed first, so an empty or unparseable field yields 0
			// rather than a stale value from a Leave handler.
			pt1.inUse             = true;
			pt2.x = pt2.y = pt2.z = 0;
			pt2.inUse             = true;
			SL   = 0;
			wd0  = wd1 = wd2 = wd3 = wd4 = wd5 = wd6 = 0;
			d1 =  d2 =  d3 =  d4 =  d5 =  d6 =  0;
			a1 =  a2 =  a3 =  a4 =  a5 =  a6 =  0;
			// 
			if(double.TryParse(fld_x1.Text, out d))  pt1.x  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_y1.Text, out d))  pt1.y  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_z1.Text, out d))  pt1.z  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_x2.Text, out d))  pt2.x  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_y2.Text, out d))  pt2.y  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_z2.Text, out d))  pt2.z  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			// All lengths go through the same factor from the display system to the calc system,
			// as the Leave handlers do.
			if(double.TryParse(fld_SL.Text, out d))  SL     = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

			if(int.TryParse(fld_n0.Text, out n00)) { }
			// On a failed parse TryParse outputs 0 and ger keeps its 0, so that level is skipped
			// by its ger > 0 test.
			if(int.TryParse(fld_n1.Text, out n11)) {ger1  = n11;}
			if(int.TryParse(fld_n2.Text, out n22)) {ger2  = n22;} 
			if(int.TryParse(fld_n3.Text, out n33)) {ger3  = n33;}
			if(int.TryParse(fld_n4.Text, out n44)) {ger4  = n44;}
			if(int.TryParse(fld_n5.Text, out n55)) {ger5  = n55;}
			if(int.TryParse(fld_n6.Text, out n66))  {ger6  = n66;}
			//
			if(int.TryParse(fld_e0.Text, out n00)) {i0    = n00;}
			if(int.TryParse(fld_e1.Text, out n11)) {i1    = n11;}
			if(int.TryParse(fld_e2.Text, out n22)) {i2    = n22;} 
			if(int.TryParse(fld_e3.Text, out n33)) {i3    = n33;}
			if(int.TryParse(fld_e4.Text, out n44)) {i4    = n44;}
			if(int.TryParse(fld_e5.Text, out n55)) {i5    = n55;}
			if(int.TryParse(fld_e6.Text, out n66))  {i6    = n66;}
			//

			if(double.TryParse(fld_d0.Text, out d))   wd0   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d1.Text, out d))   wd1   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d2.Text, out d))   wd2   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d3.Text, out d))   wd3   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d4.Text, out d))   wd4   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d5.Text, out d))   wd5   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_d6.Text, out d))   wd6   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			// Helix diameters for levels 1 to 6, converted like the other lengths.
			if(double.TryParse(fld_Diam1.Text, out d)) d1   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_Diam2.Text, out d)) d2   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_Diam3.Text, out d)) d3   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_Diam4.Text, out d)) d4   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_Diam5.Text, out d)) d5   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			if(double.TryParse(fld_Diam6.Text, out d)) d6   = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);

			// Angles are taken as typed, in degrees, with no unit conversion; they are not
			// lengths.
			if(double.TryParse(fld_a1.Text, out d))   a1   = d;
			if(double.TryParse(fld_a2.Text, out d))   a2   = d;
			if(double.TryParse(fld_a3.Text, out d))   a3   = d;
			if(double.TryParse(fld_a4.Text, out d))   a4   = d;
			if(double.TryParse(fld_a5.Text, out d))   a5   = d;
			if(double.TryParse(fld_a6.Text, out d))   a6   = d;

			// Left maps to 1 and right to -1, the sign passed to every CreateWireHelix call.
			if(radio_L.Checked) SR = 1;
			else                SR = -1;

			//
			double p1 = iActC1;
			double p2 = iActC2;
			// Snapshot of the last used object index before anything is created. Every object
			// after it up to the final Model.lastMicrobe belongs to this strand.
			lastMicrobe_start = Model.lastMicrobe;

			//
			//
			//  MODE_CREATE   CREATE**************CREATE**************CREATE**************CREATE**************CREATE**************CREATE**********
			//
			// 
			if(theMode == Mode.CREATE_MODE)
			{
				double    hoehe0, Faktor;
				// Each level takes its own snapshot. The indices after it up to the new
				// Model.lastMicrobe are the objects the calls in that block appended, and they get
				// that level's name.
				lastMicrobe_temp  = Model.lastMicrobe;
				// von oben nach unten
				// fertige 		1. nur Mittelleiter:
				hoehe0            = Model.calc3D.Distance_Point_Point(pt1, pt2);
				// A zero lay length would divide by zero in Faktor. The dialog stays open with the
				// cursor restored so the value can be corrected.
				if(SL == 0)
				{
					System.Windows.Forms.Cursor.Current = this.Cursor;
					MessageBox.Show(this, "Schlaglänge SL must not be zero.");
					return;
				}

				// Faktor is how many lay lengths fit between the two axis points; for example an
				// axis of 0.5 and SL 0.1 give Faktor 5.
				Faktor            = hoehe0 / SL;
				// Truncates toward zero. With i0 = 10 and Faktor = 5.3, the center wire gets k =
				// 53 elements; with Faktor below 1/i0, k becomes 0.
				k                 = (int)((double)i0 * Faktor);											// Anzahl Leiterglieder pro Schlaglaenge mit Steigung STCurve
				// The center wire is straight from pt1 to pt2 with diameter wd0. It receives the
				// same material constants and interaction constants as the helix levels.
				Draht.CreateDrahtLine(pt1, pt2,                k, wd0, ro, Emodul, G, p1, p2);		// create the center wire
				//
				lastMicrobe             = Model.lastMicrobe;
				// Names only the objects the center-wire call just appended.
				for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL0";
				//
				// 2. Mantel: je nach Anzahl Leiter, STcurve = 0
				if(ger1 > 0)      // Draehte 1.Lage
				{
					lastMicrobe_temp        = Model.lastMicrobe;
					// The helix diameter for this level comes from the outer level diameter field,
					// not the wire diameter wd1.
					Diam                    = d1;
					for(k = 1;  k <= ger1;  ++k)
					{
						// Wires are spread evenly around the axis from the start angle. With a1 =
						// 30 and ger1 = 6, k = 1 gives 30° (0.5236 rad) and k = 2 adds 2π/6 to
						// give 90° (1.5708 rad), up to 330° for k = 6.
						phi                     = ((double)(a1)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger1)); 
						// One helix per wire, all sharing the axis, lay length and direction. Each
						// level's wires get its own element count i1 and wire diameter wd1.
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i1, wd1, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL1";
				}
				//
				// Draehte 2.Lage
				if(ger2 > 0)      
				{
					// Level 2 repeats the level 1 pattern with d2, a2, i2 and wd2. Its own
					// snapshot keeps the names of earlier levels untouched.
					lastMicrobe_temp        = Model.lastMicrobe;
					Diam                    = d2;
					for(k = 1;  k <= ger2;  ++k)
					{
						phi                     = ((double)(a2)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger2)); 
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i2, wd2, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL2";
				}
				// Draehte 3.Lage
				if(ger3 > 0)      
				{
					// Level 3, same pattern as the levels above with its own diameter, angle,
					// element count and wire diameter.
					lastMicrobe_temp        = Model.lastMicrobe;
					Diam                    = d3;
					for(k = 1;  k <= ger3;  ++k)
					{
						phi                     = ((double)(a3)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger3)); 
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i3, wd3, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL3";
				}

				if(ger4 > 0)      // Draehte 4.Lage
				{
					// Level 4: filled only when fld_n4 holds a positive whole number.
					lastMicrobe_temp        = Model.lastMicrobe;
					Diam                    = d4;
					for(k = 1;  k <= ger4;  ++k)
					{
						phi                     = ((double)(a4)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger4)); 
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i4, wd4, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL4";
				}

				if(ger5 > 0)      // Draehte 5.Lage
				{
					// Level 5, same pattern; the hint label suggests entering two levels when one
					// level has different wires.
					lastMicrobe_temp        = Model.lastMicrobe;
					Diam                    = d5;
					for(k = 1;  k <= ger5;  ++k)
					{
						phi                     = ((double)(a5)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger5)); 
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i5, wd5, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL5";
				}

				if(ger6 > 0)      // Draehte 6.Lage
				{
					// Level 6 is the last level this dialog offers.
					lastMicrobe_temp        = Model.lastMicrobe;
					Diam                    = d6;
					for(k = 1;  k <= ger6;  ++k)
					{
						phi                     = ((double)(a6)) * Math.PI / 180.0 + ((double)(k - 1)) * 2.0 * Math.PI / ((double)(ger6)); 
						CreateDrahtHelix.CreateWireHelix(pt1, pt2, SL, SR, Diam, i6, wd6, phi, ro, Emodul, G, p1, p2);
					}
					lastMicrobe             = Model.lastMicrobe;
					for(i = lastMicrobe_temp + 1;  i <= lastMicrobe;  ++i) Model.objM[i].name = "LEVEL6";
				}

				//	alle ein eigenes Strang-Objekt

				// neue Gruppe
				lastMicrobe             = Model.lastMicrobe;
				// The group counter is advanced once per strand, so every wire of every level
				// shares one group number.
				Model.lastMicrobeGroupNr_S1++;
				for(i = lastMicrobe_start + 1;  i <= lastMicrobe;  ++i) 
				{
					// Walks from the snapshot taken before the center wire, so the center wire is
					// included along with every helix.
					Model.objM[i].objGroupNr_S1   = Model.lastMicrobeGroupNr_S1;       // all wires are the same object !
					// Color, interaction method and mode, and material reference all come from the
					// filament dialog's last results, or from the field defaults if it was not
					// opened.
					Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
					Model.objM[i].iActMethod   = iActMethodIdx;
					Model.objM[i].iActMode     = (interactionMode)iActModeIdx;
					Model.objM[i].matRefNr     = matIndex;
				}
			}
			// This call sits outside the create block and runs in either mode, with the current
			// group number and 2.
			Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr_S1, 2);
			System.Windows.Forms.Cursor.Current = this.Cursor;
			// Closes the dialog after creation; the created objects live in Model, not in this
			// form.
			Close();
		}


		// ==================================================
		// FIELD Leave  Methods
		// ==================================================
		// ----------------------------------------------------
		//
		// fld_x1_Leave()
		//
		// ----------------------------------------------------
		private void fld_x1_Leave(object sender, System.EventArgs e)
		{
			// Each Leave handler converts the typed value from the display system to the calc
			// system and stores it. A failed parse leaves the previous stored value in place.
			double d;
			// Keeping pt1 current here lets a unit change redisplay the typed coordinate in the
			// new unit.
			if(double.TryParse(fld_x1.Text, out d))  pt1.x  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_y1_Leave()
		//
		// ----------------------------------------------------
		private void fld_y1_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_y1.Text, out d))  pt1.y  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_z1_Leave()
		//
		// ----------------------------------------------------
		private void fld_z1_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_z1.Text, out d))  pt1.z  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_x2_Leave()
		//
		// ----------------------------------------------------
		private void fld_x2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_x2.Text, out d))  pt2.x  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_y2_Leave()
		//
		// ----------------------------------------------------
		private void fld_y2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_y2.Text, out d))  pt2.y  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_z2_Leave()
		//
		// ----------------------------------------------------
		private void fld_z2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_z2.Text, out d))  pt2.z  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_d0_Leave()
		//
		// ----------------------------------------------------
		private void fld_d0_Leave(object sender, System.EventArgs e)
		{
			double d;
			// Center-wire diameter in calc units; setupAllText shows it again after a unit change.
			if(double.TryParse(fld_d0.Text, out d)) wd0  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_d1_Leave()
		//
		// ----------------------------------------------------
		private void fld_d1_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d1.Text, out d)) wd1  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_d2_Leave()
		//
		// ----------------------------------------------------
		private void fld_d2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d2.Text, out d)) wd2  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_d3_Leave()
		//
		// ----------------------------------------------------
		private void fld_d3_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d3.Text, out d)) wd3  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_d4_Leave(object sender, EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d4.Text, out d)) wd4  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_d5_Leave(object sender, EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d5.Text, out d)) wd5  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_d6_Leave(object sender, EventArgs e)
		{
			double d;
			if(double.TryParse(fld_d6.Text, out d)) wd6  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		// ----------------------------------------------------
		//
		// fld_a1_Leave()
		//
		// ----------------------------------------------------
		private void fld_a1_Leave(object sender, System.EventArgs e)
		{
			double d;
			// Unlike btnOK, this handler scales the typed angle by the length factor. btnOK resets
			// a1 and parses fld_a1 again before creating.
			if(double.TryParse(fld_a1.Text, out d))  a1  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_a2_Leave()
		//
		// ----------------------------------------------------
		private void fld_a2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_a2.Text, out d))  a2  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_a3_Leave()
		//
		// ----------------------------------------------------
		private void fld_a3_Leave(object sender, System.EventArgs e)
		{
			double d;
				if(double.TryParse(fld_a3.Text, out d)) a3  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_a4_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_a4.Text, out d)) a4  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_a5_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_a5.Text, out d)) a5  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_a6_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_a6.Text, out d)) a6  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}


		// ----------------------------------------------------
		//
		// fld_Diam1_Leave()
		//
		// ----------------------------------------------------
		private void fld_Diam1_Leave(object sender, System.EventArgs e)
		{
			double d;
			// Stores the level 1 helix diameter in calc units so a unit change redisplays it
			// correctly.
			if(double.TryParse(fld_Diam1.Text, out d))   d1  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_Diam2_Leave()
		//
		// ----------------------------------------------------
		private void fld_Diam2_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_Diam2.Text, out d))   d2  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		// ----------------------------------------------------
		//
		// fld_Diam3_Leave()
		//
		// ----------------------------------------------------
		private void fld_Diam3_Leave(object sender, System.EventArgs e)
		{
			double d;
			if(double.TryParse(fld_Diam3.Text, out d))   d3  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		private void fld_Diam4_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_Diam4.Text, out d))   d4  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_Diam5_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_Diam5.Text, out d))   d5  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		private void fld_Diam6_Leave(object sender, EventArgs e)
		{
			 double d;
			  if(double.TryParse(fld_Diam6.Text, out d))   d6  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}

		// ----------------------------------------------------
		//
		// fld_SL_Leave()
		//
		// ----------------------------------------------------
		private void fld_SL_Leave(object sender, System.EventArgs e)
		{
			double d;
			// Keeps SL current for redisplay; btnOK still re-parses fld_SL and checks it for zero.
			if(double.TryParse(fld_SL.Text, out d))  SL  = d * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
		}
		
		// ----------------------------------------------------
		//
		// btn_MaterialData_Click()
		//
		// ----------------------------------------------------
		private void btn_MaterialData_Click(object sender, System.EventArgs e)
		{
			// Passing by ref gives the dialog the current values as its starting point.
			EditFilamentProperties editMatDlg = new EditFilamentProperties(ref ro, ref Emodul,
				                                  ref G, ref iActC1, ref iActC2, 
							                      ref iActModeIdx, ref iActMethodIdx, 
				                                  ref matIndex, ref colorIdx);
			// The values are read back after ShowDialog returns, whatever button closed it.
			editMatDlg.ShowDialog();

			ro              = editMatDlg.density;
			Emodul          = editMatDlg.Emodul;
			G               = editMatDlg.Gmodul;
			iActC1          = editMatDlg.iActConst_C1;
			iActC2          = editMatDlg.iActConst_C2;
			iActModeIdx     = editMatDlg.iActMode;
			iActMethodIdx   = editMatDlg.iActMethod;
			matIndex        = editMatDlg.matIndex;
			colorIdx        = editMatDlg.colorIdx;

			// The indicator is checked only when density, both moduli and the first interaction
			// constant are all positive; any zero or negative value unchecks it.
			if(ro > 0 && Emodul > 0 && G >0 && iActC1 > 0) checkBox_MatDat.Checked = true;
			else                                           checkBox_MatDat.Checked = false;
		}
	}
}
