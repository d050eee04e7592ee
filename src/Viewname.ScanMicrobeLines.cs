/*
 * Finds the microbe, damper or actuator outline that lies under the mouse in the front, side or
 * top 2D view, and records that hit for the form. For each in-use slot, the method rebuilds the
 * outline in the microbe's local frame, turns it with the slot's RT transform and shifts it by
 * bPt. It then scales the result to pixels with d_s and the view origin, so hits follow the
 * current zoom and pan. Curves are replaced by chains of straight segments, 24 per full circle,
 * and every segment goes through the same two-stage test against the mouse. A successful test
 * calls pushZeiger and ends the call. Scratch buffers such as ePt, sLine and pt1 are shared by all
 * branches and rewritten before each use.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// Hit-tests the outlines of all in-use microbes against the mouse position in the current
        /// 2D view. When index &gt; 0, only that microbe slot is tested. Each outline is projected
        /// into screen pixels as a chain of straight segments. The first segment that passes
        /// Point_in_Rect_Scanner and lies closer than Model.modelParam.snapValue is recorded
        /// through pushZeiger, and the method returns true at once. Because of this, the scan order
        /// (slot 1 upwards, then each shape's own edge order) decides which part wins when outlines
        /// overlap. Returns false when no outline is within snapping distance.
        /// </summary>
        private Boolean

            Scan_MicrobesForLines( Point mouse, int index)
        {
            // n sets the resolution of every circular outline. Rings use the step 2π / n, the
            // torus and tube-segment branches derive their segment counts from it, and ePt is
            // sized from it. With n = 24 each ring has 24 points 15° apart. For a ring of 40
            // pixels radius the chords are 2 · 40 · sin 7.5° ≈ 10.4 pixels long, and their
            // midpoints sit about 0.34 pixels inside the true circle.
            int n = 24; // number of straight lines in element approximating circles
            int i, j, k, m = 0, b, c, d, e, f, g = 0, q, k1, dm, nx;
            float x1, y1;
            double x, y, z;
            float x2, y2, x3, y3, x4;
            double r, r1, r2, r3;
            double X, Y, Z, phiDelta;

            // ext3D is a value type: its fields are assigned on locals that were never
            // initialised, which C# allows only for structs. Assigning one ext3D to another
            // therefore copies the coordinates. For example, ePt[n] = ePt[0] makes an independent
            // copy of the first ring point.
            ext3D tPt, tPt1, tPt2, bPt, wPt, wPt1, uPt, pPt, tPt3, tPt4;

            // Holds the n ring points plus one extra slot that repeats the first point. The prism
            // branch reuses slots 1 and 2 as scratch for the two end points of a single segment.
            // Nothing that branch writes is read by the ring branches, which refill the array
            // before every ring.
            ext3D[] ePt = new ext3D[n + 1];
            // Slots 1 to 8 receive the eight cuboid corners in whole-pixel units, so slot numbers
            // match the corner numbers in the cuboid edge table. Slot 0 is never written.
            ext3D[] surfacePt = new ext3D[9];
            ext3D pt1 = new ext3D();

            // One segment buffer serves every test in the call. Each branch overwrites the end
            // points it needs just before calling Point_in_Rect_Scanner, so the value in sLine
            // always describes the segment currently being tested.
            PointPair sLine = new PointPair(); 
            // Slots 1 to 12 receive the twelve cuboid edges as pairs of corner points, numbered so
            // the edge number can be passed on with a hit. Slot 0 is not written. PointPair
            // elements are assigned field by field without new, so PointPair is also a value type.
            PointPair[] cLine = new PointPair[13]; // container for cuboid lines
            double m_x0, m_y0, m_z0, d_1, d_s, d_r, d_p;
            // Bounds.Height is the height of the whole form window, including border and caption,
            // not the client area alone. Front and side views flip model y about this value. A
            // change here moves every flipped hit line up or down by the same number of pixels.
            float viewHeight = Bounds.Height;

            // x0, y0 and z0 act as pixel offsets of the model origin. Each screen coordinate is
            // offset + d_s · model coordinate, with the offset added after scaling. The view
            // decides which two offsets apply: x and y in front, z and y in side, x and z in top.
            m_x0 = theViewData.x0;
            m_y0 = theViewData.y0;
            m_z0 = theViewData.z0;
            // Scale factor from model units to screen pixels. For example, with scale 1, ppi 96
            // and inch 0.0254, d_s = 96 / 0.0254 ≈ 3779.5, so a 0.01 radius becomes about 37.8
            // pixels.
            d_s = theViewData.scale * Model.ppi / Model.inch ; // Pixel Per Meter

            // Setting x, y and z here satisfies C#'s definite-assignment rule. In the damper and
            // actuator branches they are read after an else path that assigns them only when a
            // matching table entry exists.
            x = 0f; y = 0f; z = 0f;
            // Slots run from 1 to lastMicrobe inclusive. With lastMicrobe equal to 0 the body
            // never runs and the method returns false without recording anything.
            for (b = 1; b <= Model.lastMicrobe; b++)
            {
                // An index of 0 or less scans every slot from 1 to Model.lastMicrobe. Slot 0 is
                // never visited.
                if ((index > 0 && b != index))
                    continue;

                // Free slots are skipped even when index names them directly, so scanning a single
                // unused slot returns false.
                if (!Model.objM[b].inUse)
                    continue;

                // objType picks the outline family. Dampers and actuators are tested as two rings
                // on their axis, and MICROBE dispatches again on primType. Any other objType has
                // no case, so the slot is passed over without a test.
                switch (Model.objM[b].objType)
                {
                    case objectType.DAMPER:

                        // Both damper rings share primData.radius; only the centre differs between
                        // the two passes. The radius is in model units and becomes pixels only
                        // through d_s during projection.
                        r = Model.objM[b].primData.radius;
                        // With n = 24 the step is 2π / 24 ≈ 0.2618 rad, so point j of the ring
                        // sits at j · 15°, from 0° for j = 0 to 345° for j = 23.
                        phiDelta = 2 * Math.PI / n; // degree between two points on circle

                        // Pass 1 tests the ring at basisPt. Pass 2 tests the ring placed by the
                        // first damper entry whose bObj is this microbe. Because every hit returns
                        // at once, a hit on the basis ring is reported before the second ring is
                        // even built.
                        for (i = 1; i <= 2; i++)
                        {
                            if (i == 1)
                            {
                                x = Model.objM[b].primData.basisPt.x;
                                y = Model.objM[b].primData.basisPt.y;
                                z = Model.objM[b].primData.basisPt.z;
                            }
                            else
                            {
                                Boolean bfound = false;
                                // The !bfound condition stops the search at the first matching
                                // damper. If several dampers refer to the same microbe, only the
                                // lowest-numbered one places the second ring. The search runs over
                                // entries 1 to lastDamper inclusive.
                                for (c = 1; c <= Model.lastDamper && !bfound; c++)
                                {
                                    if (Model.dampPtr[c].bObj == b)
                                    {
                                        r2 = Model.dampPtr[c].L0;
                                        r3 = Model.dampPtr[c].L1;
                                        // The basis point is reloaded so the offset below always
                                        // starts from basisPt, whatever the previous pass left in
                                        // x, y and z.
                                        x = Model.objM[b].primData.basisPt.x;
                                        y = Model.objM[b].primData.basisPt.y;
                                        z = Model.objM[b].primData.basisPt.z;
                                        // The second damper ring sits at the fraction L1 / L0 of
                                        // the way from basisPt to topPt. For example, L0 = 0.2 and
                                        // L1 = 0.1 put it halfway along the axis. If no damper
                                        // refers to microbe b, x, y and z keep the basis values
                                        // from the first pass, so the basis ring is tested a
                                        // second time.
                                        x = x + (r3 / r2) * (Model.objM[b].primData.topPt.x - Model.objM[b].primData.basisPt.x);
                                        y = y + (r3 / r2) * (Model.objM[b].primData.topPt.y - Model.objM[b].primData.basisPt.y);
                                        z = z + (r3 / r2) * (Model.objM[b].primData.topPt.z - Model.objM[b].primData.basisPt.z);
                                        bfound = true;
                                    }
                                }
                            }

                            // Ring point j is (x + r cos(j·15°), y + r sin(j·15°), z) in the local
                            // frame, so the ring lies in the plane of constant local z through its
                            // centre. For r = 0.01 and j = 6 the offset is (0, 0.01), a quarter
                            // turn from the start point at j = 0.
                            for (j = 0; j < n; j++)
                            {
                                // Ring points are built in the local frame around the axis point.
                                // RT then rotates them, and bPt moves them to their place in the
                                // model.
                                tPt.x = x + (r * Math.Cos(j * phiDelta));
                                tPt.y = y + (r * Math.Sin(j * phiDelta));
                                tPt.z = z;
                                tPt.inUse = true;

                                // TransformCoord gets the point as a value and its result goes to
                                // a separate variable, so tPt is untouched for the next step. The
                                // bPt translation is added after the rotation. bPt is therefore a
                                // model-space position and is not itself turned by RT.
                                uPt = Model.objM[b].RT.TransformCoord(tPt);
                                uPt.x = uPt.x + Model.objM[b].bPt.x;
                                uPt.y = uPt.y + Model.objM[b].bPt.y;
                                uPt.z = uPt.z + Model.objM[b].bPt.z;

                                switch (theViewData.viewType)
                                {
                                    // Worked front-view example: with d_s = 1000, x0 = 300, y0 =
                                    // 100 and a form height of 600, a point at model (0.02, 0.05)
                                    // lands at screen (300 + 20, 600 − (100 + 50)) = (320, 450).
                                    case viewDirection.FRONT_VIEW:
                                        ePt[j].x = m_x0 + d_s * uPt.x;
                                        // Screen y grows downwards, so front and side views flip
                                        // the model y against the form height. The top view maps
                                        // model z straight to screen y with no flip.
                                        ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y);
                                        break;
                                    // In the left side view, screen x comes from model z. Two
                                    // points that differ only in model x therefore project onto
                                    // the same screen point.
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        ePt[j].x = m_z0 + d_s * uPt.z;
                                        ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y); ;
                                        break;
                                    // The top view writes model z into screen y without a flip, so
                                    // larger z values appear lower on the form.
                                    case viewDirection.TOP_VIEW:
                                        ePt[j].x = m_x0 + d_s * uPt.x;
                                        ePt[j].y = m_z0 + d_s * uPt.z;
                                        break;
                                }
                                // The projected point is flat: z is cleared, so the segment test
                                // works on pure screen coordinates in the same units as the mouse.
                                ePt[j].z = 0;
                                ePt[j].inUse = true;
                            }

                            // Copying the first point into slot n closes the ring, so the segment
                            // loop also tests the edge from the last point back to the first. ePt
                            // holds n + 1 entries for this reason.
                            ePt[n] = ePt[0];

                            // With n = 24 this loop tests 24 segments. The last runs from point 23
                            // to slot 24, which holds a copy of point 0.
                            for (j = 0; j < n; j++)
                            {
                                // The mouse point is rebuilt for every segment from the same mouse
                                // argument. Its coordinates stay fixed for the whole call, because
                                // pt1 is a struct local passed by value.
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // End points are copied field by field into the shared sLine,
                                // replacing those of the previous segment. Both ends are then
                                // marked in use before the test.
                                sLine.pt1.x = ePt[j].x;
                                sLine.pt1.y = ePt[j].y;
                                sLine.pt2.x = ePt[j + 1].x;
                                sLine.pt2.y = ePt[j + 1].y;
                                sLine.pt1.inUse = true;
                                sLine.pt2.inUse = true;

                                // Only segments accepted by Point_in_Rect_Scanner are measured, so
                                // the distance call is skipped for most edges.
                                if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                {
                                    // The distance is measured in screen pixels, the same units as
                                    // the mouse position. snapValue therefore acts as a pixel
                                    // tolerance that does not change with zoom.
                                    r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                    // The test is strict, so a distance exactly equal to snapValue
                                    // is a miss. Comparing the absolute value makes the result the
                                    // same whichever sign the distance is returned with.
                                    if (Math.Abs(r1) < Model.modelParam.snapValue) 
                                    {
                                        // find damper index of microbe b
                                        for (c = 1; c <= Model.lastDamper; c++)
                                        {
                                            // If no damper refers to microbe b, a snapping ring
                                            // produces no record. The loop then ends without
                                            // returning, and testing goes on with the next ring
                                            // segment.
                                            if (Model.dampPtr[c].bObj != b)
                                                continue;

                                            // For a damper, the damper table index c is recorded
                                            // rather than the microbe slot b, together with
                                            // CURSOR_ON_DAMPER and the microbe's primitive type.
                                            pushZeiger( mouse,
                                                 (int)objectType.DAMPER, c, 0, 0, 0, (int)pointerType.CURSOR_ON_DAMPER,
                                                 (int)Model.objM[b].primType, 0, 0, 0, (int)vertexPriority.SELECTED);

                                            // The first damper entry linked to b is the one
                                            // recorded, and returning here stops the scan over all
                                            // later segments and slots.
                                            return true;
                                        }
                                    }
                                }
                            }
                        }

                        // Reaching this point means neither damper ring came within snapValue of
                        // the mouse. The outer loop continues with the next microbe slot.
                        break;

                    // Actuators repeat the damper logic step for step. The differences are that
                    // they read the link table actrPtr with its count lastActuator, and that a hit
                    // is recorded as CURSOR_ON_ACTU.
                    case objectType.ACTUATOR:

                        r = Model.objM[b].primData.radius;
                        phiDelta = 2 * Math.PI / n; // degree between two points on circle

                        // Pass 1 uses basisPt. Pass 2 uses the L1 / L0 point of the first linked
                        // actuator, or the basis point again when no actuator is linked to this
                        // microbe.
                        for (i = 1; i <= 2; i++)
                        {
                            if (i == 1)
                            {
                                x = Model.objM[b].primData.basisPt.x;
                                y = Model.objM[b].primData.basisPt.y;
                                z = Model.objM[b].primData.basisPt.z;
                            }
                            else
                            {
                                Boolean bfound = false;
                                // Same placement rule as for dampers, using the actuator table:
                                // the second ring sits at L1 / L0 along the basis-to-top axis.
                                for (c = 1; c <= Model.lastActuator && !bfound; c++)
                                {
                                    if (Model.actrPtr[c].bObj == b)
                                    {
                                        // Worked example: L0 = 0.5 and L1 = 0.4 give a factor of
                                        // 0.8. With an axis from basis y = 0 to top y = 0.1, the
                                        // second ring sits at y = 0.08. With L0 equal to zero,
                                        // double division yields an infinite or NaN factor instead
                                        // of throwing.
                                        r2 = Model.actrPtr[c].L0;
                                        r3 = Model.actrPtr[c].L1;
                                        x = Model.objM[b].primData.basisPt.x;
                                        y = Model.objM[b].primData.basisPt.y;
                                        z = Model.objM[b].primData.basisPt.z;
                                        x = x + (r3 / r2) * (Model.objM[b].primData.topPt.x - Model.objM[b].primData.basisPt.x);
                                        y = y + (r3 / r2) * (Model.objM[b].primData.topPt.y - Model.objM[b].primData.basisPt.y);
                                        z = z + (r3 / r2) * (Model.objM[b].primData.topPt.z - Model.objM[b].primData.basisPt.z);
                                        bfound = true;
                                    }
                                }
                            }

                            // The actuator rings are built, rotated, shifted and projected exactly
                            // like the damper rings. A change to either projection must be copied
                            // to the other to keep both kinds of hit aligned with each other.
                            for (j = 0; j < n; j++)
                            {
                                tPt.x = x + (r * Math.Cos(j * phiDelta));
                                tPt.y = y + (r * Math.Sin(j * phiDelta));
                                tPt.z = z;
                                tPt.inUse = true;

                                uPt = Model.objM[b].RT.TransformCoord(tPt);
                                uPt.x = uPt.x + Model.objM[b].bPt.x;
                                uPt.y = uPt.y + Model.objM[b].bPt.y;
                                uPt.z = uPt.z + Model.objM[b].bPt.z;

                                switch (theViewData.viewType)
                                {
                                    case viewDirection.FRONT_VIEW:
                                        ePt[j].x = m_x0 + d_s * uPt.x;
                                        ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y);
                                        break;
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        ePt[j].x = m_z0 + d_s * uPt.z;
                                        ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y); ;
                                        break;
                                    case viewDirection.TOP_VIEW:
                                        ePt[j].x = m_x0 + d_s * uPt.x;
                                        ePt[j].y = m_z0 + d_s * uPt.z;
                                        break;
                                }
                                ePt[j].z = 0;
                                ePt[j].inUse = true;
                            }

                            ePt[n] = ePt[0];

                            for (j = 0; j < n; j++)
                            {
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                sLine.pt1.x = ePt[j].x;
                                sLine.pt1.y = ePt[j].y;
                                sLine.pt2.x = ePt[j + 1].x;
                                sLine.pt2.y = ePt[j + 1].y;
                                sLine.pt1.inUse = true;
                                sLine.pt2.inUse = true;

                                if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                {
                                    r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);

                                    if (Math.Abs(r1) < Model.modelParam.snapValue)
                                    {
                                        // find actuator index of microbe b
                                        for (c = 1; c <= Model.lastActuator; c++)
                                        {
                                            // Only an actuator whose bObj equals b is reported.
                                            // The lowest-numbered matching entry wins and ends the
                                            // scan.
                                            if (Model.actrPtr[c].bObj != b)
                                                continue;

                                            // For an actuator, the actuator table index c is
                                            // recorded rather than the microbe slot b.
                                            pushZeiger( mouse,
                                                 (int)objectType.ACTUATOR, c, 0, 0,
                                                 0, (int)pointerType.CURSOR_ON_ACTU,
                                                 (int)Model.objM[b].primType, 0, 0, 0,
                                                 (int)vertexPriority.SELECTED);

                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                        // No actuator ring snapped, so the outer loop moves on to the next slot.
                        break;

                    case objectType.MICROBE:
                        // search for exact primitive type
                        switch (Model.objM[b].primType) // search for type of primitive
                        {

                            case primitiveType.SPHERE:
                                // A sphere is tested against its silhouette circle only. The hit
                                // band is |distance to centre − projected radius| < snapValue, so
                                // clicking deep inside the circle does not select it. The radius
                                // and centre are truncated to whole pixels.
                                r = (int)(d_s * Model.objM[b].objSize);
                                // Starting r1 at double.MaxValue keeps |r1 − r| far above any
                                // snapValue when no view case below assigns a distance.
                                r1 = double.MaxValue;

                                // Worked example: a centre projected to (200, 150), a radius of 40
                                // pixels and a mouse at (240, 153) give r1 = √(1600 + 9) ≈ 40.11.
                                // Then |r1 − r| ≈ 0.11, which is a hit for any snapValue above
                                // that.
                                switch (theViewData.viewType)
                                {
                                    case viewDirection.FRONT_VIEW:
                                        x = (int)(m_x0 + d_s * Model.objM[b].bPt.x);
                                        y = viewHeight - (int)(m_y0 + d_s * Model.objM[b].bPt.y);
                                        r1 = Math.Sqrt((mouse.X - x) * (mouse.X - x) + ((mouse.Y - y) * (mouse.Y - y)));
                                        break;
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        // In the side view, the centre's screen x comes from model
                                        // z and is held in z rather than x. The distance below is
                                        // therefore formed from mouse.X − z.
                                        z = (int)(m_z0 + d_s * Model.objM[b].bPt.z);
                                        y = viewHeight - (int)(m_y0 + d_s * Model.objM[b].bPt.y);
                                        r1 = Math.Sqrt((mouse.X - z) * (mouse.X - z) + ((mouse.Y - y) * (mouse.Y - y)));
                                        break;
                                    case viewDirection.TOP_VIEW:
                                        x = (int)(m_x0 + d_s * Model.objM[b].bPt.x);
                                        z = (int)(m_z0 + d_s * Model.objM[b].bPt.z);
                                        r1 = Math.Sqrt((mouse.X - x) * (mouse.X - x) + ((mouse.Y - z) * (mouse.Y - z)));
                                        break;
                                    case viewDirection.BOTTOM_VIEW:
                                        break;
                                    case viewDirection.PERSPECTIVE_VIEWPOINT:
                                        break;
                                    case viewDirection.PERSPECTIVE_ISOMETRIC:
                                        break;
                                }

                                // For bottom and perspective views no distance is computed, so
                                // nothing is hit there.
                                if (Math.Abs(r1 - r) < Model.modelParam.snapValue)
                                {
                                    // The sphere is recorded with its slot b, CURSOR_ON_MICROBE
                                    // and the SPHERE code. No edge index is given, because the
                                    // silhouette is a single circle.
                                    pushZeiger( mouse, 0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                (int)primitiveType.SPHERE, 0, 0, 0, (int)vertexPriority.SELECTED);

                                    return true;
                                }

                                break;

                            // The full torus is tested as one circle of radius primData.radius
                            // around cPt, lying in the local xy plane. Its segments are built
                            // pairwise, with both end points computed anew for each segment.
                            case primitiveType.TORUS:

                                // The mouse point is set once for the whole branch, because every
                                // torus segment is compared with the same pt1.
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                r = Model.objM[b].primData.radius;
                                // A full torus uses a sweep of 2π. This gives q = n = 24 segments
                                // of 15° each, starting at π/2 − π = −π/2.
                                r1 = 2 * Math.PI;
                                q = (int)(n * r1 / (2 * Math.PI));
                                // At least 5 segments are used, so very short arcs still get a
                                // usable outline.
                                if (q < 5) q = 5;
                                // The arc is centred on the local +y direction (π/2) and spans
                                // half the sweep on each side. For example, a sweep of π/2 gives q
                                // = 6, a start angle of π/4 and a step of 15°.
                                r2 = (double)(Math.PI / 2 - 0.5 * r1);
                                r3 = (double)(r1 / q);

                                // cPt is the arc centre in the local frame and bPt the microbe's
                                // position in the model. Both are read once before the segment
                                // loop and stay fixed during it.
                                X = Model.objM[b].cPt.x;
                                Y = Model.objM[b].cPt.y;
                                Z = Model.objM[b].cPt.z;
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;

                                // The projected end points start at zero so that they are
                                // definitely assigned before sLine reads them; only the view cases
                                // below give them real values.
                                y1 = x2 = x3 = y2 = (float)0;
                                // Segment c runs from angle r2 + c·r3 to r2 + (c + 1)·r3. For the
                                // full sweep, c = 0 spans −90° to −75° and c = 23 ends at 270°,
                                // the same direction as the start, so the circle closes without a
                                // copied point.
                                for (c = 0; c < q; c++)
                                {

                                    // r1 held the sweep until here and is reused from now on as
                                    // the angle of each segment end. q, r2 and r3 were already
                                    // derived from it, so the sweep must not be read from r1 after
                                    // this point.
                                    r1 = (double)(r2 + c * r3);

                                    // The arc points lie in the local xy plane at z = 0 until the
                                    // cPt offset is added below.
                                    tPt1.x = r * Math.Cos(r1);
                                    tPt1.y = r * Math.Sin(r1);
                                    tPt1.z = 0;
                                    tPt1.inUse = true;

                                    r1 = (double)(r2 + (c + 1) * r3);

                                    tPt2.x = r * Math.Cos(r1);
                                    tPt2.y = r * Math.Sin(r1);
                                    tPt2.z = 0;
                                    tPt2.inUse = true;

                                    // The cPt offset is added before the rotation and bPt after
                                    // it. The arc centre therefore turns with the object, while
                                    // bPt only moves the result.
                                    tPt1.x += X;
                                    tPt1.y += Y;
                                    tPt1.z += Z;
                                    tPt2.x += X;
                                    tPt2.y += Y;
                                    tPt2.z += Z;

                                    tPt1 = Model.objM[b].RT.TransformCoord(tPt1);
                                    tPt2 = Model.objM[b].RT.TransformCoord(tPt2);

                                    tPt1.x += x;
                                    tPt1.y += y;
                                    tPt1.z += z;
                                    tPt2.x += x;
                                    tPt2.y += y;
                                    tPt2.z += z;

                                    // Only side, front and top views set the projected ends. The
                                    // side view again takes model z as screen x and flips model y
                                    // about the form height.
                                    switch (theViewData.viewType)
                                    {
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            x2 = (float)(m_z0 + d_s * tPt1.z);
                                            y1 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                            x3 = (float)(m_z0 + d_s * tPt2.z);
                                            y2 = (float)(viewHeight - (m_y0 + d_s * tPt2.y));
                                            break;
                                        case viewDirection.FRONT_VIEW:
                                            x2 = (float)(m_x0 + d_s * tPt1.x);
                                            y1 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                            x3 = (float)(m_x0 + d_s * tPt2.x);
                                            y2 = (float)(viewHeight - (m_y0 + d_s * tPt2.y));
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            x2 = (float)(m_x0 + d_s * tPt1.x);
                                            y1 = (float)(m_z0 + d_s * tPt1.z);
                                            x3 = (float)(m_x0 + d_s * tPt2.x);
                                            y2 = (float)(m_z0 + d_s * tPt2.z);
                                            break;
                                    }

                                    sLine.pt1.x = x2;
                                    sLine.pt1.y = y1;
                                    sLine.pt2.x = x3;
                                    sLine.pt2.y = y2;

                                    if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                    {

                                        r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                        if (Math.Abs(r1) < Model.modelParam.snapValue)
                                        {
                                            // A microbe that belongs to a defined group is
                                            // reported as CURSOR_ON_GROUP, so the hit can act on
                                            // the group. If its group number matches no entry up
                                            // to lastGroupProperty, it falls through and is
                                            // reported as a single microbe.
                                            if (Model.objM[b].hasGroupProperty == true)
                                            {
                                                // Group entries are searched from 1 to
                                                // lastGroupProperty inclusive, and the first entry
                                                // whose grpNr equals the microbe's objGroupNr
                                                // decides.
                                                for (f = 1; f <= Model.lastGroupProperty; f++)
                                                {
                                                    if (Model.objM[b].objGroupNr == Model.groupProp[f].grpNr) // nr gefunden
                                                    {
                                                        // A group hit still records slot b and the same
                                                        // primitive code as a single hit. Only the pointer
                                                        // type differs from the single-microbe record that
                                                        // follows the group search.
                                                        pushZeiger(mouse, 0, b, 0, 0, 0,
                                                            (int)pointerType.CURSOR_ON_GROUP, (int)primitiveType.TORUS_SEGMENT_2,
                                                            0, 0, 0, (int)vertexPriority.SELECTED);

                                                        return true;
                                                    }
                                                }
                                            }

                                            pushZeiger(mouse, 0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                      (int)primitiveType.TORUS_SEGMENT_2, 0, 0, 0, (int)vertexPriority.SELECTED);
                                            return true;
                                        }
                                    }
                                }

                                break;

                            case primitiveType.TORUS_SEGMENT:

                                // As with the sphere, the starting value double.MaxValue makes the
                                // band test fail for views that have no case.
                                r1 = double.MaxValue;

                                switch (theViewData.viewType)
                                {
                                    case viewDirection.FRONT_VIEW:
                                        // The centre projection mirrors the sphere branch: the
                                        // whole-pixel centre is compared with the mouse by
                                        // straight-line distance. The band is a full circle around
                                        // bPt, whatever the segment's angular extent.
                                        x = (int)(m_x0 + d_s * Model.objM[b].bPt.x);
                                        y = viewHeight - (int)(m_y0 + d_s * Model.objM[b].bPt.y);
                                        r1 = Math.Sqrt((mouse.X - x) * (mouse.X - x) + ((mouse.Y - y) * (mouse.Y - y)));
                                        break;
                                    case viewDirection.SIDE_VIEW_LEFT:
                                        z = (int)(m_z0 + d_s * Model.objM[b].bPt.z);
                                        y = viewHeight - (int)(m_y0 + d_s * Model.objM[b].bPt.y);
                                        r1 = Math.Sqrt((mouse.X - z) * (mouse.X - z) + ((mouse.Y - y) * (mouse.Y - y)));
                                        break;
                                    case viewDirection.TOP_VIEW:
                                        x = (int)(m_x0 + d_s * Model.objM[b].bPt.x);
                                        z = (int)(m_z0 + d_s * Model.objM[b].bPt.z);
                                        r1 = Math.Sqrt((mouse.X - x) * (mouse.X - x) + ((mouse.Y - z) * (mouse.Y - z)));
                                        break;
                                }

                                // A torus segment uses the same centre-distance band test as a
                                // sphere, with primData.radius scaled to pixels and truncated.
                                r = (int)(d_s * Model.objM[b].primData.radius);
                                // Worked example: a projected radius of 80 pixels and a mouse 83
                                // pixels from the centre give |83 − 80| = 3. This is a hit only if
                                // snapValue is larger than 3.
                                if (Math.Abs(r1 - r) < Model.modelParam.snapValue)
                                {
                                    pushZeiger( mouse, 0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                (int)primitiveType.TORUS_SEGMENT, 0, 0, 0,(int)vertexPriority.SELECTED);

                                    return true;
                                }
                                break;

                            case primitiveType.TORUS_SEGMENT_2:

                                // The mouse point is set once, because all arc segments of this
                                // branch are tested against it.
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // radius sets the arc size. sweepAngle, in radians, sets both the
                                // angular span and, through q, the number of segments.
                                r = Model.objM[b].primData.radius;
                                r1 = Model.objM[b].primData.sweepAngle;
                                // The segment count follows the sweep at n segments per full turn.
                                // For example, a sweep of π gives 12 segments of 15°, with a
                                // minimum of 5.
                                q = (int)(n * r1 / (2 * Math.PI));
                                if (q < 5) q = 5;
                                // Centring the sweep on π/2 makes the arc symmetric about the
                                // local y axis. A sweep of π spans from 0 to π.
                                r2 = (double)((Math.PI / 2) - 0.5 * r1);
                                // r3 is the angle per segment. A sweep of π over 12 segments gives
                                // π / 12, which is 15°. A sweep of zero still gives q = 5 but r3 =
                                // 0, so every segment collapses to a single point.
                                r3 = (double)(r1 / q);

                                // cPt shifts the arc before rotation and bPt places it after, in
                                // the same order as the full torus branch.
                                X = Model.objM[b].cPt.x;
                                Y = Model.objM[b].cPt.y;
                                Z = Model.objM[b].cPt.z;
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;

                                y1 = x2 = x3 = y2 = (float)0;
                                // For a sweep of π the first segment runs from 0° to 15° and the
                                // last from 165° to 180°. No segment joins the two ends, so the
                                // open side of the arc is not part of the outline.
                                for (c = 0; c < q; c++)
                                {
                                    // r1 is reused as the current angle once q and r3 have been
                                    // derived from the sweep.
                                    r1 = (double)(r2 + c * r3);

                                    tPt1.x = r * Math.Cos(r1);
                                    tPt1.y = r * Math.Sin(r1);
                                    tPt1.z = 0;
                                    tPt1.inUse = true;

                                    r1 = (double)(r2 + (c + 1) * r3);

                                    tPt2.x = (double)(r * Math.Cos(r1));
                                    tPt2.y = (double)(r * Math.Sin(r1));
                                    tPt2.z = 0;
                                    tPt2.inUse = true;

                                    tPt1.x += X;
                                    tPt1.y += Y;
                                    tPt1.z += Z;
                                    tPt2.x += X;
                                    tPt2.y += Y;
                                    tPt2.z += Z;

                                    tPt1 = Model.objM[b].RT.TransformCoord(tPt1);
                                    tPt2 = Model.objM[b].RT.TransformCoord(tPt2);

                                    tPt1.x += x;
                                    tPt1.y += y;
                                    tPt1.z += z;
                                    tPt2.x += x;
                                    tPt2.y += y;
                                    tPt2.z += z;

                                    switch (theViewData.viewType)
                                    {
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            x2 = (float)(m_z0 + d_s * tPt1.z);
                                            y1 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                            x3 = (float)(m_z0 + d_s * tPt2.z);
                                            y2 = (float)(viewHeight - (m_y0 + d_s * tPt2.y));
                                            break;
                                        case viewDirection.FRONT_VIEW:
                                            x2 = (float)(m_x0 + d_s * tPt1.x);
                                            y1 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                            x3 = (float)(m_x0 + d_s * tPt2.x);
                                            y2 = (float)(viewHeight - (m_y0 + d_s * tPt2.y));
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            x2 = (float)(m_x0 + d_s * tPt1.x);
                                            y1 = (float)(m_z0 + d_s * tPt1.z);
                                            x3 = (float)(m_x0 + d_s * tPt2.x);
                                            y2 = (float)(m_z0 + d_s * tPt2.z);
                                            break;
                                    }

                                    sLine.pt1.x = x2;
                                    sLine.pt1.y = y1;
                                    sLine.pt2.x = x3;
                                    sLine.pt2.y = y2;

                                    if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                    {
                                        r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                        if (Math.Abs(r1) < Model.modelParam.snapValue)
                                        {
                                            // Group handling matches the full torus branch: a
                                            // group number found among the group entries turns the
                                            // record into CURSOR_ON_GROUP for slot b.
                                            if (Model.objM[b].hasGroupProperty == true)
                                            {
                                                for (f = 1; f <= Model.lastGroupProperty; f++)
                                                {
                                                    if (Model.objM[b].objGroupNr == Model.groupProp[f].grpNr) // nr gefunden
                                                    {
                                                        pushZeiger(mouse, 0, b, 0, 0, 0,
                                                            (int)pointerType.CURSOR_ON_GROUP, (int)primitiveType.TORUS_SEGMENT_2,
                                                            0, 0, 0, (int)vertexPriority.SELECTED);

                                                        return true;
                                                    }
                                                }
                                            }

                                            pushZeiger(mouse, 0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                      (int)primitiveType.TORUS_SEGMENT_2, 0, 0, 0, (int)vertexPriority.SELECTED);

                                            return true;
                                        }
                                    }
                                }

                                break;

                            case primitiveType.CYLINDER:
                            case primitiveType.TUBE_SURFACE:
                            case primitiveType.CYLINDER_BEVELLED:

                                // CYLINDER, TUBE_SURFACE and CYLINDER_BEVELLED share this branch,
                                // and all three use one radius for both end rings. They differ
                                // only in the primitive code passed on with a hit.
                                r = Model.objM[b].primData.radius;
                                // Only the two end rings, at basisPt and topPt, are tested. The
                                // straight side lines of the silhouette take no part in the hit.
                                phiDelta = 2 * Math.PI / n; // Winkel pro Kreisintervallteilung

                                // Unlike the damper case, the second ring sits directly at topPt,
                                // so both ends of the axis are always covered.
                                for (i = 1; i <= 2; i++)
                                {
                                    if (i == 1)
                                    {
                                        x = Model.objM[b].primData.basisPt.x;
                                        y = Model.objM[b].primData.basisPt.y;
                                        z = Model.objM[b].primData.basisPt.z;
                                    }
                                    else
                                    {
                                        x = Model.objM[b].primData.topPt.x;
                                        y = Model.objM[b].primData.topPt.y;
                                        z = Model.objM[b].primData.topPt.z;
                                    }

                                    // Each ring lies in the local plane of constant z through its
                                    // centre. The ring planes are square to the axis only when
                                    // basisPt and topPt differ in local z alone.
                                    for (j = 0; j < n; j++)
                                    {
                                        tPt.x = x + (r * Math.Cos(j * phiDelta));
                                        tPt.y = y + (r * Math.Sin(j * phiDelta));
                                        tPt.z = z;
                                        tPt.inUse = true;

                                        uPt = Model.objM[b].RT.TransformCoord(tPt);
                                        uPt.x = uPt.x + Model.objM[b].bPt.x;
                                        uPt.y = uPt.y + Model.objM[b].bPt.y;
                                        uPt.z = uPt.z + Model.objM[b].bPt.z;

                                        switch (theViewData.viewType)
                                        {
                                            case viewDirection.FRONT_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y);
                                                break;
                                            case viewDirection.SIDE_VIEW_LEFT:
                                                ePt[j].x = m_z0 + d_s * uPt.z;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y); ;
                                                break;
                                            case viewDirection.TOP_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = m_z0 + d_s * uPt.z;
                                                break;
                                        }
                                        ePt[j].z = 0;
                                        ePt[j].inUse = true;
                                    }

                                    ePt[n] = ePt[0];

                                    for (j = 0; j < n; j++)
                                    {
                                        pt1.x = mouse.X;
                                        pt1.y = mouse.Y;
                                        pt1.z = 0;
                                        pt1.inUse = true;

                                        sLine.pt1.x = ePt[j].x;
                                        sLine.pt1.y = ePt[j].y;
                                        sLine.pt2.x = ePt[j + 1].x;
                                        sLine.pt2.y = ePt[j + 1].y;
                                        sLine.pt1.inUse = true;
                                        sLine.pt2.inUse = true;

                                        if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                        {
                                            r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                            if (Math.Abs(r1) < Model.modelParam.snapValue)
                                            {
                                                // The stored primType is recorded with slot b, so
                                                // the caller can tell which of the three shared
                                                // types was hit.
                                                pushZeiger( mouse,
                                                    0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                   (int)Model.objM[b].primType, 0, 0, 0,(int)vertexPriority.SELECTED);

                                                return true;
                                            }
                                        }
                                    }
                                }
                                break;

                            case primitiveType.TUBE:

                                phiDelta = 2 * Math.PI / n; // Winkel pro Kreisintervallteilung

                                // A tube has four rings. Passes 1 and 2 use radius and radius2 at
                                // basisPt, and passes 3 and 4 use them again at topPt.
                                for (i = 1; i <= 4; i++)
                                {
                                    // r is reset to the outer radius on every pass, because passes
                                    // 2 and 4 replace it with radius2.
                                    r = Model.objM[b].primData.radius;

                                    // Passes 1 and 2 share basisPt, and passes 3 and 4 share
                                    // topPt. At each end the outer ring is tested before the inner
                                    // one, and the first ring within snapValue ends the scan.
                                    if (i <= 2)
                                    {
                                        x = Model.objM[b].primData.basisPt.x;
                                        y = Model.objM[b].primData.basisPt.y;
                                        z = Model.objM[b].primData.basisPt.z;
                                        if (i == 2) r = Model.objM[b].primData.radius2;
                                    }
                                    else
                                    {
                                        x = Model.objM[b].primData.topPt.x;
                                        y = Model.objM[b].primData.topPt.y;
                                        z = Model.objM[b].primData.topPt.z;
                                        if (i == 4) r = Model.objM[b].primData.radius2;
                                    }

                                    for (j = 0; j < n; j++)
                                    {
                                        tPt.x = x + (r * Math.Cos(j * phiDelta));
                                        tPt.y = y + (r * Math.Sin(j * phiDelta));
                                        tPt.z = z;
                                        tPt.inUse = true;

                                        uPt = Model.objM[b].RT.TransformCoord(tPt);
                                        uPt.x = uPt.x + Model.objM[b].bPt.x;
                                        uPt.y = uPt.y + Model.objM[b].bPt.y;
                                        uPt.z = uPt.z + Model.objM[b].bPt.z;

                                        switch (theViewData.viewType)
                                        {
                                            case viewDirection.FRONT_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y);
                                                break;
                                            case viewDirection.SIDE_VIEW_LEFT:
                                                ePt[j].x = m_z0 + d_s * uPt.z;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y); ;
                                                break;
                                            case viewDirection.TOP_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = m_z0 + d_s * uPt.z;
                                                break;
                                        }
                                        ePt[j].z = 0;
                                        ePt[j].inUse = true;
                                    }

                                    ePt[n] = ePt[0];

                                    for (j = 0; j < n; j++)
                                    {
                                        pt1.x = mouse.X;
                                        pt1.y = mouse.Y;
                                        pt1.z = 0;
                                        pt1.inUse = true;

                                        sLine.pt1.x = ePt[j].x;
                                        sLine.pt1.y = ePt[j].y;
                                        sLine.pt2.x = ePt[j + 1].x;
                                        sLine.pt2.y = ePt[j + 1].y;
                                        sLine.pt1.inUse = true;
                                        sLine.pt2.inUse = true;

                                        if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                        {
                                            r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                            if (Math.Abs(r1) < Model.modelParam.snapValue)
                                            {
                                                // All four tube rings produce the same record. The
                                                // caller therefore learns which tube was hit, but
                                                // not which ring.
                                                pushZeiger( mouse,
                                                    0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                   (int)primitiveType.TUBE, 0, 0, 0,(int)vertexPriority.SELECTED);

                                                return true;
                                            }
                                        }
                                    }
                                }
                                break;

                            case primitiveType.TUBE_SEGMENT:

                                // The view values are read again here. They equal those read at
                                // the start of the method.
                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;

                                // d_1 is the sweep angle in radians. It decides both the number of
                                // arc points and their spacing.
                                d_1 = Model.objM[b].primData.sweepAngle;
                                phiDelta = 2 * Math.PI / n; //deltaphi 
                                // A tube segment arc gets twice the ring density: q = 2 · sweep /
                                // (2π / n). For example, a sweep of π gives q = 24 segments of
                                // 7.5°. The minimum is 3.
                                q = (int)(2 * d_1 / phiDelta);
                                if (q < 3) q = 3;
                                // phiDelta now holds the real step d_1 / q. For a sweep of 100°
                                // (1.745 rad), q = (int)(3.491 / 0.2618) = 13, and the step is
                                // about 7.7°.
                                phiDelta = d_1 / q;
                                // d_r, which is π/2, is the direction the arc is centred on. Half
                                // the sweep lies on each side of it.
                                d_r = Math.PI / 2;

                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // The arc is open: q + 1 points give q segments, with no closing
                                // edge. Points are stored as whole pixels.
                                Point[] mousePt1 = new Point[q + 1];

                                // Four open arcs are tested in this order: outer radius at the
                                // basis, outer at the top, inner at the basis, inner at the top.
                                // The first one within snapValue wins.
                                for ( k = 1; k <= 2; k++) //  outer and inner radius
                                {

                                    // radius is the outer arc and radius2 the inner one. Both use
                                    // the same angles, so their points line up radially.
                                    if (k == 1)
                                        r = Model.objM[b].primData.radius;
                                    else
                                        r = Model.objM[b].primData.radius2;

                                    for ( k1 = 1; k1 <= 2; k1++) // upper and lower circle
                                    {

                                        if (k1 == 1)
                                        {
                                            x = Model.objM[b].primData.basisPt.x;
                                            // The cPt.y offset is added to the ring height before
                                            // the rotation. This shifts both arcs along the local
                                            // y axis.
                                            y = Model.objM[b].primData.basisPt.y + Model.objM[b].cPt.y;
                                            z = Model.objM[b].primData.basisPt.z;
                                        }
                                        else
                                        {
                                            x = Model.objM[b].primData.topPt.x;
                                            y = Model.objM[b].primData.topPt.y + Model.objM[b].cPt.y;
                                            z = Model.objM[b].primData.topPt.z;
                                        }

                                        // j runs up to q inclusive, which fills all q + 1 entries
                                        // of mousePt1 before any segment is tested.
                                        for ( j = 0; j <= q; j++)
                                        {
                                            // The angles run from π/2 − sweep/2 to π/2 + sweep/2,
                                            // centred on the local +y direction like the torus
                                            // segment.
                                            d_p = j * phiDelta + d_r - .5 * d_1;
                                            tPt.x = x + (r * Math.Cos(d_p));
                                            tPt.y = y + (r * Math.Sin(d_p));
                                            tPt.z = z;
                                            tPt.inUse = true;

                                            uPt = Model.objM[b].RT.TransformCoord(tPt);
                                            uPt.x = uPt.x + Model.objM[b].bPt.x;
                                            uPt.y = uPt.y + Model.objM[b].bPt.y;
                                            uPt.z = uPt.z + Model.objM[b].bPt.z;

                                            // Casting to int truncates toward zero, so each arc
                                            // point becomes a whole pixel before the segment test.
                                            // For a point at 341.8, the stored value is 341.
                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.FRONT_VIEW:
                                                    mousePt1[j].X = (int)(m_x0 + d_s * uPt.x);
                                                    mousePt1[j].Y = (int)(viewHeight - (m_y0 + d_s * uPt.y));
                                                    break;
                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    mousePt1[j].X = (int)(m_z0 + d_s * uPt.z);
                                                    mousePt1[j].Y = (int)(viewHeight - (m_y0 + d_s * uPt.y)); ;
                                                    break;
                                                case viewDirection.TOP_VIEW:
                                                    mousePt1[j].X = (int)(m_x0 + d_s * uPt.x);
                                                    mousePt1[j].Y = (int)(m_z0 + d_s * uPt.z);
                                                    break;
                                            }
                                        }

                                        // Segments join consecutive stored points only. The radial
                                        // edges between the inner and outer arcs, and the lines
                                        // between the basis and top arcs, are not part of this
                                        // test.
                                        for ( j = 0; j < q; j++)
                                        {
                                            sLine.pt1.x = mousePt1[j].X;
                                            sLine.pt1.y = mousePt1[j].Y;
                                            sLine.pt2.x = mousePt1[j + 1].X;
                                            sLine.pt2.y = mousePt1[j + 1].Y;
                                            sLine.pt1.inUse = true;
                                            sLine.pt2.inUse = true;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    pushZeiger( mouse,
                                                        0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                              (int)primitiveType.TUBE_SEGMENT, 0, 0, 0,(int)vertexPriority.SELECTED);
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            case primitiveType.CONE:

                                // r1 and r2 hold the base and top radii. r1 is later reused for
                                // distances, which is harmless here because it is read as the base
                                // radius only before the first segment test.
                                r1 = Model.objM[b].primData.radius;
                                r2 = Model.objM[b].primData.radius2;
                                phiDelta = 2 * Math.PI / n; // Winkel pro Kreisintervallteilung

                                // Pass 1 builds the base ring with r1 at basisPt, and pass 2
                                // builds the top ring with r2 at topPt. With radius2 equal to
                                // zero, the top ring collapses to one point and its segments have
                                // zero length.
                                for (i = 1; i <= 2; i++)
                                {
                                    if (i == 1)
                                    {
                                        x = Model.objM[b].primData.basisPt.x;
                                        y = Model.objM[b].primData.basisPt.y;
                                        z = Model.objM[b].primData.basisPt.z;
                                        r = r1;
                                    }
                                    else
                                    {
                                        x = Model.objM[b].primData.topPt.x;
                                        y = Model.objM[b].primData.topPt.y;
                                        z = Model.objM[b].primData.topPt.z;
                                        r = r2;
                                    }

                                    for (j = 0; j < n; j++)
                                    {
                                        tPt.x = x + (r * Math.Cos(j * phiDelta));
                                        tPt.y = y + (r * Math.Sin(j * phiDelta));
                                        tPt.z = z;
                                        tPt.inUse = true;

                                        uPt = Model.objM[b].RT.TransformCoord(tPt);
                                        uPt.x = uPt.x + Model.objM[b].bPt.x;
                                        uPt.y = uPt.y + Model.objM[b].bPt.y;
                                        uPt.z = uPt.z + Model.objM[b].bPt.z;

                                        switch (theViewData.viewType)
                                        {
                                            case viewDirection.FRONT_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y);
                                                break;
                                            case viewDirection.SIDE_VIEW_LEFT:
                                                ePt[j].x = m_z0 + d_s * uPt.z;
                                                ePt[j].y = viewHeight - (m_y0 + d_s * uPt.y); ;
                                                break;
                                            case viewDirection.TOP_VIEW:
                                                ePt[j].x = m_x0 + d_s * uPt.x;
                                                ePt[j].y = m_z0 + d_s * uPt.z;
                                                break;
                                        }
                                        ePt[j].z = 0;
                                        ePt[j].inUse = true;
                                    }

                                    ePt[n] = ePt[0];

                                    for (j = 0; j < n; j++)
                                    {
                                        pt1.x = mouse.X;
                                        pt1.y = mouse.Y;
                                        pt1.z = 0;
                                        pt1.inUse = true;

                                        sLine.pt1.x = ePt[j].x;
                                        sLine.pt1.y = ePt[j].y;
                                        sLine.pt2.x = ePt[j + 1].x;
                                        sLine.pt2.y = ePt[j + 1].y;
                                        sLine.pt1.inUse = true;
                                        sLine.pt2.inUse = true;

                                        if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                        {
                                            r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                            if (Math.Abs(r1) < Model.modelParam.snapValue)
                                            {
                                                // The stored primType, here CONE, is recorded
                                                // together with slot b.
                                                pushZeiger( mouse,
                                                    0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                   (int)Model.objM[b].primType, 0, 0, 0,
                                                       (int)vertexPriority.SELECTED);

                                                return true;
                                            }
                                        }
                                    }
                                }
                                break;

                            case primitiveType.CUBOID:
                                // The corner points in primData.surface are local offsets. Each
                                // one is turned by RT and then shifted by bPt, held in x, y and z,
                                // before scaling.
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;

                                // Side 1 - line 1
                                tPt = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt1);
                                // All three pixel coordinates are kept for every corner, each
                                // truncated to a whole pixel. The y flip is left until an edge is
                                // taken for a given view, so surfacePt holds unflipped values. For
                                // example, x0 = 300, d_s = 1000 and x + tPt.x = 0.0427 give 342.
                                surfacePt[1].x = (int)(m_x0 + d_s * (x + tPt.x));
                                surfacePt[1].y = (int)(m_y0 + d_s * (y + tPt.y));
                                surfacePt[1].z = (int)(m_z0 + d_s * (z + tPt.z));

                                // Side 1 - line 2
                                tPt1 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt2);
                                surfacePt[2].x = (int)(m_x0 + d_s * (x + tPt1.x));
                                surfacePt[2].y = (int)(m_y0 + d_s * (y + tPt1.y));
                                surfacePt[2].z = (int)(m_z0 + d_s * (z + tPt1.z));

                                // Side 1 - line 3
                                tPt2 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt3);
                                surfacePt[3].x = (int)(m_x0 + d_s * (x + tPt2.x));
                                surfacePt[3].y = (int)(m_y0 + d_s * (y + tPt2.y));
                                surfacePt[3].z = (int)(m_z0 + d_s * (z + tPt2.z));

                                // Side 1 - line 4
                                tPt3 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s1.pt4);
                                surfacePt[4].x = (int)(m_x0 + d_s * (x + tPt3.x));
                                surfacePt[4].y = (int)(m_y0 + d_s * (y + tPt3.y));
                                surfacePt[4].z = (int)(m_z0 + d_s * (z + tPt3.z));

                                // Side 2 - line 1
                                tPt = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt1);
                                surfacePt[5].x = (int)(m_x0 + d_s * (x + tPt.x));
                                surfacePt[5].y = (int)(m_y0 + d_s * (y + tPt.y));
                                surfacePt[5].z = (int)(m_z0 + d_s * (z + tPt.z));

                                // Side 2 - line 2
                                tPt1 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt2);
                                surfacePt[6].x = (int)(m_x0 + d_s * (x + tPt1.x));
                                surfacePt[6].y = (int)(m_y0 + d_s * (y + tPt1.y));
                                surfacePt[6].z = (int)(m_z0 + d_s * (z + tPt1.z));

                                // Side 2 - line 3
                                tPt2 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt3);
                                surfacePt[7].x = (int)(m_x0 + d_s * (x + tPt2.x));
                                surfacePt[7].y = (int)(m_y0 + d_s * (y + tPt2.y));
                                surfacePt[7].z = (int)(m_z0 + d_s * (z + tPt2.z));

                                // Side 2 - line 4
                                tPt3 = Model.objM[b].RT.TransformCoord(Model.objM[b].primData.surface.s2.pt4);
                                surfacePt[8].x = (int)(m_x0 + d_s * (x + tPt3.x));
                                surfacePt[8].y = (int)(m_y0 + d_s * (y + tPt3.y));
                                surfacePt[8].z = (int)(m_z0 + d_s * (z + tPt3.z));

                                // now build up the cuboid ( 12 lines of cuboid )

                                cLine[1].pt1 = surfacePt[1];
                                cLine[1].pt2 = surfacePt[2];

                                // Together with edge 1, edges 2 to 4 close the loop of side 1
                                // corners 1 → 2 → 3 → 4 → 1.
                                cLine[2].pt1 = surfacePt[2];
                                cLine[2].pt2 = surfacePt[3];

                                cLine[3].pt1 = surfacePt[3];
                                cLine[3].pt2 = surfacePt[4];

                                cLine[4].pt1 = surfacePt[4];
                                cLine[4].pt2 = surfacePt[1];
                                //-----------------
                                cLine[5].pt1 = surfacePt[5];
                                // Edges 5 to 8 close the loop of side 2 corners 5 → 6 → 7 → 8 → 5,
                                // in the same way as side 1.
                                cLine[5].pt2 = surfacePt[6];

                                cLine[6].pt1 = surfacePt[6];
                                cLine[6].pt2 = surfacePt[7];

                                cLine[7].pt1 = surfacePt[7];
                                cLine[7].pt2 = surfacePt[8];

                                cLine[8].pt1 = surfacePt[8];
                                cLine[8].pt2 = surfacePt[5];

                                //-----------------
                                cLine[9].pt1 = surfacePt[1];
                                // The connecting edges pair corner 1 with 6, 2 with 5, 3 with 8
                                // and 4 with 7. The two sides' stored point orders must follow
                                // this pairing for these edges to match the real cuboid.
                                cLine[9].pt2 = surfacePt[6];

                                cLine[10].pt1 = surfacePt[2];
                                cLine[10].pt2 = surfacePt[5];

                                cLine[11].pt1 = surfacePt[3];
                                cLine[11].pt2 = surfacePt[8];

                                cLine[12].pt1 = surfacePt[4];
                                cLine[12].pt2 = surfacePt[7];

                                // done

                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // m counts the edges that snap. Each hit edge is pushed with its
                                // edge number c. The method returns after the third hit, or after
                                // all 12 edges if at least one hit. A single call can therefore
                                // push up to three records.
                                m = 0;
                                // Edges are visited in number order from 1 to 12. Each edge that
                                // snaps is passed on with its number as the third integer argument
                                // of pushZeiger.
                                for (c = 1; c <= 12; c++)
                                {
                                    // The segment's first end is cleared and marked in use first.
                                    // Its second end is written only inside the view cases below.
                                    sLine.pt1.x = 0; sLine.pt1.y = 0; sLine.pt1.z = 0;
                                    sLine.pt1.inUse = true;

                                    switch (theViewData.viewType)
                                    {
                                        // The flip is applied here, as viewHeight minus the
                                        // already scaled whole-pixel corner y.
                                        case viewDirection.FRONT_VIEW:
                                            sLine.pt1.x = cLine[c].pt1.x;
                                            sLine.pt1.y = viewHeight - cLine[c].pt1.y;
                                            sLine.pt2.x = cLine[c].pt2.x;
                                            sLine.pt2.y = viewHeight - cLine[c].pt2.y;
                                            break;
                                        // The side view takes the stored corner z as screen x and
                                        // flips the corner y, in the same way as the ring
                                        // branches.
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            sLine.pt1.x = cLine[c].pt1.z;
                                            sLine.pt1.y = viewHeight - cLine[c].pt1.y;
                                            sLine.pt2.x = cLine[c].pt2.z;
                                            sLine.pt2.y = viewHeight - cLine[c].pt2.y;
                                            break;
                                        // The top view uses the stored corner z as screen y
                                        // without a flip, matching the top-view mapping of the
                                        // ring branches.
                                        case viewDirection.TOP_VIEW:
                                            sLine.pt1.x = cLine[c].pt1.x;
                                            sLine.pt1.y = cLine[c].pt1.z;
                                            sLine.pt2.x = cLine[c].pt2.x;
                                            sLine.pt2.y = cLine[c].pt2.z;
                                            break;
                                    }

                                    if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                    {
                                        r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                        if (Math.Abs(r1) < Model.modelParam.snapValue)
                                        {
                                            pushZeiger(mouse, 0, b, c, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                       (int)primitiveType.CUBOID, 0, 0, 0, (int)vertexPriority.SELECTED);
                                            m++;
                                            if (m >= 3) return true; // nur 1 Kantenlinie sollte gesehen werden
                                        }
                                    }
                                }
                                if (m > 0)
                                    return true;
                                break;

                            case primitiveType.PRISM_LINE_ARC:
                                // bPt is held in x, y and z and added during projection, after the
                                // contour points have been rotated.
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;
                                // The view origin and scale are read again here. They hold the
                                // same values as those read at the start of the call.
                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;
                                x2 = y2 = x3 = y3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // contourDataIdx links the microbe to an objCD contour entry,
                                // which in turn names the objED element that holds the outline
                                // points.
                                k = Model.objM[b].primData.contourDataIdx;
                                // A missing contour (index 0 or less) means nothing to test. The
                                // method then moves on to the next microbe.
                                if (k <= 0) break;

                                d = Model.objCD[k].polygonDataIdx;

                                if (Model.objED[d].elemType != elementType.POLYGON)
                                    break;

                                // The contour is walked as elemLength points in pData starting at
                                // pDataIdx. This gives elemLength − 1 segments. No closing edge
                                // from the last point back to the first is tested.
                                e = Model.objED[d].elemLength;
                                // c is the first pData index of the contour. The contour's points
                                // occupy the consecutive slots that follow it.
                                c = Model.objED[d].pDataIdx;

                                // Worked example: elemLength 4 with pDataIdx 100 tests the
                                // segments 100–101, 101–102 and 102–103. With elemLength 0 or 1
                                // the loop body does not run.
                                for (j = 0; j < e - 1; j++)
                                {
                                    // Prism outline points are rotated by RT only. The bPt offset
                                    // is added during projection below.
                                    tPt1 = Model.objM[b].RT.TransformCoord(Model.pData[c + j]);
                                    tPt2 = Model.objM[b].RT.TransformCoord(Model.pData[c + j + 1]);

                                    switch (theViewData.viewType)
                                    {
                                        case viewDirection.SIDE_VIEW_LEFT:
                                            x2 = (float)(m_z0 + d_s * (z + tPt1.z));
                                            y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                            x3 = (float)(m_z0 + d_s * (z + tPt2.z));
                                            y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt2.y)));
                                            break;
                                        case viewDirection.FRONT_VIEW:
                                            x2 = (float)(m_x0 + d_s * (x + tPt1.x));
                                            y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                            x3 = (float)(m_x0 + d_s * (x + tPt2.x));
                                            y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt2.y)));
                                            break;
                                        case viewDirection.TOP_VIEW:
                                            x2 = (float)(m_x0 + d_s * (x + tPt1.x));
                                            y2 = (float)(m_z0 + d_s * (z + tPt1.z));
                                            x3 = (float)(m_x0 + d_s * (x + tPt2.x));
                                            y3 = (float)(m_z0 + d_s * (z + tPt2.z));
                                            break;
                                    }

                                    sLine.pt1.x = x2;
                                    sLine.pt1.y = y2;
                                    sLine.pt2.x = x3;
                                    sLine.pt2.y = y3;

                                    if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                    {
                                        r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                        if (Math.Abs(r1) < Model.modelParam.snapValue)
                                        {
                                            pushZeiger( mouse,
                                                            0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                            (int)primitiveType.PRISM_LINE_ARC, 0, 0, 0,
                                                              (int)vertexPriority.SELECTED);

                                            return true;
                                        }
                                    }
                                }
                                break;

                            case primitiveType.PRISM:
                            case primitiveType.PRISM_QUAD_STRIP:
                            case primitiveType.TWIST:

                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;
                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;
                                x2 = y2 = x3 = y3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // The cross-section elements lie contiguously in objED, starting
                                // at crossSectionIdx and running for sectionLength entries.
                                d = Model.objM[b].primData.crossSectionIdx;
                                nx = Model.objM[b].primData.sectionLength;
                                // Elements d to d + sectionLength − 1 are visited in order. With
                                // sectionLength 0 nothing is tested and the microbe cannot be hit
                                // here.
                                for (c = 0; c < nx; c++)
                                {
                                    // Only POLYGON and QUAD_STRIP elements have cases. Elements of
                                    // any other type in the cross-section are passed over.
                                    switch (Model.objED[d + c].elemType)
                                    {

                                        case elementType.POLYGON:

                                            e = Model.objED[d + c].elemLength;
                                            dm = Model.objED[d + c].pDataIdx;
                                            // Polygon elements are tested as consecutive point
                                            // pairs, without a closing edge.
                                            for (f = 0; f < e - 1; f++)
                                            {
                                                // ePt slots 1 and 2 act as scratch end points here,
                                                // after rotation by RT. The bPt offset is added in
                                                // the view formulas below.
                                                ePt[1] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f]);
                                                ePt[2] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f + 1]);

                                                switch (theViewData.viewType)
                                                {
                                                    case viewDirection.SIDE_VIEW_LEFT:
                                                        x2 = (float)(m_z0 + d_s * (z + ePt[1].z));
                                                        y2 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[1].y)));
                                                        x3 = (float)(m_z0 + d_s * (z + ePt[2].z));
                                                        y3 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[2].y)));
                                                        break;
                                                    case viewDirection.FRONT_VIEW:
                                                        x2 = (float)(m_x0 + d_s * (x + ePt[1].x));
                                                        y2 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[1].y)));
                                                        x3 = (float)(m_x0 + d_s * (x + ePt[2].x));
                                                        y3 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[2].y)));
                                                        break;
                                                    case viewDirection.TOP_VIEW:
                                                        x2 = (float)(m_x0 + d_s * (x + ePt[1].x));
                                                        y2 = (float)(m_z0 + d_s * (z + ePt[1].z));
                                                        x3 = (float)(m_x0 + d_s * (x + ePt[2].x));
                                                        y3 = (float)(m_z0 + d_s * (z + ePt[2].z));
                                                        break;
                                                }

                                                sLine.pt1.x = x2;
                                                sLine.pt1.y = y2;
                                                sLine.pt2.x = x3;
                                                sLine.pt2.y = y3;

                                                if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                                {
                                                    r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                    if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                    {
                                                        // PRISM, PRISM_QUAD_STRIP and TWIST hits are all
                                                        // recorded with the PRISM code and no element or
                                                        // edge index.
                                                        pushZeiger( mouse,
                                                            0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                            (int)primitiveType.PRISM, 0, 0, 0,
                                                              (int)vertexPriority.SELECTED);

                                                        return true;
                                                    }
                                                }
                                            }

                                            break;
                                        case elementType.QUAD_STRIP:

                                            e = Model.objED[d + c].elemLength;
                                            dm = Model.objED[d + c].pDataIdx;
                                            // A quad strip stores points alternating between two
                                            // rails: a, b, c, d and so on. Stepping f by 2 tests
                                            // the a–c rail segment, then the b–d rail segment. For
                                            // example, with 6 points this tests 0–2 and 1–3, then
                                            // 2–4 and 3–5.
                                            for (f = 0; f < e - 2; f = f + 2)
                                            {

                                                // g = 1 tests the a–c rail segment and g = 2 the b–d
                                                // segment. With e = 5, f = 0 tests 0–2 and 1–3; f =
                                                // 2 tests 2–4 and skips the second rail, because 2 <
                                                // 2 fails.
                                                for (g = 1; g <= 2; g++)
                                                {
                                                    if (g == 1)
                                                    {
                                                        ePt[1] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f]); // point a
                                                        ePt[2] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f + 2]); // point c
                                                    }
                                                    else
                                                    {
                                                        // The second rail needs index f + 3, so it is tested
                                                        // only while f + 3 < e.
                                                        if (f < e - 3)
                                                        {
                                                            ePt[1] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f + 1]); // point b
                                                            ePt[2] = Model.objM[b].RT.TransformCoord(Model.pData[dm + f + 3]); // point d

                                                        }
                                                        else continue;
                                                    }

                                                    switch (theViewData.viewType)
                                                    {
                                                        case viewDirection.SIDE_VIEW_LEFT:
                                                            x2 = (float)(m_z0 + d_s * (z + ePt[1].z));
                                                            y2 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[1].y)));
                                                            x3 = (float)(m_z0 + d_s * (z + ePt[2].z));
                                                            y3 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[2].y)));
                                                            break;
                                                        case viewDirection.FRONT_VIEW:
                                                            x2 = (float)(m_x0 + d_s * (x + ePt[1].x));
                                                            y2 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[1].y)));
                                                            x3 = (float)(m_x0 + d_s * (x + ePt[2].x));
                                                            y3 = (float)(viewHeight - (m_y0 + d_s * (y + ePt[2].y)));
                                                            break;
                                                        case viewDirection.TOP_VIEW:
                                                            x2 = (float)(m_x0 + d_s * (x + ePt[1].x));
                                                            y2 = (float)(m_z0 + d_s * (z + ePt[1].z));
                                                            x3 = (float)(m_x0 + d_s * (x + ePt[2].x));
                                                            y3 = (float)(m_z0 + d_s * (z + ePt[2].z));
                                                            break;
                                                    }

                                                    sLine.pt1.x = x2;
                                                    sLine.pt1.y = y2;
                                                    sLine.pt2.x = x3;
                                                    sLine.pt2.y = y3;

                                                    if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                                    {
                                                        r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                        if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                        {
                                                            pushZeiger(mouse, 0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                                 (int)primitiveType.PRISM, 0, 0, 0,(int)vertexPriority.SELECTED);

                                                            return true;
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                    }
                                }

                                break;

                            case primitiveType.ROTATIONAL_LA:

                                // bPt is held in x, y and z and added after rotation in every
                                // projection of this branch.
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;

                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;

                                // x1 and x4 hold the screen x values of the second line tested for
                                // each profile element. They and the other end-point variables
                                // start at zero so they are definitely assigned before sLine reads
                                // them.
                                x1 = y2 = x2 = x4 = y3 = x3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // Only in-use LINE elements of the profile are tested. Other
                                // element types are skipped.
                                d = Model.objM[b].primData.crossSectionIdx;
                                nx = Model.objM[b].primData.sectionLength;
                                for (c = 0; c < nx; c++)
                                {
                                    // Free elements are skipped before their point index is read.
                                    if (!Model.objED[d + c].inUse) continue;

                                    // k is the index of the line's first stored point, and k + 1
                                    // holds its second.
                                    k = Model.objED[d + c].pDataIdx;

                                    switch (Model.objED[d + c].elemType)
                                    {
                                        case elementType.LINE:

                                            // The profile line's two points are rotated by RT
                                            // only. The bPt offset is added inside the view
                                            // formulas.
                                            tPt = Model.objM[b].RT.TransformCoord(Model.pData[k + 0]);
                                            tPt1 = Model.objM[b].RT.TransformCoord(Model.pData[k + 1]);

                                            // Only the front and side views set the end points of
                                            // the profile line.
                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.FRONT_VIEW:
                                                    x2 = (float)(m_x0 + d_s * (x + tPt.x));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_x0 + d_s * (x + tPt1.x));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    x2 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                            }

                                            sLine.pt1.x = x2;
                                            sLine.pt1.y = y2;
                                            sLine.pt2.x = x3;
                                            sLine.pt2.y = y3;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    pushZeiger( mouse,
                                                        0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                      (int)primitiveType.PRISM, 0, 0, 0,
                                                       (int)vertexPriority.SELECTED);

                                                    return true;
                                                }
                                            }

                                            // The rotation radius is the distance of the line's
                                            // first point from the point (0, 0, z) on the local z
                                            // axis.
                                            bPt = Model.pData[k + 0];
                                            pPt.x = 0;
                                            pPt.y = 0;
                                            pPt.z = bPt.z;
                                            pPt.inUse = true;
                                            // Because pPt has the same z as the point, this is the
                                            // distance from the local z axis. A first point at
                                            // local (0.03, 0.04, 0.2) gives pPt = (0, 0, 0.2) and
                                            // r1 = 0.05.
                                            r1 = Model.calc3D.Distance_Point_Point(pPt,bPt);
                                            // r is reused as the angle step 2π / 24 for the swept
                                            // circle.
                                            r = 2 * Math.PI / n;

                                            // In the front view, the circle swept by the line's
                                            // first point is tested as 24 segments. In the side
                                            // view, the profile line mirrored across the axis is
                                            // prepared instead.
                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.FRONT_VIEW:

                                                    for (e = 0; e < n; e++)
                                                    {
                                                        // The circle lies in the local plane z = pPt.z,
                                                        // centred on the local z axis. Each point is rotated
                                                        // by RT and shifted by bPt before projection, as for
                                                        // the ring primitives.
                                                        wPt.x = pPt.x + (r1 * Math.Cos((float)e * r));
                                                        wPt.y = pPt.y + (r1 * Math.Sin((float)e * r));
                                                        wPt.z = pPt.z;
                                                        wPt.inUse = true;
                                                        wPt = Model.objM[b].RT.TransformCoord(wPt);
                                                        wPt.x = wPt.x + Model.objM[b].bPt.x;
                                                        wPt.y = wPt.y + Model.objM[b].bPt.y;
                                                        wPt.z = wPt.z + Model.objM[b].bPt.z;

                                                        // The last segment, e = 23, ends at angle 0. This
                                                        // closes the circle without an extra array slot.
                                                        if (e < n - 1)
                                                        {
                                                            wPt1.x = pPt.x + (r1 * Math.Cos((float)(e + 1) * r));
                                                            wPt1.y = pPt.y + (r1 * Math.Sin((float)(e + 1) * r));
                                                        }
                                                        else
                                                        {
                                                            wPt1.x = pPt.x + (r1 * Math.Cos((float)0 * r));
                                                            wPt1.y = pPt.y + (r1 * Math.Sin((float)0 * r));
                                                        }
                                                        wPt1.z = pPt.z;
                                                        wPt1.inUse = true;
                                                        wPt1 = Model.objM[b].RT.TransformCoord(wPt1);
                                                        wPt1.x = wPt1.x + Model.objM[b].bPt.x;
                                                        wPt1.y = wPt1.y + Model.objM[b].bPt.y;
                                                        wPt1.z = wPt1.z + Model.objM[b].bPt.z;

                                                        x2 = (float)(m_x0 + d_s * wPt.x);
                                                        y2 = (float)(viewHeight - (m_y0 + d_s * wPt.y));
                                                        x3 = (float)(m_x0 + d_s * wPt1.x);
                                                        y3 = (float)(viewHeight - (m_y0 + d_s * wPt1.y));

                                                        sLine.pt1.x = x2;
                                                        sLine.pt1.y = y2;
                                                        sLine.pt2.x = x3;
                                                        sLine.pt2.y = y3;

                                                        if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                                        {
                                                            r2 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                            if (Math.Abs(r2) < Model.modelParam.snapValue)
                                                            {
                                                                pushZeiger( mouse,
                                                                    0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                               (int)primitiveType.PRISM, 0, 0, 0,(int)vertexPriority.SELECTED);

                                                                return true;
                                                            }
                                                        }
                                                    }
                                                    x1 = x2;
                                                    x4 = x3;
                                                    break;

                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    // Negating local x and y turns the profile point by
                                                    // 180° about the local z axis. This gives the
                                                    // silhouette line on the opposite side of the
                                                    // rotation body.
                                                    tPt3 = Model.pData[k + 0];
                                                    tPt3.x = -tPt3.x;
                                                    tPt3.y = -tPt3.y;
                                                    tPt = Model.objM[b].RT.TransformCoord(tPt3);
                                                    // The side view takes model z, with bPt added, as
                                                    // screen x, and flips model y about the form height.
                                                    x1 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));

                                                    tPt4 = Model.pData[k + 1];
                                                    tPt4.x = -tPt4.x;
                                                    tPt4.y = -tPt4.y;
                                                    tPt1 = Model.objM[b].RT.TransformCoord(tPt4);
                                                    x4 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                            }
                                            // In the side view this tests the mirrored profile
                                            // line. A hit is recorded with the same PRISM-coded
                                            // record as the profile line itself.
                                            sLine.pt1.x = x1;
                                            sLine.pt1.y = y2;
                                            sLine.pt2.x = x4;
                                            sLine.pt2.y = y3;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    pushZeiger( mouse,
                                                        0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                      (int)primitiveType.PRISM, 0, 0, 0,
                                                        (int)vertexPriority.SELECTED);

                                                    return true;
                                                }
                                            }

                                            break;
                                    }
                                }

                                break;

                            case primitiveType.SWEEP_C_CONST:

                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;

                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;

                                x2 = x3 = y2 = y3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // A sweep uses the element at primDataIdx as its path. It is
                                // skipped unless the element index and point index are both
                                // positive, the element is in use, and the element is marked for
                                // MICROBE use.
                                d = Model.objM[b].primDataIdx;
                                k = Model.objED[d].pDataIdx;

                                if (d <= 0 || k <= 0 || !Model.objED[d].inUse || Model.objED[d].elemUse != elementUse.MICROBE )
                                    break;

                                // Only POLYGON and POLYLINE paths are tested. Other element types
                                // leave the sweep untested, and the outer loop moves on.
                                switch (Model.objED[d].elemType)
                                {
                                    case elementType.POLYGON:
                                    case elementType.POLYLINE:

                                        // Worked example: a path with nx = 5 points tests segments
                                        // 0 to 3, and a hit on the segment from point 2 to point 3
                                        // is recorded with c = 2.
                                        nx = Model.objED[d].elemLength;
                                        // Polylines and polygons are both walked as open chains of
                                        // nx − 1 segments.
                                        for (c = 0; c < nx-1; c++)
                                        {
                                            // Path points are rotated by RT and shifted by bPt,
                                            // held in x, y and z, during projection, as the prism
                                            // outlines are.
                                            tPt = Model.objM[b].RT.TransformCoord(Model.pData[k + c]);
                                            tPt1 = Model.objM[b].RT.TransformCoord(Model.pData[k + c + 1]);

                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.FRONT_VIEW:
                                                    x2 = (float)(m_x0 + d_s * (x + tPt.x));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_x0 + d_s * (x + tPt1.x));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    x2 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                                case viewDirection.TOP_VIEW:
                                                    x2 = (float)(m_x0 + d_s * (x + tPt.x));
                                                    y2 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    x3 = (float)(m_x0 + d_s * (x + tPt1.x));
                                                    y3 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    break;
                                                case viewDirection.BOTTOM_VIEW:
                                                    break;
                                                case viewDirection.PERSPECTIVE_VIEWPOINT:
                                                    break;
                                                case viewDirection.PERSPECTIVE_ISOMETRIC:
                                                    break;
                                            }

                                            sLine.pt1.x = x2;
                                            sLine.pt1.y = y2;
                                            sLine.pt2.x = x3;
                                            sLine.pt2.y = y3;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    // The hit segment number c is recorded, so the
                                                    // caller can tell which path segment is under the
                                                    // mouse.
                                                    pushZeiger(mouse, 0, b, 0, 0, c, (int)pointerType.CURSOR_ON_MICROBE,
                                                                (int)primitiveType.SWEEP_C_CONST,
                                                                  0, 0, 0,(int)vertexPriority.SELECTED);
                                                    return true;
                                                }
                                            }
                                        }
                                        break;
                                }

                                break;

                            case primitiveType.GRID4:

                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;
                                x2 = x3 = y2 = y3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // Grid points are projected as stored, with no RT rotation or bPt
                                // offset applied.
                                m = Model.objM[b].gridDataIdx;

                                // The grid has ny rows and nx columns. Each cell contributes its
                                // four edges, so every inner edge is tested twice, once by each
                                // neighbouring cell.
                                for (c = 0; c < Model.objGD[m].ny - 1; c++)
                                    for (d = 0; d < Model.objGD[m].nx - 1; d++)
                                        for (e = 0; e < 4; e++)
                                        {
                                            // Cell (c, d) is walked as a closed loop: from (c, d)
                                            // to (c + 1, d), across to (c + 1, d + 1), back to (c,
                                            // d + 1) and home to (c, d). A 3 × 3 grid has 4 cells
                                            // and so 16 edge tests.
                                            switch (e)
                                            {
                                                case 0:
                                                    tPt = Model.objGD[m].pt[c, d];
                                                    tPt1 = Model.objGD[m].pt[c + 1, d];
                                                    break;

                                                case 1:
                                                    tPt = Model.objGD[m].pt[c + 1, d];
                                                    tPt1 = Model.objGD[m].pt[c + 1, d + 1];
                                                    break;

                                                case 2:
                                                    tPt = Model.objGD[m].pt[c + 1, d + 1];
                                                    tPt1 = Model.objGD[m].pt[c, d + 1];
                                                    break;

                                                default:
                                                    tPt = Model.objGD[m].pt[c, d + 1];
                                                    tPt1 = Model.objGD[m].pt[c, d];
                                                    break;
                                            }
                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.FRONT_VIEW:
                                                    x2 = (float)(m_x0 + d_s * tPt.x);
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * tPt.y));
                                                    x3 = (float)(m_x0 + d_s * tPt1.x);
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                                    break;
                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    x2 = (float)(m_z0 + d_s * tPt.z);
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * tPt.y));
                                                    x3 = (float)(m_z0 + d_s * tPt1.z);
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * tPt1.y));
                                                    break;
                                                case viewDirection.TOP_VIEW:
                                                    x2 = (float)(m_x0 + d_s * tPt.x);
                                                    y2 = (float)(m_z0 + d_s * tPt.z);
                                                    x3 = (float)(m_x0 + d_s * tPt1.x);
                                                    y3 = (float)(m_z0 + d_s * tPt1.z);
                                                    break;
                                                case viewDirection.BOTTOM_VIEW:
                                                    break;
                                                case viewDirection.PERSPECTIVE_VIEWPOINT:
                                                    break;
                                                case viewDirection.PERSPECTIVE_ISOMETRIC:
                                                    break;
                                            }

                                            sLine.pt1.x = x2;
                                            sLine.pt1.y = y2;
                                            sLine.pt2.x = x3;
                                            sLine.pt2.y = y3;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true) 
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    // The grid row c is recorded with the hit.
                                                    pushZeiger( mouse,
                                                         0, b, 0, 0, c, (int)pointerType.CURSOR_ON_MICROBE,
                                                          (int)primitiveType.SWEEP_C_CONST, 0, 0, 0,
                                                           (int)vertexPriority.SELECTED);
                                                    return true;
                                                }
                                            }
                                        }
                                break;
                            case primitiveType.POLYEDER:
                                x = Model.objM[b].bPt.x;
                                y = Model.objM[b].bPt.y;
                                z = Model.objM[b].bPt.z;
                                m_x0 = theViewData.x0;
                                m_y0 = theViewData.y0;
                                m_z0 = theViewData.z0;
                                d_s = theViewData.scale * Model.ppi / Model.inch;
                                x2 = y2 = x3 = y3 = (float)0;
                                pt1.x = mouse.X;
                                pt1.y = mouse.Y;
                                pt1.z = 0;
                                pt1.inUse = true;

                                // A polyeder is tested through its POLYGON cross-section elements
                                // only, each as an open chain of consecutive points.
                                d = Model.objM[b].primData.crossSectionIdx;
                                nx = Model.objM[b].primData.sectionLength;
                                // Only POLYGON elements are tested. A polyeder with no POLYGON
                                // elements in its cross-section cannot be hit by this branch.
                                for (c = 0; c < nx; c++)
                                {
                                    if (Model.objED[d + c].elemType == elementType.POLYGON)
                                    {
                                        e = Model.objED[d + c].elemLength;
                                        dm = Model.objED[d + c].pDataIdx;
                                        // Each polygon is walked as an open chain: elemLength e
                                        // gives e − 1 segments, and none for e of 0 or 1.
                                        for (f = 0; f < e - 1; f++)
                                        {
                                            tPt = Model.objM[b].RT.TransformCoord(Model.pData[dm + f]);
                                            tPt1 = Model.objM[b].RT.TransformCoord(Model.pData[dm + f + 1]);

                                            switch (theViewData.viewType)
                                            {
                                                case viewDirection.SIDE_VIEW_LEFT:
                                                    x2 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                                case viewDirection.FRONT_VIEW:
                                                    x2 = (float)(m_x0 + d_s * (x + tPt.x));
                                                    y2 = (float)(viewHeight - (m_y0 + d_s * (y + tPt.y)));
                                                    x3 = (float)(m_x0 + d_s * (x + tPt1.x));
                                                    y3 = (float)(viewHeight - (m_y0 + d_s * (y + tPt1.y)));
                                                    break;
                                                case viewDirection.TOP_VIEW:
                                                    x2 = (float)(m_x0 + d_s * (x + tPt.x));
                                                    y2 = (float)(m_z0 + d_s * (z + tPt.z));
                                                    x3 = (float)(m_x0 + d_s * (x + tPt1.x));
                                                    y3 = (float)(m_z0 + d_s * (z + tPt1.z));
                                                    break;
                                            }
                                            sLine.pt1.x = x2;
                                            sLine.pt1.y = y2;
                                            sLine.pt2.x = x3;
                                            sLine.pt2.y = y3;

                                            if (Point_in_Rect_Scanner(pt1, sLine) == true)
                                            {
                                                r1 = Model.calc2D.Distance_Point_Line_2D(pt1, sLine);
                                                if (Math.Abs(r1) < Model.modelParam.snapValue)
                                                {
                                                    // The polyeder is recorded with slot b and the
                                                    // POLYEDER code, with no element or edge index.
                                                    pushZeiger( mouse,
                                                        0, b, 0, 0, 0, (int)pointerType.CURSOR_ON_MICROBE,
                                                        (int)primitiveType.POLYEDER, 0, 0, 0,
                                                        (int)vertexPriority.SELECTED);

                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        // This ends the MICROBE dispatch. Primitive types without a case fall
                        // through, and the slot is left untested.
                        break;                        
                }
            }
            // Reached only when no in-scope microbe had an edge within snapValue. In that case
            // pushZeiger has not been called for any part.
            return false;
        }
    }
}
