/*
 * Planar geometry routines that intersect circles with lines, segments, arcs and element chains,
 * and test whether a point lies inside polygons or closed contours. Most methods ending in _PE
 * read an element's points from Model.pData, starting at the element's pDataIdx in Model.objED,
 * and pass the coordinates to the matching _PP method. Chain walkers follow prevElemIdx back to
 * the first element, then nextElemIdx forward, with index 0 ending a chain. Intersection methods
 * return a hit count and fill their out parameters so that valid points come first. The inside
 * tests count ray crossings found with Line_d_Strecke_2D and Line_d_Arc_2D, and the only instance
 * state is the tolerance eps_global set in the constructor.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public class functions_2D
    {
        /// <summary>
        /// Absolute tolerance used by the circle-circle, circle-line, point-on-segment and
        /// line-line tests; the arc routines and old_Circle_d_Strecke_2D_PP also use their own
        /// local eps values.
        /// </summary>
        double eps_global;
        public functions_2D()
        {
            eps_global = 1e-10;
        }
        /// <summary>
        /// Euclidean distance in the xy plane; inUse is not read.
        /// </summary>
        public double Distance_Point_Point_2D(ext2D pt1, ext2D pt2)
        {
            double dist;
            dist = Math.Sqrt((pt1.x - pt2.x) * (pt1.x - pt2.x) + (pt1.y - pt2.y) * (pt1.y - pt2.y));
            return dist;
        }
        /// <summary>
        /// Intersects the circle (x0,y0,r0) with the whole element chain that contains eNr and
        /// returns at most two hits. LINE elements are clipped as finite segments and ARC/ARC2
        /// elements as arcs. The walk stops at index 0 or as soon as two points are collected, so
        /// later elements are not examined once the count reaches 2.
        /// </summary>
        public int Circle_d_Group_2D_PE(double x0, double y0, double r0, int eNr, out ext2D iSect1, out ext2D iSect2)
        {
            // Out parameters must be assigned before any return; these zero points with inUse true
            // are what callers get for slots that no hit fills.
            iSect1.x = 0.0;
            iSect1.y = 0.0;
            iSect1.inUse = true;
            iSect2.x = 0.0;
            iSect2.y = 0.0;
            iSect2.inUse = true;
            int FromForm, iSectCnt, cnt;
            ext2D isectLoc1, isectLoc2;

            isectLoc1.x = 0.0;
            isectLoc1.y = 0.0;
            isectLoc1.inUse = true;
            isectLoc2.x = 0.0;
            isectLoc2.y = 0.0;
            isectLoc2.inUse = true;
            iSectCnt = 0;
            // Index 0 or below is treated as no element, so the chain start is the first element
            // whose prevElemIdx is not positive.
            while (Model.objED[eNr].prevElemIdx > 0) // first get the first element of the group
            {
                eNr = Model.objED[eNr].prevElemIdx;
            }
            cnt = eNr;
            while (cnt > 0 && iSectCnt < 2)
            {
                // Reset for each element, so an unknown element type, which only shows a message
                // box, adds no hits and the walk goes on to the next element.
                FromForm = 0;
                switch (Model.objED[cnt].elemType)
                {
                    case elementType.LINE:
                        FromForm = Circle_d_Strecke_2D_PE(x0, y0, r0, cnt, out isectLoc1, out isectLoc2);
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        FromForm = Circle_d_Arc_2D_PE(x0, y0, r0, cnt, out isectLoc1, out isectLoc2);
                        break;
                    default:
                        MessageBox.Show("error: function Circle_d_Group_2D_PE() -> unexpected element type?");
                        break;
                }
                // A single hit goes into whichever slot is still free; a count of 2 would already
                // have ended the loop, so no third slot is needed.
                if (FromForm == 1)
                {
                    if (iSectCnt == 0)
                    {
                        iSect1 = isectLoc1;
                    }
                    else if (iSectCnt == 1)
                    {
                        iSect2 = isectLoc1;
                    }
                }
                // A two-point hit fills both slots when none is used yet. After an earlier single
                // hit, only its first point goes into the free second slot.
                if (FromForm == 2)
                {
                    if (iSectCnt == 0)
                    {
                        iSect1 = isectLoc1;
                        iSect2 = isectLoc2;
                    }
                    else
                    {
                        iSect2 = isectLoc1;
                        // Forcing the count to 1 keeps iSectCnt from exceeding 2. Example: a first
                        // element gives one hit (count 1) and a second gives two, so only the
                        // second element's first point becomes iSect2 and the count ends at 2.
                        FromForm = 1;
                    }
                }
                iSectCnt += FromForm;
                cnt = Model.objED[cnt].nextElemIdx; // get next element
            }
            return iSectCnt;
        }
        /// <summary>
        /// Reads the arc's three stored points in the layout Circle_d_Arc_2D_PP expects: center,
        /// start point and end-direction point.
        /// </summary>
        public int Circle_d_Arc_2D_PE(double x0, double y0, double r0, int eIdx, out ext2D iSect1, out ext2D iSect2)
        {
            int iSect;
            int orient = Model.objED[eIdx].elemOrient;
            int start = Model.objED[eIdx].pDataIdx;
            double x1 = Model.pData[start].x;
            double y1 = Model.pData[start].y;
            double x2 = Model.pData[start + 1].x;
            double y2 = Model.pData[start + 1].y;
            double x3 = Model.pData[start + 2].x;
            double y3 = Model.pData[start + 2].y;

            iSect = Circle_d_Arc_2D_PP(x0, y0, r0, x1, y1, x2, y2, x3, y3, orient, out iSect1, out iSect2);
            return iSect;
        }
        /// <summary>
        /// Intersects a circle with an arc centered at (x1,y1) whose radius is the distance to
        /// (x2,y2). The arc runs from the angle of (x2,y2) to the angle of (x3,y3) in the direction
        /// of increasing atan2 angle, so (x3,y3) only fixes a direction. Both full-circle
        /// intersections are found first, and each is kept only if its angle lies in that range,
        /// within eps radians.
        /// </summary>
        public int Circle_d_Arc_2D_PP(double x0, double y0, double r0, double x1, double y1, double x2, double y2, double x3, double y3, int orient, out ext2D iSect1, out ext2D iSect2)
        {
            iSect1.x = 0.0;
            iSect1.y = 0.0;
            iSect1.inUse = true;
            iSect2.x = 0.0;
            iSect2.y = 0.0;
            iSect2.inUse = true;
            int iSectCnt, miniCnt1, miniCnt2, cnt;
            double u = 2.0 * System.Math.PI; // 360 degree
            iSectCnt = 0;
            miniCnt1 = 0;
            miniCnt2 = 0;
            double phi1, phi2, phi3, phi4;
            double eps = 0.000001;
            double len = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            // Tangent, separate, concentric and nested circles all give 0 here, so an arc that
            // only touches the circle is reported as no hit.
            cnt = Circle_d_Circle_2D(x0, y0, r0, x1, y1, len, out iSect1, out iSect2);
            if (cnt == 0)
            {
                return 0;
            }
            phi1 = Math.Atan2(y2 - y1, x2 - x1);
            phi2 = Math.Atan2(y3 - y1, x3 - x1);
            // Unwraps the end angle so that phi2 >= phi1 and the arc covers phi1..phi2. Example: a
            // start at 170 degrees and an end at -170 degrees become 170..190 degrees, a 20 degree
            // arc through 180.
            if (phi2 < phi1)
            {
                phi2 += 2.0 * Math.PI;
            }
            // Atan2 gives angles in (-pi, pi], while phi2 can approach 3*pi after unwrapping, so
            // each point is also tried shifted by -2*pi and by +2*pi. Example: on the 170..190
            // degree arc, a point at -175 degrees fails directly but plus 360 gives 185 and is
            // counted.
            phi3 = System.Math.Atan2(iSect1.y - y1, iSect1.x - x1);
            phi4 = System.Math.Atan2(iSect2.y - y1, iSect2.x - x1);
            if (phi4 >= phi1 - eps && phi4 <= phi2 + eps)
            {
                miniCnt2++;
            }
            else if ((phi4 - u) >= phi1 - eps && (phi4 - u) <= phi2 + eps)
            {
                miniCnt2++;
            }
            else if ((phi4 + u) >= phi1 - eps && (phi4 + u) <= phi2 + eps)
            {
                miniCnt2++;
            }
            if (phi3 >= phi1 - eps && phi3 <= phi2 + eps)
            {
                miniCnt1++;
            }
            else if ((phi3 - u) >= phi1 - eps && (phi3 - u) <= phi2 + eps)
            {
                miniCnt1++;
            }
            else if ((phi3 + u) >= phi1 - eps && (phi3 + u) <= phi2 + eps)
            {
                miniCnt1++;
            }
            if (miniCnt1 == 1)
            {
                iSectCnt++; // first solution (iSect1) fits within bounds of arc
            }
            if (miniCnt2 == 1)
            {
                iSectCnt++; // second solution (iSect2) fits within bounds of arc
            }
            if (iSectCnt == 1 && miniCnt2 == 1) // if only second solution (iSect2) fits within bounds of arc, set to first solution (iSect1)
            {
                iSect1.x = iSect2.x;
                iSect1.y = iSect2.y;
                iSect2.x = 0.0;
                iSect2.y = 0.0;
            }
            // Only the first iSectCnt points are meaningful; when just iSect1 fits, iSect2 still
            // holds the circle point that lies off the arc.
            return iSectCnt;
        }
        /// <summary>
        /// Intersects two circles and returns only 0 or 2, never a single touching point.
        /// Subtracting the circle equations gives the line through both intersection points,
        /// 2x(x02-x01) + 2y(y02-y01) = f1. That line is solved for one coordinate and substituted
        /// into circle 1, leaving a quadratic whose two roots are the intersections.
        /// </summary>
        public int Circle_d_Circle_2D(double x01, double y01, double r1, double x02, double y02, double r2, out ext2D iSect1, out ext2D iSect2)
        {
            iSect1.x = 0.0;
            iSect1.y = 0.0;
            iSect1.inUse = true;
            iSect2.x = 0.0;
            iSect2.y = 0.0;
            iSect2.inUse = true;
            double rr1, rr2, d, f1, f2, rf1, rf2, w1, w2, r, a, b, x, y;

            double eps = eps_global;

            d = System.Math.Sqrt((x01 - x02) * (x01 - x02) + (y01 - y02) * (y01 - y02));
            // The tangency check with eps comes before the exact r1 + r2 <= d test, so outer
            // tangency within eps is rejected even when rounding puts d just below r1 + r2.
            if (System.Math.Abs(r1 + r2 - d) < eps)
            {
                return 0;
            }
            if (r1 + r2 <= d)
            {
                return 0;
            }
            // Concentric circles have no distinct intersection points, so they return 0 before any
            // division by the center offset.
            if (d == 0)
            {
                return 0;
            }
            // One circle lies inside the other, and equality means inner tangency, so there is no
            // crossing.
            if (r1 + d <= r2)
            {
                return 0;
            }
            if (r2 + d <= r1)
            {
                return 0;
            }

            // Dividing by the larger of the two center offsets keeps the slope a at magnitude 1 or
            // less, which avoids dividing by a small difference.
            if (System.Math.Abs(y01 - y02) > System.Math.Abs(x01 - x02))
            {
                if (System.Math.Abs(y02 - y01) < eps)
                {
                    return 0;
                }
                // Radical line written as y = a*x + b.
                a = (x01 - x02) / (y02 - y01);

                f1 = r1 * r1 - r2 * r2 + y02 * y02 - y01 * y01 + x02 * x02 - x01 * x01;
                f2 = 2.0 * (y02 - y01);
                if (System.Math.Abs(f2) < eps)
                {
                    return 0;
                }
                b = f1 / f2;
                rf1 = a * a + 1.0;
                if (System.Math.Abs(rf1) < eps)
                {
                    return 0;
                }
                // Substituting y = a*x + b into (x-x01)^2 + (y-y01)^2 = r1^2 gives rf1*x^2 + rf2*x
                // + w1 = 0.
                rf2 = 2.0 * (a * b - y01 * a - x01);
                w1 = x01 * x01 + b * b - 2.0 * y01 * b + y01 * y01 - r1 * r1;
                // A zero discriminant means tangency and gives 0, consistent with the earlier
                // checks.
                if ((rf2 * rf2 - 4.0 * rf1 * w1) <= 0.0)
                {
                    return 0;
                }
                r = System.Math.Sqrt(rf2 * rf2 - 4.0 * rf1 * w1);
                // Here x and y both hold x roots of the quadratic; w2 and rr2 are their y values
                // on the radical line.
                double q = 0.5 / rf1;
                x = (-rf2 + r) * q;
                y = (-rf2 - r) * q;
                w2 = a * x + b;
                rr2 = a * y + b;
                iSect1.x = x;
                iSect1.y = w2;
                iSect2.x = y;
                iSect2.y = rr2;
                return 2;
            }
            else
            {
                if (System.Math.Abs(x02 - x01) < eps)
                {
                    return 0;
                }
                // Mirror case with the roles swapped: x = a*y + b and a quadratic in y. Example:
                // circles (0,0) r 5 and (6,0) r 5 give a = 0, f1 = 36, b = 3, rf1 = 1, rf2 = 0, w1
                // = -16 and discriminant 64, so y = 4 and -4, each with x = 3: (3,4) and (3,-4).
                a = (y01 - y02) / (x02 - x01);
                f1 = r1 * r1 - r2 * r2 + y02 * y02 - y01 * y01 + x02 * x02 - x01 * x01;
                f2 = 2.0 * (x02 - x01);
                if (System.Math.Abs(f2) < eps)
                {
                    return 0;
                }
                b = f1 / f2;
                rf1 = a * a + 1.0;
                if (System.Math.Abs(rf1) < eps)
                {
                    return 0;
                }
                rf2 = 2.0 * (a * b - x01 * a - y01);
                w1 = y01 * y01 + b * b - 2.0 * x01 * b + x01 * x01 - r1 * r1;
                if ((rf2 * rf2 - 4.0 * rf1 * w1) <= 0.0)
                {
                    return 0;
                }
                rr1 = System.Math.Sqrt(rf2 * rf2 - 4.0 * rf1 * w1);
                double q = 0.5 / rf1;
                // y and rr2 are the two y roots; x and w2 are their x values.
                y = (-rf2 + rr1) * q;
                rr2 = (-rf2 - rr1) * q;
                x = a * y + b;
                w2 = a * rr2 + b;
                iSect1.x = x;
                iSect1.y = y;
                iSect2.x = w2;
                iSect2.y = rr2;
                return 2;
            }
        }
        /// <summary>
        /// Perpendicular distance from pt to the infinite line through line.pt1 and line.pt2, using
        /// (y2-y1)x + (x1-x2)y + x2*y1 - x1*y2 = 0 divided by the distance between the points; z is
        /// not read. If both points coincide, the distance to pt1 is returned instead.
        /// </summary>
        public double Distance_Point_Line_2D(ext3D pt, PointPair line)
        {
            double d = System.Math.Sqrt((line.pt1.x - line.pt2.x) * (line.pt1.x - line.pt2.x) + (line.pt1.y - line.pt2.y) * (line.pt1.y - line.pt2.y));
            if (d > 0.0)
            {
                return System.Math.Abs(((line.pt2.y - line.pt1.y) * pt.x + (line.pt1.x - line.pt2.x) * pt.y + line.pt2.x * line.pt1.y - line.pt1.x * line.pt2.y) / d);
            }
            else
            {
                return System.Math.Sqrt(Model.calc3D.sqr(line.pt1.x - pt.x) + Model.calc3D.sqr(line.pt1.y - pt.y));
            }
        }
        /// <summary>
        /// Reads the element's two stored points and intersects the circle with the infinite line
        /// through them.
        /// </summary>
        public int Circle_d_Line_2D_PE(double x0, double y0, double r0, int eIdx, out ext2D iSect1, out ext2D iSect2)
        {
            int iSect;
            int start = Model.objED[eIdx].pDataIdx;
            double x1 = Model.pData[start].x;
            double y1 = Model.pData[start].y;
            double x2 = Model.pData[start + 1].x;
            double y2 = Model.pData[start + 1].y;

            iSect = Circle_d_Line_2D_PP(x0, y0, r0, x1, y1, x2, y2, out iSect1, out iSect2);
            return iSect;
        }
        /// <summary>
        /// Intersects a circle with the infinite line through (x1,y1) and (x2,y2) and returns 2 or
        /// 0, counting tangency as 0. The line is put in slope form along the axis where it changes
        /// faster, substituted into the circle equation and solved as a quadratic.
        /// </summary>
        public int Circle_d_Line_2D_PP(double x0, double y0, double r0, double x1, double y1, double x2, double y2, out ext2D iSect1, out ext2D iSect2)
        {
            double xx, yy, emc, f, a, b, par, rr, bb;
            double eps = eps_global;
            iSect1.x = 0.0;
            iSect1.y = 0.0;
            iSect1.inUse = true;
            iSect2.x = 0.0;
            iSect2.y = 0.0;
            iSect2.inUse = true;
            double dist, sqrDist, rr0;
            ext3D p0;
            p0.x = x0;
            p0.y = y0;
            p0.z = 0.0;
            p0.inUse = true;
            PointPair line = default(PointPair);
            line.pt1.x = x1;
            line.pt1.y = y1;
            line.pt1.z = 0.0;
            line.pt1.inUse = true;
            line.pt2.x = x2;
            line.pt2.y = y2;
            line.pt2.z = 0.0;
            line.pt2.inUse = true;
            dist = Distance_Point_Line_2D(p0, line);
            sqrDist = dist * dist;
            rr0 = r0 * r0;
            // A center distance within eps of the radius, or beyond it, counts as no crossing, so
            // grazing lines return 0 before the quadratic is reached.
            if (sqrDist + eps >= rr0)
            {
                return 0;
            }
            bool xyTrans = false;
            // For lines steeper than 45 degrees, x and y of every input are swapped so that the
            // slope a stays at magnitude 1 or less; the results are swapped back at the end.
            if (System.Math.Abs(y2 - y1) > System.Math.Abs(x2 - x1))
            {
                bb = x0;
                x0 = y0;
                y0 = bb;
                bb = x1;
                x1 = y1;
                y1 = bb;
                bb = x2;
                x2 = y2;
                y2 = bb;
                xyTrans = true;
            }
            // After the swap, x2 - x1 is the larger coordinate difference, so this only triggers
            // when the two points nearly coincide; both outputs get that point, but the count is
            // 0.
            if (System.Math.Abs(x2 - x1) < eps)
            {
                iSect1.x = x1;
                iSect1.y = y1;
                iSect2.x = x1;
                iSect2.y = y1;
                return 0;
            }
            // Line as y - y0 = a*x + b, relative to the center's y; substituting into (x-x0)^2 +
            // (y-y0)^2 = r0^2 gives emc*x^2 + f*x + rr = 0.
            a = (y2 - y1) / (x2 - x1);
            b = y1 - y0 - x1 * a;
            emc = 1.0 + a * a;
            f = 2.0 * (a * b - x0);
            rr = x0 * x0 + b * b - rr0;

            par = 0.5 / emc;
            bb = f * f - 4.0 * emc * rr;
            if (bb > 0.0)
            {
                // Example: center (0,0), r0 = 5 and a line from (-10,3) to (10,3) give a = 0, b =
                // 3, emc = 1, f = 0, rr = -16 and bb = 64, so the x roots are 4 and -4 and both y
                // values are 3.
                yy = System.Math.Sqrt(bb);
                xx = (-f + yy) * par;
                // yy is reused to hold the second x root.
                yy = (-f - yy) * par;

                iSect1.x = xx;
                iSect2.x = yy;
                iSect1.y = a * (xx - x1) + y1;
                iSect2.y = a * (yy - x1) + y1;
                if (xyTrans)
                {
                    double swap;
                    swap = iSect1.x;
                    iSect1.x = iSect1.y;
                    iSect1.y = swap;
                    swap = iSect2.x;
                    iSect2.x = iSect2.y;
                    iSect2.y = swap;
                }
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Reads the element's two stored points and intersects the circle with that finite
        /// segment.
        /// </summary>
        public int Circle_d_Strecke_2D_PE(double x0, double y0, double r0, int eIdx, out ext2D iSect1, out ext2D iSect2)
        {
            int iSect;
            int start = Model.objED[eIdx].pDataIdx;
            double x1 = Model.pData[start].x;
            double y1 = Model.pData[start].y;
            double x2 = Model.pData[start + 1].x;
            double y2 = Model.pData[start + 1].y;

            iSect = Circle_d_Strecke_2D_PP(x0, y0, r0, x1, y1, x2, y2, out iSect1, out iSect2);
            return iSect;
        }
        /// <summary>
        /// Reads the element's two stored points and classifies pt against that segment.
        /// </summary>
        public int Point_Relative_Strecke_2D_PE(ext2D pt, int eIdx)
        {
            int iSectDum;
            int start = Model.objED[eIdx].pDataIdx;
            double x1 = Model.pData[start].x;
            double y1 = Model.pData[start].y;
            double x2 = Model.pData[start + 1].x;
            double y2 = Model.pData[start + 1].y;

            iSectDum = Point_Relative_Strecke_2D_PP(pt, x1, y1, x2, y2);
            return iSectDum;
        }
        /// <summary>
        /// Compares the sum of pt's distances to both ends with the segment length. The sum equals
        /// the length only on the segment, so 0 means on it within eps_global and 1 means off it;
        /// -1 can only come from rounding, because the sum is otherwise never below the length.
        /// Example: segment (0,0)-(4,0) and pt (2,0) give 2 + 2 = 4, so 0; pt (5,0) gives 5 + 1 =
        /// 6, so 1.
        /// </summary>
        public int Point_Relative_Strecke_2D_PP(ext2D pt, double x1, double y1, double x2, double y2)
        {
            double p, l1, l2;
            ext2D lp1, lp2;
            lp1.x = x1;
            lp1.y = y1;
            lp1.inUse = true;
            lp2.x = x2;
            lp2.y = y2;
            lp2.inUse = true;
            l1 = Distance_Point_Point_2D(pt, lp1);
            l2 = Distance_Point_Point_2D(pt, lp2);
            p = Distance_Point_Point_2D(lp1, lp2);
            if (System.Math.Abs(l1 + l2 - p) < eps_global)
            {
                return 0;
            }
            if (l1 + l2 < p)
            {
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// Clips the infinite-line hits to the segment, keeping each point for which
        /// Point_Relative_Strecke_2D_PP gives 0 or -1, and moves a lone survivor into iSect1. When
        /// only iSect1 survives, iSect2 keeps the line point that lies off the segment, so callers
        /// must rely on the returned count.
        /// </summary>
        public int Circle_d_Strecke_2D_PP(double x0, double y0, double r0, double x1, double y1, double x2, double y2, out ext2D iSect1, out ext2D iSect2)
        {
            int iSectCnt;
            iSectCnt = Circle_d_Line_2D_PP(x0, y0, r0, x1, y1, x2, y2, out iSect1, out iSect2);
            if (iSectCnt == 0)
            {
                return 0;
            }
            int p1 = Point_Relative_Strecke_2D_PP(iSect1, x1, y1, x2, y2);
            int p2 = Point_Relative_Strecke_2D_PP(iSect2, x1, y1, x2, y2);
            if (p1 <= 0 && p2 <= 0)
            {
                return 2;
            }
            if (p1 <= 0)
            {
                return 1;
            }
            if (p2 <= 0)
            {
                iSect1 = iSect2;
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Segment clip that decides by which segment endpoints lie strictly inside the circle,
        /// rather than by testing each line hit. The two line hits bound the stretch of line inside
        /// the circle, so an endpoint inside means that end lies between the hits.
        /// </summary>
        public int old_Circle_d_Strecke_2D_PP(double x0, double y0, double r0, double x1, double y1, double x2, double y2, out ext2D iSect1, out ext2D iSect2)
        {
            int doIt;
            double eps = 0.000001;
            doIt = Circle_d_Line_2D_PP(x0, y0, r0, x1, y1, x2, y2, out iSect1, out iSect2);
            if (doIt == 0)
            {
                return 0;
            }
            double dist1, dist2, radius2;
            // The copies keep the original line points, because iSect1 may be overwritten below.
            ext2D iSecDummy1 = default(ext2D);
            iSecDummy1.x = iSect1.x;
            iSecDummy1.y = iSect1.y;
            ext2D iSecDummy2 = default(ext2D);
            iSecDummy2.x = iSect2.x;
            iSecDummy2.y = iSect2.y;
            dist1 = (x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1);
            dist2 = (x0 - x2) * (x0 - x2) + (y0 - y2) * (y0 - y2);
            radius2 = r0 * r0;
            if (dist1 < radius2) // first segment end point is within circle
            {
                if (dist2 < radius2) // second segment end point is within circle
                {
                    return 0;
                }
                // With exactly one endpoint inside, exactly one hit lies on the segment.
                // iSecDummy2 is checked against the segment's extent along its dominant axis and
                // replaces iSect1 if it lies within; otherwise iSect1 is kept.
                if (System.Math.Abs(x1 - x2) > System.Math.Abs(y1 - y2))
                {
                    if (System.Math.Abs(iSecDummy2.x - x1) + System.Math.Abs(iSecDummy2.x - x2) <= System.Math.Abs(x2 - x1) + eps)
                    {
                        iSect1.x = iSecDummy2.x;
                        iSect1.y = iSecDummy2.y;
                    }
                }
                else
                {
                    if (System.Math.Abs(iSecDummy2.y - y1) + System.Math.Abs(iSecDummy2.y - y2) <= System.Math.Abs(y2 - y1) + eps)
                    {
                        iSect1.x = iSecDummy2.x;
                        iSect1.y = iSecDummy2.y;
                    }
                }
                return 1; // just a single valid solution
            }
            if (dist2 < radius2) // first segment end point is not within circle!
            {
                if (System.Math.Abs(x1 - x2) > System.Math.Abs(y1 - y2))
                {
                    if (System.Math.Abs(iSecDummy2.x - x1) + System.Math.Abs(iSecDummy2.x - x2) <= System.Math.Abs(x2 - x1) + eps)
                    {
                        iSect1.x = iSecDummy2.x;
                        iSect1.y = iSecDummy2.y;
                    }
                }
                else
                {
                    if (System.Math.Abs(iSecDummy2.y - y1) + System.Math.Abs(iSecDummy2.y - y2) <= System.Math.Abs(y2 - y1) + eps)
                    {
                        iSect1.x = iSecDummy2.x;
                        iSect1.y = iSecDummy2.y;
                    }
                }
                return 1; // just a single valid solution
            }
            if (System.Math.Abs(x1 - x2) > System.Math.Abs(y1 - y2)) // both segment end points are not within circle
            {
                // With both endpoints outside, they lie either on the same side of both hits, so
                // the segment misses the inside stretch, or on opposite sides, so it contains both
                // hits; testing iSecDummy1 alone settles which. A positive product of the offsets
                // puts both endpoints on the same side of it.
                if ((x1 - iSecDummy1.x) * (x2 - iSecDummy1.x) > 0.0)
                {
                    if ((x1 - iSecDummy1.x) * (x2 - iSecDummy1.x) > 0.0)
                    {
                        return 0;
                    }
                }
            }
            else
            {
                if ((y1 - iSecDummy1.y) * (y2 - iSecDummy1.y) > 0.0)
                {
                    return 0;
                }
            }
            return 2; // returns two valid solutions
        }
        /// <summary>
        /// Tests pt against a strip of quads stored as point pairs: quad i uses points i to i+3,
        /// taken in the order p1, p3, p4, p2. pt is inside a quad when every Point_isRight_2D test
        /// is false, so only one winding order is accepted, a point on an edge counts as outside,
        /// and the side tests read only x and y. Example: elemLength 6 gives quads at i = 0 and 2,
        /// and the first quad that contains pt returns true.
        /// </summary>
        public bool Point_inPolygon_2D_QuadStrip(ext3D pt, int eIdx)
        { // point pt has to include z-value as this is used for points in the warped quad strip surface case
            bool side1;
            int start, i, last;
            start = Model.objED[eIdx].pDataIdx;
            last = Model.objED[eIdx].elemLength;
            for (i = 0; i < last - 2; i += 2)
            {
                int sum1 = 0;
                int sum2 = 0;
                ext3D p1 = Model.pData[start + i];
                ext3D p2 = Model.pData[start + i + 1];
                ext3D p3 = Model.pData[start + i + 2];
                ext3D p4 = Model.pData[start + i + 3];
                side1 = Point_isRight_2D(pt, p1, p3);
                if (side1) sum1++; else sum2++;
                side1 = Point_isRight_2D(pt, p3, p4);
                if (side1) sum1++; else sum2++;
                side1 = Point_isRight_2D(pt, p4, p2);
                if (side1) sum1++; else sum2++;
                side1 = Point_isRight_2D(pt, p2, p1);
                if (side1) sum1++; else sum2++;
                if (sum1 == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// pt is inside when it lies on the same side of every edge between consecutive stored
        /// points, for either winding (all tests false or all true). A point exactly on an edge
        /// counts as true for that edge. Only edges i to i+1 are formed, so the polygon is closed
        /// only if its last point repeats the first; with fewer than two points no edge is tested
        /// and the result is true.
        /// </summary>
        public bool Point_inPolygon_2D_Convex(ext3D pt, int eIdx)
        {
            bool side1;
            int start, i, last;
            int sum1 = 0;
            int sum2 = 0;
            start = Model.objED[eIdx].pDataIdx;
            last = Model.objED[eIdx].elemLength;
            for (i = 0; i < last - 1; i++)
            {
                ext3D p1 = Model.pData[start + i];
                ext3D p2 = Model.pData[start + i + 1];
                side1 = Point_isRight_2D(pt, p1, p2);
                if (side1) sum1++; else sum2++;
            }
            if (sum1 == 0)
            {
                return true;
            }
            if (sum2 == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sign of the 2D cross product of (pt - vecPt0) and (vecPt1 - vecPt0). A nonnegative value
        /// means pt lies right of the direction vecPt0 to vecPt1 with y up, and collinear points
        /// also return true. Example: vecPt0 (0,0), vecPt1 (1,0) and pt (0,-1) give 0*0 - (-1)*1 =
        /// 1, so true.
        /// </summary>
        public bool Point_isRight_2D(ext3D pt, ext3D vecPt0, ext3D vecPt1)
        {
            double result;
            ext3D diffVec1 = default(ext3D);
            diffVec1.x = pt.x - vecPt0.x;
            diffVec1.y = pt.y - vecPt0.y;
            ext3D diffVec2 = default(ext3D);
            diffVec2.x = vecPt1.x - vecPt0.x;
            diffVec2.y = vecPt1.y - vecPt0.y;
            result = diffVec1.x * diffVec2.y - diffVec1.y * diffVec2.x;
            if (result >= 0.0) // Hesse, Analytische Geometrie, page 48
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Intersects the infinite lines through (x1,y1)-(x2,y2) and (x3,y3)-(x4,y4) by Cramer's
        /// rule, with e as the determinant. If e is within eps of zero (parallel or degenerate
        /// lines), a point with inUse false is returned, which callers treat as no intersection. e
        /// scales with both direction lengths, so the tolerance is absolute, not angular.
        /// </summary>
        public ext3D Line_d_Line_2D(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            double a, b, c, d, e, f, g, h, i, j;
            double eps = eps_global;
            a = (y1 - y2);
            b = (x1 - x2);
            f = (y3 - y4);
            g = (x3 - x4);
            e = (f * b - a * g);
            if (System.Math.Abs(e) > eps)
            {
                // Example: lines (0,0)-(2,2) and (0,2)-(2,0) give e = -8, c = 0, h = 4, d = -8 and
                // i = -8, so the point is (1,1).
                c = a * x1 - b * y1;
                h = (f * x3 - g * y3);
                d = (b * h - g * c);
                i = (h * a - c * f);
                ext3D resVec;
                resVec.x = d / e;
                resVec.y = i / e;
                resVec.z = 0.0;
                resVec.inUse = true;
                return resVec; // must return type ext3D!
            }
            else
            {
                ext3D resVec;
                resVec.x = 0.0;
                resVec.y = 0.0;
                resVec.z = 0.0;
                resVec.inUse = false;
                return resVec;
            }
        }
        /// <summary>
        /// Intersects the infinite line through the first two points with the segment
        /// (x3,y3)-(x4,y4), returning inUse false when they miss or are parallel.
        /// </summary>
        public ext3D Line_d_Strecke_2D(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            ext3D iSect, v2, v3;
            double eps = eps_global;
            iSect = Line_d_Line_2D(x1, y1, x2, y2, x3, y3, x4, y4);
            if (iSect.inUse == true)
            {
                v2.x = x3;
                v2.y = y3;
                v2.z = 0.0;
                v2.inUse = true;
                v3.x = x4;
                v3.y = y4;
                v3.z = 0.0;
                v3.inUse = true;
                double dd1 = Model.calc3D.SqrDist_Point_Point(iSect, v2);
                double dd2 = Model.calc3D.SqrDist_Point_Point(iSect, v3);
                double dd3 = Model.calc3D.SqrDist_Point_Point(v2, v3);
                // iSect lies on the segment's own line, so its squared distances to both ends sum
                // to no more than the squared length only between the ends, since t^2 + (1-t)^2 <=
                // 1 for 0 <= t <= 1; eps gives slack at the endpoints.
                if (dd1 + dd2 < dd3 + eps)
                {
                    return iSect;
                }
            }
            iSect.x = 0.0;
            iSect.y = 0.0;
            iSect.z = 0.0;
            iSect.inUse = false;
            return iSect;
        }
        /// <summary>
        /// Like Line_d_Strecke_2D, but the first line is limited to a ray that starts at (x1,y1)
        /// and points through (x2,y2): the segment test comes first, then the point is checked
        /// against the ray.
        /// </summary>
        public ext3D Beam_d_Strecke_2D(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            ext3D iSect, v2, v3;
            double eps = eps_global;
            iSect = Line_d_Line_2D(x1, y1, x2, y2, x3, y3, x4, y4);
            if (iSect.inUse == true)
            {
                v2.x = x3;
                v2.y = y3;
                v2.z = 0.0;
                v2.inUse = true;
                v3.x = x4;
                v3.y = y4;
                v3.z = 0.0;
                v3.inUse = true;
                double dd1 = Model.calc3D.SqrDist_Point_Point(iSect, v2);
                double dd2 = Model.calc3D.SqrDist_Point_Point(iSect, v3);
                double dd3 = Model.calc3D.SqrDist_Point_Point(v2, v3);
                if (dd1 + dd2 < dd3 + eps)
                {
                    v2.x = x1;
                    v2.y = y1;
                    v2.z = 0.0;
                    v2.inUse = true;
                    v3.x = x2;
                    v3.y = y2;
                    v3.z = 0.0;
                    v3.inUse = true;
                    dd1 = Model.calc3D.SqrDist_Point_Point(iSect, v2);
                    dd2 = Model.calc3D.SqrDist_Point_Point(iSect, v3);
                    dd3 = Model.calc3D.SqrDist_Point_Point(v2, v3);
                    // A hit between the first two points lies on the ray.
                    if (dd1 + dd2 < dd3 + eps)
                    {
                        return iSect;
                    }
                    // Off that stretch, the point is beyond one of the two ends; being farther
                    // from (x1,y1) than from (x2,y2) puts it beyond (x2,y2), in the ray's
                    // direction. Example: a ray from (0,0) toward (1,0) and the segment
                    // (3,-1)-(3,1) meet at (3,0) with dd1 = 9 > dd2 = 4, so the point is returned;
                    // toward (-1,0), dd1 = 9 and dd2 = 16, so it is rejected.
                    if (dd1 > dd2)
                    {
                        return iSect;
                    }
                }
            }
            iSect.x = 0.0;
            iSect.y = 0.0;
            iSect.z = 0.0;
            iSect.inUse = false;
            return iSect;
        }
        /// <summary>
        /// Even-odd ray test: counts where the horizontal line through pt crosses each edge between
        /// consecutive stored points, keeping hits at x &gt;= pt.x, and reports inside for an odd
        /// count. Edges parallel to the ray yield no intersection and are skipped, and no closing
        /// edge from the last point to the first is added.
        /// </summary>
        public bool Point_inPolygon_2D_General(ext3D pt, int elemIdx)
        { // point pt has to include z-value as this is used for points in the warped quad strip surface case
            int i, last, pIsectCnt;
            int start;
            pIsectCnt = 0;
            ext3D p1, p2, iSect;
            ext2D ep;
            // A second point one unit along +x defines the horizontal line; Line_d_Strecke_2D
            // treats it as an infinite line, and the x >= pt.x check limits it to the ray.
            ep.x = pt.x + 1;
            ep.y = pt.y;
            ep.inUse = true;
            start = Model.objED[elemIdx].pDataIdx;
            last = Model.objED[elemIdx].elemLength;
            for (i = 0; i < last - 1; i++)
            {
                p1 = Model.pData[start + i];
                p2 = Model.pData[start + i + 1];
                iSect = Line_d_Strecke_2D(pt.x, pt.y, ep.x, ep.y, p1.x, p1.y, p2.x, p2.y);
                if (iSect.inUse == true)
                {
                    if (iSect.x >= pt.x)
                    {
                        pIsectCnt++;
                    }
                }
            }
            if ((pIsectCnt % 2) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Even-odd ray test in the xy plane against a chain of LINE and ARC/ARC2 elements,
        /// counting each crossing of the horizontal ray toward +x; other element types are ignored.
        /// The chain is rewound through prevElemIdx, then walked through nextElemIdx. The forward
        /// walk ends with element 0, which also ends the outer loop, and an elemIdx of 0 returns
        /// false at once.
        /// </summary>
        public bool Point_inContour_2D_XY(ext3D pt, int elemIdx)
        {
            int element, pIsectCnt;
            ext3D par, p1, p2, iSect1, iSect2;
            ext2D ep, sl1, sl2;
            int p, m;
            // point pt has to include z-value as this is used for points in the warped quad strip surface case
            pIsectCnt = 0;
            ep.x = pt.x + 1;
            ep.y = pt.y;
            ep.inUse = true;
            element = elemIdx;
            while (element != 0)
            {
                while (Model.objED[element].prevElemIdx != 0) // first find the first element of the group (the one lying at the z-minimum!)
                {
                    element = Model.objED[element].prevElemIdx;
                }
                while (element != 0) // now get them all
                {
                    switch (Model.objED[element].elemType)
                    {
                        case elementType.LINE:
                            p = Model.objED[element].pDataIdx;
                            p1 = Model.pData[p];
                            p2 = Model.pData[p + 1];
                            iSect1 = Line_d_Strecke_2D(pt.x, pt.y, ep.x, ep.y, p1.x, p1.y, p2.x, p2.y);
                            if (iSect1.inUse == true)
                            {
                                if (iSect1.x >= pt.x)
                                {
                                    pIsectCnt++;
                                }
                            }
                            break;
                        case elementType.ARC:
                        case elementType.ARC2:
                            p = Model.objED[element].pDataIdx;
                            p1 = Model.pData[p];
                            p2 = Model.pData[p + 1];
                            par = Model.pData[p + 2];
                            // Arc points are passed as center p1, start p2 and end direction par;
                            // m is 0, 1 or 2, with valid hits first.
                            m = Line_d_Arc_2D(pt.x, pt.y, ep.x, ep.y, p1.x, p1.y, p2.x, p2.y, par.x, par.y, out sl1, out sl2);
                            {
                                iSect1.x = sl1.x;
                                iSect1.y = sl1.y;
                                iSect2.x = sl2.x;
                                iSect2.y = sl2.y;
                            }
                            if (m > 0)
                            {
                                if (m == 1)
                                {
                                    if (iSect1.x >= pt.x)
                                    {
                                        pIsectCnt++;
                                    }
                                }
                                else
                                {
                                    if (iSect1.x >= pt.x)
                                    {
                                        pIsectCnt++;
                                    }
                                    if (iSect2.x >= pt.x)
                                    {
                                        pIsectCnt++;
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    element = Model.objED[element].nextElemIdx;
                }
            }
            if ((pIsectCnt % 2) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The same even-odd ray test in the zy plane: z serves as the horizontal coordinate and
        /// the ray runs toward +z. The eL elements are taken from consecutive indices starting at
        /// elemIdx instead of following the prevElemIdx and nextElemIdx links.
        /// </summary>
        public bool Point_inContour_2D_ZY(ext3D pt, int elemIdx, int eL)
        {
            int pIsectCnt, m1;
            int element, p, i;
            ext3D iSect1, iSect2, p1, p2, tmp;
            ext2D ep, sl1, sl2;
            // point pt has to include z-value as this is used for points in the warped quad strip surface case
            pIsectCnt = 0;
            ep.x = pt.z + 1;
            ep.y = pt.y;
            ep.inUse = true;
            element = elemIdx;
            for (i = 0; i < eL; element++, i++)
            {
                switch (Model.objED[element].elemType)
                {
                    case elementType.LINE:
                        p = Model.objED[element].pDataIdx;
                        p1 = Model.pData[p];
                        p2 = Model.pData[p + 1];
                        iSect1 = Line_d_Strecke_2D(pt.z, pt.y, ep.x, ep.y, p1.z, p1.y, p2.z, p2.y);
                        // Line_d_Strecke_2D returns the horizontal coordinate in x, which here is
                        // a z value, so it is copied into z before the comparison.
                        iSect1.z = iSect1.x;
                        if (iSect1.inUse == true)
                        {
                            if (iSect1.z >= pt.z) // do contour intersection is positive z?
                            {
                                pIsectCnt++;
                            }
                        }
                        break;
                    case elementType.ARC:
                    case elementType.ARC2:
                        p = Model.objED[element].pDataIdx;
                        p1 = Model.pData[p];
                        p2 = Model.pData[p + 1];
                        tmp = Model.pData[p + 2];
                        // z values fill the x arguments so that the 2D routine works in the zy
                        // plane, which is why sl1.x and sl2.x come back as z values.
                        m1 = Line_d_Arc_2D(pt.z, pt.y, ep.x, ep.y, p1.z, p1.y, p2.z, p2.y, tmp.z, tmp.y, out sl1, out sl2);
                        {
                            iSect1.z = sl1.x;
                            iSect1.y = sl1.y;
                            iSect2.z = sl2.x;
                            iSect2.y = sl2.y;
                        }
                        if (m1 > 0)
                        {
                            if (m1 == 1)
                            {
                                if (iSect1.z >= pt.z)
                                {
                                    pIsectCnt++;
                                }
                            }
                            else
                            {
                                if (iSect1.z >= pt.z)
                                {
                                    pIsectCnt++;
                                }
                                if (iSect2.z >= pt.z)
                                {
                                    pIsectCnt++;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            if ((pIsectCnt % 2) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Intersects the infinite line through (x1,y1)-(x2,y2) with an arc centered at (x3,y3),
        /// whose radius is the distance to (x4,y4), running from the angle of (x4,y4) toward the
        /// angle of (x5,y5) in increasing atan2 direction. Returns 0, 1 or 2, with valid points
        /// first.
        /// </summary>
        int Line_d_Arc_2D(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double x5, double y5, out ext2D iSect1, out ext2D iSect2)
        {
            int iSect, i;
            double len, u, phi1, phi2, phi3, phi4;
            double eps = 0.0000000001;
            len = Math.Sqrt((x3 - x4) * (x3 - x4) + (y3 - y4) * (y3 - y4));
            u = 2.0 * System.Math.PI; // 360 degree
            iSect = 0;
            ext3D pt1;
            pt1.x = x1;
            pt1.y = y1;
            pt1.z = 0.0;
            pt1.inUse = true;
            ext3D pt2;
            pt2.x = x2;
            pt2.y = y2;
            pt2.z = 0.0;
            pt2.inUse = true;
            ext3D pc;
            pc.x = x3;
            pc.y = y3;
            pc.z = 0.0;
            pc.inUse = true;
            // A tangent or missing line returns 0 here, so a line that only touches the arc adds
            // no hit.
            i = Circle_d_Line_2D_PP(pc.x, pc.y, len, pt1.x, pt1.y, pt2.x, pt2.y, out iSect1, out iSect2);
            if (i == 0)
            {
                return 0;
            }
            phi1 = System.Math.Atan2(iSect1.y - y3, iSect1.x - x3);
            phi2 = System.Math.Atan2(iSect2.y - y3, iSect2.x - x3);
            phi3 = System.Math.Atan2(y4 - y3, x4 - x3);
            phi4 = System.Math.Atan2(y5 - y3, x5 - x3);
            // Unwrapping plus the eps widening give the range phi3..phi4 in radians; each hit
            // angle is then tried as is and shifted by -2*pi and +2*pi, as in Circle_d_Arc_2D_PP.
            if (phi4 < phi3)
            {
                phi4 += u;
            }
            phi3 -= eps;
            phi4 += eps;
            // The second hit is tested first, so that if it lies off the arc its slot is cleared
            // before the first hit is tested.
            if (phi2 >= phi3 && phi2 <= phi4)
            {
                iSect++;
            }
            else if ((phi2 - u) >= phi3 && (phi2 - u) <= phi4)
            {
                iSect++;
            }
            else if ((phi2 + u) >= phi3 && (phi2 + u) <= phi4)
            {
                iSect++;
            }
            else
            {
                iSect2.x = 0.0;
                iSect2.y = 0.0;
            }
            if (phi1 >= phi3 && phi1 <= phi4)
            {
                iSect++;
            }
            else if ((phi1 - u) >= phi3 && (phi1 - u) <= phi4)
            {
                iSect++;
            }
            else if ((phi1 + u) >= phi3 && (phi1 + u) <= phi4)
            {
                iSect++;
            }
            else if (iSect > 0)
            {
                iSect1.x = iSect2.x;
                iSect1.y = iSect2.y;
            }
            return iSect;
        }
    }
}
