/*
 * Creates or edits a cylinder-shaped Microbe in Model.objM, using Model.objM[0] as a scratch
 * record. On load, an existing microbe (microbeNr > 0) is copied into that record; for a new
 * cylinder the record is cleared instead. Each field handler converts the typed value from the
 * dialog's unit system into Model.calcSystem units and stores it in the scratch record or in the
 * form's own end-point fields. On OK, the scratch record and end points are copied into the target
 * slot. setupAllVariables redraws every field from the stored values, guarded by
 * setupAllVar_active so combo-box events it fires don't re-enter it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	/// Description of CreateCylinder.
	/// </summary>
	public partial class CreateCylinder : Form
	{
		/// <summary>
		/// Static, so every dialog instance shares it; the constructor overwrites it on each
		/// creation. Zero selects the "append a new Microbe" path in BtnOK_Click; any other value
		/// is used directly as an index into Model.objM.
		/// </summary>
		private static int microbeNr;                            // an existing microbe will be modified or a new, if zero
		
		/// <summary>
		/// Index into the dialog's unit systems (0, 1, 2, matching the cbo_UnitSystem items and the
		/// cases in setupAllUnits). Every value shown on screen is scaled from Model.calcSystem
		/// into this system, and every value typed in is scaled back.
		/// </summary>
		private int dlgUnitSystem;                               // actual unit system for dialog
		
		private static string[] material_Text = new string[10];
		
		private string[] unitsystem = new string [3];
		
		/// <summary>
		/// Cylinder end points and centre are kept in global coordinates while the dialog is open.
		/// Transfer_toMicrobe turns them back into offsets from ctr.
		/// </summary>
		private ext3D p1;                                        // P1 in global system
		private ext3D p2;                                        // P2 in global system
		private ext3D ctr;                                       // CTR in global system
		/// <summary>
		/// Stored in calculation units, not dialog units. size_Envelope is always recomputed as
		/// sqrt((L/2)^2 + R^2) whenever length or radius changes.
		/// </summary>
		private double size_Length;
		private double size_Radius;
		private double size_Envelope;

		/// <summary>
		/// Set for the whole of setupAllVariables. Assigning SelectedIndex there raises the combo
		/// handlers, and they test this flag to skip calling setupAllVariables again.
		/// </summary>
		private bool setupAllVar_active;                         // is setupAllvariables() active ?
			

		#region Constructor
		public CreateCylinder(int nr)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Must be set before the form loads, because CreateCylinder_Load reads it to decide
			// between editing and creating.
			microbeNr = nr;   
		}
		#endregion
		
		#region Event handling review
		void CreateCylinder_Load(object sender, EventArgs e)
		{
			// Editing: the microbe is copied into the scratch record first, then the local
			// geometry is derived from that copy. Creating: the scratch record is cleared, and p1,
			// p2, ctr and the sizes keep their default zero values.
			if (microbeNr > 0)
			{
				Transfer_toZeroRecord();
				Transfer_toLocalVar();
			}
			else
			{
				Model.objM[0].ClearRecord();
			}

			// The combo boxes must be filled before setupAllVariables assigns their SelectedIndex
			// values.
			loadAllVariables();
			unitsystem = Model.unitSystem_model_Text;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			// Assigning the index raises Cbo_UnitSystemSelectedIndexChanged when it changes, which
			// already redraws fields and labels. The two calls below do the same again, so they
			// also cover the case where no event fires.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			setupAllVariables();
			setupAllUnits();
		}
		#endregion
		
		#region setup variables in form
		/// <summary>
		/// Appends the item texts from Model's tables, in table order. The combo index is therefore
		/// the same number the record fields store (matRefNr, colorIndex, iActMethod and so on).
		/// Items are only added, so calling this twice would duplicate them.
		/// </summary>
		private void loadAllVariables()
		{
			int i;

			// color selection
			for (i = 0; i < Model.lastStdColorTextItem; i++)
			{
				cbo_Color.Items.Add(Model.standardColor_Text[i]);
			}
			
			// Material
			for (i = 0; i < Model.lastStdMaterialTextItem; i++)
			{
				cbo_Material.Items.Add(Model.standardMaterial_Text[i]);
			}
				
			//Interaction Constant
			for (i = 0; i < Model.last_iActConstTextItem; i++)
			{
				cbo_iActConst.Items.Add(Model.iActConst_Text[i]);
			}

			//Interaction Mode
			for (i = 0; i < Model.last_iActModeText; i++)
			{
				cbo_iActMode.Items.Add(Model.iActMode_Text[i]);
			}

			//Interaction Method
			for (i = 0; i < Model.last_iActMethodText; i++)
			{
				cbo_iActMethod.Items.Add(Model.iActMethod_Text[i]);
			}
		}
					
		/// <summary>
		/// Rebuilds global end points as body point plus relative base/top points, then derives
		/// length and envelope. Example: base offset z = -2, top offset z = +2, bPt z = 5 gives
		/// p1.z = 3, p2.z = 7, length 4. With radius 1.5, the envelope is sqrt(0.25*16 + 2.25) =
		/// 2.5.
		/// </summary>
		private void Transfer_toLocalVar()
		{
			p1.x = Model.objM[0].primData.basisPt.x + Model.objM[0].bPt.x;
			p1.y = Model.objM[0].primData.basisPt.y + Model.objM[0].bPt.y;
			p1.z = Model.objM[0].primData.basisPt.z + Model.objM[0].bPt.z;
			p2.x = Model.objM[0].primData.topPt.x + Model.objM[0].bPt.x;
			p2.y = Model.objM[0].primData.topPt.y + Model.objM[0].bPt.y;
			p2.z = Model.objM[0].primData.topPt.z + Model.objM[0].bPt.z;
			ctr = Model.objM[0].bPt;
			
			size_Length = Model.calc3D.Distance_Point_Point(p1, p2);
			size_Radius = Model.objM[0].primData.radius;
			size_Envelope = Math.Sqrt(0.25 * size_Length*size_Length + size_Radius*size_Radius);
		}
		
		/// <summary>
		/// Writes every field from stored values. Each value is multiplied by SysFactor(calcSystem,
		/// dlgUnitSystem, index) and cast to float before ToString, which shortens the displayed
		/// digits. The index argument picks the quantity's conversion, and the input handlers pass
		/// the same index with the systems swapped.
		/// </summary>
		private void setupAllVariables()
		{
			double a, b, factor;
			
			setupAllVar_active = true;
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_zMin.Text = ((float)( p1.z * factor)).ToString();	                    
			fld_zMax.Text = ((float)( p2.z * factor)).ToString();	                    
			fld_R.Text = ((float)( size_Radius * factor)).ToString();                 
			fld_L.Text = ((float)( size_Length * factor)).ToString();              
			
			// x and y of the end points are always shown as zero, because the cylinder axis is
			// edited only along z. These fields are disabled in the designer.
			fld_xMin.Text = 0.0f.ToString();	
			fld_xMax.Text = 0.0f.ToString();
			fld_yMin.Text = 0.0f.ToString();	
			fld_yMax.Text = 0.0f.ToString();	
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);
			fld_Density.Text = ((float)( Model.objM[0].ro * factor)).ToString();  
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);
			fld_Mass.Text = ((float)( Model.objM[0].M * factor)).ToString();           
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
			fld_extForce_x.Text = ((float)( Model.objM[0].f_extern.x * factor)).ToString();
			fld_extForce_y.Text = ((float)( Model.objM[0].f_extern.y * factor)).ToString();
			fld_extForce_z.Text = ((float)( Model.objM[0].f_extern.z * factor)).ToString();
            
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 4);
			fld_extMOF_x.Text = ((float)( Model.objM[0].dm_extern.x * factor)).ToString();
			fld_extMOF_y.Text = ((float)( Model.objM[0].dm_extern.y * factor)).ToString();
			fld_extMOF_z.Text = ((float)( Model.objM[0].dm_extern.z * factor)).ToString();
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);
        	fld_ttm_x.Text = ((float)( Model.objM[0].tta.x * factor)).ToString();
			fld_ttm_y.Text = ((float)( Model.objM[0].tta.y * factor)).ToString();
			fld_ttm_z.Text = ((float)( Model.objM[0].tta.z * factor)).ToString();
			fld_ttm_abs.Text = ((float)(Model.objM[0].tta_abs * factor)).ToString();
            
			// Forced on every redraw; it is not read from tta_AutoCalc.
			check_AutoMOF.Checked = true;   
			
			//material
			cbo_Material.SelectedIndex = Model.objM[0].matRefNr;
			
			//physics(dynamic)
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2);
			fld_velocity_x.Text = ((float)(Model.objM[0].u.x * factor)).ToString();
			fld_velocity_y.Text = ((float)(Model.objM[0].u.y * factor)).ToString();
			fld_velocity_z.Text = ((float)(Model.objM[0].u.z * factor)).ToString();
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
			fld_position_x.Text = ((float)(ctr.x * factor)).ToString();
			fld_position_y.Text = ((float)(ctr.y * factor)).ToString();
			fld_position_z.Text = ((float)(ctr.z * factor)).ToString();
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
			fld_omega_x.Text = ((float)(Model.objM[0].omg.x * factor)).ToString();
			fld_omega_y.Text = ((float)(Model.objM[0].omg.y * factor)).ToString();
			fld_omega_z.Text = ((float)(Model.objM[0].omg.z * factor)).ToString();
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 7);
			fld_ang_x.Text = ((float)(Model.objM[0].ang.x * factor)).ToString();
			fld_ang_y.Text = ((float)(Model.objM[0].ang.y * factor)).ToString();
			fld_ang_z.Text = ((float)(Model.objM[0].ang.z * factor)).ToString();
			
			factor = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
			fld_omega_abs.Text = ((float)(Model.objM[0].omg_abs * factor)).ToString();
			
			check_RotLocked_z.Checked = Model.objM[0].angZ_locked;
			
			//interaction
			fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();
			fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();
			// The absorb factor f is shown as two percentages that always add up to 100. Example:
			// f = 0.25 shows elastic 75 and plastic 25.
			a = 100.0 * (1.0 - Model.objM[0].iActAbsorbFactor);
			b = 100.0 * Model.objM[0].iActAbsorbFactor;
			
			fld_Elastic.Text = a.ToString();
			fld_Plastic.Text = b.ToString();

			check_iActMember.Checked = Model.objM[0].iAct;
			
			//need adjustments
			if (Model.objM[0].c_iActLinear == 1.0 && Model.objM[0].c_iActQuad == 1.0)
			{
				cbo_iActConst.SelectedIndex = 1;
			}
			else if (Model.objM[0].c_iActLinear == 0.1 && Model.objM[0].c_iActQuad == 0.1)
			{
				cbo_iActConst.SelectedIndex = 2;
			}
			else if (Model.objM[0].c_iActLinear == 0.01 && Model.objM[0].c_iActQuad == 0.01)
			{
				cbo_iActConst.SelectedIndex = 3;
			}
			else if (Model.objM[0].c_iActLinear == 0.001 && Model.objM[0].c_iActQuad == 0.001)
			{
				cbo_iActConst.SelectedIndex = 4;
			}
			else if (Model.objM[0].c_iActLinear == 0.0001 && Model.objM[0].c_iActQuad == 0.0001)
			{
				cbo_iActConst.SelectedIndex = 5;
			}
			else if (Model.objM[0].c_iActLinear == 0.00001 && Model.objM[0].c_iActQuad == 0.00001)
			{
				cbo_iActConst.SelectedIndex = 6;
			}
			else if (Model.objM[0].c_iActLinear == 0.000001 && Model.objM[0].c_iActQuad == 0.000001)
			{
				cbo_iActConst.SelectedIndex = 7;
			}
			else if (Model.objM[0].c_iActLinear == 0.0000001 && Model.objM[0].c_iActQuad == 0.0000001)
			{
				cbo_iActConst.SelectedIndex = 8;
			}
			else if (Model.objM[0].c_iActLinear == 0.00000001 && Model.objM[0].c_iActQuad == 0.00000001)
			{
				cbo_iActConst.SelectedIndex = 9;
			}
			else
			{
				cbo_iActConst.SelectedIndex = 0;
			}
			
			cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
			
			// The combo index is the enum's integer value, so the order of cbo_iActMode items, the
			// enum, and the cases in Cbo_iActModeSelectedIndexChanged must agree.
			cbo_iActMode.SelectedIndex = (int) Model.objM[0].iActMode;
			
			// The defaults checkbox is ticked only when all three combos sit on the preset set by
			// check_SetDefaults_CheckedChanged (constant 3, method 6, mode 1).
			bool isDefault = true;
			if (cbo_iActConst.SelectedIndex != 3)
			{
				isDefault = false;
			}
			if (cbo_iActMethod.SelectedIndex != 6)
			{
				isDefault = false;
			}
			if (cbo_iActMode.SelectedIndex != 1)
			{
				isDefault = false;
			}
			
			check_SetDefaults.Checked = isDefault;
			
			//General
			fld_Name.Text = Model.objM[0].name;
			check_Visibilty.Checked = Model.objM[0].visible;
			radio_simMember.Checked = Model.objM[0].simMember;
			// The two radio buttons always show opposite states of simMember.
			radio_FixedInSpace.Checked = !Model.objM[0].simMember;
			
			cbo_Color.SelectedIndex = Model.objM[0].colorIndex;
			
			
			setupAllVar_active = false;
		}
		
		private void setupAllUnits()
		{
			// Label texts follow the cbo_UnitSystem item order. Systems 1 and 2 share the length,
			// mass and density labels and differ only in the time unit. An index outside 0..2
			// leaves the labels unchanged.
			switch (dlgUnitSystem)
			{
				case 0:
					txt_unit_dx.Text = "[m]";
					txt_unit_dy.Text = "[m]";
					
					//geometry
					txt_unit_x.Text = "[m]";
					txt_unit_y.Text = "[m]";
					txt_unit_z.Text = "[m]";
					
					//physical data static
					txt_unit_Density.Text = "[kg/m3]";
					txt_unit_Mass.Text = "[kg]";
					txt_unit_TM.Text = "[kg m2]";
					txt_unit_ExtForce.Text = "[N]";
					txt_unit_extMOF.Text = "[Nm]";
					//physical data dynamic
					txt_unit_omg.Text = "[rad/s]";
					txt_unit_omg_abs.Text = "[rad/s]";
					txt_unit_Velocity.Text = "[m/s]";
					
					txt_unit_Position2.Text = "[m]";
					break;
					
				case 1:
					txt_unit_dx.Text = "[cm]";
					txt_unit_dy.Text = "[cm]";

					//geometry
					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					
					//physical data static
					txt_unit_Density.Text = "[g/cm3]";
					txt_unit_Mass.Text = "[g]";
					txt_unit_TM.Text = "[g cm2]";
					txt_unit_ExtForce.Text = "[g cm/µs2]";
					txt_unit_extMOF.Text = "[g cm2/µs2]";
					//physical data dynamic
					txt_unit_omg.Text = "[rad/µs]";
					txt_unit_omg_abs.Text = "[rad/µs]";
					txt_unit_Velocity.Text = "[cm/µs]";
					
					txt_unit_Position2.Text = "[cm]";
					break;
					
				case 2:
					//geometry
					txt_unit_dx.Text = "[cm]";
					txt_unit_dy.Text = "[cm]";

					txt_unit_x.Text = "[cm]";
					txt_unit_y.Text = "[cm]";
					txt_unit_z.Text = "[cm]";
					//physical data static
					txt_unit_Density.Text = "[g/cm3]";
					txt_unit_Mass.Text = "[g]";
					txt_unit_TM.Text = "[g cm2]";
					txt_unit_ExtForce.Text = "[g cm/s2]";
					txt_unit_extMOF.Text = "[g cm2/s2]";
					//physical data dynamic
					txt_unit_omg.Text = "[rad/s]";
					txt_unit_omg_abs.Text = "[rad/s]";
					txt_unit_Velocity.Text = "[cm/s]";
					
					txt_unit_Position2.Text = "[cm]";
					break;
				}
		}
		
		/// <summary>
		/// Owner-draw handler for cbo_Color (DrawMode.OwnerDrawFixed). Each item gets a colour
		/// swatch and its name from Model.standardColor_Text. The swatch colour comes from the
		/// fixed table below, looked up by item position. That table has 26 entries.
		/// </summary>
		void Cbo_ColorDrawItem(object sender, DrawItemEventArgs e)
		{
			Color[] c = new Color[] 
			{
			   Color.FromArgb(0xFF, 255, 255, 255),  // Transparent -- hier weiss (oder: 0xD0ffffff)
			   Color.FromArgb(0xFF, 255,255,255),    // 01 Weiss
			   Color.FromArgb(0xFF, 187,187,187),    // 02 Hellgrau
			   Color.FromArgb(0xFF, 222,222,222),    // 03 Grau
			   Color.FromArgb(0xFF, 255,153,102),    // 04 Orange Licht
			   Color.FromArgb(0xFF, 255,204,102),    // 05 oOrange
			   Color.FromArgb(0xFF, 255,204,153),    // 06 Orange Hell
			   Color.FromArgb(0xFF, 255,255,204),    // 07 Gelb
			   Color.FromArgb(0xFF, 204,153,102),    // 08 Braun Hell
			   Color.FromArgb(0xFF, 204,255,255),    // 09 T\FCrkis Hell
			   Color.FromArgb(0xFF, 255,0,0),        // 10 Rot
			   Color.FromArgb(0xFF, 153,51,204),     // 11 Violett
			   Color.FromArgb(0xFF, 0,102,255),      // 12 Blau Hell
			   Color.FromArgb(0xFF, 0,204,255),      // 13 T\FCrkis
			   Color.FromArgb(0xFF, 0,255,0),        // 14 Gr\FCn Hell
			   Color.FromArgb(0xFF, 255,255,0),      // 15 Gelb Fett EMI
			   Color.FromArgb(0xFF, 255,153,204),    // 16 Purpur
			   Color.FromArgb(0xFF, 153,51,0),       // 17 Braun Dunkel
		       Color.FromArgb(0xFF, 255, 255, 255),  // 18 Weiss
		       Color.FromArgb(0xFF, 239, 239, 239),  // 19 grosse Stufe 7
		       Color.FromArgb(0xFF, 222, 222, 222),  // 20 grosse Stufe 6
		       Color.FromArgb(0xFF, 188, 188, 188),  // 21 grosse Stufe 5
		       Color.FromArgb(0xFF, 154, 154, 154),  // 22 grosse Stufe 4
		       Color.FromArgb(0xFF, 119, 119, 119),  // 23 grosse Stufe 3
		       Color.FromArgb(0xFF, 85, 85, 85),     // 24 grosse Stufe 2
		       Color.FromArgb(0xFF, 0, 0, 0)         // 25 Schwarz
		    };
			Color[] colors = c;
			// A new brush in the item's foreground colour is created on every draw call and is
			// used for the text.
			Brush brush = new SolidBrush(e.ForeColor);
			Graphics g = e.Graphics;
	
            e.DrawBackground();
            
			// Index is -1 when the closed box has no selection; in that case only the background
			// is drawn.
			if (e.Index >= 0 && e.Index < Model.lastStdColorTextItem)
			{
				//a. draw background for colored rectangle
					g.FillRectangle(new SolidBrush(colors[e.Index]), 
					                e.Bounds.X + 1,
					                e.Bounds.Y + 2,
					                e.Bounds.Height -1,
					                e.Bounds.Height - 4);
				//b. write color name
					g.DrawString(Model.standardColor_Text[e.Index],
				                   e.Font,
				                   brush,
				                   e.Bounds.X + e.Bounds.Height,
				                   e.Bounds.Y);
			}
		}
		
		/// <summary>
		/// Only the displayed units change. Stored values stay in Model.calcSystem units, so
		/// switching systems back and forth loses nothing beyond the float rounding of the display.
		/// </summary>
		void Cbo_UnitSystemSelectedIndexChanged(object sender, EventArgs e)
		{
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			if (setupAllVar_active == false) {setupAllVariables();}
			setupAllUnits();
		}
		
		/// <summary>
		/// Writes the chosen material into the scratch record, loads its preset density and
		/// modulus, and then recomputes V, M and inertia from the current geometry. Index 0 has no
		/// preset in SetMaterialData, so the density already stored is kept.
		/// </summary>
		void Cbo_MaterialSelectedIndexChanged(object sender, EventArgs e)
		{
			Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
			
			SetMaterialData(Model.objM[0].matRefNr);
			
			CalcData_Cylinder();
			if (setupAllVar_active == false) {setupAllVariables();}
		}
		
		void Cbo_iActConstSelectedIndexChanged(object sender, EventArgs e)
		{
			// Index k from 1 to 9 sets both constants to 10^-(k-1); for example 4 gives 0.001.
			// Index 0 leaves the stored constants unchanged, so values typed by hand survive
			// selecting it.
			switch (cbo_iActConst.SelectedIndex)
			{
				case 1:
					Model.objM[0].c_iActLinear = 1.0;
					Model.objM[0].c_iActQuad = 1.0;
					break;
				case 2:
					Model.objM[0].c_iActLinear = 0.1;
					Model.objM[0].c_iActQuad = 0.1;
					break;
				case 3:
					Model.objM[0].c_iActLinear = 0.01;
					Model.objM[0].c_iActQuad = 0.01;
					break;
				case 4:
					Model.objM[0].c_iActLinear = 0.001;
					Model.objM[0].c_iActQuad = 0.001;
					break;
				case 5:
					Model.objM[0].c_iActLinear = 0.0001;
					Model.objM[0].c_iActQuad = 0.0001;
					break;
				case 6:
					Model.objM[0].c_iActLinear = 0.00001;
					Model.objM[0].c_iActQuad = 0.00001;
					break;
				case 7:
					Model.objM[0].c_iActLinear = 0.000001;
					Model.objM[0].c_iActQuad = 0.000001;
					break;
				case 8:
					Model.objM[0].c_iActLinear = 0.0000001;
					Model.objM[0].c_iActQuad = 0.0000001;
					break;
				case 9:
					Model.objM[0].c_iActLinear = 0.00000001;
					Model.objM[0].c_iActQuad   = 0.00000001;
					break;
			}
			if (setupAllVar_active == false) {setupAllVariables();}
		}
		
		void Cbo_iActMethodSelectedIndexChanged(object sender, EventArgs e)
		{
			// Method index to absorb factor: 1→0.0, 2→0.1, 3→0.25, 4→0.5, 5→0.75, 6→0.9, 7→1.0.
			// Index 0 keeps the current factor, so a percentage typed into the elastic or plastic
			// field survives.
			switch (cbo_iActMethod.SelectedIndex)
			{
				case 1:
					Model.objM[0].iActAbsorbFactor = 0.0;
					break;
				case 2:
					Model.objM[0].iActAbsorbFactor = 0.1;
					break;
				case 3:
					Model.objM[0].iActAbsorbFactor = 0.25;
					break;
				case 4:
					Model.objM[0].iActAbsorbFactor = 0.5;
					break;
				case 5:
					Model.objM[0].iActAbsorbFactor = 0.75;
					break;
				case 6:
					Model.objM[0].iActAbsorbFactor = 0.9;
					break;
				case 7:
					Model.objM[0].iActAbsorbFactor = 1.0;
					break;
			}
			Model.objM[0].iActMethod = cbo_iActMethod.SelectedIndex;
			if (setupAllVar_active == false) {setupAllVariables();}
		}
		
		void Cbo_iActModeSelectedIndexChanged(object sender, EventArgs e)
		{
			// Mode also drives iAct and the (disabled) member checkbox: ACTIVE and PASSIVE set
			// both true, NO_INTERACTION sets both false. Any other index changes nothing except
			// the redraw below.
			switch (cbo_iActMode.SelectedIndex)
			{
				case 1:
					Model.objM[0].iActMode = interactionMode.ACTIVE;
					Model.objM[0].iAct = true;
					check_iActMember.Checked = true;
					break;
				case 2:
					Model.objM[0].iActMode = interactionMode.PASSIVE;
					Model.objM[0].iAct = true;
					check_iActMember.Checked = true;
					break;
				case 0:
					Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
					Model.objM[0].iAct =false;
					check_iActMember.Checked = false;
					break;
			}
			if (setupAllVar_active == false) {setupAllVariables();}
		}
		
		void Cbo_ColorSelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the scratch record is recoloured. The target microbe receives colorIndex,
			// colorName and the RGB parts later in Transfer_toMicrobe.
			Model.objM[0].colorIndex = cbo_Color.SelectedIndex;
			Model.objM[0].SetMicrobeColor_byColorIndex(Model.objM[0].colorIndex);
		}
		
		void Btn_getColorMouseClick(object sender, MouseEventArgs e)
		{
			colorDialog1.ShowDialog();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Commits the scratch record. For a new cylinder a Microbe is appended with the
		/// pre-incremented Model.microbeID, and its index (Count - 1) becomes Model.lastMicrobe.
		/// setupNewCylinder runs before the transfer, so values copied from the dialog overwrite
		/// its defaults.
		/// </summary>
		void BtnOK_Click(object sender, EventArgs e)
		{
			if (microbeNr == 0)
			{
				Model.objM.Add(new Microbe(++Model.microbeID));
				Model.lastMicrobe = Model.objM.Count - 1;    //da 0 plus 1
				Model.objM[Model.lastMicrobe].setupNewCylinder();

				Transfer_toMicrobe(Model.lastMicrobe);
				// The tree is updated on add only when ObjectTool is active. On the edit path,
				// treeView1_ReplaceMicrobe is called without that check.
				if (ObjectTool.Active)
				{
					ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
				}
			}
			else
			{
				Transfer_toMicrobe(microbeNr);
				ObjectTool.treeView1_ReplaceMicrobe(Model.objM[microbeNr].name, microbeNr);
			}
			Close();

			// Every view window is invalidated so it repaints with the committed geometry and
			// colour.
			int r = Model.viewWindow.Count;
			for (int i = 0; i < r; i++)
			{
				Model.viewWindow[i].Invalidate();
			}
		}
		
		/// <summary>
		/// Converts the global end points into offsets from ctr, which becomes the body point.
		/// Example: p1.z = 3, p2.z = 7, ctr.z = 5 gives base -2 and top +2. The parameter shadows
		/// the static field, so the slot written is the one passed in.
		/// </summary>
		void Transfer_toMicrobe(int microbeNr)
		{
			ext3D sp1, sp2;
			
			sp1.x = p1.x - ctr.x;
			sp1.y = p1.y - ctr.y;
			sp1.z = p1.z - ctr.z;
			sp2.x = p2.x - ctr.x;
			sp2.y = p2.y - ctr.y;
			sp2.z = p2.z - ctr.z;
			sp1.inUse = true;
			sp2.inUse = true;
			
			Model.objM[microbeNr].primData.radius = size_Radius;                        //Radius (often calculated instead of entered)
			Model.objM[microbeNr].objSize = size_Envelope;                              //Microbe-Envelope-Größe (Länge oder Durchmesser)
			
			Model.objM[microbeNr].bPt.x = ctr.x;
			Model.objM[microbeNr].bPt.y = ctr.y;
			Model.objM[microbeNr].bPt.z = ctr.z;
			Model.objM[microbeNr].primData.basisPt.x = sp1.x;
			Model.objM[microbeNr].primData.basisPt.y = sp1.y;
			Model.objM[microbeNr].primData.basisPt.z = sp1.z;
			Model.objM[microbeNr].primData.topPt.x = sp2.x;
			Model.objM[microbeNr].primData.topPt.y = sp2.y;
			Model.objM[microbeNr].primData.topPt.z = sp2.z;
			// Each end face gets a normal made of two points one unit apart: down along -z from
			// the base point and up along +z from the top point.
			Model.objM[microbeNr].primData.normVector.n1.pt1.x = sp1.x;
			Model.objM[microbeNr].primData.normVector.n1.pt1.y = sp1.y;
			Model.objM[microbeNr].primData.normVector.n1.pt1.z = sp1.z;
			Model.objM[microbeNr].primData.normVector.n1.pt2.x = sp1.x;
			Model.objM[microbeNr].primData.normVector.n1.pt2.y = sp1.y;
			Model.objM[microbeNr].primData.normVector.n1.pt2.z = sp1.z - 1.0;
			Model.objM[microbeNr].primData.normVector.n2.pt1.x = sp2.x;
			Model.objM[microbeNr].primData.normVector.n2.pt1.y = sp2.y;
			Model.objM[microbeNr].primData.normVector.n2.pt1.z = sp2.z;
			Model.objM[microbeNr].primData.normVector.n2.pt2.x = sp2.x;
			Model.objM[microbeNr].primData.normVector.n2.pt2.y = sp2.y;
			Model.objM[microbeNr].primData.normVector.n2.pt2.z = sp2.z + 1.0;

			//physical data data (per default static)
			Model.objM[microbeNr].matRefNr = Model.objM[0].matRefNr;
			Model.objM[microbeNr].material = Model.objM[0].material;
			Model.objM[microbeNr].Emodul = Model.objM[0].Emodul;
			Model.objM[microbeNr].ro = Model.objM[0].ro;                             // Material specific density
			Model.objM[microbeNr].M = Model.objM[0].M;
			Model.objM[microbeNr].V = Model.objM[0].V;
			// Whole-struct assignments here copy tta, f_extern and dm_extern together. The vectors
			// below are copied field by field instead.
			Model.objM[microbeNr].tta = Model.objM[0].tta;                      // moment of inertia with zero at cb (geo. center)
			Model.objM[microbeNr].tta_abs = Model.objM[0].tta_abs;
			Model.objM[microbeNr].tta_AutoCalc = Model.objM[0].tta_AutoCalc;
			Model.objM[microbeNr].f_extern = Model.objM[0].f_extern;                    
			Model.objM[microbeNr].f_abs = Model.objM[0].f_abs;
			Model.objM[microbeNr].dm_extern = Model.objM[0].dm_extern;
			Model.objM[microbeNr].dm_extern_abs = Model.objM[0].dm_extern_abs;
			
			//physical data (dynamic)
			Model.objM[microbeNr].u.x = Model.objM[0].u.x;
			Model.objM[microbeNr].u.y = Model.objM[0].u.y;
			Model.objM[microbeNr].u.z = Model.objM[0].u.z;
			Model.objM[microbeNr].omg.x = Model.objM[0].omg.x;
			Model.objM[microbeNr].omg.y = Model.objM[0].omg.y;
			Model.objM[microbeNr].omg.z = Model.objM[0].omg.z;
			Model.objM[microbeNr].ang.x = Model.objM[0].ang.x;
			Model.objM[microbeNr].ang.y = Model.objM[0].ang.y;
			Model.objM[microbeNr].ang.z = Model.objM[0].ang.z;			

			Model.objM[microbeNr].angZ_locked = Model.objM[0].angZ_locked;
			
			// Both rotation matrices are rebuilt from the angles just copied, so an edited angle
			// takes effect without further calls.
			Model.objM[microbeNr].RT.Reset();
			Model.objM[microbeNr].RT.RotXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);
			
			Model.objM[microbeNr].RT_INV.Reset();
			Model.objM[microbeNr].RT_INV.RotInvXYZ(Model.objM[0].ang.x, Model.objM[0].ang.y, Model.objM[0].ang.z);
			
			//Interaction
			Model.objM[microbeNr].c_iActLinear = Model.objM[0].c_iActLinear;
			Model.objM[microbeNr].c_iActQuad = Model.objM[0].c_iActQuad;
			Model.objM[microbeNr].iActMethod = Model.objM[0].iActMethod;
			Model.objM[microbeNr].iActAbsorbFactor = Model.objM[0].iActAbsorbFactor;
			Model.objM[microbeNr].iActMode = Model.objM[0].iActMode;
			Model.objM[microbeNr].iAct = Model.objM[0].iAct;
			
			//General
			Model.objM[microbeNr].name = Model.objM[0].name;
			Model.objM[microbeNr].colorIndex = Model.objM[0].colorIndex;
			Model.objM[microbeNr].colorName = Model.objM[0].colorName;
			Model.objM[microbeNr].cRed = Model.objM[0].cRed;
			Model.objM[microbeNr].cGreen = Model.objM[0].cGreen;
			Model.objM[microbeNr].cBlue = Model.objM[0].cBlue;
			Model.objM[microbeNr].visible = Model.objM[0].visible;
			// simMember is taken from the radio button rather than from the scratch record. The
			// radio handlers do not update objM[0].simMember.
			Model.objM[microbeNr].simMember = radio_simMember.Checked;
			Model.objM[microbeNr].inUse = true;
			Model.objM[microbeNr].primType = primitiveType.CYLINDER;
		}
		
		/// <summary>
		/// Copies every editable field of the chosen microbe into the scratch record. It also fills
		/// size_Radius, size_Envelope, ctr, p1 and p2, with each end point rebuilt as centre plus
		/// relative offset. Transfer_toLocalVar then recomputes the same points and the length from
		/// this copy.
		/// </summary>
		private void Transfer_toZeroRecord()
		{
			Model.objM[0].primData.radius = Model.objM[microbeNr].primData.radius;                    
			size_Radius = Model.objM[microbeNr].primData.radius;
			
			Model.objM[0].objSize = Model.objM[microbeNr].objSize;                           
			size_Envelope = Model.objM[microbeNr].objSize;
			
			Model.objM[0].primData.basisPt = Model.objM[microbeNr].primData.basisPt;                 
			Model.objM[0].primData.topPt = Model.objM[microbeNr].primData.topPt;                     
			Model.objM[0].primData.normVector = Model.objM[microbeNr].primData.normVector;           
			
			// Each assignment also yields the copied value, so ctr and objM[0].bPt end up equal.
			ctr.x = (Model.objM[0].bPt.x = Model.objM[microbeNr].bPt.x);
			ctr.y = (Model.objM[0].bPt.y = Model.objM[microbeNr].bPt.y);
			ctr.z = (Model.objM[0].bPt.z = Model.objM[microbeNr].bPt.z);
			p1.x = ctr.x + Model.objM[0].primData.basisPt.x;
			p1.y = ctr.y + Model.objM[0].primData.basisPt.y;
			p1.z = ctr.z + Model.objM[0].primData.basisPt.z;
			p2.x = ctr.x + Model.objM[0].primData.topPt.x;
			p2.y = ctr.y + Model.objM[0].primData.topPt.y;
			p2.z = ctr.z + Model.objM[0].primData.topPt.z;
			
			//physical data data (per default static)
			Model.objM[0].matRefNr = Model.objM[microbeNr].matRefNr;
			Model.objM[0].material = Model.objM[microbeNr].material;
			Model.objM[0].Emodul = Model.objM[microbeNr].Emodul;
			Model.objM[0].ro = Model.objM[microbeNr].ro;                             // Material specific density
			Model.objM[0].M = Model.objM[microbeNr].M;                               // Mass, is Auto-Calc
			Model.objM[0].V = Model.objM[microbeNr].V;                               // Volume, geometrical
			Model.objM[0].tta.x = Model.objM[microbeNr].tta.x;
			Model.objM[0].tta.y = Model.objM[microbeNr].tta.y;
			Model.objM[0].tta.z = Model.objM[microbeNr].tta.z;                       // moment of inertia with zero at cb (geo. center)
			Model.objM[0].tta_abs = Model.objM[microbeNr].tta_abs;
			Model.objM[0].tta_AutoCalc = Model.objM[microbeNr].tta_AutoCalc;
			Model.objM[0].f_extern = Model.objM[microbeNr].f_extern;                 // F_sum  external Forces acting on point cb
			Model.objM[0].f_abs = Model.objM[microbeNr].f_abs;
			Model.objM[0].dm_extern = Model.objM[microbeNr].dm_extern;               // external momentum of forces
			
			Model.objM[0].dm_extern_abs = Model.objM[microbeNr].dm_extern_abs;
			
			//physical data (dynamic)
			Model.objM[0].u.x = Model.objM[microbeNr].u.x;                           // linear velocity at cb
			Model.objM[0].u.y = Model.objM[microbeNr].u.y;
			Model.objM[0].u.z = Model.objM[microbeNr].u.z;
			Model.objM[0].omg.x = Model.objM[microbeNr].omg.x;                       // angular velocity at cb
			Model.objM[0].omg.y = Model.objM[microbeNr].omg.y;
			Model.objM[0].omg.z = Model.objM[microbeNr].omg.z;
			Model.objM[0].ang.x = Model.objM[microbeNr].ang.x;                       // orientation angle
			Model.objM[0].ang.y = Model.objM[microbeNr].ang.y;
			Model.objM[0].ang.z = Model.objM[microbeNr].ang.z;			

			Model.objM[0].angZ_locked = Model.objM[microbeNr].angZ_locked;
			
			//Interaction
			Model.objM[0].c_iActLinear = Model.objM[microbeNr].c_iActLinear;
			Model.objM[0].c_iActQuad = Model.objM[microbeNr].c_iActQuad;
			Model.objM[0].iActMethod = Model.objM[microbeNr].iActMethod;
			Model.objM[0].iActAbsorbFactor = Model.objM[microbeNr].iActAbsorbFactor;
			Model.objM[0].iActMode = Model.objM[microbeNr].iActMode;
			Model.objM[0].iAct = Model.objM[microbeNr].iAct;
			
			//General
			Model.objM[0].name = Model.objM[microbeNr].name;
			Model.objM[0].colorIndex = Model.objM[microbeNr].colorIndex;
			Model.objM[0].colorName = Model.objM[microbeNr].colorName;
			Model.objM[0].cRed = Model.objM[microbeNr].cRed;
			Model.objM[0].cGreen = Model.objM[microbeNr].cGreen;
			Model.objM[0].cBlue = Model.objM[microbeNr].cBlue;
			Model.objM[0].visible = Model.objM[microbeNr].visible;
			Model.objM[0].simMember = Model.objM[microbeNr].simMember;
		}
		#endregion
		
		#region GUI site Checks
		/// <summary>
		/// Each geometry handler follows the same pattern. It parses the text, scales it into
		/// calculation units with SysFactor(dlgUnitSystem, calcSystem, index), updates the
		/// envelope, recomputes V, M and inertia, then redraws all fields. On unparsable text
		/// nothing changes, and the field keeps the typed text until the next redraw.
		/// </summary>
		void Fld_RLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_R.Text, out var))
			{
				size_Radius = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				
				size_Envelope = Math.Sqrt(0.25 * size_Length*size_Length + size_Radius*size_Radius);
				
				CalcData_Cylinder();
				setupAllVariables();
			}
		}

		void Fld_LLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_L.Text, out var))
			{
				size_Length = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				
                // The base stays fixed and the top moves. Example: p1.z = 0 and length 10 give
                // p2.z = 10 and ctr.z = 5.
                p2.z = p1.z + size_Length;
                ctr.z = 0.5 * (p1.z + p2.z);
                
				size_Envelope = Math.Sqrt(0.25 * size_Length*size_Length + size_Radius*size_Radius);
				
				CalcData_Cylinder();
				setupAllVariables();
			}
		}
		
		void Fld_zMinLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_zMin.Text, out var))
			{
				p1.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
                
                // A base below the top sets a new length. A base at or above the top keeps the
                // length and pushes the top up instead. Example: top 10, length 10, zMin entered
                // as 12 gives a top of 22.
                if (p1.z < p2.z) 
                {
                    size_Length = p2.z - p1.z;
                }
                else
                {
                    p2.z = p1.z + size_Length;
                }
                ctr.z = 0.5 * (p1.z + p2.z);
				
				size_Envelope = Math.Sqrt(0.25 * size_Length*size_Length + size_Radius*size_Radius);
				
				CalcData_Cylinder();
				setupAllVariables();
			}
		}
		
		void Fld_zMaxLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_zMax.Text, out var))
			{
				p2.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				
                // Mirror of Fld_zMinLeave: a top above the base sets the length, otherwise the
                // base is pulled down to keep the length. Example: base 0, length 10, zMax entered
                // as -5 gives a base of -15.
                if (p2.z > p1.z) 
                {
                    size_Length = p2.z - p1.z;
                }
                else 
                {
                    p1.z = p2.z - size_Length;
                }
                ctr.z = 0.5 * (p1.z + p2.z);
				
				size_Envelope = Math.Sqrt(0.25 * size_Length*size_Length + size_Radius*size_Radius);
				
				CalcData_Cylinder();
				setupAllVariables();
			}
		}
		
		void Fld_DensityLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_Density.Text, out var))
			{
				// If parsing fails, the old density stays, but the mass below is still recomputed
				// from it.
				Model.objM[0].ro = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13);  //Density is itself a SI-Unit
			}
			Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V; 
			
			//Material
			cbo_Material.SelectedIndex = 0;                   
			Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
			SetMaterialData(Model.objM[0].matRefNr);
				
			CalcData_Cylinder();
			setupAllVariables();
		}
				
		void Fld_MassLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_Mass.Text, out var))
			{
				// An unparsable entry keeps the old mass, but the steps below still run.
				Model.objM[0].M = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 14);    //Mass is itself a SI-Unit (kg)
			}
			// Density is derived back from mass. While V is 0 the density is kept.
			if (Model.objM[0].V > 0.0) Model.objM[0].ro = Model.objM[0].M / Model.objM[0].V;
		
			//Material
			cbo_Material.SelectedIndex = 0;                   
			Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
			SetMaterialData(Model.objM[0].matRefNr);

			// This recomputes M as ro·V, which gives back the typed mass when V > 0. When V is 0,
			// M becomes 0.
			CalcData_Cylinder();
			setupAllVariables();
		}
		
		/// <summary>
		/// Force components are stored without a redraw. No magnitude is recomputed here, and f_abs
		/// is left as it was.
		/// </summary>
		void Fld_extForce_xLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extForce_x.Text, out var))
			{
				Model.objM[0].f_extern.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);  //Force is itself a SI-Unit [N]
			}
		}
		void Fld_extForce_yLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extForce_y.Text, out var))
			{
				Model.objM[0].f_extern.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);  //Force is itself a SI-Unit [N]
			}
		}
		void Fld_extForce_zLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extForce_z.Text, out var))
			{
				Model.objM[0].f_extern.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0);  //Force is itself a SI-Unit [N]
			}
		}

		/// <summary>
		/// After a component changes, dm_extern_abs is recomputed with Model.calc3D.VectorLength,
		/// using dm_extern and a zero point built on the spot. Nothing is redrawn.
		/// </summary>
		void Fld_extMOF_xLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extMOF_x.Text, out var))
			{
				Model.objM[0].dm_extern.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);  //MOF is itself a SI-Unit [Nm]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, unit0);
			}
		}
		
		void Fld_extMOF_yLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extMOF_y.Text, out var))
			{
				Model.objM[0].dm_extern.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);  //MOF is itself a SI-Unit [Nm]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, unit0);
			}
		}
		
		void Fld_extMOF_zLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_extMOF_z.Text, out var))
			{
				Model.objM[0].dm_extern.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 4);  //MOF is itself a SI-Unit [Nm]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength(Model.objM[0].dm_extern, unit0);
			}
		}
		
		/// <summary>
		/// Velocity components are stored only; no redraw and no magnitude update.
		/// </summary>
		void Fld_velocity_xLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_velocity_x.Text, out var))
			{
				Model.objM[0].u.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);  //Velocity is itself a SI-Unit  [m/s]
			}
		}
		
		void Fld_velocity_yLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_velocity_y.Text, out var))
			{
				Model.objM[0].u.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);  //Velocity is itself a SI-Unit  [m/s]
			}
		}
		
		void Fld_velocity_zLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_velocity_z.Text, out var))
			{
				Model.objM[0].u.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 2);  //Velocity is itself a SI-Unit  [m/s]
			}
		}
		
		/// <summary>
		/// The centre is moved while the end points keep their half-spread around it. Because the
		/// end points share x (the axis runs along z), the half-spread is normally 0 and both ends
		/// move to ctr.x. Other fields are not redrawn.
		/// </summary>
		void Fld_position_xLeave(object sender, EventArgs e)
		{
			double var, length;
			
			if(Double.TryParse(fld_position_x.Text, out var))
			{
				ctr.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);  //Position x is itself a SI-Unit [m]
	            length = 0.5 * (p1.x - p2.x);
                p1.x = ctr.x + length;
                p2.x = ctr.x - length;
			}
		}
		
		void Fld_position_yLeave(object sender, EventArgs e)
		{
			double var, length;
			
			if(Double.TryParse(fld_position_y.Text, out var))
			{
				ctr.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);  //Position y is itself a SI-Unit [m]
			    length = 0.5 * (p1.y - p2.y);
                p1.y = ctr.y + length;
                p2.y = ctr.y - length;
			}
		}
		
		void Fld_position_zLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// After storing the component, omg_abs is recomputed with VectorLength against a zero
		/// point. It is then converted back into dialog units (the systems are swapped in
		/// SysFactor) and shown. Unlike setupAllVariables, this display is a double and is not cast
		/// to float.
		/// </summary>
		void Fld_omega_xLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_omega_x.Text, out var))
			{
				Model.objM[0].omg.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);  //angular velocity is itself a SI-Unit [rad/s]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, unit0);
				
				var = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
				
				fld_omega_abs.Text = var.ToString();
			}
		}
		
		void Fld_omega_yLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_omega_y.Text, out var))
			{
				Model.objM[0].omg.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);  //angular velocity is itself a SI-Unit [rad/s]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, unit0);
				
				var = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
				
				fld_omega_abs.Text = var.ToString();
			}
		}
		
		void Fld_omega_zLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_omega_z.Text, out var))
			{
				Model.objM[0].omg.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 6);  //angular velocity is itself a SI-Unit [rad/s]
				
				ext3D unit0;
				unit0.x = 0.0;unit0.y = 0.0;unit0.z = 0.0;unit0.inUse = true;
				Model.objM[0].omg_abs = Model.calc3D.VectorLength(Model.objM[0].omg, unit0);
				
				var = Model.objM[0].omg_abs * SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6);
				
				fld_omega_abs.Text = var.ToString();
			}

		}

		/// <summary>
		/// Angles are stored only. The rotation matrices are built from them when
		/// Transfer_toMicrobe runs.
		/// </summary>
		void Fld_ang_xLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_ang_x.Text, out var))
			{
				Model.objM[0].ang.x = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);  //angle is itself a SI-Unit [rad]
			}
		}

		void Fld_ang_yLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_ang_y.Text, out var))
			{
				Model.objM[0].ang.y = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);  //angle is itself a SI-Unit [rad]
			}
		}
		
		void Fld_ang_zLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_ang_z.Text, out var))
			{
				Model.objM[0].ang.z = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 7);  //angle is itself a SI-Unit [rad]
			}
		}
		
		/// <summary>
		/// The raw constant is stored with no scaling. The redraw then reselects the preset combo,
		/// which drops to index 0 unless both constants match one of the 10^-k pairs.
		/// </summary>
		void Fld_iActConst_LinearLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_iActConst_Linear.Text, out var))
			{
				Model.objM[0].c_iActLinear = var;  //already SI-Unit
			}
			setupAllVariables();
		}
		
		void Fld_iActConst_QuadLeave(object sender, EventArgs e)
		{
			double var;
			
			if(Double.TryParse(fld_iActConst_Quad.Text, out var))
			{
				Model.objM[0].c_iActQuad = var;  //already SI-Unit
				
			}
			setupAllVariables();
		}
		
		/// <summary>
		/// An elastic percentage p inside 0..100 sets f = (100 - p)/100; values outside that range
		/// are ignored. Example: 75 gives f = 0.25 and plastic 25. Both fields are then rewritten
		/// from f.
		/// </summary>
		void Fld_ElasticLeave(object sender, EventArgs e)
		{
			double var;
			double a, factor;
			
			if(Double.TryParse(fld_Elastic.Text, out var))
			{
				if (var >= 0.0 && var <= 100.0)
				{
					Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - var);
				}
			}
			
			a = 100.0 * (1.0 - Model.objM[0].iActAbsorbFactor);
			factor = 100.0 * Model.objM[0].iActAbsorbFactor;
			
			fld_Elastic.Text = a.ToString();
			fld_Plastic.Text = factor.ToString();
			
			//Need adjustments
			bool b = false;
			
			// The plastic percentage is matched to a method preset by exact equality, and 0 is
			// chosen when nothing matches. Changing cbo_iActMethod raises its handler, which for
			// indices 1..7 resets f to that preset value and redraws the whole form.
			if (100 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 7;
				Model.objM[0].iActMethod = 7;
				b = true;
			}
			if (90 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 6;
				Model.objM[0].iActMethod = 6;
				b = true;
			}
			if (75 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 5;
				Model.objM[0].iActMethod = 5;
				b = true;
			}
			if (50 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 4;
				Model.objM[0].iActMethod = 4;
				b = true;
			}
			if (25 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 3;
				Model.objM[0].iActMethod = 3;
				b = true;
			}
			if (10 == factor)
			{
				cbo_iActMethod.SelectedIndex = 2;
				Model.objM[0].iActMethod = 2;
				b = true;
			}
			if (0 == factor)
			{
				cbo_iActMethod.SelectedIndex = 1;
				Model.objM[0].iActMethod = 1;
				b = true;
			}
			if (!b)
			{
				cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;				
			}
		
		}
		
		void Fld_PlasticLeave(object sender, EventArgs e)
		{
			double var;
			double a, factor;
			
			// A plastic percentage p inside 0..100 sets f = p/100 directly; values outside that
			// range leave f unchanged.
			if(Double.TryParse(fld_Plastic.Text, out var))
			{
				if (var >= 0.0 && var <= 100.0)
				{
					Model.objM[0].iActAbsorbFactor = 0.01 * var;
				}
			}
			
			a = 100.0 * (1.0 - Model.objM[0].iActAbsorbFactor);
			factor = 100.0 * Model.objM[0].iActAbsorbFactor;
			fld_Elastic.Text = a.ToString();
			fld_Plastic.Text = factor.ToString();
			
			//Need adjustments
			cbo_iActMethod.SelectedIndex = 0;
			Model.objM[0].iActMethod = 0;
			
			bool b = false;
			
			if (100 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 7;
				Model.objM[0].iActMethod = 7;
				b = true;
			}
			if (90 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 6;
				Model.objM[0].iActMethod = 6;
				b = true;
			}
			if (75 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 5;
				Model.objM[0].iActMethod = 5;
				b = true;
			}
			if (50 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 4;
				Model.objM[0].iActMethod = 4;
				b = true;
			}
			if (25 == factor) 
			{
				cbo_iActMethod.SelectedIndex = 3;
				Model.objM[0].iActMethod = 3;
				b = true;
			}
			if (10 == factor)
			{
				cbo_iActMethod.SelectedIndex = 2;
				Model.objM[0].iActMethod = 2;
				b = true;
			}
			if (0 == factor)
			{
				cbo_iActMethod.SelectedIndex = 1;
				Model.objM[0].iActMethod = 1;
				b = true;
			}
			if (!b)
			{
				cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;				
			}
		}
		#endregion
		
		#region GUI site general
		private void fld_Name_Leave(object sender, EventArgs e)
		{
			// The text is copied as typed, including an empty name.
			Model.objM[0].name = fld_Name.Text;
		}
		#endregion
		
		#region functions
		/// <summary>
		/// Loads preset density and modulus for material indices 1 to 21. Some cases set only the
		/// density and keep the previous modulus. Index 0 and any other index leave both values
		/// unchanged. These are raw stored values with no unit conversion applied here.
		/// </summary>
		private void SetMaterialData(int refNr)
		{
			switch (refNr)
			{
				case 1: //cortical bone
					Model.objM[0].ro = 7.8;
					Model.objM[0].Emodul = 2.1;
					break;
				case 2: //trabecular bone
					Model.objM[0].ro = 2.7;
					Model.objM[0].Emodul = 0.7;
					break;
				case 3: //cartilage
					Model.objM[0].ro = 4.5;
					Model.objM[0].Emodul = 1.052;
					break;
				case 4: //ligaments
					Model.objM[0].ro = 8.3;
					Model.objM[0].Emodul = 1.04;
					break;
				case 5: //tendons
					Model.objM[0].ro = 8.8;
					Model.objM[0].Emodul = 1.16;
					break;
				case 6: //muscle
					Model.objM[0].ro = 8.9;
					Model.objM[0].Emodul = 1.00;
					break;
				case 7: //brain
					Model.objM[0].ro = 11.34;
					Model.objM[0].Emodul = 0.16;
					break;
				case 8: //skin
					Model.objM[0].ro = 7.29;
					Model.objM[0].Emodul = 0.55;
					break;
				case 9: //fat
					Model.objM[0].ro = 7.14;
					Model.objM[0].Emodul = 0.94;
					break;
				case 10: //disc
					Model.objM[0].ro = 8.86;
					Model.objM[0].Emodul = 1.97;
					break;
				case 11: //lung
					Model.objM[0].ro = 1.74;
					Model.objM[0].Emodul = 0.4515;
					break;
				case 12: //blood
					Model.objM[0].ro = 8.9;
					break;
				case 13: //synovia
					Model.objM[0].ro = 1.06;
					Model.objM[0].Emodul = 0.03;
					break;
				case 14: //bladder
					Model.objM[0].ro = 2.15;
					Model.objM[0].Emodul = 0.006;
					break;
				case 15: //urine
					Model.objM[0].ro = 1.05;
					Model.objM[0].Emodul = 0.033;
					break;
				case 16: //bile
					Model.objM[0].ro = 1.75;
					Model.objM[0].Emodul = 0.11;
					break;
				case 17: //stomach
					Model.objM[0].ro = 1.7;
					Model.objM[0].Emodul = 0.125;
					break;
				case 18: //fecal
					Model.objM[0].ro = 0.7;
					break;
				case 19: //liver
					Model.objM[0].ro = 2.4;
					break;
				case 20: //spinal cord
					Model.objM[0].ro = 2.5;
					Model.objM[0].Emodul = 0.6;
					break;
				case 21: //pulpa dentis
					Model.objM[0].ro = 3.15;
					Model.objM[0].Emodul = 4.0;
					break;
			}
		}
		
		/// <summary>
		/// Derives the cylinder's physical data from the form's radius, length and envelope. It
		/// only writes the scratch record. Callers must update size_Radius and size_Length before
		/// calling it.
		/// </summary>
		public void CalcData_Cylinder()
		{
			Model.objM[0].objSize = size_Envelope;                             //Größe zur Erkennung (bei Listen) (Länge, Quader) [I]
				
			// V = πR²L and M = ro·V, both in calculation units. Example: R = 1 and L = 2 give V ≈
			// 6.283; with ro = 2, M ≈ 12.566.
			Model.objM[0].V = size_Radius * size_Radius * Math.PI * size_Length;
			Model.objM[0].M = Model.objM[0].ro * Model.objM[0].V;              //bei Ausgabe, Einheit muss vorher angepasst worden sein
			Model.objM[0].sPt.x = 0.0;
			Model.objM[0].sPt.y = 0.0;
			Model.objM[0].sPt.z = 0.0;

			if (Model.objM[0].tta_AutoCalc == true)
			{
				// Solid-cylinder inertia about its centre with the axis along z: Ix = Iy = M(3R² +
				// L²)/12 and Iz = MR²/2. Example: M = 2, R = 1, L = 2 gives Ix = Iy = 14/12 ≈
				// 1.167 and Iz = 1. The inertia is left untouched when tta_AutoCalc is false.
				Model.objM[0].tta.x = Model.objM[0].M * ((3.0*size_Radius*size_Radius) + (size_Length*size_Length)) / 12.0;
				Model.objM[0].tta.y = Model.objM[0].M * ((3.0*size_Radius*size_Radius) + (size_Length*size_Length)) / 12.0;
				Model.objM[0].tta.z = Model.objM[0].M * (size_Radius*size_Radius) * 0.5;
				Model.objM[0].tta_abs = 0.0;
			}
		}
		
		/// <summary>
		/// Only ticking applies the preset; unticking leaves the combos as they are. Each
		/// assignment raises that combo's handler when the index changes, which writes constants
		/// 0.01/0.01, absorb factor 0.9 and ACTIVE mode into the scratch record.
		/// </summary>
		private void check_SetDefaults_CheckedChanged(object sender, EventArgs e)
		{
			if (check_SetDefaults.CheckState == CheckState.Checked)
			{
				//c_iActConst = 0.01
				cbo_iActConst.SelectedIndex = 3;
				//iActMethod
  				cbo_iActMethod.SelectedIndex = 6;
				//interaction mode
				cbo_iActMode.SelectedIndex = 1;
				
			}
		}
		#endregion
		
		#region General

		/// <summary>
		/// Mirrors the checkbox into the scratch record right away; the target microbe gets it on
		/// OK.
		/// </summary>
		void Check_VisibilityCheckedChanged(object sender, EventArgs e)
		{
			if (check_Visibilty.CheckState == CheckState.Checked)
			{
				Model.objM[0].visible = true;
			}
			else
			{
				Model.objM[0].visible = false;
			}
		}
		
		void Radio_simMemberCheckedChanged(object sender, EventArgs e)
		{
		}
		
		void Radio_FixedInSpaceCheckedChanged(object sender, EventArgs e)
		{
		}
		#endregion
		
		#region Other functions
		/// <summary>
		/// Returns the smaller argument, and x1 on a tie. If x2 is NaN the comparison is false, so
		/// x1 is returned.
		/// </summary>
		public double MinValue_2(double x1, double  x2)
		{
			double erg;
			
			erg = x1;
			if (x2 < erg)
			{
				erg = x2;
			}
			return erg;
		}
		
		/// <summary>
		/// Returns the larger argument, and x1 on a tie or when x2 is NaN.
		/// </summary>
		public double MaxValue_2(double x1, double  x2)
		{
			double erg;
			
			erg = x1;
			if (x2 > erg)
			{
				erg = x2;
			}
			return erg;
		}
		#endregion
		
		#region Event handling Check
		/// <summary>
		/// Stores whether rotation about z is locked; it is copied to the target on OK.
		/// </summary>
		void Check_RotLocked_zCheckedChanged(object sender, EventArgs e)
		{
			if (check_RotLocked_z.CheckState == CheckState.Checked)
			{
				Model.objM[0].angZ_locked = true;
			}
			else
			{
				Model.objM[0].angZ_locked = false;
			}
		}
		#endregion
	}
}
