/*
 * Edits one link record of the global Model.objK array through a scratch copy kept in slot 0. Load
 * copies link linkNr into objK[0], or clears slot 0 when linkNr is not positive, then fills the
 * combo boxes and shows each value converted from Model.calcSystem into the dialog's unit system.
 * Each field's Leave handler parses its text, converts it back with SysFactor's first two
 * arguments swapped, and stores it in objK[0]. Only OK copies slot 0 back into objK[linkNr] and
 * refreshes the tree entry; Cancel just closes, so the real link is written only by OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	public class EditLinkBend : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabObjects;
		private System.Windows.Forms.TextBox fld_A_linkNr;
		private System.Windows.Forms.TextBox fld_B_linkNr;
		private System.Windows.Forms.TextBox fld_B_name;
		private System.Windows.Forms.TextBox fld_A_name;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox fld_A_Nr;
		private System.Windows.Forms.TextBox fld_B_Nr;
		private System.Windows.Forms.TextBox fld_B_class;
		private System.Windows.Forms.TextBox fld_A_class;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.Label txt_unit_Angle;
		private System.Windows.Forms.Label txt_unit_MOFpropV;
		private System.Windows.Forms.Label txt_unit_MOFConst;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox fld_LinkAngle;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkBoxMOFactive;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox fld_LinkType;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox fld_MOFpropV;
		private System.Windows.Forms.TextBox fld_MOFconst;
		/// <summary>
		/// Disabled in the designer, so only code sets its index; the order of its items must match
		/// the preset kc values used by setupAllVariables and cbo_LinkConst_SelectedIndexChanged.
		/// </summary>
		private System.Windows.Forms.ComboBox cbo_LinkConst;
		private System.Windows.Forms.TextBox fld_DampingConst;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox fld_LinkConst;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label txt_unit_kc;
		/// <summary>
		/// Index into Model.objK of the link being edited. Being static, it is shared by every
		/// instance of this form, and each constructor call overwrites it.
		/// </summary>
		private static int					linkNr;
		/// <summary>
		/// Unit system index for display, 0 to 2 in setupAllUnits; it is paired with
		/// Model.calcSystem in every SysFactor call.
		/// </summary>
		private int							dlgUnitSystem;

		/// <summary>
		/// Replaced in Load by Model.unitSystem_model_Text; its length decides how many entries
		/// cbo_UnitSystem gets.
		/// </summary>
		private string[] unitsystem = new string[3];

		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Only stores the index; nothing is read from the model until the Load event.
		/// </summary>
		public EditLinkBend( int nr ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			linkNr = nr;
		}
		protected override void Dispose( bool disposing ) {
			if( disposing )	{
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Wires the Leave handlers of the five numeric fields and both SelectedIndexChanged
		/// handlers. The two friction fields are read-only and the friction checkbox is disabled,
		/// but Leave still fires on the read-only fields.
		/// </summary>
		private void InitializeComponent() {
			this.label4 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabObjects = new System.Windows.Forms.TabPage();
			this.fld_A_linkNr = new System.Windows.Forms.TextBox();
			this.fld_B_linkNr = new System.Windows.Forms.TextBox();
			this.fld_B_name = new System.Windows.Forms.TextBox();
			this.fld_A_name = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_A_Nr = new System.Windows.Forms.TextBox();
			this.fld_B_Nr = new System.Windows.Forms.TextBox();
			this.fld_B_class = new System.Windows.Forms.TextBox();
			this.fld_A_class = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.txt_unit_kc = new System.Windows.Forms.Label();
			this.txt_unit_Angle = new System.Windows.Forms.Label();
			this.txt_unit_MOFpropV = new System.Windows.Forms.Label();
			this.txt_unit_MOFConst = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.fld_LinkAngle = new System.Windows.Forms.TextBox();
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
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabControl.SuspendLayout();
			this.tabObjects.SuspendLayout();
			this.tabProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(186, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 95;
			this.label4.Text = "Object B";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabObjects);
			this.tabControl.Controls.Add(this.tabProperties);
			this.tabControl.Location = new System.Drawing.Point(240, 10);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(360, 300);
			this.tabControl.TabIndex = 24;
			// 
			// tabObjects
			// 
			this.tabObjects.BackColor = System.Drawing.SystemColors.Control;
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
			// 
			// fld_A_linkNr
			// 
			this.fld_A_linkNr.Location = new System.Drawing.Point(102, 99);
			this.fld_A_linkNr.Name = "fld_A_linkNr";
			this.fld_A_linkNr.ReadOnly = true;
			this.fld_A_linkNr.Size = new System.Drawing.Size(80, 20);
			this.fld_A_linkNr.TabIndex = 111;
			// 
			// fld_B_linkNr
			// 
			this.fld_B_linkNr.Location = new System.Drawing.Point(184, 99);
			this.fld_B_linkNr.Name = "fld_B_linkNr";
			this.fld_B_linkNr.ReadOnly = true;
			this.fld_B_linkNr.Size = new System.Drawing.Size(80, 20);
			this.fld_B_linkNr.TabIndex = 110;
			// 
			// fld_B_name
			// 
			this.fld_B_name.Location = new System.Drawing.Point(184, 74);
			this.fld_B_name.Name = "fld_B_name";
			this.fld_B_name.ReadOnly = true;
			this.fld_B_name.Size = new System.Drawing.Size(80, 20);
			this.fld_B_name.TabIndex = 109;
			// 
			// fld_A_name
			// 
			this.fld_A_name.Location = new System.Drawing.Point(102, 74);
			this.fld_A_name.Name = "fld_A_name";
			this.fld_A_name.ReadOnly = true;
			this.fld_A_name.Size = new System.Drawing.Size(80, 20);
			this.fld_A_name.TabIndex = 108;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 13);
			this.label3.TabIndex = 107;
			this.label3.Text = "Link Nr. (in Obj.)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 77);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(69, 13);
			this.label6.TabIndex = 106;
			this.label6.Text = "Object Name";
			// 
			// fld_A_Nr
			// 
			this.fld_A_Nr.Location = new System.Drawing.Point(102, 49);
			this.fld_A_Nr.Name = "fld_A_Nr";
			this.fld_A_Nr.ReadOnly = true;
			this.fld_A_Nr.Size = new System.Drawing.Size(80, 20);
			this.fld_A_Nr.TabIndex = 105;
			// 
			// fld_B_Nr
			// 
			this.fld_B_Nr.Location = new System.Drawing.Point(184, 49);
			this.fld_B_Nr.Name = "fld_B_Nr";
			this.fld_B_Nr.ReadOnly = true;
			this.fld_B_Nr.Size = new System.Drawing.Size(80, 20);
			this.fld_B_Nr.TabIndex = 104;
			// 
			// fld_B_class
			// 
			this.fld_B_class.Location = new System.Drawing.Point(184, 24);
			this.fld_B_class.Name = "fld_B_class";
			this.fld_B_class.ReadOnly = true;
			this.fld_B_class.Size = new System.Drawing.Size(80, 20);
			this.fld_B_class.TabIndex = 98;
			// 
			// fld_A_class
			// 
			this.fld_A_class.Location = new System.Drawing.Point(102, 24);
			this.fld_A_class.Name = "fld_A_class";
			this.fld_A_class.ReadOnly = true;
			this.fld_A_class.Size = new System.Drawing.Size(80, 20);
			this.fld_A_class.TabIndex = 97;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(104, 8);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(48, 13);
			this.label37.TabIndex = 94;
			this.label37.Text = "Object A";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(293, 108);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 53;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(9, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(55, 13);
			this.label9.TabIndex = 37;
			this.label9.Text = "Object Nr.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(147, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 33;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Object Class";
			// 
			// tabProperties
			// 
			this.tabProperties.BackColor = System.Drawing.SystemColors.Control;
			this.tabProperties.Controls.Add(this.txt_unit_kc);
			this.tabProperties.Controls.Add(this.txt_unit_Angle);
			this.tabProperties.Controls.Add(this.txt_unit_MOFpropV);
			this.tabProperties.Controls.Add(this.txt_unit_MOFConst);
			this.tabProperties.Controls.Add(this.label12);
			this.tabProperties.Controls.Add(this.fld_LinkAngle);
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
			// 
			// txt_unit_kc
			// 
			this.txt_unit_kc.AutoSize = true;
			this.txt_unit_kc.Location = new System.Drawing.Point(256, 78);
			this.txt_unit_kc.Name = "txt_unit_kc";
			this.txt_unit_kc.Size = new System.Drawing.Size(29, 13);
			this.txt_unit_kc.TabIndex = 64;
			this.txt_unit_kc.Text = "[Nm]";
			// 
			// txt_unit_Angle
			// 
			this.txt_unit_Angle.AutoSize = true;
			this.txt_unit_Angle.Location = new System.Drawing.Point(256, 220);
			this.txt_unit_Angle.Name = "txt_unit_Angle";
			this.txt_unit_Angle.Size = new System.Drawing.Size(28, 13);
			this.txt_unit_Angle.TabIndex = 63;
			this.txt_unit_Angle.Text = "[rad]";
			// 
			// txt_unit_MOFpropV
			// 
			this.txt_unit_MOFpropV.AutoSize = true;
			this.txt_unit_MOFpropV.Location = new System.Drawing.Point(256, 181);
			this.txt_unit_MOFpropV.Name = "txt_unit_MOFpropV";
			this.txt_unit_MOFpropV.Size = new System.Drawing.Size(65, 13);
			this.txt_unit_MOFpropV.TabIndex = 62;
			this.txt_unit_MOFpropV.Text = "[Nm/(rad/s)]";
			// 
			// txt_unit_MOFConst
			// 
			this.txt_unit_MOFConst.AutoSize = true;
			this.txt_unit_MOFConst.Location = new System.Drawing.Point(256, 159);
			this.txt_unit_MOFConst.Name = "txt_unit_MOFConst";
			this.txt_unit_MOFConst.Size = new System.Drawing.Size(29, 13);
			this.txt_unit_MOFConst.TabIndex = 61;
			this.txt_unit_MOFConst.Text = "[Nm]";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 220);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(117, 13);
			this.label12.TabIndex = 60;
			this.label12.Text = "Link Angle ...................";
			// 
			// fld_LinkAngle
			// 
			this.fld_LinkAngle.Location = new System.Drawing.Point(129, 217);
			this.fld_LinkAngle.Name = "fld_LinkAngle";
			this.fld_LinkAngle.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkAngle.TabIndex = 59;
			this.fld_LinkAngle.Leave += new System.EventHandler(this.fld_LinkAngle_Leave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 181);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(108, 13);
			this.label11.TabIndex = 58;
			this.label11.Text = "prop. angular velocity";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 159);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(77, 13);
			this.label8.TabIndex = 57;
			this.label8.Text = "constant value";
			// 
			// checkBoxMOFactive
			// 
			this.checkBoxMOFactive.AutoSize = true;
			this.checkBoxMOFactive.Enabled = false;
			this.checkBoxMOFactive.Location = new System.Drawing.Point(129, 136);
			this.checkBoxMOFactive.Name = "checkBoxMOFactive";
			this.checkBoxMOFactive.Size = new System.Drawing.Size(70, 17);
			this.checkBoxMOFactive.TabIndex = 56;
			this.checkBoxMOFactive.Text = "activated";
			this.checkBoxMOFactive.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 55);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(115, 13);
			this.label7.TabIndex = 55;
			this.label7.Text = "Link Strength ..............";
			// 
			// fld_LinkType
			// 
			this.fld_LinkType.Location = new System.Drawing.Point(129, 15);
			this.fld_LinkType.Name = "fld_LinkType";
			this.fld_LinkType.ReadOnly = true;
			this.fld_LinkType.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkType.TabIndex = 54;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 18);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(114, 13);
			this.label17.TabIndex = 45;
			this.label17.Text = "Link Type ...................";
			// 
			// fld_MOFpropV
			// 
			this.fld_MOFpropV.Location = new System.Drawing.Point(129, 178);
			this.fld_MOFpropV.Name = "fld_MOFpropV";
			this.fld_MOFpropV.ReadOnly = true;
			this.fld_MOFpropV.Size = new System.Drawing.Size(121, 20);
			this.fld_MOFpropV.TabIndex = 44;
			this.fld_MOFpropV.Leave += new System.EventHandler(this.fld_MOFpropV_Leave);
			// 
			// fld_MOFconst
			// 
			this.fld_MOFconst.Location = new System.Drawing.Point(129, 156);
			this.fld_MOFconst.Name = "fld_MOFconst";
			this.fld_MOFconst.ReadOnly = true;
			this.fld_MOFconst.Size = new System.Drawing.Size(121, 20);
			this.fld_MOFconst.TabIndex = 43;
			this.fld_MOFconst.Leave += new System.EventHandler(this.fld_MOFconst_Leave);
			// 
			// cbo_LinkConst
			// 
			this.cbo_LinkConst.DropDownHeight = 200;
			this.cbo_LinkConst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_LinkConst.Enabled = false;
			this.cbo_LinkConst.FormattingEnabled = true;
			this.cbo_LinkConst.IntegralHeight = false;
			this.cbo_LinkConst.Location = new System.Drawing.Point(129, 52);
			this.cbo_LinkConst.Name = "cbo_LinkConst";
			this.cbo_LinkConst.Size = new System.Drawing.Size(121, 21);
			this.cbo_LinkConst.TabIndex = 40;
			this.cbo_LinkConst.SelectedIndexChanged += new System.EventHandler(this.cbo_LinkConst_SelectedIndexChanged);
			// 
			// fld_DampingConst
			// 
			this.fld_DampingConst.Location = new System.Drawing.Point(129, 97);
			this.fld_DampingConst.Name = "fld_DampingConst";
			this.fld_DampingConst.Size = new System.Drawing.Size(121, 20);
			this.fld_DampingConst.TabIndex = 38;
			this.fld_DampingConst.Leave += new System.EventHandler(this.fld_DampingConst_Leave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 137);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(115, 13);
			this.label19.TabIndex = 37;
			this.label19.Text = "Moment of Friction ......";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 100);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(82, 13);
			this.label15.TabIndex = 33;
			this.label15.Text = "Damping Const.";
			// 
			// fld_LinkConst
			// 
			this.fld_LinkConst.Location = new System.Drawing.Point(129, 75);
			this.fld_LinkConst.Name = "fld_LinkConst";
			this.fld_LinkConst.Size = new System.Drawing.Size(121, 20);
			this.fld_LinkConst.TabIndex = 32;
			this.fld_LinkConst.Leave += new System.EventHandler(this.fld_LinkConst_Leave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(16, 78);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 13);
			this.label14.TabIndex = 31;
			this.label14.Text = "Link Const.";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.DropDownWidth = 170;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.IntegralHeight = false;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(73, 10);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(157, 21);
			this.cbo_UnitSystem.TabIndex = 28;
			this.cbo_UnitSystem.TabStop = false;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 254);
			this.pictureBox1.TabIndex = 27;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(444, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(525, 315);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 25;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 29;
			this.label1.Text = "unit system";
			// 
			// EditLinkBend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(619, 357);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "EditLinkBend";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Bending Link";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.EditLinkBend_Load);
			this.tabControl.ResumeLayout(false);
			this.tabObjects.ResumeLayout(false);
			this.tabObjects.PerformLayout();
			this.tabProperties.ResumeLayout(false);
			this.tabProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Order matters: slot 0 must be filled before setupAllVariables reads it, and combo items
		/// must exist before any SelectedIndex is set. The final SelectedIndex assignment can fire
		/// cbo_UnitSystem_SelectedIndexChanged, which repeats the setup with the same unit system.
		/// </summary>
		private void EditLinkBend_Load( object sender, System.EventArgs e ) {
			
			// load array from stored values......
			if( linkNr > 0 ) {
				Transfer_toZeroRecord();

				// The switch only sets the title; for an unlisted link type it shows a message,
				// but loading still goes on.
				switch( Model.objK[linkNr].lType ) {
					case linkType.BEND:
					case linkType.BEND_X:
					case linkType.BEND_Z:
					case linkType.BEND_X_DYDZ:
					case linkType.BEND_X_DZDY:
					case linkType.BEND_Y_DXDZ:
					case linkType.BEND_Y_DZDX:
					case linkType.BEND_Z_DXDY:
					case linkType.BEND_Z_DYDX:
						this.Text = " Edit Bending Link";
						break;
					case linkType.TORSION:
						this.Text = " Edit Torsion Link";
						break;
					default:
						MessageBox.Show( "error: unallowed access to method EditLinkBend()" );
						break;
				}
			}
			else {
				// No link is copied, so the dialog shows and edits a cleared record.
				Model.objK[0].ClearRecord();
			}

			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;

			loadAllVariables();
			
			setupAllVariables();				
			setupAllUnits();

			this.cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
		}
		/// <summary>
		/// Copies exactly these fields; any other field of slot 0, such as name, keeps its earlier
		/// value.
		/// </summary>
		private void Transfer_toZeroRecord() {
			Model.objK[0].lType		= Model.objK[linkNr].lType;		
			Model.objK[0].class1	= Model.objK[linkNr].class1;
			Model.objK[0].class2	= Model.objK[linkNr].class2;
			Model.objK[0].obj1		= Model.objK[linkNr].obj1;
			Model.objK[0].obj2		= Model.objK[linkNr].obj2;
			Model.objK[0].link1		= Model.objK[linkNr].link1;
			Model.objK[0].link2		= Model.objK[linkNr].link2;
			Model.objK[0].kc		= Model.objK[linkNr].kc;
			Model.objK[0].dc		= Model.objK[linkNr].dc;
			Model.objK[0].friction	= Model.objK[linkNr].friction;
			Model.objK[0].M_friction = Model.objK[linkNr].M_friction;
			Model.objK[0].M_propOmg = Model.objK[linkNr].M_propOmg;
			Model.objK[0].dr		= Model.objK[linkNr].dr;
			Model.objK[0].dAngle_x	= Model.objK[linkNr].dAngle_x;
			Model.objK[0].dAngle_y	= Model.objK[linkNr].dAngle_y;
			Model.objK[0].dAngle_z	= Model.objK[linkNr].dAngle_z;
		}
		/// <summary>
		/// Mirror of Transfer_toZeroRecord. A field edited in slot 0 reaches the link only if it is
		/// listed here too.
		/// </summary>
		private void Transfer_toLink() {
			Model.objK[linkNr].lType	= Model.objK[0].lType;		
			Model.objK[linkNr].class1	= Model.objK[0].class1;	
			Model.objK[linkNr].class2	= Model.objK[0].class2;
			Model.objK[linkNr].obj1		= Model.objK[0].obj1;
			Model.objK[linkNr].obj2		= Model.objK[0].obj2;	
			Model.objK[linkNr].link1	= Model.objK[0].link1;
			Model.objK[linkNr].link2	= Model.objK[0].link2;
			Model.objK[linkNr].kc		= Model.objK[0].kc;	
			Model.objK[linkNr].dc		= Model.objK[0].dc;
			Model.objK[linkNr].friction = Model.objK[0].friction;	
			Model.objK[linkNr].M_friction	= Model.objK[0].M_friction;	
			Model.objK[linkNr].M_propOmg	= Model.objK[0].M_propOmg;	
			Model.objK[linkNr].dr		= Model.objK[0].dr;	
			Model.objK[linkNr].dAngle_x = Model.objK[0].dAngle_x;
			Model.objK[linkNr].dAngle_y	= Model.objK[0].dAngle_y;
			Model.objK[linkNr].dAngle_z = Model.objK[0].dAngle_z;	
		}
		/// <summary>
		/// Adds items without clearing the lists, so a second call would duplicate every entry.
		/// Load calls it only once.
		/// </summary>
		private void loadAllVariables() {		
			// load: actual constant of link-elem..........
			for( int i = 0; i < Model.last_iActConstTextItem; i++ ) {
				cbo_LinkConst.Items.Add( Model.iActConst_Text[i] );
			}

			// unitsystem..........
			for( int i = 0; i < unitsystem.Length; i++ ) {
				cbo_UnitSystem.Items.Add( unitsystem[i] );
			}
		}
		/// <summary>
		/// Rebuilds every display field from slot 0 and never writes to the model.
		/// SysFactor(calcSystem, dlgUnitSystem, k) converts from model units to display units, with
		/// k = 4 for kc and M_friction, 21 for M_propOmg and 7 for the angle. Values are cast to
		/// float before ToString, so they show at single precision.
		/// </summary>
		private void setupAllVariables() {
		
			double factor, a, b, c;
				
			// setup: fields for information of connected objects ........
			objectClass tclass = Model.objK[0].class1;
			// The A column is filled only for OBJECT; for any other class its text boxes keep
			// their earlier content.
			if( tclass == objectClass.OBJECT ) {
				fld_A_class.Text	= Model.objK[0].class1.ToString();
				fld_A_Nr.Text		= Model.objK[0].obj1.ToString();
				fld_A_name.Text		= Model.objM[ Model.objK[0].obj1 ].name;
				fld_A_linkNr.Text	= Model.objK[0].link1.ToString();
			}

			// The B side may be an object from objM or a fixpoint from objF. A fixpoint has no
			// link number, so "***" is shown.
			switch( Model.objK[0].class2 ) {
					// row #2: class, nr, name ..........
				case objectClass.OBJECT:
					fld_B_class.Text	= Model.objK[0].class2.ToString();
					fld_B_Nr.Text		= Model.objK[0].obj2.ToString();
					fld_B_name.Text		= Model.objM[ Model.objK[0].obj2 ].name;
					fld_B_linkNr.Text	= Model.objK[0].link2.ToString();
					break;
				case objectClass.FIXPOINT:
					fld_B_class.Text	= Model.objK[0].class2.ToString();
					fld_B_Nr.Text		= Model.objK[0].obj2.ToString();
					fld_B_name.Text		= Model.objF[ Model.objK[0].obj2 ].name;
					fld_B_linkNr.Text	= "***";
				break;
			}
			

			// link type: ........
			fld_LinkType.Text = Model.objK[0].lType.ToString();

			// strength of link (kc)	: ..			
			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 4 );
			fld_LinkConst.Text = ((float) (Model.objK[0].kc * factor)).ToString();

			// damping of link (dc) : ..
			fld_DampingConst.Text = Model.objK[0].dc.ToString();

			// moment of friction: ...............
			// default: false ..(no friction)
			checkBoxMOFactive.Checked = Model.objK[0].friction;

			// constant moment : ........
			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 4 );
			fld_MOFconst.Text = ((float) (Model.objK[0].M_friction * factor)).ToString();

			// prop. velocity moment : 
			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 21 );
			fld_MOFpropV.Text = ((float) (Model.objK[0].M_propOmg * factor)).ToString();

			// link angle: ..........
			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 7 );
			// Link_GetAngle yields three angles, but only a or c is shown, depending on the type.
			// For a type not listed below, the field keeps its old text.
			Model.objK[0].Link_GetAngle( 0, out a, out b, out c );			
			switch( Model.objK[0].lType ) {
				case linkType.BEND:
				case linkType.BEND_X:
				case linkType.BEND_X_DYDZ:
				case linkType.BEND_X_DZDY:
				case linkType.BEND_Y_DXDZ:
				case linkType.BEND_Y_DZDX:
					fld_LinkAngle.Text = ((float) (a * factor)).ToString();
					break;
				case linkType.TORSION:
				case linkType.BEND_Z:
				case linkType.BEND_Z_DXDY:
				case linkType.BEND_Z_DYDX:
					fld_LinkAngle.Text = ((float) (c * factor)).ToString();
					break;
			}

			// link const. (save models) combobox: ......
			if( Model.objK[0].kc == 1e+0 ) {
				// Only an exact match selects a preset: kc = 1e-3 gives index 4, while kc = 2.5
				// gives index 0. A changed index fires cbo_LinkConst_SelectedIndexChanged, which
				// reruns this method. The second pass finds the same index, so there is no further
				// event and the loop ends.
				cbo_LinkConst.SelectedIndex = 1;
			}
			else if( Model.objK[0].kc == 1e-1 ) {
				cbo_LinkConst.SelectedIndex = 2;
			}
			else if( Model.objK[0].kc == 1e-2 ) {
				cbo_LinkConst.SelectedIndex = 3;
			}
			else if( Model.objK[0].kc == 1e-3 ) {
				cbo_LinkConst.SelectedIndex = 4;
			}
			else if( Model.objK[0].kc == 1e-4 ) {
				cbo_LinkConst.SelectedIndex = 5;
			}
			else if( Model.objK[0].kc == 1e-5 ) {
				cbo_LinkConst.SelectedIndex = 6;
			}
			else if( Model.objK[0].kc == 1e-6 ) {
				cbo_LinkConst.SelectedIndex = 7;
			}
			else if( Model.objK[0].kc == 1e-7 ) {
				cbo_LinkConst.SelectedIndex = 8;
			}
			else if( Model.objK[0].kc == 1e-8 ) {
				cbo_LinkConst.SelectedIndex = 9;
			}
			else {
				cbo_LinkConst.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Sets unit labels for indices 0 to 2 only; any other index leaves the labels unchanged.
		/// The angle label is "[rad]" in all three cases.
		/// </summary>
		private void setupAllUnits() {
			switch( dlgUnitSystem ) {
				case 0:
					txt_unit_kc.Text		= "[N m/rad]";
					txt_unit_MOFConst.Text	= "[N m]";
					txt_unit_MOFpropV.Text	= "[N m/(rad/s)]";
					txt_unit_Angle.Text		= "[rad]";
					break;
				case 1:
					txt_unit_kc.Text		= "[g cm/(µs2 rad)]";
					txt_unit_MOFConst.Text	= "[g cm2/µs2]";
					txt_unit_MOFpropV.Text	= "[g cm2/(µs rad)]";
					txt_unit_Angle.Text		= "[rad]";
					break;
				case 2:
					txt_unit_kc.Text		= "[g cm/(s2 rad)]";
					txt_unit_MOFConst.Text	= "[g cm2/s2]";
					txt_unit_MOFpropV.Text	= "[g cm2/(s rad)]";
					txt_unit_Angle.Text		= "[rad]";
					break;
			}
		}
		/// <summary>
		/// Only the display is reconverted; the stored slot 0 values stay in model units. Switching
		/// back and forth therefore does not build up rounding.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged( object sender, System.EventArgs e ) {
		// unit multi-switch
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllVariables();
			setupAllUnits();
		}
		/// <summary>
		/// Index 0 leaves kc unchanged. Indices 1 to 9 set kc from 1e+0 down to 1e-8, and the
		/// refresh then rewrites the kc text field.
		/// </summary>
		private void cbo_LinkConst_SelectedIndexChanged( object sender, System.EventArgs e ) {
			switch( cbo_LinkConst.SelectedIndex ) {
				case 1:		Model.objK[0].kc = 1e+0;	break;
				case 2:		Model.objK[0].kc = 1e-1;	break;
				case 3:		Model.objK[0].kc = 1e-2;	break;
				case 4:		Model.objK[0].kc = 1e-3;	break;
				case 5:		Model.objK[0].kc = 1e-4;	break;
				case 6:		Model.objK[0].kc = 1e-5;	break;
				case 7:		Model.objK[0].kc = 1e-6;	break;
				case 8:		Model.objK[0].kc = 1e-7;	break;
				case 9:		Model.objK[0].kc = 1e-8;	break;					
			}

			setupAllVariables();
		}		
		private void fld_LinkConst_Leave( object sender, System.EventArgs e ) {
		// link const., leave
			double a;

			// Unparsable text leaves kc unchanged. The refresh below then restores the field from
			// the stored value and also updates the preset combo.
			if( double.TryParse( fld_LinkConst.Text, out a ) ) {
				Model.objK[0].kc = a * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 4 );
			}
			setupAllVariables();
		}
		private void fld_DampingConst_Leave( object sender, System.EventArgs e ) {
		// damping const., leave
			double a;

			// dc is neither scaled on display nor on input. Text that fails to parse stays in the
			// field because no refresh follows.
			if( double.TryParse( fld_DampingConst.Text, out a ) ) {
				Model.objK[0].dc = a;
			}
		}
		private void fld_MOFconst_Leave( object sender, System.EventArgs e ) {
		// constant moment of frictiom, leave
			double a;
			// Uses the same factor code, 4, as kc. There is no refresh here, so failed input stays
			// visible.
			if( double.TryParse( fld_MOFconst.Text, out a ) ) {
				Model.objK[0].M_friction = a * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 4 );
			}
		}
		private void fld_MOFpropV_Leave( object sender, System.EventArgs e ) {
		// velocity prop-moment of frictiom, leave
			double a;
			if( double.TryParse( fld_MOFpropV.Text, out a ) ) {
				// Converts with factor code 21, the inverse of the display conversion for
				// M_propOmg.
				Model.objK[0].M_propOmg = a * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 21 );
			}
		}
		private void fld_LinkAngle_Leave( object sender, System.EventArgs e ) {
			double a;
			// Uses the same type split as the display: the X group and the two BEND_Y types write
			// dAngle_x, while torsion and the Z group write dAngle_z. dAngle_y is never written
			// here.
			switch( Model.objK[0].lType ) {	
				case linkType.BEND:
				case linkType.BEND_X:
				case linkType.BEND_X_DYDZ:
				case linkType.BEND_X_DZDY:
				case linkType.BEND_Y_DXDZ:
				case linkType.BEND_Y_DZDX:
					if( double.TryParse( fld_LinkAngle.Text, out a ) ) {
						Model.objK[0].dAngle_x = a * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 7 ); } break;

				case linkType.TORSION:
				case linkType.BEND_Z:
				case linkType.BEND_Z_DXDY:
				case linkType.BEND_Z_DYDX:		
					if( double.TryParse( fld_LinkAngle.Text, out a ) ) {
						Model.objK[0].dAngle_z = a * SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 7 ); } break;
			}
		}
		/// <summary>
		/// Transfer_toLink must run before the tree update so that the replaced entry reflects the
		/// edited data.
		/// </summary>
		private void btnOK_Click( object sender, System.EventArgs e ) {
			Transfer_toLink();
			ObjectTool.treeView1_ReplaceLink( Model.objK[ linkNr ].name, linkNr );
				this.Close();
		}
		/// <summary>
		/// Edits held in slot 0 are dropped; objK[linkNr] is not written.
		/// </summary>
		private void btnCancel_Click( object sender, System.EventArgs e ) {
			this.Close();
		}
	}
}
