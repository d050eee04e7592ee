/*
 * Builds the live preview for stretching the selected cylinder during a mouse drag and paints it
 * with GDI+ into the Graphics it is given. Draw_primitives_3D_StretchCylinder first rotates the
 * eight corners of the cylinder's local bounding box through the object's RT and converts them to
 * pixels. It then turns the mouse movement from stretchStartMouse to stretchNewMouse into model
 * units for whichever of the three views theViewData names. A radius drag draws two 64-point rings
 * at the unsnapped new radius. An axis drag projects the mouse movement onto dirVecX, dirVecY or
 * dirVecZ, snaps the resulting size and pushes one face of the box by that snapped amount. Each
 * drawing branch ends by passing a label of the form "old ± change = new mm" to
 * Draw_primitives_3D_DrawString, and Model, theViewData, stretchObj_bPt and both mouse points must
 * already describe the drag in progress when the method is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : Form
    {
        /// <summary>
        /// Draws the drag preview for stretching the selected cylinder in the current 2D view:
        /// either two new end circles (radius drag) or the face of its bounding box pushed along
        /// one axis, plus a label reading "old ± change = new mm". stretchDir picks the handle: 0
        /// is radius, and 1, 2 and 3 move along dirVecX, dirVecY and dirVecZ. Model.dirVecVertex
        /// (1..8) names the grabbed box corner. Any other vertex value, or a direction vector whose
        /// inUse is false, draws nothing at all. rBorder flips model Y into screen Y in the front
        /// and side views.
        /// </summary>
        private void Draw_primitives_3D_StretchCylinder(System.Drawing.Graphics g, System.Drawing.Pen pm, System.Drawing.Brush bm, int rBorder, int xp, int yp, int stretchDir)
        {
            // Screen positions of the eight bounding-box corners, truncated to whole pixels but
            // kept as float so they can go straight into Graphics.DrawLine.
            float x1, y1, z1, x2, y2, z2, x3, y3, z3, x4, y4, z4;
            // The z components matter because the top view uses z as its screen Y and the side
            // view uses z as its screen X. The front view reads only x and y.
            float x5, y5, z5, x6, y6, z6, x7, y7, z7, x8, y8, z8;
            // Moved copies of the corners. Only the pair of components that matters for the active
            // view is ever assigned.
            float sx1, sy1, sz1, sx2, sy2, sz2, sx3, sy3, sz3, sx4, sy4, sz4;
            // Each face branch assigns exactly the eight moved values it later reads: four
            // corners, with the two components of the active view. C# definite assignment accepts
            // the rest staying unassigned because every read sits in the same branch as its write.
            float sx5, sy5, sz5, sx6, sy6, sz6, sx7, sy7, sz7, sx8, sy8, sz8;
            // Pixel origins taken from theViewData. Adding a double product to these longs makes
            // each sum a double, which the (int) casts below then truncate.
            long x0, y0, z0;
            // tDir is reused. It first carries each local corner through RT and later holds the
            // mouse drag converted to model units.
            ext3D tDir, pointPlus, point1, pointFirst;
            // xn, yn and zn first serve as the corner base (zn only) and later as the centre of
            // each preview ring in local coordinates. radiusO and radiusN are the radius before
            // and during the drag, both in model units.
            double xn, yn, zn, radiusO, radiusN, yorig, xOffset;
            // Scratch value for the box's half-height. It holds |topPt.z| and sets the local z of
            // every corner, ±tt.
            double tt;
            // 64 segments keep the preview circles smooth. pnt has one extra slot so the polyline
            // can end on its first point and close the ring.
            int nEdges = 64;
            // Angular step between neighbouring ring points: 2π / 64 ≈ 0.0982 rad, roughly 5.6°.
            // Point 64, if it were computed, would coincide with point 0.
            double phiStep = 2.0 * Math.PI / nEdges;
            // Screen position of the size label. Every branch that draws text writes both X and Y
            // first, so the initial (0, 0) is never shown.
            PointF dimTextPoint = new PointF();
            // The parameterless struct constructor gives (0, 0). The radius branches rely on this,
            // because they pass the value to DrawString without setting it themselves.
            PointF dimTextPointTranslation = new PointF();
            // Sixty-five slots: indices 0..63 receive ring points and index 64 repeats index 0.
            // The same array is refilled for the second ring of a radius preview.
            System.Drawing.Point[] pnt = new System.Drawing.Point[nEdges + 1];
            // Thin grey pen for the box-face preview. It draws the four connector lines from the
            // old corners to the new ones and the outline of the moved face.
            Pen penCoordinateLine = new Pen(Color.Gray);
            penCoordinateLine.Width = 1;
            // Grey pen at its default width, used only for the two rings of a radius drag.
            Pen penPartPreviewLine = new Pen(Color.Gray);
            // Snap steps per model unit. Multiplying a size by it, rounding, then multiplying by
            // its inverse puts the size on the snap grid.
            double labelOffset;
            // Passed to Draw_primitives_3D_DrawString as a float. It stays zero for every label
            // this method draws.
            double vertexOffset;
            // One snap step in model units. With SnapOnDistance = 5 it is 0.5, which the labels
            // show as 5.00 mm.
            double snap_distance_factor_inv;
            string tmpStr;
            // Holds an index into Model.objM. Every radius, size, RT and bPt read below goes
            // through Model.objM[nView].
            int nView;
            // Holds the return value of ProjectVectorToVector_2. It is only tested with < 0, so a
            // return of exactly zero counts as pointing along the axis and keeps the length
            // positive.
            int projDir;
            // Ring loop counter. It runs 0..63, so the closing slot 64 is filled separately after
            // each loop.
            int n;
            // pointPlus stays at the origin for the axis stretches, so VectorLength(pointPlus,
            // pointFirst) there is simply the length of the projected drag.
            pointPlus.x = pointPlus.y = pointPlus.z = 0.0d;
            // With x, y, z and inUse all set, pointPlus can be passed by value to VectorLength
            // even in branches that never touch it again.
            pointPlus.inUse = true;
            // The three pixel origins are the offsets every projection below adds. The front view
            // uses x0 and y0, the top view x0 and z0, and the side view z0 and y0.
            x0 = theViewData.x0;
            y0 = theViewData.y0;
            z0 = theViewData.z0;
            // Converts model units to pixels. Every mouse delta below is divided by this factor,
            // and every model offset is multiplied by it.
            float scaleFactor = (float)(theViewData.scale * Model.ppi / Model.inch);
            // Model.selectedObj must be a valid index into Model.objM. It is read once here and
            // used for every object lookup that follows.
            nView = Model.selectedObj;
            // This is only a starting value. Each read of radiusN comes after its assignment
            // inside a radius branch.
            radiusN = 0.0;
            // The snap step in model units is SnapOnDistance / 10. With SnapOnDistance = 5,
            // labelOffset = 2 and snap_distance_factor_inv = 0.5, so new sizes land on multiples
            // of 0.5. SnapOnDistance must be nonzero. At zero, labelOffset becomes infinite and
            // every snapped size turns into NaN.
            labelOffset = 10.0/Model.Pref_Drawing_SnapOnDistance;
            // The snapping formula used throughout is inv * Math.Round(labelOffset * newSize) -
            // oldSize. Math.Round defaults to round-half-to-even, so 7.5 becomes 8 but 6.5 becomes
            // 6.
            snap_distance_factor_inv = 1.0 / labelOffset;
            // Until the stretch cases overwrite them, xOffset and yorig hold the object's base
            // point. Later they are reused for the change and the original size.
            xOffset = stretchObj_bPt.x;
            // At this stage yorig is only the base point's y, which feeds the y of each corner.
            yorig = stretchObj_bPt.y;
            // zn carries the base point's z into the corner formulas. The radius branches
            // overwrite it with ring centre values later, after all corners are done.
            zn = stretchObj_bPt.z;
            // Radius before the drag. It is re-read inside each radius case because radiusO is not
            // written in between.
            radiusO = Model.objM[nView].primData.radius;
            
            // The box spans ±|topPt.z| along local z, so the top and bottom faces are symmetric
            // about the base point whichever sign topPt.z has.
            tt = Math.Abs(Model.objM[nView].primData.topPt.z);

            // Corner 1 is local (+r, +r, +t). The numbering is: 1..4 on the +t face, going (+,+),
            // (-,+), (-,-), (+,-); 5..8 on the -t face as (-,+), (+,+), (+,-), (-,-). The vertex
            // groups in the switches below rely on this layout. x = +r holds 1, 4, 6, 7; y = +r
            // holds 1, 2, 5, 6; the +t face holds 1..4.
            tDir.x = radiusO;
            // Local x and y both use radiusO, so the box has the same half-width r in both
            // cross-section directions. The cylinder is square in section as far as this box is
            // concerned.
            tDir.y = radiusO;
            tDir.z = tt;
            // TransformCoord's result overwrites tDir, so each corner starts again from fresh
            // local values rather than from the previous rotated one. That is why all four fields
            // are reassigned for every corner.
            tDir.inUse = true;
            // Rotates the local corner into the object's orientation before offsetting it by the
            // stretch base point and scaling to pixels.
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            // The (int) cast truncates toward zero, so corners snap to whole pixels. Example: x0 =
            // 400, scaleFactor = 20, xOffset + tDir.x = 1.26 gives 425.
            x1 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            // y1 stays in unflipped pixel terms. The front and side views subtract it from rBorder
            // only at drawing time.
            y1 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // z1 is converted with z0 and used without any flip. The top view treats it as screen
            // Y and the side view as screen X.
            z1 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                
            // Corner 2 is local (-r, +r, +t).
            tDir.x = (-radiusO);
            tDir.y = (radiusO);
            tDir.z = (tt);
            tDir.inUse = true;
            // Rotation happens before the base point is added, so RT turns the box about the base
            // point and not about the model origin.
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x2 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y2 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // Example: with RT the identity, radiusO = 1, tt = 2, a base point at the origin and
            // scaleFactor 20, corner 1 lands at (x0 + 20, y0 + 20, z0 + 40) and corner 2 at (x0 −
            // 20, y0 + 20, z0 + 40).
            z2 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 3 is local (-r, -r, +t).
            tDir.x = (-radiusO);
            tDir.y = (-radiusO);
            tDir.z = (tt);
            tDir.inUse = true;
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x3 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y3 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // Corners 1..3 are now known. Together with corner 4 they form the +t face that a z
            // stretch moves when vertex 1..4 is grabbed.
            z3 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 4 is local (+r, -r, +t).
            tDir.x = (radiusO);
            tDir.y = (-radiusO);
            tDir.z = (tt);
            tDir.inUse = true;
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x4 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y4 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // Corner 4 shares x = +r with corner 1 and y = −r with corner 3. That is why it
            // appears in both the +x group and the −y group of the switches.
            z4 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 5 is local (-r, +r, -t). Its x/y position matches corner 2 on the other face.
            tDir.x = (-radiusO);
            tDir.y = (radiusO);
            tDir.z = (-tt);
            tDir.inUse = true;
            tDir =  Model.objM[nView].RT.TransformCoord(tDir);
            x5 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y5 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // From here on the local z is −tt, which gives the −t face that a z stretch moves when
            // vertex 5..8 is grabbed.
            z5 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 6 is local (+r, +r, -t). Its x/y position matches corner 1.
            tDir.x = (radiusO);
            tDir.y = (radiusO);
            tDir.z = (-tt);
            tDir.inUse = true;
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x6 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y6 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // Corner 6 belongs to three groups at once: the +x face, the +y face and the −t face.
            z6 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 7 is local (+r, -r, -t). Its x/y position matches corner 4.
            tDir.x = (radiusO);
            tDir.y = (-radiusO);
            tDir.z = (-tt);
            tDir.inUse = true;
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x7 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y7 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // Corner 7 belongs to the +x, −y and −t groups.
            z7 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                        
            // Corner 8 is local (-r, -r, -t). Its x/y position matches corner 3.
            tDir.x = (-radiusO);
            tDir.y = (-radiusO);
            tDir.z = (-tt);
            tDir.inUse = true;
            tDir = Model.objM[nView].RT.TransformCoord(tDir);
            x8 = (int)(x0 + scaleFactor * (xOffset + tDir.x));
            y8 = (int)(y0 + scaleFactor * (yorig + tDir.y));
            // After this line all eight corners hold pixel values. The view switch below only adds
            // offsets to them and never recomputes them.
            z8 = (int)(z0 + scaleFactor * (zn + tDir.z));
                                      
            // Each view maps two model axes onto the screen. In the front view x goes right and y
            // goes up (flipped with rBorder). In the top view x goes right and z goes down (not
            // flipped). In the left side view z goes right and y goes up (flipped).
            switch (theViewData.viewType)
            {
            // Only FRONT_VIEW, TOP_VIEW and SIDE_VIEW_LEFT have cases. Any other viewType draws
            // nothing, even though the corners were computed.
            case viewDirection.FRONT_VIEW:
                // The drag is converted to model units. Screen Y grows downward, so its sign is
                // inverted to give model +y upward. Example: dragging 40 px up at scaleFactor 20
                // gives tDir.y = +2.
                tDir.x = ((float)(stretchNewMouse.X - stretchStartMouse.X) / scaleFactor);
                tDir.y = (-(float)(stretchNewMouse.Y - stretchStartMouse.Y) / scaleFactor);
                // The front view has no depth axis, so the drag has no z part. A projection onto
                // dirVecZ then sees only that vector's x and y components.
                tDir.z = 0.0d;
                tDir.inUse = true;
                // This reset is needed because pointPlus is used as the zero reference for the
                // projected length in stretch cases 1 to 3.
                pointPlus.x = pointPlus.y = pointPlus.z = 0.0d;
                pointPlus.inUse = true;
                // stretchDir values outside 0..3 match no case and leave the preview empty for
                // this view.
                switch (stretchDir)
                {
                // Radius handle. The new radius is measured from where the grabbed corner would
                // sit after the drag, not from the raw mouse distance alone.
                case 0:
                    // A radius drag is previewed only when the radial direction vector is active.
                    if (Model.dirVecR.inUse)
                    {
                        radiusO = Model.objM[nView].primData.radius;
                        // Picks the grabbed corner's local x/y signs. Paired vertices (1 and 6, 2
                        // and 5, 3 and 8, 4 and 7) sit above one another, so they share the same
                        // signs.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 6:
                            pointPlus.x = radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 2:
                        case 5:
                            pointPlus.x = -radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 3:
                        case 8:
                            pointPlus.x = -radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        case 4:
                        case 7:
                            pointPlus.x = radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        }
                        // This repeats the 1..8 range so that an unknown vertex draws neither
                        // circles nor a label, even though pointPlus would still be zero.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:          
                            // The corner is rotated into model space so it can be added to a drag
                            // that is already in model units. It is first pulled in onto the
                            // circle, r from the axis, as the stretch itself does.
                            pointPlus.x /= Math.Sqrt(2.0); pointPlus.y /= Math.Sqrt(2.0);
                            // Example: radiusO = 2 gives local (2, 2) scaled to (1.414, 1.414),
                            // which has length 2. TransformCoord then turns that point into model
                            // space without adding any base point.
                            pointPlus = Model.objM[nView].RT.TransformCoord(pointPlus);
                            // The new radius is the in-plane distance from the axis to the dragged
                            // point, using the two axes this view shows. With zero drag this is r.
                            radiusN = Math.Sqrt((pointPlus.x + tDir.x) * (pointPlus.x + tDir.x) + (pointPlus.y + tDir.y) * (pointPlus.y + tDir.y));
                
                            // Each circle is built around the primitive's own basis point in local
                            // coordinates. It is then rotated and shifted by the object's bPt, not
                            // by stretchObj_bPt as the corners are.
                            xn = Model.objM[nView].primData.basisPt.x;
                            yn = Model.objM[nView].primData.basisPt.y;
                            zn = Model.objM[nView].primData.basisPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                // Point n sits at angle n·2π/64. Example: n = 16 is a quarter
                                // turn, giving (xn, yn + radiusN).
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                // Every ring point keeps the centre's local z. Before rotation the
                                // ring therefore lies flat in a plane of constant z around the
                                // basis point.
                                point1.z = zn;
                                point1.inUse = true;
                                // Rotation again comes before translation, as it does for the
                                // corners, so the ring turns about the object's own origin before
                                // bPt shifts it.
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                // The (int) cast truncates toward zero, the same pixel snapping
                                // the corners use, so rings and box edges line up to the same
                                // pixel grid.
                                pnt[n].X = (int)(x0 + scaleFactor * point1.x);
                                // Front-view Y is mirrored through rBorder so that model +y draws
                                // upward.
                                pnt[n].Y = (int)(rBorder - (y0 + scaleFactor * point1.y));
                            }
                            // Closing the ring: DrawLines does not connect the last point back to
                            // the first on its own.
                            pnt[nEdges] = pnt[0];
                            // DrawLines joins consecutive entries, so 65 points give 64 segments
                            // and a closed ring.
                            g.DrawLines(penPartPreviewLine, pnt);
                
                            // Second ring, at the top end of the cylinder, with the same new
                            // radius.
                            xn = Model.objM[nView].primData.topPt.x;
                            yn = Model.objM[nView].primData.topPt.y;
                            zn = Model.objM[nView].primData.topPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                // The second ring uses the same radiusN as the base ring, so a
                                // radius drag previews both ends changing together.
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                point1.z = zn;
                                point1.inUse = true;
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                pnt[n].X = (int)(x0 + scaleFactor * point1.x);
                                // The same rBorder mirror as the base ring keeps both rings in one
                                // screen orientation.
                                pnt[n].Y = (int)(rBorder - (y0 + scaleFactor * point1.y));
                            }                    
                            pnt[nEdges] = pnt[0];
                            g.DrawLines(penPartPreviewLine, pnt);
                          
                            // The radius label follows the mouse, 6 px to the right and 20 px
                            // above the pointer.
                            dimTextPoint.X = stretchNewMouse.X + 6;
                            // Mouse positions are already in screen pixels, so the label's Y needs
                            // no rBorder flip. Only the fixed 20 px lift is applied.
                            dimTextPoint.Y = stretchNewMouse.Y - 20;
                            // Passed to Draw_primitives_3D_DrawString with every label. No branch
                            // here gives it a nonzero value.
                            vertexOffset = 0.0f;
                            // tmpStr is cleared and then replaced by exactly one of the two
                            // formats below, chosen by the sign of the snapped change.
                            tmpStr = ""; 
                            // yorig temporarily holds the unsnapped change in radius. Adding
                            // radiusO back gives radiusN, which is the value that gets snapped.
                            yorig = radiusN - radiusO;
                            // Snapped change in radius. Example: radiusO = 1.5, radiusN = 1.9,
                            // labelOffset = 2: Math.Round(3.8) = 4, 4 × 0.5 = 2.0, so the change
                            // is 0.5. The circles themselves use the unsnapped radiusN, so the
                            // label can differ slightly from the drawn rings.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (yorig + radiusO)) - radiusO;
                
                            // Values are multiplied by 10 for the "mm" label. A negative change is
                            // printed as its magnitude after a minus sign, so the label reads
                            // "15.00 - 2.00 = 13.00 mm" rather than "+ -2.00". F2 formats with the
                            // current culture, so the decimal separator can be a comma.
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * radiusO), (float)(10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * radiusO), (float)(-10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));                      
                            // vertexOffset and dimTextPointTranslation are zero here.
                            // dimTextPointTranslation is never set to anything else in this
                            // method.
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            // This leaves the range-check switch. A vertex outside 1..8 never
                            // reaches this point, so it draws neither rings nor label.
                            break;
                        }
                    }
                    // This break is also reached when dirVecR.inUse is false. In that case a
                    // radius drag draws neither rings nor label.
                    break;
                case 1:
                    // Stretch along the object's X direction. Only the component of the drag along
                    // dirVecX counts.
                    if (Model.dirVecX.inUse)
                    {
                        // Passing pointFirst by ref requires it to be definitely assigned. Zeroing
                        // all fields and setting inUse provides that before the projection call.
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        // pointFirst receives the projection of the drag onto dirVecX. The
                        // returned value is used only for its sign, which tells whether the drag
                        // points with or against the axis.
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecX, ref pointFirst);// get distance tDir vs. Model.dirVecX
                        // Length of the projection measured from the zero pointPlus. It is always
                        // non-negative, so the sign comes from projDir on the next line.
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        // Example: if the projection returns a negative value and the projected
                        // length is 0.4, xOffset becomes −0.4 before snapping is applied.
                        if (projDir < 0) xOffset = -xOffset;
                        // Corners 1, 4, 6 and 7 form the local +x face and move outward. Corners
                        // 2, 3, 5 and 8 form the -x face.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 4:
                        case 6:
                        case 7:
                            // yorig now holds the original x size, which is snapped together with
                            // the drag and then subtracted back out.
                            yorig = Model.objM[nView].primData.size.x;
                            // Example: size.x = 3.3, drag 0.4, labelOffset = 2: Math.Round(7.4) =
                            // 7, then 3.5 - 3.3 gives a change of 0.2, which the label shows as
                            // "33.00 + 2.00 = 35.00 mm". Unlike the radius case, the outline moves
                            // by this snapped amount.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Each face corner is pushed along dirVecX by the snapped change,
                            // converted to pixels. Only the x and y components apply in the front
                            // view.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecX.x);
                            // Example: dirVecX = (1, 0, 0), a snapped change of 0.2 and
                            // scaleFactor 20 give sx1 = x1 + 4 and sy1 = y1, so the face slides 4
                            // px to the right.
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecX.y);
                            // Corners 4, 7 and 6 move by the same pixel vector as corner 1. The
                            // moved face therefore keeps its shape and is only translated.
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecX.y);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecX.y);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecX.y);
                            // Four connector lines run from the old corners to their moved copies,
                            // followed by the closed outline of the moved face.
                            g.DrawLine(penCoordinateLine, x1, (rBorder - y1), sx1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, x4, (rBorder - y4), sx4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, x7, (rBorder - y7), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, x6, (rBorder - y6), sx6, (rBorder - sy6));
                            // Perimeter order 1 → 4 → 7 → 6 follows the face's edges. 1 and 4
                            // share the +t face and 7 and 6 share the -t face, so the outline does
                            // not cross itself.
                            g.DrawLine(penCoordinateLine, sx1, (rBorder - sy1), sx4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sx4, (rBorder - sy4), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sx7, (rBorder - sy7), sx6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sx6, (rBorder - sy6), sx1, (rBorder - sy1));
                            // The label is anchored to the grabbed corner's new position: 6 px
                            // right and 20 px up on screen.
                            switch (Model.dirVecVertex)
                            {
                            // Each case writes both label coordinates. The four cases cover the
                            // whole 1, 4, 6, 7 group, so dimTextPoint is always set before
                            // DrawString.
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                // The corner Y is flipped through rBorder before the upward 20 px
                                // label offset is applied.
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            // These are reset on every branch, so the label is drawn without any
                            // extra translation.
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            // The old x size, the signed snapped change and the new size are all
                            // shown in mm (×10).
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            // The label has the same form as the radius label, but the old value
                            // comes from size.x and the change is the snapped face offset.
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            // This break leaves the vertex switch. The break after the if block
                            // then leaves the stretchDir case.
                            break;                                    
                        // Corners 2, 3, 5 and 8 have local x = −r, which is the face opposite the
                        // group above.
                        case 2:
                        case 3:
                        case 5:
                        case 8:
                            // The -x face uses the same snapping as the +x face above.
                            yorig = Model.objM[nView].primData.size.x;
                            // With no drag the change is not always zero. With size.x = 3.3 and
                            // labelOffset 2, Math.Round(6.6) = 7, so the label already shows +2.00
                            // mm and the face is drawn 0.2 units out.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // The -x face corners are moved with the same signed change along
                            // dirVecX. A drag against dirVecX therefore gives a negative change
                            // here.
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecX.x);
                            // Example: dirVecX = (1, 0, 0), a change of −0.5 and scaleFactor 20
                            // give sx2 = x2 − 10. The −x face is then drawn 10 px to the left,
                            // further from the +x face.
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecX.y);
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecX.y);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecX.y);
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecX.x);
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecX.y);
                            // The connector lines run from each original −x corner to its moved
                            // copy, in the same 2, 3, 8, 5 order as the outline below.
                            g.DrawLine(penCoordinateLine, x2, (rBorder - y2), sx2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, x3, (rBorder - y3), sx3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, x8, (rBorder - y8), sx8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, x5, (rBorder - y5), sx5, (rBorder - sy5));
                            // The outline goes 2 → 3 → 8 → 5, around the -x face without crossing.
                            g.DrawLine(penCoordinateLine, sx2, (rBorder - sy2), sx3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, sx3, (rBorder - sy3), sx8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sx8, (rBorder - sy8), sx5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, sx5, (rBorder - sy5), sx2, (rBorder - sy2));
                            // The label is anchored to the grabbed corner, which in this case
                            // group is 2, 3, 5 or 8. All four are handled, so the anchor is always
                            // set.
                            switch (Model.dirVecVertex)
                            {
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            // The new size is not bounded below. size.x = 1.0 with a drag of −1.6
                            // snaps to −0.5, and the label reads "10.00 - 15.00 = -5.00 mm".
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);    
                            break;
                        }
                    }
                    // This break is also reached when dirVecX.inUse is false, in which case no X
                    // stretch preview appears.
                    break;
                case 2:
                    // Stretch along the object's Y direction, previewed on the +y face (1, 2, 5,
                    // 6) or the -y face (3, 4, 7, 8).
                    if (Model.dirVecY.inUse)
                    {
                        // pointFirst is zeroed as the ref target, as in the X stretch, so the
                        // projection starts from a fully assigned value.
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        // Only the sign of the returned value is used, to orient the projected
                        // length.
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecY, ref pointFirst);//get distance of tDir vs. Model.dirVecY
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        // Grouping for Y: the corners with local y = +r are 1 and 2 on the +t face
                        // and 5 and 6 on the −t face.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                            // The original y size is the base that gets snapped.
                            yorig = Model.objM[nView].primData.size.y;
                            // Same snap rule: inv · Round(labelOffset · (size + drag)) − size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Example: dirVecY = (0, 1, 0), a snapped change of −0.5 and
                            // scaleFactor 20 give sy1 = y1 − 10. After rBorder − sy1 the face is
                            // drawn 10 px lower on screen.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecY.y);
                            g.DrawLine(penCoordinateLine, x1, (rBorder - y1), sx1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, x2, (rBorder - y2), sx2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, x5, (rBorder - y5), sx5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, x6, (rBorder - y6), sx6, (rBorder - sy6));
                            // The outline goes 1 → 2 → 5 → 6. Corners 2 and 5 share an edge across
                            // the two faces, and so do 6 and 1.
                            g.DrawLine(penCoordinateLine, sx1, (rBorder - sy1), sx2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, sx2, (rBorder - sy2), sx5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, sx5, (rBorder - sy5), sx6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sx6, (rBorder - sy6), sx1, (rBorder - sy1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // Local y = −r: corners 3 and 4 on the +t face, 7 and 8 on the −t face.
                        case 3:
                        case 4:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.y;
                            // The -y face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // The −y face moves by the same signed change along dirVecY. A
                            // positive change pushes it in dirVecY's direction even though that
                            // side lies at local −y.
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecY.y);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecY.x);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecY.y);
                            // There is one connector per corner of the −y face, in the order 3, 4,
                            // 7, 8 that the outline also follows.
                            g.DrawLine(penCoordinateLine, x3, (rBorder - y3), sx3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, x4, (rBorder - y4), sx4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, x7, (rBorder - y7), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, x8, (rBorder - y8), sx8, (rBorder - sy8));
                            // The outline goes 3 → 4 → 7 → 8 around the -y face.
                            g.DrawLine(penCoordinateLine, sx3, (rBorder - sy3), sx4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sx4, (rBorder - sy4), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sx7, (rBorder - sy7), sx8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sx8, (rBorder - sy8), sx3, (rBorder - sy3));
                            switch (Model.dirVecVertex)
                            {
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;                                    
                        }
                    }
                    // This ends the Y handle of the front view. An inactive dirVecY falls straight
                    // through to here.
                    break;
                // Stretch along the object's Z direction, that is, along the cylinder's height.
                // The +t face is corners 1..4 and the -t face is 5..8.
                case 3: //STRECTH_Z
                    // The whole Z handle is skipped when dirVecZ is inactive, as the X and Y
                    // handles are for their vectors.
                    if (Model.dirVecZ.inUse)
                    {
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        // The projection sign decides whether the face moves outward or inward
                        // along dirVecZ.
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecZ, ref pointFirst);//get distance of tDir vs. Model.dirVecZ
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        // Corners 1..4 share local +t and 5..8 share −t, so each face in this
                        // switch is a block of four consecutive numbers.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            // The original z size is snapped together with the drag. It is read
                            // from size.z, not from the tt used for the corners.
                            yorig = Model.objM[nView].primData.size.z;
                            // Example: size.z = 4, a drag of −1.26 and labelOffset 2 give
                            // Math.Round(5.48) = 5, so 2.5 − 4 = −1.5. The label reads "40.00 -
                            // 15.00 = 25.00 mm".
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // In the front view a dirVecZ of (0, 0, 1) has zero x and y parts. sx
                            // and sy then equal the old corners, and only the label text changes.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecZ.y);
                            g.DrawLine(penCoordinateLine, x1, (rBorder - y1), sx1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, x2, (rBorder - y2), sx2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, x3, (rBorder - y3), sx3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, x4, (rBorder - y4), sx4, (rBorder - sy4));
                            // The outline goes 1 → 2 → 3 → 4, which is the +t face in order.
                            g.DrawLine(penCoordinateLine, sx1, (rBorder - sy1), sx2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, sx2, (rBorder - sy2), sx3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, sx3, (rBorder - sy3), sx4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sx4, (rBorder - sy4), sx1, (rBorder - sy1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // Grabbing any bottom corner moves the whole −t face, never a single
                        // corner.
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.z;
                            // The -t face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecZ.x);
                            // The bottom face moves along dirVecZ by the same signed change the
                            // top face would. A positive change shifts it in dirVecZ's direction.
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecZ.y);
                            g.DrawLine(penCoordinateLine, x5, (rBorder - y5), sx5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, x6, (rBorder - y6), sx6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, x7, (rBorder - y7), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, x8, (rBorder - y8), sx8, (rBorder - sy8));
                            // The outline goes 5 → 6 → 7 → 8 around the -t face.
                            g.DrawLine(penCoordinateLine, sx5, (rBorder - sy5), sx6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sx6, (rBorder - sy6), sx7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sx7, (rBorder - sy7), sx8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sx8, (rBorder - sy8), sx5, (rBorder - sy5));
                            switch (Model.dirVecVertex)
                            {
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    break;
                }
                // This ends the front view. The top and side views below repeat the same structure
                // with their own pair of axes.
                break;
            // Top view: screen X is model x, and screen Y is model z taken directly. Nothing is
            // flipped through rBorder in this view.
            case viewDirection.TOP_VIEW:
                // Top view: a rightward drag gives +x in model units. For example, 40 px at
                // scaleFactor 20 gives tDir.x = 2.
                tDir.x = ((float)(stretchNewMouse.X - stretchStartMouse.X) / scaleFactor);
                // Seen from above, y is depth, so the drag has no y part. Projections then see
                // only the x and z parts of the direction vectors.
                tDir.y = 0.0d;
                // Screen downward maps to +z with no sign flip, unlike the y mapping in the front
                // and side views.
                tDir.z = ((float)(stretchNewMouse.Y - stretchStartMouse.Y) / scaleFactor);
                tDir.inUse = true;
                // pointPlus is zeroed again for this view so that the axis stretches measure the
                // projected length from the origin.
                pointPlus.x = pointPlus.y = pointPlus.z = 0.0d;
                pointPlus.inUse = true;
                switch (stretchDir)
                {
                case 0:
                    // A radius drag in the top view measures the new radius in the x/z plane.
                    if (Model.dirVecR.inUse)
                    {
                        radiusO = Model.objM[nView].primData.radius;
                        // The sign table for the grabbed corner is the same in every view, because
                        // it is expressed in local coordinates before RT is applied.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 6:
                            pointPlus.x = radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 2:
                        case 5:
                            pointPlus.x = -radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 3:
                        case 8:
                            pointPlus.x = -radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        case 4:
                        case 7:
                            pointPlus.x = radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        }
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            pointPlus.x /= Math.Sqrt(2.0); pointPlus.y /= Math.Sqrt(2.0);
                            pointPlus = Model.objM[nView].RT.TransformCoord(pointPlus);
                            // The in-plane distance uses x and z, the two axes the top view shows.
                            radiusN = Math.Sqrt((pointPlus.x + tDir.x) * (pointPlus.x + tDir.x) + (pointPlus.z + tDir.z) * (pointPlus.z + tDir.z));
                
                            // The rings are built exactly as in the front view: local circle, RT,
                            // then bPt. Only the final mapping to screen axes differs.
                            xn = Model.objM[nView].primData.basisPt.x;
                            yn = Model.objM[nView].primData.basisPt.y;
                            zn = Model.objM[nView].primData.basisPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                point1.z = zn;
                                point1.inUse = true;
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                // The ring's screen X uses model x plus x0, the same horizontal
                                // mapping the top-view box corners use.
                                pnt[n].X = (int)(x0 + scaleFactor * point1.x);
                                // Top-view Y comes straight from model z plus z0, with no rBorder
                                // mirror.
                                pnt[n].Y = (int)(z0 + scaleFactor * point1.z);
                            }
                            // This repeats the last point so the base ring closes.
                            pnt[nEdges] = pnt[0];
                            g.DrawLines(penPartPreviewLine, pnt);
                            
                            xn = Model.objM[nView].primData.topPt.x;
                            yn = Model.objM[nView].primData.topPt.y;
                            zn = Model.objM[nView].primData.topPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                point1.z = zn;
                                point1.inUse = true;
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                pnt[n].X = (int)(x0 + scaleFactor * point1.x);
                                pnt[n].Y = (int)(z0 + scaleFactor * point1.z);
                            }                    
                            // This repeats the last point so the top ring closes.
                            pnt[nEdges] = pnt[0];
                            g.DrawLines(penPartPreviewLine, pnt);
                            
                            dimTextPoint.X = stretchNewMouse.X + 6;
                            dimTextPoint.Y = stretchNewMouse.Y - 20;
                            vertexOffset = 0.0f;
                            tmpStr = ""; 
                            // Example: radiusO = 1.5 and an x/z distance of 1.62 give yorig =
                            // 0.12. Snapping 1.62 with labelOffset 2 rounds 3.24 to 3, so the
                            // change is 0 and the label reads "15.00 + 0.00 = 15.00 mm".
                            yorig = radiusN - radiusO;
                            // Same snapped change in radius as in the front view, based on the
                            // unsnapped radiusN.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (yorig + radiusO)) - radiusO;
                
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * radiusO), (float)(10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * radiusO), (float)(-10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    // This is also reached when dirVecR is inactive in the top view, leaving the
                    // preview empty.
                    break;
                case 1:
                    // X stretch in the top view, where only the x and z components of dirVecX move
                    // the corners on screen.
                    if (Model.dirVecX.inUse)
                    {
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        // The projection onto dirVecX now sees only the x and z of the drag,
                        // because tDir.y is zero in this view.
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecX, ref pointFirst);// get distance tDir vs. Model.dirVecX
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        // The +x and −x corner groups are the same as in the front view, because
                        // corner numbers are local and do not depend on the view.
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 4:
                        case 6:
                        case 7:
                            yorig = Model.objM[nView].primData.size.x;
                            // Same snapping of the x size as in the front view.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Only the x and z components of dirVecX are read here. Its y
                            // component has no effect on the top-view preview.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecX.x);
                            // The moved corner's screen Y is z-based and is not mirrored.
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecX.z);
                            // The connector lines use the corners' z values directly as screen Y.
                            g.DrawLine(penCoordinateLine, x1, (z1), sx1, (sz1));
                            g.DrawLine(penCoordinateLine, x4, (z4), sx4, (sz4));
                            g.DrawLine(penCoordinateLine, x7, (z7), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, x6, (z6), sx6, (sz6));
                            // The outline order 1 → 4 → 7 → 6 matches the front view, now drawn
                            // with z as screen Y.
                            g.DrawLine(penCoordinateLine, sx1, (sz1), sx4, (sz4));
                            g.DrawLine(penCoordinateLine, sx4, (sz4), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, sx7, (sz7), sx6, (sz6));
                            g.DrawLine(penCoordinateLine, sx6, (sz6), sx1, (sz1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                // The label sits 20 px above the moved corner, with no rBorder
                                // flip.
                                dimTextPoint.Y = sz1 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = sz4 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = sz6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = sz7 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            // The text format is identical across views. Only the drag projection
                            // that feeds xOffset differs.
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;  
                        // The −x face in the top view, moved by the x and z parts of dirVecX.
                        case 2:
                        case 3:
                        case 5:
                        case 8:
                            yorig = Model.objM[nView].primData.size.x;
                            // The -x face of the top-view preview uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecX.z);
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecX.x);
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecX.z);
                            g.DrawLine(penCoordinateLine, x2, (z2), sx2, (sz2));
                            g.DrawLine(penCoordinateLine, x3, (z3), sx3, (sz3));
                            g.DrawLine(penCoordinateLine, x8, (z8), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, x5, (z5), sx5, (sz5));
                            // The outline goes 2 → 3 → 8 → 5, the same perimeter as in the front
                            // view, drawn with unflipped z as screen Y.
                            g.DrawLine(penCoordinateLine, sx2, (sz2), sx3, (sz3));
                            g.DrawLine(penCoordinateLine, sx3, (sz3), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, sx8, (sz8), sx5, (sz5));
                            g.DrawLine(penCoordinateLine, sx5, (sz5), sx2, (sz2));
                            switch (Model.dirVecVertex)
                            {
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = sz2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = sz3 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = sz5 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = sz8 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation); 
                            break;
                        }
                    }
                    // This ends the X handle of the top view. An inactive dirVecX lands here
                    // directly.
                    break;
                case 2:
                    // Y stretch in the top view. Only the x and z parts of dirVecY show on screen,
                    // so a y-aligned dirVecY moves the corners very little.
                    if (Model.dirVecY.inUse)
                    {
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecY, ref pointFirst);//get distance of tDir vs. Model.dirVecY
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                            yorig = Model.objM[nView].primData.size.y;
                            // Same snapping of the y size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Example: dirVecY = (0, 1, 0) has zero x and z parts, so sx1 = x1 and
                            // sz1 = z1 and the moved face coincides with the old one. The label
                            // stays put and only its text changes.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecY.z);
                            g.DrawLine(penCoordinateLine, x1, (z1), sx1, (sz1));
                            g.DrawLine(penCoordinateLine, x2, (z2), sx2, (sz2));
                            g.DrawLine(penCoordinateLine, x5, (z5), sx5, (sz5));
                            g.DrawLine(penCoordinateLine, x6, (z6), sx6, (sz6));
                            g.DrawLine(penCoordinateLine, sx1, (sz1), sx2, (sz2));
                            g.DrawLine(penCoordinateLine, sx2, (sz2), sx5, (sz5));
                            g.DrawLine(penCoordinateLine, sx5, (sz5), sx6, (sz6));
                            g.DrawLine(penCoordinateLine, sx6, (sz6), sx1, (sz1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                dimTextPoint.Y = sz1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = sz2 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = sz5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = sz6 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // The −y face in the top view: corners 3 and 4 on the +t face, 7 and 8 on
                        // the −t face.
                        case 3:
                        case 4:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.y;
                            // The -y face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecY.z);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecY.x);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecY.z);
                            g.DrawLine(penCoordinateLine, x3, (z3), sx3, (sz3));
                            g.DrawLine(penCoordinateLine, x4, (z4), sx4, (sz4));
                            g.DrawLine(penCoordinateLine, x7, (z7), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, x8, (z8), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, sx3, (sz3), sx4, (sz4));
                            g.DrawLine(penCoordinateLine, sx4, (sz4), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, sx7, (sz7), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, sx8, (sz8), sx3, (sz3));
                            switch (Model.dirVecVertex)
                            {
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = sz3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = sz4 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = sz7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = sz8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;                                    
                        }
                    }
                    break;
                case 3: //STRECTH_Z
                    // Z stretch in the top view, moving corners by the x and z parts of dirVecZ.
                    if (Model.dirVecZ.inUse)
                    {
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecZ, ref pointFirst);//get distance of tDir vs. Model.dirVecZ
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            yorig = Model.objM[nView].primData.size.z;
                            // Same snapping of the z size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Example: dirVecZ = (0, 0, 1), a snapped change of 0.5 and
                            // scaleFactor 20 give sz1 = z1 + 10. This view has no flip, so the top
                            // face is drawn 10 px lower on screen.
                            sx1 = (float)(x1 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx2 = (float)(x2 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx3 = (float)(x3 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx4 = (float)(x4 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecZ.z);
                            g.DrawLine(penCoordinateLine, x1, (z1), sx1, (sz1));
                            g.DrawLine(penCoordinateLine, x2, (z2), sx2, (sz2));
                            g.DrawLine(penCoordinateLine, x3, (z3), sx3, (sz3));
                            g.DrawLine(penCoordinateLine, x4, (z4), sx4, (sz4));
                            // The outline 1 → 2 → 3 → 4 follows the +t face in order, drawn with z
                            // as screen Y and no mirror.
                            g.DrawLine(penCoordinateLine, sx1, (sz1), sx2, (sz2));
                            g.DrawLine(penCoordinateLine, sx2, (sz2), sx3, (sz3));
                            g.DrawLine(penCoordinateLine, sx3, (sz3), sx4, (sz4));
                            g.DrawLine(penCoordinateLine, sx4, (sz4), sx1, (sz1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sx1 + 6.0f;
                                dimTextPoint.Y = sz1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sx2 + 6.0f;
                                dimTextPoint.Y = sz2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sx3 + 6.0f;
                                dimTextPoint.Y = sz3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sx4 + 6.0f;
                                dimTextPoint.Y = sz4 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // The bottom face in the top view. Corners 5..8 move by the x and z parts
                        // of dirVecZ.
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.z;
                            // The -t face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Only corners 5..8 get moved copies here. Corners 1..4 keep their
                            // original pixel positions and are not drawn.
                            sx5 = (float)(x5 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx6 = (float)(x6 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx7 = (float)(x7 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sx8 = (float)(x8 + scaleFactor * xOffset * Model.dirVecZ.x);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecZ.z);
                            g.DrawLine(penCoordinateLine, x5, (z5), sx5, (sz5));
                            g.DrawLine(penCoordinateLine, x6, (z6), sx6, (sz6));
                            g.DrawLine(penCoordinateLine, x7, (z7), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, x8, (z8), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, sx5, (sz5), sx6, (sz6));
                            g.DrawLine(penCoordinateLine, sx6, (sz6), sx7, (sz7));
                            g.DrawLine(penCoordinateLine, sx7, (sz7), sx8, (sz8));
                            g.DrawLine(penCoordinateLine, sx8, (sz8), sx5, (sz5));
                            switch (Model.dirVecVertex)
                            {
                            case 5:
                                dimTextPoint.X = sx5 + 6.0f;
                                dimTextPoint.Y = sz5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sx6 + 6.0f;
                                dimTextPoint.Y = sz6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sx7 + 6.0f;
                                dimTextPoint.Y = sz7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sx8 + 6.0f;
                                dimTextPoint.Y = sz8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    // This ends the Z handle of the top view. An inactive dirVecZ lands here
                    // directly.
                    break;
                }
                break;
            // Left side view: screen X is model z, and screen Y is model y, flipped through
            // rBorder.
            case viewDirection.SIDE_VIEW_LEFT:
                // The side view looks along x, so the drag has no x part. The projections see only
                // the y and z parts of the direction vectors.
                tDir.x = 0.0d;
                // Upward mouse motion is +y, and rightward motion is +z.
                tDir.y = -((float)(stretchNewMouse.Y - stretchStartMouse.Y) / scaleFactor);
                // Example: 40 px to the right at scaleFactor 20 gives tDir.z = 2, and 40 px up
                // gives tDir.y = 2.
                tDir.z = ((float)(stretchNewMouse.X - stretchStartMouse.X) / scaleFactor);
                tDir.inUse = true;
                pointPlus.x = pointPlus.y = pointPlus.z = 0.0d;
                pointPlus.inUse = true;
                switch (stretchDir)
                {
                case 0:
                    // A radius drag in the side view measures the new radius in the z/y plane.
                    if (Model.dirVecR.inUse)
                    {
                        radiusO = Model.objM[nView].primData.radius;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 6:
                            pointPlus.x = radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 2:
                        case 5:
                            pointPlus.x = -radiusO;
                            pointPlus.y = radiusO;
                            break;
                        case 3:
                        case 8:
                            pointPlus.x = -radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        case 4:
                        case 7:
                            pointPlus.x = radiusO;
                            pointPlus.y = -radiusO;
                            break;
                        }
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            pointPlus.x /= Math.Sqrt(2.0); pointPlus.y /= Math.Sqrt(2.0);
                            pointPlus = Model.objM[nView].RT.TransformCoord(pointPlus);
                            // The in-plane distance uses z and y, the two axes the side view
                            // shows.
                            radiusN = Math.Sqrt((pointPlus.z + tDir.z) * (pointPlus.z + tDir.z) + (pointPlus.y + tDir.y) * (pointPlus.y + tDir.y));
                
                            // The rings are built the same way as in the other views. RT and bPt
                            // are applied before the z/y screen pair is chosen.
                            xn = Model.objM[nView].primData.basisPt.x;
                            yn = Model.objM[nView].primData.basisPt.y;
                            zn = Model.objM[nView].primData.basisPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                point1.z = zn;
                                point1.inUse = true;
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                // The ring's screen X comes from model z.
                                pnt[n].X = (int)(z0 + scaleFactor * point1.z);
                                // Screen Y is model y flipped through rBorder, as in the front
                                // view, so both views show +y upward.
                                pnt[n].Y = (int)(rBorder - (y0 + scaleFactor * point1.y));
                            }
                            // This repeats the last point so the base ring closes.
                            pnt[nEdges] = pnt[0];
                            g.DrawLines(penPartPreviewLine, pnt);
                
                            xn = Model.objM[nView].primData.topPt.x;
                            yn = Model.objM[nView].primData.topPt.y;
                            zn = Model.objM[nView].primData.topPt.z;                                
                            for (n = 0; n < nEdges; n++)
                            {
                                point1.x = xn + radiusN * Math.Cos(n * phiStep);
                                point1.y = yn + radiusN * Math.Sin(n * phiStep);
                                point1.z = zn;
                                point1.inUse = true;
                                point1 = Model.objM[nView].RT.TransformCoord(point1);
                                point1.x = point1.x + Model.objM[nView].bPt.x;
                                point1.y = point1.y + Model.objM[nView].bPt.y;
                                point1.z = point1.z + Model.objM[nView].bPt.z;
                                pnt[n].X = (int)(z0 + scaleFactor * point1.z);
                                pnt[n].Y = (int)(rBorder - (y0 + scaleFactor * point1.y));
                            }                    
                            // This repeats the last point so the top ring closes.
                            pnt[nEdges] = pnt[0];
                            g.DrawLines(penPartPreviewLine, pnt);
                            
                            // Unlike the face labels, which follow a moved corner, the radius
                            // label follows the mouse in every view.
                            dimTextPoint.X = stretchNewMouse.X + 6;
                            dimTextPoint.Y = stretchNewMouse.Y - 20;
                            vertexOffset = 0.0f;
                            tmpStr = ""; 
                            yorig = radiusN - radiusO;
                            // Same snapped change in radius, based on the unsnapped radiusN.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (yorig + radiusO)) - radiusO;
                
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * radiusO), (float)(10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * radiusO), (float)(-10.0 * xOffset), (float)(10.0 * (radiusO + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    // This ends the radius handle of the side view. An inactive dirVecR lands here
                    // and draws nothing.
                    break;
                case 1:
                    // X stretch in the side view. Only the z and y parts of dirVecX are visible
                    // here.
                    if (Model.dirVecX.inUse)
                    {
                        // pointFirst is zeroed as the ref target again. Only tDir, whose x part is
                        // now zero, differs from the other views.
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecX, ref pointFirst);// get distance tDir vs. Model.dirVecX
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 4:
                        case 6:
                        case 7:
                            yorig = Model.objM[nView].primData.size.x;
                            // Same snapping of the x size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // The moved corner's screen X is its z value, and its screen Y is its
                            // y value, flipped later.
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecX.y);
                            // The connector lines use z as screen X and flip y through rBorder.
                            g.DrawLine(penCoordinateLine, z1, (rBorder - y1), sz1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, z4, (rBorder - y4), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, z7, (rBorder - y7), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, z6, (rBorder - y6), sz6, (rBorder - sy6));
                            // The outline 1 → 4 → 7 → 6 again, drawn with z as the horizontal and
                            // flipped y as the vertical screen axis.
                            g.DrawLine(penCoordinateLine, sz1, (rBorder - sy1), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sz4, (rBorder - sy4), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sz7, (rBorder - sy7), sz6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sz6, (rBorder - sy6), sz1, (rBorder - sy1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                // The label X comes from the moved corner's z position.
                                dimTextPoint.X = sz1 + 6.0f;
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sz4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sz6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sz7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // The −x face in the side view, moved by the z and y parts of dirVecX.
                        case 2:
                        case 3:
                        case 5:
                        case 8:
                            yorig = Model.objM[nView].primData.size.x;
                            // The -x face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // In the side view only the z and y parts of dirVecX move this face. A
                            // dirVecX of (1, 0, 0) leaves it in place and changes only the label
                            // text.
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecX.y);
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecX.z);
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecX.y);
                            g.DrawLine(penCoordinateLine, z2, (rBorder - y2), sz2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, z3, (rBorder - y3), sz3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, z8, (rBorder - y8), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, z5, (rBorder - y5), sz5, (rBorder - sy5));
                            // The outline goes 2 → 3 → 8 → 5 around the −x face, drawn with z as
                            // screen X and y flipped through rBorder.
                            g.DrawLine(penCoordinateLine, sz2, (rBorder - sy2), sz3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, sz3, (rBorder - sy3), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sz8, (rBorder - sy8), sz5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, sz5, (rBorder - sy5), sz2, (rBorder - sy2));
                            switch (Model.dirVecVertex)
                            {
                            case 2:
                                dimTextPoint.X = sz2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sz3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sz5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sz8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;                                        
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    // This ends the X handle of the side view. An inactive dirVecX lands here
                    // directly.
                    break;
                case 2:
                    // Y stretch in the side view, moving corners by the z and y parts of dirVecY.
                    if (Model.dirVecY.inUse)
                    {
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecY, ref pointFirst);//get distance of tDir vs. Model.dirVecY
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                            yorig = Model.objM[nView].primData.size.y;
                            // Same snapping of the y size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Example: dirVecY = (0, 1, 0), a snapped change of 0.5 and
                            // scaleFactor 20 give sy1 = y1 + 10, which is drawn 10 px higher after
                            // the rBorder flip.
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecY.y);
                            g.DrawLine(penCoordinateLine, z1, (rBorder - y1), sz1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, z2, (rBorder - y2), sz2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, z5, (rBorder - y5), sz5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, z6, (rBorder - y6), sz6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sz1, (rBorder - sy1), sz2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, sz2, (rBorder - sy2), sz5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, sz5, (rBorder - sy5), sz6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sz6, (rBorder - sy6), sz1, (rBorder - sy1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sz1 + 6.0f;
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sz2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 5:
                                dimTextPoint.X = sz5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sz6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // The −y face in the side view: 3 and 4 on the +t face, 7 and 8 on the −t
                        // face, moved by dirVecY's z and y parts.
                        case 3:
                        case 4:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.y;
                            // The -y face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecY.y);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecY.z);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecY.y);
                            g.DrawLine(penCoordinateLine, z3, (rBorder - y3), sz3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, z4, (rBorder - y4), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, z7, (rBorder - y7), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, z8, (rBorder - y8), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sz3, (rBorder - sy3), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sz4, (rBorder - sy4), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sz7, (rBorder - sy7), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sz8, (rBorder - sy8), sz3, (rBorder - sy3));
                            switch (Model.dirVecVertex)
                            {
                            case 3:
                                dimTextPoint.X = sz3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sz4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sz7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sz8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X = 0.0f;
                            dimTextPointTranslation.Y = 0.0f;
                            tmpStr = "";
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;                                    
                        }
                    }
                    break;
                // Z stretch in the side view. Here the horizontal screen axis is model z itself,
                // so a z-aligned dirVecZ moves the face sideways.
                case 3: //STRECTH_Z
                    // Z stretch in the side view, moving corners by the z and y parts of dirVecZ.
                    if (Model.dirVecZ.inUse)
                    {
                        // This is the same zeroing and projection onto dirVecZ as in the other two
                        // views. Only tDir, with its zero x part, is different.
                        pointFirst.x = pointFirst.y = pointFirst.z = 0.0d;
                        pointFirst.inUse = true;
                        projDir = Model.calc3D.ProjectVectorToVector_2(tDir, Model.dirVecZ, ref pointFirst);//get distance of tDir vs. Model.dirVecZ
                        xOffset = Model.calc3D.VectorLength(pointPlus, pointFirst);
                        if (projDir < 0) xOffset = -xOffset;
                        switch (Model.dirVecVertex)
                        {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            yorig = Model.objM[nView].primData.size.z;
                            // Same snapping of the z size.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            // Example: dirVecZ = (0, 0, 1), a snapped change of 1.0 and
                            // scaleFactor 20 give sz1 = z1 + 20, moving the +t face 20 px to the
                            // right.
                            sz1 = (float)(z1 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy1 = (float)(y1 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz2 = (float)(z2 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy2 = (float)(y2 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz3 = (float)(z3 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy3 = (float)(y3 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz4 = (float)(z4 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy4 = (float)(y4 + scaleFactor * xOffset * Model.dirVecZ.y);
                            g.DrawLine(penCoordinateLine, z1, (rBorder - y1), sz1, (rBorder - sy1));
                            g.DrawLine(penCoordinateLine, z2, (rBorder - y2), sz2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, z3, (rBorder - y3), sz3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, z4, (rBorder - y4), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sz1, (rBorder - sy1), sz2, (rBorder - sy2));
                            g.DrawLine(penCoordinateLine, sz2, (rBorder - sy2), sz3, (rBorder - sy3));
                            g.DrawLine(penCoordinateLine, sz3, (rBorder - sy3), sz4, (rBorder - sy4));
                            g.DrawLine(penCoordinateLine, sz4, (rBorder - sy4), sz1, (rBorder - sy1));
                            switch (Model.dirVecVertex)
                            {
                            case 1:
                                dimTextPoint.X = sz1 + 6.0f;
                                dimTextPoint.Y = rBorder - sy1 - 20.0f;
                                break;
                            case 2:
                                dimTextPoint.X = sz2 + 6.0f;
                                dimTextPoint.Y = rBorder - sy2 - 20.0f;
                                break;
                            case 3:
                                dimTextPoint.X = sz3 + 6.0f;
                                dimTextPoint.Y = rBorder - sy3 - 20.0f;
                                break;
                            case 4:
                                dimTextPoint.X = sz4 + 6.0f;
                                dimTextPoint.Y = rBorder - sy4 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        // The bottom face in the side view. Corners 5..8 move by the z and y parts
                        // of dirVecZ while 1..4 stay where they are.
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            yorig = Model.objM[nView].primData.size.z;
                            // The -t face uses the same snapped change.
                            xOffset = snap_distance_factor_inv * Math.Round(labelOffset * (xOffset + yorig)) - yorig;
                            sz5 = (float)(z5 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy5 = (float)(y5 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz6 = (float)(z6 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy6 = (float)(y6 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz7 = (float)(z7 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy7 = (float)(y7 + scaleFactor * xOffset * Model.dirVecZ.y);
                            sz8 = (float)(z8 + scaleFactor * xOffset * Model.dirVecZ.z);
                            sy8 = (float)(y8 + scaleFactor * xOffset * Model.dirVecZ.y);
                            // There is one connector per bottom corner, in the order 5, 6, 7, 8
                            // that the outline below also follows.
                            g.DrawLine(penCoordinateLine, z5, (rBorder - y5), sz5, (rBorder - sy5));
                            g.DrawLine(penCoordinateLine, z6, (rBorder - y6), sz6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, z7, (rBorder - y7), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, z8, (rBorder - y8), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sz5, (rBorder - sy5), sz6, (rBorder - sy6));
                            g.DrawLine(penCoordinateLine, sz6, (rBorder - sy6), sz7, (rBorder - sy7));
                            g.DrawLine(penCoordinateLine, sz7, (rBorder - sy7), sz8, (rBorder - sy8));
                            g.DrawLine(penCoordinateLine, sz8, (rBorder - sy8), sz5, (rBorder - sy5));
                            switch (Model.dirVecVertex)
                            {
                            case 5:
                                dimTextPoint.X = sz5 + 6.0f;
                                dimTextPoint.Y = rBorder - sy5 - 20.0f;
                                break;
                            case 6:
                                dimTextPoint.X = sz6 + 6.0f;
                                dimTextPoint.Y = rBorder - sy6 - 20.0f;
                                break;
                            case 7:
                                dimTextPoint.X = sz7 + 6.0f;
                                dimTextPoint.Y = rBorder - sy7 - 20.0f;
                                break;
                            case 8:
                                dimTextPoint.X = sz8 + 6.0f;
                                dimTextPoint.Y = rBorder - sy8 - 20.0f;
                                break;
                            }
                            vertexOffset = 0.0f;
                            dimTextPointTranslation.X =0.0f;
                            dimTextPointTranslation.Y =0.0f;
                            tmpStr = ""; 
                            if (xOffset >= 0)
                                tmpStr = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                        (float)(10.0 * yorig), (float)(10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));
                            else
                                tmpStr = String.Format("{0:F2} - {1:F2} = {2:F2} mm", (float)(10.0 * yorig), (float)(-10.0 * xOffset), (float)(10.0 * (yorig + xOffset)));                      
                            Draw_primitives_3D_DrawString(tmpStr, g, System.Drawing.Brushes.Black, dimTextPoint, (float)vertexOffset, dimTextPointTranslation);
                            break;
                        }
                    }
                    break;
                }
                // Every path through these switches draws at most one preview shape set and one
                // label per call.
                break;
            }
        }
    }
}
