/*
 * Sets strength, strain, stiffness and overload settings on links held in Model.objK. Most methods
 * pick links either through the single link number index() returns or by scanning links 1 through
 * Model.lastLink. A link qualifies when one of its two objects (obj1, obj2, indexes into
 * Model.objM) carries the group number gNr: objGroupNr is read when grp_mode is 1 and
 * objGroupNr_S1 when grp_mode is 2, and any other grp_mode selects nothing. Values are derived
 * from the linked objects' geometry (cross-section areas, z-extents, lengths, and a contact
 * point's distance from the local z axis measured against 0.3 of the radius). Unsupported modes or
 * shapes are reported through a MessageBox and the method carries on or returns.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class Link
    {
        #region SETSTRENGTH


        /// <summary>
        /// Sets strength_max and matModel for the one link whose number index() returns, and only
        /// when one of its two objects is in group gNr. calc_mode 3002 uses value itself as the
        /// ultimate force. calc_mode 3234 treats value as a stress and multiplies it by the
        /// cross-section area of the chosen object. Both modes then scale the force by fac, except
        /// that a fac of exactly 0.25 switches to a 0.40 / 0.20 split based on where the contact
        /// point sits on a cylinder. Any other calc_mode changes nothing.
        /// </summary>
        public void Link_setStrength_Ultimate_1(int grp_mode, int gNr, int calc_mode, double value, double fac)
        {
            // 'grp_mode'   how the group nr 'gNr' should be interpreted:
            //   '1'   actual group nr.  -> object groups ( tab  'objects' in the userform)
            //   '2'   'group 1' nr.     -> connection groups  ( tab  'connections' in the userform)


            int weakerObj, idx, pIdx, elemIdx;
            // i1 and i2 first serve as polygon point offsets and are later reused as the link's
            // contact point numbers link1 and link2.
            int nPt, i1, i2;
            double s;
            // A1, A2, A3, maxPts and distz are shared scratch values: radii, widths, polygon
            // coordinates and the computed area, depending on the branch.
            double A1, A2, A3, maxPts, distz;
            // force starts at 0, so a 3234 branch that never assigns it (TORUS) leaves
            // strength_max at 0 times the factor.
            double force = 0;

            // check of 'fac'
            if (fac == 0)
            {
                // The message only warns. Execution continues, so with fac 0 the non-0.25 path
                // stores strength_max = 0 * force = 0.
                MessageBox.Show(
                    "function Link_setStrength_Ultimate_1() -> parameter fac = 0 ?\n" +
                    "-> link strength = 0 ?\n" +
                    "-> maybe you missed the parameter 'fac' in a macro command?",
                    "sonar",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }

            // calc_mode is compared against literal codes; 3002 and 3234 are the only ones with a
            // branch, and every other value reaches the default message.
            int calculationMode = calc_mode;
            switch (calculationMode)
            {

                // =========================================================
                //      TWO-FORCE elements  - weaker object defines 'F_ultimate' 
                //      -> 'strength_max'  assigned below
                case 3002:  // strength (N) of weaker linked object as upper limit of force (for 'two-force elements' only)

                    // This mode works only on the single link number that index() returns, not on
                    // every link in the group.
                    idx = index(); // link id
                    int obj1_tmp = Model.objK[idx].obj1,
                          obj2_tmp = Model.objK[idx].obj2;

                    // weakerObj stays 0 when neither end of the link is in group gNr or when
                    // grp_mode is neither 1 nor 2, and the whole block below is then skipped. obj1
                    // is tested before obj2, so when both objects are in the group, obj1 becomes
                    // weakerObj.
                    weakerObj = 0;
                    if (grp_mode == 1 && Model.objM[obj1_tmp].objGroupNr == gNr)
                    {
                        weakerObj = obj1_tmp;
                    }
                    else if (grp_mode == 1 && Model.objM[obj2_tmp].objGroupNr == gNr)
                    {
                        weakerObj = obj2_tmp;
                    }

                    else if (grp_mode == 2 && Model.objM[obj1_tmp].objGroupNr_S1 == gNr)
                    {
                        weakerObj = obj1_tmp;
                    }
                    else if (grp_mode == 2 && Model.objM[obj2_tmp].objGroupNr_S1 == gNr)
                    {
                        weakerObj = obj2_tmp;
                    }

                    // A zero weakerObj leaves both strength_max and matModel of the link
                    // untouched.
                    if (weakerObj > 0)
                    {
                        // Each shape branch computes a cross-section area A3 for weakerObj and
                        // divides value by it into s. In this mode the strength below is taken
                        // from value directly, so these areas do not change strength_max.
                        switch (Model.objM[weakerObj].primType)
                        {

                            case primitiveType.CYLINDER: // connection element axis
                                // A solid circle of radius r has area pi*r^2; for r = 2 that gives
                                // about 12.57.
                                A2 = Model.objM[weakerObj].primData.radius;   //radius
                                A3 = A2 * A2 * Math.PI;
                                s = value / A3; // division by area is made last step of two-force using
                                break;


                            case primitiveType.TUBE: // diameter at connection element axis
                                A1 = Model.objM[weakerObj].primData.radius;  // radius1
                                maxPts = Model.objM[weakerObj].primData.radius2;  // radius2             
                                // Ring area is pi*(r1^2 - r2^2), with radius as the outer and
                                // radius2 as the inner radius; r1 = 3, r2 = 2 gives 5*pi, about
                                // 15.71. The area is negative if radius2 exceeds radius.
                                A3 = (A1 * A1 - maxPts * maxPts) * Math.PI; // area ring 
                                s = value / A3; // division by area is made last step of two-force using
                                break;


                            case primitiveType.CUBOID:  // surface area and axis
                                A1 = Model.objM[weakerObj].primData.size.x;     // width
                                A2 = Model.objM[weakerObj].primData.size.y;     // depth
                                // The face spanned by size.x and size.y is taken as the section; 4
                                // by 5 gives 20.
                                A3 = A1 * A2;   // area
                                s = value / A3;
                                break;


                            case primitiveType.TORUS_SEGMENT:
                            case primitiveType.TORUS_SEGMENT_2:
                                // Torus segments use the circle of the tube radius radius2, not
                                // the ring radius.
                                A2 = Model.objM[weakerObj].primData.radius2;    // radius2
                                A3 = A2 * A2 * Math.PI; // area circle
                                s = value / A3; // division by area is made last step of two-force using
                                break;


                            case primitiveType.PRISM:  // diameter at connection element axis

                                // For PRISM the cross section is read directly from the element
                                // table objED at crossSectionIdx.
                                elemIdx = Model.objM[weakerObj].primData.crossSectionIdx;

                                // Only a POLYGON element has point data to sum; any other element
                                // type shows an error and leaves s unassigned for this call.
                                if (Model.objED[elemIdx].elemType == elementType.POLYGON)
                                {
                                    pIdx = Model.objED[elemIdx].pDataIdx;
                                    nPt = Model.objED[elemIdx].elemLength;

                                    A3 = 0;

                                    // Shoelace (surveyor's) sum over consecutive point pairs: each
                                    // term is x_i*y_(i+1) - x_(i+1)*y_i. The loop reads pData from
                                    // pIdx up to pIdx + nPt, one entry beyond elemLength, so the
                                    // sum covers the full outline only when that last entry
                                    // repeats the first point.
                                    for (i1 = 0; i1 < nPt; i1++)
                                    {

                                        i2 = i1 + 1;
                                        A1 = Model.pData[pIdx + i1].x;
                                        A2 = Model.pData[pIdx + i1].y;
                                        maxPts = Model.pData[pIdx + i2].x;
                                        distz = Model.pData[pIdx + i2].y;
                                        A3 = A3 + A1 * distz - maxPts * A2;
                                    }

                                    // A3 here is the raw shoelace sum, which is twice the signed
                                    // area; it is positive for counter-clockwise points and
                                    // negative for clockwise ones.
                                    s = value / A3; // division by area is made last step of two-force using
                                }
                                else
                                {
                                    MessageBox.Show(
                                        "unexpected element type in function 'Link_setStrength_Ultimate()'",
                                        "sonar",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }

                                break;


                            case primitiveType.PRISM_LINE_ARC:   // cross section surface area due to the polygon's circularity

                                // PRISM_LINE_ARC reaches its polygon through two lookups:
                                // contourDataIdx selects an objCD entry, and that entry's
                                // polygonDataIdx selects the objED element.
                                elemIdx = Model.objM[weakerObj].primData.contourDataIdx;
                                elemIdx = Model.objCD[elemIdx].polygonDataIdx;

                                if (Model.objED[elemIdx].elemType == elementType.POLYGON)
                                {
                                    pIdx = Model.objED[elemIdx].pDataIdx;
                                    nPt = Model.objED[elemIdx].elemLength;

                                    A3 = 0;

                                    for (i1 = 0; i1 < nPt; i1++)    // surveyor's formula to get area
                                    {
                                        i2 = i1 + 1;
                                        A1 = Model.pData[pIdx + i1].x;      // 'x' and 'y' are the coordinates of the point's local position inside the polygon
                                        A2 = Model.pData[pIdx + i1].y;
                                        maxPts = Model.pData[pIdx + i2].x;
                                        distz = Model.pData[pIdx + i2].y;
                                        A3 = A3 + A1 * distz - maxPts * A2;
                                    }

                                    s = value / A3; // division by area is made last step of two-force using

                                }
                                else
                                {
                                    MessageBox.Show(
                                        "unexpected element type in function 'Link_setStrength_Ultimate()'",
                                        "sonar",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }

                                break;


                            // TORUS has no area formula here; the branch only exits the switch.
                            case primitiveType.TORUS:
                                break;


                            // Any shape without a case, for example PRISM_QUAD_STRIP, only shows
                            // this message; the force and strength assignments below still run.
                            default: // error: unimplemented case in function 'Link_setStrength_Ultimate()'
                                MessageBox.Show(
                                    "unimplemented case in function 'Link_setStrength_Ultimate()'",
                                    "sonar",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                break;

                        }// switch (Model.objM[weakerObj].primType)


                        // Ultimate Force
                        force = value;


                        // Just above, force was set to value for every shape, so in mode 3002 the
                        // result depends only on value and fac. A fac of exactly 0.25 is a
                        // sentinel that is checked with exact floating-point equality; a nearby
                        // value such as 0.2500001 takes the plain fac * force path instead.
                        if (fac == 0.25)
                        {
                            // With the 0.25 sentinel the force is split: 40 % when the contact
                            // point lies near the cylinder axis and 20 % when it lies further out.
                            double fac_1 = 0.40;
                            double fac_2 = 0.20;

                            // link1 and link2 are the contact point numbers on obj1 and obj2; they
                            // index into each object's kPt array.
                            i1 = Model.objK[idx].link1;
                            i2 = Model.objK[idx].link2;

                            // m_tmp2 is read but the choice below depends only on whether obj1 is
                            // a cylinder.
                            int m_tmp1 = (int)Model.objM[obj1_tmp].primType;
                            int m_tmp2 = (int)Model.objM[obj2_tmp].primType;

                            // When obj1 is a cylinder, its own contact point and radius decide the
                            // split. Otherwise obj2's contact point and radius are used, whatever
                            // obj2's shape is.
                            if (m_tmp1 == (int)primitiveType.CYLINDER)
                            {
                                // zero takes the contact point's z and has x and y set to 0, so
                                // the two points differ only in x and y. The length between them
                                // is the point's offset from the local z axis.
                                ext3D p_tmp1 = Model.objM[obj1_tmp].kPt[i1];
                                ext3D zero = p_tmp1;
                                zero.x = 0;
                                zero.y = 0;
                                // dr is not declared in this method, so this assignment writes to
                                // a class-level member rather than to a local.
                                dr = Model.calc3D.VectorLength(zero, p_tmp1);
                                A2 = Model.objM[obj1_tmp].primData.radius;

                                // The ratio compares the offset with the radius. With radius 5, an
                                // offset of 1 gives 0.2 < 0.3, so strength_max = 0.40 * force
                                // (1000 becomes 400); an offset of 2 gives 0.4, so it becomes 0.20
                                // * 1000 = 200. A radius of 0 makes the ratio infinite or NaN, and
                                // the else branch is taken.
                                if (dr / A2 < 0.3)
                                {
                                    Model.objK[idx].strength_max = fac_1 * force;
                                }
                                else
                                {
                                    Model.objK[idx].strength_max = fac_2 * force;
                                }
                            }
                            else  // Model.objM[obj2_tmp].primType  (Zylinder ist das sensitivere Element, damit das Verhalten eindeutig ist.)
                            {
                                // Same radial test as above, applied to obj2's contact point and
                                // radius.
                                ext3D p_tmp2 = Model.objM[obj2_tmp].kPt[i2];
                                ext3D zero = p_tmp2;
                                zero.x = 0;
                                zero.y = 0;
                                dr = Model.calc3D.VectorLength(zero, p_tmp2);
                                A2 = Model.objM[obj2_tmp].primData.radius;

                                if (dr / A2 < 0.3)
                                {
                                    Model.objK[idx].strength_max = fac_1 * force;
                                }
                                else
                                {
                                    Model.objK[idx].strength_max = fac_2 * force;
                                }
                            }
                        }
                        else
                        {
                            // Ordinary case: strength_max is fac times the force, so with value
                            // 1000 and fac 0.5 it becomes 500. After this, and for every shape
                            // branch, matModel is set to the linear-elastic, linear isotropic
                            // hardening model.
                            Model.objK[idx].strength_max = fac * force; // set the assigned value of 'strength_max'
                        }


                        // material model assignment
                        Model.objK[idx].matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;



                    }

                    // Mode 3002 ends here. Its effects are limited to strength_max and matModel of
                    // the single link.
                    break;
                // ===========  END OF TWO-FORCE  ============




                // =========================================================
                //      THREE-FORCE elements    -  cross-sectional area of the weaker object times 'value' defines the force
                case 3234:

                    // As in 3002, only the link returned by index() is considered. The locals
                    // declared in the 3002 case are reused here because a switch shares one scope
                    // across its cases.
                    idx = index();  // link index

                    obj1_tmp = Model.objK[idx].obj1;
                    obj2_tmp = Model.objK[idx].obj2;

                    // The same selection as in 3002: obj1 wins when both ends are in the group,
                    // and 0 means that nothing is changed.
                    weakerObj = 0;

                    if (grp_mode == 1 && Model.objM[obj1_tmp].objGroupNr == gNr)
                    {
                        weakerObj = obj1_tmp;
                    }
                    else if (grp_mode == 1 && Model.objM[obj2_tmp].objGroupNr == gNr)
                    {
                        weakerObj = obj2_tmp;
                    }

                    else if (grp_mode == 2 && Model.objM[obj1_tmp].objGroupNr_S1 == gNr)
                    {
                        weakerObj = obj1_tmp;
                    }
                    else if (grp_mode == 2 && Model.objM[obj2_tmp].objGroupNr_S1 == gNr)
                    {
                        weakerObj = obj2_tmp;
                    }


                    if (weakerObj > 0)
                    {

                        // Here value is treated as a stress, and force = area * value gives the
                        // magnitude of the ultimate force.
                        switch (Model.objM[weakerObj].primType)
                        {
                            case primitiveType.CYLINDER: // connection element axis
                                A2 = Model.objM[weakerObj].primData.radius;   //radius
                                A3 = A2 * A2 * Math.PI;
                                // Example: radius 2 gives A3 = 4*pi, about 12.566; with value 50
                                // the force is about 628.3, and with fac 0.5 strength_max becomes
                                // about 314.2.
                                force = A3 * value; // A * stress = force (force is a scalar, i.e. the absolute value F) 
                                break;


                            case primitiveType.TUBE: // diameter at connection element axis
                                A1 = Model.objM[weakerObj].primData.radius;  // radius1
                                maxPts = Model.objM[weakerObj].primData.radius2;  // radius2
                                // The outer radius is radius and the inner radius is radius2; r1 =
                                // 3, r2 = 2 and value 10 give about 157.1.
                                A3 = (A1 * A1 - maxPts * maxPts) * Math.PI; // area ring
                                force = A3 * value; // A * stress = force (here: force is a scalar, i.e. the absolute value F) 
                                break;


                            case primitiveType.CUBOID:  // surface area and axis
                                A1 = Model.objM[weakerObj].primData.size.x;     // width
                                A2 = Model.objM[weakerObj].primData.size.y;     // depth
                                A3 = A1 * A2;   // area
                                // 4 by 5 with value 10 gives a force of 200.
                                force = value * A3;
                                break;


                            case primitiveType.TORUS_SEGMENT:
                            case primitiveType.TORUS_SEGMENT_2:
                                A2 = Model.objM[weakerObj].primData.radius2;    // radius2
                                A3 = A2 * A2 * Math.PI; // area circle
                                // Only the tube cross section pi*radius2^2 counts; radius2 = 1 and
                                // value 100 give about 314.2.
                                force = A3 * value; // A * stress = force (this means here: force is a scalar, i.e. the absolute value F) 
                                break;


                            case primitiveType.PRISM:  // diameter at connection element axis

                                elemIdx = Model.objM[weakerObj].primData.crossSectionIdx;

                                // A non-POLYGON element leaves force unchanged from its initial 0,
                                // so the resulting strength_max is 0.
                                if (Model.objED[elemIdx].elemType == elementType.POLYGON)
                                {
                                    pIdx = Model.objED[elemIdx].pDataIdx;
                                    nPt = Model.objED[elemIdx].elemLength;

                                    A3 = 0;

                                    // The shoelace sum runs as in mode 3002 and needs the same
                                    // closing entry at pIdx + nPt for a complete outline.
                                    for (i1 = 0; i1 < nPt; i1++)
                                    {
                                        i2 = i1 + 1;
                                        A1 = Model.pData[pIdx + i1].x;
                                        A2 = Model.pData[pIdx + i1].y;
                                        maxPts = Model.pData[pIdx + i2].x;
                                        distz = Model.pData[pIdx + i2].y;
                                        A3 = A3 + A1 * distz - maxPts * A2;
                                    }

                                    // Halving the absolute sum turns it into the unsigned area, so
                                    // point order does not matter. A closed 2 by 2 square
                                    // (0,0),(2,0),(2,2),(0,2),(0,0) sums to 0+4+4+0 = 8, giving
                                    // area 4; with value 25 the force is 100.
                                    force = 0.5 * Math.Abs(A3) * value; // A * stress = force (this means here: force is a scalar, i.e. the absolute value F)
                                }
                                else
                                {
                                    MessageBox.Show(
                                        "unexpected element type in function 'Link_setStrength_Ultimate()'",
                                        "sonar",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }

                                break;


                            case primitiveType.PRISM_LINE_ARC:   // cross section surface area due to the polygon's circularity

                                // The same two-step lookup as in 3002: objCD entry, then its
                                // polygon element in objED.
                                elemIdx = Model.objM[weakerObj].primData.contourDataIdx;
                                elemIdx = Model.objCD[elemIdx].polygonDataIdx;

                                if (Model.objED[elemIdx].elemType == elementType.POLYGON)
                                {
                                    pIdx = Model.objED[elemIdx].pDataIdx;
                                    nPt = Model.objED[elemIdx].elemLength;

                                    A3 = 0;

                                    for (i1 = 0; i1 < nPt; i1++)    // surveyor's formula to get area
                                    {
                                        i2 = i1 + 1;
                                        A1 = Model.pData[pIdx + i1].x;      // 'x' and 'y' are the coordinates of the point's local position inside the polygon
                                        A2 = Model.pData[pIdx + i1].y;
                                        maxPts = Model.pData[pIdx + i2].x;
                                        distz = Model.pData[pIdx + i2].y;
                                        A3 = A3 + A1 * distz - maxPts * A2;
                                    }

                                    // Same as the PRISM branch: unsigned area times value.
                                    force = 0.5 * Math.Abs(A3) * value; // A * stress = force (this means here: force is a scalar, i.e. the absolute value F)

                                }
                                else
                                {
                                    MessageBox.Show(
                                        "unexpected element type in function 'Link_setStrength_Ultimate()'",
                                        "sonar",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }

                                break;


                            // TORUS assigns no force, so strength_max ends up 0 (or 0 scaled by
                            // 0.40 / 0.20).
                            case primitiveType.TORUS:
                                break;


                            default: // error: unimplemented case in function 'Link_setStrength_Ultimate()'
                                MessageBox.Show(
                                    "unimplemented case in function 'Link_setStrength_Ultimate()'",
                                    "sonar",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                                // An unhandled shape explicitly zeroes the force, giving
                                // strength_max 0 after the message.
                                force = 0;

                                break;

                        }// switch (Model.objM[weakerObj].primType)


                        // The same 0.25 sentinel split as in mode 3002, but applied to the
                        // area-based force.
                        if (fac == 0.25)
                        {
                            double fac_1 = 0.40;
                            double fac_2 = 0.20;

                            i1 = Model.objK[idx].link1;
                            i2 = Model.objK[idx].link2;

                            int m_tmp1 = (int)Model.objM[obj1_tmp].primType;
                            int m_tmp2 = (int)Model.objM[obj2_tmp].primType;

                            if (m_tmp1 == (int)primitiveType.CYLINDER)
                            {
                                ext3D p_tmp1 = Model.objM[obj1_tmp].kPt[i1];
                                ext3D zero = p_tmp1;
                                zero.x = 0;
                                zero.y = 0;
                                dr = Model.calc3D.VectorLength(zero, p_tmp1);
                                A2 = Model.objM[obj1_tmp].primData.radius;

                                if (dr / A2 < 0.3)
                                {
                                    Model.objK[idx].strength_max = fac_1 * force;
                                }
                                else
                                {
                                    Model.objK[idx].strength_max = fac_2 * force;
                                }
                            }
                            else  // Model.objM[obj2_tmp].primType  (Zylinder ist das sensitivere Element, damit das Verhalten eindeutig ist.)
                            {
                                ext3D p_tmp2 = Model.objM[obj2_tmp].kPt[i2];
                                ext3D zero = p_tmp2;
                                zero.x = 0;
                                zero.y = 0;
                                dr = Model.calc3D.VectorLength(zero, p_tmp2);
                                A2 = Model.objM[obj2_tmp].primData.radius;

                                if (dr / A2 < 0.3)
                                {
                                    Model.objK[idx].strength_max = fac_1 * force;
                                }
                                else
                                {
                                    Model.objK[idx].strength_max = fac_2 * force;
                                }
                            }
                        }
                        else
                        {
                            // For example, a force of 628.3 with fac 0.5 gives strength_max 314.2.
                            // The material model is then assigned, just as in 3002.
                            Model.objK[idx].strength_max = fac * force; // set the assigned value of 'strength_max'
                        }


                        // material model assignment
                        Model.objK[idx].matModel = materialModel.MATMODEL_005_LINEAR_ELASTIC_LINEAR_ISOTROPIC_HARDENING;
                    }
                    break;
                // ===========  END OF THREE-FORCE  ============


                default: // error: unimplemented calc mode
                    // Any calc_mode other than 3002 or 3234 only shows this message, and the link
                    // stays unchanged.
                    MessageBox.Show("error: unimplemented 'calc_mode' in function 'Link_setStrength_Ultimate()'");
                    break;
            }
        }
        #endregion

        #region SETSTRAINUNLIMITED
        /// <summary>
        /// Sets strengthUnlimited to the given flag on every link from 1 to lastLink that has at
        /// least one end in group gNr. inUse is not checked, so unused slots within that range are
        /// updated as well. Links outside the group keep their previous flag.
        /// </summary>
        public void Link_setStrainUnlimited(int grp_mode, int gNr, bool strainUnlimited)
        {

            //  Note: Setting of the 'strengthUnlimited' flag
            //       => Its meaning: When set, the term 'strength_max' is irrelevant (has no sense physically). 
            //
            //   Thus, when only a limit to the objects' cross-sectional area is known, 
            //   but the ultimate force is unknown then the 'strengthUnlimited' term should be set to 'true'


            int lk, o1, o2;

            // Link numbering starts at 1 and includes lastLink; slot 0 is never visited.
            for (lk = 1; lk <= Model.lastLink; lk++)  //for each link
            {
                o1 = Model.objK[lk].obj1;
                o2 = Model.objK[lk].obj2;

                // An OR over both ends means a link shared between two groups follows whichever
                // group was set most recently.
                if (grp_mode == 1) // group
                {
                    if (Model.objM[o1].objGroupNr == gNr || Model.objM[o2].objGroupNr == gNr)
                    {
                        Model.objK[lk].strengthUnlimited = strainUnlimited;
                    }
                }
                else if (grp_mode == 2)
                {
                    if (Model.objM[o1].objGroupNr_S1 == gNr || Model.objM[o2].objGroupNr_S1 == gNr)
                    {
                        Model.objK[lk].strengthUnlimited = strainUnlimited;
                    }
                }
            }

        }
        #endregion


        #region SETSTRAIN
        /// <summary>
        /// Sets the initial elongation strain_0 on a run of consecutive links starting at L1. The
        /// run has four links for CTR120 link functions and three for EXCL120 ones. The link
        /// function and the two objects are read from linkNr, not from L1, so the caller must pass
        /// the linkNr whose objects describe the run.
        /// </summary>
        public void Link_setStrain(int linkNr, int L1, double strainSpecific_0)
        {
            int o1, o2, l2, l3, l4;
            double l1_o1, l1_o2, l1_L1_mean;


            // Any link function not listed below returns straight away without writing anything.
            switch (Model.objK[linkNr].fct)
            {
                default:
                    return;


                case linkFunction.CTR120_1: // circular distribution segment for CTR120
                case linkFunction.CTR120_2:
                case linkFunction.CTR120_3:
                case linkFunction.CTR120_4:

                    // The links written are L1, L1+1, L1+2 and L1+3, which the caller must keep
                    // contiguous in objK; the casts to int change nothing because L1 is already an
                    // int.
                    l2 = (int)(L1 + 1);
                    l3 = (int)(L1 + 2);
                    l4 = (int)(L1 + 3);

                    o1 = Model.objK[linkNr].obj1;
                    o2 = Model.objK[linkNr].obj2;

                    l1_o1 = Model.objM[o1].GetObjectLength();
                    l1_o2 = Model.objM[o2].GetObjectLength();

                    // The mean of the two object lengths converts the specific strain into a
                    // length; lengths 10 and 20 give a mean of 15, and with strainSpecific_0 0.01
                    // each strain_0 becomes 0.15.
                    l1_L1_mean = 0.5 * (l1_o1 + l1_o2);

                    // All four links get the same strain_0; the value is not split between them.
                    Model.objK[L1].strain_0 = strainSpecific_0 * l1_L1_mean;
                    Model.objK[l2].strain_0 = strainSpecific_0 * l1_L1_mean;
                    Model.objK[l3].strain_0 = strainSpecific_0 * l1_L1_mean;
                    Model.objK[l4].strain_0 = strainSpecific_0 * l1_L1_mean;


                    break;


                case linkFunction.EXCL120_1: // rectangle distribution for EXCL120
                case linkFunction.EXCL120_2:
                case linkFunction.EXCL120_3:

                    // EXCL120 runs cover three links, L1 through L1+2.
                    l2 = (int)(L1 + 1);
                    l3 = (int)(L1 + 2);

                    o1 = Model.objK[linkNr].obj1;
                    o2 = Model.objK[linkNr].obj2;

                    l1_o1 = Model.objM[o1].GetObjectLength();
                    l1_o2 = Model.objM[o2].GetObjectLength();

                    // The same conversion as for CTR120: mean length times the specific strain,
                    // written unchanged to each of the three links.
                    l1_L1_mean = 0.5 * (l1_o1 + l1_o2);

                    Model.objK[L1].strain_0 = strainSpecific_0 * l1_L1_mean;
                    Model.objK[l2].strain_0 = strainSpecific_0 * l1_L1_mean;
                    Model.objK[l3].strain_0 = strainSpecific_0 * l1_L1_mean;


                    break;

            }

        }
        #endregion


        #region SETSTRAINLIMIT
        /// <summary>
        /// For calc_mode MACRO_PERCENT, scans all links with strength &gt; 0 that have an end in
        /// group gNr. Each such link gets criticalStrain = value (a percentage), strengthUnlimited
        /// cleared, and strain_max set to that percentage of the mean z-extent of its two objects.
        /// Every other calc_mode only shows an error.
        /// </summary>
        public void Link_setStrainLimit(int grp_mode, int gNr, int calc_mode, double value)
        {
            int lk, obj1, obj2;
            double L1, L2, L1_o2;
            int calculationMode = calc_mode;
            switch (calculationMode)
            {
                case (int)macro_code_parameter.MACRO_PERCENT: // 'macroCreate_LinkBreakByStretching' oder speziell 'macroCreate_LinkBreakByStretching_1'
                    for (lk = 1; lk <= Model.lastLink; lk++)
                    {
                        // The strength > 0 test limits the scan to links that already have a
                        // positive strength. Links at zero or below are skipped even if they are
                        // in the group.
                        if (Model.objK[lk].strength > 0)  // only two-force link elements, not nbt link elements
                        {
                            obj1 = Model.objK[lk].obj1;
                            obj2 = Model.objK[lk].obj2;

                            if (grp_mode == 1)
                            {
                                if (Model.objM[obj1].objGroupNr == gNr || Model.objM[obj2].objGroupNr == gNr)
                                {
                                    Model.objK[lk].criticalStrain = value;
                                    // Clearing strengthUnlimited makes strength_max relevant again
                                    // for these links, reversing a previous
                                    // Link_setStrainUnlimited(..., true).
                                    Model.objK[lk].strengthUnlimited = false;


                                    // The z-extent is size.z for cuboid and prism shapes, and
                                    // |topPt.z - basisPt.z| for cylinders, tubes and all other
                                    // shapes. Taking the absolute value makes the result
                                    // independent of which end point is higher.
                                    switch (Model.objM[obj1].primType)  //  obj1's local z-extent
                                    {
                                        case primitiveType.CUBOID:
                                            L1 = Model.objM[obj1].primData.size.z;
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                            L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                            break;

                                        case primitiveType.PRISM:
                                        case primitiveType.PRISM_QUAD_STRIP:
                                        case primitiveType.PRISM_LINE_ARC:
                                            L1 = Model.objM[obj1].primData.size.z;
                                            break;

                                        default:
                                            L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                            break;
                                    }

                                    switch (Model.objM[obj2].primType) //  obj2's local z-extent
                                    {
                                        case primitiveType.CUBOID:
                                            L2 = Model.objM[obj2].primData.size.z;
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                            L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                            break;

                                        case primitiveType.PRISM:
                                        case primitiveType.PRISM_QUAD_STRIP:
                                        case primitiveType.PRISM_LINE_ARC:
                                            L2 = Model.objM[obj2].primData.size.z;
                                            break;

                                        default:
                                            L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                            break;
                                    }

                                    // The arithmetic mean of the two z-extents is the reference
                                    // length; extents 40 and 60 give 50.
                                    L1_o2 = 0.5 * (L1 + L2);

                                    // The division by 100 turns the percentage into a fraction;
                                    // criticalStrain 2 with a reference length of 50 gives
                                    // strain_max = 2 * 50 / 100 = 1, an absolute elongation in the
                                    // model's length unit.
                                    Model.objK[lk].strain_max = Model.objK[lk].criticalStrain * L1_o2 / 100;   // 'l_o2' := common characteristic length scale for netto strain/elongation

                                }
                            }
                            else if (grp_mode == 2)
                            {
                                if (Model.objM[obj1].objGroupNr_S1 == gNr || Model.objM[obj2].objGroupNr_S1 == gNr)
                                {
                                    // grp_mode 2 applies the same settings, but matches on
                                    // objGroupNr_S1 instead of objGroupNr.
                                    Model.objK[lk].criticalStrain = value;
                                    Model.objK[lk].strengthUnlimited = false;


                                    switch (Model.objM[obj1].primType)  //  obj1's local z-extent
                                    {
                                        case primitiveType.CUBOID:
                                            L1 = Model.objM[obj1].primData.size.z;
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                            L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                            break;

                                        case primitiveType.PRISM:
                                        case primitiveType.PRISM_QUAD_STRIP:
                                        case primitiveType.PRISM_LINE_ARC:
                                            L1 = Model.objM[obj1].primData.size.z;
                                            break;

                                        default:
                                            L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                            break;
                                    }

                                    switch (Model.objM[obj2].primType) //  obj2's local z-extent
                                    {
                                        case primitiveType.CUBOID:
                                            L2 = Model.objM[obj2].primData.size.z;
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                            L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                            break;

                                        case primitiveType.PRISM:
                                        case primitiveType.PRISM_QUAD_STRIP:
                                        case primitiveType.PRISM_LINE_ARC:
                                            L2 = Model.objM[obj2].primData.size.z;
                                            break;

                                        default:
                                            L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                            break;
                                    }

                                    // For example, a cylinder from z = 0 to z = 30 and a cuboid
                                    // with size.z 10 give (30 + 10) / 2 = 20; with value 5,
                                    // strain_max = 1.
                                    L1_o2 = 0.5 * (L1 + L2);

                                    Model.objK[lk].strain_max = Model.objK[lk].criticalStrain * L1_o2 / 100;    // 'l_o2' := common characteristic length scale for netto strain/elongation
                                }
                            }
                        }
                    }

                    break;


                default: // error: unimplemented case in function 'Link_setStrainLimit()'
                    MessageBox.Show("error: unimplemented case in function Link_setStrainLimit()");
                    break;

            }
        }
        #endregion


        #region SETSTRAINLIMIT_1
        /// <summary>
        /// Single-link form of Link_setStrainLimit: the same tests and the same strain_max formula,
        /// applied only to the link whose number index() returns. It shows the same error text for
        /// an unknown calc_mode.
        /// </summary>
        public void Link_setStrainLimit_1(int grp_mode, int gNr, int calc_mode, double value)
        {
            int obj1, obj2;
            double L1, L2, L1_o2;
            int calculationMode = calc_mode;
            switch (calculationMode)
            {
                case (int)macro_code_parameter.MACRO_PERCENT: // 'macroCreate_LinkBreakByStretching' oder speziell 'macroCreate_LinkBreakByStretching_1'
                    int idx = index();

                    // The link must already have a positive strength; otherwise the call does
                    // nothing for it.
                    if (Model.objK[idx].strength > 0)  // only two-force link elements, not nbt link elements
                    {
                        obj1 = Model.objK[idx].obj1;
                        obj2 = Model.objK[idx].obj2;

                        if (grp_mode == 1)
                        {
                            if (Model.objM[obj1].objGroupNr == gNr || Model.objM[obj2].objGroupNr == gNr)
                            {
                                Model.objK[idx].criticalStrain = value;
                                Model.objK[idx].strengthUnlimited = false;


                                switch (Model.objM[obj1].primType)  //  obj1's local z-extent
                                {
                                    case primitiveType.CUBOID:
                                        L1 = Model.objM[obj1].primData.size.z;
                                        break;

                                    case primitiveType.CYLINDER:
                                    case primitiveType.TUBE:
                                        L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                        break;

                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.PRISM_LINE_ARC:
                                        L1 = Model.objM[obj1].primData.size.z;
                                        break;

                                    default:
                                        L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                        break;
                                }

                                switch (Model.objM[obj2].primType) //  obj2's local z-extent
                                {
                                    case primitiveType.CUBOID:
                                        L2 = Model.objM[obj2].primData.size.z;
                                        break;

                                    case primitiveType.CYLINDER:
                                    case primitiveType.TUBE:
                                        L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                        break;

                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.PRISM_LINE_ARC:
                                        L2 = Model.objM[obj2].primData.size.z;
                                        break;

                                    default:
                                        L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                        break;
                                }

                                // Mean of the two z-extents, used as the reference length for the
                                // percentage.
                                L1_o2 = 0.5 * (L1 + L2);

                                // strain_max = percentage * reference length / 100; 3 % of 20
                                // gives 0.6.
                                Model.objK[idx].strain_max = Model.objK[idx].criticalStrain * L1_o2 / 100;   // 'l_o2' := common characteristic length scale for netto strain/elongation

                            }
                        }
                        else if (grp_mode == 2)
                        {
                            if (Model.objM[obj1].objGroupNr_S1 == gNr || Model.objM[obj2].objGroupNr_S1 == gNr)
                            {
                                Model.objK[idx].criticalStrain = value;
                                Model.objK[idx].strengthUnlimited = false;


                                switch (Model.objM[obj1].primType)  //  obj1's local z-extent
                                {
                                    case primitiveType.CUBOID:
                                        L1 = Model.objM[obj1].primData.size.z;
                                        break;

                                    case primitiveType.CYLINDER:
                                    case primitiveType.TUBE:
                                        L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                        break;

                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.PRISM_LINE_ARC:
                                        L1 = Model.objM[obj1].primData.size.z;
                                        break;

                                    default:
                                        L1 = Math.Abs(Model.objM[obj1].primData.topPt.z - Model.objM[obj1].primData.basisPt.z);
                                        break;
                                }

                                switch (Model.objM[obj2].primType) //  obj2's local z-extent
                                {
                                    case primitiveType.CUBOID:
                                        L2 = Model.objM[obj2].primData.size.z;
                                        break;

                                    case primitiveType.CYLINDER:
                                    case primitiveType.TUBE:
                                        L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                        break;

                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.PRISM_LINE_ARC:
                                        L2 = Model.objM[obj2].primData.size.z;
                                        break;

                                    default:
                                        L2 = Math.Abs(Model.objM[obj2].primData.topPt.z - Model.objM[obj2].primData.basisPt.z);
                                        break;
                                }

                                L1_o2 = 0.5 * (L1 + L2);

                                // The result is the same as in grp_mode 1, only the group field
                                // differs.
                                Model.objK[idx].strain_max = Model.objK[idx].criticalStrain * L1_o2 / 100;    // 'l_o2' := common characteristic length scale for netto strain/elongation
                            }
                        }
                    }

                    break;


                default: // error: unimplemented case in function 'Link_setStrainLimit_1()'
                    // The message names Link_setStrainLimit even when it comes from this method.
                    MessageBox.Show("error: unimplemented case in function Link_setStrainLimit()");
                    break;

            }
        }

        #endregion


        #region SETINHOMOGENLINKCONST
        /// <summary>
        /// Sets the link stiffness kc directly to K1 or K2 for every link (1 through lastLink) that
        /// touches an object whose primType value is 3 or 4 and that has an end in group gNr. K1 is
        /// used when the contact point lies within 0.3 of the radius from the object's z axis, and
        /// K2 otherwise. inUse and link type are not checked here.
        /// </summary>
        public void Link_setInhomogenLinkConst_Ctr120(int grp_mode, int gNr, double K1, double K2)
        {
            for (int i = 1; i <= Model.lastLink; i++)
            {
                int obj1, obj2, l1, l2, o1Class, o2Class;
                double objR, dist;
                ext3D obj_tmp, pt;
                // go is declared inside the loop, so it starts as false again for every link and a
                // match on one link cannot carry over to the next.
                bool go = false;
                obj1 = Model.objK[i].obj1;
                obj2 = Model.objK[i].obj2;
                l1 = Model.objK[i].link1;
                l2 = Model.objK[i].link2;
                o1Class = (int)Model.objM[obj1].primType;
                o2Class = (int)Model.objM[obj2].primType;
                // primType is compared as a raw integer against 3 and 4; at least one end must
                // have one of these values before the group test runs at all.
                if (o1Class == 3 ||
                    o2Class == 3 ||
                    o1Class == 4 ||
                    o2Class == 4)
                {
                    if (grp_mode == 1)
                    {
                        if (Model.objM[obj1].objGroupNr == gNr || Model.objM[obj2].objGroupNr == gNr)
                        {
                            go = true;
                        }
                    }
                    else if (grp_mode == 2)
                    {
                        if (Model.objM[obj1].objGroupNr_S1 == gNr || Model.objM[obj2].objGroupNr_S1 == gNr)
                        {
                            go = true;
                        }
                    }
                }
                if (go)
                {

                    // The radial test uses obj1's contact point only when obj1's type value is 3.
                    // In every other case obj2's point and radius are used, including when obj1
                    // has type value 4.
                    if (o1Class == 3)
                    {
                        // link1 indexes obj1's contact points. Zeroing x and y in the second point
                        // leaves only the offset from the local z axis to measure.
                        pt = Model.objM[obj1].kPt[l1];
                        obj_tmp = pt;
                        obj_tmp.x = 0;
                        obj_tmp.y = 0;
                        dist = Model.calc3D.VectorLength(obj_tmp, pt);
                        objR = Model.objM[obj1].primData.radius;

                        // Radius 10 and an offset of 2 give 0.2, so kc = K1; an offset of 5 gives
                        // 0.5, so kc = K2.
                        if (dist / objR < 0.3)
                        {
                            Model.objK[i].kc = K1;
                        }
                        else
                        {
                            Model.objK[i].kc = K2;
                        }
                    }
                    else
                    {
                        // Same radial split, using obj2's contact point link2 and obj2's radius.
                        pt = Model.objM[obj2].kPt[l2];
                        obj_tmp = pt;
                        obj_tmp.x = 0;
                        obj_tmp.y = 0;
                        dist = Model.calc3D.VectorLength(obj_tmp, pt);
                        objR = Model.objM[obj2].primData.radius;

                        if (dist / objR < 0.3)
                        {
                            Model.objK[i].kc = K1;
                        }
                        else
                        {
                            Model.objK[i].kc = K2;
                        }
                    }
                }
            }
        }
        #endregion


        #region SETINHOMOGENLINKFACTOR
        /// <summary>
        /// Like Link_setInhomogenLinkConst_Ctr120, but kc is a factor times an axial spring
        /// stiffness k_o = E * A / L built from both objects. Only links that are in use, of type
        /// NORMAL, and that join two plain objects are considered. As a side effect, it sets Emodul
        /// = E on both objects of every matched link.
        /// </summary>
        public void Link_setInhomogenLinkFactor_Ctr120(int grp_mode, int gNr, double E, double K1_fac, double K2_fac)
        {
            // 'grp_mode'   how the object nr should be interpreted:
            //   '1'   actual group nr.  -> object groups ( tab  'objects' in the userform)
            //   '2'   'group 1' nr.     -> connection groups  ( tab  'connections' in the userform)


            for (int i = 1; i <= Model.lastLink; i++)
            {
                // inUse excludes freed slots within 1..lastLink, and NORMAL excludes the other
                // link types.
                if (Model.objK[i].inUse && Model.objK[i].lType == linkType.NORMAL)
                { // nur normale Links

                    int obj1, obj2, link1, link2, obj1Type, obj2Type, obj1Class, obj2Class;
                    
                    // go is reset for each link because it is declared inside the loop body.
                    bool go = false;
                    
                    double objR, dist, l1, l2, l_o2, A1, A2, A_o2, k_o;
                    
                    ext3D obj_tmp, pt;
                    

                    obj1 = Model.objK[i].obj1;
                    obj2 = Model.objK[i].obj2;
                    link1 = Model.objK[i].link1;
                    link2 = Model.objK[i].link2;
                    obj1Type = (int)Model.objM[obj1].primType;
                    obj2Type = (int)Model.objM[obj2].primType;

                    // class1 and class2 describe what each end of the link attaches to. Both must
                    // be OBJECT, so links attached to anything else are skipped.
                    obj1Class = (int)Model.objK[i].class1;
                    obj2Class = (int)Model.objK[i].class2;

                    if (obj1Class == (int)objectClass.OBJECT && obj2Class == (int)objectClass.OBJECT) // in 'linkType.NORMAL' nur Knoten möglich
                    {

                        // The same raw primType test as in the Const variant: one end must have
                        // type value 3 or 4.
                        if (obj1Type == 3 ||
                            obj2Type == 3 ||
                            obj1Type == 4 ||
                            obj2Type == 4)
                        {
                            if (grp_mode == 1)
                            {
                                if (Model.objM[obj1].objGroupNr == gNr || Model.objM[obj2].objGroupNr == gNr)
                                {
                                    go = true;
                                }
                            }
                            else if (grp_mode == 2)
                            {
                                if (Model.objM[obj1].objGroupNr_S1 == gNr || Model.objM[obj2].objGroupNr_S1 == gNr)
                                {
                                    go = true;
                                }
                            }
                        }

                        if (go)
                        {
                            // Emodul is written on the objects themselves, not on the link. An
                            // object shared by several links gets E from whichever matching call
                            // ran last, and this also affects other code that reads Emodul.
                            Model.objM[obj1].Emodul = E; // Emoduln von 'objM[obj1]' und 'objM[obj2]' wird hier 'angepasst'
                            Model.objM[obj2].Emodul = E;

                            l1 = Model.objM[obj1].GetObjectLength();
                            l2 = Model.objM[obj2].GetObjectLength();
                            // Mean of the two object lengths; lengths 40 and 60 give 50.
                            l_o2 = 0.5 * (l1 + l2);

                            A1 = Model.objM[obj1].GetCrosssectionArea();
                            A2 = Model.objM[obj2].GetCrosssectionArea();
                            // Mean of the two cross-section areas; 10 and 30 give 20.
                            A_o2 = 0.5 * (A1 + A2);

                            // Hooke spring constant k = E*A/L. With E = 200000, A = 20 and L = 50,
                            // k_o = 80000. A mean length of 0 divides by zero and yields infinity
                            // or NaN, not an exception.
                            k_o = E * A_o2 / l_o2; // = (Federnomik) Stauchungshärte Hooks Gesetz: F=k*dL mit k= E*A/L


                            // obj1's contact point decides the split when obj1's type value is 3.
                            // In every other case obj2's point and radius are used.
                            if (obj1Type == 3) //CTR120
                            {
                                pt = Model.objM[obj1].kPt[link1];
                                obj_tmp = pt;
                                obj_tmp.x = 0;
                                obj_tmp.y = 0;
                                dist = Model.calc3D.VectorLength(obj_tmp, pt);
                                objR = Model.objM[obj1].primData.radius;

                                // Near the axis (ratio below 0.3) kc = K1_fac * k_o, otherwise kc
                                // = K2_fac * k_o; with k_o 80000, K1_fac 1.5 gives 120000 and
                                // K2_fac 0.5 gives 40000.
                                if (dist / objR < 0.3)
                                {
                                    Model.objK[i].kc = K1_fac * k_o;
                                }
                                else
                                {
                                    Model.objK[i].kc = K2_fac * k_o;
                                }
                            }
                            else // obj2Type == 3  CTR120
                            {
                                // Same split, measured on obj2's contact point link2 against
                                // obj2's radius.
                                pt = Model.objM[obj2].kPt[link2];
                                obj_tmp = pt;
                                obj_tmp.x = 0;
                                obj_tmp.y = 0;
                                dist = Model.calc3D.VectorLength(obj_tmp, pt);
                                objR = Model.objM[obj2].primData.radius;

                                if (dist / objR < 0.3)
                                {
                                    Model.objK[i].kc = K1_fac * k_o;
                                }
                                else
                                {
                                    Model.objK[i].kc = K2_fac * k_o;
                                }
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// EXCL120 counterpart of the factor method. It selects in-use NORMAL links whose function
        /// is EXCL120_1, _2 or _3 and that have an end in group gNr, sets Emodul = E on both
        /// objects, and sets kc = K1_fac * E * A_mean / L_mean with no radial split.
        /// </summary>
        public void Link_setInhomogenLinkFactor_EXCL120(int grp_mode, int gNr, double E, double K1_fac)
        {
            // 'grp_mode'   how the object nr should be interpreted:
            //   '1'   actual group nr.  -> object groups ( tab  'objects' in the userform)
            //   '2'   'group 1' nr.     -> connection groups  ( tab  'connections' in the userform)


            for (int i = 1; i <= Model.lastLink; i++)
            {
                if (Model.objK[i].inUse && Model.objK[i].lType == linkType.NORMAL)
                { // nur normale Links

                    // Unlike the CTR120 variant, selection here uses the link function, and
                    // neither the object types nor the end classes are checked.
                    int funcType = (int)Model.objK[i].fct;
                    if (funcType == (int)linkFunction.EXCL120_1 ||
                        funcType == (int)linkFunction.EXCL120_2 ||
                        funcType == (int)linkFunction.EXCL120_3)
                    {
                        int obj1, obj2;
                        bool go = false;
                        double l1, l2, l_o2, A1, A2, A_o2, k_o;

                        obj1 = Model.objK[i].obj1;
                        obj2 = Model.objK[i].obj2;

                        if (grp_mode == 1)
                        {
                            if (Model.objM[obj1].objGroupNr == gNr || Model.objM[obj2].objGroupNr == gNr)
                            {
                                go = true;
                            }
                        }
                        else if (grp_mode == 2)
                        {
                            if (Model.objM[obj1].objGroupNr_S1 == gNr || Model.objM[obj2].objGroupNr_S1 == gNr)
                            {
                                go = true;
                            }
                        }

                        if (go)
                        {
                            // As in the CTR120 variant, E is stored on both objects and persists
                            // after the call.
                            Model.objM[obj1].Emodul = E; // Emoduln von 'objM[obj1]' und 'objM[obj2]' wird hier 'angepasst'
                            Model.objM[obj2].Emodul = E;

                            l1 = Model.objM[obj1].GetObjectLength();
                            l2 = Model.objM[obj2].GetObjectLength();
                            l_o2 = 0.5 * (l1 + l2);

                            A1 = Model.objM[obj1].GetCrosssectionArea();
                            A2 = Model.objM[obj2].GetCrosssectionArea();
                            A_o2 = 0.5 * (A1 + A2);

                            // Example: E = 1000, areas 2 and 4 (mean 3), lengths 6 and 6 (mean 6)
                            // give k_o = 1000 * 3 / 6 = 500.
                            k_o = E * A_o2 / l_o2; // = (Federnomik) Stauchungshärte Hooks Gesetz: F=k*dL mit k= E*A/L

                            // Every selected EXCL120 link gets the same factor; K1_fac 2 with k_o
                            // 500 gives kc = 1000.
                            Model.objK[i].kc = K1_fac * k_o;
                        }
                    }
                }
            }
        }
        #endregion


        #region DOOVERLOADACTION

        /// <summary>
        /// Sets overloadAction on every link from 1 to lastLink that has an end in group gNr.
        /// actionMode codes 3185, 3039, 3229 and 3021 map to NOTHING, COLORING, SIGNAL and BREAKUP.
        /// Any other code, or any other grp_mode, leaves the links unchanged. inUse is not checked.
        /// </summary>
        public void Link_doOverloadAction(int grp_mode, int gNr, int actionMode)
        {
            for (int lk = 1; lk <= Model.lastLink; lk++)
            {
                int o1 = Model.objK[lk].obj1;
                int o2 = Model.objK[lk].obj2;

                switch (grp_mode)
                {
                    // grp_mode 1 matches on the object group number objGroupNr.
                    case 1: //object group
                        if (Model.objM[o1].objGroupNr == gNr || Model.objM[o2].objGroupNr == gNr)
                        {
                            // An unknown actionMode falls to default and keeps the link's current
                            // overloadAction.
                            switch (actionMode)
                            {
                                case 3185:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.NOTHING; break;

                                case 3039:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.COLORING; break;

                                case 3229:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.SIGNAL; break;

                                case 3021:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.BREAKUP; break;

                                default:
                                    break;
                            }
                        }
                        break;

                    // grp_mode 2 applies the same mapping but matches on the connection group
                    // number objGroupNr_S1.
                    case 2: //connection group
                        if (Model.objM[o1].objGroupNr_S1 == gNr || Model.objM[o2].objGroupNr_S1 == gNr)
                        {
                            switch (actionMode)
                            {
                                case 3185:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.NOTHING; break;

                                case 3039:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.COLORING; break;

                                case 3229:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.SIGNAL; break;

                                case 3021:
                                    Model.objK[lk].overloadAction = LinkOverloadAction.BREAKUP; break;

                                default:
                                    break;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }



        /// <summary>
        /// Single-link form of Link_doOverloadAction: the same group test and code mapping, applied
        /// only to the link returned by index().
        /// </summary>
        public void Link_doOverloadAction_1(int grp_mode, int gNr, int actionMode)
        {
            // The link returned by index() is changed only if one of its ends is in group gNr.
            int lk = index();
            int o1 = Model.objK[lk].obj1;
            int o2 = Model.objK[lk].obj2;

            switch (grp_mode)
            {
                case 1: //object group
                    // Either end may match; the other end's group does not matter.
                    if (Model.objM[o1].objGroupNr == gNr || Model.objM[o2].objGroupNr == gNr)
                    {
                        switch (actionMode)
                        {
                            case 3185:
                                Model.objK[lk].overloadAction = LinkOverloadAction.NOTHING; break;

                            case 3039:
                                Model.objK[lk].overloadAction = LinkOverloadAction.COLORING; break;

                            case 3229:
                                Model.objK[lk].overloadAction = LinkOverloadAction.SIGNAL; break;

                            case 3021:
                                Model.objK[lk].overloadAction = LinkOverloadAction.BREAKUP; break;

                            default:
                                break;
                        }
                    }
                    break;

                case 2: //connection group
                    if (Model.objM[o1].objGroupNr_S1 == gNr || Model.objM[o2].objGroupNr_S1 == gNr)
                    {
                        switch (actionMode)
                        {
                            case 3185:
                                Model.objK[lk].overloadAction = LinkOverloadAction.NOTHING; break;

                            case 3039:
                                Model.objK[lk].overloadAction = LinkOverloadAction.COLORING; break;

                            case 3229:
                                Model.objK[lk].overloadAction = LinkOverloadAction.SIGNAL; break;

                            case 3021:
                                Model.objK[lk].overloadAction = LinkOverloadAction.BREAKUP; break;

                            default:
                                break;
                        }
                    }
                    break;

                default:
                    break;
            }
        }


        #endregion



        #region CREATELINK  


        #region CREATELINK_NBT
        /// <summary>
        /// Creates a link between objects o1 and o2 and returns whether that succeeded. Only a
        /// cylinder-to-cylinder pair is supported, and that case is handled by
        /// CreateLink_NBT_CYL_CYL, whose result is passed back. Linking an object to itself, or any
        /// other pair of shapes, shows a message and returns false.
        /// </summary>
        public bool CreateLink_NBT(int o1, int o2)
        {
            // The self-link check runs before any shape test, so o1 == o2 is rejected even for two
            // cylinders.
            if (o1 == o2)
            {
                MessageBox.Show("error in function 'CreateLink_NBT()': trying to link an object with itself");
                return false;
            }

            // Both ends must be CYLINDER; a cylinder paired with any other shape also ends up in
            // the unimplemented branch.
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                 Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool test = CreateLink_NBT_CYL_CYL(o1, o2);

                return test;
            }
            else
            {
                // The caller sees false here and after the self-link error alike, so the return
                // value does not tell the two failures apart.
                MessageBox.Show("error: unimplemented case in function 'CreateLink_NBT()'");
                return false;
            }
        }
        #endregion

        #endregion
    }

}
