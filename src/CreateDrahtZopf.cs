/*
 * Dialog that collects a wire braid's axis end points, lay length, braid diameter, wire count,
 * wire diameter, elements per lay length and material data, in a unit system the user picks.
 * Values are held in calculation-system units. setupAllText multiplies them by
 * SysFactor(calcSystem, dlgUnitSystem) for display, and the Leave handlers and btnOK_Click
 * multiply typed text by the reverse factor. In create mode OK passes the parsed values to
 * Zopf.CreateZopf_Wire. In transfer mode the point and material controls are locked, and OK only
 * writes lay length, counts and wire diameter back to the public CDL_ fields. Callers fill the
 * CDL_ fields before showing the form, because Load copies them into the working fields.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
	public class CreateDrahtZopf : Form
	{
		/// <summary>
		/// Combo box index (0, 1 or 2) that picks the unit labels and the direction of every
		/// SysFactor conversion in this form.
		/// </summary>
		private int dlgUnitSystem = 0;

		private int n1 = 0;

		private int e1 = 0;

		/// <summary>
		/// Working end points in calculation-system units. btnOK_Click zeroes them and re-parses
		/// the text boxes rather than relying on the Leave handlers.
		/// </summary>
		private ext3D pt1;

		private ext3D pt2;

		private double SL = 0.0;

		private double ro = 0.0;

		private double Emodul = 0.0;

		private double G = 0.0;

		private double wd1 = 0.0;

		private double zDiam = 0.0;

		/// <summary>
		/// Starts at 0, so the material indicator stays unchecked until the material dialog returns
		/// a positive C1.
		/// </summary>
		private double iActC1 = 0.0;

		private double iActC2 = 0.0;

		private int SR = 0;

		private int iActModeIdx = 0;

		private int iActMethodIdx = 0;

		private int matIndex = 0;

		private int colorIdx = 0;

		/// <summary>
		/// Set by the constructor. TRANSFER_MODE locks the point and material controls on Load and
		/// makes OK write back to the CDL_ fields instead of creating a braid.
		/// </summary>
		private Mode theMode = Mode.CREATE_MODE;

		private string[] unitsystem = new string[3];

		/// <summary>
		/// The CDL_ fields carry data both ways: they are read on Load as starting values, and in
		/// transfer mode OK overwrites them with parsed values in calculation-system units.
		/// </summary>
		public double CDL_SL = 0.0;

		public double CDL_d1 = 0.0;

		public int CDL_n1 = 0;

		public int CDL_e1 = 0;

		/// <summary>
		/// pt1 and pt2 get copies of these values on Load (ext3D is a struct), so coordinate edits
		/// do not write back into CDL_p1 and CDL_p2.
		/// </summary>
		public ext3D CDL_p1;

		public ext3D CDL_p2;

		private System.ComponentModel.IContainer components = null;

		private CheckBox checkBox_MatDat;

		private Button btn_Material;

		private TextBox fld_e1;

		private TextBox txt_unit_d;

		private Label label24;

		private TextBox fld_d1;

		private Label label23;

		private Label label20;

		private TextBox txt_SL;

		private TextBox fld_SL;

		private Label label17;

		private Label label16;

		private Label label6;

		private TextBox fld_n1;

		private TextBox fld_z2;

		private TextBox fld_y2;

		private TextBox fld_x2;

		private Label label5;

		private Button btnCancel;

		private Button btnOK;

		private TextBox txt_unit_z;

		private TextBox txt_unit_y;

		private TextBox fld_z1;

		private TextBox fld_y1;

		private TextBox fld_x1;

		private Label label3;

		private Label label4;

		private Label label37;

		private TextBox txt_unit_x;

		private Label label2;

		private Label label1;

		private ComboBox cbo_UnitSystem;

		private TextBox txt_diam;

		private TextBox fld_diam;

		private Label label7;

		public CreateDrahtZopf(Mode mode)
		{
			InitializeComponent();
			theMode = mode;
		}

		private void DrahtZopf_Load(object sender, EventArgs e)
		{
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			// Setting SelectedIndex away from its initial -1 fires
			// cbo_UnitSystem_SelectedIndexChanged, which fills the text boxes from still-default
			// fields. The three calls after it then load the CDL_ values and redraw them, so
			// setupAllVariables must come before setupAllText.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			setupAllVariables();
			setupAllUnits();
			setupAllText();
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

		private void setupAllVariables()
		{
			// Default density, elastic modulus and shear modulus, which the material dialog
			// receives by ref as its starting values.
			ro = 7.8;
			Emodul = 2.12;
			G = 0.8;
			zDiam = 0.0;
			SL = CDL_SL;
			n1 = CDL_n1;
			e1 = CDL_e1;
			wd1 = CDL_d1;
			pt1 = CDL_p1;
			pt2 = CDL_p2;
			// Cleared so the indicator only reflects material data returned through
			// btn_MaterialData_Click.
			checkBox_MatDat.Checked = false;
		}

		private void setupAllUnits()
		{
			// Indices 1 and 2 both show centimetres. Any other index leaves the designer's "[m]"
			// labels in place.
			switch (dlgUnitSystem)
			{
			case 0:
                    txt_unit_x.Text = "[m]";
                    txt_unit_y.Text = "[m]";
                    txt_unit_z.Text = "[m]";
                    txt_unit_d.Text = "[m]";
                    txt_SL.Text = "[m]";
                    txt_diam.Text = "[m]";
				break;
			case 1:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_d.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_diam.Text = "[cm]";
				break;
			case 2:
                    txt_unit_x.Text = "[cm]";
                    txt_unit_y.Text = "[cm]";
                    txt_unit_z.Text = "[cm]";
                    txt_unit_d.Text = "[cm]";
                    txt_SL.Text = "[cm]";
                    txt_diam.Text = "[cm]";
				break;
			}
		}

		private void setupAllText()
		{
			// The float cast trims double noise in the display; for example 0.30000000000000004 is
			// shown as "0.3".
			double factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_x1.Text = ((float)(pt1.x * factor)).ToString();
            fld_y1.Text = ((float)(pt1.y * factor)).ToString();
            fld_z1.Text = ((float)(pt1.z * factor)).ToString();
            fld_x2.Text = ((float)(pt2.x * factor)).ToString();
            fld_y2.Text = ((float)(pt2.y * factor)).ToString();
            fld_z2.Text = ((float)(pt2.z * factor)).ToString();
            // Counts are shown as they are, with no unit conversion.
            fld_n1.Text = n1.ToString();
            fld_d1.Text = ((float)(wd1 * factor)).ToString();
            fld_e1.Text = e1.ToString();
            fld_diam.Text = ((float)(zDiam * factor)).ToString();
            fld_SL.Text = ((float)(SL * factor)).ToString();
		}

		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stored values stay in calculation units, so a unit change only recomputes the labels
			// and the displayed text.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllUnits();
			setupAllText();
		}

		private void fld_x1_Leave(object sender, EventArgs e)
		{
			double value;
			// The same pattern applies to every Leave handler: text that fails to parse in the
			// current culture leaves the stored value unchanged, and a parsed value is converted
			// from display units into calculation units.
			if (double.TryParse(fld_x1.Text, out value))
			{
				pt1.x = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_y1_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_y1.Text, out value))
			{
				pt1.y = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_z1_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_z1.Text, out value))
			{
				pt1.z = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_x2_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_x2.Text, out value))
			{
				pt2.x = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_y2_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_y2.Text, out value))
			{
				pt2.y = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_z2_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_z2.Text, out value))
			{
				pt2.z = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_n1_Leave(object sender, EventArgs e)
		{
			int value;
			// A count, so it is stored without unit conversion.
			if (int.TryParse(fld_n1.Text, out value))
			{
				n1 = value;
			}
		}

		private void fld_d1_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_d1.Text, out value))
			{
				wd1 = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_e1_Leave(object sender, EventArgs e)
		{
			int value;
			if (int.TryParse(fld_e1.Text, out value))
			{
				e1 = value;
			}
		}

		private void fld_SL_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_SL.Text, out value))
			{
				SL = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_diam_Leave(object sender, EventArgs e)
		{
			double value;
			if (double.TryParse(fld_diam.Text, out value))
			{
				zDiam = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void btn_MaterialData_Click(object sender, EventArgs e)
		{
			// The fields are passed by ref but are then read back from the dialog's properties
			// after ShowDialog returns. The result of ShowDialog is not checked, so they are
			// overwritten either way.
			EditFilamentProperties editFilamentProperties = new EditFilamentProperties(ref ro, ref Emodul, ref G, ref iActC1, ref iActC2, ref iActModeIdx, ref iActMethodIdx, ref matIndex, ref colorIdx);
			editFilamentProperties.ShowDialog();
			ro = editFilamentProperties.density;
			Emodul = editFilamentProperties.Emodul;
			G = editFilamentProperties.Gmodul;
			iActC1 = editFilamentProperties.iActConst_C1;
			iActC2 = editFilamentProperties.iActConst_C2;
			iActModeIdx = editFilamentProperties.iActMode;
			iActMethodIdx = editFilamentProperties.iActMethod;
			matIndex = editFilamentProperties.matIndex;
			colorIdx = editFilamentProperties.colorIdx;
			// The disabled checkbox acts as a status light: it is checked only when density, both
			// moduli and C1 are all positive. C2 is not tested, so C2 = 0 still counts as
			// complete.
			if (ro > 0.0 && Emodul > 0.0 && G > 0.0 && iActC1 > 0.0)
			{
				checkBox_MatDat.Checked = true;
			}
			else
			{
				checkBox_MatDat.Checked = false;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Rebuilds every value from the text boxes, so an edit in a field that never lost focus is
		/// still picked up. Points, SL and wd1 are zeroed first, so an unparsable field yields 0
		/// rather than a stale value. Locals take the place of n1, e1 and zDiam here.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			pt1.x = 0.0;
			pt1.y = 0.0;
			pt1.z = 0.0;
			// Both points are flagged in use before they are passed on.
			pt1.inUse = true;
			pt2.x = 0.0;
			pt2.y = 0.0;
			pt2.z = 0.0;
			pt2.inUse = true;
			SL = 0.0;
			wd1 = 0.0;
			double value = 0.0;
			double c1 = 0.0;
			double c2 = 0.0;
			double zopfDiam = 0.0;
			int intValue = 0;
			int wireCount = 0;
			int elementCount = 0;
			if (double.TryParse(fld_x1.Text, out value))
			{
				pt1.x = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_y1.Text, out value))
			{
				pt1.y = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_z1.Text, out value))
			{
				pt1.z = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_x2.Text, out value))
			{
				pt2.x = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_y2.Text, out value))
			{
				pt2.y = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_z2.Text, out value))
			{
				pt2.z = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_SL.Text, out value))
			{
				SL = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (int.TryParse(fld_n1.Text, out intValue))
			{
				wireCount = intValue;
			}
			if (int.TryParse(fld_e1.Text, out intValue))
			{
				elementCount = intValue;
			}
			if (double.TryParse(fld_d1.Text, out value))
			{
				wd1 = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			if (double.TryParse(fld_diam.Text, out value))
			{
				zopfDiam = value * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			c1 = iActC1;
			c2 = iActC2;
			// Only lay length, wire count, wire diameter and elements per lay length are returned.
			// Points, braid diameter and material data stay local to the dialog.
			if (theMode == Mode.TRANSFER_MODE)
			{
				CDL_SL = SL;
				CDL_n1 = wireCount;
				CDL_d1 = wd1;
				CDL_e1 = elementCount;
			}
			else if (theMode == Mode.CREATE_MODE)
			{
				// A zero lay length, which includes an empty or unparsable field, keeps the dialog
				// open with focus on that field; nothing is created or transformed.
				if (SL == 0.0) { fld_SL.Focus(); return; }
                Zopf.CreateZopf_Wire(pt1, pt2, SL, zopfDiam, wireCount, elementCount, wd1, ro, Emodul, G, c1, c2, colorIdx, iActMethodIdx, iActModeIdx, matIndex);
			}
            // Runs after the branch in both modes, transfer mode included, just before the dialog
            // closes.
            Model.objK[0].Transform_NBT_2_CTR120(Model.lastMicrobeGroupNr_S1, 2);
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout that wires the Leave handlers, the button clicks, the combo change and
		/// Load. checkBox_MatDat is disabled and drawn as a flat button, so only code changes its
		/// state and colour.
		/// </summary>
		private void InitializeComponent()
		{
			checkBox_MatDat = new System.Windows.Forms.CheckBox();
			btn_Material = new System.Windows.Forms.Button();
			fld_e1 = new System.Windows.Forms.TextBox();
			txt_unit_d = new System.Windows.Forms.TextBox();
			label24 = new System.Windows.Forms.Label();
			fld_d1 = new System.Windows.Forms.TextBox();
			label23 = new System.Windows.Forms.Label();
			label20 = new System.Windows.Forms.Label();
			txt_SL = new System.Windows.Forms.TextBox();
			fld_SL = new System.Windows.Forms.TextBox();
			label17 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			fld_n1 = new System.Windows.Forms.TextBox();
			fld_z2 = new System.Windows.Forms.TextBox();
			fld_y2 = new System.Windows.Forms.TextBox();
			fld_x2 = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			btnCancel = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			txt_unit_z = new System.Windows.Forms.TextBox();
			txt_unit_y = new System.Windows.Forms.TextBox();
			fld_z1 = new System.Windows.Forms.TextBox();
			fld_y1 = new System.Windows.Forms.TextBox();
			fld_x1 = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label37 = new System.Windows.Forms.Label();
			txt_unit_x = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			txt_diam = new System.Windows.Forms.TextBox();
			fld_diam = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			SuspendLayout();
			checkBox_MatDat.Appearance = System.Windows.Forms.Appearance.Button;
			checkBox_MatDat.BackColor = System.Drawing.Color.Salmon;
			checkBox_MatDat.Enabled = false;
			checkBox_MatDat.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			checkBox_MatDat.FlatAppearance.BorderSize = 0;
			checkBox_MatDat.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
			checkBox_MatDat.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			checkBox_MatDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			checkBox_MatDat.Location = new System.Drawing.Point(352, 247);
			checkBox_MatDat.Name = "checkBox_MatDat";
			checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
			checkBox_MatDat.TabIndex = 342;
			checkBox_MatDat.UseVisualStyleBackColor = false;
			btn_Material.Location = new System.Drawing.Point(109, 246);
			btn_Material.Name = "btn_Material";
			btn_Material.Size = new System.Drawing.Size(244, 25);
			btn_Material.TabIndex = 341;
			btn_Material.Text = "Wire Properties...";
			btn_Material.UseVisualStyleBackColor = true;
			btn_Material.Click += new System.EventHandler(btn_MaterialData_Click);
			fld_e1.Location = new System.Drawing.Point(190, 224);
			fld_e1.Name = "fld_e1";
			fld_e1.Size = new System.Drawing.Size(46, 20);
			fld_e1.TabIndex = 335;
			fld_e1.Leave += new System.EventHandler(fld_e1_Leave);
			txt_unit_d.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_d.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_d.Location = new System.Drawing.Point(153, 207);
			txt_unit_d.Name = "txt_unit_d";
			txt_unit_d.ReadOnly = true;
			txt_unit_d.Size = new System.Drawing.Size(35, 13);
			txt_unit_d.TabIndex = 333;
			txt_unit_d.TabStop = false;
			txt_unit_d.Text = "[m]";
			label24.AutoSize = true;
			label24.Location = new System.Drawing.Point(141, 207);
			label24.Name = "label24";
			label24.Size = new System.Drawing.Size(13, 13);
			label24.TabIndex = 332;
			label24.Text = "ø";
			fld_d1.Location = new System.Drawing.Point(140, 224);
			fld_d1.Name = "fld_d1";
			fld_d1.Size = new System.Drawing.Size(49, 20);
			fld_d1.TabIndex = 329;
			fld_d1.Leave += new System.EventHandler(fld_d1_Leave);
			label23.AutoSize = true;
			label23.Location = new System.Drawing.Point(117, 207);
			label23.Name = "label23";
			label23.Size = new System.Drawing.Size(13, 13);
			label23.TabIndex = 327;
			label23.Text = "n";
			label20.AutoSize = true;
			label20.Location = new System.Drawing.Point(12, 227);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(92, 13);
			label20.TabIndex = 323;
			label20.Text = "Wire ....................";
			txt_SL.BackColor = System.Drawing.SystemColors.Control;
			txt_SL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_SL.Location = new System.Drawing.Point(195, 139);
			txt_SL.Name = "txt_SL";
			txt_SL.ReadOnly = true;
			txt_SL.Size = new System.Drawing.Size(41, 13);
			txt_SL.TabIndex = 321;
			txt_SL.TabStop = false;
			txt_SL.Text = "[m]";
			fld_SL.Location = new System.Drawing.Point(109, 136);
			fld_SL.Name = "fld_SL";
			fld_SL.Size = new System.Drawing.Size(80, 20);
			fld_SL.TabIndex = 320;
			fld_SL.Leave += new System.EventHandler(fld_SL_Leave);
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(12, 139);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(82, 13);
			label17.TabIndex = 319;
			label17.Text = "Schlaglänge SL";
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(12, 63);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(100, 13);
			label16.TabIndex = 318;
			label16.Text = "Zopfgeflecht-Achse";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(188, 207);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(85, 13);
			label6.TabIndex = 315;
			label6.Text = "Elemente pro SL";
			fld_n1.Location = new System.Drawing.Point(109, 224);
			fld_n1.Name = "fld_n1";
			fld_n1.Size = new System.Drawing.Size(30, 20);
			fld_n1.TabIndex = 314;
			fld_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			fld_n1.Leave += new System.EventHandler(fld_n1_Leave);
			fld_z2.Location = new System.Drawing.Point(273, 101);
			fld_z2.Name = "fld_z2";
			fld_z2.Size = new System.Drawing.Size(80, 20);
			fld_z2.TabIndex = 313;
			fld_z2.Leave += new System.EventHandler(fld_z2_Leave);
			fld_y2.Location = new System.Drawing.Point(191, 101);
			fld_y2.Name = "fld_y2";
			fld_y2.Size = new System.Drawing.Size(80, 20);
			fld_y2.TabIndex = 312;
			fld_y2.Leave += new System.EventHandler(fld_y2_Leave);
			fld_x2.Location = new System.Drawing.Point(109, 101);
			fld_x2.Name = "fld_x2";
			fld_x2.Size = new System.Drawing.Size(80, 20);
			fld_x2.TabIndex = 311;
			fld_x2.Leave += new System.EventHandler(fld_x2_Leave);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(12, 104);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(85, 13);
			label5.TabIndex = 310;
			label5.Text = "Point 2 ..............";
			btnCancel.Location = new System.Drawing.Point(109, 290);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(158, 25);
			btnCancel.TabIndex = 309;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOK.Location = new System.Drawing.Point(273, 290);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(80, 25);
			btnOK.TabIndex = 308;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_z.Location = new System.Drawing.Point(306, 63);
			txt_unit_z.Name = "txt_unit_z";
			txt_unit_z.ReadOnly = true;
			txt_unit_z.Size = new System.Drawing.Size(46, 13);
			txt_unit_z.TabIndex = 307;
			txt_unit_z.TabStop = false;
			txt_unit_z.Text = "[m]";
			txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_y.Location = new System.Drawing.Point(226, 63);
			txt_unit_y.Name = "txt_unit_y";
			txt_unit_y.ReadOnly = true;
			txt_unit_y.Size = new System.Drawing.Size(46, 13);
			txt_unit_y.TabIndex = 306;
			txt_unit_y.TabStop = false;
			txt_unit_y.Text = "[m]";
			fld_z1.Location = new System.Drawing.Point(273, 79);
			fld_z1.Name = "fld_z1";
			fld_z1.Size = new System.Drawing.Size(80, 20);
			fld_z1.TabIndex = 305;
			fld_z1.Leave += new System.EventHandler(fld_z1_Leave);
			fld_y1.Location = new System.Drawing.Point(191, 79);
			fld_y1.Name = "fld_y1";
			fld_y1.Size = new System.Drawing.Size(80, 20);
			fld_y1.TabIndex = 304;
			fld_y1.Leave += new System.EventHandler(fld_y1_Leave);
			fld_x1.Location = new System.Drawing.Point(109, 79);
			fld_x1.Name = "fld_x1";
			fld_x1.Size = new System.Drawing.Size(80, 20);
			fld_x1.TabIndex = 303;
			fld_x1.Leave += new System.EventHandler(fld_x1_Leave);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(288, 63);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(12, 13);
			label3.TabIndex = 302;
			label3.Text = "z";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(208, 63);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(12, 13);
			label4.TabIndex = 301;
			label4.Text = "y";
			label37.AutoSize = true;
			label37.Location = new System.Drawing.Point(127, 63);
			label37.Name = "label37";
			label37.Size = new System.Drawing.Size(12, 13);
			label37.TabIndex = 300;
			label37.Text = "x";
			txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_x.Location = new System.Drawing.Point(145, 63);
			txt_unit_x.Name = "txt_unit_x";
			txt_unit_x.ReadOnly = true;
			txt_unit_x.Size = new System.Drawing.Size(46, 13);
			txt_unit_x.TabIndex = 299;
			txt_unit_x.TabStop = false;
			txt_unit_x.Text = "[m]";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 82);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(85, 13);
			label2.TabIndex = 298;
			label2.Text = "Point 1 ..............";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 18);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(85, 13);
			label1.TabIndex = 297;
			label1.Text = "use unit system :";
			cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbo_UnitSystem.DropDownWidth = 170;
			cbo_UnitSystem.FormattingEnabled = true;
			cbo_UnitSystem.Items.AddRange(new object[3] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
			cbo_UnitSystem.Location = new System.Drawing.Point(109, 15);
			cbo_UnitSystem.Name = "cbo_UnitSystem";
			cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			cbo_UnitSystem.TabIndex = 296;
			cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(cbo_UnitSystem_SelectedIndexChanged);
			txt_diam.BackColor = System.Drawing.SystemColors.Control;
			txt_diam.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_diam.Location = new System.Drawing.Point(195, 161);
			txt_diam.Name = "txt_diam";
			txt_diam.ReadOnly = true;
			txt_diam.Size = new System.Drawing.Size(41, 13);
			txt_diam.TabIndex = 345;
			txt_diam.TabStop = false;
			txt_diam.Text = "[m]";
			fld_diam.Location = new System.Drawing.Point(109, 158);
			fld_diam.Name = "fld_diam";
			fld_diam.Size = new System.Drawing.Size(80, 20);
			fld_diam.TabIndex = 344;
			fld_diam.Leave += new System.EventHandler(fld_diam_Leave);
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(12, 161);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(74, 13);
			label7.TabIndex = 343;
			label7.Text = "Zopf Diameter";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(368, 332);
			ControlBox = false;
			Controls.Add(txt_diam);
			Controls.Add(fld_diam);
			Controls.Add(label7);
			Controls.Add(checkBox_MatDat);
			Controls.Add(btn_Material);
			Controls.Add(fld_e1);
			Controls.Add(txt_unit_d);
			Controls.Add(label24);
			Controls.Add(fld_d1);
			Controls.Add(label23);
			Controls.Add(label20);
			Controls.Add(txt_SL);
			Controls.Add(fld_SL);
			Controls.Add(label17);
			Controls.Add(label16);
			Controls.Add(label6);
			Controls.Add(fld_n1);
			Controls.Add(fld_z2);
			Controls.Add(fld_y2);
			Controls.Add(fld_x2);
			Controls.Add(label5);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(txt_unit_z);
			Controls.Add(txt_unit_y);
			Controls.Add(fld_z1);
			Controls.Add(fld_y1);
			Controls.Add(fld_x1);
			Controls.Add(label3);
			Controls.Add(label4);
			Controls.Add(label37);
			Controls.Add(txt_unit_x);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(cbo_UnitSystem);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "CreateDrahtZopf";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = " Create Draht Zopf";
			base.TopMost = true;
			Load += new System.EventHandler(DrahtZopf_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
