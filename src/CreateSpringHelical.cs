using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace sonar
{
	/// <summary>
	/// Helical extension spring built from bodies and links: the wire is a chain of cylinder
	/// elements along the coils and the two eyes, and each element is linked to the one before
	/// it. The elements form one object group with a group property of type
	/// GROUP_SPRING_HELICAL_TENSION, which keeps the spring data.
	/// </summary>
	public partial class CreateSpringHelical : Form
	{
		#region global declarations

		private string[] unitSystem = new string[3];
		/// <summary>
		/// These fields are static, as in the mathematical spring dialog, so their values stay
		/// from one dialog instance to the next. groupNr 0 creates a new spring, groupNr &gt; 0 is
		/// the index into Model.groupProp of the spring that is shown.
		/// </summary>
		private static int groupNr;
		private static double Dm;
		private static double L0;
		private static double Ln;
		private static double dw;
		private static double nw;
		private static double ro;
		private static double F0;
		private static double Fn;
		private static double Gm;
		private static double Em;
		private static double cS;
		private static int nElem;		// elements per coil
		private static string springName;
		private int dlgUnitSystem;

		#endregion
		#region load/init/dispose form

		public CreateSpringHelical (int sprNr)
		{
			InitializeComponent();
			groupNr = sprNr;
		}

		private void CreateSpringHelical_Load(object sender, System.EventArgs e)
		{
			//docu: F0 = initial force of the spring

			if (groupNr > 0)
			{
				Dm = Model.groupProp[groupNr].dVar1;
				L0 = Model.groupProp[groupNr].dVar3;
				Ln = Model.groupProp[groupNr].dVar4;
				dw = Model.groupProp[groupNr].dVar2;
				F0 = Model.groupProp[groupNr].dVar5;
				Fn = Model.groupProp[groupNr].dVar6;
				cS = Model.groupProp[groupNr].dVar7;
				Gm = Model.groupProp[groupNr].dVar8;
				nw = Model.groupProp[groupNr].iVar1;
				nElem = Model.groupProp[groupNr].iVar2;
				springName = (Model.groupProp[groupNr].grpName).Trim();
				// ro and E are taken from the first element of the spring. If none matches, they
				// stay at the defaults.
				ro = 7.8;
				Em = 2.12;
				for (int k = 1; k <= Model.lastMicrobe; k++)
				{
					if (Model.objM[k].objGroupNr == Model.groupProp[groupNr].grpNr)
					{
						ro = Model.objM[k].ro;
						Em = Model.objM[k].Emodul;
						break; //full stop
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
				fld_ro.Enabled = false;
				fld_Emodul.Enabled = false;
				fld_Gmodul.Enabled = false;
				fld_nElem.Enabled = false;
				//----------
				fld_purpose.Text = "purpose:"
				                   + "\n" + "show the data of an existing spring."
				                   + "\n" + "changing spring data is not possible."
				                   + "\n" + "-> create a new spring instead.";
				fld_instruction.Text = "";
				fld_message.Text = "";
				fld_name.Text = springName;
				//----------
				btn_Test.Enabled = false;
				btn_recalc.Enabled = false;
				btn_OK.Text = "OK";
				this.Text = "Show Helical Extension Spring";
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
				Em = 2.12;
				cS = 0.0;
				nElem = 12;
				springName = "";
			}

			//docu: ModelSetup:propDefaults() --> Pref_userUnitSystem --> dialoge
			unitSystem = Model.unitSystem_model_Text;
			cbo_UnitSystem.Items.Add(unitSystem[0]);
			cbo_UnitSystem.Items.Add(unitSystem[1]);
			cbo_UnitSystem.Items.Add(unitSystem[2]);
			cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
			dlgUnitSystem = Model.Pref_userUnitSystem;

			setupSpringData();
			setupUnits();
		}
		#endregion

		#region personal methods

		/// <summary>
		/// setup spring data
		/// </summary>
		private void setupSpringData()
		{
			// Values are kept in Model.calcSystem units and scaled only for display. Category 3 is
			// used for lengths, 0 for forces, 19 for the spring constant, 13 for the density and
			// 16 for the moduli.
			double f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 3);

			fld_D.Text    = ((float)(Dm*f)).ToString();
			fld_L0.Text   = ((float)(L0*f)).ToString();
			fld_Ln.Text   = ((float)(Ln*f)).ToString();
			fld_dw.Text   = ((float)(dw*f)).ToString();
			fld_n.Text    = nw.ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 0);
			fld_F0.Text   = ((float)(F0*f)).ToString();
			fld_Fn.Text   = ((float)(Fn*f)).ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 19);
			fld_cSpring.Text = ((float)(cS*f)).ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 13);
			fld_ro.Text = ((float)(ro*f)).ToString();

			f = sonar.SystemFactor.SysFactor (Model.calcSystem, dlgUnitSystem, 16);
			fld_Emodul.Text = ((float)(Em*f)).ToString();
			fld_Gmodul.Text = ((float)(Gm*f)).ToString();

			fld_nElem.Text = nElem.ToString();
		}

		private void setupUnits()
		{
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
					txt_ro.Text   = "[kg/m3]";
					txt_Emodul.Text   = "[N/m2]";
					txt_Gmodul.Text   = "[N/m2]";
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
					txt_ro.Text   = "[g/cm3]";
					txt_Emodul.Text   = "[g/cm µs2]";
					txt_Gmodul.Text   = "[g/cm µs2]";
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
					txt_ro.Text   = "[g/cm3]";
					txt_Emodul.Text   = "[g/cm s2]";
					txt_Gmodul.Text   = "[g/cm s2]";
					break;
				}
			}
		}

		#endregion
		#region ok/cancel

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			CreateOrChangeSpring();
		}

		/// <summary>
		/// The OK logic: for an existing spring only the name is stored. For a new spring the
		/// entries of the fields are taken, the spring is recalculated and checked, and only a
		/// valid spring is built; otherwise "spring not valid" is shown and the dialog stays open.
		/// Returns true when the dialog was closed.
		/// </summary>
		public bool CreateOrChangeSpring()
		{
			bool done = false;
			//docu: create new spring or show existing spring
			if (groupNr > 0)
			{ //show existing spring

				// Only the name can be changed for an existing spring. An empty name falls back to
				// the default text.
				springName = fld_name.Text.Trim();
				if(springName.Length == 0)
				{
					springName = "tension spring";
				}
				Model.groupProp[groupNr].grpName = springName;
				if (ObjectTool.Active)
				{
					ObjectTool.treeView1_setupPhysSpringStructure();
				}

				Close();
				done = true;
			}
			else
			{ //create new spring

				getInputFields();
				// The spring is created only when the recalculation passes every check. Otherwise
				// the dialog stays open.
				bool ok = doRecalcSpring();

				if (ok)
				{
					springName = fld_name.Text.Trim();
					if(springName.Length == 0)
					{
						springName = "tension spring";
					}

					Model.FlushAllCopies();
					Cursor.Current = Cursors.WaitCursor;

					int idx1 = Model.lastMicrobe;
					Tension_Type1 (Dm, L0, Ln, dw, ro, nw, Em, Gm, nElem, F0, Fn);
					int idx2 = Model.lastMicrobe;

					// One undo record covers the whole range of new elements.
					Undo.NewEventLine (event_ID.EVT_OBJECT_NEW, objectClass.OBJECT, idx1 + 1, idx2, Model.objM[Model.lastMicrobe].bPt, Model.objM[Model.lastMicrobe].bPt,
						Model.objM[Model.lastMicrobe].RT, Model.objM[Model.lastMicrobe].RT,
						0.0, 0.0, 0, 0, Model.groupProp[Model.lastGroupProperty].grpNr, undo_Method.EVENT_RECORD_MULTI);

					Close();
					done = true;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show ("spring not valid",
					                                      "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			Model.UpdateAllViews();
			return done;
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region input forms event methods (getUsedValues , recalc)

		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stored values do not change here. Only the display units change, because conversion
			// happens in setupSpringData.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupSpringData();
			setupUnits();
			this.Invalidate(true);
		}

		/// <summary>
		/// Reads every input field as its Leave handler does, so an entry is taken even when its
		/// field has not been left before OK.
		/// </summary>
		private void getInputFields()
		{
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

		private void fld_D_Leave(object sender, System.EventArgs e)
		{
			// Cleared first, so text that does not parse or is not positive leaves the value at 0,
			// which means unknown. A valid entry is converted from dialog units into calcSystem
			// units.
			Dm = 0.0;
			double val;
			string fieldval;
			fieldval = fld_D.Text;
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
			// At least one coil is required here, while doRecalcSpring later rejects fewer than 2.
			nw = 0;
			double val;
			string fieldval;
			fieldval = fld_n.Text;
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

		private void fld_ro_Leave(object sender, System.EventArgs e)
		{
			ro = 0.0;
			double val;
			if(double.TryParse(fld_ro.Text, out val) && val > 0.0)
			{
				ro = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 13);
			}
		}

		private void fld_Emodul_Leave(object sender, System.EventArgs e)
		{
			Em = 0.0;
			double val;
			if(double.TryParse(fld_Emodul.Text, out val) && val > 0.0)
			{
				Em = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 16);
			}
		}

		private void fld_Gmodul_Leave(object sender, System.EventArgs e)
		{
			Gm = 0.0;
			double val;
			if(double.TryParse(fld_Gmodul.Text, out val) && val > 0.0)
			{
				Gm = val * sonar.SystemFactor.SysFactor (dlgUnitSystem, Model.calcSystem, 16);
			}
		}

		private void fld_nElem_Leave(object sender, System.EventArgs e)
		{
			// The count has no unit; doRecalcSpring rejects fewer than 3 elements per coil.
			nElem = 0;
			int val;
			if(Int32.TryParse(fld_nElem.Text, out val) && val > 0)
			{
				nElem = val;
			}
		}

		private void btn_recalc_Click(object sender, System.EventArgs e)
		{
			doRecalcSpring();
		}

		/// <summary>
		/// Works out cS = (Fn - F0) / (Ln - L0), then the one missing value of D, d or n, then
		/// checks the envelope, as the mathematical extension spring does. The material data and
		/// at least 3 elements per coil are needed to build the wire.
		/// </summary>
		private bool doRecalcSpring()
		{
			bool success = true;
			double var1, var2;
			int knownVarCount;
			//docu:F0 = initial force (at zero elongation)
			//docu:cS = spring constant

			if (L0 > 0 && Ln > 0 && Fn > 0 && ro > 0 && Em > 0 && Gm > 0)
			{
				//spring constant
				var1 = Fn - F0;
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

			// D, d and n count as known only when above zero. The Leave handlers store 0 for blank
			// or invalid text, so such a field is treated as the unknown.
			if (success)
			{
				//find out how many fields except cS (spring constant) are filled
				knownVarCount = 0;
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
					// All three formulas rearrange k = G d^4 / (8 D^3 n).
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
			else if (nElem < 3)
			{
				fld_message.Text = "the spring is outside the envelope"
				                   + "\n" + "(elements per coil < 3)";
				success = false;
			}

			// Redraws the fields in the dialog's units, so recalculated values show up even on
			// failure.
			setupSpringData();
			return success;
		}

		/// <summary>
		/// Loads the test spring of the mathematical extension spring (n = 20 agrees with the
		/// formula for cS = 1e-6) with steel as material.
		/// </summary>
		private void btn_Test_Click(object sender, System.EventArgs e)
		{
			//standard case (our desired test spring case)
			Dm = 2.0;
			L0 = 8.0;
			Ln = 9.0;
			dw = 0.20;
			nw = 20.0;
			ro = 7.8;
			Gm = 0.8;
			Em = 2.12;
			nElem = 12;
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
			springName = "sonar testspring";

			//display
			fld_name.Text = springName;
			setupSpringData();
		}
		#endregion

		#region build the spring

		/// <summary>
		/// Builds the spring centred on the origin along z: a helix of wd coils with mean
		/// diameter D1 and an eye at each end. Each eye is a ring of the mean diameter in a plane
		/// through the axis, reached from the end of the helix by a piece bent up by 0.4*D1, so
		/// an eye adds 0.9*D1 to the length, and the pitch is set so that the spring measures L0
		/// from eye to eye. The elements become a new object group with a group property of type
		/// GROUP_SPRING_HELICAL_TENSION: dVar1 D, dVar2 d, dVar3 L0, dVar4 Ln, dVar5 F0, dVar6
		/// Fn, dVar7 spring constant, dVar8 G, iVar1 coils, iVar2 elements per coil, iVar3
		/// elements of the spring.
		/// </summary>
		public static void Tension_Type1 (double D1, double L0, double Ln, double d, double ro, double wd, double Emodul, double G, int nElemCoil, double F0, double Fn)
		{
			int i;
			int idx1 = Model.lastMicrobe;
			double R = 0.5 * D1;
			double pitch = (L0 - 1.8 * D1) / wd;
			double zStart = -0.5 * L0 + 0.9 * D1;

			List<ext3D> helix = new List<ext3D>();
			AddHelixPoints(helix, D1, pitch, wd, nElemCoil, zStart);

			List<ext3D> bottomEye = EyePoints(helix[0], R, 0.4 * D1, -1.0, nElemCoil);
			List<ext3D> topEye = EyePoints(helix[helix.Count - 1], R, 0.4 * D1, 1.0, nElemCoil);

			// one wire: bottom eye (walked backwards to the helix), helix, top eye
			List<ext3D> wire = new List<ext3D>();
			for (i = bottomEye.Count - 1; i >= 1; i--)
			{
				wire.Add(bottomEye[i]);
			}
			wire.AddRange(helix);
			for (i = 1; i < topEye.Count; i++)
			{
				wire.Add(topEye[i]);
			}

			CreateSpringWire(wire, d, ro, Emodul, G, 0.01, 0.01);

			int grpNr = ++Model.lastMicrobeGroupNr;
			for (i = idx1 + 1; i <= Model.lastMicrobe; i++)
			{
				Model.objM[i].objGroupNr = grpNr;
				Model.objM[i].hasGroupProperty = true;
			}

			Model.groupProp[0].CreateNew (grpNr);
			Model.groupProp[Model.lastGroupProperty].grpType = groupType.GROUP_SPRING_HELICAL_TENSION;
			Model.groupProp[Model.lastGroupProperty].grpName = springName;
			Model.groupProp[Model.lastGroupProperty].dVar1 = D1;
			Model.groupProp[Model.lastGroupProperty].dVar2 = d;
			Model.groupProp[Model.lastGroupProperty].dVar3 = L0;
			Model.groupProp[Model.lastGroupProperty].dVar4 = Ln;
			Model.groupProp[Model.lastGroupProperty].dVar5 = F0;
			Model.groupProp[Model.lastGroupProperty].dVar6 = Fn;
			Model.groupProp[Model.lastGroupProperty].dVar7 = cS;
			Model.groupProp[Model.lastGroupProperty].dVar8 = G;
			// The cast to int drops the fraction, for example 20.7 becomes 20.
			Model.groupProp[Model.lastGroupProperty].iVar1 = (int)wd;
			Model.groupProp[Model.lastGroupProperty].iVar2 = nElemCoil;
			Model.groupProp[Model.lastGroupProperty].iVar3 = Model.lastMicrobe - idx1;

			if (ObjectTool.Active)
			{
				ObjectTool.treeView1_setupObjectStructure();
				ObjectTool.treeView1_setupObjectGroupStructure();
				ObjectTool.treeView1_setupPhysSpringStructure();
			}
		}

		/// <summary>
		/// Adds the points of a helix along z: wd coils of mean diameter D1 and the given pitch,
		/// nElemCoil points per coil, starting at height z0 on the x axis. The number of elements
		/// is wd * nElemCoil rounded, so the helix has that number plus one points.
		/// </summary>
		internal static void AddHelixPoints(List<ext3D> pts, double D1, double pitch, double wd, int nElemCoil, double z0)
		{
			ext3D p;
			int j = (int)Math.Round(wd * nElemCoil);
			double R = 0.5 * D1;
			double d_alpha = 2.0 * Math.PI / nElemCoil;
			double d_h = pitch / nElemCoil;

			for (int i = 0; i <= j; i++)
			{
				p.x = R * Math.Cos(i * d_alpha);
				p.y = R * Math.Sin(i * d_alpha);
				p.z = z0 + i * d_h;
				p.inUse = true;
				pts.Add(p);
			}
		}

		/// <summary>
		/// Points of an eye at the helix end pEnd: pEnd, the end bent up (dir = 1) or down (dir =
		/// -1) by h, then a full ring of radius R around the axis in the plane through the axis
		/// and pEnd, back to the bent-up point.
		/// </summary>
		private static List<ext3D> EyePoints(ext3D pEnd, double R, double h, double dir, int nElemCoil)
		{
			List<ext3D> pts = new List<ext3D>();
			ext3D p, u;
			double r = Math.Sqrt(pEnd.x * pEnd.x + pEnd.y * pEnd.y);
			u.x = pEnd.x / r;
			u.y = pEnd.y / r;
			u.z = 0.0;
			u.inUse = true;
			double zc = pEnd.z + dir * h;

			pts.Add(pEnd);
			for (int k = 0; k <= nElemCoil; k++)
			{
				double t = 2.0 * Math.PI * k / nElemCoil;
				p.x = R * Math.Cos(t) * u.x;
				p.y = R * Math.Cos(t) * u.y;
				p.z = zc + dir * R * Math.Sin(t);
				p.inUse = true;
				pts.Add(p);
			}
			return pts;
		}

		/// <summary>
		/// Builds the wire of a spring as a chain of cylinder elements along the points, each one
		/// linked to the one before it by Draht.CreateDrahtElement (NORMAL, BEND and TORSION
		/// links). The stiffnesses are those of the wire helix (CreateDrahtHelix.CreateWireHelix):
		/// k = E*A/L, E*pi*d^4/(64*L) for bending and G*pi*d^4/(32*L) for torsion.
		/// </summary>
		internal static void CreateSpringWire(List<ext3D> pts, double d, double ro, double Emodul, double G, double C1, double C2)
		{
			double L, A, k, J, Iyy, alphaDrehfeder, cKreiselektorFriction;

			A = d * d * Math.PI / 4;
			cKreiselektorFriction = 0.1;  // not active
			alphaDrehfeder = 0;           // not active
			for (int i = 1; i < pts.Count; i++)
			{
				L = Model.calc3D.Distance_Point_Point(pts[i - 1], pts[i]);
				k = Emodul * A / L;
				J = Math.PI * (d * d * d * d) * Emodul / (64 * L);
				Iyy = Math.PI * (d * d * d * d) * G / (32 * L);
				Draht.CreateDrahtElement(pts[i - 1], pts[i], d, ro, Emodul, C1, C2, k, J, Iyy, cKreiselektorFriction, alphaDrehfeder, (i > 1), false);
			}
		}

		#endregion
	}
}
