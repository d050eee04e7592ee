/*
 * Rebuilds the Object Tool's tree views from the model's record arrays, which are read from index
 * 1 upward. Each setup method clears its tree, then walks indices 1 through a last index and adds
 * a node for each entry whose inUse flag is set, mostly through treeView1_Add helper methods. The
 * link-group tree shows a header and a short chain of link nodes for each supergroup and group,
 * built from their first and last link. The interaction-rule and control-system trees get fixed
 * root nodes before the per-record helpers run. Several methods skip rebuilding while
 * Model.objectTool_Locked or Model.macroExecution is set; some clear before that check and leave
 * an empty tree, others clear inside it and keep the old nodes.
 */
using System;

namespace sonar {
	public partial class ObjectTool {
		/// <summary>
		/// Lists each supergroup, then each ordinary group that has links, as a header node with a
		/// nested chain of five nodes made from its first and last link.
		/// </summary>
		public static void treeView1_setupLinkGroupStructure() {

			int i, j, k, fobjno, lobjno, ii;	
			string name;					
			bool inGroup;

            // Local copies of the two group counts set the bounds of the supergroup loop and the
            // group loop.
            int lastGroupNr_S1 = Model.lastMicrobeGroupNr_S1;
            int lastGroupNr = Model.lastMicrobeGroupNr;

			// Clearing happens before the lock check, so a locked tool or a running macro leaves
			// this tree empty.
			LinkGroup_Tree.Nodes.Clear();    
			if (!Model.objectTool_Locked && !Model.macroExecution) {

				// contour_node serves as a cursor: it is overwritten by each Add below and never
				// added itself.
				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();

				if ((Model.lastLink > 0) && (lastGroupNr_S1 > 0)) {
					for (i = 1; i <= lastGroupNr_S1; i++) {
						fobjno = Model.fctGeneral.GetFirstSupergroupLinkIndex(i);
						lobjno = Model.fctGeneral.GetLastSupergroupLinkIndex(i);
						// A supergroup is skipped unless both link lookups return an index above
						// 0, so it gets no header when either lookup finds nothing.
						if (fobjno > 0 && lobjno > 0) {

							//Header line
							contour_node = new System.Windows.Forms.TreeNode();
							contour_node = LinkGroup_Tree.Nodes.Add("in Supergroup " + i);

							//Link group
							for (j = 1; j <= 5; j++) {
								// Cases 1 and 3 both read link fobjno and case 5 reads lobjno,
								// while cases 2 and 4 add only the ellipsis text; each case sets
								// its own image.
								switch (j) {
								case 1:
									k = fobjno;
									ii = Model.objK[k].obj1;
									// Label format is "link: object name + object name", e.g. link
									// 12 joining object 3 "A" and object 7 "B" gives "12: 3 A + 7
									// B", with the names trimmed.
									name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
									ii = Model.objK[k].obj2;
									name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
									contour_node = contour_node.Nodes.Add(name);
									contour_node.ImageIndex = 46;
									contour_node.SelectedImageIndex = 46;
									break;
								case 2:
									name = "···";
									contour_node = contour_node.Nodes.Add(name);
									contour_node.ImageIndex = 47;
									contour_node.SelectedImageIndex = 47;
									break;
								case 3:
									k  = fobjno;
									ii = Model.objK[k].obj1;
									name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
									ii = Model.objK[k].obj2;
									name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
									contour_node = contour_node.Nodes.Add(name);
									contour_node.ImageIndex = 4;
									contour_node.SelectedImageIndex = 4;
									break;
								case 4:
									name = "··· ";
									contour_node = contour_node.Nodes.Add(name);
									contour_node.ImageIndex = 48;
									contour_node.SelectedImageIndex = 48;
									break;
								 case 5:
									k = lobjno;
									ii = Model.objK[k].obj1;
									name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
									ii = Model.objK[k].obj2;
									name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
									contour_node = contour_node.Nodes.Add(name);
									contour_node.ImageIndex = 49;
									contour_node.SelectedImageIndex = 49;
									break;
								}
							}
						}
					}
				}
				//links between groups
				if ((Model.lastLink > 0) && (lastGroupNr > 0)) {
					// Second pass over ordinary groups; they are numbered from 1 to
					// Model.lastMicrobeGroupNr.
					for (i = 1; i <= lastGroupNr; i++) {

						//find first link between objects of group i
						fobjno = Model.fctGeneral.GetFirstGroupLinkIndex(i);
						lobjno = Model.fctGeneral.GetLastGroupLinkIndex(i);
						if ((fobjno > 0) && (lobjno > 0)) {

							// j and k hold the two object indices of the group's first link; j is
							// reused as the chain counter further down, which discards this value.
							j = Model.objK[fobjno].obj1;
							k = Model.objK[fobjno].obj2;
							// Only the two objects of the first link are checked, so a group is
							// left out when either of them has a supergroup number above 0.
							if ((Model.objM[j].objGroupNr_S1 <= 0) && (Model.objM[k].objGroupNr_S1 <= 0)) { //do not regard supergroups
								//if group gets rendered as object
								inGroup = false;
								// inGroup becomes true when any group property's grpNr equals the
								// group number of either object, and such groups get no entry in
								// this tree.
								if (Model.lastGroupProperty > 0) {
									for (ii = 1; ii <= Model.lastGroupProperty; ii++) {
										if (Model.groupProp[ii].grpNr == Model.objM[j].objGroupNr)
											inGroup = true;
										else if (Model.groupProp[ii].grpNr == Model.objM[k].objGroupNr)
											inGroup = true;
									}
								}
								if (inGroup == false) {

									//Header line
									contour_node = new System.Windows.Forms.TreeNode();
									contour_node = LinkGroup_Tree.Nodes.Add("in Group " + i);

									//Link group
									for (j = 1; j <= 5; j++) {
										switch (j) {
										case 1:
											k = fobjno;
											ii = Model.objK[k].obj1;
											name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
											ii = Model.objK[k].obj2;
											name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
											contour_node = contour_node.Nodes.Add(name);
											contour_node.ImageIndex = 46;
											contour_node.SelectedImageIndex = 46;
											break;
										case 2:
											name = "···";
											contour_node = contour_node.Nodes.Add(name);
											contour_node.ImageIndex = 47;
											contour_node.SelectedImageIndex = 47;
											break;
										case 3:
											k = fobjno;
											ii = Model.objK[k].obj1;
											name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
											ii = Model.objK[k].obj2;
											name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
											contour_node = contour_node.Nodes.Add(name);
											contour_node.ImageIndex = 4;
											contour_node.SelectedImageIndex = 4;
											break;
										case 4:
											name = "··· ";
											contour_node = contour_node.Nodes.Add(name);
											contour_node.ImageIndex = 48;
											contour_node.SelectedImageIndex = 48;
											break;
										case 5:
											k = lobjno;
											ii = Model.objK[k].obj1;
											name = k + ": " + ii + " " + Model.objM[ii].name.Trim();
											ii = Model.objK[k].obj2;
											name = name + " + " + ii + " " + Model.objM[ii].name.Trim();
											contour_node = contour_node.Nodes.Add(name);
											contour_node.ImageIndex = 49;
											contour_node.SelectedImageIndex = 49;
											break;
										}
                                    }
                                }
							}
						}
					}
				}
            }
		}
		/// <summary>
		/// Collects math springs from two sources, both through treeView1_AddMathSpringByIndex:
		/// group properties of the two math-spring types with FREE_MODE, then spring links with
		/// LINKED_MODE. The mode tells whether the index is a group-property index or a link index.
		/// This method has no lock check.
		/// </summary>
		public static void treeView1_setupMathSpringStructure() {
			int i;
            MathSpring_Tree.Nodes.Clear();

            //math springs via group browser
			if (Model.lastGroupProperty > 0) {
                for (i = 1; i <= Model.lastGroupProperty; i++) {
                    if (Model.groupProp[i].inUse == true) {
                        switch (Model.groupProp[i].grpType) {
                            case groupType.GROUP_SPRING_MATH_TENSION:
                            case groupType.GROUP_SPRING_MATH_COMPRESSION:
                                treeView1_AddMathSpringByIndex(i, Mode.FREE_MODE);
                                break;
                        }
                    }
				}
			}

            //math springs via link browser
			if (Model.lastLink > 0) {
                for (i = 1; i <= Model.lastLink; i++) {
                    if (Model.objK[i].inUse == true) {
                        if ((Model.objK[i].lType == linkType.SPRING_TENSION) ||
                            (Model.objK[i].lType == linkType.SPRING_COMPRESSION)) {
                            treeView1_AddMathSpringByIndex(i, Mode.LINKED_MODE);
                        }
                    }
				}
			}
		}
		/// <summary>
		/// Only one gravitation field exists, so the tree holds at most one node. Field types other
		/// than UNIFORM and CENTRAL leave it empty.
		/// </summary>
		public static void treeView1_setupFieldStructure() {

			Field_Tree.Nodes.Clear();

			if (Model.gField.inUse == true) {
				switch (Model.gField.fldType) {
				case gravitationFieldType.UNIFORM:
					treeView1_AddField("Lab gravitation");
					break;
				case gravitationFieldType.CENTRAL:
					treeView1_AddField("central gravitation");
					break;
				}
			}
		}
		public static void treeView1_setupiActRuleStructure() {
			int ii;

			// The tree is cleared before the lock check, so a locked tool or a running macro shows
			// no rule nodes at all.
			iActRule_Tree.Nodes.Clear();
			if (!Model.objectTool_Locked && !Model.macroExecution) {

				System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
				// Three fixed roots come first, in the order bilateral, groups, by names, before
				// the three rule lists are added in that same order.
				contour_node = iActRule_Tree.Nodes.Add("Interaction Rules (Bilateral)");

				contour_node = new System.Windows.Forms.TreeNode();
				contour_node = iActRule_Tree.Nodes.Add("Interaction Rules (Groups)");

				contour_node = new System.Windows.Forms.TreeNode();
				contour_node = iActRule_Tree.Nodes.Add("Interaction Rules (by Names)");

				if (Model.lastiActRule > 0) {
					for (ii = 1; ii <= Model.lastiActRule; ii++) {
						//rule in use?
						if (Model.iActRule[ii].inUse) {
							treeView1_AddiActRuleBi(ii);
						}
					}
				}
				if (Model.lastiActRuleGrp > 0) {
					for (ii = 1; ii <= Model.lastiActRuleGrp; ii++) {
						//rule in use?
						if (Model.iActRuleGrp[ii].inUse) {
							treeView1_AddiActRuleGrp(ii);
						}
					}
				}

				if (Model.lastiActRuleByName > 0) {
					for (ii = 1; ii <= Model.lastiActRuleByName; ii++) {
						//rule in use?
						if (Model.iActRuleByName[ii].inUse) {
							treeView1_AddiActRuleByName(ii);
						}
					}
				}
			}
		}
		/// <summary>
		/// Uses the same helper as the group pass in treeView1_setupiActRuleStructure but adds no
		/// root node first; the tree is cleared even when the tool is locked.
		/// </summary>
		public static void treeView1_setupiActRuleGrpStructure() {
			int ii;

			iActRuleGrp_Tree.Nodes.Clear();
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				if (Model.lastiActRuleGrp > 0) {
					for (ii = 1; ii <= Model.lastiActRuleGrp; ii++) {
						//rule in use?
						if (Model.iActRuleGrp[ii].inUse) {
							treeView1_AddiActRuleGrp(ii);
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds every in-use rule by name through treeView1_AddiActRuleByName; clearing happens
		/// before the lock check, as in the other rule trees.
		/// </summary>
		public static void treeView1_setupiActRuleByNameStructure() {

			int i;

			iActRuleByName_Tree.Nodes.Clear();
			if (!Model.objectTool_Locked && !Model.macroExecution) {
				if (Model.lastiActRuleByName > 0) {
					for (i = 1; i <= Model.lastiActRuleByName; i++) {
						//rule in use?
						if (Model.iActRuleByName[i].inUse) {
							treeView1_AddiActRuleByName(i);
						}
					}
				}
			}
		}
		public static void treeView1_setupFrictionRuleStructure() {
			int i;

			FrictionRule_Tree.Nodes.Clear();
			// Rules are numbered from 1, and entries whose inUse flag is false are skipped; this
			// method has no lock check.
			if (Model.lastFrictRule > 0) {
				for (i = 1; i <= Model.lastFrictRule; i++) {
					if (Model.frictRule[i].inUse == true) {
						int obj1 = Model.frictRule[i].obj1;
						int obj2 = Model.frictRule[i].obj2;
						string obj1_name = "o" + Model.frictRule[i].obj1 + " " + Model.objM[obj1].name;
						string obj2_name = "o" + Model.frictRule[i].obj2 + " " + Model.objM[obj2].name;
						bool unilateral = Model.frictRule[i].unilateral;
						// Only the rule index i is passed to the helper.
						treeView1_AddFrictionRule(i);
					}
				}
			}
		}
		/// <summary>
		/// Builds eight fixed root nodes, the first five with image 50 and the last three with the
		/// default image, and then adds the records of five lists in order: automatic systems,
		/// formula systems, point curves, external point curves and constraint movements. This
		/// method has no lock check.
		/// </summary>
		public static void treeView1_setupCtrlSystemStructure() {
			int i;

			CtrlSystem_Tree.Nodes.Clear();

			System.Windows.Forms.TreeNode contour_node = new System.Windows.Forms.TreeNode();
			contour_node = CtrlSystem_Tree.Nodes.Add("Autom. Control Systems");
			contour_node.ImageIndex = 50;
			contour_node.SelectedImageIndex = 50;

			System.Windows.Forms.TreeNode contour_node2 = new System.Windows.Forms.TreeNode();
			contour_node2 = CtrlSystem_Tree.Nodes.Add("Control Systems by Formulas");
			contour_node2.ImageIndex = 50;
			contour_node2.SelectedImageIndex = 50;

			System.Windows.Forms.TreeNode contour_node3 = new System.Windows.Forms.TreeNode();
			contour_node3 = CtrlSystem_Tree.Nodes.Add("Linear Functions of Time");
			contour_node3.ImageIndex = 50;
			contour_node3.SelectedImageIndex = 50;

			System.Windows.Forms.TreeNode contour_node4 = new System.Windows.Forms.TreeNode();
			contour_node4 = CtrlSystem_Tree.Nodes.Add("Simulation Stop Conditions");
			contour_node4.ImageIndex = 50;
			contour_node4.SelectedImageIndex = 50;

			System.Windows.Forms.TreeNode contour_node5 = new System.Windows.Forms.TreeNode();
			contour_node5 = CtrlSystem_Tree.Nodes.Add("Limit Object Velocity");
			contour_node5.ImageIndex = 50;
			contour_node5.SelectedImageIndex = 50;

			contour_node = new System.Windows.Forms.TreeNode();
			contour_node = CtrlSystem_Tree.Nodes.Add("Internal Point Curves");

			contour_node = new System.Windows.Forms.TreeNode();
			contour_node = CtrlSystem_Tree.Nodes.Add("External Point Curves");

			contour_node = new System.Windows.Forms.TreeNode();
			contour_node = CtrlSystem_Tree.Nodes.Add("Constraint Movements");
			// Each list is bounded by its own last counter in Model and starts at index 1.
			if (Model.lastCtrlSystem_Auto > 0) {
				for (i = 1; i <= Model.lastCtrlSystem_Auto; i++) {
					//control system in use?
					if (Model.ctrlSytem_auto[i].inUse) {
						treeView1_AddCtrlSystemAutoByIndex(i);
					}
				}
			}

			if (Model.lastCtrlSysFormula > 0) {
				for (i = 1; i <= Model.lastCtrlSysFormula; i++) {
					//control system in use?
					if (Model.ctrlSysPtr[i].inUse) {
						treeView1_AddCtrlSystemFormulaByIndex(i);
					}
				}
			}
			// This pass is bounded by Model.lastPointCurve, whereas
			// treeView1_setupPointCurveStructure is bounded by ptCurve.Count - 1.
			if (Model.lastPointCurve > 0) {
				for (i = 1; i <= Model.lastPointCurve; i++) {
					//control system in use?
					if (Model.ptCurve[i].inUse) {
						treeView1_AddPointCurveByIndex(i);
					}
				}
			}

			if (Model.lastPointCurveExt > 0) {
				for (i = 1; i <= Model.lastPointCurveExt; i++) {
					//control system in use?
					if (Model.ptCurveExt[i].inUse) {
						treeView1_AddPointCurveExtByIndex(i);
					}
				}
			}
			if (Model.lastCtrlSystem_ConMov > 0) {
				for (i = 1; i <= Model.lastCtrlSystem_ConMov; i++) {
					//control system in use?
					if (Model.ctrlSystem_ConMovPtr[i].inUse) {
						treeView1_AddCtrlSystemConMovByIndex(i);
					}
				}
			}
		}
		public static void treeView1_setupParticleStructure() {
			int i;

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				Particle_Tree.Nodes.Clear();

				// group_nr starts at 0, so particles in group 0 at the start of the array produce
				// no node until a different group number appears.
				int group_nr = 0;
				if (Model.lastMicrobeSPH > 0) {
					for (i = 1; i <= Model.lastMicrobeSPH; i++) {
						// A node is added each time the group number changes along the array, so
						// groups 1,1,2,2,1 give three nodes; inactive particles are skipped
						// without resetting group_nr.
						if (Model.objSPH[i].inUse && Model.objSPH[i].objGroupNr != group_nr) {
                            group_nr = Model.objSPH[i].objGroupNr;
                            // treeView1_AddParticleGroupNr puts Model.lastMicrobeSPH in front of
                            // this text, so with 10 particles, first index 1 and group 2 the node
                            // reads "10 1 2".
                            string name = i + " " + group_nr;
                            treeView1_AddParticleGroupNr(name);
						}
					}
				}
            }
		}
		public static void treeView1_setupPointCurveStructure() {
			int i;
			int nmax;
			PointCurve_Tree.Nodes.Clear();

			// The bound comes from the list size rather than a last counter; index 0 is skipped,
			// so a Count of 0 or 1 adds nothing.
			nmax = Model.ptCurve.Count - 1;
			if (nmax > 0) {
				for (i = 1; i <= nmax; i++) {
					//control system in use?
					if (Model.ptCurve[i].inUse) {
						treeView1_AddPointCurveByIndex(i);
					}
				}
			}
		}
		public static void treeView1_setupPointCurveExtStructure() {
			int i;
			int nmax;
			PointCurveExt_Tree.Nodes.Clear();

			// Same Count - 1 bound as the point-curve tree: index 0 is never shown, and a Count of
			// 0 or 1 adds nothing.
			nmax = Model.ptCurveExt.Count - 1;
			if (nmax > 0) {
				for (i = 1; i <= nmax; i++) {
					//control system in use?
					if (Model.ptCurveExt[i].inUse) {
						treeView1_AddPointCurveExtByIndex(i);
					}
				}
			}
		}
		public static void treeView1_setupActuatorStructure() {
			int ii;

			// Adds each in-use actuator by index; there is no lock check, so this tree is rebuilt
			// even while a macro runs.
			Actuator_Tree.Nodes.Clear();
			if (Model.lastActuator > 0) {

				for (ii = 1; ii <= Model.lastActuator; ii++) {
					if (Model.actrPtr[ii].inUse) {
						treeView1_AddActuatorByIndex(ii);
					}
				}
			}
		}
		public static void treeView1_setupDamperStructure() {
			int ii;

			// Adds each in-use damper by index; like the actuator tree, it has no lock check.
			Damper_Tree.Nodes.Clear();
			if (Model.lastDamper > 0) {

				for (ii = 1; ii <= Model.lastDamper; ii++) {
					if (Model.dampPtr[ii].inUse) {
										treeView1_AddDamperByIndex(ii);
					}
				}
			}
		}

		public static void treeView1_setupPlaneStructure() {
			int i;

			if (!Model.objectTool_Locked && !Model.macroExecution) {
				// Clearing sits inside the lock check, so a locked tool keeps the previous plane
				// nodes.
				Wall_Tree.Nodes.Clear();

				if (Model.lastMicrobe > 0) {
					for (i = 1; i <= Model.lastMicrobe; i++) {
						if (Model.objM[i].inUse) {
							string name = i + " " + Model.objM[i].name;
							primitiveType primType = Model.objM[i].primType;
							// Only objects whose primitive type is MAIN_PLANE are added; all other
							// objects are ignored here.
							switch (primType) {
							case primitiveType.MAIN_PLANE:
								treeView1_AddPlaneByIndex(i);
								break;
							}
						}
					}
				}
			}
		}
	}
}
