using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	public class CreateDamper : Form
	{
		private System.ComponentModel.IContainer components = null;

		// dialog - controls
		private Label label17;
		private TextBox fld_name;

		private Label txt_dc;
		private TextBox fld_dc;
		private Label label20;
		private Label label3;

		private GroupBox groupBox2;

		private Label label4;

		private ComboBox cbo_UnitSystem;

		private GroupBox groupBox1;
		private Label label9;
		private Label txt_L0;
		private Label label2;
		private TextBox fld_L0;

		private PictureBox pictureBox1;
		private Button btn_Test;
		private Button btn_Cancel;
		private Label fld_purpose;
		private Button btn_OK;

		private GroupBox grpBox4;
		private TextBox fld_color;
		private Label label6;
		private Button btn_color;
		private Label label7;
		private CheckBox checkBox_visible;

		private Label label23;
		private TextBox fld_message;
		private ColorDialog colorDialog1;
		private Label label13;
		private Label txt_L1;
		private TextBox fld_L1;
		private Label label18;
		private Label label16;

		// properties
		public int bObj;			// body object (cylinder) of a free damper, 0 when the damper is a link
		public int kIndex;			// link of a linked (mathematical) damper
		public double L0, L1;		// min. length (length of the body) and actual length
		public double dc;			// damping constant, handed to the damper link
		public string name;
		public string colorName;
		public int cRed;
		public int cGreen;
		public int cBlue;
		public bool visible;
		public bool selected;
		public bool inUse;

		// internal variables
		private int dlgUnitSystem;
		private int damperNr;
		private ext3D p1, p2;
		private bool endPosOK;
		private string[] unitSystem = new string[3];


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.label17 = new System.Windows.Forms.Label();
			this.fld_name = new System.Windows.Forms.TextBox();
			this.txt_dc = new System.Windows.Forms.Label();
			this.fld_dc = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_L1 = new System.Windows.Forms.Label();
			this.fld_L1 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_L0 = new System.Windows.Forms.Label();
			this.fld_L0 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_Test = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.fld_purpose = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.grpBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox_visible = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btn_color = new System.Windows.Forms.Button();
			this.fld_color = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.fld_message = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(114, 25);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(22, 13);
			this.label17.TabIndex = 18;
			this.label17.Text = "c =";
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
			// txt_dc
			// 
			this.txt_dc.AutoSize = true;
			this.txt_dc.Location = new System.Drawing.Point(284, 25);
			this.txt_dc.Name = "txt_dc";
			this.txt_dc.Size = new System.Drawing.Size(40, 13);
			this.txt_dc.TabIndex = 26;
			this.txt_dc.Text = "[N s/m]";
			// 
			// fld_dc
			// 
			this.fld_dc.Location = new System.Drawing.Point(142, 22);
			this.fld_dc.Name = "fld_dc";
			this.fld_dc.Size = new System.Drawing.Size(136, 20);
			this.fld_dc.TabIndex = 0;
			this.fld_dc.Leave += new System.EventHandler(this.fld_dc_Leave);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(18, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(90, 13);
			this.label20.TabIndex = 24;
			this.label20.Text = "damping constant";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 13);
			this.label3.TabIndex = 44;
			this.label3.Text = "damper name :";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txt_dc);
			this.groupBox2.Controls.Add(this.fld_dc);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Location = new System.Drawing.Point(23, 409);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 79);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Physics :";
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
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.txt_L0);
			this.groupBox1.Controls.Add(this.fld_L0);
			this.groupBox1.Controls.Add(this.label2);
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
			// txt_L0
			// 
			this.txt_L0.AutoSize = true;
			this.txt_L0.Location = new System.Drawing.Point(285, 49);
			this.txt_L0.Name = "txt_L0";
			this.txt_L0.Size = new System.Drawing.Size(21, 13);
			this.txt_L0.TabIndex = 6;
			this.txt_L0.Text = "[m]";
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
			// btn_Test
			// 
			this.btn_Test.Location = new System.Drawing.Point(409, 221);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(206, 24);
			this.btn_Test.TabIndex = 3;
			this.btn_Test.Text = "Set Data for Test Damper";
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
			this.fld_purpose.Size = new System.Drawing.Size(213, 78);
			this.fld_purpose.TabIndex = 35;
			this.fld_purpose.Text = "purpose:\r\ncreate a mathematical damper. it is set up\r\nas a free cylinder; as soon as both ends\r\nare linked to objects, it becomes a damper\r\nlink between these objects.";
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(491, 578);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(124, 24);
			this.btn_OK.TabIndex = 6;
			this.btn_OK.Text = "OK  create damper";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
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
			this.label7.Size = new System.Drawing.Size(80, 13);
			this.label7.TabIndex = 48;
			this.label7.Text = "damper visible :";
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
			this.label6.Size = new System.Drawing.Size(74, 13);
			this.label6.TabIndex = 45;
			this.label6.Text = "damper color :";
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
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::sonar.Properties.Resources.Abb__Damper;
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
			this.label16.Text = "the math. damper has no specific joints\r\n(ball joint) whatsoever. there is just" +
    " a sphere \r\ndrawn on each end of the damper that can \r\nbe used as a link-point.";
			// 
			// CreateDamper
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(631, 620);
			this.ControlBox = false;
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.fld_message);
			this.Controls.Add(this.grpBox4);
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
			this.Name = "CreateDamper";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Mathematical Damper";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateDamper_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpBox4.ResumeLayout(false);
			this.grpBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// nr 0 opens the dialog for a new damper; nr &gt; 0 edits Model.dampPtr[nr]. Every record in
		/// Model.dampPtr is itself a CreateDamper, so the number is kept per instance: making a new
		/// record does not change the number of an open dialog.
		/// </summary>
		public CreateDamper(int nr)
		{
			InitializeComponent();

			damperNr = nr;
		}


		private void CreateDamper_Load(object sender, EventArgs e)
		{
			int i;
			objectClass obj1, obj2;
			int link1, link2;

			// load current data
			if (damperNr > 0)
			{
				putIntoZeroRecord();
				bObj = Model.dampPtr[damperNr].bObj;
				kIndex = Model.dampPtr[damperNr].kIndex;
				// bObj > 0 means a free damper drawn as a cylinder object. Otherwise the damper
				// exists only as a link, and its ends come from that link.
				if (bObj > 0)
				{	// get points
					p1 = Model.objM[bObj].RT.TransformCoord(Model.objM[bObj].primData.basisPt);
					p2 = Model.objM[bObj].RT.TransformCoord(Model.objM[bObj].primData.topPt);
					p1.x += Model.objM[bObj].bPt.x;
					p1.y += Model.objM[bObj].bPt.y;
					p1.z += Model.objM[bObj].bPt.z;
					p2.x += Model.objM[bObj].bPt.x;
					p2.y += Model.objM[bObj].bPt.y;
					p2.z += Model.objM[bObj].bPt.z;
				}
				else
				{	Model.objK[kIndex].Coord(ref p1, ref p2);
				}
				p1.inUse = p2.inUse = true;
				endPosOK = true;

				L1 = Model.dampPtr[damperNr].L1;
				L0 = Model.dampPtr[damperNr].L0;
				dc = Model.dampPtr[damperNr].dc;
				name = Model.dampPtr[damperNr].name;
				cRed = Model.dampPtr[damperNr].cRed;
				cGreen = Model.dampPtr[damperNr].cGreen;
				cBlue = Model.dampPtr[damperNr].cBlue;
				colorName = "RGB = (" + cRed.ToString() + "," + cGreen.ToString() + "," + cBlue.ToString() + ")";
				visible = Model.dampPtr[damperNr].visible;
				selected = Model.dampPtr[damperNr].selected;
				inUse = Model.dampPtr[damperNr].inUse;

				// set units for display
				unitSystem							 = Model.unitSystem_model_Text;
				cbo_UnitSystem.Items.Add(unitSystem[0]);
				cbo_UnitSystem.Items.Add(unitSystem[1]);
				cbo_UnitSystem.Items.Add(unitSystem[2]);
				cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
				this.dlgUnitSystem					 = Model.Pref_userUnitSystem;
				setupDamperData();
				setupUnits();

				btn_OK.Text							 = "OK";
				if (bObj > 0)
				{
					Text							 = "Edit Mathematical Damper (Free)";
					// A free damper that is already joined by a link to another object keeps its
					// geometry; only the physics, colour and name can be edited.
					if (Model.objM[bObj].nk > 0)
					{
						for (i = 1; i <= Model.lastLink; i++)
						{	if (Model.objK[i].inUse)
							{
								obj1				 = Model.objK[i].class1;
								obj2				 = Model.objK[i].class2;
								link1				 = Model.objK[i].obj1;
								link2				 = Model.objK[i].obj2;
								if ((obj1 == objectClass.OBJECT) && (link1 == bObj) || (obj2 == objectClass.OBJECT) && (link2 == bObj))
								{
									fld_L1.Enabled		 = false;
									fld_L0.Enabled		 = false;
									break;
								}
							}
						}
					}
				}
				else // is math damper
				{
					Text							 = "Edit Mathematical Damper (Linked)";
					fld_L1.Enabled					 = false;
					btn_Test.Enabled				 = false;
					fld_L0.Enabled					 = false;
				}
			} // damperNr > 0
			else
			{
				p1.x = p1.y = p1.z = 0;
				p2.x = p2.y = p2.z = 0;
				p1.inUse = p2.inUse = true;
				endPosOK = false;

				int pData;
				// When a LINE element is selected, its two points become the damper's ends, and
				// the current length L1 is taken from the distance between them.
				if ((Model.selectedElem > 0) && Model.objED[Model.selectedElem].inUse && (Model.objED[Model.selectedElem].elemType == elementType.LINE))
				{	pData				 = Model.objED[Model.selectedElem].pDataIdx;
					p1					 = Model.pData[pData];
					p2					 = Model.pData[pData + 1];
					L1					 = Model.calc3D.VectorLength(p1, p2);
					endPosOK			 = true;
				}

				if (!endPosOK)
				{
					L1 = 0;
				}
				L0 = 0;
				dc = 0;
				name = "";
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
				setupDamperData();
				setupUnits();
			}

			TestInput();
		}


		/// <summary>
		/// Saves the edited damper into slot 0 of Model.dampPtr so that Cancel can restore it;
		/// slot 0 therefore serves as scratch space, and dampers start at index 1.
		/// </summary>
		private void putIntoZeroRecord()
		{	Model.dampPtr[0].bObj			 = Model.dampPtr[damperNr].bObj;
			Model.dampPtr[0].kIndex			 = Model.dampPtr[damperNr].kIndex;
			Model.dampPtr[0].L0				 = Model.dampPtr[damperNr].L0;
			Model.dampPtr[0].L1				 = Model.dampPtr[damperNr].L1;
			Model.dampPtr[0].dc				 = Model.dampPtr[damperNr].dc;
			Model.dampPtr[0].name			 = Model.dampPtr[damperNr].name;
			Model.dampPtr[0].colorName		 = Model.dampPtr[damperNr].colorName;
			Model.dampPtr[0].cRed			 = Model.dampPtr[damperNr].cRed;
			Model.dampPtr[0].cGreen			 = Model.dampPtr[damperNr].cGreen;
			Model.dampPtr[0].cBlue			 = Model.dampPtr[damperNr].cBlue;
			Model.dampPtr[0].visible		 = Model.dampPtr[damperNr].visible;
			Model.dampPtr[0].selected		 = Model.dampPtr[damperNr].selected;
			Model.dampPtr[0].inUse			 = Model.dampPtr[damperNr].inUse;
		}


		/// <summary>
		/// Writes slot 0 back over the edited damper. It is only meaningful after
		/// putIntoZeroRecord has run; for a new damper (damperNr 0) it copies slot 0 onto itself.
		/// </summary>
		private void getFromZeroRecord()
		{	Model.dampPtr[damperNr].bObj		 = Model.dampPtr[0].bObj;
			Model.dampPtr[damperNr].kIndex		 = Model.dampPtr[0].kIndex;
			Model.dampPtr[damperNr].L0			 = Model.dampPtr[0].L0;
			Model.dampPtr[damperNr].L1			 = Model.dampPtr[0].L1;
			Model.dampPtr[damperNr].dc			 = Model.dampPtr[0].dc;
			Model.dampPtr[damperNr].name		 = Model.dampPtr[0].name;
			Model.dampPtr[damperNr].colorName	 = Model.dampPtr[0].colorName;
			Model.dampPtr[damperNr].cRed		 = Model.dampPtr[0].cRed;
			Model.dampPtr[damperNr].cGreen		 = Model.dampPtr[0].cGreen;
			Model.dampPtr[damperNr].cBlue		 = Model.dampPtr[0].cBlue;
			Model.dampPtr[damperNr].visible		 = Model.dampPtr[0].visible;
			Model.dampPtr[damperNr].selected	 = Model.dampPtr[0].selected;
			Model.dampPtr[damperNr].inUse		 = Model.dampPtr[0].inUse;
		}


		private void setupUnits()
		{
			switch (dlgUnitSystem)
			{	case 0 :  //"[m]" "[N s/m]";
					txt_L1.Text						 = "[m]";
					txt_L0.Text						 = "[m]";
					txt_dc.Text						 = "[N s/m]";
					break;
				case 1 :  //"[cm]" "[g/us]";
					txt_L1.Text						 = "[cm]";
					txt_L0.Text						 = "[cm]";
					txt_dc.Text						 = "[g/us]";
					break;
				case 2 :  //"[cm]" "[g/s]"
					txt_L1.Text						 = "[cm]";
					txt_L0.Text						 = "[cm]";
					txt_dc.Text						 = "[g/s]";
					break;
			}
		}


		private void setupDamperData()
		{
			// The third argument selects the quantity: 3 for lengths and 20 for the damping
			// constant. The factor converts the model's calcSystem into the dialog's unit system;
			// the input handlers swap the two arguments to convert back.
			double factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_L1.Text = ((float)(L1 * factor)).ToString();
			fld_L0.Text = ((float)(L0 * factor)).ToString();

			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 20);
			fld_dc.Text = ((float)(dc * factor)).ToString();

			fld_name.Text = name;
			fld_color.Text = colorName;
			checkBox_visible.Checked = visible;
		}


		//************SET COLOR ****************************
		private void btn_color_Click(object sender, EventArgs e)
		{
			if (colorDialog1.ShowDialog() != DialogResult.OK) return;

			Color c = colorDialog1.Color;

			cRed = c.R;
			cGreen = c.G;
			cBlue = c.B;
			colorName = "RGB = (" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
			fld_color.Text = colorName;
		}


		// test data
		private void btn_Test_Click(object sender, EventArgs e)
		{
			// Sample values satisfy L0 <= L1 and a positive damping constant, so TestInput
			// reports "damper ok".
			L0 = 10;
			L1 = L0;
			dc = 0.0001;
			name = "test damper";
			visible = true;

			cRed = 128;
			cGreen = 128;
			cBlue = 128;
			colorName = "RGB = (" + cRed.ToString() + "," + cGreen.ToString() + "," + cBlue.ToString() + ")";

			setupDamperData();
			TestInput();
		}


		private void btn_OK_Click(object sender, EventArgs e)
		{
			CreateOrChangeDamper();
		}


		/// <summary>
		/// The OK logic: takes the entries of the enabled fields, checks them with TestInput and
		/// then creates a new damper (damperNr 0) or writes the edited one back. On wrong entries
		/// the dialog stays open with the message in red, and false is returned.
		/// </summary>
		public bool CreateOrChangeDamper()
		{
			getInputFields();
			if (TestInput())
			{
				// create a new damper
				if (damperNr == 0)
				{
					Cursor.Current = Cursors.WaitCursor;

					int oldIdx_damp = Model.lastDamper;
					// lastDamper is read before and after the call so that the undo record can
					// cover the range of dampers just added, (oldIdx_damp + 1) to newIdx_damp.
					CreateDamper_Type1(L0, dc);
					int newIdx_damp = Model.lastDamper;
					//objects
					Undo.NewEventLine(event_ID.EVT_DAMPER_NEW, objectClass.OBJECT, (oldIdx_damp + 1), newIdx_damp, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
				}
				else
				{	Model.dampPtr[damperNr].bObj		 = bObj;
					Model.dampPtr[damperNr].kIndex		 = kIndex;
					Model.dampPtr[damperNr].L0			 = L0;
					Model.dampPtr[damperNr].L1			 = L1;
					Model.dampPtr[damperNr].dc			 = dc;
					Model.dampPtr[damperNr].name		 = name;
					Model.dampPtr[damperNr].colorName	 = colorName;
					Model.dampPtr[damperNr].cRed		 = cRed;
					Model.dampPtr[damperNr].cGreen		 = cGreen;
					Model.dampPtr[damperNr].cBlue		 = cBlue;
					Model.dampPtr[damperNr].visible		 = visible;
					Model.dampPtr[damperNr].selected	 = selected;
					Model.dampPtr[damperNr].inUse		 = inUse;

					if (bObj > 0)
					{
						// The object's z-extent is rebuilt from L0 and centred on its origin, so an
						// edited min. length changes the drawn cylinder.
						Model.objM[bObj].primData.basisPt.z = -(0.5 * L0);
						Model.objM[bObj].primData.topPt.z	= 0.5 * L0;
						Model.objM[bObj].primData.size.z	= L0;
						// Bounding radius of a cylinder with half-length 0.5*L0 and radius
						// 0.05*L0, enlarged by 1%.
						Model.objM[bObj].objSize = 1.01 * System.Math.Sqrt((0.5 * L0) * (0.5 * L0) + (0.05 * L0) * (0.05 * L0));
					}
					else
					{	// the damper link carries the damping constant
						Model.objK[kIndex].dc = dc;
					}
					if (ObjectTool.Active) ObjectTool.treeView1_setupDamperStructure();
				}

				Close();
				Model.UpdateAllViews();
				return(true);
			}
			else
			{	Model.Beep();
				fld_message.ForeColor				 =  System.Drawing.Color.Red;
				return(false);
			}
		}


		/// <summary>
		/// Reads the enabled input fields as their Leave handlers do, so an entry is taken even
		/// when its field has not been left before OK.
		/// </summary>
		private void getInputFields()
		{
			if (fld_L1.Enabled) fld_L1_Leave(this, EventArgs.Empty);
			if (fld_L0.Enabled) fld_L0_Leave(this, EventArgs.Empty);
			if (fld_dc.Enabled) fld_dc_Leave(this, EventArgs.Empty);
			fld_name_Leave(this, EventArgs.Empty);
		}


		/// <summary>
		/// Restores the record saved in slot 0, discarding edits made by other code while the
		/// dialog was open. The dialog's own fields are written to the model only by OK.
		/// </summary>
		private void btn_Cancel_Click(object sender, EventArgs e)
		{	if (damperNr > 0) getFromZeroRecord();
			Close();
		}

		/// <summary>
		/// The stored values stay in model units; only their display is converted again.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{	this.dlgUnitSystem				 = cbo_UnitSystem.SelectedIndex;
			setupDamperData();
			setupUnits();
			this.Invalidate(true);
		}


		/// <summary>
		/// Returns true only when both lengths and the damping constant are positive and L0 &lt;=
		/// L1. It writes the outcome to fld_message, and when only the damping constant is missing
		/// it names it.
		/// </summary>
		private bool TestInput()
		{
			bool flag							 = true;
			string strMessage					 = "";

			if ((L1 > 0) && (L0 > 0))
			{
				if (L1 < L0)
				{	strMessage				 =  "error: L0 > L ?\r\n";
					flag					 = false;
				}
			}
			else
			{	flag					 = false;
			}

			if ((L1 <= 0) || (L0 <= 0) || (dc <= 0))
			{	strMessage						 = strMessage + "input not complete";
				// The missing-value hint is added only if the length checks passed.
				if (flag)
				{	strMessage				 = strMessage + " -> c";
				}
				flag							 = false;
			}

			if (flag)
			{
				strMessage						 =  "damper ok";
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

		/// <summary>
		/// Appends a damper record and its body, a cylinder of length L0 and radius 0.05*L0 (the
		/// radius the views use for a linked damper). With the end points of a selected line the
		/// body starts at the first point and lies along the line, so that its actual length L1
		/// ends at the second point; otherwise it is centred on the origin along z.
		/// </summary>
		public bool CreateDamper_Type1(double L0, double dc)
		{
			Model.dampPtr.Add(new CreateDamper((Model.damperID = Model.damperID + 1)));
			Model.lastDamper = Model.dampPtr.Count - 1;

			Model.objM.Add(new Microbe((Model.microbeID = Model.microbeID + 1)));
			Model.lastMicrobe = Model.objM.Count - 1;
			Model.objM[Model.lastMicrobe].setupNewCylinder();

			ext3D b1, b2;
			if (endPosOK && (L1 > 0))
			{	b1 = p1;
				b2.x = p1.x + (L0 / L1) * (p2.x - p1.x);
				b2.y = p1.y + (L0 / L1) * (p2.y - p1.y);
				b2.z = p1.z + (L0 / L1) * (p2.z - p1.z);
				b2.inUse = true;
			}
			else
			{	b1.x = 0;
				b1.y = 0;
				b1.z = -(0.5 * L0);
				b1.inUse = true;

				b2.x = 0;
				b2.y = 0;
				b2.z = (0.5 * L0);
				b2.inUse = true;
			}
			double radius = 0.05 * L0;

			Model.objM[Model.lastMicrobe].setupCylinderGeometry(b1, b2, (2.0 * radius), false);
			Model.objM[Model.lastMicrobe].setMomentOfInertia();
			Model.objM[Model.lastMicrobe].translateToOrigin();
			Model.objM[Model.lastMicrobe].name	 = "dummy object (damper)";
			Model.objM[Model.lastMicrobe].objType= objectType.DAMPER;

			//create tree-view node:
			if (ObjectTool.Active) ObjectTool.treeView1_setupObjectStructure();

			Model.dampPtr[Model.lastDamper].bObj		 = Model.lastMicrobe;
			Model.dampPtr[Model.lastDamper].kIndex		 = 0;
			Model.dampPtr[Model.lastDamper].L1			 = L1;
			Model.dampPtr[Model.lastDamper].L0			 = L0;
			Model.dampPtr[Model.lastDamper].dc			 = dc;
			Model.dampPtr[Model.lastDamper].name		 = name;
			Model.dampPtr[Model.lastDamper].colorName	 = colorName;
			Model.dampPtr[Model.lastDamper].cRed		 = cRed;
			Model.dampPtr[Model.lastDamper].cGreen		 = cGreen;
			Model.dampPtr[Model.lastDamper].cBlue		 = cBlue;
			Model.dampPtr[Model.lastDamper].visible		 = visible;
			Model.dampPtr[Model.lastDamper].selected	 = false;
			Model.dampPtr[Model.lastDamper].inUse		 = true;

			//create tree-view node:
			if (ObjectTool.Active) ObjectTool.treeView1_AddDamper(Model.dampPtr[Model.lastDamper].name);
			return(true);
		}


		public void ClearRecord()
		{
			bObj				 = 0;
			kIndex				 = 0;
			L1					 = 0;
			L0					 = 0;
			dc					 = 0;
			name				 = "damper";
			colorName			 = "";
			cRed				 = 128;
			cGreen				 = 128;
			cBlue				 = 128;
			visible				 = true;
			selected			 = false;
			inUse				 = false;
		}


		/// <summary>
		/// Text that does not parse, and values of zero or less, are ignored, and the old value is
		/// kept. Accepted input is converted back into the model's unit system before it is stored.
		/// </summary>
		private void fld_L1_Leave(object sender, EventArgs e)
		{
			double D;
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


		private void fld_dc_Leave(object sender, EventArgs e)
		{
			double D;
			if (Double.TryParse(fld_dc.Text, out D))
			{
				if (D > 0)
				{	dc			 = D * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 20);
				}
			}
			TestInput();
		}


		private void fld_name_Leave(object sender, EventArgs e)
		{	name				 = fld_name.Text;
			name				 = name.Trim();
			// Names are limited to 31 characters after trimming.
			if (name.Length > 31)
			{	name			 = name.Substring(0, 31);
			}
		}


		private void checkBox_visible_CheckedChanged(object sender, EventArgs e)
		{	visible				 = checkBox_visible.Checked;
		}

		/// <summary>
		/// Counts dampers that are not in use in the inclusive range i1..i2. If i2 &lt; i1 the
		/// count is 0.
		/// </summary>
		public int countUnused(int i1, int i2)
		{
			int i;
			int count			 = 0;

			if (i2 >= i1)
			{	for (i = i1; i <= i2; i++)
				{	if (!Model.dampPtr[i].inUse)
					{count++;}
				}
			}
			return(count);
		}

		/// <summary>
		/// Replaces the cylinder object by a single mathematical DAMPER link between the two
		/// objects it was joined to; the link gets the damping constant. This requires exactly two
		/// links (nk == 2). The two old links are marked unused, and so are the object and its
		/// interaction rules.
		/// </summary>
		public bool transformToMathDamper()
		{
			int i, j;
			int srcObjIdx		 = bObj;
			if (Model.objM[srcObjIdx].nk != 2)
			{	return(false);
			}
			int nrLinks			 = 0;

			// create link
			Model.objK.Add(new Link((Model.linkID = Model.linkID + 1)));
			Model.lastLink		 = Model.objK.Count - 1;

			// setup link
			Model.objK[Model.lastLink].ClearRecord();
			Model.objK[Model.lastLink].inUse					 = true;
			Model.objK[Model.lastLink].lType					 = linkType.DAMPER;
			Model.objK[Model.lastLink].utilization				 = linkUtilization.MATHEMATICAL;
			Model.objK[Model.lastLink].fct						 = linkFunction.NO_FUNCTION;

			// investigate all links
			for (j = 1; ((j <= Model.lastLink) && (nrLinks < 2)); j++)
			{	// object IS bound to link (other class is also OBJECT)
				if ((Model.objK[j].class1 == objectClass.OBJECT) && (Model.objK[j].class2 == objectClass.OBJECT))
				{	// link connects damper body to other object
					if (Model.objK[j].obj1 == srcObjIdx)
					{	nrLinks++;
						if (nrLinks == 1)
						{	Model.objK[Model.lastLink].class1 = Model.objK[j].class2;
							Model.objK[Model.lastLink].obj1 = Model.objK[j].obj2;
							Model.objK[Model.lastLink].link1 = Model.objK[j].link2;
						}
						else
						{	Model.objK[Model.lastLink].class2 = Model.objK[j].class2;
							Model.objK[Model.lastLink].obj2 = Model.objK[j].obj2;
							Model.objK[Model.lastLink].link2 = Model.objK[j].link2;
						}
						Model.objK[j].inUse = false;
					}
					else // link connects other object to damper body
					{	if (Model.objK[j].obj2 == srcObjIdx)
						{	nrLinks++;
							if (nrLinks == 1)
							{	Model.objK[Model.lastLink].class1 = Model.objK[j].class1;
								Model.objK[Model.lastLink].obj1 = Model.objK[j].obj1;
								Model.objK[Model.lastLink].link1 = Model.objK[j].link1;
							}
							else
							{	Model.objK[Model.lastLink].class2 = Model.objK[j].class1;
								Model.objK[Model.lastLink].obj2 = Model.objK[j].obj1;
								Model.objK[Model.lastLink].link2 = Model.objK[j].link1;
							}
							Model.objK[j].inUse = false;
						}
					}
				}
			} // for j

			// If fewer than two matching links are found, the method returns false. The new link
			// is left in objK, and any old link already found has been marked unused.
			if (nrLinks < 2)
			{
				System.Windows.Forms.MessageBox.Show("function 'transformToMathDamper() -> links not found?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return(false);
			}

			// A converted damper is identified by kIndex pointing to its link and bObj being 0.
			// CreateDamper_Load relies on this to choose the "Linked" branch.
			kIndex				 = Model.lastLink;	// memorize IDX of damper link

			Model.objK[Model.lastLink].kc = 0;
			Model.objK[Model.lastLink].dc = dc;
			Model.objK[Model.lastLink].selected = false;
			Model.objK[Model.lastLink].inUse = true;
			Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
			Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_000_NO_YIELD;

			// remove object that was used for damper
			Model.objM[srcObjIdx].inUse = false;
			bObj						= 0;

			// remove activation rule
			for (i = 1; i <= Model.lastiActRule; i++)
			{	if (Model.iActRule[i].obj1 == srcObjIdx || Model.iActRule[i].obj2 == srcObjIdx)
				{	Model.iActRule[i].inUse = false;
				}
			}

			if (ObjectTool.Active)
			{
				ObjectTool.treeView1_setupLinkStructure();
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupDamperStructure();
			}
			return(true);
		}


		/// <summary>
		/// Removes the damper and its body object from the lists and marks its link unused.
		/// RemoveAt shifts later indexes, so stored bObj and kIndex values above the removed ones
		/// no longer point to the same records.
		/// </summary>
		public void clear()
		{
			// search damper index
			int damperIdx				 = Model.dampPtr.IndexOf(this);

			if (kIndex > 0)
			{	Model.objK[kIndex].inUse = false;
			}
			// a linked (math.) damper has no body object left
			if ((bObj > 0) && (bObj <= Model.objM.Count - 1))
			{	Model.objM.RemoveAt(bObj);
			}
			Model.dampPtr.RemoveAt(damperIdx);

			//compute last index
			Model.lastMicrobe = Model.objM.Count - 1;
			Model.lastDamper = Model.dampPtr.Count - 1;
		}


		//
		// copy damper (a copy is always a free damper)
		//
		public void copy()
		{
			CreateDamper_Type1(L0, dc);
			int newIdx_damp = Model.lastDamper;
			Model.dampPtr[newIdx_damp].kIndex = 0;
			Model.dampPtr[newIdx_damp].L1 = L1;
			//...   L0, dc   did already overtaken by CreateDamper_Type1
			Model.dampPtr[newIdx_damp].name = name;
			Model.dampPtr[newIdx_damp].colorName = colorName;
			Model.dampPtr[newIdx_damp].cRed = cRed;
			Model.dampPtr[newIdx_damp].cGreen = cGreen;
			Model.dampPtr[newIdx_damp].cBlue = cBlue;
			Model.dampPtr[newIdx_damp].visible = true;
			Model.dampPtr[newIdx_damp].selected = false;
			Model.dampPtr[newIdx_damp].inUse = true;

			// The geometry and the pose (bPt, RT and inertia) are copied from the source body, so
			// the copy is placed exactly over the original. The matrices are cloned so that the
			// two objects do not share them. A linked damper has no body; its copy stays where
			// CreateDamper_Type1 put it.
			if (this.bObj > 0)
			{
				int newIdx_obj = Model.dampPtr[newIdx_damp].bObj;
				Model.objM[newIdx_obj].primData.basisPt = Model.objM[this.bObj].primData.basisPt;
				Model.objM[newIdx_obj].primData.topPt   = Model.objM[this.bObj].primData.topPt;
				Model.objM[newIdx_obj].primData.size.z  = Model.objM[this.bObj].primData.size.z;
				Model.objM[newIdx_obj].primData.radius  = Model.objM[this.bObj].primData.radius;
				Model.objM[newIdx_obj].objSize = Model.objM[this.bObj].objSize;
				Model.objM[newIdx_obj].bPt   = Model.objM[this.bObj].bPt;
				Model.objM[newIdx_obj].RT    = Model.objM[this.bObj].RT.Clone();
				Model.objM[newIdx_obj].RT_INV = Model.objM[this.bObj].RT_INV.Clone();
				Model.objM[newIdx_obj].Ibody = Model.objM[this.bObj].Ibody.Clone();
				Model.objM[newIdx_obj].Ibody_INV = Model.objM[this.bObj].Ibody_INV.Clone();
			}
		}


		//
		// initialize damper rotation
		//
		public void ResetDamperRotation(int dNr)
		{
			int obj;
			ext3D base_, top_;
			bool noRotation = true;

			obj = Model.dampPtr[dNr].bObj;
			if (obj > 0)
			{
				Matrix3D RT0_, RT1_;
				RT0_ = new Matrix3D();	RT0_.Reset();
				RT1_ = new Matrix3D();	RT1_.Reset();

				RT0_.CopyCoeffFrom(Model.objM[obj].RT);
				base_ = top_ = Model.objM[obj].bPt;
				//Undo old record (old rotation)
				Undo.NewEventLine(event_ID.EVT_OBJECT_ROTATE, objectClass.OBJECT, obj, obj, base_, top_, RT0_, RT1_, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD);
			}
			else
			{	System.Windows.Forms.MessageBox.Show("the damper in question is linked to objects.\nrotations of linked dampers are not allowed.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
				noRotation = false;
			}

			if (noRotation)
			{
				Model.objM[obj].RT.Reset();
				Model.objM[obj].RT_INV.Reset();
				Model.objM[obj].RT_INV.Invert();
				Model.UpdateAllViews();
			}
		}


		// copy
		// flush dampers that were added by "DoCopy" (copy()) and not pasted
		public void FlushCopy()
		{
			int i, objIdx;
			int count			 = Model.dampPtr.Count - 1;
			if (count > Model.lastDamper)
			{	for (i = count; i > Model.lastDamper; i--)
				{	// remove object
					objIdx		 = Model.dampPtr[i].bObj;
					if ((objIdx > 0) && (objIdx <= Model.objM.Count - 1))
					{	Model.objM.RemoveAt(objIdx);
					}
					// remove damper
					Model.dampPtr.RemoveAt(i);
					Model.damperID--;
				}
				Model.lastDamper = Model.dampPtr.Count - 1;
				Model.lastMicrobe = Model.objM.Count - 1;
			}
		}
	}
}
