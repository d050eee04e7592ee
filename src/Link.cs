/*
 * Creates links between microbes, actuator or damper microbes and fixpoints, and appends each new
 * Link record to the shared Model.objK list. Links are made either from explicit parameters or
 * from the current selection. CreateNew_FromSelection reads the selection flags, matches the
 * pattern against the requested link type and hands off to a CreateLink* builder.
 * CreateNew_FromParameters makes a temporary point element at the given coordinates and hands off
 * the same way. The builders in this file move the anchor position into each involved microbe's
 * local frame (subtract bPt, then apply RT_INV), store it in a newly appended kPt slot after
 * incrementing nk, and point link1/link2 at those slots. They also update the ObjectTool tree when
 * it is active and flag the consumed point element as no longer in use.
 */
using System;
using System.Windows.Forms;



namespace sonar
{
    public partial class Link
    {
        /// <summary>
        /// Every builder in this file sets this to linkUtilization.NORMAL on a new link.
        /// </summary>
        public linkUtilization utilization;
        /// <summary>
        /// Index of this link's slot in obj2's kPt array: the slot just appended on a microbe, or 1
        /// when obj2 is a fixpoint.
        /// </summary>
        public int link2;
        //------------------ GEOMETRY -----------------------
        public double dist_abs;
        public double angle_abs;
        public bool angleRestrictions;
        //--------------- restrictions -----------------------
        public double minValue;
        public double maxValue;
        public double diam;
        public double wind;
        //--------------- dynamics -----------------------
        public double yieldCriterion;	      // linear dynamics
        /// <summary>
        /// Builders fill this from Model.Pref_cD_Link_Normal, or from Model.Pref_cD_Link_Bending
        /// for bending links, after ClearRecord has run.
        /// </summary>
        public double dc;
        public double dr;
        public double dr1;
        public double dx1;
        public double dy1;
        public double dz1;
        public double dAngle;
        public double dAngle_x;
        public double dAngle_y;
        public double dAngle_z;
        //--------------- friction -----------------------
        public bool friction;
        public double M_friction;
        //--------------- propulsion -----------------------
        public double M_propOmg;
        /// <summary>
        /// Set to false on every link built in this file.
        /// </summary>
        public bool selected;
        //---------- macro model -----------------
        public string name;
        public System.Drawing.Color objColor;
        //--------- structural limits -------------
        public double strength_0;
        public double strength;
        public double strength_max;
        public double strengthSpecific;
        public bool strengthUnlimited;
        public double criticalStrain;	// strain at fracture
        public double strain_0;
        public double strain_max;
        public LinkOverloadAction overloadAction;
        public bool overloadMessageDone;
        //--------- material model  -------------
        public materialModel matModel;
        /// <summary>
        /// Normal and bending links get YIELDMODEL_003_RANKINE. The temporary links from
        /// CreateLinkNormal_DF and CreateLinkNormal_DME get YIELDMODEL_000_NO_YIELD together with
        /// MATMODEL_000_NO_MATMODEL.
        /// </summary>
        public yieldModel yldModel;
        public int matParamIdx;
        /// <summary>
        /// Set once by the constructor. The builders pass the pre-incremented Model.linkID, so
        /// successive links get consecutive IDs, e.g. 41 then 42.
        /// </summary>
        public int linkID;

        static bool msgDone = false;

        //############################ constructor ##########################
        public Link(int linkID)
        {
            this.linkID = linkID;
        }
        //#################################################################
        //########################### create new link #####################
        public bool CreateNew_FromParameters(linkType theLinkType,
                                            objectClass oClass1, objectClass oClass2,
                                            int oNr1, int oNr2,
                                            double x0, double y0, double z0)
        {
            int elemDataIdx;
            // Starts true and is overwritten first by setupNewPoint and then by the builder, so on
            // the object-object paths only the builder's result reaches the caller.
            bool retV = true;

            // NORMAL, BEND, BEND_X, BEND_Z and TORSION are handled; any other type shows an error
            // and returns false without touching the model.
            switch (theLinkType)
            {
                case linkType.NORMAL:
                    {
                        // Object-object links need an anchor point. A temporary point element is
                        // appended at (x0, y0, z0), handed to CreateLinkNormal_MME and then
                        // removed from objED again.
                        if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.OBJECT)
                        {
                            //----------- define a temp. link element 
                            Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
                            // The new element is the last entry, so its index is Count - 1. The
                            // later RemoveAt(Count - 1) relies on nothing else being appended to
                            // objED between these two steps.
                            elemDataIdx = Model.objED.Count - 1;
                            retV = Model.objED[elemDataIdx].setupNewPoint(x0, y0, z0);

                            // The tree gets an entry for the temporary element;
                            // CreateLinkNormal_MME deletes that entry again through
                            // treeView1_DeleteElement while the tool is active.
                            if (ObjectTool.Active)
                            {
                                ObjectTool.treeView1_AddElement(Model.objED[elemDataIdx].elemType.ToString());
                            }
                            //--------------------------
                            retV = this.CreateLinkNormal_MME(
                                oNr1, oNr2, elemDataIdx);
                            //--------------------------

                            Model.objED.RemoveAt(Model.objED.Count - 1);
                            // Undoes the increment made when the temporary element was added, e.g.
                            // 17 goes to 18 and back to 17, so the next real element gets the ID
                            // the temporary one used.
                            Model.elemDataID--;

                            elemDataIdx = Model.objED.Count - 1;
                        }
                        else if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.FIXPOINT)
                        {
                            // A fixpoint supplies its own position, so no temporary element is
                            // made and x0, y0, z0 are not used on this path.
                            retV = this.CreateLinkNormal_MF(
                                oNr1, oNr2);
                        }
                        else
                        {
                            MessageBox.Show("error: unimplemented object-class in Link.CreateNew_FromParameters()");
                        }

                        break;
                    }

                //######################################
                //############# bending link ########
                case linkType.BEND:
                // BEND_X and BEND_Z share the BEND path; CreateLinkBend_MME keeps these three
                // types exactly as given rather than deriving one from the geometry.
                case linkType.BEND_X:
                case linkType.BEND_Z:
                    {
                        if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.OBJECT)
                        {
                            //----------- define a temp. link element
                            Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
                            elemDataIdx = Model.objED.Count - 1;
                            retV = Model.objED[elemDataIdx].setupNewPoint(x0, y0, z0);

                            if (ObjectTool.Active)
                            {
                                ObjectTool.treeView1_AddElement(Model.objED[elemDataIdx].elemType.ToString());
                            }
                            //--------------------------
                            retV = this.CreateLinkBend_MME(oNr1, oNr2, elemDataIdx, theLinkType);
                            //--------------------------

                            Model.objED.RemoveAt(Model.objED.Count - 1);
                            Model.elemDataID--;

                            elemDataIdx = Model.objED.Count - 1;
                        }
                        else
                        {
                            MessageBox.Show("error: unimplemented object-class in Link.CreateNew_FromParameters()");
                        }

                        break;
                    }
                //############# bending link ########
                //######################################

                case linkType.TORSION:
                    {
                        // Torsion follows the same add, link, remove sequence for the temporary
                        // element, with CreateLinkTorsion_MME as the builder. A torsion link to a
                        // fixpoint is reached only through CreateNew_FromSelection.
                        if (oClass1 == objectClass.OBJECT && oClass2 == objectClass.OBJECT)
                        {
                            //------------------ define a temp. link element
                            Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
                            elemDataIdx = Model.objED.Count - 1;
                            retV = Model.objED[elemDataIdx].setupNewPoint(x0, y0, z0);

                            if (ObjectTool.Active)
                            {
                                ObjectTool.treeView1_AddElement(Model.objED[elemDataIdx].elemType.ToString());
                            }
                            //--------------------------
                            retV = this.CreateLinkTorsion_MME(
                                oNr1, oNr2, elemDataIdx);
                            //--------------------------

                            Model.objED.RemoveAt(Model.objED.Count - 1);
                            Model.elemDataID--;

                            elemDataIdx = Model.objED.Count - 1;
                        }
                        else
                        {
                            MessageBox.Show("error: unimplemented object-class in Link.CreateNew_FromParameters()");
                        }

                        break;
                    }

                default:
                    MessageBox.Show("error: unimplemented case in Link.CreateNew_FromParameters()");
                    return false;
            }

            return retV;
        }
        //#################################################################
        //####################  CreateNew_FromSelection ###################
        public bool CreateNew_FromSelection(linkType theLinkType)
        {

            bool retV, exe;
            int mIdx, oNr, i, idxP1, count, anzP, bObj;
            // These are parallel 1-based arrays in discovery order. selectIdx holds the index in
            // the source collection. selectType is 1 for a microbe, 5 for an actuator, 4 for a
            // damper and 0 otherwise, and selPoints/selFixPts flag point elements and fixpoints.
            // Slot 0 is never written, because count is incremented before each store.
            int[] selectIdx = new int[544];
            int[] selectType = new int[544];
            int[] selPoints = new int[544];
            int[] selFixPts = new int[544];

            //----------- count selected items ---------
            count = 0;
            // exe carries the return value of the last builder or transform call and becomes this
            // method's result once a pattern has matched.
            exe = true;


            //---- find microbes -------
            i = 1;
            // The scan order is fixed (microbes, actuators, dampers, fixpoints, points), so the
            // pattern tests below check positions. For example, with microbe 7 and fixpoint 3
            // selected, slot 1 is microbe 7 with type 1 and slot 2 is fixpoint 3 with selFixPts 1,
            // whatever order they were clicked in.
            for (; i <= Model.lastMicrobe; i++)
            {
                if (Model.objM[i].selected)
                {
                    count++;
                    selectIdx[count] = i;
                    selectType[count] = 1;
                    selPoints[count] = 0;
                    selFixPts[count] = 0;
                }
            }
            //---- find actuators -------
            i = 1;
            for (; i <= Model.lastActuator; i++)
            {
                if (Model.actrPtr[i].selected)
                {
                    count++;
                    selectIdx[count] = i;
                    selectType[count] = 5;
                    selPoints[count] = 0;
                    selFixPts[count] = 0;
                }
            }
            //---- find dampers -------
            i = 1;
            for (; i <= Model.lastDamper; i++)
            {
                if (Model.dampPtr[i].selected)
                {
                    count++;
                    selectIdx[count] = i;
                    selectType[count] = 4;
                    selPoints[count] = 0;
                    selFixPts[count] = 0;
                }
            }
            //---- find fixpoints -------
            i = 1;
            for (; i <= Model.lastFixpoint; i++)
            {
                if (Model.objF[i].selected)
                {
                    count++;
                    selectIdx[count] = i;
                    selectType[count] = 0;
                    selPoints[count] = 0;
                    selFixPts[count] = 1;
                }
            }
            //---- find points -------
            anzP = Model.objED.Count - 1;
            // The point scan starts at index 1 and ends at Count - 1, so objED[0] is never part of
            // a selection.
            i = 1;
            for (; i <= anzP; i++)
            {
                // Selected elements of any type other than POINT are not counted.
                if ((Model.objED[i].selected) && (Model.objED[i].elemType == elementType.POINT))
                {
                    count++;
                    selectIdx[count] = i;
                    selectType[count] = 0;
                    selPoints[count] = 1;
                    selFixPts[count] = 0;
                }
            }
            //---------------------------------------
            retV = false;

            // Each case sets retV only when the collected pattern matches. Any other combination,
            // including a selection with extra items and therefore a different count, falls
            // through to the error message below.
            switch (theLinkType)
            {
                case linkType.NORMAL:
                    {
                        // Exactly one microbe and one fixpoint. If the microbe's group has a math
                        // spring property, a temporary spring link is built and the microbe may be
                        // converted; otherwise a plain normal link is made.
                        if (count == 2 && selectType[1] == 1 && selFixPts[2] == 1)
                        {
                            //---------- check for MathModel Spring ------------
                            if (Model.lastGroupProperty > 0)
                            {
                                // Group numbers of 0 or below skip the group property search
                                // entirely.
                                oNr = Model.objM[selectIdx[1]].objGroupNr;
                                if (oNr > 0)
                                {
                                    idxP1 = 1;
                                    // The !retV condition ends the loop after the first property
                                    // whose grpNr matches and whose type is a math tension or
                                    // compression spring. idxP1 still holds that property's index
                                    // when transformToMathSpring receives it, because the
                                    // increment runs only after the body.
                                    for (; idxP1 <= Model.lastGroupProperty && !retV; idxP1++)
                                    {
                                        if (Model.groupProp[idxP1].grpNr == oNr)
                                        {
                                            if ((Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_TENSION) ||
                                                (Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_COMPRESSION))
                                            {
                                                exe = CreateLinkNormal_DF(
                                                    selectIdx[1], selectIdx[2]);
                                                retV = true;

                                                // The conversion runs only when the microbe's nk
                                                // equals 2 after this link; at any other count it
                                                // stays an ordinary microbe with the new temporary
                                                // link.
                                                if (Model.objM[selectIdx[1]].nk == 2)
                                                {
                                                    exe = Model.objM[selectIdx[1]].transformToMathSpring(idxP1);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Fallback when no math spring group applied: an ordinary normal link
                            // with the default material model and the Rankine yield model.
                            if (!retV)
                            {
                                exe = CreateLinkNormal_MF(
                                    selectIdx[1], selectIdx[2]);
                                retV = true;
                            }
                        }
                        // Three-item selections: a microbe first, then an actuator, damper or
                        // second microbe, then one point element, as fixed by the scan order.
                        if (count == 3)
                        {
                            // The actuator's own microbe (bObj) becomes m1 in
                            // CreateLinkNormal_DME. It is therefore the one whose end snaps to the
                            // point, and the selected microbe forms the other side.
                            if (selectType[1] == 1 && selectType[2] == 5 && selPoints[3] == 1)
                            {
                                //--------------- add an link to the single nodal point of the microbe in the actuator -----
                                bObj = Model.actrPtr[selectIdx[2]].bObj;
                                exe = CreateLinkNormal_DME(
                                    bObj, selectIdx[1], selectIdx[3]);
                                retV = true;

                                //---------------- check, whether microbe is transformed into math actuator
                                if (Model.objM[bObj].nk == 2)
                                {
                                    // The actuator is converted only when bObj's nk equals 2 after
                                    // this link has been added.
                                    exe = Model.actrPtr[selectIdx[2]].transformToMathActuator();
                                }
                            }
                            else if (selectType[1] == 1 && selectType[2] == 4 && selPoints[3] == 1)
                            {
                                //----------------- add an link to the single nodal point of the microbe in the damper -----
                                bObj = Model.dampPtr[selectIdx[2]].bObj;
                                // Same sequence as the actuator branch, using the damper's bObj
                                // and transformToMathDamper.
                                exe = CreateLinkNormal_DME(
                                    bObj, selectIdx[1], selectIdx[3]);
                                retV = true;

                                //---------------- check, whether microbe is transformed into math damper
                                if (Model.objM[bObj].nk == 2)
                                {
                                    exe = Model.dampPtr[selectIdx[2]].transformToMathDamper();
                                }
                            }
                            else if (selectType[1] == 1 && selectType[2] == 1 && selPoints[3] == 1)
                            {
                                //---------- check for MathModel spring creation ------------
                                if (Model.lastGroupProperty > 0)
                                {
                                    //----------- first: connect microbe1, then microbe2 
                                    oNr = Model.objM[selectIdx[1]].objGroupNr;
                                    // Microbe 1's group is tried first. Microbe 2's group is
                                    // searched only if that found no math spring, because both
                                    // loops run only while retV is false. The matching microbe is
                                    // passed as m1, so it is the one deformed and later converted.
                                    if (oNr > 0)
                                    {
                                        idxP1 = 1;
                                        for (; idxP1 <= Model.lastGroupProperty && !retV; idxP1++)
                                        {
                                            if (Model.groupProp[idxP1].grpNr == oNr)
                                            {
                                                if ((Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_TENSION) ||
                                                    (Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_COMPRESSION))
                                                {
                                                    //--------------- add an link to the node in the microbe -----
                                                    exe = CreateLinkNormal_DME(
                                                        selectIdx[1], selectIdx[2], selectIdx[3]);
                                                    retV = true;

                                                    if (Model.objM[selectIdx[1]].nk == 2)
                                                    {
                                                        exe = Model.objM[selectIdx[1]].transformToMathSpring(idxP1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //----------- first: connect microbe2, then microbe1
                                    oNr = Model.objM[selectIdx[2]].objGroupNr;
                                    if (oNr > 0)
                                    {
                                        idxP1 = 1;
                                        for (; idxP1 <= Model.lastGroupProperty && !retV; idxP1++)
                                        {
                                            if (Model.groupProp[idxP1].grpNr == oNr)
                                            {
                                                if ((Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_TENSION) ||
                                                    (Model.groupProp[idxP1].grpType == groupType.GROUP_SPRING_MATH_COMPRESSION))
                                                {
                                                    //--------------- add an link to the node in the microbe -----
                                                    exe = CreateLinkNormal_DME(
                                                        selectIdx[2], selectIdx[1], selectIdx[3]);
                                                    retV = true;

                                                    if (Model.objM[selectIdx[2]].nk == 2)
                                                    {
                                                        exe = Model.objM[selectIdx[2]].transformToMathSpring(idxP1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Neither microbe belongs to a math spring group: both keep their
                                // shape and get a normal link through the point.
                                if (!retV)
                                {
                                    exe = CreateLinkNormal_MME(
                                        selectIdx[1], selectIdx[2], selectIdx[3]);
                                    retV = true;
                                }
                            }
                        }

                        break;
                    }
                //############# end of normal linkages ########

                //#######################################
                //############# bending linkage ########

                case linkType.BEND:
                    {
                        // Bending needs exactly two microbes and one point. The requested BEND
                        // type is passed through, so CreateLinkBend_MME keeps it rather than
                        // deriving an oriented type.
                        if (count == 3 && selectType[1] == 1 && selectType[2] == 1 && selPoints[3] == 1)
                        {
                            exe = CreateLinkBend_MME(
                                    selectIdx[1], selectIdx[2], selectIdx[3], theLinkType);

                            retV = true;
                        }

                        break;
                    }
                //############# end of bending linkage ########

                //#######################################
                //############# torsion linkage ########
                case linkType.TORSION:
                    {
                        // Two microbes plus a point give a microbe-to-microbe torsion link; a
                        // single microbe plus a fixpoint is handled by the branch below.
                        if (count == 3)
                        {
                            if (selectType[1] == 1 && selectType[2] == 1 && selPoints[3] == 1)
                            {
                                //------------------------
                                exe = CreateLinkTorsion_MME(
                                selectIdx[1], selectIdx[2], selectIdx[3]);
                                //------------------------

                                retV = true;
                            }

                        }
                        else if (count == 2 && selectType[1] == 1 && selFixPts[2] == 1)
                        {
                            // The torsion-to-fixpoint result goes into exe like the other
                            // builders' results.
                            exe = CreateLinkTorsion_MF(
                                selectIdx[1], selectIdx[2]);
                            retV = true;

                        }

                        break;
                    }
                //############# end of torsion linkage ########
            }


            // A selection that matched no pattern stops here, before the selection is cleared, so
            // it stays as the user left it.
            if (!retV)
            {
                MessageBox.Show("error: Link was not created. The selection of items was not as expected.");
                return false;
            }

            // From here the selection is cleared even if the builder returned false, e.g. on the
            // slot limit check. That false is what the caller receives through exe.
            Model.DeselectAll();


            // Repainting and tree rebuilding are skipped during macro execution; otherwise every
            // open view window is invalidated so it redraws with the new link.
            if (!Model.macroExecution)
            {
                for (mIdx = 0; mIdx < Model.viewWindow.Count; mIdx++)
                {
                    Model.viewWindow[mIdx].Invalidate();
                }
            }
            if (!Model.macroExecution)
            {
                ObjectTool.RebuildObjectTool();
            }

            return exe;
        }
        //##########################################################

        //###################### Normal link ######################
        //###################### microbe - fixpoint ###############
        public bool CreateLinkNormal_MF(int mIdx, int fIdx)
        {
            // Works out the fixpoint's position relative to the microbe's bPt, turns it into the
            // microbe's local frame with RT_INV, stores it in a new kPt slot and records a link
            // from that slot to the fixpoint.
            ext3D ptLocal, ptGlobal;

            //---------/ transform ----------------
            ptGlobal.x = Model.objF[fIdx].bPt.x - Model.objM[mIdx].bPt.x;
            ptGlobal.y = Model.objF[fIdx].bPt.y - Model.objM[mIdx].bPt.y;
            ptGlobal.z = Model.objF[fIdx].bPt.z - Model.objM[mIdx].bPt.z;
            ptGlobal.inUse = true;
            // RT_INV is applied only after the bPt offset is subtracted, so the stored coordinates
            // are relative to the microbe's bPt.
            ptLocal = Model.objM[mIdx].RT_INV.TransformCoord(ptGlobal);

            //------------ check for buffer overflow -----------
            if (Model.objM[mIdx].nk > 542)
            {
                MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
                return false;
            }
            // The check above rejects an nk of 543 or more, so the highest slot handed out is 543.
            // Slots are 1-based because nk is incremented before it is used as the index.
            Model.objM[mIdx].nk++;
            int lnk = Model.objM[mIdx].nk;
            Model.objM[mIdx].kPt[lnk].x = ptLocal.x;
            Model.objM[mIdx].kPt[lnk].y = ptLocal.y;
            Model.objM[mIdx].kPt[lnk].z = ptLocal.z;
            Model.objM[mIdx].kPt[lnk].inUse = true;

            //------------ create link ----------------
            Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
            // The new link is the last entry, so lastLink is its list index, which is tracked
            // separately from the linkID counter.
            Model.lastLink = Model.objK.Count - 1;
            Model.objK[Model.lastLink].ClearRecord();
            Model.objK[Model.lastLink].lType = linkType.NORMAL;
            Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
            Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
            Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
            Model.objK[Model.lastLink].class2 = objectClass.FIXPOINT;
            Model.objK[Model.lastLink].obj1 = mIdx;
            Model.objK[Model.lastLink].obj2 = fIdx;
            Model.objK[Model.lastLink].link1 = lnk;
            // The fixpoint side uses slot 1, whereas microbe sides get a freshly appended slot.
            Model.objK[Model.lastLink].link2 = 1;
            Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
            Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
            Model.objK[Model.lastLink].selected = false;
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].name = "not specified";
            Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
            Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

            //------------- treeView1 ----------------
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
            }

            return true;
        }
        //###################### Normal link ######################
        //###################### microbe - element ################
        public bool CreateLinkNormal_MME(int m1Idx, int m2Idx, int eIdx)
        {
            // Converts one global point into the local frames of both microbes, appends a slot on
            // each and links the two slots. It then retires the point element that supplied the
            // position.
            ext3D ptLocal1, ptGlobal, ptLocal2;
            int lnk1, lnk2, pIdx;

            //---------- transform element's into microbe-local coordinates ----------------
            pIdx = Model.objED[eIdx].pDataIdx;
            // Both microbes see the same global point, each in its own frame. For example, a point
            // at x = 10 gives 6 before RT_INV for m1 at bPt.x = 4, and -2 for m2 at bPt.x = 12.
            ptGlobal.x = Model.pData[pIdx].x - Model.objM[m1Idx].bPt.x;
            ptGlobal.y = Model.pData[pIdx].y - Model.objM[m1Idx].bPt.y;
            ptGlobal.z = Model.pData[pIdx].z - Model.objM[m1Idx].bPt.z;
            ptGlobal.inUse = true;
            ptLocal1 = Model.objM[m1Idx].RT_INV.TransformCoord(ptGlobal);

            ptGlobal.x = Model.pData[pIdx].x - Model.objM[m2Idx].bPt.x;
            ptGlobal.y = Model.pData[pIdx].y - Model.objM[m2Idx].bPt.y;
            ptGlobal.z = Model.pData[pIdx].z - Model.objM[m2Idx].bPt.z;
            ptGlobal.inUse = true;
            ptLocal2 = Model.objM[m2Idx].RT_INV.TransformCoord(ptGlobal);

            //------------ check for buffer overflow -----------
            if (Model.objM[m1Idx].nk > 542)
            {
                MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
                return false;
            }
            // Both checks run before either nk is incremented, so rejection because of the second
            // microbe leaves the first unchanged.
            if (Model.objM[m2Idx].nk > 542)
            {
                MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
                return false;
            }
            Model.objM[m1Idx].nk++;
            lnk1 = Model.objM[m1Idx].nk;
            Model.objM[m1Idx].kPt[lnk1].x = ptLocal1.x;
            Model.objM[m1Idx].kPt[lnk1].y = ptLocal1.y;
            Model.objM[m1Idx].kPt[lnk1].z = ptLocal1.z;
            Model.objM[m1Idx].kPt[lnk1].inUse = true;
            Model.objM[m2Idx].nk++;
            lnk2 = Model.objM[m2Idx].nk;
            Model.objM[m2Idx].kPt[lnk2].x = ptLocal2.x;
            Model.objM[m2Idx].kPt[lnk2].y = ptLocal2.y;
            Model.objM[m2Idx].kPt[lnk2].z = ptLocal2.z;
            Model.objM[m2Idx].kPt[lnk2].inUse = true;


            //------------ create link ----------------
            Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
            Model.lastLink = Model.objK.Count - 1;
            Model.objK[Model.lastLink].ClearRecord();
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].lType = linkType.NORMAL;
            Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
            Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
            Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
            Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
            Model.objK[Model.lastLink].obj1 = m1Idx;
            Model.objK[Model.lastLink].obj2 = m2Idx;
            Model.objK[Model.lastLink].link1 = lnk1;
            Model.objK[Model.lastLink].link2 = lnk2;
            Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
            Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
            Model.objK[Model.lastLink].selected = false;
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].name = "not specified";
            Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
            Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

            //------------- treeView1 ----------------
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
                // The element is removed from the tree and flagged inUse = false below, but it
                // stays in objED. CreateNew_FromParameters removes its own temporary element from
                // the list afterwards.
                ObjectTool.treeView1_DeleteElement(eIdx);
            }

            Model.objED[eIdx].inUse = false;


            if (Model.objM[m1Idx].iActMode == interactionMode.ACTIVE ||
                Model.objM[m2Idx].iActMode == interactionMode.ACTIVE)
            {
                //--------- create interaction rule for active microbes -----------
                Model.iActRule[0].CreateNew(m1Idx, m2Idx, false);
            }

            Model.objM[m1Idx].SetEmodul_Default(Model.lastLink, 1.0);

            return true;
        }
        //###################### Normal link ######################

        //###################### Normal link ######################
        //###################### microbe - element ################
        //###################### deform microbe ###########################
        public bool CreateLinkNormal_DME(int m1Idx, int m2Idx, int eIdx)
        {
            // Works like CreateLinkNormal_MME, but first moves the shared point element onto the
            // nearer of microbe 1's basisPt and topPt, so microbe 1's new slot sits at one of
            // those two points. Microbe 2 is then attached at that moved position.
            ext3D pt1, pt2, tempPt1, tempPt2, pt4, ptLocal1;
            Double dist1, dist2;
            int lnk1, lnk2, pIdx;

            //------------ check for buffer overflow -----------
            if (Model.objM[m1Idx].nk > 542)
            {
                MessageBox.Show("error: function 'CreateLinkNormal_DME() -> maxLinksPerMicrobe -> overflow");
                return false;
            }
            // Both limit checks happen before pData is modified, so a rejected call leaves the
            // point element where it was.
            if (Model.objM[m2Idx].nk > 542)
            {
                MessageBox.Show("error: function 'CreateLinkNormal_DME() -> maxLinksPerMicrobe -> overflow");
                return false;
            }

            //---------- transform element's into microbe-local coordinates ----------------
            pIdx = Model.objED[eIdx].pDataIdx;

            tempPt1.x = Model.pData[pIdx].x - Model.objM[m1Idx].bPt.x;
            tempPt1.y = Model.pData[pIdx].y - Model.objM[m1Idx].bPt.y;
            tempPt1.z = Model.pData[pIdx].z - Model.objM[m1Idx].bPt.z;
            tempPt1.inUse = true;
            pt1 = Model.objM[m1Idx].RT_INV.TransformCoord(tempPt1);

            //------------- deform microbe 1 ----------------------- 
            dist1 = Model.calc3D.Distance_Point_Point(pt1, Model.objM[m1Idx].primData.basisPt);
            dist2 = Model.calc3D.Distance_Point_Point(pt1, Model.objM[m1Idx].primData.topPt);

            // The nearer end wins, and an exact tie selects topPt. For example, basisPt (0,0,0),
            // topPt (0,0,10) and a local point (0,0,3) give dist1 = 3 and dist2 = 7, so the point
            // snaps to basisPt.
            if (dist1 < dist2)
            {
                pt4 = Model.objM[m1Idx].primData.basisPt;
            }
            else
            {
                pt4 = Model.objM[m1Idx].primData.topPt;
            }

            // The chosen end is rotated with RT and shifted by bPt, then written over pData[pIdx],
            // which moves the point element itself for every later user of that entry.
            ptLocal1 = Model.objM[m1Idx].RT.TransformCoord(pt4);
            ptLocal1.x = ptLocal1.x + Model.objM[m1Idx].bPt.x;
            ptLocal1.y = ptLocal1.y + Model.objM[m1Idx].bPt.y;
            ptLocal1.z = ptLocal1.z + Model.objM[m1Idx].bPt.z;
            Model.pData[pIdx] = ptLocal1;

            // Local coordinates are recomputed from the moved point for both microbes, so both
            // slots refer to the new position rather than the originally selected one.
            tempPt1.x = Model.pData[pIdx].x - Model.objM[m1Idx].bPt.x;
            tempPt1.y = Model.pData[pIdx].y - Model.objM[m1Idx].bPt.y;
            tempPt1.z = Model.pData[pIdx].z - Model.objM[m1Idx].bPt.z;
            tempPt1.inUse = true;
            pt1 = Model.objM[m1Idx].RT_INV.TransformCoord(tempPt1);

            tempPt2.x = Model.pData[pIdx].x - Model.objM[m2Idx].bPt.x;
            tempPt2.y = Model.pData[pIdx].y - Model.objM[m2Idx].bPt.y;
            tempPt2.z = Model.pData[pIdx].z - Model.objM[m2Idx].bPt.z;
            tempPt2.inUse = true;
            pt2 = Model.objM[m2Idx].RT_INV.TransformCoord(tempPt2);
            //--------------------
            Model.objM[m1Idx].nk++;
            lnk1 = Model.objM[m1Idx].nk;
            Model.objM[m1Idx].kPt[lnk1].x = pt1.x;
            Model.objM[m1Idx].kPt[lnk1].y = pt1.y;
            Model.objM[m1Idx].kPt[lnk1].z = pt1.z;
            Model.objM[m1Idx].kPt[lnk1].inUse = true;
            Model.objM[m2Idx].nk++;
            lnk2 = Model.objM[m2Idx].nk;
            Model.objM[m2Idx].kPt[lnk2].x = pt2.x;
            Model.objM[m2Idx].kPt[lnk2].y = pt2.y;
            Model.objM[m2Idx].kPt[lnk2].z = pt2.z;
            Model.objM[m2Idx].kPt[lnk2].inUse = true;


            //------------ create link ----------------
            Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
            Model.lastLink = Model.objK.Count - 1;
            Model.objK[Model.lastLink].ClearRecord();
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].lType = linkType.NORMAL;
            Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
            Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
            Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
            Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
            Model.objK[Model.lastLink].obj1 = m1Idx;
            Model.objK[Model.lastLink].obj2 = m2Idx;
            Model.objK[Model.lastLink].link1 = lnk1;
            Model.objK[Model.lastLink].link2 = lnk2;
            Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
            Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
            Model.objK[Model.lastLink].selected = false;
            Model.objK[Model.lastLink].inUse = true;
            // The name follows m1's objType. In the actuator and damper branches of
            // CreateNew_FromSelection, m1 is the bObj of that actuator or damper.
            if (Model.objM[m1Idx].objType == objectType.ACTUATOR)
            {
                Model.objK[Model.lastLink].name = "temporary actuator link";
            }
            else if (Model.objM[m1Idx].objType == objectType.DAMPER)
            {
                Model.objK[Model.lastLink].name = "temporary damper link";
            }
            else
            {
                Model.objK[Model.lastLink].name = "temporary spring link";
            }
            // Temporary links carry no material or yield model, unlike the normal links built by
            // CreateLinkNormal_MME.
            Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
            Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_000_NO_YIELD;

            //------------- treeView1 ----------------
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
                ObjectTool.treeView1_DeleteElement(eIdx);
            }

            Model.objED[eIdx].inUse = false;


            if (Model.objM[m1Idx].iActMode == interactionMode.ACTIVE ||
                Model.objM[m2Idx].iActMode == interactionMode.ACTIVE)
            {
                //--------- create interaction rule for active microbes -----------
                Model.iActRule[0].CreateNew(m1Idx, m2Idx, false);
            }

            Model.objM[m1Idx].SetEmodul_Default(Model.lastLink, 1.0);

            return true;
        }
        //###################### Normal link ######################
        //###################### microbe - element ################
        //#################### linear damped spring ###############
        public bool CreateLinkNormal_DF(int mIdx, int fIdx)
        {
            // Same geometry as CreateLinkNormal_MF, except that the limit check comes before the
            // transform. The link is named as a temporary spring with no material or yield model;
            // CreateNew_FromSelection uses it for microbes in a math spring group.
            ext3D ptLocal, ptGlobal;

            //------------ check for buffer overflow -----------
            if (Model.objM[mIdx].nk > 542)
            {
                MessageBox.Show("error: function 'CreateLinkNormal_DF()' -> maxLinksPerMicrobe -> overflow");
                return false;
            }

            //---------/ transform ----------------
            ptGlobal.x = Model.objF[fIdx].bPt.x - Model.objM[mIdx].bPt.x;
            ptGlobal.y = Model.objF[fIdx].bPt.y - Model.objM[mIdx].bPt.y;
            ptGlobal.z = Model.objF[fIdx].bPt.z - Model.objM[mIdx].bPt.z;
            ptGlobal.inUse = true;
            ptLocal = Model.objM[mIdx].RT_INV.TransformCoord(ptGlobal);

            // The slot index follows the same rule as in CreateLinkNormal_MF: at most 543 after
            // the check above.
            Model.objM[mIdx].nk++;
            int lnk = Model.objM[mIdx].nk;
            Model.objM[mIdx].kPt[lnk].x = ptLocal.x;
            Model.objM[mIdx].kPt[lnk].y = ptLocal.y;
            Model.objM[mIdx].kPt[lnk].z = ptLocal.z;
            Model.objM[mIdx].kPt[lnk].inUse = true;

            //------------ create link ----------------
            Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
            Model.lastLink = Model.objK.Count - 1;
            Model.objK[Model.lastLink].ClearRecord();
            Model.objK[Model.lastLink].lType = linkType.NORMAL;
            Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
            Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
            Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
            Model.objK[Model.lastLink].class2 = objectClass.FIXPOINT;
            Model.objK[Model.lastLink].obj1 = mIdx;
            Model.objK[Model.lastLink].obj2 = fIdx;
            Model.objK[Model.lastLink].link1 = lnk;
            Model.objK[Model.lastLink].link2 = 1;
            Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstNormal;
            Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Normal;
            Model.objK[Model.lastLink].selected = false;
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].name = "temporary spring link";
            Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_000_NO_MATMODEL;
            Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_000_NO_YIELD;

            //------------- treeView1 ----------------
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
            }

            return true;
        }

        //###################### bending link ######################
        //###################### microbe - element ################
        linkType GetLinkType_Bend(int m1Idx, int m2Idx, int eIdx)
        {
            // Picks an oriented bending type from where the point lies in microbe 1's local frame
            // and from microbe 1's primData.size.
            ext3D tempPt, ptLocal;
            Double lx, ly, lz;
            int d;
            int pIdx = Model.objED[eIdx].pDataIdx;

            //---------- transform element's into microbe-local coordinates ----------------
            tempPt.x = Model.pData[pIdx].x - Model.objM[m1Idx].bPt.x;
            tempPt.y = Model.pData[pIdx].y - Model.objM[m1Idx].bPt.y;
            tempPt.z = Model.pData[pIdx].z - Model.objM[m1Idx].bPt.z;
            tempPt.inUse = true;
            ptLocal = Model.objM[m1Idx].RT_INV.TransformCoord(tempPt);

            // d names the axis with the strictly largest signed local coordinate, and ties or an x
            // maximum leave it at 1. Negative values are compared as they are, so a point at (-9,
            // 1, 0) gives d = 2.
            d = 1;
            if (ptLocal.y > ptLocal.x && ptLocal.y > ptLocal.z)
            {
                d = 2;
            }
            else if (ptLocal.z > ptLocal.x && ptLocal.z > ptLocal.y)
            {
                d = 3;
            }
            lx = Model.objM[m1Idx].primData.size.x;
            ly = Model.objM[m1Idx].primData.size.y;
            lz = Model.objM[m1Idx].primData.size.z;

            // Of the two remaining axes, the one with the larger size comes first in the type
            // name; equal sizes fall to the else branch. For example, point (1, 5, 2) gives d = 2,
            // and sizes x = 4, z = 3 then give BEND_X_DZDY.
            switch (d)
            {
                case 1: //--- normal in x-direction ---
                    if (ly > lz) return linkType.BEND_Y_DZDX;
                    else return linkType.BEND_Z_DYDX;

                case 2: //--- normal in y-direction ---
                    if (lx > lz) return linkType.BEND_X_DZDY;
                    else return linkType.BEND_Z_DXDY;

                case 3: //--- normal in z-direction ---
                    if (lx > ly) return linkType.BEND_X_DYDZ;
                    else return linkType.BEND_Y_DXDZ;

                default: return linkType.BEND;
            }
        }
        //-------------------------------------
        private bool CreateLinkBend_MME(int m1Idx, int m2Idx, int eIdx, linkType theLinkType)
        {
            // Builds a bending link through a point element between two microbes, following the
            // same slot and tree steps as CreateLinkNormal_MME. It uses the bending preferences
            // for kc and dc and has no interaction rule or SetEmodul_Default step.
            ext3D ptGlobal, ptLocal1, ptLocal2;
            int lnk1, lnk2, pIdx;
            linkType myBendType;

            //------------ check for buffer overflow -----------
            if (Model.objM[m1Idx].nk > 542)
            {
                MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
                return false;
            }
            // Both limits are checked before the type is resolved or any slot is added, so a
            // rejection changes nothing.
            if (Model.objM[m2Idx].nk > 542)
            {
                MessageBox.Show("error: maxLinksPerMicrobe -> overflow");
                return false;
            }

            // BEND, BEND_X and BEND_Z are kept as requested; any other type is replaced by the
            // orientation-specific type from GetLinkType_Bend.
            switch (theLinkType)
            {
                case linkType.BEND:
                case linkType.BEND_X:
                case linkType.BEND_Z:
                    myBendType = theLinkType;
                    break;
                default:
                    myBendType = GetLinkType_Bend(m1Idx, m2Idx, eIdx);
                    break;
            }

            //---------- transform element's into microbe-local coordinates ----------------
            pIdx = Model.objED[eIdx].pDataIdx;
            ptGlobal.x = Model.pData[pIdx].x - Model.objM[m1Idx].bPt.x;
            ptGlobal.y = Model.pData[pIdx].y - Model.objM[m1Idx].bPt.y;
            ptGlobal.z = Model.pData[pIdx].z - Model.objM[m1Idx].bPt.z;
            ptGlobal.inUse = true;
            ptLocal1 = Model.objM[m1Idx].RT_INV.TransformCoord(ptGlobal);

            ptGlobal.x = Model.pData[pIdx].x - Model.objM[m2Idx].bPt.x;
            ptGlobal.y = Model.pData[pIdx].y - Model.objM[m2Idx].bPt.y;
            ptGlobal.z = Model.pData[pIdx].z - Model.objM[m2Idx].bPt.z;
            ptGlobal.inUse = true;
            ptLocal2 = Model.objM[m2Idx].RT_INV.TransformCoord(ptGlobal);

            //------------------------
            Model.objM[m1Idx].nk++;
            lnk1 = Model.objM[m1Idx].nk;
            Model.objM[m1Idx].kPt[lnk1].x = ptLocal1.x;
            Model.objM[m1Idx].kPt[lnk1].y = ptLocal1.y;
            Model.objM[m1Idx].kPt[lnk1].z = ptLocal1.z;
            Model.objM[m1Idx].kPt[lnk1].inUse = true;
            Model.objM[m2Idx].nk++;
            lnk2 = Model.objM[m2Idx].nk;
            Model.objM[m2Idx].kPt[lnk2].x = ptLocal2.x;
            Model.objM[m2Idx].kPt[lnk2].y = ptLocal2.y;
            Model.objM[m2Idx].kPt[lnk2].z = ptLocal2.z;
            Model.objM[m2Idx].kPt[lnk2].inUse = true;
            //------------------------


            //------------ create link ----------------
            Model.objK.Add(new Link(Model.linkID = Model.linkID + 1));
            Model.lastLink = Model.objK.Count - 1;
            Model.objK[Model.lastLink].ClearRecord();
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].lType = myBendType;
            Model.objK[Model.lastLink].utilization = linkUtilization.NORMAL;
            Model.objK[Model.lastLink].fct = linkFunction.NO_FUNCTION;
            Model.objK[Model.lastLink].class1 = objectClass.OBJECT;
            Model.objK[Model.lastLink].class2 = objectClass.OBJECT;
            Model.objK[Model.lastLink].obj1 = m1Idx;
            Model.objK[Model.lastLink].obj2 = m2Idx;
            Model.objK[Model.lastLink].link1 = lnk1;
            Model.objK[Model.lastLink].link2 = lnk2;
            // Bending links take Model.Pref_stdLinkConstBending and Model.Pref_cD_Link_Bending
            // instead of the normal-link defaults.
            Model.objK[Model.lastLink].kc = Model.Pref_stdLinkConstBending;
            Model.objK[Model.lastLink].dc = Model.Pref_cD_Link_Bending;
            Model.objK[Model.lastLink].selected = false;
            Model.objK[Model.lastLink].inUse = true;
            Model.objK[Model.lastLink].name = "not specified";
            Model.objK[Model.lastLink].matModel = materialModel.MATMODEL_001_DEFAULT_MATMODEL;
            Model.objK[Model.lastLink].yldModel = yieldModel.YIELDMODEL_003_RANKINE;

            //------------- treeView1 ----------------
            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_AddLink(Model.objK[Model.lastLink].name);
                ObjectTool.treeView1_DeleteElement(eIdx);
            }

            // The point element is only flagged as unused; it remains in objED.
            Model.objED[eIdx].inUse = false;

            return true;
        }
        //###################### bending link ######################
        //###################### microbe - element ################
    }
}
