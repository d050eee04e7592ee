/*
 * Paints a side projection of the model onto the form: each model point goes to screen x = z0 +
 * k·z and screen y = h − (y0 + k·y), with k = scale·ppi/inch, so model x drops out of the picture.
 * It first outlines the sphere list objSPH as circles. It then walks objM from index 1, picks a
 * pen from the selection, display-mode and fix flags (objM[0]'s display mode acts as a view-wide
 * switch), and dispatches on primitive type. Most shapes are built as local points, passed through
 * the object's RT.TransformCoord, shifted by bPt and projected. The sweep, revolved, prism and
 * polyhedron types read profile points from the shared pData pool through element records in objED
 * and contour records in objCD, and GRID4 reads grid points from objGD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar {
    public partial class Viewname : System.Windows.Forms.Form {

        /// <summary>
        /// Paint handler whose drawing all goes to e.Graphics. It expects Model's object arrays to
        /// be filled from index 1 up to lastMicrobeSPH and lastMicrobe inclusive, and it reads view
        /// offsets and zoom from theViewData on every call. Four pens are created per paint: red
        /// for fixed objects, black as the default, and two magenta pens, one for the magenta
        /// display mode and one for selected objects and the selected plane. Every case recomputes
        /// the pixel scale and re-reads the form height before projecting.
        /// </summary>
        private void Draw_Microbes_SideViewLeft(object sender, System.Windows.Forms.PaintEventArgs e) {
            int h;
            System.Drawing.Graphics gObj;
            System.Drawing.Rectangle rc;
            // Tolerance for the plane case: a transformed direction whose x component is below
            // 1e-10 in magnitude counts as lying in the z–y drawing plane. Without it, tiny
            // rounding residue from TransformCoord would hide planes that should show as lines.
            const double epsilon = 1e-10;
            // elevPen is applied last (at the fix test), so it overrides selection, display mode
            // and plane colour for any object whose fix flag is set.
            Pen elevPen = new Pen(Color.Red);
            Pen microbePen = new Pen(Color.Black);
            // microbePen0 and microbePen1 share a colour but are used on different paths: pen 0
            // for magenta display mode while objM[0] is not blank, pen 1 for selected objects and
            // for the plane whose index equals selectedPlane.
            Pen microbePen0 = new Pen(Color.Magenta);
            Pen microbePen1 = new Pen(Color.Magenta);

            gObj = e.Graphics;

            // The clip rectangle is a copy of Bounds with its origin moved to (20,20) and its size
            // kept. Nothing is painted in the 20-pixel strips along the left and top, while the
            // right and bottom limits lie past the form. Example: Bounds 800×600 gives a clip from
            // (20,20) to (820,620).
            rc = this.Bounds;
            rc.X = 20; rc.Y = 20;
            gObj.SetClip(rc);

            // h is the form's outer height and is used to flip model y, which grows upward, into
            // screen y, which grows downward. Example: h 600, y0 100, k 10, y 5 gives 600 − (100 +
            // 50) = 450.
            h = this.Bounds.Height;

            // == Draw the spheres ============
            //
            if (Model.lastMicrobeSPH > 0) {
                // Sphere slots run from 1 to lastMicrobeSPH inclusive, so slot 0 is never drawn.
                // Unused slots are skipped through inUse rather than by compacting the array.
                for (int i = 1; i <= Model.lastMicrobeSPH; i++) {
                    if (Model.objSPH[i].inUse) {
                        double zs = Model.objSPH[i].bPt.z;
                        double ys = Model.objSPH[i].bPt.y;
                        double size = Model.objSPH[i].objSize;
                        // Pixels per model unit: scale × ppi / inch. Example: scale 0.5, ppi 96,
                        // inch 1 gives 48 pixels per unit. The value is recomputed for every
                        // sphere although nothing in the loop changes it.
                        double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                        // objSize acts as the radius, so the left edge of the bounding square is
                        // centre z minus size. The int cast truncates toward zero before the value
                        // is stored as float, snapping positions to whole pixels.
                        float left = (int)(theViewData.z0 + inchToPixel * (zs - size));
                        // The top uses ys + size because model y grows upward. After the flip (h −
                        // top) this gives the smallest screen y, which is the top-left corner
                        // DrawEllipse expects. Example: ys 2, size 1, k 10, y0 0, h 600 gives top
                        // 30, so the circle spans screen y 570 to 590.
                        float top = (int)(theViewData.y0 + inchToPixel * (ys + size));
                        // Diameter in pixels is 2·k·size, truncated. Example: size 0.04 with k 10
                        // gives 0.8, which truncates to 0 and is then raised to 1, so tiny spheres
                        // still show as a dot.
                        float diameter = (int)(2.0 * inchToPixel * size);
                        if (diameter < 1f) {
                            diameter = 1f;
                        }
                        // Spheres whose left edge or unflipped top lies beyond ±3000 pixels are
                        // not drawn. The vertical test checks y0 + k·(ys + size) before the h
                        // flip, not the final screen y.
                        if (left <= 3000 && left >= -3000 && top <= 3000 && top >= -3000) {
                            gObj.DrawEllipse(microbePen, left, h - top, diameter, diameter);
                        }
                    }
                }
            }

            // == Draw the microbes ==========
            //
            Pen pen1;
            // Scratch points shared by the primitive cases below. The cases reuse them instead of
            // allocating a point per vertex.
            ext3D pt_i = new ext3D();
            ext3D pt_f = new ext3D();
            ext3D pt = new ext3D();

            // Main object loop over 1..lastMicrobe inclusive. objM[0] is never drawn, but its
            // displayMode is read on every pass as a view-wide switch.
            for (int i = 1; i <= Model.lastMicrobe; i++) {

                // Pen priority: a selected object takes microbePen1. Otherwise magenta-mode
                // objects take black when objM[0] is blank and magenta when it is not. Otherwise,
                // when objM[0] is blank the object is skipped. Otherwise planes take the selection
                // pen or their own RGB, and all other types take black. The fix flag then
                // overrides everything with red. Example: an object that is both selected and
                // fixed is drawn red.
                if (Model.objM[i].selected) {
                    pen1 = microbePen1;
                }
                else if (Model.objM[i].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA) {
                    // Under the blank view-wide mode, magenta-mode objects are drawn in plain
                    // black. Together with the skip below, this means only selected and
                    // magenta-mode objects are drawn while objM[0] is blank.
                    if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK) {
                        pen1 = microbePen;
                    }
                    else {
                        pen1 = microbePen0;
                    }
                }
                else {
                    if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK) {
                        // continue leaves before the fix override and the inUse/visible test. In
                        // blank mode, a fixed object that is neither selected nor in magenta mode
                        // is therefore not drawn at all.
                        continue;
                    }
                    else {
                        switch (Model.objM[i].primType) {
                            case primitiveType.MAIN_PLANE:
                            case primitiveType.PLANE: {
                                    // A plane whose index equals selectedPlane gets the selection
                                    // pen instead of its stored colour.
                                    if (i == Model.selectedPlane &&
                                        Model.selectedPlane > 0) {
                                        pen1 = microbePen1;
                                    }
                                    else {
                                        // A new opaque pen is built per plane on each paint from
                                        // the object's cRed, cGreen and cBlue with alpha 255.
                                        // Color.FromArgb throws ArgumentException if any component
                                        // lies outside 0–255.
                                        pen1 = new System.Drawing.Pen(
                                            System.Drawing.Color.FromArgb(255,
                                            Model.objM[i].cRed,
                                            Model.objM[i].cGreen,
                                            Model.objM[i].cBlue));
                                    }
                                    break;
                                }
                            default: {
                                    pen1 = microbePen;
                                    break;
                                }
                        }
                    }
                }
                // This test runs after the whole pen selection, so a fixed object is always drawn
                // red when it is drawn at all.
                if (Model.objM[i].fix) {
                    pen1 = elevPen;
                }

                // Only objects that are both inUse and visible reach the drawing code. The outer
                // switch handles only objType MICROBE, so objects of any other type produce no
                // strokes here.
                if (Model.objM[i].inUse && Model.objM[i].visible) {
                    switch (Model.objM[i].objType) {
                        case objectType.MICROBE: {
                                // Each case below recomputes k and h and projects into (z, y)
                                // screen coordinates on its own. A new primitive case needs the
                                // same projection: screen x = z0 + k·z and screen y = h − (y0 +
                                // k·y).
                                switch (Model.objM[i].primType) {
                                    case primitiveType.MAIN_PLANE:
                                    case primitiveType.PLANE: {
                                            // Plane case: bPt is taken as a point on the plane,
                                            // and sPt, after TransformCoord, as a direction. The
                                            // plane is drawn only when that direction lies in the
                                            // z–y drawing plane. It then appears as a long line
                                            // through bPt, perpendicular to the direction's (z, y)
                                            // projection.
                                            ext3D pt_c = new ext3D();
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            // bPt is used as given, without TransformCoord; only
                                            // sPt goes through RT.
                                            pt_i = Model.objM[i].bPt;
                                            pt_f = Model.objM[i].sPt;

                                            // The direction is transformed but not shifted by bPt,
                                            // because it serves as an offset rather than a
                                            // position.
                                            pt_f = Model.objM[i].RT.TransformCoord(pt_f);

                                            // When the transformed direction has a noticeable x
                                            // component, nothing is drawn for this plane in this
                                            // view.
                                            if (Math.Abs(pt_f.x) < epsilon) {
                                                // == Project to the ZY plane ==
                                                //
                                                pt_c.z = pt_i.z - pt_f.y;
                                                // pt_c is bPt offset by (−f.y, +f.z) in (z, y),
                                                // which is the (z, y) part of f turned by a quarter
                                                // turn. Example: f = (0, 1, 0) gives an offset of z
                                                // −1, y 0, so the plane shows as a horizontal line.
                                                pt_c.y = pt_i.y + pt_f.z;

                                                // The plane endpoints stay in float without int
                                                // truncation, unlike the ellipse and polyline cases.
                                                float x1 =
                                                    (float)(theViewData.z0 +
                                                    inchToPixel * pt_i.z);
                                                float y1 =
                                                    (float)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_i.y));
                                                float x2 =
                                                    (float)(theViewData.z0 +
                                                    inchToPixel * pt_c.z);
                                                float y2 =
                                                    (float)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_c.y));
                                                // Stretches the segment 100-fold from x1 toward x2.
                                                // Example: an offset of 3 pixels puts x2 at x1 +
                                                // 300. The length of the drawn line therefore scales
                                                // with the length of the transformed sPt and with
                                                // the zoom.
                                                x2 = x1 + 100 * (x2 - x1);
                                                y2 = y1 + 100 * (y2 - y1);
                                                // Reflects x1 through the new x2: x1 becomes
                                                // 2·x1_old − x2_new = x1_old − 100·d. With d = 3 the
                                                // segment runs from x1 − 300 to x1 + 300, centred on
                                                // bPt. These lines must run after the stretch
                                                // because they read the stretched x2 and y2.
                                                x1 = x2 + 2 * (x1 - x2);
                                                y1 = y2 + 2 * (y1 - y2);

                                                gObj.DrawLine(pen1, x1, y1, x2, y2);
                                            }
                                            break;
                                        }
                                    // Cylinder: a 24-point ring at basisPt and another at topPt,
                                    // both of radius r in the local x–y plane, each passed through
                                    // RT and shifted by bPt, then joined by six generator lines.
                                    case primitiveType.CYLINDER:
                                    case primitiveType.CYLINDER_BEVELLED: {
                                            h = this.Bounds.Height;
                                            // n = 24 gives 15° steps. The arrays hold n + 1 points
                                            // so the last entry can repeat the first and DrawLines
                                            // closes the ring.
                                            int n = 24;
                                            Point[] PointsB = new Point[n + 1];
                                            Point[] PointsT = new Point[n + 1];
                                            double xb, yb, zb;
                                            double xt, yt, zt;
                                            double Delta = 2.0 * Math.PI / n;

                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            // Example: with an RT that leaves points unchanged and
                                            // r = 2, the base ring lies in a plane of constant z,
                                            // so it projects to a vertical segment 4·k pixels tall
                                            // at screen x = z0 + k·(zb + bPt.z).
                                            double r = Model.objM[i].primData.radius;
                                            xb = Model.objM[i].primData.basisPt.x;
                                            yb = Model.objM[i].primData.basisPt.y;
                                            zb = Model.objM[i].primData.basisPt.z;
                                            // j runs 0..23; slot 24 is filled afterwards by
                                            // copying slot 0.
                                            for (int j = 0; j < n; j++) {
                                                pt_i.x = xb + r * Math.Cos(j * Delta);
                                                pt_i.y = yb + r * Math.Sin(j * Delta);
                                                pt_i.z = zb;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsB[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsB[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            // Closing copy. Without it, DrawLines would leave the
                                            // gap between the 23rd and the first point open.
                                            PointsB[n] = PointsB[0];
                                            gObj.DrawLines(pen1, PointsB);
                                            // The top ring reuses the same radius r, centred on
                                            // topPt.
                                            xt = Model.objM[i].primData.topPt.x;
                                            yt = Model.objM[i].primData.topPt.y;
                                            zt = Model.objM[i].primData.topPt.z;
                                            for (int j = 0; j < n; j++) {
                                                pt_i.x = xt + r * Math.Cos(j * Delta);
                                                pt_i.y = yt + r * Math.Sin(j * Delta);
                                                pt_i.z = zt;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsT[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsT[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsT[n] = PointsT[0];
                                            gObj.DrawLines(pen1, PointsT);
                                            // Generators at indices 4, 8, 12, 16, 20 and 24 are
                                            // 60° apart. Index 24 holds the copy of index 0, so
                                            // the seam gets a generator too, six in all.
                                            gObj.DrawLine(pen1, PointsB[4], PointsT[4]);
                                            gObj.DrawLine(pen1, PointsB[8], PointsT[8]);
                                            gObj.DrawLine(pen1, PointsB[12],
                                                          PointsT[12]);
                                            gObj.DrawLine(pen1, PointsB[16],
                                                          PointsT[16]);
                                            gObj.DrawLine(pen1, PointsB[20],
                                                          PointsT[20]);
                                            gObj.DrawLine(pen1, PointsB[24],
                                                          PointsT[24]);

                                            break;
                                        }
                                    // Path sweep: draws a polyline through consecutive pData
                                    // points. The object's primDataIdx selects an objED record,
                                    // which gives the first pData index and the point count.
                                    case primitiveType.SWEEP_C_CONST: {
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            double r = Model.objM[i].primData.radius;
                                            int j;
                                            int x1;
                                            int y1;
                                            int x2;
                                            int y2;

                                            // Two-step lookup: objM[i].primDataIdx → objED[m] →
                                            // pDataIdx and elemLength. The path is elemLength
                                            // consecutive pData entries starting at pDataIdx.
                                            int m = Model.objM[i].primDataIdx;
                                            int ptDataIdx = Model.objED[m].pDataIdx;
                                            int len = Model.objED[m].elemLength;
                                            // len points give len − 1 segments. A length of 0 or 1
                                            // draws nothing.
                                            for (j = 0; j < len - 1; j++) {
                                                pt_i = Model.pData[ptDataIdx + j];
                                                pt_f = Model.pData[ptDataIdx + j + 1];
                                                pt_i = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_f);
                                                pt_i.x = pt_i.x + Model.objM[i].bPt.x;
                                                pt_i.y = pt_i.y + Model.objM[i].bPt.y;
                                                pt_i.z = pt_i.z + Model.objM[i].bPt.z;
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                x1 =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_i.z);
                                                // Here y1 and y2 are kept unflipped, and the h
                                                // subtraction happens inside the DrawLine call. The
                                                // screen result matches the other cases.
                                                y1 = (int)(theViewData.y0 +
                                                    inchToPixel * pt_i.y);
                                                x2 =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                y2 = (int)(theViewData.y0 +
                                                    inchToPixel * pt_f.y);
                                                gObj.DrawLine(pen1, x1, h - y1, x2,
                                                              h - y2);
                                            }
                                            break;
                                        }
                                    // Tube: four rings, outer radius at base and top, then inner
                                    // radius at base and top. Each base/top pair is joined by six
                                    // connectors at 60° spacing. PointsB and PointsT are refilled
                                    // for the inner pair after the outer pair has been drawn.
                                    case primitiveType.TUBE: {
                                            h = this.Bounds.Height;
                                            int n = 24;
                                            Point[] PointsB = new Point[n + 1];
                                            Point[] PointsT = new Point[n + 1];
                                            double xb, xt;
                                            double yb, yt;
                                            double zb, zt;
                                            double Delta = 2.0 * Math.PI / n;
                                            int j;

                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            // ro feeds the outer rings and ri the inner ones; the
                                            // code does not compare the two, so the labels follow
                                            // only the reading order.
                                            double ro = Model.objM[i].primData.radius;
                                            double ri = Model.objM[i].primData.radius2;
                                            xb = Model.objM[i].primData.basisPt.x;
                                            yb = Model.objM[i].primData.basisPt.y;
                                            zb = Model.objM[i].primData.basisPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xb + ro * Math.Cos(j * Delta);
                                                pt_i.y = yb + ro * Math.Sin(j * Delta);
                                                pt_i.z = zb;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsB[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsB[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsB[n] = PointsB[0];
                                            gObj.DrawLines(pen1, PointsB);
                                            xt = Model.objM[i].primData.topPt.x;
                                            yt = Model.objM[i].primData.topPt.y;
                                            zt = Model.objM[i].primData.topPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xt + ro * Math.Cos(j * Delta);
                                                pt_i.y = yt + ro * Math.Sin(j * Delta);
                                                pt_i.z = zt;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsT[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsT[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsT[n] = PointsT[0];
                                            gObj.DrawLines(pen1, PointsT);
                                            gObj.DrawLine(pen1, PointsB[4], PointsT[4]);
                                            gObj.DrawLine(pen1, PointsB[8], PointsT[8]);
                                            gObj.DrawLine(pen1, PointsB[12],
                                                          PointsT[12]);
                                            gObj.DrawLine(pen1, PointsB[16],
                                                          PointsT[16]);
                                            gObj.DrawLine(pen1, PointsB[20],
                                                          PointsT[20]);
                                            gObj.DrawLine(pen1, PointsB[24],
                                                          PointsT[24]);
                                            // basisPt is read again for the inner rings; the
                                            // values are the same as those read before the outer
                                            // rings.
                                            xb = Model.objM[i].primData.basisPt.x;
                                            yb = Model.objM[i].primData.basisPt.y;
                                            zb = Model.objM[i].primData.basisPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xb + ri * Math.Cos(j * Delta);
                                                pt_i.y = yb + ri * Math.Sin(j * Delta);
                                                pt_i.z = zb;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsB[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsB[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            // Closing copy for the inner base ring, needed because
                                            // the buffer still holds the outer ring's closing
                                            // point in slot 24.
                                            PointsB[n] = PointsB[0];
                                            gObj.DrawLines(pen1, PointsB);
                                            xt = Model.objM[i].primData.topPt.x;
                                            yt = Model.objM[i].primData.topPt.y;
                                            zt = Model.objM[i].primData.topPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xt + ri * Math.Cos(j * Delta);
                                                pt_i.y = yt + ri * Math.Sin(j * Delta);
                                                pt_i.z = zt;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsT[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsT[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsT[n] = PointsT[0];
                                            gObj.DrawLines(pen1, PointsT);
                                            gObj.DrawLine(pen1, PointsB[4], PointsT[4]);
                                            gObj.DrawLine(pen1, PointsB[8], PointsT[8]);
                                            gObj.DrawLine(pen1, PointsB[12],
                                                          PointsT[12]);
                                            gObj.DrawLine(pen1, PointsB[16],
                                                          PointsT[16]);
                                            gObj.DrawLine(pen1, PointsB[20],
                                                          PointsT[20]);
                                            gObj.DrawLine(pen1, PointsB[24],
                                                          PointsT[24]);
                                            break;
                                        }
                                    // Tube segment: four open arcs, two radii each at the basis
                                    // and top ends, joined by eight straight edges at their ends.
                                    case primitiveType.TUBE_SEGMENT: {
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            // Delta is 15°. n counts twice as many steps as whole
                                            // 15° slots in the sweep, so each step is about 7.5°,
                                            // with a floor of 3. Example: sweep π/2 gives n =
                                            // 2·(π/2)/(π/12) = 12 and delta = π/24 (7.5°). A sweep
                                            // of 0.1 rad gives n = 0, which is raised to 3.
                                            double Delta = 2.0 * Math.PI / 24;
                                            double intAngle =
                                                Model.objM[i].primData.sweepAngle;
                                            // The int cast truncates, so steps are slightly larger
                                            // than 7.5° when the sweep is not a whole number of
                                            // half-slots.
                                            int n = (int)(2 * intAngle / Delta);
                                            if (n < 3) {
                                                n = 3;
                                            }
                                            // delta divides the sweep exactly into n steps, so
                                            // point n lands on the far end of the arc.
                                            double delta = intAngle / n;
                                            // Arcs are centred on local +y (angle π/2) and run
                                            // from π/2 − sweep/2 to π/2 + sweep/2.
                                            double angle0 = Math.PI / 2;
                                            // The n + 1 point buffer is rewritten in full for each
                                            // of the four arcs, because the inner loop runs 0..n
                                            // inclusive.
                                            Point[] PointsB1 = new Point[n + 1];
                                            double r = 0;
                                            double x, y, z;
                                            int k;
                                            int j;
                                            Point pt1 = new Point(), pt2 = new Point();
                                            Point pt3 = new Point(), pt4 = new Point();
                                            Point pt5 = new Point(), pt6 = new Point();
                                            Point pt7 = new Point(), pt8 = new Point();
                                            // k selects the radius (1 → radius, 2 → radius2) and j
                                            // selects the end (1 → basisPt, 2 → topPt). Each arc's
                                            // centre y is shifted by cPt.y.
                                            for (k = 1; k <= 2; k++) {
                                                if (k == 1) {
                                                    r = Model.objM[i].primData.radius;
                                                }
                                                else if (k == 2) {
                                                    r = Model.objM[i].primData.radius2;
                                                }
                                                for (j = 1; j <= 2; j++) {
                                                    if (j == 1) {
                                                        x = Model.objM[i].primData.basisPt.x;
                                                        y = Model.objM[i].primData.basisPt.y +
                                                            Model.objM[i].cPt.y;
                                                        z = Model.objM[i].primData.basisPt.z;
                                                    }
                                                    else {
                                                        x = Model.objM[i].primData.topPt.x;
                                                        y = Model.objM[i].primData.topPt.y +
                                                            Model.objM[i].cPt.y;
                                                        z = Model.objM[i].primData.topPt.z;
                                                    }
                                                    // ii runs 0..n inclusive, so both arc ends are
                                                    // computed on the circle without a separate closing
                                                    // step.
                                                    for (int ii = 0; ii <= n; ii++) {
                                                        double alpha =
                                                            ii * delta + angle0 -
                                                            0.5 * intAngle;
                                                        pt_i.x = x + r * Math.Cos(alpha);
                                                        pt_i.y = y + r * Math.Sin(alpha);
                                                        pt_i.z = z;
                                                        pt_i.inUse = true;
                                                        pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                        pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                        pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                        pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                        PointsB1[ii].X =
                                                            (int)(theViewData.z0 +
                                                            inchToPixel * pt_f.z);
                                                        PointsB1[ii].Y =
                                                            (int)(h
                                                            - (theViewData.y0 +
                                                            inchToPixel * pt_f.y));
                                                    }
                                                    // Arcs are drawn open; DrawLines adds no segment
                                                    // back to the start.
                                                    gObj.DrawLines(pen1, PointsB1);
                                                    // Arc ends are saved for the edge lines: pt1/pt2
                                                    // come from radius at basis, pt3/pt4 from radius at
                                                    // top, pt5/pt6 from radius2 at basis, and pt7/pt8
                                                    // from radius2 at top. Each pair is the start and
                                                    // end of its arc.
                                                    if (k == 1 && j == 1) {
                                                        pt1 = PointsB1[0];
                                                        pt2 = PointsB1[n];
                                                    }
                                                    if (k == 1 && j == 2) {
                                                        pt3 = PointsB1[0];
                                                        pt4 = PointsB1[n];
                                                    }
                                                    if (k == 2 && j == 1) {
                                                        pt5 = PointsB1[0];
                                                        pt6 = PointsB1[n];
                                                    }
                                                    if (k == 2 && j == 2) {
                                                        pt7 = PointsB1[0];
                                                        pt8 = PointsB1[n];
                                                    }
                                                }
                                            }
                                            // These four lines join basis to top for the same
                                            // radius and the same arc end.
                                            gObj.DrawLine(pen1, pt1, pt3);
                                            gObj.DrawLine(pen1, pt2, pt4);
                                            gObj.DrawLine(pen1, pt5, pt7);
                                            gObj.DrawLine(pen1, pt6, pt8);
                                            // These four lines join radius to radius2 at the same
                                            // face and arc end, closing the outline of each end.
                                            gObj.DrawLine(pen1, pt1, pt5);
                                            gObj.DrawLine(pen1, pt2, pt6);
                                            gObj.DrawLine(pen1, pt3, pt7);
                                            gObj.DrawLine(pen1, pt4, pt8);
                                            break;
                                        }
                                    // Tube surface: drawn like the cylinder, two 24-point rings of
                                    // one radius plus six connectors.
                                    case primitiveType.TUBE_SURFACE: {
                                            h = this.Bounds.Height;
                                            int n = 24;
                                            Point[] PointsB = new Point[n + 1];
                                            Point[] PointsT = new Point[n + 1];
                                            double xb, xt;
                                            double yb, yt;
                                            double zb, zt;
                                            double Delta = 2.0 * Math.PI / n;
                                            int j;

                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            double r = Model.objM[i].primData.radius;
                                            xb = Model.objM[i].primData.basisPt.x;
                                            yb = Model.objM[i].primData.basisPt.y;
                                            zb = Model.objM[i].primData.basisPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xb + r * Math.Cos(j * Delta);
                                                pt_i.y = yb + r * Math.Sin(j * Delta);
                                                pt_i.z = zb;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsB[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsB[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsB[n] = PointsB[0];
                                            gObj.DrawLines(pen1, PointsB);
                                            xt = Model.objM[i].primData.topPt.x;
                                            yt = Model.objM[i].primData.topPt.y;
                                            zt = Model.objM[i].primData.topPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xt + r * Math.Cos(j * Delta);
                                                pt_i.y = yt + r * Math.Sin(j * Delta);
                                                pt_i.z = zt;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsT[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsT[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsT[n] = PointsT[0];
                                            gObj.DrawLines(pen1, PointsT);
                                            gObj.DrawLine(pen1, PointsB[4], PointsT[4]);
                                            gObj.DrawLine(pen1, PointsB[8], PointsT[8]);
                                            gObj.DrawLine(pen1, PointsB[12],
                                                          PointsT[12]);
                                            gObj.DrawLine(pen1, PointsB[16],
                                                          PointsT[16]);
                                            gObj.DrawLine(pen1, PointsB[20],
                                                          PointsT[20]);
                                            gObj.DrawLine(pen1, PointsB[24],
                                                          PointsT[24]);

                                            break;
                                        }
                                    // Cone: a base ring of radius rB and a top ring of radius rT,
                                    // joined by eight generators.
                                    case primitiveType.CONE: {
                                            h = this.Bounds.Height;
                                            int n = 24;
                                            Point[] PointsB = new Point[n + 1];
                                            Point[] PointsT = new Point[n + 1];
                                            double xb, xt;
                                            double yb, yt;
                                            double zb, zt;
                                            double Delta = 2.0 * Math.PI / n;

                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            // rB and rT are used independently. rT = 0 collapses
                                            // the top ring to a single point, so the generators
                                            // meet there.
                                            double rB = Model.objM[i].primData.radius;
                                            double rT = Model.objM[i].primData.radius2;
                                            xb = Model.objM[i].primData.basisPt.x;
                                            yb = Model.objM[i].primData.basisPt.y;
                                            zb = Model.objM[i].primData.basisPt.z;
                                            int j;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xb + rB * Math.Cos(j * Delta);
                                                pt_i.y = yb + rB * Math.Sin(j * Delta);
                                                pt_i.z = zb;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsB[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsB[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsB[n] = PointsB[0];
                                            gObj.DrawLines(pen1, PointsB);
                                            xt = Model.objM[i].primData.topPt.x;
                                            yt = Model.objM[i].primData.topPt.y;
                                            zt = Model.objM[i].primData.topPt.z;
                                            for (j = 0; j < n; j++) {
                                                pt_i.x = xt + rT * Math.Cos(j * Delta);
                                                pt_i.y = yt + rT * Math.Sin(j * Delta);
                                                pt_i.z = zt;
                                                pt_i.inUse = true;
                                                pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                PointsT[j].X =
                                                    (int)(theViewData.z0 +
                                                    inchToPixel * pt_f.z);
                                                PointsT[j].Y =
                                                    (int)(h
                                                    - (theViewData.y0 +
                                                    inchToPixel * pt_f.y));
                                            }
                                            PointsT[n] = PointsT[0];
                                            gObj.DrawLines(pen1, PointsT);
                                            // Generators at every third index are 45° apart. Index
                                            // 24 is the copy of index 0, giving eight lines.
                                            gObj.DrawLine(pen1, PointsB[3], PointsT[3]);
                                            gObj.DrawLine(pen1, PointsB[6], PointsT[6]);
                                            gObj.DrawLine(pen1, PointsB[9], PointsT[9]);
                                            gObj.DrawLine(pen1, PointsB[12],
                                                          PointsT[12]);
                                            gObj.DrawLine(pen1, PointsB[15],
                                                          PointsT[15]);
                                            gObj.DrawLine(pen1, PointsB[18],
                                                          PointsT[18]);
                                            gObj.DrawLine(pen1, PointsB[21],
                                                          PointsT[21]);
                                            gObj.DrawLine(pen1, PointsB[24],
                                                          PointsT[24]);

                                            break;
                                        }
                                    // Revolved profile: walks sectionLength element records from
                                    // crossSectionIdx. A LINE element is drawn as a segment plus
                                    // two rings around the local z axis. An ARC element is drawn
                                    // four times at quarter-turn steps. Other element types draw
                                    // nothing.
                                    case primitiveType.ROTATIONAL_LA: {
                                            double zb = Model.objM[i].bPt.z;
                                            double yb = Model.objM[i].bPt.y;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            int n = 24;
                                            double Delta =
                                                2.0 * Math.PI / n;
                                            Point[] PointsB = new Point[n + 1];
                                            float x1, y1, x2, y2;
                                            // Profile elements are read as objED[crossSectionIdx +
                                            // j], a contiguous run, not a linked chain.
                                            int k = Model.objM[i].primData.sectionLength;
                                            int crossSectionIdx =
                                                Model.objM[i].primData.crossSectionIdx;
                                            for (int j = 0; j < k; j++) {
                                                int ptIdx = Model.objED[crossSectionIdx + j]
                                                    .pDataIdx;
                                                elementType el_type =
                                                    Model.objED[crossSectionIdx + j].elemType;
                                                switch (el_type) {
                                                    case elementType.LINE: {
                                                            // The profile segment itself goes through RT and is
                                                            // then shifted by bPt's z and y only, since x does
                                                            // not appear on screen.
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx]);
                                                            x1 = (float)(theViewData.z0 +
                                                                inchToPixel * (zb + pt_i.z));
                                                            y1 = (float)(h
                                                                - (theViewData.y0 +
                                                                inchToPixel * (yb + pt_i.y)));
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + 1]);
                                                            x2 = (float)(theViewData.z0 +
                                                                inchToPixel * (zb + pt_f.z));
                                                            y2 = (float)(h
                                                                - (theViewData.y0 +
                                                                inchToPixel * (yb + pt_f.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                            // Each endpoint's distance from the local z axis
                                                            // comes from a copy with x and y zeroed, so the
                                                            // distance is sqrt(x² + y²). Example: endpoint (3,
                                                            // 4, 7) gives rB = 5 and a ring at z = 7.
                                                            ext3D ptB, ptT, pt_iB, pt_iT;
                                                            double rB, rT;
                                                            Point[] PointsT = new Point[n + 1];
                                                            ptB = Model.pData[ptIdx];
                                                            ptT = Model.pData[ptIdx + 1];
                                                            pt_iB = ptB;
                                                            pt_iB.x = 0;
                                                            pt_iB.y = 0;
                                                            pt_iT = ptT;
                                                            pt_iT.x = 0;
                                                            pt_iT.y = 0;
                                                            // Calc3D's Distance_Point_Point measures from the
                                                            // zeroed copy to the endpoint. rB and rT become the
                                                            // ring radii around the axis.
                                                            rB =
                                                                Model.calc3D.Distance_Point_Point(pt_iB, ptB);
                                                            rT =
                                                                Model.calc3D.Distance_Point_Point(pt_iT, ptT);
                                                            // The base ring is centred on the axis at the first
                                                            // endpoint's z, then passed through RT and shifted
                                                            // by the full bPt.
                                                            for (int jj = 0; jj < n; jj++) {
                                                                pt.x =
                                                                    pt_iB.x + rB * Math.Cos(jj * Delta);
                                                                pt.y =
                                                                    pt_iB.y + rB * Math.Sin(jj * Delta);
                                                                pt.z = pt_iB.z;
                                                                pt.inUse = true;
                                                                pt_f = Model.objM[i].RT.TransformCoord(pt);
                                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                                PointsB[jj].X =
                                                                    (int)(theViewData.z0 +
                                                                    inchToPixel * pt_f.z);
                                                                PointsB[jj].Y =
                                                                    (int)(h
                                                                    - (theViewData.y0 +
                                                                    inchToPixel * pt_f.y));
                                                            }
                                                            PointsB[n] = PointsB[0];
                                                            gObj.DrawLines(pen1, PointsB);
                                                            // The second ring is built the same way at the other
                                                            // endpoint's z; it closes through slot 24 like the
                                                            // base ring.
                                                            for (int jj = 0; jj < n; jj++) {
                                                                pt.x =
                                                                    pt_iT.x + rT * Math.Cos(jj * Delta);
                                                                pt.y =
                                                                    pt_iT.y + rT * Math.Sin(jj * Delta);
                                                                pt.z = pt_iT.z;
                                                                pt.inUse = true;
                                                                pt_f = Model.objM[i].RT.TransformCoord(pt);
                                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                                PointsT[jj].X =
                                                                    (int)(theViewData.z0 +
                                                                    inchToPixel * pt_f.z);
                                                                PointsT[jj].Y =
                                                                    (int)(h
                                                                    - (theViewData.y0 +
                                                                    inchToPixel * pt_f.y));
                                                            }
                                                            PointsT[n] = PointsT[0];
                                                            gObj.DrawLines(pen1, PointsT);
                                                            break;
                                                        }
                                                    case elementType.ARC:
                                                    case elementType.ARC2: {
                                                            // ARC element: pt1 is the centre, and pt2 and pt3
                                                            // are the start and end points. For orient ≤ 0 the
                                                            // stored second and third points are swapped before
                                                            // use.
                                                            ext3D pt1, pt2, pt3;
                                                            int orient =
                                                                Model.objED[crossSectionIdx + j]
                                                                .elemOrient;
                                                            // An orient of exactly 0 takes the swapped order
                                                            // here but gets no angle wrap below.
                                                            if (orient > 0) {
                                                                pt1 = Model.pData[ptIdx];
                                                                pt2 = Model.pData[ptIdx + 1];
                                                                pt3 = Model.pData[ptIdx + 2];
                                                            }
                                                            else {
                                                                pt1 = Model.pData[ptIdx];
                                                                pt2 = Model.pData[ptIdx + 2];
                                                                pt3 = Model.pData[ptIdx + 1];
                                                            }
                                                            // The radius is the full 3D distance from pt1 to
                                                            // pt2, although the angles are measured only in the
                                                            // z–y plane.
                                                            double r = Model.calc3D.Distance_Point_Point(pt1, pt2);
                                                            // When the start point coincides with the centre in
                                                            // z and y, the angle has no direction. break leaves
                                                            // the switch for this element only, and the j loop
                                                            // moves on to the next element.
                                                            if (pt2.z - pt1.z == 0 && pt2.y - pt1.y == 0)  // error
                                                            {
                                                                break;
                                                            }
                                                            // Angles are measured in the z–y plane with z on the
                                                            // cosine axis and y on the sine axis, matching how
                                                            // the arc points are rebuilt below.
                                                            double alpha1 = Math.Atan2(pt2.y - pt1.y,
                                                                                       pt2.z - pt1.z);
                                                            if (pt3.z - pt1.z == 0 && pt3.y - pt1.y == 0)  // error
                                                            {
                                                                break;
                                                            }
                                                            double alpha2 = Math.Atan2(pt3.y - pt1.y,
                                                                                       pt3.z - pt1.z);
                                                            // Positive orient forces alpha2 ≥ alpha1 so the
                                                            // steps run with increasing angle. Example: alpha1 =
                                                            // 135° and alpha2 = −135° become alpha2 = 225°, a
                                                            // 90° sweep with steps of 3.75°.
                                                            if (Model.objED[crossSectionIdx + j]
                                                                .elemOrient > 0) {
                                                                if (alpha2 < alpha1) {
                                                                    alpha2 = alpha2 + 2 * Math.PI;
                                                                }
                                                            }
                                                            else if (Model.objED[crossSectionIdx + j].elemOrient < 0) {
                                                                // Negative orient forces alpha1 ≥ alpha2 so the
                                                                // steps run with decreasing angle. Example: alpha1 =
                                                                // −90° and alpha2 = 0° become alpha1 = 270°, a −270°
                                                                // sweep.
                                                                if (alpha1 < alpha2) {
                                                                    alpha1 = alpha1 + 2 * Math.PI;
                                                                }
                                                            }
                                                            // The sweep is split into n = 24 steps. The steps
                                                            // are added to alpha, which the inner loop resets to
                                                            // alpha1.
                                                            double delta = (alpha2 - alpha1) /
                                                                n;
                                                            double alpha = alpha1;
                                                            // n1 = 4 copies of the arc, each set up by RotZ
                                                            // through jj·π/2: 0, π/2, π and 3π/2.
                                                            const int n1 = 4;
                                                            // A single matrix serves all four copies. Each copy
                                                            // starts with Reset and then one RotZ call.
                                                            Matrix3D matrix = new Matrix3D();
                                                            double angle1 = Math.PI / 2;

                                                            for (int jj = 0;
                                                                 jj < n1; jj++) {
                                                                // Reset comes before RotZ in every copy, so the
                                                                // angle passed to RotZ is the whole setting for that
                                                                // copy.
                                                                matrix.Reset();
                                                                matrix.RotZ(jj * angle1);
                                                                alpha = alpha1;
                                                                // Points 0..n−1 lie on the arc from alpha1 onward.
                                                                // The end of the sweep is not reached inside this
                                                                // loop.
                                                                for (int ii = 0;
                                                                     ii < n; ii++) {
                                                                    pt.z =
                                                                        pt1.z +
                                                                        r * Math.Cos(alpha);
                                                                    pt.y =
                                                                        pt1.y +
                                                                        r * Math.Sin(alpha);
                                                                    pt.x = pt1.x;
                                                                    pt.inUse = true;
                                                                    pt = matrix.TransformCoord(pt);
                                                                    pt_f =
                                                                        Model.objM[i].RT.TransformCoord(pt);
                                                                    pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                                    pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                                    pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                                    PointsB[ii].X = (int)(theViewData.z0 + inchToPixel * pt_f.z);
                                                                    PointsB[ii].Y = (int)(h - (theViewData.y0 + inchToPixel * pt_f.y));

                                                                    alpha = alpha + delta;
                                                                }

                                                                // Slot n is set from pt3 itself rather than from the
                                                                // circle, so the arc ends exactly on the stored
                                                                // endpoint even when |pt1 pt3| differs from r. x is
                                                                // taken from pt1, like the arc points.
                                                                pt.z = pt3.z;
                                                                pt.y = pt3.y;
                                                                pt.x = pt1.x;
                                                                pt.inUse = true;
                                                                pt = matrix.TransformCoord(pt);
                                                                pt_f = Model.objM[i].RT.TransformCoord(pt);
                                                                pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                                pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                                pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                                PointsB[n].X = (int)(theViewData.z0 + inchToPixel * pt_f.z);
                                                                PointsB[n].Y = (int)(h - (theViewData.y0 + inchToPixel * pt_f.y));
                                                                // The buffer always ends with the stored endpoint,
                                                                // so DrawLines draws n segments for each copy.
                                                                gObj.DrawLines(pen1, PointsB);
                                                            }

                                                            break;
                                                        }
                                                    default: {
                                                            break;
                                                        }
                                                }
                                            }

                                            break;
                                        }
                                    // Prism family: draws each cross-section element as a polyline
                                    // or strip, then joins the first two elements with connector
                                    // lines. TWIST uses the same drawing but with exactly two
                                    // sections.
                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.TWIST: {
                                            Point[] LinePoints;
                                            Point[] LinePoints1;
                                            float x1, y1, x2, y2;
                                            elementType el_type;
                                            double zb = Model.objM[i].bPt.z;
                                            double yb = Model.objM[i].bPt.y;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            int k = Model.objM[i].primData.sectionLength;
                                            // TWIST ignores sectionLength and always draws two
                                            // sections.
                                            if (Model.objM[i].primType == primitiveType.TWIST) {
                                                k = 2;
                                            }

                                            int crossSectionIdx =
                                                Model.objM[i].primData.crossSectionIdx;
                                            // Elements are read as objED[crossSectionIdx + j] for
                                            // consecutive j. Element types other than POLYGON and
                                            // QUAD_STRIP draw nothing.
                                            for (int j = 0; j < k; j++) {
                                                int ptIdx = Model.objED[crossSectionIdx + j]
                                                    .pDataIdx;
                                                int len = Model.objED[crossSectionIdx + j]
                                                    .elemLength;

                                                el_type =
                                                    Model.objED[crossSectionIdx + j].elemType;
                                                switch (el_type) {
                                                    // POLYGON: an open polyline through len points. The
                                                    // last point is not joined back to the first by this
                                                    // code.
                                                    case elementType.POLYGON: {
                                                            LinePoints = new Point[len];
                                                            for (int ii = 0;
                                                                 ii < len; ii++) {
                                                                pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + ii]);

                                                                LinePoints[ii].X = (int)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                                LinePoints[ii].Y = (int)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                            }

                                                            gObj.DrawLines(pen1, LinePoints);

                                                            break;
                                                        }
                                                    // QUAD_STRIP keeps two rails in alternating slots:
                                                    // even indices form one rail and odd indices the
                                                    // other. The first rung (0–1) and the last rung
                                                    // (len−2, len−1) are drawn, then each rail as a
                                                    // polyline. Example: len 6 gives rungs 0–1 and 4–5
                                                    // and rails 0-2-4 and 1-3-5.
                                                    case elementType.QUAD_STRIP: {
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx]);
                                                            x1 = (float)(theViewData.z0 + inchToPixel *
                                                                   (zb + pt_i.z));
                                                            y1 = (float)(h - (theViewData.y0 +
                                                                   inchToPixel * (yb + pt_i.y)));
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + 1]);
                                                            x2 = (float)(theViewData.z0 + inchToPixel *
                                                                   (zb + pt_f.z));
                                                            y2 = (float)(h - (theViewData.y0 +
                                                                   inchToPixel * (yb + pt_f.y)));
                                                            // The rungs use float endpoints; the rail polylines
                                                            // below use int points.
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);

                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + len - 2]);
                                                            x1 = (float)(theViewData.z0 + inchToPixel *
                                                                   (zb + pt_i.z));
                                                            y1 = (float)(h - (theViewData.y0 +
                                                                   inchToPixel * (yb + pt_i.y)));
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + len - 1]);
                                                            x2 = (float)(theViewData.z0 + inchToPixel *
                                                                   (zb + pt_f.z));
                                                            y2 = (float)(h - (theViewData.y0 +
                                                                   inchToPixel * (yb + pt_f.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);

                                                            // The buffer holds (len + 1) / 2 points, the even
                                                            // rail's count, and is refilled for the odd rail. For
                                                            // an odd len the odd pass fills one fewer slot and
                                                            // leaves the last from the even pass.
                                                            LinePoints1 = new Point[(len + 1) / 2];
                                                            // jj counts the slots filled in the rail buffer
                                                            // while ii steps through every second point.
                                                            int jj = 0;
                                                            for (int ii = 0;
                                                                 ii < len; ii = ii + 2) {
                                                                pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + ii]);

                                                                LinePoints1[jj].X = (int)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                                LinePoints1[jj].Y = (int)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                                jj = jj + 1;
                                                            }

                                                            gObj.DrawLines(pen1, LinePoints1);

                                                            jj = 0;
                                                            for (int ii = 1;
                                                                 ii < len; ii = ii + 2) {
                                                                pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + ii]);

                                                                LinePoints1[jj].X = (int)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                                LinePoints1[jj].Y = (int)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                                jj = jj + 1;
                                                            }

                                                            gObj.DrawLines(pen1, LinePoints1);
                                                            break;
                                                        }
                                                    default: {
                                                            break;
                                                        }
                                                }
                                            }

                                            // Connector lines between the first two cross-section
                                            // elements. The style is chosen by the first element's
                                            // type, and its length is used for both elements.
                                            el_type = Model.objED[crossSectionIdx].elemType;
                                            switch (el_type) {
                                                case elementType.POLYGON: {
                                                        // POLYGON connectors join point ii of the first
                                                        // section to point len−1−ii of the second, in
                                                        // reverse order. Example: len 4 pairs 0↔3, 1↔2, 2↔1
                                                        // and 3↔0. The second element needs at least len
                                                        // points.
                                                        int ptIdx0 = Model.objED[crossSectionIdx]
                                                            .pDataIdx;
                                                        int ptIdx1 = Model.objED[crossSectionIdx + 1]
                                                            .pDataIdx;
                                                        int len = Model.objED[crossSectionIdx]
                                                            .elemLength;
                                                        for (int ii = 0; ii < len;
                                                             ii++) {
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx0 + ii]);
                                                            // The reversed index on the second section means the
                                                            // two sections are paired from opposite ends.
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx1 + len - 1 - ii]);
                                                            x1 = (float)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                            y1 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                            x2 = (float)(theViewData.z0 + inchToPixel * (zb + pt_f.z));
                                                            y2 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_f.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                        }

                                                        break;
                                                    }
                                                // QUAD_STRIP connectors run crosswise between the
                                                // two strips.
                                                case elementType.QUAD_STRIP: {
                                                        int ptIdx0 = Model.objED[crossSectionIdx]
                                                            .pDataIdx;
                                                        int ptIdx1 = Model.objED[crossSectionIdx + 1]
                                                            .pDataIdx;
                                                        int len = Model.objED[crossSectionIdx]
                                                            .elemLength;
                                                        // Even points of the first strip join the next odd
                                                        // point of the second (ii + 1). Example: len 4 gives
                                                        // A0–B1 and A2–B3.
                                                        for (int ii = 0; ii < len;
                                                             ii = ii + 2) {
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx0 + ii]);
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx1 + ii + 1]);
                                                            x1 = (float)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                            y1 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                            x2 = (float)(theViewData.z0 + inchToPixel * (zb + pt_f.z));
                                                            y2 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_f.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                        }

                                                        // The second pass swaps the roles: even points of
                                                        // the second strip join the next odd point of the
                                                        // first. With len 4 it gives B0–A1 and B2–A3.
                                                        for (int ii = 0; ii < len;
                                                             ii = ii + 2) {
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx1 + ii]);
                                                            pt_f = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx0 + ii + 1]);
                                                            x1 = (float)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                            y1 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                            x2 = (float)(theViewData.z0 + inchToPixel * (zb + pt_f.z));
                                                            y2 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_f.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                        }

                                                        break;
                                                    }
                                                default: {
                                                        break;
                                                    }
                                            }

                                            break;
                                        }
                                    // Prism with line and arc edges: each contour's polygon record
                                    // is drawn as a polyline, then the edge chain of the first
                                    // contour gets one depth line per LINE or ARC element.
                                    case primitiveType.PRISM_LINE_ARC: {
                                            float x1, y1, x2, y2;
                                            double zb = Model.objM[i].bPt.z;
                                            double yb = Model.objM[i].bPt.y;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;

                                            // Contours are consecutive objCD records starting at
                                            // contourDataIdx, nContours of them.
                                            for (int j = 0;
                                                 j < Model.objM[i].primData.nContours; j++) {
                                                int contourIdx =
                                                    Model.objM[i].primData.contourDataIdx + j;
                                                // An index of 0 or less is treated as "no contour"
                                                // and skipped.
                                                if (contourIdx > 0) {
                                                    int polygonIdx =
                                                        Model.objCD[contourIdx].polygonDataIdx;
                                                    int ptIdx = Model.objED[polygonIdx].pDataIdx;
                                                    int len = Model.objED[polygonIdx].elemLength;
                                                    elementType el_type =
                                                        Model.objED[polygonIdx].elemType;
                                                    // Only a POLYGON record is drawn as the contour
                                                    // outline.
                                                    if (el_type == elementType.POLYGON)  // sanity
                                                    {
                                                        Point[] LinePoints = new Point[len];
                                                        for (int ii = 0;
                                                             ii < len; ii++) {
                                                            pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + ii]);

                                                            LinePoints[ii].X = (int)(theViewData.z0 + inchToPixel * (zb + pt_i.z));
                                                            LinePoints[ii].Y = (int)(h - (theViewData.y0 + inchToPixel * (yb + pt_i.y)));
                                                        }

                                                        gObj.DrawLines(pen1, LinePoints);
                                                    }
                                                    else {
                                                        // A non-polygon record raises a modal message box
                                                        // from inside the paint handler, once per such
                                                        // contour on every repaint.
                                                        MessageBox.Show("error: unexpected case in function 'draw PRISM_LINE_ARC'");
                                                    }
                                                }
                                            }

                                            // The second pass walks only the first contour's edge
                                            // chain.
                                            int contourDataIdx =
                                                Model.objM[i].primData.contourDataIdx;
                                            // dz is topPt.z − basisPt.z. Each chosen edge point is
                                            // joined to a copy shifted by −dz in local z. Example:
                                            // top z 10 and basis z 4 give dz 6, so a point at z 10
                                            // is joined to one at z 4 before transformation.
                                            double dz = Model.objM[i].primData.topPt.z -
                                                Model.objM[i].primData.basisPt.z;

                                            // The edge chain is a linked list through nextElemIdx.
                                            // The walk stops at the first index that is 0 or less.
                                            for (int k =
                                                     Model.objCD[contourDataIdx].elemDataIdx;
                                                 k > 0; k = Model.objED[k].nextElemIdx) {
                                                int ptIdx = Model.objED[k].pDataIdx;
                                                int orient = Model.objED[k].elemOrient;
                                                elementType el_type = Model.objED[k].elemType;
                                                // One point is chosen per element: for LINE,
                                                // pData[ptIdx]; for an ARC, pData[ptIdx + 1] when
                                                // orient > 0 and otherwise pData[ptIdx + 2]; for any
                                                // other type, pData[ptIdx].
                                                switch (el_type) {
                                                    case elementType.LINE: {
                                                            if (orient > 0) {
                                                                pt_i = Model.pData[ptIdx];
                                                            }
                                                            else {
                                                                pt_i = Model.pData[ptIdx];
                                                            }
                                                            pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                            break;
                                                        }
                                                    case elementType.ARC:
                                                    case elementType.ARC2: {
                                                            if (orient > 0) {
                                                                pt_i = Model.pData[ptIdx + 1];
                                                            }
                                                            else {
                                                                pt_i = Model.pData[ptIdx + 2];
                                                            }
                                                            pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                            break;
                                                        }
                                                    default: {
                                                            pt_i = Model.pData[ptIdx];
                                                            pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                            break;
                                                        }
                                                }
                                                // The −dz shift is applied to the untransformed
                                                // point, so it runs along local z before
                                                // TransformCoord.
                                                pt = pt_i;
                                                pt.z = pt_i.z - dz;
                                                pt = Model.objM[i].RT.TransformCoord(pt);

                                                // Only LINE and ARC elements draw the depth line.
                                                // For other types the points are computed but
                                                // nothing is drawn.
                                                el_type = Model.objED[k].elemType;
                                                switch (el_type) {
                                                    case elementType.LINE:
                                                    case elementType.ARC:
                                                    case elementType.ARC2: {
                                                            // Both ends are shifted by bPt's z and y after
                                                            // transformation, like the other prism cases.
                                                            x1 = (float)(theViewData.z0 + inchToPixel * (zb + pt_f.z));
                                                            y1 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt_f.y)));
                                                            x2 = (float)(theViewData.z0 + inchToPixel * (zb + pt.z));
                                                            y2 = (float)(h - (theViewData.y0 + inchToPixel * (yb + pt.y)));
                                                            gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                            break;
                                                        }
                                                    default: {
                                                            break;
                                                        }
                                                }
                                            }

                                            break;
                                        }
                                    // Grid: objGD[gridIdx].pt is an ny × nx array indexed [row,
                                    // column], and every cell is outlined with four lines. Shared
                                    // edges are drawn twice. Example: a 3×3 grid has 4 cells and
                                    // 16 lines.
                                    case primitiveType.GRID4: {
                                            float x1, y1, x2, y2;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            int gridIdx = Model.objM[i].gridDataIdx;
                                            // Both loops stop one short of the grid size because
                                            // each cell reads the next row and column. A grid with
                                            // nx or ny below 2 draws nothing.
                                            for (int j = 0;
                                                 j < Model.objGD[gridIdx].ny - 1; j++) {
                                                for (int ii = 0;
                                                     ii < Model.objGD[gridIdx].nx - 1; ii++) {
                                                    x1 = (float)(theViewData.z0 + inchToPixel * (Model.objGD[gridIdx].pt[j, ii].z));
                                                    y1 = (float)(h - (theViewData.y0 + inchToPixel * (Model.objGD[gridIdx].pt[j, ii].y)));
                                                    x2 = (float)(theViewData.z0 + inchToPixel * (Model.objGD[gridIdx].pt[j + 1, ii].z));
                                                    y2 = (float)(h - (theViewData.y0 + inchToPixel * (Model.objGD[gridIdx].pt[j + 1, ii].y)));
                                                    float x3 =
                                                        (float)(theViewData.z0 + inchToPixel * (Model.objGD[gridIdx].pt[j + 1, ii + 1].z));
                                                    float y3 =
                                                        (float)(h - (theViewData.y0 + inchToPixel * (Model.objGD[gridIdx].pt[j + 1, ii + 1].y)));
                                                    float x4 =
                                                        (float)(theViewData.z0 + inchToPixel * (Model.objGD[gridIdx].pt[j, ii + 1].z));
                                                    float y4 =
                                                        (float)(h - (theViewData.y0 + inchToPixel * (Model.objGD[gridIdx].pt[j, ii + 1].y)));
                                                    // Grid points are projected as stored, without RT or
                                                    // a bPt shift.
                                                    gObj.DrawLine(pen1, x1, y1, x2, y2);
                                                    gObj.DrawLine(pen1, x2, y2, x3, y3);
                                                    gObj.DrawLine(pen1, x3, y3, x4, y4);
                                                    gObj.DrawLine(pen1, x4, y4, x1, y1);
                                                }
                                            }

                                            break;
                                        }
                                    // Torus: five cross-section circles spread across the sweep,
                                    // plus four rails running along it.
                                    case primitiveType.TORUS_SEGMENT:
                                    case primitiveType.TORUS: {
                                            Point[] Points;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            double ra = Model.objM[i].primData.radius;
                                            double ri = Model.objM[i].primData.radius2;
                                            double intAngle =
                                                Model.objM[i].primData.sweepAngle;
                                            // Each cross-section circle has radius ri around (0,
                                            // ra, 0) in the local y–z plane. It is set through
                                            // RotZ, passed through RT, then shifted by bPt.
                                            double Delta = 2.0 * Math.PI / 24;
                                            double x = 0;
                                            double y = ra;
                                            double z = 0;
                                            // The five circle angles are −sweep/2 + j·sweep/4 for
                                            // j = 0..4. Example: sweep π gives −90°, −45°, 0°, 45°
                                            // and 90°. The middle circle (j = 2) gets angle 0 and
                                            // sits on local +y.
                                            double delta_alpha = intAngle / 4.0;
                                            double alpha = -0.5 * intAngle;
                                            Matrix3D matrix = new Matrix3D();
                                            // Each circle reuses a fresh 25-point buffer and
                                            // closes by copying slot 0 into slot 24.
                                            for (int j = 0; j <= 4; j++) {
                                                matrix.Reset();
                                                matrix.RotZ(alpha + j * delta_alpha);
                                                const int n = 24;
                                                Points = new Point[n + 1];
                                                int ii;
                                                for (ii = 0; ii < n; ii++) {
                                                    pt_i.x = x;
                                                    pt_i.y = y + ri * Math.Sin(ii * Delta);
                                                    pt_i.z = z + ri * Math.Cos(ii * Delta);
                                                    pt_i.inUse = true;
                                                    ext3D ptp;
                                                    ptp = matrix.TransformCoord(pt_i);
                                                    pt_f =
                                                        Model.objM[i].RT.TransformCoord(ptp);
                                                    pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                    pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                    pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                    Points[ii].X =
                                                        (int)(theViewData.z0 +
                                                        inchToPixel * pt_f.z);
                                                    Points[ii].Y =
                                                        (int)(h
                                                        - (theViewData.y0 +
                                                        inchToPixel * pt_f.y));
                                                }
                                                Points[n] = Points[0];
                                                gObj.DrawLines(pen1, Points);
                                            }
                                            // Rail steps: 24 per full turn scaled by the sweep and
                                            // truncated, with a floor of 5. Example: sweep π gives
                                            // n1 = 12 with 15° steps; sweep π/6 gives 2, raised to
                                            // 5, with 6° steps.
                                            int n1 = (int)(24 * intAngle / (2.0 * Math.PI));
                                            if (n1 < 5) {
                                                n1 = 5;
                                            }
                                            // Rails run from π/2 − sweep/2 in the local x–y plane,
                                            // centred on local +y, where the unrotated middle
                                            // cross-section lies.
                                            alpha = Math.PI / 2 - 0.5 * intAngle;
                                            delta_alpha = intAngle / n1;
                                            for (int j = 1; j <= 4; j++) {
                                                double yc;
                                                double zc;
                                                // Rail placement: j = 1 is the outer equator (radius
                                                // ra + ri, z 0), j = 2 the inner equator (ra − ri),
                                                // and j = 3 and 4 run at radius ra with z = −ri and
                                                // +ri.
                                                switch (j) {
                                                    case 1: {
                                                            yc = ra + ri;
                                                            zc = 0;
                                                            break;
                                                        }
                                                    case 2: {
                                                            yc = ra - ri;
                                                            zc = 0;
                                                            break;
                                                        }
                                                    case 3: {
                                                            yc = ra;
                                                            zc = -ri;
                                                            break;
                                                        }
                                                    default: {
                                                            yc = ra;
                                                            zc = ri;
                                                            break;
                                                        }
                                                }
                                                // The rail buffer has 25 slots and slots 0..n1 are
                                                // filled, so a sweep of at most 2π keeps n1 ≤ 24
                                                // within it.
                                                Points = new Point[24 + 1];
                                                int k;
                                                for (k = 0; k <= n1; k++) {
                                                    double alpha1 = alpha + k * delta_alpha;
                                                    pt_i.x = yc * Math.Cos(alpha1);
                                                    pt_i.y = yc * Math.Sin(alpha1);
                                                    pt_i.z = zc;
                                                    pt_i.inUse = true;
                                                    pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                    pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                    pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                    pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                    Points[k].X =
                                                        (int)(theViewData.z0 +
                                                        inchToPixel * pt_f.z);
                                                    Points[k].Y =
                                                        (int)(h
                                                        - (theViewData.y0 +
                                                        inchToPixel * pt_f.y));
                                                }
                                                // Unused slots past n1 are filled with copies of
                                                // slot n1−1. Without this they would stay at the
                                                // default (0,0), and DrawLines would run lines to
                                                // the corner of the form.
                                                for (int jj = n1 + 1;
                                                     jj <= 24; jj++) {
                                                    Points[jj] = Points[n1 - 1];
                                                }
                                                gObj.DrawLines(pen1, Points);
                                            }
                                            break;
                                        }
                                    // Second torus segment form: same outline as the torus, but
                                    // every point is shifted by cPt after RotZ and before RT.
                                    case primitiveType.TORUS_SEGMENT_2: {
                                            Point[] Points;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            double ra = Model.objM[i].primData.radius;
                                            double ri = Model.objM[i].primData.radius2;
                                            double intAngle =
                                                Model.objM[i].primData.sweepAngle;
                                            double Delta = 2.0 * Math.PI / 24;
                                            // cPt's three components offset both the cross-section
                                            // circles and the rails.
                                            double xc = Model.objM[i].cPt.x;
                                            double yc = Model.objM[i].cPt.y;
                                            double zc = Model.objM[i].cPt.z;
                                            double delta_alpha = intAngle / 4.0;
                                            double alpha = -0.5 * intAngle;
                                            Matrix3D matrix = new Matrix3D();
                                            for (int j = 0; j <= 4; j++) {
                                                matrix.Reset();
                                                matrix.RotZ(alpha + j * delta_alpha);
                                                const int n = 24;
                                                Points = new Point[n + 1];
                                                int ii;
                                                for (ii = 0; ii < n; ii++) {
                                                    pt_i.x = 0;
                                                    pt_i.y = ra + ri * Math.Sin(ii * Delta);
                                                    pt_i.z = ri * Math.Cos(ii * Delta);
                                                    pt_i.inUse = true;
                                                    // Order per point: RotZ, add cPt, RT.TransformCoord,
                                                    // add bPt. Moving the cPt step would change where
                                                    // the segment appears.
                                                    pt = matrix.TransformCoord(pt_i);
                                                    pt.x = pt.x + xc;
                                                    pt.y = pt.y + yc;
                                                    pt.z = pt.z + zc;
                                                    pt_f =
                                                        Model.objM[i].RT.TransformCoord(pt);
                                                    pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                    pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                    pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                    Points[ii].X =
                                                        (int)(theViewData.z0 +
                                                        inchToPixel * pt_f.z);
                                                    Points[ii].Y =
                                                        (int)(h
                                                        - (theViewData.y0 +
                                                        inchToPixel * pt_f.y));
                                                }
                                                Points[n] = Points[0];
                                                gObj.DrawLines(pen1, Points);
                                            }
                                            int n1 = (int)(24 * intAngle / (2.0 * Math.PI));
                                            if (n1 < 5) {
                                                n1 = 5;
                                            }
                                            alpha = Math.PI / 2 - 0.5 * intAngle;
                                            delta_alpha = intAngle / n1;
                                            // The rails follow the same four placements as the
                                            // torus case, with yc1 and zc1 named apart from the
                                            // cPt offsets yc and zc.
                                            for (int j = 1; j <= 4; j++) {
                                                double yc1;
                                                double zc1;
                                                switch (j) {
                                                    case 1: {
                                                            yc1 = ra + ri;
                                                            zc1 = 0;
                                                            break;
                                                        }
                                                    case 2: {
                                                            yc1 = ra - ri;
                                                            zc1 = 0;
                                                            break;
                                                        }
                                                    case 3: {
                                                            yc1 = ra;
                                                            zc1 = -ri;
                                                            break;
                                                        }
                                                    default: {
                                                            yc1 = ra;
                                                            zc1 = ri;
                                                            break;
                                                        }
                                                }
                                                Points = new Point[24 + 1];
                                                int ii;
                                                for (ii = 0; ii <= n1; ii++) {
                                                    double alpha1 = alpha + ii * delta_alpha;
                                                    pt_i.x = yc1 * Math.Cos(alpha1);
                                                    pt_i.y = yc1 * Math.Sin(alpha1);
                                                    pt_i.z = zc1;
                                                    pt_i.inUse = true;
                                                    // The rails are shifted by cPt before RT, matching
                                                    // the circles so the two stay aligned.
                                                    pt_i.x = pt_i.x + xc;
                                                    pt_i.y = pt_i.y + yc;
                                                    pt_i.z = pt_i.z + zc;
                                                    pt_f = Model.objM[i].RT.TransformCoord(pt_i);
                                                    pt_f.x = pt_f.x + Model.objM[i].bPt.x;
                                                    pt_f.y = pt_f.y + Model.objM[i].bPt.y;
                                                    pt_f.z = pt_f.z + Model.objM[i].bPt.z;
                                                    Points[ii].X =
                                                        (int)(theViewData.z0 +
                                                        inchToPixel * pt_f.z);
                                                    Points[ii].Y =
                                                        (int)(h
                                                        - (theViewData.y0 +
                                                        inchToPixel * pt_f.y));
                                                }
                                                for (int jj = n1 + 1;
                                                     jj <= 24; jj++) {
                                                    Points[jj] = Points[n1 - 1];
                                                }
                                                gObj.DrawLines(pen1, Points);
                                            }
                                            break;
                                        }
                                    // Polyhedron: walks a linked chain of face records starting at
                                    // crossSectionIdx and draws each POLYGON face as an open
                                    // polyline.
                                    case primitiveType.POLYEDER: {
                                            double zb = Model.objM[i].bPt.z;
                                            double yb = Model.objM[i].bPt.y;
                                            h = this.Bounds.Height;
                                            double inchToPixel = theViewData.scale * Model.ppi / Model.inch;
                                            int crossSectionIdx =
                                                Model.objM[i].primData.crossSectionIdx;
                                            // The chain follows nextElemIdx and stops at the first
                                            // index that is 0 or less, so a crossSectionIdx of 0
                                            // draws nothing.
                                            for (int j = crossSectionIdx; j > 0;
                                                 j = Model.objED[j].nextElemIdx) {
                                                int ptIdx = Model.objED[j].pDataIdx;
                                                int len = Model.objED[j].elemLength;
                                                elementType el_type = Model.objED[j].elemType;
                                                // Faces of any type other than POLYGON are passed
                                                // over; points are shifted only by bPt's z and y
                                                // after RT.
                                                if (el_type == elementType.POLYGON) {
                                                    Point[] LinePoints = new Point[len];
                                                    for (int ii = 0;
                                                         ii < len; ii++) {
                                                        pt_i = Model.objM[i].RT.TransformCoord(Model.pData[ptIdx + ii]);
                                                        LinePoints[ii].X =
                                                            (int)(theViewData.z0 +
                                                            inchToPixel * (zb + pt_i.z));
                                                        LinePoints[ii].Y =
                                                            (int)(h
                                                            - (theViewData.y0 +
                                                            inchToPixel * (yb + pt_i.y)));
                                                    }
                                                    gObj.DrawLines(pen1, LinePoints);
                                                }
                                            }

                                            break;
                                        }
                                    // Primitive types not listed above produce no strokes in this
                                    // view.
                                    default: {
                                            break;
                                        }
                                }
                                // Ends the MICROBE case.
                                break;
                            }
                    }
                }
            }
        }
    }
}
