/*
 * Lets the user view an existing mathematical tension spring or define a new one. When the group
 * number is above zero, Load copies the spring's values from Model.groupProp (free mode) or
 * Model.objK (linked mode) and disables all inputs. Otherwise the Leave handlers parse each text
 * field into the shared static fields, converting to Model.calcSystem units. doRecalcSpring
 * derives the spring constant, fills in one missing geometry value and checks the envelope. OK
 * then calls Tension_Type3_Math, which adds a hidden dummy cylinder plus a group-property record
 * holding the spring data. The unit-system combo box changes only how the stored values are
 * displayed, never the stored values themselves.
 */
using System;
using System.Windows.Forms;
namespace sonar
{
	/// <summary>
	/// Summary description for CreateSpringHelical_Math.
	/// </summary>
	public partial class CreateSpringHelical_Math : Form
	{
		#region global declarations

		/// <summary>
		/// The three slots are replaced wholesale in Load by Model.unitSystem_model_Text, so this
		/// initial array is never read.
		/// </summary>
		private string[] unitSystem = new string[3];
		/// <summary>
		/// These fields are static, so their values stay from one dialog instance to the next.
		/// </summary>
		private static Mode attachMode;
		/// <summary>
		/// A value above zero switches the dialog into show mode; zero or less means create mode.
		/// </summary>
		private static int groupNr;
		private static int linkNr;
		private static double Dm;
		private static double L0;
		private static double Ln;
		private static double dw;
		private static double nw;
		private static double ro;
		private static double F0;
		private static double Fn;
		private static double Gm;
		private static double cS;
		private static string springName;
		/// <summary>
		/// Index of the unit system used for display and parsing; the static values themselves are
		/// always kept in Model.calcSystem units.
		/// </summary>
		private int dlgUnitSystem;

		#endregion
		#region load/init/dispose form

		/// <summary>
		/// A spring of group nr; linkNr is not used in this mode.
		/// </summary>
		public CreateSpringHelical_Math (int nr)
		{
			InitializeComponent();
			groupNr = nr;
			// linkNr is left untouched here and, being static, keeps whatever an earlier instance
			// stored.
			attachMode = Mode.FREE_MODE;
		}

		public CreateSpringHelical_Math (int nr, Mode theMode)
		{
			InitializeComponent();
			groupNr = nr;
			// The same number serves as both the group index and the objK index, so Load reads
			// from whichever table matches the mode.
			linkNr = nr;
			attachMode = theMode;
		}

		private void CreateSpringHelical_Math_Load(object sender, System.EventArgs e)
		{
			//docu: F0 = initial force of the spring
			
			if (groupNr > 0)
			{
				if (attachMode == Mode.FREE_MODE)
				{
					// The dVar1..dVar7 and iVar1 slots follow the same mapping that
					// Tension_Type3_Math uses when it writes a new spring.
					Dm = Model.groupProp[groupNr].dVar1;
					L0 = Model.groupProp[groupNr].dVar3;
					Ln = Model.groupProp[groupNr].dVar4;
					dw = Model.groupProp[groupNr].dVar2;
					F0 = Model.groupProp[groupNr].dVar5;
					Fn = Model.groupProp[groupNr].dVar6;
					cS = Model.groupProp[groupNr].dVar7;
					nw = Model.groupProp[groupNr].iVar1;
					springName = (Model.groupProp[groupNr].grpName).Trim();
					//----------
					fld_obj1.Text = "free";
					fld_obj2.Text = "free";
				}
				else if (attachMode == Mode.LINKED_MODE)
				{
					Dm = Model.objK[linkNr].dist_abs;
					L0 = Model.objK[linkNr].strain_0;
					Ln = Model.objK[linkNr].strain_max;
					dw = Model.objK[linkNr].diam;
					F0 = Model.objK[linkNr].strength_0;
					Fn = Model.objK[linkNr].strength_max;
					cS = Model.objK[linkNr].kc;
					nw = Model.objK[linkNr].wind;
					springName = (Model.objK[linkNr].name).Trim();
					//----------
					fld_obj1.Text = Model.objK[linkNr].obj1.ToString();
					fld_obj2.Text = Model.objK[linkNr].obj2.ToString();
				}
				// Gm is fixed; ro keeps 7.85 unless the free-mode loop below finds a member
				// microbe.
				Gm = 0.8;
				ro = 7.85;
				if (attachMode == Mode.FREE_MODE)
				{
					// Starts at index 1 and includes lastMicrobe; the first microbe whose group
					// number matches supplies the density, and the loop stops there.
					for (int k = 1; k <= Model.lastMicrobe; k++)
					{
						if (Model.objM[k].objGroupNr == Model.groupProp[groupNr].grpNr)
						{
							ro = Model.objM[k].ro;
							break; //full stop
						}
					}
				}
				//----------
				fld_D.Enabled = false;
				fld_L0.Enabled = false;
				fld_Ln.Enabled = false;
				fld_dw.Enabled = false;
				fld_n.Enabled = false;
				fld_F0.Enabled = false;
				fld_Fn.Enabled = false;
				fld_cSpring.Enabled = false;
				//----------
				fld_purpose.Text = "purpose:"
				                   + "\n" + "show the data of an existing math. spring."
				                   + "\n" + "changing spring data is not possible."
				                   + "\n" + "-> create a new spring instead.";
				fld_instruction.Text = "";
				fld_message.Text = "";
				fld_name.Text = springName;
				//----------
				btn_Test.Enabled = false;
				btn_recalc.Enabled = false;
				btn_OK.Text = "OK";
				this.Text = "Show Mathematical Extension Spring";
				//----------
				setupSpringData();
			}
			else
			{
				fld_message.Text = "please enter spring data and press (recalculate spring)";
				Dm = 0.0;
				L0 = 0.0;
				Ln = 0.0;
				dw = 0.0;
				nw = 0.0;
				ro = 7.8;
				F0 = 0.0;
				Fn = 0.0;
				Gm = 0.8;
				cS = 0.0;
				springName = "";
			}

			//docu: ModelSetup:propDefaults() --> Pref_userUnitSystem --> dialoge
			unitSystem = Model.unitSystem_model_Text;
			cbo_UnitSystem.Items.Add(unitSystem[0]);
			cbo_UnitSystem.Items.Add(unitSystem[1]);
			cbo_UnitSystem.Items.Add(unitSystem[2]);
			// Changing SelectedIndex from -1 raises SelectedIndexChanged, which already sets
			// dlgUnitSystem and redraws before the next line runs.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			dlgUnitSystem = Model.Pref_userUnitSystem;
			
			setupSpringData();
			setupUnits();
		}
		#endregion

		#region personal methods

		private bool calculateSpringVar_FromGeometry()
		{
			return true;
		}

		private bool calculateGeometry_FromSpringVar()
		{
			return true;
		}

		/// <summary>
		/// Mass is the wire cross-section times the wire length times ro, where the wire length is
		/// the coil circumference times (nw + 1.2); e.g. dw=0.2, Dm=2, nw=20, ro=7.8 gives 0.0314 ×
		/// 133.2 × 7.8 ≈ 32.6.
		/// </summary>
		private double calculatePredictedMass()
		{
			double m = 0.0;				
			
			//weight approx. without clamping loop ! tot wind = number of wind + 1.2 wind
			double FT = dw*dw*Math.PI/4; 
			double ST = Dm*Math.PI * (nw+1.2);
			m = FT*ST*ro;

			return m;
		}

		/// <summary>
		/// setup math. spring data
		/// </summary>
		private void setupSpringData()
		{
			// Converts from the calculation system to the dialog system; the reverse argument
			// order in the Leave handlers converts back. The third argument selects the quantity
			// kind: 3 for lengths, 0 for forces and 19 for the spring constant.
			double f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 3);

			// Casting to float before ToString shortens the displayed digits; the stored double is
			// not changed.
			fld_D.Text    = ((float)(Dm*f)).ToString();
			fld_L0.Text   = ((float)(L0*f)).ToString();
			fld_Ln.Text   = ((float)(Ln*f)).ToString();
			fld_dw.Text   = ((float)(dw*f)).ToString();
			// The coil count has no unit, so it is shown unconverted.
			fld_n.Text    = nw.ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 0);
			fld_F0.Text   = ((float)(F0*f)).ToString();
			fld_Fn.Text   = ((float)(Fn*f)).ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 19);
			fld_cSpring.Text = ((float)(cS*f)).ToString();
		}

		private void setupUnits()
		{
			// Only the unit labels change; an index outside 0..2 leaves the previous labels in
			// place.
			switch(dlgUnitSystem)
			{
				case 0: //MetricSI
				{
					//units
					txt_D.Text   = "[m]";
					txt_L0.Text   = "[m]";
					txt_Ln.Text   = "[m]";
					txt_dw.Text   = "[m]";
					txt_n.Text   = "[ - ]";
					txt_F0.Text   = "[N]";
					txt_Fn.Text   = "[N]";
					txt_cSpring.Text   = "[N/m]";
					break;
				}
				case 1: //centimeter/gramm/microsec.
				{
					//units
					txt_D.Text   = "[cm]";
					txt_L0.Text   = "[cm]";
					txt_Ln.Text   = "[cm]";
					txt_dw.Text   = "[cm]";
					txt_n.Text   = "[ - ]";
					txt_F0.Text   = "[g cm/us2]";
					txt_Fn.Text   = "[g cm/us2]";
					txt_cSpring.Text   = "[g/us2]";
					break;
				}
				case 2: //centimeter/gramm/sec.
				{
					//units
					txt_D.Text   = "[cm]";
					txt_L0.Text   = "[cm]";
					txt_Ln.Text   = "[cm]";
					txt_dw.Text   = "[cm]";
					txt_n.Text   = "[ - ]";
					txt_F0.Text   = "[g cm/s2]";
					txt_Fn.Text   = "[g cm/s2]";
					txt_cSpring.Text   = "[g/s2]";
					break;
				}
			}
		}

		#endregion
		#region ok/cancel

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			//docu: create new math. spring or show existing math. spring
			if (groupNr > 0)
			{ //show existing math. spring

				// In show mode only the name can be edited; an empty entry falls back to the
				// default name.
				springName = fld_name.Text.Trim();
				if(springName.Length == 0) 
				{ 
					springName = "math. tension spring";
				}
				if (attachMode == Mode.FREE_MODE)
				{
					Model.groupProp[groupNr].grpName = springName;
				}
				else
				{
					Model.objK[linkNr].name = springName;
				}
				ObjectTool.treeView1_setupMathSpringStructure();
 
				Close();
			}
			else
			{ //create new math. spring

				// Validates the inputs and may overwrite Dm, dw or nw with a solved value before
				// the spring is built.
				bool ok = doRecalcSpring();

				if (ok)
				{
					springName = fld_name.Text.Trim();
					if(springName.Length == 0) 
					{ 
						springName = "math. tension spring";
					}

					Model.FlushAllCopies();
					Cursor.Current = Cursors.WaitCursor;

					// Tension_Type3_Math also reads the static springName, cS and nw, so all of
					// them must be final before this call.
					Tension_Type3_Math (Dm, L0, Ln, dw, ro, nw, 0.01, 0.01, F0, Fn);

					// Records the newly added dummy microbe, which is now at Model.lastMicrobe, as
					// a new-object undo event.
					Undo.NewEventLine (event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, Model.lastMicrobe, Model.lastMicrobe, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt, 
						Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT, 
						0.0, 0.0, 0, 0, 0, undo_Method.EVENT_RECORD);

					Close();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show ("spring not valid",
					                                      "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			
			// Runs on every path, including the failed-validation path where the dialog stays
			// open.
			Model.UpdateAllViews();
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region input forms event methods (getUsedValues , recalc)
		
		/// <summary>
		/// Only the display changes here; the static values stay in calculation units and are
		/// reformatted in the newly chosen system.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupSpringData(); 
			setupUnits();
			this.Invalidate(true);
		}

		private void fld_D_Leave(object sender, System.EventArgs e)
		{
			// Zeroing first means an unparsable or non-positive entry clears the value, which
			// doRecalcSpring then treats as unknown. The other Leave handlers follow the same
			// pattern.
			Dm = 0.0;
			double val;
			string fieldval;
			fieldval = fld_D.Text;
			// TryParse uses the current culture, so the decimal separator follows the user's
			// regional settings.
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				Dm = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_L0_Leave(object sender, System.EventArgs e)
		{
			L0 = 0.0;
			double val;
			string fieldval;
			fieldval = fld_L0.Text;
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				L0 = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_Ln_Leave(object sender, System.EventArgs e)
		{
			Ln = 0.0;
			double val;
			string fieldval;
			fieldval = fld_Ln.Text;
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				Ln = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_dw_Leave(object sender, System.EventArgs e)
		{
			dw = 0.0;
			double val;
			string fieldval;
			fieldval = fld_dw.Text;
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				dw = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 3);
			}
		}

		private void fld_n_Leave(object sender, System.EventArgs e)
		{
			nw = 0;
			double val;
			string fieldval;
			fieldval = fld_n.Text;
			// At least one coil is required; fractional counts are accepted, but they pass through
			// float precision.
			if(double.TryParse(fieldval, out val) && val >= 1) //try to parse and check some limits
			{
				nw = (float)val;
			}
		}

		private void fld_F0_Leave(object sender, System.EventArgs e)
		{
			F0 = 0.0;
			double val;
			string fieldval;
			fieldval = fld_F0.Text;
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				F0 = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void fld_Fn_Leave(object sender, System.EventArgs e)
		{
			Fn = 0.0;
			double val;
			string fieldval;
			fieldval = fld_Fn.Text;
			if(double.TryParse(fieldval, out val) && val > 0.0) //try to parse and check some limits
			{
				Fn = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 0);
			}
		}

		private void btn_recalc_Click(object sender, System.EventArgs e)
		{
			doRecalcSpring();
		}

		/// <summary>
		/// Red inputs (L0, Ln, Fn) fix the spring constant; the blue ones (Dm, dw, nw) must be at
		/// least two of three, and any missing one is solved from k = G·d⁴ / (8·D³·n).
		/// </summary>
		private bool doRecalcSpring()
		{
			bool success = true;
			double var1, var2;
			int knownVarCount;
			//docu:F0 = initial force (at zero elongation)
			//docu:cS = spring constant
			
			if (L0 > 0 && Ln > 0 && Fn > 0)
			{
				//spring constant
				var1 = Fn - F0;
				// For example, the test spring gives cS = (0.000001 − 0) / (9 − 8) = 1e-6; Ln not
				// greater than L0 is rejected because it would divide by zero or give a negative
				// value.
				var2 = Ln - L0;
				if (var2 > 0)
				{
					cS = var1/var2;
				}
				else
				{
					Model.Beep();
					fld_message.Text = "error: Ln == L0 ?";
					success = false;
				}
			}
			else
			{
				Model.Beep();
				fld_message.Text = "missing some (red) data ?";
				success = false;
			}

			if (success)
			{
				//find out how many fields except cS (spring constant) are filled
				knownVarCount = 0;
				// A blue value counts as known only when it is above zero, which matches the
				// zeroing done by the Leave handlers.
				if (Dm > 0.0) { knownVarCount ++; }
				if (dw > 0.0) { knownVarCount ++; }
				if (nw > 0.0) { knownVarCount ++; }

				if (knownVarCount < 2) //more than one unknown
				{
					Model.Beep();
					fld_message.Text = "missing some (blue) data";
					success = false;
				}
				else if (knownVarCount == 2)
				{
					if (Dm == 0)
					{
						Dm = Math.Pow( (Gm * dw*dw*dw*dw) / (8.0*nw*cS), (1.0/3.0)); // det Dm -->  D = ( (d^4 G) / (8 n k) )^1/3
						fld_message.Text = "the mean coil diamter (D) was recalculated";
					}
					else if (dw == 0)
					{
						dw = Math.Pow (8.0*Dm*Dm*Dm * nw * cS / Gm, (1.0/4.0)); // det dw --> d = ( (8 D^3 n k) / G )^1/4
						fld_message.Text = "the wire diamter (d) was recalculated";
					}
					else if (nw == 0)
					{
						nw = (Gm * dw*dw*dw*dw) / (8.0*Dm*Dm*Dm*cS); // det nw --> n = (d^4 G) / (8 D^3 k)
						fld_message.Text = "the number of coils (n) was recalculated";
					}
				}
				else if (knownVarCount == 3)
				{ //calcultae number of wind
					// When all three are given, the entered n is replaced by the solved one; for
					// the test spring, 0.8·0.2⁴ / (8·2³·1e-6) = 0.00128 / 0.000064 = 20.
					nw = (Gm * dw*dw*dw*dw) / (8.0*Dm*Dm*Dm*cS); // det nw --> n = (d^4 G) / (8 D^3 k)
					fld_message.Text = "the number of coils (n) was recalculated";
					if (nw < 1.0)
					{
						fld_message.Text = "the number of coils (n) was recalculated, but the result is outside the envelope.";
					}
				}
			}
			
			//----------
			//check if the spring is in the valid envelope
			if ( ((nw*dw) + (1.8*Dm)) > L0)
			{
				fld_message.Text = "the spring is outside the envelope"
				                   + "\n" + "(theor. helixlength + spring eyes > L0)";
				success = false;
			}
			else if ((dw/Dm) > 0.2)
			{
				fld_message.Text = "the spring is outside the envelope"
				                   + "\n" + "(wire diameter / spring diameter > 0.2)";
				success = false;
			}
			else if (nw < 2)
			{
				fld_message.Text = "the spring is outside the envelope"
				                   + "\n" + "(number of coils < 2)";
				success = false;
			}

			// Redisplays any solved value so the fields match the stored state.
			setupSpringData();
			return success;
		}

		private void btn_Test_Click(object sender, System.EventArgs e)
		{
			//init
			Dm = 0.0;
			L0 = 0.0;
			Ln = 0.0;
			dw = 0.0;
			nw = 0.0;
			ro = 7.8;
			F0 = 0.0;
			Fn = 0.0;
			Gm = 0.8;
			cS = 0.0;

			//standard case (our desired test spring case)
            Dm = 2.0;
            L0 = 8.0;
            Ln = 9.0;
            dw = 0.20;
            nw = 20.0;
            ro = 7.8;
            Gm = 0.8;
			F0 = 0.0;
            Fn = 0.000001;

            //calculate things
			double var1 = Fn - F0;
			double var2 = Ln - L0;
			if (var2 > 0)
			{
				cS = var1/var2;
			}
			else
			{
				cS = 0.0;
			}
			springName = "sonar math. testspring";

			//display
			fld_name.Text = springName;
			setupSpringData();
		}
		#endregion

		/// <summary>
		/// Builds a hidden cylinder from z = −L0/2 to +L0/2 with diameter D1, gives it a new group
		/// number, and stores the spring data on the group property at Model.lastGroupProperty.
		/// </summary>
		public static void Tension_Type3_Math (double D1, double L0, double Ln, double d, double ro, double wd, double C1, double C2, double F0, double Fn)
		{
			//add microbe
			Model.objM.Add (new Microbe(Model.microbeID = Model.microbeID +1) );
			Model.lastMicrobe = Model.objM.Count -1;
			Model.objM[Model.lastMicrobe].setupNewCylinder();
			
			//define dummy microbe
			int nr;
			ext3D tempP1;
			ext3D tempP2;
			tempP1.x = 0;
			tempP1.y = 0;
			tempP1.z = -0.5 * L0;
			tempP1.inUse = true;
			tempP2.x = 0;
			tempP2.y = 0;
			tempP2.z = 0.5 * L0;
			tempP2.inUse = true;
			// The cylinder is centred on the origin along z, so its length equals L0.
			Model.objM[Model.lastMicrobe].setupCylinderGeometry (tempP1, tempP2, D1, false);
			
			//set distribution of mass and calc moment of inertia
			Model.objM[Model.lastMicrobe].setMomentOfInertia();
			Model.objM[Model.lastMicrobe].translateToOrigin();
			Model.objM[Model.lastMicrobe].visible = false;
			nr = ++Model.lastMicrobeGroupNr;
			Model.objM[Model.lastMicrobe].objGroupNr = nr;
			Model.objM[Model.lastMicrobe].name = "dummy object";
			Model.objM[Model.lastMicrobe].hasGroupProperty = true;
			if (ObjectTool.Active)
				ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
			
			Model.groupProp[0].CreateNew (Model.lastMicrobeGroupNr);
			Model.groupProp[Model.lastGroupProperty].grpType = groupType.GROUP_SPRING_MATH_TENSION;
			// grpName, dVar7 and iVar1 come from the static fields springName, cS and nw rather
			// than from the parameters.
			Model.groupProp[Model.lastGroupProperty].grpName = springName;
			Model.groupProp[Model.lastGroupProperty].dVar1 = D1;
			Model.groupProp[Model.lastGroupProperty].dVar2 = d;
			Model.groupProp[Model.lastGroupProperty].dVar3 = L0;
			Model.groupProp[Model.lastGroupProperty].dVar4 = Ln;
			Model.groupProp[Model.lastGroupProperty].dVar5 = F0;
			Model.groupProp[Model.lastGroupProperty].dVar6 = Fn;
			Model.groupProp[Model.lastGroupProperty].dVar7 = cS;
			// Casting truncates, so a solved 20.7 coils is stored as 20.
			Model.groupProp[Model.lastGroupProperty].iVar1 = (int)nw;

			if (ObjectTool.Active)
			{
				ObjectTool.treeView1_setupMathSpringStructure();
			}
		}
	}
}
