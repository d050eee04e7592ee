/*
 * Implements moving, copying, pasting, cutting, clearing and undo/redo for a Microbe kept in the
 * shared Model.objM list, plus placing a cone-shaped primitive between two points. copy appends a
 * new entry at the end of Model.objM with inUse false. paste marks that last entry in use and
 * makes it Model.lastMicrobe, and FlushCopy clears and removes any entries left past lastMicrobe.
 * Contour and cross-section data live in Model.objCD and Model.objED as chains threaded by integer
 * indices, where any index of 0 or below ends a walk. clear and undoClear only switch inUse flags
 * and relink neighbours, leaving the data in place so each can reverse the other.
 */
using System;
namespace sonar
{
    public partial class Microbe
    {
// *********** methods ***********************************
        public void shift(int viewNr, int dh, int dv)
        {
            int i, j;
            // Converts a pixel drag into model units by dividing by the view's zoom times ppi /
            // inch. For example, if that product is 4, dh = 8 moves the object by -2 along the
            // view's horizontal axis.
            double scale = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
            double dhx, dhy, dhz;
            // The view decides which two world axes the screen drag maps to and with which sign.
            viewDirection localViewDir = Model.viewWindow[viewNr].theViewType;
            switch (localViewDir)
            {
                // Front view: a horizontal drag moves x in the opposite sign of dh, and a vertical
                // drag moves y with the same sign as dv.
                case viewDirection.FRONT_VIEW:
                    dhx = -dh / scale;
                    dhy = dv / scale;
                    bPt.x += dhx;
                    bPt.y += dhy;
                    // Only a MICROBE with a GRID4 primitive carries a separate point grid in
                    // Model.objGD. Its points are moved by the same offset so they stay in step
                    // with bPt; other primitives only move bPt.
                    if (objType == objectType.MICROBE)
                    {
                        if (primType == primitiveType.GRID4)
                        {
                            int lGridDataIdx = gridDataIdx;
                            // Walks every grid point, with rows up to ny and columns up to nx, in
                            // the objGD entry that gridDataIdx selects.
                            for (i = 0; i < Model.objGD[lGridDataIdx].ny; i++)
                            {
                                for (j = 0; j < Model.objGD[lGridDataIdx].nx; j++)
                                {
                                    Model.objGD[lGridDataIdx].pt[i, j].x += dhx;
                                    Model.objGD[lGridDataIdx].pt[i, j].y += dhy;
                                }
                            }
                        }
                    }
                    break;
                // Left side view: a horizontal drag moves z in the opposite sign of dh, and a
                // vertical drag moves y with the same sign as dv.
                case viewDirection.SIDE_VIEW_LEFT:
                    dhz = -dh / scale;
                    dhy = dv / scale;
                    bPt.z += dhz;
                    bPt.y += dhy;
                    if (objType == objectType.MICROBE)
                    {
                        if (primType == primitiveType.GRID4)
                        {
                            int lGridDataIdx = gridDataIdx;
                            for (i = 0; i < Model.objGD[lGridDataIdx].ny; i++)
                            {
                                for (j = 0; j < Model.objGD[lGridDataIdx].nx; j++)
                                {
                                    Model.objGD[lGridDataIdx].pt[i, j].z += dhz;
                                    Model.objGD[lGridDataIdx].pt[i, j].y += dhy;
                                }
                            }
                        }
                    }
                    break;
                // Top view: both screen axes are negated. A horizontal drag moves x against dh and
                // a vertical drag moves z against dv.
                case viewDirection.TOP_VIEW:
                    dhx = -dh / scale;
                    dhz = -dv / scale;
                    bPt.x += dhx;
                    bPt.z += dhz;
                    if (objType == objectType.MICROBE)
                    {
                        if (primType == primitiveType.GRID4)
                        {
                            int lGridDataIdx = gridDataIdx;
                            for (i = 0; i < Model.objGD[lGridDataIdx].ny; i++)
                            {
                                for (j = 0; j < Model.objGD[lGridDataIdx].nx; j++)
                                {
                                    Model.objGD[lGridDataIdx].pt[i, j].x += dhx;
                                    Model.objGD[lGridDataIdx].pt[i, j].z += dhz;
                                }
                            }
                        }
                    }
                    break;
                // In the right side view, neither the object nor its grid is moved.
                case viewDirection.SIDE_VIEW_RIGHT:
                    break;
            }
        }
        /**
              * Method "copy"
              * this method sets a flag and creates a copy of current object;
            */
        public bool copy(bool inPlace)
        {
            int newMicrobe;
            // The new entry always goes at the end of Model.objM, so its index is Count - 1.
            // Model.microbeID is incremented before the constructor sees it.
            Model.objM.Add(new Microbe(++Model.microbeID));
            newMicrobe = Model.objM.Count - 1;
            // setupNew runs before copyToIndex, so the target already has its own fields, for
            // example the kPt and ctrlPt arrays that copyToIndex fills element by element.
            Model.objM[newMicrobe].setupNew();

            // Deep-copies this object into the new slot, including fresh copies of its contour and
            // cross-section chains.
            copyToIndex(newMicrobe);
            // Resets what must not carry over from the original. The copy starts with no links (nk
            // 0), unselected and outside the object chain. It also stays inUse false until paste
            // or redoPaste switches it on.
            Model.objM[newMicrobe].nk = 0;
            Model.objM[newMicrobe].inUse = false;
            Model.objM[newMicrobe].selected = false;
            Model.objM[newMicrobe].prevObjIdx = 0;
            Model.objM[newMicrobe].nextObjIdx = 0;
            Model.objM[newMicrobe].prevObj = null;
            Model.objM[newMicrobe].drawingMode = 0;
            Model.objM[newMicrobe].hasFrictionRule = false;
            // Rebuilds the object tree only when the tool window is active, so that the new entry
            // appears there.
            if (ObjectTool.Active) ObjectTool.treeView1_setupElementStructure();
            return true;
        }
      /**
              * Method "copyToIndex"
            */
        public bool copyToIndex(int dstIdx)
        {
            // Writes every field of this object into Model.objM[dstIdx]. Unlike
            // copyToIndex_noNewData, it also makes new entries in Model.objCD and Model.objED, so
            // the target gets its own contour and cross-section chains instead of pointing at the
            // source's.
            Model.objM[dstIdx].objType = objType;
            Model.objM[dstIdx].primType = primType;
            Model.objM[dstIdx].objSize = objSize;
            Model.objM[dstIdx].nextObjNr = nextObjNr;
            Model.objM[dstIdx].prevObjNr = prevObjNr;
            Model.objM[dstIdx].iActDirection = iActDirection;
            Model.objM[dstIdx].objGroupNr = objGroupNr;
            Model.objM[dstIdx].objGroupNr_S1 = objGroupNr_S1;
            Model.objM[dstIdx].objGroupNr_S2 = objGroupNr_S2;
            Model.objM[dstIdx].objGroupNr_S3 = objGroupNr_S3;
            Model.objM[dstIdx].objGroupNr_S4 = objGroupNr_S4;
            Model.objM[dstIdx].objLayer = objLayer;
            Model.objM[dstIdx].drawingMode = drawingMode;
            // The target's chain links and prevObj start equal to the source's. copy() afterwards
            // resets them to 0 and null for a detached copy.
            Model.objM[dstIdx].nextObjIdx = nextObjIdx;
            Model.objM[dstIdx].prevObj = prevObj;
            Model.objM[dstIdx].prevObjIdx = prevObjIdx;
            Model.objM[dstIdx].primDataIdx = primDataIdx;
            // primData is assigned whole first. The contour and cross-section indices on the
            // target are then overwritten below with the new copies' indices, or with -1 when
            // there is nothing to copy.
            Model.objM[dstIdx].primData = primData;

            int x,y;
            int i, idx;
            // The check uses nContours, but the walk itself follows nextContour links from
            // contourDataIdx until it reaches an index of 0 or below.
            if (primData.nContours > 0)
            {
                idx = primData.contourDataIdx;

                i = 0;
                while (idx > 0)
                {
                    if (i == 0)
                    {
                        // The first copy becomes the head of the target's chain. Both of its links
                        // are reset, so it does not point into the source's chain.
                        i = Model.objCD[idx].copy();
                        Model.objM[dstIdx].primData.contourDataIdx = i;
                        Model.objCD[i].prevContour = 0;
                        Model.objCD[i].nextContour = 0;
                    }
                    else
                    {
                        // Each later copy is linked back to index i - 1, so this step requires
                        // successive objCD copy() calls to return adjacent indices. For example, a
                        // source chain 5 → 9 → 0 copied to 20 and 21 gives head 20, with 20.next =
                        // 21, 21.prev = 20 and 21.next = 0.
                        i = Model.objCD[idx].copy();
                        Model.objCD[i - 1].nextContour = i;
                        Model.objCD[i].prevContour = i - 1;
                        Model.objCD[i].nextContour = 0;
                    }
                    // The walk advances through the source chain, not the copied one, whose last
                    // node always has nextContour 0.
                    idx = Model.objCD[idx].nextContour;
                }
            }
            else
            {
                // -1 marks "no contours" on the target, and every index walk in this file stops on
                // it.
                Model.objM[dstIdx].primData.contourDataIdx = -1;
            }
            if (primData.crossSectionIdx > 0)
            {
                int tmpIndex = primData.crossSectionIdx;
                i = 0;
                int sectionLength = primData.sectionLength;
                // Two storage layouts are handled. If the head element links to a next element,
                // the cross section is walked as a linked list. Otherwise it is taken as
                // sectionLength contiguous objED entries starting at crossSectionIdx.
                if (Model.objED[tmpIndex].nextElemIdx > 0)
                {
                    while (tmpIndex > 0)
                    {
                        if (i == 0)
                        {
                            // As with contours, the first copy becomes the target's head and
                            // records sectionLength. Later copies are chained to i - 1, which
                            // again expects adjacent indices from objED copy().
                            i = Model.objED[tmpIndex].copy();
                            Model.objED[i].prevElemIdx = 0;
                            Model.objED[i].nextElemIdx = 0;
                            Model.objM[dstIdx].primData.crossSectionIdx = i;
                            Model.objM[dstIdx].primData.sectionLength = sectionLength;
                        }
                        else
                        {
                            i = Model.objED[tmpIndex].copy();
                            Model.objED[i-1].nextElemIdx = i;
                            Model.objED[i].prevElemIdx = i - 1;
                            Model.objED[i].nextElemIdx = 0;
                        }
                        tmpIndex = Model.objED[tmpIndex].nextElemIdx;
                    }
                }
                else
                {
                    // Contiguous layout: for example, crossSectionIdx 30 and sectionLength 4
                    // copies entries 30 to 33 and chains the copies together. With sectionLength
                    // 0, nothing is copied and the target's crossSectionIdx keeps the value
                    // assigned with primData.
                    for (x = 0; x < sectionLength; x++)
                    {
                        if (i == 0)
                        {
                            i = Model.objED[tmpIndex + x].copy();
                            Model.objED[i].prevElemIdx = 0;
                            Model.objED[i].nextElemIdx = 0;
                            Model.objM[dstIdx].primData.crossSectionIdx = i;
                            Model.objM[dstIdx].primData.sectionLength = sectionLength;
                        }
                        else
                        {
                            i = Model.objED[tmpIndex + x].copy();
                            Model.objED[i - 1].nextElemIdx = i;
                            Model.objED[i].prevElemIdx = i - 1;
                            Model.objED[i].nextElemIdx = 0;
                        }
                    }
                }
            }
            else
            {
                Model.objM[dstIdx].primData.crossSectionIdx = -1;
            }
            Model.objM[dstIdx].nk = nk;
            // Copies all maxLinksPerMicrobe link points by their components, whether or not they
            // are in use. The target's kPt array must already hold that many entries.
            for (y = 0; y < maxLinksPerMicrobe; y++)
            {
                Model.objM[dstIdx].kPt[y].x =	kPt[y].x;
                Model.objM[dstIdx].kPt[y].y =	kPt[y].y;
                Model.objM[dstIdx].kPt[y].z =	kPt[y].z;
                Model.objM[dstIdx].kPt[y].inUse =	kPt[y].inUse;
            }
            // The points and physical quantities below are copied by plain assignment.
            Model.objM[dstIdx].bPt = bPt;
            Model.objM[dstIdx].sPt = sPt;
            Model.objM[dstIdx].cPt = cPt;
            Model.objM[dstIdx].f = f;
            Model.objM[dstIdx].f_abs = f_abs;
            Model.objM[dstIdx].f_extern = f_extern;
            Model.objM[dstIdx].f_extern_abs = f_extern_abs;
            Model.objM[dstIdx].dm = dm;
            Model.objM[dstIdx].dm_abs = dm_abs;
            Model.objM[dstIdx].dm_extern = dm_extern;
            Model.objM[dstIdx].dm_extern_abs = dm_extern_abs;
            Model.objM[dstIdx].alfa = alfa;
            Model.objM[dstIdx].alfa_abs = alfa_abs;
            Model.objM[dstIdx].a = a;
            Model.objM[dstIdx].u = u;
            Model.objM[dstIdx].omg = omg;
            Model.objM[dstIdx].omg_abs = omg_abs;
            Model.objM[dstIdx].ang = ang;
            Model.objM[dstIdx].ang_abs = ang_abs;
            Model.objM[dstIdx].ro = ro;
            Model.objM[dstIdx].Emodul = Emodul;
            Model.objM[dstIdx].M = M;
            Model.objM[dstIdx].V = V;
            Model.objM[dstIdx].tta = tta;
            Model.objM[dstIdx].tta_abs = tta_abs;
            Model.objM[dstIdx].tta_AutoCalc = tta_AutoCalc;
            Model.objM[dstIdx].p = p;
            Model.objM[dstIdx].d = d;
            Model.objM[dstIdx].kin = kin;
            Model.objM[dstIdx].rot = rot;
            Model.objM[dstIdx].name = name;
            Model.objM[dstIdx].material = material;
            Model.objM[dstIdx].matRefNr = matRefNr;
            Model.objM[dstIdx].c_friction_dynamic = c_friction_dynamic;
            Model.objM[dstIdx].c_friction_static = c_friction_static;
            Model.objM[dstIdx].colorIndex = colorIndex;
            Model.objM[dstIdx].colorName = colorName;
            Model.objM[dstIdx].cRed = cRed;
            Model.objM[dstIdx].cGreen = cGreen;
            Model.objM[dstIdx].cBlue = cBlue;
            Model.objM[dstIdx].cTrans = cTrans;
            Model.objM[dstIdx].gravity = gravity;
            Model.objM[dstIdx].inUse = inUse;
            Model.objM[dstIdx].visible = visible;
            Model.objM[dstIdx].wireframe = wireframe;
            Model.objM[dstIdx].displayMode = displayMode;
            Model.objM[dstIdx].simMember = simMember;
            Model.objM[dstIdx].selected = selected;
            Model.objM[dstIdx].selected_asGroup = selected_asGroup;
            Model.objM[dstIdx].marked = marked;
            Model.objM[dstIdx].hasFrictionRule = hasFrictionRule;
            Model.objM[dstIdx].hasGlue = hasGlue;
            Model.objM[dstIdx].friction = friction;
            Model.objM[dstIdx].iAct = iAct;
            Model.objM[dstIdx].iActDamping = iActDamping;
            Model.objM[dstIdx].iActMethod = iActMethod;
            Model.objM[dstIdx].iActAbsorbFactor = iActAbsorbFactor;
            Model.objM[dstIdx].iActRules = iActRules;
            Model.objM[dstIdx].iActMode = iActMode;
            Model.objM[dstIdx].iActNb = iActNb;
            Model.objM[dstIdx].iActNbCount = iActNbCount;
            Model.objM[dstIdx].c_iActLinear = c_iActLinear;
            Model.objM[dstIdx].c_iActQuad = c_iActQuad;
            // The target's microbeID becomes its list index dstIdx, not the source's ID.
            Model.objM[dstIdx].microbeID = dstIdx;
            Model.objM[dstIdx].fix = fix;
            Model.objM[dstIdx].angX_locked = angX_locked;
            Model.objM[dstIdx].angY_locked = angY_locked;
            Model.objM[dstIdx].angZ_locked = angZ_locked;
            // Cloning gives the target its own rotation and inertia matrices, so later changes to
            // one object's matrices don't touch the other's.
            Model.objM[dstIdx].RT = RT.Clone();
            Model.objM[dstIdx].RT_INV = RT_INV.Clone();
            Model.objM[dstIdx].Ibody = Ibody.Clone();
            Model.objM[dstIdx].Ibody_INV = Ibody_INV.Clone();
            // The orientation Q is copied by its four components into the target's existing Q.
            Model.objM[dstIdx].Q.x = Q.x;
            Model.objM[dstIdx].Q.y = Q.y;
            Model.objM[dstIdx].Q.z = Q.z;
            Model.objM[dstIdx].Q.w = Q.w;
            Model.objM[dstIdx].objProperty = objProperty;
            Model.objM[dstIdx].nc = nc;
            Model.objM[dstIdx].ctrlPointsActive = ctrlPointsActive;
            // Exactly 6 control points are copied, component by component, with their inUse flags.
            for (x = 0; x < 6; x++)
            {
                Model.objM[dstIdx].ctrlPt[x].x =	ctrlPt[x].x;
                Model.objM[dstIdx].ctrlPt[x].y =	ctrlPt[x].y;
                Model.objM[dstIdx].ctrlPt[x].z =	ctrlPt[x].z;
                Model.objM[dstIdx].ctrlPt[x].inUse =	ctrlPt[x].inUse;
            }
            Model.objM[dstIdx].hasGroupProperty = hasGroupProperty;
            return true;

        }
        /// <summary>
        /// Copies the same scalar fields as copyToIndex but creates no new contour or cross-section
        /// data. The target keeps the source's contourDataIdx and crossSectionIdx values, so both
        /// objects index the same objCD and objED entries. RT and RT_INV are written element by
        /// element into the target's existing matrices. Ibody, Ibody_INV and hasGroupProperty are
        /// not copied.
        /// </summary>
        public bool copyToIndex_noNewData(int dstIdx)
        {
            index();

            Model.objM[dstIdx].objType = objType;
            Model.objM[dstIdx].primType = primType;
            Model.objM[dstIdx].objSize = objSize;
            Model.objM[dstIdx].nextObjNr = nextObjNr;
            Model.objM[dstIdx].prevObjNr = prevObjNr;
            Model.objM[dstIdx].iActDirection = iActDirection;
            Model.objM[dstIdx].objGroupNr = objGroupNr;
            Model.objM[dstIdx].objGroupNr_S1 = objGroupNr_S1;
            Model.objM[dstIdx].objGroupNr_S2 = objGroupNr_S2;
            Model.objM[dstIdx].objGroupNr_S3 = objGroupNr_S3;
            Model.objM[dstIdx].objGroupNr_S4 = objGroupNr_S4;
            Model.objM[dstIdx].objLayer = objLayer;
            Model.objM[dstIdx].drawingMode = drawingMode;
            Model.objM[dstIdx].nextObjIdx = nextObjIdx;
            Model.objM[dstIdx].prevObj = prevObj;
            Model.objM[dstIdx].prevObjIdx = prevObjIdx;
            Model.objM[dstIdx].primDataIdx = primDataIdx;
            Model.objM[dstIdx].primData = primData;
            // If the shared primitive data has no type recorded yet, it is given this object's
            // primType.
            if (Model.objM[dstIdx].primData.primType == primitiveType.NO_PRIMITIVE) Model.objM[dstIdx].primData.primType = primType;
            Model.objM[dstIdx].nk = nk;
            for (int y = 0; y < maxLinksPerMicrobe; y++)
            {
                Model.objM[dstIdx].kPt[y].x =	kPt[y].x;
                Model.objM[dstIdx].kPt[y].y =	kPt[y].y;
                Model.objM[dstIdx].kPt[y].z =	kPt[y].z;
                Model.objM[dstIdx].kPt[y].inUse =	kPt[y].inUse;
            }
            Model.objM[dstIdx].bPt = bPt;
            Model.objM[dstIdx].sPt = sPt;
            Model.objM[dstIdx].cPt = cPt;
            Model.objM[dstIdx].f = f;
            Model.objM[dstIdx].f_abs = f_abs;
            Model.objM[dstIdx].f_extern = f_extern;
            Model.objM[dstIdx].f_extern_abs = f_extern_abs;
            Model.objM[dstIdx].dm = dm;
            Model.objM[dstIdx].dm_abs = dm_abs;
            Model.objM[dstIdx].dm_extern = dm_extern;
            Model.objM[dstIdx].dm_extern_abs = dm_extern_abs;
            Model.objM[dstIdx].alfa = alfa;
            Model.objM[dstIdx].alfa_abs = alfa_abs;
            Model.objM[dstIdx].a = a;
            Model.objM[dstIdx].u = u;
            Model.objM[dstIdx].omg = omg;
            Model.objM[dstIdx].omg_abs = omg_abs;
            Model.objM[dstIdx].ang = ang;
            Model.objM[dstIdx].ang_abs = ang_abs;
            Model.objM[dstIdx].ro = ro;
            Model.objM[dstIdx].Emodul = Emodul;
            Model.objM[dstIdx].M = M;
            Model.objM[dstIdx].V = V;
            Model.objM[dstIdx].tta = tta;
            Model.objM[dstIdx].tta_abs = tta_abs;
            Model.objM[dstIdx].tta_AutoCalc = tta_AutoCalc;
            Model.objM[dstIdx].p = p;
            Model.objM[dstIdx].d = d;
            Model.objM[dstIdx].kin = kin;
            Model.objM[dstIdx].rot = rot;
            Model.objM[dstIdx].name = name;
            Model.objM[dstIdx].material = material;
            Model.objM[dstIdx].matRefNr = matRefNr;
            Model.objM[dstIdx].c_friction_dynamic = c_friction_dynamic;
            Model.objM[dstIdx].c_friction_static = c_friction_static;
            Model.objM[dstIdx].colorIndex = colorIndex;
            Model.objM[dstIdx].colorName = colorName;
            Model.objM[dstIdx].cRed = cRed;
            Model.objM[dstIdx].cGreen = cGreen;
            Model.objM[dstIdx].cBlue = cBlue;
            Model.objM[dstIdx].cTrans = cTrans;
            Model.objM[dstIdx].gravity = gravity;
            Model.objM[dstIdx].inUse = inUse;
            Model.objM[dstIdx].visible = visible;
            Model.objM[dstIdx].wireframe = wireframe;
            Model.objM[dstIdx].displayMode = displayMode;
            Model.objM[dstIdx].simMember = simMember;
            Model.objM[dstIdx].selected = selected;
            Model.objM[dstIdx].selected_asGroup = selected_asGroup;
            Model.objM[dstIdx].marked = marked;
            Model.objM[dstIdx].hasFrictionRule = hasFrictionRule;
            Model.objM[dstIdx].hasGlue = hasGlue;
            Model.objM[dstIdx].friction = friction;
            Model.objM[dstIdx].iAct = iAct;
            Model.objM[dstIdx].iActDamping = iActDamping;
            Model.objM[dstIdx].iActMethod = iActMethod;
            Model.objM[dstIdx].iActAbsorbFactor = iActAbsorbFactor;
            Model.objM[dstIdx].iActRules = iActRules;
            Model.objM[dstIdx].iActMode = iActMode;
            Model.objM[dstIdx].iActNb = iActNb;
            Model.objM[dstIdx].iActNbCount = iActNbCount;
            Model.objM[dstIdx].c_iActLinear = c_iActLinear;
            Model.objM[dstIdx].c_iActQuad = c_iActQuad;
            Model.objM[dstIdx].microbeID = dstIdx;
            Model.objM[dstIdx].fix = fix;
            Model.objM[dstIdx].angX_locked = angX_locked;
            Model.objM[dstIdx].angY_locked = angY_locked;
            Model.objM[dstIdx].angZ_locked = angZ_locked;
            // All 16 elements of RT and RT_INV are written into the target's matrices, so dstIdx
            // must already have both matrix objects.
            Model.objM[dstIdx].RT.m11 = RT.m11;
            Model.objM[dstIdx].RT.m12 = RT.m12;
            Model.objM[dstIdx].RT.m13 = RT.m13;
            Model.objM[dstIdx].RT.m14 = RT.m14;
            Model.objM[dstIdx].RT.m21 = RT.m21;
            Model.objM[dstIdx].RT.m22 = RT.m22;
            Model.objM[dstIdx].RT.m23 = RT.m23;
            Model.objM[dstIdx].RT.m24 = RT.m24;
            Model.objM[dstIdx].RT.m31 = RT.m31;
            Model.objM[dstIdx].RT.m32 = RT.m32;
            Model.objM[dstIdx].RT.m33 = RT.m33;
            Model.objM[dstIdx].RT.m34 = RT.m34;
            Model.objM[dstIdx].RT.m41 = RT.m41;
            Model.objM[dstIdx].RT.m42 = RT.m42;
            Model.objM[dstIdx].RT.m43 = RT.m43;
            Model.objM[dstIdx].RT.m44 = RT.m44;
            Model.objM[dstIdx].RT_INV.m11 = RT_INV.m11;
            Model.objM[dstIdx].RT_INV.m12 = RT_INV.m12;
            Model.objM[dstIdx].RT_INV.m13 = RT_INV.m13;
            Model.objM[dstIdx].RT_INV.m14 = RT_INV.m14;
            Model.objM[dstIdx].RT_INV.m21 = RT_INV.m21;
            Model.objM[dstIdx].RT_INV.m22 = RT_INV.m22;
            Model.objM[dstIdx].RT_INV.m23 = RT_INV.m23;
            Model.objM[dstIdx].RT_INV.m24 = RT_INV.m24;
            Model.objM[dstIdx].RT_INV.m31 = RT_INV.m31;
            Model.objM[dstIdx].RT_INV.m32 = RT_INV.m32;
            Model.objM[dstIdx].RT_INV.m33 = RT_INV.m33;
            Model.objM[dstIdx].RT_INV.m34 = RT_INV.m34;
            Model.objM[dstIdx].RT_INV.m41 = RT_INV.m41;
            Model.objM[dstIdx].RT_INV.m42 = RT_INV.m42;
            Model.objM[dstIdx].RT_INV.m43 = RT_INV.m43;
            Model.objM[dstIdx].RT_INV.m44 = RT_INV.m44;
            Model.objM[dstIdx].Q.x = Q.x;
            Model.objM[dstIdx].Q.y = Q.y;
            Model.objM[dstIdx].Q.z = Q.z;
            Model.objM[dstIdx].Q.w = Q.w;
            Model.objM[dstIdx].objProperty = objProperty;
            Model.objM[dstIdx].nc = nc;
            Model.objM[dstIdx].ctrlPointsActive = ctrlPointsActive;
            // The same 6 control points as in copyToIndex are copied here.
            for (int y = 0; y < 6; y++)
            {
                Model.objM[dstIdx].ctrlPt[y].x =	ctrlPt[y].x;
                Model.objM[dstIdx].ctrlPt[y].y =	ctrlPt[y].y;
                Model.objM[dstIdx].ctrlPt[y].z =	ctrlPt[y].z;
                Model.objM[dstIdx].ctrlPt[y].inUse =	ctrlPt[y].inUse;
            }
            return true;
        }
        /**
              * Method "duplicate"
              * this method copies current object and inserts it above the current one;
            */
        public bool duplicate(bool inPlace)
        {
            // copy appends an inactive copy at the end of Model.objM, and paste then activates
            // that last entry. The call order matters, since paste assumes the newest entry is the
            // copy.
            copy(inPlace);
            paste();
            return true;
        }
        /**
              * Method "paste"
              * this method inserts the prepared object just above the current one (which has been duplicated);
            */
        private bool paste()
        {
            // The newest entry, which copy just appended, becomes lastMicrobe. FlushCopy keeps
            // every entry up to this index.
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].inUse = true;

            // The tree node is labelled with the copy's name, which copyToIndex took over from the
            // source.
            if (ObjectTool.Active) ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
            return true;
        }
     /**
             * Method "clear"
             *
             * this method reset (clears) a selected microbe (microbe\spheres and links) --> the microbe is not visible and has no links to any
             * other microbe; the memory is still used but set to "free" to be re-used by later commands!
            */
        public void clear()
        {
            // Nothing is freed. Every step here only sets inUse to false, so undoClear can reverse
            // it by setting the same flags back to true.
            inUse = false;
            selected = false;

            // clear microbe-specific element data
            int i, j;
            // For each contour in the chain, both of its element lists (polygon data and element
            // data) are walked through nextElemIdx and marked unused.
            int tmpNr = primData.nContours;
            int tmpIndex;
            if (tmpNr > 0)
            {
                // clear contour data;
                tmpIndex = primData.contourDataIdx;
                while (tmpIndex > 0)
                {
                    Model.objCD[tmpIndex].inUse = false;
                    // clear polygon data;
                    int tmpIndex2 = Model.objCD[tmpIndex].polygonDataIdx;
                    while (tmpIndex2 > 0)
                    {
                        Model.objED[tmpIndex2].inUse = false;
                        tmpIndex2 = Model.objED[tmpIndex2].nextElemIdx;
                    }
                    // clear element data;
                    tmpIndex2 = Model.objCD[tmpIndex].elemDataIdx;
                    while (tmpIndex2 > 0)
                    {
                        Model.objED[tmpIndex2].inUse = false;
                        tmpIndex2 = Model.objED[tmpIndex2].nextElemIdx;

                    }
                    tmpIndex = Model.objCD[tmpIndex].nextContour;					
                }
            }
            // clear cross section elements
            int tmpIndex2_;
            // The cross-section chain is walked by nextElemIdx links from its head.
            if (primData.crossSectionIdx > 0)
            {
                tmpIndex2_ = primData.crossSectionIdx;
                while (tmpIndex2_ > 0)
                {
                    Model.objED[tmpIndex2_].inUse = false;
                    tmpIndex2_ = Model.objED[tmpIndex2_].nextElemIdx;
                }
            }
            // clear all links from microbe -> and clear linked (partner end) objects;
            int i1 = index();
            // Any link whose end 1 or end 2 is an OBJECT pointing at this object's index is marked
            // unused. Link slots run from 1 to lastLink.
            if (Model.lastLink > 0)
            {
                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].class1 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj1 == i1)
                        {
                            Model.objK[i].inUse = false;
                        }
                    }
                    if (Model.objK[i].class2 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj2 == i1)
                        {
                            Model.objK[i].inUse = false;
                        }
                    }
                }
            }
            // clear all links to microbe -> and clear linked (partner end) objects;
            if (Model.lastLink > 0)
            {
                // Second pass over the same links: for MATHEMATICAL links attached to this object,
                // the actuators and dampers built on them are also cleared.
                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].class1 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj1 == i1 && Model.objK[i].utilization == linkUtilization.MATHEMATICAL)
                        {
                            if (Model.objK[i].lType == linkType.ACTUATOR)
                            {
                                // An actuator is cleared if either of its two link indices is this
                                // link. Actuator slots run from 1 to lastActuator, and the
                                // actuator tree is then rebuilt.
                                for (j = 1; j <= Model.lastActuator; j++)
                                {
                                    if (Model.actrPtr[j].kIndex_1 == i)
                                    {
                                        Model.actrPtr[j].clear();
                                    }
                                    else if (Model.actrPtr[j].kIndex_2 == i)
                                    {
                                        Model.actrPtr[j].clear();
                                    }
                                }
                                ObjectTool.treeView1_setupActuatorStructure();
                            }
                            if (Model.objK[i].lType == linkType.DAMPER)
                            {
                                // A damper refers to a single link index. Matching dampers are
                                // cleared, and the damper tree is then rebuilt.
                                for (j = 1; j <= Model.lastDamper; j++)
                                {
                                    if (Model.dampPtr[j].kIndex == i)
                                    {
                                        Model.dampPtr[j].clear();
                                    }
                                }
                                ObjectTool.treeView1_setupDamperStructure();
                            }
                        }
                    }
                    if (Model.objK[i].class2 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj2 == i1 && Model.objK[i].utilization == linkUtilization.MATHEMATICAL)
                        {
                            if (Model.objK[i].lType == linkType.ACTUATOR)
                            {
                                for (j = 1; j <= Model.lastActuator; j++)
                                {
                                    if (Model.actrPtr[j].kIndex_1 == i)
                                    {
                                        Model.actrPtr[j].clear();
                                    }
                                    else if (Model.actrPtr[j].kIndex_2 == i)
                                    {
                                        Model.actrPtr[j].clear();
                                    }
                                }
                                ObjectTool.treeView1_setupActuatorStructure();
                            }
                            if (Model.objK[i].lType == linkType.DAMPER)
                            {
                                for (j = 1; j <= Model.lastDamper; j++)
                                {
                                    if (Model.dampPtr[j].kIndex == i)
                                    {
                                        Model.dampPtr[j].clear();
                                    }
                                }
                                ObjectTool.treeView1_setupDamperStructure();
                            }
                        }
                    }
                }
            }
            // update deleted microbes

            int next_index = nextObjIdx;
            // Unlinks this object from the object chain by joining its neighbours. For example,
            // with 3 ↔ 7 ↔ 9, clearing 7 sets 9.prev = 3 and 3.next = 9. Index 0 means there is no
            // neighbour. This object's own prev and next values are kept, and undoClear uses them
            // to reinsert it.
            int prev_index = prevObjIdx;
            if (next_index > 0) Model.objM[next_index].prevObjIdx = prev_index;
            if (prev_index > 0) Model.objM[prev_index].nextObjIdx = next_index;
        }
        /**
             * Method "redoClear"
             *
             * this method restores a previously cleared microbes (utilized by the redo-option)
            */
        public void redoClear()
        {
            // Redoing a clear is simply clearing again.
            clear();
        }
        /**
             * Method "undoPaste"
             *
             * this method undo a previously pasted microbes (utilized by the undo-option)
            */
        public void undoPaste()
        {
            // Hides the pasted entry by switching it off and removing its tree node. Its data
            // stays in Model.objM, so redoPaste can turn it back on.
            inUse = false;
            if (ObjectTool.Active) ObjectTool.treeView1_DeleteMicrobe(index());
        }
        /**
             * Method "redoPaste"
             *
             * this method redo a previously undone pasting microbes (utilized by the redo-option)
            */
        public void redoPaste()
        {
            // Reverses undoPaste: the entry is switched on and its tree node is added again by
            // index.
            inUse = true;
            if (ObjectTool.Active) ObjectTool.treeView1_AddMicrobeByIndex(index());
        }
        /**
             * Method "undoClear"
             *
             * this method restores a previously cleared microbe (the current action will be undone - utilized by the undo-option)
            */
        public void undoClear()
        {
            // Mirrors clear(): the object, its contours, polygon and element lists, and its
            // cross-section elements are walked the same way and switched back on. The object
            // stays unselected.
            inUse = true;
            selected = false;

            // restore microbe-specific element data
            int i;
            int tmpNr = primData.nContours;
            int tmpIndex;
            if (tmpNr > 0)
            {
                // restore contour data;
                tmpIndex = primData.contourDataIdx;
                while (tmpIndex > 0)
                {
                    Model.objCD[tmpIndex].inUse = true;
                    // restore polygon data;
                    int tmpIndex2 = Model.objCD[tmpIndex].polygonDataIdx;
                    while (tmpIndex2 > 0)
                    {
                        Model.objED[tmpIndex2].inUse = true;
                        tmpIndex2 = Model.objED[tmpIndex2].nextElemIdx;
                    }
                    // restore element data;
                    tmpIndex2 = Model.objCD[tmpIndex].elemDataIdx;
                    while (tmpIndex2 > 0)
                    {
                        Model.objED[tmpIndex2].inUse = true;
                        tmpIndex2 = Model.objED[tmpIndex2].nextElemIdx;
                    }
                    tmpIndex = Model.objCD[tmpIndex].nextContour;
                }
            }
            // restore cross section elements
            int tmpIndex2_;
            if (primData.crossSectionIdx > 0)
            {
                tmpIndex2_ = primData.crossSectionIdx;
                while (tmpIndex2_ > 0)
                {
                    Model.objED[tmpIndex2_].inUse = true;
                    tmpIndex2_ = Model.objED[tmpIndex2_].nextElemIdx;
                }
            }
            // The tree node is added before the links are restored.
            if (ObjectTool.Active) ObjectTool.treeView1_AddMicrobeByIndex(index());
            // restore all links from microbe -> and clear linked (partner end) objects;
            int thisIndex = index();
            // Reactivates every link that has an OBJECT end pointing at this object's index,
            // matching the first link pass in clear().
            if (Model.lastLink > 0)
            {
                for (i = 1; i <= Model.lastLink; i++)
                {
                    if (Model.objK[i].class1 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj1 == thisIndex)
                        {
                            Model.objK[i].inUse = true;
                        }
                    }
                    if (Model.objK[i].class2 == objectClass.OBJECT)
                    {
                        if (Model.objK[i].obj2 == thisIndex)
                        {
                            Model.objK[i].inUse = true;
                        }
                    }
                }
            }
            // restore all links to microbe -> and clear linked (partner end) objects;
            int index2 = nextObjIdx;
            int prev_index2 = prevObjIdx;
            // Reinserts the object between the neighbours it kept. Each neighbour is pointed back
            // at this object's current index.
            if (index2 > 0) Model.objM[index2].prevObjIdx = index();
            if (prev_index2 > 0) Model.objM[prev_index2].nextObjIdx = index();

            if (objGroupNr > 0)
            {
                tmpNr = Model.groupProp.Count;
            }
            // Every group property whose grpNr matches this object's group is switched back on;
            // an object in no group (objGroupNr 0) has none. Slots run from 1 to lastGroupProperty.
            if (objGroupNr > 0 && Model.lastGroupProperty > 0)
            {
                int tmpGrpNr = objGroupNr;
                for (i = 1; i <= Model.lastGroupProperty; i++)
                {
                    // Matching uses objGroupNr only. The S1 to S4 group numbers are not checked.
                    if (tmpGrpNr == Model.groupProp[i].grpNr)
                    {
                        Model.groupProp[i].inUse = true;
                    }
                }
            }
         }
        /**
         * Method "cut"
         * this method deletes (clear) the current microbe from memory - the microbe is not visible and has no links pointing to any
         * other microbe; the memory is still used but set to "free"!
        */
        public void cut()
        {
            // The copy is taken before clear() runs. It sits at the end of Model.objM with inUse
            // false, and FlushCopy removes it if no paste makes it lastMicrobe.
            copy(true);
            clear();
           }
        /**
        * Method "countUnused"
        * this method counts all unused microbes;
        */
        public int countUnused(int i1, int i2)
        {
            int i;
            int retValue = 0;
            // Counts entries with inUse false in the inclusive range from i1 to i2. For example,
            // i1 = 2 and i2 = 5 with entries 3 and 5 unused gives 2. If i2 is less than i1, the
            // result is 0.
            if (i2 >= i1)
            {
                for (i = i1; i <= i2; i++)
                {
                    if (!Model.objM[i].inUse)
                    {
                        retValue++;
                    }
                }
            }
            return retValue;
        }

       public void FlushCopy()
        {
            int i;
            // Removes leftover copies past lastMicrobe, working from the end backwards. For
            // example, with Count 12 and lastMicrobe 9, entries 11 and then 10 are cleared and
            // removed, leaving lastMicrobe at 9.
            int amax = Model.objM.Count - 1;
            if (amax > Model.lastMicrobe)
            {
                for (i = amax; i > Model.lastMicrobe; i--)
                {
                    // Each entry is cleared before removal, so its contour, element and link flags
                    // are switched off and its neighbours are unlinked. The microbeID counter is
                    // wound back once for each entry removed.
                    Model.objM[i].clear();
                    Model.microbeID--;
                    Model.objM.RemoveAt(i);
                }
                Model.lastMicrobe = Model.objM.Count - 1;
            }
        }
        /**
      * Method "setupConePosition(..)"
      * parms:     ext3d p1, ext3D p2     world coordinates
      *            double Ra              radius for coneType = 1 (or radius of the small cone for coneType = 2)
      *            double Rb              large radius for coneType = 2
      * 
      *  this method determines the position of a frustum or a cone;
     */
        public void setupConePosition(int coneType, ext3D p1, ext3D p2, double Ra, double rb)
       {
          ext3D axis;
          double axLength, angX, angY, angZ;
          Matrix3D rotMatrix;
          Matrix3D localRT;

          // Cone types 1 and 2 are placed the same way. Any other value leaves the object
          // unchanged.
          switch (coneType)
          {
              case 1:
              case 2:
                  {
                     // The cone's axis runs from p1 to p2. Its direction sets the rotation, and
                     // its length is used to normalise the y component.
                     axis.x = p2.x - p1.x;
                     axis.y = p2.y - p1.y;
                     axis.z = p2.z - p1.z;
                     axis.inUse = true;
                     axLength = Model.calc3D.VectorLength(p1, p2);
                   	// angX is the arcsine of the axis's normalised y component, and angY comes
                   	// from its x and z components. For p1 = (0,0,0) and p2 = (0,0,5), both angles
                   	// are 0 and RT stays the identity. For p2 = (0,5,0), angX is π/2. If p1 equals
                   	// p2, axLength is 0 and the division gives NaN.
                   	angX = Math.Asin(axis.y/axLength);
					        angY = -Math.Atan2(axis.x, axis.z);
					        angZ = 0.0;
                     
                      rotMatrix = new Matrix3D();
                      localRT = new Matrix3D();
                     rotMatrix.Reset();
                     localRT.Reset();
                     rotMatrix.RotX(angX);
                     localRT.RotY(angY);
                      RT.Reset();
                      // RT is built from a rotation about X by angX and a rotation about Y by
                      // angY. RT_INV is an inverted clone of it, so the two stay separate objects.
                      RT = rotMatrix * localRT;
                      RT_INV.Reset();
                      RT_INV = (RT).Clone();
                      RT_INV.Invert();
                    // rotate primData.baseCoordPt around local reference coordinate system: 
                    bPt = primData.basisPt;
                    // The primitive's basis point is rotated into world orientation. bPt is then
                    // set to p1 minus that rotated point, which places the rotated basis point at
                    // p1.
                    bPt = RT.TransformCoord(bPt);

                    bPt.x = p1.x - bPt.x;
                    bPt.y = p1.y - bPt.y;
                    bPt.z = p1.z - bPt.z;
                    // The rotation angles are stored in ang, with no rotation about Z.
                    ang.x = angX;
                    ang.y = angY;
                    ang.z = angZ;
                     // The first end normal starts at p1 and points away from the cone, along
                     // -axis.
                     primData.normVector.n1.pt1.x = p1.x;
                     primData.normVector.n1.pt1.y = p1.y;
                     primData.normVector.n1.pt1.z = p1.z;
                     primData.normVector.n1.pt2.x = p1.x - axis.x;
                     primData.normVector.n1.pt2.y = p1.y - axis.y;
                     primData.normVector.n1.pt2.z = p1.z - axis.z;
                     // The second end normal starts at p2 and points away along +axis.
                     primData.normVector.n2.pt1.x = p2.x;
                     primData.normVector.n2.pt1.y = p2.y;
                     primData.normVector.n2.pt1.z = p2.z;
                     primData.normVector.n2.pt2.x = p2.x + axis.x;
                     primData.normVector.n2.pt2.y = p2.y + axis.y;
                     primData.normVector.n2.pt2.z = p2.z + axis.z;
                     // Twist is reset, and the contour data is detached: contourDataIdx -1 and
                     // nContours 0 make every contour walk in this file skip it.
                     primData.twistPt.x = 0.0;
                     primData.twistPt.y = 0.0;
                     primData.twistPt.z = 0.0;
                     primData.twistDepth = 0.0;
                     primData.contourDataIdx = -1;
                     primData.nContours = 0;
                     break;
                  }
              default:
                  break;
          }
       }
    }
}
