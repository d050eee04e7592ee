/*
 * Draws the live preview while the radius of a torus cross-section is being stretched by mouse
 * drag in one of the orthographic views. The drag vector between stretchStartMouse and
 * stretchNewMouse is turned into a model-unit length, drawn as a gray circle around the screen
 * point (xp, yp), snapped to the preference grid, and written beside the circle as old radius plus
 * or minus change. Front and left side views flip the vertical coordinate against rBorder, the top
 * view does not, and the right side view draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname: Form
    {
        /// <summary>
        /// Runs only for stretchDir equal to ORTHO_RADIUS and, for the circle, only for
        /// dirVecVertex 5 to 8; the object read is Model.selectedObj.
        /// </summary>
        private void Draw_primitives_3D_StretchTorusCrosssection(Graphics g, Pen pm, Brush bm,
                                                              int rBorder, int xp, int yp, int stretchDir)
        {

            float x;
            double x0;
            int i;
            ext3D ut = new ext3D();
            PointF p55 = new PointF();
            PointF eckp = new PointF();
            Pen pen_dash_Gray = new Pen(Color.Gray);
            pen_dash_Gray.Width = 1;
            Pen pen_Gray = new Pen(Color.Gray);

            string chrd;
            float px, py;
            float aff, rte, res, dif;

            float a;
            // Pixels per model unit: dividing a pixel distance by a gives model units, multiplying
            // a model length gives pixels.
            a = (float)(theViewData.scale * Model.ppi / Model.inch);
            i = Model.selectedObj;

            double snap, snap_i;
            // Snapping rounds to steps of Pref_Drawing_SnapOnDistance / 10 model units; e.g. a
            // distance of 5 gives snap = 2, so the step is 0.5.
            snap = 10.0 / Model.Pref_Drawing_SnapOnDistance;
            snap_i = 1 / snap;

            viewDirection view = theViewData.viewType;
            switch (view)
            {
                case viewDirection.FRONT_VIEW:
                    ut.x = (stretchNewMouse.X - stretchStartMouse.X) / a;
                    // Screen y grows downward, so it is negated here; only the length of ut is
                    // used below, so the sign does not change the result.
                    ut.y = -(stretchNewMouse.Y - stretchStartMouse.Y) / a;
                    ut.z = 0;
                    ut.inUse = true;
                    x0 = 0;
                    x = 0;

                    if (stretchDir != orthoDir.ORTHO_RADIUS)
                        return;

                    switch (Model.dirVecVertex)
                    {
                        case 5:
                        case 6:
                        case 7:
                        case 8:  // Torus
                            // Current radius2 in pixels, kept so the label can show the change
                            // against it.
                            x0 = a * Model.objM[i].primData.radius2;
                            // Circle diameter in pixels is twice the drag length, so the drag
                            // itself is the new radius.
                            x = 2 * (float)(a * Math.Sqrt(ut.x * ut.x + ut.y * ut.y));

                            // The ellipse is positioned by its top-left corner, hence the
                            // half-diameter offsets around the centre; rBorder - yp flips the
                            // centre into screen coordinates.
                            g.DrawEllipse(pen_Gray, xp - 0.5f * x, rBorder - yp - 0.5f * x, x, x);

                            // 0.3535 * x is half the diameter times 1/sqrt(2), the 45-degree point
                            // on the circle.
                            px = (float)(xp + 0.3535 * x);
                            py = (float)(yp + 0.3535 * x);


                            // The label sits 15 px to the right of and above that 45-degree point.
                            p55.X = px + 15;
                            p55.Y = rBorder - py - 15;
                            break;
                    }

                    aff = 0;
                    rte = (float)(x0 / a);
                    // (x0 + (x - x0)) reduces to x, so res is half the diameter over a, the drag
                    // length in model units.
                    res = (float)(0.5 * ((x0 + (x - x0)) / a));
                    // Example with step 0.5: res 1.37 times 2 is 2.74, rounded to 3, times 0.5
                    // gives 1.5, shown as 15.00 mm.
                    res = (float)(snap_i * Math.Round(snap * res));
                    dif = (float)(res - rte);

                    // The sign picks '+' or '-' so the middle number is always printed
                    // non-negative; dif equal to 0 takes the '-' form.
                    if (dif > 0)
                    {
                        // Every value is multiplied by 10 for the millimetre label.
                        chrd = string.Format("R = {0:F2} + {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(10 * dif), (float)(10 * res));
                    }
                    else
                    {
                        chrd = string.Format("R = {0:F2} - {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(-10 * dif), (float)(10 * res));
                    }

                    Draw_primitives_3D_DrawString(chrd, g, Brushes.Black, p55, aff, eckp);
                    break;

                // Same computation as the front view, but screen y is used unflipped for both the
                // drag and the centre.
                case viewDirection.TOP_VIEW:
                    ut.x = (stretchNewMouse.X - stretchStartMouse.X) / a;
                    ut.y = (stretchNewMouse.Y - stretchStartMouse.Y) / a;
                    ut.z = 0;
                    ut.inUse = true;
                    x0 = 0;
                    x = 0;

                    if (stretchDir != orthoDir.ORTHO_RADIUS)
                        return;

                    switch (Model.dirVecVertex)
                    {
                        case 5:
                        case 6:
                        case 7:
                        case 8:  // Torus
                            x0 = a * Model.objM[i].primData.radius2;
                            x = 2 * (float)(a * Math.Sqrt(ut.x * ut.x + ut.y * ut.y));

                            g.DrawEllipse(pen_Gray, xp - 0.5f * x, yp - 0.5f * x, x, x);

                            px = (float)(xp + 0.3535 * x);  //    0.7071   =    1/(sqrt(2))
                            py = (float)(yp + 0.3535 * x);


                            p55.X = px + 15;
                            // No 15 px vertical shift here, unlike the flipped views.
                            p55.Y = py;
                            break;
                    }

                    aff = 0;
                    rte = (float)(x0 / a);
                    // Written as two halves but equal to 0.5 * x / a, the same drag length as in
                    // the other views.
                    res = (float)((0.5 * x0 + 0.5 * (x - x0)) / a);
                    res = (float)(snap_i * Math.Round(snap * res));
                    dif = (float)(res - rte);

                    if (dif > 0)
                    {
                        chrd = string.Format("R = {0:F2} + {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(10 * dif), (float)(10 * res));
                    }
                    else
                    {
                        chrd = string.Format("R = {0:F2} - {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(-10 * dif), (float)(10 * res));
                    }

                    Draw_primitives_3D_DrawString(chrd, g, Brushes.Black, p55, aff, eckp);
                    break;


                // Identical to the front view, including the rBorder flip and label offset.
                case viewDirection.SIDE_VIEW_LEFT:
                    ut.x = (stretchNewMouse.X - stretchStartMouse.X) / a;
                    ut.y = -(stretchNewMouse.Y - stretchStartMouse.Y) / a;
                    ut.z = 0;
                    ut.inUse = true;
                    x0 = 0;
                    x = 0;

                    if (stretchDir != orthoDir.ORTHO_RADIUS)
                        return;

                    switch (Model.dirVecVertex)
                    {
                        case 5:
                        case 6:
                        case 7:
                        case 8:  // Torus
                            x0 = a * Model.objM[i].primData.radius2;
                            x = 2 * (float)(a * Math.Sqrt(ut.x * ut.x + ut.y * ut.y));

                            g.DrawEllipse(pen_Gray, xp - 0.5f * x, rBorder - yp - 0.5f * x, x, x);

                            px = (float)(xp + 0.3535 * x);
                            py = (float)(yp + 0.3535 * x);


                            p55.X = px + 15;
                            p55.Y = rBorder - py - 15;
                            break;
                    }

                    aff = 0;

                    rte = (float)(x0 / a);
                    res = (float)(0.5 * ((x0 + (x - x0)) / a));
                    res = (float)(snap_i * Math.Round(snap * res));
                    dif = (float)(res - rte);

                    if (dif > 0)
                    {
                        chrd = string.Format("R = {0:F2} + {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(10 * dif), (float)(10 * res));
                    }
                    else
                    {
                        chrd = string.Format("R = {0:F2} - {1:F2} = {2:F2} mm",
                                             (float)(10 * rte), (float)(-10 * dif), (float)(10 * res));
                    }

                    Draw_primitives_3D_DrawString(chrd, g, Brushes.Black, p55, aff, eckp);

                    break;

                // No preview is drawn for this view.
                case viewDirection.SIDE_VIEW_RIGHT:
                    break;

            }
        }
    }
}
