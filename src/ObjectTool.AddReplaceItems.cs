/*
 * Keeps the ObjectTool form's static TreeView controls in step with the Model arrays. Each Add
 * method builds a label, usually the index, a space and a name, from one Model entry, appends a
 * node to the matching tree and sets its icon. Each Replace method either rewrites the text of the
 * root node at the shared node_selectedIndex or redraws everything through RebuildObjectTool.
 * Nearly every method does nothing while Model.objectTool_Locked or Model.macroExecution is set;
 * AddMathSpringByIndex tests only the lock, and RemoveAllItems tests neither. Several Add methods
 * find their parent node by its position among the root nodes of CtrlSystem_Tree or iActRule_Tree,
 * so those category nodes must already exist in a fixed order.
 */
using System;
using System.Windows.Forms;
namespace sonar
{	
	public partial class ObjectTool : Form
	{		
		/// <summary>
		/// Adds one root node to Field_Tree with icon 38. When Model.gField.inUse is false, the
		/// given name is ignored and the label becomes "gravitation (off)". For example,
		/// treeView1_ReplaceField passing "Lab gravitation (off)" on an empty tree ends up with
		/// "gravitation (off)".
		/// </summary>
		public static void treeView1_AddField(string name)
	    {
	        // This guard appears in almost every method here. While the tool is locked or a macro
	        // runs, the tree is left unchanged, so it can lag behind the Model until the tool is
	        // rebuilt.
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            TreeNode newNode = new TreeNode();
                if(Model.gField.inUse)
	            {
	                tempStr = name;     
                }
                else
	            {
	                tempStr = "gravitation (off)";
                }   
                newNode = Field_Tree.Nodes.Add(tempStr);
                newNode.ImageIndex        = 38;
                newNode.SelectedImageIndex= 38;
	        }		
	    }
	    /// <summary>
	    /// Labels the node with Model.lastFixpoint rather than with an index argument, so it must
	    /// be called after the new fixpoint has become the last one in the Model. For example,
	    /// lastFixpoint 4 and name "base" give "4 base" with icon 5.
	    /// </summary>
	    public static void treeView1_AddFixpoint(string name)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            TreeNode newNode = new TreeNode();
                tempStr = Model.lastFixpoint.ToString()+" "+name;
                newNode = Fixpoint_Tree.Nodes.Add(tempStr);
                newNode.ImageIndex        = 5;
                newNode.SelectedImageIndex= 5;
	        }		
	    }
	    /// <summary>
	    /// Index-driven variant that reads the name from Model.objF[i], for listing existing
	    /// fixpoints one at a time. i must be a valid index into objF.
	    /// </summary>
	    public static void treeView1_AddFixpointByIndex(int i)
	    {
	        if(!Model.macroExecution && !Model.objectTool_Locked)
	        {
	            string tempStr;
	            TreeNode newNode = new TreeNode();
                tempStr = i.ToString()+" "+Model.objF[i].name;
                newNode = Fixpoint_Tree.Nodes.Add(tempStr);	
                newNode.ImageIndex        = 5;
                newNode.SelectedImageIndex= 5;
	        }
	    }
	    /// <summary>
	    /// Adds a Link_Tree node for the link at Model.lastLink only when the grouping test below
	    /// passes and its type is one of the kinds listed in the first switch. Any other type gets
	    /// no node here.
	    /// </summary>
	    public static void treeView1_AddLink(string name)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            int obj1, obj2;
	            // The flag starts true. It is cleared when the first OBJECT end (class1 is checked
	            // before class2) belongs to a group or an S1 group. The four tests below set it
	            // true again whenever exactly one end is grouped at the same level.
	            bool ObjectsOK = true;
		        obj1 = Model.objK[Model.lastLink].obj1;
		        obj2 = Model.objK[Model.lastLink].obj2;
	            if( Model.objK[Model.lastLink].class1 == objectClass.OBJECT )
		        {
		            if(Model.objM[obj1].objGroupNr_S1 > 0)
		            {
		                ObjectsOK = false;
		            }
		            else if (Model.objM[obj1].objGroupNr > 0)
		            {
		                ObjectsOK = false;
		            }
		        }
		        else if( Model.objK[Model.lastLink].class2 == objectClass.OBJECT )
		        {
		            if(Model.objM[obj2].objGroupNr_S1 > 0)
		            {
		                ObjectsOK = false;
		            }
		            else if (Model.objM[obj2].objGroupNr > 0)
		            {
		                ObjectsOK = false;
		            }
		        }
		   		// These tests read objM at obj1 and at obj2 whatever the class of each end.
		   		// Example: obj1 has objGroupNr 2 and obj2 has 0, so the flag is cleared above and
		   		// restored by the third test, and the link is listed. If both ends are in group 2,
		   		// it stays false and nothing is added.
		   		if((Model.objM[obj1].objGroupNr_S1 > 0)&&(Model.objM[obj2].objGroupNr_S1==0))
		   		    ObjectsOK=true;
		   		if((Model.objM[obj2].objGroupNr_S1 > 0)&&(Model.objM[obj1].objGroupNr_S1==0))
		   		    ObjectsOK=true;
		   		if((Model.objM[obj1].objGroupNr > 0)&&(Model.objM[obj2].objGroupNr==0))
		   		    ObjectsOK=true;
		   		if((Model.objM[obj2].objGroupNr > 0)&&(Model.objM[obj1].objGroupNr==0))
		   		    ObjectsOK=true;
		   		    
	            if(ObjectsOK)
	            {
	               tempStr = Model.lastLink.ToString()+" "+name;
	                TreeNode newNode = new TreeNode();
	                linkType tempLinkType = Model.objK[Model.lastLink].lType;
	                
	                // This switch both filters and creates the node. Only the listed types add a
	                // node to Link_Tree. Any other type resets ObjectsOK, so the icon switch is
	                // skipped and the tree is untouched.
	                switch (tempLinkType)
	                {
	                    case linkType.NORMAL:
                        case linkType.BEND:
                        case linkType.TORSION:
                        case linkType.BEND_X:
                        case linkType.BEND_Z:
                        case linkType.BRAKE_DRAW_OUT:
                        case linkType.U_BREMSE:
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
                        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:
                        case linkType.BEND_Z_DYDX:	                        
	                        ObjectsOK = true;
     	                    newNode = Link_Tree.Nodes.Add(tempStr);
     	                    break;                      
	                    default:
	                    ObjectsOK = false;
	                    break;
	                }
	                if(ObjectsOK)
	                {	                    
                        // Chooses the icon from the link type: 4 for NORMAL, 13 for every bend
                        // variant, 14 for torsion and 35 for the two brake types.
                        switch (Model.objK[Model.lastLink].lType)
                        {
                            case linkType.SPRING_TENSION:
                            break;
                            case linkType.SPRING_COMPRESSION:
                            break;
                            case linkType.NORMAL:
                                newNode.ImageIndex        = 4;
                                newNode.SelectedImageIndex= 4; 
                            break; 
                            case linkType.BEND:
                            case linkType.BEND_X:
                            case linkType.BEND_Z:
                            case linkType.BEND_X_DYDZ:
                            case linkType.BEND_X_DZDY:
                            case linkType.BEND_Y_DXDZ:
                            case linkType.BEND_Y_DZDX:
                            case linkType.BEND_Z_DXDY:
                            case linkType.BEND_Z_DYDX:	
                                newNode.ImageIndex        = 13;
                                newNode.SelectedImageIndex= 13; 
                            break;                
                            case linkType.TORSION:
                                newNode.ImageIndex        = 14;
                                newNode.SelectedImageIndex= 14; 
                            break;
                            case linkType.ACTUATOR:
                            break;
                            case linkType.DAMPER:
                            break;
                            case linkType.BRAKE_DRAW_OUT:            
                            case linkType.U_BREMSE:            
                                newNode.ImageIndex        = 35;
                                newNode.SelectedImageIndex= 35; 
                            break;
                            default:	                       
                                break;
                        }
	                }	                
	            }
	        }	
	    }
	    /// <summary>
	    /// Lists the link at Model.lastLink in MathSpring_Tree without the grouping test used for
	    /// Link_Tree. Tension springs get icon 41 and compression springs icon 42; any other type
	    /// gets no explicit icon.
	    /// </summary>
	    public static void treeView1_AddMathSpring(string name)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = Model.lastLink.ToString()+" "+name;
	            TreeNode newNode = new TreeNode();
	            newNode = MathSpring_Tree.Nodes.Add(tempStr);
                switch (Model.objK[Model.lastLink].lType)
                {
                    case linkType.SPRING_TENSION:
                        newNode.ImageIndex        = 41;
                        newNode.SelectedImageIndex= 41;
                    break;
                    case linkType.SPRING_COMPRESSION:
                        newNode.ImageIndex        = 42;
                        newNode.SelectedImageIndex= 42;
                    break;
                    default:	                       
                    break;
                }
	        }	
	    }	    
	    /// <summary>
	    /// Appends under the first root node of CtrlSystem_Tree. It reads FirstNode without a null
	    /// test, so the category nodes must already be built before this is called.
	    /// </summary>
	    public static void treeView1_AddCtrlSystemAutoByIndex(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = "autom. ctrl. system "+i.ToString();
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.FirstNode;
	            newNode = newNode.Nodes.Add(tempStr);
	            newNode.ImageIndex        = 24;
                newNode.SelectedImageIndex= 24;
	        }	        
	    }	    
	    /// <summary>
	    /// Appends under the last root node of CtrlSystem_Tree. The point-curve methods below count
	    /// back from this same node, so this category has to stay last.
	    /// </summary>
	    public static void treeView1_AddCtrlSystemConMovByIndex(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = "constraint movement "+i.ToString();
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.LastNode;
	            newNode = newNode.Nodes.Add(tempStr);
	            newNode.ImageIndex        = 24;
                newNode.SelectedImageIndex= 24;
	        } 	             	    
	    }	    
	    /// <summary>
	    /// Uses the second root node (FirstNode.NextNode), so CtrlSystem_Tree needs at least two
	    /// root nodes in the expected order.
	    /// </summary>
	    public static void treeView1_AddCtrlSystemFormulaByIndex(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = "ctrl.system by formula "+i.ToString();
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.FirstNode;
	            newNode = newNode.NextNode;
	            
	            newNode = newNode.Nodes.Add(tempStr);
	            newNode.ImageIndex        = 24;
                newNode.SelectedImageIndex= 24;
	        }   	        
	    }	    
	    /// <summary>
	    /// Variant of treeView1_AddLink that takes the link index directly and is used when listing
	    /// existing links. The group numbers stay 0 for an end that is not an OBJECT, so only
	    /// OBJECT ends can count as grouped.
	    /// </summary>
	    public static void treeView1_AddLinkByIndex(int i)
	    {
	        string name;
	        int obj1, obj2, groupNr_obj1, groupNr_obj2, groupNr_obj1_S1, groupNr_obj2_S1;
	        groupNr_obj1=groupNr_obj2=groupNr_obj1_S1=groupNr_obj2_S1=0;
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            bool thisLinkIsInsideGroup = true;
	            objectClass class1, class2;
	            class1=Model.objK[i].class1;
	            class2=Model.objK[i].class2;	            
	            obj1 = Model.objK[i].obj1;
		        obj2 = Model.objK[i].obj2;
	            
	            if( class1 == objectClass.OBJECT )
		        {
		            groupNr_obj1=Model.objM[obj1].objGroupNr;
		            groupNr_obj1_S1=Model.objM[obj1].objGroupNr_S1;
		        }
		        if( class2 == objectClass.OBJECT )
		        {
		            groupNr_obj2=Model.objM[obj2].objGroupNr;
		            groupNr_obj2_S1=Model.objM[obj2].objGroupNr_S1;
		        }	            
	            // The flag ends false, which hides the link, only when both ends share the same
	            // positive group number or the same positive S1 group number. Example: class1 and
	            // class2 are both OBJECT in group 3, so the link is hidden. If class2 is not an
	            // OBJECT, its number stays 0, 3 differs from 0, and the link is shown.
	            if(Model.objK[i].class1 == objectClass.OBJECT)
		        {
		           if((groupNr_obj1>0)&&(groupNr_obj1==groupNr_obj2))
		           {
		               thisLinkIsInsideGroup=false;
		           }
		           if((groupNr_obj1_S1>0)&&(groupNr_obj1_S1==groupNr_obj2_S1))
		           {
		               thisLinkIsInsideGroup=false;
		           }
		        }
		        else if(Model.objK[i].class2 == objectClass.OBJECT )
		        {
		           if((groupNr_obj2>0)&&(groupNr_obj1==groupNr_obj2))
		           {
		               thisLinkIsInsideGroup=false;
		           }
		           if((groupNr_obj2_S1>0)&&(groupNr_obj1_S1==groupNr_obj2_S1))
		           {
		               thisLinkIsInsideGroup=false;
		           } 
            	} 
	            if(thisLinkIsInsideGroup)
	            {
	                name = i.ToString()+" "+Model.objK[i].name;
	                TreeNode newNode = new TreeNode();
	                newNode = Link_Tree.Nodes.Add(name);
                    // Unlike treeView1_AddLink, every type gets a node here. Types without an icon
                    // of their own fall back to icon 4, the same as NORMAL.
                    switch (Model.objK[i].lType )
                    {
                        case linkType.NORMAL:
                            newNode.ImageIndex        = 4;
                            newNode.SelectedImageIndex= 4;
                        break;
                        case linkType.BEND:
                        case linkType.BEND_X:
                        case linkType.BEND_Z:
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
                        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:
                        case linkType.BEND_Z_DYDX:	
                            newNode.ImageIndex        = 13;
                            newNode.SelectedImageIndex= 13;
                        break;
                        case linkType.TORSION:
                            newNode.ImageIndex        = 14;
                            newNode.SelectedImageIndex= 14;
                        break;
                        case linkType.BRAKE_DRAW_OUT:            
                        case linkType.U_BREMSE:            
                            newNode.ImageIndex        = 35;
                            newNode.SelectedImageIndex= 35;
                        break;
                        default:
                            newNode.ImageIndex        = 4;
                            newNode.SelectedImageIndex= 4;
                       break;
                    } 
                    
	            }
	        }	        
	    }
	    /// <summary>
	    /// Lists either a free or a linked spring in MathSpring_Tree. Only the lock is tested, so
	    /// this also runs during macro execution. An index past the relevant last-used index, or
	    /// any other Mode value, adds nothing.
	    /// </summary>
	    public static void treeView1_AddMathSpringByIndex(int i, Mode theMode)
	    {
	        string name;
	        if(!Model.objectTool_Locked)
	        {
	            TreeNode newNode = new TreeNode();
	            switch(theMode)
	            {
	                // FREE_MODE reads objM[i] for the name and groupProp[i] for the spring type,
	                // so i must be valid in both arrays. The label carries "(FREE)", for example
	                // "7 (FREE) s".
	                case Mode.FREE_MODE:
                    if( i <= Model.lastMicrobe )
                    {
                    	name = i.ToString()+" (FREE) "+Model.objM[i].name;
                        newNode = MathSpring_Tree.Nodes.Add(name);	 
                        switch (Model.groupProp[i].grpType )
                        {
                            case groupType.GROUP_SPRING_MATH_TENSION:
                                newNode.ImageIndex        = 41;
                                newNode.SelectedImageIndex= 41;
                            break;
                            case groupType.GROUP_SPRING_MATH_COMPRESSION:
                                newNode.ImageIndex        = 42;
                                newNode.SelectedImageIndex= 42;
                            break;
                            default:                       
                            break;
                        }
                    } 
	                break;
	                
	                // LINKED_MODE reads objK[i], bounded by Model.lastLink. It chooses icon 41 or
	                // 42 from the link type rather than from the group type.
	                case Mode.LINKED_MODE:
                    if(i <= Model.lastLink)
                    {
                        name = i.ToString()+" (LINKED) "+Model.objK[i].name;
                        newNode = MathSpring_Tree.Nodes.Add(name);
                        switch (Model.objK[i].lType)
                        {
                            case linkType.SPRING_TENSION:
                                newNode.ImageIndex        = 41;
                                newNode.SelectedImageIndex= 41;
                            break;
                            case linkType.SPRING_COMPRESSION:
                                newNode.ImageIndex        = 42;
                                newNode.SelectedImageIndex= 42;
                            break;
                            default:                       
                            break;
                        }
                    }	
                    break;	                           
	            }
	        }	        
	    }	
	    /// <summary>
	    /// Lists actuator i from Model.actrPtr with icon 45. Dampers below use the same icon.
	    /// </summary>
	    public static void treeView1_AddActuatorByIndex(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string name;
	            name = i.ToString()+" "+Model.actrPtr[i].name;
	            TreeNode newNode = new TreeNode();
	            newNode = Actuator_Tree.Nodes.Add(name);
	            newNode.ImageIndex        = 45;
                newNode.SelectedImageIndex= 45;
	        }	        
	    }
	    public static void treeView1_AddDamperByIndex(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string name;
	            name = i.ToString()+" "+Model.dampPtr[i].name;
	            TreeNode newNode = new TreeNode();
	            newNode = Damper_Tree.Nodes.Add(name);
	            newNode.ImageIndex        = 45;
                newNode.SelectedImageIndex= 45;
	        }	        
	    }
   	    /// <summary>
   	    /// Appends a two-object interaction rule under the first root node of iActRule_Tree and is
   	    /// skipped when that tree has no root. Example: idx 2, objects 5 "a" and 7 "b", state true
   	    /// gives "2  o5 a, o7 b, YES".
   	    /// </summary>
   	    public static void treeView1_AddiActRuleBi(int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	        	string tempStr1, tempStr2, tempStr3;
	            int obj1, obj2;
	            obj1 = Model.iActRule[idx].obj1;
		        obj2 = Model.iActRule[idx].obj2;
		        
                tempStr1 = "o"+Model.iActRule[idx].obj1.ToString()+" "+Model.objM[obj1].name;
		        tempStr2 = "o"+Model.iActRule[idx].obj2.ToString()+" "+Model.objM[obj2].name;
		       	if(Model.iActRule[idx].state) {tempStr3="YES";}else{tempStr3="NO";}
		        		        
	            tempStr3 = idx.ToString()+"  "+tempStr1+", "+tempStr2+", "+tempStr3;
	            	            
	            TreeNode newNode = new TreeNode();
	            newNode = iActRule_Tree.FirstNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.Nodes.Add(tempStr3);
		            newNode.ImageIndex        = 3;
	                newNode.SelectedImageIndex= 3;
	            }
	        }	        
	    }
   	    /// <summary>
   	    /// Puts by-name rules under the third root node of iActRule_Tree. Only the first root is
   	    /// null-checked, so the second and third must exist whenever the first does.
   	    /// </summary>
   	    public static void treeView1_AddiActRuleByName(int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	        	string name1, name2, tempStr1, tempStr3, tempStr4;
	          	name1 = Model.iActRuleByName[idx].name1;
	            name2 = Model.iActRuleByName[idx].name2;
		       	// Trims spaces, line breaks, tabs and NUL characters from both ends of each name,
		       	// so padding in the stored names does not reach the label.
		       	name1=name1.Trim(new char[] {' ', '\n', '\r', '\t', '\0'});
				name2=name2.Trim(new char[] {' ', '\n', '\r', '\t', '\0'});
		        
                tempStr1 = "";
                // Maps the four known modes to NO, AXIAL, RADIAL and ALL. Any other state leaves
                // the mode text empty, giving a label such as "0  a, b, , ON".
                if(Model.iActRuleByName[idx].state==iActModeByName.MODE_IACT_NO_DIRECTION)
		        {
		        	tempStr1="NO";
		        }
                else if(Model.iActRuleByName[idx].state==iActModeByName.MODE_IACT_AXIAL)
		        {
		        	tempStr1="AXIAL";
		        }
                else if(Model.iActRuleByName[idx].state==iActModeByName.MODE_IACT_RADIAL)
		        {
		        	tempStr1="RADIAL";
		        }
                else if(Model.iActRuleByName[idx].state==iActModeByName.MODE_IACT_ALL_DIRECTIONS)
		        {
		        	tempStr1="ALL";
		        }
		        tempStr4="";
		        if(Model.iActRuleByName[idx].activated) {tempStr4="ON";} else {tempStr4="OFF";}
		        		        
	            tempStr3 = idx.ToString()+"  "+name1+", "+name2+", "+tempStr1+", "+tempStr4;
	            	            
	            TreeNode newNode = new TreeNode();
	            newNode = iActRule_Tree.FirstNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.NextNode;
	            	newNode = newNode.NextNode;
	            	
	            	newNode = newNode.Nodes.Add(tempStr3);
		            newNode.ImageIndex        = 3;
	                newNode.SelectedImageIndex= 3;
	            }
	        }	        
	    }
   	    /// <summary>
   	    /// Group rules go under the second root node of iActRule_Tree. grpLevel encodes both ends:
   	    /// the tens digit picks the kind of the first end and the units digit the kind of the
   	    /// second, with 0 for object, 1 for group and 2 for supergroup.
   	    /// </summary>
   	    public static void treeView1_AddiActRuleGrp(int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	        	string tempStr1, tempStr2, tempStr3, tempStr5;
	            int obj1, obj2, gruppNr1, groupNr2;
	            obj1 = Model.iActRuleGrp[idx].obj1;
		        obj2 = Model.iActRuleGrp[idx].obj2;
		        gruppNr1 = Model.iActRuleGrp[idx].grpNr1;
		        groupNr2 = Model.iActRuleGrp[idx].grpNr2;
		        
                tempStr1="?"; tempStr2="?";
                int grpLevel=Model.iActRuleGrp[idx].grpLevel;
                // Example: grpLevel 12 with grpNr1 4 and grpNr2 9 gives "objGroup 4" and
                // "objSupergroup 9". A level outside the nine listed values keeps "?" for the
                // affected end.
                switch(grpLevel)
                {
                	case  0: case  1: case  2:	tempStr1 = "object "+obj1.ToString();				break;
                	case 10: case 11: case 12:	tempStr1 = "objGroup "+gruppNr1.ToString();			break;	
                	case 20: case 21: case 22:	tempStr1 = "objSupergroup "+gruppNr1.ToString();	break;		
                }
                switch(grpLevel)
                {
                	case  0: case 10: case 20:	tempStr2 = "object "+obj2.ToString();				break;
                	case  1: case 11: case 21:	tempStr2 = "objGroup "+groupNr2.ToString();			break;	
                	case  2: case 12: case 22:	tempStr2 = "objSupergroup "+groupNr2.ToString();	break;		
                }
		        
		       	if(Model.iActRuleGrp[idx].state) {tempStr3="YES";}else{tempStr3="NO";}
		        		        
	            tempStr5 = idx.ToString()+"  "+tempStr1+", "+tempStr2+", "+tempStr3;
	            	            
	            TreeNode newNode = new TreeNode();
	            newNode = iActRule_Tree.FirstNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.NextNode;
	            	newNode = newNode.Nodes.Add(tempStr5);
		            newNode.ImageIndex        = 3;
	                newNode.SelectedImageIndex= 3;
	            }
	        }	        
	    }
	    /// <summary>
	    /// Friction rules show the coefficient last. A unilateral rule lists only obj1, for example
	    /// "3 UNI  o5, 0.2". A bilateral rule lists both objects, for example "3 BIL  o5, o8, 0.2".
	    /// </summary>
	    public static void treeView1_AddFrictionRule(int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	        	string tempStr2, tempStr3, tempStr4, tempStr5, tempStr6;
	            int obj1, obj2;
	            obj1 = Model.frictRule[idx].obj1;
		        obj2 = Model.frictRule[idx].obj2;
		        tempStr3 = idx.ToString();
                tempStr4 = "o"+obj1.ToString();
		        tempStr6 = Model.frictRule[idx].coeff1.ToString();
		        
		       	if(Model.frictRule[idx].unilateral) 
		       	{
		       		tempStr5="UNI";
			        tempStr3 = tempStr3+" "+tempStr5+"  "+tempStr4+", "+tempStr6;
		       	}
		       	else 
		       	{
		       		tempStr2 = "o"+obj2.ToString();
		       		tempStr5="BIL";
			        tempStr3 = tempStr3+" "+tempStr5+"  "+tempStr4+", "+tempStr2+", "+tempStr6;
		       	}
		        
	            TreeNode newNode = new TreeNode();
	            newNode = FrictionRule_Tree.Nodes.Add(tempStr3);
	            newNode.ImageIndex        = 31;
                newNode.SelectedImageIndex= 31;
	        }	        
	    }	    
	    /// <summary>
	    /// Same target as treeView1_AddCtrlSystemAutoByIndex, but it returns without adding
	    /// anything when CtrlSystem_Tree has no root node.
	    /// </summary>
	    public static void treeView1_AddCtrlSystem_Auto(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = "autom. ctrl. system "+i.ToString();
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.FirstNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.Nodes.Add(tempStr);
		            newNode.ImageIndex        = 24;
	                newNode.SelectedImageIndex= 24;
	            }
	        }	        
	    }	    
	    /// <summary>
	    /// Null-checked counterpart of treeView1_AddCtrlSystemConMovByIndex, adding under the last
	    /// root node.
	    /// </summary>
	    public static void treeView1_AddCtrlSystem_ConMov(int i)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = "constraint movement "+i.ToString();
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.LastNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.Nodes.Add(tempStr);
		            newNode.ImageIndex        = 24;
	                newNode.SelectedImageIndex= 24;
	            }
	        }	        
	    }	    
	    /// <summary>
	    /// Names shorter than two characters, including empty ones, are replaced by a generated
	    /// name; for example, curve 3 becomes "3 PointCurve_3". The stored name must not be null,
	    /// since its Length is read.
	    /// </summary>
	    public static void treeView1_AddPointCurveByIndex(int curveNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            if(Model.ptCurve[curveNr].name.Length<2)
	            {
	            	tempStr = curveNr.ToString()+" PointCurve_"+curveNr.ToString();            
	            }
	            else
	            {
	            	tempStr = curveNr.ToString()+" "+Model.ptCurve[curveNr].name;                        
	            }
	            	            
	            TreeNode newNode = new TreeNode();
	            // The parent is the third-from-last root node. Only LastNode is null-checked, so
	            // at least three root nodes are needed once any exist.
	            newNode = CtrlSystem_Tree.LastNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.PrevNode;
	            	newNode = newNode.PrevNode;
	            	newNode = newNode.Nodes.Add(tempStr);
		            newNode.ImageIndex        = 37;
	                newNode.SelectedImageIndex= 37;
	            }
	        }	        
	    }
	    /// <summary>
	    /// Uses the same naming rule with "ExternalPointCurve_". These nodes go under the
	    /// second-from-last root, between the point-curve and constraint-movement categories.
	    /// </summary>
	    public static void treeView1_AddPointCurveExtByIndex(int curveNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            if(Model.ptCurveExt[curveNr].name.Length<2)
	            {
	            	tempStr = curveNr.ToString()+" ExternalPointCurve_"+curveNr.ToString();            
	            }
	            else
	            {
	            	tempStr = curveNr.ToString()+" "+Model.ptCurveExt[curveNr].name;                        
	            }
	            	            
	            TreeNode newNode = new TreeNode();
	            newNode = CtrlSystem_Tree.LastNode;
	            if (newNode!=null)
	            {
	            	newNode = newNode.PrevNode;
	            	newNode = newNode.Nodes.Add(tempStr);
		            newNode.ImageIndex        = 37;
	                newNode.SelectedImageIndex= 37;
	            }
	        }	        
	    }
	    /// <summary>
	    /// The new text comes from the Model through RebuildObjectTool, not from the name and
	    /// curveNr arguments.
	    /// </summary>
	    public static void treeView1_ReplacePointCurve(string name, int curveNr)
	    {	        
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
	    public static void treeView1_ReplacePointCurveExt(string name, int curveNr)
	    {	        
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }	    
	    /// <summary>
	    /// Rewrites the text of the Element_Tree root node at the shared node_selectedIndex, which
	    /// must already point at this element's node. An index outside Element_Tree.Nodes makes the
	    /// indexer throw.
	    /// </summary>
	    public static void treeView1_ReplaceElement(string name, int elementNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = elementNr.ToString()+" "+name;
                Element_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }		
	    }
	    /// <summary>
	    /// The label is the contour number followed by the fixed word "contour"; for example, 2
	    /// becomes "2 contour".
	    /// </summary>
	    public static void treeView1_ReplaceContour(string name, int contourNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = contourNr.ToString()+" contour";
                Contour_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	        
	    }
	    /// <summary>
	    /// Same in-place relabelling as for elements, applied to Grid_Tree at node_selectedIndex.
	    /// </summary>
	    public static void treeView1_ReplaceGrid(string name, int gridNr)
	    {
	        if(!Model.macroExecution && !Model.objectTool_Locked)
	        {
	            string tempStr;
	            tempStr = gridNr.ToString()+" "+name;
                Grid_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	  		
	    }
	    /// <summary>
	    /// Microbes are relabelled through a full rebuild instead of an in-place edit.
	    /// </summary>
	    public static void treeView1_ReplaceMicrobe(string name, int microbeNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	     	
	    }
	    /// <summary>
	    /// Relabels the PhysSpring_Tree root node at node_selectedIndex using the group property
	    /// number; the index must be valid for this tree.
	    /// </summary>
	    public static void treeView1_ReplacePhysSpring(string name, int GroupPropNr)
	    {
	        if(!Model.macroExecution && !Model.objectTool_Locked)
	        {
	            string tempStr;
	            tempStr = GroupPropNr.ToString()+" "+name;
                PhysSpring_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	  		
	    }
		/// <summary>
		/// In-place relabelling for fixpoints. It gives the same label form as
		/// treeView1_AddFixpointByIndex, so the text matches a freshly built list.
		/// </summary>
		public static void treeView1_ReplaceFixpoint(string name, int fixpointNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = fixpointNr.ToString()+" "+name;
                Fixpoint_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	        
	    }
        /// <summary>
        /// Links are redrawn through RebuildObjectTool, like point curves and microbes, so their
        /// label text comes from the Model.
        /// </summary>
        public static void treeView1_ReplaceLink(string name, int linkNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
        /// <summary>
        /// In-place relabelling of MathSpring_Tree using linkNr. It does not add the "(FREE)" or
        /// "(LINKED)" marker that treeView1_AddMathSpringByIndex writes.
        /// </summary>
        public static void treeView1_ReplaceMathSpring(string name, int linkNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = linkNr.ToString()+" "+name;
                MathSpring_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	        
	    }
	    /// <summary>
	    /// fieldNr 3 selects the central gravitation text; every other value selects the lab text.
	    /// Both branches set node_selectedIndex to 0, which changes the shared index seen by later
	    /// Replace calls.
	    /// </summary>
	    public static void treeView1_ReplaceField(string name, int fieldNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            switch(fieldNr)
	            {
	                case 3:
	                    if(Model.gField.inUse)
	                    {
	                        tempStr = "central gravitation (on)";
	                    }
	                    else
	                    {
	                        tempStr = "central gravitation (off)";
	                    }
	                    node_selectedIndex = 0;
                        // If the tree has no node yet, the text is added through
                        // treeView1_AddField. That method keeps this text only while gravitation
                        // is in use.
                        if (Field_Tree.Nodes.Count>0)
                        {
                        	Field_Tree.Nodes[node_selectedIndex].Text = tempStr;	 	                    
                        }
	                    else
	                    {
	                    	treeView1_AddField(tempStr);
	                    }
		                break;
	                default:
	                    if(Model.gField.inUse)
	                    {
	                        tempStr = "Lab gravitation (on)";
	                    }
	                    else
	                    {
	                        tempStr = "Lab gravitation (off)";
	                    }
	                    node_selectedIndex = 0;
                        if (Field_Tree.Nodes.Count>0)
                        {
                        	Field_Tree.Nodes[node_selectedIndex].Text = tempStr;
                        }
                        else
	                    {
	                    	treeView1_AddField(tempStr);
	                    }
	                break;
	            }
	        }	        
	    } 
        /// <summary>
        /// Interaction rules of every kind, and friction rules, are redrawn through
        /// RebuildObjectTool rather than edited in place.
        /// </summary>
        public static void treeView1_ReplaceiActRule(string name, int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
        public static void treeView1_ReplaceiActRuleGrp(string name, int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
        public static void treeView1_ReplaceiActRuleByName(string name, int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
        public static void treeView1_ReplaceFrictionRule(string name, int idx)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
                RebuildObjectTool();
	        }	        
	    }
        /// <summary>
        /// In-place relabelling of the Actuator_Tree root node at node_selectedIndex.
        /// </summary>
        public static void treeView1_ReplaceActuator(string name, int actuatorNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = actuatorNr.ToString()+" "+name;
                Actuator_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	        
	    }
        /// <summary>
        /// In-place relabelling of Damper_Tree, done the same way as for actuators.
        /// </summary>
        public static void treeView1_ReplaceDamper(string name, int damperNr)
	    {
	        if(!Model.objectTool_Locked && !Model.macroExecution)
	        {
	            string tempStr;
	            tempStr = damperNr.ToString()+" "+name;
                Damper_Tree.Nodes[node_selectedIndex].Text = tempStr;
	        }	        
	    }
	    /// <summary>
	    /// Clears every tree without checking the lock or macro flags, so it runs even when the
	    /// other methods here would skip. Afterwards the Add methods that find their parent by
	    /// position have no category root nodes until those are recreated.
	    /// </summary>
	    public static void treeView1_RemoveAllItems()
	    {
	        Element_Tree.Nodes.Clear();
	        Contour_Tree.Nodes.Clear();
	        Grid_Tree.Nodes.Clear();
	        Object_Tree.Nodes.Clear();
	        Wall_Tree.Nodes.Clear();
	        Fixpoint_Tree.Nodes.Clear();
	        LinkGroup_Tree.Nodes.Clear();
	        Field_Tree.Nodes.Clear();
			iActRule_Tree.Nodes.Clear();           
	        FrictionRule_Tree.Nodes.Clear();
	        CtrlSystem_Tree.Nodes.Clear();
	        Particle_Tree.Nodes.Clear();
	        iActRuleGrp_Tree.Nodes.Clear();
            PointCurve_Tree.Nodes.Clear();     
            PointCurveExt_Tree.Nodes.Clear(); 
            iActRuleByName_Tree.Nodes.Clear();
            MathSpring_Tree.Nodes.Clear();
            PhysSpring_Tree.Nodes.Clear();
            Actuator_Tree.Nodes.Clear();
            Damper_Tree.Nodes.Clear();
	    }
    }	
}
