/*
 * Implements a Windows Forms dialog that creates a new hollow cylinder object in the shared
 * Model.objM list, or edits an existing one. Record 0 of Model.objM serves as the working copy.
 * Load clears it or fills it from the chosen record, and each edit handler writes into it;
 * geometry also goes into the form's p1, p2, ctr and size fields. OK then copies it into a newly
 * appended record or back into the chosen one, while Cancel only closes. setupAllVariables pushes
 * record 0 into the controls, converting each value with SystemFactor.SysFactor from the model's
 * calculation system to the dialog's unit system, and the Leave handlers convert typed input back
 * with the two systems swapped. Setting combo indexes fires change handlers that write into record
 * 0 and would call setupAllVariables again, so the setupAllVar_active flag blocks that re-entry,
 * while CalcData_Cylinder keeps volume, mass and moments in step with radii, length and density.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace sonar
{
	/// <summary>
	/// Dialog form whose p1 and p2 fields hold the absolute axis ends in calculation units, and
	/// whose ctr field holds the centre; Model records store the ends as offsets from that centre
	/// instead.
	/// </summary>
	public class CreateCylinderTube : System.Windows.Forms.Form
	{
		#region Constructor
		
		/// <summary>
		/// nr is the index of the Model.objM record to edit, and 0 asks for a new object. It goes
		/// into a static field, so every instance of this form shares the last value passed in;
		/// Load and OK read it later.
		/// </summary>
		public CreateCylinderTube (int nr) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			microbeNr = nr;	
			// The flag starts cleared, so combo changes fired during Load may still call
			// setupAllVariables; it is set only while that method runs.
			setupAllVar_active = false;
		}
		#endregion
		


		#region void Load ()
		/// <summary>
		/// Runs when the form is shown. For an existing record (nr above 0) it copies that record
		/// into record 0 and derives the local geometry. Otherwise it resets record 0 through
		/// ClearRecord, so a new object starts from whatever that leaves; a negative nr also takes
		/// this branch.
		/// </summary>
		void CreateCylinderTube_Load(object sender, System.EventArgs e)
		{
			if (microbeNr > 0) 
			{
				// Order matters: Transfer_toLocalVar reads record 0, so record 0 must be filled
				// first.
				Transfer_toZeroRecord ();
				Transfer_toLocalVar ();
			} 
			else 
			{
				Model.objM[0].ClearRecord ();
			}
			
			// The combo items must exist before setupAllVariables assigns SelectedIndex values,
			// since those indexes point into the item lists.
			loadAllVariables ();
			this.unitsystem					= Model.unitSystem_model_Text;
			this.dlgUnitSystem   			= Model.Pref_userUnitSystem;
			// When this changes the selection, cbo_UnitSystem_SelectedIndexChanged fires and
			// already runs setupAllVariables and setupAllUnits once. The explicit calls below run
			// them again, so the fields show the values the combo handlers recomputed during that
			// first pass.
			this.cbo_UnitSystem.SelectedIndex     = Model.Pref_userUnitSystem;
			setupAllVariables ();
			setupAllUnits ();
		}
		#endregion
		
		#region void loadAllVariables ()
		/// <summary>
		/// Fills the five lookup combos from Model's text tables, taking as many entries as each
		/// table's last-item counter gives. Each combo index therefore equals its table index,
		/// which the code relies on when it uses matRefNr, colorIndex and iActMethod directly as
		/// SelectedIndex. A second call would append every item again.
		/// </summary>
		private void loadAllVariables ()
		{
			int n;
			for (n = 0; n < (Model.lastStdColorTextItem); n++) 
			{
				this.cbo_Color.Items.Add (Model.standardColor_Text[n]);
			}

			for (n = 0; n < (Model.lastStdMaterialTextItem); n++) 
			{
				this.cbo_Material.Items.Add (Model.standardMaterial_Text[n]);
			}

			for (n = 0; n < (Model.last_iActConstTextItem); n++) 
			{
				this.cbo_iActConst.Items.Add (Model.iActConst_Text[n]);
			}

			for (n = 0; n < (Model.last_iActModeText); n++) 
			{
				this.cbo_iActMode.Items.Add (Model.iActMode_Text[n]);
			}

			for (n = 0; n < (Model.last_iActMethodText); n++) 
			{
				this.cbo_iActMethod.Items.Add (Model.iActMethod_Text[n]);
			}


		}
		#endregion

		#region void Transfer_toLocalVar ()
		/// <summary>
		/// Rebuilds the absolute geometry from record 0: each end is its stored offset (basisPt or
		/// topPt) plus the centre bPt. Example: bPt.z 5, basisPt.z -3 and topPt.z 3 give p1.z 2 and
		/// p2.z 8.
		/// </summary>
		void Transfer_toLocalVar ()
		{
			this.p1.x = Model.objM [0].primData.basisPt.x + Model.objM[0].bPt.x;
			this.p1.y = Model.objM [0].primData.basisPt.y + Model.objM[0].bPt.y;
			this.p1.z = Model.objM [0].primData.basisPt.z + Model.objM[0].bPt.z;
			this.p2.x = Model.objM [0].primData.topPt.x + Model.objM[0].bPt.x;
			this.p2.y = Model.objM [0].primData.topPt.y + Model.objM[0].bPt.y;
			this.p2.z = Model.objM [0].primData.topPt.z + Model.objM[0].bPt.z;
			this.ctr = Model.objM [0].bPt;
			
			// The length is the distance between the two ends, so it is also correct for an axis
			// that is not along z.
			this.size_Length = Model.calc3D.Distance_Point_Point (p1, p2);
			this.size_Radius = Model.objM [0].primData.radius;
			this.size_R_inside = Model.objM [0].primData.radius2;
			// The envelope is the distance from the centre to an outer rim corner, sqrt((L/2)^2 +
			// R^2). L 6 and R 4 give sqrt(9 + 16) = 5. It depends on the outer radius only.
			this.size_Envelope = System.Math.Sqrt (0.25 * size_Length * size_Length + size_Radius * size_Radius);
		}
		#endregion
		
		#region void setupAllVariables ()
		/// <summary>
		/// Copies record 0 and the local geometry into every control, converting each value from
		/// calculation units to the dialog's unit system. Most edits call it afterwards, so derived
		/// values such as mass, moments, percentages and preset matches show up at once.
		/// </summary>
		private void setupAllVariables ()
		{
			// Guard flag. The SelectedIndex assignments below fire change handlers that write into
			// record 0. With the flag set, those handlers skip their own call back into this
			// method, which would otherwise recurse.
			this.setupAllVar_active = true;
			
			double iAC, iAa, iAp;
			// Percent scale used to show the absorb factor as an elastic share and a plastic
			// share.
			double factWert = 100.0;
			double factor;
			
				//------------tabGeometry -----
			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 3);
			// Factor code 3 converts every length and position in this file. Each value is cast to
			// float before it is turned into text, so it shows float precision, and a value typed
			// back in may differ slightly from the stored double.
			this.fld_zMin.Text 		= ((float)(factor * this.p1.z)).ToString ();
			this.fld_zMax.Text 		= ((float)(factor * this.p2.z)).ToString ();
			this.fld_R.Text    		= ((float)(factor * this.size_Radius)). ToString ();
			this.fld_R_inside.Text	= ((float)(factor * this.size_R_inside)). ToString ();
			this.fld_L.Text    		= ((float)(factor * this.size_Length)). ToString ();
			// The x and y limits are always shown as zero. Their boxes are disabled, so only the z
			// extent of the axis can be edited on this tab.
			this.fld_xMin.Text 		= (0.0).ToString ();
			this.fld_xMax.Text 		= (0.0).ToString ();
			this.fld_yMin.Text 		= (0.0).ToString ();
			this.fld_yMax.Text 		= (0.0).ToString ();
			

			//				- - - - - - - - - - - - - - - -

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 13);
			this.fld_Density.Text 	= ((float)(factor * Model.objM [0].ro)).ToString ();

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 14);
			this.fld_Mass.Text 		= ((float)(factor * Model.objM [0].M)).ToString ();

			//				- - - - - - - - - - - - - - - -

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 0);
			this.fld_extForce_x.Text = ((float)(factor * Model.objM [0].f_extern.x)).ToString();
			this.fld_extForce_y.Text = ((float)(factor * Model.objM [0].f_extern.y)).ToString();
			this.fld_extForce_z.Text = ((float)(factor * Model.objM [0].f_extern.z)).ToString();
			
			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 4);
			this.fld_extMOF_x.Text = ((float)(factor * Model.objM [0].dm_extern.x)).ToString();
			this.fld_extMOF_y.Text = ((float)(factor * Model.objM [0].dm_extern.y)).ToString();
			this.fld_extMOF_z.Text = ((float)(factor * Model.objM [0].dm_extern.z)).ToString();
			
			factor = SystemFactor.SysFactor 
									( Model.calcSystem, this.dlgUnitSystem, 12); 
			this.fld_ttm_x.Text = ((float)(factor * Model.objM [0].tta.x)).ToString();
			this.fld_ttm_y.Text = ((float)(factor * Model.objM [0].tta.y)).ToString();
			this.fld_ttm_z.Text = ((float)(factor * Model.objM [0].tta.z)).ToString();

			// CalcData_Cylinder sets tta_abs to 0, so after any geometry or material change this
			// box shows 0.
			this.fld_ttm_abs.Text = ((float)(factor * Model.objM [0].tta_abs)).ToString();
			

			//								- - - - - - - - - - - - - - - - - - 

			this.check_AutoMOF.Checked = true;
			// If this changes the selection, cbo_Material_SelectedIndexChanged runs now. It
			// reapplies the material's table values and recomputes volume, mass and moments in
			// record 0, but the density and mass boxes filled above keep the earlier values until
			// the next refresh.
			this.cbo_Material.SelectedIndex = Model.objM [0].matRefNr;
			

			
			//			tabPhysicsDynamic :
			//				-------------------

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 2);
			this.fld_velocity_x.Text = ((float)(factor * Model.objM[0].u.x)).ToString();
			this.fld_velocity_y.Text = ((float)(factor * Model.objM[0].u.y)).ToString();
			this.fld_velocity_z.Text = ((float)(factor * Model.objM[0].u.z)).ToString();

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 3);
			// The position boxes show the centre, not an end point.
			this.fld_position_x.Text = ((float)(factor * this.ctr.x)).ToString();
			this.fld_position_y.Text = ((float)(factor * this.ctr.y)).ToString();
			this.fld_position_z.Text = ((float)(factor * this.ctr.z)).ToString();
			
			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 6);
			this.fld_omega_x.Text = ((float)(factor * Model.objM[0].omg.x)).ToString();
			this.fld_omega_y.Text = ((float)(factor * Model.objM[0].omg.y)).ToString();
			this.fld_omega_z.Text = ((float)(factor * Model.objM[0].omg.z)).ToString();

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 7);
			this.fld_ang_x.Text = ((float)(factor * Model.objM[0].ang.x)).ToString();
			this.fld_ang_y.Text = ((float)(factor * Model.objM[0].ang.y)).ToString();
			this.fld_ang_z.Text = ((float)(factor * Model.objM[0].ang.z)).ToString();

			factor = SystemFactor.SysFactor (Model.calcSystem, this.dlgUnitSystem, 6);
			this.fld_omega_abs.Text = ((float)(factor * Model.objM[0].omg_abs)).ToString();


			
			//			tabInteraction :
			//				------------
			this.fld_iActConst_Linear.Text = (Model.objM [0].c_iActLinear).ToString ();
			// Both interaction constants are shown as stored, without unit conversion.
			this.fld_iActConst_Quad.Text = (Model.objM [0].c_iActQuad).ToString ();


			iAC = factWert;
			// The elastic share is 100 * (1 - absorb) and the plastic share is 100 * absorb, so an
			// absorb factor of 0.25 shows 75 and 25.
			iAa = iAC * (1.0 - Model.objM[0].iActAbsorbFactor);
			iAp = iAC * (Model.objM[0].iActAbsorbFactor);
			this.fld_Elastic.Text = iAa.ToString ();
			this.fld_Plastic.Text = iAp.ToString ();
			
			
			this.check_iActMember.Checked = Model.objM[0].iAct;
			
			// Picks the preset that both constants equal exactly, from 1.0 at index 1 down to 1e-8
			// at index 9. Any other pair, including two unequal constants, selects index 0. Values
			// written by cbo_iActConst_SelectedIndexChanged use the same literals and so match;
			// typed values match only if they parse to the same doubles.
			if ((Model.objM[0].c_iActLinear == 1.0) && (Model.objM[0].c_iActQuad == 1.0)) 
			{
				this.cbo_iActConst.SelectedIndex = 1;
			} 
			else if ((Model.objM[0].c_iActLinear == 0.1) && (Model.objM[0].c_iActQuad == 0.1))
			{
				this.cbo_iActConst.SelectedIndex = 2;
			}
			else if ((Model.objM[0].c_iActLinear == 0.01) && (Model.objM[0].c_iActQuad == 0.01))
			{
				this.cbo_iActConst.SelectedIndex = 3;
			}
			else if ((Model.objM[0].c_iActLinear == 0.001) && (Model.objM[0].c_iActQuad == 0.001))
			{
				this.cbo_iActConst.SelectedIndex = 4;
			}
			else if ((Model.objM[0].c_iActLinear == 0.0001) && (Model.objM[0].c_iActQuad == 0.0001))
			{
				this.cbo_iActConst.SelectedIndex = 5;
			}
			else if ((Model.objM[0].c_iActLinear == 0.00001) && (Model.objM[0].c_iActQuad == 0.00001))
			{
				this.cbo_iActConst.SelectedIndex = 6;
			}
			else if ((Model.objM[0].c_iActLinear == 0.000001) && (Model.objM[0].c_iActQuad == 0.000001))
			{
				this.cbo_iActConst.SelectedIndex = 7;
			}
			else if ((Model.objM[0].c_iActLinear == 0.0000001) && (Model.objM[0].c_iActQuad == 0.0000001))
			{
				this.cbo_iActConst.SelectedIndex = 8;
			}
			else if ((Model.objM[0].c_iActLinear == 0.00000001) && (Model.objM[0].c_iActQuad == 0.00000001))
			{
				this.cbo_iActConst.SelectedIndex = 9;
			}
			else
			{
				// Index 0 has no case in cbo_iActConst_SelectedIndexChanged, so selecting it
				// leaves the current constants untouched.
				this.cbo_iActConst.SelectedIndex = 0;
			}

			// If the index changes, the method handler fires here. It sets the absorb factor that
			// belongs to indexes 1 to 7 and keeps the current factor for index 0.
			this.cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
			// The mode is stored as an enum and is cast to its integer value, which is used
			// directly as the combo index.
			this.cbo_iActMode.SelectedIndex = (int) Model.objM[0].iActMode;

			// The defaults box is ticked only when constant preset 3, method 6 and mode 1 are all
			// selected. These are the same three indexes that check_SetDefaults_CheckedChanged
			// applies.
			bool iActVerified = true;
			if (this.cbo_iActConst.SelectedIndex != 3){iActVerified = false;}
			if (this.cbo_iActMethod.SelectedIndex != 6){iActVerified = false;}
			if (this.cbo_iActMode.SelectedIndex != 1){iActVerified = false;}
			

			// Ticking the box here fires check_SetDefaults_CheckedChanged, which reselects the
			// same three indexes, so nothing changes.
			this.check_SetDefaults.Checked = iActVerified;


			//
			//	tabGeneral
			//				
			//				---------
			this.fld_Name.Text = Model.objM [0].name;
			this.check_Visibilty.Checked = Model.objM [0].visible;
			this.radio_simMember.Checked = Model.objM [0].simMember;
			// The two radio buttons are set as a pair from simMember. Only radio_simMember is read
			// back, in Transfer_toMicrobe.
			this.radio_FixedInSpace.Checked = (!Model.objM [0].simMember);
			// A changed index fires cbo_Color_SelectedIndexChanged, which reapplies the colour to
			// record 0.
			this.cbo_Color.SelectedIndex = Model.objM [0].colorIndex;


			// Cleared last, so handlers fired by later user edits can refresh the form again.
			setupAllVar_active = false;
		}
		#endregion
		

		#region void setupAllUnits ()
		/// <summary>
		/// Sets the unit captions for the dialog's unit system: 0 is m, kg, s; 1 is cm, g, µs; 2 is
		/// cm, g, s. These match the three entries of cbo_UnitSystem. Any other value leaves the
		/// captions unchanged.
		/// </summary>
		private void setupAllUnits ()
		{
			switch (dlgUnitSystem) 
			{
				case 0 :

					this.txt_unit_dx.Text     			= "[m]";
					this.txt_unit_dy.Text 		 		= "[m]";
					this.txt_unit_x.Text      			= "[m]";
					this.txt_unit_y.Text      			= "[m]";
					this.txt_unit_z.Text      			= "[m]";
					this.txt_unit_Density.Text 			= "[kg/m3]";
					this.txt_unit_Mass.Text 			= "[kg]";
					this.txt_unit_Omega.Text 			= "[rad/s]";
					this.txt_unit_TM.Text 				= "[kg m2]";
					this.txt_unit_Velocity.Text 		= "[m/s]";
					this.txt_unit_Position2.Text 		= "[m]";
					this.txt_unit_ExtForce.Text 		= "[N]";
					break;
					
				case 1 :

					this.txt_unit_dx.Text     			= "[cm]";
					this.txt_unit_dy.Text 		 		= "[cm]";
					this.txt_unit_x.Text      			= "[cm]";
					this.txt_unit_y.Text      			= "[cm]";
					this.txt_unit_z.Text      			= "[cm]";
					this.txt_unit_Density.Text 			= "[g/cm3]";
					this.txt_unit_Mass.Text 			= "[g]";
					this.txt_unit_Omega.Text 			= "[rad/µs]";
					this.txt_unit_TM.Text 				= "[g cm2]";
					this.txt_unit_Velocity.Text 		= "[cm/µs]";
					this.txt_unit_Position2.Text 		= "[cm]";
					this.txt_unit_ExtForce.Text 		= "[g cm/µs2]";
					break;

				// Systems 1 and 2 differ only in the time unit, so only the omega, velocity and
				// force captions differ between them.
				case 2 :

					this.txt_unit_dx.Text     			= "[cm]";
					this.txt_unit_dy.Text 		 		= "[cm]";
					this.txt_unit_x.Text      			= "[cm]";
					this.txt_unit_y.Text      			= "[cm]";
					this.txt_unit_z.Text      			= "[cm]";
					this.txt_unit_Density.Text 			= "[g/cm3]";
					this.txt_unit_Mass.Text 			= "[g]";
					this.txt_unit_Omega.Text 			= "[rad/s]";
					this.txt_unit_TM.Text 				= "[g cm2]";
					this.txt_unit_Velocity.Text 		= "[cm/s]";
					this.txt_unit_Position2.Text 		= "[cm]";
					this.txt_unit_ExtForce.Text 		= "[g cm/s2]";
					break;	
			}
		}
		#endregion
		
		
		#region void cbo_Color_DrawItem
		/// <summary>
		/// Owner-draw callback for cbo_Color that draws a colour swatch followed by the item's name
		/// from Model.standardColor_Text. The colour table has 26 entries indexed like the combo
		/// items, so lastStdColorTextItem must not exceed 26.
		/// </summary>
		void cbo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			Color[] aColor = new Color[26];
			aColor[0]  = Color.FromArgb(255, 255, 255, 255);
			aColor[1]  = Color.FromArgb(255, 255, 255, 255);
			aColor[2]  = Color.FromArgb(255, 187, 187, 187);
			aColor[3]  = Color.FromArgb(255, 222, 222, 222);
			
			aColor[4]  = Color.FromArgb(255, 255, 153, 102);
								
			aColor[5]  = Color.FromArgb(255, 255, 204, 102);
			aColor[6]  = Color.FromArgb(255, 255, 204, 153);
			aColor[7]  = Color.FromArgb(255, 255, 255, 204);
			aColor[8]  = Color.FromArgb(255, 204, 153, 102);
			aColor[9]  = Color.FromArgb(255, 204, 255, 255);
			aColor[10] = Color.FromArgb(255, 255, 0,   0  );
			aColor[11] = Color.FromArgb(255, 153, 51,  204);
			aColor[12] = Color.FromArgb(255, 0,   102, 255);
			aColor[13] = Color.FromArgb(255, 0,   204, 255);
			aColor[14] = Color.FromArgb(255, 0,   255, 0  );
			aColor[15] = Color.FromArgb(255, 255, 255, 0  );
			aColor[16] = Color.FromArgb(255, 255, 153, 204);
			aColor[17] = Color.FromArgb(255, 153, 51,  0  );
			aColor[18] = Color.FromArgb(255, 255, 255, 255);
			aColor[19] = Color.FromArgb(255, 239, 239, 239);
			aColor[20] = Color.FromArgb(255, 222, 222, 222);
			aColor[21] = Color.FromArgb(255, 188, 188, 188);
			aColor[22] = Color.FromArgb(255, 154, 154, 154);
			aColor[23] = Color.FromArgb(255, 119, 119, 119);
			aColor[24] = Color.FromArgb(255, 85,  85,  85 );
			aColor[25] = Color.FromArgb(255, 0,   0,   0  );
		
			// The text uses the item's foreground colour, so a selected row keeps the system's
			// highlight text colour.
			Brush brush  = new SolidBrush (e.ForeColor);
			
			
			
			Graphics g  = e.Graphics;
			
			// DrawBackground paints the normal or highlighted row background before the swatch and
			// text are drawn on top.
			e.DrawBackground();
			// Rows at or past lastStdColorTextItem get only the background.
			if (e.Index < Model.lastStdColorTextItem)
			{
				// The swatch is (height - 1) by (height - 4) pixels, set 1 px in and 2 px down.
				// For a 16 px row that is 15 by 12 at (X + 1, Y + 2), and the text then starts at
				// X + 16.
				g.FillRectangle (new SolidBrush (aColor[e.Index]), 
									  (e.Bounds.X + 1), 
									  (2 + e.Bounds.Y), 
									  (e.Bounds.Height - 1), 
									  (e.Bounds.Height - 4));
			
				g.DrawString (Model.standardColor_Text[e.Index], 
									  e.Font, 
									  brush, 
									  (e.Bounds.X + e.Bounds.Height), 
									  (e.Bounds.Y));

				
			}
		}
		#endregion


		#region void cbo_UnitSystem_SelectedIndexChanged
		/// <summary>
		/// Switching units changes only how values are shown. Stored values stay in calculation
		/// units, and the fields are refilled with the new factors. Inside setupAllVariables the
		/// refill is skipped to avoid re-entry, but the captions are still updated.
		/// </summary>
		void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			dlgUnitSystem= this.cbo_UnitSystem.SelectedIndex;
			if (!setupAllVar_active)
			{
				setupAllVariables ();
			}
				setupAllUnits ();
		}
		#endregion
		
		#region void cbo_Material_SelectedIndexChanged
		/// <summary>
		/// Writes the chosen material into record 0, applies its density and modulus through
		/// SetMaterialData, and recomputes volume, mass and moments. Index 0 has no table entry, so
		/// the current density is kept and only the derived values change.
		/// </summary>
		void cbo_Material_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Model.objM[0].matRefNr = this.cbo_Material.SelectedIndex;
			SetMaterialData (Model.objM[0].matRefNr);
			
			CalcData_Cylinder ();
			
			if (!setupAllVar_active)
			{
				setupAllVariables ();
			}
		}
		#endregion


		#region void cbo_iActConst_SelectedIndexChanged
		/// <summary>
		/// Maps presets 1 to 9 onto equal linear and quadratic constants, from 1.0 down to 1e-8 in
		/// steps of ten. Index 0 (and -1) keeps the current constants, which is how typed custom
		/// values survive a refresh.
		/// </summary>
		void cbo_iActConst_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (this.cbo_iActConst.SelectedIndex) 
			{
				case 1:
					Model.objM[0].c_iActLinear		= 1.0;
					Model.objM[0].c_iActQuad		= 1.0;
					break;
				
				case 2:
					Model.objM[0].c_iActLinear		= 0.1;
					Model.objM[0].c_iActQuad		= 0.1;
					break;
					
				case 3:
					Model.objM[0].c_iActLinear		= 0.01;
					Model.objM[0].c_iActQuad		= 0.01;
					break;
					
				case 4:
					Model.objM[0].c_iActLinear		= 0.001;
					Model.objM[0].c_iActQuad		= 0.001;
					break;

				case 5:
					Model.objM[0].c_iActLinear		= 0.0001;
					Model.objM[0].c_iActQuad		= 0.0001;
					break;

				case 6:
					Model.objM[0].c_iActLinear		= 0.00001;
					Model.objM[0].c_iActQuad		= 0.00001;
					break;

				case 7:
					Model.objM[0].c_iActLinear		= 0.000001;
					Model.objM[0].c_iActQuad		= 0.000001;
					break;

				case 8:
					Model.objM[0].c_iActLinear		= 0.0000001;
					Model.objM[0].c_iActQuad		= 0.0000001;
					break;

				case 9:
					Model.objM[0].c_iActLinear		= 0.00000001;
					Model.objM[0].c_iActQuad		= 0.00000001;
					break;
			}
			
			if (!setupAllVar_active)
			{
				setupAllVariables ();
			}
		}
		#endregion
		
		#region void cbo_iActMethod_SelectedIndexChanged
		/// <summary>
		/// Maps methods 1 to 7 onto absorb factors 0, 0.1, 0.25, 0.5, 0.75, 0.9 and 1.0; index 0
		/// keeps the current factor for custom percentages. The index itself is stored in every
		/// case, so iActMethod 0 marks a custom factor.
		/// </summary>
		void cbo_iActMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (this.cbo_iActMethod.SelectedIndex) 
			{
				case 1:
					Model.objM[0].iActAbsorbFactor	= 0.0;
					break;
					
				case 2:
					Model.objM[0].iActAbsorbFactor	= 0.1;
					break;

				case 3:
					Model.objM[0].iActAbsorbFactor	= 0.25;
					break;

				case 4:
					Model.objM[0].iActAbsorbFactor	= 0.5;
					break;
					
				case 5:
					Model.objM[0].iActAbsorbFactor	= 0.75;
					break;
					
				case 6:
					Model.objM[0].iActAbsorbFactor	= 0.9;
					break;

				case 7:
					Model.objM[0].iActAbsorbFactor	= 1.0;
					break;
			}
			
			Model.objM[0].iActMethod = this.cbo_iActMethod.SelectedIndex;

			if (!setupAllVar_active)
			{
				setupAllVariables ();
			}
		}
		#endregion
		
		#region void cbo_iActMode_SelectedIndexChanged
		/// <summary>
		/// Keeps iAct and the disabled member check box in step with the mode: ACTIVE and PASSIVE
		/// take part in interactions, NO_INTERACTION does not. Index -1 changes nothing.
		/// </summary>
		void cbo_iActMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			switch (this.cbo_iActMode.SelectedIndex) 
			{
				case 1:
					Model.objM[0].iActMode = interactionMode.ACTIVE;
					Model.objM[0].iAct = true;
					this.check_iActMember.Checked = true;
					break;

				case 2:
					Model.objM[0].iActMode = interactionMode.PASSIVE;
					Model.objM[0].iAct = true;
					this.check_iActMember.Checked = true;
					break;
				
				case 0:
					Model.objM[0].iActMode = interactionMode.NO_INTERACTION;
					Model.objM[0].iAct = false;
					this.check_iActMember.Checked = false;
					break;
			}

			if (!setupAllVar_active)
			{
				setupAllVariables ();
			}
		}
		#endregion
		
		#region void cbo_Color_SelectedIndexChanged
		/// <summary>
		/// Stores the colour index and has record 0 derive its colour from it. No refresh follows,
		/// since no other field shown here depends on the colour.
		/// </summary>
		void cbo_Color_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Model.objM[0].colorIndex = this.cbo_Color.SelectedIndex;
			Model.objM [0].SetMicrobeColor_byColorIndex (Model.objM[0].colorIndex);	
		}
		#endregion
		
		
		#region void  btnColor_MouseClick ()
		void btnGetColor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.colorDialog1.ShowDialog ();
		}
		#endregion

		#region void	btnCancel_Click ()
		/// <summary>
		/// Closes without copying record 0 anywhere. Edits already written into record 0 stay there
		/// until the next Load clears or overwrites it.
		/// </summary>
		private void btnCancel_Click (object sender, System.EventArgs e)
		{
			this.Close ();
		}
		#endregion
		
		#region void	btnOK_Click ()
		/// <summary>
		/// Commits the edit. For a new object (nr 0) it appends a Microbe with the next ID,
		/// prepares it as a cylinder, copies record 0 and the local geometry into it, and adds it
		/// to the object tree if that tool is active. Otherwise it copies into the chosen record
		/// and replaces that record's tree entry. Views are redrawn after the form closes.
		/// </summary>
		private void btnOK_Click (object sender, System.EventArgs e)
		{
			if (microbeNr == 0) 
			{
				// Pre-increment: the counter is advanced first, and the new value becomes this
				// object's ID.
				Model.objM.Add (new Microbe (++Model.microbeID));
				// The new record is the last one in the list, and lastMicrobe is left pointing at
				// it.
				Model.lastMicrobe = (Model.objM.Count) - 1;
				// Runs before the transfer, so every field the transfer copies ends up with the
				// dialog's value.
				Model.objM[Model.lastMicrobe].setupNewCylinder ();
				this.Transfer_toMicrobe (Model.lastMicrobe);
				if (sonar.ObjectTool.Active)
				{
					sonar.ObjectTool.treeView1_AddMicrobe (Model.objM[Model.lastMicrobe].name);
				}
			} 
			else 
			{
				Transfer_toMicrobe (microbeNr);
				sonar.ObjectTool.treeView1_ReplaceMicrobe (Model.objM[microbeNr].name, microbeNr);
			}

			this.Close ();
			Model.UpdateAllViews ();
		}
		#endregion
		
		#region void	Transfer_toMicrobe (int microbeNr)
		/// <summary>
		/// Writes the dialog's state into record microbeNr; this parameter hides the static field
		/// of the same name. Ends are stored relative to the centre: with ctr.z 5, p1.z 2 and p2.z
		/// 8, the record gets bPt.z 5, basisPt.z -3 and topPt.z 3. Physics, interaction and general
		/// values are copied from record 0.
		/// </summary>
		private void Transfer_toMicrobe (int microbeNr)
		{
			ext3D tmpPoint;
			tmpPoint.x = p1.x - ctr.x;
			tmpPoint.y = p1.y - ctr.y;
			tmpPoint.z = p1.z - ctr.z;
			ext3D tmpTop;
			tmpTop.x = p2.x - ctr.x;
			tmpTop.y = p2.y - ctr.y;
			tmpTop.z = p2.z - ctr.z;
			tmpPoint.inUse = true;
			tmpTop.inUse = true;
			
			
			//geometry primitive
			Model.objM [microbeNr].primData.radius = this.size_Radius;
			Model.objM [microbeNr].primData.radius2 = this.size_R_inside;
			// objSize takes the envelope, the distance from the centre to an outer rim corner.
			Model.objM [microbeNr].objSize = this.size_Envelope;
			
			Model.objM [microbeNr].bPt.x = this.ctr.x;
			Model.objM [microbeNr].bPt.y = this.ctr.y;
			Model.objM [microbeNr].bPt.z = this.ctr.z;
			
			Model.objM [microbeNr].primData.basisPt.x = tmpPoint.x;
			Model.objM [microbeNr].primData.basisPt.y = tmpPoint.y;
			Model.objM [microbeNr].primData.basisPt.z = tmpPoint.z;

			Model.objM [microbeNr].primData.topPt.x = tmpTop.x;
			Model.objM [microbeNr].primData.topPt.y = tmpTop.y;
			Model.objM [microbeNr].primData.topPt.z = tmpTop.z;
			
			// Both n1 and n2 are rebuilt from the new ends. n1 runs from the base end one unit
			// towards -x, and n2 runs from the top end one unit towards +x.
			Model.objM [microbeNr].primData.normVector.n1.pt1.x = tmpPoint.x;
			Model.objM [microbeNr].primData.normVector.n1.pt1.y = tmpPoint.y;
			Model.objM [microbeNr].primData.normVector.n1.pt1.z = tmpPoint.z;
			Model.objM [microbeNr].primData.normVector.n1.pt2.x = tmpPoint.x - 1.0;
			Model.objM [microbeNr].primData.normVector.n1.pt2.y = tmpPoint.y;
			Model.objM [microbeNr].primData.normVector.n1.pt2.z = tmpPoint.z;

			Model.objM [microbeNr].primData.normVector.n2.pt1.x = tmpTop.x;
			Model.objM [microbeNr].primData.normVector.n2.pt1.y = tmpTop.y;
			Model.objM [microbeNr].primData.normVector.n2.pt1.z = tmpTop.z;
			Model.objM [microbeNr].primData.normVector.n2.pt2.x = tmpTop.x + 1.0;
			Model.objM [microbeNr].primData.normVector.n2.pt2.y = tmpTop.y;
			Model.objM [microbeNr].primData.normVector.n2.pt2.z = tmpTop.z;
			
			//physics-static
			Model.objM [microbeNr].matRefNr 			= Model.objM [0].matRefNr;
			Model.objM [microbeNr].material 			= Model.objM [0].material;
			Model.objM [microbeNr].Emodul 			= Model.objM [0].Emodul;
			Model.objM [microbeNr].ro 					= Model.objM [0].ro;
			Model.objM [microbeNr].M 					= Model.objM [0].M;
			Model.objM [microbeNr].V 					= Model.objM [0].V;
			
			Model.objM [microbeNr].tta					= Model.objM [0].tta;
			Model.objM [microbeNr].tta_abs				= Model.objM [0].tta_abs;
			Model.objM [microbeNr].tta_AutoCalc			= Model.objM [0].tta_AutoCalc;
			Model.objM [microbeNr].f_extern 			= Model.objM [0].f_extern;
			Model.objM [microbeNr].f_abs				= Model.objM [0].f_abs;
			Model.objM [microbeNr].dm_extern			= Model.objM [0].dm_extern;
			Model.objM [microbeNr].dm_extern_abs		= Model.objM [0].dm_extern_abs;

			//physics-dynamic
			Model.objM [microbeNr].u.x 		 			= Model.objM [0].u.x;
			Model.objM [microbeNr].u.y 		 			= Model.objM [0].u.y;
			Model.objM [microbeNr].u.z 		 			= Model.objM [0].u.z;
			Model.objM [microbeNr].omg.x				= Model.objM [0].omg.x;
			Model.objM [microbeNr].omg.y 				= Model.objM [0].omg.y;
			Model.objM [microbeNr].omg.z 				= Model.objM [0].omg.z;
			Model.objM [microbeNr].ang.x 				= Model.objM [0].ang.x;
			Model.objM [microbeNr].ang.y 				= Model.objM [0].ang.y;
			Model.objM [microbeNr].ang.z 				= Model.objM [0].ang.z;
			// The rotation pair is rebuilt from the edited angles, forward through RotXYZ and
			// inverse through RotInvXYZ, each after a Reset. Angles typed in the dialog reach the
			// record's rotation only through this step.
			Model.objM [microbeNr].RT.Reset ();
			Model.objM [microbeNr].RT.RotXYZ 			(Model.objM [0].ang.x, 
															Model.objM [0].ang.y, 
															Model.objM [0].ang.z);
															
			Model.objM [microbeNr].RT_INV.Reset ();
			Model.objM [microbeNr].RT_INV.RotInvXYZ 	(Model.objM [0].ang.x, 
															Model.objM [0].ang.y, 
															Model.objM [0].ang.z);
															
			//interactionModel
			Model.objM [microbeNr].c_iActLinear			= Model.objM [0].c_iActLinear;
			Model.objM [microbeNr].c_iActQuad			= Model.objM [0].c_iActQuad;
			Model.objM [microbeNr].iActMethod			= Model.objM [0].iActMethod;
			Model.objM [microbeNr].iActAbsorbFactor		= Model.objM [0].iActAbsorbFactor;
			Model.objM [microbeNr].iActMode				= Model.objM [0].iActMode;
			Model.objM [microbeNr].iAct					= Model.objM [0].iAct;
			
			//general
			Model.objM [microbeNr].name					= Model.objM [0].name;
			Model.objM [microbeNr].colorIndex			= Model.objM [0].colorIndex;
			Model.objM [microbeNr].colorName			= Model.objM [0].colorName;
			Model.objM [microbeNr].cRed					= Model.objM [0].cRed;
			Model.objM [microbeNr].cGreen				= Model.objM [0].cGreen;
			Model.objM [microbeNr].cBlue				= Model.objM [0].cBlue;
			Model.objM [microbeNr].visible				= Model.objM [0].visible;
			// Taken from the radio button rather than record 0, because the radio handlers do not
			// write simMember back.
			Model.objM [microbeNr].simMember			= this.radio_simMember.Checked;
			// The record is marked as used and as a tube primitive, whatever it held before.
			Model.objM [microbeNr].inUse				= true;
			Model.objM [microbeNr].primType				= primitiveType.TUBE;

		}
		#endregion
		
		#region void	Transfer_toZeroRecord ()
		/// <summary>
		/// Copies record microbeNr into record 0 and fills the form's geometry fields from it.
		/// Edits then work on the copy, and the original stays untouched until OK. The length is
		/// not set here; Transfer_toLocalVar, which Load calls next, derives it.
		/// </summary>
		private void Transfer_toZeroRecord ()
		{
			//	setup values
			//
			
			//geometry primitive

			Model.objM[0].primData.radius  				= Model.objM [microbeNr].primData.radius;
			this.size_Radius							= Model.objM [microbeNr].primData.radius;
			Model.objM [0].primData.radius2  			= Model.objM [microbeNr].primData.radius2;
			this.size_R_inside							= Model.objM [microbeNr].primData.radius2;
			Model.objM [0].objSize						= Model.objM [microbeNr].objSize;
			this.size_Envelope							= Model.objM [microbeNr].objSize;
			
			// These are whole-value copies of the relative ends and of the n1/n2 pair.
			Model.objM [0].primData.basisPt				= Model.objM [microbeNr].primData.basisPt;
			Model.objM [0].primData.topPt				= Model.objM [microbeNr].primData.topPt;
			Model.objM [0].primData.normVector			= Model.objM [microbeNr].primData.normVector;

			// Chained assignment: the source centre goes into record 0's bPt and then into ctr.
			this.ctr.x = Model.objM [0].bPt.x			= Model.objM [microbeNr].bPt.x;
			this.ctr.y = Model.objM [0].bPt.y			= Model.objM [microbeNr].bPt.y;
			this.ctr.z = Model.objM [0].bPt.z			= Model.objM [microbeNr].bPt.z;
			
			// Each absolute end is the centre plus its stored offset, the reverse of the
			// subtraction in Transfer_toMicrobe.
			this.p1.x 									= this.ctr.x + Model.objM [0].primData.basisPt.x;
			this.p1.y 									= this.ctr.y +Model.objM [0].primData.basisPt.y;
			this.p1.z 									= this.ctr.z + Model.objM [0].primData.basisPt.z;
			this.p2.x 									= this.ctr.x + Model.objM [0].primData.topPt.x;
			this.p2.y 									= this.ctr.y + Model.objM [0].primData.topPt.y;
			this.p2.z 									= this.ctr.z + Model.objM [0].primData.topPt.z;
			
			
			//physics-static
			Model.objM [0].matRefNr 					= Model.objM [microbeNr].matRefNr;
			Model.objM [0].material 					= Model.objM [microbeNr].material;
			Model.objM [0].Emodul 					= Model.objM [microbeNr].Emodul;
			Model.objM [0].ro 							= Model.objM [microbeNr].ro;
			Model.objM [0].M 							= Model.objM [microbeNr].M;
			
			Model.objM [0].tta.x 						= Model.objM [microbeNr].tta.x;
			Model.objM [0].tta.y 						= Model.objM [microbeNr].tta.y;
			Model.objM [0].tta.z 						= Model.objM [microbeNr].tta.z;
			
			Model.objM [0].tta_abs						= Model.objM [microbeNr].tta_abs;
			Model.objM [0].tta_AutoCalc					= Model.objM [microbeNr].tta_AutoCalc;
			
			Model.objM [0].f_extern 					= Model.objM [microbeNr].f_extern;
			Model.objM [0].f_abs						= Model.objM [microbeNr].f_abs;
			
			Model.objM [0].dm_extern					= Model.objM [microbeNr].dm_extern;
			Model.objM [0].dm_extern_abs				= Model.objM [microbeNr].dm_extern_abs;

			//physics-dynamic
			Model.objM [0].u.x 							= Model.objM [microbeNr].u.x;
			Model.objM [0].u.y 							= Model.objM [microbeNr].u.y;
			Model.objM [0].u.z 							= Model.objM [microbeNr].u.z;
			Model.objM [0].omg.x 						= Model.objM [microbeNr].omg.x;
			Model.objM [0].omg.y 						= Model.objM [microbeNr].omg.y;
			Model.objM [0].omg.z 						= Model.objM [microbeNr].omg.z;
			Model.objM [0].ang.x 						= Model.objM [microbeNr].ang.x;
			Model.objM [0].ang.y 						= Model.objM [microbeNr].ang.y;
			Model.objM [0].ang.z 						= Model.objM [microbeNr].ang.z;

			//interactionModel
			Model.objM [0].c_iActLinear					= Model.objM [microbeNr].c_iActLinear;
			Model.objM [0].c_iActQuad					= Model.objM [microbeNr].c_iActQuad;
			Model.objM [0].iActMethod					= Model.objM [microbeNr].iActMethod;
			Model.objM [0].iActAbsorbFactor				= Model.objM [microbeNr].iActAbsorbFactor;
			Model.objM [0].iActMode						= Model.objM [microbeNr].iActMode;
			Model.objM [0].iAct							= Model.objM [microbeNr].iAct;
			
			//general
			Model.objM [0].name 						= Model.objM [microbeNr].name;
			Model.objM [0].colorIndex 					= Model.objM [microbeNr].colorIndex;
			Model.objM [0].colorName 					= Model.objM [microbeNr].colorName;
			Model.objM [0].cRed 						= Model.objM [microbeNr].cRed;
			Model.objM [0].cGreen 						= Model.objM [microbeNr].cGreen;
			Model.objM [0].cBlue 						= Model.objM [microbeNr].cBlue;
			Model.objM [0].visible 						= Model.objM [microbeNr].visible;
			Model.objM [0].simMember 					= Model.objM [microbeNr].simMember;
		}
		
		#endregion
		
		
		#region void fld_xxx_Leave ()
		/// <summary>
		/// Reads the outer radius in dialog units and converts it to calculation units, with the
		/// systems passed in swapped order. It then updates the envelope and the derived physics
		/// and refreshes the form. Text that does not parse is ignored and stays in the box until
		/// the next refresh.
		/// </summary>
		private void fld_R_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_R.Text, out inputValue)) 
			{
				this.size_Radius = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 3);
									
				this.size_Envelope = System.Math.Sqrt (0.25 * size_Length * size_Length + size_Radius * size_Radius);
				CalcData_Cylinder();
				setupAllVariables ();
			}
		}

		/// <summary>
		/// Changes only the inner radius. The envelope uses the outer radius alone, so only volume,
		/// mass and moments are recomputed.
		/// </summary>
		private void fld_R_inside_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_R_inside.Text, out inputValue)) 
			{
				this.size_R_inside = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 3);
				
				CalcData_Cylinder ();
				setupAllVariables ();
			}
		}

		/// <summary>
		/// Keeps the base end fixed and moves the top: with p1.z 2 and a length of 6, p2.z becomes
		/// 8 and the centre becomes 5. Only z coordinates change, so the length is applied along z.
		/// </summary>
		private void fld_L_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_L.Text, out inputValue)) 
			{
				this.size_Length = inputValue * SystemFactor.SysFactor (this.dlgUnitSystem, Model.calcSystem, 3);
				
					this.p2.z = p1.z + size_Length;
					this.ctr.z =  0.5 * (p1.z + p2.z);
					this.size_Envelope = System.Math.Sqrt (0.25 * size_Length * size_Length + size_Radius * size_Radius);
					CalcData_Cylinder ();
					setupAllVariables ();
				}
		}

		/// <summary>
		/// A new base below the top sets the length to their difference. A base at or above the top
		/// moves the top so the old length is kept: with length 6, entering 10 gives p2.z 16 and
		/// centre 13.
		/// </summary>
		private void fld_zMin_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_zMin.Text, out inputValue)) 
			{
				this.p1.z = inputValue * SystemFactor.SysFactor (this.dlgUnitSystem, Model.calcSystem, 3);
				if (p1.z < p2.z) 
				{
					this.size_Length = p2.z - p1.z;
				} 
				else 
				{
					p2.z = p1.z + size_Length;
				}
				this.ctr.z =  0.5 * (p1.z + p2.z);
				this.size_Envelope = System.Math.Sqrt (0.25 * size_Length * size_Length + size_Radius * size_Radius);
				CalcData_Cylinder();
				setupAllVariables();
			}
		}

		/// <summary>
		/// Mirror of fld_zMin_Leave. A top above the base sets the length; otherwise the base moves
		/// down by the old length. With length 6, entering 1 gives p1.z -5 and centre -2.
		/// </summary>
		private void fld_zMax_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_zMax.Text, out inputValue)) 
			{
				this.p2.z = inputValue * SystemFactor.SysFactor (this.dlgUnitSystem, Model.calcSystem, 3);
				if (p2.z > p1.z) 
				{
					this.size_Length = p2.z - p1.z;
				} 
				else 
				{
					p1.z = p2.z - size_Length;
				}
				this.ctr.z =  0.5f * (p1.z + p2.z);
				this.size_Envelope = System.Math.Sqrt (0.25 * size_Length * size_Length + size_Radius * size_Radius);
				CalcData_Cylinder ();
				setupAllVariables ();
			}
		}

		
		
		
		/// <summary>
		/// Entering a density switches the material to index 0, which SetMaterialData ignores, so
		/// the typed density is kept and mass and moments follow from it. If the text does not
		/// parse, the material is still reset and the stored density is used.
		/// </summary>
		private void fld_Density_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_Density.Text, out inputValue)) 
			{
				Model.objM[0].ro = inputValue * SystemFactor.SysFactor (this.dlgUnitSystem, Model.calcSystem, 13);
			}
			
				// CalcData_Cylinder below computes this product again with the fresh volume.
				Model.objM[0].M = Model.objM [0].ro * Model.objM [0].V ;
			
			// If this changes the selection, the material handler runs now and, with the flag
			// clear, already refreshes the form once.
			this.cbo_Material.SelectedIndex = 0;
			Model.objM[0].matRefNr = 0;
			SetMaterialData (Model.objM[0].matRefNr);
			
			CalcData_Cylinder ();
			setupAllVariables ();
		}

		private void fld_Mass_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_Mass.Text, out inputValue)) 
			{
				Model.objM[0].M = inputValue * SystemFactor.SysFactor (this.dlgUnitSystem, Model.calcSystem, 14);
			}

				// Density is derived from the entered mass. CalcData_Cylinder then rebuilds M as
				// ro * V, which gives the entered mass back. While the volume is zero the density
				// is kept.
				if (Model.objM [0].V > 0.0) Model.objM [0].ro = Model.objM [0].M / Model.objM [0].V ;
			
			
			// Switching to material 0 here keeps the derived density from being replaced by a
			// table value.
			this.cbo_Material.SelectedIndex = 0;
			Model.objM[0].matRefNr = 0;
			SetMaterialData (Model.objM[0].matRefNr);
			
			CalcData_Cylinder ();
			setupAllVariables ();
		}

		/// <summary>
		/// A force component is only stored; the form is not refreshed afterwards.
		/// </summary>
		private void fld_extForce_x_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_extForce_x.Text, out inputValue)) 
			{
				Model.objM [0].f_extern.x = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void fld_extForce_y_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_extForce_y.Text, out inputValue)) 
			{
				Model.objM [0].f_extern.y = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void fld_extForce_z_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_extForce_z.Text, out inputValue)) 
			{
				Model.objM [0].f_extern.z = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 0);
			}
		}
		
		/// <summary>
		/// Stores one moment component, then recomputes the stored magnitude from all three
		/// components, with the origin passed as the second point.
		/// </summary>
		private void fld_extMOF_x_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_extMOF_x.Text, out inputValue)) 
			{
				Model.objM [0].dm_extern.x = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 4);
				
				
				ext3D nullPoint;
				nullPoint.x = 0;
				nullPoint.y = 0;
				nullPoint.z = 0;
				nullPoint.inUse = true;
				
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength 
										(Model.objM [0].dm_extern, 
										nullPoint);

			}
		}

		private void fld_extMOF_y_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_extMOF_y.Text, out inputValue)) 
			{
				Model.objM [0].dm_extern.y = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 4);
				
				ext3D nullPoint;
				nullPoint.x = 0;
				nullPoint.y = 0;
				nullPoint.z = 0;
				nullPoint.inUse = true;
				
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength 
										(Model.objM [0].dm_extern, 
										nullPoint);
			}
		}

		private void fld_extMOF_z_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_extMOF_z.Text, out inputValue)) 
			{
				Model.objM [0].dm_extern.z = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 4);
				
				ext3D nullPoint;
				nullPoint.x = 0;
				nullPoint.y = 0;
				nullPoint.z = 0;
				nullPoint.inUse = true;
				
				Model.objM[0].dm_extern_abs = Model.calc3D.VectorLength 
										(Model.objM [0].dm_extern, 
										nullPoint);
			}
		}

		/// <summary>
		/// A velocity component is stored in calculation units without a refresh.
		/// </summary>
		private void fld_velocity_x_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_velocity_x.Text, out inputValue)) 
			{
				Model.objM [0].u.x = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		private void fld_velocity_y_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_velocity_y.Text, out inputValue)) 
			{
				Model.objM [0].u.y = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		private void fld_velocity_z_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_velocity_z.Text, out inputValue)) 
			{
				Model.objM [0].u.z = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 2);
			}
		}

		/// <summary>
		/// Moves the centre in x and shifts both ends by the same amount, keeping their offset.
		/// With p1.x 1 and p2.x 3, tmpDist is -1, so a new centre of 10 puts the ends at 9 and 11.
		/// Record 0 is not changed; the new centre reaches the record at OK.
		/// </summary>
		private void fld_position_x_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_position_x.Text, out inputValue)) 
			{
				this.ctr.x = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 3);
									
				double tmpDist = 0.5f * (p1.x - p2.x);
				p1.x = this.ctr.x + tmpDist;
				p2.x = this.ctr.x - tmpDist;
			}
		}

		/// <summary>
		/// Same as fld_position_x_Leave, but for y. The z position box is read-only, because z
		/// follows from the z limits and the length.
		/// </summary>
		private void fld_position_y_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_position_y.Text, out inputValue)) 
			{
				this.ctr.y = inputValue * SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 3);
									
				double tmpDist = 0.5f * (p1.y - p2.y);
				p1.y = this.ctr.y + tmpDist; 
				p2.y = this.ctr.y - tmpDist; 
			}
		}

		/// <summary>
		/// An angular velocity component is stored in calculation units without a refresh.
		/// </summary>
		private void fld_omega_x_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_omega_x.Text, out inputValue)) 
			{
				Model.objM [0].omg.x = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 6);
			}
		}

		private void fld_omega_y_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_omega_y.Text, out inputValue)) 
			{
				Model.objM [0].omg.y = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 6);
				}
		}

		private void fld_omega_z_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_omega_z.Text, out inputValue)) 
			{
				Model.objM [0].omg.z = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 6);
			}
		}

		/// <summary>
		/// The angles are stored here; the rotation matrices are built from them only in
		/// Transfer_toMicrobe.
		/// </summary>
		private void fld_ang_x_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_ang_x.Text, out inputValue)) 
			{
				Model.objM [0].ang.x = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 7);
			}
		}

		private void fld_ang_y_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_ang_y.Text, out inputValue)) 
			{
				Model.objM [0].ang.y = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 7);
			}
		}

		private void fld_ang_z_Leave(object sender, System.EventArgs e) 
		{
			double inputValue;
			if (double.TryParse (this.fld_ang_z.Text, out inputValue)) 
			{
				Model.objM [0].ang.z = inputValue 
									* SystemFactor.SysFactor 
									(this.dlgUnitSystem, Model.calcSystem, 7);
			}
		}

		/// <summary>
		/// The constant is taken without unit conversion. The refresh then matches both constants
		/// against the presets again and selects index 0 unless they equal the same preset.
		/// </summary>
		private void fld_iActConst_Linear_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_iActConst_Linear.Text, out inputValue)) 
			{
				Model.objM[0].c_iActLinear = inputValue;
			}
			setupAllVariables ();
		}
		
		private void fld_iActConst_Quad_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_iActConst_Quad.Text, out inputValue)) 
			{
				Model.objM[0].c_iActQuad = inputValue;
			}
			setupAllVariables ();
		}
		
		/// <summary>
		/// Accepts an elastic percentage from 0 to 100 and stores absorb = 0.01 * (100 - value).
		/// Entering 25 gives an absorb factor of 0.75, shown as 75 % plastic, which selects method
		/// 5. Input that is out of range or does not parse keeps the old factor, and the boxes show
		/// it again.
		/// </summary>
		private void fld_Elastic_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_Elastic.Text, out inputValue)) 
			{
				if ((inputValue >= 0) && (inputValue <= 100.0))
				{
					Model.objM[0].iActAbsorbFactor = 0.01 * (100.0 - inputValue);
				}			
			}
			
			double iAC 		= 100.0;
			double iAa 		= iAC * (1.0 - Model.objM[0].iActAbsorbFactor);
			double iAp 		= iAC * (Model.objM[0].iActAbsorbFactor);
			this.fld_Elastic.Text = (iAa).ToString ();
			this.fld_Plastic.Text = (iAp).ToString ();
			
			bool iActVerified = false;
			
			// Each preset share selects its method in the combo and in the record. Selecting an
			// index fires cbo_iActMethod_SelectedIndexChanged, which sets that preset's factor and
			// refreshes the form. A share that matches no preset leaves iActVerified false.
			if ( iAp == 100.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 7;
				Model.objM[0].iActMethod = 7;
				iActVerified = true;
			}
			
			if ( iAp == 90.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 6;
				Model.objM[0].iActMethod = 6;
				iActVerified = true;
			}
			
			if ( iAp == 75.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 5;
				Model.objM[0].iActMethod = 5;
				iActVerified = true;
			}
			
			if ( iAp == 50.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 4;
				Model.objM[0].iActMethod = 4;
				iActVerified = true;
			}
			
			if ( iAp == 25.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 3;
				Model.objM[0].iActMethod = 3;
				iActVerified = true;
			}
			
			if ( iAp == 10.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 2;
				Model.objM[0].iActMethod = 2;
				iActVerified = true;
			}
			
			if ( iAp == 0.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 1;
				Model.objM[0].iActMethod = 1;
				iActVerified = true;
			}

			// With no match, method 0 is selected; it has no mapping, so the typed factor is kept.
			if (!iActVerified)
			{
				this.cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;
			}
		}
		
		/// <summary>
		/// Plastic counterpart of fld_Elastic_Leave: absorb = 0.01 * value. The method combo is
		/// reset to 0 first, which keeps the new factor since index 0 has no mapping, and then the
		/// preset search runs.
		/// </summary>
		private void fld_Plastic_Leave(object sender, System.EventArgs e)
		{
			double inputValue;
			if (double.TryParse (this.fld_Plastic.Text, out inputValue))
			{
				if ((inputValue >= 0) && (inputValue <= 100.0))
				{
					Model.objM[0].iActAbsorbFactor = 0.01 * (inputValue);
				}			
			}
			
			double iAC 				= 100.0;
			double iAa 				= iAC * (1.0 - Model.objM[0].iActAbsorbFactor);
			double iAp 				= iAC * (Model.objM[0].iActAbsorbFactor);
			this.fld_Elastic.Text 	= (iAa).ToString ();
			this.fld_Plastic.Text 	= (iAp).ToString ();
			
			this.cbo_iActMethod.SelectedIndex = 0;
			Model.objM[0].iActMethod = 0;

			bool iActVerified = false;
			if ( iAp == 100.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 7;
				Model.objM[0].iActMethod = 7;
				iActVerified = true;
			}
			
			if ( iAp == 90.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 6;
				Model.objM[0].iActMethod = 6;
				iActVerified = true;
			}
			
			if ( iAp == 75.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 5;
				Model.objM[0].iActMethod = 5;
				iActVerified = true;
			}
			
			if ( iAp == 50.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 4;
				Model.objM[0].iActMethod = 4;
				iActVerified = true;
			}
			
			if ( iAp == 25.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 3;
				Model.objM[0].iActMethod = 3;
				iActVerified = true;
			}
			
			if ( iAp == 10.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 2;
				Model.objM[0].iActMethod = 2;
				iActVerified = true;
			}
			
			if ( iAp == 0.0) 
			{
				this.cbo_iActMethod.SelectedIndex = 1;
				Model.objM[0].iActMethod = 1;
				iActVerified = true;
			}

			if (!iActVerified)
			{
				this.cbo_iActMethod.SelectedIndex = 0;
				Model.objM[0].iActMethod = 0;
			}
		}

		/// <summary>
		/// The name is stored as typed; OK copies it to the record and uses it for the tree entry.
		/// </summary>
		private void fld_Name_Leave(object sender, System.EventArgs e)
		{
			Model.objM[0].name = this.fld_Name.Text;
		}

		#endregion




		#region void SetMaterialData ()
		/// <summary>
		/// Sets density and modulus in record 0 for material indexes 1 to 21 as listed. Indexes 12,
		/// 18 and 19 set only the density and keep the previous modulus. Index 0, or any unlisted
		/// index, changes nothing, which lets typed densities stand.
		/// </summary>
		private void SetMaterialData (int refNr)
		{
			int matNr = refNr;
			switch (matNr) 
			{
				case 1 :
					Model.objM [0].ro = 7.8;
					Model.objM [0].Emodul = 2.1;
					break;
				
				case 2 :
					Model.objM [0].ro = 2.7;
					Model.objM [0].Emodul = 0.7;
					break;
					
				case 3 :
					Model.objM [0].ro = 4.5;
					Model.objM [0].Emodul = 1.052;
					break;
					
				case 4 :
					Model.objM [0].ro = 8.3;
					Model.objM [0].Emodul = 1.04;
					break;
					
				case 5 :
					Model.objM [0].ro = 8.8;
					Model.objM [0].Emodul = 1.16;
					break;
				
				case 6 :
					Model.objM [0].ro = 8.9;
					Model.objM [0].Emodul = 1.0;
					break;

				case 7 :
					Model.objM [0].ro = 11.34;
					Model.objM [0].Emodul = 0.16;
					break;

				case 8 :
					Model.objM [0].ro = 7.29;
					Model.objM [0].Emodul = 0.55;
					break;
				
				case 9 :
					Model.objM [0].ro = 7.14;
					Model.objM [0].Emodul = 0.94;
					break;

				case 10 :
					Model.objM [0].ro = 8.86;
					Model.objM [0].Emodul = 1.97;
					break;

				case 11 :
					Model.objM [0].ro = 1.74;
					Model.objM [0].Emodul = 0.4515;
					break;

				case 12 :
					Model.objM [0].ro = 8.9;
					break;

				case 13 :
					Model.objM [0].ro = 1.06;
					Model.objM [0].Emodul = 0.03;
					break;
			
				case 14 :
					Model.objM [0].ro = 2.15;
					Model.objM [0].Emodul = 0.006;
					break;

				case 15 :
					Model.objM [0].ro = 1.05;
					Model.objM [0].Emodul = 0.033;
					break;

				case 16 :
					Model.objM [0].ro = 1.75;
					Model.objM [0].Emodul = 0.11;
					break;
					
				case 17 :
					Model.objM [0].ro = 1.7;
					Model.objM [0].Emodul = 0.125;
					break;

				case 18 :
					Model.objM [0].ro = 0.7;
					break;

				case 19 :
					Model.objM [0].ro = 2.4;
					break;
					
				case 20 :
					Model.objM [0].ro = 2.5;
					Model.objM [0].Emodul = 0.6;
					break;

				case 21 :
					Model.objM [0].ro = 3.15;
					Model.objM [0].Emodul = 4.0;
					break;
				
			}
		}
		#endregion


		#region double MinValue_2 (x1, x2)
		/// <summary>
		/// Returns the smaller value, and x1 on a tie. If either argument is NaN the comparison is
		/// false, so x1 is returned.
		/// </summary>
		public double MinValue_2 (double x1, double x2)
		{
			double _tmpMin = x1;
			if (x2 < _tmpMin) 
			{
				_tmpMin = x2;
			}
			return _tmpMin;
		}
		#endregion
		
		#region double MaxValue_2 (x1, x2)
		/// <summary>
		/// Returns the larger value, with the same tie and NaN behaviour as MinValue_2.
		/// </summary>
		public double MaxValue_2 (double x1, double x2)
		{
			double _tmpMax = x1;
			if (x2 > _tmpMax) 
			{
				_tmpMax = x2;
			}
			return _tmpMax;
		}
		#endregion

		#region void CalcData_Cylinder ()
		/// <summary>
		/// Recomputes record 0's derived physics from the form's sizes and the stored density: wall
		/// volume, mass, a zeroed point sPt, and three moments of inertia. Callers must set the
		/// envelope, radii and length first.
		/// </summary>
		public void CalcData_Cylinder ()
		{
			Model.objM [0].objSize = this.size_Envelope;
			// V = pi * (R^2 - R_in^2) * L, so R 2, R_in 1 and L 3 give 9 * pi, about 28.27. An
			// inner radius larger than the outer one gives a negative volume.
			Model.objM [0].V = (size_Radius * size_Radius - size_R_inside * size_R_inside) 
									* System.Math.PI * size_Length;
									
			// Mass always follows density times volume. A caller that wants a fixed mass must
			// first set the density to M / V, as fld_Mass_Leave does.
			Model.objM[0].M = Model.objM [0].ro * Model.objM [0].V ;
			

			Model.objM [0].sPt.x = 0.0;
			Model.objM [0].sPt.y = 0.0;
			Model.objM [0].sPt.z = 0.0;
			// With M 10, R 2, R_in 1 and L 3, each transverse value is 10 * (3 * 5 + 9) / 12 = 20.
			Model.objM [0].tta.x = Model.objM [0].M * 
								(3.0 * (size_Radius * size_Radius + size_R_inside * size_R_inside) 
								+ size_Length * size_Length) / 12.0;
								
			Model.objM [0].tta.y = Model.objM [0].M * 
								(3.0 * (size_Radius * size_Radius + size_R_inside * size_R_inside)
								+ size_Length * size_Length) / 12.0;
								
			// With M 10, R 2 and R_in 1, the axial value is 10 * 5 * 0.5 = 25.
			Model.objM [0].tta.z = Model.objM [0].M * 
								((size_Radius * size_Radius + size_R_inside * size_R_inside) 
								* 0.5 );
								
			// The absolute moment is not derived here; it is set to zero.
			Model.objM [0].tta_abs = 0.0;
		}
		#endregion 
		
		
		
		
		
		#region void check_SetDefaults_CheckedChanged ()
		/// <summary>
		/// Ticking the box selects constant preset 3, method 6 and mode 1. Their change handlers
		/// then write 0.01, an absorb factor of 0.9, and ACTIVE into record 0. Unticking does
		/// nothing.
		/// </summary>
		void check_SetDefaults_CheckedChanged(object sender, System.EventArgs e)
		{
			if (check_SetDefaults.CheckState == CheckState.Checked)
			{
				this.cbo_iActConst.SelectedIndex = 3;
				this.cbo_iActMethod.SelectedIndex = 6;
				this.cbo_iActMode.SelectedIndex = 1; 
			}
		}
		#endregion
		
		#region void check_Visibilty_CheckedChanged ()
		/// <summary>
		/// Any state other than Checked, including Indeterminate, hides the object.
		/// </summary>
		void check_Visibilty_CheckedChanged(object sender, System.EventArgs e)
		{
			if (check_Visibilty.CheckState == CheckState.Checked)
			{
				Model.objM[0].visible = true;
			}
			
			if (check_Visibilty.CheckState != CheckState.Checked)
			{
				Model.objM[0].visible = false;
			}
			
		}
		#endregion
		
		#region void radio_simMember_CheckedChanged ()
		void radio_simMember_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		#region void radio_FixedInSpace_CheckedChanged ()
		void radio_FixedInSpace_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		#region Dispose
		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent ()
		/// <summary>
		/// Builds the controls: a unit-system combo whose three entries match setupAllUnits, a
		/// picture box, OK and Cancel, and five tabs for geometry, static physics, dynamic physics,
		/// interaction and general settings. Text boxes apply their values in their Leave handlers,
		/// so a typed value takes effect only when focus moves away. Read-only or disabled boxes,
		/// such as the x/y limits, z position, moments, omega magnitude and interaction member, are
		/// filled by code only.
		/// </summary>
		private void InitializeComponent()
		{
			this.check_SetDefaults = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.fld_omega_z = new System.Windows.Forms.TextBox();
			this.tabInteraction = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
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
			this.fld_iActConst_Quad = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.fld_iActConst_Linear = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabPhysicsDynamic = new System.Windows.Forms.TabPage();
			this.fld_omega_y = new System.Windows.Forms.TextBox();
			this.fld_omega_x = new System.Windows.Forms.TextBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.fld_ang_z = new System.Windows.Forms.TextBox();
			this.fld_ang_y = new System.Windows.Forms.TextBox();
			this.fld_ang_x = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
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
			this.fld_Density = new System.Windows.Forms.TextBox();
			this.check_AutoMOF = new System.Windows.Forms.CheckBox();
			this.label37 = new System.Windows.Forms.Label();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.btnGetColor = new System.Windows.Forms.Button();
			this.fld_Name = new System.Windows.Forms.TextBox();
			this.radio_FixedInSpace = new System.Windows.Forms.RadioButton();
			this.radio_simMember = new System.Windows.Forms.RadioButton();
			this.label31 = new System.Windows.Forms.Label();
			this.check_Visibilty = new System.Windows.Forms.CheckBox();
			this.cbo_Color = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.cbo_Material = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.fld_Mass = new System.Windows.Forms.TextBox();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txt_unit_Density = new System.Windows.Forms.TextBox();
			this.txt_unit_Mass = new System.Windows.Forms.TextBox();
			this.txt_unit_z = new System.Windows.Forms.TextBox();
			this.txt_unit_y = new System.Windows.Forms.TextBox();
			this.txt_unit_x = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_zMin = new System.Windows.Forms.TextBox();
			this.fld_yMin = new System.Windows.Forms.TextBox();
			this.fld_xMin = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_unit_dy = new System.Windows.Forms.TextBox();
			this.txt_unit_dx = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.fld_zMax = new System.Windows.Forms.TextBox();
			this.fld_yMax = new System.Windows.Forms.TextBox();
			this.fld_xMax = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tabGeometry = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.fld_R_inside = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_L = new System.Windows.Forms.TextBox();
			this.fld_R = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPhysicStatic = new System.Windows.Forms.TabPage();
			this.txt_unit_extMOF = new System.Windows.Forms.TextBox();
			this.fld_extMOF_z = new System.Windows.Forms.TextBox();
			this.fld_extMOF_y = new System.Windows.Forms.TextBox();
			this.fld_extMOF_x = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.fld_ttm_abs = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.fld_ttm_z = new System.Windows.Forms.TextBox();
			this.fld_ttm_y = new System.Windows.Forms.TextBox();
			this.fld_ttm_x = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.fld_extForce_z = new System.Windows.Forms.TextBox();
			this.fld_extForce_y = new System.Windows.Forms.TextBox();
			this.fld_extForce_x = new System.Windows.Forms.TextBox();
			this.txt_unit_ExtForce = new System.Windows.Forms.TextBox();
			this.txt_unit_TM = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label47 = new System.Windows.Forms.Label();
			this.tabInteraction.SuspendLayout();
			this.tabPhysicsDynamic.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabGeometry.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPhysicStatic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// check_SetDefaults
			// 
			this.check_SetDefaults.AutoSize = true;
			this.check_SetDefaults.Location = new System.Drawing.Point(106, 223);
			this.check_SetDefaults.Name = "check_SetDefaults";
			this.check_SetDefaults.Size = new System.Drawing.Size(209, 17);
			this.check_SetDefaults.TabIndex = 74;
			this.check_SetDefaults.Text = "(set all input to material specific values)";
			this.check_SetDefaults.UseVisualStyleBackColor = true;
			this.check_SetDefaults.CheckedChanged += new System.EventHandler(this.check_SetDefaults_CheckedChanged);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(7, 129);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(46, 13);
			this.textBox1.TabIndex = 126;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "[rad/µs]";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(4, 113);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(83, 13);
			this.label51.TabIndex = 125;
			this.label51.Text = "Angular Velocity";
			// 
			// fld_omega_z
			// 
			this.fld_omega_z.Location = new System.Drawing.Point(261, 110);
			this.fld_omega_z.Name = "fld_omega_z";
			this.fld_omega_z.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_z.TabIndex = 124;
			this.fld_omega_z.Leave += new System.EventHandler(this.fld_omega_z_Leave);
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
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(313, 64);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(16, 13);
			this.label26.TabIndex = 75;
			this.label26.Text = "[-]";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(4, 223);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(95, 13);
			this.label25.TabIndex = 73;
			this.label25.Text = "Set Default Values";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(313, 42);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(16, 13);
			this.label24.TabIndex = 72;
			this.label24.Text = "[-]";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(313, 139);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(21, 13);
			this.label23.TabIndex = 71;
			this.label23.Text = "[%]";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(313, 114);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(21, 13);
			this.label22.TabIndex = 70;
			this.label22.Text = "[%]";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(103, 139);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(129, 13);
			this.label20.TabIndex = 69;
			this.label20.Text = "Percentage Plastic ..........";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(103, 117);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(129, 13);
			this.label21.TabIndex = 68;
			this.label21.Text = "Percentage Elastic ..........";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(4, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(102, 13);
			this.label17.TabIndex = 67;
			this.label17.Text = "Interaction Constant";
			// 
			// fld_Plastic
			// 
			this.fld_Plastic.Location = new System.Drawing.Point(233, 136);
			this.fld_Plastic.Name = "fld_Plastic";
			this.fld_Plastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Plastic.TabIndex = 66;
			this.fld_Plastic.Leave += new System.EventHandler(this.fld_Plastic_Leave);
			// 
			// fld_Elastic
			// 
			this.fld_Elastic.Location = new System.Drawing.Point(233, 114);
			this.fld_Elastic.Name = "fld_Elastic";
			this.fld_Elastic.Size = new System.Drawing.Size(74, 20);
			this.fld_Elastic.TabIndex = 65;
			this.fld_Elastic.Leave += new System.EventHandler(this.fld_Elastic_Leave);
			// 
			// cbo_iActMethod
			// 
			this.cbo_iActMethod.FormattingEnabled = true;
			this.cbo_iActMethod.Location = new System.Drawing.Point(106, 92);
			this.cbo_iActMethod.Name = "cbo_iActMethod";
			this.cbo_iActMethod.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMethod.TabIndex = 64;
			this.cbo_iActMethod.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMethod_SelectedIndexChanged);
			// 
			// cbo_iActMode
			// 
			this.cbo_iActMode.FormattingEnabled = true;
			this.cbo_iActMode.Location = new System.Drawing.Point(106, 172);
			this.cbo_iActMode.Name = "cbo_iActMode";
			this.cbo_iActMode.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActMode.TabIndex = 63;
			this.cbo_iActMode.SelectedIndexChanged += new System.EventHandler(this.cbo_iActMode_SelectedIndexChanged);
			// 
			// cbo_iActConst
			// 
			this.cbo_iActConst.FormattingEnabled = true;
			this.cbo_iActConst.Location = new System.Drawing.Point(106, 17);
			this.cbo_iActConst.Name = "cbo_iActConst";
			this.cbo_iActConst.Size = new System.Drawing.Size(121, 21);
			this.cbo_iActConst.TabIndex = 62;
			this.cbo_iActConst.SelectedIndexChanged += new System.EventHandler(this.cbo_iActConst_SelectedIndexChanged);
			// 
			// check_iActMember
			// 
			this.check_iActMember.AutoSize = true;
			this.check_iActMember.Enabled = false;
			this.check_iActMember.Location = new System.Drawing.Point(106, 201);
			this.check_iActMember.Name = "check_iActMember";
			this.check_iActMember.Size = new System.Drawing.Size(157, 17);
			this.check_iActMember.TabIndex = 61;
			this.check_iActMember.Text = "(takes part on interactions?)";
			this.check_iActMember.UseVisualStyleBackColor = true;
			// 
			// fld_iActConst_Quad
			// 
			this.fld_iActConst_Quad.Location = new System.Drawing.Point(233, 61);
			this.fld_iActConst_Quad.Name = "fld_iActConst_Quad";
			this.fld_iActConst_Quad.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Quad.TabIndex = 60;
			this.fld_iActConst_Quad.Leave += new System.EventHandler(this.fld_iActConst_Quad_Leave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(4, 95);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 13);
			this.label19.TabIndex = 59;
			this.label19.Text = "Interaction Method";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(4, 175);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 13);
			this.label18.TabIndex = 58;
			this.label18.Text = "Interaction Mode";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(4, 202);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(98, 13);
			this.label16.TabIndex = 57;
			this.label16.Text = "Interaction Member";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(103, 64);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(128, 13);
			this.label15.TabIndex = 56;
			this.label15.Text = "Const. Quadratic .............";
			// 
			// fld_iActConst_Linear
			// 
			this.fld_iActConst_Linear.Location = new System.Drawing.Point(233, 39);
			this.fld_iActConst_Linear.Name = "fld_iActConst_Linear";
			this.fld_iActConst_Linear.Size = new System.Drawing.Size(74, 20);
			this.fld_iActConst_Linear.TabIndex = 55;
			this.fld_iActConst_Linear.Leave += new System.EventHandler(this.fld_iActConst_Linear_Leave);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(103, 42);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(129, 13);
			this.label14.TabIndex = 54;
			this.label14.Text = "Const. Linear ...................";
			// 
			// tabPhysicsDynamic
			// 
			this.tabPhysicsDynamic.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabPhysicsDynamic.Controls.Add(this.textBox1);
			this.tabPhysicsDynamic.Controls.Add(this.label51);
			this.tabPhysicsDynamic.Controls.Add(this.fld_omega_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_omega_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_omega_x);
			this.tabPhysicsDynamic.Controls.Add(this.textBox5);
			this.tabPhysicsDynamic.Controls.Add(this.label52);
			this.tabPhysicsDynamic.Controls.Add(this.label53);
			this.tabPhysicsDynamic.Controls.Add(this.label54);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_z);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_y);
			this.tabPhysicsDynamic.Controls.Add(this.fld_ang_x);
			this.tabPhysicsDynamic.Controls.Add(this.label55);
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
			// fld_omega_y
			// 
			this.fld_omega_y.Location = new System.Drawing.Point(179, 110);
			this.fld_omega_y.Name = "fld_omega_y";
			this.fld_omega_y.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_y.TabIndex = 123;
			this.fld_omega_y.Leave += new System.EventHandler(this.fld_omega_y_Leave);
			// 
			// fld_omega_x
			// 
			this.fld_omega_x.Location = new System.Drawing.Point(97, 110);
			this.fld_omega_x.Name = "fld_omega_x";
			this.fld_omega_x.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_x.TabIndex = 122;
			this.fld_omega_x.Leave += new System.EventHandler(this.fld_omega_x_Leave);
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox5.Location = new System.Drawing.Point(7, 165);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(46, 13);
			this.textBox5.TabIndex = 121;
			this.textBox5.TabStop = false;
			this.textBox5.Text = "[rad]";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(292, 94);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(12, 13);
			this.label52.TabIndex = 120;
			this.label52.Text = "z";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(212, 94);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(12, 13);
			this.label53.TabIndex = 119;
			this.label53.Text = "y";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(132, 93);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(12, 13);
			this.label54.TabIndex = 118;
			this.label54.Text = "x";
			// 
			// fld_ang_z
			// 
			this.fld_ang_z.Location = new System.Drawing.Point(261, 147);
			this.fld_ang_z.Name = "fld_ang_z";
			this.fld_ang_z.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_z.TabIndex = 117;
			this.fld_ang_z.Leave += new System.EventHandler(this.fld_ang_z_Leave);
			// 
			// fld_ang_y
			// 
			this.fld_ang_y.Location = new System.Drawing.Point(179, 147);
			this.fld_ang_y.Name = "fld_ang_y";
			this.fld_ang_y.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_y.TabIndex = 116;
			this.fld_ang_y.Leave += new System.EventHandler(this.fld_ang_y_Leave);
			// 
			// fld_ang_x
			// 
			this.fld_ang_x.Location = new System.Drawing.Point(97, 147);
			this.fld_ang_x.Name = "fld_ang_x";
			this.fld_ang_x.Size = new System.Drawing.Size(80, 20);
			this.fld_ang_x.TabIndex = 115;
			this.fld_ang_x.Leave += new System.EventHandler(this.fld_ang_x_Leave);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(4, 149);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(91, 13);
			this.label55.TabIndex = 114;
			this.label55.Text = "Angle ..................";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(4, 221);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(82, 13);
			this.label36.TabIndex = 113;
			this.label36.Text = "(absolute value)";
			// 
			// txt_unit_Velocity
			// 
			this.txt_unit_Velocity.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Velocity.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Velocity.Location = new System.Drawing.Point(7, 36);
			this.txt_unit_Velocity.Name = "txt_unit_Velocity";
			this.txt_unit_Velocity.ReadOnly = true;
			this.txt_unit_Velocity.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Velocity.TabIndex = 112;
			this.txt_unit_Velocity.TabStop = false;
			this.txt_unit_Velocity.Text = "[cm/µs]";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(4, 20);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(92, 13);
			this.label38.TabIndex = 111;
			this.label38.Text = "Velocity ...............";
			// 
			// fld_velocity_z
			// 
			this.fld_velocity_z.Location = new System.Drawing.Point(261, 17);
			this.fld_velocity_z.Name = "fld_velocity_z";
			this.fld_velocity_z.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_z.TabIndex = 110;
			this.fld_velocity_z.Leave += new System.EventHandler(this.fld_velocity_z_Leave);
			// 
			// fld_velocity_y
			// 
			this.fld_velocity_y.Location = new System.Drawing.Point(179, 17);
			this.fld_velocity_y.Name = "fld_velocity_y";
			this.fld_velocity_y.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_y.TabIndex = 109;
			this.fld_velocity_y.Leave += new System.EventHandler(this.fld_velocity_y_Leave);
			// 
			// fld_velocity_x
			// 
			this.fld_velocity_x.Location = new System.Drawing.Point(97, 17);
			this.fld_velocity_x.Name = "fld_velocity_x";
			this.fld_velocity_x.Size = new System.Drawing.Size(80, 20);
			this.fld_velocity_x.TabIndex = 108;
			this.fld_velocity_x.Leave += new System.EventHandler(this.fld_velocity_x_Leave);
			// 
			// txt_unit_Omega
			// 
			this.txt_unit_Omega.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Omega.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Omega.Location = new System.Drawing.Point(183, 208);
			this.txt_unit_Omega.Name = "txt_unit_Omega";
			this.txt_unit_Omega.ReadOnly = true;
			this.txt_unit_Omega.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Omega.TabIndex = 107;
			this.txt_unit_Omega.TabStop = false;
			this.txt_unit_Omega.Text = "[rad/µs]";
			// 
			// fld_omega_abs
			// 
			this.fld_omega_abs.Location = new System.Drawing.Point(97, 205);
			this.fld_omega_abs.Name = "fld_omega_abs";
			this.fld_omega_abs.ReadOnly = true;
			this.fld_omega_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_omega_abs.TabIndex = 106;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(4, 208);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(86, 13);
			this.label44.TabIndex = 105;
			this.label44.Text = "Angular Velocity ";
			// 
			// txt_unit_Position2
			// 
			this.txt_unit_Position2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Position2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Position2.Location = new System.Drawing.Point(7, 72);
			this.txt_unit_Position2.Name = "txt_unit_Position2";
			this.txt_unit_Position2.ReadOnly = true;
			this.txt_unit_Position2.Size = new System.Drawing.Size(46, 13);
			this.txt_unit_Position2.TabIndex = 104;
			this.txt_unit_Position2.TabStop = false;
			this.txt_unit_Position2.Text = "[cm]";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(291, 1);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(12, 13);
			this.label42.TabIndex = 103;
			this.label42.Text = "z";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(211, 1);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(12, 13);
			this.label41.TabIndex = 102;
			this.label41.Text = "y";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(131, 0);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(12, 13);
			this.label40.TabIndex = 101;
			this.label40.Text = "x";
			// 
			// fld_position_z
			// 
			this.fld_position_z.Location = new System.Drawing.Point(261, 54);
			this.fld_position_z.Name = "fld_position_z";
			this.fld_position_z.ReadOnly = true;
			this.fld_position_z.Size = new System.Drawing.Size(80, 20);
			this.fld_position_z.TabIndex = 100;
			// 
			// fld_position_y
			// 
			this.fld_position_y.Location = new System.Drawing.Point(179, 54);
			this.fld_position_y.Name = "fld_position_y";
			this.fld_position_y.Size = new System.Drawing.Size(80, 20);
			this.fld_position_y.TabIndex = 99;
			this.fld_position_y.Leave += new System.EventHandler(this.fld_position_y_Leave);
			// 
			// fld_position_x
			// 
			this.fld_position_x.Location = new System.Drawing.Point(97, 54);
			this.fld_position_x.Name = "fld_position_x";
			this.fld_position_x.Size = new System.Drawing.Size(80, 20);
			this.fld_position_x.TabIndex = 98;
			this.fld_position_x.Leave += new System.EventHandler(this.fld_position_x_Leave);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(4, 56);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(92, 13);
			this.label39.TabIndex = 97;
			this.label39.Text = "Position ...............";
			// 
			// fld_Density
			// 
			this.fld_Density.Location = new System.Drawing.Point(97, 44);
			this.fld_Density.Name = "fld_Density";
			this.fld_Density.Size = new System.Drawing.Size(121, 20);
			this.fld_Density.TabIndex = 119;
			this.fld_Density.Leave += new System.EventHandler(this.fld_Density_Leave);
			// 
			// check_AutoMOF
			// 
			this.check_AutoMOF.AutoSize = true;
			this.check_AutoMOF.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.check_AutoMOF.Location = new System.Drawing.Point(88, 101);
			this.check_AutoMOF.Name = "check_AutoMOF";
			this.check_AutoMOF.Size = new System.Drawing.Size(33, 31);
			this.check_AutoMOF.TabIndex = 118;
			this.check_AutoMOF.Text = "Auto";
			this.check_AutoMOF.UseVisualStyleBackColor = true;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(4, 234);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(93, 13);
			this.label37.TabIndex = 117;
			this.label37.Text = "External Force .....";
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
			this.btnGetColor.Location = new System.Drawing.Point(258, 42);
			this.btnGetColor.Name = "btnGetColor";
			this.btnGetColor.Size = new System.Drawing.Size(75, 23);
			this.btnGetColor.TabIndex = 68;
			this.btnGetColor.Text = "Color Table";
			this.btnGetColor.UseVisualStyleBackColor = true;
			// 
			// fld_Name
			// 
			this.fld_Name.Location = new System.Drawing.Point(106, 17);
			this.fld_Name.Name = "fld_Name";
			this.fld_Name.Size = new System.Drawing.Size(227, 20);
			this.fld_Name.TabIndex = 67;
			this.fld_Name.Leave += new System.EventHandler(this.fld_Name_Leave);
			// 
			// radio_FixedInSpace
			// 
			this.radio_FixedInSpace.AutoSize = true;
			this.radio_FixedInSpace.Location = new System.Drawing.Point(126, 94);
			this.radio_FixedInSpace.Name = "radio_FixedInSpace";
			this.radio_FixedInSpace.Size = new System.Drawing.Size(95, 17);
			this.radio_FixedInSpace.TabIndex = 66;
			this.radio_FixedInSpace.TabStop = true;
			this.radio_FixedInSpace.Text = "Fixed in Space";
			this.radio_FixedInSpace.UseVisualStyleBackColor = true;
			this.radio_FixedInSpace.CheckedChanged += new System.EventHandler(this.radio_FixedInSpace_CheckedChanged);
			// 
			// radio_simMember
			// 
			this.radio_simMember.AutoSize = true;
			this.radio_simMember.Location = new System.Drawing.Point(106, 96);
			this.radio_simMember.Name = "radio_simMember";
			this.radio_simMember.Size = new System.Drawing.Size(14, 13);
			this.radio_simMember.TabIndex = 65;
			this.radio_simMember.TabStop = true;
			this.radio_simMember.UseVisualStyleBackColor = true;
			this.radio_simMember.CheckedChanged += new System.EventHandler(this.radio_simMember_CheckedChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(4, 96);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(96, 13);
			this.label31.TabIndex = 64;
			this.label31.Text = "Simulation Member";
			// 
			// check_Visibilty
			// 
			this.check_Visibilty.AutoSize = true;
			this.check_Visibilty.Location = new System.Drawing.Point(106, 73);
			this.check_Visibilty.Name = "check_Visibilty";
			this.check_Visibilty.Size = new System.Drawing.Size(15, 14);
			this.check_Visibilty.TabIndex = 63;
			this.check_Visibilty.UseVisualStyleBackColor = true;
			this.check_Visibilty.CheckedChanged += new System.EventHandler(this.check_Visibilty_CheckedChanged);
			// 
			// cbo_Color
			// 
			this.cbo_Color.DropDownHeight = 400;
			this.cbo_Color.DropDownWidth = 146;
			this.cbo_Color.FormattingEnabled = true;
			this.cbo_Color.IntegralHeight = false;
			this.cbo_Color.Location = new System.Drawing.Point(106, 44);
			this.cbo_Color.Name = "cbo_Color";
			this.cbo_Color.Size = new System.Drawing.Size(146, 21);
			this.cbo_Color.TabIndex = 62;
			this.cbo_Color.SelectedIndexChanged += new System.EventHandler(this.cbo_Color_SelectedIndexChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(4, 74);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(100, 13);
			this.label30.TabIndex = 61;
			this.label30.Text = "Visibility ..................";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(4, 47);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(100, 13);
			this.label29.TabIndex = 60;
			this.label29.Text = "Color ......................";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(4, 20);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(101, 13);
			this.label28.TabIndex = 59;
			this.label28.Text = "Name .....................";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(4, 73);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(89, 13);
			this.label48.TabIndex = 115;
			this.label48.Text = "Mass ..................";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(4, 47);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(90, 13);
			this.label49.TabIndex = 114;
			this.label49.Text = "Density ...............";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(4, 20);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(89, 13);
			this.label50.TabIndex = 113;
			this.label50.Text = "Material ..............";
			// 
			// cbo_Material
			// 
			this.cbo_Material.DropDownHeight = 300;
			this.cbo_Material.FormattingEnabled = true;
			this.cbo_Material.IntegralHeight = false;
			this.cbo_Material.Location = new System.Drawing.Point(97, 17);
			this.cbo_Material.Name = "cbo_Material";
			this.cbo_Material.Size = new System.Drawing.Size(244, 21);
			this.cbo_Material.TabIndex = 112;
			this.cbo_Material.SelectedIndexChanged += new System.EventHandler(this.cbo_Material_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "use unit system :";
			// 
			// fld_Mass
			// 
			this.fld_Mass.Location = new System.Drawing.Point(97, 70);
			this.fld_Mass.Name = "fld_Mass";
			this.fld_Mass.Size = new System.Drawing.Size(121, 20);
			this.fld_Mass.TabIndex = 120;
			this.fld_Mass.Leave += new System.EventHandler(this.fld_Mass_Leave);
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
			this.cbo_UnitSystem.TabIndex = 16;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(444, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(525, 315);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 13;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txt_unit_Density
			// 
			this.txt_unit_Density.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Density.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Density.Location = new System.Drawing.Point(224, 47);
			this.txt_unit_Density.Name = "txt_unit_Density";
			this.txt_unit_Density.ReadOnly = true;
			this.txt_unit_Density.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Density.TabIndex = 121;
			this.txt_unit_Density.TabStop = false;
			this.txt_unit_Density.Text = "[kg/m3]";
			// 
			// txt_unit_Mass
			// 
			this.txt_unit_Mass.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_Mass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_Mass.Location = new System.Drawing.Point(224, 73);
			this.txt_unit_Mass.Name = "txt_unit_Mass";
			this.txt_unit_Mass.ReadOnly = true;
			this.txt_unit_Mass.Size = new System.Drawing.Size(100, 13);
			this.txt_unit_Mass.TabIndex = 122;
			this.txt_unit_Mass.TabStop = false;
			this.txt_unit_Mass.Text = "[kg]";
			// 
			// txt_unit_z
			// 
			this.txt_unit_z.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_z.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_z.Location = new System.Drawing.Point(299, 168);
			this.txt_unit_z.Name = "txt_unit_z";
			this.txt_unit_z.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_z.TabIndex = 46;
			this.txt_unit_z.TabStop = false;
			this.txt_unit_z.Text = "[cm]";
			// 
			// txt_unit_y
			// 
			this.txt_unit_y.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_y.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_y.Location = new System.Drawing.Point(299, 142);
			this.txt_unit_y.Name = "txt_unit_y";
			this.txt_unit_y.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_y.TabIndex = 45;
			this.txt_unit_y.TabStop = false;
			this.txt_unit_y.Text = "[cm]";
			// 
			// txt_unit_x
			// 
			this.txt_unit_x.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_x.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_x.Location = new System.Drawing.Point(299, 116);
			this.txt_unit_x.Name = "txt_unit_x";
			this.txt_unit_x.Size = new System.Drawing.Size(39, 13);
			this.txt_unit_x.TabIndex = 44;
			this.txt_unit_x.TabStop = false;
			this.txt_unit_x.Text = "[cm]";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(150, 116);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(0, 13);
			this.label6.TabIndex = 43;
			// 
			// fld_zMin
			// 
			this.fld_zMin.BackColor = System.Drawing.SystemColors.Window;
			this.fld_zMin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_zMin.Location = new System.Drawing.Point(56, 165);
			this.fld_zMin.Name = "fld_zMin";
			this.fld_zMin.Size = new System.Drawing.Size(88, 20);
			this.fld_zMin.TabIndex = 42;
			this.fld_zMin.Leave += new System.EventHandler(this.fld_zMin_Leave);
			// 
			// fld_yMin
			// 
			this.fld_yMin.BackColor = System.Drawing.SystemColors.Control;
			this.fld_yMin.Enabled = false;
			this.fld_yMin.Location = new System.Drawing.Point(56, 139);
			this.fld_yMin.Name = "fld_yMin";
			this.fld_yMin.Size = new System.Drawing.Size(88, 20);
			this.fld_yMin.TabIndex = 41;
			// 
			// fld_xMin
			// 
			this.fld_xMin.BackColor = System.Drawing.SystemColors.Control;
			this.fld_xMin.Enabled = false;
			this.fld_xMin.Location = new System.Drawing.Point(56, 113);
			this.fld_xMin.Name = "fld_xMin";
			this.fld_xMin.Size = new System.Drawing.Size(88, 20);
			this.fld_xMin.TabIndex = 40;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 168);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 39;
			this.label7.Text = "z_min =";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(5, 142);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 13);
			this.label8.TabIndex = 38;
			this.label8.Text = "y_min =";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 116);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(43, 13);
			this.label9.TabIndex = 37;
			this.label9.Text = "x_min =";
			// 
			// txt_unit_dy
			// 
			this.txt_unit_dy.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_dy.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_dy.Location = new System.Drawing.Point(150, 76);
			this.txt_unit_dy.Name = "txt_unit_dy";
			this.txt_unit_dy.Size = new System.Drawing.Size(50, 13);
			this.txt_unit_dy.TabIndex = 35;
			this.txt_unit_dy.TabStop = false;
			this.txt_unit_dy.Text = "[cm]";
			// 
			// txt_unit_dx
			// 
			this.txt_unit_dx.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_dx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_dx.Location = new System.Drawing.Point(150, 21);
			this.txt_unit_dx.Name = "txt_unit_dx";
			this.txt_unit_dx.Size = new System.Drawing.Size(50, 13);
			this.txt_unit_dx.TabIndex = 34;
			this.txt_unit_dx.TabStop = false;
			this.txt_unit_dx.Text = "[cm]";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(307, 116);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 53;
			// 
			// fld_zMax
			// 
			this.fld_zMax.BackColor = System.Drawing.SystemColors.Window;
			this.fld_zMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_zMax.Location = new System.Drawing.Point(206, 165);
			this.fld_zMax.Name = "fld_zMax";
			this.fld_zMax.Size = new System.Drawing.Size(88, 20);
			this.fld_zMax.TabIndex = 52;
			this.fld_zMax.Leave += new System.EventHandler(this.fld_zMax_Leave);
			// 
			// fld_yMax
			// 
			this.fld_yMax.BackColor = System.Drawing.SystemColors.Control;
			this.fld_yMax.Enabled = false;
			this.fld_yMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fld_yMax.Location = new System.Drawing.Point(206, 139);
			this.fld_yMax.Name = "fld_yMax";
			this.fld_yMax.Size = new System.Drawing.Size(88, 20);
			this.fld_yMax.TabIndex = 51;
			// 
			// fld_xMax
			// 
			this.fld_xMax.BackColor = System.Drawing.SystemColors.Control;
			this.fld_xMax.Enabled = false;
			this.fld_xMax.Location = new System.Drawing.Point(206, 113);
			this.fld_xMax.Name = "fld_xMax";
			this.fld_xMax.Size = new System.Drawing.Size(88, 20);
			this.fld_xMax.TabIndex = 50;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(144, 168);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(61, 13);
			this.label11.TabIndex = 49;
			this.label11.Text = "...  z_max =";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(144, 116);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 13);
			this.label13.TabIndex = 47;
			this.label13.Text = "...  x_max =";
			// 
			// tabGeometry
			// 
			this.tabGeometry.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabGeometry.Controls.Add(this.label4);
			this.tabGeometry.Controls.Add(this.textBox3);
			this.tabGeometry.Controls.Add(this.fld_R_inside);
			this.tabGeometry.Controls.Add(this.label10);
			this.tabGeometry.Controls.Add(this.fld_zMax);
			this.tabGeometry.Controls.Add(this.fld_yMax);
			this.tabGeometry.Controls.Add(this.fld_xMax);
			this.tabGeometry.Controls.Add(this.label11);
			this.tabGeometry.Controls.Add(this.label12);
			this.tabGeometry.Controls.Add(this.label13);
			this.tabGeometry.Controls.Add(this.txt_unit_z);
			this.tabGeometry.Controls.Add(this.txt_unit_y);
			this.tabGeometry.Controls.Add(this.txt_unit_x);
			this.tabGeometry.Controls.Add(this.label6);
			this.tabGeometry.Controls.Add(this.fld_zMin);
			this.tabGeometry.Controls.Add(this.fld_yMin);
			this.tabGeometry.Controls.Add(this.fld_xMin);
			this.tabGeometry.Controls.Add(this.label7);
			this.tabGeometry.Controls.Add(this.label8);
			this.tabGeometry.Controls.Add(this.label9);
			this.tabGeometry.Controls.Add(this.txt_unit_dy);
			this.tabGeometry.Controls.Add(this.txt_unit_dx);
			this.tabGeometry.Controls.Add(this.label5);
			this.tabGeometry.Controls.Add(this.fld_L);
			this.tabGeometry.Controls.Add(this.fld_R);
			this.tabGeometry.Controls.Add(this.label3);
			this.tabGeometry.Controls.Add(this.label2);
			this.tabGeometry.Location = new System.Drawing.Point(4, 22);
			this.tabGeometry.Name = "tabGeometry";
			this.tabGeometry.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeometry.Size = new System.Drawing.Size(352, 274);
			this.tabGeometry.TabIndex = 0;
			this.tabGeometry.Text = "Geometry";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 56;
			this.label4.Text = "R_in =";
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox3.Location = new System.Drawing.Point(150, 47);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(50, 13);
			this.textBox3.TabIndex = 55;
			this.textBox3.TabStop = false;
			this.textBox3.Text = "[cm]";
			// 
			// fld_R_inside
			// 
			this.fld_R_inside.Location = new System.Drawing.Point(56, 44);
			this.fld_R_inside.Name = "fld_R_inside";
			this.fld_R_inside.Size = new System.Drawing.Size(88, 20);
			this.fld_R_inside.TabIndex = 54;
			this.fld_R_inside.Leave += new System.EventHandler(this.fld_R_inside_Leave);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(144, 142);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(61, 13);
			this.label12.TabIndex = 48;
			this.label12.Text = "...  y_max =";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(150, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 13);
			this.label5.TabIndex = 33;
			// 
			// fld_L
			// 
			this.fld_L.Location = new System.Drawing.Point(56, 70);
			this.fld_L.Name = "fld_L";
			this.fld_L.Size = new System.Drawing.Size(88, 20);
			this.fld_L.TabIndex = 31;
			this.fld_L.Leave += new System.EventHandler(this.fld_L_Leave);
			// 
			// fld_R
			// 
			this.fld_R.Location = new System.Drawing.Point(56, 18);
			this.fld_R.Name = "fld_R";
			this.fld_R.Size = new System.Drawing.Size(88, 20);
			this.fld_R.TabIndex = 30;
			this.fld_R.Leave += new System.EventHandler(this.fld_R_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 28;
			this.label3.Text = "Length =";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 27;
			this.label2.Text = "R_out =";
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
			this.tabControl.TabIndex = 12;
			// 
			// tabPhysicStatic
			// 
			this.tabPhysicStatic.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tabPhysicStatic.Controls.Add(this.label47);
			this.tabPhysicStatic.Controls.Add(this.txt_unit_extMOF);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_z);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_y);
			this.tabPhysicStatic.Controls.Add(this.fld_extMOF_x);
			this.tabPhysicStatic.Controls.Add(this.label56);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_abs);
			this.tabPhysicStatic.Controls.Add(this.label46);
			this.tabPhysicStatic.Controls.Add(this.label27);
			this.tabPhysicStatic.Controls.Add(this.label43);
			this.tabPhysicStatic.Controls.Add(this.label45);
			this.tabPhysicStatic.Controls.Add(this.label32);
			this.tabPhysicStatic.Controls.Add(this.label33);
			this.tabPhysicStatic.Controls.Add(this.label34);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_z);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_y);
			this.tabPhysicStatic.Controls.Add(this.fld_ttm_x);
			this.tabPhysicStatic.Controls.Add(this.label35);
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
			this.tabPhysicStatic.Controls.Add(this.label37);
			this.tabPhysicStatic.Controls.Add(this.label48);
			this.tabPhysicStatic.Controls.Add(this.label49);
			this.tabPhysicStatic.Controls.Add(this.label50);
			this.tabPhysicStatic.Controls.Add(this.cbo_Material);
			this.tabPhysicStatic.Location = new System.Drawing.Point(4, 22);
			this.tabPhysicStatic.Name = "tabPhysicStatic";
			this.tabPhysicStatic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPhysicStatic.Size = new System.Drawing.Size(352, 274);
			this.tabPhysicStatic.TabIndex = 1;
			this.tabPhysicStatic.Text = "Physics (static)";
			// 
			// txt_unit_extMOF
			// 
			this.txt_unit_extMOF.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_extMOF.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_extMOF.Location = new System.Drawing.Point(263, 178);
			this.txt_unit_extMOF.Name = "txt_unit_extMOF";
			this.txt_unit_extMOF.ReadOnly = true;
			this.txt_unit_extMOF.Size = new System.Drawing.Size(80, 13);
			this.txt_unit_extMOF.TabIndex = 149;
			this.txt_unit_extMOF.TabStop = false;
			this.txt_unit_extMOF.Text = "[Nm]";
			// 
			// fld_extMOF_z
			// 
			this.fld_extMOF_z.Location = new System.Drawing.Point(261, 194);
			this.fld_extMOF_z.Name = "fld_extMOF_z";
			this.fld_extMOF_z.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_z.TabIndex = 148;
			this.fld_extMOF_z.Leave += new System.EventHandler(this.fld_extMOF_z_Leave);
			// 
			// fld_extMOF_y
			// 
			this.fld_extMOF_y.Location = new System.Drawing.Point(179, 194);
			this.fld_extMOF_y.Name = "fld_extMOF_y";
			this.fld_extMOF_y.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_y.TabIndex = 147;
			this.fld_extMOF_y.Leave += new System.EventHandler(this.fld_extMOF_y_Leave);
			// 
			// fld_extMOF_x
			// 
			this.fld_extMOF_x.Location = new System.Drawing.Point(97, 194);
			this.fld_extMOF_x.Name = "fld_extMOF_x";
			this.fld_extMOF_x.Size = new System.Drawing.Size(80, 20);
			this.fld_extMOF_x.TabIndex = 146;
			this.fld_extMOF_x.Leave += new System.EventHandler(this.fld_extMOF_x_Leave);
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(4, 188);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(91, 39);
			this.label56.TabIndex = 145;
			this.label56.Text = "External Moment\r\nof Force ..............\r\n(3D-vector)";
			// 
			// fld_ttm_abs
			// 
			this.fld_ttm_abs.Location = new System.Drawing.Point(97, 159);
			this.fld_ttm_abs.Name = "fld_ttm_abs";
			this.fld_ttm_abs.ReadOnly = true;
			this.fld_ttm_abs.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_abs.TabIndex = 139;
			this.fld_ttm_abs.TabStop = false;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(4, 162);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(89, 13);
			this.label46.TabIndex = 138;
			this.label46.Text = "absolute .............";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(293, 214);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(12, 13);
			this.label27.TabIndex = 137;
			this.label27.Text = "z";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(213, 214);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(12, 13);
			this.label43.TabIndex = 136;
			this.label43.Text = "y";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(133, 214);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(12, 13);
			this.label45.TabIndex = 135;
			this.label45.Text = "x";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(293, 118);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(12, 13);
			this.label32.TabIndex = 134;
			this.label32.Text = "z";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(213, 118);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(12, 13);
			this.label33.TabIndex = 133;
			this.label33.Text = "y";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(154, 118);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(12, 13);
			this.label34.TabIndex = 132;
			this.label34.Text = "x";
			// 
			// fld_ttm_z
			// 
			this.fld_ttm_z.Location = new System.Drawing.Point(261, 133);
			this.fld_ttm_z.Name = "fld_ttm_z";
			this.fld_ttm_z.ReadOnly = true;
			this.fld_ttm_z.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_z.TabIndex = 131;
			// 
			// fld_ttm_y
			// 
			this.fld_ttm_y.Location = new System.Drawing.Point(179, 133);
			this.fld_ttm_y.Name = "fld_ttm_y";
			this.fld_ttm_y.ReadOnly = true;
			this.fld_ttm_y.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_y.TabIndex = 130;
			// 
			// fld_ttm_x
			// 
			this.fld_ttm_x.Location = new System.Drawing.Point(97, 133);
			this.fld_ttm_x.Name = "fld_ttm_x";
			this.fld_ttm_x.ReadOnly = true;
			this.fld_ttm_x.Size = new System.Drawing.Size(80, 20);
			this.fld_ttm_x.TabIndex = 129;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(4, 136);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(89, 13);
			this.label35.TabIndex = 128;
			this.label35.Text = "components .......";
			// 
			// fld_extForce_z
			// 
			this.fld_extForce_z.Location = new System.Drawing.Point(261, 231);
			this.fld_extForce_z.Name = "fld_extForce_z";
			this.fld_extForce_z.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_z.TabIndex = 127;
			this.fld_extForce_z.Leave += new System.EventHandler(this.fld_extForce_z_Leave);
			// 
			// fld_extForce_y
			// 
			this.fld_extForce_y.Location = new System.Drawing.Point(179, 231);
			this.fld_extForce_y.Name = "fld_extForce_y";
			this.fld_extForce_y.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_y.TabIndex = 126;
			this.fld_extForce_y.Leave += new System.EventHandler(this.fld_extForce_y_Leave);
			// 
			// fld_extForce_x
			// 
			this.fld_extForce_x.Location = new System.Drawing.Point(97, 231);
			this.fld_extForce_x.Name = "fld_extForce_x";
			this.fld_extForce_x.Size = new System.Drawing.Size(80, 20);
			this.fld_extForce_x.TabIndex = 125;
			this.fld_extForce_x.Leave += new System.EventHandler(this.fld_extForce_x_Leave);
			// 
			// txt_unit_ExtForce
			// 
			this.txt_unit_ExtForce.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_ExtForce.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_ExtForce.Location = new System.Drawing.Point(7, 250);
			this.txt_unit_ExtForce.Name = "txt_unit_ExtForce";
			this.txt_unit_ExtForce.ReadOnly = true;
			this.txt_unit_ExtForce.Size = new System.Drawing.Size(87, 13);
			this.txt_unit_ExtForce.TabIndex = 124;
			this.txt_unit_ExtForce.TabStop = false;
			this.txt_unit_ExtForce.Text = "[N]";
			// 
			// txt_unit_TM
			// 
			this.txt_unit_TM.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txt_unit_TM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_unit_TM.Location = new System.Drawing.Point(183, 162);
			this.txt_unit_TM.Name = "txt_unit_TM";
			this.txt_unit_TM.ReadOnly = true;
			this.txt_unit_TM.Size = new System.Drawing.Size(76, 13);
			this.txt_unit_TM.TabIndex = 123;
			this.txt_unit_TM.TabStop = false;
			this.txt_unit_TM.Text = "[kg m2]";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 254);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(4, 118);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(89, 13);
			this.label47.TabIndex = 150;
			this.label47.Text = "Moment of Inertia";
			// 
			// CreateCylinderTube
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 350);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CreateCylinderTube";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CreateCylinderTube";
			this.Load += new System.EventHandler(this.CreateCylinderTube_Load);
			this.tabInteraction.ResumeLayout(false);
			this.tabInteraction.PerformLayout();
			this.tabPhysicsDynamic.ResumeLayout(false);
			this.tabPhysicsDynamic.PerformLayout();
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			this.tabGeometry.ResumeLayout(false);
			this.tabGeometry.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPhysicStatic.ResumeLayout(false);
			this.tabPhysicStatic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region private members
		private static string [] material_Text = new string [10];
		

		/// <summary>
		/// Index of the dialog's unit system, 0 to 2. It is the display side of every SysFactor
		/// conversion.
		/// </summary>
		private int dlgUnitSystem;
		/// <summary>
		/// Record being edited, or 0 for a new object. It is static, so all instances of the form
		/// share it.
		/// </summary>
		private static int microbeNr;

		/// <summary>
		/// Absolute base end of the axis, in calculation units; p2 is the top end.
		/// </summary>
		private ext3D	p1;
		private ext3D	p2;
		/// <summary>
		/// Centre of the object, written to the record's bPt at OK.
		/// </summary>
		private ext3D	ctr;
		/// <summary>
		/// Axis length; the z edit handlers keep it equal to p2.z - p1.z.
		/// </summary>
		private double 	size_Length;
		private double 	size_Radius;
		/// <summary>
		/// Radius of the sphere around the centre that encloses the tube, sqrt((L/2)^2 + R^2).
		/// </summary>
		private double 	size_Envelope;
		private double	size_R_inside;
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// True only while setupAllVariables runs; the change handlers test it to avoid re-entry.
		/// </summary>
		private bool setupAllVar_active;
		
		private System.Windows.Forms.CheckBox 	check_SetDefaults;
		private System.Windows.Forms.TextBox 	textBox1;
		private System.Windows.Forms.Label 	label51;
		private System.Windows.Forms.TextBox 	fld_omega_z;
		private System.Windows.Forms.TabPage 	tabInteraction;
		private System.Windows.Forms.Label 	label26;
		private System.Windows.Forms.Label 	label25;
		private System.Windows.Forms.Label 	label24;
		private System.Windows.Forms.Label 	label23;
		private System.Windows.Forms.Label 	label22;
		private System.Windows.Forms.Label 	label20;
		private System.Windows.Forms.Label 	label21;
		private System.Windows.Forms.Label 	label17;
		private System.Windows.Forms.TextBox 	fld_Plastic;
		private System.Windows.Forms.TextBox 	fld_Elastic;
		private System.Windows.Forms.ComboBox 	cbo_iActMethod;
		private System.Windows.Forms.ComboBox 	cbo_iActMode;
		private System.Windows.Forms.ComboBox 	cbo_iActConst;
		private System.Windows.Forms.CheckBox 	check_iActMember;
		private System.Windows.Forms.TextBox 	fld_iActConst_Quad;
		private System.Windows.Forms.Label 	label19;
		private System.Windows.Forms.Label 	label18;
		private System.Windows.Forms.Label 	label16;
		private System.Windows.Forms.Label 	label15;
		private System.Windows.Forms.TextBox 	fld_iActConst_Linear;
		private System.Windows.Forms.Label 	label14;
		private System.Windows.Forms.TabPage 	tabPhysicsDynamic;
		private System.Windows.Forms.TextBox 	fld_omega_y;
		private System.Windows.Forms.TextBox 	fld_omega_x;
		private System.Windows.Forms.TextBox 	textBox5;
		private System.Windows.Forms.Label 	label52;
		private System.Windows.Forms.Label 	label53;
		private System.Windows.Forms.Label 	label54;
		private System.Windows.Forms.TextBox 	fld_ang_z;
		private System.Windows.Forms.TextBox 	fld_ang_y;
		private System.Windows.Forms.TextBox 	fld_ang_x;
		private System.Windows.Forms.Label 	label55;
		private System.Windows.Forms.Label 	label36;
		private System.Windows.Forms.TextBox 	txt_unit_Velocity;
		private System.Windows.Forms.Label 	label38;
		private System.Windows.Forms.TextBox 	fld_velocity_z;
		private System.Windows.Forms.TextBox 	fld_velocity_y;
		private System.Windows.Forms.TextBox 	fld_velocity_x;
		private System.Windows.Forms.TextBox 	txt_unit_Omega;
		private System.Windows.Forms.TextBox 	fld_omega_abs;
		private System.Windows.Forms.Label 	label44;
		private System.Windows.Forms.TextBox 	txt_unit_Position2;
		private System.Windows.Forms.Label 	label42;
		private System.Windows.Forms.Label 	label41;
		private System.Windows.Forms.Label 	label40;
		private System.Windows.Forms.TextBox 	fld_position_z;
		private System.Windows.Forms.TextBox 	fld_position_y;
		private System.Windows.Forms.TextBox 	fld_position_x;
		private System.Windows.Forms.Label 	label39;
		private System.Windows.Forms.TextBox 	fld_Density;
		private System.Windows.Forms.CheckBox 	check_AutoMOF;
		private System.Windows.Forms.Label 	label37;
		private System.Windows.Forms.TabPage 	tabGeneral;
		private System.Windows.Forms.Button 	btnGetColor;
		private System.Windows.Forms.TextBox 	fld_Name;
		private System.Windows.Forms.RadioButton 	radio_FixedInSpace;
		private System.Windows.Forms.RadioButton 	radio_simMember;
		private System.Windows.Forms.Label 	label31;
		private System.Windows.Forms.CheckBox 	check_Visibilty;
		private System.Windows.Forms.ComboBox 	cbo_Color;
		private System.Windows.Forms.Label 	label30;
		private System.Windows.Forms.Label 	label29;
		private System.Windows.Forms.Label 	label28;
		private System.Windows.Forms.Label 	label48;
		private System.Windows.Forms.Label 	label49;
		private System.Windows.Forms.Label 	label50;
		private System.Windows.Forms.ComboBox 	cbo_Material;
		private System.Windows.Forms.Label 	label1;
		private System.Windows.Forms.TextBox 	fld_Mass;
		private System.Windows.Forms.ComboBox 	cbo_UnitSystem;
		private System.Windows.Forms.ColorDialog 	colorDialog1;
		private System.Windows.Forms.Button 	btnCancel;
		private System.Windows.Forms.Button 	btnOK;
		private System.Windows.Forms.TextBox 	txt_unit_Density;
		private System.Windows.Forms.TextBox 	txt_unit_Mass;
		private System.Windows.Forms.TextBox 	txt_unit_z;
		private System.Windows.Forms.TextBox 	txt_unit_y;
		private System.Windows.Forms.TextBox 	txt_unit_x;
		private System.Windows.Forms.Label 	label6;
		private System.Windows.Forms.TextBox 	fld_zMin;
		private System.Windows.Forms.TextBox 	fld_yMin;
		private System.Windows.Forms.TextBox 	fld_xMin;
		private System.Windows.Forms.Label 	label7;
		private System.Windows.Forms.Label 	label8;
		private System.Windows.Forms.Label 	label9;
		private System.Windows.Forms.TextBox 	txt_unit_dy;
		private System.Windows.Forms.TextBox 	txt_unit_dx;
		private System.Windows.Forms.Label 	label10;
		private System.Windows.Forms.TextBox 	fld_zMax;
		private System.Windows.Forms.TextBox 	fld_yMax;
		private System.Windows.Forms.TextBox 	fld_xMax;
		private System.Windows.Forms.Label 	label11;
		private System.Windows.Forms.Label 	label13;
		private System.Windows.Forms.TabPage 	tabGeometry;
		private System.Windows.Forms.Label 	label12;
		private System.Windows.Forms.Label 	label5;
		private System.Windows.Forms.TextBox 	fld_L;
		private System.Windows.Forms.TextBox 	fld_R;
		private System.Windows.Forms.Label 	label3;
		private System.Windows.Forms.Label 	label2;
		private System.Windows.Forms.TabControl 	tabControl;
		private System.Windows.Forms.TabPage 	tabPhysicStatic;
		private System.Windows.Forms.TextBox 	fld_ttm_abs;
		private System.Windows.Forms.Label 	label46;
		private System.Windows.Forms.Label 	label27;
		private System.Windows.Forms.Label 	label43;
		private System.Windows.Forms.Label 	label45;
		private System.Windows.Forms.Label 	label32;
		private System.Windows.Forms.Label 	label33;
		private System.Windows.Forms.Label 	label34;
		private System.Windows.Forms.TextBox 	fld_ttm_z;
		private System.Windows.Forms.TextBox 	fld_ttm_y;
		private System.Windows.Forms.TextBox 	fld_ttm_x;
		private System.Windows.Forms.Label 	label35;
		private System.Windows.Forms.TextBox 	fld_extForce_z;
		private System.Windows.Forms.TextBox 	fld_extForce_y;
		private System.Windows.Forms.TextBox 	fld_extForce_x;
		private System.Windows.Forms.TextBox 	txt_unit_ExtForce;
		private System.Windows.Forms.TextBox 	txt_unit_TM;
		private System.Windows.Forms.PictureBox 	pictureBox1;
		private System.Windows.Forms.Label 	label4;
		private System.Windows.Forms.TextBox 	textBox3;
		private System.Windows.Forms.TextBox 	fld_R_inside;
		private System.Windows.Forms.TextBox 	txt_unit_extMOF;
		private System.Windows.Forms.TextBox 	fld_extMOF_z;
		private System.Windows.Forms.TextBox 	fld_extMOF_y;
		private System.Windows.Forms.TextBox 	fld_extMOF_x;
		private System.Windows.Forms.Label 	label56;
		private System.Windows.Forms.Label 	label47;
		
		/// <summary>
		/// Replaced in Load by the Model's unit-system text array.
		/// </summary>
		private string [] unitsystem = new string [3];
		#endregion
		}
	}
