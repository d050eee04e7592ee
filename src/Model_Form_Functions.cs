	/*
	 * Handles the model window's menu commands: each handler opens a dialog form, changes the
	 * shared model arrays and flags (objM, objSPH, frictRule, gField, modelParam), or passes the
	 * current selection to a helper routine. Object arrays are walked from index 1 up to and
	 * including their last* counter. Element 0 of objM, objK and objED receives calls that take
	 * indices or group numbers, such as fragment creation, linking and ring shaping. Selection
	 * lives in selectedObj, selectedObj2, selectedActuator, selectedDamper and selectedElem. The
	 * layout routines place the view windows, both tool windows and openGLwnd from
	 * screenBitsBounds, and they record activeLayoutIndex so that the tool-window handlers can
	 * apply the same layout again.
	 */
	namespace sonar
	{
		using System;
		using System.Collections.Generic;
		using System.IO;
		using System.Windows.Forms;
		using System.Drawing;
		using System.Drawing.Drawing2D;
		
		public partial class Model : System.Windows.Forms.Form
		{

		  	void menuExtForces_GravitationLab_Edit_Click(System.Object sender, System.EventArgs e)
			{
				EditGravitation frmEditGravity = new EditGravitation();
				frmEditGravity.ShowDialog();
            }
            
		    /// <summary>
		    /// Gives every selected object OWN_GRAVITY and switches the global field to CENTRAL.
		    /// With lastMicrobe at 0, nothing changes, not even gField.
		    /// </summary>
		    void menuExtForces_GravitCentral_Set_Sel_Click(System.Object sender, System.EventArgs e)
			{
				int  n;
				
				if (lastMicrobe > 0)
				{
					for(n=1;n<=lastMicrobe;n++)
					{
						if (objM[n].selected == true) objM[n].gravity = objectGravity.OWN_GRAVITY;	
					}
					gField.fldType = gravitationFieldType.CENTRAL;
					gField.inUse = true;
					// The tree is refreshed only while the ObjectTool window is open. Throughout
					// this code, argument 3 goes with the CENTRAL field and argument 0 with
					// UNIFORM.
					if (ObjectTool.Active == true) ObjectTool.treeView1_ReplaceField("gravitation",3);
				}
			}

		    /// <summary>
		    /// Same as the selection variant, but applied to every object whether or not it is
		    /// selected.
		    /// </summary>
		    void menuExtForces_GravitCentral_Set_All_Click(System.Object sender, System.EventArgs e)
			{
				int  n;
				
				if (lastMicrobe > 0)
				{
					for (n=1;n<=lastMicrobe;n++)
					{
						objM[n].gravity = objectGravity.OWN_GRAVITY;
					}
					gField.fldType = gravitationFieldType.CENTRAL;
					gField.inUse = true;
					if (ObjectTool.Active == true) ObjectTool.treeView1_ReplaceField("gravitation",3);
				}
			}
			
		    /// <summary>
		    /// Returns the selected objects to EXT_GRAVITY, then scans all objects: the field stays
		    /// CENTRAL while any object still has OWN_GRAVITY, otherwise it falls back to UNIFORM.
		    /// Example: objects 1 and 2 are selected and all three have OWN_GRAVITY; after the
		    /// first loop only object 3 keeps it, so test is true and the field stays CENTRAL.
		    /// gField.inUse is left untouched.
		    /// </summary>
		    void menuExtForces_GravitCentral_Clear_Sel_Click(System.Object sender, System.EventArgs e)
			{
				int  n;
				bool test = false;
				
				if (lastMicrobe > 0)
				{
					for(n=1;n<=lastMicrobe;n++)
					{
						if (objM[n].selected == true) objM[n].gravity = objectGravity.EXT_GRAVITY;
					}
				}
				if (lastMicrobe > 0)
				{
					for(n=1;n<=lastMicrobe;n++)
					{
						if (objM[n].gravity == objectGravity.OWN_GRAVITY)
						{
							ObjectTool.treeView1_ReplaceField("gravitation",3);
							test = true;
							break;
						}
					}
				}
			    // With no objects, test stays false, so the field becomes UNIFORM and the tree
			    // shows state 0.
			    if (test) 
			    {
			    	gField.fldType = gravitationFieldType.CENTRAL;
			    }
			    else
			    {
				    ObjectTool.treeView1_ReplaceField("gravitation",0);
				    gField.fldType = gravitationFieldType.UNIFORM;
			    }
			}

		    /// <summary>
		    /// The field and the tree are reset to UNIFORM even when the model has no objects.
		    /// </summary>
		    void menuExtForces_GravitCentral_Clear_All_Click(System.Object sender, System.EventArgs e)
			{
				int  n;
				
				if (lastMicrobe > 0)
				{
					for (n=1;n<=lastMicrobe;n++)
					{
						objM[n].gravity = objectGravity.EXT_GRAVITY;
					}
				}
				gField.fldType = gravitationFieldType.UNIFORM;
				ObjectTool.treeView1_ReplaceField("gravitation",0);
			}

		    void menuExtForces_EditGlobalFriction_Click(System.Object sender, System.EventArgs e)
			{
				EditFrictionSimple frmEditFriction = new EditFrictionSimple();
				frmEditFriction.ShowDialog();
			}

			/// <summary>
			/// The current check mark decides the direction: an unchecked item turns friction on, a
			/// checked one turns it off.
			/// </summary>
			void menuExtForces_FrictionEnable_Click(System.Object sender, System.EventArgs e)
			{
				if (this.menuExtForces_FrictionEnable.Checked == false)
				{
					setGlobalFriction(true);
				}
				else
				{
					setGlobalFriction(false);
				}
			}
			
            /// <summary>
            /// Sets modelParam.frictionActiv, the check mark and the caption to one state, so the
            /// caption always names what the next click will do.
            /// </summary>
            public void setGlobalFriction(bool state)
			{
				if (state == true)
				{
                    modelParam.frictionActiv = true;;
					this.menuExtForces_FrictionEnable.Checked = true;
					this.menuExtForces_FrictionEnable.Text = "Friction Enabled -> Disable Friction";
				}
				else
				{
                    modelParam.frictionActiv =false;
					this.menuExtForces_FrictionEnable.Checked = false;
					this.menuExtForces_FrictionEnable.Text = "Friction Disabled -> Enable Friction";
				}
            }
			
		    /// <summary>
		    /// With two objects selected, looks for a bilateral rule (unilateral false) whose
		    /// obj1/obj2 pair holds both objects in either order. With one object selected, looks
		    /// for a unilateral rule whose obj1 is that object. The first match is opened
		    /// modelessly by its index. Example: selectedObj 4, selectedObj2 7, and rule 2 has obj1
		    /// 7 and obj2 4, so rule 2 is edited.
		    /// </summary>
		    void menuExtForces_BilateralFriction_Click(System.Object sender, System.EventArgs e)
			{
				int si,so;
				bool found=false;   
                
			     // The pair test comes first, so a second selection always takes precedence over
			     // the single-object path.
			     if ((selectedObj>0)&&(selectedObj2>0))
			     {
				     if(lastFrictRule>0) 
				     {
					     for(si=1;si <= lastFrictRule; si++) 
					     {
						     if (frictRule[si].unilateral==false)
						     {
						     	if (frictRule[si].obj1 == selectedObj || frictRule[si].obj2==selectedObj){
							     	if (frictRule[si].obj1 == selectedObj2 || frictRule[si].obj2==selectedObj2){
								     	EditFrictionBilateral frmEditFriction = new EditFrictionBilateral(si);
								     	frmEditFriction.Show();
								     	found = true;
								     	break;
								     }
								}
						     }
						}
				     }
				     // No matching rule was found, so the editor receives 0 in place of a rule
				     // index.
				     if (found==false){
					     EditFrictionBilateral frmEditFriction = new EditFrictionBilateral(0);
					     frmEditFriction.Show();
				     }
			     }
			     else if (selectedObj > 0) 
			     {
				     if(lastFrictRule>0) 
				     {
					     for(si=1;si <= lastFrictRule; si++) 
					     {
						    if (frictRule[si].unilateral == true)
						    {
						    	if (frictRule[si].obj1 == selectedObj){
						    		EditFrictionUnilateral frmEditFriction = new EditFrictionUnilateral(si);
						    		frmEditFriction.Show();
						    		found = true;
						     		break;
						     	}
					    	}
					     }
				     }
				     if (found==false){
					    EditFrictionUnilateral frmEditFriction = new EditFrictionUnilateral(0);
					    frmEditFriction.Show();
				     }
			     } else 
			     {
				     MessageBox.Show("Information: one or two objects have to be selected prior calling this function");
			     }
			}

		    /// <summary>
		    /// Unlike the object loops, this one starts at 0, so objK[0] is reset as well, up to
		    /// and including lastLink.
		    /// </summary>
		    void menuFunctions_ResetAllLinkAngles_Click(System.Object sender, System.EventArgs e)
			{
				int si;
				
				for (si=0;si <= lastLink ; si++)
				{
					objK[si].ResetAngle();
				}
			}

            void menuFunctions_EditMaterial_Group_Click(System.Object sender, System.EventArgs e)
			{
			}
			
            void menuFunction_EditMatPropIndivGroup_Click(System.Object sender, System.EventArgs e)
			{
				// Indices start at 1, so any value below 1 means nothing is selected.
				if(selectedObj<1)
				{
					MessageBox.Show("error: there is no object selected!");
					return;
				}
				EditMaterial_OneProperty frmEditMateriaProperty = new EditMaterial_OneProperty();
				frmEditMateriaProperty.ShowDialog();
			}
			
            void menuFunction_YieldCriteria_Click(System.Object sender, System.EventArgs e)
			{
				YieldCriteria frmYieldCriteria = new YieldCriteria();
				frmYieldCriteria.ShowDialog();
			}
			
            void menuFunction_EditMatStressStrainFct_Click(System.Object sender, System.EventArgs e)
			{
				EditMaterialParameter frmEditMaterialParameter = new EditMaterialParameter();
				frmEditMaterialParameter.ShowDialog();
			}
			
            void menuFunction_EditMatStressStrainVar_Click(System.Object sender, System.EventArgs e)
			{
				EditMaterialVariablen frmEditMaterialVariablen = new EditMaterialVariablen();
				frmEditMaterialVariablen.ShowDialog();
			}

            /// <summary>
            /// A directly selected object may be moved only if its link chain reaches neither a
            /// fixpoint nor a fixed object. If an actuator or damper is selected instead, its bObj
            /// is moved.
            /// </summary>
            void menuFunctions_translateSelection_Click(System.Object sender, System.EventArgs e)
			{
				int  n,ob;
				
				if (selectedObj>0)  
				{
					bool test1=false;
					bool test2=false;
					// The fixed-object check runs only when no fixpoint was found, because either
					// result blocks the move.
					test1 = objM[selectedObj].hasFixPtInLinkChain();
					if (test1==false) {
					    test2 = objM[selectedObj].hasFixObjInLinkChain();
					}
					if (test1 || test2)  {
						Beep();
						MessageBox.Show("you are trying to move an object in a linked chain of objects attached to a fixpoint!","sonar",MessageBoxButtons.OK,MessageBoxIcon.Information);
						// The selection is cleared before returning, so a rejected move leaves
						// nothing selected.
						DeselectAll();
						return;
					}
					
					EditTranslation frmEditTranslation = new EditTranslation(selectedObj);
					frmEditTranslation.ShowDialog();
				}
				else if (selectedActuator > 0)
				{
					 // Temporarily makes the actuator's bObj the selected object, because the
					 // dialog and the selection flag work on objects. A bObj of 0 skips the dialog
					 // entirely.
					 ob = selectedActuator;
					 n = actrPtr[ob].bObj;
					 if (n>0)
					 {
						 selectedObj = n;
						 objM[n].selected = true;
						 EditTranslation frmEditTranslation = new EditTranslation(n);
						 frmEditTranslation.ShowDialog();
						 // This runs only after the modal dialog closes. It clears the temporary
						 // object selection, then passes false for the actuator's own selection.
						 selectedObj = 0;
						 objM[n].selected = false;
						 pushSelectedActuator(ob,false);
					 }
				}
	            else if (selectedDamper > 0)
				{
					// Same temporary-selection pattern as the actuator branch, using the damper's
					// bObj.
					ob = selectedDamper;
					n = dampPtr[ob].bObj;
					if (n>0)
					{
						selectedObj = n;
						objM[n].selected = true;
						EditTranslation frmEditTranslation = new EditTranslation(n);
						frmEditTranslation.ShowDialog();
						selectedObj = 0;
						objM[n].selected = false;
						pushSelectedDamper(ob,false);
					}
				}
				else
				{
					MessageBox.Show("Information: please select an object prior calling this function");
			    }
			}

            /// <summary>
            /// Follows the same selection rules as translation, including the temporary selection
            /// of an actuator's or damper's bObj, but without the fixed-chain check.
            /// </summary>
            void menuFunctions_rotateSelection_Click(System.Object sender, System.EventArgs e)
			{
				int  n,ob;
				
				if (selectedObj>0)  
				{
					EditRotation frmEditRotation = new EditRotation(selectedObj);
					frmEditRotation.ShowDialog();
				}
				else if (selectedActuator > 0) {
					ob = selectedActuator;
					n = actrPtr[ob].bObj;
					if (n>0) {
							selectedObj = n;
							objM[n].selected = true;
							EditRotation frmEditRotation = new EditRotation(n);
							frmEditRotation.ShowDialog();
							selectedObj = 0;
							objM[n].selected = false;
							pushSelectedActuator(ob,false);
					}
					
				}
				else if (selectedDamper > 0) {
					ob = selectedDamper;
					n = dampPtr[ob].bObj;
					if (n>0) {
							selectedObj = n;
							objM[n].selected = true;
							EditRotation frmEditRotation = new EditRotation(n);
							frmEditRotation.ShowDialog();
							selectedObj = 0;
							objM[n].selected = false;
							pushSelectedDamper(ob,false);
					}
					
				}
				else
				{
					MessageBox.Show("Information: please select an object prior calling this function");
			    }
			}
		
            void menuFunctions_rotateXY15_Click_1(System.Object sender, System.EventArgs e)
			{
				rotateObjectSelection_XY15();
			}
			
            void menuFunctions_rotateY90_Click(System.Object sender, System.EventArgs e)
			{
				rotateObjectSelection_Y90();
			}
			
            /// <summary>
            /// Despite the handler's name, this calls the 180-degree routine.
            /// </summary>
            void menuFunctions_rotateZ09_Click(System.Object sender, System.EventArgs e)
			{
				rotateObjectSelection_Z180();
			}
			
            void menuFunctions_SetWireEndingsSpacialFixed_Click(System.Object sender, System.EventArgs e)
			{
				DialogResult answer;
				
				// Any answer other than Yes leaves every wire ending as it is.
				answer = MessageBox.Show("do you really want to spacially fix all wire-endings?", "sonar", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (answer == DialogResult.Yes) 
				{
					FixInSpace_AllWireEnd();
				}
			}
			
            void menuFunctions_KeyObjRelation_Click(System.Object sender, System.EventArgs e)
			{
				EditKeyObjectRelation frmEditKeyObjectRelation = new EditKeyObjectRelation();
				frmEditKeyObjectRelation.ShowDialog();
			}
			
            /// <summary>
            /// After the tooth-count dialog closes, shapes the chosen element into a ring of NZ
            /// teeth around the origin, then regroups the result.
            /// </summary>
            void menuFunctions_ConcatenateContourToShape_Click(System.Object sender, System.EventArgs e)
			{
				int NZ;      // number of teeth
				int ouu;
				ext2D centre;
				
				EditNumberOfTeeth frmEditNumberofTeeth = new EditNumberOfTeeth();
				frmEditNumberofTeeth.ShowDialog();
      			
				// ZZ is read only after the modal dialog has closed.
				NZ = ZZ;  //number of Teeth
				centre.x = 0.0;
				centre.y = 0.0;
				centre.inUse = true;
				// With no element selected, falls back to the first element that is in use and
				// selected as a group. If none qualifies, selectedElem keeps its value of 0 or
				// less and is passed on unchanged.
				if (selectedElem <= 0) 
				{
					for (ouu = 1; ouu<=lastobjED; ouu++) 
					{
						if (objED[ouu].inUse && objED[ouu].selected_asGroup) 
						{
							selectedElem = ouu;
							break;
						}
					}
				}
				
				objED[0].ShapeRing(selectedElem,centre,NZ);
				DeselectAll();
				// The order matters: the selection is cleared and element 0 is ungrouped before
				// the shaped element is regrouped as closed data, with 4 passed to both calls.
				objED[0].doUngroup(4);
				objED[selectedElem].doGroupClosedData(4);
				UpdateAllViews();
			}
			
            /// <summary>
            /// Recomputes the centre of mass only for TUBE_SEGMENT objects, from their two radii
            /// and sweep angle; all other primitive types are skipped.
            /// </summary>
            void menuFunctions_RecalcCentreOfMass_Click(System.Object sender, System.EventArgs e)
			{
				int n;
				bool output = false;

				if (lastMicrobe <= 0) return;
				
				for (n = 1; n <= lastMicrobe; n++)
				{
				   switch (objM[n].primType)
				   {
						case primitiveType.TUBE_SEGMENT :
						{
							double radius1, radius2, sweepAngle;
							// The output flag limits the notice to one message per run. Example:
							// five tube segments give one message box and five recalculations.
							if (output == false)
							{
								MessageBox.Show("Information: recalculating tube segments...");
								output = true;
							}
							radius1 = objM[n].primData.radius;
							radius2 = objM[n].primData.radius2;
							sweepAngle = objM[n].primData.sweepAngle;
							objM[n].TubeSegment_recalcCentreOfMass(radius1, radius2, sweepAngle);
						}
						break;
								
						default : break;
					}	
				}
			}
			
            void menuFunctions_ProjNorlabex_1_Click(System.Object sender, System.EventArgs e)
			{
				int spgr1, spgr2;
				// n is fixed at 3, so the inclined-fragment path is the one taken.
				int n=3;
				
				if (n == 2) 
				{
					// lastMicrobeGroupNr is read before and after the creation call, and both
					// readings are passed to the linking call.
					spgr1 = lastMicrobeGroupNr;
					objM[0].CreateCylinderFragmentsInVolume_Longitudinal();
					spgr2 = lastMicrobeGroupNr;
					objM[0].LinkCylinderFragmentsInVolume(spgr2,spgr1);
				} 
				else if (n == 3) 
				{
					spgr1 = lastMicrobeGroupNr;
					objM[0].CreateCylinderFragmentsInVolume_Inclined();
					spgr2 = lastMicrobeGroupNr;
					// After fragments are created and removed, the object, link and iAct rule
					// trees of ObjectTool are rebuilt from the model.
					objM[0].DeletedObsoleteFibreFragments();  
					ObjectTool.treeView1_setupObjectStructure();
					ObjectTool.treeView1_setupLinkStructure();
					ObjectTool.treeView1_setupiActRuleStructure();
				} 
			}
			
			/// <summary>
			/// Links two supergroups: spgr1 is the objGroupNr_S1 of the first CYLINDER, and spgr2
			/// that of the first CUBOID or PRISM. Example: cylinders in supergroup 2 and the first
			/// cuboid in supergroup 5 lead to LinkCylinderFragmentsInVolume_3(2,5).
			/// </summary>
			void menuFunctions_ProjNorlabex_LinkFibres_Click(System.Object sender, System.EventArgs e)
			{
				int n, ouu, dd;
    			int spgr1=0;
  				int spgr2=0;
  				bool found = false;
				
				int n2 = 3;
				
				if (lastMicrobe > 0) 
				{
					dd = 1;
					for (n = 1; n <= lastMicrobe; n++) 
					{
						if (objM[n].primType == primitiveType.CYLINDER) 
						{
							spgr1 = objM[n].objGroupNr_S1;
							break;
						}
					}
					dd=1;
					// The !found condition stops the scan after the first cuboid or prism.
					for (n = dd; n <= lastMicrobe && !found; n++) 
					{
						switch (objM[n].primType)
						{
							case primitiveType.CUBOID:
							case primitiveType.PRISM:
								spgr2 = objM[n].objGroupNr_S1;
								found = true;
							break;
							
							default: break;
						}
					}
				}
				// Equal numbers only raise a message; execution continues. With no objects at all,
				// both values stay 0, so both this message and the zero message below appear and
				// no linking happens.
				if (spgr1 == spgr2) 
				{
					MessageBox.Show("error in function 'menuFunctions_ProjNorlabex_LinkFibres_Click()': both supergroups have the same number?");
				}
				if (n2 == 3) 
				{
					// Linking needs both supergroup numbers to be positive.
					if (spgr1 > 0 && spgr2 > 0) 
					{
	          		      objM[0].LinkCylinderFragmentsInVolume_3(spgr1,spgr2);
	          		} 
					else 
					{
	        			  MessageBox.Show("error in function 'menuFunctions_ProjNorlabex_LinkFibres_Click()': one of the supergroup numbers = 0?");
	        		}
				}
			}
			
            void menuFunctions_DisplayGroupProperties_Click(System.Object sender, System.EventArgs e)
			{
				DisplayGroupProperties frmDisplayGroupProperties = new DisplayGroupProperties();
				frmDisplayGroupProperties.ShowDialog();
			}
			
            void menuFunctions_transformChain_Type1Type2_Click(System.Object sender, System.EventArgs e)
			{
				DialogResult answer;
				if (selectedObj > 0) 
				{
					// Only the selected object is passed; the transform routine works from that
					// object.
					answer = MessageBox.Show("do you really want to transform the selected chain into a Type_2 chain?\r\n(cannot be undone)'","sonar", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if (answer == DialogResult.OK) 
					{
						CreateChain.Transform_Type1_2_Type2(selectedObj);
					}
					
			    } 
				else 
				{
			       answer = MessageBox.Show("please select an object of the chain prior calling this function","sonar",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			    }
			}
                    
            void menuFunctions_resetCycleCounter_Click(System.Object sender, System.EventArgs e)
			{
				DialogResult answer;
			    // Nothing is asked when the counter is already 0. When it is above 0, the status
			    // bar is refreshed whether the answer is OK or Cancel.
			    if (modelParam.cycleNr > 0)
				{
			       answer = MessageBox.Show("do you really want to reset the cycle counter of this model?\r\n(cannot be undone)'","sonar", 
			                                MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if (answer == DialogResult.OK)
					{
			           modelParam.cycleNr=0;
				    }
			        this.setStatusBarInfo();			
			    }
			}
			
            void menuFunctions_resetSimulationTime_Click(System.Object sender, System.EventArgs e)
			{
				DialogResult answer;
				
			    if (modelParam.t > 0)
				{
			       answer = MessageBox.Show("do you really want to reset the simulation time to zero?\r\n(cannot be undone)'","sonar",
			                                MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if (answer == DialogResult.OK)
					{
			           modelParam.t=0;
			           // Confirming resets both t and dt, not just the time.
			           modelParam.dt = 0.001;
				    }
			        this.setStatusBarInfo();			
			    }
			}
			
            void menuTool_ObjectTool_Click(System.Object sender, System.EventArgs e)
			{
				// A second window is not created while one is Active. The setup routines move both
				// macroTool and objectTool, so both fields must refer to windows when a layout
				// with index 1 to 3 is applied.
				if(!ObjectTool.Active)
				{
					objectTool = new ObjectTool();
					objectTool.Show();
					
		            // Any other activeLayoutIndex leaves the new window where it opened.
		            switch (activeLayoutIndex) {
		                default : break;
		                
		                case 1 :
		                  setup_StandardLayout_1();
		                break;
		                
		                case 2 : 
		                  setup_StandardLayout_2();
		                break;
		                
		                case 3 :
		                  setup_StandardLayout_3();
		                break;
		            }
				}
			}
				
            void menuTool_macroTool_Click(System.Object sender, System.EventArgs e)
			{
				if(!MacroTool.Active)
				{
					macroTool = new MacroTool();
					macroTool.Show();
		            switch (activeLayoutIndex) {
		                default : break;
		                
		                case 1 : 
		                  setup_StandardLayout_1();
		                break;
		                
		                case 2 :
		                  setup_StandardLayout_2();
		                break;
		                
		                case 3 :
		                  setup_StandardLayout_3();
		                break;
		            }
				}
			}
				
            /// <summary>
            /// Adds a front view. lastViewWindow is incremented before Add, so it indexes the new
            /// window only while it equals viewWindow.Count - 1 beforehand.
            /// </summary>
            void menuWindows_NewView_Front_Click(System.Object sender, System.EventArgs e)
			{			
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.FRONT_VIEW,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				// The scale is copied from viewWindow[0] after Show. The zoom-out/zoom-in pair
				// that follows then runs across all views.
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				zoomOut_All();
				zoomIn_All();
				viewWindow[lastViewWindow].Invalidate();
			}
			
            void menuWindows_NewView_SideLeft_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.SIDE_VIEW_LEFT,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				zoomOut_All();
				zoomIn_All();
				viewWindow[lastViewWindow].Invalidate();
				
			}
			
            void menuWindows_NewView_SideRight_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.SIDE_VIEW_RIGHT,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				zoomOut_All();
				zoomIn_All();
				viewWindow[lastViewWindow].Invalidate();
			}
			
            void menuWindows_NewView_Top_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.TOP_VIEW,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				zoomOut_All();
				zoomIn_All();
				viewWindow[lastViewWindow].Invalidate();
			}
			
            void menuWindows_NewView_Bottom_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.BOTTOM_VIEW,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				zoomOut_All();
				zoomIn_All();
				viewWindow[lastViewWindow].Invalidate();
			}
			
            /// <summary>
            /// Like the other new-view handlers, but without the zoom pair.
            /// </summary>
            void menuWindows_NewView_Perspective_VPT_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.PERSPECTIVE_VIEWPOINT,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				viewWindow[lastViewWindow].Invalidate();
			}

            void menuWindows_NewView_Perspective_ISO_Click(System.Object sender, System.EventArgs e)
			{
				lastViewWindow++;
				viewWindow.Add(new Viewname(viewDirection.PERSPECTIVE_ISOMETRIC,modelParam.unitWorld,modelParam.gridDensity));
				viewWindow[lastViewWindow].MdiParent = this;
				viewWindow[lastViewWindow].Show();
				viewWindow[lastViewWindow].theViewData.scaleFactor = viewWindow[0].theViewData.scaleFactor;
				viewWindow[lastViewWindow].Invalidate();
			}
			
            void menuWindows_CascadeViews_Click(System.Object sender, System.EventArgs e)
			{
				this.LayoutMdi(MdiLayout.Cascade);
			}
			
			void menuWindows_TileViews_Click(System.Object sender, System.EventArgs e)
			{
				LayoutMdi(MdiLayout.TileHorizontal);
			}
			
            void menuWindows_StdLayout_1_Click(System.Object sender, System.EventArgs e){
			    // lastViewWindow 2 means exactly three views at indices 0 to 2. The fourth pane of
			    // a standard layout is openGLwnd, which the setup routine places itself.
			    if (lastViewWindow == 2) 
			    { 
				    this.LayoutMdi(MdiLayout.TileHorizontal);
					setup_StandardLayout_1();
			    } else
			    {
			      MessageBox.Show("standard Layouts are made for 4 views only.\nuse 'Tile Windows' instead.","sonar",MessageBoxButtons.OK,MessageBoxIcon.Information);
			    }
			}
			
			/// <summary>
			/// Sets activeLayoutIndex first, tiles the MDI children, then overrides positions. The
			/// tool windows stack at the right edge, 256 wide. The front, top and side-left views
			/// and openGLwnd fill the rest in two columns split at up2; view heights stay as the
			/// tiling left them.
			/// </summary>
			public static void setup_StandardLayout_1()
			{
				activeLayoutIndex = 1;
				viewWindowOwner.LayoutMdi(MdiLayout.TileHorizontal);
				int ii;
				int WIDTH_MACRODLG = 256;  //do not touch!!
				int wm = WIDTH_MACRODLG;
				int hm = 300;
				Rectangle rect = screenBitsBounds;
				macroTool.Top  = rect.Height - hm -29;
				macroTool.Left = rect.Right - wm;
				macroTool.Height = hm;
				macroTool.Width = wm;
				objectTool.Top  = 44;
				objectTool.Left = rect.Right - wm;
				objectTool.Height = rect.Height - hm -73;
				objectTool.Width = wm;
				// Example with a 1920x1080 screen: macroTool.Top is 751 and its Left is 1664,
				// objectTool.Height is 707, left2 is (1920-256)/2 = 832, and up2 is (1080-166)/2 =
				// 457. Side-left and openGLwnd start at x 832 with width 830.
				int left2 = (rect.Right - wm)/2;
				int up2 = (screenBitsBounds.Height - 166)/2;
				for (ii=0;ii<=lastViewWindow;ii++)
				{
					switch (viewWindow[ii].theViewType)
					{
						case viewDirection.FRONT_VIEW :
							viewWindow[ii].Left = 0;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = 0;
							break;
						case viewDirection.TOP_VIEW :
							viewWindow[ii].Left = 0;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = up2;
							break;
						case viewDirection.SIDE_VIEW_LEFT :
							viewWindow[ii].Left = left2;
							viewWindow[ii].Width = left2-2;
							viewWindow[ii].Top = 0;
							break;
						// View types other than these three keep their tiled position.
						default :
							break;
					}	
				}
				openGLwnd.Left = left2;
				openGLwnd.Width = left2-2;
				openGLwnd.Top = up2;
			}
			 
            void menuWindows_StdLayout_2_Click(System.Object sender, System.EventArgs e)
            {
                  if (lastViewWindow == 2)
                  {
                      this.LayoutMdi(MdiLayout.TileHorizontal);
					  setup_StandardLayout_2();
                  }
                  else
                  {
                      MessageBox.Show("standard Layouts are made for 4 views only.\nuse 'Tile Windows' instead.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  }
            }
            
			/// <summary>
			/// Same as layout 1, except that left2 is half of rect.Right minus 1. The two columns
			/// therefore span the whole width and overlap the tool column. Example: at 1920 wide,
			/// left2 is 959 and the right column reaches 1916, while the tools start at 1664.
			/// </summary>
			public static void setup_StandardLayout_2() {
			 	activeLayoutIndex = 2;
				viewWindowOwner.LayoutMdi(MdiLayout.TileHorizontal);
				int ii;
				int WIDTH_MACRODLG = 256;  //do not touch!!
				int wm = WIDTH_MACRODLG;
				int hm = 300;
				Rectangle rect = screenBitsBounds;
				macroTool.Top  = rect.Height - hm -29;
				macroTool.Left = rect.Right - wm;
				macroTool.Height = hm;
				macroTool.Width = wm;
				objectTool.Top  = 44;
				objectTool.Left = rect.Right - wm;
				objectTool.Height = rect.Height - hm -73;
				objectTool.Width = wm;
				int left2 = rect.Right/2-1;
				int up2 = (screenBitsBounds.Height - 166)/2;
				for (ii=0;ii<=lastViewWindow;ii++) {
					switch (viewWindow[ii].theViewType) {
						case viewDirection.FRONT_VIEW :
							viewWindow[ii].Left = 0;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = 0;
							break;
						case viewDirection.TOP_VIEW :
							viewWindow[ii].Left = 0;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = up2;
							break;
						case viewDirection.SIDE_VIEW_LEFT :
							viewWindow[ii].Left = left2;
							viewWindow[ii].Width = left2-2;
							viewWindow[ii].Top = 0;
							break;
						default :
							break;
					}	
				}
				openGLwnd.Left = left2;
				openGLwnd.Width = left2-2;
				openGLwnd.Top = up2;
			}
            
            void menuWindows_StdLayout_3_Click(System.Object sender, System.EventArgs e){
              if (lastViewWindow == 2){
                  this.LayoutMdi(MdiLayout.TileHorizontal);
				  setup_StandardLayout_3();
              }else{
                  MessageBox.Show("standard Layouts are made for 4 views only.\nuse 'Tile Windows' instead.","sonar",MessageBoxButtons.OK,MessageBoxIcon.Information);
              }
              	
            }
			
			/// <summary>
			/// Puts the tool windows at the left edge and shifts every pane right by wm-2, which is
			/// 254. Example at 1920x1080: macroTool.Top is 726, objectTool.Height is 614, left2 is
			/// 832, and side-left and openGLwnd start at x 1086 with width 830.
			/// </summary>
			public static void setup_StandardLayout_3() {
				activeLayoutIndex = 3;
				viewWindowOwner.LayoutMdi(MdiLayout.TileHorizontal);
				int ii;
				int WIDTH_MACRODLG = 256;  //do not touch!!
				int wm = WIDTH_MACRODLG;
				int hm = 300;
				Rectangle rect = screenBitsBounds;
				macroTool.Top  = rect.Height - hm -54;
				macroTool.Left = 0;
				macroTool.Height = hm;
				macroTool.Width = wm;
				objectTool.Top  = 112;
				objectTool.Left = 0;
				objectTool.Height = rect.Height - hm -166;
				objectTool.Width = wm;
				int left2 = (rect.Right - wm)/2;
				int up2 = (screenBitsBounds.Height - 166)/2;
				for (ii=0; ii<=lastViewWindow; ii++) {
					switch (viewWindow[ii].theViewType) {
						case viewDirection.FRONT_VIEW :
							viewWindow[ii].Left = wm-2;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = 0;
							break;
						case viewDirection.TOP_VIEW :
							viewWindow[ii].Left = wm-2;
							viewWindow[ii].Width = left2;
							viewWindow[ii].Top = up2;
							break;
						case viewDirection.SIDE_VIEW_LEFT :
							viewWindow[ii].Left = wm + left2-2;
							viewWindow[ii].Width = left2-2;
							viewWindow[ii].Top = 0;
							break;
						default : break;
					}	
				}
				openGLwnd.Left = wm+left2-2;
				openGLwnd.Width = left2-2;
				openGLwnd.Top = up2;
			}
            
            void menuHelp_Info_Click(System.Object sender, System.EventArgs e)
			{
				AboutSonar aboutSonar = new AboutSonar();
				aboutSonar.ShowDialog();
			}
			
            void menuHelp_Documents_Click(System.Object sender, System.EventArgs e)
			{
				Homepage setHomepage = new Homepage();
				setHomepage.Show();
			}
			
		    /// <summary>
		    /// Transforms the links of the cable holding the selected object, only after the user
		    /// confirms with OK.
		    /// </summary>
		    void menuModules_Cable_NBT2CTR120_Click(System.Object sender, System.EventArgs e)
			{
				DialogResult answer;
				
				if (selectedObj > 0) 
				{
			       answer = MessageBox.Show("do you really want to transform all related Links?", "sonar", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
				   if (answer == DialogResult.OK) 
				   {
				      // The cable is the supergroup of the selected object (strands and braids,
				      // mode 2) or else its group (helix wire, mode 1), as the cable dialogs pass it.
				      if (objM[selectedObj].objGroupNr_S1 > 0)
				         objK[0].Transform_NBT_2_CTR120(objM[selectedObj].objGroupNr_S1, 2);
				      else if (objM[selectedObj].objGroupNr > 0)
				         objK[0].Transform_NBT_2_CTR120(objM[selectedObj].objGroupNr, 1);
				      else
				         MessageBox.Show("the selected object is not a member of a cable group","sonar",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				      // The views are redrawn after each of the three branches, including the
				      // warning branch.
				      UpdateAllViews();
				   }
			    } 
				else 
				{
			       answer = MessageBox.Show("please select an object of a cable prior calling this function","sonar",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			    }
			}
			
			void menuModule_Profile_SheetMetalProfile_Test_Click(System.Object sender, System.EventArgs e)
			{
                // Runs the profile builder with fixed arguments and no user input; 0.258*1000
                // evaluates to 258.
                CreateProfil_Blech.Create_ProfileSheet_FromCurve(0.3, 0.258*1000, 18,
                40, 7.8, 2.1);
			}
			
			void menuModule_Chain_SetVelocity_Click(object sender, System.EventArgs e)
			{
				// The velocity dialog opens only when an object is selected.
				if (selectedObj>0) {
					ModuleChain_setInitialVelocity frmSet = new ModuleChain_setInitialVelocity();
					frmSet.ShowDialog();
				} else 
				{
					MessageBox.Show("please select an object of the chain (chain side bar) prior calling this function","sonar",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			
			void menuModul_Particle_selectAll_Click(System.Object sender, System.EventArgs e)
			{
				selectAll_objSPH();
			}

			/// <summary>
			/// Shifts every particle by an independent offset on each axis, dd = -b + r*2b with r
			/// from NextDouble in [0,1), so the offset lies in [-b, b). Example: bx 0.018 and r
			/// 0.25 give dd -0.009. The offsets add to the current position, so repeated runs
			/// accumulate.
			/// </summary>
			void menuModul_Particle_RandomizePos_Click(System.Object sender, System.EventArgs e)
			{
				int   n;
				var answer = System.Windows.Forms.DialogResult.Cancel;
		
		        System.Random rnd = new System.Random();
		        double randomValue;
		        double bx;
		        double by;
		        double bz;

				answer = MessageBox.Show("do you really want to randomize the position of all particles?","sonar",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
		        if (answer == System.Windows.Forms.DialogResult.OK)
				{
						if (lastMicrobeSPH > 0)
						{
							bx = 0.018;
							by = 0.048;
							bz = 0.048;
							for (n=1; n<=lastMicrobeSPH; n++) 
							{
								randomValue = rnd.NextDouble();
								double dd = -bx + randomValue * 2 * bx;
								objSPH[n].bPt.x += dd;

								randomValue = rnd.NextDouble();
								dd = -by + randomValue * 2 * by;
								objSPH[n].bPt.y += dd;

								randomValue = rnd.NextDouble();
								dd = -bz + randomValue * 2 * bz;
								objSPH[n].bPt.z += dd;
							}	
						}
				} 			
			}

			/// <summary>
			/// Assigns each particle one of three sizes from a single draw: r below 0.652 gives
			/// 0.0110 (65.2 percent), r up to 0.913 gives 0.0150 (26.1 percent), and higher values
			/// give 0.0215 (8.7 percent). The derived values are then recomputed from the size.
			/// </summary>
			void menuModul_Particle_RandomizeSize_Click(System.Object sender, System.EventArgs e)
			{
				int   n;
				var answer = DialogResult.Cancel;
		
		        System.Random rnd = new System.Random();
		        double randomValue;
		        double diam;
		        double Vol;
		        double mass;
		        double tta;

				answer = MessageBox.Show("do you really want to randomize the size of all particles?","sonar",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
		        if (answer == DialogResult.OK) 
				{
						if (lastMicrobeSPH > 0) 
						{
							for (n=1; n<=lastMicrobeSPH; n++) 
							{
								randomValue = rnd.NextDouble();
								
								if ( randomValue < 0.652 ) 
								{
									objSPH[n].objSize = 0.0110;
								} else if ( randomValue <= 0.913) 
								{
									objSPH[n].objSize = 0.0150;
								} else {
									objSPH[n].objSize = 0.0215;
								}
								diam = objSPH[n].objSize;
								// V is set to 4·d³·π/3. Example: d 0.0110 gives d³ 1.331e-6 and V
								// about 5.575e-6.
								objSPH[n].V = Vol = 4.0*diam*diam*diam*3.141592653589793/3;

								mass = objSPH[n].ro;
								// M is ro times V, so ro must already be set on each particle.
								objSPH[n].M = mass = mass*Vol;
								objSPH[n].tta.x = tta = 0.4*mass*diam*diam;
								objSPH[n].tta.y = tta;
								objSPH[n].tta.z = tta;
								// All three tta components equal 0.4·M·d², so tta_abs works out to
								// tta·√3.
								objSPH[n].tta_abs = System.Math.Sqrt(tta*tta + tta*tta + tta*tta);
							}
						}
				} 
			}

        void menuModul_Particle_EditViscosity_Click(object sender, EventArgs e)
        {
            EditViscosity frmEditViscosity = new EditViscosity();
            // Opens modelessly with Show, so the main window stays usable while the viscosity
            // editor is open.
            frmEditViscosity.Show();
        }
		
		void menuModule_Subassembly_CreateShackle_Click(object sender, EventArgs e)
			{
				CreateShackle frmCreateShackle = new CreateShackle();
				frmCreateShackle.ShowDialog();
			}
		}
		
	}
