/*
 * Links simulation objects held in the shared objM array to each other and joins grouped cuboids
 * and prisms into a connected lattice. The AutoLink entry points read the current selection and
 * separate the object that belongs to no group from a grouped object. They then hand both to an
 * attach routine here or to Litze, Draht or EditViscosity, choosing by primitive type where
 * needed. The attach routines take element end points to world space by transforming with the
 * element's RT matrix and adding its bPt, then create links there through objK[0]. The join
 * routines walk a group, use neighb_FragmentIdx to find the neighbour one object size away in each
 * of six directions, and use per-direction flags so each face is joined once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
    public partial class Model : Form
    {
        //-----------------------------------------------------------------

        public static void AutoLink_Litze_Object(bool doMsg)
        {
            // Needs at least two selected objects. A selected object with both group numbers zero
            // is taken as the free object. A selected object with a nonzero objGroupNr_S1 supplies
            // the strand group. When several objects qualify, the highest index wins because later
            // matches overwrite earlier ones. With both found, the two primitive types select the
            // attach routine; otherwise the selection is read again as a wire group via
            // objGroupNr.
            primitiveType oC, sel_oNr2;
            // CountSelectedMicrobes gives the size of the selection; with fewer than two the error
            // message at the end is shown and nothing is created.
            int n = CountSelectedMicrobes();
            if (n >= 2)
            {
                int i, Litzen_Group_Nr, oNr1, oNr2;
                oNr2 = Litzen_Group_Nr = 0;
                oNr1 = 0;
                // oNr1 and Litzen_Group_Nr are always set together, so a nonzero group number
                // guarantees that oNr1 points at a selected strand member.
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].selected)
                    {
                        // An object counts as free only when it belongs to neither grouping; an
                        // object with only objGroupNr set matches neither branch in this pass.
                        if (objM[i].objGroupNr_S1 == 0 && objM[i].objGroupNr == 0)
                        {
                            oNr2 = i;
                        }
                        else if (objM[i].objGroupNr_S1 != 0)
                        {
                            oNr1 = i;
                            Litzen_Group_Nr = objM[i].objGroupNr_S1;
                        }
                    }
                }
                // The type dispatch needs both a free object and a strand group; if either is
                // missing, control falls through to the wire interpretation below.
                if (oNr2 != 0 && Litzen_Group_Nr != 0)
                {
                    // oC is the free object's type, and sel_oNr2 holds the type of the strand
                    // member oNr1.
                    oC = objM[oNr2].primType;
                    switch (oC)
                    {
                        // A free cuboid is only attached when the strand member is a cylinder; any
                        // other pairing does nothing and shows no message.
                        case primitiveType.CUBOID:
                            sel_oNr2 = objM[oNr1].primType;
                            switch (sel_oNr2)
                            {
                                case primitiveType.CYLINDER:
                                    Attach_Fence_toCuboid(Litzen_Group_Nr, oNr2);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // A free cylinder goes to Litze.Attach for a cylinder strand or to
                        // Attach_TubeSegments for a tube-segment strand; both receive the group
                        // number, not a member index.
                        case primitiveType.CYLINDER:
                            sel_oNr2 = objM[oNr1].primType;
                            switch (sel_oNr2)
                            {
                                case primitiveType.CYLINDER:
                                    Litze.Attach(Litzen_Group_Nr, oNr2);
                                    break;
                                case primitiveType.TUBE_SEGMENT:
                                    Attach_TubeSegments(Litzen_Group_Nr, oNr2);
                                    break;
                                default:
                                    // A free cylinder paired with a strand member of any other
                                    // type reaches this message, and no link is made.
                                    MessageBox.Show("error: unimplemented case in function 'AutoLink_Litze_Object()'");
                                    break;
                            }
                            break;
                        // Free objects of any other primitive type are left unlinked without a
                        // message.
                        default:
                            break;
                    }
                }
                else
                {
                    // The second pass reuses oNr1 to hold a group number, taken from objGroupNr,
                    // rather than an object index.
                    oNr2 = Litzen_Group_Nr = 0;
                    oNr1 = 0;
                    for (i = 1; i <= lastMicrobe; i++)
                    {
                        if (objM[i].selected)
                        {
                            // Here an object with objGroupNr_S1 set but objGroupNr zero matches
                            // neither branch, so a pure strand selection cannot satisfy this pass
                            // and ends in the message below.
                            if (objM[i].objGroupNr_S1 == 0 && objM[i].objGroupNr == 0)
                            {
                                oNr2 = i;
                            }
                            else if (objM[i].objGroupNr != 0)
                            {
                                oNr1 = objM[i].objGroupNr;
                            }
                        }
                    }
                    // Draht.Attach receives the wire group number and the free object's index.
                    if (oNr2 != 0 && oNr1 != 0)
                    {
                        Draht.Attach(oNr1, oNr2);
                    }
                    else
                        MessageBox.Show("error: one of the selected objects should be a wire or a strand of wires?");
                }
            }
            else
                MessageBox.Show("error: two selected objects are expected (strand or wire, object)?");
            return;
        }


        //-----------------------------------------------------------------

        public static void AutoLink_ViscousMaterial_Object()
        {
            // Uses the same selection scan as the wire pass of AutoLink_Litze_Object. The free
            // object (both group numbers zero) becomes oNr2, and any selected object with a
            // nonzero objGroupNr supplies the group; the highest matching index wins. Whether the
            // call or the error message follows depends only on the group number.
            if (CountSelectedMicrobes() >= 2)
            {
                int i;
                int oNr2, objGroupNr;
                // Both start at 0, so a group number still 0 after the scan means no selected
                // grouped object was found.
                oNr2 = 0;
                objGroupNr = 0;
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].selected)
                    {
                        if (objM[i].objGroupNr_S1 == 0 && objM[i].objGroupNr == 0)
                        {
                            oNr2 = i;
                        }
                        else if (objM[i].objGroupNr != 0)
                        {
                            objGroupNr = objM[i].objGroupNr;
                        }
                    }
                }
                if (objGroupNr != 0)
                {
                    // The group number, not a member index, is passed together with the free
                    // object's index.
                    EditViscosity.Attach(objGroupNr, oNr2);
                }
                else
                    MessageBox.Show("error: there is a sphere as a member of a group expected (viscous material)");
            }
            else
                MessageBox.Show("error: two selected objects are expected (sphere = viscous member), object = counterpart)");
            return;
        }
        //-----------------------------------------------------------------

        public static bool Attach_Rings_toFence(int o1, int o2, Mode attachMode)   // o1 ring, o2 fence
        {
            // Runs over every fence cylinder in o2's objGroupNr_S1 group that is in use and has at
            // most four links. For each, it finds the torus of o1's group whose centre is nearest
            // to one of the cylinder's ends, and in free-hanging mode places three normal links
            // between that torus and the cylinder. Both objects must carry a positive
            // objGroupNr_S1; otherwise it shows a message and returns false. Any other case
            // returns true, even when nothing was linked.
            int i, j;
            int Group1_idx, Group2_idx, tubeNr, tubeSegNr;
            int tS, fS;
            double a, b;

            // pM stays at the origin. Because the fence end points are shifted by the torus bPt
            // below, the origin stands for the centre of the torus being tested.
            ext3D pM;   // Point Model (world)
            pM.x = 0.0;
            pM.y = 0.0;
            pM.z = 0.0;
            pM.inUse = true;

            // These initial values only matter when a group number is missing; they are reset for
            // each fence cylinder below.
            b = 1e10;
            tubeSegNr = tubeNr = 0;
            fS = tS = 0;

            // Both objects are used only for their objGroupNr_S1. o1's group supplies the tori and
            // o2's group the fence cylinders, and the two may be the same group.
            Group1_idx = objM[o1].objGroupNr_S1;
            Group2_idx = objM[o2].objGroupNr_S1;
            if (Group1_idx > 0 && Group2_idx > 0)
            {
                for (i = 1; i <= lastMicrobe; i++)  // fences
                {
                    if (objM[i].inUse &&
                        objM[i].countNumberOfLinks(i) <= 4 &&
                        objM[i].objGroupNr_S1 == Group2_idx &&
                        objM[i].primType == primitiveType.CYLINDER)
                    {
                        // Reset per fence cylinder so the best-torus search starts fresh; b = 1e10
                        // lets the first torus in range win.
                        b = 1e10;    // init
                        tubeSegNr = tubeNr = 0;
                        fS = tS = 0;

                        // flag records whether any torus in range was found for the current
                        // cylinder.
                        ext3D v1, v2, v3, v4, v5, v6;
                        bool flag = false;

                        for (j = 1; j <= lastMicrobe; j++)  // thorus
                        {
                            if (objM[j].inUse &&
                                objM[j].objGroupNr_S1 == Group1_idx &&
                                objM[j].primType == primitiveType.TORUS)
                            {
                                // a) 'pM' = 'bPt' corresponds to "v" = (0, 0, 0)
                                // b) 'v1', 'v2' are basis and top points from "Wire_1"
                                // c) 'v3' = basis vector of ring, 'v4' = vector to ring-center 

                                v1 = objM[i].primData.basisPt;     //  fence: points do not exist in world space
                                v2 = objM[i].primData.topPt;

                                v1 = objM[i].RT.TransformCoord(v1);    // ''now in world space'
                                v2 = objM[i].RT.TransformCoord(v2);

                                // After RT has rotated the local end points, adding the cylinder
                                // bPt and subtracting the torus bPt gives positions relative to
                                // the torus centre, which is pM.
                                v1.x = v1.x + objM[i].bPt.x - objM[j].bPt.x;
                                v1.y = v1.y + objM[i].bPt.y - objM[j].bPt.y;
                                v1.z = v1.z + objM[i].bPt.z - objM[j].bPt.z;

                                v2.x = v2.x + objM[i].bPt.x - objM[j].bPt.x;
                                v2.y = v2.y + objM[i].bPt.y - objM[j].bPt.y;
                                v2.z = v2.z + objM[i].bPt.z - objM[j].bPt.z;

                                // d) take the point, which is nearer to the center

                                if (calc3D.VectorLength(pM, v1) < calc3D.VectorLength(pM, v2))
                                {
                                    // fS = 1 marks the basis end and fS = 2 the top end; the
                                    // choice is copied to tS only if this torus becomes the best
                                    // match.
                                    v3 = v1;
                                    fS = 1;
                                }
                                else
                                {
                                    v3 = v2;
                                    fS = 2;
                                }
                                a = calc3D.Distance_Point_Point(v3, pM);
                                // Accepts the torus when the chosen end lies within 1.2 times
                                // radius plus radius2 of its centre and closer than any torus
                                // accepted before. For radius 5 and radius2 1 the limit is 7.2.
                                if (a <= 1.2 * (objM[j].primData.radius + objM[j].primData.radius2) && a < b)
                                {
                                    b = a;
                                    tS = fS;
                                    // tubeSegNr keeps the cylinder i and tubeNr the torus j, so
                                    // after the inner loop they name the closest in-range pair.
                                    tubeSegNr = i;
                                    tubeNr = j;
                                    flag = true;
                                }
                            }
                        }

                        if (flag)    // =true, when 'W2'-wire has been found
                        {
                            Mode a2 = attachMode;
                            // Only ATTACH_MODE_NNN creates links; any other mode shows the message
                            // once per matched cylinder and links nothing.
                            if (a2 == Mode.ATTACH_MODE_NNN)   // Free hanging
                            {
                                // Builds three anchor points on a circle of the cylinder's radius
                                // R0, 120 degrees apart at 90, -30 and 210 degrees in the local
                                // x-y plane. For R0 = 2 they are (0, 2), (1.732, -1) and (-1.732,
                                // -1).
                                double R0 = objM[tubeSegNr].primData.radius;

                                v1.x = 0.0;
                                v1.y = R0;
                                v2.x = R0 * Math.Cos(Math.PI / 6.0);
                                v2.y = -R0 * Math.Sin(Math.PI / 6.0);
                                v3.x = -R0 * Math.Cos(Math.PI / 6.0);
                                v3.y = -R0 * Math.Sin(Math.PI / 6.0);

                                v1.inUse = true;
                                v2.inUse = true;
                                v3.inUse = true;

                                // The anchors take the local z of the end that matched the torus,
                                // so the links sit at that end of the cylinder.
                                if (tS == 1)
                                    v1.z = v2.z = v3.z = objM[tubeSegNr].primData.basisPt.z;
                                else
                                    v1.z = v2.z = v3.z = objM[tubeSegNr].primData.topPt.z;

                                // Local anchors go to world space as the end points did above:
                                // rotate with RT, then add the cylinder bPt. Unlike the search,
                                // the torus centre is not subtracted here.
                                v1 = objM[tubeSegNr].RT.TransformCoord(v1);
                                v2 = objM[tubeSegNr].RT.TransformCoord(v2);
                                v3 = objM[tubeSegNr].RT.TransformCoord(v3);

                                v1.x = v1.x + objM[tubeSegNr].bPt.x;
                                v1.y = v1.y + objM[tubeSegNr].bPt.y;
                                v1.z = v1.z + objM[tubeSegNr].bPt.z;

                                v2.x = v2.x + objM[tubeSegNr].bPt.x;
                                v2.y = v2.y + objM[tubeSegNr].bPt.y;
                                v2.z = v2.z + objM[tubeSegNr].bPt.z;

                                v3.x = v3.x + objM[tubeSegNr].bPt.x;
                                v3.y = v3.y + objM[tubeSegNr].bPt.y;
                                v3.z = v3.z + objM[tubeSegNr].bPt.z;

                                // Each call joins the matched torus (tubeNr) and the fence
                                // cylinder (tubeSegNr) at one world anchor point.
                                objK[0].CreateLinkNormal_MMP(tubeNr, tubeSegNr, v1);
                                objK[0].CreateLinkNormal_MMP(tubeNr, tubeSegNr, v2);
                                objK[0].CreateLinkNormal_MMP(tubeNr, tubeSegNr, v3);
                            }
                            else
                            {
                                MessageBox.Show("error: unimplemented case in function 'Attach_Rings_toFence()'");
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("error: function 'Attach_Rings_onFence()' -> missing group number?");
                return false;
            }
            return true;
        }

        //--------------------------------------------------------------------------

        public static bool Attach_Fence_toCuboid(int LitzenGroupNr, int oNr)    // attach fence-ends to (an outside) cuboid
        {
            // Handles each in-use member of the strand group with fewer than six links. It looks
            // for an end, basis first and then top, for which op3D.Point_Relative_Cuboid returns a
            // negative value against cuboid oNr. That end is anchored to the cuboid with a normal,
            // a bend and a torsion link, so at most one end per member is linked. Nothing happens
            // when lastMicrobe is 2 or less, and the method always returns true.
            int i;
            int cNr;
            bool flag;
            bool found = false;
            double l, bc, to;
            ext3D pM, pM2;   // Model
            ext3D q;

            Cursor.Current = Cursors.WaitCursor;
            if (lastMicrobe > 2)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    // countNumberOfLinks is read before the three new links are added, so the
                    // limit applies to the links that exist when the scan reaches the member.
                    if (objM[i].inUse && objM[i].objGroupNr_S1 == LitzenGroupNr && objM[i].countNumberOfLinks(i) < 6)
                    {
                        {
                            // found is reset per member so that a link point from a previous
                            // member is never reused.
                            found = false;
                            // Basis point
                            pM = objM[i].primData.basisPt;     //  points do not exist in world space
                            // Local end point to world: rotate with RT, then add the member's bPt.
                            pM = objM[i].RT.TransformCoord(pM);

                            pM.x = pM.x + objM[i].bPt.x;
                            pM.y = pM.y + objM[i].bPt.y;
                            pM.z = pM.z + objM[i].bPt.z;

                            // q starts at the origin and is only used once found is set.
                            q.x = 0.0;
                            q.y = 0.0;
                            q.z = 0.0;
                            q.inUse = true;

                            // A negative result is taken as the end lying in or on the cuboid, and
                            // that end's world position becomes the link point.
                            cNr = op3D.Point_Relative_Cuboid(pM, oNr);
                            if (cNr < 0)
                            {
                                q = pM;     // for the cuboid link
                                found = true;
                            }
                            else
                            {
                                // Object 'pM' ist not in or on the surface of Cuboid
                                pM2 = objM[i].primData.topPt;
                                // The top end is converted to world space the same way and is
                                // tested only when the basis end lies outside.
                                pM2 = objM[i].RT.TransformCoord(pM2);
                                pM2.x = pM2.x + objM[i].bPt.x;
                                pM2.y = pM2.y + objM[i].bPt.y;
                                pM2.z = pM2.z + objM[i].bPt.z;
                                cNr = op3D.Point_Relative_Cuboid(pM2, oNr);
                                if (cNr < 0)
                                {
                                    q = pM2;    // for the cuboid link
                                    found = true;
                                }
                            }

                            if (found)
                            {
                                // The link constants come from the member's own normal, bend and
                                // torsion values. Zero or negative values are replaced by 1e-4, so
                                // every new link gets a positive kc.
                                l = objM[i].getConst_NormalLink(i);
                                if (l <= 0.0) l = 1e-4;

                                bc = objM[i].getConst_BendLink(i);
                                if (bc <= 0.0) bc = 1e-4;

                                to = objM[i].getConst_TorsionLink(i);
                                if (to <= 0.0) to = 1e-4;

                                // should be in the model !!
                                flag = objK[0].CreateNew_FromParameters(
                                    linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, oNr, i, q.x, q.y, q.z);
                                // Properties are written to objK[lastLink], which relies on a
                                // successful CreateNew_FromParameters having appended the new link
                                // there; when creation fails, this block is skipped.
                                if (flag)
                                {
                                    objK[lastLink].utilization = linkUtilization.WIRE;
                                    objK[lastLink].fct = linkFunction.DEFAULT_FUNCTION;
                                    objK[lastLink].kc = l;
                                }
                                // The bend and torsion links use the same pair (cuboid oNr, member
                                // i) and the same anchor q, each with its own constant.
                                flag = objK[0].CreateNew_FromParameters(
                                    linkType.BEND, objectClass.OBJECT, objectClass.OBJECT, oNr, i, q.x, q.y, q.z);
                                if (flag)
                                {
                                    objK[lastLink].utilization = linkUtilization.WIRE;
                                    objK[lastLink].fct = linkFunction.DEFAULT_FUNCTION;
                                    objK[lastLink].kc = bc;
                                }
                                flag = objK[0].CreateNew_FromParameters(
                                    linkType.TORSION, objectClass.OBJECT, objectClass.OBJECT, oNr, i, q.x, q.y, q.z);
                                if (flag)
                                {
                                    objK[lastLink].utilization = linkUtilization.WIRE;
                                    objK[lastLink].fct = linkFunction.DEFAULT_FUNCTION;
                                    objK[lastLink].kc = to;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        //--------------------------------------------------------------------------

        public static bool Attach_TubeSegments(int LitzenGroupNr, int oNr)
        {
            // Links object oNr to each strand-group member flagged in endOfWire that lies near it,
            // with two normal links per member anchored on the member's end nearer to oNr. val is
            // fixed at 10, so the single anchoring variant below is always used. Nothing happens
            // when lastMicrobe is 2 or less, and the method always returns true.
            int i;
            int val = 10;

            Cursor.Current = Cursors.WaitCursor;
            if (lastMicrobe > 2)
            {
                for (i = 1; i <= lastMicrobe; i++)
                {
                    // There is no inUse check here; group membership and the endOfWire flag alone
                    // select the member.
                    if (objM[i].objGroupNr_S1 == LitzenGroupNr && endOfWire[i])
                    {
                        double d1, d2, d3, l, rl, r2, r1, rm;
                        ext3D pM;
                        ext3D pM1, pM2;
                        Matrix3D t1 = new Matrix3D();

                        // For estimation the same l as in implicite function is used?
                        l = objM[i].getConst_NormalLink(i);
                        // Nonpositive constants become 1e-4; this value is later written to both
                        // new links.
                        if (l <= 0.0) l = 1e-4;

                        // d3 is the distance between the two centres (bPt) and drives the
                        // proximity test below; d1 and d2 later measure from oNr's centre to the
                        // member's two ends in world space.
                        d3 = calc3D.Distance_Point_Point(objM[oNr].bPt, objM[i].bPt);

                        rl = objM[oNr].objSize;
                        //
                        t1.Reset();

                        // t1 takes the member's RT via Clone() and is used for every
                        // local-to-world transform below.
                        t1 = objM[i].RT.Clone();
                        //
                        pM1 = objM[i].primData.basisPt;    // Attach thread a corresponding Tube-ends (val == 10 ?)
                        pM2 = objM[i].primData.topPt;

                        // pM is already oNr's world centre and needs no transform; only the
                        // member's ends are converted.
                        pM = objM[oNr].bPt;    // Points from tube-segment have to be transformed
                        pM1 = t1.TransformCoord(pM1);
                        pM2 = t1.TransformCoord(pM2);

                        pM1.x = pM1.x + objM[i].bPt.x;
                        pM1.y = pM1.y + objM[i].bPt.y;
                        pM1.z = pM1.z + objM[i].bPt.z;

                        pM2.x = pM2.x + objM[i].bPt.x;
                        pM2.y = pM2.y + objM[i].bPt.y;
                        pM2.z = pM2.z + objM[i].bPt.z;

                        d1 = calc3D.Distance_Point_Point(pM, pM1);
                        d2 = calc3D.Distance_Point_Point(pM, pM2);

                        // r2 (radius) and r1 (radius2) are the member's two radii; their mean rm
                        // sets how far the anchors lie from the local origin.
                        r2 = objM[i].primData.radius;   // radius of segment
                        r1 = objM[i].primData.radius2;

                        // Proximity test: for objSize rl = 2 and member radius r2 = 3, the centres
                        // must be closer than 1.5*2 + 2*3 = 9.
                        if (d3 < 1.5 * rl + 2.0 * r2)   // Nur gueltig, wenn die Litze parallel zum Segment erstellt wird ???!!
                        {

                            if (val == 10)
                            {
                                // Only the z of the nearer end is kept, because x and y are
                                // overwritten right after; the anchor therefore lies in the plane
                                // of that end.
                                if (d1 < d2)
                                {
                                    pM2 = objM[i].primData.basisPt;
                                }
                                else
                                {
                                    pM2 = objM[i].primData.topPt;
                                }
                                // The anchor sits at rm, the mean of the two radii, at angle
                                // 0.4*sweepAngle measured from the local y axis toward +x. For
                                // radius 3, radius2 1 and sweepAngle = pi/2, rm = 2 and the angle
                                // is 0.2*pi (36 degrees), giving about (1.18, 1.62).
                                rm = 0.5 * (r1 + r2);
                                pM2.x = rm * Math.Sin(0.4 * objM[i].primData.sweepAngle);
                                pM2.y = rm * Math.Cos(0.4 * objM[i].primData.sweepAngle);

                                // Rotated with t1 and moved by the member's bPt into world space.
                                pM2 = t1.TransformCoord(pM2);
                                pM2.x = pM2.x + objM[i].bPt.x;
                                pM2.y = pM2.y + objM[i].bPt.y;
                                pM2.z = pM2.z + objM[i].bPt.z;

                                // First normal link between oNr and member i at the world anchor.
                                objK[0].CreateNew_FromParameters(
                                    linkType.NORMAL,
                                    objectClass.OBJECT,
                                    objectClass.OBJECT,
                                    oNr, i, pM2.x, pM2.y, pM2.z);        // normal link

                                // The second anchor takes its z from the same end that was
                                // found nearer above.
                                pM2 = (d1 < d2) ? objM[i].primData.basisPt : objM[i].primData.topPt;
                                rm = 0.5 * (r1 + r2);
                                // The second anchor mirrors the first across the local y axis
                                // (negative x), so the two links straddle the member. In the
                                // example above it lies at about (-1.18, 1.62).
                                pM2.x = -rm * Math.Sin(0.4 * objM[i].primData.sweepAngle);
                                pM2.y = rm * Math.Cos(0.4 * objM[i].primData.sweepAngle);

                                pM2 = t1.TransformCoord(pM2);
                                pM2.x = pM2.x + objM[i].bPt.x;
                                pM2.y = pM2.y + objM[i].bPt.y;
                                pM2.z = pM2.z + objM[i].bPt.z;

                                objK[0].CreateNew_FromParameters(
                                    linkType.NORMAL,
                                    objectClass.OBJECT,
                                    objectClass.OBJECT,
                                    oNr, i, pM2.x, pM2.y, pM2.z);                // normal link

                                // Both kc writes assume that each of the two calls above appended
                                // one link, so the last two entries are the new ones.
                                objK[lastLink - 1].kc = l;       // for secure - same const as implicite function
                                objK[lastLink].kc = l;           // for secure - same const as implicite function
                            }
                        }
                    }
                }
            }
            return true;
        }

        //----------------------------------------------------------------------------------

        // Join object of one group to one 'lattice' with a restricted Emodul?
        // Please note - this procedure is (as yet) only partially developed!!
        //
        public static bool Join_ObjectSupergroup(int oNr, double Emodul)
        {
            // Sets every member of oNr's objGroupNr_S1 group to Emodul. It then connects
            // neighbouring members: cuboids to cuboids with joinCuboids, then cuboids and prisms
            // to prisms with joinCuboid_Prism. Neighbours come from neighb_FragmentIdx in mode 2.
            // It returns false when oNr has no positive group number or when any join fails, and
            // it does not remove joins made before the failure.
            int i, j;
            // objCounter = lastMicrobe + 1, so object numbers 1..lastMicrobe index the flag arrays
            // directly and slot 0 is unused.
            int objCounter = lastMicrobe + 1;
            int gNr, ret, tg;
            double a, l1, k1;
            bool flag;

            // There is one flag array per direction; a set flag means that side of the object is
            // already joined.
            bool[] direction_NORTH = new bool[objCounter];
            bool[] direction_SOUTH = new bool[objCounter];
            bool[] direction_EAST = new bool[objCounter];
            bool[] direction_WEST = new bool[objCounter];
            bool[] direction_UP = new bool[objCounter];
            bool[] direction_DOWN = new bool[objCounter];

            for (i = 1; i < objCounter; i++)
            {
                direction_NORTH[i] = false; direction_SOUTH[i] = false;
                direction_EAST[i] = false; direction_WEST[i] = false;
                direction_UP[i] = false; direction_DOWN[i] = false;
            }

            // tg = 2 makes neighb_FragmentIdx compare objGroupNr_S1 when it looks for neighbours.
            tg = 2;   // group1_4

            // search for all cuboids contained in given group
            gNr = objM[oNr].objGroupNr_S1;
            // A missing group aborts before any Emodul is changed.
            if (gNr <= 0)
            {
                MessageBox.Show("error: object group number = zero in function 'Join_ObjectGroup()'");
                return false;
            }
            //
            // Rule: Find for all cuboids in group the possibilities to be connected..
            // Set all cuboids in group to given state (Emodul)   --> but maybe damaged before?
            //
            for (i = 1; i <= lastMicrobe; i++)
            {
                if (objM[i].objGroupNr_S1 == gNr)
                {
                    // Every member of the group, whatever its primitive type, receives the new
                    // Emodul, overwriting any earlier value.
                    objM[i].Emodul = Emodul;
                }
            }
            //
            //1) Choose dimension by evaluating "EAST - WEST": x-axis is orientated to "EAST"
            // 'Emodul' is summarized with the height of the cross section
            a = objM[oNr].primData.size.x;
            l1 = Emodul * objM[oNr].primData.size.y * objM[oNr].primData.size.z / a;
            //
            // 2) "NORTH - SOUTH" : y-axis  refers to "NORTH"
            a = objM[oNr].primData.size.y;
            l1 = Emodul * objM[oNr].primData.size.x * objM[oNr].primData.size.z / a;
            //
            // 3) "UP - DOWN" : z-axis ["DOWN" is -z, "UP" is +z]
            a = objM[oNr].primData.size.z;
            l1 = Emodul * objM[oNr].primData.size.x * objM[oNr].primData.size.y / a;
            // Only this last axis feeds the joins: k1 = Emodul / size.z of oNr alone, used for
            // every pair and direction. For Emodul 2000 and size.z 0.5, k1 is 4000.
            k1 = Emodul / a;
            //
            // Search for supergroup pradikates
            // Source: cuboids and prisms
            // Target: a) (free) cuboids or b) (free) prisms
            //
            for (i = 1; i <= lastMicrobe; i++)
            {
                if (objM[i].objGroupNr_S1 == gNr)
                {
                    if (objM[i].primType == primitiveType.CUBOID)
                    {
                        // For each of the six headings, a cuboid neighbour found one object size
                        // away is joined unless this side of i is already marked. On success, i's
                        // side and the neighbour's opposite side are marked, so the neighbour does
                        // not join across that face again on its own turn. A failed join returns
                        // false at once.
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.NORTH, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_NORTH[i])
                                {
                                    flag = joinCuboids(i, heading.NORTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_NORTH[i] = true;
                                        direction_SOUTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.SOUTH, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_SOUTH[i])
                                {
                                    flag = joinCuboids(i, heading.SOUTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_SOUTH[i] = true;
                                        direction_NORTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.EAST, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_EAST[i])
                                {
                                    flag = joinCuboids(i, heading.EAST, ret, k1);
                                    if (flag)
                                    {
                                        direction_EAST[i] = true;
                                        direction_WEST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.WEST, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_WEST[i])
                                {
                                    flag = joinCuboids(i, heading.WEST, ret, k1);
                                    if (flag)
                                    {
                                        direction_WEST[i] = true;
                                        direction_EAST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.UP, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_UP[i])
                                {
                                    flag = joinCuboids(i, heading.UP, ret, k1);
                                    if (flag)
                                    {
                                        direction_UP[i] = true;
                                        direction_DOWN[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.DOWN, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_DOWN[i])
                                {
                                    flag = joinCuboids(i, heading.DOWN, ret, k1);
                                    if (flag)
                                    {
                                        direction_DOWN[i] = true;
                                        direction_UP[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }
                    // The prism pass shares the same flag arrays, so a side already joined to a
                    // cuboid is not joined to a prism as well. Prisms also act as sources here,
                    // but only toward prism neighbours.
                    if (objM[i].primType == primitiveType.CUBOID || objM[i].primType == primitiveType.PRISM)
                    {
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.NORTH, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_NORTH[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.NORTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_NORTH[i] = true;
                                        direction_SOUTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.SOUTH, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_SOUTH[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.SOUTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_SOUTH[i] = true;
                                        direction_NORTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.EAST, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_EAST[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.EAST, ret, k1);
                                    if (flag)
                                    {
                                        direction_EAST[i] = true;
                                        direction_WEST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.WEST, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_WEST[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.WEST, ret, k1);
                                    if (flag)
                                    {
                                        direction_WEST[i] = true;
                                        direction_EAST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.UP, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_UP[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.UP, ret, k1);
                                    if (flag)
                                    {
                                        direction_UP[i] = true;
                                        direction_DOWN[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.DOWN, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_DOWN[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.DOWN, ret, k1);
                                    if (flag)
                                    {
                                        direction_DOWN[i] = true;
                                        direction_UP[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        //----------------------------------------------------------------------------------

        // Join object of one group to one 'lattice' with a restricted Emodul?
        // Please note - this procedure is (as yet) only partially developed!!
        //
        public static bool Join_ObjectGroup(int oNr, double Emodul)
        {
            // Follows the same procedure as Join_ObjectSupergroup, but reads the group from
            // objGroupNr and uses tg = 1, so neighb_FragmentIdx matches neighbours on objGroupNr.
            // It returns false on a missing group or on the first failed join.
            int i, j;
            int objCounter = lastMicrobe + 1;
            int gNr, ret, tg;
            double a, l1, k1;
            bool flag;

            bool[] direction_NORTH = new bool[objCounter];
            bool[] direction_SOUTH = new bool[objCounter];
            bool[] direction_EAST = new bool[objCounter];
            bool[] direction_WEST = new bool[objCounter];
            bool[] direction_UP = new bool[objCounter];
            bool[] direction_DOWN = new bool[objCounter];

            for (i = 1; i < objCounter; i++)
            {
                direction_NORTH[i] = false; direction_SOUTH[i] = false;
                direction_EAST[i] = false; direction_WEST[i] = false;
                direction_UP[i] = false; direction_DOWN[i] = false;
            }

            tg = 1;   // group1_1

            // search for all cuboids contained in given group
            gNr = objM[oNr].objGroupNr;
            // Returns false before touching any object when oNr has no positive objGroupNr.
            if (gNr <= 0)
            {
                MessageBox.Show("error: object group number = zero in function 'Join_ObjectGroup()'");
                return false;
            }
            //
            // Rule: Find for all cuboids in group the possibilities to be connected..
            // Set all cuboids in group to given state (Emodul)   --> but maybe damaged before?
            //
            for (i = 1; i <= lastMicrobe; i++)
            {
                // Emodul is written to every object that shares oNr's objGroupNr, cuboid or not.
                if (objM[i].objGroupNr == gNr)
                {
                    objM[i].Emodul = Emodul;
                }
            }
            //
            // 1) Choose dimension by evaluating "EAST - WEST": x-axis is orientated to "EAST"
            // 'Emodul' is summarized with the height of the cross section
            a = objM[oNr].primData.size.x;
            l1 = Emodul * objM[oNr].primData.size.y * objM[oNr].primData.size.z / a;
            //
            // 2) "NORTH - SOUTH" : y-axis  refers to "NORTH"
            a = objM[oNr].primData.size.y;
            l1 = Emodul * objM[oNr].primData.size.x * objM[oNr].primData.size.z / a;
            //
            // 3) "UP - DOWN" : z-axis ["DOWN" is -z, "UP" is +z]
            a = objM[oNr].primData.size.z;
            l1 = Emodul * objM[oNr].primData.size.x * objM[oNr].primData.size.y / a;
            // k1 depends only on oNr's height: k1 = Emodul / size.z, for example 1000 / 0.25 =
            // 4000, and it is passed to every join.
            k1 = Emodul / a;
            //
            // Search for pradikates
            // Source: cuboids and prisms
            // Target: a) (free) cuboids or b) (free) prisms
            //
            for (i = 1; i <= lastMicrobe; i++)
            {
                if (objM[i].objGroupNr == gNr)
                {
                    // Cuboid sources look for cuboid neighbours in all six headings, and each
                    // successful join marks both facing sides.
                    if (objM[i].primType == primitiveType.CUBOID)
                    {
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.NORTH, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_NORTH[i])
                                {
                                    flag = joinCuboids(i, heading.NORTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_NORTH[i] = true;
                                        direction_SOUTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.SOUTH, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_SOUTH[i])
                                {
                                    flag = joinCuboids(i, heading.SOUTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_SOUTH[i] = true;
                                        direction_NORTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.EAST, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_EAST[i])
                                {
                                    flag = joinCuboids(i, heading.EAST, ret, k1);
                                    if (flag)
                                    {
                                        direction_EAST[i] = true;
                                        direction_WEST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.WEST, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_WEST[i])
                                {
                                    flag = joinCuboids(i, heading.WEST, ret, k1);
                                    if (flag)
                                    {
                                        direction_WEST[i] = true;
                                        direction_EAST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.UP, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_UP[i])
                                {
                                    flag = joinCuboids(i, heading.UP, ret, k1);
                                    if (flag)
                                    {
                                        direction_UP[i] = true;
                                        direction_DOWN[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.DOWN, primitiveType.CUBOID);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.CUBOID)
                            {
                                if (!direction_DOWN[i])
                                {
                                    flag = joinCuboids(i, heading.DOWN, ret, k1);
                                    if (flag)
                                    {
                                        direction_DOWN[i] = true;
                                        direction_UP[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }
                    // The prism neighbour pass runs for cuboid and prism sources with the same
                    // flags, so a side joined to a cuboid above is skipped here.
                    if (objM[i].primType == primitiveType.CUBOID || objM[i].primType == primitiveType.PRISM)
                    {
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.NORTH, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_NORTH[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.NORTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_NORTH[i] = true;
                                        direction_SOUTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.SOUTH, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_SOUTH[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.SOUTH, ret, k1);
                                    if (flag)
                                    {
                                        direction_SOUTH[i] = true;
                                        direction_NORTH[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.EAST, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_EAST[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.EAST, ret, k1);
                                    if (flag)
                                    {
                                        direction_EAST[i] = true;
                                        direction_WEST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.WEST, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_WEST[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.WEST, ret, k1);
                                    if (flag)
                                    {
                                        direction_WEST[i] = true;
                                        direction_EAST[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.UP, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_UP[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.UP, ret, k1);
                                    if (flag)
                                    {
                                        direction_UP[i] = true;
                                        direction_DOWN[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        ret = neighb_FragmentIdx(i, gNr, tg, heading.DOWN, primitiveType.PRISM);
                        if (ret > 0)
                        {
                            if (objM[ret].primType == primitiveType.PRISM)
                            {
                                if (!direction_DOWN[i])
                                {
                                    flag = joinCuboid_Prism(i, heading.DOWN, ret, k1);
                                    if (flag)
                                    {
                                        direction_DOWN[i] = true;
                                        direction_UP[ret] = true;
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        //-------------------------------------------------------------
 
        public static int neighb_FragmentIdx(int oNr, int gNr, int mode, heading dir, primitiveType theType)
        {
            // Returns the index of the first other in-use object of type theType in group gNr
            // whose centre lies within half of oNr's z size of a probe point, or 0 if there is
            // none. The probe point is one object size away from oNr's centre in direction dir.
            // mode 1 compares objGroupNr and mode 2 compares objGroupNr_S1; any other mode matches
            // nothing. The offsets follow the world axes and use oNr's bPt and size without its RT
            // rotation.
            int i;
            double w1, d1, h1, d2, d3, d4;
            // pM is oNr's centre; w1, d1 and h1 are its x, y and z sizes and set the probe
            // distance along each axis.
            ext3D pM = objM[oNr].bPt;

            w1 = objM[oNr].primData.size.x;
            d1 = objM[oNr].primData.size.y;
            h1 = objM[oNr].primData.size.z;

            ext3D p1;
            p1.x = p1.y = p1.z = 0.0;
            // d4 is the height h1, and the match radius is half of it for every direction,
            // including east-west and north-south.
            d4 = h1;
            p1.inUse = true;

            ext3D pM2;

            // Probe example: bPt (0, 0, 0), size (2, 1, 0.5) and EAST give p1 = (2, 0, 0) with a
            // match radius of 0.25.
            switch (dir)
            {
                case heading.NORTH:
                    p1.x = pM.x;
                    p1.y = pM.y + d1;
                    p1.z = pM.z;
                    break;
                case heading.SOUTH:
                    p1.x = pM.x;
                    p1.y = pM.y - d1;
                    p1.z = pM.z;
                    break;
                case heading.EAST:
                    p1.x = pM.x + w1;
                    p1.y = pM.y;
                    p1.z = pM.z;
                    break;
                case heading.WEST:
                    p1.x = pM.x - w1;
                    p1.y = pM.y;
                    p1.z = pM.z;
                    break;
                case heading.UP:
                    p1.x = pM.x;
                    p1.y = pM.y;
                    p1.z = pM.z + h1;
                    break;
                case heading.DOWN:
                    p1.x = pM.x;
                    p1.y = pM.y;
                    p1.z = pM.z - h1;
                    break;
                default:
                    // An unknown heading shows a message and returns 0, which callers treat as no
                    // neighbour because they test ret > 0.
                    MessageBox.Show("error: unexpected case in function 'neighb_FragmentIdx()'");
                    return 0;
            }

            for (i = 1; i <= lastMicrobe; i++)
            {
                // The scan returns the lowest matching index, so when several objects sit near p1,
                // the first in objM order wins.
                if (i != oNr)
                {
                    if (objM[i].inUse && objM[i].primType == theType)
                    {
                        if ((objM[i].objGroupNr == gNr && mode == 1) || (objM[i].objGroupNr_S1 == gNr && mode == 2))     // normal-Group or cartesian-Group
                        {
                            pM2 = objM[i].bPt;     // Center of Cube    

                            d2 = calc3D.Distance_Point_Point(p1, pM2);
                            d3 = Math.Abs(d2);
                            // Example: a cube centred at (2.1, 0, 0) is 0.1 from p1 = (2, 0, 0)
                            // and passes the 0.25 limit, while one at (2.3, 0, 0) does not.
                            if (d3 < 0.5 * d4)
                            {
                                return i;
                            }
                        }
                    }
                }
            }
            // 0 means no neighbour was found.
            return 0;
        }

        //---------------------------------------------------------
    }
}
