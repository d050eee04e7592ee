/*
 * A Windows Forms dialog for creating or editing an actuator, and the same class also serves as
 * the actuator record stored in Model.actrPtr. The record can either own a cylinder body in
 * Model.objM (bObj > 0) or be represented only by a link (bObj == 0). On load, the dialog fills
 * its public fields from the edited record, or from defaults and a selected line for a new
 * actuator. Leave handlers and the unit combo convert between display units and Model.calcSystem,
 * and TestInput rechecks the lengths, speed and force after each change. OK either builds a new
 * record and body through CreateActuator_Type1 or writes the fields back; Cancel restores the
 * record from the backup kept in Model.actrPtr[0]. The public methods below the dialog code work
 * on a stored record: copy, clear, conversion to a link-only actuator, rotation reset and flushing
 * pasted copies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Each instance is both a modal form and a data record, so every record added to Model.actrPtr
	/// also runs InitializeComponent and builds its own controls.
	/// </summary>
	public class CreateActuator : Form
	{
		private System.ComponentModel.IContainer components = null;

		// dialog - controls
		private Label label17;
		private TextBox fld_name;

		private Label txt_F0;
		private TextBox fld_F0;
		private Label label20;
		private Label label3;

		private GroupBox groupBox2;

		private Label txt_v0;
		private TextBox fld_v0;
		private Label label14;
		private Label label4;
		private Label label11;

		private ComboBox cbo_UnitSystem;

		private GroupBox groupBox1;
		private Label label9;
		private Label label10;
		private Label txt_stroke;
		private Label txt_Ln;
		private Label txt_L0;
		private TextBox fld_Ln;
		private Label label5;
		private TextBox fld_L0;
		private Label label2;
		private TextBox fld_stroke;

		private PictureBox pictureBox1;
		private Button btn_Test;
		private Button btn_Cancel;
		private Label fld_purpose;
		private Button btn_OK;
		private Label label1;

		private GroupBox groupBox3;
		private Label label12;
		private Label label15;
		private RadioButton radio_out;
		private RadioButton radio_in;
		private CheckBox checkBox_inMotion;

		private GroupBox grpBox4;
		private TextBox fld_color;
		private Label label6;
		private Button btn_color;
		private Label label7;
		private CheckBox checkBox_visible;

		private Label label23;
		private TextBox fld_message;
		private Label label8;
		private ColorDialog colorDialog1;
		private Label label13;
		private Label txt_L1;
		private TextBox fld_L1;
		private Label label18;
		private Label label16;

		// properties
		public int bObj;
		/// <summary>
		/// kIndex_1 and kIndex_2 are indices into Model.objK; kIndex_1 is the link that stands for
		/// a link-only actuator, and 0 means no link.
		/// </summary>
		public int kIndex_1, kIndex_2;
		/// <summary>
		/// Lengths in Model.calcSystem units, labelled actual (L1), min (L0) and max (Ln);
		/// TestInput accepts them only when 0 &lt; L0 &lt;= L1 &lt;= Ln.
		/// </summary>
		public double L0, Ln, L1;
		public double LDest; //auto  movement
		public double v0, F0;
		public int triggerState;
		public string name;
		public string colorName;
		/// <summary>
		/// CreateActuator_Type1 stores -1 here for new records, while ClearRecord and the
		/// new-actuator dialog path use 0.
		/// </summary>
		public int colorIndex;
		public int cRed;
		public int cGreen;
		public int cBlue;
		public bool visible;
		public bool selected;
		public bool inUse;
		public int actuatorID;		// used with "cut-copy-paste"

		// internal variables
		private int dlgUnitSystem;
		/// <summary>
		/// Index of the record being edited, or 0 for a new actuator. It is static and every
		/// constructor call overwrites it, including the record constructor called inside
		/// CreateActuator_Type1.
		/// </summary>
		private static int actuatorNr;
		/// <summary>
		/// End points shared by all instances: CreateActuator_Load sets them, and
		/// CreateActuator_Type1 reads them to place the new cylinder.
		/// </summary>
		private static ext3D p1, p2;
		/// <summary>
		/// True when p1 and p2 came from an existing actuator or a selected line; when false,
		/// CreateActuator_Type1 places the cylinder along z, centred on the origin.
		/// </summary>
		private static bool endPosOK;
		/// <summary>
		/// Receives the three unit-system names from Model.unitSystem_model_Text, one per combo
		/// entry, in the same order as the cases in setupUnits.
		/// </summary>
		private string[] unitSystem = new string[3];


		/// <summary>
		/// Disposes the designer container before letting the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds and lays out the controls; the number fields are wired to Leave events, so typed
		/// values are parsed and checked only when focus leaves a field.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateActuator));
			this.label17 = new System.Windows.Forms.Label();
			this.fld_name = new System.Windows.Forms.TextBox();
			this.txt_F0 = new System.Windows.Forms.Label();
			this.fld_F0 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_v0 = new System.Windows.Forms.Label();
			this.fld_v0 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_L1 = new System.Windows.Forms.Label();
			this.fld_L1 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txt_stroke = new System.Windows.Forms.Label();
			this.txt_L0 = new System.Windows.Forms.Label();
			this.txt_Ln = new System.Windows.Forms.Label();
			this.fld_Ln = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_L0 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.fld_stroke = new System.Windows.Forms.TextBox();
			this.btn_Test = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.fld_purpose = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radio_out = new System.Windows.Forms.RadioButton();
			this.radio_in = new System.Windows.Forms.RadioButton();
			this.checkBox_inMotion = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.grpBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox_visible = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btn_color = new System.Windows.Forms.Button();
			this.fld_color = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.fld_message = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(114, 47);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(22, 13);
			this.label17.TabIndex = 18;
			this.label17.Text = "F =";
			// 
			// fld_name
			// 
			this.fld_name.Location = new System.Drawing.Point(142, 22);
			this.fld_name.Multiline = true;
			this.fld_name.Name = "fld_name";
			this.fld_name.Size = new System.Drawing.Size(206, 20);
			this.fld_name.TabIndex = 0;
			this.fld_name.Leave += new System.EventHandler(this.fld_name_Leave);
			// 
			// txt_F0
			// 
			this.txt_F0.AutoSize = true;
			this.txt_F0.Location = new System.Drawing.Point(284, 47);
			this.txt_F0.Name = "txt_F0";
			this.txt_F0.Size = new System.Drawing.Size(21, 13);
			this.txt_F0.TabIndex = 26;
			this.txt_F0.Text = "[N]";
			// 
			// fld_F0
			// 
			this.fld_F0.Location = new System.Drawing.Point(142, 44);
			this.fld_F0.Name = "fld_F0";
			this.fld_F0.Size = new System.Drawing.Size(136, 20);
			this.fld_F0.TabIndex = 1;
			this.fld_F0.Leave += new System.EventHandler(this.fld_F0_Leave);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(18, 47);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(88, 13);
			this.label20.TabIndex = 24;
			this.label20.Text = "max. stroke force";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 13);
			this.label3.TabIndex = 44;
			this.label3.Text = "actuator name :";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txt_F0);
			this.groupBox2.Controls.Add(this.fld_F0);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.txt_v0);
			this.groupBox2.Controls.Add(this.fld_v0);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Location = new System.Drawing.Point(23, 409);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 79);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Physics :";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(114, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 13);
			this.label1.TabIndex = 33;
			this.label1.Text = "v =";
			// 
			// txt_v0
			// 
			this.txt_v0.AutoSize = true;
			this.txt_v0.Location = new System.Drawing.Point(284, 25);
			this.txt_v0.Name = "txt_v0";
			this.txt_v0.Size = new System.Drawing.Size(31, 13);
			this.txt_v0.TabIndex = 17;
			this.txt_v0.Text = "[m/s]";
			// 
			// fld_v0
			// 
			this.fld_v0.Location = new System.Drawing.Point(142, 22);
			this.fld_v0.Name = "fld_v0";
			this.fld_v0.Size = new System.Drawing.Size(136, 20);
			this.fld_v0.TabIndex = 0;
			this.fld_v0.Leave += new System.EventHandler(this.fld_v0_Leave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(18, 25);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(75, 13);
			this.label14.TabIndex = 15;
			this.label14.Text = "stroke velocity";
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
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(96, 71);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 15;
			this.label11.Text = "Lmax =";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(409, 275);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(206, 21);
			this.cbo_UnitSystem.TabIndex = 4;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txt_L1);
			this.groupBox1.Controls.Add(this.fld_L1);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.txt_stroke);
			this.groupBox1.Controls.Add(this.txt_L0);
			this.groupBox1.Controls.Add(this.txt_Ln);
			this.groupBox1.Controls.Add(this.fld_Ln);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.fld_L0);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.fld_stroke);
			this.groupBox1.Location = new System.Drawing.Point(23, 270);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(362, 125);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Geometry :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(115, 27);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(22, 13);
			this.label13.TabIndex = 19;
			this.label13.Text = "L =";
			// 
			// txt_L1
			// 
			this.txt_L1.AutoSize = true;
			this.txt_L1.Location = new System.Drawing.Point(285, 27);
			this.txt_L1.Name = "txt_L1";
			this.txt_L1.Size = new System.Drawing.Size(21, 13);
			this.txt_L1.TabIndex = 18;
			this.txt_L1.Text = "[m]";
			// 
			// fld_L1
			// 
			this.fld_L1.Location = new System.Drawing.Point(143, 24);
			this.fld_L1.Name = "fld_L1";
			this.fld_L1.Size = new System.Drawing.Size(136, 20);
			this.fld_L1.TabIndex = 0;
			this.fld_L1.Leave += new System.EventHandler(this.fld_L1_Leave);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(19, 27);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(68, 13);
			this.label18.TabIndex = 16;
			this.label18.Text = "actual length";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(109, 49);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = "L0 =";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(19, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(39, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "stroke ";
			// 
			// txt_stroke
			// 
			this.txt_stroke.AutoSize = true;
			this.txt_stroke.Location = new System.Drawing.Point(285, 93);
			this.txt_stroke.Name = "txt_stroke";
			this.txt_stroke.Size = new System.Drawing.Size(21, 13);
			this.txt_stroke.TabIndex = 8;
			this.txt_stroke.Text = "[m]";
			// 
			// txt_L0
			// 
			this.txt_L0.AutoSize = true;
			this.txt_L0.Location = new System.Drawing.Point(285, 49);
			this.txt_L0.Name = "txt_L0";
			this.txt_L0.Size = new System.Drawing.Size(21, 13);
			this.txt_L0.TabIndex = 6;
			this.txt_L0.Text = "[m]";
			// 
			// txt_Ln
			// 
			this.txt_Ln.AutoSize = true;
			this.txt_Ln.Location = new System.Drawing.Point(285, 71);
			this.txt_Ln.Name = "txt_Ln";
			this.txt_Ln.Size = new System.Drawing.Size(21, 13);
			this.txt_Ln.TabIndex = 7;
			this.txt_Ln.Text = "[m]";
			// 
			// fld_Ln
			// 
			this.fld_Ln.Location = new System.Drawing.Point(143, 68);
			this.fld_Ln.Name = "fld_Ln";
			this.fld_Ln.Size = new System.Drawing.Size(136, 20);
			this.fld_Ln.TabIndex = 2;
			this.fld_Ln.Leave += new System.EventHandler(this.fld_Ln_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(19, 71);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(61, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "max. length";
			// 
			// fld_L0
			// 
			this.fld_L0.Location = new System.Drawing.Point(143, 46);
			this.fld_L0.Name = "fld_L0";
			this.fld_L0.Size = new System.Drawing.Size(136, 20);
			this.fld_L0.TabIndex = 1;
			this.fld_L0.Leave += new System.EventHandler(this.fld_L0_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(19, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "min. length";
			// 
			// fld_stroke
			// 
			this.fld_stroke.Location = new System.Drawing.Point(143, 90);
			this.fld_stroke.Name = "fld_stroke";
			this.fld_stroke.ReadOnly = true;
			this.fld_stroke.Size = new System.Drawing.Size(136, 20);
			this.fld_stroke.TabIndex = 3;
			this.fld_stroke.TabStop = false;
			// 
			// btn_Test
			// 
			this.btn_Test.Location = new System.Drawing.Point(409, 221);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(206, 24);
			this.btn_Test.TabIndex = 3;
			this.btn_Test.Text = "Set Data for Test Actuator";
			this.btn_Test.UseVisualStyleBackColor = true;
			this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(409, 578);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(76, 24);
			this.btn_Cancel.TabIndex = 5;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// fld_purpose
			// 
			this.fld_purpose.AutoSize = true;
			this.fld_purpose.Location = new System.Drawing.Point(406, 23);
			this.fld_purpose.Name = "fld_purpose";
			this.fld_purpose.Size = new System.Drawing.Size(213, 104);
			this.fld_purpose.TabIndex = 35;
			this.fld_purpose.Text = resources.GetString("fld_purpose.Text");
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(491, 578);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(124, 24);
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "OK  create actuator";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radio_out);
			this.groupBox3.Controls.Add(this.radio_in);
			this.groupBox3.Controls.Add(this.checkBox_inMotion);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Location = new System.Drawing.Point(409, 318);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(206, 77);
			this.groupBox3.TabIndex = 45;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Control :";
			// 
			// radio_out
			// 
			this.radio_out.AutoSize = true;
			this.radio_out.Enabled = false;
			this.radio_out.Location = new System.Drawing.Point(147, 49);
			this.radio_out.Name = "radio_out";
			this.radio_out.Size = new System.Drawing.Size(40, 17);
			this.radio_out.TabIndex = 36;
			this.radio_out.Text = "out";
			this.radio_out.UseVisualStyleBackColor = true;
			// 
			// radio_in
			// 
			this.radio_in.AutoSize = true;
			this.radio_in.Enabled = false;
			this.radio_in.Location = new System.Drawing.Point(108, 49);
			this.radio_in.Name = "radio_in";
			this.radio_in.Size = new System.Drawing.Size(33, 17);
			this.radio_in.TabIndex = 35;
			this.radio_in.Text = "in";
			this.radio_in.UseVisualStyleBackColor = true;
			// 
			// checkBox_inMotion
			// 
			this.checkBox_inMotion.AutoSize = true;
			this.checkBox_inMotion.Enabled = false;
			this.checkBox_inMotion.Location = new System.Drawing.Point(108, 28);
			this.checkBox_inMotion.Name = "checkBox_inMotion";
			this.checkBox_inMotion.Size = new System.Drawing.Size(59, 17);
			this.checkBox_inMotion.TabIndex = 34;
			this.checkBox_inMotion.TabStop = false;
			this.checkBox_inMotion.Text = "yes/no";
			this.checkBox_inMotion.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(18, 51);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(84, 13);
			this.label12.TabIndex = 24;
			this.label12.Text = "moving direction";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label15.Location = new System.Drawing.Point(18, 29);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(49, 13);
			this.label15.TabIndex = 15;
			this.label15.Text = "in motion";
			// 
			// grpBox4
			// 
			this.grpBox4.Controls.Add(this.checkBox_visible);
			this.grpBox4.Controls.Add(this.label7);
			this.grpBox4.Controls.Add(this.btn_color);
			this.grpBox4.Controls.Add(this.fld_color);
			this.grpBox4.Controls.Add(this.label6);
			this.grpBox4.Controls.Add(this.label3);
			this.grpBox4.Controls.Add(this.fld_name);
			this.grpBox4.Location = new System.Drawing.Point(23, 502);
			this.grpBox4.Name = "grpBox4";
			this.grpBox4.Size = new System.Drawing.Size(360, 100);
			this.grpBox4.TabIndex = 2;
			this.grpBox4.TabStop = false;
			this.grpBox4.Text = "General";
			// 
			// checkBox_visible
			// 
			this.checkBox_visible.AutoSize = true;
			this.checkBox_visible.Location = new System.Drawing.Point(143, 73);
			this.checkBox_visible.Name = "checkBox_visible";
			this.checkBox_visible.Size = new System.Drawing.Size(15, 14);
			this.checkBox_visible.TabIndex = 2;
			this.checkBox_visible.UseVisualStyleBackColor = true;
			this.checkBox_visible.CheckedChanged += new System.EventHandler(this.checkBox_visible_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(18, 74);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(84, 13);
			this.label7.TabIndex = 48;
			this.label7.Text = "actuator visible :";
			// 
			// btn_color
			// 
			this.btn_color.Location = new System.Drawing.Point(288, 47);
			this.btn_color.Name = "btn_color";
			this.btn_color.Size = new System.Drawing.Size(59, 23);
			this.btn_color.TabIndex = 1;
			this.btn_color.Text = "Table...";
			this.btn_color.UseVisualStyleBackColor = true;
			this.btn_color.Click += new System.EventHandler(this.btn_color_Click);
			// 
			// fld_color
			// 
			this.fld_color.Location = new System.Drawing.Point(142, 48);
			this.fld_color.Multiline = true;
			this.fld_color.Name = "fld_color";
			this.fld_color.ReadOnly = true;
			this.fld_color.Size = new System.Drawing.Size(136, 20);
			this.fld_color.TabIndex = 0;
			this.fld_color.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(18, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 13);
			this.label6.TabIndex = 45;
			this.label6.Text = "actuator color :";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(408, 409);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(55, 13);
			this.label23.TabIndex = 48;
			this.label23.Text = "message :";
			// 
			// fld_message
			// 
			this.fld_message.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.fld_message.Location = new System.Drawing.Point(409, 424);
			this.fld_message.Multiline = true;
			this.fld_message.Name = "fld_message";
			this.fld_message.ReadOnly = true;
			this.fld_message.Size = new System.Drawing.Size(206, 63);
			this.fld_message.TabIndex = 47;
			this.fld_message.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(407, 194);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(197, 24);
			this.label8.TabIndex = 49;
			this.label8.Text = "Fig. from Bachofen AG, Industrial Automation, \r\nUster, Switzerland";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::sonar.Properties.Resources.Abb__Actuator_2;
			this.pictureBox1.Location = new System.Drawing.Point(20, 21);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(366, 224);
			this.pictureBox1.TabIndex = 33;
			this.pictureBox1.TabStop = false;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(407, 128);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(216, 52);
			this.label16.TabIndex = 50;
			this.label16.Text = "the math. actuator has no specifiic joints\r\n(ball joint) whatsoever. there is just" +
    " a sphere \r\ndrawn on each end of the actuator that can \r\nbe used as a link-point.";
			// 
			// CreateActuator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(631, 620);
			this.ControlBox = false;
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.fld_message);
			this.Controls.Add(this.grpBox4);
			this.Controls.Add(this.groupBox3);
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
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateActuator";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Mathematical Actuator";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateActuator_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpBox4.ResumeLayout(false);
			this.grpBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// Parameterless constructor used to open the dialog for a new actuator; it resets the
		/// static edit index to 0.
		/// </summary>
		public CreateActuator()
		{
			InitializeComponent();

			CreateActuator.actuatorNr = 0;
		}


		/// <summary>
		/// Sets the static edit index to nr; CreateActuator_Type1 also calls this with the next
		/// Model.actuatorID to build a stored record.
		/// </summary>
		public CreateActuator(int nr)
		{
			InitializeComponent();

			CreateActuator.actuatorNr = nr;
		}


		/// <summary>
		/// Chooses one of three setups from the static index and the record's bObj, fills the
		/// fields and display units, then runs TestInput once so the message box shows the starting
		/// state.
		/// </summary>
		private void CreateActuator_Load(object sender, EventArgs e)
		{
			int i, j;
			objectClass obj1, obj2;
			int link1, link2;

			// load current data
			if (CreateActuator.actuatorNr > 0)
			{
				// Record that owns a body: the current values are first backed up into record 0 so
				// that Cancel can restore them.
				if (Model.actrPtr[CreateActuator.actuatorNr].bObj > 0)
     			{	putIntoZeroRecord();
					bObj = Model.actrPtr[CreateActuator.actuatorNr].bObj;
					// get points
					CreateActuator.p1 = Model.objM[bObj].RT.TransformCoord(Model.objM[bObj].primData.basisPt);
					// World end points come from the cylinder's local basis and top points,
					// rotated by RT and then shifted by the body position bPt.
					CreateActuator.p2 = Model.objM[bObj].RT.TransformCoord(Model.objM[bObj].primData.topPt);
					CreateActuator.p1.x += Model.objM[bObj].bPt.x;
					CreateActuator.p1.y += Model.objM[bObj].bPt.y;
					CreateActuator.p1.z += Model.objM[bObj].bPt.z;
					CreateActuator.p2.x += Model.objM[bObj].bPt.x;
					CreateActuator.p2.y += Model.objM[bObj].bPt.y;
					CreateActuator.p2.z += Model.objM[bObj].bPt.z;
					CreateActuator.p1.inUse = CreateActuator.p2.inUse = true;
					// Each field is copied from the stored record; the colour name is rebuilt from
					// the RGB values instead of being read from the record.
					CreateActuator.endPosOK = true;

					L1 = Model.actrPtr[CreateActuator.actuatorNr].L1;
					L0 = Model.actrPtr[CreateActuator.actuatorNr].L0;
					Ln = Model.actrPtr[CreateActuator.actuatorNr].Ln;
					v0 = Model.actrPtr[CreateActuator.actuatorNr].v0;
					F0 = Model.actrPtr[CreateActuator.actuatorNr].F0;
					name = Model.actrPtr[CreateActuator.actuatorNr].name;
					cRed = Model.actrPtr[CreateActuator.actuatorNr].cRed;
					cGreen = Model.actrPtr[CreateActuator.actuatorNr].cGreen;
					cBlue = Model.actrPtr[CreateActuator.actuatorNr].cBlue;
					colorName = "RGB = (" + cRed.ToString() + "," + cGreen.ToString() + "," + cBlue.ToString() + ")";
					visible = Model.actrPtr[CreateActuator.actuatorNr].visible;
					kIndex_1 = Model.actrPtr[CreateActuator.actuatorNr].kIndex_1;
					LDest = Model.actrPtr[CreateActuator.actuatorNr].LDest;
					triggerState = Model.actrPtr[CreateActuator.actuatorNr].triggerState;
					selected = Model.actrPtr[CreateActuator.actuatorNr].selected;
					inUse = Model.actrPtr[CreateActuator.actuatorNr].inUse;
					actuatorID = Model.actrPtr[CreateActuator.actuatorNr].actuatorID;

					// set units for display
					unitSystem							 = Model.unitSystem_model_Text;
					cbo_UnitSystem.Items.Add(unitSystem[0]);
					cbo_UnitSystem.Items.Add(unitSystem[1]);
					cbo_UnitSystem.Items.Add(unitSystem[2]);
					cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
					this.dlgUnitSystem					 = Model.Pref_userUnitSystem;
					setupActuatorData();
					setupUnits();

					// check whether object has links - if object does have links, geometry data can not be changed
					btn_OK.Text							 = "OK";
					Text								 = "Edit Mathematical Actuator (Free)";
					// Geometry stays editable unless some in-use link names this body as an OBJECT
					// on either side; the first match disables all length fields and stops the
					// search.
					if ((Model.actrPtr[CreateActuator.actuatorNr].bObj > 0) && (Model.objM[Model.actrPtr[CreateActuator.actuatorNr].bObj].nk > 0)) 
     				{
						for (i = 1; i <= Model.lastLink; i++)
     					{	if (Model.objK[i].inUse)
     						{	
								obj1				 = Model.objK[i].class1;
								obj2				 = Model.objK[i].class2;
								link1				 = Model.objK[i].obj1;
								link2				 = Model.objK[i].obj2;
								// && binds tighter than ||, so this reads as (side 1 is this
								// object) or (side 2 is this object).
								if ((obj1 == objectClass.OBJECT) && (link1 == Model.actrPtr[ CreateActuator.actuatorNr].bObj) || (obj2 == objectClass.OBJECT) && (link2 == Model.actrPtr[ CreateActuator.actuatorNr].bObj))
     							{
									fld_L1.Enabled		 = false;
									fld_L0.Enabled		 = false;
									fld_Ln.Enabled		 = false;
									fld_stroke.Enabled	 = false;
									break;
								}
							}
						}
					}
				}
				else // is math actuator
				{	putIntoZeroRecord();
					// Link-only actuator: its end points are read from the link stored in
					// kIndex_1.
					j = Model.actrPtr[CreateActuator.actuatorNr].kIndex_1;
					Model.objK[j].Coord(ref CreateActuator.p1, ref  CreateActuator.p2);
					CreateActuator.p1.inUse = CreateActuator.p2.inUse = true;
					CreateActuator.endPosOK = true;

					L1 = Model.actrPtr[CreateActuator.actuatorNr].L1;
					L0 = Model.actrPtr[CreateActuator.actuatorNr].L0;
					Ln = Model.actrPtr[CreateActuator.actuatorNr].Ln;
					v0 = Model.actrPtr[CreateActuator.actuatorNr].v0;
					F0 = Model.actrPtr[CreateActuator.actuatorNr].F0;
					name = Model.actrPtr[CreateActuator.actuatorNr].name;
					cRed = Model.actrPtr[CreateActuator.actuatorNr].cRed;
					cGreen = Model.actrPtr[CreateActuator.actuatorNr].cGreen;
					cBlue = Model.actrPtr[CreateActuator.actuatorNr].cBlue;
					colorName = "RGB = (" + cRed.ToString() + "," + cGreen.ToString() + "," + cBlue.ToString() + ")";
					visible = Model.actrPtr[CreateActuator.actuatorNr].visible;
					kIndex_1 = Model.actrPtr[CreateActuator.actuatorNr].kIndex_1;
					LDest = Model.actrPtr[CreateActuator.actuatorNr].LDest;
					triggerState = Model.actrPtr[CreateActuator.actuatorNr].triggerState;
					selected = Model.actrPtr[CreateActuator.actuatorNr].selected;
					inUse = Model.actrPtr[CreateActuator.actuatorNr].inUse;
					actuatorID = Model.actrPtr[CreateActuator.actuatorNr].actuatorID;

					// set units for display
					unitSystem							 = Model.unitSystem_model_Text;
					cbo_UnitSystem.Items.Add(unitSystem[0]);
					cbo_UnitSystem.Items.Add(unitSystem[1]);
					cbo_UnitSystem.Items.Add(unitSystem[2]);
					cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
					this.dlgUnitSystem					 = Model.Pref_userUnitSystem;
					setupActuatorData();
					setupUnits();

					btn_OK.Text							 = "OK";
					Text								 = "Edit Mathematical Actuator (Linked)";
					// A linked actuator's lengths are fixed by its link, so the length fields and
					// the test-data button are disabled.
					fld_L1.Enabled						 = false;
					btn_Test.Enabled					 = false;
					fld_L0.Enabled						 = false;
					fld_Ln.Enabled						 = false;
					fld_stroke.Enabled					 = false;
				}
			} // actuatorNr > 0
			else
			{	
				// New actuator: the end points start at the origin and are marked not set until a
				// selected line supplies them.
				CreateActuator.p1.x = CreateActuator.p1.y = CreateActuator.p1.z = 0;
				CreateActuator.p2.x = CreateActuator.p2.y = CreateActuator.p2.z = 0;
				CreateActuator.p1.inUse = CreateActuator.p2.inUse = true;
				CreateActuator.endPosOK = false;

				int pData;
				// If the selected element is an in-use LINE, its two consecutive points in
				// Model.pData become the end points and their distance becomes L1. For example,
				// points (0,0,0) and (0,0,12) give L1 = 12.
				if ((Model.selectedElem > 0) && Model.objED[Model.selectedElem].inUse && (Model.objED[Model.selectedElem].elemType == elementType.LINE))
     			{	pData				 = Model.objED[Model.selectedElem].pDataIdx;
					CreateActuator.p1	 = Model.pData[pData];
					CreateActuator.p2	 = Model.pData[pData + 1];	
					L1					 = Model.calc3D.VectorLength( CreateActuator.p1,  CreateActuator.p2);
					CreateActuator.endPosOK = true;
				}

				// Without a selected line L1 stays 0, so TestInput reports the input as incomplete
				// until a length is typed.
				if (!CreateActuator.endPosOK)
     			{
					L1 = 0;
				}
				L0 = 0;
				Ln = 0;
				v0 = 0;
				F0 = 0;
				name = "";
				colorIndex = 0;
				colorName = "no color name";
				cRed = 128;
				cGreen = 128;
				cBlue = 128;
				visible = true;

				// set units for display
				unitSystem							 = Model.unitSystem_model_Text;
				cbo_UnitSystem.Items.Add(unitSystem[0]);
				cbo_UnitSystem.Items.Add(unitSystem[1]);
				cbo_UnitSystem.Items.Add(unitSystem[2]);
				cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
				this.dlgUnitSystem					 = Model.Pref_userUnitSystem;
				setupActuatorData();
				setupUnits();
			}

			// Runs for every setup so that fld_message and the stroke field match the loaded
			// values.
			TestInput();
		}


		/// <summary>
		/// Copies every persistent field of the edited record into record 0, which this dialog uses
		/// as a backup slot.
		/// </summary>
		private void putIntoZeroRecord()
		{	Model.actrPtr[0].bObj			 = Model.actrPtr[CreateActuator.actuatorNr].bObj;
			Model.actrPtr[0].kIndex_1		 = Model.actrPtr[CreateActuator.actuatorNr].kIndex_1;
			Model.actrPtr[0].L0				 = Model.actrPtr[CreateActuator.actuatorNr].L0;
			Model.actrPtr[0].Ln				 = Model.actrPtr[CreateActuator.actuatorNr].Ln;
			Model.actrPtr[0].L1				 = Model.actrPtr[CreateActuator.actuatorNr].L1;
			Model.actrPtr[0].LDest			 = Model.actrPtr[CreateActuator.actuatorNr].LDest;
			Model.actrPtr[0].v0				 = Model.actrPtr[CreateActuator.actuatorNr].v0;
			Model.actrPtr[0].F0				 = Model.actrPtr[CreateActuator.actuatorNr].F0;
			Model.actrPtr[0].triggerState	 = Model.actrPtr[CreateActuator.actuatorNr].triggerState;
			Model.actrPtr[0].name			 = Model.actrPtr[CreateActuator.actuatorNr].name;
			Model.actrPtr[0].colorName		 = Model.actrPtr[CreateActuator.actuatorNr].colorName;
			Model.actrPtr[0].colorIndex		 = Model.actrPtr[CreateActuator.actuatorNr].colorIndex;
			Model.actrPtr[0].cRed			 = Model.actrPtr[CreateActuator.actuatorNr].cRed;
			Model.actrPtr[0].cGreen			 = Model.actrPtr[CreateActuator.actuatorNr].cGreen;
			Model.actrPtr[0].cBlue			 = Model.actrPtr[CreateActuator.actuatorNr].cBlue;
			Model.actrPtr[0].visible		 = Model.actrPtr[CreateActuator.actuatorNr].visible;
			Model.actrPtr[0].selected		 = Model.actrPtr[CreateActuator.actuatorNr].selected;
			Model.actrPtr[0].inUse			 = Model.actrPtr[CreateActuator.actuatorNr].inUse;
			Model.actrPtr[0].actuatorID		 = Model.actrPtr[CreateActuator.actuatorNr].actuatorID;
		}


		/// <summary>
		/// Restores the edited record from record 0. For a new actuator the index is 0, so record 0
		/// is copied onto itself.
		/// </summary>
		private void getFromZeroRecord()
		{	Model.actrPtr[CreateActuator.actuatorNr].bObj		 = Model.actrPtr[0].bObj;
			Model.actrPtr[CreateActuator.actuatorNr].kIndex_1	 = Model.actrPtr[0].kIndex_1;
			Model.actrPtr[CreateActuator.actuatorNr].L0			 = Model.actrPtr[0].L0;
			Model.actrPtr[CreateActuator.actuatorNr].Ln			 = Model.actrPtr[0].Ln;
			Model.actrPtr[CreateActuator.actuatorNr].L1			 = Model.actrPtr[0].L1;
			Model.actrPtr[CreateActuator.actuatorNr].LDest		 = Model.actrPtr[0].LDest;
			Model.actrPtr[CreateActuator.actuatorNr].v0			 = Model.actrPtr[0].v0;
			Model.actrPtr[CreateActuator.actuatorNr].F0			 = Model.actrPtr[0].F0;
			Model.actrPtr[CreateActuator.actuatorNr].triggerState= Model.actrPtr[0].triggerState;
			Model.actrPtr[CreateActuator.actuatorNr].name		 = Model.actrPtr[0].name;
			Model.actrPtr[CreateActuator.actuatorNr].colorName	 = Model.actrPtr[0].colorName;
			Model.actrPtr[CreateActuator.actuatorNr].colorIndex	 = Model.actrPtr[0].colorIndex;
			Model.actrPtr[CreateActuator.actuatorNr].cRed		 = Model.actrPtr[0].cRed;
			Model.actrPtr[CreateActuator.actuatorNr].cGreen		 = Model.actrPtr[0].cGreen;
			Model.actrPtr[CreateActuator.actuatorNr].cBlue		 = Model.actrPtr[0].cBlue;
			Model.actrPtr[CreateActuator.actuatorNr].visible	 = Model.actrPtr[0].visible;
			Model.actrPtr[CreateActuator.actuatorNr].selected	 = Model.actrPtr[0].selected;
			Model.actrPtr[CreateActuator.actuatorNr].inUse		 = Model.actrPtr[0].inUse;
			Model.actrPtr[CreateActuator.actuatorNr].actuatorID	 = Model.actrPtr[0].actuatorID;
		}


		private void setupUnits()
		{
			// Only the unit labels change here; the numbers in the fields are rescaled by
			// setupActuatorData. Indices outside 0 to 2 leave the labels as they are.
			switch (dlgUnitSystem)
   			{	case 0 :  //"[m]";
					txt_L1.Text						 = "[m]";
					txt_L0.Text						 = "[m]";
					txt_Ln.Text						 = "[m]";
					txt_stroke.Text					 = "[m]";
					txt_v0.Text						 = "[m/s]";
					txt_F0.Text						 = "[N]";
					break;
				case 1 :  //"[cm]" "[cm/us]" "[g cm/us2]";
					txt_L1.Text						 = "[cm]";
					txt_L0.Text						 = "[cm]";
					txt_Ln.Text						 = "[cm]";
					txt_stroke.Text					 = "[cm]";
					txt_v0.Text						 = "[cm/us]";
					txt_F0.Text						 = "[g cm/us2]";
					break;
				case 2 :  //"[cm]" "[cm/s]" "[g cm/s2]"
					txt_L1.Text						 = "[cm]";
					txt_L0.Text						 = "[cm]";
					txt_Ln.Text						 = "[cm]";
					txt_stroke.Text					 = "[cm]";
					txt_v0.Text						 = "[cm/s]";
					txt_F0.Text						 = "[g cm/s2]";
					break;
			}
		}



		private void setupActuatorData()
		{
			// Values are kept in Model.calcSystem and multiplied by SysFactor(calcSystem,
			// dlgUnitSystem, kind) only for display; kind 3 is used for lengths, 2 for velocity
			// and 0 for force.
			double factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_L1.Text = ((float)(L1 * factor)).ToString();
			fld_L0.Text = ((float)(L0 * factor)).ToString();
			fld_Ln.Text = ((float)(Ln * factor)).ToString();
			// The stroke is derived as Ln - L0, so with L0 = 10 and Ln = 15 it shows 5 times the
			// length factor.
			fld_stroke.Text = ((float)((Ln - L0) * factor)).ToString();

			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
			fld_v0.Text = ((float)(v0 * factor)).ToString();

			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
			fld_F0.Text = ((float)(F0 * factor)).ToString();

			fld_name.Text = name;
			fld_color.Text = colorName;
			checkBox_visible.Checked = visible;
		}


		//************SET COLOR ****************************
		private void btn_color_Click(object sender, EventArgs e)
		{
			// If the colour dialog is cancelled, the current colour is kept.
			if (colorDialog1.ShowDialog() != DialogResult.OK) return;
			
			Color c = new Color();
			c = colorDialog1.Color;

			// The record keeps only the RGB components and a readable name; alpha is dropped.
			cRed = c.R;
			cGreen = c.G;
			cBlue = c.B;
			colorName = "RGB = (" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
			fld_color.Text = colorName;
		}


		// test data
		private void btn_Test_Click(object sender, EventArgs e)
		{
			// Sample values in calc units that pass TestInput: L1 = L0 = 10, Ln = 15 (stroke 5),
			// with small positive v0 and F0.
			L0 = 10;
			Ln = 15;
			L1 = L0;
			v0 = 0.0001;
			F0 = 0.0001;
			name = "test actuator";
			visible = true;

			cRed = 128;
			cGreen = 128;
			cBlue = 128;
			colorName = "RGB = (" + cRed.ToString() + "," + cGreen.ToString() + "," + cBlue.ToString() + ")";

			setupActuatorData();
			TestInput();
		}


		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Invalid input keeps the dialog open, sounds a beep and turns the message red;
			// nothing is written to the model.
			if (TestInput())
			{
				// create a new actuator 
				if (CreateActuator.actuatorNr == 0)
				{
					Cursor.Current = Cursors.WaitCursor;

					int oldIdx_act = Model.lastActuator;
					// Passes the dialog's own fields. CreateActuator_Type1 appends one record and
					// one body, and the undo entry spans the record indices from oldIdx_act + 1 to
					// newIdx_act.
					CreateActuator_Type1(L0, Ln, F0, v0);
					int newIdx_act = Model.lastActuator;
					//objects
					Undo.NewEventLine(event_ID.EVT_ACTUATOR_NEW, objectClass.OBJECT, (oldIdx_act + 1), newIdx_act, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
				}
				else
				{	Model.actrPtr[CreateActuator.actuatorNr].bObj		 = bObj;
					Model.actrPtr[CreateActuator.actuatorNr].kIndex_1	 = kIndex_1;
					Model.actrPtr[CreateActuator.actuatorNr].L0			 = L0;
					Model.actrPtr[CreateActuator.actuatorNr].Ln			 = Ln;
					Model.actrPtr[CreateActuator.actuatorNr].L1			 = L1;
					Model.actrPtr[CreateActuator.actuatorNr].LDest		 = LDest;
					Model.actrPtr[CreateActuator.actuatorNr].v0			 = v0;
					Model.actrPtr[CreateActuator.actuatorNr].F0			 = F0;
					Model.actrPtr[CreateActuator.actuatorNr].triggerState= triggerState;
					Model.actrPtr[CreateActuator.actuatorNr].name		 = name;
					Model.actrPtr[CreateActuator.actuatorNr].colorName	 = colorName;
					Model.actrPtr[CreateActuator.actuatorNr].colorIndex	 = colorIndex;
					Model.actrPtr[CreateActuator.actuatorNr].cRed		 = cRed;
					Model.actrPtr[CreateActuator.actuatorNr].cGreen		 = cGreen;
					Model.actrPtr[CreateActuator.actuatorNr].cBlue		 = cBlue;
					Model.actrPtr[CreateActuator.actuatorNr].visible	 = visible;
					Model.actrPtr[CreateActuator.actuatorNr].selected	 = selected;
					Model.actrPtr[CreateActuator.actuatorNr].inUse		 = inUse;
					Model.actrPtr[CreateActuator.actuatorNr].actuatorID	 = actuatorID;

					// When editing, the cylinder body is resized to length L0, centred on its
					// local origin along z.
					Model.objM[bObj].primData.basisPt.z = -(0.5 * L0);
					Model.objM[bObj].primData.topPt.z	= 0.5 * L0;
					Model.objM[bObj].primData.size.z	= L0;
					// Bounding radius: 1.01 times the distance from the centre to a rim corner,
					// half length 0.5*L0 and radius 0.1*L0. For L0 = 10 this gives
					// 1.01*sqrt(25+1), about 5.15.
					Model.objM[bObj].objSize = 1.01 * System.Math.Sqrt((0.5 * L0) * (0.5 * L0) + (0.1 * L0) * (0.1 * L0));
				}

				// The form is closed before the views are redrawn, so the redraw shows the record
				// that was just written.
				Close();
				Model.UpdateAllViews();
			}
			else
			{	Model.Beep();
				fld_message.ForeColor				 =  System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Cancel discards the edit by restoring the record from the backup in record 0.
		/// </summary>
		private void btn_Cancel_Click(object sender, EventArgs e)
		{	getFromZeroRecord();
			Close();
		}

		/// <summary>
		/// Switching units changes only the display: the stored values stay in calc units and the
		/// fields are refilled and relabelled.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{	this.dlgUnitSystem				 = cbo_UnitSystem.SelectedIndex;
			setupActuatorData();
			setupUnits();
			this.Invalidate(true);
		}



		/// <summary>
		/// Rebuilds the status text from the current calc-unit fields and returns whether the
		/// actuator can be created. It is called after every field edit, on load and by OK.
		/// </summary>
		private bool TestInput()
		{
			bool flag							 = true;
			string strMessage					 = "";

			// Here the stroke text comes from a double and is not rounded through float as in
			// setupActuatorData, so the displayed digits can differ.
			if ((Ln > 0) && (L0 > 0))
			{	double st						 = (Ln - L0) * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
				fld_stroke.Text					 = st.ToString();
			}

			// If L1 or L0 is not positive, the check fails without a message; the completeness
			// test below then adds the text.
			if ((L1 > 0) && (L0 > 0))
				{
				// Example: L0 = 10 and L1 = 8 produce "error: L0 > L ?".
				if (L1 < L0)
     				{	strMessage				 =  "error: L0 > L ?\r\n";
					flag					 = false;
				}
			}
			else
     			{	flag					 = false;
			}

			// The same pattern applies to the upper bound: with Ln = 15, any L1 above 15 fails.
			if ((L1 > 0) && (Ln > 0))
			{
				if (L1 > Ln)
     			{	strMessage				 = strMessage + "error: Ln < L ?\r\n";
					flag					 = false;
				}
			}
			else
     			{	flag					 = false;
			}
			
			// The v or F hint is added only when the length checks passed, and only the first
			// missing one is named. For example, v0 = 0 gives "input not complete -> v".
			if ((L1 <= 0) || (L0 <= 0) || (Ln <= 0) || (v0 <= 0) || (F0 <= 0))
			{	strMessage						 = strMessage + "input not complete";
				if (flag)
     				{
					if (v0 <= 0)
     					{	strMessage				 = strMessage + " -> v";
					}
					else
     					{
						if (F0 <= 0)
     						{	strMessage			 = strMessage + " -> F";
						}
					}
				}
				flag							 = false;
			}

			if (flag)
     			{
				strMessage						 =  "actuator ok";
				fld_message.Text				 = strMessage;
				return(true);
			}
			else
     			{
				fld_message.Text				 = strMessage;
				return(false);
			}
		}

		//********** CALLED FROM OUTSIDE *************

		public bool CreateActuator_Type1(double L0, double Ln, double F0, double v0)
		{
			// Appends a new record whose constructor builds a full form and also resets the static
			// edit index to the new Model.actuatorID.
			Model.actrPtr.Add(new CreateActuator((Model.actuatorID = Model.actuatorID + 1)));
			Model.lastActuator = Model.actrPtr.Count - 1;

			// Each new actuator also gets a new cylinder body, which becomes the record's bObj.
			Model.objM.Add(new Microbe((Model.microbeID = Model.microbeID + 1)));
			Model.lastMicrobe = Model.objM.Count - 1;
			Model.objM[Model.lastMicrobe].setupNewCylinder();

			// Without end points from load, the cylinder runs along z from -L0/2 to +L0/2.
			if (!CreateActuator.endPosOK)
			{	CreateActuator.p1.x = 0;
				CreateActuator.p1.y = 0;
				CreateActuator.p1.z = -(0.5 * L0);
				CreateActuator.p1.inUse = true;

				CreateActuator.p2.x = 0;
				CreateActuator.p2.y = 0;
				CreateActuator.p2.z = (0.5 * L0);
				CreateActuator.p2.inUse = true;
			}
			// Radius 0.1*L0 gives diameter 2 for L0 = 10; objSize in btn_OK_Click uses the same
			// radius.
			double radius = 0.1 * L0;

			// Geometry, inertia and the shift to the origin are applied in this order to the new
			// body.
			Model.objM[Model.lastMicrobe].setupCylinderGeometry(CreateActuator.p1, CreateActuator.p2, (2.0 * radius), false);
			Model.objM[Model.lastMicrobe].setMomentOfInertia();
			Model.objM[Model.lastMicrobe].translateToOrigin();
			Model.objM[Model.lastMicrobe].name	 = "dummy object (actuator)";
			Model.objM[Model.lastMicrobe].objType= objectType.ACTUATOR;

			//create tree-view node: 
			if (ObjectTool.Active) ObjectTool.treeView1_setupObjectStructure();

			// Geometry comes from the parameters, but L1, the name, colour and visibility come
			// from this instance's fields, so the caller's record or dialog must hold them first.
			Model.actrPtr[Model.lastActuator].bObj		 = Model.lastMicrobe;
			Model.actrPtr[Model.lastActuator].kIndex_1	 = 0;
			Model.actrPtr[Model.lastActuator].kIndex_2	 = 0;
			Model.actrPtr[Model.lastActuator].L1		 = L1;
			Model.actrPtr[Model.lastActuator].L0		 = L0;
			Model.actrPtr[Model.lastActuator].Ln		 = Ln;
			Model.actrPtr[Model.lastActuator].LDest		 = 0;
			Model.actrPtr[Model.lastActuator].v0		 = v0;
			Model.actrPtr[Model.lastActuator].F0		 = F0;
			Model.actrPtr[Model.lastActuator].triggerState= 0;
			Model.actrPtr[Model.lastActuator].name		 = name;
			Model.actrPtr[Model.lastActuator].colorName	 = colorName;
			Model.actrPtr[Model.lastActuator].colorIndex = -1;
			Model.actrPtr[Model.lastActuator].cRed		 = cRed;
			Model.actrPtr[Model.lastActuator].cGreen	 = cGreen;
			Model.actrPtr[Model.lastActuator].cBlue		 = cBlue;
			Model.actrPtr[Model.lastActuator].visible	 = visible;
			Model.actrPtr[Model.lastActuator].selected	 = false;
			Model.actrPtr[Model.lastActuator].inUse		 = true;

			//create tree-view node: 
			if (ObjectTool.Active) ObjectTool.treeView1_AddActuator(Model.actrPtr[Model.lastActuator].name);
			return(true);
		}


		/// <summary>
		/// Resets the record to empty defaults and marks it unused. actuatorID is not touched.
		/// </summary>
		public void ClearRecord()
		{
			bObj				 = 0;
			kIndex_1			 = 0;
			kIndex_2			 = 0;
			L1					 = 0;
			L0					 = 0;
			Ln					 = 0;
			LDest				 = 0;
			v0					 = 0;
			F0					 = 0;
			triggerState		 = 0;
			name				 = "actuator";
			colorName			 = "";
			colorIndex			 = 0;
			cRed				 = 128;
			cGreen				 = 128;
			cBlue				 = 128;
			visible				 = true;
			selected			 = false;
			inUse				 = false;
		}


		private void fld_L1_Leave(object sender, EventArgs e)
		{
			double D;
			// Text that does not parse, or a value <= 0, leaves L1 unchanged; the value is
			// converted from display units back to calc units.
			if (Double.TryParse(fld_L1.Text, out D))
			{	if (D > 0)
				{	L1			 = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
				}
			}
			TestInput();
		}


		private void fld_L0_Leave(object sender, EventArgs e)
		{
			double D;
			if (Double.TryParse(fld_L0.Text, out D))
			{
				if (D > 0)
				{	this.L0 = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
				}
			}
			TestInput();
		}


		private void fld_Ln_Leave(object sender, EventArgs e)
		{
			double D;
			if (Double.TryParse(fld_Ln.Text, out D))
			{
				if (D > 0)
				{	Ln = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 3);
				}
			}
			TestInput();
		}


		private void fld_v0_Leave(object sender, EventArgs e)
		{
			double D;
			if (Double.TryParse(fld_v0.Text, out D))
			{
				if (D > 0)
				{	v0			 = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 2);
				}
			}
			TestInput();
		}


		private void fld_F0_Leave(object sender, EventArgs e)
		{
			double D;
			if (Double.TryParse(fld_F0.Text, out D))
			{
				if (D > 0)
				{	F0			 = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
				}
			}
			TestInput();
		}


		/// <summary>
		/// The name is trimmed and cut to 31 characters, so a 40-character entry keeps its first
		/// 31.
		/// </summary>
		private void fld_name_Leave(object sender, EventArgs e)
		{	name				 = fld_name.Text;
			name				 = name.Trim();
			if (name.Length > 31)
			{	name			 = name.Substring(0, 31);
			}
		}


		private void checkBox_visible_CheckedChanged(object sender, EventArgs e)
		{	visible				 = checkBox_visible.Checked;
		}

		/// <summary>
		/// Counts records from i1 to i2 inclusive that are not in use, and returns 0 when i2 &lt;
		/// i1. For example, indices 1 to 3 with only record 2 unused give 1.
		/// </summary>
		public int countUnused(int i1, int i2)
		{
			int i;
			int count			 = 0;

			if (i2 >= i1)
     		{	for (i = i1; i <= i2; i++)
				{	if (!Model.actrPtr[i].inUse)
					{count++;}
				}
			}
			return(count);
		}

		/// <summary>
		/// Replaces this record's body with one new mathematical link that joins the two objects
		/// the body was linked to. The body must have exactly two links; otherwise the method
		/// returns false.
		/// </summary>
		public bool transformToMathActuator()
		{
			int i, j, actuatorID;
			int srcObjIdx		 = bObj;
			if (Model.objM[srcObjIdx].nk != 2)
     		{	return(false);
			}
			int nrLinks			 = 0;

			// search actuator index
			actuatorID			 = Model.actrPtr.IndexOf(this);

			// create link
			Model.objK.Add(new Link((Model.linkID = Model.linkID + 1)));
			// The new link is appended before the scan, so the loop bound Model.lastLink includes
			// it.
			Model.lastLink		 = Model.objK.Count - 1;

			// setup link
			Model.objK[Model.lastLink].ClearRecord();
			Model.objK[Model.lastLink].inUse					 = true;
			Model.objK[Model.lastLink].lType					 = linkType.ACTUATOR;
			Model.objK[Model.lastLink].utilization				 = linkUtilization.MATHEMATICAL;
			Model.objK[Model.lastLink].fct						 = linkFunction.NO_FUNCTION;
		
			// investigate all links
			for (j = 1; ((j <= Model.lastLink) && (nrLinks < 2)); j++)
			{	// object IS bound to link (other class is also OBJECT)
				// Only links with OBJECT on both sides are checked, and the loop stops once two
				// matches are found. The first match supplies side 1 of the new link and the
				// second supplies side 2, each taken from the far end.
				if ((Model.objK[j].class1 == objectClass.OBJECT) && (Model.objK[j].class2 == objectClass.OBJECT))
     			{	// link connects bone to other object
					// Whichever side names the body, the other side is copied, so the new link
					// joins the two neighbours directly.
					if (Model.objK[j].obj1 == srcObjIdx)
     				{	nrLinks++;
						if (nrLinks == 1)
     					{	Model.objK[Model.lastLink].class1 = Model.objK[j].class2;
							Model.objK[Model.lastLink].obj1 = Model.objK[j].obj2;
							Model.objK[Model.lastLink].link1 = Model.objK[j].link2;
						}
						else
     						{	if (nrLinks == 2)
     							{	Model.objK[Model.lastLink].class2 = Model.objK[j].class2;
								Model.objK[Model.lastLink].obj2 = Model.objK[j].obj2;
								Model.objK[Model.lastLink].link2 = Model.objK[j].link2;
								kIndex_2 = Model.lastLink;
							}
						}
						// Each matched link is deactivated, not removed, so link indices stay
						// stable.
						Model.objK[j].inUse = false;
					}
					else // link connects microbe to other object
					{	if (Model.objK[j].obj2 == srcObjIdx)
     					{	nrLinks++;
							if (nrLinks == 1)
     						{	Model.objK[Model.lastLink].class1 = Model.objK[j].class1;
								Model.objK[Model.lastLink].obj1 = Model.objK[j].obj1;
								Model.objK[Model.lastLink].link1 = Model.objK[j].link1;
							}
							else
     							{	if (nrLinks == 2)
     								{	Model.objK[Model.lastLink].class2 = Model.objK[j].class1;
									Model.objK[Model.lastLink].obj2 = Model.objK[j].obj1;
									Model.objK[Model.lastLink].link2 = Model.objK[j].link1;
									kIndex_2 = Model.lastLink;
								}
							}
							Model.objK[j].inUse = false;
						}
					}
				}
			} // for j

			// Fewer than two matches means the body was not linked at both ends as expected.
			if (nrLinks < 2)
     		{
				System.Windows.Forms.MessageBox.Show("function 'transformToMathActuator() -> links not found?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return(false);
			}

			// From now on the record is link-only and is identified by this single link.
			kIndex_1			 = Model.lastLink;	// memorize IDX of actuator links
			kIndex_2			 = 0;

			Model.objK[Model.lastLink].kc = 0;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_000_NO_YIELD;

			// remove object that was used for actuator
			Model.objM[srcObjIdx].inUse = false;
			// With bObj set to 0, the other methods treat this record as a link-only actuator.
			bObj						= 0;

			// remove activation rule
			for (i = 1; i <= Model.lastiActRule; i++)
     		{	if (Model.iActRule[i].obj1 == srcObjIdx || Model.iActRule[i].obj2 == srcObjIdx)
     			{	Model.iActRule[i].inUse = false;
				}
			}

			// The three tree views are rebuilt because links, objects and actuators all changed.
			if (ObjectTool.Active)
			{
				ObjectTool.treeView1_setupLinkStructure();
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupActuatorStructure();
			}
			return(true);
		}


		/// <summary>
		/// Deactivates the links that represent this actuator, removes its body when it has one,
		/// removes the record itself, and then recomputes both last indices.
		/// </summary>
		public void clear()
		{
			// search actuator index
			int actuatorID			 = Model.actrPtr.IndexOf(this);

			// The body index is saved before removal, because the record is removed from
			// Model.actrPtr after the body.
			int objIdx					 = bObj;
			if (bObj > 0)
   			{
				if ((bObj <= Model.objM.Count - 1) && (Model.objM[bObj].nk > 0))
     				{
					if (kIndex_1 > 0)
     				{	Model.objK[kIndex_1].inUse = false;
					}
					if (kIndex_2 > 0)
     				{	Model.objK[kIndex_2].inUse = false;
					}
				}
			}
			else //is math. actuator
			{
				if (kIndex_1 > 0)
     			{	Model.objK[kIndex_1].inUse = false;
				}
				if (kIndex_2 > 0)
     			{	Model.objK[kIndex_2].inUse = false;
				}
			}
			if (objIdx > 0) Model.objM.RemoveAt(objIdx);	// a math. actuator has no body of its own
			Model.actrPtr.RemoveAt(actuatorID);

			//compute last index
			Model.lastMicrobe = Model.objM.Count - 1;
			Model.lastActuator = Model.actrPtr.Count - 1;
		}


		//
		// copy math actuator
		//
		public void copy()
		{
			// Needs this record to own a body, because the copy's geometry is read from
			// Model.objM[this.bObj]. CreateActuator_Type1 already copies L1, the name and the
			// colour from this record's fields.
			CreateActuator_Type1(L0, Ln, F0, v0);
			int newIdx_act = Model.lastActuator;
			Model.actrPtr[newIdx_act].kIndex_1 = 0;
			Model.actrPtr[newIdx_act].kIndex_2 = 0;
			Model.actrPtr[newIdx_act].L1 = L1;
			//...   L0       did already overtaken by CreateActuator_Type1
			//...   Ln       did already overtaken by CreateActuator_Type1
			//...   v0       did already overtaken by CreateActuator_Type1
			//...   F0       did already overtaken by CreateActuator_Type1
			Model.actrPtr[newIdx_act].LDest = LDest;
			Model.actrPtr[newIdx_act].triggerState = 0;
			Model.actrPtr[newIdx_act].name = name;
			Model.actrPtr[newIdx_act].colorName = colorName;
			Model.actrPtr[newIdx_act].colorIndex = colorIndex;
			Model.actrPtr[newIdx_act].cRed = cRed;
			Model.actrPtr[newIdx_act].cGreen = cGreen;
			Model.actrPtr[newIdx_act].cBlue = cBlue;
			Model.actrPtr[newIdx_act].visible = true;
			Model.actrPtr[newIdx_act].selected = false;
			Model.actrPtr[newIdx_act].inUse = true;

			int newIdx_obj = Model.actrPtr[newIdx_act].bObj;

			// Copies the source body's shape and placement so the duplicate matches the original's
			// size and position.
			Model.objM[newIdx_obj].primData.basisPt = Model.objM[this.bObj].primData.basisPt;
			Model.objM[newIdx_obj].primData.topPt   = Model.objM[this.bObj].primData.topPt;
			Model.objM[newIdx_obj].primData.size.z  = Model.objM[this.bObj].primData.size.z;
			Model.objM[newIdx_obj].objSize = Model.objM[this.bObj].objSize;
			Model.objM[newIdx_obj].bPt   = Model.objM[this.bObj].bPt;
			// The matrices are copied with Clone, so rotating the copy later leaves the original
			// unchanged.
			Model.objM[newIdx_obj].RT    = Model.objM[this.bObj].RT.Clone();
			Model.objM[newIdx_obj].RT_INV = Model.objM[this.bObj].RT_INV.Clone();
			Model.objM[newIdx_obj].Ibody = Model.objM[this.bObj].Ibody.Clone();
			Model.objM[newIdx_obj].Ibody_INV = Model.objM[this.bObj].Ibody_INV.Clone();
		}


		//
		// set LDest = L0 and initialize actuator rotation
		//
		public void ResetActuatorRotation(int aNr)
		{
			// Resets the body's rotation to identity after recording the old rotation for undo.
			// Records without a body (obj == 0) are refused with a message.
			int obj;
			ext3D base_, top_;
			bool noRotation = true;

			obj = Model.actrPtr[aNr].bObj;
			if (obj > 0)
			{
				Matrix3D RT0_, RT1_;
				RT0_ = new Matrix3D();	RT0_.Reset();
				RT1_ = new Matrix3D();	RT1_.Reset();

				// RT0_ receives the current rotation and RT1_ stays identity; they are passed to
				// the undo entry as the old and new rotation, with bPt as both points.
				RT0_.CopyCoeffFrom(Model.objM[obj].RT);
				base_ = top_ = Model.objM[obj].bPt;
				//Undo old record (old rotation)
				Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, obj, obj, base_, top_, RT0_, RT1_, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
			}
			else
			{	System.Windows.Forms.MessageBox.Show("the actuator in question is linked to objects.\nrotations of linked actuators are not allowed.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
				noRotation = false;
			}

			if (noRotation)
			{
				// Invert is applied to an identity matrix here, so RT_INV also ends as identity.
				Model.objM[obj].RT.Reset();
				Model.objM[obj].RT_INV.Reset();
				Model.objM[obj].RT_INV.Invert();
				Model.UpdateAllViews();
			}
		}


		// copy
		// flush actuators that were added by "buttonPaste_Click" / "CopyActuator_Copy" in 'ObjectSettings'
		public void FlushCopy()
		{
			// Removes records appended after Model.lastActuator, which hold pasted copies not yet
			// committed.
			int i, objIdx;
			int count			 = Model.actrPtr.Count - 1;
			// Records are removed from the end backward, so the lower indices the loop still has
			// to visit do not shift.
			if (count > Model.lastActuator)
			{	for (i = count; i > Model.lastActuator; i--)
				{	// remove object
					objIdx		 = Model.actrPtr[i].bObj;
					// The body is removed only if its index is within Model.objM.
					if (objIdx <= Model.objM.Count - 1)
					{	Model.objM.RemoveAt(objIdx);
					}
					// remove actuator
					Model.actrPtr.RemoveAt(i);
					// Each removed record also steps the ID counter back by one.
					Model.actuatorID--;
				}
				Model.lastActuator = Model.actrPtr.Count - 1;
				Model.lastMicrobe = Model.objM.Count - 1;
			}
		}
	}
}
