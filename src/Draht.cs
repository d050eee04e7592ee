/*
 * Builds wires and tubes in the shared Model as chains of cylinder or tube microbes joined by
 * links, and refines existing wire elements into shorter ones. The Draht dialog keeps geometry and
 * material values in the calculation unit system and converts them to and from the chosen display
 * system through SystemFactor. On OK it validates every field, calls one of the line builders and
 * colours the new microbes. The static builders append elements to Model.objM through
 * CreateDrahtElement or CreateTubeElement, which move Model.lastMicrobe, and then set stiffness on
 * the links just appended to Model.objK by counting back from Model.lastLink. The refinement
 * methods record the links of an element, build shorter replacement elements, reconnect the
 * neighbours and clear the original.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Instance members drive the wire dialog; the static members build and refine wires without a
	/// dialog and share state with it only through Model.
	/// </summary>
	public class Draht : System.Windows.Forms.Form
	{

		// class variables
		int dlgUnitSystem;

		/// <summary>
		/// End points of the wire, held in Model.calcSystem units; the text fields show them scaled
		/// by SysFactor, and the Leave handlers write converted values back.
		/// </summary>
		ext3D pt1, pt2;
		/// <summary>
		/// Diameter, density, both moduli and the interaction constants, also in calculation units;
		/// C1 and C2 are never scaled, either when shown or when read.
		/// </summary>
		double diam, ro, Emodul, G, C1, C2;
		/// <summary>
		/// colorIdx is the combo_color index given to the new elements on OK; LinkType only chooses
		/// which radio button setupAllVariables checks.
		/// </summary>
		int matIndex, colorIdx, nElem, LinkType;
		interactionMethod iActMethod;
		interactionMode iActMode;

		// annotation: do not change this function !
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// annotation: do not change this function !
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Draht ) );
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
			this.fld_z2 = new System.Windows.Forms.TextBox();
			this.fld_y2 = new System.Windows.Forms.TextBox();
			this.fld_x2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_nElem = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_diam = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.fld_density = new System.Windows.Forms.TextBox();
			this.fld_Emodul = new System.Windows.Forms.TextBox();
			this.fld_Gmodul = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txt_diam = new System.Windows.Forms.TextBox();
			this.txt_density = new System.Windows.Forms.TextBox();
			this.txt_Emodul = new System.Windows.Forms.TextBox();
			this.txt_Gmodul = new System.Windows.Forms.TextBox();
			this.txt_nElem = new System.Windows.Forms.TextBox();
			this.combo_iActMode = new System.Windows.Forms.ComboBox();
			this.combo_iActMethod = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.combo_color = new System.Windows.Forms.ComboBox();
			this.btn_MaterialProperties = new System.Windows.Forms.Button();
			this.groupBox_1 = new System.Windows.Forms.GroupBox();
			this.btn_TestData = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.fld_C2 = new System.Windows.Forms.TextBox();
			this.fld_C1 = new System.Windows.Forms.TextBox();
			this.combo_C1 = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.radio_NBT = new System.Windows.Forms.RadioButton();
			this.radio_CTR120 = new System.Windows.Forms.RadioButton();
			this.radio_3x120 = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.groupBox_1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();

			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point( 198, 619 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 94, 23 );
			this.btnCancel.TabIndex = 128;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );

			// btnOK
			this.btnOK.Location = new System.Drawing.Point( 298, 619 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 87, 23 );
			this.btnOK.TabIndex = 127;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );

			// txt_unit_z
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point( 298, 15 );
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.ReadOnly = true;
			this.txt_unit_z.Size = new System.Drawing.Size( 46, 13 );
			this.txt_unit_z.TabIndex = 126;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[m]";

			// txt_unit_y
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point( 218, 15 );
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.ReadOnly = true;
			this.txt_unit_y.Size = new System.Drawing.Size( 46, 13 );
			this.txt_unit_y.TabIndex = 125;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[m]";

			// fld_z1
			this.fld_z1.Location = new System.Drawing.Point( 265, 31 );
			this.fld_z1.Name = "fld_z1";
			this.fld_z1.Size = new System.Drawing.Size( 80, 20 );
			this.fld_z1.TabIndex = 124;
			this.fld_z1.Leave += new System.EventHandler( this.fld_z1_Leave );

			// fld_y1
			this.fld_y1.Location = new System.Drawing.Point( 183, 31 );
			this.fld_y1.Name = "fld_y1";
			this.fld_y1.Size = new System.Drawing.Size( 80, 20 );
			this.fld_y1.TabIndex = 123;
			this.fld_y1.Leave += new System.EventHandler( this.fld_y1_Leave );

			// fld_x1
			this.fld_x1.Location = new System.Drawing.Point( 101, 31 );
			this.fld_x1.Name = "fld_x1";
			this.fld_x1.Size = new System.Drawing.Size( 80, 20 );
			this.fld_x1.TabIndex = 122;
			this.fld_x1.Leave += new System.EventHandler( this.fld_x1_Leave );

			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 280, 15 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 12, 13 );
			this.label3.TabIndex = 121;
			this.label3.Text = "z";

			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 200, 15 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 12, 13 );
			this.label4.TabIndex = 120;
			this.label4.Text = "y";

			// label37
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point( 119, 15 );
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size( 12, 13 );
			this.label37.TabIndex = 119;
			this.label37.Text = "x";

			// txt_unit_x
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point( 137, 15 );
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.ReadOnly = true;
			this.txt_unit_x.Size = new System.Drawing.Size( 46, 13 );
			this.txt_unit_x.TabIndex = 118;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[m]";

			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 6, 34 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 85, 13 );
			this.label2.TabIndex = 117;
			this.label2.Text = "Point 1 ..............";

			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 21, 83 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 85, 13 );
			this.label1.TabIndex = 116;
			this.label1.Text = "use unit system :";

			// cbo_UnitSystem
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.DropDownWidth = 170;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Items.AddRange( new object[] {
									"m-kg-s  system",
									"cm-g-µs  system",
									"cm-g-s  system"} );
			this.cbo_UnitSystem.Location = new System.Drawing.Point( 116, 80 );
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size( 162, 21 );
			this.cbo_UnitSystem.TabIndex = 115;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler( this.cbo_UnitSystem_SelectedIndexChanged );

			// fld_z2
			this.fld_z2.Location = new System.Drawing.Point( 265, 53 );
			this.fld_z2.Name = "fld_z2";
			this.fld_z2.Size = new System.Drawing.Size( 80, 20 );
			this.fld_z2.TabIndex = 132;
			this.fld_z2.Leave += new System.EventHandler( this.fld_z2_Leave );

			// fld_y2
			this.fld_y2.Location = new System.Drawing.Point( 183, 53 );
			this.fld_y2.Name = "fld_y2";
			this.fld_y2.Size = new System.Drawing.Size( 80, 20 );
			this.fld_y2.TabIndex = 131;
			this.fld_y2.Leave += new System.EventHandler( this.fld_y2_Leave );

			// fld_x2
			this.fld_x2.Location = new System.Drawing.Point( 101, 53 );
			this.fld_x2.Name = "fld_x2";
			this.fld_x2.Size = new System.Drawing.Size( 80, 20 );
			this.fld_x2.TabIndex = 130;
			this.fld_x2.Leave += new System.EventHandler( this.fld_x2_Leave );

			// label5
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 6, 56 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 85, 13 );
			this.label5.TabIndex = 129;
			this.label5.Text = "Point 2 ..............";

			// fld_nElem
			this.fld_nElem.Location = new System.Drawing.Point( 101, 88 );
			this.fld_nElem.Name = "fld_nElem";
			this.fld_nElem.Size = new System.Drawing.Size( 80, 20 );
			this.fld_nElem.TabIndex = 133;
			this.fld_nElem.Leave += new System.EventHandler( this.fld_nElem_Leave );

			// label6
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 6, 91 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 82, 13 );
			this.label6.TabIndex = 134;
			this.label6.Text = "number of elem.";

			// fld_diam
			this.fld_diam.Location = new System.Drawing.Point( 101, 110 );
			this.fld_diam.Name = "fld_diam";
			this.fld_diam.Size = new System.Drawing.Size( 80, 20 );
			this.fld_diam.TabIndex = 135;
			this.fld_diam.Leave += new System.EventHandler( this.fld_diam_Leave );

			// label7
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 6, 113 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 86, 13 );
			this.label7.TabIndex = 136;
			this.label7.Text = "diameter ............";

			// fld_density
			this.fld_density.Location = new System.Drawing.Point( 101, 26 );
			this.fld_density.Name = "fld_density";
			this.fld_density.Size = new System.Drawing.Size( 80, 20 );
			this.fld_density.TabIndex = 137;
			this.fld_density.Leave += new System.EventHandler( this.fld_density_Leave );

			// fld_Emodul
			this.fld_Emodul.Location = new System.Drawing.Point( 101, 48 );
			this.fld_Emodul.Name = "fld_Emodul";
			this.fld_Emodul.Size = new System.Drawing.Size( 80, 20 );
			this.fld_Emodul.TabIndex = 138;
			this.fld_Emodul.Leave += new System.EventHandler( this.fld_Emodul_Leave );

			// fld_Gmodul
			this.fld_Gmodul.Location = new System.Drawing.Point( 101, 70 );
			this.fld_Gmodul.Name = "fld_Gmodul";
			this.fld_Gmodul.Size = new System.Drawing.Size( 80, 20 );
			this.fld_Gmodul.TabIndex = 139;
			this.fld_Gmodul.Leave += new System.EventHandler( this.fld_Gmodul_Leave );

			// label8
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 7, 29 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 85, 13 );
			this.label8.TabIndex = 142;
			this.label8.Text = "density ..............";

			// label9
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 7, 51 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 78, 13 );
			this.label9.TabIndex = 143;
			this.label9.Text = "young modulus";

			// label10
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point( 7, 73 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 75, 13 );
			this.label10.TabIndex = 144;
			this.label10.Text = "shear modulus";

			// label11
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 7, 26 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 70, 13 );
			this.label11.TabIndex = 145;
			this.label11.Text = "const. (linear)";

			// label12
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point( 7, 49 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 89, 13 );
			this.label12.TabIndex = 146;
			this.label12.Text = "const. (quadratic)";

			// txt_diam
			this.txt_diam.BackColor = System.Drawing.SystemColors.Control;
			this.txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_diam.Location = new System.Drawing.Point( 188, 113 );
			this.txt_diam.Name = "txt_diam";
			this.txt_diam.ReadOnly = true;
			this.txt_diam.Size = new System.Drawing.Size( 76, 13 );
			this.txt_diam.TabIndex = 147;
			this.txt_diam.TabStop = false;
			this.txt_diam.Text = "[m]";

			// txt_density
			this.txt_density.BackColor = System.Drawing.SystemColors.Control;
			this.txt_density.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_density.Location = new System.Drawing.Point( 190, 29 );
			this.txt_density.Name = "txt_density";
			this.txt_density.ReadOnly = true;
			this.txt_density.Size = new System.Drawing.Size( 76, 13 );
			this.txt_density.TabIndex = 148;
			this.txt_density.TabStop = false;
			this.txt_density.Text = "[kg/m³]";

			// txt_Emodul
			this.txt_Emodul.BackColor = System.Drawing.SystemColors.Control;
			this.txt_Emodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_Emodul.Location = new System.Drawing.Point( 190, 51 );
			this.txt_Emodul.Name = "txt_Emodul";
			this.txt_Emodul.ReadOnly = true;
			this.txt_Emodul.Size = new System.Drawing.Size( 105, 13 );
			this.txt_Emodul.TabIndex = 149;
			this.txt_Emodul.TabStop = false;
			this.txt_Emodul.Text = "[N/m²] = [Pa]";

			// txt_Gmodul
			this.txt_Gmodul.BackColor = System.Drawing.SystemColors.Control;
			this.txt_Gmodul.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_Gmodul.Location = new System.Drawing.Point( 190, 73 );
			this.txt_Gmodul.Name = "txt_Gmodul";
			this.txt_Gmodul.ReadOnly = true;
			this.txt_Gmodul.Size = new System.Drawing.Size( 93, 13 );
			this.txt_Gmodul.TabIndex = 150;
			this.txt_Gmodul.TabStop = false;
			this.txt_Gmodul.Text = "[N/m²] = [Pa]";

			// txt_nElem
			this.txt_nElem.BackColor = System.Drawing.SystemColors.Control;
			this.txt_nElem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_nElem.Location = new System.Drawing.Point( 187, 91 );
			this.txt_nElem.Name = "txt_nElem";
			this.txt_nElem.ReadOnly = true;
			this.txt_nElem.Size = new System.Drawing.Size( 46, 13 );
			this.txt_nElem.TabIndex = 151;
			this.txt_nElem.TabStop = false;
			this.txt_nElem.Text = "[ - ]";

			// combo_iActMode
			this.combo_iActMode.FormattingEnabled = true;
			this.combo_iActMode.Location = new System.Drawing.Point( 101, 69 );
			this.combo_iActMode.Name = "combo_iActMode";
			this.combo_iActMode.Size = new System.Drawing.Size( 111, 21 );
			this.combo_iActMode.TabIndex = 156;
			this.combo_iActMode.SelectedIndexChanged += new System.EventHandler( this.combo_iActMode_SelectedIndexChanged );

			// combo_iActMethod
			this.combo_iActMethod.FormattingEnabled = true;
			this.combo_iActMethod.Location = new System.Drawing.Point( 101, 92 );
			this.combo_iActMethod.Name = "combo_iActMethod";
			this.combo_iActMethod.Size = new System.Drawing.Size( 111, 21 );
			this.combo_iActMethod.TabIndex = 157;
			this.combo_iActMethod.SelectedIndexChanged +=
				new System.EventHandler( this.combo_iActMethod_SelectedIndexChanged );

			// label13
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point( 7, 72 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 33, 13 );
			this.label13.TabIndex = 158;
			this.label13.Text = "mode";

			// label14
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point( 7, 95 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 42, 13 );
			this.label14.TabIndex = 159;
			this.label14.Text = "method";

			// textBox1
			this.textBox1.BackColor = System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point( 223, 95 );
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size( 142, 13 );
			this.textBox1.TabIndex = 160;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "(elastic-plastic behaviour)";

			// textBox2
			this.textBox2.BackColor = System.Drawing.SystemColors.Control;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point( 223, 72 );
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size( 142, 13 );
			this.textBox2.TabIndex = 161;
			this.textBox2.TabStop = false;
			this.textBox2.Text = "(interaction mechanism)";

			// label15
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point( 21, 570 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 88, 13 );
			this.label15.TabIndex = 163;
			this.label15.Text = "wire color ...........";

			// combo_color
			this.combo_color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.combo_color.DropDownHeight = 400;
			this.combo_color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_color.DropDownWidth = 146;
			this.combo_color.FormattingEnabled = true;
			this.combo_color.IntegralHeight = false;
			this.combo_color.Location = new System.Drawing.Point( 116, 567 );
			this.combo_color.Name = "combo_color";
			this.combo_color.Size = new System.Drawing.Size( 111, 21 );
			this.combo_color.TabIndex = 162;
			this.combo_color.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.combo_color_DrawItem );
			this.combo_color.SelectedIndexChanged +=
				new System.EventHandler( this.combo_color_SelectedIndexChanged );

			// btn_MaterialProperties
			this.btn_MaterialProperties.Location = new System.Drawing.Point( 264, 24 );
			this.btn_MaterialProperties.Name = "btn_MaterialProperties";
			this.btn_MaterialProperties.Size = new System.Drawing.Size( 80, 23 );
			this.btn_MaterialProperties.TabIndex = 190;
			this.btn_MaterialProperties.Text = "Select";
			this.btn_MaterialProperties.UseVisualStyleBackColor = true;
			this.btn_MaterialProperties.Click += new System.EventHandler( this.btn_MaterialProperties_Click );

			// groupBox_1
			this.groupBox_1.Controls.Add( this.btn_MaterialProperties );
			this.groupBox_1.Controls.Add( this.txt_Gmodul );
			this.groupBox_1.Controls.Add( this.txt_density );
			this.groupBox_1.Controls.Add( this.label10 );
			this.groupBox_1.Controls.Add( this.label9 );
			this.groupBox_1.Controls.Add( this.label8 );
			this.groupBox_1.Controls.Add( this.fld_Emodul );
			this.groupBox_1.Controls.Add( this.fld_density );
			this.groupBox_1.Controls.Add( this.fld_Gmodul );
			this.groupBox_1.Controls.Add( this.txt_Emodul );
			this.groupBox_1.Location = new System.Drawing.Point( 15, 275 );
			this.groupBox_1.Name = "groupBox_1";
			this.groupBox_1.Size = new System.Drawing.Size( 370, 101 );
			this.groupBox_1.TabIndex = 192;
			this.groupBox_1.TabStop = false;
			this.groupBox_1.Text = "Material Properties";

			// btn_TestData
			this.btn_TestData.Location = new System.Drawing.Point( 22, 619 );
			this.btn_TestData.Name = "btn_TestData";
			this.btn_TestData.Size = new System.Drawing.Size( 170, 23 );
			this.btn_TestData.TabIndex = 193;
			this.btn_TestData.Text = "Set Data for Test Wire";
			this.btn_TestData.UseVisualStyleBackColor = true;
			this.btn_TestData.Click += new System.EventHandler( this.btn_TestData_Click );

			// groupBox1
			this.groupBox1.Controls.Add( this.txt_nElem );
			this.groupBox1.Controls.Add( this.txt_diam );
			this.groupBox1.Controls.Add( this.label7 );
			this.groupBox1.Controls.Add( this.fld_diam );
			this.groupBox1.Controls.Add( this.label6 );
			this.groupBox1.Controls.Add( this.fld_nElem );
			this.groupBox1.Controls.Add( this.fld_z2 );
			this.groupBox1.Controls.Add( this.fld_y2 );
			this.groupBox1.Controls.Add( this.fld_x2 );
			this.groupBox1.Controls.Add( this.label5 );
			this.groupBox1.Controls.Add( this.txt_unit_z );
			this.groupBox1.Controls.Add( this.txt_unit_y );
			this.groupBox1.Controls.Add( this.fld_z1 );
			this.groupBox1.Controls.Add( this.fld_y1 );
			this.groupBox1.Controls.Add( this.fld_x1 );
			this.groupBox1.Controls.Add( this.label3 );
			this.groupBox1.Controls.Add( this.label4 );
			this.groupBox1.Controls.Add( this.label37 );
			this.groupBox1.Controls.Add( this.txt_unit_x );
			this.groupBox1.Controls.Add( this.label2 );
			this.groupBox1.Location = new System.Drawing.Point( 15, 120 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 370, 141 );
			this.groupBox1.TabIndex = 194;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Geometry";

			// groupBox2
			this.groupBox2.Controls.Add( this.fld_C2 );
			this.groupBox2.Controls.Add( this.fld_C1 );
			this.groupBox2.Controls.Add( this.textBox2 );
			this.groupBox2.Controls.Add( this.textBox1 );
			this.groupBox2.Controls.Add( this.label14 );
			this.groupBox2.Controls.Add( this.label13 );
			this.groupBox2.Controls.Add( this.combo_iActMethod );
			this.groupBox2.Controls.Add( this.combo_iActMode );
			this.groupBox2.Controls.Add( this.combo_C1 );
			this.groupBox2.Controls.Add( this.label12 );
			this.groupBox2.Controls.Add( this.label11 );
			this.groupBox2.Location = new System.Drawing.Point( 15, 391 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 370, 125 );
			this.groupBox2.TabIndex = 195;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Interaction";

			// fld_C2
			this.fld_C2.Location = new System.Drawing.Point( 101, 46 );
			this.fld_C2.Name = "fld_C2";
			this.fld_C2.Size = new System.Drawing.Size( 111, 20 );
			this.fld_C2.TabIndex = 163;

			// fld_C1
			this.fld_C1.Location = new System.Drawing.Point( 101, 23 );
			this.fld_C1.Name = "fld_C1";
			this.fld_C1.Size = new System.Drawing.Size( 111, 20 );
			this.fld_C1.TabIndex = 162;

			// combo_C1
			this.combo_C1.FormattingEnabled = true;
			this.combo_C1.Location = new System.Drawing.Point( 223, 24 );
			this.combo_C1.Name = "combo_C1";
			this.combo_C1.Size = new System.Drawing.Size( 121, 21 );
			this.combo_C1.TabIndex = 152;
			this.combo_C1.SelectedIndexChanged += new System.EventHandler( this.combo_C1_SelectedIndexChanged );

			// label16
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point( 21, 536 );
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size( 87, 13 );
			this.label16.TabIndex = 196;
			this.label16.Text = "Link Type ..........";

			// radio_NBT
			this.radio_NBT.AutoSize = true;
			this.radio_NBT.Enabled = false;
			this.radio_NBT.Location = new System.Drawing.Point( 116, 534 );
			this.radio_NBT.Name = "radio_NBT";
			this.radio_NBT.Size = new System.Drawing.Size( 47, 17 );
			this.radio_NBT.TabIndex = 197;
			this.radio_NBT.TabStop = true;
			this.radio_NBT.Text = "NBT";
			this.radio_NBT.UseVisualStyleBackColor = true;

			// radio_CTR120
			this.radio_CTR120.AutoSize = true;
			this.radio_CTR120.Location = new System.Drawing.Point( 174, 534 );
			this.radio_CTR120.Name = "radio_CTR120";
			this.radio_CTR120.Size = new System.Drawing.Size( 65, 17 );
			this.radio_CTR120.TabIndex = 198;
			this.radio_CTR120.TabStop = true;
			this.radio_CTR120.Text = "CTR120";
			this.radio_CTR120.UseVisualStyleBackColor = true;

			// radio_3x120
			this.radio_3x120.AutoSize = true;
			this.radio_3x120.Location = new System.Drawing.Point( 249, 534 );
			this.radio_3x120.Name = "radio_3x120";
			this.radio_3x120.Size = new System.Drawing.Size( 70, 17 );
			this.radio_3x120.TabIndex = 199;
			this.radio_3x120.TabStop = true;
			this.radio_3x120.Text = "EXCL120";
			this.radio_3x120.UseVisualStyleBackColor = true;

			// label17
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point( 19, 9 );
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size( 371, 65 );
			this.label17.TabIndex = 200;
			this.label17.Text = resources.GetString( "label17.Text" );

			// Draht
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 408, 665 );
			this.ControlBox = false;
			this.Controls.Add( this.label17 );
			this.Controls.Add( this.radio_3x120 );
			this.Controls.Add( this.radio_CTR120 );
			this.Controls.Add( this.radio_NBT );
			this.Controls.Add( this.label16 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.btn_TestData );
			this.Controls.Add( this.groupBox_1 );
			this.Controls.Add( this.label15 );
			this.Controls.Add( this.combo_color );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.cbo_UnitSystem );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Draht";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Create Wire";
			this.TopMost = true;
			this.Load += new System.EventHandler( this.Draht_Load );
			this.groupBox_1.ResumeLayout( false );
			this.groupBox_1.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.TextBox fld_z2;
		private System.Windows.Forms.TextBox fld_y2;
		private System.Windows.Forms.TextBox fld_x2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox fld_nElem;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox fld_diam;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox fld_density;
		private System.Windows.Forms.TextBox fld_Emodul;
		private System.Windows.Forms.TextBox fld_Gmodul;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txt_diam;
		private System.Windows.Forms.TextBox txt_density;
		private System.Windows.Forms.TextBox txt_Emodul;
		private System.Windows.Forms.TextBox txt_Gmodul;
		private System.Windows.Forms.TextBox txt_nElem;
		private System.Windows.Forms.ComboBox combo_iActMode;
		private System.Windows.Forms.ComboBox combo_iActMethod;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox combo_color;
		private System.Windows.Forms.Button btn_MaterialProperties;
		private System.Windows.Forms.GroupBox groupBox_1;
		private System.Windows.Forms.Button btn_TestData;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// fld_C1 and fld_C2 have no Leave handler, so their text reaches C1 and C2 only in
		/// btnOK_Click; a change in combo_C1 rewrites both fields through setupAllText and replaces
		/// anything typed there.
		/// </summary>
		private System.Windows.Forms.TextBox fld_C2;
		private System.Windows.Forms.TextBox fld_C1;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Disabled in the designer, so this button is checked only from code, as in
		/// setupAllVariables when LinkType is 1.
		/// </summary>
		private System.Windows.Forms.RadioButton radio_NBT;
		private System.Windows.Forms.RadioButton radio_CTR120;
		private System.Windows.Forms.RadioButton radio_3x120;
		private System.Windows.Forms.ComboBox combo_C1;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// Draht_Load replaces this three-slot array with Model.unitSystem_model_Text; the
		/// reference is reassigned and nothing is copied into the array made here.
		/// </summary>
		private string[] unitsystem = new string[ 3 ];
		public Draht()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Unit labels come first, then the combo lists and default values, then the field text.
		/// Setting cbo_UnitSystem.SelectedIndex last fires cbo_UnitSystem_SelectedIndexChanged,
		/// which runs setupAllUnits and setupAllText once more with index 1.
		/// </summary>
		private void Draht_Load( object sender, System.EventArgs e )
		{
			this.unitsystem = Model.unitSystem_model_Text;
			// Starts in the cm-g-µs system, the same index the combo is set to at the end of this
			// method.
			dlgUnitSystem = 1;

			setupAllUnits();
			setupAllVariables();
			setupAllText();

			this.cbo_UnitSystem.SelectedIndex = 1;
		}

		/// <summary>
		/// Appends to the combo lists, so it must run once per dialog; a second call would list
		/// every entry twice.
		/// </summary>
		private void setupAllVariables()
		{
			int m0 = 0;
			// Each list takes the first N entries of a Model text array, where N is the matching
			// Model count field.
			for( m0 = 0; m0 < Model.lastStdColorTextItem; m0++ )
			{
				combo_color.Items.Add( Model.standardColor_Text[ m0 ] );
			}
			for( m0 = 0; m0 < Model.last_iActConstTextItem; m0++ )
			{
				combo_C1.Items.Add( Model.iActConst_Text[ m0 ] );
			}
			for( m0 = 0; m0 < Model.last_iActModeText; m0++ )
			{
				combo_iActMode.Items.Add( Model.iActMode_Text[ m0 ] );
			}
			for( m0 = 0; m0 < Model.last_iActMethodText; m0++ )
			{
				combo_iActMethod.Items.Add( Model.iActMethod_Text[ m0 ] );
			}

			// Defaults in calculation units. A zero-length wire with zero elements and zero
			// diameter fails the checks in btnOK_Click until the user fills in real values.
			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 0.0;
			nElem = 0;
			diam = 0.0;
			ro = 7.8;
			Emodul = 2.12;
			G = 0.8;
			C1 = 0.01;
			C2 = 0.01;

			iActMode = interactionMode.ACTIVE;
			iActMethod = interactionMethod.EP_10_90;
			LinkType = 2;

			// Setting SelectedIndex fires the handlers. The iActMode and iActMethod combos cast
			// their index into the enums, and index 3 of combo_C1 sets C1 = C2 = 0.01 and calls
			// setupAllText before Draht_Load does.
			combo_iActMode.SelectedIndex = 1;
			combo_iActMethod.SelectedIndex = 6;
			combo_C1.SelectedIndex = 3;

			// LinkType 2 checks radio_CTR120, and any value outside 1 to 3 falls back to the same
			// button.
			switch( LinkType )
			{
				case 1:
					radio_NBT.Checked = true;
					break;
				case 2:
					radio_CTR120.Checked = true;
					break;
				case 3:
					radio_3x120.Checked = true;
					break;
				default:
					radio_CTR120.Checked = true;
					break;
			}
		}

		/**********************************************************/
		private void setupAllUnits()
		{
			// Only the label text changes and the stored values are not touched, so a change of
			// system must be followed by setupAllText to show the numbers in the new units.
			switch( dlgUnitSystem )
			{
				case 0: // m-kg-s  system
					txt_unit_x.Text = "[m]";
					txt_unit_y.Text = "[m]";
					txt_unit_z.Text = "[m]";
					txt_diam.Text = "[m]";
					txt_density.Text = "[kg/m³]";
					txt_Emodul.Text = "[N/m²]";
					txt_Gmodul.Text = "[N/m²]";
					break;
				case 1: // cm-g-µs  system
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_diam.Text = "[cm]";
					txt_density.Text = "[g/cm³]";
					txt_Emodul.Text = "[g/cm µs²]";
					txt_Gmodul.Text = "[g/cm µs²]";
					break;
				case 2: // cm-g-s  system
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					txt_diam.Text = "[cm]";
					txt_density.Text = "[g/cm³]";
					txt_Emodul.Text = "[g/cm s²]";
					txt_Gmodul.Text = "[g/cm s²]";
					break;
				default: // error
					break;
			}
		}

		private void setupAllText()
		{
			// Converts each stored value from Model.calcSystem into the dialog system and writes
			// it as float text. Lengths use factor kind 3, density 13 and the moduli 16, while
			// nElem, C1 and C2 are shown as stored. If SysFactor returned 100, a stored z of 0.5
			// would show as 50.
			double factor;

			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 3 );
			// The float cast keeps about seven significant digits, so a value read back from the
			// field can differ slightly from the stored double.
			fld_x1.Text = ( ( float )( pt1.x * factor ) ).ToString();
			fld_y1.Text = ( ( float )( pt1.y * factor ) ).ToString();
			fld_z1.Text = ( ( float )( pt1.z * factor ) ).ToString();
			fld_x2.Text = ( ( float )( pt2.x * factor ) ).ToString();
			fld_y2.Text = ( ( float )( pt2.y * factor ) ).ToString();
			fld_z2.Text = ( ( float )( pt2.z * factor ) ).ToString();
			fld_nElem.Text = ( ( nElem ) ).ToString();
			fld_diam.Text = ( ( float )( diam * factor ) ).ToString();

			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 13 );
			fld_density.Text = ( ( float )( ro * factor ) ).ToString();

			factor = SystemFactor.SysFactor( Model.calcSystem, dlgUnitSystem, 16 );
			fld_Emodul.Text = ( ( float )( Emodul * factor ) ).ToString();
			fld_Gmodul.Text = ( ( float )( G * factor ) ).ToString();

			fld_C1.Text = ( ( float )( C1 ) ).ToString();
			fld_C2.Text = ( ( float )( C2 ) ).ToString();

			// Reselecting colorIdx fires combo_color_SelectedIndexChanged, which writes the same
			// index back.
			combo_color.SelectedIndex = colorIdx;
		}

		// _Value_Changed
		/**********************************************************/

		private void cbo_UnitSystem_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Only the display changes. The values stay in calculation units, so switching systems
			// shows the same wire in other units and does not reinterpret the numbers.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;

			setupAllUnits();
			setupAllText();
		}

		private void combo_C1_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Index k from 1 to 9 sets both constants to 10^-(k-1); index 3, for example, gives
			// 0.01. Index 0 or any other value leaves C1 and C2 unchanged, but the fields are
			// still rewritten.
			switch( combo_C1.SelectedIndex )
			{
				case 1:
					C1 = 1.0;
					C2 = 1.0;
					break;
				case 2:
					C1 = 1.0e-1;
					C2 = 1.0e-1;
					break;
				case 3:
					C1 = 1.0e-2;
					C2 = 1.0e-2;
					break;
				case 4:
					C1 = 1.0e-3;
					C2 = 1.0e-3;
					break;
				case 5:
					C1 = 1.0e-4;
					C2 = 1.0e-4;
					break;
				case 6:
					C1 = 1.0e-5;
					C2 = 1.0e-5;
					break;
				case 7:
					C1 = 1.0e-6;
					C2 = 1.0e-6;
					break;
				case 8:
					C1 = 1.0e-7;
					C2 = 1.0e-7;
					break;
				case 9:
					C1 = 1.0e-8;
					C2 = 1.0e-8;
					break;
			}
			// Rewrites every field from the stored values, so unconverted text in fld_C1 and
			// fld_C2 is lost.
			setupAllText();
		}

		private void combo_iActMode_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// The combo index is cast directly to the enum, so the order of Model.iActMode_Text
			// has to follow the enum values; the same holds for the method list.
			iActMode = ( interactionMode )combo_iActMode.SelectedIndex;
		}

		private void combo_iActMethod_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			iActMethod = ( interactionMethod )combo_iActMethod.SelectedIndex;
		}

		private void combo_color_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Read in btnOK_Click to colour every element of the new wire.
			colorIdx = combo_color.SelectedIndex;
		}

		// Buttons
		/**********************************************************/

		private void btnOK_Click( object sender, System.EventArgs e )
		{
			// Every field is parsed again here instead of trusting the Leave handlers. Each stored
			// value is first reset to zero, so a field that fails to parse leaves zero behind and
			// clears inputOK.
			double testValue;
			int returnCode;
			int j0, j1;
			int lastMicrobe0;
			bool inputOK = true;

			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			pt1.inUse = true;

			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 0.0;
			pt2.inUse = true;

			nElem = 0;
			diam = 0.0;
			ro = 0.0;
			Emodul = 0.0;
			G = 0.0;
			C1 = 0.0;
			C2 = 0.0;

			// Index of the first element the builder will append. This holds while
			// Model.lastMicrobe equals Model.objM.Count - 1, because CreateDrahtElement adds each
			// element at the end of the list.
			lastMicrobe0 = Model.lastMicrobe + 1;

			if( Double.TryParse( fld_x1.Text, out testValue ) )
			{
				// The dialog-to-calculation conversion swaps SysFactor's first two arguments
				// compared with setupAllText.
				pt1.x = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_y1.Text, out testValue ) )
			{
				pt1.y = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_z1.Text, out testValue ) )
			{
				pt1.z = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_x2.Text, out testValue ) )
			{
				pt2.x = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_y2.Text, out testValue ) )
			{
				pt2.y = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_z2.Text, out testValue ) )
			{
				pt2.z = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			// int
			if( Int32.TryParse( fld_nElem.Text, out returnCode ) )
			{
				nElem = returnCode;
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_diam.Text, out testValue ) )
			{
				diam = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_density.Text, out testValue ) )
			{
				ro = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 13 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_Emodul.Text, out testValue ) )
			{
				Emodul = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 16 );
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_Gmodul.Text, out testValue ) )
			{
				G = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 16 );
			}
			else
			{ inputOK = false; }

			// The interaction constants are taken without unit conversion.
			if( Double.TryParse( fld_C1.Text, out testValue ) )
			{
				C1 = testValue;
			}
			else
			{ inputOK = false; }

			if( Double.TryParse( fld_C2.Text, out testValue ) )
			{
				C2 = testValue;
			}
			else
			{ inputOK = false; }

			// Range checks run only when every field parsed, so a parse failure is reported the
			// same way as a range failure.
			if( inputOK )
			{
				if( diam <= 0.0 )
				{ inputOK = false; }

				// Rejects a wire whose end points are closer together than its diameter, for
				// example a wire 0.1 long with diameter 0.15.
				if( Model.calc3D.VectorLength( pt1, pt2 ) < diam )
				{ inputOK = false; }

				// At least two elements are needed, so every wire has at least one joint.
				if( nElem < 2 )
				{ inputOK = false; }

				if( ro <= 0.0 )
				{ inputOK = false; }

				if( Emodul <= 0.0 )
				{ inputOK = false; }

				if( G <= 0.0 )
				{ inputOK = false; }

				// Passes when either constant is positive and fails only when both are zero or
				// negative.
				if( ( C1 <= 0.0 ) && ( C2 <= 0.0 ) )
				{ inputOK = false; }
			}

			if( inputOK )
			{
				// ********************************
				// set up wire as a 1D finite chain
				// ********************************
				if( radio_NBT.Checked )
				{
					// NBT, CTR120 and the fallback all build through CreateDrahtLine_NNNN with
					// four links per joint; only EXCL120 uses CreateDrahtLine_NNN with three.
					CreateDrahtLine_NNNN( pt1, pt2, nElem, diam, ro, Emodul, G, C1, C2 );
				}
				else if( radio_3x120.Checked )
				{
					CreateDrahtLine_NNN( pt1, pt2, nElem, diam, ro, Emodul,
						G, C1, C2 );
				}
				else if( radio_CTR120.Checked )
				{
					CreateDrahtLine_NNNN( pt1, pt2, nElem, diam, ro, Emodul,
						G, C1, C2 );
				}
				else
				{
					CreateDrahtLine_NNNN( pt1, pt2, nElem, diam, ro, Emodul,
						G, C1, C2 );
				}

				// set wire color
				for( j0 = lastMicrobe0, j1 = Model.lastMicrobe; j0 <= j1; j0++ )
				{
					// j0 runs from the first new element to the Model.lastMicrobe reached after
					// the build, so only this wire's elements are coloured. With 10 existing
					// microbes and nElem 20, indices 11 to 30 receive colorIdx.
					Model.objM[ j0 ].colorIndex = colorIdx;
					Model.objM[ j0 ].SetMicrobeColor_byColorIndex( colorIdx );
				}

				Close();
				// Called after Close so the object tool lists the elements just added.
				ObjectTool.RebuildObjectTool();

			}
			else
			{
				// Reached on any parse or range failure. Values stay as parsed, and the dialog
				// stays open for correction.
				MessageBox.Show( "Input not complete", "sonar",
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			Close();
		}

		private void btn_MaterialProperties_Click( object sender, System.EventArgs e )
		{
			// EditMaterial receives the current values by ref. Afterwards its properties are
			// copied back whatever ShowDialog returned, and setupAllText shows them.
			EditMaterial dlg = new EditMaterial( ref this.ro, ref this.Emodul, ref this.G,
				ref colorIdx, ref matIndex );

			dlg.ShowDialog();

			this.ro = dlg.M_density;
			this.Emodul = dlg.M_Emodul;
			this.G = dlg.M_Gmodul;
			this.matIndex = ( int )dlg.M_matIdx;
			this.colorIdx = ( int )dlg.M_colorIdx;

			setupAllText();
		}

		private void btn_TestData_Click( object sender, System.EventArgs e )
		{
			// Loads a reference wire in calculation units: 10 long along z in 20 elements, so each
			// element is 0.5 long. With diameter 0.15 and Emodul 2.12, the NNNN builder gets AQ =
			// 2.12 · 0.15²π/4 / 0.5 ≈ 0.0749.
			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;

			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 10.0;
			nElem = 20;
			diam = 0.15;
			ro = 7.8;
			Emodul = 2.12;
			G = 0.8;
			C1 = 0.01;
			C2 = 0.01;

			iActMode = interactionMode.ACTIVE;
			iActMethod = interactionMethod.EP_10_90;
			LinkType = 2;
			colorIdx = 2;

			combo_iActMode.SelectedIndex = 1;
			combo_iActMethod.SelectedIndex = 6;
			// Index 3 fires the combo_C1 handler, which sets C1 = C2 = 0.01 again and rewrites the
			// fields; index 2 of combo_color stores colorIdx through its handler.
			combo_C1.SelectedIndex = 3;
			combo_color.SelectedIndex = 2;
			radio_CTR120.Checked = true;

			this.setupAllText();
		}

		// _Leave()
		/**********************************************************/

		private void fld_density_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			// Text that does not parse is ignored. The stored value stays, and the field keeps the
			// bad text until setupAllText runs or OK rejects it; the other Leave handlers behave
			// the same way.
			if( Double.TryParse( fld_density.Text, out testValue ) )
			{
				ro = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 13 );
			}
		}

		private void fld_Emodul_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_Emodul.Text, out testValue ) )
			{
				// The moduli use factor kind 16 in both directions, matching setupAllText.
				Emodul = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 16 );
			}
		}

		private void fld_Gmodul_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_Gmodul.Text, out testValue ) )
			{
				G = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 16 );
			}
		}

		private void fld_x1_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_x1.Text, out testValue ) )
			{
				// Coordinates, like the diameter, use factor kind 3.
				pt1.x = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_y1_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_y1.Text, out testValue ) )
			{
				pt1.y = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_z1_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_z1.Text, out testValue ) )
			{
				pt1.z = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_x2_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_x2.Text, out testValue ) )
			{
				pt2.x = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_y2_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_y2.Text, out testValue ) )
			{
				pt2.y = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_z2_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_z2.Text, out testValue ) )
			{
				pt2.z = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_diam_Leave( object sender, System.EventArgs e )
		{
			double testValue;

			if( Double.TryParse( fld_diam.Text, out testValue ) )
			{
				diam = ( testValue ) *
					SystemFactor.SysFactor( dlgUnitSystem, Model.calcSystem, 3 );
			}
		}

		private void fld_nElem_Leave( object sender, System.EventArgs e )
		{
			int testValue;

			if( Int32.TryParse( fld_nElem.Text, out testValue ) )
			{
				// No conversion, because the count has no unit; values below 2 are accepted here
				// and rejected only on OK.
				nElem = testValue;
			}
		}

		// graphics
		private void combo_color_DrawItem( object sender, System.Windows.Forms.DrawItemEventArgs e )
		{
			// The table is rebuilt on every item draw. Entry 1 follows the current colour of
			// Model.objM[0], and the other entries are fixed.
			Color[] colorTab = new Color[ 27 ];

			colorTab[ 0 ] = Color.FromArgb( 255, 255, 255, 255 );
			colorTab[ 1 ] = Color.FromArgb( 255, Model.objM[ 0 ].cRed, Model.objM[ 0 ].cGreen,
				Model.objM[ 0 ].cBlue ); // display selection color
			colorTab[ 2 ] = Color.FromArgb( 255, 187, 187, 187 );
			colorTab[ 3 ] = Color.FromArgb( 255, 222, 222, 222 );

			colorTab[ 4 ] = Color.FromArgb( 255, 255, 153, 102 ); // auburn
			colorTab[ 5 ] = Color.FromArgb( 255, 255, 204, 102 ); // yellow
			colorTab[ 6 ] = Color.FromArgb( 255, 255, 204, 153 ); // peach
			colorTab[ 7 ] = Color.FromArgb( 255, 255, 255, 204 ); // pastel
			colorTab[ 8 ] = Color.FromArgb( 255, 204, 153, 102 ); // nude
			colorTab[ 9 ] = Color.FromArgb( 255, 204, 255, 255 ); // turquoise
			colorTab[ 10 ] = Color.FromArgb( 255, 255, 000, 000 ); // red
			colorTab[ 11 ] = Color.FromArgb( 255, 153, 051, 204 ); // purple
			colorTab[ 12 ] = Color.FromArgb( 255, 000, 102, 255 ); // blue
			colorTab[ 13 ] = Color.FromArgb( 255, 000, 204, 255 ); // cyan
			colorTab[ 14 ] = Color.FromArgb( 255, 000, 255, 000 ); // green
			colorTab[ 15 ] = Color.FromArgb( 255, 255, 255, 000 ); // sun yellow
			colorTab[ 16 ] = Color.FromArgb( 255, 255, 153, 204 ); // rose
			colorTab[ 17 ] = Color.FromArgb( 255, 153, 051, 000 ); // brown

			colorTab[ 18 ] = Color.FromArgb( 255, 255, 255, 255 );
			colorTab[ 19 ] = Color.FromArgb( 255, 239, 239, 239 );
			colorTab[ 20 ] = Color.FromArgb( 255, 222, 222, 222 );
			colorTab[ 21 ] = Color.FromArgb( 255, 188, 188, 188 );
			colorTab[ 22 ] = Color.FromArgb( 255, 154, 154, 154 );
			colorTab[ 23 ] = Color.FromArgb( 255, 119, 119, 119 );
			colorTab[ 24 ] = Color.FromArgb( 255, 085, 085, 085 );
			colorTab[ 25 ] = Color.FromArgb( 255, 000, 000, 000 ); // black
			colorTab[ 26 ] = Color.FromArgb( 255, 255, 255, 255 ); // white

			// fill colors...
			Brush b1;
			b1 = new SolidBrush( e.ForeColor );
			Graphics g = e.Graphics;
			e.DrawBackground();
			// Only indices with a name in Model.standardColor_Text are painted. The swatch is a
			// square about one item height wide at the left edge, and the name starts one item
			// height to the right.
			if( e.Index >= 0 && e.Index < Model.lastStdColorTextItem )
			{
				g.FillRectangle( new SolidBrush( colorTab[ e.Index ] ),
					e.Bounds.X + 1,
					e.Bounds.Y + 2, e.Bounds.Height - 1,
					e.Bounds.Height - 4 );

				g.DrawString( Model.standardColor_Text[ e.Index ], e.Font, b1,
					e.Bounds.X + e.Bounds.Height, e.Bounds.Y );
			}
		}

		/// <summary>
		/// functions using the selection parameters
		/// </summary>
		public static void CreateCable_BlockModel( ext3D p1, ext3D p2, int nElem, double diam, double ro,
			double K1, double K2, double K3,
			double C1, double C2 )
		{
			int ix, j0;
			// The link count before the build is the index of the first link the build appends, so
			// the loop below touches only this cable's links.
			int oldLastLink = Model.objK.Count;
			// E and G are fixed at 1.0 for the build. Afterwards every NORMAL, BEND-family and
			// TORSION link receives K1, K2 or K3 directly, and links of any other type keep the
			// values CreateDrahtLine gave them.
			double Emodul = 1.0, G = 1.0;

			CreateDrahtLine( p1, p2, nElem, diam, ro, Emodul, G, C1, C2 );

			for( j0 = Model.objK.Count - 1, ix = oldLastLink; ix <= j0; ix++ )
			{
				switch( Model.objK[ ix ].lType )
				{
					case linkType.NORMAL:
						Model.objK[ ix ].kc = K1;
						break;

					case linkType.BEND:
					case linkType.BEND_X:
					case linkType.BEND_Z:
					case linkType.BEND_X_DYDZ:
					case linkType.BEND_X_DZDY:
					case linkType.BEND_Y_DXDZ:
					case linkType.BEND_Y_DZDX:
					case linkType.BEND_Z_DXDY:
					case linkType.BEND_Z_DYDX:
						Model.objK[ ix ].kc = K2;
						break;

					case linkType.TORSION:
						Model.objK[ ix ].kc = K3;
						break;
				}

				// Every new link, whatever its type, is tagged for the block model.
				Model.objK[ ix ].utilization = linkUtilization.CABLE_BLOCKMODEL;
			}
		}

		/// <summary>
		/// Same build as CreateCable_BlockModel but with four-link CTR120 joints; the two constants
		/// are spread by Link_setInhomogenLinkConst_Ctr120 instead of by link type.
		/// </summary>
		public static void CreateCable_BlockModel_CTR120( ext3D p1, ext3D p2, int nElem, double diam, double ro,
			double K1, double K2,
			double C1, double C2 )
		{
			int ix, j0, j1;
			int oldLastLink = Model.objK.Count;
			double Emodul = 1.0, G = 1.0;

			CreateDrahtLine_NNNN( p1, p2, nElem, diam, ro, Emodul, G, C1, C2 );

			// CreateDrahtLine_NNNN has just raised Model.lastMicrobeGroupNr, so j1 names this
			// cable's group.
			j0 = 1; j1 = Model.lastMicrobeGroupNr;
			// Mode 1 selects links by objGroupNr, so the constants are applied only to the group
			// of this cable and wires built earlier keep their values.
			Model.objK[ 0 ].Link_setInhomogenLinkConst_Ctr120( j0, j1, K1, K2 );

			for( j0 = Model.objK.Count - 1, ix = oldLastLink; ix <= j0; ix++ )
			{
				Model.objK[ ix ].utilization = linkUtilization.CABLE_BLOCKMODEL;
			}
		}

		/// <summary>
		/// function CreateDrahtLine
		/// </summary>
		public static void CreateDrahtLine( ext3D p1, ext3D p2, int nElem, double diam, double ro,
			double Emodul, double G,
			double C1, double C2 )
		{
			// Each element joins the previous one through the three links made in
			// CreateDrahtElement: K1 = AQ = E·A/l for stretching, K2 = I1 for bending and K3 = Ip
			// for torsion, with damping 0.1 on the stretch link.
			int ix;
			bool connect;
			double dx, dx_effective;
			double ta, AQ, I1, Ip, kc, dc;
			int microbeNr0 = Model.lastMicrobe;

			connect = false;

			// One new group number per wire. Each element receives it right after creation, so
			// later code can find the whole wire by group.
			Model.lastMicrobeGroupNr++;

			dx = Model.calc3D.Distance_Point_Point( p1, p2 );
			// Element length; nElem must not be zero. A wire 10 long in 20 elements gives 0.5.
			dx_effective = Math.Abs( dx / nElem );

			for( ix = 1; ix <= nElem; ix++ )
			{
				ext3D pt1 = new ext3D();
				// Element ix runs from fraction (ix-1)/nElem to ix/nElem of the way from p1 to p2.
				// With p1 at the origin, p2 at z 10 and nElem 20, element 1 spans z 0 to 0.5 and
				// element 20 spans 9.5 to 10, so neighbours share an end point.
				pt1.x = p1.x + ( ( double )ix - 1 ) * ( p2.x - p1.x ) / ( double )nElem;
				pt1.y = p1.y + ( ( double )ix - 1 ) * ( p2.y - p1.y ) / ( double )nElem;
				pt1.z = p1.z + ( ( double )ix - 1 ) * ( p2.z - p1.z ) / ( double )nElem;
				pt1.inUse = true;
				ext3D pt2 = new ext3D();
				pt2.x = p1.x + ( ( double )ix ) * ( p2.x - p1.x ) / ( double )nElem;
				pt2.y = p1.y + ( ( double )ix ) * ( p2.y - p1.y ) / ( double )nElem;
				pt2.z = p1.z + ( ( double )ix ) * ( p2.z - p1.z ) / ( double )nElem;
				pt2.inUse = true;

				// Solid circular cross-section; diameter 0.15 gives about 0.01767.
				ta = diam * diam * Math.PI / 4.0;
				AQ = Emodul * ta / dx_effective;
				kc = 0.0;
				dc = 0.1;

				// I1 = πd⁴E/(64l) and Ip = πd⁴G/(32l), so Ip = 2·I1·G/E. With d 0.15, E 2.12, G
				// 0.8 and l 0.5, these are about 1.05e-4 and 7.95e-5.
				I1 = Math.PI * ( diam * diam * diam * diam ) * Emodul / ( 64.0 * dx_effective );
				Ip = Math.PI * ( diam * diam * diam * diam ) * G / ( 32.0 * dx_effective );

				// connect is false only for the first element, so CreateDrahtElement links every
				// later element to the one before it.
				CreateDrahtElement( pt1, pt2, diam, ro, Emodul, C1, C2,
					AQ, I1, Ip, dc, kc, connect, false );

				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
				Model.objM[ Model.lastMicrobe ].drawingMode = 1;

				connect = true;

				// The first and last elements are flagged as wire ends. For nElem 1 the single
				// element takes the first branch and is still flagged.
				if( ix == 1 )
				{
					Model.endOfWire[ Model.lastMicrobe ] = true;
				}
				else if( ix == nElem )
				{
					Model.endOfWire[ Model.lastMicrobe ] = true;
				}
				else
				{
					Model.endOfWire[ Model.lastMicrobe ] = false;
				}

			}

			int lastMicrobe0;
			lastMicrobe0 = Model.lastMicrobe;
			// Renames the new elements after the build, so the tree entries added in
			// CreateDrahtElement carry the name given at creation.
			for( ix = microbeNr0 + 1; ix <= lastMicrobe0; ix++ )
			{
				Model.objM[ ix ].name = "LEVEL0";
			}

			Model.UpdateAllViews();
		}


		/// <summary>
		/// Builds the wire from unconnected elements and joins each adjacent pair with four CTR120
		/// links whose constants add up to AQ.
		/// </summary>
		public static void CreateDrahtLine_NNNN( ext3D p1, ext3D p2, int nElem, double diam, double ro,
			double Emodul, double G,
			double C1, double C2 )
		{
			int microbeNr0 = Model.lastMicrobe;

			Model.lastMicrobeGroupNr++;

			int ix;
			double dx, dx_effective;
			double ta, AQ, kc, dc;

			dx = Model.calc3D.Distance_Point_Point( p1, p2 );
			dx_effective = Math.Abs( dx / nElem );

			for( ix = 1; ix <= nElem; ix++ )
			{
				ext3D pt1 = new ext3D();
				pt1.x = p1.x + ( ( double )ix - 1 ) * ( p2.x - p1.x ) / ( double )nElem;
				pt1.y = p1.y + ( ( double )ix - 1 ) * ( p2.y - p1.y ) / ( double )nElem;
				pt1.z = p1.z + ( ( double )ix - 1 ) * ( p2.z - p1.z ) / ( double )nElem;
				pt1.inUse = true;
				ext3D pt2 = new ext3D();
				pt2.x = p1.x + ( ( double )ix ) * ( p2.x - p1.x ) / ( double )nElem;
				pt2.y = p1.y + ( ( double )ix ) * ( p2.y - p1.y ) / ( double )nElem;
				pt2.z = p1.z + ( ( double )ix ) * ( p2.z - p1.z ) / ( double )nElem;
				pt2.inUse = true;

				ta = diam * diam * Math.PI / 4.0;
				AQ = Emodul * ta / dx_effective;
				kc = 0.0;
				dc = 0.1;

				// connect is false, so CreateDrahtElement adds no links; the joints come from
				// CreateLinkNormal_Ctr120 below.
				CreateDrahtElement( pt1, pt2, diam, ro, Emodul, C1, C2,
					AQ, 0.0, 0.0, dc, kc, false, false );

				if( ix > 1 )
				{
					// Joins the new element to its predecessor. The indexing below treats the four
					// most recent links as this joint's links.
					Model.objK[ 0 ].CreateLinkNormal_Ctr120( Model.lastMicrobe, Model.lastMicrobe - 1 );
				}

				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
				Model.objM[ Model.lastMicrobe ].drawingMode = 1;

				if( ix > 1 )
				{
					// Splits AQ into one half plus three sixths, which sum to AQ; for AQ 0.0749
					// that is about 0.0375 and three times 0.0125.
					Model.objK[ Model.lastLink - 3 ].kc = 0.5 * AQ;
					Model.objK[ Model.lastLink - 2 ].kc = ( 1.0 / 6.0 ) * AQ;
					Model.objK[ Model.lastLink - 1 ].kc = ( 1.0 / 6.0 ) * AQ;
					Model.objK[ Model.lastLink ].kc = ( 1.0 / 6.0 ) * AQ;

					Model.objK[ Model.lastLink - 3 ].fct = linkFunction.CTR120_1;
					Model.objK[ Model.lastLink - 2 ].fct = linkFunction.CTR120_2;
					Model.objK[ Model.lastLink - 1 ].fct = linkFunction.CTR120_3;
					Model.objK[ Model.lastLink ].fct = linkFunction.CTR120_4;
				}
			}

			Model.UpdateAllViews();
		}


		/// <summary>
		/// Follows the pattern of CreateDrahtLine_NNNN with three EXCL120 links per joint, each one
		/// third of AQ, so a joint again totals AQ.
		/// </summary>
		public static void CreateDrahtLine_NNN( ext3D p1, ext3D p2, int nElem, double diam, double ro,
			double Emodul, double G,
			double C1, double C2 )
		{
			Model.lastMicrobeGroupNr++;

			int ix;
			double dxTotal, dx;
			double ta, AQ, kc, dc;

			dxTotal = Model.calc3D.Distance_Point_Point( p1, p2 );
			dx = Math.Abs( dxTotal / nElem );

			for( ix = 1; ix <= nElem; ix++ )
			{
				ext3D pt1 = new ext3D();
				pt1.x = p1.x + ( ( double )ix - 1 ) * ( p2.x - p1.x ) / ( double )nElem;
				pt1.y = p1.y + ( ( double )ix - 1 ) * ( p2.y - p1.y ) / ( double )nElem;
				pt1.z = p1.z + ( ( double )ix - 1 ) * ( p2.z - p1.z ) / ( double )nElem;
				pt1.inUse = true;
				ext3D pt2 = new ext3D();
				pt2.x = p1.x + ( ( double )ix ) * ( p2.x - p1.x ) / ( double )nElem;
				pt2.y = p1.y + ( ( double )ix ) * ( p2.y - p1.y ) / ( double )nElem;
				pt2.z = p1.z + ( ( double )ix ) * ( p2.z - p1.z ) / ( double )nElem;
				pt2.inUse = true;

				ta = diam * diam * Math.PI / 4.0;
				AQ = Emodul * ta / dx;
				kc = 0.0;
				dc = 0.1;

				CreateDrahtElement( pt1, pt2, diam, ro, Emodul, C1, C2,
					AQ, 0.0, 0.0, dc, kc, false, false );

				if( ix > 1 )
				{
					// The new element is passed first and its predecessor second, the same order
					// as in the CTR120 builder.
					Model.objK[ 0 ].CreateLinkNormal_EXCL120( Model.lastMicrobe, Model.lastMicrobe - 1 );
				}

				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
				Model.objM[ Model.lastMicrobe ].drawingMode = 1;

				if( ix > 1 )
				{
					Model.objK[ Model.lastLink - 2 ].kc = ( 1.0 / 3.0 ) * AQ;
					Model.objK[ Model.lastLink - 1 ].kc = ( 1.0 / 3.0 ) * AQ;
					Model.objK[ Model.lastLink ].kc = ( 1.0 / 3.0 ) * AQ;

					Model.objK[ Model.lastLink - 2 ].fct = linkFunction.EXCL120_1;
					Model.objK[ Model.lastLink - 1 ].fct = linkFunction.EXCL120_2;
					Model.objK[ Model.lastLink ].fct = linkFunction.EXCL120_3;
				}
			}

			Model.UpdateAllViews();
		}

		/// <summary>
		/// create a object cylinder (= one line element)
		/// </summary>
		public static void CreateDrahtElement( ext3D pta, ext3D ptb, double diam, double ro,
			double Emodul, double C1, double C2,
			double K1, double K2, double K3, double D1,
			double D2, bool connect, bool closed )
		{
			bool returnValue;
			int im;
			double halbdicke, länge;

			// Fixed to MACRO_NBT, so a connected element gets the NORMAL, BEND and TORSION links
			// of the else branch.
			macro_code_parameter MACRO_CODE = macro_code_parameter.MACRO_NBT;

			Model.FlushAllCopies();

			// ************************************
			// Microbe
			// create a new picture in the project

			Model.objM.Add( new Microbe( ++Model.microbeID ) );
			// The new microbe sits at the end of Model.objM and Model.lastMicrobe moves to it. The
			// link code below and every builder depend on this to find the element and its
			// predecessor at im - 1.
			im = Model.lastMicrobe = Model.objM.Count - 1;

			// all pictures
			returnValue = Model.objM[ im ].setupNewCylinder();
			Model.objM[ im ].setupCylinderGeometry( pta, ptb, diam, connect );
			Model.objM[ im ].ro = ro;
			// Mass is density times V, read after setupCylinderGeometry has run for this element.
			Model.objM[ im ].M = ro * Model.objM[ im ].V;

			Model.objM[ im ].c_iActLinear = C1;
			Model.objM[ im ].c_iActQuad = C2;

			Model.objM[ im ].Emodul = Emodul;

			// Default colour index 3; the dialog overwrites it with colorIdx on OK.
			Model.objM[ im ].colorIndex = 3;
			Model.objM[ im ].SetMicrobeColor_byColorIndex( Model.objM[ im ].colorIndex );

			Model.objM[ im ].sPt.x = 0.0;
			Model.objM[ im ].sPt.y = 0.0;
			Model.objM[ im ].sPt.z = 0.0;

			/***** ref. http://de.wikipedia.org/wiki/Tr%C3%A4gheitsmoment, 2010-9-24 ********/

			halbdicke = 0.5 * diam;
			länge = Model.calc3D.Distance_Point_Point( pta, ptb );

			// Solid cylinder moments: M(3r² + L²)/12 about the two cross axes and M·r²/2 about the
			// axis. With r 0.075 and L 0.5, these are about 0.0222·M and 0.0028·M.
			Model.objM[ im ].tta.x = Model.objM[ im ].M *
				( ( 3 * halbdicke * halbdicke ) + länge * länge ) / 12;
			Model.objM[ im ].tta.y = Model.objM[ im ].M *
				( ( 3 * halbdicke * halbdicke ) + länge * länge ) / 12;
			Model.objM[ im ].tta.z = Model.objM[ im ].M *
				halbdicke * halbdicke * 0.5;

			Model.objM[ im ].tta_abs = 0.0;
			Model.objM[ im ].tta_AutoCalc = true;

			Model.objM[ im ].name = "wire element";
			Model.objM[ im ].inUse = true;
			Model.objM[ im ].primType = primitiveType.CYLINDER;
			// ************************************

			// ************************************
			// Link(s)
			if( connect )
			{
				if( MACRO_CODE == macro_code_parameter.MACRO_CTR120 )
				{
					returnValue = Model.objK[ 0 ].CreateLinkNormal_Ctr120_CYL_CYL( im, im - 1 );

					Model.objK[ Model.lastLink - 0 ].utilization = linkUtilization.CABLE;
					Model.objK[ Model.lastLink - 1 ].utilization = linkUtilization.CABLE;
					Model.objK[ Model.lastLink - 2 ].utilization = linkUtilization.CABLE;
					Model.objK[ Model.lastLink - 3 ].utilization = linkUtilization.CABLE;
				}
				else
				{
					// NORMAL
					returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
						linkType.NORMAL,
						objectClass.OBJECT, objectClass.OBJECT,
						im, im - 1,
						pta.x, pta.y, pta.z );

					// Each later link is attempted only if the one before succeeded, so a failure
					// leaves the joint with fewer links. All three are anchored at pta, the point
					// this element shares with the previous one.
					if( returnValue )
					{
						Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
						Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
						Model.objK[ Model.lastLink ].kc = K1;
						Model.objK[ Model.lastLink ].dc = D1;
					}


					// BEND
					if( returnValue )
					{
						returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
							linkType.BEND,
							objectClass.OBJECT, objectClass.OBJECT,
							im, im - 1,
							pta.x, pta.y, pta.z );

						if( returnValue )
						{
							Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
							Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
							Model.objK[ Model.lastLink ].kc = K2;
						}
					}


					// TORSION
					if( returnValue )
					{
						returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
							linkType.TORSION,
							objectClass.OBJECT, objectClass.OBJECT,
							im, im - 1,
							pta.x, pta.y, pta.z );

						if( returnValue )
						{
							Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
							Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
							Model.objK[ Model.lastLink ].kc = K3;
						}
					}
				}

				// Both elements of the joint are given the same modulus.
				Model.objM[ im ].Emodul = Emodul;
				Model.objM[ im - 1 ].Emodul = Emodul;
			}

			if( ObjectTool.Active )
			{
				ObjectTool.treeView1_AddMicrobe( Model.objM[ Model.lastMicrobe ].name );
			}
		}


		/// <summary>
		/// For each element of wire group WireGroupNr that reports three links and lies near object
		/// oNr, adds NORMAL, BEND and TORSION links between oNr and the nearer end of that element.
		/// The new links reuse the element's own link constants.
		/// </summary>
		public static bool Attach( int WireGroupNr, int oNr ) // see EnhanceResolution()
		{
			int j1, j2;
			// Fixed at 13, so the switch below takes the three-link branch.
			int attachMode = 13;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Index 0 is skipped here, as in the other loops over Model.objM and Model.objK;
			// Model.objK[0] serves only as the object through which new links are created.
			if( Model.lastMicrobe > 2 )
			{
				for( j1 = 1; j1 <= Model.lastMicrobe; j1++ )
				{
					if( Model.objM[ j1 ].objGroupNr == WireGroupNr )
					{
						j2 = Model.objM[ j1 ].countNumberOfLinks( j1 );
						// Only elements that report exactly three links are considered.
						if( j2 == 3 )
						{
							double d;
							double size_oNr, size_j1;
							double k1, k2, k3;

							k1 = Model.objM[ j1 ].getConst_NormalLink( j1 );
							// Non-positive constants are raised to 0.0001, so every link created
							// below gets a small positive constant.
							if( k1 <= 0.0 ) { k1 = 0.0001; }
							k2 = Model.objM[ j1 ].getConst_BendLink( j1 );
							if( k2 <= 0.0 ) { k2 = 0.0001; }
							k3 = Model.objM[ j1 ].getConst_TorsionLink( j1 );
							if( k3 <= 0.0 ) { k3 = 0.0001; }

							d = Model.calc3D.Distance_Point_Point( Model.objM[ oNr ].bPt, Model.objM[ j1 ].bPt );
							size_oNr = Model.objM[ oNr ].objSize;
							size_j1 = Model.objM[ j1 ].objSize;
							// Proximity test on the reference points: sizes of 1 for oNr and 0.5
							// for the element allow a distance below 2.
							if( d < ( size_oNr + ( 2.0 * size_j1 ) ) )
							{
								ext3D pp = Model.objM[ oNr ].bPt; // This is a 3 - value vector

								ext3D ptA, ptB, pp2; // these are 3 - value vectors
								double b1, b2, diam;
								bool returnValue;

								Matrix3D m1 = new Matrix3D();
								m1 = Model.objM[ j1 ].RT.Clone();

								ptA = Model.objM[ j1 ].primData.basisPt;
								ptB = Model.objM[ j1 ].primData.topPt;

								// End points are rotated by the element's RT and then shifted by
								// bPt to get world coordinates.
								ptA = m1.TransformCoord( ptA ); // overwrites the value in ptA
								ptB = m1.TransformCoord( ptB );

								ptA.x = ptA.x + Model.objM[ j1 ].bPt.x;
								ptA.y = ptA.y + Model.objM[ j1 ].bPt.y;
								ptA.z = ptA.z + Model.objM[ j1 ].bPt.z;

								ptB.x = ptB.x + Model.objM[ j1 ].bPt.x;
								ptB.y = ptB.y + Model.objM[ j1 ].bPt.y;
								ptB.z = ptB.z + Model.objM[ j1 ].bPt.z;

								b1 = Model.calc3D.Distance_Point_Point( pp, ptA );
								b2 = Model.calc3D.Distance_Point_Point( pp, ptB );

								diam = Model.objM[ j1 ].primData.radius; // half diameter

								switch( attachMode )
								{
									case 13:
										// The anchor is the end nearer to oNr's reference point,
										// and a tie goes to the top point.
										if( b1 < b2 )
										{
											pp2 = Model.objM[ j1 ].primData.basisPt;
										}
										else
										{
											pp2 = Model.objM[ j1 ].primData.topPt;
										}

										pp2 = m1.TransformCoord( pp2 ); // overwrites the value in pp2
										pp2.x = pp2.x + Model.objM[ j1 ].bPt.x;
										pp2.y = pp2.y + Model.objM[ j1 ].bPt.y;
										pp2.z = pp2.z + Model.objM[ j1 ].bPt.z;

										returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
											linkType.NORMAL,
											objectClass.OBJECT, objectClass.OBJECT,
											oNr, j1,
											pp2.x, pp2.y, pp2.z );
										// Each of the three links is attempted whatever the
										// previous result was; only a link that was created gets
										// its settings.
										if( returnValue )
										{
											Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
											Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
											Model.objK[ Model.lastLink ].kc = k1;
										}

										returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
											linkType.BEND,
											objectClass.OBJECT, objectClass.OBJECT,
											oNr, j1,
											pp2.x, pp2.y, pp2.z );
										if( returnValue )
										{
											Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
											Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
											Model.objK[ Model.lastLink ].kc = k2;
										}

										returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
											linkType.TORSION,
											objectClass.OBJECT, objectClass.OBJECT,
											oNr, j1,
											pp2.x, pp2.y, pp2.z );
										if( returnValue )
										{
											Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
											Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
											Model.objK[ Model.lastLink ].kc = k3;
										}
										break;

									case 10:
										if( b1 < b2 )
										{
											pp2 = Model.objM[ j1 ].primData.basisPt;
											pp2.y = pp2.y + diam;
											pp2 = m1.TransformCoord( pp2 ); // overwrites the value in pp2
											pp2.x = pp2.x + Model.objM[ j1 ].bPt.x;
											pp2.y = pp2.y + Model.objM[ j1 ].bPt.y;
											pp2.z = pp2.z + Model.objM[ j1 ].bPt.z;

											returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
												linkType.NORMAL,
												objectClass.OBJECT, objectClass.OBJECT,
												oNr, j1,
												pp2.x, pp2.y, pp2.z );

											pp2 = Model.objM[ j1 ].primData.basisPt;
											pp2.y = pp2.y - diam;
											pp2 = m1.TransformCoord( pp2 ); // overwrites the value in pp2
											pp2.x = pp2.x + Model.objM[ j1 ].bPt.x;
											pp2.y = pp2.y + Model.objM[ j1 ].bPt.y;
											pp2.z = pp2.z + Model.objM[ j1 ].bPt.z;

											returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
												linkType.NORMAL,
												objectClass.OBJECT, objectClass.OBJECT,
												oNr, j1,
												pp2.x, pp2.y, pp2.z );
										}
										else
										{
											pp2 = Model.objM[ j1 ].primData.topPt;
											pp2.y = pp2.y + diam;
											pp2 = m1.TransformCoord( pp2 ); // overwrites the value in pp2
											pp2.x = pp2.x + Model.objM[ j1 ].bPt.x;
											pp2.y = pp2.y + Model.objM[ j1 ].bPt.y;
											pp2.z = pp2.z + Model.objM[ j1 ].bPt.z;

											returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
												linkType.NORMAL,
												objectClass.OBJECT, objectClass.OBJECT,
												oNr, j1,
												pp2.x, pp2.y, pp2.z );

											pp2 = Model.objM[ j1 ].primData.topPt;
											pp2.y = pp2.y - diam;
											pp2 = m1.TransformCoord( pp2 ); // overwrites the value in pp2
											pp2.x = pp2.x + Model.objM[ j1 ].bPt.x;
											pp2.y = pp2.y + Model.objM[ j1 ].bPt.y;
											pp2.z = pp2.z + Model.objM[ j1 ].bPt.z;

											returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
												linkType.NORMAL,
												objectClass.OBJECT, objectClass.OBJECT,
												oNr, j1,
												pp2.x, pp2.y, pp2.z );
										}
										Model.objK[ Model.lastLink - 1 ].kc = k1;
										Model.objK[ Model.lastLink ].kc = k1;
										break;

								}
							}
						}
					}
				}
			}

			// Returns true on every path, so the caller cannot tell whether any link was made.
			return true;
		}

		/**********************************************************************/
		public static bool EnhanceResolution_Wire( int divideFac ) // see Attach()
		{
			int i, j1, j2, j3, j4, j5, j6, j7, lastMicrobe0, lastLink0;
			bool firstRun;

			// The values below are taken from the first selected cylinder and later given to every
			// new element and CTR120_1 link, so a selection spanning several wires gets the first
			// wire's values.
			double my_Emodul = 1.0;

			firstRun = false;

			int my_objGroupNr_S1_cld = 0;
			interactionMode my_iActMode_cld = interactionMode.PASSIVE;

			ext3D p, u;
			u.x = u.y = u.z = 0.0;
			u.inUse = true;

			// Counts taken before any change: new microbes start at index lastMicrobe0 and new
			// links at lastLink0.
			lastMicrobe0 = Model.objM.Count;
			lastLink0 = Model.objK.Count;
			if( Model.lastMicrobe > 0 )
			{
				for( i = 1; i <= Model.lastMicrobe; i++ )
				{
					if( ( Model.objM[ i ].inUse ) && ( Model.objM[ i ].selected ) )
					{
						if( ( ( Model.objM[ i ].primType == primitiveType.CYLINDER ) ||
							  ( Model.objM[ i ].primData.primType ==
								  primitiveType.CYLINDER ) ) )
						{
							if( firstRun == false )
							{
								firstRun = true;
								my_Emodul = Model.objM[ i ].Emodul;
								my_objGroupNr_S1_cld = Model.objM[ i ].objGroupNr_S1;
								my_iActMode_cld = Model.objM[ i ].iActMode;
								u = Model.objM[ i ].u;
							}

							// Comparing the microbe count before and after the call tells whether
							// the element was replaced.
							int count0 = Model.objM.Count;
							EnhanceResolution_WireElement( i, divideFac );
							// An element that was not divided stays in place.
							if( Model.objM.Count == count0 )
							{
								Model.objM[ i ].selected = false;
							}
						}
					}
				}
			}

			if( Model.lastMicrobe > 0 )
			{
				for( i = 1; i <= Model.lastMicrobe; i++ )
				{
					if( Model.objM[ i ].inUse && Model.objM[ i ].selected )
					{
						if( ( Model.objM[ i ].primType == primitiveType.CYLINDER ) ||
							( Model.objM[ i ].primData.primType == primitiveType.CYLINDER ) )
						{
							// Second pass: the cylinders still selected are the ones replaced
							// above, and they are cleared here.
							Model.objM[ i ].clear();
						}
					}
				}

				// Resets the last-index counters to the list sizes after all the builds.
				Model.lastMicrobe = Model.objM.Count - 1;
				Model.lastLink = Model.objK.Count - 1;
			}


			if( Model.lastMicrobe > 0 )
			{
				j6 = Model.objM.Count - 1;
				for( i = lastMicrobe0; i <= j6; i++ )
				{
					if( Model.objM[ i ].inUse )
					{
						if( ( Model.objM[ i ].primType == primitiveType.CYLINDER ) ||
							( Model.objM[ i ].primData.primType == primitiveType.CYLINDER ) )
						{
							// For each end of each new element, the two objects closest to that
							// end point are joined with a CTR120 set if both have fewer than five
							// links, which limits how many joints one element collects.
							for( j1 = 1; j1 <= 2; j1++ )
							{
								if( j1 == 1 )
								{
									p = Model.objM[ i ].primData.basisPt;
								}
								else
								{
									p = Model.objM[ i ].primData.topPt;
								}

								p = Model.objM[ i ].RT.TransformCoord( p ); // overwrites the value in p
								p.x = p.x + Model.objM[ i ].bPt.x;
								p.y = p.y + Model.objM[ i ].bPt.y;
								p.z = p.z + Model.objM[ i ].bPt.z;

								Model.op3D.Closest_Objects_FromPoint( p, out j2, out j3 );

								// Both indices must be positive, so the entry at index 0 is never
								// linked.
								if( ( j2 > 0 ) && ( j3 > 0 ) )
								{
									j4 = Model.objM[ 0 ].countNumberOfLinks( j2 );
									j5 = Model.objM[ 0 ].countNumberOfLinks( j3 );

									if( j4 < 5 )
									{
										if( j5 < 5 )
										{
											Model.objK[ 0 ].CreateLinkNormal_Ctr120( j2, j3 );
										}
									}
								}
							}
							Model.objM[ i ].objGroupNr_S1 = my_objGroupNr_S1_cld;
							Model.objM[ i ].iActMode = my_iActMode_cld;
							Model.objM[ i ].u = u;
						}
					}
				}
			}

			j7 = Model.objK.Count - 1;
			for( j4 = lastLink0; j4 <= j7; j4++ )
			{
				// Only CTR120_1 links are used to find a joint, so setEmodul_Obj_Obj runs once per
				// new joint with the first element's modulus.
				if( Model.objK[ j4 ].fct == linkFunction.CTR120_1 )
				{
					j2 = Model.objK[ j4 ].obj1;
					j3 = Model.objK[ j4 ].obj2;
					Model.objK[ 0 ].setEmodul_Obj_Obj( my_Emodul, j2, j3, 1.0 );
				}
			}
			ObjectTool.RebuildObjectTool();

			return true;
		}

		/**********************************************************************/
		public static bool EnhanceResolution_WireElement( int oNr, int divideFac ) // see Attach()
		{
			// Zero start value for all the stiffness slots filled from the old links.
			double cx = 0.0;

			bool returnValue;
			int i1, N0, N1, N2, N3, N4, N5, N6, N7, link0;
			objectClass c1, c2;
			double AQ1, ro, Emodul, G;
			double pp2_AQ_10C, pp2_AQ_90C, pp2_AQ_T, pp2_AQ_NoP;
			double pp2_AQ_10C_10, pp2_AQ_90C_90;
			double pp2_AQ_10C_90, pp2_AQ_90C_10;
			double kLin, kQua;
			double dd, dd0, tmp_AQ, tmp_AQ0;

			pp2_AQ_10C = pp2_AQ_90C = pp2_AQ_T = pp2_AQ_NoP = cx;
			pp2_AQ_10C_10 = pp2_AQ_90C_90 = cx;
			pp2_AQ_10C_90 = pp2_AQ_90C_10 = cx;

			N0 = N1 = N2 = N3 = N4 = N5 = N6 = N7 = 0;

			if( Model.objM[ oNr ].primType == primitiveType.CYLINDER ||
				Model.objM[ oNr ].primData.primType == primitiveType.CYLINDER )
			{
				ext3D ptA, ptB;

				// World end points of the element, found the same way as in Attach.
				ptA = Model.objM[ oNr ].primData.basisPt;
				ptA = Model.objM[ oNr ].RT.TransformCoord( ptA ); // overwrites the value in ptA
				ptA.x = ptA.x + Model.objM[ oNr ].bPt.x;
				ptA.y = ptA.y + Model.objM[ oNr ].bPt.y;
				ptA.z = ptA.z + Model.objM[ oNr ].bPt.z;

				ptB = Model.objM[ oNr ].primData.topPt;
				ptB = Model.objM[ oNr ].RT.TransformCoord( ptB ); // overwrites the value in ptB
				ptB.x = ptB.x + Model.objM[ oNr ].bPt.x;
				ptB.y = ptB.y + Model.objM[ oNr ].bPt.y;
				ptB.z = ptB.z + Model.objM[ oNr ].bPt.z;

				dd = Model.calc3D.Distance_Point_Point( ptA, ptB );
				dd0 = 2.0 * Model.objM[ oNr ].primData.radius;
				ro = Model.objM[ oNr ].ro;

				Emodul = Model.objM[ oNr ].Emodul;
				// G is derived as 0.35·E instead of being read from the element.
				G = 0.35 * Emodul;

				kLin = Model.objM[ oNr ].c_iActLinear;
				kQua = Model.objM[ oNr ].c_iActQuad;

				link0 = 0;
				// Scans every object-to-object link that touches oNr. link0 counts only CTR120_1
				// to _4 links; until four are counted, values and the neighbour pair go to the
				// first set, and after that to the second. N4 to N7 come from whichever touching
				// link is scanned last in each phase, counted or not.
				for( i1 = 1; i1 <= Model.lastLink; i1++ )
				{
					c1 = Model.objK[ i1 ].class1;
					c2 = Model.objK[ i1 ].class2;
					N1 = Model.objK[ i1 ].obj1;
					N2 = Model.objK[ i1 ].obj2;

					if( ( c1 == objectClass.OBJECT ) && ( c2 == objectClass.OBJECT ) )
					{
						if( ( N1 == oNr ) || ( N2 == oNr ) )
						{
							if( link0 < 4 )
							{
								if( ( N1 == oNr ) )
								{
									N4 = N1;
									N5 = N2;
								}
								else
								{
									N4 = N2;
									N5 = N1;
								}

								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_1 ) )
								{
									pp2_AQ_10C = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_2 ) )
								{
									pp2_AQ_90C = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_3 ) )
								{
									pp2_AQ_T = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_4 ) )
								{
									pp2_AQ_NoP = Model.objK[ i1 ].kc;
									link0++;
								}
							}
							else
							{
								if( ( N1 == oNr ) )
								{
									N6 = N1;
									N7 = N2;
								}
								else
								{
									N6 = N2;
									N7 = N1;
								}

								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_1 ) )
								{
									pp2_AQ_10C_10 = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_2 ) )
								{
									pp2_AQ_90C_90 = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_3 ) )
								{
									pp2_AQ_90C_10 = Model.objK[ i1 ].kc;
									link0++;
								}
								if( ( Model.objK[ i1 ].fct == linkFunction.CTR120_4 ) )
								{
									pp2_AQ_10C_90 = Model.objK[ i1 ].kc;
									link0++;
								}
							}
						}
					}
				}

				// Accepts 8 or 12 counted links, and with 12 the third joint overwrites the second
				// set. Any other count leaves the element unchanged, and the caller then deselects
				// it.
				if( ( link0 == 8 ) || ( link0 == 12 ) )
				{
					// Each new constant is the mean over the two joints; CTR120_1 values of 0.04
					// and 0.05 give 0.045.
					AQ1 = 0.5 * ( pp2_AQ_10C + pp2_AQ_10C_10 );
					tmp_AQ = 0.5 * ( pp2_AQ_90C + pp2_AQ_90C_90 );
					tmp_AQ0 = 0.5 * ( pp2_AQ_T + pp2_AQ_90C_10 );
					pp2_AQ_T = 0.5 * ( pp2_AQ_NoP + pp2_AQ_10C_90 );

					N0 = Model.lastLink + 1;
					// Builds divideFac elements between the old end points with the old diameter
					// and interaction constants.
					CreateDrahtLine_NNNN( ptA, ptB, divideFac, dd0, ro, Emodul, G, kLin, kQua );
					N3 = Model.lastLink;

					if( N3 > N0 )
					{
						for( i1 = N0; i1 <= N3; i1++ )
						{
							switch( Model.objK[ i1 ].fct )
							{
								case linkFunction.CTR120_1:
									// Multiplied by divideFac because each new element is
									// divideFac times shorter and AQ = E·A/l grows in proportion;
									// divideFac 4 turns 0.045 into 0.18.
									Model.objK[ i1 ].kc = divideFac * AQ1;
									break;
								case linkFunction.CTR120_2:
									Model.objK[ i1 ].kc = divideFac * tmp_AQ;
									break;
								case linkFunction.CTR120_3:
									Model.objK[ i1 ].kc = divideFac * tmp_AQ0;
									break;
								case linkFunction.CTR120_4:
									Model.objK[ i1 ].kc = divideFac * pp2_AQ_T;
									break;
								default:
									break;
							}
						}
					}

					// A zero in any of N4 to N7 means a neighbour pair was not found. The message
					// is shown, but the links below are still attempted.
					if( ( N4 * N5 * N6 * N7 ) == 0 )
					{
						System.Windows.Forms.MessageBox.Show(
							"error in function EnhanceResolution_WireElement (1)", "sonar",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error );
					}
					// Creates a CTR120 set between oNr and each recorded neighbour, and gives the
					// four newest links the same scaled constants.
					returnValue = Model.objK[ 0 ].CreateLinkNormal_Ctr120_CYL_CYL_Cable( N4, N5 );
					if( returnValue )
					{
						Model.objK[ Model.lastLink - 3 ].kc = divideFac * AQ1;
						Model.objK[ Model.lastLink - 2 ].kc = divideFac * tmp_AQ;
						Model.objK[ Model.lastLink - 1 ].kc = divideFac * tmp_AQ0;
						Model.objK[ Model.lastLink    ].kc = divideFac * pp2_AQ_T;
					}
					returnValue = Model.objK[ 0 ].CreateLinkNormal_Ctr120_CYL_CYL_Cable( N6, N7 );
					if( returnValue )
					{
						Model.objK[ Model.lastLink - 3 ].kc = divideFac * AQ1;
						Model.objK[ Model.lastLink - 2 ].kc = divideFac * tmp_AQ;
						Model.objK[ Model.lastLink - 1 ].kc = divideFac * tmp_AQ0;
						Model.objK[ Model.lastLink    ].kc = divideFac * pp2_AQ_T;
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(
					"Improving the resolution of wires is implemented only for primitives of type cylinder",
					"sonar",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information );
				// Non-cylinders return false. EnhanceResolution_Wire does not read the result and
				// deselects such elements through its count check.
				return false;
			}
			return true;
		}

		/**********************************************************************/
		public static bool EnhanceResolution( double x1, double y1, double z1,
			double x2, double y2, double z2, double eL,
			double E, double G, Mode enhanceMode, Mode attachMode ) // see Attach()
		{
			int i, j, k;
			int cutElem;
			int tmp_int;
			int n1, n2;
			int o1, o2;
			int linkCount;
			int firstLink, lastLinkNew, firstMicrobe, lastMicrobeNew;
			double diam, ro, kLin, kQua;
			double AQ, ta, dx, dd, factor;
			double stepX, stepY, stepZ, K2, K3, dc, D2, strength;
			double cx, cy, cz;
			bool strengthUnlimited;
			ext3D pta, ptb;
			ext3D pp1 = new ext3D();
			ext3D pp2 = new ext3D();
			ext3D linkPt1 = new ext3D(); // auxiliary point
			ext3D linkPt2 = new ext3D(); // auxiliary point
			ext3D[] linkPt = new ext3D[ 16 ];
			int[] linkObj = new int[ 16 ];

			// Sorts each coordinate pair so pt_w1 holds the minimum corner of the box and pt_w2
			// the maximum corner.
			if( x2 < x1 )
			{
				cx = x1; x1 = x2; x2 = cx;
			}
			if( y2 < y1 )
			{
				cy = y1; y1 = y2; y2 = cy;
			}
			if( z2 < z1 )
			{
				cz = z1; z1 = z2; z2 = cz;
			}
			ext3D pt_w1 = new ext3D();
			pt_w1.x = x1;
			pt_w1.y = y1;
			pt_w1.z = z1;
			pt_w1.inUse = true;
			ext3D pt_w2 = new ext3D();
			pt_w2.x = x2;
			pt_w2.y = y2;
			pt_w2.z = z2;
			pt_w2.inUse = true;

			linkCount = 0;
			// Counts at entry. Only microbes and links that exist at this point are scanned, so
			// the pieces made below are not split again in the same call.
			n1 = Model.lastMicrobe;
			n2 = Model.lastLink;

			dc = 0.1;
			AQ = 0.0;
			// Limits the information box of the NNN and NNNN branches to once per call.
			bool firstrun = false;
			strength = 0.0;
			strengthUnlimited = true;

			// do not use more than the microbes existing at start
			for( i = 1; i <= n1; i++ )
			{
				if( Model.objM[ i ].inUse && Model.objM[ i ].primType == primitiveType.CYLINDER )
				{
					switch( enhanceMode )
					{
						case Mode.ENHANCE_MODE_NNN:
							switch( attachMode )
							{
								case Mode.ATTACH_MODE_NNN:
									pta = Model.objM[ i ].primData.basisPt;
									ptb = Model.objM[ i ].primData.topPt;
									pta = Model.objM[ i ].RT.TransformCoord( pta ); // overwrites the value in pta
									ptb = Model.objM[ i ].RT.TransformCoord( ptb );

									pta.x = pta.x + Model.objM[ i ].bPt.x;
									pta.y = pta.y + Model.objM[ i ].bPt.y;
									pta.z = pta.z + Model.objM[ i ].bPt.z;

									ptb.x = ptb.x + Model.objM[ i ].bPt.x;
									ptb.y = ptb.y + Model.objM[ i ].bPt.y;
									ptb.z = ptb.z + Model.objM[ i ].bPt.z;

									linkPt1.x = linkPt1.y = linkPt1.z = 0.0;
									linkPt2.x = linkPt2.y = linkPt2.z = 0.0;

									linkPt1.inUse = true;
									linkPt2.inUse = true;

									// Skips the element if either end gets a positive result from
									// Point_Relative_Volume against the box.
									tmp_int =
										Model.op3D.Point_Relative_Volume( pta, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}
									tmp_int =
										Model.op3D.Point_Relative_Volume( ptb, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}

									dd = Model.calc3D.VectorLength( pta, ptb );
									// cutElem = floor(length / eL). An element 10 long with eL 3
									// becomes 3 pieces of about 3.33, and anything shorter than
									// 2·eL is left as it is by the check below.
									cutElem = ( int )Math.Floor( dd / eL );
									dx = dd / cutElem;
									linkCount = 0;

									if( cutElem <= 1 )
									{
										break;
									}

									// collect the links of the original wire element
									for( j = 1; j <= n2; j++ )
									{
										// Records the other object and the first Coord point of
										// every link touching the element; dc, strength and
										// strengthUnlimited end up as those of the last such link.
										// linkCount starts at 1, so the arrays hold up to 15
										// links.
										if( Model.objK[ j ].inUse )
										{
											o1 = Model.objK[ j ].obj1;
											o2 = Model.objK[ j ].obj2;
											if( ( o1 == i ) || ( o2 == i ) )
											{
												linkCount++;
												linkObj[ linkCount ] = ( o1 == i ) ? o2 : o1;
												Model.objK[ j ].Coord( ref linkPt1, ref linkPt2 );
												linkPt[ linkCount ] = linkPt1;
												dc = Model.objK[ j ].dc;
												strength = Model.objK[ j ].strength;
												strengthUnlimited = Model.objK[ j ].strengthUnlimited;
											}
										}
									}

									diam = 2.0 * Model.objM[ i ].primData.radius;
									ro = Model.objM[ i ].ro;
									kLin = Model.objM[ i ].c_iActLinear;
									kQua = Model.objM[ i ].c_iActQuad;
									firstLink = Model.lastLink + 1;

									if( firstrun == false )
									{
										System.Windows.Forms.MessageBox.Show(
											"Information: As it is, the function 'EnhanceResolution()' must be used for the project 'Caltero, Cynotro' only." );
										firstrun = true;
									}

									for( k = 0; k < cutElem; k++ )
									{
										// Pieces are laid from pta to ptb in equal steps, using
										// the same interpolation as CreateDrahtLine.
										stepX = ( ptb.x - pta.x ) / cutElem;
										stepY = ( ptb.y - pta.y ) / cutElem;
										stepZ = ( ptb.z - pta.z ) / cutElem;
										pp1.x = pta.x + k * stepX;
										pp1.y = pta.y + k * stepY;
										pp1.z = pta.z + k * stepZ;
										pp1.inUse = true;
										pp2.x = pta.x + ( k + 1 ) * stepX;
										pp2.y = pta.y + ( k + 1 ) * stepY;
										pp2.z = pta.z + ( k + 1 ) * stepZ;
										pp2.inUse = true;

										ta = diam * diam * Math.PI / 4.0;
										AQ = E * ta / dx;
										K2 = 0.0;
										K3 = 0.0;
										dc = 0.1;
										D2 = 0.0;

										CreateDrahtElement( pp1, pp2, diam, ro, E, kLin, kQua,
											AQ, K2, K3, dc, D2, false, false );

										if( k > 0 )
										{
											// Joins each piece to the one before it with a
											// three-link EXCL120 set.
											Model.objK[ 0 ].CreateLinkNormal_EXCL120( Model.lastMicrobe - 1, Model.lastMicrobe );
										}
									}

									lastLinkNew = Model.lastLink;
									// The pieces are the last cutElem microbes, because
									// CreateDrahtElement appends each one.
									firstMicrobe = Model.lastMicrobe - cutElem + 1;
									lastMicrobeNew = Model.lastMicrobe;

									for( k = firstMicrobe; k <= lastMicrobeNew; k++ )
									{
										Model.objM[ k ].objGroupNr = Model.objM[ i ].objGroupNr;
										Model.objM[ k ].objGroupNr_S1 = Model.objM[ i ].objGroupNr_S1;
									}

									for( k = firstLink; k <= lastLinkNew; k++ )
									{
										factor = 0.649;
										// Every link among the pieces gets 0.649·AQ/3 and the
										// strength settings of the old links; with AQ 0.3 the
										// constant is about 0.0649.
										Model.objK[ k ].kc = factor * AQ / 3.0;
										Model.objK[ k ].strength = strength;
										Model.objK[ k ].strengthUnlimited = strengthUnlimited;
									}

									// reconnect the neighbours to the nearest end
									for( k = 1; k <= linkCount; k++ )
									{
										if( Model.calc3D.Distance_Point_Point( linkPt[ k ], pta ) <
											Model.calc3D.Distance_Point_Point( linkPt[ k ], ptb ) )
										{
											// Each neighbour is joined to the end piece nearer to
											// its recorded link point.
											Model.objK[ 0 ].CreateLinkNormal_MMP( firstMicrobe, linkObj[ k ], linkPt[ k ] );
										}
										else
										{
											Model.objK[ 0 ].CreateLinkNormal_MMP( lastMicrobeNew, linkObj[ k ], linkPt[ k ] );
										}
										// The scale for a reconnecting link is 0.649 divided by
										// half the recorded link count; 6 recorded links give
										// 0.649/3 ≈ 0.216.
										factor = 1.0 / ( linkCount / 2.0 );
										factor = factor * 0.649;
										Model.objK[ Model.lastLink ].setEmodul( E, factor );
										Model.objK[ Model.lastLink ].dc = dc;
										Model.objK[ Model.lastLink ].strength = strength;
										Model.objK[ Model.lastLink ].strengthUnlimited = strengthUnlimited;
									}

									// The original element is cleared once its neighbours are
									// joined to the pieces.
									Model.objM[ i ].clear();
									break;

								default:
									System.Windows.Forms.MessageBox.Show(
										"error: unimplemented attach mode in function EnhanceResolution()" );
									break;
							}
							break;

						case Mode.ENHANCE_MODE_NNNN:
							switch( attachMode )
							{
								case Mode.ATTACH_MODE_NNNN:
									pta = Model.objM[ i ].primData.basisPt;
									ptb = Model.objM[ i ].primData.topPt;
									pta = Model.objM[ i ].RT.TransformCoord( pta ); // overwrites the value in pta
									ptb = Model.objM[ i ].RT.TransformCoord( ptb );

									pta.x = pta.x + Model.objM[ i ].bPt.x;
									pta.y = pta.y + Model.objM[ i ].bPt.y;
									pta.z = pta.z + Model.objM[ i ].bPt.z;

									ptb.x = ptb.x + Model.objM[ i ].bPt.x;
									ptb.y = ptb.y + Model.objM[ i ].bPt.y;
									ptb.z = ptb.z + Model.objM[ i ].bPt.z;

									linkPt1.x = linkPt1.y = linkPt1.z = 0.0;
									linkPt2.x = linkPt2.y = linkPt2.z = 0.0;

									linkPt1.inUse = true;
									linkPt2.inUse = true;

									tmp_int =
										Model.op3D.Point_Relative_Volume( pta, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}
									tmp_int =
										Model.op3D.Point_Relative_Volume( ptb, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}

									dd = Model.calc3D.VectorLength( pta, ptb );
									cutElem = ( int )Math.Floor( dd / eL );
									dx = dd / cutElem;
									linkCount = 0;

									if( cutElem <= 1 )
									{
										break;
									}

									// collect the links of the original wire element
									for( j = 1; j <= n2; j++ )
									{
										if( Model.objK[ j ].inUse )
										{
											o1 = Model.objK[ j ].obj1;
											o2 = Model.objK[ j ].obj2;
											if( ( o1 == i ) || ( o2 == i ) )
											{
												linkCount++;
												linkObj[ linkCount ] = ( o1 == i ) ? o2 : o1;
												Model.objK[ j ].Coord( ref linkPt1, ref linkPt2 );
												linkPt[ linkCount ] = linkPt1;
												// This branch copies only dc from the old links;
												// strength settings are not carried over.
												dc = Model.objK[ j ].dc;
											}
										}
									}

									diam = 2.0 * Model.objM[ i ].primData.radius;
									ro = Model.objM[ i ].ro;
									kLin = Model.objM[ i ].c_iActLinear;
									kQua = Model.objM[ i ].c_iActQuad;
									firstLink = Model.lastLink + 1;

									if( firstrun == false )
									{
										System.Windows.Forms.MessageBox.Show(
											"Information: As it is, the function 'EnhanceResolution()' must be used for the project 'Caltero, Cynotro' only." );
										firstrun = true;
									}

									for( k = 0; k < cutElem; k++ )
									{
										stepX = ( ptb.x - pta.x ) / cutElem;
										stepY = ( ptb.y - pta.y ) / cutElem;
										stepZ = ( ptb.z - pta.z ) / cutElem;
										pp1.x = pta.x + k * stepX;
										pp1.y = pta.y + k * stepY;
										pp1.z = pta.z + k * stepZ;
										pp1.inUse = true;
										pp2.x = pta.x + ( k + 1 ) * stepX;
										pp2.y = pta.y + ( k + 1 ) * stepY;
										pp2.z = pta.z + ( k + 1 ) * stepZ;
										pp2.inUse = true;

										ta = diam * diam * Math.PI / 4.0;
										AQ = E * ta / dx;
										K2 = 0.0;
										K3 = 0.0;
										dc = 0.1;
										D2 = 0.0;

										CreateDrahtElement( pp1, pp2, diam, ro, E, kLin, kQua,
											AQ, K2, K3, dc, D2, false, false );

										if( k > 0 )
										{
											Model.objK[ 0 ].CreateLinkNormal_Ctr120( Model.lastMicrobe - 1, Model.lastMicrobe );
										}
									}

									lastLinkNew = Model.lastLink;
									firstMicrobe = Model.lastMicrobe - cutElem + 1;
									lastMicrobeNew = Model.lastMicrobe;

									for( k = firstMicrobe; k <= lastMicrobeNew; k++ )
									{
										Model.objM[ k ].objGroupNr = Model.objM[ i ].objGroupNr;
										Model.objM[ k ].objGroupNr_S1 = Model.objM[ i ].objGroupNr_S1;
									}

									for( k = firstLink; k <= lastLinkNew; k++ )
									{
										factor = 0.649;
										// Each link among the pieces gets 0.649·0.25·AQ, a quarter
										// share per CTR120 set.
										Model.objK[ k ].kc = factor * 0.25 * AQ;
									}

									// reconnect the neighbours to the nearest end
									for( k = 1; k <= linkCount; k++ )
									{
										if( Model.calc3D.Distance_Point_Point( linkPt[ k ], pta ) <
											Model.calc3D.Distance_Point_Point( linkPt[ k ], ptb ) )
										{
											Model.objK[ 0 ].CreateLinkNormal_MMP( firstMicrobe, linkObj[ k ], linkPt[ k ] );
										}
										else
										{
											Model.objK[ 0 ].CreateLinkNormal_MMP( lastMicrobeNew, linkObj[ k ], linkPt[ k ] );
										}
										// Here the scale does not depend on the recorded link
										// count.
										factor = 0.649;
										Model.objK[ Model.lastLink ].setEmodul( E, factor );
										Model.objK[ Model.lastLink ].dc = dc;
									}

									Model.objM[ i ].clear();
									break;

								default:
									System.Windows.Forms.MessageBox.Show(
										"error: unimplemented attach mode in function EnhanceResolution()" );
									break;
							}
							break;

						case Mode.ENHANCE_MODE_NBT:
							switch( attachMode )
							{
								case Mode.ATTACH_MODE_NNNN:
									pta = Model.objM[ i ].primData.basisPt;
									ptb = Model.objM[ i ].primData.topPt;
									pta = Model.objM[ i ].RT.TransformCoord( pta ); // overwrites the value in pta
									ptb = Model.objM[ i ].RT.TransformCoord( ptb );

									pta.x = pta.x + Model.objM[ i ].bPt.x;
									pta.y = pta.y + Model.objM[ i ].bPt.y;
									pta.z = pta.z + Model.objM[ i ].bPt.z;

									ptb.x = ptb.x + Model.objM[ i ].bPt.x;
									ptb.y = ptb.y + Model.objM[ i ].bPt.y;
									ptb.z = ptb.z + Model.objM[ i ].bPt.z;

									linkPt1.x = linkPt1.y = linkPt1.z = 0.0;
									linkPt2.x = linkPt2.y = linkPt2.z = 0.0;

									linkPt1.inUse = true;
									linkPt2.inUse = true;

									tmp_int =
										Model.op3D.Point_Relative_Volume( pta, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}
									tmp_int =
										Model.op3D.Point_Relative_Volume( ptb, pt_w1, pt_w2 );
									if( tmp_int > 0 )
									{
										break;
									}

									dd = Model.calc3D.VectorLength( pta, ptb );
									cutElem = ( int )Math.Floor( dd / eL );
									linkCount = 0;

									if( cutElem <= 1 )
									{
										break;
									}

									// collect the links of the original wire element
									for( j = 1; j <= n2; j++ )
									{
										if( Model.objK[ j ].inUse )
										{
											o1 = Model.objK[ j ].obj1;
											o2 = Model.objK[ j ].obj2;
											if( ( o1 == i ) || ( o2 == i ) )
											{
												linkCount++;
												linkObj[ linkCount ] = ( o1 == i ) ? o2 : o1;
												Model.objK[ j ].Coord( ref linkPt1, ref linkPt2 );
												linkPt[ linkCount ] = linkPt1;
												dc = Model.objK[ j ].dc;
											}
										}
									}

									diam = 2.0 * Model.objM[ i ].primData.radius;
									ro = Model.objM[ i ].ro;
									kLin = Model.objM[ i ].c_iActLinear;
									kQua = Model.objM[ i ].c_iActQuad;
									firstLink = Model.lastLink + 1;

									// CreateDrahtLine builds the pieces with E and G and also
									// creates the three-link joints between them.
									CreateDrahtLine( pta, ptb, cutElem, diam, ro, E, G, kLin, kQua );
									lastLinkNew = Model.lastLink;

									// Unlike in the other two branches, this box appears for every
									// element split here.
									System.Windows.Forms.MessageBox.Show(
										"Information: As it is, the function 'EnhanceResolution()' must be used for the project 'Caltero, Cynotro' only." );

									for( k = firstLink; k <= lastLinkNew; k++ )
									{
										// Scales the new links by type: NORMAL by 0.649, BEND by
										// 0.2106 and TORSION by 0.2108.
										switch( Model.objK[ k ].lType )
										{
											case linkType.NORMAL:
												Model.objK[ k ].kc *= 0.649;
												break;
											case linkType.BEND:
												Model.objK[ k ].kc *= 0.2106;
												break;
											case linkType.TORSION:
												Model.objK[ k ].kc *= 0.2108;
												break;
											default:
												break;
										}
									}

									firstMicrobe = Model.lastMicrobe - cutElem + 1;
									lastMicrobeNew = Model.lastMicrobe;

									for( k = firstMicrobe; k <= lastMicrobeNew; k++ )
									{
										Model.objM[ k ].objGroupNr = Model.objM[ i ].objGroupNr;
										Model.objM[ k ].objGroupNr_S1 = Model.objM[ i ].objGroupNr_S1;
									}

									// reconnect the neighbours to the nearest end
									for( k = 1; k <= linkCount; k++ )
									{
										if( Model.calc3D.Distance_Point_Point( linkPt[ k ], pta ) <
											Model.calc3D.Distance_Point_Point( linkPt[ k ], ptb ) )
										{
											Model.objK[ 0 ].CreateLinkNormal_MMP( firstMicrobe, linkObj[ k ], linkPt[ k ] );
										}
										else
										{
											Model.objK[ 0 ].CreateLinkNormal_MMP( lastMicrobeNew, linkObj[ k ], linkPt[ k ] );
										}
										factor = 1.0 / ( linkCount / 2.0 );
										factor = factor * 0.649;
										Model.objK[ Model.lastLink ].setEmodul( E, factor );
										Model.objK[ Model.lastLink ].dc = dc;
									}

									Model.objM[ i ].clear();
									break;

								default:
									System.Windows.Forms.MessageBox.Show(
										"error: unimplemented attach mode in function EnhanceResolution()" );
									break;
							}
							break;

						default:
							// Shown once for every in-use cylinder scanned, as are the attach-mode
							// messages above.
							System.Windows.Forms.MessageBox.Show(
								"error: unimplemented enhance mode in function EnhanceResolution()" );
							break;
					}
				}
			}

			// Returns true on every path, whether or not any element was split.
			return true;
		}

		/// <summary>
		/// Tube counterpart of CreateDrahtLine_NNNN: the cross-section is the ring between diam and
		/// di, and each of the four CTR120 links of a joint gets a quarter of AQ. This method
		/// assigns no link functions.
		/// </summary>
		public static void CreateTubeLine_NNNN( ext3D p1, ext3D p2, int nElem, double diam, double di,
			double ro,
			double Emodul, double G,
			double C1, double C2 )
		{
			int i;
			int lastMicrobe0 = Model.lastMicrobe;

			Model.lastMicrobeGroupNr++;

			double dx = Model.calc3D.Distance_Point_Point( p1, p2 );
			double dx_effective = Math.Abs( dx / nElem );

			for( i = 1; i <= nElem; i++ )
			{
				ext3D pt1 = new ext3D();
				pt1.x = p1.x + ( i - 1 ) * ( p2.x - p1.x ) / nElem;
				pt1.y = p1.y + ( i - 1 ) * ( p2.y - p1.y ) / nElem;
				pt1.z = p1.z + ( i - 1 ) * ( p2.z - p1.z ) / nElem;
				pt1.inUse = true;
				ext3D pt2 = new ext3D();
				pt2.x = p1.x + ( i ) * ( p2.x - p1.x ) / nElem;
				pt2.y = p1.y + ( i ) * ( p2.y - p1.y ) / nElem;
				pt2.z = p1.z + ( i ) * ( p2.z - p1.z ) / nElem;
				pt2.inUse = true;

				// Ring area (D² − d²)π/4; D 0.2 and d 0.1 give about 0.02356.
				double ta = ( diam * diam - di * di ) * Math.PI / 4.0;
				double AQ = Emodul * ta / dx_effective;
				double kc = 0.0;
				double dc = 0.1;

				CreateTubeElement( pt1, pt2, diam, di, ro, Emodul, C1, C2,
					AQ, 0.0, 0.0, dc, kc, false, false );

				if( i > 1 )
				{
					Model.objK[ 0 ].CreateLinkNormal_Ctr120( Model.lastMicrobe, Model.lastMicrobe - 1 );
				}

				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;

				if( i > 1 )
				{
					// Four equal quarters, so a joint totals AQ, as in the wire builders.
					Model.objK[ Model.lastLink - 3 ].kc = 0.25 * AQ;
					Model.objK[ Model.lastLink - 2 ].kc = 0.25 * AQ;
					Model.objK[ Model.lastLink - 1 ].kc = 0.25 * AQ;
					Model.objK[ Model.lastLink    ].kc = 0.25 * AQ;
				}
			}

			Model.UpdateAllViews();
		}


		/// <summary>
		/// create a object tube (= one line element)
		/// </summary>
		public static void CreateTubeElement( ext3D pta, ext3D ptb,
			double diam, double di,
			double ro, double Emodul,
			double C1, double C2,
			double K1, double K2,
			double K3, double D1,
			double D2, bool connect,
			bool closed )
		{
			// Follows the steps of CreateDrahtElement for a tube primitive. When connect is set it
			// builds the NORMAL, BEND and TORSION links, with no CTR120 option.
			int im;
			bool returnValue;
			double halbdicke, länge;

			Model.FlushAllCopies();

			// ************************************
			// Microbe
			// create a new picture in the project

			Model.objM.Add( new Microbe( ++Model.microbeID ) );
			im = Model.lastMicrobe = Model.objM.Count - 1;

			// all pictures
			returnValue = Model.objM[ im ].setupNewCylinderTube();
			Model.objM[ im ].setupTubeGeometry( pta, ptb, diam, di, connect );
			Model.objM[ im ].ro = ro;
			Model.objM[ im ].M = ro * Model.objM[ im ].V;

			Model.objM[ im ].c_iActLinear = C1;
			Model.objM[ im ].c_iActQuad = C2;

			Model.objM[ im ].Emodul = Emodul;

			Model.objM[ im ].colorIndex = 3;
			Model.objM[ im ].SetMicrobeColor_byColorIndex( Model.objM[ im ].colorIndex );

			Model.objM[ im ].sPt.x = 0.0;
			Model.objM[ im ].sPt.y = 0.0;
			Model.objM[ im ].sPt.z = 0.0;

			/***** ref. http://de.wikipedia.org/wiki/Tr%C3%A4gheitsmoment, 2010-9-24 ********/
			halbdicke = 0.5 * diam;
			länge = Model.calc3D.Distance_Point_Point( pta, ptb );
			// The moments use the cylinder formulas with halbdicke² − di² in place of r².
			Model.objM[ im ].tta.x = Model.objM[ im ].M *
				( ( 3 * ( halbdicke * halbdicke - di * di ) + länge * länge ) ) / 12;
			Model.objM[ im ].tta.y = Model.objM[ im ].M *
				( ( 3 * ( halbdicke * halbdicke - di * di ) + länge * länge ) ) / 12;
			Model.objM[ im ].tta.z = Model.objM[ im ].M *
				( halbdicke * halbdicke - di * di ) * 0.5;
			Model.objM[ im ].tta_abs = 0.0;
			Model.objM[ im ].tta_AutoCalc = true;

			Model.objM[ im ].name = "tube element";
			Model.objM[ im ].inUse = true;
			// The refinement methods test for CYLINDER, so they act on a tube only if its
			// primData.primType reads CYLINDER.
			Model.objM[ im ].primType = primitiveType.TUBE;
			// ************************************

			// ************************************
			// Link(s)
			if( connect )
			{
				// NORMAL
				returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
					linkType.NORMAL,
					objectClass.OBJECT, objectClass.OBJECT,
					im, im - 1,
					pta.x, pta.y, pta.z );

				if( returnValue )
				{
					Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
					Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
					Model.objK[ Model.lastLink ].kc = K1;
					Model.objK[ Model.lastLink ].dc = D1;
				}


				// BEND
				if( returnValue )
				{
					returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
						linkType.BEND,
						objectClass.OBJECT, objectClass.OBJECT,
						im, im - 1,
						pta.x, pta.y, pta.z );

					if( returnValue )
					{
						Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
						Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
						Model.objK[ Model.lastLink ].kc = K2;
					}
				}


				// TORSION
				if( returnValue )
				{
					returnValue = Model.objK[ 0 ].CreateNew_FromParameters(
						linkType.TORSION,
						objectClass.OBJECT, objectClass.OBJECT,
						im, im - 1,
						pta.x, pta.y, pta.z );

					if( returnValue )
					{
						Model.objK[ Model.lastLink ].utilization = linkUtilization.CABLE;
						Model.objK[ Model.lastLink ].fct = linkFunction.DEFAULT_FUNCTION;
						Model.objK[ Model.lastLink ].kc = K3;
					}
				}
			}

			if( ObjectTool.Active )
			{
				ObjectTool.treeView1_AddMicrobe( Model.objM[ Model.lastMicrobe ].name );
			}
		}
	}
}
