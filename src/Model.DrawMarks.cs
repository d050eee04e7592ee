/*
 * Draws selection marks for the model's elements, picked element points, contours, microbes,
 * actuators, dampers, fixpoints and links over every open view window. Each public drawAll routine
 * walks a 1-based static table of Model and hands the index of every entry whose selected flag is
 * set to a per-object Mark routine. The Mark routines read model coordinates from pData or from
 * the object itself and project them into each window from 0 to lastViewWindow. The projection
 * uses that window's origin (x0, y0, z0), a pixel factor of view scale times ppi over inch, and
 * its view type. Small markers are then painted through Model.markPoint, or as magenta circles for
 * picked points. Front and side views flip the vertical axis against the window height, the top
 * view does not, and several paths draw nothing while Model.macroExecution is set.
 */
using System.Windows.Forms;

namespace sonar
{
    public partial class Model : Form
    {
        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all element marks.
        /// </summary>
        public static void drawAllElementMarks()
        {
            // Slot 0 of objED is reserved, so b is the highest usable element index. A Count of 0
            // or 1 gives b of at most 0, and no element is visited.
            int a;
            int b = Model.objED.Count - 1;
            if (b > 0)
            {
                for (a = 1; a <= b; a++)
                {
                    // Only elements with selected set are marked. MarkElementByIndex does the
                    // drawing for all view windows in one call.
                    if (Model.objED[a].selected)
                    {
                        if (Model.objED[a].elemGroup == 0)
                        {
                            Model.MarkElementByIndex(a);
                        }
                        else
                        {
                            Model.MarkElementByIndex(a);
                        }
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all element point marks.
        /// </summary>
        public static void drawAllElementPointMarks()
        {
            // Picked points live in the three ptSelectionBuffer slots 0, 1 and 2. They are visited
            // only when objED holds at least one element beyond the reserved slot 0, that is, when
            // Count is 2 or more.
            int a;
            int b = Model.objED.Count - 1;
            if (b > 0)
            {
                for (a = 0; a <= 2; a++)
                {
                    // An unused slot is skipped. For a used one, the slot index travels with its
                    // element number, 1-based point number and point type, so that type 6 can read
                    // the buffered coordinates back from the same slot.
                    if (Model.ptSelectionBuffer[a].used)
                    {
                        Model.MarkElementPointByIndizes_2(a, Model.ptSelectionBuffer[a].eNr1, Model.ptSelectionBuffer[a].pNr1, Model.ptSelectionBuffer[a].pTyp1);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all contour marks.
        /// </summary>
        public static void drawAllContourMarks()
        {
            // Contours use the same 1-based layout as elements: slot 0 of objCD is reserved and b
            // is the last index. Fewer than two entries means nothing is marked.
            int a;
            int b = Model.objCD.Count - 1;
            if (b > 0)
            {
                for (a = 1; a <= b; a++)
                {
                    if (Model.objCD[a].selected)
                    {
                        // MarkContourByIndex marks a contour through the elements chained to it,
                        // not through geometry of its own.
                        Model.MarkContourByIndex(a);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all microbe marks.
        /// </summary>
        public static void drawAllMicrobeMarks()
        {
            int a;

            // lastMicrobe is the highest occupied index and is included in the loop, so indices 1
            // through lastMicrobe are checked. A value of 0 or below draws nothing.
            if (Model.lastMicrobe > 0)
            {
                for (a = 1; a <= Model.lastMicrobe; a++)
                {
                    if (Model.objM[a].selected)
                    {
                        Model.MarkMicrobeByIndex(a);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all actuator marks.
        /// </summary>
        public static void drawAllActuatorMarks()
        {
            int a;

            // This is the same inclusive 1-based walk over actrPtr up to lastActuator. Each
            // selected actuator gets two marked endpoints from MarkActuatorByIndex.
            if (Model.lastActuator > 0)
            {
                for (a = 1; a <= Model.lastActuator; a++)
                {
                    if (Model.actrPtr[a].selected)
                    {
                        Model.MarkActuatorByIndex(a);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all damper marks.
        /// </summary>
        public static void drawAllDamperMarks()
        {
            int a;

            // This is the same inclusive 1-based walk over dampPtr up to lastDamper. Each selected
            // damper gets two marked endpoints from MarkDamperByIndex.
            if (Model.lastDamper > 0)
            {
                for (a = 1; a <= Model.lastDamper; a++)
                {
                    if (Model.dampPtr[a].selected)
                    {
                        Model.MarkDamperByIndex(a);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all fixpoint marks.
        /// </summary>
        public static void drawAllFixpointMarks()
        {
            int a;

            // This is the same inclusive 1-based walk over objF up to lastFixpoint.
            if (Model.lastFixpoint > 0)
            {
                for (a = 1; a <= Model.lastFixpoint; a++)
                {
                    if (Model.objF[a].selected)
                    {
                        Model.MarkFixpointByIndex(a);
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Draw the all link marks.
        /// </summary>
        public static void drawAllLinkMarks()
        {
            int a;

            // While macroExecution is set, no link marks are drawn at all, even for selected
            // links.
            if (!Model.macroExecution)
            {
                if (Model.lastLink > 0)
                {
                    for (a = 1; a <= Model.lastLink; a++)
                    {
                        if (Model.objK[a].selected)
                        {
                            Model.MarkLinkByIndex(a);
                        }
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark element point by indizes
        /// </summary>
        /// <param name="eNr"></param>
        /// <param name="ptNr"></param>
        private static void MarkElementPointByIndizes(int eNr, int ptNr)
        {
            // Draws a square of four marks around one element point, in front-view windows only.
            // For any other view type a Graphics is still created and disposed, but nothing is
            // drawn. The whole routine is skipped during macro execution.
            if (!Model.macroExecution)
            {
                int idx2;
                int ly, rx;
                int size = 4, mpLeftX, mpLeftY, mpRightX, mpRightY;

                // ptNr is 1-based: point 1 of the element sits at pData[pDataIdx], point 2 at
                // pDataIdx + 1, and so on.
                idx2 = Model.objED[eNr].pDataIdx;
                double x         = Model.pData[idx2 + ptNr - 1].x;
                double y         = Model.pData[idx2 + ptNr - 1].y;

                for (int a = 0; a <= Model.lastViewWindow; a++)
                {
                    // Each window gets a fresh Graphics, drawing straight onto its surface. It is
                    // disposed at the end of the iteration, so the marks stay only until that
                    // window repaints.
                    System.Drawing.Graphics g = Model.viewWindow[a].CreateGraphics();
                    double x0    = Model.viewWindow[a].theViewData.x0;
                    double y0    = Model.viewWindow[a].theViewData.y0;
                    // This converts model units to pixels as the view's zoom times ppi divided by
                    // inch. The same factor is used by every routine here.
                    double scale =
                        Model.viewWindow[a].theViewData.scale * Model.ppi / Model.inch;

                    if (Model.viewWindow[a].theViewType == viewDirection.FRONT_VIEW)
                    {
                        // Drawing is clipped to a rectangle that starts 20 pixels in from the top
                        // left. Its width and height are taken from the window's Right and Bottom
                        // less 20.
                        var targetRec = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec);
                        // Screen y grows downward, so the projected height y0 + scale * y is
                        // subtracted from the window height. Example: height 400, y0 50, pixel
                        // factor 2 and y 5 give ly = 400 - 60 = 340. With x0 100 and x 10, rx
                        // becomes 120.
                        ly = Model.viewWindow[a].Bounds.Height;
                        rx = (int)(x0 + scale * x);
                        ly = ly - (int)(y0 + scale * y);
                        // With size 4 the marks sit on the corners of an 8-pixel square around the
                        // point. For the example above that is x 116 and 124, y 336 and 344.
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX, mpLeftY);
                        Model.markPoint(g, mpLeftX, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY);
                        Model.markPoint(g, mpRightX, mpRightY);
                    }
                    // Releasing the Graphics here frees it before the next window's Graphics is
                    // created.
                    g.Dispose();
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark element point by indizes 2
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="eNr"></param>
        /// <param name="ptNr"></param>
        /// <param name="pType"></param>
        private static void MarkElementPointByIndizes_2(int idx, int eNr, int ptNr, int pType)
        {
            int    a, ly, RU, OF, size = 4, cx2, cy2, cz2, index, angle, dia, irad;
            int    winLeft, winRightt, winTop, winBottom;
            double x0, y0, z0, x, y, scale, xTmp, yTmp, zTmp, rad;
            bool        redPen = true;
            System.Drawing.Pen     p2 = new System.Drawing.Pen(System.Drawing.Color.Magenta);

            // The magenta pen draws circles with a bounding box dia = 2 * size + 1 = 9 pixels
            // wide. Placing its corner at the centre minus 4 puts the projected point in the
            // middle pixel.
            dia = 2 * size + 1;

            // All coordinates start at zero. A type 6 call whose buffer slot is not used therefore
            // draws its circle at the model origin.
            yTmp = rad = xTmp = zTmp = y = x = 0.0;

            if (!Model.macroExecution)
            {
                System.Drawing.Graphics     g;
                double h, l, c, r, t, b;
                System.Drawing.Rectangle    targetRec;
                // pType picks the circle's centre: type 2 uses a midpoint, type 6 the 3D point
                // stored in the selection buffer, and any other value the element point itself.
                switch (pType)
                {
                    case 2:
                        // Type 2 averages point ptNr (at index + ptNr - 1) with the point stored
                        // after it. For (0,0,0) and (4,2,6) the centre is (2,1,3). rad only holds
                        // the next point's x during this step.
                        index = Model.objED[eNr].pDataIdx;
                        xTmp  = Model.pData[index + ptNr - 1].x;
                        yTmp  = Model.pData[index + ptNr - 1].y;
                        zTmp  = Model.pData[index + ptNr - 1].z;
                        rad   = Model.pData[index + ptNr].x;
                        xTmp  = 0.5 * (xTmp + rad);
                        yTmp  = 0.5 * (yTmp + Model.pData[index + ptNr].y);
                        zTmp  = 0.5 * (zTmp + Model.pData[index + ptNr].z);
                        break;
                    case 6:
                        // Type 6 reads the point kept in buffer slot idx instead of looking in
                        // pData, so eNr and ptNr are not used for it.
                        if (Model.ptSelectionBuffer[idx].used)
                        {
                            xTmp = Model.ptSelectionBuffer[idx].pt.x;
                            yTmp = Model.ptSelectionBuffer[idx].pt.y;
                            zTmp = Model.ptSelectionBuffer[idx].pt.z;
                        }
                        break;
                    default:
                        // Any other type marks the stored point itself, using the same 1-based
                        // ptNr offset as type 2.
                        index = Model.objED[eNr].pDataIdx;
                        xTmp  = Model.pData[index + ptNr - 1].x;
                        yTmp  = Model.pData[index + ptNr - 1].y;
                        zTmp  = Model.pData[index + ptNr - 1].z;
                        break;
                }
                // redPen is set to true where it is declared, so the window loop runs whenever
                // macroExecution is clear.
                if (redPen)
                {
                    for (a = 0; a <= Model.lastViewWindow; a++)
                    {
                        g    = Model.viewWindow[a].CreateGraphics();
                        x0   = Model.viewWindow[a].theViewData.x0;
                        y0   = Model.viewWindow[a].theViewData.y0;
                        z0   = Model.viewWindow[a].theViewData.z0;
                        // The pixel factor and the origins are read again for every window,
                        // because each view can have its own zoom and pan.
                        scale = Model.viewWindow[a].theViewData.scale * Model.ppi / Model.inch;
                        // The clip rectangle is the same inset-by-20 rectangle used by every mark
                        // routine in this class.
                        targetRec = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec);

                        // Each view type projects two model axes: front uses x and y, side-left
                        // uses z and y, top uses x and z. A view type outside these three gets no
                        // circle.
                        switch (Model.viewWindow[a].theViewType)
                        {
                            case viewDirection.FRONT_VIEW:
                                ly  = Model.viewWindow[a].Bounds.Height;
                                // In the front view x runs right from x0, and y is flipped against
                                // the window height so larger y appears higher.
                                cx2 = (int)(x0 + scale * xTmp);
                                cy2 = ly - (int)(y0 + scale * yTmp);
                                g.DrawEllipse(p2, cx2 - size, cy2 - size, dia, dia);
                                break;
                            case viewDirection.SIDE_VIEW_LEFT:
                                ly  = Model.viewWindow[a].Bounds.Height;
                                // The side view puts z on the horizontal axis with z0 as its
                                // origin, and flips y exactly as the front view does.
                                cx2 = (int)(z0 + scale * zTmp);
                                cy2 = ly - (int)(y0 + scale * yTmp);
                                g.DrawEllipse(p2, cx2 - size, cy2 - size, dia, dia);
                                break;
                            case viewDirection.TOP_VIEW:
                                ly  = Model.viewWindow[a].Bounds.Height;
                                // The top view maps x across from x0 and z down from z0 with no
                                // flip against the window height, so larger z appears lower.
                                cx2 = (int)(x0 + scale * xTmp);
                                cz2 = (int)(z0 + scale * zTmp);
                                g.DrawEllipse(p2, cx2 - size, cz2 - size, dia, dia);
                                break;
                        }
                        // The Graphics is disposed once per window inside the loop.
                        g.Dispose();
                    }
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// index 1 base
        /// Mark element by index
        /// </summary>
        /// <param name="eNr"></param>
        private static void MarkElementByIndex(int eNr)
        {
            long    x0, y0, z0;
            int     a, b, c, ly, rx, rz, OF, PE, size = 4, pIndex;
            int     mpLeftX, mpLeftY, mpRightX, mpRightY;
            int     odd, rsx, rsz, idx, RU, lr, n;
            int     posOF = 0, posPE = 0, negRU = 0, negLR = 0;
            int     mid;
            double  scale;
            bool    redPen = false;

            // All marks below are drawn only when redPen is true and macroExecution is clear.
            // redPen is declared in this method.
            if (redPen && !Model.macroExecution)
            {
                // pIndex is the element's first point in pData. The element's further points
                // follow it at consecutive indices: pIndex + 1, pIndex + 2 and so on.
                pIndex = Model.objED[eNr].pDataIdx;
                for (a = 0; a <= Model.lastViewWindow; a++)
                {
                    System.Drawing.Graphics g = Model.viewWindow[a].CreateGraphics();
                    x0  = Model.viewWindow[a].theViewData.x0;
                    y0  = Model.viewWindow[a].theViewData.y0;
                    z0 = Model.viewWindow[a].theViewData.z0;
                    scale  =
                        Model.viewWindow[a].theViewData.scale * Model.ppi / Model.inch;
                    // size is set back to 4 for every window before any marks are placed.
                    size   = 4;

                    // Each view type below has its own switch on the element type. The front view
                    // is the only one with a CIRCLE case.
                    switch (Model.viewWindow[a].theViewType)
                    {
                        case viewDirection.FRONT_VIEW:
                            // The clip rectangle starts 20 pixels in from the top left. Its extent
                            // comes from the window's Right and Bottom less 20.
                            var targetRec = new System.Drawing.Rectangle(
                                20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                            g.SetClip(targetRec);
                            ly = Model.viewWindow[a].Bounds.Height;
                            // The element type decides which stored points receive marks. A type
                            // without a case in this switch gets no marks in this view.
                            switch ((elementType)Model.objED[eNr].elemType)
                            {
                                case elementType.POINT:
                                    // A point gets four marks on the corners of a square 2 * size
                                    // wide around its projection. For rx 120 and ly 340 that is x
                                    // 116 and 124, y 336 and 344.
                                    rx      = (int)(x0 + scale * Model.pData[pIndex].x);
                                    ly = ly - (int)(y0 + scale * Model.pData[pIndex].y);
                                    mpLeftX = rx - size;
                                    mpRightX = rx + size;
                                    mpLeftY = ly - size;
                                    mpRightY = ly + size;
                                    // A positive x moves the square one pixel right, and a
                                    // positive y moves it one pixel up (the screen y shrinks).
                                    // Zero or negative coordinates leave it centred.
                                    if (Model.pData[pIndex].x > 0)
                                    {
                                        mpLeftX += 1;
                                        mpRightX += 1;
                                    }
                                    if (Model.pData[pIndex].y > 0)
                                    {
                                        mpLeftY -= 1;
                                        mpRightY -= 1;
                                    }

                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.LINE:
                                    // you need four points
                                    mpLeftX = (int)(x0 + scale * Model.pData[pIndex].x);
                                    mpLeftY = ly - (int)(y0 + scale * Model.pData[pIndex].y);

                                    mpRightX =
                                        (int)(x0 + scale * Model.pData[pIndex + 1].x);

                                    mpRightY =
                                        ly - (int)(y0 + scale * Model.pData[pIndex + 1].y);
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.ARC:
                                case elementType.ARC2:
                                    // An arc marks its three stored points at pIndex, pIndex + 1
                                    // and pIndex + 2 directly, without a square around any of
                                    // them.
                                    mpLeftX = (int)(x0 + scale * Model.pData[pIndex].x);
                                    mpLeftY = ly - (int)(y0 + scale * Model.pData[pIndex].y);
                                    mpRightX =
                                        (int)(x0 + scale * Model.pData[pIndex + 1].x);
                                    mpRightY =
                                        ly - (int)(y0 + scale * Model.pData[pIndex + 1].y);
                                    rsx = (int)(x0
                                        + scale * Model.pData[pIndex + 2].x);
                                    rsz = ly - (int)(y0
                                        + scale * Model.pData[pIndex + 2].y);

                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    Model.markPoint(g, rsx, rsz);
                                    break;
                                case elementType.CIRCLE:
                                    // A circle takes its centre from pData[pIndex] and its radius
                                    // from the x of pData[pIndex + 2], scaled to pixels. The four
                                    // corners of the square around the circle are marked. Radius 5
                                    // at pixel factor 2 gives rsx 10, so the marks sit 10 pixels
                                    // out from the centre on both axes.
                                    mpLeftX = (int)(x0 + scale * Model.pData[pIndex].x);
                                    mpLeftY = ly - (int)(y0 + scale * Model.pData[pIndex].y);
                                    rsx = (int)(scale * Model.pData[pIndex + 2].x);

                                    Model.markPoint(g, mpLeftX - rsx, mpLeftY - rsx);
                                    Model.markPoint(g, mpLeftX - rsx, mpLeftY + rsx);
                                    Model.markPoint(g, mpLeftX + rsx, mpLeftY - rsx);
                                    Model.markPoint(g, mpLeftX + rsx, mpLeftY + rsx);
                                    break;
                                case elementType.POLYGON:
                                case elementType.POLYLINE:
                                    // Polygons and polylines mark each of their elemLength stored
                                    // points, starting at pIndex. An elemLength of 0 or below
                                    // marks nothing.
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(x0 + scale * Model.pData[pIndex + n].x);
                                        mpLeftY =
                                            ly - (int)(y0 + scale * Model.pData[pIndex + n].y);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                                case elementType.QUAD_STRIP:
                                    // Quad strips are marked the same way as polygons, with one
                                    // mark per stored point up to elemLength.
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(x0 + scale * Model.pData[pIndex + n].x);
                                        mpLeftY =
                                            ly - (int)(y0 + scale * Model.pData[pIndex + n].y);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                            }
                            break;
                        case viewDirection.SIDE_VIEW_LEFT:
                            // The side view repeats the front-view cases with z in place of x and
                            // z0 as its horizontal origin, and uses the same clip rectangle.
                            var targetRec2 = new System.Drawing.Rectangle(
                                20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                            g.SetClip(targetRec2);
                            ly = Model.viewWindow[a].Bounds.Height;
                            // This switch has no CIRCLE case, so circles get no marks in side-view
                            // windows.
                            switch ((elementType)Model.objED[eNr].elemType)
                            {
                                case elementType.POINT:
                                    // For a point, a positive z moves the square one pixel right,
                                    // just as a positive x does in the front view. A positive y
                                    // still moves it one pixel up.
                                    rz      = (int)(z0 + scale * Model.pData[pIndex].z);
                                    ly = ly - (int)(y0 + scale * Model.pData[pIndex].y);
                                    mpLeftX = rz - size;
                                    mpRightX = rz + size;
                                    mpLeftY = ly - size;
                                    mpRightY = ly + size;
                                    if (Model.pData[pIndex].z > 0)
                                    {
                                        mpLeftX += 1;
                                        mpRightX += 1;
                                    }
                                    if (Model.pData[pIndex].y > 0)
                                    {
                                        mpLeftY -= 1;
                                        mpRightY -= 1;
                                    }
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.LINE:
                                    // you need four points
                                    mpLeftX = (int)(z0 + scale * Model.pData[pIndex].z);
                                    mpLeftY = ly - (int)(y0 + scale * Model.pData[pIndex].y);

                                    mpRightX =
                                        (int)(z0 + scale * Model.pData[pIndex + 1].z);
                                    mpRightY =
                                        ly - (int)(y0 + scale * Model.pData[pIndex + 1].y);
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.ARC:
                                case elementType.ARC2:
                                    // The three arc points are projected with z across and flipped
                                    // y, matching the front-view arc case.
                                    mpLeftX = (int)(z0 + scale * Model.pData[pIndex].z);
                                    mpLeftY = ly - (int)(y0 + scale * Model.pData[pIndex].y);
                                    mpRightX =
                                        (int)(z0 + scale * Model.pData[pIndex + 1].z);
                                    mpRightY =
                                        ly - (int)(y0 + scale * Model.pData[pIndex + 1].y);
                                    rsx = (int)(z0
                                        + scale * Model.pData[pIndex + 2].z);
                                    rsz = ly - (int)(y0
                                        + scale * Model.pData[pIndex + 2].y);
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    Model.markPoint(g, rsx, rsz);
                                    break;
                                case elementType.POLYGON:
                                case elementType.POLYLINE:
                                    // Polygon, polyline and quad-strip points are each marked at
                                    // their projected z and flipped y.
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(z0 + scale * Model.pData[pIndex + n].z);
                                        mpLeftY =
                                            ly - (int)(y0 + scale * Model.pData[pIndex + n].y);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                                case elementType.QUAD_STRIP:
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(z0 + scale * Model.pData[pIndex + n].z);
                                        mpLeftY =
                                            ly - (int)(y0 + scale * Model.pData[pIndex + n].y);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                            }
                            break;
                        case viewDirection.TOP_VIEW:
                            // The top view maps x across from x0 and z down from z0, without
                            // subtracting from the window height.
                            var targetRec3 = new System.Drawing.Rectangle(
                                20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                            g.SetClip(targetRec3);
                            ly = Model.viewWindow[a].Bounds.Height;
                            // As in the side view, there is no CIRCLE case here.
                            switch ((elementType)Model.objED[eNr].elemType)
                            {
                                case elementType.POINT:
                                    // The square is centred on the projected x and z. A positive x
                                    // moves it one pixel right, and a positive z moves it one
                                    // pixel down, because screen y grows downward.
                                    rx      = (int)(x0 + scale * Model.pData[pIndex].x);
                                    rz      = (int)(z0 + scale * Model.pData[pIndex].z);
                                    mpLeftX = rx - size;
                                    mpRightX = rx + size;
                                    mpLeftY = rz - size;
                                    mpRightY = rz + size;
                                    if (Model.pData[pIndex].x > 0)
                                    {
                                        mpLeftX += 1;
                                        mpRightX += 1;
                                    }
                                    if (Model.pData[pIndex].z > 0)
                                    {
                                        mpLeftY += 1;
                                        mpRightY += 1;
                                    }
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.LINE:
                                    // you need four points
                                    mpLeftX = (int)(x0 + scale * Model.pData[pIndex].x);
                                    mpLeftY = (int)(z0 + scale * Model.pData[pIndex].z);

                                    mpRightX =
                                        (int)(x0 + scale * Model.pData[pIndex + 1].x);
                                    mpRightY =
                                        (int)(z0 + scale * Model.pData[pIndex + 1].z);
                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpLeftX, mpRightY);
                                    Model.markPoint(g, mpRightX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    break;
                                case elementType.ARC:
                                case elementType.ARC2:
                                    // The arc's three stored points are marked at their unflipped
                                    // x and z projections.
                                    mpLeftX = (int)(x0 + scale * Model.pData[pIndex].x);
                                    mpLeftY = (int)(z0 + scale * Model.pData[pIndex].z);
                                    mpRightX =
                                        (int)(x0 + scale * Model.pData[pIndex + 1].x);
                                    mpRightY =
                                        (int)(z0 + scale * Model.pData[pIndex + 1].z);
                                    rsx = (int)(x0
                                        + scale * Model.pData[pIndex + 2].x);
                                    rsz = (int)(z0
                                        + scale * Model.pData[pIndex + 2].z);

                                    Model.markPoint(g, mpLeftX, mpLeftY);
                                    Model.markPoint(g, mpRightX, mpRightY);
                                    Model.markPoint(g, rsx, rsz);
                                    break;
                                case elementType.POLYGON:
                                case elementType.POLYLINE:
                                    // Each stored point of a polygon or polyline, up to
                                    // elemLength, is marked at its unflipped x and z projection.
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(x0 + scale * Model.pData[pIndex + n].x);
                                        mpLeftY =
                                            (int)(z0 + scale * Model.pData[pIndex + n].z);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                                case elementType.QUAD_STRIP:
                                    idx = Model.objED[eNr].elemLength;
                                    n   = 0;

                                    while (n < idx)
                                    {
                                        mpLeftX =
                                            (int)(x0 + scale * Model.pData[pIndex + n].x);
                                        mpLeftY =
                                            (int)(z0 + scale * Model.pData[pIndex + n].z);
                                        Model.markPoint(g, mpLeftX, mpLeftY);
                                        n += 1;
                                    }
                                    break;
                            }
                            break;
                    }
                    // Each window's Graphics is released before the next one is created.
                    g.Dispose();
                }
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark grid by index
        /// index 1 base
        /// </summary>
        /// <param name="gNr"></param>
        private static void MarkGridByIndex(int gNr)
        {}

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark contour by index
        /// index 1 base
        /// </summary>
        /// <param name="cNr"></param>
        private static void MarkContourByIndex(int cNr)
        {
            int pNr;
            // elemDataIdx names the contour's first element, and each element's nextElemIdx names
            // the one after it. An index of 0 or below ends the walk, so a contour whose
            // elemDataIdx is 0 marks nothing. A chain that leads back to an earlier element would
            // keep the loop running.
            pNr = Model.objCD[cNr].elemDataIdx;
            while (pNr > 0)
            {
                MarkElementByIndex(pNr);
                // The next index is read from objED after each element has been marked.
                pNr = Model.objED[pNr].nextElemIdx;
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark damper by index
        /// index 1 base
        /// </summary>
        /// <param name="oNr"></param>
        private static void MarkDamperByIndex(int oNr)
        {
            int     a, b, c, ly, rz, rx, PE, size = 4;
            int     mpLeftX, mpLeftY, mpRightX, mpRightY;
            int     lr, OF, p;
            double  scale, L0, L1;
            double  x0, y0, z0;
            ext3D p1, p2;

            // L0 and L1 give the length ratio used to place the far endpoint when the damper is
            // attached to a microbe.
            L0 = Model.dampPtr[oNr].L0;
            L1 = Model.dampPtr[oNr].L1;

            // size 5 replaces the declared 4, so damper endpoints get larger squares than element
            // points.
            size = 5;

            // Both endpoints start at the origin with inUse set. They keep these values when the
            // damper is not both in use and visible, and the marks are then drawn there.
            p1.x = p1.y = p1.z = 0;
            p2.x = p2.y = p2.z = 0;
            p1.inUse = p2.inUse = true;

            if (Model.dampPtr[oNr].inUse && Model.dampPtr[oNr].visible)
            {
                // A bObj of 0 or below means the damper lies along a link. objK[kIndex].Coord
                // writes that link's two end coordinates into p1 and p2.
                if (Model.dampPtr[oNr].bObj <= 0)
                {
                    b = Model.dampPtr[oNr].kIndex;
                    Model.objK[b].Coord(ref p1, ref p2);
                }
                else
                {
                    // Otherwise bObj is a microbe index, and the endpoints start from its primData
                    // base and top points.
                    c = Model.dampPtr[oNr].bObj;
                    p1 = Model.objM[c].primData.basisPt;
                    p2 = Model.objM[c].primData.topPt;

                    // p2 is moved along the base-to-top line by the ratio L1/L0. Base (0,0,0), top
                    // (0,10,0), L0 10 and L1 6 give p2 (0,6,0). This is double division, so an L0
                    // of 0 yields infinite or NaN coordinates rather than an exception.
                    p2.x = p1.x + L1 / L0 * (p2.x - p1.x);
                    p2.y = p1.y + L1 / L0 * (p2.y - p1.y);
                    p2.z = p1.z + L1 / L0 * (p2.z - p1.z);

                    // The length scaling above happens before RT.TransformCoord is applied, and
                    // bPt is added only afterwards, so both later steps act on the already scaled
                    // points.
                    p1   = Model.objM[c].RT.TransformCoord(p1);
                    p2   = Model.objM[c].RT.TransformCoord(p2);
                    p1.x = p1.x + Model.objM[c].bPt.x;
                    p1.y = p1.y + Model.objM[c].bPt.y;
                    p1.z = p1.z + Model.objM[c].bPt.z;
                    p2.x = p2.x + Model.objM[c].bPt.x;
                    p2.y = p2.y + Model.objM[c].bPt.y;
                    p2.z = p2.z + Model.objM[c].bPt.z;
                }
            }
            // Unlike the element routines, this loop draws even while macroExecution is set.
            for (a = 0; a <= Model.lastViewWindow; a++)
            {
                System.Drawing.Graphics g = Model.viewWindow[a].CreateGraphics();
                x0  = Model.viewWindow[a].theViewData.x0;
                y0  = Model.viewWindow[a].theViewData.y0;
                z0  =
                    Model.viewWindow[a].theViewData.z0;
                scale  =
                    Model.viewWindow[a].theViewData.scale * Model.ppi / Model.inch;
                switch (Model.viewWindow[a].theViewType)
                {
                    case viewDirection.FRONT_VIEW:
                        // The clip rectangle starts 20 pixels in from the top left, with its
                        // extent taken from the window's Right and Bottom less 20.
                        var targetRec = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // In the front view, x runs right from x0 and y is flipped against the
                        // window height, as for elements.
                        rx      = (int)(x0 + scale * p1.x);
                        ly = ly - (int)(y0 + scale * p1.y);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        // The left and top corners are pushed one extra pixel out. With size 5 and
                        // rx 100 the marks fall at x 94 and 105, and likewise at ly - 6 and ly +
                        // 5.
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rx      = (int)(x0 + scale * p2.x);
                        // ly is taken afresh from the window height, because it was overwritten
                        // with p1's screen y above.
                        ly = Model.viewWindow[a].Bounds.Height - (int)(y0 + scale * p2.y);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                    case viewDirection.SIDE_VIEW_LEFT:
                        var targetRec2 = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec2);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // The side view projects z across from z0 and flips y, giving the same
                        // asymmetric square around each endpoint.
                        rz      = (int)(z0 + scale * p1.z);
                        ly = ly - (int)(y0 + scale * p1.y);
                        mpLeftX = rz - size;
                        mpRightX = rz + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rz      = (int)(z0 + scale * p2.z);
                        // The height is read again for p2, for the same reason as in the front
                        // view.
                        ly = Model.viewWindow[a].Bounds.Height - (int)(y0 + scale * p2.y);
                        mpLeftX = rz - size;
                        mpRightX = rz + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                    case viewDirection.TOP_VIEW:
                        var targetRec3 = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec3);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // The top view projects x across and z down with no flip, and ly goes
                        // unused in this case.
                        rx      = (int)(x0 + scale * p1.x);
                        rz      = (int)(z0 + scale * p1.z);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = rz - size;
                        mpRightY = rz + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rx      = (int)(x0 + scale * p2.x);
                        rz      = (int)(z0 + scale * p2.z);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = rz - size;
                        mpRightY = rz + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                }
                // Each Graphics is disposed inside the loop, one per window.
                g.Dispose();
            }
        }

        // ======================================================================
        // ======================================================================
        /// <summary>
        /// Mark actuator by index
        /// index 1 base
        /// </summary>
        /// <param name="oNr"></param>
        private static void MarkActuatorByIndex(int oNr)
        {
            int     a, b, c, ly, rz, rx, PE, size = 4;
            int     mpLeftX, mpLeftY, mpRightX, mpRightY;
            int     lr, OF, p;
            double  scale, L0, L1;
            double  x0, y0, z0;
            ext3D p1, p2;

            // Actuator endpoints are found the same way as damper endpoints. L1/L0 scales the top
            // point when the actuator is attached to a microbe.
            L0 = Model.actrPtr[oNr].L0;
            L1 = Model.actrPtr[oNr].L1;

            // size 5 gives actuator endpoints the same larger square as dampers.
            size = 5;

            p1.x = p1.y = p1.z = 0;
            p2.x = p2.y = p2.z = 0;
            p1.inUse = p2.inUse = true;

            if (Model.actrPtr[oNr].inUse && Model.actrPtr[oNr].visible)
            {
                // When the actuator is not both in use and visible, p1 and p2 stay at the origin
                // set above.
                if (Model.actrPtr[oNr].bObj <= 0)
                {
                    // For an actuator along a link, the link index is taken from kIndex_1, and
                    // Coord fills in both endpoints.
                    b = Model.actrPtr[oNr].kIndex_1;
                    Model.objK[b].Coord(ref p1, ref p2);
                }
                else
                {
                    // A positive bObj names the microbe whose primData base and top points define
                    // the actuator line.
                    c = Model.actrPtr[oNr].bObj;
                    p1 = Model.objM[c].primData.basisPt;
                    p2 = Model.objM[c].primData.topPt;

                    // Example: base (1,0,0), top (1,0,8), L0 4 and L1 2 give p2.z = 0 + 0.5 * 8 =
                    // 4, so p2 is (1,0,4).
                    p2.x = p1.x + L1 / L0 * (p2.x - p1.x);
                    p2.y = p1.y + L1 / L0 * (p2.y - p1.y);
                    p2.z = p1.z + L1 / L0 * (p2.z - p1.z);

                    // The transform and the bPt offset are applied only after the L1/L0 scaling,
                    // so they act on the scaled points.
                    p1   = Model.objM[c].RT.TransformCoord(p1);
                    p2   = Model.objM[c].RT.TransformCoord(p2);
                    p1.x = p1.x + Model.objM[c].bPt.x;
                    p1.y = p1.y + Model.objM[c].bPt.y;
                    p1.z = p1.z + Model.objM[c].bPt.z;
                    p2.x = p2.x + Model.objM[c].bPt.x;
                    p2.y = p2.y + Model.objM[c].bPt.y;
                    p2.z = p2.z + Model.objM[c].bPt.z;
                }
            }
            // No macroExecution check is made, so actuator marks are drawn in every case.
            for (a = 0; a <= Model.lastViewWindow; a++)
            {
                System.Drawing.Graphics g = Model.viewWindow[a].CreateGraphics();
                x0  = Model.viewWindow[a].theViewData.x0;
                y0  = Model.viewWindow[a].theViewData.y0;
                z0  =
                    Model.viewWindow[a].theViewData.z0;
                scale  =
                    Model.viewWindow[a].theViewData.scale * Model.ppi / Model.inch;
                switch (Model.viewWindow[a].theViewType)
                {
                    case viewDirection.FRONT_VIEW:
                        var targetRec = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // Example: pixel factor 2, x0 0 and p1.x 30 give rx 60. With size 5 the
                        // marks fall at x 54 and 65.
                        rx      = (int)(x0 + scale * p1.x);
                        ly = ly - (int)(y0 + scale * p1.y);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        // The left and top corners sit one pixel further out than the right and
                        // bottom ones, the same as for dampers.
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rx      = (int)(x0 + scale * p2.x);
                        // ly is computed again from the window height, because it was reused for
                        // p1 above.
                        ly = Model.viewWindow[a].Bounds.Height - (int)(y0 + scale * p2.y);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                    case viewDirection.SIDE_VIEW_LEFT:
                        var targetRec2 = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec2);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // The side view uses z across from z0 and y flipped against the window
                        // height for both endpoints.
                        rz      = (int)(z0 + scale * p1.z);
                        ly = ly - (int)(y0 + scale * p1.y);
                        mpLeftX = rz - size;
                        mpRightX = rz + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rz      = (int)(z0 + scale * p2.z);
                        // The height is read again for the second endpoint, as in the front view.
                        ly = Model.viewWindow[a].Bounds.Height - (int)(y0 + scale * p2.y);
                        mpLeftX = rz - size;
                        mpRightX = rz + size;
                        mpLeftY = ly - size;
                        mpRightY = ly + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                    case viewDirection.TOP_VIEW:
                        var targetRec3 = new System.Drawing.Rectangle(
                            20, 20, Model.viewWindow[a].Right - 20, Model.viewWindow[a].Bottom - 20);
                        g.SetClip(targetRec3);
                        ly = Model.viewWindow[a].Bounds.Height;
                        // The top view maps x across and z down from z0 with no flip.
                        rx      = (int)(x0 + scale * p1.x);
                        rz      = (int)(z0 + scale * p1.z);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = rz - size;
                        mpRightY = rz + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);

                        rx      = (int)(x0 + scale * p2.x);
                        rz      = (int)(z0 + scale * p2.z);
                        mpLeftX = rx - size;
                        mpRightX = rx + size;
                        mpLeftY = rz - size;
                        mpRightY = rz + size;
                        Model.markPoint(g, mpLeftX - 1, mpLeftY - 1);
                        Model.markPoint(g, mpLeftX - 1, mpRightY);
                        Model.markPoint(g, mpRightX, mpLeftY - 1);
                        Model.markPoint(g, mpRightX, mpRightY);
                        break;
                }
                // The Graphics is released at the end of each window's pass.
                g.Dispose();
            }
        }
    }
}
