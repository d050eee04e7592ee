/*
 * Sets up and clears the per-object record of a Microbe, picks its display colour from a fixed
 * palette, handles mouse-driven translation, and searches the link graph for a fix point reachable
 * from this microbe. setupNewRotationalObject and ClearRecord each write a full default state into
 * the instance fields: the first for a live rotational microbe, the second for an unused slot,
 * with different values for volume, layer, inUse, simMember, friction and interaction. Translate
 * is called once per mouse phase and keeps its moved flag between calls in the shared
 * Model.hasMoved, so the down, move and release calls must come in that order. hasFixPtInLinkChain
 * reads the shared Model arrays of microbes, links and fix points and leaves selected_asGroup
 * marks on every microbe it reaches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Microbe
    {
        /// <summary>
        /// Puts this record into the default state of a new rotational microbe: it zeroes the
        /// embedded primitive data, then writes every simulation, display and interaction field. It
        /// always returns true, so callers cannot use the result to detect failure.
        /// </summary>
        private bool setupNewRotationalObject()
        {
            // Every coordinate and inUse flag of the primitive description is zeroed first, so no
            // geometry from an earlier occupant of this record survives. The record is marked in
            // use only after all of it is cleared.
            primData.primType = primitiveType.NO_PRIMITIVE;
            primData.bPt.x = 0;
            primData.bPt.y = 0;
            primData.bPt.z = 0;
            primData.inUse = false;
            primData.topPt.x = 0;
            primData.topPt.y = 0;
            primData.topPt.z = 0;
            primData.topPt.inUse = false;
            primData.basisPt.x = 0;
            primData.basisPt.y = 0;
            primData.basisPt.z = 0;
            primData.basisPt.inUse = false;
            primData.twistPt.x = 0;
            primData.twistPt.y = 0;
            primData.twistPt.z = 0;
            primData.twistDepth = 0;
            // Six surfaces, s1 to s6, each with four corner points, are cleared the same way, one
            // coordinate at a time.
            primData.surface.s1.pt1.x = 0;
            primData.surface.s1.pt1.y = 0;
            primData.surface.s1.pt1.z = 0;
            primData.surface.s1.pt1.inUse = false;
            primData.surface.s1.pt2.x = 0;
            primData.surface.s1.pt2.y = 0;
            primData.surface.s1.pt2.z = 0;
            primData.surface.s1.pt2.inUse = false;
            primData.surface.s1.pt3.x = 0;
            primData.surface.s1.pt3.y = 0;
            primData.surface.s1.pt3.z = 0;
            primData.surface.s1.pt3.inUse = false;
            primData.surface.s1.pt4.x = 0;
            primData.surface.s1.pt4.y = 0;
            primData.surface.s1.pt4.z = 0;
            primData.surface.s1.pt4.inUse = false;
            primData.surface.s2.pt1.x = 0;
            primData.surface.s2.pt1.y = 0;
            primData.surface.s2.pt1.z = 0;
            primData.surface.s2.pt1.inUse = false;
            primData.surface.s2.pt2.x = 0;
            primData.surface.s2.pt2.y = 0;
            primData.surface.s2.pt2.z = 0;
            primData.surface.s2.pt2.inUse = false;
            primData.surface.s2.pt3.x = 0;
            primData.surface.s2.pt3.y = 0;
            primData.surface.s2.pt3.z = 0;
            primData.surface.s2.pt3.inUse = false;
            primData.surface.s2.pt4.x = 0;
            primData.surface.s2.pt4.y = 0;
            primData.surface.s2.pt4.z = 0;
            primData.surface.s2.pt4.inUse = false;
            primData.surface.s3.pt1.x = 0;
            primData.surface.s3.pt1.y = 0;
            primData.surface.s3.pt1.z = 0;
            primData.surface.s3.pt1.inUse = false;
            primData.surface.s3.pt2.x = 0;
            primData.surface.s3.pt2.y = 0;
            primData.surface.s3.pt2.z = 0;
            primData.surface.s3.pt2.inUse = false;
            primData.surface.s3.pt3.x = 0;
            primData.surface.s3.pt3.y = 0;
            primData.surface.s3.pt3.z = 0;
            primData.surface.s3.pt3.inUse = false;
            primData.surface.s3.pt4.x = 0;
            primData.surface.s3.pt4.y = 0;
            primData.surface.s3.pt4.z = 0;
            primData.surface.s3.pt4.inUse = false;
            primData.surface.s4.pt1.x = 0;
            primData.surface.s4.pt1.y = 0;
            primData.surface.s4.pt1.z = 0;
            primData.surface.s4.pt1.inUse = false;
            primData.surface.s4.pt2.x = 0;
            primData.surface.s4.pt2.y = 0;
            primData.surface.s4.pt2.z = 0;
            primData.surface.s4.pt2.inUse = false;
            primData.surface.s4.pt3.x = 0;
            primData.surface.s4.pt3.y = 0;
            primData.surface.s4.pt3.z = 0;
            primData.surface.s4.pt3.inUse = false;
            primData.surface.s4.pt4.x = 0;
            primData.surface.s4.pt4.y = 0;
            primData.surface.s4.pt4.z = 0;
            primData.surface.s4.pt4.inUse = false;
            primData.surface.s5.pt1.x = 0;
            primData.surface.s5.pt1.y = 0;
            primData.surface.s5.pt1.z = 0;
            primData.surface.s5.pt1.inUse = false;
            primData.surface.s5.pt2.x = 0;
            primData.surface.s5.pt2.y = 0;
            primData.surface.s5.pt2.z = 0;
            primData.surface.s5.pt2.inUse = false;
            primData.surface.s5.pt3.x = 0;
            primData.surface.s5.pt3.y = 0;
            primData.surface.s5.pt3.z = 0;
            primData.surface.s5.pt3.inUse = false;
            primData.surface.s5.pt4.x = 0;
            primData.surface.s5.pt4.y = 0;
            primData.surface.s5.pt4.z = 0;
            primData.surface.s5.pt4.inUse = false;
            primData.surface.s6.pt1.x = 0;
            primData.surface.s6.pt1.y = 0;
            primData.surface.s6.pt1.z = 0;
            primData.surface.s6.pt1.inUse = false;
            primData.surface.s6.pt2.x = 0;
            primData.surface.s6.pt2.y = 0;
            primData.surface.s6.pt2.z = 0;
            primData.surface.s6.pt2.inUse = false;
            primData.surface.s6.pt3.x = 0;
            primData.surface.s6.pt3.y = 0;
            primData.surface.s6.pt3.z = 0;
            primData.surface.s6.pt3.inUse = false;
            primData.surface.s6.pt4.x = 0;
            primData.surface.s6.pt4.y = 0;
            primData.surface.s6.pt4.z = 0;
            primData.surface.s6.pt4.inUse = false;
            // Six normal vectors, n1 to n6, each stored as a pair of points, are cleared next.
            primData.normVector.n1.pt1.x = 0;
            primData.normVector.n1.pt1.y = 0;
            primData.normVector.n1.pt1.z = 0;
            primData.normVector.n1.pt1.inUse = false;
            primData.normVector.n1.pt2.x = 0;
            primData.normVector.n1.pt2.y = 0;
            primData.normVector.n1.pt2.z = 0;
            primData.normVector.n1.pt2.inUse = false;
            primData.normVector.n2.pt1.x = 0;
            primData.normVector.n2.pt1.y = 0;
            primData.normVector.n2.pt1.z = 0;
            primData.normVector.n2.pt1.inUse = false;
            primData.normVector.n2.pt2.x = 0;
            primData.normVector.n2.pt2.y = 0;
            primData.normVector.n2.pt2.z = 0;
            primData.normVector.n2.pt2.inUse = false;
            primData.normVector.n3.pt1.x = 0;
            primData.normVector.n3.pt1.y = 0;
            primData.normVector.n3.pt1.z = 0;
            primData.normVector.n3.pt1.inUse = false;
            primData.normVector.n3.pt2.x = 0;
            primData.normVector.n3.pt2.y = 0;
            primData.normVector.n3.pt2.z = 0;
            primData.normVector.n3.pt2.inUse = false;
            primData.normVector.n4.pt1.x = 0;
            primData.normVector.n4.pt1.y = 0;
            primData.normVector.n4.pt1.z = 0;
            primData.normVector.n4.pt1.inUse = false;
            primData.normVector.n4.pt2.x = 0;
            primData.normVector.n4.pt2.y = 0;
            primData.normVector.n4.pt2.z = 0;
            primData.normVector.n4.pt2.inUse = false;
            primData.normVector.n5.pt1.x = 0;
            primData.normVector.n5.pt1.y = 0;
            primData.normVector.n5.pt1.z = 0;
            primData.normVector.n5.pt1.inUse = false;
            primData.normVector.n5.pt2.x = 0;
            primData.normVector.n5.pt2.y = 0;
            primData.normVector.n5.pt2.z = 0;
            primData.normVector.n5.pt2.inUse = false;
            primData.normVector.n6.pt1.x = 0;
            primData.normVector.n6.pt1.y = 0;
            primData.normVector.n6.pt1.z = 0;
            primData.normVector.n6.pt1.inUse = false;
            primData.normVector.n6.pt2.x = 0;
            primData.normVector.n6.pt2.y = 0;
            primData.normVector.n6.pt2.z = 0;
            primData.normVector.n6.pt2.inUse = false;
            primData.size.x = 0;
            primData.size.y = 0;
            primData.size.z = 0;
            primData.size.inUse = false;
            // Both radius fields start at zero, so any later calculation that uses them needs them
            // set first.
            primData.radius = 0;
            primData.radius2 = 0;

            // Set only after all the zeroing above, so the primitive counts as in use with every
            // coordinate at zero.
            primData.inUse = true;
// capsulate the whole record creation as new
            objType = objectType.MICROBE;
            // ROTATIONAL_LA marks this record as a rotational primitive; ClearRecord writes
            // NO_PRIMITIVE here instead.
            primType = primitiveType.ROTATIONAL_LA;
            objSize = 0;
            nextObjNr = 0;
            prevObjNr = 0;
            iActDirection = 0;
            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;
            // A new object starts on layer 1, while ClearRecord puts a freed record on layer 0.
            objLayer = 1;
            nextObjIdx = 0;
            prevObjIdx = 0;
            primDataIdx = 0;
            nk = 0;
            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            // bPt and sPt are flagged in use at the origin here; ClearRecord sets both flags to
            // false.
            bPt.inUse = true;
            sPt.x = 0;
            sPt.y = 0;
            sPt.z = 0;
            sPt.inUse = true;

            // New Matrix3D instances replace the old references, so any other holder of the
            // previous matrices keeps those, and this record gets its own. ClearRecord leaves the
            // matrix fields untouched.
            RT = new Matrix3D();
            RT.Reset();
            RT_INV = new Matrix3D();
            RT_INV.Reset();

            Ibody = new Matrix3D();
            Ibody.Reset();
            Ibody_INV = new Matrix3D();
            Ibody_INV.Reset();

            // tta starts as (1,1,1) with magnitude 1 and automatic calculation on; ClearRecord
            // zeroes the vector but also keeps tta_AutoCalc true.
            tta.x = 1;
            tta.y = 1;
            tta.z = 1;
            tta.inUse = true;
            tta_abs = 1;
            tta_AutoCalc = true;
            // Force, moment, acceleration and offset vectors start at zero but flagged in use, so
            // they count as valid zero values rather than unset ones.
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

            // Angular velocity and angle also start at zero with their magnitudes at zero, so a
            // new object is at rest.
            omg.x = 0;
            omg.y = 0;
            omg.z = 0;
            omg.inUse = true;
            omg_abs = 0;
            ang.x = 0;
            ang.y = 0;
            ang.z = 0;
            ang.inUse = true;
            ang_abs = 0;

            // M is computed after ro and V are set and depends on both: ro = 1 and V = 1 give M =
            // 1, whereas ClearRecord sets V = 0 and so gets M = 0.
            ro = 1;
            Emodul = 0;
            V = 1;
            M = V * ro;
            p = 0;
            d = 0;
            kin = 0;
            rot = 0;
            // The material text is the first entry of Model.standardMaterial_Text, and matRefNr 0
            // goes with it.
            name = "rotational object";
            material = Model.standardMaterial_Text[0];
            matRefNr = 0;
            c_friction_dynamic = 0;
            c_friction_static = 0;
            colorIndex = 0;
            colorName = "no color name";
            // All three colour channels get Model.unspecified_color until
            // SetMicrobeColor_byColorIndex or another caller writes real RGB values.
            cRed = Model.unspecified_color;
            cGreen = Model.unspecified_color;
            cBlue = Model.unspecified_color;
            cTrans = 0;
            // A new object is in use, visible, a simulation member and uses the global friction
            // setting; ClearRecord turns inUse, simMember and iAct off and sets friction to
            // FRICTION_NOFRICTION.
            gravity = objectGravity.EXT_GRAVITY;
            inUse = true;
            visible = true;
            wireframe = false;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            simMember = true;
            selected = false;
            selected_asGroup = false;
            marked = false;
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_GLOBAL;
            // Interaction is on with damping; the method number, absorb factor and the two
            // coefficients are the same values ClearRecord writes, so only the on and off flags
            // differ between the two states.
            iAct = true;
            iActNbCount = 0; 
            iActDamping = true;
            iActMethod = 6;
            iActAbsorbFactor = 0.9;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.01;
            c_iActQuad = 0.01;

            // All maxLinksPerMicrobe link points are cleared and flagged unused, so kPt must have
            // at least that many entries.
            for (int k = 0; k < maxLinksPerMicrobe; k++)
            {
                kPt[k].x = 0;
                kPt[k].y = 0;
                kPt[k].z = 0;
                kPt[k].inUse = false;
            }
            drawingMode = 0;
            prevObj = null;

            // Q gets x, y and z of zero with w of one, the unit quaternion for no rotation, not an
            // all-zero value.
            Q.x = 0;
            Q.y = 0;
            Q.z = 0;
            Q.w = 1;
            objProperty = objectProperty.NO_OBJECT_PROPERTY;
            nc = 0;
            ctrlPointsActive = false;
            // The bound of 6 is fixed here and in ClearRecord, so ctrlPt must hold at least six
            // points.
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
        /// Puts this record back into the unused state: every scalar and vector is zeroed or set to
        /// its default and inUse is false. Unlike setupNewRotationalObject, it does not zero the
        /// primitive coordinates or replace the matrices.
        /// </summary>
        public void ClearRecord()
        {
            // NO_OBJECT and NO_PRIMITIVE mark the slot as empty; setupNewRotationalObject writes
            // MICROBE and ROTATIONAL_LA here.
            objType = objectType.NO_OBJECT;
            primType = primitiveType.NO_PRIMITIVE;
            objSize = 0;
            nextObjNr = 0;
            prevObjNr = 0;
            iActDirection = 0;
            objGroupNr = 0;
            objGroupNr_S1 = 0;
            objGroupNr_S2 = 0;
            objGroupNr_S3 = 0;
            objGroupNr_S4 = 0;
            objLayer = 0;
            nextObjIdx = 0;
            prevObjIdx = 0;
            primDataIdx = 0;
            nk = 0;
            bPt.x = 0;
            bPt.y = 0;
            bPt.z = 0;
            bPt.inUse = false;
            sPt.x = 0;
            sPt.y = 0;
            sPt.z = 0;
            sPt.inUse = false;
            f.x = 0;
            f.y = 0;
            f.z = 0;
            f.inUse = false;
            f_abs = 0;
            f_extern.x = 0;
            f_extern.y = 0;
            f_extern.z = 0;
            f_extern_abs = 0;
            dm.x = 0;
            dm.y = 0;
            dm.z = 0;
            dm.inUse = false;
            dm_abs = 0;
            dm_extern.x = 0;
            dm_extern.y = 0;
            dm_extern.z = 0;
            dm_extern.inUse = false;
            dm_extern_abs = 0;
            alfa.x = 0;
            alfa.y = 0;
            alfa.z = 0;
            alfa.inUse = false;
            alfa_abs = 0;
            a.x = 0;
            a.y = 0;
            a.z = 0;
            a.inUse = false;
            u.x = 0;
            u.y = 0;
            u.z = 0;
            u.inUse = false;

            omg.x = 0;
            omg.y = 0;
            omg.z = 0;
            omg.inUse = false;
            omg_abs = 0;
            ang.x = 0;
            ang.y = 0;
            ang.z = 0;
            ang.inUse = false;
            ang_abs = 0;

            // ro stays at 1 but V becomes 0, so M = 0 × 1 = 0 for a freed record.
            ro = 1;
            Emodul = 0;
            V = 0;
            M = V * ro;
            // tta is zeroed with its inUse flag false, unlike the (1,1,1) start of a new object.
            tta.x = 0;
            tta.y = 0;
            tta.z = 0;
            tta.inUse = false;
            tta_abs = 0;
            tta_AutoCalc = true;
            p = 0;
            d = 0;
            kin = 0;
            rot = 0;
            // The placeholder name here differs from the one setupNewRotationalObject assigns.
            name = "not specified";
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
            // With inUse and simMember false the record is flagged as not part of the model,
            // although visible stays true.
            inUse = false;
            visible = true;
            wireframe = false;
            displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            simMember = false;
            selected = false;
            selected_asGroup = false;
            marked = false;
            hasFrictionRule = false;
            hasGlue = false;
            friction = objectFriction.FRICTION_NOFRICTION;
            // Interaction is turned off, but the method, absorb factor and coefficients keep the
            // same values setupNewRotationalObject writes.
            iAct = false;
            iActNbCount = 0;
            iActDamping = false; 
            iActMethod = 6;
            iActAbsorbFactor = 0.9;
            iActRules = false;
            iActMode = interactionMode.ACTIVE;
            c_iActLinear = 0.01;
            c_iActQuad = 0.01;
            for (int k = 0; k < maxLinksPerMicrobe; k++)
            {
                kPt[k].x = 0;
                kPt[k].y = 0;
                kPt[k].z = 0;
                kPt[k].inUse = false;
            }
            // Only the primitive's flag is cleared here; its stored coordinates stay until
            // setupNewRotationalObject zeroes them.
            primData.inUse = false;
            drawingMode = 0;
            // Dropping the reference to the previous object takes this record out of any chain
            // held through prevObj.
            prevObj = null;

            Q.x = 0;
            Q.y = 0;
            Q.z = 0;
            Q.w = 1;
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
        }


        /// <summary>
        /// Maps a palette index to RGB values, writes them into cRed, cGreen and cBlue, and stores
        /// the index. Any index not listed, including negative ones, gives white.
        /// </summary>
        public void SetMicrobeColor_byColorIndex(int colorIndex)
        {
            // These starting values are overwritten in every branch of the switch, including the
            // default.
            int i_red = 255;
            int i_green = 255;
            int i_blue = 255;

            switch (colorIndex)
            {
                // Index 1 copies the colour of record 0 in Model.objM instead of using a fixed
                // value, so the result depends on what that record currently holds.
                case 1:			// set object calculation color (fix color)
                    i_red = Model.objM[0].cRed;
                    i_green = Model.objM[0].cGreen;
                    i_blue = Model.objM[0].cBlue;
                    break;
                case 2:
                    // Indices 2 to 9 are material colours; for example index 4 gives
                    // (255,153,102).
                    i_red = 187;    // Concrete
                    i_green = 187;
                    i_blue = 187;
                    break;
                case 3:
                    i_red = 222;	// clear concrete
                    i_green = 222;
                    i_blue = 222;
                    break;
                case 4:
                    i_red = 255;	// sandstone
                    i_green = 153;
                    i_blue = 102;
                    break;
                case 5:
                    i_red = 255;	// Buildinggold
                    i_green = 204;  
                    i_blue = 102;
                    break;
                case 6:
                    i_red = 255;	// Bamboo
                    i_green = 204;
                    i_blue = 153;
                    break;
                case 7:
                    i_red = 255;	// Parchment
                    i_green = 255;
                    i_blue = 204;
                    break;
                case 8:
                    i_red = 204;	// Wood
                    i_green = 153;
                    i_blue = 102;
                    break;
                case 9:
                    i_red = 204;	// Ice
                    i_green = 255;
                    i_blue = 255;
                    break;
                case 10:
                    // Indices 10 to 17 are named colours; for example index 12 gives (0,102,255).
                    i_red = 255;	// red 
                    i_green = 0; 
                    i_blue = 0;
                    break;
                case 11:
                    i_red = 153;		// violet 
                    i_green = 51; 
                    i_blue = 204;
                    break;
                case 12:
                    i_red = 0;		// blue 
                    i_green = 102; 
                    i_blue = 255;
                    break;
                case 13:
                    i_red = 0;		// cyan 
                    i_green = 204;
                    i_blue = 255;
                    break;
                case 14:
                    i_red = 0;		// green 
                    i_green = 255; 
                    i_blue = 0;
                    break;
                // Index 15 has no name in the code, only its RGB values.
                case 15:
                    i_red = 255;		
                    i_green = 255; 
                    i_blue = 0;
                    break;
                case 16:
                    i_red = 255;	// pink 
                    i_green = 153;
                    i_blue = 204;
                    break;
                case 17:
                    i_red = 153;		// brown 
                    i_green = 51; 
                    i_blue = 0;
                    break;
                // Index 18 gives the same RGB values as the default branch.
                case 18:
                    i_red = 255;	
                    i_green = 255; 
                    i_blue = 255;
                    break;
                // Indices 19 to 24 are greys with falling equal channel values, from 239 down to
                // 85, and index 25 is 0 on all channels.
                case 19:			//grey (level 1)
                    i_red = 239;
                    i_green = 239;
                    i_blue = 239;
                    break;
                case 20:			//grey (level 2)
                    i_red = 222;
                    i_green = 222;
                    i_blue = 222;
                    break;
                case 21:			//grey (level 3)
                    i_red = 188;
                    i_green = 188;
                    i_blue = 188;
                    break;
                case 22:			//grey (level 4)
                    i_red = 154;
                    i_green = 154;
                    i_blue = 154;
                    break;
                case 23:			//grey (level 5)
                    i_red = 119;
                    i_green = 119;
                    i_blue = 119;
                    break;
                case 24:			//grey (level 6)
                    i_red = 85;
                    i_green = 85;
                    i_blue = 85;
                    break;
                case 25:			//black
                    i_red = 0;
                    i_green = 0;
                    i_blue = 0;
                    break;
                // Index 0 and every out-of-range index, for example 26 or -1, end up here with 255
                // on all channels.
                case 0:
                default:
                    i_red = 255;
                    i_green = 255;
                    i_blue = 255;
                    break;
            }

            cRed = i_red;
            cGreen = i_green;
            cBlue = i_blue;
            // The parameter hides the field of the same name, so this. is needed; the index is
            // stored even when it fell through to the default.
            this.colorIndex = colorIndex;
        }

        /// <summary>
        /// Handles one phase of a mouse drag in view viewNr. status 1 starts the drag, status 2
        /// redraws during the move, and status 3 applies the shift if the drag went far enough. It
        /// returns true only when a move passes the threshold or when a qualifying release applies
        /// the shift.
        /// </summary>
        public bool Translate(int viewNr, Point startMouse, Point oldMouse, Point mouse, int status)
        {
            switch (status)
            {
                // The shared moved flag is reset at the start of each drag, so a release without a
                // large enough move later does nothing.
                case 1:			// MOUSEDOWN
                    Model.hasMoved = false;
                    break;
                case 2:			// MOUSEMOVE
                    // The offset is measured from the drag start, not from the previous mouse
                    // position, so it grows over the whole drag.
                    int mouse_dX = startMouse.X - mouse.X;
                    int mouse_dY = startMouse.Y - mouse.Y;
                    // draw is called on every move, even below the threshold, so the view follows
                    // small motions too.
                    draw(viewNr, 1, mouse_dX, mouse_dY);
                    // A move counts only if either axis passes 3 pixels: start (100,100) and mouse
                    // (104,101) give dX = -4, so hasMoved becomes true; mouse (102,102) gives
                    // (-2,-2) and does not.
                    if (Math.Abs(mouse_dX) > 3 || Math.Abs(mouse_dY) > 3)
                    {
                        Model.hasMoved = true;
                        return true;
                    }
                    break;
                case 3:
                    // The shift is applied only if some earlier move call set Model.hasMoved, so a
                    // click without dragging leaves the object in place.
                    if (Model.hasMoved)
                    {
                        mouse_dX = startMouse.X - mouse.X;
                        mouse_dY = startMouse.Y - mouse.Y;
                        // The offset is computed again from the release position and passed to
                        // shift, measured from the same start point used during the move.
                        shift(viewNr, mouse_dX, mouse_dY);
                        return true;
                    }
                    break;
            }
            // Reached for status 1, for moves within the threshold, for releases without movement
            // and for any other status value.
            return false;
        }


        // to be used for detection "while one fixpoint object is reached then adding an additional sphere to first objects’s center {TRUE or FALSE" } 
        // to be used to extent fix-points of sphere and surface objects by a extra spheres
        // stop search if ending fixpoint object. If a fixpoint is found return TRUE and any following fixpoint behind a Fixpoint will used in calculation, otherwise FALSE
        public bool hasFixPtInLinkChain()               // Microbe
        {
            // The search spreads marks over the link graph from this microbe and reports whether
            // any marked microbe links to a fix point in use.
            bool fixPtinChain = false;                  // assumption: no fix-point found in link chain
            bool forwardNextLayer = false;

            // used for comunication with calling object: 'Microbe'
            if (Model.lastLink <= 0) return false;       // check ob die Kette überhaupt gestartet ist. Andernfalls gibt es auch keinen Fixpunkt
            if (Model.lastFixpoint <= 0) return false;   // wenn in der Kette keine UserFixPoints gesetzt wurden, kann es auch keinen Fixpunkt in der Kette geben.

            //unset all pre-marker
            for (int i = 1; i <= Model.lastMicrobe; i++)
            {
                Model.objM[i].selected_asGroup = false; // error proof
            }
            // set first Microbes marker
            this.selected_asGroup = true;

            // Each pass scans all links and marks neighbours of marked microbes; the loop ends
            // after a pass in which the flag is still true at its end.
            while (forwardNextLayer == false)
            {
                // The flag is set optimistic at the start of each pass and set back to false
                // whenever a new microbe is marked.
                forwardNextLayer = true;

                for (int li = 1; li <= Model.lastLink; li++)
                {
                    // Link indices run from 1 to lastLink inclusive; links not in use are skipped.
                    if (Model.objK[li].inUse)
                    {
                        // A class value of 1 means the end is a microbe index into objM, and 3
                        // means a fix point index into objF, per the case labels below.
                        int obj_1 = Model.objK[li].obj1;
                        int obj_2 = Model.objK[li].obj2;
                        int obj_1_class = (int)Model.objK[li].class1;
                        int obj_2_class = (int)Model.objK[li].class2;

                        // first object is a marked microbe: follow the link forward to the second object
                        if (obj_1_class == 1 && Model.objM[obj_1].selected_asGroup)     // microMASS
                        {
                            switch (obj_2_class)
                            {
                                case 1:     // microMASS
                                    {
                                        // Each microbe is marked once, so the flood spreads one
                                        // link deeper per pass and stops when nothing new is
                                        // reached.
                                        if (Model.objM[obj_2].selected_asGroup == false)
                                        {
                                            Model.objM[obj_2].selected_asGroup = true;
                                            forwardNextLayer = false;
                                        }
                                    }
                                    break;
                                case 3:     // microFIXP_sphere
                                    {
                                        // Only a fix point flagged in use counts; an unused fix
                                        // point at the end of a link is ignored.
                                        if (Model.objF[obj_2].inUse) // connects object inside the chain? or detecting the last link of chain?
                                        {
                                            forwardNextLayer = true;    // stop moving forward on chain as we found an anchor already but maybe there are more to be connected
                                            fixPtinChain = true;        // fix-points found in chain
                                        }
                                    }
                                    break;
                                default:
                                    {
                                        // Shown for each link with an unhandled class on every
                                        // pass it is visited, so one such link can raise the same
                                        // message several times.
                                        MessageBox.Show("error: unimplemented type in function 'hasFixPtInLinkChain()'?");
                                    }
                                    break;
                            }
                        }

                        // second object is a marked microbe: follow the link backward to the first object
                        if (obj_2_class == 1 && Model.objM[obj_2].selected_asGroup)     // microMASS
                        {
                            // The same rules run in reverse for links whose second end is the
                            // marked microbe, so links are followed in both directions.
                            switch (obj_1_class)
                            {
                                case 1:     // microMASS
                                    {
                                        // Marking from this side also clears the flag, so a
                                        // microbe reached through the second end of a link
                                        // triggers another pass.
                                        if (Model.objM[obj_1].selected_asGroup == false)
                                        {
                                            Model.objM[obj_1].selected_asGroup = true;
                                            forwardNextLayer = false;
                                        }
                                    }
                                    break;
                                case 3:     // microFIXP_sphere
                                    {
                                        // A fix point reached through the first end counts just
                                        // like one reached through the second end.
                                        if (Model.objF[obj_1].inUse)
                                        {
                                            forwardNextLayer = true;    // stop moving forward on chain as we found an anchor already but maybe there are more to be connected
                                            fixPtinChain = true;        // fix-points found in chain
                                        }
                                    }
                                    break;
                                default:
                                    {
                                        MessageBox.Show("error: unimplemented type in function 'hasFixPtInLinkChain()'?");
                                    }
                                    break;
                            }
                        }
                    } // inUse
                } // for( li = 1 to lastLink
            } // while
            // The selected_asGroup marks are not cleared before returning, so after the call they
            // show the connected group around this microbe.
            return fixPtinChain;
        }//bool hasFixPtInLinkChain()
    }//public class Microbe
}//namespace sonar
