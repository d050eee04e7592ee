/*
 * A dialog that collects two end points, a yarn diameter, an element length, a filament count and
 * material data, then either builds a chain of wire elements and spheres in the shared Model or,
 * in transfer mode, hands the values back through the public CDL_ fields. Load sets defaults,
 * copies CDL_ inputs in transfer mode, and shows every length converted from the model's
 * calculation unit system into the chosen display system. The Leave handlers and OK convert values
 * the other way. OK checks the material marker and maps the filament combo to a count. In create
 * mode it then computes the element count and calls CreateCylinderSphereLine, which appends
 * objects, links and interaction rules to Model's lists and refreshes the views.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace sonar
{
	public class CreateYarnBlockModel : Form
	{
		/// <summary>
		/// The public CDL_ fields are the transfer-mode interface. setupAllVariables reads SL, SR,
		/// n0, d0, e0, p1 and p2, and OK writes SL, SR, n0 to n3, d0 and e0 back. The d1 to d3 and
		/// e1 to e3 fields are not touched here.
		/// </summary>
		public double CDL_SL;

		public double CDL_d0;

		public double CDL_d1;

		public double CDL_d2;

		public double CDL_d3;

		public int CDL_SR;

		public int CDL_n0;

		public int CDL_n1;

		public int CDL_n2;

		public int CDL_n3;

		public int CDL_e0;

		public int CDL_e1;

		public int CDL_e2;

		public int CDL_e3;

		public ext3D CDL_p1;

		public ext3D CDL_p2;

		/// <summary>
		/// Index of the display unit system chosen in cbo_UnitSystem. The text fields hold values
		/// in this system, while the fields below hold calculation-system values.
		/// </summary>
		private int dlgUnitSystem;

		private int n0;

		private int n1;

		private int n2;

		private int n3;

		private int e0;

		private int e1;

		private int e2;

		private int e3;

		private ext3D pt1;

		private ext3D pt2;

		/// <summary>
		/// Material values start from setupAllVariables and are replaced by the filament dialog. In
		/// create mode they feed the element and sphere properties.
		/// </summary>
		private double ro;

		private double Emodul;

		private double G;

		private double SL;

		private double wd0;

		private double wd1;

		private double wd2;

		private double wd3;

		private double eL;

		private double dGarn;

		private double iActC1;

		private double iActC2;

		private int SR;

		private int iActModeIdx;

		private int iActMethodIdx;

		private int matIndex;

		private int colorIdx;

		private Mode theMode;

		private string[] unitsystem = new string[3];

		private IContainer components;

		private Label label9;

		private TextBox txt_eL;

		private TextBox fld_eL;

		private TextBox txt_dGarn;

		private TextBox fld_YarnDiam;

		private Label label8;

		private ComboBox cbo_n;

		private CheckBox checkBox_MatDat;

		private Button btn_Material;

		private TextBox txt_unit_d;

		private Label label24;

		private TextBox fld_d0;

		private Label label16;

		private Label label7;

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

		private Label label6;

		/// <summary>
		/// The mode must be fixed here because Load branches on it. In transfer mode the CDL_
		/// fields must be set before the form loads, since Load copies them.
		/// </summary>
		public CreateYarnBlockModel(Mode mode)
		{
			InitializeComponent();
			theMode = mode;
		}

		private void CreateYarnBlockModel_Load(object sender, EventArgs e)
		{
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			// Setting the index can raise cbo_UnitSystem_SelectedIndexChanged, which fills the
			// fields before the defaults below are set. The calls at the end of Load redo this
			// with the final values.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			if (theMode == Mode.CREATE_MODE)
			{
				pt2.z = 0.3;
				SL = 0.15;
				wd0 = 0.005;
				dGarn = 0.02;
				e0 = 20;
				eL = 0.025;
			}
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
			SR = 1;
			ro = 0.318;
			Emodul = 0.04;
			// G is E/3, the shear modulus for a Poisson ratio of 0.5 from G = E/(2(1+ν)). With E =
			// 0.04 this is about 0.0133.
			G = Emodul / 3.0;
			iActModeIdx = 1;
			iActMethodIdx = 6;
			iActC1 = 0.01;
			iActC2 = 0.01;
			if (theMode == Mode.TRANSFER_MODE)
			{
				SL = CDL_SL;
				SR = CDL_SR;
				n0 = CDL_n0;
				// The combo is matched by the text of n0. A count not in the list gives IndexOf
				// -1, which clears the selection, and OK then treats it as one filament.
				cbo_n.SelectedIndex = cbo_n.Items.IndexOf(n0.ToString());
				wd0 = CDL_d0;
				e0 = CDL_e0;
				pt1 = CDL_p1;
				pt2 = CDL_p2;
				checkBox_MatDat.Checked = false;
			}
		}

		private void setupAllUnits()
		{
			// Indices 1 and 2 both show centimetres. Any other index leaves the labels as they
			// were.
			switch (dlgUnitSystem)
			{
			case 0:
				txt_unit_x.Text = "[m]";
				txt_unit_y.Text = "[m]";
				txt_unit_z.Text = "[m]";
				txt_unit_d.Text = "[m]";
				txt_dGarn.Text = "[m]";
				txt_eL.Text = "[m]";
				break;
			case 1:
				txt_unit_x.Text = "[cm]";
				txt_unit_y.Text = "[cm]";
				txt_unit_z.Text = "[cm]";
				txt_unit_d.Text = "[cm]";
				txt_dGarn.Text = "[cm]";
				txt_eL.Text = "[cm]";
				break;
			case 2:
				txt_unit_x.Text = "[cm]";
				txt_unit_y.Text = "[cm]";
				txt_unit_z.Text = "[cm]";
				txt_unit_d.Text = "[cm]";
				txt_dGarn.Text = "[cm]";
				txt_eL.Text = "[cm]";
				break;
			}
		}

		private void setupAllText()
		{
			// Converts from the calculation system to the display system. Values pass through
			// float before ToString, so the fields show single-precision text. For example, with a
			// factor of 100, 0.025 shows as 2.5.
			double num = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_x1.Text = ((float)(pt1.x * num)).ToString();
			fld_y1.Text = ((float)(pt1.y * num)).ToString();
			fld_z1.Text = ((float)(pt1.z * num)).ToString();
			fld_x2.Text = ((float)(pt2.x * num)).ToString();
			fld_y2.Text = ((float)(pt2.y * num)).ToString();
			fld_z2.Text = ((float)(pt2.z * num)).ToString();
			fld_eL.Text = ((float)(eL * num)).ToString();
			fld_YarnDiam.Text = ((float)(dGarn * num)).ToString();
			fld_d0.Text = ((float)(wd0 * num)).ToString();
		}

		private void cbo_UnitSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllUnits();
			setupAllText();
		}

		private void cbo_n_SelectedIndexChanged(object sender, EventArgs e)
		{
			SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			_ = cbo_n.SelectedIndex;
		}

		private void fld_x1_Leave(object sender, EventArgs e)
		{
			// Each Leave handler converts the typed value back using the reversed SysFactor
			// arguments. Text that does not parse leaves the stored value unchanged, so a field
			// and its variable can disagree until OK parses everything again.
			if (double.TryParse(fld_x1.Text, out var result))
			{
				pt1.x = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_y1_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_y1.Text, out var result))
			{
				pt1.y = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_z1_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_z1.Text, out var result))
			{
				pt1.z = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_x2_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_x2.Text, out var result))
			{
				pt2.x = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_y2_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_y2.Text, out var result))
			{
				pt2.y = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_z2_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_z2.Text, out var result))
			{
				pt2.z = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_d0_Leave(object sender, EventArgs e)
		{
		}

		private void fld_eL_Leave(object sender, EventArgs e)
		{
			if (double.TryParse(fld_eL.Text, out var result))
			{
				eL = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void btn_MaterialData_Click(object sender, EventArgs e)
		{
			// Passes the current material values by reference, then copies the dialog's properties
			// back whatever the dialog result was. The disabled check box is only a marker: it
			// becomes checked when density, both moduli and C1 are positive. C2 is not checked.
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
		/// Validates the input, parses all fields again, then either returns the values to the
		/// caller (transfer mode) or builds the yarn (create mode).
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			bool flag = true;
			// Transfer mode skips the material check because the material button is disabled
			// there.
			if (theMode != Mode.TRANSFER_MODE && !checkBox_MatDat.Checked)
			{
				flag = false;
				string text = "Filament Properties are not set!";
				MessageBox.Show(null, text, "Information", MessageBoxButtons.OK);
			}
			if (flag)
			{
				bool flag2 = true;
				// Points and wd values are zeroed before parsing, so an unparseable coordinate
				// becomes 0 rather than keeping its last value. dGarn and eL are not reset and
				// keep their previous values. SL is saved in num8 first, because only that copy is
				// handed back.
				pt1.x = 0.0;
				pt1.y = 0.0;
				pt1.z = 0.0;
				pt1.inUse = true;
				pt2.x = 0.0;
				pt2.y = 0.0;
				pt2.z = 0.0;
				pt2.inUse = true;
				double num8 = SL;
				SL = 0.0;
				wd0 = 0.0;
				wd1 = 0.0;
				wd2 = 0.0;
				wd3 = 0.0;
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				if (double.TryParse(fld_x1.Text, out var result))
				{
					pt1.x = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_y1.Text, out result))
				{
					pt1.y = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_z1.Text, out result))
				{
					pt1.z = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_x2.Text, out result))
				{
					pt2.x = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_y2.Text, out result))
				{
					pt2.y = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_z2.Text, out result))
				{
					pt2.z = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_d0.Text, out result))
				{
					wd0 = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_YarnDiam.Text, out result))
				{
					dGarn = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				if (double.TryParse(fld_eL.Text, out result))
				{
					eL = result * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
				int num5 = 0;
				// Maps the combo position to a filament count that matches the item texts. An
				// index of -1 (no selection, which is the create-mode case because the combo is
				// disabled) falls to the default of 1.
				int selectedIndex = cbo_n.SelectedIndex;
				switch (selectedIndex)
				{
				default:
					num5 = 1;
					break;
				case 0:
					num5 = 1;
					break;
				case 1:
					num5 = 2;
					break;
				case 2:
					num5 = 3;
					break;
				case 3:
					num5 = 6;
					break;
				case 4:
					num5 = 9;
					break;
				case 5:
					num5 = 12;
					break;
				case 6:
					num5 = 19;
					break;
				}
				// Only 1, 9 and 19 get layer counts: 9 becomes 3 and 6, 19 becomes 6 and 12, n3
				// stays 0, and every layer diameter equals wd0. Counts of 2, 3, 6 and 12 show a
				// message and clear flag2, which keeps the dialog open.
				switch (num5)
				{
				case 1:
					num4 = (num3 = (num2 = (num = 0)));
					wd1 = (wd2 = (wd3 = 0.0));
					break;
				case 9:
					num = 3;
					num2 = 6;
					wd1 = (wd2 = (wd3 = wd0));
					break;
				case 19:
					num = 6;
					num2 = 12;
					wd1 = (wd2 = (wd3 = wd0));
					break;
				default:
				{
					string text = "not yet implemented";
					MessageBox.Show(null, text, "Error", MessageBoxButtons.OK);
					flag2 = false;
					break;
				}
				}
				double num7 = iActC2;
				double iActConst_C = iActC1;
				// lastMicrobe is read before creation, so the loop below touches only objects
				// added by this call.
				int lastMicrobe = Model.lastMicrobe;
				if (theMode == Mode.TRANSFER_MODE)
				{
					CDL_SL = num8;
					CDL_SR = SR;
					CDL_n0 = num5;
					CDL_n1 = num;
					CDL_n2 = num2;
					CDL_n3 = num4;
					CDL_d0 = wd0;
					CDL_e0 = e0;
				}
				else if (theMode == Mode.CREATE_MODE)
				{
					// Element count comes from truncating distance/eL at float precision. With 0.3 and 0.025 this
					// gives 12. A distance shorter than eL gives 0, and eL of zero gives an
					// infinite quotient before the int cast.
					double num9 = (Model.calc3D.Distance_Point_Point(pt1, pt2));
					int nElem = (int)(float)(num9 / eL);
					CreateCylinderSphereLine(pt1, pt2, nElem, dGarn, ro, Emodul, G, iActConst_C, num7);
					int num10 = Model.lastMicrobe;
					Model.lastMicrobeGroupNr_S1++;
					// Tags each new object with the colour, interaction method, interaction mode
					// and material index chosen in the filament dialog. iActModeIdx is cast to
					// interactionMode.
					for (int i = lastMicrobe + 1; i <= num10; i++)
					{
						Model.objM[i].objGroupNr_S1 = 0;
						Model.objM[i].SetMicrobeColor_byColorIndex(colorIdx);
						Model.objM[i].iActMethod = iActMethodIdx;
						Model.objM[i].iActMode = (interactionMode)iActModeIdx;
						Model.objM[i].matRefNr = matIndex;
					}
				}
				if (flag2)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Builds a straight yarn from p1 to p2: nElem wire elements, then a sphere at each of the
		/// nElem-1 inner nodes, each tied by two links and an interaction rule. All new objects get
		/// the freshly incremented objGroupNr.
		/// </summary>
		public static void CreateCylinderSphereLine(ext3D p1, ext3D p2, int nElem, double diam, double ro, double Emodul, double G, double C1, double C2)
		{
			bool flag = false;
			Model.lastMicrobeGroupNr++;
			double num = (Model.calc3D.Distance_Point_Point(p1, p2));
			// Element length. The per-element stiffnesses are zStiff = E·A/L with A = πd²/4, num4
			// = E·I/L with I = πd⁴/64, and num5 = G·J/L with J = πd⁴/32. With d = 0.02, E = 0.04
			// and L = 0.025, A ≈ 3.14e-4 and zStiff ≈ 5.03e-4. With nElem of 0 both loops are
			// skipped.
			double num2 = (Math.Abs(num / (double)nElem));
			double num3 = diam * diam * Math.PI / 4.0;
			double zStiff = Emodul * num3 / num2;
			double num4 = Math.PI * (diam * diam * diam * diam) * Emodul / (64.0 * num2);
			double num5 = Math.PI * (diam * diam * diam * diam) * G / (32.0 * num2);
			double num6 = 0.1;
			double wz = 0.0;
			// Element i runs from the node at (i-1)/nElem to the node at i/nElem along the line.
			// The flag argument is false only for the first element and true for all later ones.
			for (int i = 1; i <= nElem; i++)
			{
				ext3D p3 = default(ext3D);
				p3.x = p1.x + (double)(i - 1) * (p2.x - p1.x) / (double)nElem;
				p3.y = p1.y + (double)(i - 1) * (p2.y - p1.y) / (double)nElem;
				p3.z = p1.z + (double)(i - 1) * (p2.z - p1.z) / (double)nElem;
				p3.inUse = true;
				ext3D p4 = default(ext3D);
				p4.x = p1.x + (double)i * (p2.x - p1.x) / (double)nElem;
				p4.y = p1.y + (double)i * (p2.y - p1.y) / (double)nElem;
				p4.z = p1.z + (double)i * (p2.z - p1.z) / (double)nElem;
				p4.inUse = true;
				Draht.CreateDrahtElement(p3, p4, diam, ro, Emodul, C1, C2, zStiff, num4, num5, num6, wz, flag, false);
				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
				flag = true;
			}
			// Runs nElem-1 times, once per inner node. p4 is the node shared by elements i and
			// i+1, and p3 is needed only to get the segment direction.
			for (int i = 1; i < nElem; i++)
			{
				ext3D p3 = default(ext3D);
				p3.x = p1.x + (double)(i - 1) * (p2.x - p1.x) / (double)nElem;
				p3.y = p1.y + (double)(i - 1) * (p2.y - p1.y) / (double)nElem;
				p3.z = p1.z + (double)(i - 1) * (p2.z - p1.z) / (double)nElem;
				p3.inUse = true;
				ext3D p4 = default(ext3D);
				p4.x = p1.x + (double)i * (p2.x - p1.x) / (double)nElem;
				p4.y = p1.y + (double)i * (p2.y - p1.y) / (double)nElem;
				p4.z = p1.z + (double)i * (p2.z - p1.z) / (double)nElem;
				p4.inUse = true;
				Model.objM.Add(new Microbe(++Model.microbeID));
				Model.lastMicrobe = Model.objM.Count - 1;
				bool flag2 = Model.objM[Model.lastMicrobe].setupNewSphere(p4.x, p4.y, p4.z, 0.5 * diam);
				Model.objM[Model.lastMicrobe].objGroupNr = Model.lastMicrobeGroupNr;
				Model.objM[Model.lastMicrobe].ro = ro;
				// Mass is ro times V, and each inertia component is 0.4·M·(d/2)², the solid-sphere
				// value for radius d/2.
				Model.objM[Model.lastMicrobe].V = 4.1762 * diam * diam * diam / 8.0;
				Model.objM[Model.lastMicrobe].M = ro * Model.objM[Model.lastMicrobe].V;
				Model.objM[Model.lastMicrobe].tta.x = 0.4 * Model.objM[Model.lastMicrobe].M * diam * diam / 4.0;
				Model.objM[Model.lastMicrobe].tta.y = Model.objM[Model.lastMicrobe].tta.x;
				Model.objM[Model.lastMicrobe].tta.z = Model.objM[Model.lastMicrobe].tta.x;
				Model.objM[Model.lastMicrobe].RT.Reset();
				// Rebuilds the rotation matrices from the sphere's ang: the forward matrix into RT
				// and the inverse into RT_INV.
				Model.objM[Model.lastMicrobe].RT.RotXYZ(Model.objM[Model.lastMicrobe].ang.x, Model.objM[Model.lastMicrobe].ang.y, Model.objM[Model.lastMicrobe].ang.z);
				Model.objM[Model.lastMicrobe].RT_INV.Reset();
				Model.objM[Model.lastMicrobe].RT_INV.RotInvXYZ(Model.objM[Model.lastMicrobe].ang.x, Model.objM[Model.lastMicrobe].ang.y, Model.objM[Model.lastMicrobe].ang.z);
				if (ObjectTool.Active)
				{
					ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
				}
				int num7 = Model.lastMicrobe;
				// object_iB is the index nElem slots before the new sphere. The rule below uses
				// the next index up, object_iB + 1.
				int object_iB = Model.lastMicrobe - nElem;
				ext3D p5 = default(ext3D);
				// (p4 - p3)/num2 is the unit vector along the segment, since |p4 - p3| equals
				// num2. The first link point sits a quarter diameter past the node and the second
				// half a diameter before it; with d = 0.02 they lie 0.005 ahead and 0.01 behind.
				p5.x = p4.x + 0.25 * diam * (p4.x - p3.x) / num2;
				p5.y = p4.y + 0.25 * diam * (p4.y - p3.y) / num2;
				p5.z = p4.z + 0.25 * diam * (p4.z - p3.z) / num2;
				ext3D p6 = default(ext3D);
				p6.x = p4.x - 0.5 * diam * (p4.x - p3.x) / num2;
				p6.y = p4.y - 0.5 * diam * (p4.y - p3.y) / num2;
				p6.z = p4.z - 0.5 * diam * (p4.z - p3.z) / num2;
				flag2 = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, num7, object_iB, p5.x, p5.y, p5.z);
				flag2 = Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, num7, object_iB, p6.x, p6.y, p6.z);
				// Only the second link's result decides whether Model.lastLink, the newest link,
				// is set up as a cable with kc of 0.3·zStiff and dc of num6.
				if (flag2)
				{
					Model.objK[Model.lastLink].utilization = linkUtilization.CABLE;
					Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
					Model.objK[Model.lastLink].kc = 0.3 * zStiff;
					Model.objK[Model.lastLink].dc = num6;
				}
				flag2 = Model.iActRule[0].CreateNew(num7, object_iB + 1, false);
			}
			// Refreshes the views once, after all objects exist.
			Model.UpdateAllViews();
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
		/// Designer layout. cbo_n, fld_d0 and checkBox_MatDat start disabled, so only code changes
		/// them. label6's text comes from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CreateYarnBlockModel));
			label9 = new System.Windows.Forms.Label();
			txt_eL = new System.Windows.Forms.TextBox();
			fld_eL = new System.Windows.Forms.TextBox();
			txt_dGarn = new System.Windows.Forms.TextBox();
			fld_YarnDiam = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			cbo_n = new System.Windows.Forms.ComboBox();
			checkBox_MatDat = new System.Windows.Forms.CheckBox();
			btn_Material = new System.Windows.Forms.Button();
			txt_unit_d = new System.Windows.Forms.TextBox();
			label24 = new System.Windows.Forms.Label();
			fld_d0 = new System.Windows.Forms.TextBox();
			label16 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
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
			label6 = new System.Windows.Forms.Label();
			SuspendLayout();
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(12, 221);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(81, 13);
			label9.TabIndex = 390;
			label9.Text = "Element Length";
			txt_eL.BackColor = System.Drawing.SystemColors.Control;
			txt_eL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_eL.Location = new System.Drawing.Point(195, 221);
			txt_eL.Name = "txt_eL";
			txt_eL.ReadOnly = true;
			txt_eL.Size = new System.Drawing.Size(35, 13);
			txt_eL.TabIndex = 389;
			txt_eL.TabStop = false;
			txt_eL.Text = "[m]";
			fld_eL.Location = new System.Drawing.Point(109, 218);
			fld_eL.Name = "fld_eL";
			fld_eL.Size = new System.Drawing.Size(80, 20);
			fld_eL.TabIndex = 388;
			fld_eL.Leave += new System.EventHandler(fld_eL_Leave);
			txt_dGarn.BackColor = System.Drawing.SystemColors.Control;
			txt_dGarn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_dGarn.Location = new System.Drawing.Point(195, 199);
			txt_dGarn.Name = "txt_dGarn";
			txt_dGarn.ReadOnly = true;
			txt_dGarn.Size = new System.Drawing.Size(35, 13);
			txt_dGarn.TabIndex = 387;
			txt_dGarn.TabStop = false;
			txt_dGarn.Text = "[m]";
			fld_YarnDiam.Location = new System.Drawing.Point(109, 196);
			fld_YarnDiam.Name = "fld_YarnDiam";
			fld_YarnDiam.Size = new System.Drawing.Size(80, 20);
			fld_YarnDiam.TabIndex = 386;
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(12, 199);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(74, 13);
			label8.TabIndex = 385;
			label8.Text = "Yarn Diameter";
			cbo_n.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbo_n.Enabled = false;
			cbo_n.FormattingEnabled = true;
			cbo_n.Items.AddRange(new object[7] { "1", "2", "3", "6", "9", "12", "19" });
			cbo_n.Location = new System.Drawing.Point(109, 262);
			cbo_n.Name = "cbo_n";
			cbo_n.Size = new System.Drawing.Size(80, 21);
			cbo_n.TabIndex = 384;
			cbo_n.SelectedIndexChanged += new System.EventHandler(cbo_n_SelectedIndexChanged);
			checkBox_MatDat.Appearance = System.Windows.Forms.Appearance.Button;
			checkBox_MatDat.BackColor = System.Drawing.Color.Salmon;
			checkBox_MatDat.Enabled = false;
			checkBox_MatDat.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			checkBox_MatDat.FlatAppearance.BorderSize = 0;
			checkBox_MatDat.FlatAppearance.CheckedBackColor = System.Drawing.Color.MediumAquamarine;
			checkBox_MatDat.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			checkBox_MatDat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			checkBox_MatDat.Location = new System.Drawing.Point(352, 289);
			checkBox_MatDat.Name = "checkBox_MatDat";
			checkBox_MatDat.Size = new System.Drawing.Size(6, 23);
			checkBox_MatDat.TabIndex = 383;
			checkBox_MatDat.UseVisualStyleBackColor = false;
			btn_Material.Location = new System.Drawing.Point(109, 288);
			btn_Material.Name = "btn_Material";
			btn_Material.Size = new System.Drawing.Size(244, 25);
			btn_Material.TabIndex = 382;
			btn_Material.Text = "Filament Properties...";
			btn_Material.UseVisualStyleBackColor = true;
			btn_Material.Click += new System.EventHandler(btn_MaterialData_Click);
			txt_unit_d.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_d.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_d.Location = new System.Drawing.Point(229, 246);
			txt_unit_d.Name = "txt_unit_d";
			txt_unit_d.ReadOnly = true;
			txt_unit_d.Size = new System.Drawing.Size(35, 13);
			txt_unit_d.TabIndex = 377;
			txt_unit_d.TabStop = false;
			txt_unit_d.Text = "[m]";
			label24.AutoSize = true;
			label24.Location = new System.Drawing.Point(215, 246);
			label24.Name = "label24";
			label24.Size = new System.Drawing.Size(13, 13);
			label24.TabIndex = 376;
			label24.Text = "ø";
			fld_d0.Enabled = false;
			fld_d0.Location = new System.Drawing.Point(191, 262);
			fld_d0.Name = "fld_d0";
			fld_d0.Size = new System.Drawing.Size(80, 20);
			fld_d0.TabIndex = 375;
			fld_d0.Leave += new System.EventHandler(fld_d0_Leave);
			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(12, 136);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(59, 13);
			label16.TabIndex = 371;
			label16.Text = "Helixachse";
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(12, 265);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(87, 13);
			label7.TabIndex = 370;
			label7.Text = "Filaments ...........";
			fld_z2.Location = new System.Drawing.Point(273, 174);
			fld_z2.Name = "fld_z2";
			fld_z2.Size = new System.Drawing.Size(80, 20);
			fld_z2.TabIndex = 368;
			fld_z2.Leave += new System.EventHandler(fld_z2_Leave);
			fld_y2.Location = new System.Drawing.Point(191, 174);
			fld_y2.Name = "fld_y2";
			fld_y2.Size = new System.Drawing.Size(80, 20);
			fld_y2.TabIndex = 367;
			fld_y2.Leave += new System.EventHandler(fld_y2_Leave);
			fld_x2.Location = new System.Drawing.Point(109, 174);
			fld_x2.Name = "fld_x2";
			fld_x2.Size = new System.Drawing.Size(80, 20);
			fld_x2.TabIndex = 366;
			fld_x2.Leave += new System.EventHandler(fld_x2_Leave);
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(12, 177);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(85, 13);
			label5.TabIndex = 365;
			label5.Text = "Point 2 ..............";
			btnCancel.Location = new System.Drawing.Point(109, 336);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(163, 25);
			btnCancel.TabIndex = 364;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOK.Location = new System.Drawing.Point(278, 336);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 25);
			btnOK.TabIndex = 363;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			txt_unit_z.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_z.Location = new System.Drawing.Point(306, 136);
			txt_unit_z.Name = "txt_unit_z";
			txt_unit_z.ReadOnly = true;
			txt_unit_z.Size = new System.Drawing.Size(46, 13);
			txt_unit_z.TabIndex = 362;
			txt_unit_z.TabStop = false;
			txt_unit_z.Text = "[m]";
			txt_unit_y.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_y.Location = new System.Drawing.Point(226, 136);
			txt_unit_y.Name = "txt_unit_y";
			txt_unit_y.ReadOnly = true;
			txt_unit_y.Size = new System.Drawing.Size(46, 13);
			txt_unit_y.TabIndex = 361;
			txt_unit_y.TabStop = false;
			txt_unit_y.Text = "[m]";
			fld_z1.Location = new System.Drawing.Point(273, 152);
			fld_z1.Name = "fld_z1";
			fld_z1.Size = new System.Drawing.Size(80, 20);
			fld_z1.TabIndex = 360;
			fld_z1.Leave += new System.EventHandler(fld_z1_Leave);
			fld_y1.Location = new System.Drawing.Point(191, 152);
			fld_y1.Name = "fld_y1";
			fld_y1.Size = new System.Drawing.Size(80, 20);
			fld_y1.TabIndex = 359;
			fld_y1.Leave += new System.EventHandler(fld_y1_Leave);
			fld_x1.Location = new System.Drawing.Point(109, 152);
			fld_x1.Name = "fld_x1";
			fld_x1.Size = new System.Drawing.Size(80, 20);
			fld_x1.TabIndex = 358;
			fld_x1.Leave += new System.EventHandler(fld_x1_Leave);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(288, 136);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(12, 13);
			label3.TabIndex = 357;
			label3.Text = "z";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(208, 136);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(12, 13);
			label4.TabIndex = 356;
			label4.Text = "y";
			label37.AutoSize = true;
			label37.Location = new System.Drawing.Point(127, 136);
			label37.Name = "label37";
			label37.Size = new System.Drawing.Size(12, 13);
			label37.TabIndex = 355;
			label37.Text = "x";
			txt_unit_x.BackColor = System.Drawing.SystemColors.Control;
			txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txt_unit_x.Location = new System.Drawing.Point(145, 136);
			txt_unit_x.Name = "txt_unit_x";
			txt_unit_x.ReadOnly = true;
			txt_unit_x.Size = new System.Drawing.Size(46, 13);
			txt_unit_x.TabIndex = 354;
			txt_unit_x.TabStop = false;
			txt_unit_x.Text = "[m]";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 155);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(85, 13);
			label2.TabIndex = 353;
			label2.Text = "Point 1 ..............";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 100);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(85, 13);
			label1.TabIndex = 352;
			label1.Text = "use unit system :";
			cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbo_UnitSystem.DropDownWidth = 170;
			cbo_UnitSystem.FormattingEnabled = true;
			cbo_UnitSystem.Items.AddRange(new object[3] { "m-kg-s  system", "cm-g-µs  system", "cm-g-s  system" });
			cbo_UnitSystem.Location = new System.Drawing.Point(109, 97);
			cbo_UnitSystem.Name = "cbo_UnitSystem";
			cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			cbo_UnitSystem.TabIndex = 351;
			cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(cbo_UnitSystem_SelectedIndexChanged);
			label6.AutoSize = true;
			label6.Enabled = false;
			label6.Location = new System.Drawing.Point(12, 9);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(345, 65);
			label6.TabIndex = 391;
			label6.Text = componentResourceManager.GetString("label6.Text");
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(371, 377);
			base.ControlBox = false;
			base.Controls.Add(label6);
			base.Controls.Add(label9);
			base.Controls.Add(txt_eL);
			base.Controls.Add(fld_eL);
			base.Controls.Add(txt_dGarn);
			base.Controls.Add(fld_YarnDiam);
			base.Controls.Add(label8);
			base.Controls.Add(cbo_n);
			base.Controls.Add(checkBox_MatDat);
			base.Controls.Add(btn_Material);
			base.Controls.Add(txt_unit_d);
			base.Controls.Add(label24);
			base.Controls.Add(fld_d0);
			base.Controls.Add(label16);
			base.Controls.Add(label7);
			base.Controls.Add(fld_z2);
			base.Controls.Add(fld_y2);
			base.Controls.Add(fld_x2);
			base.Controls.Add(label5);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOK);
			base.Controls.Add(txt_unit_z);
			base.Controls.Add(txt_unit_y);
			base.Controls.Add(fld_z1);
			base.Controls.Add(fld_y1);
			base.Controls.Add(fld_x1);
			base.Controls.Add(label3);
			base.Controls.Add(label4);
			base.Controls.Add(label37);
			base.Controls.Add(txt_unit_x);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.Controls.Add(cbo_UnitSystem);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = "CreateYarnBlockModel";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = " Create Yarn (Block Model)";
			base.TopMost = true;
			base.Load += new System.EventHandler(CreateYarnBlockModel_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
