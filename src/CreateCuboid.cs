/*
 * Lets the user create a new cuboid or edit an existing one in the shared Model.objM list, and
 * does all editing on the scratch record Model.objM[0]. Load copies the target into the scratch
 * record or clears it, fills the combo boxes, then shows every value through setupAllVariables,
 * converted from Model.calcSystem into the chosen display unit system. Leave and selection
 * handlers convert input back and write it into the scratch record. Where derived data depends on
 * the input, they call CalcData_Cuboid to recompute volume, mass and moments before refreshing. OK
 * copies the scratch record into a new or existing entry and updates the tree and the views;
 * Cancel only closes.
 */
namespace sonar {
	using System;
	using System.Drawing;
	using System.Windows.Forms;


	/// <summary>
	/// The static microbeNr and the scratch record objM[0] are shared, so two instances open at the
	/// same time would work on the same data.
	/// </summary>
	public class CreateCuboid : System.Windows.Forms.Form  {
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox fld_Plastic;
		private System.Windows.Forms.TextBox fld_Elastic;
		private System.Windows.Forms.ComboBox cbo_iActMethod;
		private System.Windows.Forms.ComboBox cbo_iActMode;
		private System.Windows.Forms.ComboBox cbo_iActConst;
		private System.Windows.Forms.CheckBox check_iActMember;
		private System.Windows.Forms.Label label36;
		/// <summary>
		/// Shared by every instance of this dialog. 0 means a new cuboid is being created; a
		/// positive value is the index of the record being edited.
		/// </summary>
		static int microbeNr;

		// ########## local variables
		int dlgUnitSystem;
		string[] unitsystem = new string[3];
		static string[] material_Text = new string[10];
		/// <summary>
		/// True while setupAllVariables is writing the controls. The selection handlers check it
		/// before they call setupAllVariables again.
		/// </summary>
		bool setupAllVar_active;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox fld_iActConst_Quad;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox fld_iActConst_Linear;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tabPhysicsDynamic;
		private System.Windows.Forms.TextBox txt_unit_Velocity;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox fld_velocity_z;
		private System.Windows.Forms.TextBox fld_velocity_y;
		private System.Windows.Forms.TextBox fld_velocity_x;
		private System.Windows.Forms.TextBox txt_unit_Omega;
		private System.Windows.Forms.TextBox fld_omega_abs;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txt_unit_Position2;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox fld_position_z;
		private System.Windows.Forms.TextBox fld_position_y;
		private System.Windows.Forms.TextBox fld_position_x;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox cbo_Material;
		private System.Windows.Forms.CheckBox check_SetDefaults;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TabPage tabInteraction;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox check_Visibilty;
		private System.Windows.Forms.ComboBox cbo_Color;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbo_UnitSystem;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox fld_Name;
		private System.Windows.Forms.RadioButton radio_FixedInSpace;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.RadioButton radio_simMember;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox fld_dx;
		private System.Windows.Forms.TextBox fld_dy;
		private System.Windows.Forms.TextBox fld_dz;
		private System.Windows.Forms.TextBox fld_extForce_z;
		private System.Windows.Forms.TextBox txt_unit_ExtForce;
		private System.Windows.Forms.TextBox txt_unit_TM;
		private System.Windows.Forms.TextBox txt_unit_Mass;
		private System.Windows.Forms.TextBox txt_unit_Density;
		private System.Windows.Forms.TextBox fld_Mass;
		private System.Windows.Forms.TextBox fld_extForce_x;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txt_unit_Center;
		private System.Windows.Forms.TextBox fld_extForce_y;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabGeometry;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tabPhysicStatic;
		private System.Windows.Forms.TextBox fld_Density;
		private System.Windows.Forms.CheckBox check_AutoMOF;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Button btnGetColor;
		private System.Windows.Forms.TextBox txt_unit_Size;
		private System.Windows.Forms.TextBox fld_Center_z;
		private System.Windows.Forms.TextBox fld_Center_y;
		private System.Windows.Forms.TextBox fld_Center_x;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox fld_ttm_z;
		private System.Windows.Forms.TextBox fld_ttm_y;
		private System.Windows.Forms.TextBox fld_ttm_x;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox fld_ttm_abs;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label45;
		#region =========================================== LIFE CYCLE ===========	//

		/// <summary>
		/// nr is 0 for a new cuboid, or the index in Model.objM of the record to edit. When
		/// positive it must be a valid index, because Load reads that entry. The value is read
		/// again on OK, so a second instance constructed before this one closes replaces it for
		/// both.
		/// </summary>
		public CreateCuboid(int nr) {
			InitializeComponent();
			microbeNr = nr;
		}

		private void CreateCuboid_Load(object sender, System.EventArgs e) {
			// The dialog always edits the scratch record Model.objM[0]. For an edit, the target is
			// copied into it first; otherwise it is cleared. Only OK copies the scratch record
			// back into a real entry, so Cancel leaves the model as it was.
			if (microbeNr > 0) {
				// Reads Model.objM[microbeNr] field by field, so microbeNr must be below
				// Model.objM.Count.
				Transfer_toZeroRecord();
			} else {
				Model.objM[0].ClearRecord();
				// ClearRecord leaves the cuboid size alone, so it is cleared here like objSize.
				Model.objM[0].primData.size.x = 0.0;
				Model.objM[0].primData.size.y = 0.0;
				Model.objM[0].primData.size.z = 0.0;
			}
			
			// Combo items must be filled before setupAllVariables assigns SelectedIndex. An index
			// past the item count would throw.
			loadAllVariables();
			unitsystem = Model.unitSystem_model_Text;
			// dlgUnitSystem holds the preference before any refresh runs. The combo assignment
			// below raises its handler, which sets it again from SelectedIndex.
			dlgUnitSystem = Model.Pref_userUnitSystem;
			// This assignment fires cbo_UnitSystem_SelectedIndexChanged, which already refreshes
			// the fields. The calls below repeat that refresh with the same dlgUnitSystem, so the
			// result is the same either way.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			setupAllVariables();
			setupAllUnits();
		}

		#endregion LIFE CYCLE
		#region =========================================== COMMON_METHODS =======	//

		/// <summary>
		/// Fills the five list-style combos from Model's text tables, taking the item counts from
		/// Model as well. Items are appended, so this must run only once per dialog; a second call
		/// would list every entry twice.
		/// </summary>
		void loadAllVariables() {
			int i;
			for (i=0; i < Model.lastStdColorTextItem ; i++) {
				cbo_Color.Items.Add(Model.standardColor_Text[i]);
			}
			for (i=0; i < Model.lastStdMaterialTextItem ; i++) {
				cbo_Material.Items.Add(Model.standardMaterial_Text[i]);
			}
			
			// The item order defines what each index means. Indices 1 to 9 of cbo_iActConst, 0 to
			// 2 of cbo_iActMode and 1 to 7 of cbo_iActMethod map to fixed values in their
			// handlers, so these tables must list their entries in that order.
			for (i=0; i < Model.last_iActConstTextItem ; i++) {
				cbo_iActConst.Items.Add(Model.iActConst_Text[i]);
			}
			for (i=0; i < Model.last_iActModeText ; i++) {
				cbo_iActMode.Items.Add(Model.iActMode_Text[i]);
			}
			for (i=0; i < Model.last_iActMethodText ; i++) {
				cbo_iActMethod.Items.Add(Model.iActMethod_Text[i]);
			}
		}

		/// <summary>
		/// Writes every control from Model.objM[0]. Numbers go through SysFactor into
		/// dlgUnitSystem; text and flags are copied unchanged. Assigning SelectedIndex on the
		/// combos raises their handlers, and these can write preset values back into the scratch
		/// record, so the record can differ after a refresh. Called from Load, from most handlers
		/// and at the end of CalcData_Cuboid.
		/// </summary>
		void setupAllVariables() {
			// Setting SelectedIndex below fires the combo handlers, and most of them call
			// setupAllVariables again. The flag stops that re-entry until the refresh is finished.
			setupAllVar_active = true;
			
			double plast;
			double elast;

			// For display, SysFactor converts from Model.calcSystem to dlgUnitSystem. The input
			// handlers pass the two systems in the opposite order to convert back. The last
			// argument selects the quantity; 3 is used for all lengths here.
			double fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);

			// The cast to float only shortens the displayed text. A value that is displayed and
			// then re-entered can therefore differ from the stored double in its last digits.
			fld_Center_x.Text = ((float)(Model.objM[0].bPt.x * fact)).ToString();
			fld_Center_y.Text = ((float)(Model.objM[0].bPt.y * fact)).ToString();
			fld_Center_z.Text = ((float)(Model.objM[0].bPt.z * fact)).ToString();

			// The edge lengths use the same length factor as the center.
			fld_dx.Text = ((float)(Model.objM[0].primData.size.x * fact)).ToString();
			fld_dy.Text = ((float)(Model.objM[0].primData.size.y * fact)).ToString();
			fld_dz.Text = ((float)(Model.objM[0].primData.size.z * fact)).ToString();
			
			// fld_Density_Leave converts density back with the same code, 13, and the two systems
			// swapped. Display and input must use matching codes, or a value drifts each time it
			// is edited.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);
			fld_Density.Text = ((float)(Model.objM[0].ro * fact)).ToString();

			// Mass uses code 14 in both directions, as fld_Mass_Leave does.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);
			fld_Mass.Text = ((float)(Model.objM[0].M * fact)).ToString();

			// external force
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
			fld_extForce_x.Text = ((float)(Model.objM[0].f_extern.x * fact)).ToString();
			fld_extForce_y.Text = ((float)(Model.objM[0].f_extern.y * fact)).ToString();
			fld_extForce_z.Text = ((float)(Model.objM[0].f_extern.z * fact)).ToString();

			// The three components and their magnitude share code 12. These boxes are read-only,
			// so the values change only through CalcData_Cuboid.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);
			fld_ttm_x.Text = ((float)(Model.objM[0].tta.x * fact)).ToString();
			fld_ttm_y.Text = ((float)(Model.objM[0].tta.y * fact)).ToString();
			fld_ttm_z.Text = ((float)(Model.objM[0].tta.z * fact)).ToString();
			fld_ttm_abs.Text = ((float)(Model.objM[0].tta_abs * fact)).ToString();
			
			check_AutoMOF.Checked = true;
			// Fires cbo_Material_SelectedIndexChanged when the index changes. That handler
			// overwrites ro from the material table and recomputes V, M and tta.
			cbo_Material.SelectedIndex = Model.objM[0].matRefNr;

			// Velocity uses code 2, which matches the three velocity Leave handlers.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
			fld_velocity_x.Text = ((float)(Model.objM[0].u.x * fact)).ToString();
			fld_velocity_y.Text = ((float)(Model.objM[0].u.y * fact)).ToString();
			fld_velocity_z.Text = ((float)(Model.objM[0].u.z * fact)).ToString();

			// The position boxes on the dynamic tab show bPt again, the same value as the center
			// boxes. InitializeComponent wires their Leave events to the center handlers, so both
			// sets of boxes write the same field.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_position_x.Text = ((float)(Model.objM[0].bPt.x * fact)).ToString();
			fld_position_y.Text = ((float)(Model.objM[0].bPt.y * fact)).ToString();
			fld_position_z.Text = ((float)(Model.objM[0].bPt.z * fact)).ToString();

			// fld_omega_abs is read-only and no handler in this form writes omg_abs, so it only
			// reflects the stored record.
			fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
			fld_omega_abs.Text = ((float)(Model.objM[0].omg_abs * fact)).ToString();

			// The interaction constants carry no unit and are shown without conversion.
			fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();
			fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();

			// iActAbsorbFactor is a fraction from 0 to 1 and both fields show it as a percentage.
			// Example: a factor of 0.9 gives 10 and 90.
			plast = (100.0 * (1.0 - Model.objM[0].iActAbsorbFactor));
			elast = (100.0 * Model.objM[0].iActAbsorbFactor);
			fld_Elastic.Text = plast.ToString();
			fld_Plastic.Text = elast.ToString();
			// check_iActMember is disabled and has no handler, so it only mirrors iAct.
			check_iActMember.Checked = Model.objM[0].iAct;
			
			// These are exact double comparisons. They match only because
			// cbo_iActConst_SelectedIndexChanged stores the very same literals. Any other pair,
			// such as values typed by hand, falls through to index 0.
			if ((Model.objM[0].c_iActLinear == 1) && (Model.objM[0].c_iActQuad == 1)) {cbo_iActConst.SelectedIndex = 1;}
			else if ((Model.objM[0].c_iActLinear == 0.1) && (Model.objM[0].c_iActQuad == 0.1)) {cbo_iActConst.SelectedIndex = 2;}
			else if ((Model.objM[0].c_iActLinear == 0.01) && (Model.objM[0].c_iActQuad == 0.01)) {cbo_iActConst.SelectedIndex = 3;}
			else if ((Model.objM[0].c_iActLinear == 0.001) && (Model.objM[0].c_iActQuad == 0.001)) {cbo_iActConst.SelectedIndex = 4;}
			else if ((Model.objM[0].c_iActLinear == 0.0001) && (Model.objM[0].c_iActQuad == 0.0001)) {cbo_iActConst.SelectedIndex = 5;}
			else if ((Model.objM[0].c_iActLinear == 0.00001) && (Model.objM[0].c_iActQuad == 0.00001)) {cbo_iActConst.SelectedIndex = 6;}
			else if ((Model.objM[0].c_iActLinear == 0.000001) && (Model.objM[0].c_iActQuad == 0.000001)) {cbo_iActConst.SelectedIndex = 7;}
			else if ((Model.objM[0].c_iActLinear == 0.0000001) && (Model.objM[0].c_iActQuad == 0.0000001)) {cbo_iActConst.SelectedIndex = 8;}
			else if ((Model.objM[0].c_iActLinear == 0.00000001) && (Model.objM[0].c_iActQuad == 0.00000001)) {cbo_iActConst.SelectedIndex = 9;}
			else {cbo_iActConst.SelectedIndex = 0;}

			// Raises cbo_iActMethod_SelectedIndexChanged when the index changes. For indices 1 to
			// 7 that handler writes the preset factor, so a stored factor that does not match its
			// method index is replaced at this point.
			cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
			// The round trip from iActMode to an index and back works only while NO_INTERACTION,
			// ACTIVE and PASSIVE have the integer values 0, 1 and 2. That is the order
			// cbo_iActMode_SelectedIndexChanged maps back.
			cbo_iActMode.SelectedIndex = (int)Model.objM[0].iActMode;
			
			// These indices must stay equal to the ones check_SetDefaults_CheckedChanged selects
			// (3, 6 and 1). Otherwise the box would not show as checked after the defaults are
			// applied.
			bool def_values = true;
			if (cbo_iActConst.SelectedIndex != 3){def_values = false;}
			if (cbo_iActMethod.SelectedIndex != 6){def_values = false;}
			if (cbo_iActMode.SelectedIndex != 1){def_values = false;}
			// Raises check_SetDefaults_CheckedChanged when the state flips. On true it selects 3,
			// 6 and 1, which are already selected, so nothing else changes.
			check_SetDefaults.Checked = def_values;


			fld_Name.Text = Model.objM[0].name;
			check_Visibilty.Checked = Model.objM[0].visible;
			radio_simMember.Checked = Model.objM[0].simMember;
			// Both radio buttons are written explicitly, so exactly one shows as checked whatever
			// the previous state was.
			radio_FixedInSpace.Checked = !Model.objM[0].simMember;
			cbo_Color.SelectedIndex = Model.objM[0].colorIndex;
			
			// There is no try/finally, so an exception above leaves the flag set and the guarded
			// handlers then skip their refresh.
			setupAllVar_active = false;
		}

		/// <summary>
		/// Changes only the unit labels; setupAllVariables converts the values. Both must run with
		/// the same dlgUnitSystem, as Load and cbo_UnitSystem_SelectedIndexChanged do.
		/// </summary>
		void setupAllUnits() {
			// The case values come from unitSystem_model and must match the order of the
			// cbo_UnitSystem items. Any other index leaves the unit labels unchanged.
			switch (dlgUnitSystem) {
				case ((int)unitSystem_model.M_KG_S): {
					// unit of center is [cm] or [m]
					txt_unit_Center.Text = "[m]";

					// unit of density, moment of inertia and size switches
					txt_unit_Density.Text = "[kg/m3]";
					txt_unit_Mass.Text = "[kg]";
					txt_unit_Omega.Text = "[rad/s]";
					txt_unit_Size.Text = "[m]";
					txt_unit_TM.Text = "[kg m2]";
					txt_unit_Velocity.Text = "[m/s]";
					txt_unit_Position2.Text = "[m]";
					txt_unit_ExtForce.Text = "[N]";
				}
					break;
				// This system measures time in microseconds, so the angular velocity, velocity and
				// force labels carry µs. Lengths and masses are labelled as in the cm-g-s case.
				case ((int)unitSystem_model.CM_G_US): {
					txt_unit_Center.Text = "[cm]";
					txt_unit_Density.Text = "[g/cm3]";
					txt_unit_Mass.Text = "[g]";
					txt_unit_Omega.Text = "[rad/µs]";
					txt_unit_Size.Text = "[cm]";
					txt_unit_TM.Text = "[g cm2]";
					txt_unit_Velocity.Text = "[cm/µs]";
					txt_unit_Position2.Text = "[cm]";
					txt_unit_ExtForce.Text = "[g cm/µs2]";
				}
					break;
				case ((int)unitSystem_model.CM_G_S): {
					txt_unit_Center.Text = "[cm]";
					txt_unit_Density.Text = "[g/cm3]";
					txt_unit_Mass.Text = "[g]";
					txt_unit_Omega.Text = "[rad/s]";
					txt_unit_Size.Text = "[cm]";
					txt_unit_TM.Text = "[g cm2]";
					txt_unit_Velocity.Text = "[cm/s]";
					txt_unit_Position2.Text = "[cm]";
					txt_unit_ExtForce.Text = "[g cm/s2]";
				}
					break;
				default: {


				}
					break;
			}
		}
		#endregion COMMON METHODS
		#region =========================================== INPUT EVENTS ==========	//

		/// <summary>
		/// cbo_Color is owner-drawn with DrawMode.OwnerDrawFixed, so every item, in the list and in
		/// the closed box, is painted here as a colour swatch followed by its name.
		/// </summary>
		private void cbo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {

			Brush textBrush;
			Graphics g;

			// Entry i paints item i of Model.standardColor_Text, so this table must follow the
			// same order. Model.lastStdColorTextItem must not exceed these 26 entries, or the
			// lookup below goes out of range.
			Color[] atmpColor = new Color[26] {

			Color.FromArgb(255,255,255,255),
			Color.FromArgb(255,255,255,255),

			Color.FromArgb(255,187,187,187),
			Color.FromArgb(255,222,222,222),
			Color.FromArgb(255,255,153,102),
			Color.FromArgb(255,255,204,102),
			Color.FromArgb(255,255,204,153),
			Color.FromArgb(255,255,255,204),
			Color.FromArgb(255,204,153,102),
			Color.FromArgb(255,204,255,255),
			Color.FromArgb(255,255,0,0),
			Color.FromArgb(255,153,51,204),
			Color.FromArgb(255,0,102,255),
			Color.FromArgb(255,0,204,255),
			Color.FromArgb(255,0,255,0),
			Color.FromArgb(255,255,255,0),
			Color.FromArgb(255,255,153,204),
			Color.FromArgb(255,153,51,0),

			Color.FromArgb(255,255,255,255),
			Color.FromArgb(255,239,239,239),
			Color.FromArgb(255,222,222,222),
			Color.FromArgb(255,188,188,188),
			Color.FromArgb(255,154,154,154),
			Color.FromArgb(255,119,119,119),
			Color.FromArgb(255,85,85,85),
			Color.FromArgb(255,0,0,0),

		};
			
			// e.ForeColor follows the highlight state, so a selected item's name stays readable on
			// the highlight background that DrawBackground paints.
			textBrush = new SolidBrush(e.ForeColor);
			g = e.Graphics;
			e.DrawBackground();

			// The index is -1 when the closed combo has no selection. In that case only the
			// background is drawn.
			if (e.Index >= 0 && e.Index < Model.lastStdColorTextItem) {
				// The swatch is a square sized from the item height. The text starts one height to
				// the right of the swatch.
				g.FillRectangle(new SolidBrush(atmpColor[e.Index]), e.Bounds.X+1,e.Bounds.Y+2,e.Bounds.Height-1,e.Bounds.Height-4);
				// Example: for bounds X = 0, Y = 0 and Height = 15, the swatch is 14 wide and 11
				// high at (1, 2), and the name is drawn from x = 15.
				g.DrawString(Model.standardColor_Text[e.Index], e.Font, textBrush,e.Bounds.X+e.Bounds.Height,e.Bounds.Y);
			}
		}

		/// <summary>
		/// The unit system changes only how values are shown and parsed. The scratch record stays
		/// in Model.calcSystem, so switching back and forth changes stored values only through
		/// fields that are re-entered.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e) {
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			if (setupAllVar_active == false) {setupAllVariables();}
			setupAllUnits();
		}

		/// <summary>
		/// The index is stored first because the refresh reads matRefNr. Choosing a material
		/// overwrites a typed density. Example: index 2 sets ro = 2.7 and Emodul = 0.7, and
		/// CalcData_Cuboid then gives M = 2.7 times V.
		/// </summary>
		private void cbo_Material_SelectedIndexChanged(object sender, System.EventArgs e) {
			Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
			SetMaterialData(Model.objM[0].matRefNr);
			CalcData_Cuboid();
			// CalcData_Cuboid has already refreshed every field, so this guarded call repeats that
			// refresh.
			if (setupAllVar_active == false) {setupAllVariables();}
		}

		/// <summary>
		/// Index 0 leaves both constants as they are, so values typed into the two fields survive.
		/// Every other index sets the linear and quadratic constants to the same value.
		/// </summary>
		private void cbo_iActConst_SelectedIndexChanged(object sender, System.EventArgs e) {
			switch (cbo_iActConst.SelectedIndex) {
				case 1: {Model.objM[0].c_iActLinear = 1; Model.objM[0].c_iActQuad = 1;}
					break;
				case 2: {Model.objM[0].c_iActLinear = 0.1; Model.objM[0].c_iActQuad = 0.1;}
					break;
				case 3: {Model.objM[0].c_iActLinear = 0.01;Model.objM[0].c_iActQuad = 0.01;}
					break;
				case 4: {Model.objM[0].c_iActLinear = 0.001; Model.objM[0].c_iActQuad = 0.001;}
					break;
				case 5: {Model.objM[0].c_iActLinear = 0.0001; Model.objM[0].c_iActQuad = 0.0001;}
					break;
				case 6: {Model.objM[0].c_iActLinear = 0.00001; Model.objM[0].c_iActQuad = 0.00001;}
					break;
				case 7: {Model.objM[0].c_iActLinear = 0.000001; Model.objM[0].c_iActQuad = 0.000001;}
					break;
				case 8: {Model.objM[0].c_iActLinear = 0.0000001; Model.objM[0].c_iActQuad = 0.0000001;}
					break;
				case 9: {Model.objM[0].c_iActLinear = 0.00000001; Model.objM[0].c_iActQuad = 0.00000001;}
					break;
			}
			if (setupAllVar_active == false) {setupAllVariables();}
		}

		/// <summary>
		/// Choosing a preset overwrites a custom percentage. The guarded refresh at the end
		/// rewrites both percentage boxes from the new factor.
		/// </summary>
		private void cbo_iActMethod_SelectedIndexChanged(object sender, System.EventArgs e) {
			switch (cbo_iActMethod.SelectedIndex) {
				// Index 0 keeps the current absorb factor, for percentages that match no preset.
				// Example: index 6 stores 0.90.
				case 1: {Model.objM[0].iActAbsorbFactor = 0.0;}
					break;
				case 2: {Model.objM[0].iActAbsorbFactor = 0.10;}
					break;
				case 3: {Model.objM[0].iActAbsorbFactor = 0.25;}
					break;
				case 4: {Model.objM[0].iActAbsorbFactor = 0.50;}
					break;
				case 5: {Model.objM[0].iActAbsorbFactor = 0.75;}
					break;
				case 6: {Model.objM[0].iActAbsorbFactor = 0.90;}
					break;
				case 7: {Model.objM[0].iActAbsorbFactor = 1.0;}
					break;
			}
			// The index is stored even for 0, so the record remembers that a custom percentage is
			// in use.
			Model.objM[0].iActMethod = cbo_iActMethod.SelectedIndex;
			if (setupAllVar_active == false) {setupAllVariables();}
		}

		/// <summary>
		/// The mode also drives iAct and the disabled member checkbox, which the user cannot change
		/// directly. NO_INTERACTION is the only mode that clears them.
		/// </summary>
		private void cbo_iActMode_SelectedIndexChanged(object sender, System.EventArgs e) {
			switch (cbo_iActMode.SelectedIndex) {
				// iActMode, iAct and the checkbox are set together, so they agree after every mode
				// change.
				case 1: {Model.objM[0].iActMode = interactionMode.ACTIVE;  Model.objM[0].iAct = true; check_iActMember.Checked = true;}
					break;
				case 2: {Model.objM[0].iActMode = interactionMode.PASSIVE;  Model.objM[0].iAct = true; check_iActMember.Checked = true;}
					break;
				case 0: {Model.objM[0].iActMode = interactionMode.NO_INTERACTION;  Model.objM[0].iAct = false; check_iActMember.Checked = false;}
					break;
			}
			if (setupAllVar_active == false) {setupAllVariables();}
		}

		/// <summary>
		/// Also updates the record's stored colour through SetMicrobeColor_byColorIndex, so a
		/// change made here is carried over on OK.
		/// </summary>
		private void cbo_Color_SelectedIndexChanged(object sender, System.EventArgs e) {
			Model.objM[0].colorIndex = cbo_Color.SelectedIndex;
			Model.objM[0].SetMicrobeColor_byColorIndex(Model.objM[0].colorIndex);

		}

		/// <summary>
		/// Shows the standard colour dialog modally.
		/// </summary>
		private void btnGetColor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			colorDialog1.ShowDialog() ;
		}

		/// <summary>
		/// Only closes the form. The scratch record objM[0] keeps the edits until the next Load
		/// clears or overwrites it.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Clicking the button moves the focus first, so the Leave handler of the box being edited
		/// has already stored its value when Transfer_toModel runs.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			Transfer_toModel();
			// The dialog is closed before the views are redrawn, so the redraw reflects the record
			// that was just written.
			this.Close();
			Model.UpdateAllViews();
		}

		/// <summary>
		/// A new cuboid gets a fresh ID (pre-incremented) and is appended at the end of Model.objM.
		/// The defaults from setupNewCuboid are then overwritten by the scratch record. Returns the
		/// index of the record written.
		/// </summary>
		public int Transfer_toModel() {
			// microbeNr still holds the value passed to the constructor, because Load does not
			// change it.
			if (microbeNr == 0) {
				// The increment happens before the call. Example: if Model.microbeID is 4, the new
				// Microbe gets 5, the counter stays at 5, and the next cuboid made here gets 6.
				Model.objM.Add(new Microbe(++Model.microbeID));
				// The new entry is last, so its index is Count - 1. lastMicrobe is shared state
				// and names the target for the copy below.
				Model.lastMicrobe = Model.objM.Count - 1;
				Model.objM[Model.lastMicrobe].setupNewCuboid();

				Transfer_toMicrobe(Model.lastMicrobe);
				// The tree view gets the new entry only when ObjectTool.Active is set.
				if (ObjectTool.Active) {
					ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
				}
				return Model.lastMicrobe;
			} else {
				Transfer_toMicrobe(microbeNr);
				// The tree entry at the edited index takes the name that was just copied in, which
				// may have changed.
				ObjectTool.treeView1_ReplaceMicrobe(Model.objM[microbeNr].name, microbeNr);
				return microbeNr;
			}
		}

		/// <summary>
		/// The parameter hides the static field of the same name. For a new cuboid it is
		/// Model.lastMicrobe, not 0.
		/// </summary>
		private void Transfer_toMicrobe(int microbeNr) {
			// Copies into entry microbeNr the same fields that Transfer_toZeroRecord loads, plus
			// V. It then rebuilds the rotation matrices, sets the type flags and rebuilds the
			// faces.
			Model.objM[microbeNr].bPt.x = Model.objM[0].bPt.x; 
			Model.objM[microbeNr].bPt.y = Model.objM[0].bPt.y;
			Model.objM[microbeNr].bPt.z = Model.objM[0].bPt.z;
			Model.objM[microbeNr].objSize = Model.objM[0].objSize;
			Model.objM[microbeNr].primData.size = Model.objM[0].primData.size;

			Model.objM[microbeNr].matRefNr = Model.objM[0].matRefNr;
			Model.objM[microbeNr].material = Model.objM[0].material;
			Model.objM[microbeNr].Emodul = Model.objM[0].Emodul;

			Model.objM[microbeNr].ro = Model.objM[0].ro;
			Model.objM[microbeNr].M = Model.objM[0].M;
			Model.objM[microbeNr].V = Model.objM[0].V;
			Model.objM[microbeNr].tta = Model.objM[0].tta;
			Model.objM[microbeNr].tta_abs = Model.objM[0].tta_abs;
			// tta_AutoCalc decides in CalcData_Cuboid whether the moments are recomputed, so it is
			// copied with the record.
			Model.objM[microbeNr].tta_AutoCalc = Model.objM[0].tta_AutoCalc;

			Model.objM[microbeNr].f_extern = Model.objM[0].f_extern;
			Model.objM[microbeNr].f_abs = Model.objM[0].f_abs;

			Model.objM[microbeNr].u.x = Model.objM[0].u.x;
			Model.objM[microbeNr].u.y = Model.objM[0].u.y;
			Model.objM[microbeNr].u.z = Model.objM[0].u.z;

			Model.objM[microbeNr].omg.x = Model.objM[0].omg.x;
			Model.objM[microbeNr].omg.y = Model.objM[0].omg.y;
			Model.objM[microbeNr].omg.z = Model.objM[0].omg.z;
			
			Model.objM[microbeNr].ang.x = Model.objM[0].ang.x;
			Model.objM[microbeNr].ang.y = Model.objM[0].ang.y;
			Model.objM[microbeNr].ang.z = Model.objM[0].ang.z;
			
			// The rotation matrices are rebuilt from the angles rather than copied. This keeps RT
			// and RT_INV consistent with ang.
			Model.objM[microbeNr].RT.Reset();
			Model.objM[microbeNr].RT.RotXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);
			Model.objM[microbeNr].RT_INV.Reset();
			Model.objM[microbeNr].RT_INV.RotInvXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);

			Model.objM[microbeNr].c_iActLinear = Model.objM[0].c_iActLinear;
			Model.objM[microbeNr].c_iActQuad = Model.objM[0].c_iActQuad;
			Model.objM[microbeNr].iActMethod = Model.objM[0].iActMethod;
			Model.objM[microbeNr].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
			Model.objM[microbeNr].iActMode = Model.objM[0].iActMode;
			Model.objM[microbeNr].iAct = Model.objM[0].iAct;
			
			Model.objM[microbeNr].name = Model.objM[0].name;
			Model.objM[microbeNr].colorIndex = Model.objM[0].colorIndex;
			Model.objM[microbeNr].colorName = Model.objM[0].colorName;
			Model.objM[microbeNr].cRed = Model.objM[0].cRed;
			Model.objM[microbeNr].cGreen = Model.objM[0].cGreen;
			Model.objM[microbeNr].cBlue = Model.objM[0].cBlue;
			Model.objM[microbeNr].visible = Model.objM[0].visible;
			Model.objM[microbeNr].simMember= Model.objM[0].simMember;
			// These flags are set here rather than copied, so every record written by this
			// dialog is in use and is a cuboid.
			Model.objM[microbeNr].inUse = true;
			Model.objM[microbeNr].primType = primitiveType.CUBOID;
			Model.objM[microbeNr].primData.primType = primitiveType.CUBOID;
			// The six faces and their normals follow from the size.
			CreatePrimitive_NullPos.setNormVectors_External(microbeNr);
		}

		/// <summary>
		/// Only the fields this dialog shows or needs are copied. Whatever ClearRecord did not
		/// reset stays as it was.
		/// </summary>
		private void Transfer_toZeroRecord() {
			Model.objM[0].bPt.x = Model.objM[microbeNr].bPt.x; 
			Model.objM[0].bPt.y = Model.objM[microbeNr].bPt.y;
			Model.objM[0].bPt.z = Model.objM[microbeNr].bPt.z;
			Model.objM[0].objSize = Model.objM[microbeNr].objSize;
			Model.objM[0].primData.size = Model.objM[microbeNr].primData.size;

			Model.objM[0].matRefNr = Model.objM[microbeNr].matRefNr;
			Model.objM[0].material = Model.objM[microbeNr].material;
			Model.objM[0].Emodul = Model.objM[microbeNr].Emodul;

			Model.objM[0].ro = Model.objM[microbeNr].ro;
			Model.objM[0].M = Model.objM[microbeNr].M;
			Model.objM[0].tta.x = Model.objM[microbeNr].tta.x;
			Model.objM[0].tta.y = Model.objM[microbeNr].tta.y;
			Model.objM[0].tta.z = Model.objM[microbeNr].tta.z;
			Model.objM[0].tta_abs = Model.objM[microbeNr].tta_abs;
			Model.objM[0].tta_AutoCalc = Model.objM[microbeNr].tta_AutoCalc;

			Model.objM[0].f_extern = Model.objM[microbeNr].f_extern;
			Model.objM[0].f_abs = Model.objM[microbeNr].f_abs;

			Model.objM[0].u.x = Model.objM[microbeNr].u.x;
			Model.objM[0].u.y = Model.objM[microbeNr].u.y;
			Model.objM[0].u.z = Model.objM[microbeNr].u.z;

			Model.objM[0].omg.x = Model.objM[microbeNr].omg.x;
			Model.objM[0].omg.y = Model.objM[microbeNr].omg.y;
			Model.objM[0].omg.z = Model.objM[microbeNr].omg.z;
			
			Model.objM[0].ang.x = Model.objM[microbeNr].ang.x;
			Model.objM[0].ang.y = Model.objM[microbeNr].ang.y;
			Model.objM[0].ang.z = Model.objM[microbeNr].ang.z;
			
			// The scratch record may have no matrices yet. They are created here before Reset and
			// the rotation calls below use them.
			if (Model.objM[0].RT == null) {	
				Model.objM[0].RT = new Matrix3D();
				Model.objM[0].RT.Reset();
			}
			if (Model.objM[0].RT_INV == null) {
				Model.objM[0].RT_INV = new Matrix3D();
				Model.objM[0].RT_INV.Reset();
			}

			// Ibody and Ibody_INV are only created and reset when missing; nothing from the target
			// is copied into them.
			if (Model.objM[0].Ibody == null) {
				Model.objM[0].Ibody = new Matrix3D();
				Model.objM[0].Ibody.Reset();
			}
			if (Model.objM[0].Ibody_INV == null) {
				Model.objM[0].Ibody_INV = new Matrix3D();
				Model.objM[0].Ibody_INV.Reset();
			}

			// Rebuilt from the target's angles, which equal the ang values just copied into the
			// scratch record.
			Model.objM[0].RT.Reset();
			Model.objM[0].RT.RotXYZ(Model.objM[microbeNr].ang.x, Model.objM[microbeNr].ang.y, Model.objM[microbeNr].ang.z);
			Model.objM[0].RT_INV.Reset();
			Model.objM[0].RT_INV.RotInvXYZ(Model.objM[microbeNr].ang.x, Model.objM[microbeNr].ang.y, Model.objM[microbeNr].ang.z);

			Model.objM[0].c_iActLinear = Model.objM[microbeNr].c_iActLinear;
			Model.objM[0].c_iActQuad = Model.objM[microbeNr].c_iActQuad;
			Model.objM[0].iActMethod = Model.objM[microbeNr].iActMethod;
			Model.objM[0].iActAbsorbFactor = Model.objM[microbeNr].iActAbsorbFactor;
			Model.objM[0].iActMode = Model.objM[microbeNr].iActMode;
			Model.objM[0].iAct = Model.objM[microbeNr].iAct;
			
			Model.objM[0].name = Model.objM[microbeNr].name;
			Model.objM[0].colorIndex = Model.objM[microbeNr].colorIndex;
			Model.objM[0].colorName = Model.objM[microbeNr].colorName;
			Model.objM[0].cRed = Model.objM[microbeNr].cRed;
			Model.objM[0].cGreen = Model.objM[microbeNr].cGreen;
			Model.objM[0].cBlue = Model.objM[microbeNr].cBlue;
			Model.objM[0].visible = Model.objM[microbeNr].visible;
			Model.objM[0].simMember= Model.objM[microbeNr].simMember;
		}
		
		/// <summary>
		/// Also bound to fld_position_x, so it reads the sender's text instead of a fixed box. No
		/// refresh follows, so the matching box on the other tab shows the old value until the next
		/// setupAllVariables.
		/// </summary>
		private void fld_Center_x_Leave(object sender, System.EventArgs e)	{
			double tmpValue;
			// If parsing fails, the model keeps its old value and the text box keeps what was
			// typed.
			if (Double.TryParse(((TextBox)sender).Text, out tmpValue)) {
				Model.objM[0].bPt.x = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_Center_y_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(((TextBox)sender).Text, out tmpValue)) {
				Model.objM[0].bPt.y = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_Center_z_Leave(object sender, System.EventArgs e)	{
			double tmpValue;
			if (Double.TryParse(((TextBox)sender).Text, out tmpValue)) {
				Model.objM[0].bPt.z = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		/// <summary>
		/// Zero and negative lengths are accepted. Example: dx = 0 gives V = 0 and M = 0, and
		/// fld_Mass_Leave then leaves ro unchanged because it divides only when V &gt; 0.
		/// </summary>
		private void fld_dx_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_dx.Text, out tmpValue)) {
				Model.objM[0].primData.size.x = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			// Runs even when parsing fails. It rewrites every field from the model, so invalid
			// text is replaced by the stored size.
			CalcData_Cuboid();
		}

		private void fld_dy_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_dy.Text, out tmpValue)) {
				Model.objM[0].primData.size.y = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			CalcData_Cuboid();
		}

		private void fld_dz_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_dz.Text, out tmpValue)) {
				Model.objM[0].primData.size.z = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
			}
			CalcData_Cuboid();
		}
		 
		/// <summary>
		/// Example: ro = 2 with a volume of 3 gives M = 6 after the recompute. When tta_AutoCalc is
		/// set, the moments follow the new mass.
		/// </summary>
		private void fld_Density_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_Density.Text, out tmpValue)) {
				Model.objM[0].ro = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13);
			}
			CalcData_Cuboid();
		}

		/// <summary>
		/// When V is 0, for example before a size is entered, the typed mass does not survive: ro
		/// is left alone and CalcData_Cuboid sets M = ro times 0 = 0.
		/// </summary>
		private void fld_Mass_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_Mass.Text, out tmpValue)) {
				Model.objM[0].M = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 14);
			}
			// Density is derived from the entered mass. Example: M = 10 and V = 2 give ro = 5.
			// CalcData_Cuboid then recomputes M = ro*V, which returns the same mass.
			if (Model.objM[0].V > 0.0) Model.objM[0].ro = Model.objM[0].M/Model.objM[0].V;
			CalcData_Cuboid();
		}

		private void fld_ttm_x_Leave(object sender, System.EventArgs e) { 
		}

		private void fld_ttm_y_Leave(object sender, System.EventArgs e) { 
		}

		private void fld_ttm_z_Leave(object sender, System.EventArgs e) { 
		}

		/// <summary>
		/// The external force is stored without a refresh. Text that fails to parse stays in the
		/// box, and the record keeps the old force.
		/// </summary>
		private void fld_extForce_x_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_extForce_x.Text, out tmpValue)) {
				Model.objM[0].f_extern.x = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void fld_extForce_y_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_extForce_y.Text, out tmpValue)) {
				Model.objM[0].f_extern.y = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void fld_extForce_z_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_extForce_z.Text, out tmpValue)) {
				Model.objM[0].f_extern.z = tmpValue * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		/// <summary>
		/// Velocity follows the same rule: no refresh, invalid text stays in the box, and the
		/// record keeps its velocity.
		/// </summary>
		private void fld_velocity_x_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_velocity_x.Text, out tmpValue)) {
				Model.objM[0].u.x = tmpValue *  SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		private void fld_velocity_y_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_velocity_y.Text, out tmpValue)) {
				Model.objM[0].u.y = tmpValue *  SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		private void fld_velocity_z_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_velocity_z.Text, out tmpValue)) {
				Model.objM[0].u.z = tmpValue *  SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		private void fld_iActConst_Linear_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			if (Double.TryParse(fld_iActConst_Linear.Text, out tmpValue)) {
				Model.objM[0].c_iActLinear = tmpValue;
			}
			// The refresh replaces invalid text with the stored constant and reselects the
			// matching preset in cbo_iActConst.
			setupAllVariables();
		}

		/// <summary>
		/// Works like the linear constant. After either edit, cbo_iActConst shows a preset only if
		/// both constants equal that preset.
		/// </summary>
		private void fld_iActConst_Quad_Leave(object sender, System.EventArgs e)	{
			double tmpValue;
			if (Double.TryParse(fld_iActConst_Quad.Text, out tmpValue)) {
				Model.objM[0].c_iActQuad = tmpValue;
			}
			setupAllVariables();
		}

		private void fld_Elastic_Leave(object sender, System.EventArgs e) {
			double tmpValue;
			// Only values from 0 to 100 are accepted. Example: entering 30 stores a factor of
			// 0.70.
			if (Double.TryParse(fld_Elastic.Text, out tmpValue) && ((tmpValue >= 0)&& (tmpValue <= 100))) {
				Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - tmpValue);
			}
			// Computed from the stored factor whether or not the input was accepted, so invalid or
			// out-of-range text is replaced by the current percentages.
			double plast = (100.0 * (1.0 - Model.objM[0].iActAbsorbFactor));
			double elast = (100.0 * Model.objM[0].iActAbsorbFactor);
			fld_Elastic.Text = plast.ToString();
			fld_Plastic.Text = elast.ToString();

			bool valueFound=false;
			
			// Exact comparison with the preset percentages. Example: a factor of 0.9 gives 90 and
			// selects index 6. Any other value selects index 0, the custom entry.
			if (elast == 100) { cbo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; valueFound = true;}
			if (elast ==  90) { cbo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; valueFound = true;}
			if (elast ==  75) { cbo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; valueFound = true;}
			if (elast ==  50) { cbo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; valueFound = true;}
			if (elast ==  25) { cbo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; valueFound = true;}
			if (elast ==  10) { cbo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; valueFound = true;}
			if (elast ==   0) { cbo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; valueFound = true;}

			if (valueFound == false) {
				cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;
			}

		}

		/// <summary>
		/// The plastic percentage is the factor times 100, and values outside 0 to 100 are ignored.
		/// Example: entering 25 stores 0.25 and then selects method index 3.
		/// </summary>
		private void fld_Plastic_Leave(object sender, System.EventArgs e)	{
			double tmpValue;
			if (Double.TryParse(fld_Plastic.Text, out tmpValue) && ((tmpValue >= 0)&& (tmpValue <= 100))) {
				Model.objM[0].iActAbsorbFactor = 0.01 * tmpValue;
			}
			// Setting cbo_iActMethod below fires its handler. For preset indices the handler
			// rewrites iActAbsorbFactor with the same preset value.
			double plast = (100 * (1 - Model.objM[0].iActAbsorbFactor));
			double elast = (100 *  Model.objM[0].iActAbsorbFactor);
			fld_Elastic.Text = plast.ToString();
			fld_Plastic.Text = elast.ToString();
			cbo_iActMethod.SelectedIndex = 0;
			Model.objM[0].iActMethod = 0;

			bool valueFound=false;
			
			if (elast == 100) { cbo_iActMethod.SelectedIndex = 7; Model.objM[0].iActMethod = 7; valueFound = true;}
			if (elast ==  90) { cbo_iActMethod.SelectedIndex = 6; Model.objM[0].iActMethod = 6; valueFound = true;}
			if (elast ==  75) { cbo_iActMethod.SelectedIndex = 5; Model.objM[0].iActMethod = 5; valueFound = true;}
			if (elast ==  50) { cbo_iActMethod.SelectedIndex = 4; Model.objM[0].iActMethod = 4; valueFound = true;}
			if (elast ==  25) { cbo_iActMethod.SelectedIndex = 3; Model.objM[0].iActMethod = 3; valueFound = true;}
			if (elast ==  10) { cbo_iActMethod.SelectedIndex = 2; Model.objM[0].iActMethod = 2; valueFound = true;}
			if (elast ==   0) { cbo_iActMethod.SelectedIndex = 1; Model.objM[0].iActMethod = 1; valueFound = true;}

			if (valueFound == false) {
				cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;
			}
		}

		/// <summary>
		/// Stored exactly as typed. Empty text gives an empty name, which OK also passes to the
		/// tree view.
		/// </summary>
		private void fld_Name_Leave(object sender, System.EventArgs e)	{
			Model.objM[0].name = fld_Name.Text;
		}


		#endregion INPUT EVENTS
		#region =========================================== FUNCTION_CALLS ========	//

		/// <summary>
		/// Index 0 leaves ro and Emodul as they are. Cases 12, 18 and 19 set only ro, so Emodul
		/// keeps the value from the previous material.
		/// </summary>
		private void SetMaterialData(int refNr)	{
			// refNr is cbo_Material.SelectedIndex, so the case numbers follow the order of
			// Model.standardMaterial_Text. Indices above 21 match no case and change nothing. ro
			// is written without SysFactor, so these figures are taken as values in
			// Model.calcSystem.
			switch (refNr) {
				case 0: break;
				case 1: {
					Model.objM[0].ro = 7.8;
					Model.objM[0].Emodul = 2.1;
				} break;
				case 2: {
					Model.objM[0].ro = 2.7;
					Model.objM[0].Emodul = 0.7;
				} break;
				case 3: {
					Model.objM[0].ro = 4.5;
					Model.objM[0].Emodul = 1.052;
				} break;
				case 4: {
					Model.objM[0].ro = 8.3;
					Model.objM[0].Emodul = 1.04;
				} break;
				case 5: {
					Model.objM[0].ro = 8.8;
					Model.objM[0].Emodul = 1.16;
				} break;
				case 6: {
					Model.objM[0].ro = 8.9;
					Model.objM[0].Emodul = 1.0;
				} break;
				case 7: {
					Model.objM[0].ro = 11.34;
					Model.objM[0].Emodul = 0.16;
				} break;
				case 8: {
					Model.objM[0].ro = 7.29;
					Model.objM[0].Emodul = 0.55;
				} break;
				case 9: {
					Model.objM[0].ro = 7.14;
					Model.objM[0].Emodul = 0.94;
				} break;
				case 10: {
					Model.objM[0].ro = 8.86;
					Model.objM[0].Emodul = 1.97;
				} break;
				case 11: {
					Model.objM[0].ro = 1.74;
					Model.objM[0].Emodul = 0.4515;
				} break;
				case 12: {
					Model.objM[0].ro = 8.9;
				} break;
				case 13: {
					Model.objM[0].ro = 1.06;
					Model.objM[0].Emodul = 0.03;
				} break;
				case 14: {
					Model.objM[0].ro = 2.15;
					Model.objM[0].Emodul = 0.006;
				} break;
				case 15: {
					Model.objM[0].ro = 1.05;
					Model.objM[0].Emodul = 0.033;
				} break;
				case 16: {
					Model.objM[0].ro = 1.75;
					Model.objM[0].Emodul = 0.11;
				} break;
				case 17: {
					Model.objM[0].ro = 1.7;
					Model.objM[0].Emodul = 0.125;
				} break;
				case 18: {
					Model.objM[0].ro = 0.7;
				} break;
				case 19: {
					Model.objM[0].ro = 2.4;
				} break;
				case 20: {
					Model.objM[0].ro = 2.5;
					Model.objM[0].Emodul = 0.6;
				} break;
				case 21: {
					Model.objM[0].ro = 3.15;
					Model.objM[0].Emodul = 4.0;
				} break;
			}
		}
	
		/// <summary>
		/// V = dx·dy·dz and M = ro·V; objSize is half the space diagonal. Example: 1 × 2 × 2 and
		/// ro = 7.8 give V = 4, M = 31.2 and objSize = 1.5.
		/// </summary>
		private void CalcData_Cuboid() {
			double dx = Model.objM[0].primData.size.x;
			double dy = Model.objM[0].primData.size.y;
			double dz = Model.objM[0].primData.size.z;

			// calculating characteristic data of the microbe 
			Model.objM[0].objSize = Math.Sqrt((dx * dx + dy * dy + dz * dz) / 4.0);
			Model.objM[0].V = dx * dy * dz;
			Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V;
			// The reference point sPt is reset to the origin on every recompute.
			Model.objM[0].sPt.x = 0;
			Model.objM[0].sPt.y = 0;
			Model.objM[0].sPt.z = 0;

			// Solid box: each moment uses the two edge lengths across that axis, as M(a² + b²)/12
			// (as Microbe.setMomentOfInertia). When tta_AutoCalc is false, the stored values are kept.
			if (Model.objM[0].tta_AutoCalc == true) {
				Model.objM[0].tta.x = Model.objM[0].M * (dy * dy + dz * dz) / 12.0;
				Model.objM[0].tta.y = Model.objM[0].M * (dx * dx + dz * dz) / 12.0;
				Model.objM[0].tta.z = Model.objM[0].M * (dx * dx + dy * dy) / 12.0;
				Model.objM[0].tta_abs = Math.Sqrt(Model.objM[0].tta.x * Model.objM[0].tta.x + Model.objM[0].tta.y * Model.objM[0].tta.y + Model.objM[0].tta.z * Model.objM[0].tta.z);
			}
			
			// This refresh is not guarded by setupAllVar_active, so it also runs when the material
			// combo changes inside setupAllVariables.
			setupAllVariables();
		}
		#endregion FUNCTION CALLS
		
		/// <summary>
		/// Unchecking restores nothing. The selections already made stay in effect.
		/// </summary>
		private void check_SetDefaults_CheckedChanged(object sender, System.EventArgs e) {
			if (check_SetDefaults.CheckState == CheckState.Checked) {
				// Each assignment raises its handler. Index 3 sets both constants to 0.01, index 6
				// sets the absorb factor to 0.90, and index 1 selects the ACTIVE mode with iAct
				// set to true.
				cbo_iActConst.SelectedIndex = 3; 
				cbo_iActMethod.SelectedIndex = 6; 
				cbo_iActMode.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// A checked box gives visible = true; any other state gives false.
		/// </summary>
		private void check_Visibilty_CheckedChanged(object sender, System.EventArgs e) {
			if (check_Visibilty.CheckState == CheckState.Checked) {
				Model.objM[0].visible = true;
			} else {
				Model.objM[0].visible = false;
			}
		}

		/// <summary>
		/// Both radio buttons write simMember. When the selection switches, both handlers run and
		/// end in the same state.
		/// </summary>
		private void radio_simMember_CheckedChanged(object sender, System.EventArgs e) {
			if (radio_simMember.Checked == true) {
				Model.objM[0].simMember = true;
			} else {
				Model.objM[0].simMember = false;
			}
		}

		private void radio_FixedInSpace_CheckedChanged(object sender, System.EventArgs e) {
			if (radio_FixedInSpace.Checked == true) {
				Model.objM[0].simMember = false;
			} else {
				Model.objM[0].simMember = true;
			}
		}
		
		#region boilerMadeForm
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes components when disposing is true, then disposes the base form.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing){
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, places and wires every control. Three details affect behaviour: the dynamic
		/// tab's position boxes call the center Leave handlers; the cbo_UnitSystem items are listed
		/// in the order setupAllUnits expects; and the moment-of-inertia and angular-velocity boxes
		/// are read-only.
		/// </summary>
		private void InitializeComponent() {
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.fld_Plastic = new System.Windows.Forms.TextBox();
			this.fld_Elastic = new System.Windows.Forms.TextBox();
			this.cbo_iActMethod = new System.Windows.Forms.ComboBox();
			this.cbo_iActMode = new System.Windows.Forms.ComboBox();
			this.cbo_iActConst = new System.Windows.Forms.ComboBox();
			this.check_iActMember = new System.Windows.Forms.CheckBox();
			this.label36 = new System.Windows.Forms.Label();
			this.tabPhysicsDynamic = new System.Windows.Forms.TabPage();
			this.txt_unit_Velocity = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.fld_velocity_z = new System.Windows.Forms.TextBox();
			this.fld_velocity_y = new System.Windows.Forms.TextBox();
			this.fld_velocity_x = new System.Windows.Forms.TextBox();
			this.txt_unit_Omega = new System.Windows.Forms.TextBox();
			this.fld_omega_abs = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.txt_unit_Position2 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.fld_position_z = new System.Windows.Forms.TextBox();
			this.fld_position_y = new System.Windows.Forms.TextBox();
			this.fld_position_x = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.cbo_Material = new System.Windows.Forms.ComboBox();
			this.check_SetDefaults = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.tabInteraction = new System.Windows.Forms.TabPage();
			this.label24 = new System.Windows.Forms.Label();
			this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.check_Visibilty = new System.Windows.Forms.CheckBox();
			this.cbo_Color = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.fld_Name = new System.Windows.Forms.TextBox();
			this.radio_FixedInSpace = new System.Windows.Forms.RadioButton();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.btnGetColor = new System.Windows.Forms.Button();
			this.radio_simMember = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.fld_dx = new System.Windows.Forms.TextBox();
			this.fld_dy = new System.Windows.Forms.TextBox();
			this.fld_dz = new System.Windows.Forms.TextBox();
			this.fld_extForce_z = new System.Windows.Forms.TextBox();
			this.txt_unit_ExtForce = new System.Windows.Forms.TextBox();
			this.txt_unit_TM = new System.Windows.Forms.TextBox();
			this.txt_unit_Mass = new System.Windows.Forms.TextBox();
			this.txt_unit_Density = new System.Windows.Forms.TextBox();
			this.fld_Mass = new System.Windows.Forms.TextBox();
			this.fld_extForce_x = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_unit_Center = new System.Windows.Forms.TextBox();
			this.fld_extForce_y = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabGeometry = new System.Windows.Forms.TabPage();
			this.txt_unit_Size = new System.Windows.Forms.TextBox();
			this.fld_Center_z = new System.Windows.Forms.TextBox();
			this.fld_Center_y = new System.Windows.Forms.TextBox();
			this.fld_Center_x = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPhysicStatic = new System.Windows.Forms.TabPage();
			this.fld_ttm_abs = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.fld_ttm_z = new System.Windows.Forms.TextBox();
			this.fld_ttm_y = new System.Windows.Forms.TextBox();
			this.fld_ttm_x = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.fld_Density = new System.Windows.Forms.TextBox();
			this.check_AutoMOF = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabPhysicsDynamic.SuspendLayout();
			this.tabInteraction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabGeneral.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabGeometry.SuspendLayout();
			this.tabPhysicStatic.SuspendLayout();
			this.SuspendLayout();
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(315, 141);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(21, 13);
			this.label23.TabIndex = 49;
			this.label23.Text = "[%]";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(315, 116);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(21, 13);
			this.label22.TabIndex = 48;
			this.label22.Text = "[%]";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(105, 141);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(129, 13);
			this.label20.TabIndex = 47;
			this.label20.Text = "Percentage Plastic ..........";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(105, 119);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(129, 13);
			this.label21.TabIndex = 46;
			this.label21.Text = "Percentage Elastic ..........";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 22);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(102, 13);
			this.label17.TabIndex = 45;
			this.label17.Text = "Interaction Constant";
			// 
			// fld_Plastic
			// 
			this.fld_Plastic.Location = new System.Drawing.Point(235, 138);
			this.fld_Plastic.Name = "fld_Plastic";
			this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Plastic.TabIndex = 44;
			this.fld_Plastic.Leave += new System.EventHandler(this.fld_Plastic_Leave);
			// 
			// fld_Elastic
			// 
			this.fld_Elastic.Location = new System.Drawing.Point(235, 116);
			this.fld_Elastic.Name = "fld_Elastic";
			this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Elastic.TabIndex = 43;
			this.fld_Elastic.Leave += new System.EventHandler(this.fld_Elastic_Leave);
			// 
			// cbo_iActMethod
			// 
			this.cbo_iActMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_iActMethod.FormattingEnabled = true;
			this.cbo_iActMethod.Location = new System.Drawing.Point(108, 94);
			this.cbo_iActMethod.Name = "cbo_iActMethod";
			this.cbo_iActMethod.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMethod.TabIndex = 42;
			this.cbo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMethod_SelectedIndexChanged);
			// 
			// cbo_iActMode
			// 
			this.cbo_iActMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_iActMode.FormattingEnabled = true;
			this.cbo_iActMode.Location = new System.Drawing.Point(108, 174);
			this.cbo_iActMode.Name = "cbo_iActMode";
			this.cbo_iActMode.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMode.TabIndex = 41;
			this.cbo_iActMode.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMode_SelectedIndexChanged);
			// 
			// cbo_iActConst
			// 
			this.cbo_iActConst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_iActConst.FormattingEnabled = true;
			this.cbo_iActConst.IntegralHeight = false;
			this.cbo_iActConst.Location = new System.Drawing.Point(108, 19);
			this.cbo_iActConst.Name = "cbo_iActConst";
			this.cbo_iActConst.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActConst.TabIndex = 40;
			this.cbo_iActConst.SelectedIndexChanged += new System.EventHandler(this.cbo_iActConst_SelectedIndexChanged);
			// 
			// check_iActMember
			// 
			this.check_iActMember.AutoSize = true;
			this.check_iActMember.Enabled = false;
			this.check_iActMember.Location = new System.Drawing.Point(108, 203);
			this.check_iActMember.Name = "check_iActMember";
			this.check_iActMember.Size = new System.Drawing.Size(157, 17);
			this.check_iActMember.TabIndex = 39;
			this.check_iActMember.Text = "(takes part on interactions?)";
			this.check_iActMember.UseVisualStyleBackColor = true;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(185, 97);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(82, 13);
			this.label36.TabIndex = 96;
			this.label36.Text = "(absolute value)";
			// 
			// tabPhysicsDynamic
			// 
			this.tabPhysicsDynamic.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabPhysicsDynamic.Controls.Add(this.label36);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Velocity);
			this.tabPhysicsDynamic.Controls.Add(this.label38);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_velocity_x);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Omega);
			this.tabPhysicsDynamic.Controls.Add(this.fld_omega_abs);
			this.tabPhysicsDynamic.Controls.Add(this.label44);
			this.tabPhysicsDynamic.Controls.Add(this.txt_unit_Position2);
			this.tabPhysicsDynamic.Controls.Add(this.label42);
			this.tabPhysicsDynamic.Controls.Add(this.label41);
			this.tabPhysicsDynamic.Controls.Add(this.label40);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_position_x);
			this.tabPhysicsDynamic.Controls.Add(this.label39);
			this.tabPhysicsDynamic.Location = new System.Drawing.Point(4, 22);
			this.tabPhysicsDynamic.Name = "tabPhysicsDynamic";
			this.tabPhysicsDynamic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPhysicsDynamic.Size = new System.Drawing.Size(352, 274);
			this.tabPhysicsDynamic.TabIndex = 2;
			this.tabPhysicsDynamic.Text = "Physics (dynamic)";
			// 
			// txt_unit_Velocity
			// 
			this.txt_unit_Velocity.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Velocity.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Velocity.Location = new System.Drawing.Point(9, 38);
			this.txt_unit_Velocity.Name = "txt_unit_Velocity";
			this.txt_unit_Velocity.ReadOnly = true;
			this.txt_unit_Velocity.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Velocity.TabIndex = 95;
			this.txt_unit_Velocity.TabStop = false;
			this.txt_unit_Velocity.Text = "[cm/µs]";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(6, 22);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(92, 13);
			this.label38.TabIndex = 94;
			this.label38.Text = "Velocity ...............";
			// 
			// fld_velocity_z
			// 
			this.fld_velocity_z.Location = new System.Drawing.Point(263, 19);
			this.fld_velocity_z.Name = "fld_velocity_z";
			this.fld_velocity_z.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_z.TabIndex = 93;
			this.fld_velocity_z.Leave += new System.EventHandler(this.fld_velocity_z_Leave);
			// 
			// fld_velocity_y
			// 
			this.fld_velocity_y.Location = new System.Drawing.Point(181, 19);
			this.fld_velocity_y.Name = "fld_velocity_y";
			this.fld_velocity_y.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_y.TabIndex = 92;
			this.fld_velocity_y.Leave += new System.EventHandler(this.fld_velocity_y_Leave);
			// 
			// fld_velocity_x
			// 
			this.fld_velocity_x.Location = new System.Drawing.Point(99, 19);
			this.fld_velocity_x.Name = "fld_velocity_x";
			this.fld_velocity_x.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_x.TabIndex = 91;
			this.fld_velocity_x.Leave += new System.EventHandler(this.fld_velocity_x_Leave);
			// 
			// txt_unit_Omega
			// 
			this.txt_unit_Omega.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Omega.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Omega.Location = new System.Drawing.Point(273, 97);
			this.txt_unit_Omega.Name = "txt_unit_Omega";
			this.txt_unit_Omega.ReadOnly = true;
			this.txt_unit_Omega.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Omega.TabIndex = 85;
			this.txt_unit_Omega.TabStop = false;
			this.txt_unit_Omega.Text = "[rad/s]";
			// 
			// fld_omega_abs
			// 
			this.fld_omega_abs.Location = new System.Drawing.Point(99, 94);
			this.fld_omega_abs.Name = "fld_omega_abs";
			this.fld_omega_abs.ReadOnly = true;
			this.fld_omega_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_abs.TabIndex = 84;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(6, 97);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(86, 13);
			this.label44.TabIndex = 83;
			this.label44.Text = "Angular Velocity ";
			// 
			// txt_unit_Position2
			// 
			this.txt_unit_Position2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Position2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Position2.Location = new System.Drawing.Point(9, 74);
			this.txt_unit_Position2.Name = "txt_unit_Position2";
			this.txt_unit_Position2.ReadOnly = true;
			this.txt_unit_Position2.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Position2.TabIndex = 77;
			this.txt_unit_Position2.TabStop = false;
			this.txt_unit_Position2.Text = "[cm]";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(293, 3);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(12, 13);
			this.label42.TabIndex = 74;
			this.label42.Text = "z";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(213, 3);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(12, 13);
			this.label41.TabIndex = 73;
			this.label41.Text = "y";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(133, 2);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(12, 13);
			this.label40.TabIndex = 72;
			this.label40.Text = "x";
			// 
			// fld_position_z
			// 
			this.fld_position_z.Location = new System.Drawing.Point(263, 56);
			this.fld_position_z.Name = "fld_position_z";
			this.fld_position_z.Size = new System.Drawing.Size(80, 20);
			this.fld_position_z.TabIndex = 68;
			this.fld_position_z.Leave += new System.EventHandler(this.fld_Center_z_Leave);
			// 
			// fld_position_y
			// 
			this.fld_position_y.Location = new System.Drawing.Point(181, 56);
			this.fld_position_y.Name = "fld_position_y";
			this.fld_position_y.Size = new System.Drawing.Size(80, 20);
			this.fld_position_y.TabIndex = 67;
			this.fld_position_y.Leave += new System.EventHandler(this.fld_Center_y_Leave);
			// 
			// fld_position_x
			// 
			this.fld_position_x.Location = new System.Drawing.Point(99, 56);
			this.fld_position_x.Name = "fld_position_x";
			this.fld_position_x.Size = new System.Drawing.Size(80, 20);
			this.fld_position_x.TabIndex = 66;
			this.fld_position_x.Leave += new System.EventHandler(this.fld_Center_x_Leave);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(6, 58);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(92, 13);
			this.label39.TabIndex = 61;
			this.label39.Text = "Position ...............";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(315, 66);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(16, 13);
			this.label26.TabIndex = 53;
			this.label26.Text = "[-]";
			// 
			// cbo_Material
			// 
			this.cbo_Material.DropDownHeight = 300;
			this.cbo_Material.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Material.FormattingEnabled = true;
			this.cbo_Material.IntegralHeight = false;
			this.cbo_Material.Location = new System.Drawing.Point(99, 19);
			this.cbo_Material.Name = "cbo_Material";
			this.cbo_Material.Size = new System.Drawing.Size(244, 21);
			this.cbo_Material.TabIndex = 48;
			this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.cbo_Material_SelectedIndexChanged);
			// 
			// check_SetDefaults
			// 
			this.check_SetDefaults.AutoSize = true;
			this.check_SetDefaults.Location = new System.Drawing.Point(108, 225);
			this.check_SetDefaults.Name = "check_SetDefaults";
			this.check_SetDefaults.Size = new System.Drawing.Size(209, 17);
			this.check_SetDefaults.TabIndex = 52;
			this.check_SetDefaults.Text = "(set all input to material specific values)";
			this.check_SetDefaults.UseVisualStyleBackColor = true;
			this.check_SetDefaults.CheckedChanged += new System.EventHandler(this.check_SetDefaults_CheckedChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 225);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(95, 13);
			this.label25.TabIndex = 51;
			this.label25.Text = "Set Default Values";
			// 
			// tabInteraction
			// 
			this.tabInteraction.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabInteraction.Controls.Add(this.label26);
			this.tabInteraction.Controls.Add(this.check_SetDefaults);
			this.tabInteraction.Controls.Add(this.label25);
			this.tabInteraction.Controls.Add(this.label24);
			this.tabInteraction.Controls.Add(this.label23);
			this.tabInteraction.Controls.Add(this.label22);
			this.tabInteraction.Controls.Add(this.label20);
			this.tabInteraction.Controls.Add(this.label21);
			this.tabInteraction.Controls.Add(this.label17);
			this.tabInteraction.Controls.Add(this.fld_Plastic);
			this.tabInteraction.Controls.Add(this.fld_Elastic);
			this.tabInteraction.Controls.Add(this.cbo_iActMethod);
			this.tabInteraction.Controls.Add(this.cbo_iActMode);
			this.tabInteraction.Controls.Add(this.cbo_iActConst);
			this.tabInteraction.Controls.Add(this.check_iActMember);
			this.tabInteraction.Controls.Add(this.fld_iActConst_Quad);
			this.tabInteraction.Controls.Add(this.label19);
			this.tabInteraction.Controls.Add(this.label18);
			this.tabInteraction.Controls.Add(this.label16);
			this.tabInteraction.Controls.Add(this.label15);
			this.tabInteraction.Controls.Add(this.fld_iActConst_Linear);
			this.tabInteraction.Controls.Add(this.label14);
			this.tabInteraction.Location = new System.Drawing.Point(4, 22);
			this.tabInteraction.Name = "tabInteraction";
			this.tabInteraction.Padding = new System.Windows.Forms.Padding(3);
			this.tabInteraction.Size = new System.Drawing.Size(352, 274);
			this.tabInteraction.TabIndex = 3;
			this.tabInteraction.Text = "Interaction";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(315, 44);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(16, 13);
			this.label24.TabIndex = 50;
			this.label24.Text = "[-]";
			// 
			// fld_iActConst_Quad
			// 
			this.fld_iActConst_Quad.Location = new System.Drawing.Point(235, 63);
			this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
			this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Quad.TabIndex = 38;
			this.fld_iActConst_Quad.Leave += new System.EventHandler(this.fld_iActConst_Quad_Leave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 97);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 13);
			this.label19.TabIndex = 37;
			this.label19.Text = "Interaction Method";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 177);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 13);
			this.label18.TabIndex = 36;
			this.label18.Text = "Interaction Mode";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 204);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(98, 13);
			this.label16.TabIndex = 34;
			this.label16.Text = "Interaction Member";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(105, 66);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 13);
			this.label15.TabIndex = 33;
			this.label15.Text = "Const. Quadratic .............";
			// 
			// fld_iActConst_Linear
			// 
			this.fld_iActConst_Linear.Location = new System.Drawing.Point(235, 41);
			this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
			this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Linear.TabIndex = 32;
			this.fld_iActConst_Linear.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(105, 44);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(129, 13);
			this.label14.TabIndex = 31;
			this.label14.Text = "Const. Linear ...................";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(6, 98);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(96, 13);
			this.label31.TabIndex = 54;
			this.label31.Text = "Simulation Member";
			// 
			// check_Visibilty
			// 
			this.check_Visibilty.AutoSize = true;
			this.check_Visibilty.Location = new System.Drawing.Point(108, 75);
			this.check_Visibilty.Name = "check_Visibilty";
			this.check_Visibilty.Size = new System.Drawing.Size(15, 14);
			this.check_Visibilty.TabIndex = 53;
			this.check_Visibilty.UseVisualStyleBackColor = true;
			this.check_Visibilty.CheckedChanged += new System.EventHandler(this.check_Visibilty_CheckedChanged);
			// 
			// cbo_Color
			// 
			this.cbo_Color.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbo_Color.DropDownHeight = 400;
			this.cbo_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_Color.DropDownWidth = 146;
			this.cbo_Color.FormattingEnabled = true;
			this.cbo_Color.IntegralHeight = false;
			this.cbo_Color.Location = new System.Drawing.Point(108, 46);
			this.cbo_Color.Name = "cbo_Color";
			this.cbo_Color.Size = new System.Drawing.Size(146, 21);
			this.cbo_Color.TabIndex = 52;
			this.cbo_Color.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbo_Color_DrawItem);
			this.cbo_Color.SelectedIndexChanged += new System.EventHandler(this.cbo_Color_SelectedIndexChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(6, 76);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(100, 13);
			this.label30.TabIndex = 51;
			this.label30.Text = "Visibility ..................";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(6, 49);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(100, 13);
			this.label29.TabIndex = 50;
			this.label29.Text = "Color ......................";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(6, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(101, 13);
			this.label28.TabIndex = 49;
			this.label28.Text = "Name .....................";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "use unit system :";
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Items.AddRange(new object[] {
            "m-kg-s  system",
            "cm-g-µs  system",
            "cm-g-s  system"});
			this.cbo_UnitSystem.Location = new System.Drawing.Point(103, 10);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(127, 21);
			this.cbo_UnitSystem.TabIndex = 10;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 254);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(444, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(525, 315);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// fld_Name
			// 
			this.fld_Name.Location = new System.Drawing.Point(108, 19);
			this.fld_Name.Name = "fld_Name";
			this.fld_Name.Size = new System.Drawing.Size(227, 20);
			this.fld_Name.TabIndex = 57;
			this.fld_Name.Leave += new System.EventHandler(this.fld_Name_Leave);
			// 
			// radio_FixedInSpace
			// 
			this.radio_FixedInSpace.AutoSize = true;
			this.radio_FixedInSpace.Location = new System.Drawing.Point(128, 96);
			this.radio_FixedInSpace.Name = "radio_FixedInSpace";
			this.radio_FixedInSpace.Size = new System.Drawing.Size(95, 17);
			this.radio_FixedInSpace.TabIndex = 56;
			this.radio_FixedInSpace.TabStop = true;
			this.radio_FixedInSpace.Text = "Fixed in Space";
			this.radio_FixedInSpace.UseVisualStyleBackColor = true;
			this.radio_FixedInSpace.CheckedChanged += new System.EventHandler(this.radio_FixedInSpace_CheckedChanged);
			// 
			// tabGeneral
			// 
			this.tabGeneral.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabGeneral.Controls.Add(this.btnGetColor);
			this.tabGeneral.Controls.Add(this.fld_Name);
			this.tabGeneral.Controls.Add(this.radio_FixedInSpace);
			this.tabGeneral.Controls.Add(this.radio_simMember);
			this.tabGeneral.Controls.Add(this.label31);
			this.tabGeneral.Controls.Add(this.check_Visibilty);
			this.tabGeneral.Controls.Add(this.cbo_Color);
			this.tabGeneral.Controls.Add(this.label30);
			this.tabGeneral.Controls.Add(this.label29);
			this.tabGeneral.Controls.Add(this.label28);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(352, 274);
			this.tabGeneral.TabIndex = 4;
			this.tabGeneral.Text = "General";
			// 
			// btnGetColor
			// 
			this.btnGetColor.Location = new System.Drawing.Point(260, 44);
			this.btnGetColor.Name = "btnGetColor";
			this.btnGetColor.Size = new System.Drawing.Size(75, 23);
			this.btnGetColor.TabIndex = 58;
			this.btnGetColor.Text = "Color Table";
			this.btnGetColor.UseVisualStyleBackColor = true;
			this.btnGetColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnGetColor_MouseClick);
			// 
			// radio_simMember
			// 
			this.radio_simMember.AutoSize = true;
			this.radio_simMember.Location = new System.Drawing.Point(108, 98);
			this.radio_simMember.Name = "radio_simMember";
			this.radio_simMember.Size = new System.Drawing.Size(14, 13);
			this.radio_simMember.TabIndex = 55;
			this.radio_simMember.TabStop = true;
			this.radio_simMember.UseVisualStyleBackColor = true;
			this.radio_simMember.CheckedChanged += new System.EventHandler(this.radio_simMember_CheckedChanged);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(6, 22);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(89, 13);
			this.label27.TabIndex = 49;
			this.label27.Text = "Material ..............";
			// 
			// fld_dx
			// 
			this.fld_dx.Location = new System.Drawing.Point(99, 56);
			this.fld_dx.Name = "fld_dx";
			this.fld_dx.Size = new System.Drawing.Size(80, 20);
			this.fld_dx.TabIndex = 40;
			this.fld_dx.Leave += new System.EventHandler(this.fld_dx_Leave);
			// 
			// fld_dy
			// 
			this.fld_dy.Location = new System.Drawing.Point(181, 56);
			this.fld_dy.Name = "fld_dy";
			this.fld_dy.Size = new System.Drawing.Size(80, 20);
			this.fld_dy.TabIndex = 41;
			this.fld_dy.Leave += new System.EventHandler(this.fld_dy_Leave);
			// 
			// fld_dz
			// 
			this.fld_dz.Location = new System.Drawing.Point(263, 56);
			this.fld_dz.Name = "fld_dz";
			this.fld_dz.Size = new System.Drawing.Size(80, 20);
			this.fld_dz.TabIndex = 42;
			this.fld_dz.Leave += new System.EventHandler(this.fld_dz_Leave);
			// 
			// fld_extForce_z
			// 
			this.fld_extForce_z.Location = new System.Drawing.Point(263, 231);
			this.fld_extForce_z.Name = "fld_extForce_z";
			this.fld_extForce_z.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_z.TabIndex = 99;
			this.fld_extForce_z.Leave += new System.EventHandler(this.fld_extForce_z_Leave);
			// 
			// txt_unit_ExtForce
			// 
			this.txt_unit_ExtForce.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_ExtForce.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_ExtForce.Location = new System.Drawing.Point(9, 250);
			this.txt_unit_ExtForce.Name = "txt_unit_ExtForce";
			this.txt_unit_ExtForce.ReadOnly = true;
			this.txt_unit_ExtForce.Size = new System.Drawing.Size(87, 13);
			this.txt_unit_ExtForce.TabIndex = 64;
			this.txt_unit_ExtForce.TabStop = false;
			this.txt_unit_ExtForce.Text = "[N]";
			// 
			// txt_unit_TM
			// 
			this.txt_unit_TM.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_TM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_TM.Location = new System.Drawing.Point(185, 164);
			this.txt_unit_TM.Name = "txt_unit_TM";
			this.txt_unit_TM.ReadOnly = true;
			this.txt_unit_TM.Size = new System.Drawing.Size(76, 13);
			this.txt_unit_TM.TabIndex = 63;
			this.txt_unit_TM.TabStop = false;
			this.txt_unit_TM.Text = "[kg m2]";
			// 
			// txt_unit_Mass
			// 
			this.txt_unit_Mass.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Mass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Mass.Location = new System.Drawing.Point(226, 75);
			this.txt_unit_Mass.Name = "txt_unit_Mass";
			this.txt_unit_Mass.ReadOnly = true;
			this.txt_unit_Mass.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Mass.TabIndex = 62;
			this.txt_unit_Mass.TabStop = false;
			this.txt_unit_Mass.Text = "[kg]";
			// 
			// txt_unit_Density
			// 
			this.txt_unit_Density.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Density.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Density.Location = new System.Drawing.Point(226, 49);
			this.txt_unit_Density.Name = "txt_unit_Density";
			this.txt_unit_Density.ReadOnly = true;
			this.txt_unit_Density.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Density.TabIndex = 61;
			this.txt_unit_Density.TabStop = false;
			this.txt_unit_Density.Text = "[kg/m3]";
			// 
			// fld_Mass
			// 
			this.fld_Mass.Location = new System.Drawing.Point(99, 72);
			this.fld_Mass.Name = "fld_Mass";
			this.fld_Mass.Size = new System.Drawing.Size(121, 20);
			this.fld_Mass.TabIndex = 57;
			this.fld_Mass.Leave += new System.EventHandler(this.fld_Mass_Leave);
			// 
			// fld_extForce_x
			// 
			this.fld_extForce_x.Location = new System.Drawing.Point(99, 231);
			this.fld_extForce_x.Name = "fld_extForce_x";
			this.fld_extForce_x.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_x.TabIndex = 97;
			this.fld_extForce_x.Leave += new System.EventHandler(this.fld_extForce_x_Leave);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 59);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(91, 13);
			this.label9.TabIndex = 37;
			this.label9.Text = "Size ...................";
			// 
			// txt_unit_Center
			// 
			this.txt_unit_Center.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Center.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Center.Location = new System.Drawing.Point(9, 38);
			this.txt_unit_Center.Name = "txt_unit_Center";
			this.txt_unit_Center.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Center.TabIndex = 34;
			this.txt_unit_Center.TabStop = false;
			this.txt_unit_Center.Text = "[cm]";
			// 
			// fld_extForce_y
			// 
			this.fld_extForce_y.Location = new System.Drawing.Point(181, 231);
			this.fld_extForce_y.Name = "fld_extForce_y";
			this.fld_extForce_y.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_y.TabIndex = 98;
			this.fld_extForce_y.Leave += new System.EventHandler(this.fld_extForce_y_Leave);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(144, 117);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(0, 13);
			this.label6.TabIndex = 43;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(301, 117);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 53;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(6, 234);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(75, 13);
			this.label35.TabIndex = 53;
			this.label35.Text = "External Force";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(6, 120);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(89, 13);
			this.label34.TabIndex = 52;
			this.label34.Text = "Moment of Inertia";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(6, 75);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(89, 13);
			this.label33.TabIndex = 51;
			this.label33.Text = "Mass ..................";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabGeometry);
			this.tabControl.Controls.Add(this.tabPhysicStatic);
			this.tabControl.Controls.Add(this.tabPhysicsDynamic);
			this.tabControl.Controls.Add(this.tabInteraction);
			this.tabControl.Controls.Add(this.tabGeneral);
			this.tabControl.Location = new System.Drawing.Point(240, 10);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(360, 300);
			this.tabControl.TabIndex = 6;
			// 
			// tabGeometry
			// 
			this.tabGeometry.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabGeometry.Controls.Add(this.txt_unit_Size);
			this.tabGeometry.Controls.Add(this.fld_Center_z);
			this.tabGeometry.Controls.Add(this.fld_Center_y);
			this.tabGeometry.Controls.Add(this.fld_Center_x);
			this.tabGeometry.Controls.Add(this.label3);
			this.tabGeometry.Controls.Add(this.label4);
			this.tabGeometry.Controls.Add(this.label37);
			this.tabGeometry.Controls.Add(this.label10);
			this.tabGeometry.Controls.Add(this.label6);
			this.tabGeometry.Controls.Add(this.fld_dx);
			this.tabGeometry.Controls.Add(this.fld_dy);
			this.tabGeometry.Controls.Add(this.fld_dz);
			this.tabGeometry.Controls.Add(this.label9);
			this.tabGeometry.Controls.Add(this.txt_unit_Center);
			this.tabGeometry.Controls.Add(this.label5);
			this.tabGeometry.Controls.Add(this.label2);
			this.tabGeometry.Location = new System.Drawing.Point(4, 22);
			this.tabGeometry.Name = "tabGeometry";
			this.tabGeometry.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeometry.Size = new System.Drawing.Size(352, 274);
			this.tabGeometry.TabIndex = 0;
			this.tabGeometry.Text = "Geometry";
			// 
			// txt_unit_Size
			// 
			this.txt_unit_Size.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Size.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Size.Location = new System.Drawing.Point(9, 75);
			this.txt_unit_Size.Name = "txt_unit_Size";
			this.txt_unit_Size.ReadOnly = true;
			this.txt_unit_Size.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Size.TabIndex = 100;
			this.txt_unit_Size.TabStop = false;
			this.txt_unit_Size.Text = "[cm]";
			// 
			// fld_Center_z
			// 
			this.fld_Center_z.Location = new System.Drawing.Point(263, 19);
			this.fld_Center_z.Name = "fld_Center_z";
			this.fld_Center_z.Size = new System.Drawing.Size(80, 20);
			this.fld_Center_z.TabIndex = 99;
			this.fld_Center_z.Leave += new System.EventHandler(this.fld_Center_z_Leave);
			// 
			// fld_Center_y
			// 
			this.fld_Center_y.Location = new System.Drawing.Point(181, 19);
			this.fld_Center_y.Name = "fld_Center_y";
			this.fld_Center_y.Size = new System.Drawing.Size(80, 20);
			this.fld_Center_y.TabIndex = 98;
			this.fld_Center_y.Leave += new System.EventHandler(this.fld_Center_y_Leave);
			// 
			// fld_Center_x
			// 
			this.fld_Center_x.Location = new System.Drawing.Point(99, 19);
			this.fld_Center_x.Name = "fld_Center_x";
			this.fld_Center_x.Size = new System.Drawing.Size(80, 20);
			this.fld_Center_x.TabIndex = 97;
			this.fld_Center_x.Leave += new System.EventHandler(this.fld_Center_x_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(293, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 13);
			this.label3.TabIndex = 96;
			this.label3.Text = "z";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(213, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 13);
			this.label4.TabIndex = 95;
			this.label4.Text = "y";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(133, 4);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(12, 13);
			this.label37.TabIndex = 94;
			this.label37.Text = "x";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(144, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 33;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "Center .................";
			// 
			// tabPhysicStatic
			// 
			this.tabPhysicStatic.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_abs);
			this.tabPhysicStatic.Controls.Add(this.label46);
			this.tabPhysicStatic.Controls.Add(this.label13);
			this.tabPhysicStatic.Controls.Add(this.label43);
			this.tabPhysicStatic.Controls.Add(this.label45);
			this.tabPhysicStatic.Controls.Add(this.label8);
			this.tabPhysicStatic.Controls.Add(this.label11);
			this.tabPhysicStatic.Controls.Add(this.label12);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_z);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_y);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_x);
			this.tabPhysicStatic.Controls.Add(this.label7);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_z);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_y);
			this.tabPhysicStatic.Controls.Add(this.fld_extForce_x);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_ExtForce);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_TM);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_Mass);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_Density);
			this.tabPhysicStatic.Controls.Add(this.fld_Mass);
			this.tabPhysicStatic.Controls.Add(this.fld_Density);
			this.tabPhysicStatic.Controls.Add(this.check_AutoMOF);
			this.tabPhysicStatic.Controls.Add(this.label35);
			this.tabPhysicStatic.Controls.Add(this.label34);
			this.tabPhysicStatic.Controls.Add(this.label33);
			this.tabPhysicStatic.Controls.Add(this.label32);
			this.tabPhysicStatic.Controls.Add(this.label27);
			this.tabPhysicStatic.Controls.Add(this.cbo_Material);
			this.tabPhysicStatic.Location = new System.Drawing.Point(4, 22);
			this.tabPhysicStatic.Name = "tabPhysicStatic";
			this.tabPhysicStatic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPhysicStatic.Size = new System.Drawing.Size(352, 274);
			this.tabPhysicStatic.TabIndex = 1;
			this.tabPhysicStatic.Text = "Physics (static)";
			// 
			// fld_ttm_abs
			// 
			this.fld_ttm_abs.Location = new System.Drawing.Point(99, 161);
			this.fld_ttm_abs.Name = "fld_ttm_abs";
			this.fld_ttm_abs.ReadOnly = true;
			this.fld_ttm_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_abs.TabIndex = 111;
			this.fld_ttm_abs.TabStop = false;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(6, 164);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(89, 13);
			this.label46.TabIndex = 110;
			this.label46.Text = "absolute .............";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(295, 216);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(12, 13);
			this.label13.TabIndex = 109;
			this.label13.Text = "z";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(215, 216);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(12, 13);
			this.label43.TabIndex = 108;
			this.label43.Text = "y";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(135, 216);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(12, 13);
			this.label45.TabIndex = 107;
			this.label45.Text = "x";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(295, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(12, 13);
			this.label8.TabIndex = 106;
			this.label8.Text = "z";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(215, 120);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(12, 13);
			this.label11.TabIndex = 105;
			this.label11.Text = "y";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(156, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(12, 13);
			this.label12.TabIndex = 104;
			this.label12.Text = "x";
			// 
			// fld_ttm_z
			// 
			this.fld_ttm_z.Location = new System.Drawing.Point(263, 135);
			this.fld_ttm_z.Name = "fld_ttm_z";
			this.fld_ttm_z.ReadOnly = true;
			this.fld_ttm_z.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_z.TabIndex = 103;
			this.fld_ttm_z.Leave += new System.EventHandler(this.fld_ttm_z_Leave);
			// 
			// fld_ttm_y
			// 
			this.fld_ttm_y.Location = new System.Drawing.Point(181, 135);
			this.fld_ttm_y.Name = "fld_ttm_y";
			this.fld_ttm_y.ReadOnly = true;
			this.fld_ttm_y.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_y.TabIndex = 102;
			this.fld_ttm_y.Leave += new System.EventHandler(this.fld_ttm_y_Leave);
			// 
			// fld_ttm_x
			// 
			this.fld_ttm_x.Location = new System.Drawing.Point(99, 135);
			this.fld_ttm_x.Name = "fld_ttm_x";
			this.fld_ttm_x.ReadOnly = true;
			this.fld_ttm_x.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_x.TabIndex = 101;
			this.fld_ttm_x.Leave += new System.EventHandler(this.fld_ttm_x_Leave);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 138);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 13);
			this.label7.TabIndex = 100;
			this.label7.Text = "components .......";
			// 
			// fld_Density
			// 
			this.fld_Density.Location = new System.Drawing.Point(99, 46);
			this.fld_Density.Name = "fld_Density";
			this.fld_Density.Size = new System.Drawing.Size(121, 20);
			this.fld_Density.TabIndex = 56;
			this.fld_Density.Leave += new System.EventHandler(this.fld_Density_Leave);
			// 
			// check_AutoMOF
			// 
			this.check_AutoMOF.AutoSize = true;
			this.check_AutoMOF.Location = new System.Drawing.Point(99, 119);
			this.check_AutoMOF.Name = "check_AutoMOF";
			this.check_AutoMOF.Size = new System.Drawing.Size(48, 17);
			this.check_AutoMOF.TabIndex = 55;
			this.check_AutoMOF.Text = "Auto";
			this.check_AutoMOF.UseVisualStyleBackColor = true;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 49);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(90, 13);
			this.label32.TabIndex = 50;
			this.label32.Text = "Density ...............";
			// 
			// CreateCuboid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 350);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CreateCuboid";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CreateCuboid";
			this.Load += new System.EventHandler(this.CreateCuboid_Load);
			this.tabPhysicsDynamic.ResumeLayout(false);
			this.tabPhysicsDynamic.PerformLayout();
			this.tabInteraction.ResumeLayout(false);
			this.tabInteraction.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabGeometry.ResumeLayout(false);
			this.tabGeometry.PerformLayout();
			this.tabPhysicStatic.ResumeLayout(false);
			this.tabPhysicStatic.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion boilerMadeForm
	}
}
