/*
 * Builds and measures the primitive objects of the Microbe class, working directly on the shared
 * Model.objED, Model.pData, Model.objCD and Model.objM lists. setupNewTubeSurface and setupNewCone
 * reset the fields of an existing Microbe to fixed defaults. CreateSweepObj and CreateRotObj first
 * read the current selection and append a new Microbe to Model.objM. A private helper then copies
 * the chosen elements into new MICROBE-use elements and switches the originals off.
 * GetObjectLength, GetCrosssectionArea and GetObjectSize derive measures from primType, primData
 * and the point data those indices reference.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Resets this Microbe as a TUBE_SURFACE and always returns true. It allocates four new
        /// Matrix3D objects and calls Reset on each, so any matrix reference held before this call
        /// is no longer the one in use.
        /// </summary>
        public bool setupNewTubeSurface()
        {
            objType = objectType.MICROBE;
            primType = primitiveType.TUBE_SURFACE;

            objSize = 1.73205081;

            nextObjNr = 0;
            prevObjNr = 0;

            iActDirection = 0;

            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;
            objLayer = 1;

            nextObjIdx = 0;
            prevObjIdx = 0;

            primDataIdx = 0;

            nk = 0;

            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = true;

            sPt.x = 0;
            sPt.y = 0;
            sPt.z = 0;
            sPt.inUse = true;

            RT = new Matrix3D();
            RT.Reset();
            RT_INV = new Matrix3D();
            RT_INV.Reset();
            Ibody = new Matrix3D();
            Ibody.Reset();
            Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();

            tta.x = 1;
            tta.y = 1;
            tta.z = 1;
            tta.inUse = true;
            tta_abs = 1;
            tta_AutoCalc = true;

            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = true;
            f_abs = 0;

            f_extern.x = 0;
            f_extern.y = 0;
            f_extern.z = 0;
            f_extern.inUse = true;
            f_extern_abs = 0;

            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = true;
            dm_abs = 0;

            dm_extern.x = 0;
            dm_extern.y = 0;
            dm_extern.z = 0;
            dm_extern.inUse = true;
            dm_extern_abs = 0;

            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = true;
            alfa_abs = 0;

            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = true;

            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = true;


            omg.x = 0;      // angular velocity: omega
            omg.y = 0;
            omg.z = 0;
            omg.inUse = true;
            omg_abs = 0;

            ang.x = 0;      // angle: radiant
            ang.y = 0;
            ang.z = 0;
            ang.inUse = true;
            ang_abs = 0;

            ro = 1d;
            Emodul = 0;
            V = 0;
            // M is derived from V and ro, so it has to be set after them. With V = 0 the tube
            // surface starts with zero mass, whereas setupNewCone sets V = 1 and gets M = 1.
            M = V * ro;

            p = 0;
            d = 0;
            kin = 0;
            rot = 0;

            name = "tube_surface";

            material = Model.standardMaterial_Text[0];
            matRefNr = 0;
            c_friction_dynamic = 0;
            c_friction_static = 0;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

            gravity = objectGravity.EXT_GRAVITY;

            inUse = true;
            visible = true;
            // Unlike setupNewCone, the tube surface is drawn as wireframe, is not a simulation
            // member and interacts in PASSIVE mode.
            wireframe = true;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            simMember = false;
            selected = false;
            selected_asGroup = false;
            marked = false;
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;


            iAct = true;
            iActNbCount = 0;
            iActDamping = true;
            iActMethod = 6;
            iActAbsorbFactor = 0.9;

            iActRules = false;
            iActMode = interactionMode.PASSIVE;
            c_iActLinear = 0.01;
            c_iActQuad = 0.01;

            // The loop variable p is a local that hides the field p zeroed above, so the field
            // keeps its 0. kPt must have at least maxLinksPerMicrobe entries.
            for (int p = 0; p < maxLinksPerMicrobe; p++)
            {
                kPt[p].x = 0;
                kPt[p].y = 0;
                kPt[p].z = 0;
                kPt[p].inUse = false;
            }

            // Only inUse and sectionLength of primData are reset here; its other fields keep
            // whatever values they held before this call.
            primData.inUse = false;
            primData.sectionLength = -1;

            drawingMode = 0;

            prevObj = null;

            Q.x = 0;
            Q.y = 0;
            Q.z = 0;
            Q.w = 1d;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;
            nc = 0;
            ctrlPointsActive = false;

            // Exactly six ctrlPt entries are reset, so the array needs at least six slots or this
            // throws IndexOutOfRangeException.
            for (int i = 0; i < 6; i++)
            {
                ctrlPt[i].x = 0;
                ctrlPt[i].y = 0;
                ctrlPt[i].z = 0;
                ctrlPt[i].inUse = false;
            }

            return true;
        }

        /// <summary>
        /// Resets this Microbe as a unit CONE with the same defaults as setupNewTubeSurface except
        /// where noted. It also sets radius, radius2 and the twist fields of primData, and always
        /// returns true.
        /// </summary>
        public bool setupNewCone()
        {
            objType = objectType.MICROBE;
            primType = primitiveType.CONE;

            objSize = 1.73205081;

            nextObjNr = 0;
            prevObjNr = 0;

            iActDirection = 0;

            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;
            objLayer = 1;

            nextObjIdx = 0;
            prevObjIdx = 0;

            primDataIdx = 0;

            nk = 0;

            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = true;

            sPt.x = 0;
            sPt.y = 0;
            sPt.z = 0;
            sPt.inUse = true;

            RT = new Matrix3D();
            RT.Reset();
            RT_INV = new Matrix3D();
            RT_INV.Reset();
            Ibody = new Matrix3D();
            Ibody.Reset();
            Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();

            tta.x = 1;
            tta.y = 1;
            tta.z = 1;
            tta.inUse = true;
            tta_abs = 1;
            tta_AutoCalc = true;

            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = true;
            f_abs = 0;

            f_extern.x = 0;
            f_extern.y = 0;
            f_extern.z = 0;
            f_extern.inUse = true;
            f_extern_abs = 0;

            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = true;
            dm_abs = 0;

            dm_extern.x = 0;
            dm_extern.y = 0;
            dm_extern.z = 0;
            dm_extern.inUse = true;
            dm_extern_abs = 0;

            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = true;
            alfa_abs = 0;

            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = true;

            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = true;


            omg.x = 0;      // angular velocity: omega
            omg.y = 0;
            omg.z = 0;
            omg.inUse = true;
            omg_abs = 0;

            ang.x = 0;      // angle: radiant
            ang.y = 0;
            ang.z = 0;
            ang.inUse = true;
            ang_abs = 0;

            ro = 1d;
            Emodul = 0;
            // With V = 1 and ro = 1 the next line gives M = 1.
            V = 1;
            M = V * ro;

            p = 0;
            d = 0;
            kin = 0;
            rot = 0;

            name = "unit_cone";

            material = Model.standardMaterial_Text[0];
            matRefNr = 0;
            c_friction_dynamic = 0;
            c_friction_static = 0;

            colorIndex = 0;
            colorName = "no color name";
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;

            gravity = objectGravity.EXT_GRAVITY;

            inUse = true;
            visible = true;
            wireframe = false;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            // The cone takes part in simulation and interacts in ACTIVE mode, the opposite of the
            // tube surface.
            simMember = true;
            selected = false;
            selected_asGroup = false;
            marked = false;
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;


            iAct = true;
            iActNbCount = 0;
            iActDamping = true;
            iActMethod = 6;
            iActAbsorbFactor = 0.9;

            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.01;
            c_iActQuad = 0.01;

            for (int p = 0; p < maxLinksPerMicrobe; p++)
            {
                kPt[p].x = 0;
                kPt[p].y = 0;
                kPt[p].z = 0;
                kPt[p].inUse = false;
            }

            primData.inUse = false;
            primData.sectionLength = -1;
            // The base radius is 1 and radius2 is 0.5. GetCrosssectionArea has no CONE case, so
            // for a cone it reaches its error message and returns 0.
            primData.radius = 1;
            primData.radius2 = 0.5;
            primData.twistPt.x = 0;
            primData.twistPt.y = 0;
            primData.twistPt.z = 0;
            primData.twistDepth = 0;

            drawingMode = 0;

            prevObj = null;

            Q.x = 0;
            Q.y = 0;
            Q.z = 0;
            Q.w = 1d;

            objProperty = objectProperty.NO_OBJECT_PROPERTY;
            nc = 0;
            ctrlPointsActive = false;

            for (int i = 0; i < 6; i++)
            {
                ctrlPt[i].x = 0;
                ctrlPt[i].y = 0;
                ctrlPt[i].z = 0;
                ctrlPt[i].inUse = false;
            }

            return true;
        }

        /// <summary>
        /// Creates a sweep Microbe from two selected element groups. The first group found becomes
        /// cross sections 1 and 3, and the second becomes cross section 2. Returns true only when
        /// both groups exist and both setupNewObject and the cross-section copy succeed.
        /// </summary>
        public bool CreateSweepObj()
        {
            // Model.selectedElem must be positive; with nothing selected no Microbe is created.
            if (Model.selectedElem <= 0)
            {
                return false;
            }

            bool retVal;
            int i, gLast, eLast;
            int gNr1 = 0, gNr2 = 0;

            eLast = 0;
            gLast = 0;
            // Scans objED from index 1 up to lastobjED for elements flagged selected_asGroup. The
            // first one gives gNr1 (its index) and eLast (its group). The first later one whose
            // group differs gives gNr2 and gLast and ends the scan. Example: selected elements 4
            // and 5 in group 7 and element 9 in group 8 give gNr1 = 4, eLast = 7, gNr2 = 9, gLast
            // = 8.
            for (i = 1; i <= Model.lastobjED; i++)
            {
                if (Model.objED[i].selected_asGroup)
                {
                    // eLast doubles as the nothing-found-yet marker. A first element whose group
                    // number is 0 therefore does not latch, and the next selected element is taken
                    // as the first instead.
                    if (eLast == 0)
                    {
                        gNr1 = i;
                        eLast = Model.objED[i].elemGroup;
                    }
                    else
                    {
                        if (gLast == 0 && Model.objED[i].elemGroup != eLast)
                        {
                            gNr2 = i;
                            gLast = Model.objED[i].elemGroup;
                            break;
                        }
                    }
                }
            }

            if (gNr1 > 0 && gNr2 > 0)
            {
                // microbeID is incremented before use, so each new Microbe gets the next ID. The
                // Microbe stays in objM even if the following setup steps return false.
                Model.objM.Add(new sonar.Microbe(Model.microbeID = Model.microbeID + 1));
                Model.lastMicrobe = (Model.objM.Count - 1);

                retVal = Model.objM[Model.lastMicrobe].setupNewObject();
                if (retVal)
                {
                    // Called on the new Microbe, not on this one. Indices and group numbers go in
                    // that order, and only the group numbers decide which elements get copied.
                    retVal = Model.objM[Model.lastMicrobe].SweepObj_LA_putCrossSectionData(gNr1, gNr2, eLast, gLast);
                }

                if (retVal && ObjectTool.Active)
                {
                    ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
                }

                // Views are refreshed whether or not the setup succeeded.
                Model.UpdateAllViews();

                if (retVal)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the raw elements of group gNr1 into a new group (cross section 1) and those of
        /// gNr2 into another (cross section 2). It then copies gNr1 once more into a third group
        /// (cross section 3), recording each block's start index and count in primData. Finally it
        /// sizes the object and switches the original raw elements off.
        /// </summary>
        private bool SweepObj_LA_putCrossSectionData(int eNr1, int eNr2, int gNr1, int gNr2)
        {
            int i, ie, cnt1, cnt2, cnt3, iMax;

            // cross section 1
            Model.objED[0].ClearOverhead();
            // This count is recorded as sectionLength; it comes from countElemInGroup, not from
            // counting the copies the loop appends.
            cnt1 = Model.objED[0].countElemInGroup(gNr1);

            // iMax is fixed before the loop, so elements appended inside it lie beyond the scan
            // range, and iMax + 1 is exactly where the first copy lands.
            iMax = Model.objED.Count - 1;
            // Each cross section gets a fresh group number by pre-incrementing the model-wide
            // counter, so the copies never share a group with the raw data or with each other.
            int gNewID = ++Model.modelParam.lastElemGrNr;
            for (i = 1; i <= iMax; i++)
            {
                if (Model.objED[i].inUse && Model.objED[i].elemUse == elementUse.RAWDATA)
                {
                    if (Model.objED[i].elemGroup == gNr1)       // cross section 1
                    {
                        // add a new element
                        Model.objED.Add(new sonar.ElemData(Model.elemDataID = Model.elemDataID + 1));
                        ie = Model.lastobjED = (Model.objED.Count - 1);
                        Model.objED[0].TransferData_objED(i, ie);
                        Model.objED[ie].elemGroup = gNewID;
                        Model.objED[ie].elemUse = elementUse.MICROBE;
                        // The copy keeps the original's pDataIdx, so copy and original refer to
                        // the same pData entries.
                        Model.objED[ie].pDataIdx = Model.objED[i].pDataIdx;
                    }
                }
            }
            // Copies are appended one after another, so cross section 1 occupies a contiguous
            // objED range starting at iMax + 1. Example: with 20 entries (iMax = 19) and 3
            // matches, the copies sit at 20, 21 and 22.
            primData.crossSectionIdx = iMax + 1;
            primData.sectionLength = cnt1;
            primData.primType = primitiveType.SWEEP_LA;
            primData.bPt.inUse = true;

            // cross section 2
            Model.objED[0].ClearOverhead();
            cnt2 = Model.objED[0].countElemInGroup(gNr2);

            iMax = Model.objED.Count - 1;
            gNewID = ++Model.modelParam.lastElemGrNr;
            for (i = 1; i <= iMax; i++)
            {
                if (Model.objED[i].inUse && Model.objED[i].elemUse == elementUse.RAWDATA)
                {
                    if (Model.objED[i].elemGroup == gNr2)       // cross section 2
                    {
                        // add a new element
                        Model.objED.Add(new sonar.ElemData(Model.elemDataID = Model.elemDataID + 1));
                        ie = Model.lastobjED = (Model.objED.Count - 1);
                        Model.objED[0].TransferData_objED(i, ie);
                        Model.objED[ie].elemGroup = gNewID;
                        Model.objED[ie].elemUse = elementUse.MICROBE;
                        Model.objED[ie].pDataIdx = Model.objED[i].pDataIdx;
                    }
                }
            }
            primData.crossSectionIdx_2 = iMax + 1;
            primData.sectionLength_2 = cnt2;
            primData.primType = primitiveType.SWEEP_LA;
            primData.bPt.inUse = true;

            // cross section 3
            Model.objED[0].ClearOverhead();

            // Cross section 3 is built from gNr1 again. The section 1 and 2 copies now in range
            // have elemUse MICROBE and fail the RAWDATA test, so only originals are copied.
            cnt3 = Model.objED[0].countElemInGroup(gNr1);
            iMax = Model.objED.Count - 1;
            gNewID = ++Model.modelParam.lastElemGrNr;
            for (i = 1; i <= iMax; i++)
            {
                if (Model.objED[i].inUse && Model.objED[i].elemUse == elementUse.RAWDATA)
                {
                    if (Model.objED[i].elemGroup == gNr1)    // cross section 1
                    {
                        // add a new element
                        Model.objED.Add(new sonar.ElemData(Model.elemDataID = Model.elemDataID + 1));
                        ie = Model.lastobjED = (Model.objED.Count - 1);
                        Model.objED[0].TransferData_objED(i, ie);

                        // Unlike sections 1 and 2, this section calls CopyData_pData for each copy
                        // instead of reusing the original's pDataIdx.
                        Model.objED[0].CopyData_pData(i, ie);

                        Model.objED[ie].elemGroup = gNewID;
                        Model.objED[ie].elemUse = elementUse.MICROBE;
                    }
                }
            }
            primData.crossSectionIdx_3 = iMax + 1;
            primData.sectionLength_3 = cnt3;
            primData.primType = primitiveType.SWEEP_LA;
            primData.bPt.inUse = true;

            double sizeX, sizeY, sizeZ, sizeR;
            // GetObjectSize needs primData.primType set to SWEEP_LA and the section indices filled
            // in, so it must run after the copies. It measures sections 1 and 2 only and stores
            // the length of the span vector as objSize.
            GetObjectSize(out sizeX, out sizeY, out sizeZ, out sizeR);
            objSize = sizeR;

            // mark for deletion all elements of cross section 1 and 2
            iMax = Model.objED.Count - 1;
            // This must come after all three copy loops, since they select originals by inUse;
            // clearing inUse earlier would leave the later sections empty. The copies are MICROBE
            // elements and are not touched here.
            for (i = 1; i <= iMax; i++)
            {
                if (Model.objED[i].inUse && Model.objED[i].elemUse == elementUse.RAWDATA)
                {
                    if (Model.objED[i].elemGroup == gNr1 || Model.objED[i].elemGroup == gNr2)    // cross section 1 or 2
                    {
                        Model.objED[i].inUse = false;
                    }
                }
            }

            return true;
        }   // Microbe.SweepObj_LA_putCrossSectionData()

        /// <summary>
        /// Returns a length chosen by primType; types not listed fall back to primData.size.z.
        /// </summary>
        public double GetObjectLength()
        {
            double returnVar;

            switch (primType)
            {
                case primitiveType.CUBOID:
                case primitiveType.CYLINDER:
                case primitiveType.TUBE:
                case primitiveType.PRISM:
                case primitiveType.PRISM_QUAD_STRIP:
                case primitiveType.CONE:
                case primitiveType.TUBE_SEGMENT:
                case primitiveType.PRISM_LINE_ARC:
                case primitiveType.CYLINDER_BEVELLED:
                    // Height is top z minus basis z, and comes out negative if basisPt lies above
                    // topPt. Example: basis z = 1 and top z = 4 give 3.
                    returnVar = primData.topPt.z - primData.basisPt.z;
                    break;
                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    double r = primData.radius;
                    double a = primData.sweepAngle;
                    // Radius times sweepAngle. Example: radius 2 and sweepAngle 1.5 give 3.
                    returnVar = r * a;
                    break;
                case primitiveType.SPHERE:
                    returnVar = 2 * objSize;
                    break;
                case primitiveType.ROTATIONAL_C:
                case primitiveType.ROTATIONAL_P:
                case primitiveType.ROTATIONAL_LA:
                    // Rotational objects report a fixed length of 1 regardless of their data.
                    returnVar = 1;
                    break;
                default:
                    returnVar = primData.size.z;
                    break;
            }
            return returnVar;
        }

        /// <summary>
        /// Returns a cross-section area for the current primType. Polygon cases use the shoelace
        /// sum over consecutive points, so the sign follows point order; no Math.Abs is applied.
        /// TORUS returns 0 silently, and types without a case show a message box and return 0.
        /// </summary>
        public double GetCrosssectionArea()
        {
            int i, ic, ie, iED, pDataStart;
            double r, mySum = 0;

            switch (primType)
            {
                case primitiveType.CYLINDER:
                case primitiveType.CYLINDER_BEVELLED:
                    r = primData.radius;
                    mySum = r * r * Math.PI;
                    break;
                case primitiveType.CUBOID:
                    mySum = primData.size.x * primData.size.y;
                    break;
                case primitiveType.PRISM:

                    // Sums x[i]*y[i+1] - x[i+1]*y[i] for i = 0 to ie-2 and halves the result. No
                    // edge from the last point back to the first is added, so the list must repeat
                    // the first point at its end. Example: (0,0),(1,0),(1,1),(0,1),(0,0) gives 1,
                    // and the same square listed clockwise gives -1.
                    iED = primData.crossSectionIdx;
                    pDataStart = Model.objED[iED].pDataIdx;
                    ie = Model.objED[iED].elemLength;
                    for (i = 0; i < ie - 1; i++)
                    {
                        mySum = mySum + Model.pData[pDataStart + i].x * Model.pData[pDataStart + i + 1].y - Model.pData[pDataStart + i + 1].x * Model.pData[pDataStart + i].y;
                    }
                    mySum = mySum * 0.5;
                    break;
                case primitiveType.PRISM_QUAD_STRIP:

                    iED = primData.crossSectionIdx;
                    pDataStart = Model.objED[iED].pDataIdx;
                    ie = Model.objED[iED].elemLength;
                    // Points alternate between the two sides of the strip. Odd indices are walked
                    // forward, even ones backward, and then the two ends are joined. Example with
                    // ie = 6: edges 1→3 and 3→5, then 4→2 and 2→0, then 0→1 and 5→4. That is the
                    // closed loop 0,1,3,5,4,2,0 fed into the shoelace sum.
                    for (i = 1; i < ie - 2; i = i + 2)
                    {
                        mySum = mySum + Model.pData[pDataStart + i].x * Model.pData[pDataStart + i + 2].y - Model.pData[pDataStart + i + 2].x * Model.pData[pDataStart + i].y;
                    }
                    for (i = ie - 2; i > 1; i = i - 2)
                    {
                        mySum = mySum + Model.pData[pDataStart + i].x * Model.pData[pDataStart + i - 2].y - Model.pData[pDataStart + i - 2].x * Model.pData[pDataStart + i].y;
                    }
                    mySum = mySum + Model.pData[pDataStart].x * Model.pData[pDataStart + 1].y - Model.pData[pDataStart + 1].x * Model.pData[pDataStart].y;
                    mySum = mySum + Model.pData[pDataStart + ie - 1].x * Model.pData[pDataStart + ie - 2].y - Model.pData[pDataStart + ie - 2].x * Model.pData[pDataStart + ie - 1].y;
                    mySum = mySum * 0.5;
                    break;
                case primitiveType.PRISM_LINE_ARC:

                    // The polygon is reached through the contour: contourDataIdx selects an objCD
                    // entry, whose polygonDataIdx names the objED element holding the points.
                    ic = primData.contourDataIdx;
                    iED = Model.objCD[ic].polygonDataIdx;
                    pDataStart = Model.objED[iED].pDataIdx;
                    ie = Model.objED[iED].elemLength;
                    for (i = 0; i < ie - 1; i++)
                    {
                        mySum = mySum + Model.pData[pDataStart + i].x * Model.pData[pDataStart + i + 1].y - Model.pData[pDataStart + i + 1].x * Model.pData[pDataStart + i].y;
                    }
                    mySum = mySum * 0.5;
                    break;
                case primitiveType.TORUS_SEGMENT:
                case primitiveType.TORUS_SEGMENT_2:
                    // Uses radius2 as the circle radius. Example: radius2 = 0.5 gives about 0.785.
                    r = primData.radius2;
                    mySum = r * r * Math.PI;
                    break;
                case primitiveType.TORUS:
                    break;
                default:
                    // Reached for every type without a case here, including CONE, TUBE and SPHERE;
                    // the caller then receives 0.
                    MessageBox.Show("error: unimplemented case in function 'GetCrosssectionArea()'");
                    break;
            }
            return mySum;
        }

        /// <summary>
        /// For a SWEEP_LA Microbe, finds the largest absolute x, y and z distance of any point in
        /// cross sections 1 and 2 from this object's bPt. It returns those spans and their
        /// Euclidean length as sizeR. Another primData.primType on a MICROBE shows a message box,
        /// another objType shows nothing, and both yield all zeros.
        /// </summary>
        private void GetObjectSize(out double sizeX, out double sizeY, out double sizeZ, out double sizeR)
        {
            int i, ie, k, pDataStart, kMax;
            ext3D refPt, t;
            ext3D mySpan;

            mySpan.x = 0.0;
            mySpan.y = 0.0;
            mySpan.z = 0.0;
            mySpan.inUse = true;

            switch (objType)
            {
                case objectType.MICROBE:

                    switch (primData.primType)
                    {
                        case primitiveType.SWEEP_LA:

                            // The reference point is this object's own bPt, not primData.bPt.
                            refPt = bPt;

                            for (k = 0; k < primData.sectionLength; k++)
                            {
                                // Cross-section elements are read as a contiguous objED block
                                // starting at crossSectionIdx, matching how
                                // SweepObj_LA_putCrossSectionData appends them.
                                ie = Model.objED[primData.crossSectionIdx + k].elemLength;
                                pDataStart = Model.objED[primData.crossSectionIdx + k].pDataIdx;
                                for (i = 0; i < ie; i++)
                                {
                                    t = Model.pData[pDataStart + i];

                                    if (Math.Abs(t.x - refPt.x) > mySpan.x)
                                    {
                                        mySpan.x = Math.Abs(t.x - refPt.x);
                                    }
                                    if (Math.Abs(t.y - refPt.y) > mySpan.y)
                                    {
                                        mySpan.y = Math.Abs(t.y - refPt.y);
                                    }
                                    if (Math.Abs(t.z - refPt.z) > mySpan.z)
                                    {
                                        mySpan.z = Math.Abs(t.z - refPt.z);
                                    }
                                }
                            }

                            // Cross section 3 is not measured here.
                            kMax = primData.sectionLength_2;
                            for (k = 0; k < kMax; k++)
                            {
                                ie = Model.objED[primData.crossSectionIdx_2 + k].elemLength;
                                pDataStart = Model.objED[primData.crossSectionIdx_2 + k].pDataIdx;
                                for (i = 0; i < ie; i++)
                                {
                                    t = Model.pData[pDataStart + i];

                                    if (Math.Abs(t.x - refPt.x) > mySpan.x)
                                    {
                                        mySpan.x = Math.Abs(t.x - refPt.x);
                                    }
                                    if (Math.Abs(t.y - refPt.y) > mySpan.y)
                                    {
                                        mySpan.y = Math.Abs(t.y - refPt.y);
                                    }
                                    if (Math.Abs(t.z - refPt.z) > mySpan.z)
                                    {
                                        mySpan.z = Math.Abs(t.z - refPt.z);
                                    }
                                }
                            }

                            break;
                        default:
                            MessageBox.Show("error: unimplemented case in function 'GetObjectSize()'?");
                            break;
                    }
                    break;
                default:
                    break;
            }

            sizeX = mySpan.x;
            sizeY = mySpan.y;
            sizeZ = mySpan.z;
            // Example: spans 3, 4 and 0 give sizeR = 5.
            sizeR = Math.Sqrt(sizeX * sizeX + sizeY * sizeY + sizeZ * sizeZ);
            return;
        }   // Microbe.GetObjectSize()


        /// <summary>
        /// Builds a rotational Microbe from the selected contour. It shifts the contour so the x of
        /// its calcCenterOfMass point becomes 0 and computes its area. It then checks the main
        /// plane, moving the contour from xy to zy when getZeroMainPlane reports 3. Next it finds
        /// or creates an axis line, creates the Microbe, and sets its volume and mass. Returns
        /// false with an error box when no contour is selected or the plane check fails.
        /// </summary>
        public bool CreateRotObj()
        {
            bool retVal;
            int i, j, iMain, iED, nType, pDataStart, iElem;
            ext3D mcXY, mcZY;
            double area;

            // Is the rawdata contour in a plane?
            if (Model.selectedContour <= 0)
            {
                // A positive selectedContour is required because it indexes Model.objCD below.
                string str = "function CreateRotObj() -> no selected contour available?";
                System.Windows.Forms.MessageBox.Show(null, str, "Error", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            iMain = 1;
            i = Model.selectedContour;
            mcZY.x = 0;
            mcZY.x = 0;
            mcZY.z = 0;
            mcZY.inUse = true;

            // center of mass is in xy plane!  x,y neccessary to check the main plane? 
            iED = Model.objCD[i].polygonDataIdx;
            // mcXY is taken before the shift below. Its x is the offset removed from every point,
            // and its y later enters the volume.
            retVal = Model.objED[iED].calcCenterOfMass(elementType.POLYGON, out mcXY);

            // Transform xy to zy was necessary for ProcesSim !
            // translation in x direction, first!
            mcZY.x = mcXY.x;
            // Walks the contour's element chain from elemDataIdx through nextElemIdx until 0. Each
            // point in Model.pData is rewritten in place with x reduced by mcXY.x. Example: mcXY.x
            // = 3 turns (5, 2, 0) into (2, 2, 0). The shift stays in pData even if a later check
            // returns false.
            j = Model.objCD[i].elemDataIdx;
            while (j > 0)   // poll until last element in contour
            {
                pDataStart = Model.objED[j].pDataIdx;
                nType = Model.objED[j].elemLength;
                for (iElem = 0; iElem < nType; iElem++)
                {
                    mcZY.x = Model.pData[pDataStart + iElem].x - mcXY.x;
                    mcZY.y = Model.pData[pDataStart + iElem].y;
                    mcZY.z = Model.pData[pDataStart + iElem].z;
                    Model.pData[pDataStart + iElem] = mcZY;
                }
                j = Model.objED[j].nextElemIdx;
            }

            /* calc area of polygon */
            area = 0;
            iED = Model.objCD[i].polygonDataIdx;
            nType = (int)Model.objED[iED].elemLength;
            pDataStart = Model.objED[iED].pDataIdx;
            // Shoelace sum over the polygon element's points; it is halved and made positive
            // below, so point order does not matter. The x shift above leaves the area unchanged.
            for (iElem = 0; iElem < nType - 1; iElem++)
            {
                area = area + Model.pData[pDataStart + iElem].x * Model.pData[pDataStart + iElem + 1].y - Model.pData[pDataStart + iElem + 1].x * Model.pData[pDataStart + iElem].y;
            }
            area = area * 0.5;
            area = Math.Abs(area);

            // was the contour indeed in the xy plane?
            if (i > 0)
            {
                j = Model.objCD[i].elemDataIdx;
                // getZeroMainPlane decides the plane, and only results 1 and 3 pass the check
                // further down.
                iMain = Model.objED[j].getZeroMainPlane(j);

                Model.DeselectAll();

                // For result 3, each chain element is marked RAWDATA, added to the tree,
                // transformed by Transform_XY2ZY and selected as a group. The first of them
                // becomes Model.selectedElem if none was set. The contour entry is then switched
                // off and removed from the tree.
                if (iMain == 3)
                {
                    while (j > 0)   // poll until last element in contour
                    {
                        if (Model.selectedElem == 0)
                        {
                            Model.selectedElem = j;
                        }
                        Model.objED[j].elemUse = elementUse.RAWDATA;
                        ObjectTool.treeView1_AddElementByIndex(j); // notice raw data element as well
                        retVal = Model.objED[j].Transform_XY2ZY(j);
                        Model.objED[j].selected = true;
                        Model.objED[j].selected_asGroup = true;

                        j = Model.objED[j].nextElemIdx;
                    }

                    Model.objED[Model.selectedElem].SetNormvectorsOfGroup(j);
                    // After the transform the contour counts as lying in the expected plane, so
                    // iMain is set to 1 to pass the check below.
                    iMain = 1;


                    // mark contourData item for deletion
                    Model.objCD[i].inUse = false;
                    ObjectTool.treeView1_DeleteContour(i);
                }
            }

            if (iMain != 1)
            {
                string str = "the rawdata is not in a plane as expected?";
                System.Windows.Forms.MessageBox.Show(null, str, "Error", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            // the normal vector is not unique for a line, the simett start and end point should have max distance ( maybe the two points shoud not lie on the axis)
            int eNrA = 0, eNrG = 0, gNr = 0;
            // eNrA is the first element flagged selected_asGroup, with its group gNr. eNrG is the
            // first element selected but not as part of a group; it is passed first to
            // RotObj_LA_putCrossSectionData.
            if (Model.selectedElem > 0) // first element of element does register the selected element
            {
                for (iElem = 1; iElem <= Model.lastobjED; iElem++)
                {
                    if (Model.objED[iElem].selected_asGroup)
                    {
                        eNrA = iElem;
                        gNr = Model.objED[iElem].elemGroup;
                        break;
                    }
                }

                for (iElem = 1; iElem <= Model.lastobjED; iElem++)
                {
                    if (Model.objED[iElem].selected && !Model.objED[iElem].selected_asGroup)
                    {
                        eNrG = iElem;
                        break;
                    }
                }
            }

            // Without such a separately selected element, a new LINE is appended via
            // setupNewLine(0, 0, 0, 0, 0, 1) and used instead.
            if (eNrG <= 0)   // no suited model-line available? -> create new one
            {
                Model.objED.Add(new sonar.ElemData(Model.elemDataID = Model.elemDataID + 1));
                Model.lastobjED = (Model.objED.Count - 1);
                retVal = Model.objED[Model.lastobjED].setupNewLine(0, 0, 0, 0, 0, 1);
                if (retVal)
                {
                    eNrG = Model.lastobjED;
                    if (ObjectTool.Active)
                    {
                        ObjectTool.treeView1_AddElement("LINE");
                    }
                }
            }


            if (eNrA > 0 && eNrG > 0)
            {
                Model.objM.Add(new sonar.Microbe(Model.microbeID = Model.microbeID + 1));
                Model.lastMicrobe = (Model.objM.Count - 1);
                retVal = Model.objM[Model.lastMicrobe].setupNewRotationalObject();
                if (retVal)
                {
                    // The line goes in first and the group element second. The helper takes topPt
                    // and basisPt from its first argument and copies the element chain of its
                    // second.
                    retVal = Model.objM[Model.lastMicrobe].RotObj_LA_putCrossSectionData(eNrG, eNrA, gNr);
                }

                // Clearing elemDataIdx detaches the element chain from the contour before the
                // contour is switched off. The elements keep their own prev/next links.
                Model.objCD[i].elemDataIdx = 0;      // unlink ED-chain from CD-element; remind ED need further the chain-link

                Model.objCD[i].inUse = false;

                Model.objM[Model.lastMicrobe].ro = 1d;
                // Volume follows Pappus's centroid theorem, V = 2π·y·A, with the center-of-mass y
                // as the distance. Example: mcXY.y = 2 and area = 3 give V ≈ 37.70, and with ro =
                // 1, M equals V. setMomentOfInertia runs only after M is set.
                Model.objM[Model.lastMicrobe].V = 2 * mcXY.y * Math.PI * area;
                Model.objM[Model.lastMicrobe].M = Model.objM[Model.lastMicrobe].ro * Model.objM[Model.lastMicrobe].V;
                Model.objM[Model.lastMicrobe].setMomentOfInertia();

                if (retVal && ObjectTool.Active)
                {
                    ObjectTool.treeView1_AddMicrobe(Model.objM[Model.lastMicrobe].name);
                }

                Model.UpdateAllViews();

                // Returns true once both indices were found, whatever retVal reports.
                return true;
            }
            return false;
        }   // Microbe.CreateRotObj()

        /// <summary>
        /// Turns the new Microbe into a ROTATIONAL_LA object. The first argument's first two points
        /// become topPt and basisPt. The second argument's whole element chain is copied into a new
        /// group stored contiguously in objED. The bounding box of the copies then sets
        /// primData.size and objSize, and both the original chain and the first argument's element
        /// are switched off.
        /// </summary>
        private bool RotObj_LA_putCrossSectionData(int eNrA, int eNrG, int gNr)
        {
            int iED, pDataStart;
            ElemData elem1;

            elem1 = new sonar.ElemData(0);

            // rotated pline
            primData.primType = primitiveType.ROTATIONAL_LA;
            pDataStart = Model.objED[eNrA].pDataIdx;
            primData.topPt = Model.pData[pDataStart];
            primData.basisPt = Model.pData[pDataStart + 1];
            primData.topPt.inUse = true;
            primData.basisPt.inUse = true;

            // the polygon must be dragged along till 0,0,0 element!
            primData.bPt.x = 0;
            primData.bPt.y = 0;
            primData.bPt.z = 0;
            primData.bPt.inUse = true;
            primData.twistPt.x = 0;
            primData.twistPt.y = 0;
            primData.twistPt.z = 0;
            primData.twistDepth = 0;

            // contour data
            Model.objED[0].ClearOverhead();
            int gNewID = ++Model.modelParam.lastElemGrNr;
            int i, ie, iStart = 0, iEnd = 0;
            int iCount = eNrG;
            // Walks back along prevElemIdx to the head of the chain, so copying starts at its
            // first element whichever element was passed in.
            while (Model.objED[iCount].prevElemIdx != 0)
            {
                iCount = Model.objED[iCount].prevElemIdx;
            }
            // Each copy is appended right after the previous one, so its predecessor is ie - 1,
            // and the copies form a new prev/next chain ending in 0 at both ends. Example: copies
            // at 30, 31 and 32 get prev 0, 30, 31 and next 31, 32, 0.
            while (iCount != 0)
            {
                // add a new element
                Model.objED.Add(new sonar.ElemData(Model.elemDataID = Model.elemDataID + 1));
                ie = Model.lastobjED = (Model.objED.Count - 1);
                if (iStart == 0)
                {
                    iStart = ie;
                    Model.objED[ie].prevElemIdx = 0;
                    Model.objED[ie].nextElemIdx = 0;
                }
                else
                {
                    Model.objED[ie].prevElemIdx = ie - 1;
                    Model.objED[ie].nextElemIdx = 0;
                    Model.objED[ie - 1].nextElemIdx = ie;
                }
                iEnd = ie;
                Model.objED[0].TransferData_objED(iCount, ie);
                Model.objED[ie].elemGroup = gNewID;
                Model.objED[ie].elemUse = elementUse.MICROBE;
                Model.objED[ie].CopyData_pData(iCount, ie);
                // The original is switched off, but its nextElemIdx is still read on the next line
                // to reach the following original.
                Model.objED[iCount].inUse = false;

                iCount = Model.objED[iCount].nextElemIdx;
            }
            // Example: copies 30 to 32 give crossSectionIdx 30 and sectionLength 3.
            primData.crossSectionIdx = iStart;
            primData.sectionLength = iEnd - iStart + 1;

            // Start values for the min/max search; they stay unchanged if no copy is a LINE, ARC
            // or ARC2.
            const double mx = 1e12;
            const double mi = -1e12;

            // size of bounding box
            double minX = mx, minY = mx, minZ = mx;
            double maxX = mi, maxY = mi, maxZ = mi;

            // LINE elements contribute two points from pDataIdx, ARC and ARC2 contribute three,
            // and other element types are left out of the box.
            for (i = iStart; i <= iEnd; i++)
            {
                iED = Model.objED[i].pDataIdx;
                switch (Model.objED[i].elemType)
                {
                    case elementType.LINE:
                        if (Model.pData[iED].x < minX)
                            minX = Model.pData[iED].x;
                        if (Model.pData[iED].x > maxX)
                            maxX = Model.pData[iED].x;
                        if (Model.pData[iED].y < minY)
                            minY = Model.pData[iED].y;
                        if (Model.pData[iED].y > maxY)
                            maxY = Model.pData[iED].y;
                        if (Model.pData[iED].z < minZ)
                            minZ = Model.pData[iED].z;
                        if (Model.pData[iED].z > maxZ)
                            maxZ = Model.pData[iED].z;
                        if (Model.pData[iED + 1].x < minX)
                            minX = Model.pData[iED + 1].x;
                        if (Model.pData[iED + 1].x > maxX)
                            maxX = Model.pData[iED + 1].x;
                        if (Model.pData[iED + 1].y < minY)
                            minY = Model.pData[iED + 1].y;
                        if (Model.pData[iED + 1].y > maxY)
                            maxY = Model.pData[iED + 1].y;
                        if (Model.pData[iED + 1].z < minZ)
                            minZ = Model.pData[iED + 1].z;
                        if (Model.pData[iED + 1].z > maxZ)
                            maxZ = Model.pData[iED + 1].z;
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        if (Model.pData[iED].x < minX)
                            minX = Model.pData[iED].x;
                        if (Model.pData[iED].x > maxX)
                            maxX = Model.pData[iED].x;
                        if (Model.pData[iED].y < minY)
                            minY = Model.pData[iED].y;
                        if (Model.pData[iED].y > maxY)
                            maxY = Model.pData[iED].y;
                        if (Model.pData[iED].z < minZ)
                            minZ = Model.pData[iED].z;
                        if (Model.pData[iED].z > maxZ)
                            maxZ = Model.pData[iED].z;
                        if (Model.pData[iED + 1].x < minX)
                            minX = Model.pData[iED + 1].x;
                        if (Model.pData[iED + 1].x > maxX)
                            maxX = Model.pData[iED + 1].x;
                        if (Model.pData[iED + 1].y < minY)
                            minY = Model.pData[iED + 1].y;
                        if (Model.pData[iED + 1].y > maxY)
                            maxY = Model.pData[iED + 1].y;
                        if (Model.pData[iED + 1].z < minZ)
                            minZ = Model.pData[iED + 1].z;
                        if (Model.pData[iED + 1].z > maxZ)
                            maxZ = Model.pData[iED + 1].z;
                        if (Model.pData[iED + 2].x < minX)
                            minX = Model.pData[iED + 2].x;
                        if (Model.pData[iED + 2].x > maxX)
                            maxX = Model.pData[iED + 2].x;
                        if (Model.pData[iED + 2].y < minY)
                            minY = Model.pData[iED + 2].y;
                        if (Model.pData[iED + 2].y > maxY)
                            maxY = Model.pData[iED + 2].y;
                        if (Model.pData[iED + 2].z < minZ)
                            minZ = Model.pData[iED + 2].z;
                        if (Model.pData[iED + 2].z > maxZ)
                            maxZ = Model.pData[iED + 2].z;
                        break;
                }
            }

            // The y term uses maxY itself rather than maxY - minY, while x and z use spans, and
            // 0.01 is added. Example: x span 2, maxY 3 and z span 6 give sqrt(4 + 9 + 36) = 7, so
            // objSize = 7.01.
            double r = Math.Sqrt((maxX - minX) * (maxX - minX) + maxY * maxY + (maxZ - minZ) * (maxZ - minZ));
            r = r + 0.01;
            objSize = r;

            // If no element contributed, each size becomes -1e12 - 1e12 = -2e12.
            primData.size.x = maxX - minX;
            primData.size.y = maxY - minY;
            primData.size.z = maxZ - minZ;
            primData.inUse = true;
            primData.sectionLength = iEnd - iStart + 1;

            // The element passed first is switched off after its points were read into topPt and
            // basisPt.
            Model.objED[eNrA].inUse = false;

            if (ObjectTool.Active)
            {
                ObjectTool.treeView1_setupElementStructure();
            }
            return true;
        }   // Microbe.RotObj_LA_putCrossSectionData()
    }   // class Microbe
}   // namespace sonar
