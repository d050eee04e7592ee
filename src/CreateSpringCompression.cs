/*
 * Runs a dialog that either builds a new helical compression spring from wire elements or shows
 * the stored data of an existing one. All spring values live in static fields, kept in the model's
 * calculation unit system. Load fills them from defaults or from a group property. The Leave
 * handlers convert each entry into them. doRecalcSpring derives the spring rate and one missing
 * geometry value and checks the envelope. CreateOrChangeSpring then either renames the group or
 * calls Compression_Type1, which turns the values into objects and a new group property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using sonar.Properties;

namespace sonar
{
	/// <summary>
	/// Helical compression spring built from bodies and links: the wire is a chain of cylinder
	/// elements along the coils, each one linked to the one before it. The elements form one
	/// object group with a group property of type GROUP_SPRING_HELICAL_COMPRESSION, which keeps
	/// the spring data.
	/// </summary>
	public class CreateSpringCompression : System.Windows.Forms.Form
	{
		/// <summary>
		/// These fields are static, as in the mathematical spring dialog, so their values are
		/// shared between every instance of this dialog. groupNr 0 creates a new spring, groupNr
		/// &gt; 0 is the index into Model.groupProp of the spring that is shown.
		/// </summary>
		static int groupNr = 0;
		
		/// <summary>
		/// Load replaces this array with the model's unit system names, whose indices 0 to 2 match
		/// the cases in setupUnits.
		/// </summary>
		private string[] unitSystem = new string[3];
		/// <summary>
		/// Index of the unit system the fields are shown and entered in; every conversion in this
		/// dialog goes between it and Model.calcSystem.
		/// </summary>
		private int dlgUnitSystem;

		static double  Dm;	// D (mean coil diameter)
		static double  L0;	// fZero
		static double  Ln;	// fZeroMin
		static double  dw;	// d (wire diameter)
		static double  nw;	// n (number of coils)
		/// <summary>
		/// Density of the wire material in calculation units; 7.8 unless an entry or a stored
		/// element gives another value.
		/// </summary>
		static double  ro;
		static double  F0;	// f(Force) 
		static double  Fn;	// f(Force)Max
		static double  Gm;	// G
		static double  Em;	// E
		/// <summary>
		/// Spring rate set by doRecalcSpring from the forces and lengths; Compression_Type1 reads
		/// this static field directly rather than taking it as a parameter.
		/// </summary>
		static double  cS;
		/// <summary>
		/// doRecalcSpring rejects values below 3; new springs start at 12.
		/// </summary>
		static int     nElem;	// elements per coil
		static string  springName;

		private System.ComponentModel.IContainer components;
		
		//--------------------------------------------------------------
		
		public CreateSpringCompression(int sprNr)
		{
			// The controls must exist before Load fills them.
			InitializeComponent();
			// Because groupNr is static, constructing another dialog changes which spring every
			// open instance refers to.
			groupNr = sprNr;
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
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.Label label24;
		internal System.Windows.Forms.Label label25;
		internal System.Windows.Forms.TextBox fld_ro;
		internal System.Windows.Forms.Label txt_ro;
		internal System.Windows.Forms.Label label26;
		internal System.Windows.Forms.Label label27;
		internal System.Windows.Forms.TextBox fld_Emodul;
		internal System.Windows.Forms.Label txt_Emodul;
		internal System.Windows.Forms.Label label28;
		internal System.Windows.Forms.Label label29;
		internal System.Windows.Forms.TextBox fld_Gmodul;
		internal System.Windows.Forms.Label txt_Gmodul;
		internal System.Windows.Forms.Label label30;
		internal System.Windows.Forms.Label label31;
		internal System.Windows.Forms.TextBox fld_nElem;
		internal System.Windows.Forms.Label txt_nElem;

		//--------------------------------------------------------------
		
		private void CreateSpringCompression_Load(object sender, System.EventArgs e)
		{
			// Index 0 is never shown as a spring: it means a new spring, and Compression_Type1
			// calls CreateNew on groupProp[0].
			if(groupNr > 0)
			{
				Dm  = Model.groupProp[groupNr].dVar1;	// D1
				L0  = Model.groupProp[groupNr].dVar3;	// L0
				Ln  = Model.groupProp[groupNr].dVar4;	// Ln
				dw  = Model.groupProp[groupNr].dVar2;	// d
				
				F0  = Model.groupProp[groupNr].dVar5;	// Start F
				Fn  = Model.groupProp[groupNr].dVar6;	// Max F
				cS  = Model.groupProp[groupNr].dVar7;	// c
				Gm  = Model.groupProp[groupNr].dVar8;	// G
				// iVar1 is stored as an int, so a fractional coil count comes back truncated, e.g.
				// 20.6 is shown as 20.
				nw  = Model.groupProp[groupNr].iVar1;	// nw
				nElem = Model.groupProp[groupNr].iVar2;	// elements per coil

				// Trimmed so that the name field does not carry stored padding.
				springName   = Model.groupProp[groupNr].grpName.Trim();
				
				// defaults
                ro = 7.8;
				Em = 2.12;

				// Takes the density and E from the first element of this group. If no object
				// matches, the defaults set just above are kept.
				for(int i=1; i<=Model.lastMicrobe; i++)
				{
					// objGroupNr is compared with the group number grpNr, not with the array index
					// groupNr; the two can differ.
					if(Model.objM[i].objGroupNr == Model.groupProp[groupNr].grpNr)
					{
						ro  = Model.objM[i].ro;
						Em  = Model.objM[i].Emodul;
						break;
					}
				}
				
				// Every data field is locked, but fld_name stays editable because the name is the
				// only value CreateOrChangeSpring stores for an existing spring.
				fld_D.Enabled = false; fld_L0.Enabled = false; fld_Ln.Enabled  = false;
				fld_dw.Enabled = false; fld_n.Enabled = false; fld_F0.Enabled  = false;
				
				fld_Fn.Enabled      = false;
				fld_cSpring.Enabled = false;

				fld_ro.Enabled = false; fld_Emodul.Enabled = false; fld_Gmodul.Enabled = false;
				fld_nElem.Enabled = false;
				
				fld_purpose.Text     = "purpose:\nshow the data of an existing spring.\nchanging spring data is not possible.\n-> create a new spring instead.";
				fld_instruction.Text = "";
				
				fld_message.Text     = "";
				fld_name.Text        = springName;
				
				btn_Test.Enabled     = false;
				btn_recalc.Enabled   = false;
				btn_OK.Text          = "OK";
				
				this.Text            = "Show Helical Compression Spring"; 
			}
			else
			{
				// Zero for geometry and forces marks them as missing in doRecalcSpring, so the
				// user must enter them; the material values and nElem get usable defaults.
				fld_message.Text	 = "please enter spring data and press (recalculate spring)";

				// defaults
				 Dm = 0.0; L0 = 0.0; Ln = 0.0; dw = 0.0; nw = 0.0; ro = 7.8; 
				 F0 = 0.0; Fn = 0.0; Gm = 0.8; Em = 2.12;
				 cS = 0.0;
				 nElem = 12;
				 
				springName ="";
			}
			
			// Array assignment shares the model's array rather than copying it.
			unitSystem = Model.unitSystem_model_Text;

			cbo_UnitSystem.Items.Add(unitSystem[0]);
			cbo_UnitSystem.Items.Add(unitSystem[1]);
			cbo_UnitSystem.Items.Add(unitSystem[2]);
			
			// Setting SelectedIndex from its initial -1 raises SelectedIndexChanged, which already
			// refreshes the fields and labels once.
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
				dlgUnitSystem = Model.Pref_userUnitSystem;
				
			// Values first, then the unit labels, both for dlgUnitSystem.
			setupSpringData();
			setupUnits();
		}
		
		//--------------------------------------------------------------
		
		private void setupSpringData()
		{
			// SysFactor takes (from system, to system, quantity code): 3 is length, 0 is force, 19
			// is spring constant, 13 is density and 16 is modulus. Values are stored in
			// Model.calcSystem and converted only for display.
			double val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3); // length = 3
			
			// Each value is cast to float before display, so only about 7 significant digits are
			// shown; OK parses this text again, so the shown precision becomes the input.
			fld_D .Text = ((float)(Dm * val)).ToString();
			fld_L0.Text = ((float)(L0 * val)).ToString();
			fld_Ln.Text = ((float)(Ln * val)).ToString();
			fld_dw.Text = ((float)(dw * val)).ToString();
			// The coil count has no unit and is shown unconverted.
			fld_n.Text  = nw .ToString();
			
			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0); // force = 0
			
			fld_F0.Text = ((float)(F0 * val)).ToString();
			fld_Fn.Text = ((float)(Fn * val)).ToString();

			// The spring rate field is read-only and is only filled here from cS.
			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 19); // spring constant = 19
			
			fld_cSpring.Text = ((float)(cS * val)).ToString();

			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13); // density = 13

			fld_ro.Text = ((float)(ro * val)).ToString();

			val = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16); // modulus = 16

			fld_Emodul.Text = ((float)(Em * val)).ToString();
			fld_Gmodul.Text = ((float)(Gm * val)).ToString();

			fld_nElem.Text = nElem.ToString();
		}
		
		//--------------------------------------------------------------
		
		private void setupUnits()
		{	
			// Only the unit labels change here; the numbers are converted in setupSpringData.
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

					txt_ro.Text     = "[kg/m3]";
					txt_Emodul.Text = "[N/m2]";
					txt_Gmodul.Text = "[N/m2]";
					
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

					txt_ro.Text     = "[g/cm3]";
					txt_Emodul.Text = "[g/cm µs2]";
					txt_Gmodul.Text = "[g/cm µs2]";
					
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

					txt_ro.Text     = "[g/cm3]";
					txt_Emodul.Text = "[g/cm s2]";
					txt_Gmodul.Text = "[g/cm s2]";
					
					break;
				
				// An unknown index leaves the previous labels in place; txt_nElem is never changed
				// because the count has no unit.
				default:
					break;
			}
		}
		
		//--------------------------------------------------------------
		
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Its return value is not needed here, because the dialog closes itself on success.
			CreateOrChangeSpring();
		}

		//--------------------------------------------------------------

		/// <summary>
		/// The OK logic: for an existing spring only the name is stored. For a new spring the
		/// entries of the fields are taken, the spring is recalculated and checked, and only a
		/// valid spring is built; otherwise "spring not valid" is shown and the dialog stays open.
		/// Returns true when the dialog was closed.
		/// </summary>
		public bool CreateOrChangeSpring()
		{
			bool done = false;
			// groupNr > 0 means the dialog was opened for an existing spring, whose geometry
			// cannot be changed.
			if     (groupNr > 0)
			{
				// add description string
				springName = fld_name.Text.Trim(); 
				// An empty or blank name falls back to a default so that the group never gets an
				// empty name.
				if(springName.Length == 0)
				{
					springName = "compression spring";
				}
				
				Model.groupProp[groupNr].grpName = springName;

				// The spring tree is rebuilt only while the object tool is open, so that it shows
				// the new name.
				if(ObjectTool.Active)
				{
					ObjectTool.treeView1_setupPhysSpringStructure();
				}
				
				Close();
				done = true;
			}
			else
			{
				// The fields are re-read and recalculated on OK, so a spring is built only from
				// values that pass doRecalcSpring at this moment.
				getInputFields();
				bool ok = doRecalcSpring();
				
				if(ok)
				{
					// add description string
					springName = fld_name.Text.Trim(); 
					if(springName.Length == 0)
					{
						springName = "compression spring";
					}

					// Flushed before new objects are appended, so that idx1 below marks where this
					// spring's objects start.
					Model.FlushAllCopies();
					Cursor.Current = Cursors.WaitCursor;
			
					// Objects idx1 + 1 through idx2 are exactly those added by Compression_Type1;
					// e.g. 100 before and 340 after gives 240 new objects.
					int idx1 = Model.lastMicrobe;
					// Compression_Type1 also reads the static cS and springName, so doRecalcSpring
					// and the name step must run before it.
					Compression_Type1( Dm, L0, Ln, dw, ro, nw, Em, Gm, nElem, F0, Fn);
					int idx2 = Model.lastMicrobe;

					// Records the range of new elements so that their creation can be undone.
					Undo.NewEventLine(event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, 
						            idx1 + 1, idx2, 
						            Model.objM[Model.lastMicrobe].bPt,  Model.objM[Model.lastMicrobe].bPt, 
						            Model.objM[Model.lastMicrobe].RT,   Model.objM[Model.lastMicrobe].RT, 
						            0.0, 0.0,
									0, 0, Model.groupProp[Model.lastGroupProperty].grpNr,
									undo_Method.EVENT_RECORD_MULTI);

					Close();
					done = true;
				}
				else
				{
					// The dialog stays open with the entries intact; fld_message holds the reason
					// set by doRecalcSpring.
					MessageBox.Show("spring not valid",  
				         			"sonar",
				         			MessageBoxButtons.OK, 
				         			MessageBoxIcon.Hand);
				}
			}
			
			// Runs on every path, including a rejected spring.
			Model.UpdateAllViews();
			return(done);
		}
		
		//--------------------------------------------------------------
		
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written to the model; the static values are reset by the next Load of a
			// new spring.
			Close();
		}
		
		//--------------------------------------------------------------
		
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// The stored values do not change; only their display units do.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			
			setupSpringData();
			setupUnits();
			
			// Invalidate(true) also repaints the child controls.
			Invalidate(true);	// phyUnit have change
		}

		//--------------------------------------------------------------

		/// <summary>
		/// Reads every input field as its Leave handler does, so an entry is taken even when its
		/// field has not been left before OK.
		/// </summary>
		private void getInputFields()
		{
			// Each handler writes only its own static field, so their order does not matter.
			fld_D_Leave(this, EventArgs.Empty);
			fld_L0_Leave(this, EventArgs.Empty);
			fld_Ln_Leave(this, EventArgs.Empty);
			fld_dw_Leave(this, EventArgs.Empty);
			fld_n_Leave(this, EventArgs.Empty);
			fld_F0_Leave(this, EventArgs.Empty);
			fld_Fn_Leave(this, EventArgs.Empty);
			fld_ro_Leave(this, EventArgs.Empty);
			fld_Emodul_Leave(this, EventArgs.Empty);
			fld_Gmodul_Leave(this, EventArgs.Empty);
			fld_nElem_Leave(this, EventArgs.Empty);
		}
		
		//--------------------------------------------------------------
		
		private void fld_D_Leave(object sender, System.EventArgs e)
		{
			// The field is cleared before parsing, so empty, unparsable, zero or negative text
			// leaves 0, which doRecalcSpring treats as missing; e.g. "-2" gives 0.
			double  var;	Dm = 0.0;
			
			if(Double.TryParse(fld_D.Text, out var))
			{
				if(var > 0.0)
				{
					// The factor runs from the dialog system to the calculation system, the
					// reverse of setupSpringData.
					Dm = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 3);
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_L0_Leave(object sender, System.EventArgs e)
		{
			// Same rule as fld_D_Leave: anything but a positive number stores 0.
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
			// Same rule as fld_D_Leave, for the length when fully compressed.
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
			// Same rule as fld_D_Leave; 0 lets doRecalcSpring derive d.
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
			// Values below 1 leave 0, so n counts as missing and may be derived.
			double  var;	nw = 0.0;
			
			if(Double.TryParse(fld_n.Text, out var))
			{
				if(var >= 1.0)
				{
					// The float cast rounds the count to single precision.
					nw = (float)var;
				}
			}
		}
		
		//--------------------------------------------------------------
		
		private void fld_F0_Leave(object sender, System.EventArgs e)
		{
			// A non-positive entry stores 0, which doRecalcSpring accepts as no preload.
			double  var;	F0 = 0.0;
			
			if(Double.TryParse(fld_F0.Text, out var))
			{
				if(var > 0.0)
				{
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

		private void fld_ro_Leave(object sender, System.EventArgs e)
		{
			// A zero density fails the first check in doRecalcSpring.
			double  var;	ro = 0.0;

			if(Double.TryParse(fld_ro.Text, out var))
			{
				if(var > 0.0)
				{
					ro = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 13); // density = 13
				}
			}
		}

		//--------------------------------------------------------------

		private void fld_Emodul_Leave(object sender, System.EventArgs e)
		{
			// Same rule for the E modulus, which only goes to the wire elements.
			double  var;	Em = 0.0;

			if(Double.TryParse(fld_Emodul.Text, out var))
			{
				if(var > 0.0)
				{
					Em = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); // modulus = 16
				}
			}
		}

		//--------------------------------------------------------------

		private void fld_Gmodul_Leave(object sender, System.EventArgs e)
		{
			// Same rule for G, which the spring rate formula divides or multiplies by.
			double  var;	Gm = 0.0;

			if(Double.TryParse(fld_Gmodul.Text, out var))
			{
				if(var > 0.0)
				{
					Gm = var * SystemFactor.SysFactor(dlgUnitSystem, Model.calcSystem, 16); // modulus = 16
				}
			}
		}

		//--------------------------------------------------------------

		private void fld_nElem_Leave(object sender, System.EventArgs e)
		{
			// The count has no unit; doRecalcSpring rejects fewer than 3 elements per coil.
			int  var;	nElem = 0;

			// Int32.TryParse rejects decimals, so "12.5" stores 0 and doRecalcSpring later fails
			// the spring.
			if(Int32.TryParse(fld_nElem.Text, out var))
			{
				if(var > 0)
				{
					nElem = var;
				}
			}
		}

		//--------------------------------------------------------------

		private void btn_recalc_Click(object sender, System.EventArgs e)
		{
			// The result is ignored here; fld_message and the refreshed fields show the outcome.
			doRecalcSpring();
		}
		
		//--------------------------------------------------------------
		
		/// <summary>
		/// Works out cS = (Fn - F0) / (L0 - Ln), then the one missing value of D, d or n, then
		/// checks the envelope, as the mathematical compression spring does. The material data and
		/// at least 3 elements per coil are needed to build the wire.
		/// </summary>
		private bool doRecalcSpring()
		{
			double Fdiff, Ldiff;
			int counter;
			
			// Each failed check clears ok and writes its reason to fld_message; a later failure
			// overwrites an earlier message.
			bool ok = true;
			
			// L0, Ln, Fn and the material data must be positive. F0 may be zero, which gives a
			// spring with no preload.
			if(L0 > 0.0 && Ln > 0.0 && Fn > 0 && ro > 0.0 && Em > 0.0 && Gm > 0.0)
			{
				// Example with the test data: Fdiff = 0.000001 - 0 and Ldiff = 9 - 8, so cS =
				// 0.000001.
				Fdiff = Fn - F0;
				Ldiff = L0 - Ln;
				if(Ldiff > 0)
				{
					// Spring rate from the force change over the compression travel.
					cS = Fdiff / Ldiff;
				}
				else
				{
					// Equal lengths would divide by zero, and Ln above L0 would give a negative
					// rate.
					Model.Beep();
					fld_message.Text = "error: Ln == L0 ?";
					ok = false;
				}
			}
			else
			{
				Model.Beep();
				// The red values are those with Tomato labels: L0, Ln, Fn, ro, E, G and nE.
				fld_message.Text = "missing some (red) data ?";
				ok = false;
			}
			
			if(ok)
			{
				// Counts how many of the blue-labelled values D, d and n are given; at least two
				// are needed to solve for the third.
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
					// Only the first zero value in the order D, d, n is solved. Example: d = 0.2,
					// n = 20, G = 0.8, cS = 0.000001 gives D = (0.00128 / 0.00016)^(1/3) = 2.
					if(Dm == 0)
					{
						// Solves the spring-rate relation c = G·d⁴ / (8·D³·n) for D.
						Dm = Math.Pow((Gm * dw*dw*dw*dw / (8 * nw * cS)), 1.0 / 3.0);
						fld_message.Text = "the mean coil diamter (D) was recalculated";
					}
					else if(dw == 0)
					{
						// Example: D = 2, n = 20, cS = 0.000001, G = 0.8 gives d = (0.00128 /
						// 0.8)^0.25 = 0.0016^0.25 = 0.2.
						dw = Math.Pow((8 * Dm*Dm*Dm * nw * cS / Gm), (0.25));
						fld_message.Text = "the wire diamter (d) was recalculated";
					}
					else if(nw == 0)
					{
						// Same relation solved for n.
						nw = (Gm * dw*dw*dw*dw / (8 * Dm*Dm*Dm * cS));
						fld_message.Text = "the number of coils (n) was recalculated";
					}
				}
				else if(counter == 3)
				{
					// When D, d and n are all given, n is recomputed from the other values and the
					// entered n is overwritten.
					nw = (Gm * dw*dw*dw*dw / (8 * Dm*Dm*Dm * cS));
					fld_message.Text = "the number of coils (n) was recalculated";
					// ok stays true at this point; the nw < 2 check below is the one that fails
					// such a spring.
					if(nw < 1)
					{
						fld_message.Text = "the number of coils (n) was recalculated, but the result is outside the envelope.";
					}
				}
			}
			
			// sanity
			if(nw*dw > Ln) 
			{
				// n·d is the length of the coils touching each other; e.g. 20 · 0.2 = 4 is within
				// Ln = 8.
				fld_message.Text = "the spring is outside the envelope\n(theor. helixlength > Ln)";
				ok = false;
			}
			else if(dw/Dm > 0.2) 
			{
				// Example: d = 0.2 and D = 2 give 0.1, which passes.
				fld_message.Text = "the spring is outside the envelope\n(wire diameter / spring diameter > 0.2)";
				ok = false;
			}	
			else if(nw < 2) 
			{
				fld_message.Text = "the spring is outside the envelope\n(number of coils < 2)";
				ok = false;
			}
			else if(nElem < 3)
			{
				fld_message.Text = "the spring is outside the envelope\n(elements per coil < 3)";
				ok = false;
			}
			
			// Shows any derived value, and shows a rejected entry as the 0 it was stored as.
			setupSpringData();
			
			return(ok);
		}
		
		//--------------------------------------------------------------
		
		private void btn_Test_Click(object sender, System.EventArgs e) // test
		{
			// Fixed data for the sample spring of the mathematical compression spring, with steel
			// as material. It passes all sanity checks and recalculates to n = 20.
			Dm    = 2.0;
			L0    = 9.0;
			Ln    = 8.0;
			dw    = 0.2;
			nw    = 10;
			ro    = 7.8;
			
			Gm    = 0.8;
			Em    = 2.12;
			nElem = 12;

			F0    = 0.0;
			Fn    = 0.000001;

			// The same rate formula as doRecalcSpring: 0.000001 / (9 - 8) = 0.000001.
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
			
			// Only the fields are filled; recalculation or OK must still parse them again.
			setupSpringData();
		}
		
		//--------------------------------------------------------------
		
		/// <summary>
		/// Builds the spring centred on the origin along z: a helix of wd coils with mean
		/// diameter D1 over the free length L0, as a chain of wire elements (see
		/// CreateSpringHelical.CreateSpringWire). The elements become a new object group with a
		/// group property of type GROUP_SPRING_HELICAL_COMPRESSION: dVar1 D, dVar2 d, dVar3 L0,
		/// dVar4 Ln, dVar5 F0, dVar6 Fn, dVar7 spring constant, dVar8 G, iVar1 coils, iVar2
		/// elements per coil, iVar3 elements of the spring.
		/// </summary>
		public static void Compression_Type1(	double  D1,
												double  L0,
												double  Ln,
												double  d,
												double  ro,   // specific mass r
												double  wd,
												double  Emodul,
												double  G,
												int     nElemCoil,
												double  F0,
												double  Fn)
		{
			// Every object after this index is taken as part of the spring, which relies on the
			// wire creation appending its objects at Model.lastMicrobe.
			int idx1 = Model.lastMicrobe;

			List<ext3D> wire = new List<ext3D>();
			// The second argument is the length per coil, e.g. L0 = 9 with 20 coils gives 0.45.
			// The start at -0.5·L0 puts the free length from -L0/2 to +L0/2.
			CreateSpringHelical.AddHelixPoints(wire, D1, L0 / wd, wd, nElemCoil, -0.5 * L0);
			CreateSpringHelical.CreateSpringWire(wire, d, ro, Emodul, G, 0.01, 0.01);

			// Each spring gets a new group number. The elements and the group property share this
			// number.
			int grpNr = ++Model.lastMicrobeGroupNr;
			// Tags only this spring's new objects, so that they and the group property share one
			// group number.
			for(int i = idx1 + 1; i <= Model.lastMicrobe; i++)
			{
				Model.objM[i].objGroupNr = grpNr;
				Model.objM[i].hasGroupProperty = true;
			}
			
			// add group propertys to the stack (attention: (groupProp[] has to be sync with objGroupNr)
			
			Model.groupProp[0].CreateNew(grpNr);
			
			// The values below are written into the last group property slot, which CreateNew is
			// relied on to have filled.
			Model.groupProp[Model.lastGroupProperty].grpType = groupType.GROUP_SPRING_HELICAL_COMPRESSION;
			
			// Name and spring rate come from the static fields, not from parameters, so callers
			// must set springName and cS first.
			Model.groupProp[Model.lastGroupProperty].grpName = springName;
			Model.groupProp[Model.lastGroupProperty].dVar1   = D1;
			Model.groupProp[Model.lastGroupProperty].dVar2   = d;
			Model.groupProp[Model.lastGroupProperty].dVar3   = L0;
			Model.groupProp[Model.lastGroupProperty].dVar4   = Ln;
			Model.groupProp[Model.lastGroupProperty].dVar5   = F0;
			Model.groupProp[Model.lastGroupProperty].dVar6   = Fn;

			Model.groupProp[Model.lastGroupProperty].dVar7   =  cS;
			Model.groupProp[Model.lastGroupProperty].dVar8   =  G;
			
			// The coil count is truncated, e.g. 20.6 is stored as 20, while the helix itself was
			// built with 20.6 coils.
			Model.groupProp[Model.lastGroupProperty].iVar1   = (int)wd;
			Model.groupProp[Model.lastGroupProperty].iVar2   = nElemCoil;
			// Number of objects this call created, e.g. 20 coils at 12 elements per coil give 240
			// if the wire adds one object per element.
			Model.groupProp[Model.lastGroupProperty].iVar3   = Model.lastMicrobe - idx1;

			// All three trees are rebuilt only while the object tool is open, so that they list
			// the new objects, group and spring.
			if(ObjectTool.Active)
			{
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupObjectGroupStructure();
				ObjectTool.treeView1_setupPhysSpringStructure();
			}

		}

		//--------------------------------------------------------------
		
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit dispose.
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
		/// Labels coloured Tomato mark the red values that doRecalcSpring requires; Highlight marks
		/// the blue D, d and n, of which one may be left out. Each data field is read through its
		/// Leave handler. fld_name has no handler and is read only in CreateOrChangeSpring. With
		/// ControlBox off, only OK and Cancel close the dialog.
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
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.fld_ro = new System.Windows.Forms.TextBox();
			this.txt_ro = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.fld_Emodul = new System.Windows.Forms.TextBox();
			this.txt_Emodul = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.fld_Gmodul = new System.Windows.Forms.TextBox();
			this.txt_Gmodul = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.fld_nElem = new System.Windows.Forms.TextBox();
			this.txt_nElem = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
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
			this.btn_OK.Location = new System.Drawing.Point(491, 647);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(124, 24);
			this.btn_OK.TabIndex = 28;
			this.btn_OK.Text = "OK  create spring";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(409, 647);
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.fld_ro);
			this.groupBox3.Controls.Add(this.txt_ro);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.label27);
			this.groupBox3.Controls.Add(this.fld_Emodul);
			this.groupBox3.Controls.Add(this.txt_Emodul);
			this.groupBox3.Controls.Add(this.label28);
			this.groupBox3.Controls.Add(this.label29);
			this.groupBox3.Controls.Add(this.fld_Gmodul);
			this.groupBox3.Controls.Add(this.txt_Gmodul);
			this.groupBox3.Controls.Add(this.label30);
			this.groupBox3.Controls.Add(this.label31);
			this.groupBox3.Controls.Add(this.fld_nElem);
			this.groupBox3.Controls.Add(this.txt_nElem);
			this.groupBox3.Location = new System.Drawing.Point(24, 557);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 114);
			this.groupBox3.TabIndex = 47;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Material :";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.ForeColor = System.Drawing.Color.Tomato;
			this.label25.Location = new System.Drawing.Point(120, 25);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(24, 13);
			this.label25.TabIndex = 1;
			this.label25.Text = "ro =";
			// 
			// fld_ro
			// 
			this.fld_ro.Location = new System.Drawing.Point(150, 22);
			this.fld_ro.Name = "fld_ro";
			this.fld_ro.Size = new System.Drawing.Size(136, 20);
			this.fld_ro.TabIndex = 2;
			this.fld_ro.Leave += new System.EventHandler(this.fld_ro_Leave);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label24.Location = new System.Drawing.Point(26, 25);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(42, 13);
			this.label24.TabIndex = 0;
			this.label24.Text = "density";
			// 
			// txt_ro
			// 
			this.txt_ro.AutoSize = true;
			this.txt_ro.Location = new System.Drawing.Point(292, 25);
			this.txt_ro.Name = "txt_ro";
			this.txt_ro.Size = new System.Drawing.Size(40, 13);
			this.txt_ro.TabIndex = 3;
			this.txt_ro.Text = "";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.ForeColor = System.Drawing.Color.Tomato;
			this.label27.Location = new System.Drawing.Point(122, 47);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(22, 13);
			this.label27.TabIndex = 5;
			this.label27.Text = "E =";
			// 
			// fld_Emodul
			// 
			this.fld_Emodul.Location = new System.Drawing.Point(150, 44);
			this.fld_Emodul.Name = "fld_Emodul";
			this.fld_Emodul.Size = new System.Drawing.Size(136, 20);
			this.fld_Emodul.TabIndex = 6;
			this.fld_Emodul.Leave += new System.EventHandler(this.fld_Emodul_Leave);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label26.Location = new System.Drawing.Point(26, 47);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(54, 13);
			this.label26.TabIndex = 4;
			this.label26.Text = "E-modulus";
			// 
			// txt_Emodul
			// 
			this.txt_Emodul.AutoSize = true;
			this.txt_Emodul.Location = new System.Drawing.Point(292, 47);
			this.txt_Emodul.Name = "txt_Emodul";
			this.txt_Emodul.Size = new System.Drawing.Size(40, 13);
			this.txt_Emodul.TabIndex = 7;
			this.txt_Emodul.Text = "";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.ForeColor = System.Drawing.Color.Tomato;
			this.label29.Location = new System.Drawing.Point(122, 69);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(22, 13);
			this.label29.TabIndex = 9;
			this.label29.Text = "G =";
			// 
			// fld_Gmodul
			// 
			this.fld_Gmodul.Location = new System.Drawing.Point(150, 66);
			this.fld_Gmodul.Name = "fld_Gmodul";
			this.fld_Gmodul.Size = new System.Drawing.Size(136, 20);
			this.fld_Gmodul.TabIndex = 10;
			this.fld_Gmodul.Leave += new System.EventHandler(this.fld_Gmodul_Leave);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label28.Location = new System.Drawing.Point(26, 69);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(54, 13);
			this.label28.TabIndex = 8;
			this.label28.Text = "G-modulus";
			// 
			// txt_Gmodul
			// 
			this.txt_Gmodul.AutoSize = true;
			this.txt_Gmodul.Location = new System.Drawing.Point(292, 69);
			this.txt_Gmodul.Name = "txt_Gmodul";
			this.txt_Gmodul.Size = new System.Drawing.Size(40, 13);
			this.txt_Gmodul.TabIndex = 11;
			this.txt_Gmodul.Text = "";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.ForeColor = System.Drawing.Color.Tomato;
			this.label31.Location = new System.Drawing.Point(120, 91);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(24, 13);
			this.label31.TabIndex = 13;
			this.label31.Text = "nE =";
			// 
			// fld_nElem
			// 
			this.fld_nElem.Location = new System.Drawing.Point(150, 88);
			this.fld_nElem.Name = "fld_nElem";
			this.fld_nElem.Size = new System.Drawing.Size(68, 20);
			this.fld_nElem.TabIndex = 14;
			this.fld_nElem.Leave += new System.EventHandler(this.fld_nElem_Leave);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label30.Location = new System.Drawing.Point(26, 91);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(102, 13);
			this.label30.TabIndex = 12;
			this.label30.Text = "elements per coil";
			// 
			// txt_nElem
			// 
			this.txt_nElem.AutoSize = true;
			this.txt_nElem.Location = new System.Drawing.Point(292, 91);
			this.txt_nElem.Name = "txt_nElem";
			this.txt_nElem.Size = new System.Drawing.Size(40, 13);
			this.txt_nElem.TabIndex = 15;
			this.txt_nElem.Text = "[ - ]";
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
			this.fld_purpose.Text = "purpose:\r\ncreate a physical compression spring of\r\narbitrary size, built from wire elements and\r\nlinks. for a math. compression spring use\r\nthe appropriate dialog.";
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
			// CreateSpringCompression
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(631, 690);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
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
			this.Name = "CreateSpringCompression";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create Helical Compression Spring";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateSpringCompression_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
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
