/*
 * Lets the user define a helical compression spring by its lengths, forces and coil geometry, or
 * shows the stored data of an existing one without allowing edits. For a new spring, each text
 * field's Leave handler converts the typed value into the calculation unit system and stores it in
 * a static field. doRecalcSpring derives cS from the two lengths and forces, fills in the one
 * missing geometry value and checks limits. On OK, Compression_Type3_Math adds a hidden dummy
 * cylinder and a group-property record built from those same static fields. All displayed values
 * pass through SystemFactor, using dlgUnitSystem as the display side.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using sonar.Properties;

namespace sonar
{
	public class CreateSpringCompression_Math : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses whether Load and OK read and write Model.groupProp (FREE_MODE) or Model.objK
		/// (LINKED_MODE).
		/// </summary>
		static Mode attachMode;
		
		/// <summary>
		/// Zero means a new spring is being created; a positive value makes the dialog show an
		/// existing spring. The field is static, so it is shared with any other instance.
		/// </summary>
		static int groupNr = 0;
		static int linkNr  = 0;
		
		/// <summary>
		/// Replaced in Load by Model.unitSystem_model_Text, whose first three entries fill the
		/// combo box.
		/// </summary>
		private string[] unitSystem = new string[3];
		/// <summary>
		/// Index of the unit system shown in the dialog; setupUnits labels 0, 1 and 2 and leaves
		/// the labels unchanged for any other value.
		/// </summary>
		private int dlgUnitSystem;

		/// <summary>
		/// The spring values are static so that the static Compression_Type3_Math reads the same
		/// cS, nw and springName that the handlers set; they are held in the calculation unit
		/// system, not the display one.
		/// </summary>
		static double  Dm;	// D (mean coil diameter)
		static double  L0;	// fZero
		static double  Ln;	// fZeroMin
		static double  dw;	// d (wire diameter)
		static double  nw;	// n (number of coils)
		static double  ro;
		static double  F0;	// f(Force) 
		static double  Fn;	// f(Force)Max
		static double  Gm;	// G
		static double  cS;
		static string  springName;

		private System.ComponentModel.IContainer components;
		
		//--------------------------------------------------------------
		
		public CreateSpringCompression_Math(int nr)
		{
			InitializeComponent();
			// linkNr is left as it was, so this constructor suits FREE_MODE only.
			groupNr = nr;
			attachMode = Mode.FREE_MODE;
		}
		
		//--------------------------------------------------------------
		
		public CreateSpringCompression_Math(int nr, Mode theMode)
		{
			InitializeComponent();
			
			groupNr  = nr;
			// The same number indexes Model.groupProp in FREE_MODE and Model.objK in LINKED_MODE.
			linkNr   = nr;
			attachMode = theMode;
		}
		
		//--------------------------------------------------------------
		
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label txt_Fn;
		internal System.Windows.Forms.TextBox fld_Fn;
		internal System.Windows.Forms.Label label22;
		internal System.Windows.Forms.Label txt_F0;
		internal System.Windows.Forms.TextBox fld_F0;
		internal System.Windows.Forms.Label label20;
		internal System.Windows.Forms.Label txt_cSpring;
		internal System.Windows.Forms.TextBox fld_cSpring;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.Label txt_n;
		internal System.Windows.Forms.TextBox fld_n;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label label12;
		internal System.Windows.Forms.Label txt_dw;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.TextBox fld_dw;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.PictureBox pictureBox1;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.Button btn_Test;
		internal System.Windows.Forms.Button btn_OK;
		internal System.Windows.Forms.Button btn_Cancel;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label txt_Ln;
		internal System.Windows.Forms.Label txt_L0;
		internal System.Windows.Forms.Label txt_D;
		internal System.Windows.Forms.TextBox fld_Ln;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.TextBox fld_L0;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox fld_D;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label23;
		internal System.Windows.Forms.Button btn_recalc;
		internal System.Windows.Forms.TextBox fld_message;
		internal System.Windows.Forms.TextBox fld_name;
		internal System.Windows.Forms.ComboBox cbo_UnitSystem;
		internal System.Windows.Forms.Label fld_purpose;
		internal System.Windows.Forms.Label fld_instruction;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.TextBox fld_obj1;
		internal System.Windows.Forms.TextBox fld_obj2;
		internal System.Windows.Forms.Label label7;

		//--------------------------------------------------------------
		
		private void CreateSpringCompression_Load(object sender, System.EventArgs e)
		{
			if(groupNr > 0)
			{
				// In FREE_MODE the values come from the generic dVar/iVar slots; the slot order (D
				// in dVar1, d in dVar2, and so on) must match what Compression_Type3_Math writes.
				if(attachMode == Mode.FREE_MODE)
				{
					Dm  = Model.groupProp[groupNr].dVar1;	// D1
					L0  = Model.groupProp[groupNr].dVar3;	// L0
					Ln  = Model.groupProp[groupNr].dVar4;	// Ln
					dw  = Model.groupProp[groupNr].dVar2;	// d
					
					F0  = Model.groupProp[groupNr].dVar5;	// Start F
					Fn  = Model.groupProp[groupNr].dVar6;	// Max F
					cS  = Model.groupProp[groupNr].dVar7;	// c
					nw  = Model.groupProp[groupNr].iVar1;	// nw

					springName   = Model.groupProp[groupNr].grpName.Trim();
					fld_obj1.Text = "free"; fld_obj2.Text = "free";
				}
				if(attachMode == Mode.LINKED_MODE)
				{
					Dm  = Model.objK[linkNr].dist_abs;  // D1
					L0   = Model.objK[linkNr].strain_0;
					Ln   = Model.objK[linkNr].strain_max;
					dw  = Model.objK[linkNr].diam;		// d

					F0  = Model.objK[linkNr].strength_0;
					Fn  = Model.objK[linkNr].strength_max;
					cS  = Model.objK[linkNr].kc;
					nw  = Model.objK[linkNr].wind;		// nw

					springName   = Model.objK[linkNr].name.Trim();
					fld_obj1.Text = Model.objK[linkNr].obj1.ToString();
					fld_obj2.Text = Model.objK[linkNr].obj2.ToString();
				}
				
				// defaults
				Gm = 0.8;
                // Used when no object of the group is found, and always in LINKED_MODE.
                ro = 7.85;

				if(attachMode == Mode.FREE_MODE)
				{
					// Takes ro from the first object whose group number matches this spring's
					// group.
					for(int i=1; i<=Model.lastMicrobe; i++)
					{
						if(Model.objM[i].objGroupNr == Model.groupProp[groupNr].grpNr)
						{
							ro  = Model.objM[i].ro;
							break;
						}
					}
				}
				
				// Show mode is read-only; changing a spring means creating a new one.
				fld_D.Enabled = false; fld_L0.Enabled = false; fld_Ln.Enabled  = false;
				fld_dw.Enabled = false; fld_n.Enabled = false; fld_F0.Enabled  = false;
				
				fld_Fn.Enabled      = false;
				fld_cSpring.Enabled = false;
				
				fld_purpose.Text     = "purpose:\nshow the data of an existing spring.\nchanging spring data is not possible.\n-> create a new spring instead.";
				fld_instruction.Text = "";
				
				fld_message.Text     = "";
				fld_name.Text        = springName;
				
				btn_Test.Enabled     = false;
				btn_recalc.Enabled   = false;
				btn_OK.Text          = "OK";
				
				this.Text            = "Show Mathematical Compression Spring"; 
				
				// Fills the fields before the unit system is known; the call after the combo box
				// setup converts them again.
				setupSpringData();
			}
			else
			{
				fld_message.Text	 = "please enter spring data and press (recalculate spring)";

				// defaults
				 Dm = 0.0; L0 = 0.0; Ln = 0.0; dw = 0.0; nw = 0.0; ro = 7.8; 
				 // Zeros mark values as missing, which is how doRecalcSpring counts the geometry
				 // inputs.
				 F0 = 0.0; Fn = 0.0; Gm = 0.8;
				 cS = 0.0;
				 
				springName ="";
			}
			
			unitSystem = Model.unitSystem_model_Text;

			cbo_UnitSystem.Items.Add(unitSystem[0]);
			cbo_UnitSystem.Items.Add(unitSystem[1]);
			cbo_UnitSystem.Items.Add(unitSystem[2]);
			
			// Setting SelectedIndex to a new value raises SelectedIndexChanged, which runs the
			// same refresh as the two calls below.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
				dlgUnitSystem = Model.Pref_userUnitSystem;
				
			setupSpringData();
			setupUnits();
		}
		
		//--------------------------------------------------------------
		
		bool calculateSpringVar_FromGeometry()
		{
			return(true);
		}
		
		//--------------------------------------------------------------
		
		bool calculateGeometry_FromSpringVar()
		{
			return(true);
		}
		
		//--------------------------------------------------------------
		
		double calculatePredectedMass()
		{
			double mass = 0.0;
			// Volume of the straightened wire times ro. With dw = 0.2, Dm = 2, nw = 10 and ro =
			// 7.8: area 0.0314, wire length 62.83, mass about 15.4.
			double area = dw * dw * Math.PI / 4.0;
			double ln   = Dm  * Math.PI * nw;
			mass = area * ln * ro;

			return(mass);
		}
		
		//--------------------------------------------------------------
		
		private void setupSpringData()
		{
			// Display conversion passes calcSystem first and dlgUnitSystem second; the Leave
			// handlers reverse the order to convert input back.
			double val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3); // length = 3
			
			fld_D .Text = ((float)(Dm * val)).ToString();
			fld_L0.Text = ((float)(L0 * val)).ToString();
			fld_Ln.Text = ((float)(Ln * val)).ToString();
			fld_dw.Text = ((float)(dw * val)).ToString();
			// The coil count has no unit, so it is shown without a factor.
			fld_n.Text  = nw .ToString();
			
			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0); // force = 0
			
			fld_F0.Text = ((float)(F0 * val)).ToString();
			fld_Fn.Text = ((float)(Fn * val)).ToString();

			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 19); // spring constant = 19
			
			fld_cSpring.Text = ((float)(cS * val)).ToString();
		}
		
		//--------------------------------------------------------------
		
		private void setupUnits()
		{	
			// Only changes the unit labels; the numbers themselves are converted in
			// setupSpringData.
			switch(dlgUnitSystem)
			{
				case 0: // SI-units
					txt_D.Text     = "[m]";
					txt_L0.Text    = "[m]";
					txt_Ln.Text    = "[m]";
					txt_dw.Text    = "[m]";

					txt_n.Text     = "[ - ]";
					
					txt_F0.Text    = "[N]";
					txt_Fn.Text    = "[N]";
					txt_cSpring.Text = "[N/m]";
					
					break;
					
				case 1: // [g cm s**2]-units
					txt_D.Text     = "[cm]";
					txt_L0.Text    = "[cm]";
					txt_Ln.Text    = "[cm]";
					txt_dw.Text    = "[cm]";
					
					txt_n.Text     = "[ - ]";

					txt_F0.Text    = "[g cm/us2]";
					txt_Fn.Text    = "[g cm/us2]";
					txt_cSpring.Text = "[g/us2]";
					
					break;
					
				case 2: // [g cm s]-units
					txt_D.Text     = "[cm]";
					txt_L0.Text    = "[cm]";
					txt_Ln.Text    = "[cm]";
					txt_dw.Text    = "[cm]";

					txt_n.Text     = "[ - ]";
					
					txt_F0.Text    = "[g cm/s2]";
					txt_Fn.Text    = "[g cm/s2]";
					txt_cSpring.Text = "[g/s2]";
					
					break;
				
				default:
					break;
			}
		}
		
		//--------------------------------------------------------------
		
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// For an existing spring only the name can change; geometry and forces stay as stored.
			if     (groupNr > 0)
			{
				// add description string
				springName = fld_name.Text.Trim(); 
				// An empty name falls back to a fixed default so the tree never shows a blank
				// entry.
				if(springName.Length == 0)
				{
					springName = "compression spring";
				}
				
				if(attachMode == Mode.FREE_MODE)
				{
					Model.groupProp[groupNr].grpName = springName;
				}
				
				if(attachMode == Mode.LINKED_MODE)
				{
					Model.objK[linkNr].name = springName;
				}
				ObjectTool.treeView1_setupMathSpringStructure();
				
				Close();
			}
			else
			{
				// Runs the full validation again, so values typed after the last recalculate are
				// checked before anything is built.
				bool ok = doRecalcSpring();
				
				if(ok)
				{
					// add description string
					springName = fld_name.Text.Trim(); 
					if(springName.Length == 0)
					{
						springName = "compression spring";
					}

					Model.FlushAllCopies();
					Cursor.Current = Cursors.WaitCursor;
			
					// Uses the static values just validated; the two 0.01 arguments are
					// segmentation values passed straight through.
					Compression_Type3_Math( Dm, L0, Ln, dw, ro, nw, 0.01, 0.01, F0, Fn);

					// Records the dummy object just created, at index Model.lastMicrobe, as a
					// new-object undo event.
					Undo.NewEventLine(event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, 
						            Model.lastMicrobe, Model.lastMicrobe, 
						            Model.objM[Model.lastMicrobe].bPt,  Model.objM[Model.lastMicrobe].bPt, 
						            Model.objM[Model.lastMicrobe].RT,   Model.objM[Model.lastMicrobe].RT, 
						            0.0, 0.0,
									0, 0, 0,
									undo_Method.EVENT_RECORD);

					Close();
				}
				else
				{
					// The dialog stays open so the user can correct the data; fld_message holds
					// the reason.
					MessageBox.Show("spring not valid",  
				         			"sonar",
				         			MessageBoxButtons.OK, 
				         			MessageBoxIcon.Hand);
				}
			}
			
			// Runs on every path, including a failed validation.
			Model.UpdateAllViews();
		}
		
		//--------------------------------------------------------------
		
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		//--------------------------------------------------------------
		
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// Only the display changes; the stored values stay in calculation units, so switching
			// back and forth loses nothing beyond float rounding of the text.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			
			setupSpringData();
			setupUnits();
			
			Invalidate(true);	// phyUnit have change
		}
		
		//--------------------------------------------------------------
		
		private void fld_D_Leave(object sender, System.EventArgs e)
		{
			// Reset first, so empty, unparsable, zero or negative input leaves the value at 0,
			// which doRecalcSpring treats as missing.
			double  var;	Dm = 0.0;
			
			if(Double.TryParse(fld_D.Text, out var))
			{
				if(var > 0.0)
				{
					// Converts from the dialog's unit system into the calculation system using the
					// length factor (kind 3).
					Dm = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_L0_Leave(object sender, System.EventArgs e)
		{
			double  var;	L0 = 0.0;
			
			if(Double.TryParse(fld_L0.Text, out var))
			{
				if(var > 0.0)
				{
					L0 = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_Ln_Leave(object sender, System.EventArgs e)
		{
			double  var;	Ln = 0.0;
			
			if(Double.TryParse(fld_Ln.Text, out var))
			{
				if(var > 0.0)
				{
					Ln = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_dw_Leave(object sender, System.EventArgs e)
		{
			double  var;	dw = 0.0;
			
			if(Double.TryParse(fld_dw.Text, out var))
			{
				if(var > 0.0)
				{
					dw = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_n_Leave(object sender, System.EventArgs e)
		{
			// Values below 1 count as missing, so doRecalcSpring may then recalculate n.
			double  var;	nw = 0.0;
			
			if(Double.TryParse(fld_n.Text, out var))
			{
				if(var >= 1.0)
				{
					// The float cast drops precision beyond about seven digits.
					nw = (float)var;
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_F0_Leave(object sender, System.EventArgs e)
		{
			double  var;	F0 = 0.0;
			
			if(Double.TryParse(fld_F0.Text, out var))
			{
				if(var > 0.0)
				{
					// F0 stays 0 for empty or non-positive input; doRecalcSpring accepts F0 = 0,
					// so a spring with no initial force is allowed.
					F0 = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0); // force = 0
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_Fn_Leave(object sender, System.EventArgs e)
		{
			double  var;	Fn = 0.0;
			
			if(Double.TryParse(fld_Fn.Text, out var))
			{
				if(var > 0.0)
				{
					Fn = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 0); // force = 0
				}
			}
		}

		//--------------------------------------------------------------

		private void btn_recalc_Click(object sender, System.EventArgs e)
		{
			doRecalcSpring();
		}
		
		//--------------------------------------------------------------
		
		private bool doRecalcSpring()
		{
			double Fdiff, Ldiff;
			int counter;
			
			bool ok = true;
			
			// L0, Ln and Fn are required, and F0 may be zero. Example: L0 = 9, Ln = 8, F0 = 0, Fn
			// = 0.000001 gives cS = 0.000001 / 1 = 0.000001.
			if(L0 > 0.0 && Ln > 0.0 && Fn > 0)
			{
				Fdiff = Fn - F0;
				Ldiff = L0 - Ln;
				// Ln must be shorter than L0; otherwise the division would give a zero, infinite
				// or negative cS.
				if(Ldiff > 0)
				{
					cS = Fdiff / Ldiff;
				}
				else
				{
					Model.Beep();
					fld_message.Text = "error: Ln == L0 ?";
					ok = false;
				}
			}
			else
			{
				Model.Beep();
				fld_message.Text = "missing some (red) data ?";
				ok = false;
			}
			
			if(ok)
			{
				// Counts how many of D, d and n are set. With fewer than two the relation cS =
				// Gm·d⁴/(8·D³·n) cannot be solved, and with exactly two the zero one is solved
				// for.
				counter = 0;
				if(Dm > 0) counter++;
				if(dw > 0) counter++;
				if(nw > 0) counter++;
				
				if     (counter < 2)
				{
					Model.Beep();
					fld_message.Text = "missing some (blue) data";
					ok = false;
				}
				else if(counter == 2)
				{
					if(Dm == 0)
					{
						// Assumes only Dm is zero. An earlier branch handles the case where D and
						// d are both set, so at most one of the three is zero here.
						Dm = Math.Pow((Gm * dw*dw*dw*dw / (8 * nw * cS)), 1.0 / 3.0);
						fld_message.Text = "the mean coil diamter (D) was recalculated";
					}
					else if(dw == 0)
					{
						dw = Math.Pow((8 * Dm*Dm*Dm * nw * cS / Gm), (0.25));
						fld_message.Text = "the wire diamter (d) was recalculated";
					}
					else if(nw == 0)
					{
						nw = (Gm * dw*dw*dw*dw / (8 * Dm*Dm*Dm * cS));
						fld_message.Text = "the number of coils (n) was recalculated";
					}
				}
				else if(counter == 3)
				{
					// With all three given, n is recalculated from the others. Test data: Gm·d⁴ =
					// 0.8·0.0016 = 0.00128 and 8·D³·cS = 8·8·0.000001 = 0.000064, so n = 20.
					nw = (Gm * dw*dw*dw*dw / (8 * Dm*Dm*Dm * cS));
					fld_message.Text = "the number of coils (n) was recalculated";
					// Only the message changes here; the check nw < 2 below rejects the result.
					if(nw < 1)
					{
						fld_message.Text = "the number of coils (n) was recalculated, but the result is outside the envelope.";
					}
				}
			}
			
			// sanity
			if(nw*dw > Ln) 
			{
				fld_message.Text = "the spring is outside the envelope\n(theor. helixlength > Ln)";
				ok = false;
			}
			else if(dw/Dm > 0.2) 
			{
				fld_message.Text = "the spring is outside the envelope\n(wire diameter / spring diameter > 0.2)";
				ok = false;
			}	
			else if(nw < 2) 
			{
				fld_message.Text = "the spring is outside the envelope\n(number of coils < 2)";
				ok = false;
			}
			
			// Shows any recalculated value and the new cS in the current display units.
			setupSpringData();
			
			return(ok);
		}
		
		//--------------------------------------------------------------
		
		private void btn_Test_Click(object sender, System.EventArgs e) // test
		{
			// Fills the static values directly in calculation units without going through the
			// Leave handlers; afterwards D, d and n are all set, so recalculate derives n = 20.
			Dm    = 2.0;
			L0    = 9.0;
			Ln    = 8.0;
			dw    = 0.2;
			nw    = 10;
			ro    = 7.8;
			
			Gm    = 0.8;

			F0    = 0.0;
			Fn    = 0.000001;

			// Same cS rule as doRecalcSpring, giving 0.000001 for these numbers.
			double Fdiff = Fn - F0;
			double Ldiff = L0 - Ln;
			if(Ldiff > 0)
			{
				cS = Fdiff / Ldiff;
			}
			else
			{
				cS = 0.0;
			}
			
			springName = "sonar testspring";
			fld_name.Text = springName;
			
			setupSpringData();
		}
		
		//--------------------------------------------------------------
		
		public static void Compression_Type3_Math(	double  D1,
													double  L0,
													double  Ln,
													double  d,
													double  ro,   // specific mass r
													double  wd,
													double  C1, 	// 0.01 segmentation
													double  C2, 	// 0.01 segmentation, for now always equal
													double  F0,
													double  Fn)
		{
			// create the dummy starter object -> needed
			Model.objM.Add( new Microbe(++Model.microbeID) );
			// The new object is the last entry of objM, and its index is used for every step
			// below.
			Model.lastMicrobe = Model.objM.Count - 1;
			Model.objM[Model.lastMicrobe].setupNewCylinder();
			
			// The cylinder runs from −L0/2 to +L0/2 on the z axis, so its height equals the free
			// length.
			ext3D p1; 	p1.x = 00.0; p1.y = 00.0; p1.z = -0.5 * L0; p1.inUse = true;
			ext3D p2; 	p2.x = 00.0; p2.y = 00.0; p2.z = +0.5 * L0; p2.inUse = true;
			
			Model.objM[Model.lastMicrobe].setupCylinderGeometry(p1, p2, D1,
				false); // no Boden
			
			Model.objM[Model.lastMicrobe].setMomentOfInertia();
			Model.objM[Model.lastMicrobe].translateToOrigin();
			
			// The dummy is hidden; it only carries the group number for the spring record.
			Model.objM[Model.lastMicrobe].visible = false;
			// Each spring gets a new group number, which links the dummy object to its
			// group-property entry.
			int grpNr = ++Model.lastMicrobeGroupNr;
			
			Model.objM[Model.lastMicrobe].objGroupNr = grpNr;
			Model.objM[Model.lastMicrobe].name       = "dummy object";
			
			Model.objM[Model.lastMicrobe].hasGroupProperty = true;
			
			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
			}
			
			// add group propertys to the stack (attention: (groupProp[] has to be sync with objGroupNr)
			
			Model.groupProp[0].CreateNew(Model.lastMicrobeGroupNr);
			
			// The new entry is then filled through Model.lastGroupProperty, using the same slot
			// order that Load reads back in FREE_MODE.
			Model.groupProp[Model.lastGroupProperty].grpType = groupType.GROUP_SPRING_MATH_COMPRESSION;
			
			Model.groupProp[Model.lastGroupProperty].grpName = springName;
			Model.groupProp[Model.lastGroupProperty].dVar1   = D1;
			Model.groupProp[Model.lastGroupProperty].dVar2   = d;
			Model.groupProp[Model.lastGroupProperty].dVar3   = L0;
			Model.groupProp[Model.lastGroupProperty].dVar4   = Ln;
			Model.groupProp[Model.lastGroupProperty].dVar5   = F0;
			Model.groupProp[Model.lastGroupProperty].dVar6   = Fn;

			// cS, nw and springName come from the static fields, not from parameters, so the
			// dialog must set them before this call.
			Model.groupProp[Model.lastGroupProperty].dVar7   =  cS;
			
			// Truncated to an integer, so a computed 20.7 coils is stored as 20.
			Model.groupProp[Model.lastGroupProperty].iVar1   = (int)nw;

			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_setupMathSpringStructure();
			}

		}

		//--------------------------------------------------------------
		
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released on an explicit dispose; the base class handles
			// the rest.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates, lays out and wires the controls. The Leave handlers of the seven editable
		/// fields and the combo box event are hooked up here, and the dialog's default texts are
		/// set for create mode, which Load overrides in show mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_Fn = new System.Windows.Forms.Label();
			this.fld_Fn = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txt_F0 = new System.Windows.Forms.Label();
			this.fld_F0 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txt_cSpring = new System.Windows.Forms.Label();
			this.fld_cSpring = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txt_n = new System.Windows.Forms.Label();
			this.fld_n = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txt_dw = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.fld_dw = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label15 = new System.Windows.Forms.Label();
			this.btn_Test = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_Ln = new System.Windows.Forms.Label();
			this.txt_L0 = new System.Windows.Forms.Label();
			this.txt_D = new System.Windows.Forms.Label();
			this.fld_Ln = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fld_L0 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.fld_D = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.btn_recalc = new System.Windows.Forms.Button();
			this.fld_message = new System.Windows.Forms.TextBox();
			this.fld_name = new System.Windows.Forms.TextBox();
			this.cbo_UnitSystem = new System.Windows.Forms.ComboBox();
			this.fld_purpose = new System.Windows.Forms.Label();
			this.fld_instruction = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.fld_obj1 = new System.Windows.Forms.TextBox();
			this.fld_obj2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txt_Fn);
			this.groupBox2.Controls.Add(this.fld_Fn);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.txt_F0);
			this.groupBox2.Controls.Add(this.fld_F0);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.txt_cSpring);
			this.groupBox2.Controls.Add(this.fld_cSpring);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Location = new System.Drawing.Point(24, 426);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 125);
			this.groupBox2.TabIndex = 36;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Physics :";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.Tomato;
			this.label19.Location = new System.Drawing.Point(116, 60);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(28, 13);
			this.label19.TabIndex = 19;
			this.label19.Text = "Fn =";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(116, 37);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(28, 13);
			this.label17.TabIndex = 18;
			this.label17.Text = "F0 =";
			// 
			// txt_Fn
			// 
			this.txt_Fn.AutoSize = true;
			this.txt_Fn.Location = new System.Drawing.Point(292, 60);
			this.txt_Fn.Name = "txt_Fn";
			this.txt_Fn.Size = new System.Drawing.Size(21, 13);
			this.txt_Fn.TabIndex = 29;
			this.txt_Fn.Text = "[N]";
			// 
			// fld_Fn
			// 
			this.fld_Fn.Location = new System.Drawing.Point(150, 57);
			this.fld_Fn.Name = "fld_Fn";
			this.fld_Fn.Size = new System.Drawing.Size(136, 20);
			this.fld_Fn.TabIndex = 28;
			this.fld_Fn.Leave += new System.EventHandler(this.fld_Fn_Leave);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label22.Location = new System.Drawing.Point(26, 60);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(77, 13);
			this.label22.TabIndex = 27;
			this.label22.Text = "maximum force";
			// 
			// txt_F0
			// 
			this.txt_F0.AutoSize = true;
			this.txt_F0.Location = new System.Drawing.Point(292, 37);
			this.txt_F0.Name = "txt_F0";
			this.txt_F0.Size = new System.Drawing.Size(21, 13);
			this.txt_F0.TabIndex = 26;
			this.txt_F0.Text = "[N]";
			// 
			// fld_F0
			// 
			this.fld_F0.Location = new System.Drawing.Point(150, 34);
			this.fld_F0.Name = "fld_F0";
			this.fld_F0.Size = new System.Drawing.Size(136, 20);
			this.fld_F0.TabIndex = 25;
			this.fld_F0.Leave += new System.EventHandler(this.fld_F0_Leave);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(26, 37);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(57, 13);
			this.label20.TabIndex = 24;
			this.label20.Text = "initial force";
			// 
			// txt_cSpring
			// 
			this.txt_cSpring.AutoSize = true;
			this.txt_cSpring.Location = new System.Drawing.Point(292, 83);
			this.txt_cSpring.Name = "txt_cSpring";
			this.txt_cSpring.Size = new System.Drawing.Size(34, 13);
			this.txt_cSpring.TabIndex = 23;
			this.txt_cSpring.Text = "[N/m]";
			// 
			// fld_cSpring
			// 
			this.fld_cSpring.Location = new System.Drawing.Point(150, 80);
			this.fld_cSpring.Name = "fld_cSpring";
			this.fld_cSpring.ReadOnly = true;
			this.fld_cSpring.Size = new System.Drawing.Size(136, 20);
			this.fld_cSpring.TabIndex = 22;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(26, 83);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(67, 13);
			this.label18.TabIndex = 21;
			this.label18.Text = "spring const.";
			// 
			// txt_n
			// 
			this.txt_n.AutoSize = true;
			this.txt_n.Location = new System.Drawing.Point(293, 126);
			this.txt_n.Name = "txt_n";
			this.txt_n.Size = new System.Drawing.Size(22, 13);
			this.txt_n.TabIndex = 14;
			this.txt_n.Text = "[ - ]";
			// 
			// fld_n
			// 
			this.fld_n.Location = new System.Drawing.Point(151, 123);
			this.fld_n.Name = "fld_n";
			this.fld_n.Size = new System.Drawing.Size(68, 20);
			this.fld_n.TabIndex = 13;
			this.fld_n.Leave += new System.EventHandler(this.fld_n_Leave);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label13.Location = new System.Drawing.Point(123, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(22, 13);
			this.label13.TabIndex = 16;
			this.label13.Text = "d =";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(27, 126);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(51, 13);
			this.label12.TabIndex = 12;
			this.label12.Text = "total coils";
			// 
			// txt_dw
			// 
			this.txt_dw.AutoSize = true;
			this.txt_dw.Location = new System.Drawing.Point(293, 104);
			this.txt_dw.Name = "txt_dw";
			this.txt_dw.Size = new System.Drawing.Size(21, 13);
			this.txt_dw.TabIndex = 11;
			this.txt_dw.Text = "[m]";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Tomato;
			this.label11.Location = new System.Drawing.Point(117, 82);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 13);
			this.label11.TabIndex = 15;
			this.label11.Text = "Ln =";
			// 
			// fld_dw
			// 
			this.fld_dw.Location = new System.Drawing.Point(151, 101);
			this.fld_dw.Name = "fld_dw";
			this.fld_dw.Size = new System.Drawing.Size(136, 20);
			this.fld_dw.TabIndex = 10;
			this.fld_dw.Leave += new System.EventHandler(this.fld_dw_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(408, 516);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 42;
			this.label3.Text = "spring name :";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::sonar.Properties.Resources.Abb__Druckfeder_small4;
			this.pictureBox1.Location = new System.Drawing.Point(20, 21);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(366, 224);
			this.pictureBox1.TabIndex = 31;
			this.pictureBox1.TabStop = false;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label15.Location = new System.Drawing.Point(123, 126);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(22, 13);
			this.label15.TabIndex = 17;
			this.label15.Text = "n =";
			// 
			// btn_Test
			// 
			this.btn_Test.Location = new System.Drawing.Point(409, 221);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(206, 24);
			this.btn_Test.TabIndex = 30;
			this.btn_Test.Text = "Set Data for Test Spring";
			this.btn_Test.UseVisualStyleBackColor = true;
			this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(491, 579);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(124, 24);
			this.btn_OK.TabIndex = 28;
			this.btn_OK.Text = "OK  create spring";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(409, 579);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(76, 24);
			this.btn_Cancel.TabIndex = 29;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txt_n);
			this.groupBox1.Controls.Add(this.fld_n);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txt_dw);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.fld_dw);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txt_Ln);
			this.groupBox1.Controls.Add(this.txt_L0);
			this.groupBox1.Controls.Add(this.txt_D);
			this.groupBox1.Controls.Add(this.fld_Ln);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.fld_L0);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.fld_D);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(23, 270);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(362, 148);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Geometry :";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Tomato;
			this.label9.Location = new System.Drawing.Point(117, 60);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(28, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = "L0 =";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(27, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "wire diameter";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label8.Location = new System.Drawing.Point(121, 37);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 13);
			this.label8.TabIndex = 13;
			this.label8.Text = "D =";
			// 
			// txt_Ln
			// 
			this.txt_Ln.AutoSize = true;
			this.txt_Ln.Location = new System.Drawing.Point(293, 82);
			this.txt_Ln.Name = "txt_Ln";
			this.txt_Ln.Size = new System.Drawing.Size(21, 13);
			this.txt_Ln.TabIndex = 8;
			this.txt_Ln.Text = "[m]";
			// 
			// txt_L0
			// 
			this.txt_L0.AutoSize = true;
			this.txt_L0.Location = new System.Drawing.Point(293, 60);
			this.txt_L0.Name = "txt_L0";
			this.txt_L0.Size = new System.Drawing.Size(21, 13);
			this.txt_L0.TabIndex = 7;
			this.txt_L0.Text = "[m]";
			// 
			// txt_D
			// 
			this.txt_D.AutoSize = true;
			this.txt_D.Location = new System.Drawing.Point(293, 37);
			this.txt_D.Name = "txt_D";
			this.txt_D.Size = new System.Drawing.Size(21, 13);
			this.txt_D.TabIndex = 6;
			this.txt_D.Text = "[m]";
			// 
			// fld_Ln
			// 
			this.fld_Ln.Location = new System.Drawing.Point(151, 79);
			this.fld_Ln.Name = "fld_Ln";
			this.fld_Ln.Size = new System.Drawing.Size(136, 20);
			this.fld_Ln.TabIndex = 5;
			this.fld_Ln.Leave += new System.EventHandler(this.fld_Ln_Leave);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(27, 82);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "minimum length";
			// 
			// fld_L0
			// 
			this.fld_L0.Location = new System.Drawing.Point(151, 57);
			this.fld_L0.Name = "fld_L0";
			this.fld_L0.Size = new System.Drawing.Size(136, 20);
			this.fld_L0.TabIndex = 3;
			this.fld_L0.Leave += new System.EventHandler(this.fld_L0_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(27, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "free length";
			// 
			// fld_D
			// 
			this.fld_D.Location = new System.Drawing.Point(151, 34);
			this.fld_D.Name = "fld_D";
			this.fld_D.Size = new System.Drawing.Size(136, 20);
			this.fld_D.TabIndex = 1;
			this.fld_D.Leave += new System.EventHandler(this.fld_D_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(27, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "mean coil diameter";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(408, 259);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 13);
			this.label4.TabIndex = 35;
			this.label4.Text = "unit system :";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(408, 418);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(55, 13);
			this.label23.TabIndex = 38;
			this.label23.Text = "message :";
			// 
			// btn_recalc
			// 
			this.btn_recalc.Location = new System.Drawing.Point(409, 380);
			this.btn_recalc.Name = "btn_recalc";
			this.btn_recalc.Size = new System.Drawing.Size(206, 24);
			this.btn_recalc.TabIndex = 39;
			this.btn_recalc.Text = "recalculate spring";
			this.btn_recalc.UseVisualStyleBackColor = true;
			this.btn_recalc.Click += new System.EventHandler(this.btn_recalc_Click);
			// 
			// fld_message
			// 
			this.fld_message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fld_message.Location = new System.Drawing.Point(409, 433);
			this.fld_message.Multiline = true;
			this.fld_message.Name = "fld_message";
			this.fld_message.ReadOnly = true;
			this.fld_message.Size = new System.Drawing.Size(206, 77);
			this.fld_message.TabIndex = 37;
			// 
			// fld_name
			// 
			this.fld_name.Location = new System.Drawing.Point(411, 531);
			this.fld_name.Multiline = true;
			this.fld_name.Name = "fld_name";
			this.fld_name.Size = new System.Drawing.Size(201, 20);
			this.fld_name.TabIndex = 41;
			// 
			// cbo_UnitSystem
			// 
			this.cbo_UnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo_UnitSystem.FormattingEnabled = true;
			this.cbo_UnitSystem.Location = new System.Drawing.Point(409, 275);
			this.cbo_UnitSystem.Name = "cbo_UnitSystem";
			this.cbo_UnitSystem.Size = new System.Drawing.Size(206, 21);
			this.cbo_UnitSystem.TabIndex = 34;
			this.cbo_UnitSystem.SelectedIndexChanged += new System.EventHandler(this.cbo_UnitSystem_SelectedIndexChanged);
			// 
			// fld_purpose
			// 
			this.fld_purpose.AutoSize = true;
			this.fld_purpose.Location = new System.Drawing.Point(406, 23);
			this.fld_purpose.Name = "fld_purpose";
			this.fld_purpose.Size = new System.Drawing.Size(210, 65);
			this.fld_purpose.TabIndex = 33;
			this.fld_purpose.Text = "purpose:\r\ncreate a math. extension spring of arbitrary\r\nsize.  for more and diffe" +
	"rent spring designs\r\nsee the spring-toolbox. for a physical comp.\r\n spring use th" +
	"e appropriate dialog.";
			// 
			// fld_instruction
			// 
			this.fld_instruction.AutoSize = true;
			this.fld_instruction.Location = new System.Drawing.Point(406, 311);
			this.fld_instruction.Name = "fld_instruction";
			this.fld_instruction.Size = new System.Drawing.Size(206, 65);
			this.fld_instruction.TabIndex = 40;
			this.fld_instruction.Text = "instruction:\r\n1. choose the unit system\r\n2. set the values of L0, Ln and Fn\r\n3. set" +
	" the other Geometry data except one\r\n4. press (recalculate spring)\r\n";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(406, 155);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(139, 13);
			this.label6.TabIndex = 43;
			this.label6.Text = "connected  object numbers:";
			// 
			// fld_obj1
			// 
			this.fld_obj1.Location = new System.Drawing.Point(409, 172);
			this.fld_obj1.Name = "fld_obj1";
			this.fld_obj1.ReadOnly = true;
			this.fld_obj1.Size = new System.Drawing.Size(68, 20);
			this.fld_obj1.TabIndex = 44;
			this.fld_obj1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// fld_obj2
			// 
			this.fld_obj2.Location = new System.Drawing.Point(547, 172);
			this.fld_obj2.Name = "fld_obj2";
			this.fld_obj2.ReadOnly = true;
			this.fld_obj2.Size = new System.Drawing.Size(68, 20);
			this.fld_obj2.TabIndex = 45;
			this.fld_obj2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(485, 175);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 13);
			this.label7.TabIndex = 46;
			this.label7.Text = "< spring >";
			// 
			// CreateSpringCompression_Math
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(631, 620);
			this.ControlBox = false;
			this.Controls.Add(this.label7);
			this.Controls.Add(this.fld_obj2);
			this.Controls.Add(this.fld_obj1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btn_Test);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.btn_recalc);
			this.Controls.Add(this.fld_message);
			this.Controls.Add(this.fld_name);
			this.Controls.Add(this.cbo_UnitSystem);
			this.Controls.Add(this.fld_purpose);
			this.Controls.Add(this.fld_instruction);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CreateSpringCompression_Math";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Helical Compression Spring (Mathematical Spring)";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateSpringCompression_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
