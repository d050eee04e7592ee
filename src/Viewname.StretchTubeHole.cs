/*
 * Draws a gray preview of the selected object's outline while the mouse is dragged, together with
 * a black label reading old size, change and new size in mm. First it projects the eight corners
 * of a box around the object (±radius2 in local x and y with cPt.y added to y, ±|topPt.z| in local
 * z) to pixel space. It then branches on the current view (front, top or left side) and on
 * stretchDir. Case 0 redraws the radius as two circles, and cases 1 to 3 move one face of the box
 * along Model.dirVecX, dirVecY or dirVecZ. Model.dirVecVertex picks the face and the labelled
 * corner, and lengths are snapped to a grid set by Model.Pref_Drawing_SnapOnDistance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// g receives every line, circle and label. rBorder flips model y into screen rows in the
        /// front and side views. stretchDir selects the branch: 0 stretches the radius, and 1, 2 or
        /// 3 stretch along Model.dirVecX, dirVecY or dirVecZ. The drag itself is read from
        /// stretchStartMouse and stretchNewMouse. The method assigns only locals, so each call
        /// rebuilds everything from the current model and mouse state.
        /// </summary>
        void Draw_primitives_3D_StretchTubeHole(Graphics g, Pen pm, Brush bm, int rBorder,
            int xp, int yp, int stretchDir)
        {
            // s starts as the object's radius2 and r as the absolute value of topPt.z, and
            // together they are the half-sizes of the projected box. Once the corners are fixed,
            // both names are reused: r becomes the dragged radius or the radius of a circle around
            // a moved face, so its meaning depends on the branch.
            double r, s;
            /*
             screen positions of the eight corners
             */
            float x1, y1, z1, x2, y2, z2, x3, y3, z3, x4, y4, z4,
                  x5, y5, z5, x6, y6, z6, x7, y7, z7, x8, y8, z8;
            /*
             screen positions of the stretched corners
             */
            float nx1, ny1, nz1, nx2, ny2, nz2, nx3, ny3, nz3, nx4, ny4, nz4,
                  nx5, ny5, nz5, nx6, ny6, nz6, nx7, ny7, nz7, nx8, ny8, nz8;
            // Pixel-space centre of a moved face, taken as the mean of its four new corners; only
            // the Z stretch branches use these, to place their circles.
            double xCenter, yCenter, zCenter;
            // The mouse drag in model units; each view fills the two components that lie in its
            // screen plane and sets the third to zero.
            ext3D stretch_vec = new ext3D();
            // Offset from the object's axis to the selected corner, built in local x and y with z
            // left at zero and then rotated; only the radius branches read it.
            ext3D S = new ext3D();
            // Scratch point: every box corner and circle point is written here, passed to the
            // object's RT.TransformCoord and taken back from the returned value before use.
            ext3D P = new ext3D();
            // Receives the projection of the drag onto the chosen direction vector; each face
            // branch zeroes it and marks it inUse just before the projection call.
            ext3D w = new ext3D();

            // Circles are drawn as 64-sided polygons; points has one extra slot so the first point
            // can be repeated at the end, closing the loop for DrawLines.
            const int nCirclePts = 64;
            Point[] points = new Point[nCirclePts + 1];
            // Every preview line and circle is drawn with this gray pen, and every label with
            // Brushes.Black.
            Pen px = new Pen(Color.Gray);

            PointF ptf = new PointF();
            PointF pt0 = new PointF();

            // Kept as the all-zero vector and passed as the first argument of
            // Model.calc3D.VectorLength whenever the projected drag w is measured.
            ext3D stretchDirVec = new ext3D();
            stretchDirVec.x = stretchDirVec.y = stretchDirVec.z = 0;
            stretchDirVec.inUse = true;
            // Passed unchanged to Draw_primitives_3D_DrawString with every label; each branch sets
            // it to 0 before its label call, and the face branches also zero ptf.
            float zStart = 0;

            string distStr;

            // View origin in pixels and the factor that turns model lengths into pixels: a model
            // coordinate p lands at origin + zoomScale * p. For example, with zoomScale 20 and x
            // origin 100, model x = 2.5 maps to pixel 150. Mouse deltas are divided by the same
            // factor, so a 40-pixel drag becomes 2 model units.
            long xzOrigin = theViewData.x0;
            long yzOrigin = theViewData.y0;
            long zzOrigin = theViewData.z0;
            float zoomScale = (float)(theViewData.scale * Model.ppi / Model.inch);

            // Index of the selected object; all object data below (primData, cPt, bPt, RT) is read
            // from Model.objM[m].
            int m = Model.selectedObj;
            double long_dist;
            // Angular step between circle points: 2π / 64, about 0.098 radians or 5.625 degrees.
            double angle = 2 * Math.PI / nCirclePts;
            double newLongDist, newShortDist;
            int result;

            // Snapping rounds a new total length to a multiple of distInverseSnapMinimum, which
            // equals Pref_Drawing_SnapOnDistance / 10 model units. For example, a preference of 5
            // gives distSnapMinimum 2 and a step of 0.5 units. The labels multiply by 10, so that
            // step prints as 5.00 mm.
            double distSnapMinimum = 10.0 / Model.Pref_Drawing_SnapOnDistance;
            double distInverseSnapMinimum = 1.0 / distSnapMinimum;

            /*
             stretchObj_bPt is on the X, Y and Z planes at the corner of the
                hole presently selected--not the current mouse location
             */
            double x0 = stretchObj_bPt.x;
            double y0 = stretchObj_bPt.y;
            double z0 = stretchObj_bPt.z;
            // Corner sign table for (x, y, z) in local units of s, s, r: 1 (+,+,+), 2 (-,+,+), 3
            // (-,-,+), 4 (+,-,+), 5 (-,+,-), 6 (+,+,-), 7 (+,-,-), 8 (-,-,-). Thus 1, 4, 6, 7 form
            // the +x face; 2, 3, 5, 8 the -x face; 1, 2, 5, 6 the +y face; 3, 4, 7, 8 the -y face;
            // 1 to 4 the +z face; and 5 to 8 the -z face.
            s = Model.objM[m].primData.radius2;
            r = System.Math.Abs(Model.objM[m].primData.topPt.z);

            // Corner 1. The local point is rotated by RT and shifted by stretchObj_bPt. It is then
            // scaled to pixels and truncated to a whole pixel by the int cast before being stored
            // as float. The y and z values are not yet flipped; each view applies its own flip
            // when drawing.
            P.x = s;
            P.y = s + Model.objM[m].cPt.y;
            P.z = r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x1 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y1 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z1 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 2 (-s, +s, +r), shared by the -x, +y and +z faces.
            P.x = -s;
            P.y = s + Model.objM[m].cPt.y;
            P.z = r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x2 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y2 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z2 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 3 (-s, -s, +r), shared by the -x, -y and +z faces.
            P.x = -s;
            P.y = -s + Model.objM[m].cPt.y;
            P.z = r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x3 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y3 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z3 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 4 (+s, -s, +r), shared by the +x, -y and +z faces.
            P.x = s;
            P.y = -s + Model.objM[m].cPt.y;
            P.z = r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x4 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y4 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z4 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 5 (-s, +s, -r), shared by the -x, +y and -z faces.
            P.x = -s;
            P.y = s + Model.objM[m].cPt.y;
            P.z = -r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x5 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y5 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z5 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 6 (+s, +s, -r), shared by the +x, +y and -z faces.
            P.x = s;
            P.y = s + Model.objM[m].cPt.y;
            P.z = -r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x6 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y6 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z6 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 7 (+s, -s, -r), shared by the +x, -y and -z faces.
            P.x = s;
            P.y = -s + Model.objM[m].cPt.y;
            P.z = -r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x7 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y7 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z7 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Corner 8 (-s, -s, -r), shared by the -x, -y and -z faces; after it all eight base
            // corners exist before any view branch runs.
            P.x = -s;
            P.y = -s + Model.objM[m].cPt.y;
            P.z = -r;
            P.inUse = true;
            P = Model.objM[m].RT.TransformCoord(P);
            x8 = (int)(xzOrigin + zoomScale * (x0 + P.x));
            y8 = (int)(yzOrigin + zoomScale * (y0 + P.y));
            z8 = (int)(zzOrigin + zoomScale * (z0 + P.z));

            // Only the front, top and left side views have a case; any other view type skips the
            // whole switch and nothing is drawn. The views map model axes to the screen
            // differently: front uses x and y, top uses x and z, and left side uses z and y.
            viewDirection mView = theViewData.viewType;
            switch (mView)
            {
                // Front view: screen x follows model x, and screen y follows model y flipped
                // through rBorder. The mouse y delta is negated because screen rows grow downward
                // while model y grows upward. For example, a 40-pixel drag upward at zoomScale 20
                // gives stretch_vec.y = +2.
                case viewDirection.FRONT_VIEW:
                    stretch_vec.x = (stretchNewMouse.X - stretchStartMouse.X) / zoomScale;
                    stretch_vec.y = -(float)(stretchNewMouse.Y - stretchStartMouse.Y) / zoomScale;
                    stretch_vec.z = 0;
                    stretch_vec.inUse = true;
                    // S restarts at the origin, so a vertex outside 9 to 16 leaves it zero.
                    S.x = S.y = S.z = 0;
                    S.inUse = true;
                    // A stretchDir outside 0 to 3 draws nothing. Each case leaves through break at
                    // once if its direction vector is not marked inUse.
                    switch (stretchDir)
                    {
                        // Radius stretch: the new radius is the in-plane distance from the axis to
                        // the selected corner after the drag has been added to it.
                        case 0:
                            if (!Model.dirVecR.inUse) break;

                            s = Model.objM[m].primData.radius2;
                            // dirVecVertex v names box corner v - 8, so 9 is corner 1 and 16 is
                            // corner 8. S keeps only the x and y signs of that corner, so corners
                            // such as 1 and 6, which differ only in z, give the same S.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 14:
                                    S.x = s;
                                    S.y = s;
                                    break;
                                case 10:
                                case 13:
                                    S.x = -s;
                                    S.y = s;
                                    break;
                                case 11:
                                case 16:
                                    S.x = -s;
                                    S.y = -s;
                                    break;
                                case 12:
                                case 15:
                                    S.x = s;
                                    S.y = -s;
                                    break;
                            }
                            // Only vertices 9 to 16 lead to drawing; any other value leaves this
                            // radius case with no circles and no label.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                    // S is rotated into the object's orientation, the drag is
                                    // added, and the length is taken over x and y, the front
                                    // view's plane. Example: with s = 2, RT leaving S at (2, 2)
                                    // and a drag of (0.5, 0), r = sqrt(2.5² + 2²) = sqrt(10.25) ≈
                                    // 3.20.
                                    S = Model.objM[m].RT.TransformCoord(S);
                                    r = System.Math.Sqrt((S.x + stretch_vec.x) * (S.x + stretch_vec.x)
                                        + (S.y + stretch_vec.y) * (S.y + stretch_vec.y));
                                    // First preview circle: radius r around basisPt, with cPt.y
                                    // added to its y as it was for the box corners. x0, y0 and z0
                                    // are overwritten here, which is possible because the corners
                                    // no longer need them.
                                    x0 = Model.objM[m].primData.basisPt.x;
                                    y0 = Model.objM[m].primData.basisPt.y + Model.objM[m].cPt.y;
                                    z0 = Model.objM[m].primData.basisPt.z;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        // Each point lies in the local plane z = z0. After
                                        // rotation by RT it is shifted by the object's bPt, so
                                        // these circles are placed from bPt while the box corners
                                        // used stretchObj_bPt.
                                        P.x = x0 + r * Math.Cos(i * angle);
                                        P.y = y0 + r * Math.Sin(i * angle);
                                        P.z = z0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        P.x = P.x + Model.objM[m].bPt.x;
                                        P.y = P.y + Model.objM[m].bPt.y;
                                        P.z = P.z + Model.objM[m].bPt.z;
                                        // Front view mapping: x goes straight to pixels, and y is
                                        // flipped through rBorder so that larger model y appears
                                        // higher on screen.
                                        points[i].X = (int)(xzOrigin + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yzOrigin + zoomScale * P.y));
                                    }
                                    // Repeating the first point closes the polygon; without it
                                    // DrawLines would leave the last segment open.
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);

                                    // Second preview circle with the same radius r, placed around
                                    // topPt instead of basisPt.
                                    x0 = Model.objM[m].primData.topPt.x;
                                    y0 = Model.objM[m].primData.topPt.y + Model.objM[m].cPt.y;
                                    z0 = Model.objM[m].primData.topPt.z;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = x0 + r * Math.Cos(i * angle);
                                        P.y = y0 + r * Math.Sin(i * angle);
                                        P.z = z0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        P.x = P.x + Model.objM[m].bPt.x;
                                        P.y = P.y + Model.objM[m].bPt.y;
                                        P.z = P.z + Model.objM[m].bPt.z;
                                        points[i].X = (int)(xzOrigin + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yzOrigin + zoomScale * P.y));
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // The radius label sits 6 pixels right of and 20 pixels above
                                    // the current mouse position, not at a box corner.
                                    pt0.X = stretchNewMouse.X + 6;
                                    pt0.Y = stretchNewMouse.Y - 20;

                                    zStart = 0;
                                    // The change in radius is snapped so that s plus the change
                                    // lands on the snap grid. Continuing the example (s = 2, r ≈
                                    // 3.20, preference 5): 2 × 3.20 = 6.40 rounds to 6, the total
                                    // is 3.0 and newShortDist is 1.0. The circles above were drawn
                                    // with the unsnapped r.
                                    newShortDist = r - s;
                                    newShortDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newShortDist + s)) - s;
                                    // Values are multiplied by 10 and printed with two decimals,
                                    // and the change is shown as an absolute value after + or -.
                                    // The example prints "20.00 + 10.00 = 30.00 mm", while a
                                    // change of -0.5 with the same s prints "20.00 - 5.00 = 15.00
                                    // mm". A change of exactly 0 uses the + form.
                                    if (newShortDist >= 0)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * s), (float)(10 * newShortDist), (float)(10 * (s + newShortDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * s), (float)(-10 * newShortDist), (float)(10 * (s + newShortDist)));
                                    }

                                    // Draws the label in black at pt0.
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }

                            break;
                        // Stretch along Model.dirVecX: the drag is projected onto that vector, and
                        // either the +x or the -x face of the box moves.
                        case 1:
                            if (!Model.dirVecX.inUse) break;

                            // w is cleared and marked inUse before it receives the projection.
                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            // The projection is written into w, and the returned code is used only
                            // for its sign. VectorLength measures w against the all-zero
                            // stretchDirVec, and a negative code makes newLongDist negative. A
                            // drag against the vector therefore gives a negative change.
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecX, ref w);
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            // Vertices 9, 12, 14 and 15 are corners 1, 4, 6 and 7, the +x face.
                            // Vertices 10, 11, 13 and 16 are corners 2, 3, 5 and 8, the -x face.
                            // Any other vertex draws nothing for this stretch.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 12:
                                case 14:
                                case 15:
                                    // long_dist is the object's current size along x. The snap
                                    // rounds the total, not the change. With long_dist 4, a raw
                                    // change of 0.37 and preference 5, 2 × 4.37 = 8.74 rounds to
                                    // 9, so the total is 4.5 and the change 0.5. Math.Round sends
                                    // halves to the even integer: a total of 4.25 gives 8.5, which
                                    // rounds to 8, so the total becomes 4.0.
                                    long_dist = Model.objM[m].primData.size.x;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // Each face corner moves by the change times the vector's x
                                    // and y components, scaled to pixels. Example: with zoomScale
                                    // 20, a change of 0.5 and dirVecX = (1, 0, 0), nx1 = x1 + 10
                                    // and ny1 = y1.
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecX.y);

                                    // Four edges join each old corner of the +x face to its moved
                                    // copy, with y flipped through rBorder.
                                    g.DrawLine(px, x1, rBorder - y1, nx1, rBorder - ny1);
                                    g.DrawLine(px, x4, rBorder - y4, nx4, rBorder - ny4);
                                    g.DrawLine(px, x7, rBorder - y7, nx7, rBorder - ny7);
                                    g.DrawLine(px, x6, rBorder - y6, nx6, rBorder - ny6);

                                    // The moved face is drawn as the loop 1-4-7-6-1. Consecutive
                                    // corners differ in one coordinate only, so this traces the
                                    // face's outline and not its diagonals.
                                    g.DrawLine(px, nx1, rBorder - ny1, nx4, rBorder - ny4);
                                    g.DrawLine(px, nx4, rBorder - ny4, nx7, rBorder - ny7);
                                    g.DrawLine(px, nx7, rBorder - ny7, nx6, rBorder - ny6);
                                    g.DrawLine(px, nx6, rBorder - ny6, nx1, rBorder - ny1);
                                    // The label goes 6 pixels right of and 20 pixels above the
                                    // moved corner that matches the selected vertex, in already
                                    // flipped screen rows.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                    }
                                    // zStart and ptf are zeroed before every face label.
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    // Example: long_dist 4 with a snapped change of -0.5 prints
                                    // "40.00 - 5.00 = 35.00 mm"; the third value is always
                                    // long_dist plus the signed change.
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // Vertices 10, 11, 13 and 16 move the -x face, made of corners 2,
                                // 3, 8 and 5.
                                case 10:
                                case 11:
                                case 13:
                                case 16:
                                    // The same size.x and the same snapping apply, so the label's
                                    // total is the x length whichever face is dragged.
                                    long_dist = Model.objM[m].primData.size.x;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // These corners also move by +newLongDist along dirVecX. The
                                    // sign of the change decides the direction on screen, not
                                    // which face was picked.
                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecX.y);

                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecX.x);
                                    ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecX.y);

                                    // Edges from the old -x corners to the moved ones, followed by
                                    // the moved face as the loop 2-3-8-5.
                                    g.DrawLine(px, x2, rBorder - y2, nx2, rBorder - ny2);
                                    g.DrawLine(px, x3, rBorder - y3, nx3, rBorder - ny3);
                                    g.DrawLine(px, x8, rBorder - y8, nx8, rBorder - ny8);
                                    g.DrawLine(px, x5, rBorder - y5, nx5, rBorder - ny5);

                                    g.DrawLine(px, nx2, rBorder - ny2, nx3, rBorder - ny3);
                                    g.DrawLine(px, nx3, rBorder - ny3, nx8, rBorder - ny8);
                                    g.DrawLine(px, nx8, rBorder - ny8, nx5, rBorder - ny5);
                                    g.DrawLine(px, nx5, rBorder - ny5, nx2, rBorder - ny2);
                                    // Label anchor for the -x face: 10 uses corner 2, 11 corner 3,
                                    // 13 corner 5 and 16 corner 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 10: pt0.X = nx2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                        case 11: pt0.X = nx3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                        case 13: pt0.X = nx5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                        // Stretch along Model.dirVecY: the projection and sign rules match the x
                        // stretch, applied to the +y or -y face.
                        case 2:
                            if (!Model.dirVecY.inUse) break;

                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecY, ref w);
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            // Vertices 9, 10, 13 and 14 are corners 1, 2, 5 and 6, the +y face.
                            // Vertices 11, 12, 15 and 16 are corners 3, 4, 7 and 8, the -y face.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 13:
                                case 14:
                                    // size.y is the base length here, and it is snapped as a total
                                    // in the same way.
                                    long_dist = Model.objM[m].primData.size.y;
                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // The front view moves corners only by dirVecY's x and y
                                    // components; its z component has no effect on this drawing.
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecY.y);

                                    // Connecting edges for the +y face, then the face loop
                                    // 1-2-5-6.
                                    g.DrawLine(px, x1, rBorder - y1, nx1, rBorder - ny1);
                                    g.DrawLine(px, x2, rBorder - y2, nx2, rBorder - ny2);
                                    g.DrawLine(px, x5, rBorder - y5, nx5, rBorder - ny5);
                                    g.DrawLine(px, x6, rBorder - y6, nx6, rBorder - ny6);

                                    g.DrawLine(px, nx1, rBorder - ny1, nx2, rBorder - ny2);
                                    g.DrawLine(px, nx2, rBorder - ny2, nx5, rBorder - ny5);
                                    g.DrawLine(px, nx5, rBorder - ny5, nx6, rBorder - ny6);
                                    g.DrawLine(px, nx6, rBorder - ny6, nx1, rBorder - ny1);
                                    // Label anchor: vertex 9 uses corner 1, 10 corner 2, 13 corner
                                    // 5 and 14 corner 6.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                        case 10: pt0.X = nx2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                        case 13: pt0.X = nx5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // -y face: corners 3, 4, 7 and 8, drawn as edges from the old
                                // positions and then the loop 3-4-7-8.
                                case 11:
                                case 12:
                                case 15:
                                case 16:
                                    // The -y face also reports size.y, so both y faces show the
                                    // same base length.
                                    long_dist = Model.objM[m].primData.size.y;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // Corners 3, 4, 7 and 8 shift by the signed change along
                                    // dirVecY.
                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecY.y);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecY.x);
                                    ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecY.y);

                                    // Old-to-new edges, followed by the moved -y face.
                                    g.DrawLine(px, x3, rBorder - y3, nx3, rBorder - ny3);
                                    g.DrawLine(px, x4, rBorder - y4, nx4, rBorder - ny4);
                                    g.DrawLine(px, x7, rBorder - y7, nx7, rBorder - ny7);
                                    g.DrawLine(px, x8, rBorder - y8, nx8, rBorder - ny8);

                                    g.DrawLine(px, nx3, rBorder - ny3, nx4, rBorder - ny4);
                                    g.DrawLine(px, nx4, rBorder - ny4, nx7, rBorder - ny7);
                                    g.DrawLine(px, nx7, rBorder - ny7, nx8, rBorder - ny8);
                                    g.DrawLine(px, nx8, rBorder - ny8, nx3, rBorder - ny3);
                                    // Label anchor for the -y face: 11 uses corner 3, 12 corner 4,
                                    // 15 corner 7 and 16 corner 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 11: pt0.X = nx3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                        // Stretch along Model.dirVecZ: the +z or -z face moves. No connecting
                        // edges are drawn; instead, two circles are drawn around the moved face's
                        // centre.
                        case 3:
                            if (!Model.dirVecZ.inUse) break;

                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecZ, ref w);
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            // Vertices 9 to 12 are corners 1 to 4, the +z face; 13 to 16 are
                            // corners 5 to 8, the -z face.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                    // size.z is the base length, snapped as a total like the other
                                    // axes.
                                    long_dist = Model.objM[m].primData.size.z;
                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    // Only the moved face is outlined, as the loop 1-2-3-4;
                                    // nothing joins it to the old corners.
                                    g.DrawLine(px, nx1, rBorder - ny1, nx2, rBorder - ny2);
                                    g.DrawLine(px, nx2, rBorder - ny2, nx3, rBorder - ny3);
                                    g.DrawLine(px, nx3, rBorder - ny3, nx4, rBorder - ny4);
                                    g.DrawLine(px, nx4, rBorder - ny4, nx1, rBorder - ny1);

                                    // The centre is the mean of the four moved corners, still in
                                    // unflipped pixel units. Example: x values 100, 60, 60 and 100
                                    // give xCenter 80.
                                    xCenter = 0.25 * (nx1 + nx2 + nx3 + nx4);
                                    yCenter = 0.25 * (ny1 + ny2 + ny3 + ny4);
                                    // Circle of primData.radius in the local x-y plane, rotated by
                                    // RT and scaled. No basisPt, topPt or bPt is added, because
                                    // the centre is already a pixel position.
                                    r = Model.objM[m].primData.radius;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        // The scaled offset is added to the centre first, and the
                                        // sum is then flipped through rBorder, matching how the
                                        // face lines were drawn.
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);

                                    // A second circle of primData.radius2 around the same centre,
                                    // so both radii appear on the moved face.
                                    r = Model.objM[m].primData.radius2;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Label anchor for the +z face: vertex 9 to 12 uses corner 1
                                    // to 4 respectively.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                        case 10: pt0.X = nx2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                        case 11: pt0.X = nx3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // -z face: corners 5 to 8, drawn as the loop 5-6-7-8, with both
                                // circles centred on their mean.
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                    // The -z face reports size.z as well and applies the same
                                    // snap.
                                    long_dist = Model.objM[m].primData.size.z;
                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecZ.y);

                                    g.DrawLine(px, nx5, rBorder - ny5, nx6, rBorder - ny6);
                                    g.DrawLine(px, nx6, rBorder - ny6, nx7, rBorder - ny7);
                                    g.DrawLine(px, nx7, rBorder - ny7, nx8, rBorder - ny8);
                                    g.DrawLine(px, nx8, rBorder - ny8, nx5, rBorder - ny5);
                                    // Mean of the four moved -z corners in unflipped pixel units;
                                    // the circles are drawn around this point.
                                    xCenter = 0.25 * (nx5 + nx6 + nx7 + nx8);
                                    yCenter = 0.25 * (ny5 + ny6 + ny7 + ny8);
                                    // Inner circle of primData.radius, mapped exactly as for the
                                    // +z face.
                                    r = Model.objM[m].primData.radius;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Outer circle of primData.radius2 around the same centre.
                                    r = Model.objM[m].primData.radius2;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Label anchor for the -z face: vertex 13 to 16 uses corner 5
                                    // to 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 13: pt0.X = nx5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                    }
                    break;

                // Top view: screen x follows model x and screen y follows model z, with no rBorder
                // flip. That is why the mouse y delta goes into stretch_vec.z without negation.
                // For example, a 40-pixel drag downward at zoomScale 20 gives stretch_vec.z = +2.
                case viewDirection.TOP_VIEW:
                    stretch_vec.x = (stretchNewMouse.X - stretchStartMouse.X) / zoomScale;
                    stretch_vec.y = 0;
                    stretch_vec.z = (stretchNewMouse.Y - stretchStartMouse.Y) / zoomScale;
                    stretch_vec.inUse = true;
                    // S restarts at the origin, so a vertex outside 9 to 16 leaves it zero.
                    S.x = S.y = S.z = 0;
                    S.inUse = true;
                    switch (stretchDir)
                    {
                        case 0:
                            // Radius stretch seen from above: the vertex-to-corner table matches
                            // the front view, but the length is taken over x and z.
                            if (!Model.dirVecR.inUse) break;

                            s = Model.objM[m].primData.radius2;
                            // S again takes only the x and y signs of the selected corner; its z
                            // stays zero until RT rotates it.
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 14:
                                    S.x = s;
                                    S.y = s;
                                    break;
                                case 10:
                                case 13:
                                    S.x = -s;
                                    S.y = s;
                                    break;
                                case 11:
                                case 16:
                                    S.x = -s;
                                    S.y = -s;
                                    break;
                                case 12:
                                case 15:
                                    S.x = s;
                                    S.y = -s;
                                    break;
                            }
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                    // After rotation, the drag's x and z are added to S. Example:
                                    // if the rotated S is (2, 0, 2) and the drag is (0, 0, -1),
                                    // then r = sqrt(2² + 1²) ≈ 2.24.
                                    S = Model.objM[m].RT.TransformCoord(S);
                                    r = System.Math.Sqrt((S.x + stretch_vec.x) * (S.x + stretch_vec.x)
                                        + (S.z + stretch_vec.z) * (S.z + stretch_vec.z));
                                    // Circle around basisPt, built in local x-y at z0 and shifted
                                    // by bPt after rotation, as in the front view.
                                    x0 = Model.objM[m].primData.basisPt.x;
                                    y0 = Model.objM[m].primData.basisPt.y + Model.objM[m].cPt.y;
                                    z0 = Model.objM[m].primData.basisPt.z;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = x0 + r * Math.Cos(i * angle);
                                        P.y = y0 + r * Math.Sin(i * angle);
                                        P.z = z0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        P.x = P.x + Model.objM[m].bPt.x;
                                        P.y = P.y + Model.objM[m].bPt.y;
                                        P.z = P.z + Model.objM[m].bPt.z;
                                        // Top view mapping: screen y takes model z directly, and
                                        // model y is not drawn.
                                        points[i].X = (int)(xzOrigin + zoomScale * P.x);
                                        points[i].Y = (int)(zzOrigin + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);

                                    // Second circle of the same radius around topPt.
                                    x0 = Model.objM[m].primData.topPt.x;
                                    y0 = Model.objM[m].primData.topPt.y + Model.objM[m].cPt.y;
                                    z0 = Model.objM[m].primData.topPt.z;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = x0 + r * Math.Cos(i * angle);
                                        P.y = y0 + r * Math.Sin(i * angle);
                                        P.z = z0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        P.x = P.x + Model.objM[m].bPt.x;
                                        P.y = P.y + Model.objM[m].bPt.y;
                                        P.z = P.z + Model.objM[m].bPt.z;
                                        points[i].X = (int)(xzOrigin + zoomScale * P.x);
                                        points[i].Y = (int)(zzOrigin + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Label 6 pixels right of and 20 pixels above the mouse.
                                    pt0.X = stretchNewMouse.X + 6;
                                    pt0.Y = stretchNewMouse.Y - 20;

                                    zStart = 0;
                                    // Snapped as in the front view. With s = 2, r ≈ 2.24 and
                                    // preference 5, 2 × 2.24 = 4.47 rounds to 4, giving a total of
                                    // 2.0 and a change of 0. The label reads "20.00 + 0.00 = 20.00
                                    // mm".
                                    newShortDist = r - s;
                                    newShortDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newShortDist + s)) - s;
                                    // A zero or positive change uses the + form; a negative one
                                    // prints its absolute value after -.
                                    if (newShortDist >= 0)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * s), (float)(10 * newShortDist), (float)(10 * (s + newShortDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * s), (float)(-10 * newShortDist), (float)(10 * (s + newShortDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                        // X stretch in top view: the corners move by dirVecX's x and z components,
                        // and every line uses the stored z as screen y, unflipped.
                        case 1:
                            if (!Model.dirVecX.inUse) break;

                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecX, ref w);
                            // As in the front view, the projected drag is measured and given the
                            // sign of the projection result.
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 12:
                                case 14:
                                case 15:
                                    // +x face (corners 1, 4, 7, 6) with size.x as the base length.
                                    long_dist = Model.objM[m].primData.size.x;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // New corner positions in x and z; dirVecX.y plays no part in
                                    // this view.
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecX.z);

                                    // Old-to-new edges for the +x face, with z used directly as
                                    // the screen row.
                                    g.DrawLine(px, x1, z1, nx1, nz1);
                                    g.DrawLine(px, x4, z4, nx4, nz4);
                                    g.DrawLine(px, x7, z7, nx7, nz7);
                                    g.DrawLine(px, x6, z6, nx6, nz6);

                                    // The moved +x face as the loop 1-4-7-6.
                                    g.DrawLine(px, nx1, nz1, nx4, nz4);
                                    g.DrawLine(px, nx4, nz4, nx7, nz7);
                                    g.DrawLine(px, nx7, nz7, nx6, nz6);
                                    g.DrawLine(px, nx6, nz6, nx1, nz1);
                                    // Label anchors here use nz minus 20, with no rBorder,
                                    // matching the unflipped rows of this view.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = nz1 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = nz4 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = nz6 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = nz7 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // -x face (corners 2, 3, 8, 5) in the top view.
                                case 10:
                                case 11:
                                case 13:
                                case 16:
                                    // The same size.x base and snap as the +x face.
                                    long_dist = Model.objM[m].primData.size.x;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // -x corners shift by the signed change along dirVecX's x and
                                    // z.
                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecX.z);

                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecX.x);
                                    nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecX.z);

                                    // Edges, then the moved -x face loop 2-3-8-5.
                                    g.DrawLine(px, x2, z2, nx2, nz2);
                                    g.DrawLine(px, x3, z3, nx3, nz3);
                                    g.DrawLine(px, x8, z8, nx8, nz8);
                                    g.DrawLine(px, x5, z5, nx5, nz5);

                                    g.DrawLine(px, nx2, nz2, nx3, nz3);
                                    g.DrawLine(px, nx3, nz3, nx8, nz8);
                                    g.DrawLine(px, nx8, nz8, nx5, nz5);
                                    g.DrawLine(px, nx5, nz5, nx2, nz2);
                                    // Label anchor: 10, 11, 13 and 16 use corners 2, 3, 5 and 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 10: pt0.X = nx2 + 6; pt0.Y = nz2 - 20; break;
                                        case 11: pt0.X = nx3 + 6; pt0.Y = nz3 - 20; break;
                                        case 13: pt0.X = nx5 + 6; pt0.Y = nz5 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = nz8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                        // Y stretch in top view: only dirVecY's x and z components move the
                        // corners. If that vector has no x or z part, the moved face is drawn on
                        // top of the old one while the label still shows the change.
                        case 2:
                            if (!Model.dirVecY.inUse) break;

                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecY, ref w);
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            // +y face is corners 1, 2, 5, 6 (vertices 9, 10, 13, 14); -y face is
                            // corners 3, 4, 7, 8 (vertices 11, 12, 15, 16).
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 13:
                                case 14:
                                    // size.y is the base length, snapped as a total.
                                    long_dist = Model.objM[m].primData.size.y;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // +y corners moved in x and z by the signed change.
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecY.z);

                                    // Edges from the old +y corners, then the face loop 1-2-5-6.
                                    g.DrawLine(px, x1, z1, nx1, nz1);
                                    g.DrawLine(px, x2, z2, nx2, nz2);
                                    g.DrawLine(px, x5, z5, nx5, nz5);
                                    g.DrawLine(px, x6, z6, nx6, nz6);

                                    g.DrawLine(px, nx1, nz1, nx2, nz2);
                                    g.DrawLine(px, nx2, nz2, nx5, nz5);
                                    g.DrawLine(px, nx5, nz5, nx6, nz6);
                                    g.DrawLine(px, nx6, nz6, nx1, nz1);
                                    // Label anchor: 9, 10, 13 and 14 use corners 1, 2, 5 and 6.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = nz1 - 20; break;
                                        case 10: pt0.X = nx2 + 6; pt0.Y = nz2 - 20; break;
                                        case 13: pt0.X = nx5 + 6; pt0.Y = nz5 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = nz6 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // -y face in the top view, corners 3, 4, 7 and 8.
                                case 11:
                                case 12:
                                case 15:
                                case 16:
                                    long_dist = Model.objM[m].primData.size.y;

                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // Each -y corner shifts by the change along dirVecY's x and z.
                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecY.z);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecY.x);
                                    nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecY.z);

                                    // Edges, then the moved -y face loop 3-4-7-8.
                                    g.DrawLine(px, x3, z3, nx3, nz3);
                                    g.DrawLine(px, x4, z4, nx4, nz4);
                                    g.DrawLine(px, x7, z7, nx7, nz7);
                                    g.DrawLine(px, x8, z8, nx8, nz8);

                                    g.DrawLine(px, nx3, nz3, nx4, nz4);
                                    g.DrawLine(px, nx4, nz4, nx7, nz7);
                                    g.DrawLine(px, nx7, nz7, nx8, nz8);
                                    g.DrawLine(px, nx8, nz8, nx3, nz3);
                                    // Label anchor: 11, 12, 15 and 16 use corners 3, 4, 7 and 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 11: pt0.X = nx3 + 6; pt0.Y = nz3 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = nz4 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = nz7 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = nz8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                        // Z stretch in top view: the +z or -z face moves in screen x and z, and
                        // the two circles are centred on the mean of the moved corners.
                        case 3:
                            if (!Model.dirVecZ.inUse) break;

                            w.x = w.y = w.z = 0;
                            w.inUse = true;
                            result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                Model.dirVecZ, ref w);
                            newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                            if (result < 0) newLongDist = -newLongDist;
                            // Vertices 9 to 12 move the +z face (corners 1 to 4), and 13 to 16
                            // move the -z face (corners 5 to 8).
                            switch (Model.dirVecVertex)
                            {
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                    // size.z is the base length.
                                    long_dist = Model.objM[m].primData.size.z;
                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // +z corners shift by the change times dirVecZ's x and z
                                    // components.
                                    nx1 = (float)(x1 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx2 = (float)(x2 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx3 = (float)(x3 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx4 = (float)(x4 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    // Only the moved +z face is outlined here, with no connecting
                                    // edges.
                                    g.DrawLine(px, nx1, nz1, nx2, nz2);
                                    g.DrawLine(px, nx2, nz2, nx3, nz3);
                                    g.DrawLine(px, nx3, nz3, nx4, nz4);
                                    g.DrawLine(px, nx4, nz4, nx1, nz1);
                                    // The centre is averaged in x and z, the two axes this view
                                    // shows.
                                    xCenter = 0.25 * (nx1 + nx2 + nx3 + nx4);
                                    zCenter = 0.25 * (nz1 + nz2 + nz3 + nz4);
                                    // Circle of primData.radius in the local x-y plane, rotated by
                                    // RT.
                                    r = Model.objM[m].primData.radius;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        // The rotated x and z offsets are added to the centre;
                                        // screen y is zCenter plus the scaled z offset, with no
                                        // flip.
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(zCenter + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);

                                    // Second circle of primData.radius2 about the same centre.
                                    r = Model.objM[m].primData.radius2;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(zCenter + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Label anchor for the +z face: vertex 9 to 12 uses corner 1
                                    // to 4.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 9: pt0.X = nx1 + 6; pt0.Y = nz1 - 20; break;
                                        case 10: pt0.X = nx2 + 6; pt0.Y = nz2 - 20; break;
                                        case 11: pt0.X = nx3 + 6; pt0.Y = nz3 - 20; break;
                                        case 12: pt0.X = nx4 + 6; pt0.Y = nz4 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                                // -z face in the top view: corners 5 to 8.
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                    long_dist = Model.objM[m].primData.size.z;
                                    newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                    // Corners 5 to 8 are moved by the snapped change along dirVecZ
                                    // in x and z.
                                    nx5 = (float)(x5 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx6 = (float)(x6 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx7 = (float)(x7 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    nx8 = (float)(x8 + zoomScale * newLongDist * Model.dirVecZ.x);
                                    nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecZ.z);

                                    // The moved -z face alone, as the loop 5-6-7-8.
                                    g.DrawLine(px, nx5, nz5, nx6, nz6);
                                    g.DrawLine(px, nx6, nz6, nx7, nz7);
                                    g.DrawLine(px, nx7, nz7, nx8, nz8);
                                    g.DrawLine(px, nx8, nz8, nx5, nz5);
                                    // Centre of the moved -z face in x and z.
                                    xCenter = 0.25 * (nx5 + nx6 + nx7 + nx8);
                                    zCenter = 0.25 * (nz5 + nz6 + nz7 + nz8);
                                    r = Model.objM[m].primData.radius;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        // Circle points mapped with rotated x to screen x and
                                        // rotated z to screen y.
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(zCenter + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    r = Model.objM[m].primData.radius2;
                                    for (int i = 0; i < nCirclePts; i++)
                                    {
                                        P.x = r * Math.Cos(i * angle);
                                        P.y = r * Math.Sin(i * angle);
                                        P.z = 0;
                                        P.inUse = true;
                                        P = Model.objM[m].RT.TransformCoord(P);
                                        points[i].X = (int)(xCenter + zoomScale * P.x);
                                        points[i].Y = (int)(zCenter + zoomScale * P.z);
                                    }
                                    points[nCirclePts] = points[0];
                                    g.DrawLines(px, points);
                                    // Label anchor for the -z face: vertex 13 to 16 uses corner 5
                                    // to 8.
                                    switch (Model.dirVecVertex)
                                    {
                                        /* labels for start points */
                                        case 13: pt0.X = nx5 + 6; pt0.Y = nz5 - 20; break;
                                        case 14: pt0.X = nx6 + 6; pt0.Y = nz6 - 20; break;
                                        case 15: pt0.X = nx7 + 6; pt0.Y = nz7 - 20; break;
                                        case 16: pt0.X = nx8 + 6; pt0.Y = nz8 - 20; break;
                                    }
                                    zStart = 0;
                                    ptf.X = 0;
                                    ptf.Y = 0;
                                    if (newLongDist >= 0d)
                                    {
                                        distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    else
                                    {
                                        distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                    }
                                    Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                    break;
                            }
                            break;
                    }
                    break;
                // Left side view: screen x follows model z and screen y follows model y flipped
                // through rBorder. Mouse x therefore feeds stretch_vec.z, and the negated mouse y
                // feeds stretch_vec.y. For example, a 40-pixel drag to the right at zoomScale 20
                // gives stretch_vec.z = +2.
                case viewDirection.SIDE_VIEW_LEFT:
                    stretch_vec.x = 0;
                    stretch_vec.y = -(float)(stretchNewMouse.Y - stretchStartMouse.Y) / zoomScale;
                    stretch_vec.z = (stretchNewMouse.X - stretchStartMouse.X) / zoomScale;
                    stretch_vec.inUse = true;
                    // S restarts at the origin, so a vertex outside 9 to 16 leaves it zero.
                    S.x = S.y = S.z = 0;
                    S.inUse = true;
                    switch (stretchDir)
                    {
                        case 0:
                            // Here each case is wrapped in an if block instead of an early break,
                            // with the same effect: if the direction vector is not in use, nothing
                            // is drawn.
                            if (Model.dirVecR.inUse)
                            {
                                s = Model.objM[m].primData.radius2;
                                // The vertex-to-S table matches the other views; only the plane
                                // used for the length differs.
                                switch (Model.dirVecVertex)
                                {
                                    case 9:
                                    case 14:
                                        S.x = s;
                                        S.y = s;
                                        break;
                                    case 10:
                                    case 13:
                                        S.x = -s;
                                        S.y = s;
                                        break;
                                    case 11:
                                    case 16:
                                        S.x = -s;
                                        S.y = -s;
                                        break;
                                    case 12:
                                    case 15:
                                        S.x = s;
                                        S.y = -s;
                                        break;
                                }
                                // Again, only vertices 9 to 16 produce circles and a label.
                                switch (Model.dirVecVertex)
                                {
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14:
                                    case 15:
                                    case 16:
                                        // The rotated S plus the drag is measured over z and y,
                                        // the two axes this view shows. Example: a rotated S of
                                        // (0, 2, 2) with a drag of (0, 1, 0) gives r = sqrt(2² +
                                        // 3²) ≈ 3.61.
                                        S = Model.objM[m].RT.TransformCoord(S);
                                        r = System.Math.Sqrt((S.z + stretch_vec.z) * (S.z + stretch_vec.z)
                                            + (S.y + stretch_vec.y) * (S.y + stretch_vec.y));
                                        // Circle around basisPt in local x-y at z0, shifted by bPt
                                        // after rotation.
                                        x0 = Model.objM[m].primData.basisPt.x;
                                        y0 = Model.objM[m].primData.basisPt.y + Model.objM[m].cPt.y;
                                        z0 = Model.objM[m].primData.basisPt.z;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = x0 + r * Math.Cos(i * angle);
                                            P.y = y0 + r * Math.Sin(i * angle);
                                            P.z = z0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            P.x = P.x + Model.objM[m].bPt.x;
                                            P.y = P.y + Model.objM[m].bPt.y;
                                            P.z = P.z + Model.objM[m].bPt.z;
                                            // Side view mapping: model z becomes screen x, and
                                            // model y is flipped through rBorder into screen rows;
                                            // model x is not drawn.
                                            points[i].X = (int)(zzOrigin + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yzOrigin + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);

                                        // Second circle of radius r around topPt.
                                        x0 = Model.objM[m].primData.topPt.x;
                                        y0 = Model.objM[m].primData.topPt.y + Model.objM[m].cPt.y;
                                        z0 = Model.objM[m].primData.topPt.z;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = x0 + r * Math.Cos(i * angle);
                                            P.y = y0 + r * Math.Sin(i * angle);
                                            P.z = z0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            P.x = P.x + Model.objM[m].bPt.x;
                                            P.y = P.y + Model.objM[m].bPt.y;
                                            P.z = P.z + Model.objM[m].bPt.z;
                                            points[i].X = (int)(zzOrigin + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yzOrigin + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);
                                        // The label again sits 6 pixels right of and 20 pixels
                                        // above the mouse.
                                        pt0.X = stretchNewMouse.X + 6;
                                        pt0.Y = stretchNewMouse.Y - 20;

                                        zStart = 0;
                                        // Snapped as in the other views: the new radius is rounded
                                        // to the grid and s is subtracted to give the printed
                                        // change.
                                        newShortDist = r - s;
                                        newShortDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newShortDist + s)) - s;
                                        if (newShortDist >= 0)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * s), (float)(10 * newShortDist), (float)(10 * (s + newShortDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * s), (float)(-10 * newShortDist), (float)(10 * (s + newShortDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                }
                            }
                            break;
                        case 1:
                            // X stretch in side view: corners move by dirVecX's z and y
                            // components, and dirVecX.x has no effect on the drawing.
                            if (Model.dirVecX.inUse)
                            {
                                w.x = w.y = w.z = 0;
                                w.inUse = true;
                                result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                    Model.dirVecX, ref w);
                                // The projected drag is measured, then negated if the projection
                                // result is negative.
                                newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                                if (result < 0) newLongDist = -newLongDist;
                                // +x face is corners 1, 4, 6, 7 (vertices 9, 12, 14, 15); -x face
                                // is corners 2, 3, 5, 8 (vertices 10, 11, 13, 16).
                                switch (Model.dirVecVertex)
                                {
                                    case 9:
                                    case 12:
                                    case 14:
                                    case 15:
                                        // size.x is the base length, snapped as a total.
                                        long_dist = Model.objM[m].primData.size.x;

                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                        // Each +x corner shifts in screen x by the z component and
                                        // in y by the y component.
                                        nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecX.y);

                                        // Old-to-new edges with z as screen x and y flipped
                                        // through rBorder.
                                        g.DrawLine(px, z1, rBorder - y1, nz1, rBorder - ny1);
                                        g.DrawLine(px, z4, rBorder - y4, nz4, rBorder - ny4);
                                        g.DrawLine(px, z7, rBorder - y7, nz7, rBorder - ny7);
                                        g.DrawLine(px, z6, rBorder - y6, nz6, rBorder - ny6);

                                        // Moved +x face as the loop 1-4-7-6.
                                        g.DrawLine(px, nz1, rBorder - ny1, nz4, rBorder - ny4);
                                        g.DrawLine(px, nz4, rBorder - ny4, nz7, rBorder - ny7);
                                        g.DrawLine(px, nz7, rBorder - ny7, nz6, rBorder - ny6);
                                        g.DrawLine(px, nz6, rBorder - ny6, nz1, rBorder - ny1);
                                        // Label anchors use nz + 6 for x and the flipped y minus
                                        // 20.
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 9: pt0.X = nz1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                            case 12: pt0.X = nz4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                            case 14: pt0.X = nz6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                            case 15: pt0.X = nz7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                    // -x face in the side view, corners 2, 3, 8 and 5.
                                    case 10:
                                    case 11:
                                    case 13:
                                    case 16:
                                        long_dist = Model.objM[m].primData.size.x;

                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                        // -x corners shift by the signed change along dirVecX's z
                                        // and y.
                                        nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecX.y);

                                        nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecX.z);
                                        ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecX.y);

                                        // Edges, then the moved -x face loop 2-3-8-5.
                                        g.DrawLine(px, z2, rBorder - y2, nz2, rBorder - ny2);
                                        g.DrawLine(px, z3, rBorder - y3, nz3, rBorder - ny3);
                                        g.DrawLine(px, z8, rBorder - y8, nz8, rBorder - ny8);
                                        g.DrawLine(px, z5, rBorder - y5, nz5, rBorder - ny5);

                                        g.DrawLine(px, nz2, rBorder - ny2, nz3, rBorder - ny3);
                                        g.DrawLine(px, nz3, rBorder - ny3, nz8, rBorder - ny8);
                                        g.DrawLine(px, nz8, rBorder - ny8, nz5, rBorder - ny5);
                                        g.DrawLine(px, nz5, rBorder - ny5, nz2, rBorder - ny2);
                                        // Label anchor: 10, 11, 13 and 16 use corners 2, 3, 5 and
                                        // 8.
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 10: pt0.X = nz2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                            case 11: pt0.X = nz3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                            case 13: pt0.X = nz5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                            case 16: pt0.X = nz8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                }
                            }
                            break;
                        case 2:
                            // Y stretch in side view: the +y or -y face moves by dirVecY's z and y
                            // components.
                            if (Model.dirVecY.inUse)
                            {
                                w.x = w.y = w.z = 0;
                                w.inUse = true;
                                result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                    Model.dirVecY, ref w);
                                newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                                if (result < 0) newLongDist = -newLongDist;
                                // Vertices 9, 10, 13 and 14 move the +y face (1, 2, 5, 6);
                                // vertices 11, 12, 15 and 16 move the -y face (3, 4, 7, 8).
                                switch (Model.dirVecVertex)
                                {
                                    case 9:
                                    case 10:
                                    case 13:
                                    case 14:
                                        // size.y is the base length.
                                        long_dist = Model.objM[m].primData.size.y;

                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;

                                        // Moved +y corners in screen x (from z) and unflipped y.
                                        nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecY.y);

                                        // Edges from old to new +y corners, with rows flipped.
                                        g.DrawLine(px, z1, rBorder - y1, nz1, rBorder - ny1);
                                        g.DrawLine(px, z2, rBorder - y2, nz2, rBorder - ny2);
                                        g.DrawLine(px, z5, rBorder - y5, nz5, rBorder - ny5);
                                        g.DrawLine(px, z6, rBorder - y6, nz6, rBorder - ny6);

                                        g.DrawLine(px, nz1, rBorder - ny1, nz2, rBorder - ny2);
                                        g.DrawLine(px, nz2, rBorder - ny2, nz5, rBorder - ny5);
                                        g.DrawLine(px, nz5, rBorder - ny5, nz6, rBorder - ny6);
                                        g.DrawLine(px, nz6, rBorder - ny6, nz1, rBorder - ny1);
                                        // Label anchor: 9, 10, 13 and 14 use corners 1, 2, 5 and
                                        // 6.
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 9: pt0.X = nz1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                            case 10: pt0.X = nz2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                            case 13: pt0.X = nz5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                            case 14: pt0.X = nz6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                    // -y face in the side view, corners 3, 4, 7 and 8.
                                    case 11:
                                    case 12:
                                    case 15:
                                    case 16:
                                        long_dist = Model.objM[m].primData.size.y;

                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                        // Each -y corner moves by the signed change along
                                        // dirVecY's z and y.
                                        nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecY.y);

                                        nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecY.z);
                                        ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecY.y);

                                        // Edges, then the moved -y face loop 3-4-7-8.
                                        g.DrawLine(px, z3, rBorder - y3, nz3, rBorder - ny3);
                                        g.DrawLine(px, z4, rBorder - y4, nz4, rBorder - ny4);
                                        g.DrawLine(px, z7, rBorder - y7, nz7, rBorder - ny7);
                                        g.DrawLine(px, z8, rBorder - y8, nz8, rBorder - ny8);

                                        g.DrawLine(px, nz3, rBorder - ny3, nz4, rBorder - ny4);
                                        g.DrawLine(px, nz4, rBorder - ny4, nz7, rBorder - ny7);
                                        g.DrawLine(px, nz7, rBorder - ny7, nz8, rBorder - ny8);
                                        g.DrawLine(px, nz8, rBorder - ny8, nz3, rBorder - ny3);
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 11: pt0.X = nz3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                            case 12: pt0.X = nz4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                            case 15: pt0.X = nz7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                            case 16: pt0.X = nz8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                }
                            }
                            break;
                        case 3:
                            // Z stretch in side view: the +z or -z face moves, and two circles are
                            // drawn around the face's centre in z and y.
                            if (Model.dirVecZ.inUse)
                            {
                                w.x = w.y = w.z = 0;
                                w.inUse = true;
                                result = Model.calc3D.ProjectVectorToVector_2(stretch_vec,
                                    Model.dirVecZ, ref w);
                                newLongDist = Model.calc3D.VectorLength(stretchDirVec, w);
                                if (result < 0) newLongDist = -newLongDist;
                                // Vertices 9 to 12 move corners 1 to 4; vertices 13 to 16 move
                                // corners 5 to 8.
                                switch (Model.dirVecVertex)
                                {
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                        // size.z is the base length, snapped as a total.
                                        long_dist = Model.objM[m].primData.size.z;
                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                        // Each +z corner moves by the change times dirVecZ's z and
                                        // y components.
                                        nz1 = (float)(z1 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny1 = (float)(y1 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz2 = (float)(z2 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny2 = (float)(y2 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz3 = (float)(z3 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny3 = (float)(y3 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz4 = (float)(z4 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny4 = (float)(y4 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        // Only the moved +z face is outlined, as the loop 1-2-3-4.
                                        g.DrawLine(px, nz1, rBorder - ny1, nz2, rBorder - ny2);
                                        g.DrawLine(px, nz2, rBorder - ny2, nz3, rBorder - ny3);
                                        g.DrawLine(px, nz3, rBorder - ny3, nz4, rBorder - ny4);
                                        g.DrawLine(px, nz4, rBorder - ny4, nz1, rBorder - ny1);

                                        // Centre of the moved face in z (screen x) and unflipped
                                        // y.
                                        zCenter = 0.25 * (nz1 + nz2 + nz3 + nz4);
                                        yCenter = 0.25 * (ny1 + ny2 + ny3 + ny4);
                                        // Circle of primData.radius in the local x-y plane,
                                        // rotated by RT.
                                        r = Model.objM[m].primData.radius;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = r * Math.Cos(i * angle);
                                            P.y = r * Math.Sin(i * angle);
                                            P.z = 0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            // Circle points take the rotated z for screen x and
                                            // the flipped rotated y for screen y.
                                            points[i].X = (int)(zCenter + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);

                                        // Second circle of primData.radius2 around the same
                                        // centre.
                                        r = Model.objM[m].primData.radius2;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = r * Math.Cos(i * angle);
                                            P.y = r * Math.Sin(i * angle);
                                            P.z = 0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            points[i].X = (int)(zCenter + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);
                                        // Label anchor for the +z face: vertex 9 to 12 uses corner
                                        // 1 to 4.
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 9: pt0.X = nz1 + 6; pt0.Y = rBorder - ny1 - 20; break;
                                            case 10: pt0.X = nz2 + 6; pt0.Y = rBorder - ny2 - 20; break;
                                            case 11: pt0.X = nz3 + 6; pt0.Y = rBorder - ny3 - 20; break;
                                            case 12: pt0.X = nz4 + 6; pt0.Y = rBorder - ny4 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                    // -z face in the side view: corners 5 to 8, outlined and
                                    // circled like the +z face.
                                    case 13:
                                    case 14:
                                    case 15:
                                    case 16:
                                        long_dist = Model.objM[m].primData.size.z;
                                        newLongDist = distInverseSnapMinimum * System.Math.Round(distSnapMinimum * (newLongDist + long_dist)) - long_dist;
                                        // Corners 5 to 8 are moved by the snapped change along
                                        // dirVecZ in z and y.
                                        nz5 = (float)(z5 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny5 = (float)(y5 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz6 = (float)(z6 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny6 = (float)(y6 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz7 = (float)(z7 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny7 = (float)(y7 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        nz8 = (float)(z8 + zoomScale * newLongDist * Model.dirVecZ.z);
                                        ny8 = (float)(y8 + zoomScale * newLongDist * Model.dirVecZ.y);

                                        // The moved -z face alone, as the loop 5-6-7-8.
                                        g.DrawLine(px, nz5, rBorder - ny5, nz6, rBorder - ny6);
                                        g.DrawLine(px, nz6, rBorder - ny6, nz7, rBorder - ny7);
                                        g.DrawLine(px, nz7, rBorder - ny7, nz8, rBorder - ny8);
                                        g.DrawLine(px, nz8, rBorder - ny8, nz5, rBorder - ny5);
                                        // Centre of the moved -z face in z and unflipped y.
                                        zCenter = 0.25 * (nz5 + nz6 + nz7 + nz8);
                                        yCenter = 0.25 * (ny5 + ny6 + ny7 + ny8);
                                        r = Model.objM[m].primData.radius;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = r * Math.Cos(i * angle);
                                            P.y = r * Math.Sin(i * angle);
                                            P.z = 0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            // Inner circle points, mapped from rotated z and
                                            // flipped rotated y.
                                            points[i].X = (int)(zCenter + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);
                                        r = Model.objM[m].primData.radius2;
                                        for (int i = 0; i < nCirclePts; i++)
                                        {
                                            P.x = r * Math.Cos(i * angle);
                                            P.y = r * Math.Sin(i * angle);
                                            P.z = 0;
                                            P.inUse = true;
                                            P = Model.objM[m].RT.TransformCoord(P);
                                            points[i].X = (int)(zCenter + zoomScale * P.z);
                                            points[i].Y = (int)(rBorder - (yCenter + zoomScale * P.y));
                                        }
                                        points[nCirclePts] = points[0];
                                        g.DrawLines(px, points);
                                        // Label anchor for the -z face: vertex 13 to 16 uses
                                        // corner 5 to 8.
                                        switch (Model.dirVecVertex)
                                        {
                                            /* labels for start points */
                                            case 13: pt0.X = nz5 + 6; pt0.Y = rBorder - ny5 - 20; break;
                                            case 14: pt0.X = nz6 + 6; pt0.Y = rBorder - ny6 - 20; break;
                                            case 15: pt0.X = nz7 + 6; pt0.Y = rBorder - ny7 - 20; break;
                                            case 16: pt0.X = nz8 + 6; pt0.Y = rBorder - ny8 - 20; break;
                                        }
                                        zStart = 0;
                                        ptf.X = 0;
                                        ptf.Y = 0;
                                        if (newLongDist >= 0d)
                                        {
                                            distStr = string.Format("{0:F2} + {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        else
                                        {
                                            distStr = string.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10 * long_dist), (float)(-10 * newLongDist), (float)(10 * (long_dist + newLongDist)));
                                        }
                                        Draw_primitives_3D_DrawString(distStr, g, Brushes.Black, pt0, zStart, ptf);
                                        break;
                                }
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
