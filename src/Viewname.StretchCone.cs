/*
 * Draws a rubber-band preview of a cone stretch in the front, top or left side view, from the
 * mouse offset between stretchStartMouse and stretchNewMouse. It first places the eight corners of
 * a box around the cone in pixels, each rotated by the object's RT and shifted by stretchObj_bPt.
 * It then turns the mouse offset into a model-space dragVector for the active view. A radius
 * stretch draws a ring around one end of the cone; an axis stretch projects the drag onto dirVecX,
 * dirVecY or dirVecZ, snaps the new size and draws the moved face. Each branch ends with a
 * dimension label passed to Draw_primitives_3D_DrawString, and no assignment here writes back to
 * Model or to the stretch fields.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace sonar
{    
    public partial class Viewname : Form
    {        
        /// <summary>
        /// Draws the stretch preview for the selected cone in the current view. stretchDir 0
        /// changes a radius, and 1, 2 and 3 stretch along dirVecX, dirVecY and dirVecZ. rBorder is
        /// the vertical mirror line for views whose screen y runs opposite to model y.
        /// </summary>
        void Draw_primitives_3D_StretchCone
        (Graphics g, Pen pm, Brush bm, int rBorder, int xp, int yp, int stretchDir) {
            // The corner screen coordinates are declared as float, but each is filled from an
            // (int) cast, so every corner is truncated toward zero to a whole pixel: 430.9 becomes
            // 430 and -2.7 becomes -2. The moved corners computed later keep their fractions,
            // because they are only cast to float.
            float X0, Y0, Z0, X1, Y1, Z1, X2, Y2, Z2, X3, Y3, Z3,
                  X4, Y4, Z4, X5, Y5, Z5, X6, Y6, Z6, X7, Y7, Z7;
            // A branch assigns only the moved-corner variables of the face it stretches, and reads
            // back only those it has just set. C# definite assignment depends on this: reading one
            // that another branch sets would not compile.
            float X0T, Y0T, Z0T, X1T, Y1T, Z1T, X2T, Y2T, Z2T, X3T, Y3T, Z3T,
                  X4T, Y4T, Z4T, X5T, Y5T, Z5T, X6T, Y6T, Z6T, X7T, Y7T, Z7T;
            // FOLD is the number of segments in the preview ring. plist holds one extra point so
            // that the ring can be closed.
            int FOLD = 64;
            // rTop starts at 0.0 and gets a real value only in the radius branches. modDist, dist
            // and round are set fresh in every branch that uses them, so nothing carries over from
            // one branch to another within a call.
            double modDist, dist, round, rTop = 0.0;
            // dir holds the value returned by ProjectVectorToVector_2. Only its sign is used, and
            // it decides whether the projected length counts as growth or shrinkage.
            int dir;
            // Both sides of every round >= 0 test assign Dimension before it is drawn, so it is
            // never read unset.
            string Dimension;
            // incr is passed unchanged to Draw_primitives_3D_DrawString, and every branch sets it
            // to 0 just before the label is drawn.
            float incr;
            // textCent is the pixel position handed to the label call. Each branch places it next
            // to the grabbed corner after the move, or next to the mouse for the ring.
            PointF textCent = new PointF();
            // cPt starts at (0, 0) from the PointF constructor and is set back to zero before each
            // axis label.
            PointF cPt = new PointF();
            // plist holds Point, not PointF, so the (int) casts in the ring loops truncate every
            // ring point to whole pixels.
            Point[] plist = new Point[FOLD + 1];
            // Each call creates a new 1-pixel gray pen, which draws every line, ring and marker
            // outline in this method.
            Pen drawPen = new Pen(Color.Gray); /* solid pen */
            drawPen.Width = 1.0f;

            // whiteBrush fills only the small marker circle drawn in the front view's upper-square
            // Z stretch.
            SolidBrush whiteBrush = new SolidBrush(Color.White);
            // These locals are value types. v2r, v2 and the others get their fields set one at a
            // time without being constructed, which C# allows only for structs. Because v1 is
            // passed by ref, ProjectVectorToVector_2 can write the projection straight into it.
            ext3D v1, v2, v2r, dragVector, cSect, rBasis, rPt;

            // v2r is the zero point that the projected drag length is measured from.
            v2r.x = v2r.y = v2r.z = 0.0;
            // Every ext3D built in this method has inUse set to true before it is passed to
            // another method.
            v2r.inUse = true;

            // x0, y0 and z0 are the view's pixel origins for model x, y and z. They are long, and
            // each pixel formula adds a float product to them, so the sum is computed in float
            // before the (int) cast.
            long x0 = theViewData.x0, y0 = theViewData.y0, z0 = theViewData.z0;

            // scale converts model units into pixels: the view zoom times ppi divided by inch.
            float scale = (float)(theViewData.scale * Model.ppi / Model.inch);

            // selectedObj is read once, so every Model.objM lookup in this call uses the same
            // object index.
            int selectedObj = Model.selectedObj;

            // angleInc is one ring step in radians, 2π / 64 ≈ 0.0982. Step 16 lands at π/2 and
            // step 32 at π, and a step 64 would wrap back to 0, which is why the loops stop at
            // FOLD - 1.
            double angleInc = 2 * Math.PI / FOLD;

            // unit converts model units to the millimetres shown in the labels, so a size of 3.2
            // is shown as 32.00 mm.
            double unit = 10.0;
            // snapValue is in the same millimetre units as the labels, because snapScalar is
            // formed by dividing it into unit.
            double snapValue = Model.Pref_Drawing_SnapOnDistance;
            // snapScalar and roundScalar turn a length into a count of snap steps and back again.
            // With unit 10 and a snap distance of 5, snapScalar is 2 and roundScalar is 0.5, so
            // one step is 0.5 model units, which the labels show as 5 mm. The snap distance must
            // not be zero: snapScalar would be infinite, roundScalar zero, and every snapped value
            // would come out as NaN.
            double snapScalar = unit / snapValue;  /* calc ready for SNAP ON jump on distance */
            // Every snapped value in this method is computed as roundScalar *
            // Math.Round(snapScalar * total) - base. Math.Round with no mode rounds a midpoint to
            // even, so a total of exactly 2.5 steps becomes 2 steps, not 3.
            double roundScalar = 1.0 / snapScalar; /* calc ready for SNAP ON Round */

            // The box is built around stretchObj_bPt, not around the object's bPt. primLen and
            // primLen2 are absolute values, so the upper square always sits at +|topPt.z| and the
            // lower square at -|basisPt.z| along local z, whatever signs primData stores.
            double bPtrefX = stretchObj_bPt.x, bPtrefY = stretchObj_bPt.y, bPtrefZ = stretchObj_bPt.z,
                   radius = Model.objM[selectedObj].primData.radius,
                   radius2 = Model.objM[selectedObj].primData.radius2,
                   primLen = Math.Abs(Model.objM[selectedObj].primData.topPt.z),
                   primLen2 = Math.Abs(Model.objM[selectedObj].primData.basisPt.z);

            // i is the loop counter for all three ring loops.
            int i;

            // v2 is reused for all eight corners. Each block overwrites x, y and z, rotates the
            // local corner by the object's RT, then adds stretchObj_bPt and scales the result into
            // pixels.
            v2.x = radius2;
            v2.y = radius2;
            v2.z = primLen;
            v2.inUse = true;

            // Corners 0 to 3 form the upper square at +primLen, sized by radius2, in the order
            // (+,+), (-,+), (-,-), (+,-). Corners 4 to 7 form the lower square at -primLen2, sized
            // by radius, in the order (-,+), (+,+), (+,-), (-,-). The stretch cases below depend
            // on this numbering, so any reordering has to be mirrored in every corner list and
            // label switch.
            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            // Example: with x0 400, scale 20, bPtrefX 1 and a rotated v2.x of 0.5, X0 is (int)(400
            // + 20 * 1.5) = 430. Y and Z use y0 and z0 the same way. Y is mirrored about rBorder
            // only when it is drawn.
            X0 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y0 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z0 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // Corner 1 differs from corner 0 only in the sign of x.
            v2.x = -radius2;
            v2.y = radius2;
            v2.z = primLen;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X1 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y1 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z1 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // Corner 2 sits diagonally opposite corner 0 on the upper square.
            v2.x = -radius2;
            v2.y = -radius2;
            v2.z = primLen;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X2 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y2 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z2 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // Corner 3 closes the upper square, so walking 0, 1, 2, 3 goes once around it.
            v2.x = radius2;
            v2.y = -radius2;
            v2.z = primLen;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X3 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y3 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z3 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // The lower square starts here. It uses radius instead of radius2 and sits at
            // -primLen2. Its order starts at (-,+), so corner 4 lies below corner 1 and corner 5
            // lies below corner 0 in local z.
            v2.x = -radius;
            v2.y = radius;
            v2.z = -primLen2;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X4 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y4 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z4 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // Corner 5 has the signs of corner 0. Likewise corner 6 matches corner 3 and corner 7
            // matches corner 2, which lets each side face be walked as one upper pair plus one
            // lower pair.
            v2.x = radius;
            v2.y = radius;
            v2.z = -primLen2;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X5 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y5 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z5 = (int)(z0 + scale * (bPtrefZ + v2.z));

            v2.x = radius;
            v2.y = -radius;
            v2.z = -primLen2;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            X6 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y6 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z6 = (int)(z0 + scale * (bPtrefZ + v2.z));

            v2.x = -radius;
            v2.y = -radius;
            v2.z = -primLen2;
            v2.inUse = true;

            v2 = Model.objM[selectedObj].RT.TransformCoord(v2);
            // After this block all eight corners are in pixels for every view. Each view below
            // reads only the two coordinates it draws: x and y for the front view, x and z for the
            // top view, z and y for the left side view.
            X7 = (int)(x0 + scale * (bPtrefX + v2.x));
            Y7 = (int)(y0 + scale * (bPtrefY + v2.y));
            Z7 = (int)(z0 + scale * (bPtrefZ + v2.z));

            // Only the front, top and left side views draw anything. The right side view breaks at
            // once, and any other view type matches no case and draws nothing.
            switch (theViewData.viewType)
            {
                // Each view case follows the same layout: build dragVector from the mouse offset,
                // then branch on stretchDir, then on the grabbed vertex.
                case viewDirection.FRONT_VIEW:
                    // The mouse offset in pixels is divided by scale to give model units. The y
                    // offset is negated because the mouse y grows downward while model y grows
                    // upward. The front view has no depth axis, so z stays 0.
                    dragVector.x = (stretchNewMouse.X - stretchStartMouse.X) / scale;
                    dragVector.y = -(stretchNewMouse.Y - stretchStartMouse.Y) / scale;
                    dragVector.z = 0; /* front view */
                    // Example: a mouse move from (100, 200) to (130, 180) at scale 20 gives
                    // dragVector (1.5, 1.0, 0), so moving right and moving up are both positive in
                    // model units.
                    dragVector.inUse = true;

                    // cSect is cleared before the vertex switch, which sets only x and y. Its z
                    // stays 0, so the corner offset starts in the cone's local cross-section
                    // plane.
                    cSect.x = cSect.y = cSect.z = 0;
                    cSect.inUse = true;

                    // A stretchDir value other than 0 to 3 matches no case, and nothing is drawn.
                    switch (stretchDir)
                    {
                        case 0:
                            // Each direction first checks that its axis vector is in use. If it is
                            // not, nothing is drawn for this frame.
                            if (!Model.dirVecR.inUse) {
                                break;
                            }
                            // dirVecVertex values 1 to 4 select corners 0 to 3 on the radius2
                            // square. Values 5 to 8 select corners 4 to 7 on the radius square, in
                            // the same order as the corner setup above. Any other value leaves
                            // cSect at zero, and the next switch then draws nothing.
                            switch (Model.dirVecVertex) {
                                // Example: vertex 1 with radius2 0.8 gives cSect (0.8, 0.8, 0),
                                // the local offset of upper corner 0 within its square.
                                case 1:
                                    cSect.x = radius2;
                                    cSect.y = radius2;
                                    break;

                                case 2:
                                    cSect.x = -radius2;
                                    cSect.y = radius2;
                                    break;

                                case 3:
                                    cSect.x = -radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 4:
                                    cSect.x = radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 5:
                                    cSect.x = -radius;
                                    cSect.y = radius;
                                    break;

                                case 6:
                                    cSect.x = radius;
                                    cSect.y = radius;
                                    break;

                                case 7:
                                    cSect.x = radius;
                                    cSect.y = -radius;
                                    break;

                                case 8:
                                    cSect.x = -radius;
                                    cSect.y = -radius;
                                    break;
                            }

                            // This second switch repeats the vertex test, so the ring and its
                            // label are drawn only for vertices 1 to 8.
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
                                    // RT is applied here to an offset, not a point, so no bPt is
                                    // added. Only the direction and length of the rotated offset
                                    // matter for rTop.
                                    cSect = Model.objM[selectedObj].RT.TransformCoord(cSect);

                                    // rTop is the distance, within the front view plane, from the
                                    // cone axis to the grabbed corner after it has been moved by
                                    // the drag. The corner is rotated first so that its offset is
                                    // in the same world axes as dragVector. Its z part is ignored
                                    // because the front view cannot drag in depth.
                                    rTop = Math.Sqrt((cSect.x + dragVector.x) * (cSect.x + dragVector.x)
                                        + (cSect.y + dragVector.y) * (cSect.y + dragVector.y));

                                    // Vertices 5 to 8 belong to the lower square, so the ring is
                                    // centred on basisPt and compared against radius. Vertices 1
                                    // to 4 use topPt and radius2.
                                    if (Model.dirVecVertex > 4) 
                                    {
                                        rBasis.x = Model.objM[selectedObj].primData.basisPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.basisPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.basisPt.z;
                                    }
                                    else 
                                    {
                                        rBasis.x = Model.objM[selectedObj].primData.topPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.topPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.topPt.z;
                                    }

                                    // The ring is traced in the cone's local space as FOLD points
                                    // on a circle of radius rTop around the chosen end point. Each
                                    // point is rotated by RT and then shifted by the object's bPt.
                                    // The box corners above are shifted by stretchObj_bPt instead.
                                    for (i = 0; i < FOLD; i++) 
                                    {
                                        // Example: with rBasis (0, 0, 2) and rTop 1.7, step 0 is
                                        // (1.7, 0, 2) and step 16 is (0, 1.7, 2), both before
                                        // rotation.
                                        rPt.x = rBasis.x + rTop * Math.Cos(i * angleInc);
                                        rPt.y = rBasis.y + rTop * Math.Sin(i * angleInc);
                                        // Every point keeps rBasis.z, so before rotation the ring
                                        // lies flat in the local plane of the chosen end.
                                        rPt.z = rBasis.z;
                                        rPt.inUse = true;

                                        // The point is rotated about the local origin before bPt
                                        // is added, so the ring turns with the cone as a whole.
                                        rPt = Model.objM[selectedObj].RT.TransformCoord(rPt);

                                        rPt.x = rPt.x + Model.objM[selectedObj].bPt.x;
                                        rPt.y = rPt.y + Model.objM[selectedObj].bPt.y;
                                        rPt.z = rPt.z + Model.objM[selectedObj].bPt.z;

                                        // Front view ring points take screen x from x0, as the box
                                        // corners do.
                                        plist[i].X = (int)(x0 + scale * rPt.x);
                                        // In the front view, screen y grows downward while model y
                                        // grows upward, so y is mirrored about rBorder. The same
                                        // flip is applied to every front and left side view point
                                        // below.
                                        plist[i].Y = (int)(rBorder - (y0 + scale * rPt.y));
                                    }

                                    // plist holds FOLD + 1 points. Copying the first point into
                                    // the last slot closes the circle, because DrawLines does not
                                    // join its last point back to its first.
                                    plist[FOLD] = plist[0];                                  
                                    // DrawLines draws FOLD segments through the FOLD + 1 points,
                                    // giving a 64-sided polygon.
                                    g.DrawLines(drawPen, plist);

                                    // The radius label is placed next to the mouse pointer rather
                                    // than next to a corner, because the ring has no single moved
                                    // corner.
                                    textCent.X = stretchNewMouse.X + 6;
                                    // The label sits 6 pixels to the right of and 20 pixels above
                                    // the mouse pointer, the same offsets the axis labels use
                                    // around a moved corner.
                                    textCent.Y = stretchNewMouse.Y - 20;

                                    // cPt still holds (0, 0) from its constructor at this point,
                                    // since only one branch runs per call.
                                    incr = 0;

                                    if (Model.dirVecVertex > 4) 
                                    {
                                        dist = rTop - radius;
                                        // The ring radius is snapped the same way as the axis
                                        // sizes. The new radius (dist + radius) is rounded to
                                        // whole snap steps, then the old radius is taken away to
                                        // get the change. Because dist is rTop - radius, this
                                        // amounts to snapping rTop itself. Only the label uses the
                                        // snapped value; the ring above is drawn at the unsnapped
                                        // rTop.
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius)) - radius;

                                        if (round >= 0) 
                                        {
                                            // Example: radius 1.2 and round 0.3 give "12.00 + 3.00
                                            // = 15.00 mm".
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * round), (float)(unit * (radius + round)));
                                        }
                                        else 
                                        {
                                            // Example: radius 1.2 and round -0.2 give "12.00 -
                                            // 2.00 = 10.00 mm". The middle term is shown without
                                            // its sign, and the minus comes from the format
                                            // string.
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * -round), (float)(unit * (radius + round)));
                                        }
                                    }
                                    else 
                                    {
                                        dist = rTop - radius2;
                                        // This is the same snap as for the lower ring, applied to
                                        // the upper radius2. For example, with radius2 1.0, rTop
                                        // 1.37 and steps of 0.5, 1.37 is 2.74 steps, rounded to 3,
                                        // which is 1.5, so round is 0.5 and the label reads "10.00
                                        // + 5.00 = 15.00 mm".
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius2)) - radius2;

                                        if (round >= 0)
                                        {
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius2), (float)(unit * round), (float)(unit * (radius2 + round)));
                                        }
                                        else 
                                        {
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                                (float)(unit * radius2), (float)(unit * -round), (float)(unit * (radius2 + round)));
                                        }
                                    }
                                    
                                    // Brushes.Black is a static brush from the framework, so it is
                                    // passed in without being created here.
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            // This break leaves the stretchDir switch. The break inside the vertex
                            // switch leaves only that inner switch.
                            break;
                        case 1:
                            // If dirVecX is not in use, the case breaks before v1, dist or any
                            // drawing is touched.
                            if (!Model.dirVecX.inUse) {
                                break;
                            }
                            // v1 is cleared before each projection, so it is definitely assigned
                            // when it is passed by ref.
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto the chosen axis direction, and the result
                            // is written to v1. VectorLength from the zero point v2r gives only
                            // the length of that projection. The sign comes from dir, so dragging
                            // against the axis gives a negative dist, which shrinks the size.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecX, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }

                            // An X stretch moves one side face of the box. Vertices 1, 4, 6 and 7
                            // are the +x corners 0, 3, 5 and 6. Vertices 2, 3, 5 and 8 are the -x
                            // corners 1, 2, 4 and 7.
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 4:
                                case 6:
                                case 7:
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    // The snap is applied to the new total size (dist + modDist),
                                    // not to the drag alone, so the stretched edge always lands on
                                    // a whole number of snap steps. Subtracting modDist again
                                    // gives the change. Example with steps of 0.5: modDist 3.2 and
                                    // dist 0.47 give a total of 3.67, 7.34 steps, rounded to 7,
                                    // which is 3.5, so round is 0.3 and the label reads "32.00 +
                                    // 3.00 = 35.00 mm".
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Only the four corners of the moved face are shifted, each by
                                    // the snapped change along dirVecX. The opposite face is never
                                    // drawn, so the outline shows the four edges that stretch plus
                                    // the new face.
                                    X0T = (float)(X0 + scale * round * Model.dirVecX.x);
                                    // Example: X0 430, scale 20, round 0.3 and dirVecX (1, 0, 0)
                                    // give X0T 436 and Y0T equal to Y0, so the face moves 6 pixels
                                    // to the right. An axis with a y part would also move it up or
                                    // down on screen.
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecX.y);
                                    X3T = (float)(X3 + scale * round * Model.dirVecX.x);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecX.y);
                                    X6T = (float)(X6 + scale * round * Model.dirVecX.x);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecX.y);
                                    X5T = (float)(X5 + scale * round * Model.dirVecX.x);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecX.y);

                                    // The first four lines join each old corner to its moved
                                    // position. The last four close the moved face in corner
                                    // order.
                                    g.DrawLine(drawPen, X0, rBorder - Y0, X0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, X3, rBorder - Y3, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X6, rBorder - Y6, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X5, rBorder - Y5, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X0T, rBorder - Y0T, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X3T, rBorder - Y3T, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X6T, rBorder - Y6T, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X5T, rBorder - Y5T, X0T, rBorder - Y0T);

                                    // The label is placed 6 pixels right of and 20 pixels above
                                    // the moved corner that matches the grabbed vertex.
                                    switch (Model.dirVecVertex) {
                                        // Vertex numbers map to corner indices one lower: vertex 1
                                        // labels corner 0, vertex 4 labels corner 3, vertex 6
                                        // labels corner 5 and vertex 7 labels corner 6.
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                    }

                                    // incr and cPt are reset before each label, so that
                                    // Draw_primitives_3D_DrawString gets the same offsets every
                                    // time.
                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    // A negative change is shown with a minus sign and its
                                    // magnitude. For example, with modDist 3.2 and round -0.7, the
                                    // label reads "32.00 - 7.00 = 25.00 mm". The total is always
                                    // modDist + round.
                                    if (round >= 0)
                                    {
                                        // The total in the label comes from modDist + round, so it
                                        // is always a whole number of snap steps. With modDist 3.2
                                        // and round 0.3 it reads 35.00.
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                            (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                            (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    // The label is drawn after the outline, so it sits on top of
                                    // any lines that cross it.
                                    Draw_primitives_3D_DrawString(Dimension , g, Brushes.Black, textCent, incr, cPt);

                                    break;

                                case 2:
                                case 3:
                                case 5:
                                case 8:
                                    // Both X cases use primData.size.x as the starting size. Only
                                    // the set of moved corners differs.
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    // Example with steps of 0.5: modDist 2.0 and dist -0.3 give
                                    // 1.7, which is 3.4 steps, rounded to 3, which is 1.5. So
                                    // round is -0.5, and the face moves 0.5 model units against
                                    // dirVecX.
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // The -x face is corners 1, 2, 7 and 4, walked in that order:
                                    // (-,+) top, (-,-) top, (-,-) bottom, (-,+) bottom. The four
                                    // closing lines therefore go around the face rather than
                                    // across it.
                                    X1T = (float)(X1 + scale * round * Model.dirVecX.x);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecX.y);
                                    X2T = (float)(X2 + scale * round * Model.dirVecX.x);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecX.y);
                                    X7T = (float)(X7 + scale * round * Model.dirVecX.x);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecX.y);
                                    X4T = (float)(X4 + scale * round * Model.dirVecX.x);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecX.y);

                                    // As on the +x side, the first four lines join each old corner
                                    // to its moved position, and the last four trace the moved
                                    // face.
                                    g.DrawLine(drawPen, X1, rBorder - Y1, X1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, X2, rBorder - Y2, X2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, X7, rBorder - Y7, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X4, rBorder - Y4, X4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, X1T, rBorder - Y1T, X2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, X2T, rBorder - Y2T, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X7T, rBorder - Y7T, X4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, X4T, rBorder - Y4T, X1T, rBorder - Y1T);

                                    // Vertex 2 labels corner 1, vertex 3 labels corner 2, vertex 5
                                    // labels corner 4 and vertex 8 labels corner 7.
                                    switch (Model.dirVecVertex) {
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        // The label format is the same as for the +x face, with
                                        // size.x as the base. Only the moved corners differ.
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 2:
                            // The Y case has the same guard as X but tests dirVecY.inUse, so an
                            // unused Y axis draws nothing.
                            if (!Model.dirVecY.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The same mouse drag is projected onto dirVecY. dist and dir mean the
                            // same as in the X case.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecY, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }

                            // A Y stretch moves the +y corners 0, 1, 4 and 5 (vertices 1, 2, 5 and
                            // 6) or the -y corners 2, 3, 6 and 7 (vertices 3, 4, 7 and 8).
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 5:
                                case 6:
                                    // Y stretches start from primData.size.y. Example with steps
                                    // of 0.5: size.y 2.4 and dist 0.2 give 2.6, which is 5.2
                                    // steps, rounded to 5, which is 2.5, so round is 0.1 and the
                                    // label reads "24.00 + 1.00 = 25.00 mm".
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // The +y face is corners 0, 1, 4 and 5. Walked in that order
                                    // it goes (+,+) top, (-,+) top, (-,+) bottom, (+,+) bottom,
                                    // once around the face.
                                    X0T = (float)(X0 + scale * round * Model.dirVecY.x);
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecY.y);
                                    X1T = (float)(X1 + scale * round * Model.dirVecY.x);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecY.y);
                                    X4T = (float)(X4 + scale * round * Model.dirVecY.x);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecY.y);
                                    X5T = (float)(X5 + scale * round * Model.dirVecY.x);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecY.y);

                                    g.DrawLine(drawPen, X0, rBorder - Y0, X0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, X1, rBorder - Y1, X1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, X4, rBorder - Y4, X4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, X5, rBorder - Y5, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X0T, rBorder - Y0T, X1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, X1T, rBorder - Y1T, X4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, X4T, rBorder - Y4T, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X5T, rBorder - Y5T, X0T, rBorder - Y0T);

                                    // Vertex 1 labels corner 0, vertex 2 labels corner 1, vertex 5
                                    // labels corner 4 and vertex 6 labels corner 5.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                            (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                            (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 3:
                                case 4:
                                case 7:
                                case 8:
                                    // The -y face starts from the same size.y. A positive change
                                    // moves its corners along dirVecY and a negative change moves
                                    // them against it.
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 2, 3, 6 and 7 form the -y face: (-,-) top, (+,-)
                                    // top, (+,-) bottom, (-,-) bottom, walked once around.
                                    X2T = (float)(X2 + scale * round * Model.dirVecY.x);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecY.y);
                                    X3T = (float)(X3 + scale * round * Model.dirVecY.x);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecY.y);
                                    X6T = (float)(X6 + scale * round * Model.dirVecY.x);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecY.y);
                                    X7T = (float)(X7 + scale * round * Model.dirVecY.x);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecY.y);

                                    g.DrawLine(drawPen, X2, rBorder - Y2, X2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, X3, rBorder - Y3, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X6, rBorder - Y6, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X7, rBorder - Y7, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X2T, rBorder - Y2T, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X3T, rBorder - Y3T, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X6T, rBorder - Y6T, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X7T, rBorder - Y7T, X2T, rBorder - Y2T);

                                    // Vertex 3 labels corner 2, vertex 4 labels corner 3, vertex 7
                                    // labels corner 6 and vertex 8 labels corner 7.
                                    switch (Model.dirVecVertex) {
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }                                             
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 3:
                            // The Z case is guarded by dirVecZ.inUse in the same way as the other
                            // axes.
                            if (!Model.dirVecZ.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto dirVecZ. Because the front view's
                            // dragVector has z set to 0, only its x and y parts are available to
                            // the projection.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecZ, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }

                            // A Z stretch moves the whole upper square (vertices 1 to 4, corners 0
                            // to 3) or the whole lower square (vertices 5 to 8, corners 4 to 7).
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    // The starting length is topPt.z minus basisPt.z, taken with
                                    // its sign, not the sum of the absolute values used to place
                                    // the corners.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    // Example with steps of 0.5: topPt.z 2 and basisPt.z -1 give
                                    // modDist 3. A dist of 0.8 gives 3.8, which is 7.6 steps,
                                    // rounded to 8, which is 4.0. So round is 1.0 and the label
                                    // reads "30.00 + 10.00 = 40.00 mm".
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // All four upper corners move by the same pixel offset, so the
                                    // moved square is the old square shifted along dirVecZ's
                                    // screen direction.
                                    X0T = (float)(X0 + scale * round * Model.dirVecZ.x);
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecZ.y);
                                    X1T = (float)(X1 + scale * round * Model.dirVecZ.x);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecZ.y);
                                    X2T = (float)(X2 + scale * round * Model.dirVecZ.x);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecZ.y);
                                    X3T = (float)(X3 + scale * round * Model.dirVecZ.x);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecZ.y);

                                    g.DrawLine(drawPen, X0, rBorder - Y0, X0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, X1, rBorder - Y1, X1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, X2, rBorder - Y2, X2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, X3, rBorder - Y3, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X0T, rBorder - Y0T, X1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, X1T, rBorder - Y1T, X2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, X2T, rBorder - Y2T, X3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, X3T, rBorder - Y3T, X0T, rBorder - Y0T);

                                    // Only when the upper square moves in the front view is a
                                    // small white-filled circle drawn at moved corner 0. It is
                                    // filled white first and then outlined, so lines already drawn
                                    // underneath do not show through.
                                    g.FillEllipse(whiteBrush, X0T - 3, rBorder - Y0T - 3, 6, 6);
                                    g.DrawEllipse(drawPen, X0T - 3, rBorder - Y0T - 3, 6, 6);

                                    // The label follows the grabbed vertex: vertex 1 labels corner
                                    // 0, and vertices 2 to 4 label corners 1 to 3.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }                              
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    // The lower square starts from the same signed length as the
                                    // upper one, topPt.z - basisPt.z.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 4 to 7 are shifted together. Unlike the upper case,
                                    // no marker circle is drawn here.
                                    X4T = (float)(X4 + scale * round * Model.dirVecZ.x);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecZ.y);
                                    X5T = (float)(X5 + scale * round * Model.dirVecZ.x);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecZ.y);
                                    X6T = (float)(X6 + scale * round * Model.dirVecZ.x);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecZ.y);
                                    X7T = (float)(X7 + scale * round * Model.dirVecZ.x);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecZ.y);

                                    // Four connecting lines and the moved lower square complete
                                    // the outline, as in the upper case.
                                    g.DrawLine(drawPen, X4, rBorder - Y4, X4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, X5, rBorder - Y5, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X6, rBorder - Y6, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X7, rBorder - Y7, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X4T, rBorder - Y4T, X5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, X5T, rBorder - Y5T, X6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, X6T, rBorder - Y6T, X7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, X7T, rBorder - Y7T, X4T, rBorder - Y4T);

                                    // Vertices 5 to 8 label corners 4 to 7 after the move.
                                    switch (Model.dirVecVertex) {
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                    }
                    // This break ends the front view. Each view runs its own full copy of the
                    // stretch cases.
                    break;
                // The top view draws screen x from model x and screen y from model z, with no
                // rBorder mirror anywhere in this case.
                case viewDirection.TOP_VIEW:
                    // The top view maps the mouse x to model x and the mouse y to model z. Model z
                    // is not negated here, unlike y in the front view, and y is 0 because this
                    // view has no vertical axis.
                    dragVector.x = (stretchNewMouse.X - stretchStartMouse.X) / scale;
                    dragVector.y = 0.0; /* top view */
                    dragVector.z = (stretchNewMouse.Y - stretchStartMouse.Y) / scale;
                    // Example: a mouse move from (100, 200) to (130, 180) at scale 20 gives
                    // dragVector (1.5, 0, -1.0), so moving the mouse up makes z negative.
                    dragVector.inUse = true;

                    cSect.x = cSect.y = cSect.z = 0;
                    cSect.inUse = true;

                    // The top view runs the same four stretchDir cases as the front view, with
                    // model z in place of model y wherever a screen coordinate is drawn.
                    switch (stretchDir)
                    {
                        case 0:
                            if (!Model.dirVecR.inUse) {
                                break;
                            }
                            // This is the same vertex-to-offset table as in the front view, and
                            // cSect.z stays 0 before rotation.
                            switch (Model.dirVecVertex) {
                                case 1:
                                    cSect.x = radius2;
                                    cSect.y = radius2;
                                    break;

                                case 2:
                                    cSect.x = -radius2;
                                    cSect.y = radius2;
                                    break;

                                case 3:
                                    cSect.x = -radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 4:
                                    cSect.x = radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 5:
                                    cSect.x = -radius;
                                    cSect.y = radius;
                                    break;

                                case 6:
                                    cSect.x = radius;
                                    cSect.y = radius;
                                    break;

                                case 7:
                                    cSect.x = radius;
                                    cSect.y = -radius;
                                    break;

                                case 8:
                                    cSect.x = -radius;
                                    cSect.y = -radius;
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
                                    // Example: a rotated cSect of (1, 0, 1) and a dragVector of
                                    // (0.5, 0, -0.2) give rTop = √(1.5² + 0.8²) = √2.89 = 1.7.
                                    cSect = Model.objM[selectedObj].RT.TransformCoord(cSect);

                                    // In the top view the radius is measured in the x–z plane,
                                    // because y is the axis that cannot be dragged here.
                                    rTop = Math.Sqrt((cSect.x + dragVector.x) * (cSect.x + dragVector.x)
                                        + (cSect.z + dragVector.z) * (cSect.z + dragVector.z));

                                    // As in the front view, a vertex above 4 selects the lower
                                    // end, basisPt.
                                    if (Model.dirVecVertex > 4) 
                                    {
                                        rBasis.x = Model.objM[selectedObj].primData.basisPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.basisPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.basisPt.z;
                                    }
                                    else {
                                        rBasis.x = Model.objM[selectedObj].primData.topPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.topPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.topPt.z;
                                    }

                                    // This is the same ring as in the front view: 64 points around
                                    // rBasis, rotated by RT and shifted by bPt, with only the
                                    // screen mapping changed.
                                    for (i = 0; i < FOLD; i++) {
                                        rPt.x = rBasis.x + rTop * Math.Cos(i * angleInc);
                                        rPt.y = rBasis.y + rTop * Math.Sin(i * angleInc);
                                        rPt.z = rBasis.z;
                                        rPt.inUse = true;

                                        rPt = Model.objM[selectedObj].RT.TransformCoord(rPt);

                                        rPt.x = rPt.x + Model.objM[selectedObj].bPt.x;
                                        rPt.y = rPt.y + Model.objM[selectedObj].bPt.y;
                                        rPt.z = rPt.z + Model.objM[selectedObj].bPt.z;

                                        // Screen x again comes from model x through x0.
                                        plist[i].X = (int)(x0 + scale * rPt.x);
                                        // Top view points use z0 + scale * z directly as the
                                        // screen y, with no rBorder flip. This matches the
                                        // direction of dragVector.z above.
                                        plist[i].Y = (int)(z0 + scale * rPt.z);
                                    }

                                    // Copying the first point into the last slot closes the ring,
                                    // as in the front view.
                                    plist[FOLD] = plist[0];
                                    g.DrawLines(drawPen, plist);

                                    // The label goes next to the raw mouse pointer, the same as in
                                    // the front view.
                                    textCent.X = stretchNewMouse.X + 6;
                                    textCent.Y = stretchNewMouse.Y - 20;

                                    incr = 0;

                                    // The lower ring is compared against radius and the upper ring
                                    // against radius2.
                                    if (Model.dirVecVertex > 4)
                                    {
                                        dist = rTop - radius;
                                        // Example with steps of 0.5: radius 1.0 and rTop 1.2 give
                                        // 2.4 steps, rounded to 2, which is 1.0. So round is 0 and
                                        // the label reads "10.00 + 0.00 = 10.00 mm": a small drag
                                        // snaps back to the old size.
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius)) - radius;

                                        if (round >= 0)
                                        {
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * round), (float)(unit * (radius + round)));
                                        }
                                        else 
                                        {
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * -round), (float)(unit * (radius + round)));
                                        }
                                    }
                                    else 
                                    {
                                        dist = rTop - radius2;
                                        // Example with steps of 0.5: radius2 0.8 and rTop 0.4 give
                                        // 0.8 steps, rounded to 1, so the new radius is 0.5. round
                                        // is then -0.3 and the label reads "8.00 - 3.00 = 5.00
                                        // mm".
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius2)) - radius2;

                                        if (round >= 0)
                                        {
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius2), (float)(unit * round), (float)(unit * (radius2 + round)));
                                        }
                                        else
                                        {
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                               (float)(unit * radius2), (float)(unit * -round), (float)(unit * (radius2 + round)));
                                        }                             
                                    }

                                    // The single label call after both arms draws whichever
                                    // Dimension was built.
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 1:
                            if (!Model.dirVecX.inUse) {
                                break;
                            }
                            // v1 is cleared again because each case makes its own projection.
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // In the top view dragVector has no y part, so only the horizontal and
                            // vertical mouse motion reaches the projection.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecX, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);
                            if (dir < 0) {
                                dist = -dist;
                            }                           
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 4:
                                case 6:
                                case 7:
                                    // Example with steps of 0.5: modDist 2.0 and dist 0.9 give
                                    // 2.9, which is 5.8 steps, rounded to 6, which is 3.0. So
                                    // round is 1.0 and the label reads "20.00 + 10.00 = 30.00 mm".
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    X0T = (float)(X0 + scale * round * Model.dirVecX.x);
                                    // In the top view the moved corners keep their x and z, and
                                    // lines are drawn in those screen coordinates without
                                    // mirroring.
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecX.z);
                                    X3T = (float)(X3 + scale * round * Model.dirVecX.x);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecX.z);
                                    X6T = (float)(X6 + scale * round * Model.dirVecX.x);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecX.z);
                                    X5T = (float)(X5 + scale * round * Model.dirVecX.x);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecX.z);

                                    // The outline has the same layout as in the front view: four
                                    // edges from old to new corners, then the moved face.
                                    g.DrawLine(drawPen, X0, Z0, X0T, Z0T);
                                    g.DrawLine(drawPen, X3, Z3, X3T, Z3T);
                                    g.DrawLine(drawPen, X6, Z6, X6T, Z6T);
                                    g.DrawLine(drawPen, X5, Z5, X5T, Z5T);
                                    g.DrawLine(drawPen, X0T, Z0T, X3T, Z3T);
                                    g.DrawLine(drawPen, X3T, Z3T, X6T, Z6T);
                                    g.DrawLine(drawPen, X6T, Z6T, X5T, Z5T);
                                    g.DrawLine(drawPen, X5T, Z5T, X0T, Z0T);

                                    // Top view labels are placed at the moved corner's x and z, 6
                                    // pixels right and 20 pixels up the screen, with no mirror.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = Z0T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = Z3T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = Z5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = Z6T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                           (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                           (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 2:
                                case 3:
                                case 5:
                                case 8:
                                    // The -x face uses the same starting size, size.x, as the +x
                                    // face.
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // The -x face corners 1, 2, 7 and 4 take their top-view shift
                                    // from dirVecX.x and dirVecX.z.
                                    X1T = (float)(X1 + scale * round * Model.dirVecX.x);
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecX.z);
                                    X2T = (float)(X2 + scale * round * Model.dirVecX.x);
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecX.z);
                                    X7T = (float)(X7 + scale * round * Model.dirVecX.x);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecX.z);
                                    X4T = (float)(X4 + scale * round * Model.dirVecX.x);
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecX.z);

                                    // The outline connects old and moved corners and then walks
                                    // the moved face 1, 2, 7, 4.
                                    g.DrawLine(drawPen, X1, Z1, X1T, Z1T);
                                    g.DrawLine(drawPen, X2, Z2, X2T, Z2T);
                                    g.DrawLine(drawPen, X7, Z7, X7T, Z7T);
                                    g.DrawLine(drawPen, X4, Z4, X4T, Z4T);
                                    g.DrawLine(drawPen, X1T, Z1T, X2T, Z2T);
                                    g.DrawLine(drawPen, X2T, Z2T, X7T, Z7T);
                                    g.DrawLine(drawPen, X7T, Z7T, X4T, Z4T);
                                    g.DrawLine(drawPen, X4T, Z4T, X1T, Z1T);

                                    // Vertices 2, 3, 5 and 8 label corners 1, 2, 4 and 7.
                                    switch (Model.dirVecVertex) {
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = Z1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = Z2T - 20;
                                            break;
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = Z4T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = Z7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                       (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 2:
                            if (!Model.dirVecY.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto dirVecY, which in this view is usually
                            // seen edge-on.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecY, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 5:
                                case 6:
                                    // Example with steps of 0.5: size.y 1.0 and dist 0.26 give
                                    // 1.26, which is 2.52 steps, rounded to 3, which is 1.5, so
                                    // round is 0.5.
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // In the top view the y faces move on screen only by the x and
                                    // z parts of dirVecY. If dirVecY points straight along model
                                    // y, each moved corner lands on its old one and the outline
                                    // draws as points.
                                    X0T = (float)(X0 + scale * round * Model.dirVecY.x);
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecY.z);
                                    X1T = (float)(X1 + scale * round * Model.dirVecY.x);
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecY.z);
                                    X4T = (float)(X4 + scale * round * Model.dirVecY.x);
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecY.z);
                                    X5T = (float)(X5 + scale * round * Model.dirVecY.x);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecY.z);
                                    // The lines join the +y face's old and moved corners, then
                                    // walk the moved face 0, 1, 4, 5.
                                    g.DrawLine(drawPen, X0, Z0, X0T, Z0T);
                                    g.DrawLine(drawPen, X1, Z1, X1T, Z1T);
                                    g.DrawLine(drawPen, X4, Z4, X4T, Z4T);
                                    g.DrawLine(drawPen, X5, Z5, X5T, Z5T);
                                    g.DrawLine(drawPen, X0T, Z0T, X1T, Z1T);
                                    g.DrawLine(drawPen, X1T, Z1T, X4T, Z4T);
                                    g.DrawLine(drawPen, X4T, Z4T, X5T, Z5T);
                                    g.DrawLine(drawPen, X5T, Z5T, X0T, Z0T);

                                    // Vertices 1, 2, 5 and 6 label corners 0, 1, 4 and 5.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = Z0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = Z1T - 20;
                                            break;
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = Z4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = Z5T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                         (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                       (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 3:
                                case 4:
                                case 7:
                                case 8:
                                    // The -y face starts from size.y as well.
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 2, 3, 6 and 7 are shifted by the x and z parts of
                                    // dirVecY.
                                    X2T = (float)(X2 + scale * round * Model.dirVecY.x);
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecY.z);
                                    X3T = (float)(X3 + scale * round * Model.dirVecY.x);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecY.z);
                                    X6T = (float)(X6 + scale * round * Model.dirVecY.x);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecY.z);
                                    X7T = (float)(X7 + scale * round * Model.dirVecY.x);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecY.z);

                                    // The outline walks the moved -y face 2, 3, 6, 7 after the
                                    // four connecting lines.
                                    g.DrawLine(drawPen, X2, Z2, X2T, Z2T);
                                    g.DrawLine(drawPen, X3, Z3, X3T, Z3T);
                                    g.DrawLine(drawPen, X6, Z6, X6T, Z6T);
                                    g.DrawLine(drawPen, X7, Z7, X7T, Z7T);
                                    g.DrawLine(drawPen, X2T, Z2T, X3T, Z3T);
                                    g.DrawLine(drawPen, X3T, Z3T, X6T, Z6T);
                                    g.DrawLine(drawPen, X6T, Z6T, X7T, Z7T);
                                    g.DrawLine(drawPen, X7T, Z7T, X2T, Z2T);
                                    switch (Model.dirVecVertex) {
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = Z2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = Z3T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = Z6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = Z7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 3:
                            if (!Model.dirVecZ.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto dirVecZ. Here the mouse y feeds model z
                            // directly, without negation.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecZ, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }

                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    // The Z length is taken with its sign, as in the front view.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // The upper square moves by the x and z parts of dirVecZ. A
                                    // drag that rounds to zero change leaves the moved square on
                                    // top of the old one.
                                    X0T = (float)(X0 + scale * round * Model.dirVecZ.x);
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecZ.z);
                                    X1T = (float)(X1 + scale * round * Model.dirVecZ.x);
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecZ.z);
                                    X2T = (float)(X2 + scale * round * Model.dirVecZ.x);
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecZ.z);
                                    X3T = (float)(X3 + scale * round * Model.dirVecZ.x);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecZ.z);

                                    // In the top view the Z stretch draws no marker circle.
                                    g.DrawLine(drawPen, X0, Z0, X0T, Z0T);
                                    g.DrawLine(drawPen, X1, Z1, X1T, Z1T);
                                    g.DrawLine(drawPen, X2, Z2, X2T, Z2T);
                                    g.DrawLine(drawPen, X3, Z3, X3T, Z3T);
                                    g.DrawLine(drawPen, X0T, Z0T, X1T, Z1T);
                                    g.DrawLine(drawPen, X1T, Z1T, X2T, Z2T);
                                    g.DrawLine(drawPen, X2T, Z2T, X3T, Z3T);
                                    g.DrawLine(drawPen, X3T, Z3T, X0T, Z0T);

                                    // Vertices 1 to 4 label corners 0 to 3 at their moved x and z.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = X0T + 6;
                                            textCent.Y = Z0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = X1T + 6;
                                            textCent.Y = Z1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = X2T + 6;
                                            textCent.Y = Z2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = X3T + 6;
                                            textCent.Y = Z3T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    // The lower square starts from the same signed length.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 4 to 7 move together by the snapped change along
                                    // dirVecZ.
                                    X4T = (float)(X4 + scale * round * Model.dirVecZ.x);
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecZ.z);
                                    X5T = (float)(X5 + scale * round * Model.dirVecZ.x);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecZ.z);
                                    X6T = (float)(X6 + scale * round * Model.dirVecZ.x);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecZ.z);
                                    X7T = (float)(X7 + scale * round * Model.dirVecZ.x);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecZ.z);

                                    // The outline is the same as for the upper square, with
                                    // corners 4 to 7.
                                    g.DrawLine(drawPen, X4, Z4, X4T, Z4T);
                                    g.DrawLine(drawPen, X5, Z5, X5T, Z5T);
                                    g.DrawLine(drawPen, X6, Z6, X6T, Z6T);
                                    g.DrawLine(drawPen, X7, Z7, X7T, Z7T);
                                    g.DrawLine(drawPen, X4T, Z4T, X5T, Z5T);
                                    g.DrawLine(drawPen, X5T, Z5T, X6T, Z6T);
                                    g.DrawLine(drawPen, X6T, Z6T, X7T, Z7T);
                                    g.DrawLine(drawPen, X7T, Z7T, X4T, Z4T);

                                    switch (Model.dirVecVertex) {
                                        case 5:
                                            textCent.X = X4T + 6;
                                            textCent.Y = Z4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = X5T + 6;
                                            textCent.Y = Z5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = X6T + 6;
                                            textCent.Y = Z6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = X7T + 6;
                                            textCent.Y = Z7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                    }
                    // This break ends the top view.
                    break;
                // The left side view maps the mouse x to model z and the negated mouse y to model
                // y, so x cannot be dragged here.
                case viewDirection.SIDE_VIEW_LEFT:
                    // x is fixed at 0 because the left side view has no screen axis for model x.
                    dragVector.x = 0.0F;
                    // Example: a mouse move from (100, 200) to (130, 180) at scale 20 gives
                    // dragVector (0, 1.0, 1.5), so screen right is +z and screen up is +y.
                    dragVector.y = -(stretchNewMouse.Y - stretchStartMouse.Y) / scale;
                    dragVector.z = (stretchNewMouse.X - stretchStartMouse.X) / scale;
                    dragVector.inUse = true;

                    cSect.x = cSect.y = cSect.z = 0;
                    cSect.inUse = true;

                    // The left side view runs the same four stretchDir cases, drawing model z as
                    // screen x and mirrored model y as screen y.
                    switch (stretchDir)
                    {
                        case 0:
                            if (!Model.dirVecR.inUse) {
                                break;
                            }
                            // This is the same vertex-to-offset table as in the other views, with
                            // cSect.z left at 0 before rotation.
                            switch (Model.dirVecVertex) {
                                case 1:
                                    cSect.x = radius2;
                                    cSect.y = radius2;
                                    break;

                                case 2:
                                    cSect.x = -radius2;
                                    cSect.y = radius2;
                                    break;

                                case 3:
                                    cSect.x = -radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 4:
                                    cSect.x = radius2;
                                    cSect.y = -radius2;
                                    break;

                                case 5:
                                    cSect.x = -radius;
                                    cSect.y = radius;
                                    break;

                                case 6:
                                    cSect.x = radius;
                                    cSect.y = radius;
                                    break;

                                case 7:
                                    cSect.x = radius;
                                    cSect.y = -radius;
                                    break;

                                case 8:
                                    cSect.x = -radius;
                                    cSect.y = -radius;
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
                                    // The grabbed corner offset is rotated into world axes before
                                    // the drag is added.
                                    cSect = Model.objM[selectedObj].RT.TransformCoord(cSect);

                                    // In the side view the radius is measured in the z–y plane.
                                    rTop = Math.Sqrt((cSect.z + dragVector.z) * (cSect.z + dragVector.z)
                                        + (cSect.y + dragVector.y) * (cSect.y + dragVector.y));

                                    // A vertex above 4 again selects basisPt as the ring centre.
                                    if (Model.dirVecVertex > 4) {
                                        rBasis.x = Model.objM[selectedObj].primData.basisPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.basisPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.basisPt.z;
                                    }
                                    else {
                                        rBasis.x = Model.objM[selectedObj].primData.topPt.x;
                                        rBasis.y = Model.objM[selectedObj].primData.topPt.y;
                                        rBasis.z = Model.objM[selectedObj].primData.topPt.z;
                                    }

                                    // The ring loop is the same 64-point circle as in the other
                                    // views. Only the screen mapping below differs.
                                    for (i = 0; i < FOLD; i++) {
                                        rPt.x = rBasis.x + rTop * Math.Cos(i * angleInc);
                                        rPt.y = rBasis.y + rTop * Math.Sin(i * angleInc);
                                        rPt.z = rBasis.z;
                                        rPt.inUse = true;

                                        rPt = Model.objM[selectedObj].RT.TransformCoord(rPt);

                                        rPt.x = rPt.x + Model.objM[selectedObj].bPt.x;
                                        rPt.y = rPt.y + Model.objM[selectedObj].bPt.y;
                                        rPt.z = rPt.z + Model.objM[selectedObj].bPt.z;

                                        // Side view points use z as the screen x and the mirrored
                                        // y as the screen y.
                                        plist[i].X = (int)(z0 + scale * rPt.z);
                                        plist[i].Y = (int)(rBorder - (y0 + scale * rPt.y));
                                    }

                                    // The ring is closed by repeating the first point, as in the
                                    // other views.
                                    plist[FOLD] = plist[0];
                                    g.DrawLines(drawPen, plist);

                                    // The label position uses raw mouse coordinates and needs no
                                    // rBorder flip.
                                    textCent.X = stretchNewMouse.X + 6;
                                    textCent.Y = stretchNewMouse.Y - 20;

                                    incr = 0;

                                    if (Model.dirVecVertex > 4)
                                    {
                                        // Example with steps of 0.5: radius 1.0 and rTop 1.3 give
                                        // 2.6 steps, rounded to 3, which is 1.5, so round is 0.5
                                        // and the label reads "10.00 + 5.00 = 15.00 mm".
                                        dist = rTop - radius;
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius)) - radius;

                                        if (round >= 0)
                                        {
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * round), (float)(unit * (radius + round)));
                                        }
                                        else 
                                        {
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                                (float)(unit * radius), (float)(unit * -round), (float)(unit * (radius + round)));
                                        }
                                    }
                                    else 
                                    {
                                        // The upper ring compares rTop against radius2 and snaps
                                        // the same way.
                                        dist = rTop - radius2;
                                        round = roundScalar * Math.Round(snapScalar * (dist + radius2)) - radius2;

                                        if (round >= 0)
                                        {
                                            Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                                (float)(unit * radius2), (float)(unit * round), (float)(unit * (radius2 + round)));
                                        }
                                        else
                                        {
                                            Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                                (float)(unit * radius2), (float)(unit * -round), (float)(unit * (radius2 + round)));
                                        }                                        
                                    }

                                    // One label call serves both the lower and the upper ring.
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 1:
                            if (!Model.dirVecX.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // dragVector has no x part in this view, so the projection onto
                            // dirVecX sees only the y and z motion.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecX, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);

                            if (dir < 0) {
                                dist = -dist;
                            }
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 4:
                                case 6:
                                case 7:
                                    // The starting size is size.x, as in the other views.
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // In the side view only the z and y parts of the stretch
                                    // direction move the corners on screen. Their x parts have no
                                    // effect.
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecX.z);
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecX.y);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecX.z);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecX.y);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecX.z);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecX.y);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecX.z);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecX.y);

                                    // Lines are drawn with z as screen x and mirrored y as screen
                                    // y, in the same order as in the front view.
                                    g.DrawLine(drawPen, Z0, rBorder - Y0, Z0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, Z3, rBorder - Y3, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z6, rBorder - Y6, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z5, rBorder - Y5, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z0T, rBorder - Y0T, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z3T, rBorder - Y3T, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z6T, rBorder - Y6T, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z5T, rBorder - Y5T, Z0T, rBorder - Y0T);

                                    // Vertices 1, 4, 6 and 7 label corners 0, 3, 5 and 6 at their
                                    // moved z and mirrored y.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = Z0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 4:
                                            textCent.X = Z3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                        case 6:
                                            textCent.X = Z5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = Z6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                                case 2:
                                case 3:
                                case 5:
                                case 8:
                                    // The -x face also starts from size.x.
                                    modDist = Model.objM[selectedObj].primData.size.x;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 1, 2, 7 and 4 move by the z and y parts of dirVecX.
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecX.z);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecX.y);
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecX.z);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecX.y);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecX.z);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecX.y);
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecX.z);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecX.y);

                                    // The outline walks the moved -x face 1, 2, 7, 4 after the
                                    // connecting lines.
                                    g.DrawLine(drawPen, Z1, rBorder - Y1, Z1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, Z2, rBorder - Y2, Z2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, Z7, rBorder - Y7, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z4, rBorder - Y4, Z4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, Z1T, rBorder - Y1T, Z2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, Z2T, rBorder - Y2T, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z7T, rBorder - Y7T, Z4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, Z4T, rBorder - Y4T, Z1T, rBorder - Y1T);

                                    // Vertices 2, 3, 5 and 8 label corners 1, 2, 4 and 7.
                                    switch (Model.dirVecVertex) {
                                        case 2:
                                            textCent.X = Z1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = Z2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 5:
                                            textCent.X = Z4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 8:
                                            textCent.X = Z7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 2:
                            if (!Model.dirVecY.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto dirVecY. In this view the mouse y is
                            // negated before it reaches model y.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecY, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);
                            if (dir < 0) {
                                dist = -dist;
                            }
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 5:
                                case 6:
                                    // Example with steps of 0.5: size.y 2.0 and dist -0.8 give
                                    // 1.2, which is 2.4 steps, rounded to 2, which is 1.0. So
                                    // round is -1.0 and the label reads "20.00 - 10.00 = 10.00
                                    // mm".
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 0, 1, 4 and 5 move by the z and y parts of dirVecY.
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecY.z);
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecY.y);
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecY.z);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecY.y);
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecY.z);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecY.y);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecY.z);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecY.y);

                                    // The outline walks the moved +y face 0, 1, 4, 5.
                                    g.DrawLine(drawPen, Z0, rBorder - Y0, Z0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, Z1, rBorder - Y1, Z1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, Z4, rBorder - Y4, Z4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, Z5, rBorder - Y5, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z0T, rBorder - Y0T, Z1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, Z1T, rBorder - Y1T, Z4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, Z4T, rBorder - Y4T, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z5T, rBorder - Y5T, Z0T, rBorder - Y0T);

                                    // Vertices 1, 2, 5 and 6 label corners 0, 1, 4 and 5.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = Z0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = Z1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 5:
                                            textCent.X = Z4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = Z5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                                case 3:
                                case 4:
                                case 7:
                                case 8:
                                    // The -y face starts from size.y.
                                    modDist = Model.objM[selectedObj].primData.size.y;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 2, 3, 6 and 7 move by the z and y parts of dirVecY.
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecY.z);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecY.y);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecY.z);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecY.y);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecY.z);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecY.y);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecY.z);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecY.y);

                                    // The outline walks the moved -y face 2, 3, 6, 7.
                                    g.DrawLine(drawPen, Z2, rBorder - Y2, Z2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, Z3, rBorder - Y3, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z6, rBorder - Y6, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z7, rBorder - Y7, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z2T, rBorder - Y2T, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z3T, rBorder - Y3T, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z6T, rBorder - Y6T, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z7T, rBorder - Y7T, Z2T, rBorder - Y2T);

                                    // Vertices 3, 4, 7 and 8 label corners 2, 3, 6 and 7.
                                    switch (Model.dirVecVertex) {
                                        case 3:
                                            textCent.X = Z2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = Z3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                        case 7:
                                            textCent.X = Z6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = Z7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0) 
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }                                
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                        case 3:
                            if (!Model.dirVecZ.inUse) {
                                break;
                            }
                            v1.x = v1.y = v1.z = 0.0;
                            v1.inUse = true;

                            // The drag is projected onto dirVecZ. Mouse x feeds model z directly
                            // in this view.
                            dir = Model.calc3D.ProjectVectorToVector_2(dragVector, Model.dirVecZ, ref v1);
                            dist = Model.calc3D.VectorLength(v2r, v1);
                            if (dir < 0) {
                                dist = -dist;
                            }
                            switch (Model.dirVecVertex) {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    // The signed length topPt.z - basisPt.z is used, as in the
                                    // other views.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // The upper square moves by the z and y parts of dirVecZ. With
                                    // dirVecZ along model z and round 1.0 at scale 20, each corner
                                    // moves 20 pixels to the right.
                                    Z0T = (float)(Z0 + scale * round * Model.dirVecZ.z);
                                    Y0T = (float)(Y0 + scale * round * Model.dirVecZ.y);
                                    Z1T = (float)(Z1 + scale * round * Model.dirVecZ.z);
                                    Y1T = (float)(Y1 + scale * round * Model.dirVecZ.y);
                                    Z2T = (float)(Z2 + scale * round * Model.dirVecZ.z);
                                    Y2T = (float)(Y2 + scale * round * Model.dirVecZ.y);
                                    Z3T = (float)(Z3 + scale * round * Model.dirVecZ.z);
                                    Y3T = (float)(Y3 + scale * round * Model.dirVecZ.y);

                                    // No marker circle is drawn in the side view.
                                    g.DrawLine(drawPen, Z0, rBorder - Y0, Z0T, rBorder - Y0T);
                                    g.DrawLine(drawPen, Z1, rBorder - Y1, Z1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, Z2, rBorder - Y2, Z2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, Z3, rBorder - Y3, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z0T, rBorder - Y0T, Z1T, rBorder - Y1T);
                                    g.DrawLine(drawPen, Z1T, rBorder - Y1T, Z2T, rBorder - Y2T);
                                    g.DrawLine(drawPen, Z2T, rBorder - Y2T, Z3T, rBorder - Y3T);
                                    g.DrawLine(drawPen, Z3T, rBorder - Y3T, Z0T, rBorder - Y0T);

                                    // Vertices 1 to 4 label corners 0 to 3.
                                    switch (Model.dirVecVertex) {
                                        case 1:
                                            textCent.X = Z0T + 6;
                                            textCent.Y = rBorder - Y0T - 20;
                                            break;
                                        case 2:
                                            textCent.X = Z1T + 6;
                                            textCent.Y = rBorder - Y1T - 20;
                                            break;
                                        case 3:
                                            textCent.X = Z2T + 6;
                                            textCent.Y = rBorder - Y2T - 20;
                                            break;
                                        case 4:
                                            textCent.X = Z3T + 6;
                                            textCent.Y = rBorder - Y3T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else 
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }                                
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;

                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    // The lower square starts from the same signed length.
                                    modDist = Model.objM[selectedObj].primData.topPt.z - Model.objM[selectedObj].primData.basisPt.z;
                                    round = roundScalar * Math.Round(snapScalar * (dist + modDist)) - modDist;

                                    // Corners 4 to 7 move together by the snapped change along
                                    // dirVecZ.
                                    Z4T = (float)(Z4 + scale * round * Model.dirVecZ.z);
                                    Y4T = (float)(Y4 + scale * round * Model.dirVecZ.y);
                                    Z5T = (float)(Z5 + scale * round * Model.dirVecZ.z);
                                    Y5T = (float)(Y5 + scale * round * Model.dirVecZ.y);
                                    Z6T = (float)(Z6 + scale * round * Model.dirVecZ.z);
                                    Y6T = (float)(Y6 + scale * round * Model.dirVecZ.y);
                                    Z7T = (float)(Z7 + scale * round * Model.dirVecZ.z);
                                    Y7T = (float)(Y7 + scale * round * Model.dirVecZ.y);

                                    // The outline connects old and moved lower corners, then walks
                                    // 4, 5, 6, 7.
                                    g.DrawLine(drawPen, Z4, rBorder - Y4, Z4T, rBorder - Y4T);
                                    g.DrawLine(drawPen, Z5, rBorder - Y5, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z6, rBorder - Y6, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z7, rBorder - Y7, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z4T, rBorder - Y4T, Z5T, rBorder - Y5T);
                                    g.DrawLine(drawPen, Z5T, rBorder - Y5T, Z6T, rBorder - Y6T);
                                    g.DrawLine(drawPen, Z6T, rBorder - Y6T, Z7T, rBorder - Y7T);
                                    g.DrawLine(drawPen, Z7T, rBorder - Y7T, Z4T, rBorder - Y4T);

                                    // Vertices 5 to 8 label corners 4 to 7.
                                    switch (Model.dirVecVertex) {
                                        case 5:
                                            textCent.X = Z4T + 6;
                                            textCent.Y = rBorder - Y4T - 20;
                                            break;
                                        case 6:
                                            textCent.X = Z5T + 6;
                                            textCent.Y = rBorder - Y5T - 20;
                                            break;
                                        case 7:
                                            textCent.X = Z6T + 6;
                                            textCent.Y = rBorder - Y6T - 20;
                                            break;
                                        case 8:
                                            textCent.X = Z7T + 6;
                                            textCent.Y = rBorder - Y7T - 20;
                                            break;
                                    }

                                    incr = 0;
                                    cPt.X = cPt.Y = 0;

                                    if (round >= 0)
                                    {
                                        Dimension = String.Format("{0:F2} + {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * round), (float)(unit * (modDist + round)));
                                    }
                                    else
                                    {
                                        Dimension = String.Format("{0:F2} - {1:F2} = {2:F2} mm",
                                        (float)(unit * modDist), (float)(unit * -round), (float)(unit * (modDist + round)));
                                    }
                                    // This is the last label call in the left side view.
                                    Draw_primitives_3D_DrawString(Dimension, g, Brushes.Black, textCent, incr, cPt);
                                    break;
                            }
                            break;
                    }
                    // This break ends the left side view.
                    break;
                // The right side view draws no preview.
                case viewDirection.SIDE_VIEW_RIGHT:
                    break;
            }
        }

    }
}
