/*
 * Checks whether a mouse position lies near a corner or reference point of the currently selected
 * MICROBE object and, on a hit, records that point through pushZeiger for the objectEdit page.
 * Each handled primitive type builds its own 8 or 16 points in the object's local frame, runs them
 * through RT.TransformCoord where that type uses it, offsets them by bPt and scales them into
 * pixels with the view's base offsets and a pixels-per-unit factor. The method then projects each
 * point onto the plane of the current view (front, left side or top) and compares it with the
 * mouse against Model.modelParam.snapValue. It reads shared state from Model and theViewData, and
 * its only outside effect is the pushZeiger calls; the bool result tells the caller whether
 * anything was hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class Viewname : System.Windows.Forms.Form
	{
        
      
        /// <summary>
        /// Returns true once at least one projected vertex of the selected object lies closer to
        /// the mouse than snapValue, and false when the object is not in use, is not a MICROBE, has
        /// a primitive type with no vertex set here, or has no vertex within range. How many hits
        /// get pushed before returning depends on the type: a sphere stops at the first hit;
        /// cuboid, cylinder, cone, tube, tube segment and torus segments stop at the second; a full
        /// torus pushes every hit among its eight points. The mouse point is taken as given, in the
        /// same pixel space the projected vertices end up in.
        /// </summary>
        private bool Scan_SelectedMicrobeForVertex(Point mouse)
        {
            // Holds the result of Model.calc3D.Distance_Point_Point for the current vertex. The
            // comparison below wraps it in Math.Abs, so a negative value would still be measured
            // by its size.
            double Distance;
            // i is the index of the selected object, zero holds the form height used to flip y, k
            // counts the vertices that fell within snap range in the current type's loop, and nk
            // is the vertex number, which runs from 1 and is passed on to pushZeiger.
            int i, zero, k, nk;
            double x, y, z, ppm;
            // cRad and R take on different meanings per case: cRad always comes from
            // primData.radius, while R is objSize for the sphere and primData.radius2 for cone,
            // tube, tube segment and the torus types.
            double cRad;
            double R;
            // Pixel-space vertex table with 17 entries; the loops fill and read slots 1 to 8, or 1
            // to 16 for the two tube types, so the slot number matches the nk value handed to
            // pushZeiger. Because fields of the array entries are written directly without
            // creating an instance, ext3D is a value type and each slot is its own copy.
            ext3D[] PP = new ext3D[17];
            // p is reused twice: first as the result of RT.TransformCoord while vertices are
            // built, then as the projected 2D point compared with the mouse. p1 to p4 hold the
            // local-frame input points before transformation. mos carries the mouse position as an
            // ext3D so it can go to Distance_Point_Point.
            ext3D p, p1, p2, p3, p4, mos;
            mos = new ext3D();
            double xBai, yBai, zBai;
            // The view's base offsets are read once here and added to every scaled coordinate, so
            // a pan of the view shifts all vertices by the same pixel amount.
            xBai = theViewData.x0;
            yBai = theViewData.y0;
            zBai = theViewData.z0;
            // Pixels per model unit for this view. With scale 1, Model.ppi 100 and Model.inch 10
            // the factor is 10, so a vertex 3 units from the origin lands 30 pixels from the base
            // offset.
            ppm = theViewData.scale * Model.ppi / Model.inch;
            // The form's height; the front and left-side views subtract pixel y from it so that
            // larger model y appears higher on screen. With a height of 600 a pixel y of 130
            // becomes 470.
            zero = Bounds.Height;
            x = y = z = 0.0;
            // Model.selectedObj is used as an index into Model.objM without a range check here, so
            // it must point at an existing entry before this method is called.
            i = Model.selectedObj;
            // Entries not marked as in use are skipped entirely and the method falls through to
            // return false.
            if (Model.objM[i].inUse == true)
            {
                // Only MICROBE objects are scanned; any other object type also ends in return
                // false.
                if (Model.objM[i].objType == objectType.MICROBE)
                {
                    // Each case builds the vertex table for one primitive shape, then runs the
                    // same projection and snap test. The eighth argument given to pushZeiger
                    // differs per case (1, 2, 3, 8, 4, 16, 22 or 24), so the receiver can tell the
                    // shapes apart.
                    switch (Model.objM[i].primType)
                    {
                        // These four types have no vertex set in this method; they leave the
                        // switch at once and the call returns false.
                        case primitiveType.PRISM:
                            break;
                        case primitiveType.PRISM_QUAD_STRIP:
                            break;
                        case primitiveType.TWIST:
                            break;
                        case primitiveType.CYLINDER_BEVELLED:
                            break;
                        // The sphere's eight points are the corners of an axis-aligned cube of
                        // half-size R around bPt. Unlike the other cases they are not passed
                        // through RT.TransformCoord, so they do not follow any transform held
                        // there.
                        case primitiveType.SPHERE:
                            {
                                x = Model.objM[i].bPt.x;
                                y = Model.objM[i].bPt.y;
                                z = Model.objM[i].bPt.z;
                                // objSize is narrowed to float before being stored in the double
                                // R, so it carries only float precision into the corner
                                // arithmetic.
                                R = (float)Model.objM[i].objSize;
                                // Slots 1 to 4 take the +R side in z and slots 5 to 8 the -R side,
                                // each going round the four x/y sign combinations. Example: xBai
                                // 100, ppm 2, x 10, R 5 gives PP[1].x = (int)(100 + 2 * 15) = 130.
                                // The int cast truncates toward zero, so 130.7 becomes 130 and
                                // -2.5 becomes -2.
                                PP[1].x = (int)(xBai + ppm * (x + R));
                                PP[1].y = (int)(yBai + ppm * (y + R));
                                PP[1].z = (int)(zBai + ppm * (z + R));
                                PP[2].x = (int)(xBai + ppm * (x - R));
                                PP[2].y = (int)(yBai + ppm * (y + R));
                                PP[2].z = (int)(zBai + ppm * (z + R));
                                PP[3].x = (int)(xBai + ppm * (x - R));
                                PP[3].y = (int)(yBai + ppm * (y - R));
                                PP[3].z = (int)(zBai + ppm * (z + R));
                                PP[4].x = (int)(xBai + ppm * (x + R));
                                PP[4].y = (int)(yBai + ppm * (y - R));
                                PP[4].z = (int)(zBai + ppm * (z + R));
                                PP[5].x = (int)(xBai + ppm * (x - R));
                                PP[5].y = (int)(yBai + ppm * (y + R));
                                PP[5].z = (int)(zBai + ppm * (z - R));
                                PP[6].x = (int)(xBai + ppm * (x + R));
                                PP[6].y = (int)(yBai + ppm * (y + R));
                                PP[6].z = (int)(zBai + ppm * (z - R));
                                PP[7].x = (int)(xBai + ppm * (x + R));
                                PP[7].y = (int)(yBai + ppm * (y - R));
                                PP[7].z = (int)(zBai + ppm * (z - R));
                                PP[8].x = (int)(xBai + ppm * (x - R));
                                PP[8].y = (int)(yBai + ppm * (y - R));
                                PP[8].z = (int)(zBai + ppm * (z - R));
                                // The mouse is placed at z 0 to match the projected vertices,
                                // which also get z 0, so only the screen x and y of the two points
                                // can differ.
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                // p is cleared before the loop; if theViewData.viewType matches
                                // none of the three view cases, no branch writes p and the
                                // comparison uses these zeros or the previous vertex's values.
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                // k starts at zero for this object so that the after-loop test
                                // only reflects hits from this scan.
                                k = 0;
                                // Vertices are tested in slot order 1 to 8, so when two are in
                                // range the lower-numbered one is found first.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    // Projects the pixel-space vertex onto the plane shown by the
                                    // current view, dropping the coordinate that points into the
                                    // screen.
                                    switch (theViewData.viewType)
                                    {
                                        // Front view shows x across and y upward, so y is flipped
                                        // against the form height while z is dropped.
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        // Left side view uses the vertex z as the screen x and
                                        // flips y the same way as the front view; model x is
                                        // dropped.
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        // Top view uses x across and z as the screen y with no
                                        // flip, so larger z appears lower on the screen; model y
                                        // is dropped.
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    // Measured between the mouse and the projected vertex, both
                                    // held with z set to 0.
                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    // The test is strict: with snapValue 5 a vertex exactly 5 away
                                    // does not count, while one 4.9 away does.
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Records the hit with the mouse position, the
                                          // objectEdit page code, the object index i, the vertex
                                          // number nk and the sphere's type value 1, along with
                                          // fixed values in the remaining arguments.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,1, 0,0,0,1);
                                        k = k + 1;
                                    // k was just raised to at least 1, so this branch is always
                                    // taken: a sphere pushes at most one vertex and returns on the
                                    // first hit.
                                    if (k >= 1)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                // Only reached when the loop finished without a hit, in which case
                                // k is 0 and the case breaks out to return false.
                                if (k > 0)
                                    return true;
                                break;
                            }
                        // The cuboid's eight points come from the stored corner points of its two
                        // faces, s1 and s2, each run through RT.TransformCoord and then offset by
                        // bPt before scaling to pixels.
                        case primitiveType.CUBOID:
                            {
                                    x = Model.objM[i].bPt.x;
                                    y = Model.objM[i].bPt.y;
                                    z = Model.objM[i].bPt.z;
                                    // The transformed corner is added to bPt, so the corner data
                                    // is relative to the object's base point. Example: bPt.x 10
                                    // and a transformed corner x of -2 give model x 8, which with
                                    // xBai 100 and ppm 2 becomes pixel x 116.
                                    p1 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);
                                    PP[1].x = (int)(xBai + ppm * (x + p1.x));
                                    PP[1].y = (int)(yBai + ppm * (y + p1.y));
                                    PP[1].z = (int)(zBai + ppm * (z + p1.z));
                                    p2 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);
                                    PP[2].x = (int)(xBai + ppm * (x + p2.x));
                                    PP[2].y = (int)(yBai + ppm * (y + p2.y));
                                    PP[2].z = (int)(zBai + ppm * (z + p2.z));
                                    p3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);
                                    PP[3].x = (int)(xBai + ppm * (x + p3.x));
                                    PP[3].y = (int)(yBai + ppm * (y + p3.y));
                                    PP[3].z = (int)(zBai + ppm * (z + p3.z));
                                    p4 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);
                                    PP[4].x = (int)(xBai + ppm * (x + p4.x));
                                    PP[4].y = (int)(yBai + ppm * (y + p4.y));
                                    PP[4].z = (int)(zBai + ppm * (z + p4.z));
                                    // Slots 5 to 8 repeat the same pattern for face s2, keeping
                                    // pt1 to pt4 in order, so vertex numbers 1 to 4 belong to s1
                                    // and 5 to 8 to s2.
                                    p1 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);
                                    PP[5].x = (int)(xBai + ppm * (x + p1.x));
                                    PP[5].y = (int)(yBai + ppm * (y + p1.y));
                                    PP[5].z = (int)(zBai + ppm * (z + p1.z));
                                    p2 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);
                                    PP[6].x = (int)(xBai + ppm * (x + p2.x));
                                    PP[6].y = (int)(yBai + ppm * (y + p2.y));
                                    PP[6].z = (int)(zBai + ppm * (z + p2.z));
                                    p3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);
                                    PP[7].x = (int)(xBai + ppm * (x + p3.x));
                                    PP[7].y = (int)(yBai + ppm * (y + p3.y));
                                    PP[7].z = (int)(zBai + ppm * (z + p3.z));
                                    p4 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);
                                    PP[8].x = (int)(xBai + ppm * (x + p4.x));
                                    PP[8].y = (int)(yBai + ppm * (y + p4.y));
                                    PP[8].z = (int)(zBai + ppm * (z + p4.z));
                                // Same mouse setup as in the sphere case; each case sets up mos
                                // and p for itself because cases do not share state once the
                                // switch has chosen one.
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Unlike the sphere, the loop keeps going after a first hit so
                                // that a second vertex within range can also be pushed.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    switch (theViewData.viewType)
                                    {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Same call as for the sphere but with the cuboid's type
                                          // value 2; nk identifies which face corner was hit.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,2, 0,0,0,1);
                                        k = k + 1;
                                    // Returns once two vertices have been pushed, which happens
                                    // when two corners project close together, for example edges
                                    // seen end-on in this view.
                                    if (k >= 2)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                // Covers the case of exactly one hit over all eight vertices; with
                                // none, the case breaks and the method returns false.
                                if (k > 0)
                                    return true;
                                break;
                            }
                        // The cylinder uses the four corners of a square of half-width cRad around
                        // its axis, once at the top height and once at the base height, all passed
                        // through RT.TransformCoord and offset by bPt.
                        case primitiveType.CYLINDER:
                            x = Model.objM[i].bPt.x;
                            y = Model.objM[i].bPt.y;
                            z = Model.objM[i].bPt.z;
                                // The same radius is used at both ends, unlike the cone, which
                                // takes radius2 for its top ring.
                                cRad = Model.objM[i].primData.radius;
                                // Sets inUse on the four input points before they are transformed;
                                // the x, y and z fields are filled just below for each vertex.
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                // Top corner in local coordinates at (+cRad, +cRad, topPt.z). Only
                                // the z of topPt is read, so the square is centred on local x 0, y
                                // 0 whatever x and y topPt holds.
                                p1.x = cRad;
                                p1.y = cRad;
                                p1.z = Model.objM[i].primData.topPt.z;
                                // The transformed point is copied back into p1 and then scaled
                                // into pixels through bPt, ppm and the base offsets in the same
                                // way as the cuboid corners.
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                                PP[1].x = (int)(xBai + ppm * (x + p.x));
                                PP[1].y = (int)(yBai + ppm * (y + p.y));
                                PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -cRad;
                                p2.y = cRad;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                                PP[2].x = (int)(xBai + ppm * (x + p.x));
                                PP[2].y = (int)(yBai + ppm * (y + p.y));
                                PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -cRad;
                                p3.y = -cRad;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                                PP[3].x = (int)(xBai + ppm * (x + p.x));
                                PP[3].y = (int)(yBai + ppm * (y + p.y));
                                PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = cRad;
                                p4.y = -cRad;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                                PP[4].x = (int)(xBai + ppm * (x + p.x));
                                PP[4].y = (int)(yBai + ppm * (y + p.y));
                                PP[4].z = (int)(zBai + ppm * (z + p.z));
                                // The base corners go round in a different order from the top
                                // ones: (-,+), (+,+), (+,-), (-,-) instead of (+,+), (-,+), (-,-),
                                // (+,-). Vertex numbers 5 to 8 depend on this order, so changing
                                // it changes which number is pushed for a given corner.
                                p1.x = -cRad;
                                p1.y = cRad;
                                // Base corners take their height from basisPt.z, so the cylinder's
                                // height here is the difference between topPt.z and basisPt.z in
                                // the local frame.
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                                PP[5].x = (int)(xBai + ppm * (x + p.x));
                                PP[5].y = (int)(yBai + ppm * (y + p.y));
                                PP[5].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = cRad;
                                p2.y = cRad;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                                PP[6].x = (int)(xBai + ppm * (x + p.x));
                                PP[6].y = (int)(yBai + ppm * (y + p.y));
                                PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = cRad;
                                p3.y = -cRad;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                                PP[7].x = (int)(xBai + ppm * (x + p.x));
                                PP[7].y = (int)(yBai + ppm * (y + p.y));
                                PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = -cRad;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                                PP[8].x = (int)(xBai + ppm * (x + p.x));
                                PP[8].y = (int)(yBai + ppm * (y + p.y));
                                PP[8].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Same eight-point test as the cuboid; up to two hits are pushed
                                // before returning.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    switch (theViewData.viewType)
                                {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Pushed with the cylinder's type value 3 together with
                                          // vertex number nk.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,3, 0,0,0,1);
                                        k = k + 1;
                                    if (k >= 2)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                if (k > 0)
                                    return true;
                                break;
                        // The cone follows the cylinder's layout, but the top corners use radius2
                        // and the base corners use radius, so the two squares can have different
                        // sizes.
                        case primitiveType.CONE:
                            x = Model.objM[i].bPt.x;
                            y = Model.objM[i].bPt.y;
                            z = Model.objM[i].bPt.z;
                                cRad = Model.objM[i].primData.radius;
                                // R takes radius2 here and is used only for the top ring; cRad
                                // takes radius and is used for the base ring.
                                R = Model.objM[i].primData.radius2;
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                // Top corner at (+R, +R, topPt.z); with R 0 all four top points
                                // meet on the axis and project to the same pixel.
                                p1.x = R;
                                p1.y = R;
                                p1.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                                PP[1].x = (int)(xBai + ppm * (x + p.x));
                                PP[1].y = (int)(yBai + ppm * (y + p.y));
                                PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -R;
                                p2.y = R;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                                PP[2].x = (int)(xBai + ppm * (x + p.x));
                                PP[2].y = (int)(yBai + ppm * (y + p.y));
                                PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -R;
                                p3.y = -R;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                                PP[3].x = (int)(xBai + ppm * (x + p.x));
                                PP[3].y = (int)(yBai + ppm * (y + p.y));
                                PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = R;
                                p4.y = -R;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                                PP[4].x = (int)(xBai + ppm * (x + p.x));
                                PP[4].y = (int)(yBai + ppm * (y + p.y));
                                PP[4].z = (int)(zBai + ppm * (z + p.z));
                                // Base corners use cRad in the same order as the cylinder's base,
                                // so vertex numbers 5 to 8 match between the two shapes.
                                p1.x = -cRad;
                                p1.y = cRad;
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                                PP[5].x = (int)(xBai + ppm * (x + p.x));
                                PP[5].y = (int)(yBai + ppm * (y + p.y));
                                PP[5].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = cRad;
                                p2.y = cRad;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                                PP[6].x = (int)(xBai + ppm * (x + p.x));
                                PP[6].y = (int)(yBai + ppm * (y + p.y));
                                PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = cRad;
                                p3.y = -cRad;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                                PP[7].x = (int)(xBai + ppm * (x + p.x));
                                PP[7].y = (int)(yBai + ppm * (y + p.y));
                                PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = -cRad;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                                PP[8].x = (int)(xBai + ppm * (x + p.x));
                                PP[8].y = (int)(yBai + ppm * (y + p.y));
                                PP[8].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Same test as before; because the top corners coincide when R is
                                // 0, the first two of them can both fall in range and end the loop
                                // after the second hit.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    switch (theViewData.viewType)
                                {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Pushed with the cone's type value 8.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,8, 0,0,0,1);
                                        k = k + 1;
                                    if (k >= 2)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                if (k > 0)
                                    return true;
                                break;
                        // The tube has two square rings at each end: slots 1 to 8 use radius
                        // (cRad) for top and base, slots 9 to 16 use radius2 (R) for top and base,
                        // which is why this loop runs to 16.
                        case primitiveType.TUBE:
                            x = Model.objM[i].bPt.x;
                            y = Model.objM[i].bPt.y;
                            z = Model.objM[i].bPt.z;
                                cRad = Model.objM[i].primData.radius;
                                R = Model.objM[i].primData.radius2;
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                // Slots 1 to 8 follow the cylinder's pattern exactly, top corners
                                // then base corners with the base order starting at (-,+).
                                p1.x = cRad;
                                p1.y = cRad;
                                p1.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[1].x = (int)(xBai + ppm * (x + p.x));
                            PP[1].y = (int)(yBai + ppm * (y + p.y));
                            PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -cRad;
                                p2.y = cRad;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[2].x = (int)(xBai + ppm * (x + p.x));
                            PP[2].y = (int)(yBai + ppm * (y + p.y));
                            PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -cRad;
                                p3.y = -cRad;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[3].x = (int)(xBai + ppm * (x + p.x));
                            PP[3].y = (int)(yBai + ppm * (y + p.y));
                            PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = cRad;
                                p4.y = -cRad;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[4].x = (int)(xBai + ppm * (x + p.x));
                            PP[4].y = (int)(yBai + ppm * (y + p.y));
                            PP[4].z = (int)(zBai + ppm * (z + p.z));
                                p1.x = -cRad;
                                p1.y = cRad;
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[5].x = (int)(xBai + ppm * (x + p.x));
                            PP[5].y = (int)(yBai + ppm * (y + p.y));
                            PP[5].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = cRad;
                                p2.y = cRad;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[6].x = (int)(xBai + ppm * (x + p.x));
                            PP[6].y = (int)(yBai + ppm * (y + p.y));
                            PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = cRad;
                                p3.y = -cRad;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[7].x = (int)(xBai + ppm * (x + p.x));
                            PP[7].y = (int)(yBai + ppm * (y + p.y));
                            PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = -cRad;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[8].x = (int)(xBai + ppm * (x + p.x));
                            PP[8].y = (int)(yBai + ppm * (y + p.y));
                            PP[8].z = (int)(zBai + ppm * (z + p.z));
                                // Slots 9 to 12 repeat the top ring with R instead of cRad, at
                                // topPt.z and in the order (+,+), (-,+), (-,-), (+,-).
                                p1.x = R;
                                p1.y = R;
                                p1.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[9].x = (int)(xBai + ppm * (x + p.x));
                            PP[9].y = (int)(yBai + ppm * (y + p.y));
                            PP[9].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -R;
                                p2.y = R;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[10].x = (int)(xBai + ppm * (x + p.x));
                            PP[10].y = (int)(yBai + ppm * (y + p.y));
                            PP[10].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -R;
                                p3.y = -R;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[11].x = (int)(xBai + ppm * (x + p.x));
                            PP[11].y = (int)(yBai + ppm * (y + p.y));
                            PP[11].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = R;
                                p4.y = -R;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[12].x = (int)(xBai + ppm * (x + p.x));
                            PP[12].y = (int)(yBai + ppm * (y + p.y));
                            PP[12].z = (int)(zBai + ppm * (z + p.z));
                                // Slots 13 to 16 are the base ring with R, again in the base order
                                // (-,+), (+,+), (+,-), (-,-) used for the cRad ring.
                                p1.x = -R;
                                p1.y = R;
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[13].x = (int)(xBai + ppm * (x + p.x));
                            PP[13].y = (int)(yBai + ppm * (y + p.y));
                            PP[13].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = R;
                                p2.y = R;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[14].x = (int)(xBai + ppm * (x + p.x));
                            PP[14].y = (int)(yBai + ppm * (y + p.y));
                            PP[14].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = R;
                                p3.y = -R;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[15].x = (int)(xBai + ppm * (x + p.x));
                            PP[15].y = (int)(yBai + ppm * (y + p.y));
                            PP[15].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -R;
                                p4.y = -R;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[16].x = (int)(xBai + ppm * (x + p.x));
                            PP[16].y = (int)(yBai + ppm * (y + p.y));
                            PP[16].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // All sixteen slots are tested; a vertex from either ring can be
                                // the first or second hit.
                                for (nk = 1; nk <= 16; nk++)
                                {
                                    switch (theViewData.viewType)
                                {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                {
                                      // Pushed with the tube's type value 4; nk from 9 to 16 marks
                                      // a point on the radius2 ring.
                                      pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,4, 0,0,0,1);
                                    k = k + 1;
                                    if (k >= 2)
                                    {
                                        return true;
                                        
                                    }

                                }
                            }
                                if (k > 0)
                                    return true;
                                break;
                        // Builds the same sixteen points as the tube, but every local y is shifted
                        // by the object's cPt.y before RT.TransformCoord.
                        case primitiveType.TUBE_SEGMENT:
                            x = Model.objM[i].bPt.x;
                            y = Model.objM[i].bPt.y;
                            z = Model.objM[i].bPt.z;
                                cRad = Model.objM[i].primData.radius;
                                R = Model.objM[i].primData.radius2;
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                p1.x = cRad;
                                // The shift is applied in the local frame, so it moves with
                                // whatever RT.TransformCoord does. Example: cRad 2 and cPt.y 5
                                // give local y 7 for the (+,+) corner and 3 for the (+,-) corner.
                                p1.y = cRad + Model.objM[i].cPt.y;
                                p1.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[1].x = (int)(xBai + ppm * (x + p.x));
                            PP[1].y = (int)(yBai + ppm * (y + p.y));
                            PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -cRad;
                                p2.y = cRad + Model.objM[i].cPt.y;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[2].x = (int)(xBai + ppm * (x + p.x));
                            PP[2].y = (int)(yBai + ppm * (y + p.y));
                            PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -cRad;
                                p3.y = -cRad + Model.objM[i].cPt.y;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[3].x = (int)(xBai + ppm * (x + p.x));
                            PP[3].y = (int)(yBai + ppm * (y + p.y));
                            PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = cRad;
                                p4.y = -cRad + Model.objM[i].cPt.y;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[4].x = (int)(xBai + ppm * (x + p.x));
                            PP[4].y = (int)(yBai + ppm * (y + p.y));
                            PP[4].z = (int)(zBai + ppm * (z + p.z));
                                p1.x = -cRad;
                                p1.y = cRad + Model.objM[i].cPt.y;
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[5].x = (int)(xBai + ppm * (x + p.x));
                            PP[5].y = (int)(yBai + ppm * (y + p.y));
                            PP[5].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = cRad;
                                p2.y = cRad + Model.objM[i].cPt.y;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[6].x = (int)(xBai + ppm * (x + p.x));
                            PP[6].y = (int)(yBai + ppm * (y + p.y));
                            PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = cRad;
                                p3.y = -cRad + Model.objM[i].cPt.y;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[7].x = (int)(xBai + ppm * (x + p.x));
                            PP[7].y = (int)(yBai + ppm * (y + p.y));
                            PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = -cRad + Model.objM[i].cPt.y;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[8].x = (int)(xBai + ppm * (x + p.x));
                            PP[8].y = (int)(yBai + ppm * (y + p.y));
                            PP[8].z = (int)(zBai + ppm * (z + p.z));
                                // Slots 9 to 16 use R with the same cPt.y shift, keeping the
                                // tube's ring and corner order so vertex numbers mean the same
                                // position on both shapes.
                                p1.x = R;
                                p1.y = R + Model.objM[i].cPt.y;
                                p1.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[9].x = (int)(xBai + ppm * (x + p.x));
                            PP[9].y = (int)(yBai + ppm * (y + p.y));
                            PP[9].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -R;
                                p2.y = R + Model.objM[i].cPt.y;
                                p2.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[10].x = (int)(xBai + ppm * (x + p.x));
                            PP[10].y = (int)(yBai + ppm * (y + p.y));
                            PP[10].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -R;
                                p3.y = -R + Model.objM[i].cPt.y;
                                p3.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[11].x = (int)(xBai + ppm * (x + p.x));
                            PP[11].y = (int)(yBai + ppm * (y + p.y));
                            PP[11].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = R;
                                p4.y = -R + Model.objM[i].cPt.y;
                                p4.z = Model.objM[i].primData.topPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[12].x = (int)(xBai + ppm * (x + p.x));
                            PP[12].y = (int)(yBai + ppm * (y + p.y));
                            PP[12].z = (int)(zBai + ppm * (z + p.z));
                                p1.x = -R;
                                p1.y = R + Model.objM[i].cPt.y;
                                p1.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[13].x = (int)(xBai + ppm * (x + p.x));
                            PP[13].y = (int)(yBai + ppm * (y + p.y));
                            PP[13].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = R;
                                p2.y = R + Model.objM[i].cPt.y;
                                p2.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[14].x = (int)(xBai + ppm * (x + p.x));
                            PP[14].y = (int)(yBai + ppm * (y + p.y));
                            PP[14].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = R;
                                p3.y = -R + Model.objM[i].cPt.y;
                                p3.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[15].x = (int)(xBai + ppm * (x + p.x));
                            PP[15].y = (int)(yBai + ppm * (y + p.y));
                            PP[15].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -R;
                                p4.y = -R + Model.objM[i].cPt.y;
                                p4.z = Model.objM[i].primData.basisPt.z;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[16].x = (int)(xBai + ppm * (x + p.x));
                            PP[16].y = (int)(yBai + ppm * (y + p.y));
                            PP[16].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Tests all sixteen shifted points; as with the tube, two hits end
                                // the scan.
                                for (nk = 1; nk <= 16; nk++)
                                {
                                    switch (theViewData.viewType)
                                    {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Pushed with the tube segment's type value 16.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,16, 0,0,0,1);
                                        k = k + 1;
                                    if (k >= 2)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                if (k > 0)
                                    return true;
                                break;
                        // The torus uses eight points in its local plane z 0: four square corners
                        // at plus or minus cRad, then four points on the local axes at distance
                        // cRad.
                        case primitiveType.TORUS:
                            x = Model.objM[i].bPt.x;
                            y = Model.objM[i].bPt.y;
                            z = Model.objM[i].bPt.z;
                                cRad = Model.objM[i].primData.radius;
                                R = Model.objM[i].primData.radius2;
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                // Slots 1 to 4 are the corners (+,+), (-,+), (-,-), (+,-) of a
                                // square of half-width cRad with no cPt.y shift.
                                p1.x = cRad;
                                p1.y = cRad;
                                p1.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[1].x = (int)(xBai + ppm * (x + p.x));
                            PP[1].y = (int)(yBai + ppm * (y + p.y));
                            PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -cRad;
                                p2.y = cRad;
                                p2.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[2].x = (int)(xBai + ppm * (x + p.x));
                            PP[2].y = (int)(yBai + ppm * (y + p.y));
                            PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -cRad;
                                p3.y = -cRad;
                                p3.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[3].x = (int)(xBai + ppm * (x + p.x));
                            PP[3].y = (int)(yBai + ppm * (y + p.y));
                            PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = cRad;
                                p4.y = -cRad;
                                p4.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[4].x = (int)(xBai + ppm * (x + p.x));
                            PP[4].y = (int)(yBai + ppm * (y + p.y));
                            PP[4].z = (int)(zBai + ppm * (z + p.z));
                                // Slots 5 to 8 lie on the axes at (0, cRad), (cRad, 0), (0, -cRad)
                                // and (-cRad, 0), each with cPt.y added to y. Example: cRad 4 and
                                // cPt.y 1 give local points (0, 5), (4, 1), (0, -3) and (-4, 1).
                                p1.x = 0;
                                p1.y = cRad + Model.objM[i].cPt.y;
                                p1.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[5].x = (int)(xBai + ppm * (x + p.x));
                            PP[5].y = (int)(yBai + ppm * (y + p.y));
                            PP[5].z = (int)(zBai + ppm * (z + p.z));
                            p2.x = cRad;
                                p2.y = 0 + Model.objM[i].cPt.y;
                                p2.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[6].x = (int)(xBai + ppm * (x + p.x));
                            PP[6].y = (int)(yBai + ppm * (y + p.y));
                            PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = 0;
                                p3.y = -cRad + Model.objM[i].cPt.y;
                                p3.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[7].x = (int)(xBai + ppm * (x + p.x));
                            PP[7].y = (int)(yBai + ppm * (y + p.y));
                            PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = 0 + Model.objM[i].cPt.y;
                                p4.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[8].x = (int)(xBai + ppm * (x + p.x));
                            PP[8].y = (int)(yBai + ppm * (y + p.y));
                            PP[8].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Tests the eight torus points in slot order.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    switch (theViewData.viewType)
                                {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }

                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Pushed with the torus type value 22. This case has no
                                          // early return, so every point within range is pushed,
                                          // up to eight.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,22, 0,0,0,1);
                                        k = k + 1;
                                    }
                                }
                                // Returns true if any torus point was pushed, regardless of how
                                // many.
                                if (k > 0)
                                    return true;
                                break;
                        // Both torus segment types share one vertex set; they differ from the full
                        // torus only in that the square corners in slots 1 to 4 also get the cPt.y
                        // shift.
                        case primitiveType.TORUS_SEGMENT:
                        case primitiveType.TORUS_SEGMENT_2:
                            x = Model.objM[i].bPt.x;
                                y = Model.objM[i].bPt.y;
                                z = Model.objM[i].bPt.z;
                                cRad = Model.objM[i].primData.radius;
                                R = Model.objM[i].primData.radius2;
                                p1.inUse = p2.inUse = p3.inUse = p4.inUse = true;
                                p1.x = cRad;
                                // With cRad 4 and cPt.y 1 the corners become (4, 5), (-4, 5), (-4,
                                // -3) and (4, -3), matching the axis points in slots 5 to 8, which
                                // are shifted the same way.
                                p1.y = cRad + Model.objM[i].cPt.y;
                                p1.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[1].x = (int)(xBai + ppm * (x + p.x));
                            PP[1].y = (int)(yBai + ppm * (y + p.y));
                            PP[1].z = (int)(zBai + ppm * (z + p.z));
                                p2.x = -cRad;
                                p2.y = cRad + Model.objM[i].cPt.y;
                                p2.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[2].x = (int)(xBai + ppm * (x + p.x));
                            PP[2].y = (int)(yBai + ppm * (y + p.y));
                            PP[2].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = -cRad;
                                p3.y = -cRad + Model.objM[i].cPt.y;
                                p3.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[3].x = (int)(xBai + ppm * (x + p.x));
                            PP[3].y = (int)(yBai + ppm * (y + p.y));
                            PP[3].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = cRad;
                                p4.y = -cRad + Model.objM[i].cPt.y;
                                p4.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[4].x = (int)(xBai + ppm * (x + p.x));
                            PP[4].y = (int)(yBai + ppm * (y + p.y));
                            PP[4].z = (int)(zBai + ppm * (z + p.z));
                                p1.x = 0;
                                p1.y = cRad + Model.objM[i].cPt.y;
                                p1.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p1);
                                p1 = p;
                            PP[5].x = (int)(xBai + ppm * (x + p.x));
                            PP[5].y = (int)(yBai + ppm * (y + p.y));
                            PP[5].z = (int)(zBai + ppm * (z + p.z));
                            p2.x = cRad;
                                p2.y = 0 + Model.objM[i].cPt.y;
                                p2.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p2);
                                p2 = p;
                            PP[6].x = (int)(xBai + ppm * (x + p.x));
                            PP[6].y = (int)(yBai + ppm * (y + p.y));
                            PP[6].z = (int)(zBai + ppm * (z + p.z));
                                p3.x = 0;
                                p3.y = -cRad + Model.objM[i].cPt.y;
                                p3.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p3);
                                p3 = p;
                            PP[7].x = (int)(xBai + ppm * (x + p.x));
                            PP[7].y = (int)(yBai + ppm * (y + p.y));
                            PP[7].z = (int)(zBai + ppm * (z + p.z));
                                p4.x = -cRad;
                                p4.y = 0 + Model.objM[i].cPt.y;
                                p4.z = 0;
                                p = Model.objM[i].RT.TransformCoord(p4);
                                p4 = p;
                            PP[8].x = (int)(xBai + ppm * (x + p.x));
                            PP[8].y = (int)(yBai + ppm * (y + p.y));
                            PP[8].z = (int)(zBai + ppm * (z + p.z));
                                mos.x = mouse.X;
                                mos.y = mouse.Y;
                                mos.z = 0;
                                mos.inUse = true;
                                p.x = p.y = p.z = 0.0;
                                p.inUse = true;
                                k = 0;
                                // Same eight-point test as the full torus, but here the scan stops
                                // after two hits.
                                for (nk = 1; nk <= 8; nk++)
                                {
                                    switch (theViewData.viewType)
                                {
                                        case viewDirection.FRONT_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            p.x = PP[nk].z;
                                            p.y = zero - PP[nk].y;
                                            p.z = 0.0;
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            p.x = PP[nk].x;
                                            p.y = PP[nk].z;
                                            p.z = 0.0;
                                            break;
                                    }
                                    Distance = Model.calc3D.Distance_Point_Point(mos, p);
                                    if (Math.Abs(Distance) < Model.modelParam.snapValue)
                                    {
                                          // Pushed with the torus segments' type value 24 for both
                                          // segment kinds, so the receiver cannot tell them apart
                                          // from this value alone.
                                          pushZeiger(mouse, (int)pageType.objectEdit, i,0,0, nk, 1,24, 0,0,0,1);
                                        k = k + 1;
                                    if (k >= 2)
                                    {
                                            return true;
                                    }
                                    }
                                }
                                if (k > 0)
                                    return true;
                                break;
                        // Any primitive type not listed above has no vertex set here and ends in
                        // return false.
                        default:
                            break;
                    }
                }
            }
            // Reached when the object is not in use, is not a MICROBE, has a type without a vertex
            // set, or when no vertex came within snapValue of the mouse.
            return false;
        }
    }

      
}
