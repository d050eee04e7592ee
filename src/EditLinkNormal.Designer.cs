using System;
using System.Windows.Forms;
namespace sonar
{
	public class EditLinkNormal : Form
	{
		private string[] unitsystem = new string[3];

		public EditLinkNormal(int nr)
		{
			this.InitializeComponent();
			EditLinkNormal.linkNr = nr;
		}

		private void EditLinkNormal_Load(object sender, EventArgs e)
		{
			if (EditLinkNormal.linkNr > 0)
			{
				this.Transfer_toZeroRecord();
			}
			else
			{
				Model.objK[0].ClearRecord();
			}
			this.unitsystem = Model.unitSystem_model_Text;
			this.dlgUnitSystem = Model.Pref_userUnitSystem;
			this.loadAllVariables();
			this.setupAllVariables();
			this.setupAllUnits();
			this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			if (EditLinkNormal.linkNr > 0)
			{
				switch (Model.objK[EditLinkNormal.linkNr].fct)
				{
					case linkFunction.CTR120_1:
					case linkFunction.CTR120_2:
					case linkFunction.CTR120_3:
					case linkFunction.CTR120_4:
					case linkFunction.EXCL120_1:
					case linkFunction.EXCL120_2:
					case linkFunction.EXCL120_3:
						this.textBox1.Text = string.Concat(new string[]
						{
							"Attention: This link is part of a link-combination\r\n(Link Type : ",
							Model.objK[EditLinkNormal.linkNr].fct.ToString(),
							")\r\nChanges may destroy the group integrity (Emodul,...)"
						});
						break;
				}
			}
		}

		private void Transfer_toZeroRecord()
		{
			Model.objK[0].name = Model.objK[EditLinkNormal.linkNr].name;
			Model.objK[0].lType = Model.objK[EditLinkNormal.linkNr].lType;
			Model.objK[0].class1 = Model.objK[EditLinkNormal.linkNr].class1;
			Model.objK[0].class2 = Model.objK[EditLinkNormal.linkNr].class2;
			Model.objK[0].obj1 = Model.objK[EditLinkNormal.linkNr].obj1;
			Model.objK[0].obj2 = Model.objK[EditLinkNormal.linkNr].obj2;
			Model.objK[0].link1 = Model.objK[EditLinkNormal.linkNr].link1;
			Model.objK[0].link2 = Model.objK[EditLinkNormal.linkNr].link2;
			Model.objK[0].kc = Model.objK[EditLinkNormal.linkNr].kc;
			Model.objK[0].dc = Model.objK[EditLinkNormal.linkNr].dc;
			Model.objK[0].friction = Model.objK[EditLinkNormal.linkNr].friction;
			Model.objK[0].M_friction = Model.objK[EditLinkNormal.linkNr].M_friction;
			Model.objK[0].M_propOmg = Model.objK[EditLinkNormal.linkNr].M_propOmg;
			Model.objK[0].dr = Model.objK[EditLinkNormal.linkNr].dr;
			Model.objK[0].strength = Model.objK[EditLinkNormal.linkNr].strength;
			Model.objK[0].strengthUnlimited = Model.objK[EditLinkNormal.linkNr].strengthUnlimited;
			Model.objK[0].criticalStrain = Model.objK[EditLinkNormal.linkNr].criticalStrain;
			Model.objK[0].matModel = Model.objK[EditLinkNormal.linkNr].matModel;
			Model.objK[0].yldModel = Model.objK[EditLinkNormal.linkNr].yldModel;
			Model.objK[0].strength_0 = Model.objK[EditLinkNormal.linkNr].strength_0;
			Model.objK[0].strength_max = Model.objK[EditLinkNormal.linkNr].strength_max;
			Model.objK[0].strain_0 = Model.objK[EditLinkNormal.linkNr].strain_0;
			Model.objK[0].strain_max = Model.objK[EditLinkNormal.linkNr].strain_max;
		}

		private void Transfer_toLink()
		{
			Model.objK[EditLinkNormal.linkNr].name = Model.objK[0].name;
			Model.objK[EditLinkNormal.linkNr].lType = Model.objK[0].lType;
			Model.objK[EditLinkNormal.linkNr].class1 = Model.objK[0].class1;
			Model.objK[EditLinkNormal.linkNr].class2 = Model.objK[0].class2;
			Model.objK[EditLinkNormal.linkNr].obj1 = Model.objK[0].obj1;
			Model.objK[EditLinkNormal.linkNr].obj2 = Model.objK[0].obj2;
			Model.objK[EditLinkNormal.linkNr].link1 = Model.objK[0].link1;
			Model.objK[EditLinkNormal.linkNr].link2 = Model.objK[0].link2;
			Model.objK[EditLinkNormal.linkNr].kc = Model.objK[0].kc;
			Model.objK[EditLinkNormal.linkNr].dc = Model.objK[0].dc;
			Model.objK[EditLinkNormal.linkNr].friction = Model.objK[0].friction;
			Model.objK[EditLinkNormal.linkNr].M_friction = Model.objK[0].M_friction;
			Model.objK[EditLinkNormal.linkNr].M_propOmg = Model.objK[0].M_propOmg;
			Model.objK[EditLinkNormal.linkNr].dr = Model.objK[0].dr;
			Model.objK[EditLinkNormal.linkNr].strength = Model.objK[0].strength;
			Model.objK[EditLinkNormal.linkNr].strengthUnlimited = Model.objK[0].strengthUnlimited;
			Model.objK[EditLinkNormal.linkNr].criticalStrain = Model.objK[0].criticalStrain;
			Model.objK[EditLinkNormal.linkNr].matModel = Model.objK[0].matModel;
			Model.objK[EditLinkNormal.linkNr].yldModel = Model.objK[0].yldModel;
			Model.objK[EditLinkNormal.linkNr].strength_0 = Model.objK[0].strength_0;
			Model.objK[EditLinkNormal.linkNr].strength_max = Model.objK[0].strength_max;
			Model.objK[EditLinkNormal.linkNr].strain_0 = Model.objK[0].strain_0;
			Model.objK[EditLinkNormal.linkNr].strain_max = Model.objK[0].strain_max;
		}

		private void loadAllVariables()
		{
			for (int i = 0; i < Model.last_iActConstTextItem; i++)
			{
				this.cbo_LinkConst.Items.Add(Model.iActConst_Text[i]);
			}
			for (int i = 0; i < this.unitsystem.Length; i++)
			{
				this.cbo_UnitSystem.Items.Add(this.unitsystem[i]);
			}
		}

		private void setupAllVariables()
		{
			this.fld_LinkNr.Text = EditLinkNormal.linkNr.ToString();
			this.fld_LinkName.Text = Model.objK[EditLinkNormal.linkNr].name;
			this.fld_A_class.Text = Model.objK[0].class1.ToString();
			this.fld_A_Nr.Text = Model.objK[0].obj1.ToString();
			if (Model.objK[0].class1 == objectClass.OBJECT)
			{
				this.fld_A_name.Text = Model.objM[Model.objK[0].obj1].name;
			}
			if (Model.objK[0].class1 == objectClass.FIXPOINT)
			{
				this.fld_A_name.Text = "fixpoint";
			}
			this.fld_A_linkNr.Text = Model.objK[0].link1.ToString();
			this.fld_B_class.Text = Model.objK[0].class2.ToString();
			this.fld_B_Nr.Text = Model.objK[0].obj2.ToString();
			if (Model.objK[0].class2 == objectClass.OBJECT)
			{
				this.fld_B_name.Text = Model.objM[Model.objK[0].obj2].name;
			}
			if (Model.objK[0].class2 == objectClass.FIXPOINT)
			{
				this.fld_B_name.Text = "fixpoint";
			}
			this.fld_B_linkNr.Text = Model.objK[0].link2.ToString();
			double factor;
			ext3D endA = default(ext3D), endB = default(ext3D);
			endA.x = endA.y = (endA.z = (endB.x = (endB.y = (endB.z = 0.0))));
			endA.inUse = (endB.inUse = true);
			Model.objK[0].Coord(ref endA, ref endB);
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 3);
			this.fld_PosX.Text = ((float)(0.5 * factor * (endA.x + endB.x))).ToString();
			this.fld_PosY.Text = ((float)(0.5 * factor * (endA.y + endB.y))).ToString();
			this.fld_PosZ.Text = ((float)(0.5 * factor * (endA.z + endB.z))).ToString();
			this.fld_LinkType.Text = Model.objK[0].lType.ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 19);
			this.fld_LinkConst.Text = ((float)(Model.objK[0].kc * factor)).ToString();
			this.fld_DampingConst.Text = Model.objK[0].dc.ToString();
			this.fld_StrainLimit.Text = Model.objK[0].criticalStrain.ToString();
			this.checkBoxMOFactive.Checked = Model.objK[0].friction;
			this.checkBoxUnlimited.Checked = Model.objK[0].strengthUnlimited;
			if (Model.objK[0].strength > 0.0)
			{
				factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 0);
				this.fld_LinkStrength.Text = ((float)(Model.objK[0].strength * factor)).ToString();
			}
			else
			{
				this.checkBoxUnlimited.Checked = true;
				this.fld_LinkStrength.Text = "";
			}
			this.fld_matModel.Text = Model.objK[0].matModel.ToString();
			this.fld_yieldModel.Text = Model.objK[0].yldModel.ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 0);
			this.fld_yieldStrength.Text = ((float)(Model.objK[0].strength_0 * factor)).ToString();
			this.fld_tensileStrength.Text = ((float)(Model.objK[0].strength_max * factor)).ToString();
			this.fld_actualYield.Text = ((float)(Model.objK[0].strength * factor)).ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 3);
			this.fld_yieldStrain.Text = ((float)(Model.objK[0].strain_0 * factor)).ToString();
			this.fld_maxStrain.Text = ((float)(Model.objK[0].strain_max * factor)).ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 4);
			this.fld_MOFconst.Text = ((float)(Model.objK[0].M_friction * factor)).ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 21);
			this.fld_MOFpropV.Text = ((float)(Model.objK[0].M_propOmg * factor)).ToString();
			factor = SystemFactor.SysFactor(Model.calcSystem, this.dlgUnitSystem, 3);
			this.fld_LinkElongation.Text = ((float)(Model.objK[0].dr * factor)).ToString();
			if (Model.objK[0].kc == 1.0)
			{
				this.cbo_LinkConst.SelectedIndex = 1;
				return;
			}
			if (Model.objK[0].kc == 0.1)
			{
				this.cbo_LinkConst.SelectedIndex = 2;
				return;
			}
			if (Model.objK[0].kc == 0.01)
			{
				this.cbo_LinkConst.SelectedIndex = 3;
				return;
			}
			if (Model.objK[0].kc == 0.001)
			{
				this.cbo_LinkConst.SelectedIndex = 4;
				return;
			}
			if (Model.objK[0].kc == 0.0001)
			{
				this.cbo_LinkConst.SelectedIndex = 5;
				return;
			}
			if (Model.objK[0].kc == 1E-05)
			{
				this.cbo_LinkConst.SelectedIndex = 6;
				return;
			}
			if (Model.objK[0].kc == 1E-06)
			{
				this.cbo_LinkConst.SelectedIndex = 7;
				return;
			}
			if (Model.objK[0].kc == 1E-07)
			{
				this.cbo_LinkConst.SelectedIndex = 8;
				return;
			}
			if (Model.objK[0].kc == 1E-08)
			{
				this.cbo_LinkConst.SelectedIndex = 9;
				return;
			}
			this.cbo_LinkConst.SelectedIndex = 0;
		}

		private void setupAllUnits()
		{
			switch (this.dlgUnitSystem)
			{
				case 0:
					this.txt_unit_MOFConst.Text = "[N m]";
					this.txt_unit_MOFpropV.Text = "[N m/(rad/s)]";
					this.txt_unit_Elongation.Text = "[m]";
					this.txt_unit_strength.Text = "[N]";
					this.txt_unit_LinkConst.Text = "[N/m]";
					this.txt_yieldStrength.Text = "[N]";
					this.txt_tensileStrength.Text = "[N]";
					this.txt_yieldStrain.Text = "[m]";
					this.txt_maxStrain.Text = "[m]";
					this.txt_actualStress.Text = "[N]";
					this.txt_Pos.Text = "[m]";
					return;
				case 1:
					this.txt_unit_MOFConst.Text = "[g cm2/µs2]";
					this.txt_unit_MOFpropV.Text = "[g cm2/(µs rad)]";
					this.txt_unit_Elongation.Text = "[cm]";
					this.txt_unit_strength.Text = "[g cm/µs2]";
					this.txt_unit_LinkConst.Text = "[g/µs2]";
					this.txt_yieldStrength.Text = "[g cm/µs2]";
					this.txt_tensileStrength.Text = "[g cm/µs2]";
					this.txt_yieldStrain.Text = "[cm]";
					this.txt_maxStrain.Text = "[cm]";
					this.txt_actualStress.Text = "[g cm/µs2]";
					this.txt_Pos.Text = "[cm]";
					return;
				case 2:
					this.txt_unit_MOFConst.Text = "[g cm2/s2]";
					this.txt_unit_MOFpropV.Text = "[g cm2/(s rad)]";
					this.txt_unit_Elongation.Text = "[cm]";
					this.txt_unit_strength.Text = "[g cm/s2]";
					this.txt_unit_LinkConst.Text = "[g/s2]";
					this.txt_yieldStrength.Text = "[g cm/s2]";
					this.txt_tensileStrength.Text = "[g cm/s2]";
					this.txt_yieldStrain.Text = "[cm]";
					this.txt_maxStrain.Text = "[cm]";
					this.txt_actualStress.Text = "[g cm/s2]";
					this.txt_Pos.Text = "[cm]";
					return;
				default:
					return;
			}
		}

		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.dlgUnitSystem = this.cbo_UnitSystem.SelectedIndex;
			this.setupAllVariables();
			this.setupAllUnits();
		}

		private void cbo_LinkConst_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (this.cbo_LinkConst.SelectedIndex)
			{
				case 1:
					Model.objK[0].kc = 1.0;
					break;
				case 2:
					Model.objK[0].kc = 0.1;
					break;
				case 3:
					Model.objK[0].kc = 0.01;
					break;
				case 4:
					Model.objK[0].kc = 0.001;
					break;
				case 5:
					Model.objK[0].kc = 0.0001;
					break;
				case 6:
					Model.objK[0].kc = 1E-05;
					break;
				case 7:
					Model.objK[0].kc = 1E-06;
					break;
				case 8:
					Model.objK[0].kc = 1E-07;
					break;
				case 9:
					Model.objK[0].kc = 1E-08;
					break;
			}
			this.setupAllVariables();
		}

		private void fld_LinkName_Leave(object sender, EventArgs e)
		{
			Model.objK[0].name = this.fld_LinkName.Text;
		}

		private void fld_LinkConst_Leave(object sender, EventArgs e)
		{
			string value = this.fld_LinkConst.Text;
			double input;
			if (double.TryParse(value, out input))
			{
				Model.objK[0].kc = input * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 19);
			}
			this.setupAllVariables();
		}

		private void fld_DampingConst_Leave(object sender, EventArgs e)
		{
			string value = this.fld_DampingConst.Text;
			double dc;
			if (double.TryParse(value, out dc))
			{
				Model.objK[0].dc = dc;
			}
		}

		private void fld_MOFconst_Leave(object sender, EventArgs e)
		{
			string value = this.fld_MOFconst.Text;
			double input;
			if (double.TryParse(value, out input))
			{
				Model.objK[0].M_friction = input * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 4);
			}
		}

		private void fld_LinkStrength_Leave(object sender, EventArgs e)
		{
			string value = this.fld_LinkStrength.Text;
			double input;
			if (double.TryParse(value, out input))
			{
				Model.objK[0].strength = input * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
			}
			if (Model.objK[0].strength <= 0.0)
			{
				this.checkBoxUnlimited.Checked = true;
				Model.objK[0].strengthUnlimited = true;
				return;
			}
			this.checkBoxUnlimited.Checked = false;
			Model.objK[0].strengthUnlimited = false;
		}

		private void checkBoxUnlimited_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxUnlimited.CheckState == CheckState.Checked)
			{
				Model.objK[0].strengthUnlimited = true;
				this.fld_LinkStrength.Text = "";
				Model.objK[0].strength = 0.0;
				return;
			}
			Model.objK[0].strengthUnlimited = false;
			double input = 1.0;
			this.fld_LinkStrength.Text = "1";
			Model.objK[0].strength = input * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 0);
		}

		private void fld_MOFpropV_Leave(object sender, EventArgs e)
		{
			string value = this.fld_MOFpropV.Text;
			double input;
			if (double.TryParse(value, out input))
			{
				Model.objK[0].M_propOmg = input * SystemFactor.SysFactor(this.dlgUnitSystem, Model.calcSystem, 21);
			}
		}

		private void checkBoxMOFactive_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxMOFactive.CheckState == CheckState.Checked)
			{
				Model.objK[0].friction = true;
				return;
			}
			Model.objK[0].friction = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Transfer_toLink();
			ObjectTool.treeView1_ReplaceLink(Model.objK[EditLinkNormal.linkNr].name, EditLinkNormal.linkNr);
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void EditLinkNormal_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = this.pictureBox1.CreateGraphics();
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 25, 25, 25));
			System.Drawing.Font font = new System.Drawing.Font("Courier New", 8f);
			graphics.DrawString("(reserved for future use)", font, brush, 20f, 220f);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.fld_B_Nr = new System.Windows.Forms.TextBox();
			this.fld_B_class = new System.Windows.Forms.TextBox();
			this.fld_A_class = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabObjects = new System.Windows.Forms.TabPage();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.txt_Pos = new System.Windows.Forms.Label();
			this.fld_PosZ = new System.Windows.Forms.TextBox();
			this.fld_PosX = new System.Windows.Forms.TextBox();
			this.fld_PosY = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.fld_LinkName = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.fld_LinkNr = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.fld_A_linkNr = new System.Windows.Forms.TextBox();
			this.fld_B_linkNr = new System.Windows.Forms.TextBox();
			this.fld_B_name = new System.Windows.Forms.TextBox();
			this.fld_A_name = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_A_Nr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.txt_unit_LinkConst = new System.Windows.Forms.Label();
			this.txt_unit_strength = new System.Windows.Forms.Label();
			this.checkBoxUnlimited = new System.Windows.Forms.CheckBox();
			this.fld_LinkStrength = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txt_unit_Elongation = new System.Windows.Forms.Label();
			this.txt_unit_MOFpropV = new System.Windows.Forms.Label();
			this.txt_unit_MOFConst = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.fld_LinkElongation = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.checkBoxMOFactive = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.fld_LinkType = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.fld_MOFpropV = new System.Windows.Forms.TextBox();
			this.fld_MOFconst = new System.Windows.Forms.TextBox();
			this.cbo_LinkConst = new System.Windows.Forms.ComboBox();
			this.fld_DampingConst = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.fld_LinkConst = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabMatModel = new System.Windows.Forms.TabPage();
			this.txt_unit_StrengthLimit = new System.Windows.Forms.Label();
			this.fld_StrainLimit = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txt_actualStress = new System.Windows.Forms.Label();
			this.txt_maxStrain = new System.Windows.Forms.Label();
			this.txt_yieldStrain = new System.Windows.Forms.Label();
			this.txt_tensileStrength = new System.Windows.Forms.Label();
			this.txt_yieldStrength = new System.Windows.Forms.Label();
			this.fld_actualYield = new System.Windows.Forms.TextBox();
			this.fld_maxStrain = new System.Windows.Forms.TextBox();
			this.fld_yieldStrain = new System.Windows.Forms.TextBox();
			this.fld_tensileStrength = new System.Windows.Forms.TextBox();
			this.fld_yieldStrength = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.fld_yieldModel = new System.Windows.Forms.TextBox();
			this.fld_matModel = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabObjects.SuspendLayout();
			this.tabProperties.SuspendLayout();
			this.tabMatModel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 23;
			this.label1.Text = "unit system";
			this.fld_B_Nr.BackColor = System.Drawing.SystemColors.Window;
			this.fld_B_Nr.Location = new System.Drawing.Point(181, 123);
			this.fld_B_Nr.Name = "fld_B_Nr";
			this.fld_B_Nr.ReadOnly = true;
			this.fld_B_Nr.Size = new System.Drawing.Size(80, 20);
			this.fld_B_Nr.TabIndex = 104;
			this.fld_B_class.BackColor = System.Drawing.SystemColors.Window;
			this.fld_B_class.Location = new System.Drawing.Point(181, 98);
			this.fld_B_class.Name = "fld_B_class";
			this.fld_B_class.ReadOnly = true;
			this.fld_B_class.Size = new System.Drawing.Size(80, 20);
			this.fld_B_class.TabIndex = 98;
			this.fld_A_class.BackColor = System.Drawing.SystemColors.Window;
			this.fld_A_class.Location = new System.Drawing.Point(99, 98);
			this.fld_A_class.Name = "fld_A_class";
			this.fld_A_class.ReadOnly = true;
			this.fld_A_class.Size = new System.Drawing.Size(80, 20);
			this.fld_A_class.TabIndex = 97;
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(6, 126);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(55, 13);
			this.label9.TabIndex = 37;
			this.label9.Text = "Object Nr.";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(144, 76);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 33;
			this.tabControl.Controls.Add(this.tabObjects);
			this.tabControl.Controls.Add(this.tabProperties);
			this.tabControl.Controls.Add(this.tabMatModel);
			this.tabControl.Location = new System.Drawing.Point(240, 10);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(360, 300);
			this.tabControl.TabIndex = 18;
			this.tabObjects.BackColor = System.Drawing.SystemColors.Control;
			this.tabObjects.Controls.Add(this.label32);
			this.tabObjects.Controls.Add(this.label31);
			this.tabObjects.Controls.Add(this.label30);
			this.tabObjects.Controls.Add(this.txt_Pos);
			this.tabObjects.Controls.Add(this.fld_PosZ);
			this.tabObjects.Controls.Add(this.fld_PosX);
			this.tabObjects.Controls.Add(this.fld_PosY);
			this.tabObjects.Controls.Add(this.label28);
			this.tabObjects.Controls.Add(this.fld_LinkName);
			this.tabObjects.Controls.Add(this.label27);
			this.tabObjects.Controls.Add(this.fld_LinkNr);
			this.tabObjects.Controls.Add(this.label26);
			this.tabObjects.Controls.Add(this.fld_A_linkNr);
			this.tabObjects.Controls.Add(this.fld_B_linkNr);
			this.tabObjects.Controls.Add(this.fld_B_name);
			this.tabObjects.Controls.Add(this.fld_A_name);
			this.tabObjects.Controls.Add(this.label3);
			this.tabObjects.Controls.Add(this.label6);
			this.tabObjects.Controls.Add(this.fld_A_Nr);
			this.tabObjects.Controls.Add(this.fld_B_Nr);
			this.tabObjects.Controls.Add(this.fld_B_class);
			this.tabObjects.Controls.Add(this.fld_A_class);
			this.tabObjects.Controls.Add(this.label4);
			this.tabObjects.Controls.Add(this.label37);
			this.tabObjects.Controls.Add(this.label10);
			this.tabObjects.Controls.Add(this.label9);
			this.tabObjects.Controls.Add(this.label5);
			this.tabObjects.Controls.Add(this.label2);
			this.tabObjects.Location = new System.Drawing.Point(4, 22);
			this.tabObjects.Name = "tabObjects";
			this.tabObjects.Padding = new System.Windows.Forms.Padding(3);
			this.tabObjects.Size = new System.Drawing.Size(352, 274);
			this.tabObjects.TabIndex = 0;
			this.tabObjects.Text = "Objects";
			this.label32.AutoSize = true;
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.Location = new System.Drawing.Point(298, 211);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(12, 13);
			this.label32.TabIndex = 123;
			this.label32.Text = "z";
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.Location = new System.Drawing.Point(215, 211);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(12, 13);
			this.label31.TabIndex = 122;
			this.label31.Text = "y";
			this.label30.AutoSize = true;
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Location = new System.Drawing.Point(136, 211);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(12, 13);
			this.label30.TabIndex = 121;
			this.label30.Text = "x";
			this.txt_Pos.AutoSize = true;
			this.txt_Pos.BackColor = System.Drawing.Color.Transparent;
			this.txt_Pos.Location = new System.Drawing.Point(68, 230);
			this.txt_Pos.Name = "txt_Pos";
			this.txt_Pos.Size = new System.Drawing.Size(21, 13);
			this.txt_Pos.TabIndex = 120;
			this.txt_Pos.Text = "[m]";
			this.fld_PosZ.BackColor = System.Drawing.SystemColors.Window;
			this.fld_PosZ.Location = new System.Drawing.Point(263, 227);
			this.fld_PosZ.Name = "fld_PosZ";
			this.fld_PosZ.ReadOnly = true;
			this.fld_PosZ.Size = new System.Drawing.Size(80, 20);
			this.fld_PosZ.TabIndex = 119;
			this.fld_PosX.BackColor = System.Drawing.SystemColors.Window;
			this.fld_PosX.Location = new System.Drawing.Point(99, 227);
			this.fld_PosX.Name = "fld_PosX";
			this.fld_PosX.ReadOnly = true;
			this.fld_PosX.Size = new System.Drawing.Size(80, 20);
			this.fld_PosX.TabIndex = 118;
			this.fld_PosY.BackColor = System.Drawing.SystemColors.Window;
			this.fld_PosY.Location = new System.Drawing.Point(181, 227);
			this.fld_PosY.Name = "fld_PosY";
			this.fld_PosY.ReadOnly = true;
			this.fld_PosY.Size = new System.Drawing.Size(80, 20);
			this.fld_PosY.TabIndex = 117;
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(6, 230);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(51, 13);
			this.label28.TabIndex = 116;
			this.label28.Text = "Link Pos.";
			this.fld_LinkName.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkName.Location = new System.Drawing.Point(99, 42);
			this.fld_LinkName.Name = "fld_LinkName";
			this.fld_LinkName.Size = new System.Drawing.Size(244, 20);
			this.fld_LinkName.TabIndex = 115;
			this.fld_LinkName.Leave += new System.EventHandler(this.fld_LinkName_Leave);
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Location = new System.Drawing.Point(6, 45);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(58, 13);
			this.label27.TabIndex = 114;
			this.label27.Text = "Link Name";
			this.fld_LinkNr.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkNr.Location = new System.Drawing.Point(99, 17);
			this.fld_LinkNr.Name = "fld_LinkNr";
			this.fld_LinkNr.ReadOnly = true;
			this.fld_LinkNr.Size = new System.Drawing.Size(80, 20);
			this.fld_LinkNr.TabIndex = 113;
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(6, 20);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(44, 13);
			this.label26.TabIndex = 112;
			this.label26.Text = "Link Nr.";
			this.fld_A_linkNr.BackColor = System.Drawing.SystemColors.Window;
			this.fld_A_linkNr.Location = new System.Drawing.Point(99, 173);
			this.fld_A_linkNr.Name = "fld_A_linkNr";
			this.fld_A_linkNr.ReadOnly = true;
			this.fld_A_linkNr.Size = new System.Drawing.Size(80, 20);
			this.fld_A_linkNr.TabIndex = 111;
			this.fld_B_linkNr.BackColor = System.Drawing.SystemColors.Window;
			this.fld_B_linkNr.Location = new System.Drawing.Point(181, 173);
			this.fld_B_linkNr.Name = "fld_B_linkNr";
			this.fld_B_linkNr.ReadOnly = true;
			this.fld_B_linkNr.Size = new System.Drawing.Size(80, 20);
			this.fld_B_linkNr.TabIndex = 110;
			this.fld_B_name.BackColor = System.Drawing.SystemColors.Window;
			this.fld_B_name.Location = new System.Drawing.Point(181, 148);
			this.fld_B_name.Name = "fld_B_name";
			this.fld_B_name.ReadOnly = true;
			this.fld_B_name.Size = new System.Drawing.Size(80, 20);
			this.fld_B_name.TabIndex = 109;
			this.fld_A_name.BackColor = System.Drawing.SystemColors.Window;
			this.fld_A_name.Location = new System.Drawing.Point(99, 148);
			this.fld_A_name.Name = "fld_A_name";
			this.fld_A_name.ReadOnly = true;
			this.fld_A_name.Size = new System.Drawing.Size(80, 20);
			this.fld_A_name.TabIndex = 108;
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(6, 176);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 13);
			this.label3.TabIndex = 107;
			this.label3.Text = "Link Nr. (in Obj.)";
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(6, 151);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(69, 13);
			this.label6.TabIndex = 106;
			this.label6.Text = "Object Name";
			this.fld_A_Nr.BackColor = System.Drawing.SystemColors.Window;
			this.fld_A_Nr.Location = new System.Drawing.Point(99, 123);
			this.fld_A_Nr.Name = "fld_A_Nr";
			this.fld_A_Nr.ReadOnly = true;
			this.fld_A_Nr.Size = new System.Drawing.Size(80, 20);
			this.fld_A_Nr.TabIndex = 105;
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(183, 82);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 95;
			this.label4.Text = "Object B";
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Location = new System.Drawing.Point(101, 82);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(48, 13);
			this.label37.TabIndex = 94;
			this.label37.Text = "Object A";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(301, 106);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 53;
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(6, 101);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Object Class";
			this.tabProperties.BackColor = System.Drawing.SystemColors.Control;
			this.tabProperties.Controls.Add(this.txt_unit_LinkConst);
			this.tabProperties.Controls.Add(this.txt_unit_strength);
			this.tabProperties.Controls.Add(this.checkBoxUnlimited);
			this.tabProperties.Controls.Add(this.fld_LinkStrength);
			this.tabProperties.Controls.Add(this.label13);
			this.tabProperties.Controls.Add(this.txt_unit_Elongation);
			this.tabProperties.Controls.Add(this.txt_unit_MOFpropV);
			this.tabProperties.Controls.Add(this.txt_unit_MOFConst);
			this.tabProperties.Controls.Add(this.label12);
			this.tabProperties.Controls.Add(this.fld_LinkElongation);
			this.tabProperties.Controls.Add(this.label11);
			this.tabProperties.Controls.Add(this.label8);
			this.tabProperties.Controls.Add(this.checkBoxMOFactive);
			this.tabProperties.Controls.Add(this.label7);
			this.tabProperties.Controls.Add(this.fld_LinkType);
			this.tabProperties.Controls.Add(this.label17);
			this.tabProperties.Controls.Add(this.fld_MOFpropV);
			this.tabProperties.Controls.Add(this.fld_MOFconst);
			this.tabProperties.Controls.Add(this.cbo_LinkConst);
			this.tabProperties.Controls.Add(this.fld_DampingConst);
			this.tabProperties.Controls.Add(this.label19);
			this.tabProperties.Controls.Add(this.label15);
			this.tabProperties.Controls.Add(this.fld_LinkConst);
			this.tabProperties.Controls.Add(this.label14);
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabProperties.Size = new System.Drawing.Size(352, 274);
			this.tabProperties.TabIndex = 3;
			this.tabProperties.Text = "Properties";
			this.txt_unit_LinkConst.AutoSize = true;
			this.txt_unit_LinkConst.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_LinkConst.Location = new System.Drawing.Point(256, 80);
			this.txt_unit_LinkConst.Name = "txt_unit_LinkConst";
			this.txt_unit_LinkConst.Size = new System.Drawing.Size(21, 13);
			this.txt_unit_LinkConst.TabIndex = 68;
			this.txt_unit_LinkConst.Text = "[N]";
			this.txt_unit_strength.AutoSize = true;
			this.txt_unit_strength.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_strength.Location = new System.Drawing.Point(256, 124);
			this.txt_unit_strength.Name = "txt_unit_strength";
			this.txt_unit_strength.Size = new System.Drawing.Size(21, 13);
			this.txt_unit_strength.TabIndex = 67;
			this.txt_unit_strength.Text = "[N]";
			this.checkBoxUnlimited.AutoSize = true;
			this.checkBoxUnlimited.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUnlimited.Location = new System.Drawing.Point(129, 142);
			this.checkBoxUnlimited.Name = "checkBoxUnlimited";
			this.checkBoxUnlimited.Size = new System.Drawing.Size(67, 17);
			this.checkBoxUnlimited.TabIndex = 66;
			this.checkBoxUnlimited.Text = "unlimited";
			this.checkBoxUnlimited.UseVisualStyleBackColor = false;
			this.checkBoxUnlimited.Click += new System.EventHandler(this.checkBoxUnlimited_CheckedChanged);
			this.fld_LinkStrength.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkStrength.Location = new System.Drawing.Point(129, 121);
			this.fld_LinkStrength.Name = "fld_LinkStrength";
			this.fld_LinkStrength.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkStrength.TabIndex = 65;
			this.fld_LinkStrength.Leave += new System.EventHandler(this.fld_LinkStrength_Leave);
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(6, 124);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(100, 13);
			this.label13.TabIndex = 64;
			this.label13.Text = "Link Strength .........";
			this.txt_unit_Elongation.AutoSize = true;
			this.txt_unit_Elongation.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_Elongation.Location = new System.Drawing.Point(256, 227);
			this.txt_unit_Elongation.Name = "txt_unit_Elongation";
			this.txt_unit_Elongation.Size = new System.Drawing.Size(21, 13);
			this.txt_unit_Elongation.TabIndex = 63;
			this.txt_unit_Elongation.Text = "[m]";
			this.txt_unit_MOFpropV.AutoSize = true;
			this.txt_unit_MOFpropV.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_MOFpropV.Location = new System.Drawing.Point(256, 207);
			this.txt_unit_MOFpropV.Name = "txt_unit_MOFpropV";
			this.txt_unit_MOFpropV.Size = new System.Drawing.Size(65, 13);
			this.txt_unit_MOFpropV.TabIndex = 62;
			this.txt_unit_MOFpropV.Text = "[Nm/(rad/s)]";
			this.txt_unit_MOFConst.AutoSize = true;
			this.txt_unit_MOFConst.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_MOFConst.Location = new System.Drawing.Point(256, 185);
			this.txt_unit_MOFConst.Name = "txt_unit_MOFConst";
			this.txt_unit_MOFConst.Size = new System.Drawing.Size(29, 13);
			this.txt_unit_MOFConst.TabIndex = 61;
			this.txt_unit_MOFConst.Text = "[Nm]";
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(6, 227);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(116, 13);
			this.label12.TabIndex = 60;
			this.label12.Text = "Link Elongation ...........";
			this.fld_LinkElongation.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkElongation.Location = new System.Drawing.Point(129, 224);
			this.fld_LinkElongation.Name = "fld_LinkElongation";
			this.fld_LinkElongation.ReadOnly = true;
			this.fld_LinkElongation.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkElongation.TabIndex = 59;
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(16, 205);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(108, 13);
			this.label11.TabIndex = 58;
			this.label11.Text = "prop. angular velocity";
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(16, 183);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(77, 13);
			this.label8.TabIndex = 57;
			this.label8.Text = "constant value";
			this.checkBoxMOFactive.AutoSize = true;
			this.checkBoxMOFactive.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxMOFactive.Location = new System.Drawing.Point(129, 160);
			this.checkBoxMOFactive.Name = "checkBoxMOFactive";
			this.checkBoxMOFactive.Size = new System.Drawing.Size(70, 17);
			this.checkBoxMOFactive.TabIndex = 56;
			this.checkBoxMOFactive.Text = "activated";
			this.checkBoxMOFactive.UseVisualStyleBackColor = false;
			this.checkBoxMOFactive.CheckedChanged += new System.EventHandler(this.checkBoxMOFactive_CheckedChanged);
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(6, 57);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(115, 13);
			this.label7.TabIndex = 55;
			this.label7.Text = "Link Rate (Elasticity) ...";
			this.fld_LinkType.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkType.Location = new System.Drawing.Point(129, 17);
			this.fld_LinkType.Name = "fld_LinkType";
			this.fld_LinkType.ReadOnly = true;
			this.fld_LinkType.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkType.TabIndex = 54;
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(6, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(114, 13);
			this.label17.TabIndex = 45;
			this.label17.Text = "Link Type ...................";
			this.fld_MOFpropV.BackColor = System.Drawing.SystemColors.Window;
			this.fld_MOFpropV.Location = new System.Drawing.Point(129, 202);
			this.fld_MOFpropV.Name = "fld_MOFpropV";
			this.fld_MOFpropV.Size = new System.Drawing.Size(121, 20);
			this.fld_MOFpropV.TabIndex = 44;
			this.fld_MOFpropV.Leave += new System.EventHandler(this.fld_MOFpropV_Leave);
			this.fld_MOFconst.BackColor = System.Drawing.SystemColors.Window;
			this.fld_MOFconst.Location = new System.Drawing.Point(129, 180);
			this.fld_MOFconst.Name = "fld_MOFconst";
			this.fld_MOFconst.Size = new System.Drawing.Size(121, 20);
			this.fld_MOFconst.TabIndex = 43;
			this.fld_MOFconst.Leave += new System.EventHandler(this.fld_MOFconst_Leave);
			this.cbo_LinkConst.DropDownHeight = 200;
			this.cbo_LinkConst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_LinkConst.FormattingEnabled = true;
			this.cbo_LinkConst.IntegralHeight = false;
			this.cbo_LinkConst.Location = new System.Drawing.Point(129, 54);
			this.cbo_LinkConst.Name = "cbo_LinkConst";
			this.cbo_LinkConst.Size = new System.Drawing.Size(121, 21);
			this.cbo_LinkConst.TabIndex = 40;
			this.cbo_LinkConst.SelectedIndexChanged += new System.EventHandler(this.cbo_LinkConst_SelectedIndexChanged);
			this.fld_DampingConst.BackColor = System.Drawing.SystemColors.Window;
			this.fld_DampingConst.Location = new System.Drawing.Point(129, 99);
			this.fld_DampingConst.Name = "fld_DampingConst";
			this.fld_DampingConst.Size = new System.Drawing.Size(121, 20);
			this.fld_DampingConst.TabIndex = 38;
			this.fld_DampingConst.Leave += new System.EventHandler(this.fld_DampingConst_Leave);
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Location = new System.Drawing.Point(6, 161);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(115, 13);
			this.label19.TabIndex = 37;
			this.label19.Text = "Moment of Friction ......";
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(16, 102);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(82, 13);
			this.label15.TabIndex = 33;
			this.label15.Text = "Damping Const.";
			this.fld_LinkConst.BackColor = System.Drawing.SystemColors.Window;
			this.fld_LinkConst.Location = new System.Drawing.Point(129, 77);
			this.fld_LinkConst.Name = "fld_LinkConst";
			this.fld_LinkConst.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkConst.TabIndex = 32;
			this.fld_LinkConst.Leave += new System.EventHandler(this.fld_LinkConst_Leave);
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(16, 80);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 13);
			this.label14.TabIndex = 31;
			this.label14.Text = "Link Const.";
			this.tabMatModel.BackColor = System.Drawing.SystemColors.Control;
			this.tabMatModel.Controls.Add(this.txt_unit_StrengthLimit);
			this.tabMatModel.Controls.Add(this.fld_StrainLimit);
			this.tabMatModel.Controls.Add(this.label16);
			this.tabMatModel.Controls.Add(this.txt_actualStress);
			this.tabMatModel.Controls.Add(this.txt_maxStrain);
			this.tabMatModel.Controls.Add(this.txt_yieldStrain);
			this.tabMatModel.Controls.Add(this.txt_tensileStrength);
			this.tabMatModel.Controls.Add(this.txt_yieldStrength);
			this.tabMatModel.Controls.Add(this.fld_actualYield);
			this.tabMatModel.Controls.Add(this.fld_maxStrain);
			this.tabMatModel.Controls.Add(this.fld_yieldStrain);
			this.tabMatModel.Controls.Add(this.fld_tensileStrength);
			this.tabMatModel.Controls.Add(this.fld_yieldStrength);
			this.tabMatModel.Controls.Add(this.label25);
			this.tabMatModel.Controls.Add(this.label24);
			this.tabMatModel.Controls.Add(this.label23);
			this.tabMatModel.Controls.Add(this.label22);
			this.tabMatModel.Controls.Add(this.label21);
			this.tabMatModel.Controls.Add(this.label20);
			this.tabMatModel.Controls.Add(this.fld_yieldModel);
			this.tabMatModel.Controls.Add(this.fld_matModel);
			this.tabMatModel.Controls.Add(this.label18);
			this.tabMatModel.Location = new System.Drawing.Point(4, 22);
			this.tabMatModel.Name = "tabMatModel";
			this.tabMatModel.Padding = new System.Windows.Forms.Padding(3);
			this.tabMatModel.Size = new System.Drawing.Size(352, 274);
			this.tabMatModel.TabIndex = 4;
			this.tabMatModel.Text = "Material Model";
			this.txt_unit_StrengthLimit.AutoSize = true;
			this.txt_unit_StrengthLimit.BackColor = System.Drawing.Color.Transparent;
			this.txt_unit_StrengthLimit.Location = new System.Drawing.Point(167, 212);
			this.txt_unit_StrengthLimit.Name = "txt_unit_StrengthLimit";
			this.txt_unit_StrengthLimit.Size = new System.Drawing.Size(21, 13);
			this.txt_unit_StrengthLimit.TabIndex = 73;
			this.txt_unit_StrengthLimit.Text = "[%]";
			this.fld_StrainLimit.BackColor = System.Drawing.SystemColors.Window;
			this.fld_StrainLimit.Location = new System.Drawing.Point(114, 209);
			this.fld_StrainLimit.Name = "fld_StrainLimit";
			this.fld_StrainLimit.ReadOnly = true;
			this.fld_StrainLimit.Size = new System.Drawing.Size(47, 20);
			this.fld_StrainLimit.TabIndex = 72;
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(6, 212);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 13);
			this.label16.TabIndex = 71;
			this.label16.Text = "strain Limit";
			this.txt_actualStress.AutoSize = true;
			this.txt_actualStress.Location = new System.Drawing.Point(221, 135);
			this.txt_actualStress.Name = "txt_actualStress";
			this.txt_actualStress.Size = new System.Drawing.Size(21, 13);
			this.txt_actualStress.TabIndex = 18;
			this.txt_actualStress.Text = "[N]";
			this.txt_maxStrain.AutoSize = true;
			this.txt_maxStrain.Location = new System.Drawing.Point(221, 189);
			this.txt_maxStrain.Name = "txt_maxStrain";
			this.txt_maxStrain.Size = new System.Drawing.Size(21, 13);
			this.txt_maxStrain.TabIndex = 17;
			this.txt_maxStrain.Text = "[m]";
			this.txt_yieldStrain.AutoSize = true;
			this.txt_yieldStrain.Location = new System.Drawing.Point(221, 166);
			this.txt_yieldStrain.Name = "txt_yieldStrain";
			this.txt_yieldStrain.Size = new System.Drawing.Size(21, 13);
			this.txt_yieldStrain.TabIndex = 16;
			this.txt_yieldStrain.Text = "[m]";
			this.txt_tensileStrength.AutoSize = true;
			this.txt_tensileStrength.Location = new System.Drawing.Point(221, 109);
			this.txt_tensileStrength.Name = "txt_tensileStrength";
			this.txt_tensileStrength.Size = new System.Drawing.Size(21, 13);
			this.txt_tensileStrength.TabIndex = 15;
			this.txt_tensileStrength.Text = "[N]";
			this.txt_yieldStrength.AutoSize = true;
			this.txt_yieldStrength.Location = new System.Drawing.Point(221, 86);
			this.txt_yieldStrength.Name = "txt_yieldStrength";
			this.txt_yieldStrength.Size = new System.Drawing.Size(21, 13);
			this.txt_yieldStrength.TabIndex = 14;
			this.txt_yieldStrength.Text = "[N]";
			this.fld_actualYield.BackColor = System.Drawing.SystemColors.Window;
			this.fld_actualYield.Location = new System.Drawing.Point(114, 129);
			this.fld_actualYield.Name = "fld_actualYield";
			this.fld_actualYield.ReadOnly = true;
			this.fld_actualYield.Size = new System.Drawing.Size(101, 20);
			this.fld_actualYield.TabIndex = 13;
			this.fld_maxStrain.BackColor = System.Drawing.SystemColors.Window;
			this.fld_maxStrain.Location = new System.Drawing.Point(114, 186);
			this.fld_maxStrain.Name = "fld_maxStrain";
			this.fld_maxStrain.ReadOnly = true;
			this.fld_maxStrain.Size = new System.Drawing.Size(101, 20);
			this.fld_maxStrain.TabIndex = 12;
			this.fld_yieldStrain.BackColor = System.Drawing.SystemColors.Window;
			this.fld_yieldStrain.Location = new System.Drawing.Point(114, 163);
			this.fld_yieldStrain.Name = "fld_yieldStrain";
			this.fld_yieldStrain.ReadOnly = true;
			this.fld_yieldStrain.Size = new System.Drawing.Size(101, 20);
			this.fld_yieldStrain.TabIndex = 11;
			this.fld_tensileStrength.BackColor = System.Drawing.SystemColors.Window;
			this.fld_tensileStrength.Location = new System.Drawing.Point(114, 106);
			this.fld_tensileStrength.Name = "fld_tensileStrength";
			this.fld_tensileStrength.ReadOnly = true;
			this.fld_tensileStrength.Size = new System.Drawing.Size(101, 20);
			this.fld_tensileStrength.TabIndex = 10;
			this.fld_yieldStrength.BackColor = System.Drawing.SystemColors.Window;
			this.fld_yieldStrength.Location = new System.Drawing.Point(114, 83);
			this.fld_yieldStrength.Name = "fld_yieldStrength";
			this.fld_yieldStrength.ReadOnly = true;
			this.fld_yieldStrength.Size = new System.Drawing.Size(101, 20);
			this.fld_yieldStrength.TabIndex = 9;
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 189);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(57, 13);
			this.label25.TabIndex = 8;
			this.label25.Text = "max. strain";
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(6, 166);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(82, 13);
			this.label24.TabIndex = 7;
			this.label24.Text = "initial yield strain";
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(6, 132);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(101, 13);
			this.label23.TabIndex = 6;
			this.label23.Text = "actual yield strength";
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 109);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(78, 13);
			this.label22.TabIndex = 5;
			this.label22.Text = "tensile strength";
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(6, 86);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(95, 13);
			this.label21.TabIndex = 4;
			this.label21.Text = "initial yield strength";
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(6, 52);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(59, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "yield model";
			this.fld_yieldModel.BackColor = System.Drawing.SystemColors.Window;
			this.fld_yieldModel.Location = new System.Drawing.Point(114, 49);
			this.fld_yieldModel.Name = "fld_yieldModel";
			this.fld_yieldModel.ReadOnly = true;
			this.fld_yieldModel.Size = new System.Drawing.Size(214, 20);
			this.fld_yieldModel.TabIndex = 2;
			this.fld_matModel.BackColor = System.Drawing.SystemColors.Window;
			this.fld_matModel.Location = new System.Drawing.Point(114, 25);
			this.fld_matModel.Name = "fld_matModel";
			this.fld_matModel.ReadOnly = true;
			this.fld_matModel.Size = new System.Drawing.Size(214, 20);
			this.fld_matModel.TabIndex = 1;
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 28);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(74, 13);
			this.label18.TabIndex = 0;
			this.label18.Text = "material model";
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.DropDownWidth = 170;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.IntegralHeight = false;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(73, 10);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(157, 21);
			this.cbo_UnitSystem.TabIndex = 22;
			this.cbo_UnitSystem.TabStop = false;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 254);
			this.pictureBox1.TabIndex = 21;
			this.pictureBox1.TabStop = false;
			this.btnCancel.Location = new System.Drawing.Point(444, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOK.Location = new System.Drawing.Point(525, 384);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.textBox1.Location = new System.Drawing.Point(241, 318);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(358, 52);
			this.textBox1.TabIndex = 24;
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(151, 321);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(79, 13);
			this.label29.TabIndex = 25;
			this.label29.Text = "Bemerkungen :";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(613, 419);
			base.ControlBox = false;
			base.Controls.Add(this.label29);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.tabControl);
			base.Controls.Add(this.cbo_UnitSystem);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EditLinkNormal";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Regular Link";
			base.TopMost = true;
			base.Load += new System.EventHandler(this.EditLinkNormal_Load);
			base.Paint += new System.Windows.Forms.PaintEventHandler(this.EditLinkNormal_Paint);
			this.tabControl.ResumeLayout(false);
			this.tabObjects.ResumeLayout(false);
			this.tabObjects.PerformLayout();
			this.tabProperties.ResumeLayout(false);
			this.tabProperties.PerformLayout();
			this.tabMatModel.ResumeLayout(false);
			this.tabMatModel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private static int linkNr;

		private int dlgUnitSystem;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox fld_B_Nr;
		private System.Windows.Forms.TextBox fld_B_class;
		private System.Windows.Forms.TextBox fld_A_class;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabObjects;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cbo_LinkConst;
		private System.Windows.Forms.TextBox fld_DampingConst;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox fld_LinkConst;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.TextBox fld_A_linkNr;
		private System.Windows.Forms.TextBox fld_B_linkNr;
		private System.Windows.Forms.TextBox fld_B_name;
		private System.Windows.Forms.TextBox fld_A_name;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox fld_A_Nr;
		private System.Windows.Forms.TextBox fld_LinkType;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox fld_LinkElongation;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkBoxMOFactive;
		private System.Windows.Forms.TextBox fld_MOFpropV;
		private System.Windows.Forms.TextBox fld_MOFconst;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label txt_unit_MOFConst;
		private System.Windows.Forms.Label txt_unit_Elongation;
		private System.Windows.Forms.Label txt_unit_MOFpropV;
		private System.Windows.Forms.CheckBox checkBoxUnlimited;
		private System.Windows.Forms.TextBox fld_LinkStrength;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label txt_unit_strength;
		private System.Windows.Forms.TabPage tabMatModel;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox fld_yieldModel;
		private System.Windows.Forms.TextBox fld_matModel;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox fld_actualYield;
		private System.Windows.Forms.TextBox fld_maxStrain;
		private System.Windows.Forms.TextBox fld_yieldStrain;
		private System.Windows.Forms.TextBox fld_tensileStrength;
		private System.Windows.Forms.TextBox fld_yieldStrength;
		private System.Windows.Forms.Label txt_actualStress;
		private System.Windows.Forms.Label txt_maxStrain;
		private System.Windows.Forms.Label txt_yieldStrain;
		private System.Windows.Forms.Label txt_tensileStrength;
		private System.Windows.Forms.Label txt_yieldStrength;
		private System.Windows.Forms.Label txt_unit_StrengthLimit;
		private System.Windows.Forms.TextBox fld_StrainLimit;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox fld_LinkNr;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox fld_LinkName;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label txt_Pos;
		private System.Windows.Forms.TextBox fld_PosZ;
		private System.Windows.Forms.TextBox fld_PosX;
		private System.Windows.Forms.TextBox fld_PosY;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label txt_unit_LinkConst;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label29;
	}
}
