/*
 * Shows one compound link made of four consecutive link records, and lets the user change its
 * name, damping constant and unlimited-strength flag. On load, the selected record's data are
 * copied into scratch record Model.objK[0], and the four per-record link constants are cached. The
 * text boxes are then filled from record 0 and the four records, converted into the chosen unit
 * system. Edits go only into record 0 until OK copies name, strengthUnlimited and dc back to all
 * four records; Cancel closes without touching them. Changing the unit system only rebuilds the
 * display and unit labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	/// <summary>
	///	dialog box displaying some properties of a link combination
	/// </summary>
	public partial class EditLinkCtr120 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Index of the link record the dialog was opened for. It is static, so each constructor
        /// call overwrites it for every instance.
        /// </summary>
        private static int linkNr;
        /// <summary>
        /// Replaced in Load by the model's unit-system names, which then fill cbo_UnitSystem.
        /// </summary>
        string[] unitsystem = new string[3];
        /// <summary>
        /// the unitsystem currently used, initially the one selected by the user <see cref="Model.Pref_userUnitSystem"/>
        /// </summary>
       int dlgUnitSystem;

        /// <summary>
        /// Link constants of the four records, cached by Transfer_toZeroRecord. They stay 0 when
        /// the dialog opens with linkNr &lt;= 0.
        /// </summary>
        double kc_L1, kc_L2, kc_L3, kc_L4;

        /// <summary>
        /// Dialogbox to display Link kc=CTR120 Compound/CTR existing of 4 CTR objects
        /// </summary>
        public EditLinkCtr120(int nr)
        {
            //
			// required for windows form designer support
			// 
            InitializeComponent();
            // Stored before Load runs, because Load and every transfer method derive the four
            // record indices from it.
            linkNr = nr;

		}
        private void EditLinkCtr120_Load(object sender, System.EventArgs e)
        {

            // Record 0 is the working copy that the fields edit; for linkNr <= 0 it is cleared
            // instead of filled, and the kc_L cache is not set.
            if (linkNr > 0) { Transfer_toZeroRecord(); }
            else { Model.objK[0].ClearRecord(); }

            unitsystem = Model.unitSystem_model_Text;

            // Both the displayed values and the unit labels convert into dlgUnitSystem, so it must
            // be set before setupAllVariables and setupAllUnits.
            dlgUnitSystem = Model.Pref_userUnitSystem;
            // Combo items must exist before setupAllVariables sets cbo_LinkConst.SelectedIndex, or
            // that index would be out of range.
            loadAllVariables();
            setupAllVariables();
            setupAllUnits();

            // Selecting the index changes it from -1 and raises
            // cbo_UnitSystem_SelectedIndexChanged, which fills the display a second time with the
            // same system.
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;

        }

		#region functions

        /// <summary>
        /// Transfers the selected linkdata into the empty linkNr(0) for changing values into the properties dialog box Link kc=CTR120 -Compound/CTR !been 4! CTR-functions
        /// </summary>
        private void Transfer_toZeroRecord()
        {
            // Scalar properties come from the selected record alone; only kc is combined over the
            // four records further down.
            Model.objK[0].name = Model.objK[linkNr].name;
            Model.objK[0].lType = Model.objK[linkNr].lType;
            Model.objK[0].fct = Model.objK[linkNr].fct;
            Model.objK[0].class1 = Model.objK[linkNr].class1;
            Model.objK[0].class2 = Model.objK[linkNr].class2;
            Model.objK[0].obj1 = Model.objK[linkNr].obj1;
            Model.objK[0].obj2 = Model.objK[linkNr].obj2;
            Model.objK[0].link1 = Model.objK[linkNr].link1;
            Model.objK[0].link2 = Model.objK[linkNr].link2;
            Model.objK[0].dc = Model.objK[linkNr].dc;
            Model.objK[0].friction = Model.objK[linkNr].friction;
            Model.objK[0].M_friction = Model.objK[linkNr].M_friction;
            Model.objK[0].M_propOmg = Model.objK[linkNr].M_propOmg;
            Model.objK[0].dr = Model.objK[linkNr].dr;
            Model.objK[0].strength = Model.objK[linkNr].strength;
            Model.objK[0].strengthUnlimited = Model.objK[linkNr].strengthUnlimited;
            Model.objK[0].criticalStrain = Model.objK[linkNr].criticalStrain;
            Model.objK[0].matModel = Model.objK[linkNr].matModel;
            // Setting Checked raises checkBoxUnlimited_CheckedChanged while the dialog loads.
            checkBoxUnlimited.Checked = Model.objK[0].strengthUnlimited;
            Model.objK[0].yldModel = Model.objK[linkNr].yldModel;
            Model.objK[0].strength_0 = Model.objK[linkNr].strength_0;
            Model.objK[0].strength_max = Model.objK[linkNr].strength_max;
            Model.objK[0].strain_0 = Model.objK[linkNr].strain_0;
            Model.objK[0].strain_max = Model.objK[linkNr].strain_max;

            //Transfer all 4 links kc into objK[0]
            linkFunction lFct = Model.objK[linkNr].fct;
            // The CTR120_2/3/4 function of the selected record tells how far it sits from the
            // first record of the group. Example: linkNr 10 with CTR120_3 gives L1 = 8, so the
            // group is records 8, 9, 10 and 11. Any other function treats linkNr as the first
            // record.
            int L1, L2, L3, L4 = 0;
            if (lFct == linkFunction.CTR120_4) { L1 = linkNr - 3; } // the link record which was selected is actual in run4
            else if (lFct == linkFunction.CTR120_3) { L1 = linkNr - 2; } //in run3
            else if (lFct == linkFunction.CTR120_2) { L1 = linkNr - 1; } //in run2
            else { L1 = linkNr; }
            // all four runs
            L2 = L1 + 1;
            L3 = L1 + 2;
            L4 = L1 + 3;
            
            // The compound constant is the sum of the four records; e.g. 0.25 each gives 1.0 in
            // record 0.
            Model.objK[0].kc = Model.objK[L1].kc + Model.objK[L2].kc + Model.objK[L3].kc+ Model.objK[L4].kc;
            kc_L1 = Model.objK[L1].kc;
            kc_L2 = Model.objK[L2].kc;
            kc_L3 = Model.objK[L3].kc;
            kc_L4 = Model.objK[L4].kc;
        }
        /// <summary>
        /// Transfer the data of the empty linkNr(0) for changing into (all four) linkNr (each run1-4 for one CTR-kc-function)  of the properties dialog box Link kc=CTR120 -Compound/CTR !been 4! CTR-functions
        /// </summary>
        private void Transfer_toLink()
        {
        // Same index derivation as Transfer_toZeroRecord, so linkNr is always one of L1..L4.
        linkFunction lFct = Model.objK[linkNr].fct;
        int L1, L2, L3, L4 = 0;
        if (lFct == linkFunction.CTR120_4) { L1 = linkNr - 3; } // the link record which was selected is actual in run4
        else if (lFct == linkFunction.CTR120_3) { L1 = linkNr - 2; } 
        else if (lFct == linkFunction.CTR120_2) { L1 = linkNr - 1; } //in run2
        else { L1 = linkNr; }
        // all four runs
        L2 = L1 + 1;
        L3 = L1 + 2;
        L4 = L1 + 3;
        // Only name, strengthUnlimited and dc are written back. Other values held in record 0 do
        // not reach the four records here.
        Model.objK[L1].name = Model.objK[0].name;
        Model.objK[L2].name = Model.objK[0].name;
        Model.objK[L3].name = Model.objK[0].name;
        Model.objK[L4].name = Model.objK[0].name;

            //the link function compounds have always same strengthUnlimited
            if (checkBoxUnlimited.CheckState == CheckState.Checked) {
                // The check box, not record 0, decides the flag, because CheckedChanged writes
                // record 0 only when it forces the box back to checked.
                Model.objK[0].strengthUnlimited = true;
            } else { Model.objK[0].strengthUnlimited = false; }

            Model.objK[L1].strengthUnlimited = Model.objK[0].strengthUnlimited;
            Model.objK[L2].strengthUnlimited = Model.objK[0].strengthUnlimited;
            Model.objK[L3].strengthUnlimited = Model.objK[0].strengthUnlimited;
            Model.objK[L4].strengthUnlimited = Model.objK[0].strengthUnlimited;

            // the link function compounds have always same Damping Const
            
            Model.objK[L1].dc = Model.objK[0].dc;
            Model.objK[L2].dc = Model.objK[0].dc;
            Model.objK[L3].dc = Model.objK[0].dc;
            Model.objK[L4].dc = Model.objK[0].dc;
             
        }

        /// <summary>
        /// Setup Combox LinkConst and unitsystem
        /// </summary>
        private void loadAllVariables()
        {
            // combobox Contact controller type kc
            for (int i = 0; i < Model.last_iActConstTextItem; i++)
            {
                // Adds the first Model.last_iActConstTextItem texts. setupAllVariables and the kc
                // handler expect these indices 0..9 to match their constant table.
                cbo_LinkConst.Items.Add(Model.iActConst_Text[i]);

            }

            // combobox unitsystem
            for (int i = 0; i < unitsystem.Length; i++)
            {
                cbo_UnitSystem.Items.Add(unitsystem[i]);

            }
            
        }
        /// <summary>
        /// transfers and calculates all the link values of the run (1<=run<=4) into the display textboxes 
        /// </summary>
        private void setupAllVariables()
        {
            //calculate the link values current unit system
            double fact;
            // Filled by objK[0].Coord and averaged to show the centre of the link.
            ext3D coordbegin, coordend; //variables store locations of the ends of the link cylinder

            //definition which linkrecords are the kc-function of the compound link
            linkFunction lFct = Model.objK[linkNr].fct;
            // Recomputes the group from linkNr on every call, so a unit change or kc change
            // rebuilds the whole display from the model.
            int L1, L2, L3, L4 = 0;
            if (lFct == linkFunction.CTR120_4) { L1 = linkNr - 3; } // the link record which was selected is actual in run4
            else if (lFct == linkFunction.CTR120_3) {L1= linkNr - 2;} //in run3
            else if (lFct == linkFunction.CTR120_2) { L1 = linkNr - 1; } //in run2
            else { L1 = linkNr; } 
            // all four runs
            L2 = L1 + 1;
            L3 = L1 + 2;
            L4 = L1 + 3;
            
            //display the first and last run numbers into the dialog
            fld_LinkNr1.Text = (L1).ToString();
            // Only the first and last indices appear here; the per-row labels iObj1..iObj4 show
            // all four.
            fld_LinkNr4.Text = (L4).ToString();
            //display the link name and the four link indices of the compound link
            fld_LinkName.Text = Model.objK[L1].name;
            iObj1.Text = L1.ToString();
            iObj2.Text = L2.ToString();
            iObj3.Text = L3.ToString();
            iObj4.Text = L4.ToString();
            
        	fld_A_class.Text = Model.objK[0].class1.ToString();
			fld_A_Nr.Text = Model.objK[0].obj1.ToString();
			// The name is looked up in objM only for OBJECT; FIXPOINT gets a fixed text, and any
			// other class leaves the previous text.
			if (Model.objK[0].class1 == objectClass.OBJECT) fld_A_name.Text = Model.objM[Model.objK[0].obj1].name;
			if (Model.objK[0].class1 == objectClass.FIXPOINT) fld_A_name.Text = "fixpoint";
			// Each record keeps its own link slot numbers in the two objects, so these are read
			// from L1..L4 rather than record 0.
			fld_A_linkNr1.Text = (Model.objK[L1].link1).ToString();
			fld_A_linkNr2.Text = (Model.objK[L2].link1).ToString();
			fld_A_linkNr3.Text = (Model.objK[L3].link1).ToString();
			fld_A_linkNr4.Text = (Model.objK[L4].link1).ToString();
			fld_B_class.Text = Model.objK[0].class2.ToString();
			fld_B_Nr.Text = Model.objK[0].obj2.ToString();
			if (Model.objK[0].class2 == objectClass.OBJECT) fld_B_name.Text = Model.objM[Model.objK[0].obj2].name;
			if (Model.objK[0].class2 == objectClass.FIXPOINT) fld_B_name.Text = "fixpoint";
			fld_B_linkNr1.Text = (Model.objK[L1].link2).ToString();
			fld_B_linkNr2.Text = (Model.objK[L2].link2).ToString();
			fld_B_linkNr3.Text = (Model.objK[L3].link2).ToString();
			fld_B_linkNr4.Text = (Model.objK[L4].link2).ToString();
            // display coordinates of link1   and link2 is from  model coordinate system
            coordbegin.x = coordbegin.y = coordbegin.z = coordend.x = coordend.y = coordend.z = 0;
            // Both ends are zeroed and marked in use before Coord fills them.
            coordbegin.inUse = coordend.inUse = true;
            Model.objK[0].Coord(ref coordbegin, ref coordend);
            // Conversion factor from the calculation system to the dialog system; category 3 is
            // also used for the strain and elongation fields.
            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);                                                             //gets system value for actual unitsystem
			// Midpoint times factor. Example: begin x 1, end x 3, factor 1 gives 2.
			fld_PosX.Text = ((float)(0.5f*fact * (coordbegin.x + coordend.x))).ToString();
			fld_PosY.Text = ((float)(0.5f*fact * (coordbegin.y + coordend.y))).ToString();
			fld_PosZ.Text = ((float)(0.5f*fact * (coordbegin.z + coordend.z))).ToString();
			// data fields properties



            fld_LinkType.Text = Model.objK[0].lType.ToString();
            fld_LinkFct.Text = "CTR120";
            // The four constants come from the cache, while the sum comes from record 0. A combo
            // change therefore alters only the sum field.
            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 19);
            
            fld_LinkConst1.Text = ((float)(fact*kc_L1)).ToString();
            fld_LinkConst2.Text = ((float)(fact * kc_L2)).ToString();
            fld_LinkConst3.Text = ((float)(fact * kc_L3)).ToString();
            fld_LinkConst4.Text = ((float)(fact * kc_L4)).ToString();
            fld_LinkConstSum.Text = ((float)(fact * Model.objK[0].kc)).ToString();
            fld_DampingConst.Text = (Model.objK[0].dc).ToString();
            fld_matModel.Text = Model.objK[0].matModel.ToString();
            fld_yieldModel.Text = Model.objK[0].yldModel.ToString();

            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);

            double max;
            
            // Yield and tensile strength are sums over the four records. Example: 2 each with
            // factor 1 shows 8.
            max = Model.objK[L1].strength_0 + Model.objK[L2].strength_0 + Model.objK[L3].strength_0 + Model.objK[L4].strength_0;
            fld_yieldStrength.Text = ((float)(max * fact)).ToString();
            max = Model.objK[L1].strength_max + Model.objK[L2].strength_max + Model.objK[L3].strength_max + Model.objK[L4].strength_max;
            fld_tensileStrength.Text = ((float)(max * fact)).ToString();
            // The actual strength is shown only when the first record's value is positive;
            // otherwise the field is blank, whatever the other three hold.
            if (Model.objK[L1].strength > 0)
            {
                fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0);
                fld_actualYield.Text = ((float)((Model.objK[L1].strength + Model.objK[L2].strength + Model.objK[L3].strength + Model.objK[L4].strength) * fact)).ToString();
            }
            else
            {
                fld_actualYield.Text = "";
            }
            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            fld_yieldStrain.Text = ((float)(fact * Model.objK[0].strain_0)).ToString();
            fld_maxStrain.Text = ((float)(fact * Model.objK[0].strain_max)).ToString();
            // Shown unconverted, matching the fixed [%] label.
            fld_StrainLimit.Text = Model.objK[0].criticalStrain.ToString();

            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16);
            // The modulus is read from the objM entry whose index is object A's number in record
            // 0.
            fld_Emodul.Text = ((float)(Model.objM[Model.objK[0].obj1].Emodul * fact)).ToString();

            fact = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);
            // The four elongation fields read dr directly from records L1..L4.
            fld_LinkElongation.Text = ((float)(Model.objK[L1].dr * fact)).ToString(); 
            fld_LinkElongation_r2.Text = ((float)(Model.objK[L2].dr * fact)).ToString();
            fld_LinkElongation_r3.Text = ((float)(Model.objK[L3].dr * fact)).ToString();
            fld_LinkElongation_r4.Text = ((float)(Model.objK[L4].dr * fact)).ToString();
            

            // combobox liking const
            if (Model.objK[0].kc == 1) { cbo_LinkConst.SelectedIndex = 1; }
            else if (Model.objK[0].kc == 1e-1) { cbo_LinkConst.SelectedIndex = 2; }
            else if (Model.objK[0].kc == 1e-2) { cbo_LinkConst.SelectedIndex = 3; }
            else if (Model.objK[0].kc == 1e-3) { cbo_LinkConst.SelectedIndex = 4; }
            else if (Model.objK[0].kc == 1e-4) { cbo_LinkConst.SelectedIndex = 5; }
            else if (Model.objK[0].kc == 1e-5) { cbo_LinkConst.SelectedIndex = 6; }
            else if (Model.objK[0].kc == 1e-6) { cbo_LinkConst.SelectedIndex = 7; }
            else if (Model.objK[0].kc == 1e-7) { cbo_LinkConst.SelectedIndex = 8; }
            else if (Model.objK[0].kc == 1e-8) { cbo_LinkConst.SelectedIndex = 9; }
            else { cbo_LinkConst.SelectedIndex = 0; }
        }
        /// <summary>
        /// displays the unit strings of the current unit system
        /// </summary>
        private void setupAllUnits()
        {
            // Only systems 0 to 2 have labels; any other value leaves the previous texts
            // unchanged.
            switch (dlgUnitSystem)
            {
                case 0: txt_unit_Elongation.Text = "[m]"; txt_yieldStrength.Text = "[N]"; txt_tensileStrength.Text = "[N]";
                    txt_yieldStrain.Text = "[m]"; txt_maxStrain.Text = "[m]"; txt_actualStress.Text = "[N]";
                    txt_unit_LinkConst_1.Text = "[N/m]"; txt_unit_LinkConst_2.Text = "[N/m]";
                    txt_unit_LinkConst_3.Text = "[N/m]"; txt_unit_LinkConst_4.Text = "[N/m]"; txt_unit_LinkConst_Sum.Text = "[N/m]";
                    txt_Pos.Text = "[m]"; txt_Emodul.Text = "[N/m2]"; break;
                case 1: txt_unit_Elongation.Text = "[cm]"; txt_yieldStrength.Text = "[g cm/µs2]"; txt_tensileStrength.Text = "[g cm/µs2]";
                    txt_yieldStrain.Text = "[cm]"; txt_maxStrain.Text = "[cm]"; txt_actualStress.Text = "[g cm/µs2]";
                    txt_unit_LinkConst_1.Text = "[g/µs2]"; txt_unit_LinkConst_2.Text = "[g/µs2]"; 
                    txt_unit_LinkConst_3.Text = "[g/µs2]"; txt_unit_LinkConst_4.Text = "[g/µs2]"; txt_unit_LinkConst_Sum.Text = "[g/µs2]";
                    txt_Pos.Text = "[cm]"; txt_Emodul.Text = "[g/cm µs2]"; break;
                case 2: txt_unit_Elongation.Text = "[cm]"; txt_yieldStrength.Text = "[g cm/s2]"; txt_tensileStrength.Text = "[g cm/s2]";
                    txt_yieldStrain.Text = "[cm]"; txt_maxStrain.Text = "[cm]"; txt_actualStress.Text = "[g cm/s2]";
                    txt_unit_LinkConst_1.Text = "[g/s2]"; txt_unit_LinkConst_2.Text = "[g/s2]";
                    txt_unit_LinkConst_3.Text = "[g/s2]"; txt_unit_LinkConst_4.Text = "[g/s2]"; txt_unit_LinkConst_Sum.Text = "[g/s2]";
                    txt_Pos.Text = "[cm]"; txt_Emodul.Text = "[g/cm s2]"; break;
            }
        }
        #endregion //functions

        #region event functions


        private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index is used directly as the unit system number, so item order must match
			// the model's list.
			dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
			setupAllVariables();
			setupAllUnits();
		}
		private void cbo_LinkConst_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Inverse of the table at the end of setupAllVariables; index 0 or an unknown index
			// leaves kc unchanged.
			switch (cbo_LinkConst.SelectedIndex)
			{
				case 1:  Model.objK[0].kc = 1; break;
				case 2:  Model.objK[0].kc = 1e-1; break;
				case 3:  Model.objK[0].kc = 1e-2; break;
				case 4:  Model.objK[0].kc = 1e-3; break;
				case 5:  Model.objK[0].kc= 1e-4; break;
				case 6:  Model.objK[0].kc = 1e-5; break;
				case 7:  Model.objK[0].kc = 1e-6; break;
				case 8:  Model.objK[0].kc = 1e-7; break;
				case 9:  Model.objK[0].kc = 1e-8; break;
			}
			// Rebuilds the display so the sum field shows the new kc.
			setupAllVariables();
		}
		private void fld_LinkName_Leave(object sender, System.EventArgs e)
		{
            // Only record 0 changes; OK copies the name to all four records.
            Model.objK[0].name = fld_LinkName.Text;
		}
		private void fld_LinkConst_Leave(object sender, System.EventArgs e)
		{
		}
		private void fld_DampingConst_Leave(object sender, System.EventArgs e)
		{
			double transfer;
            // Text that does not parse leaves dc unchanged; the typed text stays in the box until
            // the display is rebuilt.
            if (Double.TryParse(fld_DampingConst.Text, out transfer))
            {
                Model.objK[0].dc = transfer;
            }
		}
        /// <summary>
		/// displays a warning message if a modul has an unlimited strength by definition
		/// </summary>
		private void checkBoxUnlimited_CheckedChanged(object sender, System.EventArgs e)
		{
			// For these three models, unchecking is reverted with a message and the flag in record
			// 0 is set true. Other models accept either state.
			switch (Model.objK[0].matModel)
			{
				case materialModel.MATMODEL_001_DEFAULT_MATMODEL:
				case materialModel.MATMODEL_002_LINEAR_ELASTIC:
				case materialModel.MATMODEL_000_NO_MATMODEL:
				{
					if (checkBoxUnlimited.CheckState == CheckState.Unchecked)
					{
						MessageBox.Show("the used material model for this Link has an unlimited strength by definition.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
						checkBoxUnlimited.CheckState = CheckState.Checked;
						Model.objK[0].strengthUnlimited = true;
					}
					break;
				}
			}
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Copy to the four records first, so the tree update reads the new name from
			// objK[linkNr], which is one of them.
			Transfer_toLink();
            ObjectTool.treeView1_ReplaceLink(Model.objK[linkNr].name, linkNr);
			this.Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without Transfer_toLink, so changes in record 0 never reach the four records.
			this.Close();
		}
		private void fld_actualYield_TextChanged(object sender, System.EventArgs e)
		{
		}
		private void EditLinkCtr120_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws onto the picture box each time the form paints; the box itself has no paint
			// handler.
			Graphics g = pictureBox1.CreateGraphics();
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Brush brush = new SolidBrush(Color.FromArgb(0xff, 25, 25, 25));
			Font drawFont = new Font("Courier New", 8);
            
			// Text is placed at x 20, y 196 within the picture box.
			g.DrawString("(reserved for future use)", drawFont, brush, 20, 196+0);

		}

		#endregion //event functions
	}
}
