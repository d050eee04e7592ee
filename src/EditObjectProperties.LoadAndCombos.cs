/*
 * Fills a Windows Forms dialog with the properties of one simulation object and writes combo-box
 * choices back to it. All values are read from and written to Model.objM[0], a working record that
 * EditObject_Load fills through Transfer_toZeroRecord before any control is touched; the chosen
 * object number is used only for the caption and the number field. setupAllVariables converts each
 * stored quantity into the dialog's unit system with SystemFactor.SysFactor and writes it to text
 * fields, setupAllUnits writes the matching unit labels, and each combo handler changes record 0
 * and then calls setupAllVariables again. The setupAllVar_active flag is raised for the whole of
 * setupAllVariables, so handlers fired by its own SelectedIndex writes do not write back or
 * re-enter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
	public partial class EditObjectProperties : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Holds the unit-system names; EditObject_Load replaces this three-element array with
		/// Model.unitSystem_model_Text, so only that shared array is in use once the form has
		/// loaded.
		/// </summary>
		string[] unitsystem = new string[3];
        /// <summary>
        /// Only records which object the dialog is for; no value is read until the Load event, so
        /// nothing here touches Model.objM.
        /// </summary>
        public EditObjectProperties(int nr)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
           
            microbeNr = nr;   
		}

       
        /// <summary>
        /// Runs once when the form opens: it copies the object into record 0, fills the combos,
        /// picks the unit system and angle mode, writes every value and unit label, and then sets
        /// which controls are enabled for this primitive type.
        /// </summary>
        private void EditObject_Load(object sender, System.EventArgs e)
		{
        	int a, b, c;
            
            // Must come first, because every later step reads Model.objM[0] rather than
            // Model.objM[microbeNr].
            Transfer_toZeroRecord();
            // Saves the colour components right after the transfer; they are written back near the
            // end of this method, so any change made to them by the steps in between is undone.
            a = Model.objM[0].cRed;
            b = Model.objM[0].cGreen;
            c = Model.objM[0].cBlue;
			        	
        	// Has to run before any SelectedIndex is assigned, since ComboBox throws for an index
        	// at or above Items.Count and setupAllVariables selects entries in several of these
        	// combos.
        	loadAllVariables();
        	        	
			unitsystem = Model.unitSystem_model_Text;

            // dlgUnitSystem is set first because assigning SelectedIndex fires
            // cbo_UnitSystem_SelectedIndexChanged when the index changes, and that handler already
            // runs setupAllVariables and setupAllUnits with this value.
            dlgUnitSystem = Model.Pref_userUnitSystem; 
            cbo_UnitSystem.SelectedIndex = Model.Pref_userUnitSystem;
            
            // Degrees are selected before the values and labels are written, so sweep angles
            // appear in degrees and the phi label reads [°].
            radio_Grad.Checked = true;
            // Both branches enable the front and side view buttons and set activeView to 1; only
            // the inside/outside button and the surface orientation label depend on the object
            // being GRID4.
            if (Model.objM[0].primType == primitiveType.GRID4)
            {
                btn_FrontView.Enabled = true;
                btn_SideView.Enabled = true;
                btn_InsideOutside.Enabled = true;
                label_SurfaceOrientation.Enabled = true;
                activeView = 1; 
            }
            else
            {
                btn_FrontView.Enabled = true;
                btn_SideView.Enabled = true;
                btn_InsideOutside.Enabled =false;
                label_SurfaceOrientation.Enabled =false;
                activeView = 1;
            }

            // Values before labels; both read dlgUnitSystem and radio_Grad, which are already set
            // above.
            setupAllVariables();
        	setupAllUnits();		
        	
        	
        	// The three manual fields are editable only when automatic calculation is off, and
        	// this block runs after setupAllVariables, so its Enabled settings are the ones left
        	// in place.
        	if (Model.objM [0].tta_AutoCalc == true)
        	{
        		check_AutoMOF.Checked = true;
        		fld_ttm_x.Enabled = false;
        		fld_ttm_y.Enabled = false;
        		fld_ttm_z.Enabled = false;
        	}
        	else
        	{
        		check_AutoMOF.Checked = false;
        		fld_ttm_x.Enabled = true;
        		fld_ttm_y.Enabled = true;
        		fld_ttm_z.Enabled = true;
        	}
            
            // Restores the colours saved above.
            Model.objM[0].cRed = a;
            Model.objM[0].cGreen = b;
            Model.objM[0].cBlue = c;

            // Stays 0 except for the extruded types below, which keep the current depth from
            // primData.size.z.
            oldSizeZ = 0;

            switch (Model.objM[0].primType)
            {
                // A sphere only exposes its radius for editing; a cuboid changes nothing here.
                case primitiveType.SPHERE: fld_R.Enabled = true; fld_R.ReadOnly = false; break;
                case primitiveType.CUBOID: break;
                // These types fall through to one block that opens the depth field and remembers
                // its starting value.
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.PRISM:
                case primitiveType.PRISM_QUAD_STRIP:
                case primitiveType.TUBE_SEGMENT:
                case primitiveType.PRISM_LINE_ARC:
                case primitiveType.CYLINDER_BEVELLED:
                    {
                        fld_sizeZ.Enabled = true; fld_sizeZ.ReadOnly = false;
                        oldSizeZ = Model.objM[0].primData.size.z;
                        break;
                    }
            }
            // The caption takes the name from the original entry at microbeNr, not from the
            // working copy in record 0.
            this.Text = " Edit Properties Object Nr. " + microbeNr.ToString() + " " +  Model.objM[microbeNr].name;
        }
		
		/// <summary>
		/// Appends the fixed text lists from Model to the five combo boxes; items are added, not
		/// replaced, so a second call on the same form would list every entry twice.
		/// </summary>
		void loadAllVariables()
		{
		
        	int a, colcount;
							
		    colcount = Model.objM [0].cGreen;
  	
			
        	// Each loop stops at the matching Model count, not at the array length, so only the
        	// first that many strings are shown.
        	for (a = 0; a < Model.lastStdColorTextItem; a++) 
			{
        		cbo_Color.Items.Add(Model.standardColor_Text[a]);
			}
        
 			 	
			for (a = 0; a < Model.lastStdMaterialTextItem; a++) 
			{
        		cbo_Material.Items.Add(Model.standardMaterial_Text[a]);
			}
        	
        	for (a = 0; a < Model.last_iActConstTextItem; a++) 
			{
        		cbo_iActConst.Items.Add(Model.iActConst_Text[a]);
			}

        	for (a = 0; a < Model.last_iActModeText; a++) 
			{
        		cbo_iActMode.Items.Add(Model.iActMode_Text[a]);
			}
        	
        	for (a = 0; a < Model.last_iActMethodText; a++) 
			{
        		cbo_iActMethod.Items.Add(Model.iActMethod_Text[a]);
			}
        	
  		    colcount = Model.objM [0].cGreen;

        }//loadAllVariables	
		
		
		
		
		
		/// <summary>
		/// Writes every displayed value from record 0, each multiplied by the unit factor for its
		/// kind of quantity, and selects the matching combo entries. The unit-system and combo
		/// handlers call it again after each change.
		/// </summary>
		private void setupAllVariables()
		{
			double a,b,c,d, locInvF, locSysFactor_Time, locSysFactor_Length3,locEmodul;
            ext3D v, dummy1, dummy2;
		
		
			// While true, the combo handlers skip their write-back or refresh, so the
			// SelectedIndex assignments below cannot feed back into record 0 or recurse into this
			// method.
			setupAllVar_active = true;
		
		
		   
			  // Scale used for the elastic and plastic percentages further down.
			  d = 100;
			  
			  
		      // Each quantity is shown as stored value times SysFactor(calcSystem, dlgUnitSystem,
		      // selector); for example, with a factor of 100 a stored 0.5 is shown as 50.
		      c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);  locSysFactor_Length3 = c;//length3	
		
		        fld_ctrOfMass_x.Text = ((float)(Model.objM[0].bPt.x * c)).ToString();
		        fld_ctrOfMass_y.Text = ((float)(Model.objM[0].bPt.y * c)).ToString();
		        fld_ctrOfMass_z.Text = ((float)(Model.objM[0].bPt.z * c)).ToString();
     
			
			
		   
		      
		      // This switch keys on primData.primType, while EditObject_Load and the checks
		      // further down use objM[0].primType; any type not listed leaves the shape fields as
		      // they are.
		      switch (Model.objM[0].primData.primType) 
			  {
				case primitiveType.SPHERE: 
				{
					fld_R.Text  =  ((float)(Model.objM[0].objSize * c)).ToString();
                    break;
				}
				   	
				case primitiveType.CYLINDER:
                case primitiveType.CYLINDER_BEVELLED:
				{
					fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString();
					fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();

					dummy1 = Model.objM[0].primData.basisPt;
					// Base and top coordinates are written without the float cast, so they show
					// full double precision, unlike the sizes above.
					fld_basePt_x.Text  =  (dummy1.x * c).ToString();
					fld_basePt_y.Text  =  (dummy1.y * c).ToString();
					fld_basePt_z.Text  =  (dummy1.z * c).ToString();
					dummy1 = Model.objM[0].primData.topPt;
					fld_topPt_x.Text  =  (dummy1.x * c).ToString();
					fld_topPt_y.Text  =  (dummy1.y * c).ToString();
					fld_topPt_z.Text  =  (dummy1.z * c).ToString();
				    break;
				}
				
				case primitiveType.CUBOID:
				{
					fld_sizeX.Text  = ((float)(Model.objM[0].primData.size.x * c)).ToString();
					fld_sizeY.Text  = ((float)(Model.objM[0].primData.size.y * c)).ToString();
					fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString();
				    break;
				}
				
				case primitiveType.CONE:
				{
				    fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString();
					fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();
					fld_R2.Text  =  ((float)(Model.objM[0].primData.radius2 * c)).ToString();
					
					dummy1 = Model.objM[0].primData.basisPt;
					fld_basePt_x.Text  =  (dummy1.x * c).ToString();
					fld_basePt_y.Text  =  (dummy1.y * c).ToString();
					fld_basePt_z.Text  =  (dummy1.z * c).ToString();
					dummy1 = Model.objM[0].primData.topPt;
					fld_topPt_x.Text  =  (dummy1.x * c).ToString();
					fld_topPt_y.Text  =  (dummy1.y * c).ToString();
					fld_topPt_z.Text  =  (dummy1.z * c).ToString();
				    break;
				}
				
				case primitiveType.TORUS:
				{
				    fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();
					fld_R2.Text  =  ((float)(Model.objM[0].primData.radius2 * c)).ToString();
				    break;
				}
				
				case primitiveType.TORUS_SEGMENT:
				case primitiveType.TORUS_SEGMENT_2:
				{
                    fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();
					fld_R2.Text  =  ((float)(Model.objM[0].primData.radius2 * c)).ToString();
					
				    // The sweep angle is stored in radians and converted only when degrees are
				    // selected: a sweep of π/2 shows as 90.
				    if (radio_Grad.Checked == true) { fld_phi.Text =  ((float)(180 * Model.objM[0].primData.sweepAngle / Math.PI)).ToString();}
                    else { fld_phi.Text =  ((float)Model.objM[0].primData.sweepAngle).ToString(); }
                    
					// The centre point is stored in object coordinates; rotating it with RT and
					// adding the base point bPt gives the global position that is displayed.
					v.x = Model.objM[0].cPt.x; v.y = Model.objM[0].cPt.y; v.z = Model.objM[0].cPt.z; v.inUse = true;
					v = Model.objM[0].RT.TransformCoord(v);
					v.x = v.x + Model.objM[0].bPt.x; v.y = v.y + Model.objM[0].bPt.y; v.z = v.z + Model.objM[0].bPt.z;

					fld_cPt_x.Text  = (v.x * c).ToString();
					fld_cPt_y.Text  = (v.y * c).ToString();
					fld_cPt_z.Text  = (v.z * c).ToString();
					
					break;
				}
				
				case primitiveType.TUBE:
				{
					// Writes a value back into record 0: the depth is recomputed from the end
					// points before display, so a base z of 1 and a top z of 4 store and show a
					// size.z of 3.
					Model.objM[0].primData.size.z = Model.objM[0].primData.topPt.z - Model.objM[0].primData.basisPt.z;
				    fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString();
					fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();
					fld_R2.Text  =  ((float)(Model.objM[0].primData.radius2 * c)).ToString();
					dummy1 = Model.objM[0].primData.basisPt;
					fld_basePt_x.Text  = (dummy1.x * c).ToString();
					fld_basePt_y.Text  = (dummy1.y * c).ToString();
					fld_basePt_z.Text  = (dummy1.z * c).ToString();
					dummy1 = Model.objM[0].primData.topPt;
					fld_topPt_x.Text  = (dummy1.x * c).ToString();
					fld_topPt_y.Text  = (dummy1.y * c).ToString();
					fld_topPt_z.Text  = (dummy1.z * c).ToString();
				    break;
				}
				
				 case primitiveType.TUBE_SEGMENT:
				{
					// Same depth recalculation as for TUBE, which changes record 0 on every
					// refresh.
					Model.objM[0].primData.size.z = Model.objM[0].primData.topPt.z - Model.objM[0].primData.basisPt.z;
				    fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString();
					fld_R.Text  =  ((float)(Model.objM[0].primData.radius * c)).ToString();
					fld_R2.Text  =  ((float)(Model.objM[0].primData.radius2 * c)).ToString();
					
					if (radio_Grad.Checked == true) { fld_phi.Text =  ((float)(180 * Model.objM[0].primData.sweepAngle / Math.PI)).ToString();}
                    else { fld_phi.Text =  ((float)Model.objM[0].primData.sweepAngle).ToString(); }
					
					v.x = Model.objM[0].cPt.x; v.y = Model.objM[0].cPt.y; v.z = Model.objM[0].cPt.z; v.inUse = true;
					v = Model.objM[0].RT.TransformCoord(v);
					v.x = v.x + Model.objM[0].bPt.x; v.y = v.y + Model.objM[0].bPt.y; v.z = v.z + Model.objM[0].bPt.z;

					fld_cPt_x.Text  = (v.x * c).ToString();
					fld_cPt_y.Text  = (v.y * c).ToString();
					fld_cPt_z.Text  = (v.z * c).ToString();
					
					dummy1 = Model.objM[0].primData.basisPt;
					fld_basePt_x.Text  = (dummy1.x * c).ToString();
					fld_basePt_y.Text  = (dummy1.y * c).ToString();
					fld_basePt_z.Text  = (dummy1.z * c).ToString();
					dummy1 = Model.objM[0].primData.topPt;
					fld_topPt_x.Text  = (dummy1.x * c).ToString();
					fld_topPt_y.Text  = (dummy1.y * c).ToString();
					fld_topPt_z.Text  = (dummy1.z * c).ToString();
				    break;
				}
				
				// Prisms only show their depth; the other shape fields keep their current text.
				case primitiveType.PRISM:
				case primitiveType.PRISM_QUAD_STRIP:
                case primitiveType.PRISM_LINE_ARC: { fld_sizeZ.Text  = ((float)(Model.objM[0].primData.size.z * c)).ToString(); break; }
				} //switch

			  // Density is multiplied by the factor for selector 13.
			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 13);  a=c; //density
			  fld_Density.Text =  ((float)(Model.objM[0].ro * c)).ToString();
			  
			  
			  
				

                // Mass uses selector 14; the local that receives the factor is not read again in
                // this method.
                c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 14);  locSysFactor_Time = c; //mass
			  fld_Mass.Text  =  ((float)(Model.objM[0].M * c)).ToString();

			
			  // The length factor is fetched again because c was overwritten by the density and
			  // mass factors.
			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 3);  locSysFactor_Length3 = c;//length3	  
		         
              // The float cast binds to the coordinate alone, so the product with c and the text
              // are double, not float.
              fld_SP_x.Text  = ((float)Model.objM[0].sPt.x * c).ToString();
  		      fld_SP_y.Text  = ((float)Model.objM[0].sPt.y * c).ToString();
	  	      fld_SP_z.Text  = ((float)Model.objM[0].sPt.z * c).ToString();              
			  
			  // The local centre point is rotated by RT and offset by bPt to give the global
			  // position shown beside it.
			  v = Model.objM[0].sPt;
              v = Model.objM[0].RT.TransformCoord(v);
			  fld_SPglobal_x.Text  = ((float)((Model.objM[0].bPt.x + v.x) * c)).ToString();
  		      fld_SPglobal_y.Text  = ((float)((Model.objM[0].bPt.y + v.y) * c)).ToString();
	  	      fld_SPglobal_z.Text  = ((float)((Model.objM[0].bPt.z + v.z) * c)).ToString();              

			  
			  // Only TORUS_SEGMENT_2 fills the point-to-axis fields, as the negated centre point;
			  // for other types these fields keep their previous text.
			  if (Model.objM[0].primType == primitiveType.TORUS_SEGMENT_2)
			  {
				  fld_SPtoaxis_x.Text  = ((float)(-Model.objM[0].cPt.x * c)).ToString();
				  fld_SPtoaxis_y.Text  = ((float)(-Model.objM[0].cPt.y * c)).ToString();
				  fld_SPtoaxis_z.Text  = ((float)(-Model.objM[0].cPt.z * c)).ToString();              
			  }
			  
              // The tta components use the factor for selector 12.
              c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 12);  locSysFactor_Length3 = c;//length3
			    fld_ttm_x.Text  = ((float)(Model.objM[0].tta.x * c)).ToString();
			    fld_ttm_y.Text  = ((float)(Model.objM[0].tta.y * c)).ToString();
			    fld_ttm_z.Text  = ((float)(Model.objM[0].tta.z * c)).ToString();
			    check_AutoMOF.Checked =  Model.objM[0].tta_AutoCalc; 

			  
			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 16); locEmodul = c;//Emodul					
			  fld_Emodul.Text  = ((float)(Model.objM[0].Emodul * c)).ToString();
			  
			  //calculate velocity in dlg units
			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 2); //length 
			    // Velocity components use the factor for selector 2.
			    fld_velocity_x.Text  = ((float)(Model.objM[0].u.x * c)).ToString();
			    fld_velocity_y.Text  = ((float)(Model.objM[0].u.y * c)).ToString();
			    fld_velocity_z.Text  = ((float)(Model.objM[0].u.z * c)).ToString();
				
				// The magnitude is computed from the components in stored units and then scaled: u
				// = (3, 4, 0) gives 5 before multiplying by c.
				b = Math.Sqrt
			  (
			    Model.objM[0].u.x * Model.objM[0].u.x +
			    Model.objM[0].u.y * Model.objM[0].u.y +
			    Model.objM[0].u.z * Model.objM[0].u.z
			  ); //velocity abs
			    fld_velocity_abs.Text  = ((float)(b * c)).ToString();
				
			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 6); //velocity of rotation		
			    fld_omega_x.Text  =((float)(Model.objM[0].omg.x * c)).ToString();
			    fld_omega_y.Text  = ((float)(Model.objM[0].omg.y * c)).ToString();
			    fld_omega_z.Text  = ((float)(Model.objM[0].omg.z * c)).ToString();
				// Unlike the velocity, the angular-rate magnitude is read from the stored omg_abs
				// and not recomputed from the components; the force and moment magnitudes below
				// work the same way.
				fld_omega_abs.Text  = ((float)(Model.objM[0].omg_abs * c)).ToString();
				
				check_RotLocked_x.Checked= Model.objM[0].angX_locked;
				check_RotLocked_y.Checked= Model.objM[0].angY_locked;
				check_RotLocked_z.Checked= Model.objM[0].angZ_locked;
	
              c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 0); //force
			    fld_extForce_x.Text  =  ((float)(Model.objM[0].f_extern.x * c)).ToString();
			    fld_extForce_y.Text  =  ((float)(Model.objM[0].f_extern.y * c)).ToString();
			    fld_extForce_z.Text  =  ((float)(Model.objM[0].f_extern.z * c)).ToString();
			  fld_extForce_abs.Text  =  ((float)(Model.objM[0].f_extern_abs * c)).ToString();
				

			  c = SystemFactor.SysFactor(Model.calcSystem, dlgUnitSystem, 4); //Length*force
			    fld_extMOF_x.Text = ((float)(Model.objM[0].dm_extern.x * c)).ToString();
			    fld_extMOF_y.Text = ((float)(Model.objM[0].dm_extern.y * c)).ToString();
			    fld_extMOF_z.Text = ((float)(Model.objM[0].dm_extern.z * c)).ToString();
				
			  fld_extMOF_abs.Text = ((float)(Model.objM[0].dm_extern_abs * c)).ToString();
				

                // The interaction constants are shown unconverted.
                fld_iActConst_Linear.Text = Model.objM[0].c_iActLinear.ToString();
                fld_iActConst_Quad.Text = Model.objM[0].c_iActQuad.ToString();

                // The absorb factor is split into percentages that sum to d: a factor of 0.25
                // shows 75 as elastic and 25 as plastic.
                locInvF = d * (1 - Model.objM[0].iActAbsorbFactor);
                locSysFactor_Length3 = Model.objM[0].iActAbsorbFactor * d;
                fld_Elastic.Text = locInvF.ToString();
                fld_Plastic.Text = locSysFactor_Length3.ToString();

                // Exact double comparison works because cbo_iActConst_SelectedIndexChanged stores
                // the same literals; both constants must match, so 0.01 for both selects entry 3,
                // while 0.1 and 0.01 fall to entry 0.
                if ((Model.objM[0].c_iActLinear == 1) && (Model.objM[0].c_iActQuad == 1))
                { cbo_iActConst.SelectedIndex = 1; }
                else if ((Model.objM[0].c_iActLinear == 0.1) && (Model.objM[0].c_iActQuad == 0.1))
                { cbo_iActConst.SelectedIndex = 2; }
                else if ((Model.objM[0].c_iActLinear == 0.01) && (Model.objM[0].c_iActQuad == 0.01))
                { cbo_iActConst.SelectedIndex = 3; }
                else if ((Model.objM[0].c_iActLinear == 0.001) && (Model.objM[0].c_iActQuad == 0.001))
                { cbo_iActConst.SelectedIndex = 4; }
                else if ((Model.objM[0].c_iActLinear == 0.0001) && (Model.objM[0].c_iActQuad == 0.0001))
                { cbo_iActConst.SelectedIndex = 5; }
                else if ((Model.objM[0].c_iActLinear == 0.00001) && (Model.objM[0].c_iActQuad == 0.00001))
                { cbo_iActConst.SelectedIndex = 6; }
                else if ((Model.objM[0].c_iActLinear == 0.000001) && (Model.objM[0].c_iActQuad == 0.000001))
                { cbo_iActConst.SelectedIndex = 7; }
                else if ((Model.objM[0].c_iActLinear == 0.0000001) && (Model.objM[0].c_iActQuad == 0.0000001))
                { cbo_iActConst.SelectedIndex = 8; }
                else if ((Model.objM[0].c_iActLinear == 0.00000001) && (Model.objM[0].c_iActQuad == 0.00000001))
                { cbo_iActConst.SelectedIndex = 9; }
                else
                { cbo_iActConst.SelectedIndex = 0; }


                // Both indexes are taken directly from record 0, so the combo item order must
                // match the stored method number and the interactionMode order.
                cbo_iActMethod.SelectedIndex = Model.objM[0].iActMethod;
                cbo_iActMode.SelectedIndex = (int)Model.objM[0].iActMode;

    			// The stored number is cast to interactionDirection and shown as the enum member
    			// name.
    			fld_iActDirection.Text  = ((interactionDirection)Model.objM[0].iActDirection).ToString();
     
    		    fld_CtrlPoints.Text  = Model.objM[0].nc.ToString();
    		  
                fld_objType.Text  =Model.objM[0].primType.ToString();
                fld_Name.Text  =Model.objM[0].name;
				fld_ObjNr.Text  =microbeNr.ToString();

				check_Visibilty.Checked  = Model.objM[0].visible;
                check_Wireframe.Checked = Model.objM[0].wireframe;

				
				// Both branches show the same number; only the checkbox differs, checked for any
				// cTrans above zero.
				if(Model.objM[0].cTrans > 0)
				{
					check_Transparent.Checked=true;	
				    fld_Transparent.Text  = Model.objM[0].cTrans.ToString();
				}
				else
				{
					check_Transparent.Checked=false;	
				    fld_Transparent.Text  = Model.objM[0].cTrans.ToString();
				}


				// The two radio buttons are always set as opposites.
				radio_simMember.Checked = Model.objM[0].simMember;
                radio_FixedInSpace.Checked = !(Model.objM[0].simMember);

       	    	//Disable all features from moving objects ("GRID")
                if ((Model.objM[0].primType == primitiveType.GRID4))
                {
                    // Also disables the automatic-calculation checkbox and the three tta fields;
                    // EditObject_Load later sets the tta fields again from tta_AutoCalc.
                    check_AutoMOF.Enabled = false;
                    fld_ttm_x.Enabled = false;
                    fld_ttm_y.Enabled = false;
                    fld_ttm_z.Enabled = false;

                    fld_velocity_x.Enabled = false;
                    fld_velocity_y.Enabled = false;
                    fld_velocity_z.Enabled = false;
                    fld_omega_x.Enabled = false;
                    fld_omega_y.Enabled = false;
                    fld_omega_z.Enabled = false;
                    check_RotLocked_x.Enabled = false;
                    check_RotLocked_y.Enabled = false;
                    check_RotLocked_z.Enabled = false;

                    fld_extForce_x.Enabled = false;
                    fld_extForce_y.Enabled = false;
                    fld_extForce_z.Enabled = false;
                    fld_extMOF_x.Enabled = false;
                    fld_extMOF_y.Enabled = false;
                    fld_extMOF_z.Enabled = false;

                    radio_simMember.Enabled = false;
                    radio_FixedInSpace.Enabled = false;
                }


                // set color if color by index
                cbo_Color.SelectedIndex = Model.objM[0].colorIndex;

                // A colour name is shown only for entry 1, the entry whose swatch uses the
                // object's own RGB values.
                if (cbo_Color.SelectedIndex == 1) fld_colorName.Text = Model.objM[0].colorName;
                
                // Group and supergroup numbers are shown as plain integers.
                fld_GroupNr.Text = Model.objM[0].objGroupNr.ToString();
	
                fld_SupergroupNr.Text = Model.objM[0].objGroupNr_S1.ToString();


			// Lowered last, after every SelectedIndex write in this method has fired its handler.
			setupAllVar_active = false;
		
		}//setup all variables
		
		
		
		
		
		/// <summary>
		/// Writes the unit label beside each field for the current dlgUnitSystem.
		/// </summary>
		private void setupAllUnits()
		{
		   
			 
			// Only 0, 1 and 2 are handled; any other value leaves all labels as they were.
			switch(dlgUnitSystem)
			{
				
		    case 0:
		    	 
		    	
				
				txt_unit_Density.Text = "[kg/m3]";
				txt_unit_Mass.Text = "[kg]";
				txt_unit_omg.Text = "[rad/s]";
				txt_unit_omg_abs.Text = "[rad/s]";
				txt_unit_Velocity.Text = "[m/s]";
				txt_unit_ExtForce.Text = "[N]";;
				txt_unit_ExtForceAbs.Text = "[N]";
                txt_unit_extMOFabs.Text = "[Nm]";
				txt_unit_Emodul.Text = "[N/m2]";
				txt_unit_Velocity_abs.Text = "[m/s]";
				txt_unit_COM2.Text = "[kg m2]";
				txt_unit_COMglobal.Text = "[m]";
				txt_unit_COMtoaxis.Text = "[m]";
				txt_unit_MOI.Text = "[kg m2]";	
                txt_unit_MOF_ext.Text = "[Nm]";	
                txt_unit_objSize.Text = "[m]";
				txt_unit_R.Text = "[m]";
				txt_unit_r2.Text = "[m]";
			    // The angle label follows the degree/radian radio button, not the unit system.
			    if (radio_Grad.Checked == true) { txt_unit_phi.Text = "[°]";}
			    else { txt_unit_phi.Text = "[rad]";}
				txt_unit_basePt.Text = "[m]";
				txt_unit_topPt.Text = "[m]";
				txt_unit_cPt.Text = "[m]";
				txt_unit_ctrOfMass.Text = "[m]";
		    
			    break;
			    
			// The second system uses gram, centimetre and microsecond units.
			case 1:
		    	
		    	
				
				txt_unit_Density.Text = "[g/cm3]";
				txt_unit_Mass.Text = "[g]";
				txt_unit_omg.Text = "[rad/µs]";
				txt_unit_omg_abs.Text = "[rad/µs]";
				txt_unit_Velocity.Text = "[cm/µs]";
				txt_unit_ExtForce.Text = "[g cm/µs2]";;
				txt_unit_ExtForceAbs.Text = "[g cm/µs2]";
                txt_unit_extMOFabs.Text = "[g cm2/µs2]";
				txt_unit_Emodul.Text = "[g/cm µs2]";
				txt_unit_Velocity_abs.Text = "[cm/µs]";
				txt_unit_COM2.Text = "[g cm2]";
				txt_unit_COMglobal.Text = "[cm]";
				txt_unit_COMtoaxis.Text = "[cm]";
				txt_unit_MOI.Text = "[g cm2]";	
                txt_unit_MOF_ext.Text = "[g cm2/µs2]";	
                txt_unit_objSize.Text = "[cm]";
				txt_unit_R.Text = "[cm]";
				txt_unit_r2.Text = "[cm]";
			    if (radio_Grad.Checked == true) { txt_unit_phi.Text = "[°]"; }
			    else { txt_unit_phi.Text = "[rad]"; }
				txt_unit_basePt.Text = "[cm]";
				txt_unit_topPt.Text = "[cm]";
				txt_unit_cPt.Text = "[cm]";
				txt_unit_ctrOfMass.Text = "[cm]";
		    
			    break;

			// The third system uses the same gram and centimetre units as the second but seconds
			// instead of microseconds.
			case 2:
			
		    	
				
				txt_unit_Density.Text = "[g/cm3]";
				txt_unit_Mass.Text = "[g]";
				txt_unit_omg.Text = "[rad/s]";
				txt_unit_omg_abs.Text = "[rad/s]";
				txt_unit_Velocity.Text = "[cm/s]";
				txt_unit_ExtForce.Text = "[g cm/s2]";;
				txt_unit_ExtForceAbs.Text = "[g cm/s2]";
                txt_unit_extMOFabs.Text = "[g cm2/s2]";
				txt_unit_Emodul.Text = "[g/cm s2]";
				txt_unit_Velocity_abs.Text = "[cm/s]";
				txt_unit_COM2.Text = "[g cm2]";
				txt_unit_COMglobal.Text = "[cm]";
				txt_unit_COMtoaxis.Text = "[cm]";
				txt_unit_MOI.Text = "[g cm2]";	
                txt_unit_MOF_ext.Text = "[g cm2/s2]";	
                txt_unit_objSize.Text = "[cm]";
				txt_unit_R.Text = "[cm]";
				txt_unit_r2.Text = "[cm]";
			    if (radio_Grad.Checked == true) { txt_unit_phi.Text = "[°]"; }
			    else { txt_unit_phi.Text = "[rad]"; }
				txt_unit_basePt.Text = "[cm]";
				txt_unit_topPt.Text = "[cm]";
				txt_unit_cPt.Text = "[cm]";
				txt_unit_ctrOfMass.Text = "[cm]";
		    
			    break;			
			}
		}//setup all units
		
		
		
		/// <summary>
		/// Owner-draw handler that draws a colour swatch followed by the colour name for each entry
		/// of cbo_Color.
		/// </summary>
		private void cbo_Color_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
        	// Palette indexed by combo entry; entries beyond the 27 slots have no colour here.
        	Color[] mycol = new Color[27];
        	Color[] c;
		
		mycol[0] = Color.FromArgb(255,255,255,255);	 //white	
		// Entry 1 is built from record 0's current RGB values each time an item is drawn, so its
		// swatch follows the object's colour.
		mycol[1] = Color.FromArgb(255, Model.objM[0].cRed, Model.objM[0].cGreen, Model.objM[0].cBlue);
		mycol[2] = Color.FromArgb(255,187,187,187);	//backgr.
		mycol[3] = Color.FromArgb(255,222,222,222);
		mycol[4] = Color.FromArgb(255,255,153,102);
		mycol[5] = Color.FromArgb(255,255,204,102);
		mycol[6] = Color.FromArgb(255,255,204,153);
		mycol[7] = Color.FromArgb(255,255,255,204);
		mycol[8] = Color.FromArgb(255,204,153,102);
		mycol[9] = Color.FromArgb(255,204,255,255);
		mycol[10] = Color.FromArgb(255,255,0,0);
		mycol[11] = Color.FromArgb(255,153,51,204);
		mycol[12] = Color.FromArgb(255,0,102,255);
		mycol[13] = Color.FromArgb(255,0,204,255);
		mycol[14] = Color.FromArgb(255,0,255,0);
		mycol[15] = Color.FromArgb(255,255,255,0);
		mycol[16] = Color.FromArgb(255,255,153,204);
		mycol[17] = Color.FromArgb(255,153,51,0);
		mycol[18] = Color.FromArgb(255,255,255,255);	//hintergrund  
	    mycol[19] = Color.FromArgb(255,239,239,239);
    	mycol[20] = Color.FromArgb(255,222,222,222);
    	mycol[21] = Color.FromArgb(255,188,188,188);
      	mycol[22] = Color.FromArgb(255,154,154,154);
      	mycol[23] = Color.FromArgb(255,119,119,119);
      	mycol[24] = Color.FromArgb(255,85,85,85);
		mycol[25] = Color.FromArgb(255, 0, 0, 0);	//rahmen  C flag control
		mycol[26] = Color.FromArgb(255, 255, 255, 255);	//f_videoCaptureColor

		
		c = mycol;     
          
			   // Text uses e.ForeColor, so a highlighted entry keeps the system's selection text
			   // colour.
			   Brush myBrush = new SolidBrush(e.ForeColor); 
			  
         
            // Get the Graphics object. 
            Graphics g = e.Graphics;
            // Draw the background of the ComboBox control for each item. 
            e.DrawBackground();
           
           // Draws nothing but the background for a negative index, as passed while the combo has
           // no selection, or for an index past the colour text count.
           if (e.Index >= 0 && e.Index < Model.lastStdColorTextItem)
           {
             // The swatch is almost square: with a row height of 16 it is 15 by 12 pixels at X+1,
             // Y+2, and the text starts 16 pixels from the left edge.
             g.FillRectangle(new SolidBrush(mycol[e.Index]), e.Bounds.X + 1, e.Bounds.Y + 2, e.Bounds.Height - 1, e.Bounds.Height - 4);
             g.DrawString(Model.standardColor_Text[e.Index], e.Font, myBrush, e.Bounds.X + e.Bounds.Height, e.Bounds.Y);
           }            
        }// cbo_Color

		/// <summary>
		/// Changing the unit system converts all displayed values from record 0 again; the stored
		/// data keeps its own units.
		/// </summary>
		private void cbo_UnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
        	dlgUnitSystem = cbo_UnitSystem.SelectedIndex;
        	
        	// Values are refreshed only outside setupAllVariables, but the labels are always
        	// refreshed.
        	if(!setupAllVar_active) setupAllVariables(); 
        	setupAllUnits();
        	        	
		}


		/// <summary>
		/// Stores the selected material index in record 0 and uses it at once.
		/// </summary>
		private void cbo_Material_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	         Model.objM[0].matRefNr = cbo_Material.SelectedIndex;
		
			 // SetMaterialData gets the material number and CalcData_Object then runs for record
			 // 0; both come before the refresh, so the fields show their results.
			 SetMaterialData
				(
				Model.objM[0].matRefNr
				);

			 CalcData_Object
				(
				0
				);		        	
		       	
        	if(!setupAllVar_active) setupAllVariables(); 
		}
		
		/// <summary>
		/// Sets both interaction constants to the same power of ten; entry 0, or any index not
		/// listed, leaves the stored constants unchanged.
		/// </summary>
		private void cbo_iActConst_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		    switch(cbo_iActConst.SelectedIndex)
			{
			    case 1: {Model.objM [0].c_iActLinear = 1; Model.objM [0].c_iActQuad = 1; break;}
			    case 2: {Model.objM [0].c_iActLinear = 0.1; Model.objM [0].c_iActQuad = 0.1;break;}
			    case 3: {Model.objM [0].c_iActLinear = 0.01; Model.objM [0].c_iActQuad = 0.01;break;}
			    case 4: {Model.objM [0].c_iActLinear = 0.001; Model.objM [0].c_iActQuad = 0.001;break;}
			    case 5: {Model.objM [0].c_iActLinear = 0.0001; Model.objM [0].c_iActQuad = 0.0001;break;}
			    case 6: {Model.objM [0].c_iActLinear = 0.00001; Model.objM [0].c_iActQuad = 0.00001;break;}
			    case 7: {Model.objM [0].c_iActLinear = 0.000001; Model.objM [0].c_iActQuad = 0.000001;break;}
			    case 8: {Model.objM [0].c_iActLinear = 0.0000001; Model.objM [0].c_iActQuad = 0.0000001;break;}
			    case 9: {Model.objM [0].c_iActLinear = 0.00000001; Model.objM [0].c_iActQuad = 0.00000001;break;}
			}
			
        	if(!setupAllVar_active) setupAllVariables();
		}
		
		/// <summary>
		/// Maps the entry to an absorb factor: entry 3 stores 0.25, which setupAllVariables then
		/// shows as 75 elastic and 25 plastic; entry 0 keeps the current factor.
		/// </summary>
		private void cbo_iActMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    switch(cbo_iActMethod.SelectedIndex)
			{
			    case 1: {Model.objM [0].iActAbsorbFactor = 0;break;}
			    case 2: {Model.objM [0].iActAbsorbFactor = 0.1;break;}
			    case 3: {Model.objM [0].iActAbsorbFactor = 0.25;break;}
			    case 4: {Model.objM [0].iActAbsorbFactor = 0.5;break;}
			    case 5: {Model.objM [0].iActAbsorbFactor = 0.75;break;}
			    case 6: {Model.objM [0].iActAbsorbFactor = 0.9;break;}
			    case 7: {Model.objM [0].iActAbsorbFactor = 1;break;}
			}
            // The index is stored for every entry, including 0, which is how setupAllVariables
            // reselects it.
            Model.objM[0].iActMethod = cbo_iActMethod.SelectedIndex;

    		if(!setupAllVar_active) setupAllVariables();
		}
		
		/// <summary>
		/// Entry 0 turns interaction off and clears iAct, entries 1 and 2 set it active or passive
		/// and set iAct; an index of -1 changes nothing.
		/// </summary>
		private void cbo_iActMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		    switch(cbo_iActMode.SelectedIndex)
			{
			    case 1: {Model.objM [0].iActMode = interactionMode.ACTIVE;Model.objM [0].iAct = true; break;}
			    case 2: {Model.objM [0].iActMode = interactionMode.PASSIVE;Model.objM [0].iAct = true;break;}
			    case 0: {Model.objM [0].iActMode = interactionMode.NO_INTERACTION;Model.objM [0].iAct = false;break;}
			}
        	if(!setupAllVar_active) setupAllVariables();
		}


        /// <summary>
        /// Programmatic selections during setupAllVariables are ignored, so only a user choice
        /// changes the object's colour.
        /// </summary>
        private void cbo_Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!setupAllVar_active)
            {
                Model.objM[0].colorIndex = cbo_Color.SelectedIndex;
                // Colour index first, then the colour itself is applied through
                // SetMicrobeColor_byColorIndex.
                Model.objM[0].SetMicrobeColor_byColorIndex(Model.objM[0].colorIndex);
                // The colour name is kept only for entry 1 and cleared for every other entry.
                if (cbo_Color.SelectedIndex != 1) fld_colorName.Text = "";
            }
        }//cbo_Color_SelectedIndexChanged
	
	}
}
