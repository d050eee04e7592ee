/*
 * Draws a model's links, grids, drawing elements and fix points onto the form's Graphics in three
 * 2D projections: front (x across, y up), left side (z across, y up) and top (x across, z down).
 * Each method has the PaintEventHandler signature and clips to a rectangle the size of the form,
 * placed at (20,20). Each method maps model coordinates to pixels the same way: origin offset from
 * theViewData plus the coordinate times theViewData.scale * Model.ppi / Model.inch. Front and side
 * views subtract the result from the form height so model y rises up the screen; the top view does
 * not flip. Selected items get a magenta pen and others a blue, gray or red one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    public partial class Viewname : System.Windows.Forms.Form
    {

        /// <summary>
        /// Marks both endpoints of each in-use link in the front projection with a small circle.
        /// Link slots are read from index 1 through Model.lastLink inclusive. For each listed link
        /// type, Coord supplies the two endpoint positions. The Pen and Graphics state set here are
        /// the only state the loop shares across links.
        /// </summary>
        private void Draw_Links_FrontView(object sender, PaintEventArgs e)
        {
            bool b0;
            int k;
            int xt, xtt;
            int yt;
            long x0, y0, ht;
            double s, r;
            Rectangle b;
            ext3D EP, EQ;
            // p is reassigned to p1 or p2 for every drawn link, so its own gray pen is not the one
            // used for drawing.
            Pen p = new Pen(Color.Gray);
            Pen p1 = new Pen(Color.Gray);
            Pen p2 = new Pen(Color.Magenta);

            Graphics g = e.Graphics;

            // Only the size of Bounds is kept. X and Y are replaced, so the clip runs from (20,20)
            // to (20 + Width, 20 + Height) in client pixels.
            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g.SetClip(b);

            // The vertical flip uses the form's full height: a model point at screen height yt is
            // drawn at ht - yt.
            ht = Bounds.Height;

            // Marker radius in pixels, so every endpoint circle is 6 pixels across whatever the
            // zoom.
            r = 3.0;

            b0 = true;

            // Setting the struct's fields makes EP and EQ definitely assigned, which C# requires
            // before they can be passed by ref to Coord.
            EP.x = 0;
            EP.y = 0;
            EP.z = 0;
            EP.inUse = true;

            EQ.x = 0;
            EQ.y = 0;
            EQ.z = 0;
            EQ.inUse = true;

            // The upper bound is inclusive (<=), unlike the Count-based loops elsewhere, so
            // lastLink is itself a valid slot index.
            for (k = 1; k <= Model.lastLink; k++)
            {
                if (Model.objK[k].inUse)
                {

                    // Selection changes only the pen colour, not the marker size or shape.
                    if (Model.objK[k].selected)
                    {
                        p = p2;
                    }
                    else
                    {
                        p = p1;
                    }


                    linkType TT = Model.objK[k].lType;
                    // Only the link types listed below get endpoint markers. Every other link type
                    // reaches default and draws nothing.
                    switch (TT)
                    {
                        case linkType.NORMAL:
                        case linkType.BEND:
                        case linkType.TORSION:
                        case linkType.BEND_X:
                        case linkType.BEND_Z:
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
                        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:
                        case linkType.BEND_Z_DYDX:
                            {
                                // Coord fills EP and EQ with the two end positions. When it
                                // returns false, this link is skipped and the previous link's
                                // values in EP and EQ are simply left unused.
                                b0 = Model.objK[k].Coord(ref EP, ref EQ);
                                if (b0)
                                {
                                    x0 = theViewData.x0;
                                    y0 = theViewData.y0;

                                    // Pixels per model unit: the view zoom times the ratio of
                                    // Model.ppi to Model.inch. The same expression is recomputed
                                    // for each item in every method here.
                                    s = theViewData.scale * Model.ppi / Model.inch;

                                    // The pair (xt, yt) is the circle's corner before flipping.
                                    // Example: x0 = 100, s = 2, EP.x = 10 gives xt = (int)(117.0)
                                    // = 117. With y0 = 50 and EP.y = 5, yt = (int)(63.0) = 63.
                                    xt = (int)(x0 + s * EP.x - r);
                                    yt = (int)(y0 + s * EP.y + r);

                                    // Only EP's corner is tested, and yt is tested before it is
                                    // subtracted from ht. If EP passes, both circles are drawn; if
                                    // it fails, neither is, even when EQ lies inside.
                                    if ((xt >= b.Left) && (xt <= b.Right) && (yt <= b.Bottom) && (yt >= b.Top))
                                    {
                                        xtt = (int)(2.0 * r);
                                        // A positive coordinate shifts the corner one more pixel.
                                        // Continuing the example, xt goes from 117 to 118 and yt
                                        // from 63 to 64, and with ht = 400 the circle's top edge
                                        // lands at 336.
                                        if (EP.x > 0) { xt = xt + 1; }
                                        if (EP.y > 0) { yt = yt + 1; }
                                        // Subtracting from ht turns the y-up model height into a
                                        // GDI+ top-down pixel row. The width and height are both
                                        // xtt, which makes the ellipse a circle.
                                        g.DrawEllipse(p, (float)xt, (float)(ht - yt), (float)xtt, (float)xtt);
                                        // The second endpoint goes through the same corner, nudge
                                        // and flip steps as EP, but without its own bounds test.
                                        xt = (int)(x0 + s * EQ.x - r);
                                        yt = (int)(y0 + s * EQ.y + r);
                                        xtt= (int)(2.0 * r);
                                        if (EQ.x > 0) { xt = xt + 1; }
                                        if (EQ.y > 0) { yt = yt + 1; }
                                        g.DrawEllipse(p, (float)xt, (float)(ht - yt), (float)xtt, (float)xtt);
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Does the same work as the front-view link drawing, but projects onto the z-y plane.
        /// Model z runs across from theViewData.z0 and model y runs up from theViewData.y0.
        /// </summary>
        private void Draw_Links_SideViewLeft(object sender, PaintEventArgs e)
        {
            bool b0;
            int k;
            int xt, xtt;
            int yt;
            long x0, y0, ht;
            double s, r;
            Rectangle b;
            ext3D EP, EQ;
            Pen p = new Pen(Color.Gray);
            Pen p1 = new Pen(Color.Gray);
            Pen p2 = new Pen(Color.Magenta);

            Graphics g = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g.SetClip(b);

            ht = Bounds.Height;

            r = 3.0;

            b0 = true;

            EP.x = 0;
            EP.y = 0;
            EP.z = 0;
            EP.inUse = true;

            EQ.x = 0;
            EQ.y = 0;
            EQ.z = 0;
            EQ.inUse = true;

            for (k = 1; k <= Model.lastLink; k++)
            {
                if (Model.objK[k].inUse)
                {

                    if (Model.objK[k].selected)
                    {
                        p = p2;
                    }
                    else
                    {
                        p = p1;
                    }


                    linkType TT = Model.objK[k].lType;
                    switch (TT)
                    {
                        case linkType.NORMAL:
                        case linkType.BEND:
                        case linkType.TORSION:
                        case linkType.BEND_X:
                        case linkType.BEND_Z:
                        case linkType.BEND_X_DYDZ:
                        case linkType.BEND_X_DZDY:
                        case linkType.BEND_Y_DXDZ:
                        case linkType.BEND_Y_DZDX:
                        case linkType.BEND_Z_DXDY:
                        case linkType.BEND_Z_DYDX:
                            {
                                b0 = Model.objK[k].Coord(ref EP, ref EQ);
                                if (b0)
                                {
                                    // In this view the horizontal origin is z0 rather than x0, so
                                    // z takes the role that x has in the front view.
                                    x0 = theViewData.z0;
                                    y0 = theViewData.y0;

                                    s = theViewData.scale * Model.ppi / Model.inch;

                                    // Corner of EP's 6-pixel circle in the side projection, using
                                    // the same +r vertical offset that the flip below turns into
                                    // the circle's top edge.
                                    xt = (int)(x0 + s * EP.z - r);
                                    yt = (int)(y0 + s * EP.y + r);

                                    // As in the front view, only EP's unflipped corner decides
                                    // whether both endpoints are drawn.
                                    if ((xt >= b.Left) && (xt <= b.Right) && (yt <= b.Bottom) && (yt >= b.Top))
                                    {
                                        xtt = (int)(2.0 * r);
                                        // The one-pixel nudge is keyed on the sign of z here,
                                        // because z is the horizontal coordinate.
                                        if (EP.z > 0) { xt = xt + 1; }
                                        if (EP.y > 0) { yt = yt + 1; }
                                        g.DrawEllipse(p, (float)xt, (float)(ht - yt), (float)xtt, (float)xtt);
                                        // EQ's circle uses the same z/y mapping and nudge, and is
                                        // drawn whenever EP passed the test.
                                        xt = (int)(x0 + s * EQ.z - r);
                                        yt = (int)(y0 + s * EQ.y + r);
                                        xtt= (int)(2.0 * r);
                                        if (EQ.z > 0) { xt = xt + 1; }
                                        if (EQ.y > 0) { yt = yt + 1; }
                                        g.DrawEllipse(p, (float)xt, (float)(ht - yt), (float)xtt, (float)xtt);
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Draws the front (x-y) projection in three passes: raw-data quadrilateral grids as cell
        /// outlines, then contour elements reached through each contour's linked list, then
        /// raw-data elements by type. Every pass maps model x to x0 + s*x and model y to ht - (y0 +
        /// s*y). Later passes draw over earlier ones.
        /// </summary>
        private void Draw_Elements_FrontView(object sender, PaintEventArgs e)
        {
            int i, j, k, w, g, h, m, n, jj;
            long x0, y0, ht;
            double v, v0, v1, v2, s, ll;
            float xx, xx0, yy0, xx1, yy1, xx2, yy2, xx3, yy3, xx4, xx5, yy5, start, arc;
            Rectangle b;
            ext3D EC, EP, EQ;

            Graphics g1 = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g1.SetClip(b);

            // The form height is the flip base for every y coordinate in all three passes.
            ht = Bounds.Height;

            // v0 and v1 are cleared here only as starting values; each case below assigns what it
            // reads before using it.
            v0 = 0.0;
            v1 = 0.0;

            // Grids always use the blue pen. Contours and elements switch to magenta when
            // selected.
            Pen p = new Pen(Color.Blue);
            Pen p2 = new Pen(Color.Magenta);

            // Grids are drawn as quads by their own grid type. The loop starts at 1, so index 0 is
            // never drawn.
            for (k = 1; k < Model.objGD.Count; k++)
            {
                if (Model.objGD[k].inUse)
                {
                    if (Model.objGD[k].gridUse == elementUse.RAWDATA)
                    {

                        // nx is the column count, indexed second in pt[j, i], and ny is the row
                        // count, indexed first. With fewer than two rows or columns, the cell
                        // loops do not run.
                        m = Model.objGD[k].nx;
                        n = Model.objGD[k].ny;
                        gridType TT = Model.objGD[k].grdType;

                        switch (TT)
                        {
                            case gridType.QUADRILATERAL_GRID_TYPE1:
                            case gridType.QUADRILATERAL_GRID_TYPE2:
                                x0 = theViewData.x0;
                                y0 = theViewData.y0;
                                s = theViewData.scale * Model.ppi / Model.inch;

                                // Each (j, i) is the lower-left index of one cell; the last row
                                // and column serve only as the far corners of the cells before
                                // them.
                                for (j = 0; j < n - 1; j++)
                                {
                                    for (i = 0; i < m - 1; i++)
                                    {

                                        // The corner order (j,i), (j+1,i), (j+1,i+1), (j,i+1) goes
                                        // round the cell, so the four lines below close its
                                        // outline.
                                        xx0 = (float)(x0 + s * Model.objGD[k].pt[j, i].x);
                                        yy0 = (float)(ht - (y0 + s * Model.objGD[k].pt[j, i].y));

                                        xx1 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i].x);
                                        yy1 = (float)(ht - (y0 + s * Model.objGD[k].pt[j + 1, i].y));

                                        xx2 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i + 1].x);
                                        yy2 = (float)(ht - (y0 + s * Model.objGD[k].pt[j + 1, i + 1].y));

                                        xx3 = (float)(x0 + s * Model.objGD[k].pt[j, i + 1].x);
                                        yy3 = (float)(ht - (y0 + s * Model.objGD[k].pt[j, i + 1].y));

                                        // Neighbouring cells share edges, so inner edges are
                                        // stroked twice with the same pen. The visible result is
                                        // the same.
                                        g1.DrawLine(p, xx0, yy0, xx1, yy1);
                                        g1.DrawLine(p, xx1, yy1, xx2, yy2);
                                        g1.DrawLine(p, xx2, yy2, xx3, yy3);
                                        g1.DrawLine(p, xx3, yy3, xx0, yy0);
                                    }

                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            // The second pass covers in-use contours from index 1. Each contour owns a chain of
            // element records in Model.objED.
            for (k = 1; k < Model.objCD.Count; k++)
            {
                if (Model.objCD[k].inUse)
                {
                    // Walks the contour's element chain. It starts at elemDataIdx and follows
                    // nextElemIdx, and stops at the first index that is zero or negative, so index
                    // 0 ends the chain.
                    for (w = Model.objCD[k].elemDataIdx; w > 0; w = Model.objED[w].nextElemIdx)
                    {
                        // Chain members whose elemUse is anything other than CONTOURDATA are
                        // walked past without drawing.
                        if (Model.objED[w].elemUse == elementUse.CONTOURDATA)
                        {
                            // pDataIdx is the first of this element's consecutive entries in
                            // Model.pData. Each element type reads a fixed number of entries from
                            // there.
                            j = Model.objED[w].pDataIdx;


                            elementType TT = Model.objED[w].elemType;

                            switch (TT)
                            {

                                // A contour line uses pData[j] as its start and pData[j+1] as its
                                // end; only the x and y fields matter in this view.
                                case elementType.LINE:

                                    v = Model.pData[j + 0].x;
                                    v1 = Model.pData[j + 0].y;
                                    v2 = Model.pData[j + 1].x;
                                    ll = Model.pData[j + 1].y;

                                    x0 = theViewData.x0;
                                    y0 = theViewData.y0;

                                    s = theViewData.scale * Model.ppi / Model.inch;

                                    xx0 = (float)(x0 + s * v);
                                    yy0 = (float)(ht - (y0 + s * v1));

                                    xx1 = (float)(x0 + s * v2);
                                    yy1 = (float)(ht - (y0 + s * ll));

                                    // The colour follows the contour's selected flag, not the
                                    // element's own, so a whole contour highlights together.
                                    if (Model.objCD[k].selected)
                                    {
                                        g1.DrawLine(p2, xx0, yy0, xx1, yy1);
                                    }
                                    else
                                    {
                                        g1.DrawLine(p, xx0, yy0, xx1, yy1);
                                    }
                                    break;

                                // Arc layout in pData: j is the centre, j+1 the start point and
                                // j+2 the end point. The radius is taken from the start point
                                // alone, so the end point supplies only a direction.
                                case elementType.ARC:
                                case elementType.ARC2:

                                    v = Model.pData[j + 0].x;
                                    v1 = Model.pData[j + 0].y;
                                    v2 = Model.pData[j + 1].x;
                                    ll = Model.pData[j + 1].y;

                                    x0 = theViewData.x0;
                                    y0 = theViewData.y0;

                                    s = theViewData.scale * Model.ppi / Model.inch;

                                    // Only x and y are set for the distance call, and z is zeroed,
                                    // so the radius is the in-plane distance.
                                    EC.x = v;
                                    EC.y = v1;
                                    EC.z = 0.0;
                                    EC.inUse = true;

                                    EP.x = v2;
                                    EP.y = ll;
                                    EP.z = 0.0;
                                    EP.inUse = true;

                                    EQ.x = Model.pData[j + 2].x;
                                    EQ.y = Model.pData[j + 2].y;
                                    EQ.z = 0.0;
                                    EQ.inUse = true;

                                    // Radius = distance from centre to start point. A zero radius
                                    // skips the arc, which keeps DrawArc away from an empty
                                    // rectangle.
                                    v0 = Model.calc3D.Distance_Point_Point(EC, EP);
                                    if (v0 > 0)
                                    {
                                        // The bounding square's top-left corner is at model (cx -
                                        // r, cy + r), flipped by ht. Its side is 2*s*r pixels.
                                        xx5 = (float)(x0 + s * (v - v0));
                                        yy5 = (float)(ht - (y0 + s * (v1 + v0)));
                                        xx2 = (float)(2.0 * s * v0);
                                        yy2 = (float)(2.0 * s * v0);
                                        RectangleF dr = new RectangleF(xx5, yy5, xx2, yy2);


                                        // Negating dy converts model angles, which run
                                        // counterclockwise with y up, into GDI+ angles, which run
                                        // clockwise with y down. Both values are in degrees in
                                        // (-180, 180].
                                        start = (float)(180.0 * Math.Atan2(-(EP.y - EC.y), EP.x - EC.x) / Math.PI);
                                        arc = (float)(180.0 * Math.Atan2(-(EQ.y - EC.y), EQ.x - EC.x) / Math.PI);
                                        // When the end angle is at or below the start angle, the
                                        // sweep is negative and GDI+ draws counterclockwise on
                                        // screen from the start point to the end point. Example:
                                        // start 90, end 0 gives a sweep of -90.
                                        xx3 = arc - start;
                                        // Otherwise the ends are swapped and the sweep becomes
                                        // positive, which traces the same counterclockwise path
                                        // from the other end. Example: start 0 and end 90 become
                                        // start 90 with sweep 360 - 90 + 0 = 270. Equal angles
                                        // give a sweep of 0.
                                        if (arc > start)
                                        {
                                            xx3 = start;
                                            start = arc;
                                            arc = xx3;
                                            xx3 = 360 - start + arc;
                                        }
                                        if (Model.objCD[k].selected)
                                        {
                                            g1.DrawArc(p2, dr, start, xx3);
                                        }
                                        else
                                        {
                                            g1.DrawArc(p, dr, start, xx3);
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }


            // The third pass draws every in-use raw-data element, starting at index 1, and
            // dispatches on element type. Contour-only elements were handled by the chain walk
            // above.
            for (k = 1; k < Model.objED.Count; k++)
            {
                if (Model.objED[k].inUse)
                {
                    if (Model.objED[k].elemUse == elementUse.RAWDATA)
                    {
                        j = Model.objED[k].pDataIdx;

                        elementType TT = Model.objED[k].elemType;

                        switch (TT)
                        {
                            // A point is drawn as a 6-pixel circle. Here v holds the marker radius
                            // rather than a coordinate, and v0 and v1 hold the point's x and y.
                            case elementType.POINT:
                                v = 3.0;
                                v0 = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].y;

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                // The corner offsets and the positive-coordinate nudge match the
                                // link markers. g is the unflipped row and becomes ht - g in the
                                // call.
                                w = (int)(x0 + s * v0 - v);
                                g = (int)(y0 + s * v1 + v);
                                h = (int)(2.0 * v);

                                if (v0 > 0) { w = w + 1; }
                                if (v1 > 0) { g = g + 1; }

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawEllipse(p2, w, (int)ht - g, h, h);
                                }
                                else
                                {
                                    g1.DrawEllipse(p, w, (int)ht - g, h, h);
                                }
                                break;

                            // Raw lines read the same two pData entries as contour lines, but
                            // colour by the element's own selected flag.
                            case elementType.LINE:

                                v = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].y;
                                v2 = Model.pData[j + 1].x;
                                ll = Model.pData[j + 1].y;

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                xx0 = (float)(x0 + s * v);
                                yy0 = (float)(ht - (y0 + s * v1));

                                xx1 = (float)(x0 + s * v2);
                                yy1 = (float)(ht - (y0 + s * ll));

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLine(p2, xx0, yy0, xx1, yy1);
                                }
                                else
                                {
                                    g1.DrawLine(p, xx0, yy0, xx1, yy1);
                                }
                                break;

                            // Circle layout: pData[j] is the centre and pData[j+2].x the radius.
                            // pData[j+1].z acts as a switch.
                            case elementType.CIRCLE:

                                xx4 = (float)Model.pData[j + 1].z;
                                // The circle is drawn only when that switch value is at least 1.0.
                                // Smaller values and NaN both fail the test and skip it.
                                if (!(xx4 >= 1.0)) { break; }

                                v = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].y;
                                v2 = Model.pData[j + 2].x;

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                // Model (cx - r, cy + r) is the top-left corner of the bounding
                                // square before the flip. Example: centre (4, 6), r = 2, s = 10,
                                // x0 = y0 = 0 gives xx2 = 20 and yy2 = 80, so the corner is drawn
                                // at ht - 80 with a diameter of 40.
                                xx2 = (float)(x0 + s * (v - v2));
                                yy2 = (float)(y0 + s * (v1 + v2));

                                xx = (float)(2.0 * s * v2);

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawEllipse(p2, xx2, (float)(ht - yy2), xx, xx);
                                }
                                else
                                {
                                    g1.DrawEllipse(p, xx2, (float)(ht - yy2), xx, xx);
                                }
                                break;

                            // Uses the same centre/start/end layout, zero-radius guard and sweep
                            // rule as contour arcs. Colour comes from the element's selected flag.
                            case elementType.ARC:
                            case elementType.ARC2:

                                v = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].y;
                                v2 = Model.pData[j + 1].x;
                                ll = Model.pData[j + 1].y;

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                EC.x = v;
                                EC.y = v1;
                                EC.z = 0.0;
                                EC.inUse = true;

                                EP.x = v2;
                                EP.y = ll;
                                EP.z = 0.0;
                                EP.inUse = true;

                                EQ.x = Model.pData[j + 2].x;
                                EQ.y = Model.pData[j + 2].y;
                                EQ.z = 0.0;
                                EQ.inUse = true;

                                v0 = Model.calc3D.Distance_Point_Point(EC, EP);
                                if (v0 > 0)
                                {
                                    xx5 = (float)(x0 + s * (v - v0));
                                    yy5 = (float)(ht - (y0 + s * (v1 + v0)));
                                    xx2 = (float)(2.0 * s * v0);
                                    yy2 = (float)(2.0 * s * v0);
                                    RectangleF dr = new RectangleF(xx5, yy5, xx2, yy2);


                                    start = (float)(180.0 * Math.Atan2(-(EP.y - EC.y), EP.x - EC.x) / Math.PI);
                                    arc = (float)(180.0 * Math.Atan2(-(EQ.y - EC.y), EQ.x - EC.x) / Math.PI);
                                    xx3 = arc - start;
                                    if (arc > start)
                                    {
                                        xx3 = start;
                                        start = arc;
                                        arc = xx3;
                                        xx3 = 360 - start + arc;
                                    }
                                    if (Model.objED[k].selected)
                                    {
                                        g1.DrawArc(p2, dr, start, xx3);
                                    }
                                    else
                                    {
                                        g1.DrawArc(p, dr, start, xx3);
                                    }
                                }
                                break;

                            // Both types read elemLength consecutive pData entries and draw them
                            // as one open path. A polygon closes only when its data repeats the
                            // first point at the end.
                            case elementType.POLYGON:
                            case elementType.POLYLINE:

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                m = Model.objED[k].elemLength;

                                Point[] d = new Point[m];

                                for (i = 0; i < m; i++)
                                {

                                    v = Model.pData[j + i].x;
                                    v1 = Model.pData[j + i].y;

                                    // Casting to int truncates toward zero before the flip, unlike
                                    // the float coordinates used for lines and arcs.
                                    d[i].X = (int)(x0 + s * v);
                                    d[i].Y = (int)(ht - (y0 + s * v1));
                                }
                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLines(p2, d);
                                }
                                else
                                {
                                    g1.DrawLines(p, d);
                                }
                                break;

                            // A quad strip is drawn as two rails plus the two end rungs. The inner
                            // rungs between pairs are not stroked.
                            case elementType.QUAD_STRIP:

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                // Strip points alternate between two rails: even offsets form one
                                // side and odd offsets the other. The even side gets (m + 1) / 2
                                // points and the odd side m / 2.
                                m = Model.objED[k].elemLength;

                                // Example with m = 6: the even rail takes offsets 0, 2 and 4,
                                // which is (6+1)/2 = 3 points, and the odd rail takes 1, 3 and 5,
                                // which is 6/2 = 3 points.
                                Point[] d1 = new Point[(m + 1) / 2];

                                jj = 0;
                                for (i = 0; i < m; i = i + 2)
                                {

                                    v = Model.pData[j + i].x;
                                    v1 = Model.pData[j + i].y;

                                    d1[jj].X = (int)(x0 + s * v);
                                    d1[jj].Y = (int)(ht - (y0 + s * v1));
                                    jj = jj + 1;
                                }
                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLines(p2, d1);
                                }
                                else
                                {
                                    g1.DrawLines(p, d1);
                                }


                                // With an odd m, the odd rail is one shorter. For m = 5 it holds
                                // offsets 1 and 3, while the even rail holds 0, 2 and 4.
                                Point[] d2 = new Point[m / 2];

                                jj = 0;
                                for (i = 1; i < m; i = i + 2)
                                {

                                    v = Model.pData[j + i].x;
                                    v1 = Model.pData[j + i].y;

                                    d2[jj].X = (int)(x0 + s * v);
                                    d2[jj].Y = (int)(ht - (y0 + s * v1));
                                    jj = jj + 1;
                                }
                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLines(p2, d2);
                                }
                                else
                                {
                                    g1.DrawLines(p, d2);
                                }

                                // The first rung joins offsets 0 and 1, linking the starts of the
                                // two rails.
                                v = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].y;
                                v2 = Model.pData[j + 1].x;
                                ll = Model.pData[j + 1].y;


                                xx2 = (float)(x0 + s * v);
                                yy2 = (float)(ht - (y0 + s * v1));

                                xx3 = (float)(x0 + s * v2);
                                yy3 = (float)(ht - (y0 + s * ll));

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLine(p2, xx2, yy2, xx3, yy3);
                                }
                                else
                                {
                                    g1.DrawLine(p, xx2, yy2, xx3, yy3);
                                }


                                // The last rung joins offsets m-2 and m-1. For m = 6 that is 4 to
                                // 5, which links the ends of both rails. For m = 5 it is 3 to 4:
                                // the odd rail's last point to the even rail's last point.
                                v = Model.pData[j + (m - 2)].x;
                                v1 = Model.pData[j + (m - 2)].y;
                                v2 = Model.pData[j + (m - 1)].x;
                                ll = Model.pData[j + (m - 1)].y;


                                xx2 = (float)(x0 + s * v);
                                yy2 = (float)(ht - (y0 + s * v1));

                                xx3 = (float)(x0 + s * v2);
                                yy3 = (float)(ht - (y0 + s * ll));

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawLine(p2, xx2, yy2, xx3, yy3);
                                }
                                else
                                {
                                    g1.DrawLine(p, xx2, yy2, xx3, yy3);
                                }

                                break;

                            default:
                                break;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Draws the top (x-z) projection: raw-data quadrilateral grids as cell outlines, then
        /// point elements whose use is raw or contour data. Model z maps to z0 + s*z with no flip,
        /// so larger z appears lower on screen.
        /// </summary>
        private void Draw_Elements_TopView(object sender, PaintEventArgs e)
        {
            int i, j, k, m, n, w, g, h;
            long x0, y0;
            double s, v, v1, r;
            float xx0, yy0, xx1, yy1, xx2, yy2, xx3, yy3;
            Rectangle b;
            Graphics g1 = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g1.SetClip(b);

            // Marker radius in pixels for points, giving 6-pixel circles as in the other views.
            r = 3.0;

            Pen p = new Pen(Color.Blue);
            Pen p2 = new Pen(Color.Magenta);

            for (k = 1; k < Model.objGD.Count; k++)
            {
                if (Model.objGD[k].inUse)
                {
                    if (Model.objGD[k].gridUse == elementUse.RAWDATA)
                    {

                        m = Model.objGD[k].nx;
                        n = Model.objGD[k].ny;
                        gridType TT = Model.objGD[k].grdType;

                        switch (TT)
                        {
                            case gridType.QUADRILATERAL_GRID_TYPE1:
                            case gridType.QUADRILATERAL_GRID_TYPE2:

                                // The vertical origin here is z0, and grid cells are outlined from
                                // their x and z coordinates; y plays no part in this view.
                                x0 = theViewData.x0;
                                y0 = theViewData.z0;
                                s = theViewData.scale * Model.ppi / Model.inch;

                                for (j = 0; j < n - 1; j++)
                                {
                                    for (i = 0; i < m - 1; i++)
                                    {

                                        // There is no ht subtraction, so screen rows grow with
                                        // model z.
                                        xx0 = (float)(x0 + s * Model.objGD[k].pt[j, i].x);
                                        yy0 = (float)(y0 + s * Model.objGD[k].pt[j, i].z);

                                        xx1 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i].x);
                                        yy1 = (float)(y0 + s * Model.objGD[k].pt[j + 1, i].z);

                                        xx2 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i + 1].x);
                                        yy2 = (float)(y0 + s * Model.objGD[k].pt[j + 1, i + 1].z);

                                        xx3 = (float)(x0 + s * Model.objGD[k].pt[j, i + 1].x);
                                        yy3 = (float)(y0 + s * Model.objGD[k].pt[j, i + 1].z);

                                        g1.DrawLine(p, xx0, yy0, xx1, yy1);
                                        g1.DrawLine(p, xx1, yy1, xx2, yy2);
                                        g1.DrawLine(p, xx2, yy2, xx3, yy3);
                                        g1.DrawLine(p, xx3, yy3, xx0, yy0);
                                    }

                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            // Only POINT elements are drawn in this view; every other element type falls through
            // to default.
            for (k = 1; k < Model.objED.Count; k++)
            {
                if (Model.objED[k].inUse)
                {
                    // Unlike the front view, contour-use points are drawn here directly from this
                    // loop rather than through contour chains.
                    if ((Model.objED[k].elemUse == elementUse.RAWDATA) || (Model.objED[k].elemUse == elementUse.CONTOURDATA))
                    {
                        j = Model.objED[k].pDataIdx;

                        elementType TT = Model.objED[k].elemType;

                        switch (TT)
                        {
                            case elementType.POINT:
                                v = Model.pData[j + 0].x;
                                v1 = Model.pData[j + 0].z;

                                x0 = theViewData.x0;
                                y0 = theViewData.z0;

                                s = theViewData.scale * Model.ppi / Model.inch;

                                // Without a flip, the circle's top-left corner is simply (x - r, z
                                // - r) in pixels, plus the positive-coordinate nudge.
                                w = (int)(x0 + s * v - r);
                                g = (int)(y0 + s * v1 - r);
                                h = (int)(2.0 * r);

                                if (v > 0) { w = w + 1; }
                                if (v1 > 0) { g = g + 1; }

                                if (Model.objED[k].selected)
                                {
                                    g1.DrawEllipse(p2, w, g, h, h);
                                }
                                else
                                {
                                    g1.DrawEllipse(p, w, g, h, h);
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Marks each in-use fix point of type FIXPOINT with a red 6-pixel circle at its base
        /// point's x and y in the front projection. Other fix point types are not drawn.
        /// </summary>
        private void Draw_Fixpoints_FrontView(object sender, PaintEventArgs e)
        {

            int k;
            int w, h, g;
            long x0, y0, ht;
            double u, u1, s, r;
            Rectangle b;

            Graphics g1 = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g1.SetClip(b);

            ht = Bounds.Height;

            u = 0.0;
            u1 = 0.0;

            r = 3.0;

            Pen p = new Pen(Color.Red);

            // Fix point slots are read from index 1 up to Count - 1.
            for (k = 1; k < Model.objF.Count; k++)
            {
                if (Model.objF[k].inUse)
                {

                    fixpointType TT = Model.objF[k].fType;


                    switch (TT)
                    {
                        case fixpointType.FIXPOINT:

                            {
                                // bPt supplies the position; only x and y are read in this view.
                                u = Model.objF[k].bPt.x;
                                u1 = Model.objF[k].bPt.y;

                                x0 = theViewData.x0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;



                                // Example: x0 = 100, s = 2, u = 10 gives w = 117, then 118 after
                                // the nudge. g is the unflipped row and becomes ht - g when drawn.
                                w = (int)(x0 + s * u - r);
                                g = (int)(y0 + s * u1 + r);
                                h = (int)(2.0 * r);

                                if (u > 0) { w = w + 1; }
                                if (u1 > 0) { g = g + 1; }

                                g1.DrawEllipse(p, (float)w, (float)(ht - g), (float)h, (float)h);

                            }
                            break;

                        default:
                            break;
                    }
                }
            }

        }


        /// <summary>
        /// Draws the same FIXPOINT markers as the front view, projected with z across from z0 and y
        /// up from y0.
        /// </summary>
        private void Draw_Fixpoints_SideViewLeft(object sender, PaintEventArgs e)
        {

            int k;
            int w, h, g;
            long x0, y0, ht;
            double v, v1, s, r;
            Rectangle b;

            Graphics g1 = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g1.SetClip(b);

            ht = Bounds.Height;

            v1 = 0.0;

            r = 3.0;

            Pen p = new Pen(Color.Red);

            for (k = 1; k < Model.objF.Count; k++)
            {
                if (Model.objF[k].inUse)
                {

                    fixpointType TT = Model.objF[k].fType;


                    switch (TT)
                    {
                        case fixpointType.FIXPOINT:

                            {
                                // Horizontal uses the base point's z and vertical uses its y,
                                // matching the side-view link drawing.
                                v = Model.objF[k].bPt.z;
                                v1 = Model.objF[k].bPt.y;

                                x0 = theViewData.z0;
                                y0 = theViewData.y0;

                                s = theViewData.scale * Model.ppi / Model.inch;



                                w = (int)(x0 + s * v - r);
                                g = (int)(y0 + s * v1 + r);
                                h = (int)(2.0 * r);

                                // The nudge follows the sign of z for the column and of y for the
                                // row.
                                if (v > 0) { w = w + 1; }
                                if (v1 > 0) { g = g + 1; }

                                g1.DrawEllipse(p, (float)w, (float)(ht - g), (float)h, (float)h);

                            }
                            break;

                        default:
                            break;
                    }
                }
            }

        }


        /// <summary>
        /// Draws FIXPOINT markers in the top projection from the base point's x and z, with no
        /// vertical flip.
        /// </summary>
        private void Draw_Fixpoints_TopView(object sender, PaintEventArgs e)
        {

            int k;
            int w, h, g;
            long x0, y0;
            double u, u1, s, r;
            Rectangle b;

            Graphics g1 = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g1.SetClip(b);

            u = 0.0;
            u1 = 0.0;

            r = 3.0;

            Pen p = new Pen(Color.Red);

            for (k = 1; k < Model.objF.Count; k++)
            {
                if (Model.objF[k].inUse)
                {

                    fixpointType TT = Model.objF[k].fType;


                    switch (TT)
                    {
                        case fixpointType.FIXPOINT:

                            {
                                u = Model.objF[k].bPt.x;
                                u1 = Model.objF[k].bPt.z;

                                x0 = theViewData.x0;
                                y0 = theViewData.z0;

                                s = theViewData.scale * Model.ppi / Model.inch;



                                // Both offsets subtract r, because without the flip the computed
                                // row is already the circle's top edge.
                                w = (int)(x0 + s * u - r);
                                g = (int)(y0 + s * u1 - r);
                                h = (int)(2.0 * r);

                                if (u > 0) { w = w + 1; }
                                if (u1 > 0) { g = g + 1; }

                                // This uses the integer DrawEllipse overload directly, with no ht
                                // term.
                                g1.DrawEllipse(p, w, g, h, h);

                            }
                            break;

                        default:
                            break;
                    }
                }
            }

        }


        /// <summary>
        /// Draws only raw-data quadrilateral grids in the left side projection, with z across from
        /// z0 and y up from y0. No other elements are drawn in this view.
        /// </summary>
        private void Draw_Elements_SideViewLeft(object sender, PaintEventArgs e)
        {
            int i, j, k, m, n;
            long x0, y0, ht;
            double s;
            float xx0, yy0, xx1, yy1, xx2, yy2, xx3, yy3;
            Rectangle b;
            Graphics g = e.Graphics;

            b = this.Bounds;
            b.X = 20;
            b.Y = 20;
            g.SetClip(b);

            ht = Bounds.Height;

            Pen p = new Pen(Color.Blue);

            for (k = 1; k < Model.objGD.Count; k++)
            {
                if (Model.objGD[k].inUse)
                {
                    if (Model.objGD[k].gridUse == elementUse.RAWDATA)
                    {

                        m = Model.objGD[k].nx;
                        n = Model.objGD[k].ny;
                        gridType TT = Model.objGD[k].grdType;

                        switch (TT)
                        {
                            case gridType.QUADRILATERAL_GRID_TYPE1:
                            case gridType.QUADRILATERAL_GRID_TYPE2:

                                // The horizontal origin is z0, so cell corners are placed by their
                                // z and y coordinates.
                                x0 = theViewData.z0;
                                y0 = theViewData.y0;
                                s = theViewData.scale * Model.ppi / Model.inch;

                                for (j = 0; j < n - 1; j++)
                                {
                                    for (i = 0; i < m - 1; i++)
                                    {

                                        // Cell corners follow the same (j,i), (j+1,i), (j+1,i+1),
                                        // (j,i+1) order as the front view, with z in place of x
                                        // and y flipped by ht.
                                        xx0 = (float)(x0 + s * Model.objGD[k].pt[j, i].z);
                                        yy0 = (float)(ht - (y0 + s * Model.objGD[k].pt[j, i].y));

                                        xx1 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i].z);
                                        yy1 = (float)(ht - (y0 + s * Model.objGD[k].pt[j + 1, i].y));

                                        xx2 = (float)(x0 + s * Model.objGD[k].pt[j + 1, i + 1].z);
                                        yy2 = (float)(ht - (y0 + s * Model.objGD[k].pt[j + 1, i + 1].y));

                                        xx3 = (float)(x0 + s * Model.objGD[k].pt[j, i + 1].z);
                                        yy3 = (float)(ht - (y0 + s * Model.objGD[k].pt[j, i + 1].y));

                                        g.DrawLine(p, xx0, yy0, xx1, yy1);
                                        g.DrawLine(p, xx1, yy1, xx2, yy2);
                                        g.DrawLine(p, xx2, yy2, xx3, yy3);
                                        g.DrawLine(p, xx3, yy3, xx0, yy0);

                                    }

                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

        }


    }
}
