/*
 * Click handlers for the edit, interaction, model, display and construction menus of the main
 * Model form. Most handlers read the shared selection indices (selectedObj, selectedObj2,
 * selectedElem, selectedContour, selectedLink, selectedPlane, selectedActuator, selectedDamper),
 * then either open a dialog or show an information message. Dialogs get 0 or Mode.CREATE_MODE to
 * create something, or a selected index to edit it. The object, element, link and rule arrays are
 * looped from 1 up to their last* counter, and slot 0 serves as the receiver for create, group and
 * reset calls. Handlers that change array data directly usually finish with UpdateAllViews so
 * every view redraws. Show opens a dialog modelessly, while ShowDialog blocks until the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;

//=== implementation of System Object Naturally Animated

namespace sonar
{
    public partial class Model : Form
    {
        // Operations with element data (Primitives are geometrical shapes and contain one element, Models contain multiple elements):
        // ------------------------------------------------------------

        // Elementgroups
        // EDIT ELEMENT GROUP MENU
        private void menuEdit_Group_Elements_All_Click(object sender, EventArgs e)
        {
            // Does nothing when no element exists. Grouping is delegated to the slot-0 entry with
            // argument 4, and doGroupClosedData decides which elements it covers.
            if (lastobjED > 0)
            {
                objED[0].doGroupClosedData(4);
            }
        }
        private void menuEdit_Group_Elements_Selected_Click(object sender, EventArgs e)
        {
            // Needs at least one element and a selected element index. The selected element's own
            // entry is called with argument 1, unlike the slot-0 call with 4 above.
            if (lastobjED > 0 && selectedElem > 0)
            {
                objED[selectedElem].doGroupClosedData(1);
            }
        }
        private void menuEdit_Ungroup_Elements_All_Click(object sender, EventArgs e)
        {
            if (lastobjED > 0)
            {
                // Inclusive loop over every element slot up to lastobjED, with no check of
                // selected or elemUse, so each element's elemGroup becomes 0.
                for (int i = 1; i <= lastobjED; ++i)
                {
                    objED[i].elemGroup = 0;
                }
            }
        }
        private void menuEdit_Ungroup_Elements_Selected_Click(object sender, EventArgs e)
        {
            if (lastobjED > 0)
            {
                for (int i = 1; i <= lastobjED; ++i)
                {
                    // Only elements whose selected flag is set lose their group; unselected
                    // elements keep their elemGroup.
                    if (objED[i].selected)
                    {
                        objED[i].elemGroup = 0;
                    }
                }
            }
        }

        // EDIT OBJECT GROUP MENU
        private void menuEdit_Group_Objects_Click(object sender, EventArgs e)
        {
            // Modeless dialog. The ungroup handler below opens this same EditObjGroup form, so
            // grouping and ungrouping of objects are both handled inside that dialog.
            EditObjGroup frmEObjGrp = new EditObjGroup();
            frmEObjGrp.Show();
        }
        private void menuEdit_Ungroup_selObj_Click(object sender, EventArgs e)
        {
            if (lastMicrobe > 0)
            {
                for (int i = 1; i <= lastMicrobe; ++i)
                {
                    // Only slots that are in use and selected are changed, so unused slots with a
                    // stale selected flag are left alone.
                    if (objM[i].inUse && (objM[i].selected == true))
                    {
                        // Both the primary and the secondary group number are cleared.
                        // menuInteraction_groupProperties_Click treats an object whose two numbers
                        // are both 0 as belonging to no group.
                        objM[i].objGroupNr = 0;
                        objM[i].objGroupNr_S1 = 0;
                    }
                }
            }
        }
        private void menuEdit_Ungroup_Objects_Click(object sender, EventArgs e)
        {
            // Same form as menuEdit_Group_Objects_Click. No selection is checked here.
            EditObjGroup frmEObjGrp = new EditObjGroup();
            frmEObjGrp.Show();
        }
        private void menuEdit_Supergroup_Objects_Click(object sender, EventArgs e)
        {
            // Supergroup grouping and ungrouping share this EditObjSupergroup dialog, as they do
            // in the next handler.
            EditObjSupergroup frmEObjSGrp = new EditObjSupergroup();
            frmEObjSGrp.Show();
        }
        private void menuEdit_Ungroup_Supergroup_Click(object sender, EventArgs e)
        {
            EditObjSupergroup frmEObjSGrp = new EditObjSupergroup();
            frmEObjSGrp.Show(); 
        }
        private void menuEdit_GroupName_Click(object sender, EventArgs e)
        {
            // Passes the current selectedObj to the group name dialog without checking it first.
            EditGroupName frmEGroupName = new EditGroupName(selectedObj);
            frmEGroupName.Show();
        }

        // EDIT SELECT ELEMENTS/OBJECTS MENU
        private void menuEdit_SelectAllElements_Click(object sender, EventArgs e)
        {
            // Loops over every element slot up to lastobjED. The loop has no lastobjED > 0 guard
            // because it runs zero times when there are no elements.
            for (int i = 1; i <= lastobjED; ++i)
            {
                // Only elements used as contour data or raw data are selected. Elements with any
                // other elemUse keep their current selected flag, which is not cleared.
                if (objED[i].elemUse == elementUse.CONTOURDATA ||
                    objED[i].elemUse == elementUse.RAWDATA)
                {
                    objED[i].selected = true;
                }
            }
            // selectedElem becomes the highest element index, so handlers that test selectedElem >
            // 0 see a selection. This holds even if that last element was not one of the types
            // selected above.
            selectedElem = lastobjED;
            UpdateAllViews();
        }
        private void menuEdit_selectAllObjects_Click(object sender, EventArgs e)
        {
            if (lastMicrobe > 0)
            {
                // Unlike the ungroup loop, this sets selected on every slot up to lastMicrobe
                // without checking inUse.
                for (int i = 1; i <= lastMicrobe; ++i)
                {
                    objM[i].selected = true;
                }
            }
            // selectedObj becomes the highest object index; with no objects, lastMicrobe is 0 and
            // so is selectedObj.
            selectedObj = lastMicrobe;
            UpdateAllViews();
        }
        private void menuEdit_selectObjNr_Click(object sender, EventArgs e)
        {
            // The selection dialogs for an object number, an object range and a link number are
            // all modeless, so the main form stays usable while they are open.
            SelectObj frmSelectObj = new SelectObj();
            frmSelectObj.Show();
        }
        private void menuEdit_selectObjRange_Click(object sender, EventArgs e)
        {
            SelectObjSequence frmSelectObjSequence = new SelectObjSequence();
            frmSelectObjSequence.Show(); 
        }
        private void menuEdit_selectLinkNr_Click(object sender, EventArgs e)
        {
            SelectLink frmSelectLink = new SelectLink();
            frmSelectLink.Show();
        }

        // EDIT PREFERENCES MENU
        private void menuEdit_Preferences_Click(object sender, EventArgs e)
        {
            // Modeless preferences dialog.
            EditPreferences frmEPrefs = new EditPreferences();
            frmEPrefs.Show();
        }

        // EDIT COLLECTIVE MENU
        private void menuEdit_CollectiveChange_Objects_Click(object sender, EventArgs e)
        {
            // The collective change dialogs for objects and for links are modal, so this handler
            // returns only after the dialog closes.
            CollectiveChange_Microbes frm = new CollectiveChange_Microbes();
            frm.ShowDialog();
        }

        private void menuEdit_CollectiveChange_Links_Click(object sender, EventArgs e)
        {
            CollectiveChange_Links frm = new CollectiveChange_Links();
            frm.ShowDialog();
        }
        // EDIT SPRING MENU
        private void menuEdit_EditSpring_Click(object sender, EventArgs e)
        {
            // menu to redo single spring types
            int modifySpring = 0; // flag for calling spring-recreation 
            // Holds the group type of the matched group property, which picks the spring dialog
            // below.
            groupType tmpGrpType;

            if (lastGroupProperty > 0 && selectedObj > 0) // == at least the second objGroup plus one object must have been selected
            {
                // Only the primary group number of selectedObj is matched; objGroupNr_S1 is not
                // consulted.
                int obj = selectedObj; // the first selected object
                
                // The loop runs while modifySpring is still 0, so the first matching group
                // property ends the search. Example: selectedObj has objGroupNr 7 and
                // groupProp[3].grpNr is 7, so modifySpring becomes 3 and the loop stops after that
                // pass.
                for (int n = 1; n <= lastGroupProperty && modifySpring <= 0; ++n)
                {
                    if (objM[obj].objGroupNr == groupProp[n].grpNr)
                    {
                        // The group property index is passed to each dialog constructor, where the
                        // creation menus pass 0 instead.
                        modifySpring = n; // set the flag to a valid value for also using it as sprNr value

                        tmpGrpType = groupProp[n].grpType;
                        // A match whose grpType is none of the listed spring types still sets
                        // modifySpring, so neither a dialog nor the message below appears.
                        if (tmpGrpType == groupType.GROUP_SPRING_HELICAL_TENSION)
                        {
                            CreateSpringHelical frmCreateSpringHelical = new CreateSpringHelical(modifySpring); // create SpringExtension and call the Dialog
                            frmCreateSpringHelical.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_HELICAL_COMPRESSION)
                        {
                            CreateSpringCompression frmCreateSpringCompr = new CreateSpringCompression(modifySpring); // create SpringCompr. and call the Dialog            
                            frmCreateSpringCompr.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_MATH_COMPRESSION)
                        {
                            // The plain and the linked math compression types open the same
                            // CreateSpringCompression_Math form. The two math tension types
                            // likewise share CreateSpringHelical_Math.
                            CreateSpringCompression_Math frmCreateCompr_Math = new CreateSpringCompression_Math(modifySpring);
                            frmCreateCompr_Math.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_MATH_COMPRESSION_LINKED)
                        {
                            CreateSpringCompression_Math frmCreateCompr_MathLinked = new CreateSpringCompression_Math(modifySpring);
                            frmCreateCompr_MathLinked.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_MATH_TENSION)
                        {
                            CreateSpringHelical_Math frmCreateExt_Math = new CreateSpringHelical_Math(modifySpring);
                            frmCreateExt_Math.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_MATH_TENSION_LINKED)
                        {
                            CreateSpringHelical_Math frmCreateExt_MathLinked = new CreateSpringHelical_Math(modifySpring);
                            frmCreateExt_MathLinked.ShowDialog();
                        }
                        else if (tmpGrpType == groupType.GROUP_SPRING_LEAF)
                        {
                            LeafSpring frmLeafSpring = new LeafSpring(modifySpring); // create LeafSpring
                            frmLeafSpring.ShowDialog();
                        }
                    }
                }
            }
            // Reached when either guard above failed, or when no group property number equals the
            // object's group number.
            if (modifySpring <= 0) // no selected spring found
            {
                DialogResult dres = MessageBox.Show("please select an existing spring prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void menuEdit_EditSpring_HelicalExtension_Click(object sender, EventArgs e)
        {
            // Argument 0 here is the same as in menuConstruction_NewSpring_TensionSpring_Click; no
            // existing spring is looked up. The next three handlers do the same for the other
            // spring dialogs.
            CreateSpringHelical frmCreateSpringHelical = new CreateSpringHelical(0);
            frmCreateSpringHelical.ShowDialog();
        }
        private void menuEdit_EditSpring_HelicalCompression_Click(object sender, EventArgs e)
        {
            CreateSpringCompression frmCreateSpringCompr = new CreateSpringCompression(0); // create SpringCompr. and call the Dialog            
            frmCreateSpringCompr.ShowDialog();
        }
        private void menuEdit_EditSpring_MathExtension_Click(object sender, EventArgs e)
        {
            CreateSpringHelical_Math frmCreateExt_Math = new CreateSpringHelical_Math(0);
            frmCreateExt_Math.ShowDialog();
        }
        private void menuEdit_EditSpring_MathCompression_Click(object sender, EventArgs e)
        {
            CreateSpringCompression_Math frmCreateCompr_Math = new CreateSpringCompression_Math(0);
            frmCreateCompr_Math.ShowDialog();
        }

        // EDIT ACTUATOR MENU
        private void menuEdit_EditActuator_Click(object sender, EventArgs e)
        {
        }
        private void menuEdit_EditActuator_ResetAllRot_Click(object sender, EventArgs e)
        {
            int nActr;
            // With no actuators at all nothing happens, and no message is shown.
            if (lastActuator > 0)
            {
                if (selectedActuator > 0)
                {
                    nActr = selectedActuator;
                    // The actuator entry is given its own index and resets its rotation itself.
                    actrPtr[nActr].ResetActuatorRotation(nActr);
                    done = true;
                }
                else
                {
                    DialogResult dres = MessageBox.Show("please select an actuator prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void menuEdit_EditActuator_ReverseDirection_Click(object sender, EventArgs e)
        {
            int kIndex, kObj1, kObj2;

            // Reversal needs an actuator selection. Only actuators whose bObj is 0 or less
            // qualify; the message text calls these mathematical actuators.
            if (selectedActuator > 0)
            {
                if (actrPtr[selectedActuator].bObj <= 0)
                {
                    // kIndex_1 is the index into objK of the link the actuator works through.
                    kIndex = actrPtr[selectedActuator].kIndex_1;

                    kObj1 = objK[kIndex].obj1;
                    kObj2 = objK[kIndex].obj2;

                    // Swaps the link's two end objects. Example: a link from object 5 to object 9
                    // becomes a link from 9 to 5. Running the handler again restores the original
                    // order.
                    objK[kIndex].obj1 = kObj2;
                    objK[kIndex].obj2 = kObj1;

                    // Redraws so the swapped direction is visible at once.
                    UpdateAllViews();
                }
                else
                {
                    DialogResult dres = MessageBox.Show("This function is provided for mathematical actuators and dampers only", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select a mathematical (linked) actuator prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuEdit_EdiActuator_Properties_Click(object sender, EventArgs e)
        {
            if (selectedActuator > 0)
            {
                // Opens the actuator dialog for the selected index, modelessly.
                // menuConstruction_CreateActuator_Click passes 0 to create a new actuator instead.
                CreateActuator frmCreateActuator = new CreateActuator(selectedActuator);
                frmCreateActuator.Show();
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select an actuator prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // EDIT DAMPER MENU
        private void menuEdit_EditDamper_Click(object sender, EventArgs e)
        {
        }

        private void menuEdit_EditDamper_ResetAllRot_Click(object sender, EventArgs e)
        {
            int nDamp;

            // Same steps as the actuator reset, applied to the selected damper, and silent when no
            // dampers exist.
            if (lastDamper > 0)
            {
                if (selectedDamper > 0)
                {
                    nDamp = selectedDamper;
                    dampPtr[nDamp].ResetDamperRotation(nDamp);
                    done = true;
                }
                else
                {
                    DialogResult dres = MessageBox.Show("please select a damper prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        private void menuEdit_EditDamper_Properties_Click(object sender, EventArgs e)
        {
            if (selectedDamper > 0)
            {
                // Edits the selected damper in a modeless dialog; 0 is passed at creation time.
                CreateDamper frmCreateDamper = new CreateDamper(selectedDamper);
                frmCreateDamper.Show();
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select a damper prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuEdit_EditDamper_ReverseDirection_Click(object sender, EventArgs e)
        {
            int kIndex, kObj1, kObj2;

            if (selectedDamper > 0)
            {
                // Follows the actuator reversal, but reads the damper's kIndex field, where
                // actuators use kIndex_1.
                if (dampPtr[selectedDamper].bObj <= 0)
                {
                    kIndex = dampPtr[selectedDamper].kIndex;

                    kObj1 = objK[kIndex].obj1;
                    kObj2 = objK[kIndex].obj2;

                    // Swaps obj1 and obj2 of the damper's link, reversing its direction.
                    objK[kIndex].obj1 = kObj2;
                    objK[kIndex].obj2 = kObj1;

                    UpdateAllViews();
                }
                else
                {
                    DialogResult dres = MessageBox.Show("This function is provided for mathematical actuators and dampers only", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select a mathematical (linked) damper prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // INTERACTION MENU
        private void menuInteraction_BilateralRule_Click(object sender, EventArgs e)
        {
            // Both selection slots must hold a positive index. Unlike the link creation handlers,
            // this check does not require the two objects to differ.
            if ((selectedObj <= 0) || (selectedObj2 <= 0))
            {
                DialogResult dres = MessageBox.Show("information: select two objects prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The rule dialog receives 0, and selectedObj and selectedObj2 are not passed in.
                EditInteractionRule frmEInteractionRule = new EditInteractionRule(0);
                frmEInteractionRule.ShowDialog();
            }
        }

        private void menuInteraction_RulesOfGroups_Click(object sender, EventArgs e)
        {
            if ((selectedObj <= 0) || (selectedObj2 <= 0))
            {
                DialogResult dres = MessageBox.Show("information: select two objects representing two groups prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                EditInteractionRuleByGroup frmEInteractionRuleByGroup = new EditInteractionRuleByGroup(0);
                frmEInteractionRuleByGroup.ShowDialog();
            }
        }
        private void menuInteraction_groupProperties_Click(object sender, EventArgs e)
        {
            if (selectedObj < 1)
            {
                DialogResult dres = MessageBox.Show("there is no object selected?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Both group numbers are read because an object may belong only through its
                // secondary group number.
                int grNr1 = objM[selectedObj].objGroupNr;
                int grNr2 = objM[selectedObj].objGroupNr_S1;

                // Either branch opens the same dialog for selectedObj. The message appears only
                // when both group numbers are 0 or less.
                if (grNr2 > 0)
                {
                    EditIactProperties frmEIactProperties = new EditIactProperties(selectedObj);
                    frmEIactProperties.ShowDialog();
                }
                else if (grNr1 > 0)
                {
                    EditIactProperties frmEIactProperties = new EditIactProperties(selectedObj);
                    frmEIactProperties.ShowDialog();
                }
                else
                {
                    DialogResult dres = MessageBox.Show("the selected object doesn't belong to a group?", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void menuInteraction_RulesByName_Click(object sender, EventArgs e)
        {
            // No selection is needed for rules by name; the modal dialog opens at once.
            EditInteractionRuleByName frmEInteractionRuleByName = new EditInteractionRuleByName();
            frmEInteractionRuleByName.ShowDialog();
        }

        private void menuInteraction_DeleteObsoleteRules_Click(object sender, EventArgs e)
        {
            int n,m,j,k;
            bool changed = false;

            // Without any interaction rules the handler returns silently, before the confirmation
            // question.
            if (lastiActRule > 0 )
            {
                DialogResult result = MessageBox.Show("do you really want to remove all obsolete interaction rules?", "sonar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    // remove all rules that contain objects without interaction rule:
                    for (n = 1; n <= lastiActRule; ++n)
                    {
                        // Only rules in use whose state is false are examined, and rules with
                        // state true are always kept. Removing a rule only sets inUse to false;
                        // lastiActRule is not lowered.
                        if (iActRule[n].inUse)
                        {
                            if (iActRule[n].state == false)
                            {
                                // A rule is dropped as soon as its first object, or failing that
                                // its second, has iActMode 0.
                                if (objM[iActRule[n].obj1].iActMode == 0)
                                {
                                    iActRule[n].inUse = false;
                                    changed = true;
                                }
                                else if (objM[iActRule[n].obj2].iActMode == 0)
                                {
                                    iActRule[n].inUse = false;
                                    changed = true;
                                }
                                else // since neither obj in iactionrule is passive we must check if at least one is member of a passive-rule-by-name
                                {
                                    if (lastiActRuleByName > 0)
                                    {
                                        // Each activated by-name rule with state 0 is compared
                                        // against the two object names in both orders.
                                        for (m = 1; m <= lastiActRuleByName; ++m)
                                        {
                                            if (iActRuleByName[m].activated && iActRuleByName[m].state == 0)
                                            {
                                                j = iActRule[n].obj1;
                                                k = iActRule[n].obj2;

                                                // Example: the by-name rule has name1 equal to
                                                // object k's name and name2 equal to object j's
                                                // name, so this test fails and the swapped test
                                                // below matches. The break leaves the by-name loop
                                                // after the first match.
                                                if ((iActRuleByName[m].name1 == objM[j].name) && (iActRuleByName[m].name2 == objM[k].name))
                                                {
                                                    iActRule[n].inUse = false;
                                                    changed = true;
                                                    break;
                                                }
                                                else if ((iActRuleByName[m].name1 == objM[k].name) && (iActRuleByName[m].name2 == objM[j].name))
                                                {
                                                    iActRule[n].inUse = false;
                                                    changed = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // This check runs even after a by-name match has already
                                    // dropped the rule, and setting inUse to false again changes
                                    // nothing.
                                    if ((objM[iActRule[n].obj1].iActMode == interactionMode.PASSIVE) && (objM[iActRule[n].obj2].iActMode == interactionMode.PASSIVE)) // remove rules between two passive objects
                                    {
                                        iActRule[n].inUse = false;
                                        changed = true;
                                    };
                                }
                            }
                        }
                    }

                    // The ObjectTool is rebuilt only when at least one rule was dropped, so the
                    // list no longer shows removed rules. Otherwise the user is told nothing was
                    // found.
                    if (changed)
                    {
                        ObjectTool.RebuildObjectTool();
                    }
                    else
                    {
                        result = MessageBox.Show("no obsolete intearction rules were found", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        // MODEL MENU
        private void menuModel__Click(object sender, EventArgs e)
        {
            // Modeless scale and unit dialog.
            ScaleAndUnit frmScaleAndUnit = new ScaleAndUnit();
            frmScaleAndUnit.Show();
        }

        private void menuModel_ZoomIn_Click(object sender, EventArgs e)
        {
            zoomIn_All();
        }
        private void menuModel_ZoomOut_Click(object sender, EventArgs e)
        {
            zoomOut_All();
        }
        private void menuModel_ZoomTo100_Click(object sender, EventArgs e)
        {
            // Resets every view's zoom to a scale factor of 1.0 and reapplies the model's current
            // units and factors.
            int n, tmp,tmp2;
            double tmpF, tmpFW; 
            // This ScaleAndUnit instance is never shown. It is only used to call SetParameters for
            // each view.
            ScaleAndUnit frmScaleAndUnit = new ScaleAndUnit();

            // Unit settings and factors are read once before the loop, so every view gets the same
            // values.
            tmp   = (int)(modelParam.unitScreen);
            tmp2  = (int)(modelParam.unitWorld);
            tmpF  = modelParam.facScreen;
            tmpFW = modelParam.facWorld;

            // The view windows loop starts at index 0 and includes lastViewWindow, unlike the
            // object loops, which start at 1.
            for (n = 0; n <= lastViewWindow; ++n)
            {
                viewWindow[n].theViewData.scaleFactor = 1.0;
                // noTransition is passed so each view switches to the new scale directly.
                // Invalidate then queues a repaint of that window.
                frmScaleAndUnit.SetParameters(n, tmp,tmp2,tmpF,tmpFW,transitionMode.noTransition);
                viewWindow[n].Invalidate();
            }

            // Refreshes the status bar after all views changed scale.
            setStatusBarInfo();
        }

        private void menuModel_TestConsistency_Click(object sender, EventArgs e)
        {
            TestConsistency();
        }

        private void menuModel_ViewAngle_Click(object sender, EventArgs e)
        {
            EditViewAngle tempEditViewAngle = new EditViewAngle();
            tempEditViewAngle.Show();
        }

        private void menuModel_Reset3Dviews_Click(object sender, EventArgs e)
        {
            // Resets only the 3D view held by openGLwnd.mHandlerA.
            openGLwnd.mHandlerA.Reset_openGL_View();
        }

        private void dLockAtObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The order matters: rotation is set around the origin before the OpenGL view is
            // reset, then switched back to rotation around the object centre afterwards.
            Cursor.Current = Cursors.WaitCursor;
            setRotationAroundOrigin();
            openGLwnd.mHandlerA.Reset_openGL_View();
            setRotationAroundObjCtr();
        }

        public void ResetLook3D()
        {
            // Same three steps as the menu handler above, made public so they can be called
            // without a menu event.
            Cursor.Current = Cursors.WaitCursor;
            setRotationAroundOrigin();
            openGLwnd.mHandlerA.Reset_openGL_View();
            setRotationAroundObjCtr();
        }


        private void menuDisplay_ShowLinks_Click(object sender, EventArgs e)
        {
            // Toggles the preference, redraws the views, and then makes the menu check mark match
            // the new value.
            Pref_displayLinksInViews = !Pref_displayLinksInViews;
            UpdateAllViews();
            menuDisplay_ShowLinks.Checked = Pref_displayLinksInViews;
        }

        private void menuConstruction_NewPoint_Click(object sender, EventArgs e)
        {
            // Index 0 opens the point dialog in create mode.
            CreatePoint frmPoint = new CreatePoint(0);
            frmPoint.ShowDialog();
        }


        // CONSTRUCTION MENU
        private void menuConstruction_NewElement_Click(object sender, EventArgs e)
        {
            // 0 creates a new element, while menuConstruction_EditElement_Click passes
            // selectedElem to edit an existing one.
            CreateElement frmElement = new CreateElement(0);
            frmElement.ShowDialog();
        }

        private void menuConstruction_NewContour_Click(object sender, EventArgs e)
        {
            selectedContour = 0;               // clear the pointer, indicates that a new contour should be created instead of modifying an existing one
            Contour frmContour = new Contour(0);
            frmContour.ShowDialog();
        }

        /// <summary>
        /// This local done hides the form's done field, which the actuator and damper reset
        /// handlers set.
        /// </summary>
        private void menuEdit_EditContour_Click(object sender, EventArgs e)
        {
            bool done = false;
            DialogResult dres;
            if (selectedElem > 0)
            {
                // A selected polygon is offered for direct extrusion instead. done is set whatever
                // the answer, so the no-contour message does not follow.
                if (objED[selectedElem].elemType == elementType.POLYGON)
                {
                    dres = MessageBox.Show("Polygons must not be transformed to Contours prior Extrusion.\nPolygons can be extruded directly.\nDo you want to extrude the selected Polygon?", "sonar", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dres == DialogResult.Yes)
                    {
                        EditExtrude frmEl = new EditExtrude();
                        frmEl.ShowDialog();
                    }
                    done = true;
                }
            }
            else if (selectedContour > 0) // Editierfunktion wird nur für Contours unterstützt. Polygone (Primitiven) wurden direkt zu Drahtobjekten umgewandelt.
            {
                // Passes 0 like the new-contour handler but leaves selectedContour set, so the
                // dialog works on the existing contour.
                Contour frmCont = new Contour(0);
                frmCont.ShowDialog();
                done = true;
            }
            if(!done) // nothing was created
            {
                dres = MessageBox.Show("please select an existing contour prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuConstruction_NewObject_Click(object sender, EventArgs e)
        {
        }

        private void menuConstruction_NewPrimitive_Click(object sender, EventArgs e)
        {
        }

        private void menuConstruction_NewPrimitiveNullPos_Click(object sender, EventArgs e)
        {
            // The primitive dialogs from here on get 0, meaning create rather than edit, as the
            // edit handlers further down pass selectedObj or selectedPlane.
            CreatePrimitive_NullPos frmPrimitivenNullPos = new CreatePrimitive_NullPos(0);
            frmPrimitivenNullPos.ShowDialog();
        }

        private void menuConstruction_NewQuader_Click(object sender, EventArgs e)
        {
            CreateCuboid frmCuboid = new CreateCuboid(0);
            frmCuboid.ShowDialog();
        }

        private void menuConstruction_newSphere_Click(object sender, EventArgs e)
        {
            CreateSphere frmSphere = new CreateSphere(0);
            frmSphere.ShowDialog();
        }

        private void menuConstruction_newCylinder_Click(object sender, EventArgs e)
        {
            CreateCylinder frmCylinder = new CreateCylinder(0);
            frmCylinder.ShowDialog();
        }

        private void menuConstruction_newCylinderTube_Click(object sender, EventArgs e)
        {
            CreateCylinderTube frmCylinderTube = new CreateCylinderTube(0);
            frmCylinderTube.ShowDialog();
        }

        private void menuConstruction_NewCone_Click(object sender, EventArgs e)
        {
            CreateCone frmCone = new CreateCone(0);
            frmCone.ShowDialog(); 
        }

        private void menuConstruction_NewMainPlane_Click(object sender, EventArgs e)
        {
            CreateMainPlane frmMainPlane = new CreateMainPlane(0);
            frmMainPlane.ShowDialog(); 
        }

        private void menuConstruction_NewWire_Line_Click(object sender, EventArgs e)
        {
            // The line wire and helix dialogs take no argument. The stranded and braided wire
            // dialogs take Mode.CREATE_MODE instead of an index.
            Draht frmDraht = new Draht();
            frmDraht.ShowDialog(); 
        }

        private void menuConstruction_NewWire_Helix_Click(object sender, EventArgs e)
        {
            CreateDrahtHelix frmDrahtHelix = new CreateDrahtHelix();
            frmDrahtHelix.ShowDialog();
        }

        private void menuConstruction_NewWire_Litze_Click(object sender, EventArgs e)
        {
            CreateDrahtLitze frmDrahtLitze = new CreateDrahtLitze(Mode.CREATE_MODE);
            frmDrahtLitze.ShowDialog();
        }

        private void menuConstruction_NewWire_LitzeComplex_Click(object sender, EventArgs e)
        {
            CreateDrahtLitzeComplex frmDrahtLitzeCompl = new CreateDrahtLitzeComplex(Mode.CREATE_MODE);
            frmDrahtLitzeCompl.ShowDialog();
        }

        private void menuConstruction_NewWire_Zopf_Click(object sender, EventArgs e)
        {
            CreateDrahtZopf frmDrahtZopf = new CreateDrahtZopf(Mode.CREATE_MODE);
            frmDrahtZopf.ShowDialog();
        }

        private void menuConstruction_NewLitzen_Zopf_Click(object sender, EventArgs e)
        {
            CreateLitzenZopf frmLitzenZopf = new CreateLitzenZopf(Mode.CREATE_MODE);
            frmLitzenZopf.ShowDialog();
        }

        private void menuConstruction_NewWire_Cable_Click(object sender, EventArgs e)
        {
            CreateDrahtSeil frmDrahtSeil = new CreateDrahtSeil();
            frmDrahtSeil.ShowDialog();
        }

        private void menuConstruction_NewSpring_LeafSpring_Click(object sender, EventArgs e)
        {
            int restart = 0; // treat a restart as the first call
            LeafSpring frmLeafSpring = new LeafSpring(restart);
            frmLeafSpring.ShowDialog();
        }

        private void menuConstruction_NewSpring_TensionSpring_Click(object sender, EventArgs e)
        {
            CreateSpringHelical frmCreateSpringHelical = new CreateSpringHelical(0);
            frmCreateSpringHelical.ShowDialog();
        }

        private void menuConstruction_NewSpring_CompressionSpring_Click(object sender, EventArgs e)
        {
            CreateSpringCompression frmCreateSpringCompr = new CreateSpringCompression(0);
            frmCreateSpringCompr.ShowDialog();
        }

        private void menuConstruction_NewSpring_MathTensionSpring_Click(object sender, EventArgs e)
        {
            CreateSpringHelical_Math frmCreateSpringHelical_Math = new CreateSpringHelical_Math(0);
            frmCreateSpringHelical_Math.ShowDialog();
        }

        private void menuConstruction_NewSpring_MathCompressionSpring_Click(object sender, EventArgs e)
        {
            CreateSpringCompression_Math frmCreateSpringCompr_Math = new CreateSpringCompression_Math(0);
            frmCreateSpringCompr_Math.ShowDialog();
        }

        private void menuConstruction_NewYarnBlock_Click(object sender, EventArgs e)
        {
            // The yarn dialogs also open in Mode.CREATE_MODE.
            CreateYarnBlockModel frmCreateYarnBlockModel = new CreateYarnBlockModel(Mode.CREATE_MODE);
            frmCreateYarnBlockModel.ShowDialog();
        }

        private void menuConstruction_NewYarnFilament_Click(object sender, EventArgs e)
        {
            CreateYarn frmCreateYarn = new CreateYarn(Mode.CREATE_MODE);
            frmCreateYarn.ShowDialog();
        }

        private void menuConstruction_NewFabric_Click(object sender, EventArgs e)
        {
            // Fabric dialog, modal and without arguments.
            CreateDrahtGewebe frmDrahtGewebe = new CreateDrahtGewebe();
            frmDrahtGewebe.ShowDialog();
        }

        private void menuConstruction_CreateFixpoint_Click(object sender, EventArgs e)
        {
            // 0 creates a fixpoint through the dialog, while the next handler builds one from the
            // current selection.
            CreateFixpoint frmFixpoint = new CreateFixpoint(0);
            frmFixpoint.ShowDialog();
        }

        private void menuConstruction_Point2Fixpoint_Click(object sender, EventArgs e)
        {
            // Slot 0 of objF creates the fixpoint from whatever is currently selected.
            objF[0].CreateNew_FromSelection();
        }

        private void menuConstruction_CreateLink_Normal_Click(object sender, EventArgs e)
        {
            // The normal, bend and torsion handlers all call CreateNew_FromSelection on objK slot
            // 0 and differ only in the linkType passed.
            objK[0].CreateNew_FromSelection(linkType.NORMAL);
        }

        private void menuConstruction_CreateLink_Bend_Click(object sender, EventArgs e)
        {
            objK[0].CreateNew_FromSelection(linkType.BEND);
        }

        private void menuConstruction_CreateLink_Torsion_Click(object sender, EventArgs e)
        {
            objK[0].CreateNew_FromSelection(linkType.TORSION);
        }

        private void menuConstruction_CreateLink_CTR120_Click(object sender, EventArgs e)
        {
            bool state;
            int obj1 = selectedObj;
            int obj2 = selectedObj2;

            // Two positive and different object indices are required, so a link cannot join an
            // object to itself.
            if (obj1 > 0 && obj2 > 0 && (obj1 != obj2))
            {
                // The stiffness values below are set only when creation reports success. The code
                // relies on the new links occupying the last slots up to lastLink.
                state = objK[0].CreateLinkNormal_Ctr120(obj1, obj2);
                UpdateAllViews();

                if (state)
                {
                    // Four links get kc values: the first 4.0E-03 and the other three 2.0E-03
                    // each. Together they add up to 1.0E-02.
                    objK[lastLink - 3].kc = 4.0E-03;
                    objK[lastLink - 2].kc = 2.0E-03;
                    objK[lastLink - 1].kc = 2.0E-03;
                    objK[lastLink    ].kc = 2.0E-03;
                }
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select two different objects prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuConstruction_CreateLink_EXCL120_Click(object sender, EventArgs e)
        {
            bool state;
            int obj1 = selectedObj;
            int obj2 = selectedObj2;

            if (obj1 > 0 && obj2 > 0 && (obj1 != obj2))
            {
                // Same selection rules as the CTR120 handler, but with three links appended.
                state = objK[0].CreateLinkNormal_EXCL120(obj1, obj2);
                UpdateAllViews();

                if (state)
                {
                    // Each of the three links gets 3.3333333333333335E-03, one third of 1.0E-02,
                    // so together they also add up to 1.0E-02.
                    objK[lastLink - 2].kc = 3.3333333333333335E-03;
                    objK[lastLink - 1].kc = 3.3333333333333335E-03;
                    objK[lastLink    ].kc = 3.3333333333333335E-03;
                }
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select two different objects prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void menuConstruction_CreateLink_NBT_Click(object sender, EventArgs e)
        {
            bool state;
            int obj1 = selectedObj;
            int obj2 = selectedObj2;

            if (obj1 > 0 && obj2 > 0 && (obj1 != obj2))
            {
                // Only one link, two slots below lastLink, has its kc set after success. Any other
                // links from this call keep the values they were created with.
                state = objK[0].CreateLink_NBT(obj1, obj2);
                UpdateAllViews();

                if (state)
                {
                    objK[lastLink - 2].kc = 1.0E-02;    // factor N/m <-> m
                }
            }
            else
            {
                DialogResult dres = MessageBox.Show("please select two different objects prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuConstruction_CreateActuator_Click(object sender, EventArgs e)
        {
            // Modeless create dialogs: index 0 here, and the selected actuator or damper index in
            // the edit handlers above.
            CreateActuator frmCreateActuator = new CreateActuator(0);
            frmCreateActuator.Show();
        }

        private void menuConstruction_CreateDamper_Click(object sender, EventArgs e)
        {
            CreateDamper frmCreateDamper = new CreateDamper(0);
            frmCreateDamper.Show();
        }

        private void menuConstruction_EditLink_Click(object sender, EventArgs e)
        {
            // Without any links or objects the handler only beeps. With them but no selected link,
            // the user is told how to pick one.
            if (lastLink > 0 && lastMicrobe > 0)
            {
                if (selectedLink > 0)
                {
                    // Modeless editor for the selected link index.
                    EditLinkNormal frmEditLinkNormal = new EditLinkNormal(selectedLink); 
                    frmEditLinkNormal.Show();
                }
                else
                {
                    DialogResult dres = MessageBox.Show("please select a link in a view prior calling this function\nor just doubleclick one in the ObjectTool", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                Beep();
            }
        }

        private void menu_Construction_Revolve_Click(object sender, EventArgs e)
        {
            // Revolve and extrude dialogs take no index and work on whatever is selected when they
            // open.
            EditRevolveSimple frmElement = new EditRevolveSimple();
            frmElement.ShowDialog();
        }


        private void menu_Construction_Extrude_Click(object sender, EventArgs e)
        {
            EditExtrude frmElement = new EditExtrude();
            frmElement.ShowDialog();
        }
        private void menuConstruction_EditSphere_Click(object sender, EventArgs e)
        {
            // The selection is checked, but not the object's kind, before it is passed to the
            // sphere dialog. The same holds for the cylinder handler below.
            if (selectedObj < 1)
            {
                MessageBox.Show("error: there is no object selected?");
            }
            else
            {
                CreateSphere frmSphere = new CreateSphere(selectedObj);
                frmSphere.ShowDialog();
            }
        }
        private void menuConstruction_EditCylinder_Click(object sender, EventArgs e)
        {
            if (selectedObj < 1)
            {
                MessageBox.Show("error: there is no object selected?");
            }
            else
            {
                CreateCylinder frmCylinder = new CreateCylinder(selectedObj);
                frmCylinder.ShowDialog();
            }
        }

        private void menuConstruction_EditElement_Click(object sender, EventArgs e)
        {
            // Edits the selected element; only an index below 1 counts as no selection.
            if (selectedElem < 1)
            {
                MessageBox.Show("please select an element prior calling this Dialag");
            }
            else
            {
                CreateElement frmElement = new CreateElement(selectedElem);
                frmElement.ShowDialog();
            }
        }

        private void menuConstruction_EditMainPlane_Click(object sender, EventArgs e)
        {
            // Edits the selected main plane through the same dialog that creates planes with 0.
            if (selectedPlane < 1)
            {
                MessageBox.Show("error: there is no Plane selected?");
            }
            else
            {
                CreateMainPlane frmMainPlane = new CreateMainPlane(selectedPlane);
                frmMainPlane.ShowDialog();
            }

        }

        private void menuConstruction_EditObjProperties_Click(object sender, EventArgs e)
        {
            int num;
            if (selectedObj < 1)
            {
                MessageBox.Show("error: there is no object selected?");
            }
            else
            {
                // Besides a valid selectedObj, CountSelectedMicrobes must return at most 1, so the
                // properties dialog never edits several objects.
                num = CountSelectedMicrobes();

                if (num > 1)
                {
                    DialogResult dres = MessageBox.Show("please select one single object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    EditObjectProperties frmEditObjectProperties = new EditObjectProperties(selectedObj);
                    frmEditObjectProperties.ShowDialog();
                }
            }
        }

        private void menuConstruction_EditObjPos_Click(object sender, EventArgs e)
        {
            int num;
            if (selectedObj < 1)
            {
                MessageBox.Show("error: there is no object selected?");
            }
            else
            {
                // Same single-object rule as the properties dialog, applied before the position
                // dialog opens.
                num = CountSelectedMicrobes();

                if (num > 1)
                {
                    DialogResult dres = MessageBox.Show("please select one single object prior calling this function", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    EditObjectPosition frmObjPos = new EditObjectPosition(selectedObj);
                    frmObjPos.ShowDialog();
                }
            }
        }

        private void menuConstruction_EditSelectedObject_Click(object sender, EventArgs e)
        {
            EditELAC frmEditELAC;

            if (selectedObj < 1)
            {
                MessageBox.Show("information: please select an object prior calling this function");
            }
            else
            {
                // Only objects whose primitive type is PRISM_LINE_ARC are passed on to EditELAC;
                // any other type gets the not-supported message.
                primitiveType prim = objM[selectedObj].primData.primType;

                if (prim == primitiveType.PRISM_LINE_ARC)
                {
                    frmEditELAC = new EditELAC(selectedObj);
                    frmEditELAC.ShowDialog();
                }
                else
                {
                    MessageBox.Show("sorry, the selected object type is not supported by this function", " Information");
                }
            }
        }

        private void menuConstruction_EditObjectSize_Click(object sender, EventArgs e)
        {
            bool cancelRequest = false;

            // An object is refused when it has a positive group number and its hasGroupProperty
            // flag is set. A group number alone does not block resizing.
            if ((objM[selectedObj].objGroupNr > 0) && (objM[selectedObj].hasGroupProperty == true))
            {
                MessageBox.Show("objects with special group properties cannot be resized", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cancelRequest = true;
            }
            if (cancelRequest == false)
            {
                // The size dialog takes no index and opens only when the check above did not
                // cancel.
                EditObjectSize frmObjSize = new EditObjectSize();
                frmObjSize.ShowDialog();
            }
        }

        private void menuConstruction_MirrorObject_Click(object sender, EventArgs e)
        {
            bool cancelRequest = false;

            // Same group property check as for resizing, here blocking the mirror dialog.
            if ((objM[selectedObj].objGroupNr > 0) && (objM[selectedObj].hasGroupProperty == true))
            {
                MessageBox.Show("objects with special group properties cannot be mirrored", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cancelRequest = true;
            }
            if (cancelRequest == false)
            {
                EditObjectMirror frmObjMirror = new EditObjectMirror();
                frmObjMirror.ShowDialog();
            }
        }

        private void menuConstruction_ResetAllRotations_Click(object sender, EventArgs e)
        {
            // Called on slot 0; ResetObjRotation2Zero itself decides which objects are reset.
            objM[0].ResetObjRotation2Zero();
        }

        // EXTERNAL FORCES
        private void menuExtForces_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs on mouse down over the external forces menu, not on a click. It passes the
            // current frictionActiv setting to setGlobalFriction.
            setGlobalFriction(modelParam.frictionActiv);
        }

    }
}
