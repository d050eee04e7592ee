/*
 * Draws black wireframe outlines of every selected MICROBE object straight onto one view window,
 * reading all shapes from the static Model tables: objM for objects, objED for element entries,
 * objCD for contours and pData for points. The single draw method first picks the projection from
 * the window's view type: front (x across, y up), side (z across, y up) or top (x across, z down).
 * It then rebuilds each object's outline from its primitive data: circles for spheres, 24-segment
 * rings joined by side lines for cylinders, tubes and cones, open arcs for tube segments, rings
 * and long curves for tori, corner edges for cuboids, and polylines from the element tables for
 * prisms and polyeders. Each point leaves the object's local frame through its RT transform, is
 * moved by bPt, is scaled by scale · ppi / inch and is offset by the view origin and the dh and dv
 * shifts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// Draws the selected objects of type MICROBE from Model.objM as black wireframe outlines into
    /// one view window. The class keeps no state of its own; everything it reads comes from the
    /// static Model tables.
    /// </summary>
    public partial class Microbe
    {
        /// <summary>
        /// viewNr indexes Model.viewWindow. Only mode 1 draws; any other mode creates and disposes
        /// the Graphics without drawing. dh is subtracted from the horizontal origin in every view,
        /// so a positive dh moves the drawing left. dv is added to y0 in the flipped front and side
        /// views and subtracted from z0 in the unflipped top view, so a positive dv moves the
        /// drawing up in all three.
        /// </summary>
        public void draw(int viewNr, int mode, int dh, int dv)
        {
            // 24 segments give 15° steps on full circles. The side lines further down take every
            // fourth point of a 25-entry ring, so they rely on this value being 24.
            int nSegments = 24;
            // One slot more than nSegments, so the last point can repeat the first and DrawLines
            // closes the ring. These arrays are shared by every object in the loop and DrawLines
            // always draws all 25 entries, so each path that fills them must write every slot;
            // otherwise points of the previous object would be joined in.
            Point[] p1 = new Point[nSegments + 1];
            // Second ring buffer. It holds the top ring of cylinders, tubes and cones, so p1 still
            // holds the basis ring when the six side lines pair p1[k] with p2[k]. The torus and
            // tube-segment paths never write to it.
            Point[] p2 = new Point[nSegments + 1];
            // End points of the four tube-segment arcs, kept outside the loops so the eight
            // straight edges can be drawn once all four arcs exist. Each tube segment sets all
            // eight before they are used.
            Point t1 = new Point();
            // Point is a value type, so each of these later receives a copy of an arc end point.
            // Refilling p9 for the next arc does not disturb the ends already stored.
            Point t2 = new Point();
            Point t3 = new Point();
            Point t4 = new Point();
            Point t5 = new Point();
            Point t6 = new Point();
            Point t7 = new Point();
            Point t8 = new Point();

            // CreateGraphics paints straight onto the window, so these outlines are not part of
            // the window's own painting and disappear on its next repaint; the caller has to draw
            // them again.
            Graphics g = Model.viewWindow[viewNr].CreateGraphics();
            // Bounds is the window's outer rectangle in its parent's coordinates. Only its Width
            // and Height reach the clip, because X and Y are overwritten just below.
            Rectangle rectClip = Model.viewWindow[viewNr].Bounds;
            // The clip keeps the window's size but starts 20 pixels in from the left and top, so
            // outlines never cover that strip along the top and left edges.
            rectClip.X = (int)20;
            rectClip.Y = (int)20;
            // From here on, every line and ellipse drawn through g, in every view and primitive
            // case, is cut at this rectangle. A shape that reaches into the 20-pixel strip at the
            // top or left shows only the part outside that strip.
            g.SetClip(rectClip);
            // One pen of the default one-pixel width serves every outline. A change of colour or
            // width here applies to all primitives in all three views at once.
            Pen blackPen = new Pen(Color.Black);

            // With any mode other than 1 the whole view switch is skipped. Such a call only
            // creates the Graphics, sets its clip and disposes it, and the window's content does
            // not change.
            if (mode == 1)
            {
                // Each view maps two model axes onto the screen: front uses x and y, side uses z
                // and y, top uses x and z. Front and side subtract from the window height because
                // screen y grows downward while model y should grow upward; the top view draws z
                // downward without that flip. View types other than these three draw nothing.
                switch (Model.viewWindow[viewNr].theViewType)
                {
                    // Front projection. Screen X comes from model x and screen Y from model y,
                    // measured up from the bottom edge. For the ring-based cases with dh and dv
                    // both 0, the model origin lands x0 pixels from the left and h - y0 pixels
                    // from the top.
                    case viewDirection.FRONT_VIEW:
                        {
                            // Taken from Bounds, so h is the window's outer height, the same
                            // height the clip rectangle was given above.
                            Rectangle rect = Model.viewWindow[viewNr].Bounds;
                            // Window height, used to flip model y so that it grows upward on
                            // screen.
                            double h = rect.Height;

                            // Shared by every object in the loop; each case sets the ones it reads
                            // before using them, so nothing carries over from the previous object.
                            double xc = 0;
                            double yc = 0;
                            double zc = 0;
                            double rc = 0;
                            // Only the tube and torus cases read r2c; there it holds the second
                            // radius.
                            double r2c = 0;
                            // 15° per step. The torus cases assign it again with the same value,
                            // so later objects in the loop see no change.
                            double dAngle = 2 * Math.PI / nSegments;

                            // Objects are numbered from 1 up to and including lastMicrobe; slot 0
                            // is never drawn. Only slots that are in use, selected and of type
                            // MICROBE are drawn.
                            for (int i = 1; i <= Model.lastMicrobe; i++)
                            {
                                // Free or unselected slots are skipped entirely, so an object that
                                // is not selected leaves nothing behind in this pass, even if an
                                // earlier call drew it.
                                if (Model.objM[i].inUse && Model.objM[i].selected)
                                {
                                    // objM can hold other object types as well; only MICROBE
                                    // entries reach the primitive switch below.
                                    if (Model.objM[i].objType == objectType.MICROBE)
                                    {
                                        // xp and yp first hold the view origin in pixels; for
                                        // spheres they hold a corner of the bounding square
                                        // instead. Every case assigns them, together with factor,
                                        // before first use, so nothing leaks from the previous
                                        // object.
                                        int xp;
                                        int yp;
                                        double factor;
                                        // n is the one loop counter used by every ring, arc and
                                        // polygon loop in a case. Each loop resets it at its
                                        // start.
                                        int n;

                                        // Each case rebuilds the outline from that object's
                                        // primitive data. A primType with no case here, such as
                                        // TWIST, draws nothing in this view.
                                        switch (Model.objM[i].primType)
                                        {
                                            case primitiveType.SPHERE:
                                                {
                                                    // The sphere is drawn from bPt and objSize alone; RT
                                                    // is not applied. The outline is one circle of
                                                    // radius objSize around bPt.
                                                    xc = Model.objM[i].bPt.x;
                                                    // Only x and y of bPt matter in the front view, so
                                                    // moving a sphere along z does not change its
                                                    // outline here.
                                                    yc = Model.objM[i].bPt.y;
                                                    // objSize is the radius in model units. The
                                                    // outline's pixel size grows linearly with it and
                                                    // with factor.
                                                    rc = Model.objM[i].objSize;
                                                    // Pixels per model unit. With scale 2, ppi 100 and
                                                    // inch 50, factor is 4, so a radius of 5 spans 20
                                                    // pixels.
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
                                                    // xp is the left edge of the bounding square, one
                                                    // radius left of the centre.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh + factor * (xc - rc));
                                                    // The bounding box starts at yc + rc, the highest
                                                    // model point. After the h - yp flip this becomes
                                                    // the smallest screen y, which DrawEllipse takes as
                                                    // its top edge.
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv + factor * (yc + rc));
                                                    // Diameter in whole pixels, truncated; width and
                                                    // height are equal, so the ellipse is a circle.
                                                    int width = ((int)(2 * factor * rc));
                                                    // yp is the top edge in flipped coordinates, one
                                                    // radius above the centre. With h 400, y0 100, dv 0,
                                                    // factor 4, yc 10 and rc 5, yp is 160 and h - yp is
                                                    // 240, so the circle spans screen y 240 to 280
                                                    // around a centre at 260.
                                                    g.DrawEllipse(blackPen, (float)xp, (float)(h - yp), (float)width, (float)width);
                                                }
                                                break;
                                            // Both cylinder kinds take the same path, so a
                                            // bevelled cylinder is outlined exactly like a plain
                                            // one: two rings of equal radius and six side lines.
                                            case primitiveType.CYLINDER:
                                            case primitiveType.CYLINDER_BEVELLED:
                                                {
                                                    // Origin of the view in pixels; the object's bPt is
                                                    // added to each point below, not here.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    // Vertical origin before the flip. Each ring point
                                                    // later lands at screen y = h - (yp + factor · y).
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    // Same pixels-per-unit formula as every other case.
                                                    // The window's own scale is the only term that
                                                    // differs from one view window to another.
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // The same radius serves both end rings, so the
                                                    // sides are parallel. basisPt and topPt are in the
                                                    // object's local frame.
                                                    rc = Model.objM[i].primData.radius;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    // Only zc fixes the plane of the ring; xc and yc
                                                    // move its centre within that plane. If basisPt and
                                                    // topPt differ in x or y, the two rings are offset
                                                    // sideways and the side lines slant.
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Each ring is built in the local x-y plane at the
                                                    // end point's z, turned by RT and then moved by bPt.
                                                    // RT comes before the bPt shift so the object turns
                                                    // about its own origin rather than the scene origin.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        // With xc and yc at 0 and rc 2: n = 0 gives (2, 0),
                                                        // n = 6 gives (0, 2), n = 12 gives (-2, 0) and n =
                                                        // 18 gives (0, -2). The ring is walked by increasing
                                                        // angle in the local x-y plane.
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        // The transformed point comes back as k2, and bPt is
                                                        // then added to it one component at a time. The
                                                        // front view reads only the x and y of the result.
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // The cast truncates toward zero. With xp 190,
                                                        // factor 4 and k2.x 5.3, X is 211 (211.2 truncated).
                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        // Subtracting from h flips model y so it grows
                                                        // upward on screen.
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    // Repeating the first point closes the ring;
                                                    // DrawLines itself leaves a shape open.
                                                    p1[nSegments] = p1[0];

                                                    // After this call p1 still holds the basis ring. It
                                                    // is read again only as the lower end of the six
                                                    // side lines further down.
                                                    g.DrawLines(blackPen, p1);

                                                    // The top ring keeps the same rc; only its centre
                                                    // moves to topPt, which keeps the two rings the same
                                                    // size.
                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // Same projection as the basis ring, so p1[k] and
                                                        // p2[k] belong to the same angle, k · 15°, on the
                                                        // two rings.
                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    // Both rings are complete before any side line is
                                                    // drawn, because each side line needs one point from
                                                    // each ring.
                                                    g.DrawLines(blackPen, p2);

                                                    // Six straight side lines at every fourth point, 60°
                                                    // apart, joining points of equal angle on the two
                                                    // rings.
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    // p1[24] is a copy of p1[0], so this call draws the
                                                    // 0° side line; indices 4 to 24 assume nSegments is
                                                    // 24.
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            // The tube is drawn in two complete passes over the
                                            // same buffers, one per radius. p1 and p2 therefore
                                            // hold the radius2 rings when this case ends.
                                            case primitiveType.TUBE:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // radius and radius2 give the two surfaces; each is
                                                    // drawn as a full cylinder with both end rings and
                                                    // six side lines, so the outline shows two
                                                    // concentric tubes.
                                                    rc = Model.objM[i].primData.radius;
                                                    // No order between radius and radius2 is assumed.
                                                    // Whichever is larger becomes the outer tube, and
                                                    // equal values draw the same tube twice.
                                                    r2c = Model.objM[i].primData.radius2;

                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // First pass, basis ring with rc. Apart from the
                                                    // radius this loop is identical to the cylinder's.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    // Top ring of the rc surface. It goes into p2 so
                                                    // that p1 still holds the matching basis ring for
                                                    // the side lines.
                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);

                                                    // Second pass with radius2. p1 and p2 are
                                                    // overwritten, so the side lines of the first pass
                                                    // have to be drawn before this point.
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // r2c replaces rc in both the cosine and the sine
                                                    // term. Centre and plane still come from basisPt, so
                                                    // the two basis rings are concentric.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    // Top ring of the r2c surface. It is concentric with
                                                    // the rc top ring drawn earlier, around the same
                                                    // topPt centre.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    // These side lines sit at the same ring angles as
                                                    // the rc ones, so in the local frame each pair of
                                                    // matching lines lies along a common radial
                                                    // direction.
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            // A tube segment is drawn as four open arcs, one for
                                            // each radius at each end, plus eight straight edges.
                                            // It draws no full rings, so p1 and p2 are not used
                                            // here.
                                            case primitiveType.TUBE_SEGMENT:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // sweepAngle is in radians, as it is divided by
                                                    // dAngle, which is 2π / 24.
                                                    double sweep = Model.objM[i].primData.sweepAngle;
                                                    // Twice as many steps as a full circle would use
                                                    // over the same angle. With sweep π/2 and dAngle
                                                    // π/12, nSegs1 is 12, so each arc has 13 points 7.5°
                                                    // apart.
                                                    int nSegs1 = (int)(2 * sweep / dAngle);
                                                    // At least three steps, so even a tiny or zero sweep
                                                    // gives an arc of four points. A negative sweep also
                                                    // ends up at three steps and is walked in the
                                                    // opposite direction.
                                                    if (nSegs1 < 3) nSegs1 = 3;
                                                    // Angular step between arc points. With sweep 0.2,
                                                    // the raw count 2 · 0.2 / (π/12) ≈ 1.53 truncates to
                                                    // 1 and is raised to 3, so dsweep is about 0.067.
                                                    double dsweep = sweep / nSegs1;
                                                    // Arcs are centred on the local +y axis: they run
                                                    // from π/2 - sweep/2 to π/2 + sweep/2.
                                                    double a0 = Math.PI / 2.0;

                                                    // Sized for this object's arc; every entry from 0 to
                                                    // nSegs1 is written before each DrawLines, so no
                                                    // padding is needed.
                                                    Point[] p9 = new Point[nSegs1 + 1];
                                                    // The outer loop picks the radius and the inner loop
                                                    // the end. Together they fill p9 four times and
                                                    // record its two end points each time.
                                                    for (int m = 1; m <= 2; m++)			// inner and outer surface
                                                    {
                                                        if (m == 1) rc = Model.objM[i].primData.radius;
                                                        else if (m == 2) rc = Model.objM[i].primData.radius2;

                                                        for (int l = 1; l <= 2; l++)		// upper and lower end of tube 
                                                        {
                                                            // l = 1 puts the arc at basisPt and l = 2 at topPt.
                                                            // Both arcs use the same radius and sweep, so their
                                                            // end points line up for the lengthwise edges.
                                                            if (l == 1)
                                                            {
                                                                xc = Model.objM[i].primData.basisPt.x;
                                                                // Only the y of cPt shifts the arc centre; its x and
                                                                // z are not used for tube segments.
                                                                yc = Model.objM[i].primData.basisPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.basisPt.z;
                                                            }
                                                            else
                                                            {
                                                                // The top arc gets the same cPt.y offset as the
                                                                // basis arc, so both ends of the segment move
                                                                // together.
                                                                xc = Model.objM[i].primData.topPt.x;
                                                                yc = Model.objM[i].primData.topPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.topPt.z;
                                                            }

                                                            // Inclusive bound: nSegs1 + 1 points, exactly the
                                                            // length of p9. With nSegs1 3, the angles are a0 -
                                                            // sweep/2 and then one third, two thirds and the
                                                            // full sweep further on.
                                                            for (n = 0; n <= nSegs1; n++)
                                                            {
                                                                ext3D temp = new ext3D();
                                                                // For n = 0 the angle is π/2 - sweep/2 and for n =
                                                                // nSegs1 it is π/2 + sweep/2, so p9[0] and
                                                                // p9[nSegs1] are the two ends of the arc.
                                                                double alpha = (n * dsweep) + a0 - 0.5 * sweep;
                                                                // With sweep π/2, rc 4 and centre (0, 0), n = 0
                                                                // gives 45° and the point (2.83, 2.83). n = nSegs1
                                                                // gives 135° and (-2.83, 2.83).
                                                                temp.x = xc + rc * Math.Cos(alpha);
                                                                temp.y = yc + rc * Math.Sin(alpha);
                                                                temp.z = zc;
                                                                temp.inUse = true;
                                                                // Arc points take RT and then bPt, exactly like ring
                                                                // points, so the arc follows the object's rotation
                                                                // and position.
                                                                ext3D t = Model.objM[i].RT.TransformCoord(temp);
                                                                t.x = t.x + Model.objM[i].bPt.x;
                                                                t.y = t.y + Model.objM[i].bPt.y;
                                                                t.z = t.z + Model.objM[i].bPt.z;

                                                                // Same projection as the other front-view cases. p9
                                                                // is rewritten in full for each of the four arcs, so
                                                                // no entry carries over from the previous arc.
                                                                p9[n].X = ((int)(xp + factor * t.x));
                                                                p9[n].Y = ((int)(h - (yp + factor * t.y)));
                                                            }
                                                            // Drawn open: an arc has no closing segment.
                                                            g.DrawLines(blackPen, p9);

                                                            // t1 to t4 come from the radius arcs and t5 to t8
                                                            // from the radius2 arcs. Odd numbers are the start
                                                            // of an arc and even numbers its end; t1, t2, t5 and
                                                            // t6 lie at basisPt, t3, t4, t7 and t8 at topPt.
                                                            if (m == 1 && l == 1)
                                                            {
                                                                // Stored before the next pass refills p9. The
                                                                // lengthwise edge t1–t3 then joins the start of the
                                                                // radius arc at basisPt to the start of the radius
                                                                // arc at topPt.
                                                                t1 = p9[0];
                                                                t2 = p9[nSegs1];
                                                            }
                                                            if (m == 1 && l == 2)
                                                            {
                                                                // End points of the radius arc at topPt, which pair
                                                                // with t1 and t2 for the lengthwise edges of that
                                                                // surface.
                                                                t3 = p9[0];
                                                                t4 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 1)
                                                            {
                                                                // End points of the radius2 arc at basisPt, which
                                                                // pair with t1 and t2 for the cut face at the basis
                                                                // end.
                                                                t5 = p9[0];
                                                                t6 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 2)
                                                            {
                                                                // Last of the four arcs. After this assignment all
                                                                // eight end points are set, and the eight straight
                                                                // edges below rely on that.
                                                                t7 = p9[0];
                                                                t8 = p9[nSegs1];
                                                            }
                                                        }
                                                    }
                                                    // The first four lines run along each surface from
                                                    // basis to top at both arc ends; the last four join
                                                    // the radius and radius2 arcs across the two cut
                                                    // faces.
                                                    g.DrawLine(blackPen, t1, t3);
                                                    g.DrawLine(blackPen, t2, t4);
                                                    g.DrawLine(blackPen, t5, t7);
                                                    g.DrawLine(blackPen, t6, t8);
                                                    g.DrawLine(blackPen, t1, t5);
                                                    g.DrawLine(blackPen, t2, t6);
                                                    g.DrawLine(blackPen, t3, t7);
                                                    g.DrawLine(blackPen, t4, t8);
                                                }
                                                break;
                                            case primitiveType.CONE:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // The base ring uses radius and the top ring
                                                    // radius2. A radius2 of zero collapses the top ring
                                                    // to one point, and the six side lines meet there.
                                                    double r = Model.objM[i].primData.radius;
                                                    double r2 = Model.objM[i].primData.radius2;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Basis ring with radius r. Apart from the local
                                                    // name of the radius, this is the same loop as the
                                                    // cylinder's.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r * Math.Cos(n * dAngle);
                                                        k1.y = yc + r * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    // Top ring with r2. With r 4 and r2 1, the side line
                                                    // at n = 4 runs from local (2, 3.46) on the base to
                                                    // (0.5, 0.87) on the top, before RT.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2 * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2 * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    // Side lines join points of equal angle on the two
                                                    // rings, so they follow straight lines on the cone
                                                    // surface.
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            // The cuboid takes its eight corners from
                                            // primData.surface, not from radii or sizes. RT turns
                                            // the corners and only bPt moves them; basisPt and
                                            // topPt play no part.
                                            case primitiveType.CUBOID:
                                                {
                                                    // Only the x and y of bPt are used here; they are
                                                    // added after RT, and the z of bPt has no effect in
                                                    // the front view.
                                                    xc = Model.objM[i].bPt.x;
                                                    yc = Model.objM[i].bPt.y;

                                                    // View origin only. bPt enters corner by corner
                                                    // through xc and yc.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // The eight corners are the four points of face s1
                                                    // and the four of face s2. They are turned by RT and
                                                    // are relative to bPt.
                                                    ext3D c0 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);
                                                    // factor multiplies the sum of bPt and the turned
                                                    // corner. With xp 190, factor 4, xc 10 and c0.x -2,
                                                    // the corner lands at X 222.
                                                    int xp0 = (int)(xp + factor * (xc + c0.x));
                                                    // Left unflipped here; h - yp0 is taken when the
                                                    // edges are drawn. With yp 100, factor 4, yc 10 and
                                                    // c0.y 3 this is 152, drawn at 248 when h is 400.
                                                    int yp0 = (int)(yp + factor * (yc + c0.y));

                                                    ext3D c1 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);
                                                    int xp1 = (int)(xp + factor * (xc + c1.x));
                                                    int yp1 = (int)(yp + factor * (yc + c1.y));

                                                    ext3D c2 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);
                                                    int xp2 = (int)(xp + factor * (xc + c2.x));
                                                    int yp2 = (int)(yp + factor * (yc + c2.y));

                                                    ext3D c3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);
                                                    int xp3 = (int)(xp + factor * (xc + c3.x));
                                                    int yp3 = (int)(yp + factor * (yc + c3.y));

                                                    // Corners of the second face. c4 to c7 are used only
                                                    // through the paired indices in the edge calls
                                                    // below.
                                                    ext3D c4 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);
                                                    int xp4 = (int)(xp + factor * (xc + c4.x));
                                                    int yp4 = (int)(yp + factor * (yc + c4.y));

                                                    ext3D c5 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);
                                                    int xp5 = (int)(xp + factor * (xc + c5.x));
                                                    int yp5 = (int)(yp + factor * (yc + c5.y));

                                                    ext3D c6 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);
                                                    int xp6 = (int)(xp + factor * (xc + c6.x));
                                                    int yp6 = (int)(yp + factor * (yc + c6.y));

                                                    ext3D c7 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);
                                                    int xp7 = (int)(xp + factor * (xc + c7.x));
                                                    int yp7 = (int)(yp + factor * (yc + c7.y));

                                                    // Corners are rounded to whole pixels before the
                                                    // flip, so all twelve edges share exactly the same
                                                    // end points. The first four lines close face s1 and
                                                    // the next four close face s2.
                                                    g.DrawLine(blackPen, (float)xp0, (float)(h - yp0), (float)xp1, (float)(h - yp1));
                                                    g.DrawLine(blackPen, (float)xp1, (float)(h - yp1), (float)xp2, (float)(h - yp2));
                                                    g.DrawLine(blackPen, (float)xp2, (float)(h - yp2), (float)xp3, (float)(h - yp3));
                                                    g.DrawLine(blackPen, (float)xp3, (float)(h - yp3), (float)xp0, (float)(h - yp0));
                                                    g.DrawLine(blackPen, (float)xp4, (float)(h - yp4), (float)xp5, (float)(h - yp5));
                                                    g.DrawLine(blackPen, (float)xp5, (float)(h - yp5), (float)xp6, (float)(h - yp6));
                                                    g.DrawLine(blackPen, (float)xp6, (float)(h - yp6), (float)xp7, (float)(h - yp7));
                                                    g.DrawLine(blackPen, (float)xp7, (float)(h - yp7), (float)xp4, (float)(h - yp4));
                                                    // The connectors pair s1.pt1 with s2.pt2, s1.pt2
                                                    // with s2.pt1, s1.pt3 with s2.pt4 and s1.pt4 with
                                                    // s2.pt3. The corners of s2 must be stored in this
                                                    // order relative to s1, or the four side edges cross
                                                    // the box instead of running along it.
                                                    g.DrawLine(blackPen, (float)xp0, (float)(h - yp0), (float)xp5, (float)(h - yp5));
                                                    g.DrawLine(blackPen, (float)xp1, (float)(h - yp1), (float)xp4, (float)(h - yp4));
                                                    g.DrawLine(blackPen, (float)xp2, (float)(h - yp2), (float)xp7, (float)(h - yp7));
                                                    g.DrawLine(blackPen, (float)xp3, (float)(h - yp3), (float)xp6, (float)(h - yp6));
                                                }
                                                break;
                                            // The full torus is drawn from five tube
                                            // cross-sections and four long curves, all built in
                                            // the object's local frame with the local z axis as
                                            // the torus axis.
                                            case primitiveType.TORUS:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;			// big radius
                                                    r2c = Model.objM[i].primData.radius2;		// little radius
                                                    // A sweep of 2π gives a closed ring of rings and
                                                    // long curves; smaller values give an open piece
                                                    // centred on the local +y axis.
                                                    double sweep1 = Model.objM[i].primData.sweepAngle;

                                                    dAngle = 2 * Math.PI / nSegments;
                                                    // For the full torus the tube circle is centred at
                                                    // (0, rc, 0) before rotation; cPt is not added in
                                                    // this view.
                                                    xc = 0;
                                                    yc = rc;
                                                    zc = 0;
                                                    // These two values serve the five rings. Both are
                                                    // recomputed for the long curves once the ring loop
                                                    // has finished.
                                                    double dangle2 = sweep1 / 4.0;
                                                    double angle2 = -0.5 * sweep1;
                                                    // Five tube cross-sections are spread evenly over
                                                    // the sweep, both ends included. With sweep π/2 they
                                                    // sit at -45°, -22.5°, 0°, 22.5° and 45°. With sweep
                                                    // 2π the first and last coincide at ±180°, so only
                                                    // four distinct rings show.
                                                    for (n = 0; n <= 4; n++)
                                                    {
                                                        Matrix3D RT3 = new Matrix3D();						// Local coordinate system of the polygon
                                                        // A fresh Matrix3D per ring, reset before RotZ, so
                                                        // the angle of one ring never accumulates into the
                                                        // next.
                                                        RT3.Reset();
                                                        // One rotation per ring about the local z axis. With
                                                        // sweep 2π the five calls use -π, -π/2, 0, π/2 and
                                                        // π.
                                                        RT3.RotZ(angle2 + n * dangle2);

                                                        for (int i2 = 0; i2 < nSegments; i2++)
                                                        {
                                                            ext3D temp = new ext3D();
                                                            temp.x = xc;								// temp point relative to x-y-z axis of polygon
                                                            // The circle lies in the local y-z plane with radius
                                                            // r2c around the point rc along y, so turning it
                                                            // about z carries it around the torus axis.
                                                            temp.y = yc + r2c * Math.Sin(i2 * dAngle);
                                                            // Before RotZ, i2 = 0 gives (0, rc, r2c) on the +z
                                                            // side of the tube, i2 = 6 gives (0, rc + r2c, 0) on
                                                            // its outer edge, i2 = 12 its -z side and i2 = 18
                                                            // its inner edge at rc - r2c.
                                                            temp.z = zc + r2c * Math.Cos(i2 * dAngle);
                                                            temp.inUse = true;
                                                            // Order matters: each ring is turned by its own
                                                            // angle first, then by the object's RT, then moved
                                                            // by bPt.
                                                            temp = RT3.TransformCoord(temp);

                                                            // From here the ring point follows the same RT, bPt
                                                            // and flip path as every other primitive in this
                                                            // view.
                                                            ext3D tTrans = Model.objM[i].RT.TransformCoord(temp);
                                                            tTrans.x = tTrans.x + Model.objM[i].bPt.x;
                                                            tTrans.y = tTrans.y + Model.objM[i].bPt.y;
                                                            tTrans.z = tTrans.z + Model.objM[i].bPt.z;

                                                            p1[i2].X = ((int)(xp + factor * tTrans.x));
                                                            p1[i2].Y = ((int)(h - (yp + factor * tTrans.y)));
                                                        }
                                                        p1[nSegments] = p1[0];
                                                        // Each ring is closed and drawn before the next
                                                        // RotZ, because all five rings share p1.
                                                        g.DrawLines(blackPen, p1);
                                                    }

                                                    // Steps for the four long curves grow with the
                                                    // sweep, as 24 · sweep / 2π. Sweep π gives 12 steps
                                                    // and 13 points; sweep 2π gives 24 steps and fills
                                                    // p1 exactly. The sweep must not exceed 2π, because
                                                    // ang above 24 would write past the 25 entries of
                                                    // p1.
                                                    int ang = (int)(nSegments * sweep1 / (2 * Math.PI));
                                                    // At least five steps, so small sweeps still draw a
                                                    // curve. A sweep of 0 gives dangle2 of 0, and every
                                                    // point of a curve falls on the same spot.
                                                    if (ang < 5) ang = 5;
                                                    // Curves start at π/2 - sweep/2, which centres them
                                                    // on the local +y axis where the middle ring lies.
                                                    angle2 = Math.PI / 2.0 - 0.5 * sweep1;
                                                    dangle2 = sweep1 / ang;
                                                    // Four curves trace the torus surface: the outer
                                                    // equator, the inner equator, and the lowest and
                                                    // highest lines at z = -r2c and z = +r2c.
                                                    for (n = 1; n <= 4; n++)
                                                    {
                                                        double r = rc;
                                                        double z = 0;
                                                        // mode1 only selects which of the four curves is
                                                        // built. It has nothing to do with the method's mode
                                                        // parameter.
                                                        int mode1 = n;
                                                        switch (mode1)
                                                        {
                                                            case 1:
                                                                // Outer equator. With rc 10 and r2c 2 the curve runs
                                                                // at radius 12 in the plane z = 0, through the i2 =
                                                                // 6 point of every ring.
                                                                r = rc + r2c;
                                                                z = 0;
                                                                break;
                                                            case 2:
                                                                // If r2c exceeds rc this radius turns negative and
                                                                // the inner curve is drawn on the opposite side of
                                                                // the axis.
                                                                r = rc - r2c;
                                                                z = 0;
                                                                break;
                                                            case 3:
                                                                r = rc;
                                                                // Lower curve at z = -r2c and radius rc, passing
                                                                // through the i2 = 12 point of each ring.
                                                                z = -r2c;
                                                                break;
                                                            case 4:
                                                                r = rc;
                                                                // Upper curve at z = +r2c and radius rc, passing
                                                                // through the i2 = 0 point of each ring.
                                                                z = r2c;
                                                                break;
                                                        }
                                                        // Entries 0 to ang are real curve points; the rest
                                                        // of p1 is filled below.
                                                        for (int i2 = 0; i2 <= ang; i2++)
                                                        {
                                                            // alpha runs from π/2 - sweep/2 to π/2 + sweep/2 in
                                                            // ang equal steps. With sweep π and ang 12 that is
                                                            // 0° to 180° in 15° steps.
                                                            double alpha = angle2 + i2 * dangle2;
                                                            ext3D temp = new ext3D();
                                                            temp.x = r * Math.Cos(alpha);
                                                            temp.y = r * Math.Sin(alpha);
                                                            // z stays fixed along one curve, so each curve is a
                                                            // circular arc of radius r in a plane parallel to
                                                            // the local x-y plane.
                                                            temp.z = z;
                                                            temp.inUse = true;

                                                            // Curve points go straight from the local frame
                                                            // through RT and bPt. No per-point rotation like the
                                                            // rings' RT3 is needed, because alpha already places
                                                            // each point around the axis.
                                                            ext3D tTrans = Model.objM[i].RT.TransformCoord(temp);
                                                            tTrans.x = tTrans.x + Model.objM[i].bPt.x;
                                                            tTrans.y = tTrans.y + Model.objM[i].bPt.y;
                                                            tTrans.z = tTrans.z + Model.objM[i].bPt.z;

                                                            p1[i2].X = ((int)(xp + factor * tTrans.x));
                                                            p1[i2].Y = ((int)(h - (yp + factor * tTrans.y)));
                                                        }
                                                        // DrawLines always draws all 25 entries of p1, so
                                                        // the unused tail is filled with p1[ang - 1]. The
                                                        // stroke from p1[ang] back to p1[ang - 1] retraces
                                                        // the last segment and the rest have zero length, so
                                                        // nothing new shows. When ang is 24 the curve fills
                                                        // every slot and this loop does not run.
                                                        for (int i2 = ang + 1; i2 <= nSegments; i2++)
                                                        {
                                                            // With ang 5, entries 6 to 24 all become p1[4],
                                                            // while p1[5] stays the true end of the curve.
                                                            p1[i2] = p1[ang - 1];
                                                        }
                                                        // Each of the four curves is drawn before the next
                                                        // one overwrites p1.
                                                        g.DrawLines(blackPen, p1);
                                                    }
                                                }
                                                break;
                                            // Both segment kinds share one path. It differs from
                                            // the full torus mainly in adding cPt to every ring
                                            // and curve point before RT.
                                            case primitiveType.TORUS_SEGMENT:
                                            case primitiveType.TORUS_SEGMENT_2:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;			// big radius
                                                    r2c = Model.objM[i].primData.radius2;		// little radius
                                                    double sweep1 = Model.objM[i].primData.sweepAngle;

                                                    dAngle = 2 * Math.PI / nSegments;
                                                    // For segments each ring is shifted by cPt after its
                                                    // own rotation and before RT, so cPt is an offset in
                                                    // the object's local frame.
                                                    xc = Model.objM[i].cPt.x;
                                                    yc = Model.objM[i].cPt.y;
                                                    zc = Model.objM[i].cPt.z;
                                                    // Five rings from -sweep/2 to +sweep/2, as for the
                                                    // full torus.
                                                    double dangle2 = sweep1 / 4.0;
                                                    double angle2 = -0.5 * sweep1;
                                                    for (n = 0; n <= 4; n++)
                                                    {
                                                        Matrix3D RT1 = new Matrix3D();						// Local coordinate system of the polygon
                                                        RT1.Reset();
                                                        // RotZ on a freshly reset matrix, so ring n sits at
                                                        // exactly angle2 + n · dangle2. With sweep π/3 that
                                                        // is -30°, -15°, 0°, 15° and 30°.
                                                        RT1.RotZ(angle2 + n * dangle2);
                                                        for (int i2 = 0; i2 < nSegments; i2++)
                                                        {
                                                            ext3D temp = new ext3D();
                                                            temp.x = 0;								// temp point relative to x-y-z axis of polygon
                                                            // rc is written into y directly, where the full
                                                            // torus went through yc. The cPt offset is applied
                                                            // after the rotation instead.
                                                            temp.y = rc + r2c * Math.Sin(i2 * dAngle);
                                                            temp.z = r2c * Math.Cos(i2 * dAngle);
                                                            temp.inUse = true;

                                                            // cPt is added after RT1 so every ring turns about
                                                            // the local origin and all of them then move
                                                            // together.
                                                            ext3D temp2 = RT1.TransformCoord(temp);
                                                            temp2.x = temp2.x + xc;
                                                            temp2.y = temp2.y + yc;
                                                            temp2.z = temp2.z + zc;
                                                            // After the ring rotation and the cPt shift, RT
                                                            // turns the point into the object's orientation and
                                                            // bPt then places it.
                                                            ext3D tTrans = Model.objM[i].RT.TransformCoord(temp2);
                                                            tTrans.x = tTrans.x + Model.objM[i].bPt.x;
                                                            tTrans.y = tTrans.y + Model.objM[i].bPt.y;
                                                            tTrans.z = tTrans.z + Model.objM[i].bPt.z;

                                                            p1[i2].X = ((int)(xp + factor * tTrans.x));
                                                            p1[i2].Y = ((int)(h - (yp + factor * tTrans.y)));
                                                        }
                                                        p1[nSegments] = p1[0];
                                                        g.DrawLines(blackPen, p1);
                                                    }

                                                    // Same step rule as the full torus: ang = 24 · sweep
                                                    // / 2π, at least 5, and the sweep may not exceed 2π
                                                    // because p1 holds 25 points.
                                                    int ang = (int)(nSegments * sweep1 / (2 * Math.PI));
                                                    if (ang < 5) ang = 5;
                                                    // Curves are centred at π/2 again. With sweep π/3,
                                                    // ang is raised to 5 and dangle2 is 12°, so each
                                                    // curve runs from 60° to 120°.
                                                    angle2 = Math.PI / 2.0 - 0.5 * sweep1;
                                                    dangle2 = sweep1 / ang;
                                                    for (n = 1; n <= 4; n++)
                                                    {
                                                        double r = rc;
                                                        double z = 0;
                                                        int mode1 = n;
                                                        switch (mode1)
                                                        {
                                                            case 1:
                                                                r = rc + r2c;
                                                                z = 0;
                                                                break;
                                                            case 2:
                                                                r = rc - r2c;
                                                                z = 0;
                                                                break;
                                                            case 3:
                                                                r = rc;
                                                                z = -r2c;
                                                                break;
                                                            case 4:
                                                                r = rc;
                                                                z = r2c;
                                                                break;
                                                        }
                                                        for (int i2 = 0; i2 <= ang; i2++)
                                                        {
                                                            double alpha = angle2 + i2 * dangle2;
                                                            ext3D temp = new ext3D();
                                                            // z is not set here. It is assigned z + zc two lines
                                                            // further down, after the x and y shift.
                                                            temp.x = r * Math.Cos(alpha);
                                                            temp.y = r * Math.Sin(alpha);
                                                            temp.inUse = true;
                                                            // The long curves get the same cPt shift as the
                                                            // rings, so curves and rings stay joined.
                                                            temp.x = temp.x + xc;
                                                            temp.y = temp.y + yc;
                                                            temp.z = z + zc;
                                                            ext3D temp1 = Model.objM[i].RT.TransformCoord(temp);
                                                            temp1.x = temp1.x + Model.objM[i].bPt.x;
                                                            temp1.y = temp1.y + Model.objM[i].bPt.y;
                                                            temp1.z = temp1.z + Model.objM[i].bPt.z;
                                                            // Same projection as elsewhere in the front view.
                                                            // Entries 0 to ang of p1 hold the curve until the
                                                            // padding below fills the rest.
                                                            p1[i2].X = ((int)(xp + factor * temp1.x));
                                                            p1[i2].Y = ((int)(h - (yp + factor * temp1.y)));
                                                        }
                                                        // Pads the tail of p1 with p1[ang - 1] so the
                                                        // fixed-length DrawLines adds only a retraced
                                                        // segment.
                                                        for (int i2 = ang + 1; i2 <= nSegments; i2++)
                                                        {
                                                            p1[i2] = p1[ang - 1];
                                                        }
                                                        g.DrawLines(blackPen, p1);
                                                    }
                                                }
                                                break;
                                            // Prisms are drawn from a run of cross-sections in
                                            // objED. Each of the sectionLength sections is
                                            // outlined on its own, and then the first two are
                                            // joined by straight long edges.
                                            case primitiveType.PRISM:
                                            case primitiveType.PRISM_QUAD_STRIP:
                                                {
                                                    // The prism's bPt is added in pixel space after RT,
                                                    // as xc + t.x, so pData points are relative to bPt.
                                                    xc = Model.objM[i].bPt.x;
                                                    yc = Model.objM[i].bPt.y;

                                                    // View origin only. bPt enters through xc and yc for
                                                    // each pData point.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // sectionLength consecutive objED entries from
                                                    // crossSectionIdx each describe one cross-section.
                                                    int sectionLength = ((int)(Model.objM[i].primData.sectionLength));
                                                    if (Model.objM[i].primType == primitiveType.TWIST) sectionLength = 2;
                                                    // Index of the first section. With crossSectionIdx 7
                                                    // and sectionLength 3, the objED entries 7, 8 and 9
                                                    // are drawn.
                                                    int crossSectionIdx = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    for (int j = 0; j < sectionLength; j++)
                                                    {
                                                        // z1 is where this section's points start in pData
                                                        // and M how many there are.
                                                        int z1 = ((int)(Model.objED[crossSectionIdx + j].pDataIdx));
                                                        int M = ((int)(Model.objED[crossSectionIdx + j].elemLength));
                                                        // Only POLYGON and QUAD_STRIP sections are outlined.
                                                        // Any other element type in the run is skipped
                                                        // without notice.
                                                        elementType shape = Model.objED[crossSectionIdx + j].elemType;
                                                        switch (shape)
                                                        {
                                                            // A POLYGON section is drawn point by point;
                                                            // DrawLines leaves it open unless its last point
                                                            // repeats its first.
                                                            case elementType.POLYGON:
                                                                {
                                                                    // polygon of section j
                                                                    Point[] p0 = new Point[M];

                                                                    for (n = 0; n < M; n++)
                                                                    {
                                                                        // Each point goes through RT only, and bPt is added
                                                                        // inside the pixel formula. With xp 190, factor 4,
                                                                        // xc 10 and t.x 1.5, X is 236.
                                                                        ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + n]);
                                                                        p0[n].X = ((int)(xp + factor * (xc + t.x)));
                                                                        p0[n].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                    }
                                                                    // An open polyline of M points and M - 1 segments. A
                                                                    // section stored with its first point repeated at
                                                                    // the end appears closed.
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                            // A quad strip stores its points interleaved: even
                                                            // indices run along one side and odd indices along
                                                            // the other. The first and last pairs are the
                                                            // strip's end rungs.
                                                            case elementType.QUAD_STRIP:
                                                                {
                                                                    // draw first and last two points
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[z1]);
                                                                    float x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y1 = ((float)(h - (yp + factor * (yc + t.y))));

                                                                    ext3D t9 = Model.objM[i].RT.TransformCoord(Model.pData[z1 + 1]);
                                                                    float x2 = ((float)(xp + factor * (xc + t9.x)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t9.y))));

                                                                    // Drawn with float coordinates, so unlike the
                                                                    // polyline points these rung ends are not truncated
                                                                    // to whole pixels.
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);

                                                                    // M must be at least 2; the closing rung uses the
                                                                    // final two points.
                                                                    t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + M - 2]);
                                                                    x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    y1 = ((float)(h - (yp + factor * (yc + t.y))));

                                                                    t9 = Model.objM[i].RT.TransformCoord(Model.pData[z1 + M - 1]);
                                                                    x2 = ((float)(xp + factor * (xc + t9.x)));
                                                                    y2 = ((float)(h - (yp + factor * (yc + t9.y))));

                                                                    // Second rung, from point M - 2 to point M - 1; with
                                                                    // M 8 these are points 6 and 7.
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);

                                                                    // Half of M entries, one for each even index. M must
                                                                    // be even: an odd M has (M + 1) / 2 even indices,
                                                                    // one more than p0 holds. For M = 8 the even loop
                                                                    // writes pData points 0, 2, 4 and 6 into p0[0] to
                                                                    // p0[3].
                                                                    Point[] p0 = new Point[M / 2];
                                                                    int v = 0;
                                                                    // Even loop. With M 8, n runs 0, 2, 4 and 6, and v
                                                                    // ends at 4, the length of p0.
                                                                    for (n = 0; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (xc + t.x)));
                                                                        p0[v].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                        v++;
                                                                    }
                                                                    // Polyline along the even side of the strip, open at
                                                                    // both ends; the rungs drawn above close those ends.
                                                                    g.DrawLines(blackPen, p0);

                                                                    // Reuses p0 for the odd side; with M even both sides
                                                                    // have the same length, so every entry is
                                                                    // overwritten.
                                                                    v = 0;
                                                                    for (n = 1; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (xc + t.x)));
                                                                        p0[v].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                        v++;
                                                                    }
                                                                    // Polyline along the odd side. Together with the two
                                                                    // rungs and the even side, it completes the outline
                                                                    // of the strip.
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                        }
                                                    }

                                                    // The long edges between the first two sections. The
                                                    // prism needs sections at crossSectionIdx and
                                                    // crossSectionIdx + 1, and the type of the first
                                                    // decides how they are joined.
                                                    elementType zh = Model.objED[crossSectionIdx].elemType;
                                                    // Only the first section's element type is checked;
                                                    // the second section is read as if it had the same
                                                    // layout.
                                                    switch (zh)
                                                    {
                                                        // Polygon sections get one straight long edge for
                                                        // each point of the first section.
                                                        case elementType.POLYGON:
                                                            {
                                                                // draw extreme points
                                                                int pp1 = ((int)(Model.objED[crossSectionIdx].pDataIdx));
                                                                int pp2 = ((int)(Model.objED[crossSectionIdx + 1].pDataIdx));
                                                                // M is the first section's length. With M 4 the
                                                                // point pairs are 0–3, 1–2, 2–1 and 3–0.
                                                                int M = ((int)(Model.objED[crossSectionIdx].elemLength));
                                                                for (n = 0; n < M; n++)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    // Point n of the first section is joined to point M
                                                                    // - 1 - n of the second, so the second section's
                                                                    // points are expected in reverse order. M comes from
                                                                    // the first section, and the second section must
                                                                    // have at least as many points.
                                                                    ext3D t15 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + M - 1 - n]);
                                                                    float x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y1 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x2 = ((float)(xp + factor * (xc + t15.x)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t15.y))));
                                                                    // Float coordinates, not truncated like the section
                                                                    // polylines, so long edges can end a fraction of a
                                                                    // pixel away from the polyline corners.
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);
                                                                }
                                                            }
                                                            break;
                                                        case elementType.QUAD_STRIP:
                                                            {
                                                                int pp1 = ((int)(Model.objED[crossSectionIdx].pDataIdx));
                                                                int pp2 = ((int)(Model.objED[crossSectionIdx + 1].pDataIdx));
                                                                // With M 4, the two loops below draw pp1+0 to pp2+1,
                                                                // pp1+2 to pp2+3, then pp2+0 to pp1+1 and pp2+2 to
                                                                // pp1+3.
                                                                int M = ((int)(Model.objED[crossSectionIdx].elemLength));
                                                                // Each even point of the first section is joined to
                                                                // the next odd point of the second; the loop below
                                                                // does the same the other way round.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    ext3D t15 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n + 1]);
                                                                    float x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y1 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x2 = ((float)(xp + factor * (xc + t15.x)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t15.y))));
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);
                                                                }

                                                                // Mirror of the previous loop, starting from the
                                                                // second section's even points.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n]);
                                                                    ext3D t15 = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n + 1]);
                                                                    float x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y1 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x2 = ((float)(xp + factor * (xc + t15.x)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t15.y))));
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);
                                                                }
                                                            }
                                                            break;
                                                    }
                                                }
                                                break;
                                            // Outlines come from the contour list, one polyline
                                            // per contour. Extrusion edges are then taken from the
                                            // first contour's element list.
                                            case primitiveType.PRISM_LINE_ARC:
                                                {
                                                    xc = Model.objM[i].bPt.x;
                                                    yc = Model.objM[i].bPt.y;

                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // q1 is the current contour. Each pass draws that
                                                    // contour's polygon and then steps to nextContour.
                                                    int q1 = ((int)(Model.objM[i].primData.contourDataIdx));
                                                    // Contours form a linked list through nextContour,
                                                    // starting at contourDataIdx. An index of 0 or below
                                                    // ends the list, so slot 0 of objCD never holds a
                                                    // contour that gets drawn.
                                                    while (q1 > 0)
                                                    {
                                                        // A contour slot that is not in use also ends the
                                                        // walk, so contours after it in the list are not
                                                        // drawn.
                                                        if (Model.objCD[q1].inUse && q1 > 0)
                                                        {
                                                            // Each contour refers to one objED entry that holds
                                                            // its polygon; h1 is that entry's index.
                                                            int h1 = ((int)(Model.objCD[q1].polygonDataIdx));
                                                            int eIdx = ((int)(Model.objED[h1].pDataIdx));
                                                            int l = ((int)(Model.objED[h1].elemLength));
                                                            // The polygon's type, length and pData start all
                                                            // come from that single objED entry.
                                                            elementType h2 = Model.objED[h1].elemType;
                                                            if (h2 == elementType.POLYGON)
                                                            {
                                                                // Sized to the polygon's length l, so every slot is
                                                                // written and nothing is left over from an earlier
                                                                // contour.
                                                                Point[] p11 = new Point[l];
                                                                for (int a1 = 0; a1 < l; a1++)
                                                                {
                                                                    // Polygon points take RT, then the bPt x and y
                                                                    // offset inside the pixel formula, the same as prism
                                                                    // sections.
                                                                    ext3D temp = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a1]);
                                                                    p11[a1].X = ((int)(xp + factor * (xc + temp.x)));
                                                                    p11[a1].Y = ((int)(h - (yp + factor * (yc + temp.y))));
                                                                }
                                                                g.DrawLines(blackPen, p11);
                                                            }
                                                            else
                                                            {
                                                                // Any element type other than POLYGON raises a
                                                                // message box for that contour, and the walk still
                                                                // moves on to the next one.
                                                                MessageBox.Show("error: unexpected case in function 'draw PRISM_LINE_ARC'");
                                                            }
                                                            // Advances to the next contour. A value of 0 or
                                                            // below stops the loop when it is tested again.
                                                            q1 = Model.objCD[q1].nextContour;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    // Edges along the extrusion are drawn for the first
                                                    // contour of the list only.
                                                    int q = ((int)(Model.objM[i].primData.contourDataIdx));
                                                    // continue leaves both switches and moves on to the
                                                    // next object, so no extrusion edges are drawn when
                                                    // the first contour is not in use or its index is 0
                                                    // or below.
                                                    if (!Model.objCD[q].inUse) continue;
                                                    if (q <= 0) continue;
                                                    // Distance from basis to top along the local z axis;
                                                    // each extrusion edge runs from a contour point to
                                                    // the same point moved by this amount down the local
                                                    // z axis.
                                                    double zz = Model.objM[i].primData.topPt.z - Model.objM[i].primData.basisPt.z;
                                                    // Elements of the contour are walked through
                                                    // nextElemIdx until an index of 0 or below.
                                                    int elem = Model.objCD[q].elemDataIdx;
                                                    while (elem > 0)
                                                    {
                                                        // eIdx is where this element's points start in
                                                        // pData. Lines read one point from there and arcs
                                                        // read the second or third.
                                                        int eIdx = ((int)(Model.objED[elem].pDataIdx));
                                                        // elemOrient is tested only for its sign; zero
                                                        // counts as not positive and takes the else branch.
                                                        int orient = ((int)(Model.objED[elem].elemOrient));
                                                        ext3D pt;
                                                        ext3D t;
                                                        // The first switch picks the contour point pt and
                                                        // its turned copy t; the second switch draws the
                                                        // edge from them.
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                                // A line contributes its first point whatever its
                                                                // orientation.
                                                                if (orient > 0) { pt = Model.pData[eIdx]; }
                                                                else { pt = Model.pData[eIdx]; }
                                                                t = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                // An arc gives its second point when elemOrient is
                                                                // positive and its third otherwise, so every arc
                                                                // yields exactly one extrusion edge.
                                                                if (orient > 0) { pt = Model.pData[eIdx + 1]; }
                                                                else { pt = Model.pData[eIdx + 2]; }
                                                                t = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            default:
                                                                // Other element types pick their first point, but
                                                                // the switch below draws no edge for them.
                                                                pt = Model.pData[eIdx];
                                                                t = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                        }
                                                        // Only LINE, ARC and ARC2 elements draw an edge;
                                                        // every other type only advances the walk.
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                {
                                                                    ext3D t9 = pt;
                                                                    // The end point is moved down by zz before the same
                                                                    // RT transform is applied, so both ends of the edge
                                                                    // get the same rotation.
                                                                    t9.z = pt.z - zz;
                                                                    t9 = Model.objM[i].RT.TransformCoord(t9);
                                                                    // Upper end from t and lower end from t9. Both get
                                                                    // the bPt x and y offset and the flip against h.
                                                                    float x1 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y1 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x2 = ((float)(xp + factor * (xc + t9.x)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t9.y))));
                                                                    g.DrawLine(blackPen, x1, y1, x2, y2);
                                                                }
                                                                break;
                                                        }
                                                        // Next element of the first contour; a value of 0 or
                                                        // below ends the walk.
                                                        elem = Model.objED[elem].nextElemIdx;
                                                    }
                                                }
                                                break;
                                            // Faces are followed through nextElemIdx from
                                            // crossSectionIdx until an index of 0 or below. Each
                                            // POLYGON face is drawn as an open polyline; other
                                            // types are skipped without notice.
                                            case primitiveType.POLYEDER:
                                                {
                                                    // bPt x and y, added after RT inside the pixel
                                                    // formula, as for prisms.
                                                    xc = Model.objM[i].bPt.x;
                                                    yc = Model.objM[i].bPt.y;

                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // crossSectionIdx is the first face of the list
                                                    // here, not the first of a fixed run of sections.
                                                    int h3 = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    while (h3 > 0)
                                                    {
                                                        // Each face is one objED entry whose pDataIdx and
                                                        // elemLength give its points in pData.
                                                        int eIdx = ((int)(Model.objED[h3].pDataIdx));
                                                        int l = ((int)(Model.objED[h3].elemLength));
                                                        elementType h2 = Model.objED[h3].elemType;
                                                        if (h2 == elementType.POLYGON)
                                                        {
                                                            // Sized to this face's length, so faces of different
                                                            // sizes each get a fully written array.
                                                            Point[] p11 = new Point[l];
                                                            for (int a1 = 0; a1 < l; a1++)
                                                            {
                                                                ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a1]);
                                                                p11[a1].X = ((int)(xp + factor * (xc + t.x)));
                                                                p11[a1].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                            }
                                                            // Open polyline; a face appears closed only if its
                                                            // last point repeats its first.
                                                            g.DrawLines(blackPen, p11);
                                                        }
                                                        // nextElemIdx links the faces; h3 at 0 or below ends
                                                        // the walk.
                                                        h3 = Model.objED[h3].nextElemIdx;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Side view: the horizontal screen axis is model z from z0, the vertical is
                    // model y flipped against the window height as in the front view.
                    case viewDirection.SIDE_VIEW_LEFT:
                        {
                            // Height for the y flip, taken from the window's outer bounds, as in
                            // the front view.
                            Rectangle rect = Model.viewWindow[viewNr].Bounds;
                            double h = rect.Height;

                            double xc = 0;
                            double yc = 0;
                            double zc = 0;
                            double rc = 0;
                            double r2c = 0;
                            // Only one view block runs per call, so these locals always start at
                            // 0, and the step at 15°, for the side view.
                            double dAngle = 2 * Math.PI / nSegments;

                            // Same object filter as the front view: slots 1 to lastMicrobe that
                            // are in use, selected and of type MICROBE.
                            for (int i = 1; i <= Model.lastMicrobe; i++)
                            {
                                if (Model.objM[i].inUse && Model.objM[i].selected)
                                {
                                    if (Model.objM[i].objType == objectType.MICROBE)
                                    {
                                        int xp;
                                        int yp;
                                        double factor;
                                        int n;

                                        // The cases build the same shapes as in the front view,
                                        // with model z taking the place of model x on the
                                        // horizontal axis.
                                        switch (Model.objM[i].primType)
                                        {
                                            case primitiveType.SPHERE:
                                                {
                                                    // Sphere outline as in the front view with z in
                                                    // place of x: the left edge is at zc - rc and the
                                                    // top edge at yc + rc before the flip.
                                                    yc = Model.objM[i].bPt.y;
                                                    zc = Model.objM[i].bPt.z;
                                                    rc = Model.objM[i].objSize;
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
                                                    // Horizontal origin is z0, so the left edge is one
                                                    // radius before the centre along z.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh + factor * (zc - rc));
                                                    // With y0 100, dv 0, factor 4, yc 10 and rc 5, yp is
                                                    // 160, so with h 400 the circle's top edge is at
                                                    // 240. Its horizontal place comes from zc.
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv + factor * (yc + rc));
                                                    // Diameter truncated to whole pixels: rc 2.6 with
                                                    // factor 4 gives 20, not 20.8.
                                                    int width = ((int)(2 * factor * rc));
                                                    g.DrawEllipse(blackPen, (float)xp, (float)(h - yp), (float)width, (float)width);
                                                }
                                                break;
                                            case primitiveType.CYLINDER:
                                            case primitiveType.CYLINDER_BEVELLED:
                                                {
                                                    // Horizontal origin is z0; each point below uses its
                                                    // z for the screen x.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    // Vertical origin before the flip; each ring point
                                                    // becomes h - (yp + factor · y).
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // Model z goes right on screen and model y up.
                                                        p1[n].X = ((int)(xp + factor * k2.z));
                                                        // With h 400, yp 100, factor 4 and k2.y 5, the point
                                                        // sits at screen y 280.
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    // Closing point, as in the front view. The sixth
                                                    // side line also reads index 24.
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.z));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    // Six side lines at every fourth ring point; index
                                                    // 24 repeats index 0.
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            case primitiveType.TUBE:
                                                {
                                                    // Horizontal origin from z0, so model z = 0 lands z0
                                                    // - dh pixels from the left.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Both surfaces get full rings and side lines, as in
                                                    // the front view.
                                                    rc = Model.objM[i].primData.radius;
                                                    r2c = Model.objM[i].primData.radius2;

                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // With xp 90, factor 4 and k2.z 3, the point's X is
                                                        // 102.
                                                        p1[n].X = ((int)(xp + factor * k2.z));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.z));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);

                                                    // Second pass with radius2 overwrites p1 and p2,
                                                    // after the first set of side lines is drawn.
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Basis ring of the radius2 surface. It overwrites
                                                    // p1 now that the rc side lines are drawn.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.z));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.z));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;

                                            case primitiveType.TUBE_SEGMENT:
                                                {
                                                    // z0 gives the horizontal origin and y0 the vertical
                                                    // one before the flip.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    double sweep = Model.objM[i].primData.sweepAngle;
                                                    // Same step rule as in the front view: twice the
                                                    // density of a full circle over the sweep, never
                                                    // fewer than 3.
                                                    int nSegs1 = (int)(2 * sweep / dAngle);
                                                    if (nSegs1 < 3) nSegs1 = 3;
                                                    double dsweep = sweep / nSegs1;
                                                    double a0 = Math.PI / 2.0;

                                                    // One buffer serves all four arcs of this object;
                                                    // its length nSegs1 + 1 matches each arc exactly.
                                                    Point[] p9 = new Point[nSegs1 + 1];
                                                    for (int m = 1; m <= 2; m++)			// inner and outer surface
                                                    {
                                                        if (m == 1) rc = Model.objM[i].primData.radius;
                                                        else if (m == 2) rc = Model.objM[i].primData.radius2;

                                                        for (int l = 1; l <= 2; l++)		// upper and lower end of tube 
                                                        {
                                                            if (l == 1)
                                                            {
                                                                xc = Model.objM[i].primData.basisPt.x;
                                                                // Only cPt.y moves the arc centre, as in the front
                                                                // view.
                                                                yc = Model.objM[i].primData.basisPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.basisPt.z;
                                                            }
                                                            else
                                                            {
                                                                xc = Model.objM[i].primData.topPt.x;
                                                                yc = Model.objM[i].primData.topPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.topPt.z;
                                                            }

                                                            for (n = 0; n <= nSegs1; n++)
                                                            {
                                                                ext3D temp = new ext3D();
                                                                // Runs from π/2 - sweep/2 to π/2 + sweep/2, so the
                                                                // first and last points are the arc ends stored in
                                                                // t1 to t8.
                                                                double angle = (n * dsweep) + a0 - 0.5 * sweep;
                                                                temp.x = xc + rc * Math.Cos(angle);
                                                                temp.y = yc + rc * Math.Sin(angle);
                                                                temp.z = zc;
                                                                temp.inUse = true;
                                                                ext3D t = Model.objM[i].RT.TransformCoord(temp);
                                                                t.x = t.x + Model.objM[i].bPt.x;
                                                                t.y = t.y + Model.objM[i].bPt.y;
                                                                t.z = t.z + Model.objM[i].bPt.z;

                                                                // Arc points are projected with z across and y up.
                                                                // An arc whose points all share one final z
                                                                // therefore shows as a vertical stroke in this view.
                                                                p9[n].X = ((int)(xp + factor * t.z));
                                                                p9[n].Y = ((int)(h - (yp + factor * t.y)));
                                                            }
                                                            // Open arc with no closing point, drawn before p9 is
                                                            // refilled for the next arc.
                                                            g.DrawLines(blackPen, p9);

                                                            if (m == 1 && l == 1)
                                                            {
                                                                t1 = p9[0];
                                                                t2 = p9[nSegs1];
                                                            }
                                                            if (m == 1 && l == 2)
                                                            {
                                                                t3 = p9[0];
                                                                t4 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 1)
                                                            {
                                                                t5 = p9[0];
                                                                t6 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 2)
                                                            {
                                                                t7 = p9[0];
                                                                t8 = p9[nSegs1];
                                                            }
                                                        }
                                                    }
                                                    // Edges along each surface first, then across the
                                                    // two cut faces between radius and radius2.
                                                    g.DrawLine(blackPen, t1, t3);
                                                    g.DrawLine(blackPen, t2, t4);
                                                    g.DrawLine(blackPen, t5, t7);
                                                    g.DrawLine(blackPen, t6, t8);
                                                    g.DrawLine(blackPen, t1, t5);
                                                    g.DrawLine(blackPen, t2, t6);
                                                    g.DrawLine(blackPen, t3, t7);
                                                    g.DrawLine(blackPen, t4, t8);
                                                }
                                                break;

                                            case primitiveType.CONE:
                                                {
                                                    // Horizontal origin from z0 and vertical from y0, as
                                                    // for the other side-view primitives.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Base ring radius and top ring radius2, as in the
                                                    // front view.
                                                    double r = Model.objM[i].primData.radius;
                                                    double r2 = Model.objM[i].primData.radius2;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r * Math.Cos(n * dAngle);
                                                        k1.y = yc + r * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // Base ring projected with z across and y flipped
                                                        // upward.
                                                        p1[n].X = ((int)(xp + factor * k2.z));
                                                        p1[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2 * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2 * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // Top ring with r2, same projection, so p1[k] and
                                                        // p2[k] share the angle k · 15° for the side lines.
                                                        p2[n].X = ((int)(xp + factor * k2.z));
                                                        p2[n].Y = ((int)(h - (yp + factor * k2.y)));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;

                                            case primitiveType.CUBOID:
                                                {
                                                    // In this view the cuboid uses the z and y of bPt;
                                                    // its x has no effect.
                                                    zc = Model.objM[i].bPt.z;
                                                    yc = Model.objM[i].bPt.y;

                                                    // View origin only; bPt enters through zc and yc for
                                                    // each corner.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    ext3D c0 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);
                                                    // With xp 90, factor 4, zc 5 and c0.z 1, the
                                                    // corner's X is 114.
                                                    int xp0 = (int)(xp + factor * (zc + c0.z));
                                                    // Left unflipped until the edges are drawn, as in
                                                    // the front view.
                                                    int yp0 = (int)(yp + factor * (yc + c0.y));

                                                    ext3D c1 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);
                                                    int xp1 = (int)(xp + factor * (zc + c1.z));
                                                    int yp1 = (int)(yp + factor * (yc + c1.y));

                                                    ext3D c2 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);
                                                    int xp2 = (int)(xp + factor * (zc + c2.z));
                                                    int yp2 = (int)(yp + factor * (yc + c2.y));

                                                    ext3D c3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);
                                                    int xp3 = (int)(xp + factor * (zc + c3.z));
                                                    int yp3 = (int)(yp + factor * (yc + c3.y));

                                                    ext3D c4 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);
                                                    int xp4 = (int)(xp + factor * (zc + c4.z));
                                                    int yp4 = (int)(yp + factor * (yc + c4.y));

                                                    ext3D c5 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);
                                                    int xp5 = (int)(xp + factor * (zc + c5.z));
                                                    int yp5 = (int)(yp + factor * (yc + c5.y));

                                                    ext3D c6 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);
                                                    int xp6 = (int)(xp + factor * (zc + c6.z));
                                                    int yp6 = (int)(yp + factor * (yc + c6.y));

                                                    ext3D c7 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);
                                                    int xp7 = (int)(xp + factor * (zc + c7.z));
                                                    int yp7 = (int)(yp + factor * (yc + c7.y));

                                                    // Corners are rounded to whole pixels before the
                                                    // flip; the first eight lines close faces s1 and s2.
                                                    g.DrawLine(blackPen, (float)xp0, (float)(h - yp0), (float)xp1, (float)(h - yp1));
                                                    g.DrawLine(blackPen, (float)xp1, (float)(h - yp1), (float)xp2, (float)(h - yp2));
                                                    g.DrawLine(blackPen, (float)xp2, (float)(h - yp2), (float)xp3, (float)(h - yp3));
                                                    g.DrawLine(blackPen, (float)xp3, (float)(h - yp3), (float)xp0, (float)(h - yp0));
                                                    g.DrawLine(blackPen, (float)xp4, (float)(h - yp4), (float)xp5, (float)(h - yp5));
                                                    g.DrawLine(blackPen, (float)xp5, (float)(h - yp5), (float)xp6, (float)(h - yp6));
                                                    g.DrawLine(blackPen, (float)xp6, (float)(h - yp6), (float)xp7, (float)(h - yp7));
                                                    g.DrawLine(blackPen, (float)xp7, (float)(h - yp7), (float)xp4, (float)(h - yp4));
                                                    // Side edges join s1.pt1–s2.pt2, s1.pt2–s2.pt1,
                                                    // s1.pt3–s2.pt4 and s1.pt4–s2.pt3, so the corner
                                                    // order of s2 must mirror that of s1 in the same way
                                                    // as in the front view.
                                                    g.DrawLine(blackPen, (float)xp0, (float)(h - yp0), (float)xp5, (float)(h - yp5));
                                                    g.DrawLine(blackPen, (float)xp1, (float)(h - yp1), (float)xp4, (float)(h - yp4));
                                                    g.DrawLine(blackPen, (float)xp2, (float)(h - yp2), (float)xp7, (float)(h - yp7));
                                                    g.DrawLine(blackPen, (float)xp3, (float)(h - yp3), (float)xp6, (float)(h - yp6));
                                                }
                                                break;
                                            // All three torus kinds share one path here, so a full
                                            // TORUS also takes cPt as its ring offset in this
                                            // view.
                                            case primitiveType.TORUS_SEGMENT:
                                            case primitiveType.TORUS:
                                            case primitiveType.TORUS_SEGMENT_2:
                                                {
                                                    // Horizontal origin z0; vertical origin y0 before
                                                    // the flip.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;			// big radius
                                                    r2c = Model.objM[i].primData.radius2;		// little radius
                                                    // sweepAngle sets both the ring spacing and the
                                                    // curve length, as in the front view.
                                                    double sweepAngle = Model.objM[i].primData.sweepAngle;

                                                    dAngle = 2 * Math.PI / nSegments;
                                                    xc = Model.objM[i].cPt.x;
                                                    yc = Model.objM[i].cPt.y;
                                                    zc = Model.objM[i].cPt.z;

                                                    // Five rings from -sweep/2 to +sweep/2 in steps of
                                                    // sweep/4. A full 2π sweep puts ring 0 and ring 4 on
                                                    // the same spot.
                                                    double dangle2 = sweepAngle / 4.0;
                                                    double angle2 = -0.5 * sweepAngle;
                                                    for (n = 0; n <= 4; n++)
                                                    {
                                                        // Each ring gets its own reset Matrix3D, so angles
                                                        // do not add up from ring to ring.
                                                        Matrix3D RT3 = new Matrix3D();						// Local coordinate system of the polygon
                                                        RT3.Reset();
                                                        RT3.RotZ(angle2 + n * dangle2);

                                                        for (int i2 = 0; i2 < nSegments; i2++)
                                                        {
                                                            ext3D temp = new ext3D();
                                                            temp.x = 0;								// temp point relative to x-y-z axis of polygon
                                                            // Before RotZ, i2 = 6 gives (0, rc + r2c, 0), the
                                                            // point the outer equator curve passes through.
                                                            temp.y = rc + r2c * Math.Sin(i2 * dAngle);
                                                            temp.z = r2c * Math.Cos(i2 * dAngle);
                                                            temp.inUse = true;
                                                            // Ring rotation first, then the cPt shift, then RT
                                                            // and bPt, the same order as the front-view
                                                            // segments.
                                                            temp = RT3.TransformCoord(temp);
                                                            temp.x = temp.x + xc;
                                                            temp.y = temp.y + yc;
                                                            temp.z = temp.z + zc;

                                                            // The object's orientation and position are applied
                                                            // after the cPt shift.
                                                            ext3D t9 = Model.objM[i].RT.TransformCoord(temp);
                                                            t9.x = t9.x + Model.objM[i].bPt.x;
                                                            t9.y = t9.y + Model.objM[i].bPt.y;
                                                            t9.z = t9.z + Model.objM[i].bPt.z;

                                                            // Screen X from the final z and screen Y from the
                                                            // final y, both scaled by factor, Y then flipped
                                                            // against h.
                                                            p1[i2].X = ((int)(xp + factor * t9.z));
                                                            p1[i2].Y = ((int)(h - (yp + factor * t9.y)));
                                                        }
                                                        p1[nSegments] = p1[0];
                                                        g.DrawLines(blackPen, p1);
                                                    }

                                                    // ang = 24 · sweepAngle / 2π, at least 5. A sweep
                                                    // above 2π would push ang past 24 and write beyond
                                                    // the 25 entries of p1, so sweepAngle must stay
                                                    // within 2π here as well.
                                                    int ang = (int)(nSegments * sweepAngle / (2 * Math.PI));
                                                    if (ang < 5) ang = 5;
                                                    // Curves are centred on the local +y axis, from π/2
                                                    // - sweep/2 to π/2 + sweep/2.
                                                    angle2 = Math.PI / 2.0 - 0.5 * sweepAngle;
                                                    // With sweepAngle 2π, ang is 24 and dangle2 is 15°,
                                                    // the same step as the ring segments.
                                                    dangle2 = sweepAngle / ang;
                                                    // Outer and inner equators, then the lowest and
                                                    // highest lines of the tube.
                                                    for (n = 1; n <= 4; n++)
                                                    {
                                                        double r = rc;
                                                        double z = 0;
                                                        int mode1 = n;
                                                        switch (mode1)
                                                        {
                                                            case 1:
                                                                r = rc + r2c;
                                                                z = 0;
                                                                break;
                                                            case 2:
                                                                r = rc - r2c;
                                                                z = 0;
                                                                break;
                                                            case 3:
                                                                r = rc;
                                                                z = -r2c;
                                                                break;
                                                            case 4:
                                                                r = rc;
                                                                z = r2c;
                                                                break;
                                                        }
                                                        // Inclusive bound: ang + 1 points, indices 0 to ang.
                                                        for (int i2 = 0; i2 <= ang; i2++)
                                                        {
                                                            double alpha = angle2 + i2 * dangle2;
                                                            ext3D temp = new ext3D();
                                                            temp.x = r * Math.Cos(alpha);
                                                            temp.y = r * Math.Sin(alpha);
                                                            temp.inUse = true;
                                                            // Every curve point gets the same cPt shift as the
                                                            // ring points, so curves and rings still meet.
                                                            temp.x = temp.x + xc;
                                                            temp.y = temp.y + yc;
                                                            temp.z = z + zc;
                                                            ext3D temp1 = Model.objM[i].RT.TransformCoord(temp);
                                                            temp1.x = temp1.x + Model.objM[i].bPt.x;
                                                            temp1.y = temp1.y + Model.objM[i].bPt.y;
                                                            temp1.z = temp1.z + Model.objM[i].bPt.z;
                                                            // Horizontal from z, vertical from flipped y,
                                                            // matching the rings above.
                                                            p1[i2].X = ((int)(xp + factor * temp1.z));
                                                            p1[i2].Y = ((int)(h - (yp + factor * temp1.y)));
                                                        }
                                                        // Pads the fixed-length p1 with p1[ang - 1] so that
                                                        // DrawLines over all 25 entries only retraces the
                                                        // last segment and adds zero-length strokes. With
                                                        // ang 24 the curve already fills every slot and the
                                                        // loop is skipped.
                                                        for (int i2 = ang + 1; i2 <= nSegments; i2++)
                                                        {
                                                            p1[i2] = p1[ang - 1];
                                                        }
                                                        // Each curve is drawn before the next one fills p1
                                                        // again.
                                                        g.DrawLines(blackPen, p1);
                                                    }
                                                }
                                                break;
                                            case primitiveType.PRISM:
                                            case primitiveType.PRISM_QUAD_STRIP:
                                                {
                                                    // Only the z and y of bPt apply here, added after RT
                                                    // in pixel space.
                                                    zc = Model.objM[i].bPt.z;
                                                    yc = Model.objM[i].bPt.y;

                                                    // Horizontal origin z0 for the side view; bPt.z and
                                                    // bPt.y come in per point.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Number of consecutive cross-sections to outline,
                                                    // read from primData.
                                                    int sectionLength = ((int)(Model.objM[i].primData.sectionLength));
                                                    if (Model.objM[i].primType == primitiveType.TWIST) sectionLength = 2;
                                                    int crossSectionIdx = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    for (int j = 0; j < sectionLength; j++)
                                                    {
                                                        // Consecutive sections start at crossSectionIdx, as
                                                        // in the front view.
                                                        int z2 = ((int)(Model.objED[j + crossSectionIdx].pDataIdx));
                                                        int M = ((int)(Model.objED[j + crossSectionIdx].elemLength));
                                                        elementType shape = Model.objED[j + crossSectionIdx].elemType;
                                                        switch (shape)
                                                        {
                                                            case elementType.POLYGON:
                                                                {
                                                                    // polygon of section j
                                                                    Point[] p0 = new Point[M];

                                                                    for (n = 0; n < M; n++)
                                                                    {
                                                                        // Each point through RT, then bPt's z and y added
                                                                        // inside the pixel formula.
                                                                        ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[n + z2]);
                                                                        // With xp 90, factor 4, zc 5 and t.z 2, X is 118.
                                                                        p0[n].X = ((int)(xp + factor * (zc + t.z)));
                                                                        p0[n].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                    }
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                            // Even indices form one side of the strip and odd
                                                            // indices the other; the first and last pairs are
                                                            // its end rungs.
                                                            case elementType.QUAD_STRIP:
                                                                {
                                                                    // draw first and last two points
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[z2]);
                                                                    float x2 = ((float)(xp + factor * (zc + t.z)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[z2 + 1]);
                                                                    float x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    float y3 = ((float)(h - (yp + factor * (yc + t14.y))));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);

                                                                    // Last rung, from point M - 2 to point M - 1.
                                                                    t = Model.objM[i].RT.TransformCoord(Model.pData[z2 + M - 2]);
                                                                    x2 = ((float)(xp + factor * (zc + t.z)));
                                                                    y2 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    t14 = Model.objM[i].RT.TransformCoord(Model.pData[z2 + M - 1]);
                                                                    x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    y3 = ((float)(h - (yp + factor * (yc + t14.y))));

                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);

                                                                    // Sized M / 2 for one side of the strip. The strip
                                                                    // length M must be even, or the even-index loop
                                                                    // writes one entry past the end of p0.
                                                                    Point[] p0 = new Point[M / 2];
                                                                    int v = 0;
                                                                    // Even points 0, 2, and so on fill p0 from index 0.
                                                                    for (n = 0; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z2 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (zc + t.z)));
                                                                        p0[v].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                        v++;
                                                                    }
                                                                    g.DrawLines(blackPen, p0);

                                                                    v = 0;
                                                                    // Odd points 1, 3, and so on overwrite p0 from the
                                                                    // start.
                                                                    for (n = 1; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z2 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (zc + t.z)));
                                                                        p0[v].Y = ((int)(h - (yp + factor * (yc + t.y))));
                                                                        v++;
                                                                    }
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                        }
                                                    }

                                                    // Joins the first two sections; a prism drawn here
                                                    // needs at least two.
                                                    elementType zh = Model.objED[crossSectionIdx].elemType;
                                                    switch (zh)
                                                    {
                                                        case elementType.POLYGON:
                                                            {
                                                                // draw extreme points
                                                                int pp1 = ((int)Model.objED[crossSectionIdx].pDataIdx);
                                                                int pp2 = ((int)Model.objED[crossSectionIdx + 1].pDataIdx);
                                                                // M is taken from the first section. With M 3 the
                                                                // pairs are 0–2, 1–1 and 2–0.
                                                                int M = ((int)Model.objED[crossSectionIdx].elemLength);
                                                                for (n = 0; n < M; n++)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    // First-section point n meets second-section point M
                                                                    // - 1 - n, so the second cross-section is read
                                                                    // backwards. Both sections need M points.
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + M - 1 - n]);
                                                                    float x2 = ((float)(xp + factor * (zc + t.z)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    float y3 = ((float)(h - (yp + factor * (yc + t14.y))));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                            }
                                                            break;
                                                        case elementType.QUAD_STRIP:
                                                            {
                                                                int pp1 = ((int)Model.objED[crossSectionIdx].pDataIdx);
                                                                int pp2 = ((int)Model.objED[crossSectionIdx + 1].pDataIdx);
                                                                // Strip length from the first section; both loops
                                                                // step through it by two.
                                                                int M = ((int)Model.objED[crossSectionIdx].elemLength);
                                                                // Even points of the first section meet the next odd
                                                                // points of the second, and the following loop
                                                                // mirrors this.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n + 1]);
                                                                    float x2 = ((float)(xp + factor * (zc + t.z)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    float y3 = ((float)(h - (yp + factor * (yc + t14.y))));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }

                                                                // The second section's even points, paired with the
                                                                // first section's following odd points.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n]);
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n + 1]);
                                                                    float x2 = ((float)(xp + factor * (zc + t.z)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t.y))));
                                                                    float x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    float y3 = ((float)(h - (yp + factor * (yc + t14.y))));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                            }
                                                            break;

                                                    }
                                                }
                                                break;
                                            case primitiveType.PRISM_LINE_ARC:
                                                {
                                                    // bPt z and y offset the side-view pixels after RT.
                                                    zc = Model.objM[i].bPt.z;
                                                    yc = Model.objM[i].bPt.y;

                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // In this view contours are read as nContours
                                                    // consecutive objCD entries from contourDataIdx
                                                    // rather than by following nextContour, and their
                                                    // inUse flag is not consulted.
                                                    for (int a1 = 0; a1 < Model.objM[i].primData.nContours; a1++)
                                                    {
                                                        // Contours are taken as consecutive objCD slots.
                                                        // With contourDataIdx 3 and nContours 2, slots 3 and
                                                        // 4 are drawn.
                                                        int q1 = ((int)(Model.objM[i].primData.contourDataIdx + a1));
                                                        // An index of 0 or below is skipped instead of
                                                        // ending the loop; the remaining entries are still
                                                        // visited.
                                                        if (q1 > 0)
                                                        {
                                                            // The contour's polygon entry in objED, which gives
                                                            // its type, length and pData start.
                                                            int h11 = ((int)(Model.objCD[q1].polygonDataIdx));
                                                            int eIdx = ((int)(Model.objED[h11].pDataIdx));
                                                            int l1 = ((int)(Model.objED[h11].elemLength));
                                                            elementType h21 = Model.objED[h11].elemType;
                                                            if (h21 == elementType.POLYGON)
                                                            {
                                                                // Sized to that polygon's length, so each contour
                                                                // gets its own fully written array.
                                                                Point[] p11 = new Point[l1];
                                                                for (int a11 = 0; a11 < l1; a11++)
                                                                {
                                                                    ext3D temp = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a11]);
                                                                    // X from the turned point's z plus bPt.z.
                                                                    p11[a11].X = ((int)(xp + factor * (zc + temp.z)));
                                                                    p11[a11].Y = ((int)(h - (yp + factor * (yc + temp.y))));
                                                                }
                                                                g.DrawLines(blackPen, p11);
                                                            }
                                                            else
                                                            {
                                                                // A contour whose polygon entry is not a POLYGON
                                                                // shows a message box and the loop goes on with the
                                                                // next contour.
                                                                MessageBox.Show("error: unexpected case in function 'draw PRISM_LINE_ARC'");
                                                            }
                                                        }
                                                    }

                                                    // Extrusion edges come from the first contour's
                                                    // element list only, read directly at
                                                    // contourDataIdx.
                                                    int h1 = ((int)(Model.objM[i].primData.contourDataIdx));
                                                    // With topPt.z 10 and basisPt.z 2, zz is 8, so a
                                                    // contour point at local z 10 gets its partner at
                                                    // local z 2.
                                                    double zz = Model.objM[i].primData.topPt.z - Model.objM[i].primData.basisPt.z;
                                                    // Elements are followed through nextElemIdx until an
                                                    // index of 0 or below.
                                                    int elem = Model.objCD[h1].elemDataIdx;
                                                    // Walks the first contour's elements; a value of 0
                                                    // or below ends the walk.
                                                    while (elem > 0)
                                                    {
                                                        // Here l is the element's start in pData, not a
                                                        // length.
                                                        int l = ((int)Model.objED[elem].pDataIdx);
                                                        int orient = ((int)Model.objED[elem].elemOrient);
                                                        ext3D pt;
                                                        ext3D t15;
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                                if (orient > 0) { pt = Model.pData[l]; }
                                                                else { pt = Model.pData[l]; }
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                // Arcs contribute their second point for positive
                                                                // elemOrient and their third otherwise.
                                                                if (orient > 0) { pt = Model.pData[l + 1]; }
                                                                else { pt = Model.pData[l + 2]; }
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            default:
                                                                // Other element types set pt and t15 here but draw
                                                                // no edge in the switch below.
                                                                pt = Model.pData[l];
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                        }
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                {
                                                                    ext3D t14 = pt;
                                                                    // Shifted down the local z axis by the basis-to-top
                                                                    // distance before RT, so both edge ends share the
                                                                    // same rotation.
                                                                    t14.z = pt.z - zz;
                                                                    t14 = Model.objM[i].RT.TransformCoord(t14);
                                                                    // Upper end from t15 and lower end from t14, with z
                                                                    // across and y flipped upward.
                                                                    float x2 = ((float)(xp + factor * (zc + t15.z)));
                                                                    float y2 = ((float)(h - (yp + factor * (yc + t15.y))));
                                                                    float x3 = ((float)(xp + factor * (zc + t14.z)));
                                                                    float y3 = ((float)(h - (yp + factor * (yc + t14.y))));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                                break;
                                                        }
                                                        // Next element of the contour.
                                                        elem = Model.objED[elem].nextElemIdx;
                                                    }
                                                }
                                                break;
                                            case primitiveType.POLYEDER:
                                                {
                                                    // bPt z and y place each face in the side
                                                    // projection.
                                                    zc = Model.objM[i].bPt.z;
                                                    yc = Model.objM[i].bPt.y;

                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.y0 + dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Faces are walked through nextElemIdx until an
                                                    // index of 0 or below; only POLYGON faces are drawn.
                                                    int h3 = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    while (h3 > 0)
                                                    {
                                                        int eIdx = ((int)(Model.objED[h3].pDataIdx));
                                                        int l = ((int)(Model.objED[h3].elemLength));
                                                        elementType h2 = Model.objED[h3].elemType;
                                                        // Non-POLYGON faces are passed over; only their link
                                                        // is followed.
                                                        if (h2 == elementType.POLYGON)
                                                        {
                                                            Point[] p11 = new Point[l];
                                                            for (int a1 = 0; a1 < l; a1++)
                                                            {
                                                                // Face points go through RT, and bPt is added inside
                                                                // the pixel formula.
                                                                ext3D k1 = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a1]);
                                                                p11[a1].X = ((int)(xp + factor * (zc + k1.z)));
                                                                p11[a1].Y = ((int)(h - (yp + factor * (yc + k1.y))));
                                                            }
                                                            g.DrawLines(blackPen, p11);
                                                        }
                                                        // Follows the face list to its next entry.
                                                        h3 = Model.objED[h3].nextElemIdx;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Top view: horizontal is model x from x0, vertical is model z from z0, drawn
                    // downward with no flip, so the window height is not needed here.
                    case viewDirection.TOP_VIEW:
                        {
                            // The top view needs no window height, so no rect or h is read in this
                            // block.
                            double xc = 0;
                            double yc = 0;
                            double zc = 0;
                            double rc = 0;
                            double r2c = 0;
                            // Step of 15°, as in the other views.
                            double dAngle = 2 * Math.PI / nSegments;

                            // Same object filter as in the other views.
                            for (int i = 1; i <= Model.lastMicrobe; i++)
                            {
                                if (Model.objM[i].inUse && Model.objM[i].selected)
                                {
                                    if (Model.objM[i].objType == objectType.MICROBE)
                                    {
                                        int xp;
                                        int yp;
                                        double factor;
                                        int n;

                                        // The cases build the same shapes as in the front view,
                                        // with model z on the vertical axis and no flip.
                                        switch (Model.objM[i].primType)
                                        {
                                            case primitiveType.SPHERE:
                                                {
                                                    // The top edge is at zc - rc because z is not
                                                    // flipped here. With z0 100, dv 0, factor 4, zc 10
                                                    // and rc 5, the circle spans screen y 120 to 160.
                                                    xc = Model.objM[i].bPt.x;
                                                    zc = Model.objM[i].bPt.z;
                                                    rc = Model.objM[i].objSize;
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;
                                                    // Left edge of the bounding square from x0, exactly
                                                    // as in the front view.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh + factor * (xc - rc));
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv + factor * (zc - rc));
                                                    int width = ((int)(2 * factor * rc));
                                                    // Integer overload: xp, yp and width are already
                                                    // whole pixels, and no flip is needed.
                                                    g.DrawEllipse(blackPen, xp, yp, width, width);
                                                }
                                                break;
                                            case primitiveType.CYLINDER:
                                            case primitiveType.CYLINDER_BEVELLED:
                                                {
                                                    // Horizontal origin from x0, as in the front view.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    // dv is subtracted here, unlike in the flipped
                                                    // views, so a positive dv still moves the drawing
                                                    // up.
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Basis ring built exactly as in the other views;
                                                    // only the projection at the end differs.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // With xp 190, factor 4 and k2.x 5, the X is 210.
                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        // Model z grows downward on screen in this view.
                                                        p1[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    // Closing point; index 24 is also read by the last
                                                    // side line.
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    // Centre of the top ring.
                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        // Top ring projected the same way, with z growing
                                                        // downward.
                                                        p2[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    // Six side lines at 60° steps; p1[24] is the same
                                                    // point as p1[0].
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            case primitiveType.TUBE:
                                                {
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Two concentric surfaces with radius and radius2,
                                                    // each with its own rings and side lines.
                                                    rc = Model.objM[i].primData.radius;
                                                    r2c = Model.objM[i].primData.radius2;

                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Basis ring of the rc surface.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        // Screen Y = yp + factor · z with no flip; with yp
                                                        // 90, factor 4 and k2.z 5 it is 110.
                                                        p1[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + rc * Math.Cos(n * dAngle);
                                                        k1.y = yc + rc * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);

                                                    // Second pass with radius2; the first pass's side
                                                    // lines are already drawn before p1 and p2 are
                                                    // overwritten.
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    // Basis ring of the radius2 surface, overwriting p1.
                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        p1[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2c * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2c * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;
                                            case primitiveType.TUBE_SEGMENT:
                                                {
                                                    // x0 across and z0 down for the arc points.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    double sweep = Model.objM[i].primData.sweepAngle;
                                                    // nSegs1 doubles the full-circle density over the
                                                    // sweep and is at least 3; sweep π gives 24 steps
                                                    // and 25 points.
                                                    int nSegs1 = (int)(2 * sweep / dAngle);
                                                    if (nSegs1 < 3) nSegs1 = 3;
                                                    // dsweep spreads the sweep evenly over nSegs1 steps;
                                                    // with sweep π the step is 7.5°.
                                                    double dsweep = sweep / nSegs1;
                                                    double a0 = Math.PI / 2.0;

                                                    // One p9 serves all four arcs of this object.
                                                    Point[] p9 = new Point[nSegs1 + 1];
                                                    for (int m = 1; m <= 2; m++)			// inner and outer surface
                                                    {
                                                        if (m == 1) rc = Model.objM[i].primData.radius;
                                                        else if (m == 2) rc = Model.objM[i].primData.radius2;

                                                        for (int l = 1; l <= 2; l++)		// upper and lower end of tube 
                                                        {
                                                            if (l == 1)
                                                            {
                                                                xc = Model.objM[i].primData.basisPt.x;
                                                                // Arc centre moved by cPt.y only.
                                                                yc = Model.objM[i].primData.basisPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.basisPt.z;
                                                            }
                                                            else
                                                            {
                                                                xc = Model.objM[i].primData.topPt.x;
                                                                yc = Model.objM[i].primData.topPt.y + Model.objM[i].cPt.y;
                                                                zc = Model.objM[i].primData.topPt.z;
                                                            }

                                                            // Inclusive loop: nSegs1 + 1 points fill p9.
                                                            for (n = 0; n <= nSegs1; n++)
                                                            {
                                                                ext3D temp = new ext3D();
                                                                // First angle π/2 - sweep/2 and last π/2 + sweep/2;
                                                                // sweep π gives 0° to 180°.
                                                                double angle = (n * dsweep) + a0 - 0.5 * sweep;
                                                                temp.x = xc + rc * Math.Cos(angle);
                                                                temp.y = yc + rc * Math.Sin(angle);
                                                                temp.z = zc;
                                                                temp.inUse = true;
                                                                ext3D t = Model.objM[i].RT.TransformCoord(temp);
                                                                t.x = t.x + Model.objM[i].bPt.x;
                                                                t.y = t.y + Model.objM[i].bPt.y;
                                                                t.z = t.z + Model.objM[i].bPt.z;

                                                                p9[n].X = ((int)(xp + factor * t.x));
                                                                // Arc points with z growing downward, unflipped.
                                                                p9[n].Y = ((int)(yp + factor * t.z));
                                                            }
                                                            // Open arc, drawn before p9 is reused.
                                                            g.DrawLines(blackPen, p9);

                                                            // End points are recorded per arc, as copies of p9's
                                                            // first and last entries.
                                                            if (m == 1 && l == 1)
                                                            {
                                                                t1 = p9[0];
                                                                t2 = p9[nSegs1];
                                                            }
                                                            if (m == 1 && l == 2)
                                                            {
                                                                t3 = p9[0];
                                                                t4 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 1)
                                                            {
                                                                t5 = p9[0];
                                                                t6 = p9[nSegs1];
                                                            }
                                                            if (m == 2 && l == 2)
                                                            {
                                                                t7 = p9[0];
                                                                t8 = p9[nSegs1];
                                                            }
                                                        }
                                                    }
                                                    // Lengthwise edges of both surfaces, then the cross
                                                    // edges of the cut faces at basis and top.
                                                    g.DrawLine(blackPen, t1, t3);
                                                    g.DrawLine(blackPen, t2, t4);
                                                    g.DrawLine(blackPen, t5, t7);
                                                    g.DrawLine(blackPen, t6, t8);
                                                    g.DrawLine(blackPen, t1, t5);
                                                    g.DrawLine(blackPen, t2, t6);
                                                    g.DrawLine(blackPen, t3, t7);
                                                    g.DrawLine(blackPen, t4, t8);
                                                }
                                                break;

                                            case primitiveType.CONE:
                                                {
                                                    // x0 across and z0 down.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Base ring radius, top ring radius2; a radius2 of
                                                    // zero brings the side lines to one point.
                                                    double r = Model.objM[i].primData.radius;
                                                    double r2 = Model.objM[i].primData.radius2;
                                                    xc = Model.objM[i].primData.basisPt.x;
                                                    yc = Model.objM[i].primData.basisPt.y;
                                                    zc = Model.objM[i].primData.basisPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r * Math.Cos(n * dAngle);
                                                        k1.y = yc + r * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        p1[n].X = ((int)(xp + factor * k2.x));
                                                        // Base ring: X from x and Y from z.
                                                        p1[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p1[nSegments] = p1[0];

                                                    g.DrawLines(blackPen, p1);

                                                    xc = Model.objM[i].primData.topPt.x;
                                                    yc = Model.objM[i].primData.topPt.y;
                                                    zc = Model.objM[i].primData.topPt.z;

                                                    for (n = 0; n < nSegments; n++)
                                                    {
                                                        ext3D k1 = new ext3D();
                                                        k1.x = xc + r2 * Math.Cos(n * dAngle);
                                                        k1.y = yc + r2 * Math.Sin(n * dAngle);
                                                        k1.z = zc;
                                                        k1.inUse = true;
                                                        ext3D k2 = Model.objM[i].RT.TransformCoord(k1);
                                                        k2.x = k2.x + Model.objM[i].bPt.x;
                                                        k2.y = k2.y + Model.objM[i].bPt.y;
                                                        k2.z = k2.z + Model.objM[i].bPt.z;

                                                        // Top ring with r2, same projection.
                                                        p2[n].X = ((int)(xp + factor * k2.x));
                                                        p2[n].Y = ((int)(yp + factor * k2.z));
                                                    }
                                                    p2[nSegments] = p2[0];

                                                    g.DrawLines(blackPen, p2);

                                                    // Side lines at 60° steps.
                                                    g.DrawLine(blackPen, p1[4], p2[4]);
                                                    g.DrawLine(blackPen, p1[8], p2[8]);
                                                    g.DrawLine(blackPen, p1[12], p2[12]);
                                                    g.DrawLine(blackPen, p1[16], p2[16]);
                                                    g.DrawLine(blackPen, p1[20], p2[20]);
                                                    g.DrawLine(blackPen, p1[24], p2[24]);
                                                }
                                                break;

                                            case primitiveType.CUBOID:
                                                {
                                                    // Only the x and z of bPt are used in this view,
                                                    // added after RT.
                                                    xc = Model.objM[i].bPt.x;
                                                    zc = Model.objM[i].bPt.z;

                                                    // View origin; the corner offsets are added below.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    ext3D c0 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt1);
                                                    // With xp 190, factor 4, xc 10 and c0.x -2, X is
                                                    // 222.
                                                    int xp0 = (int)(xp + factor * (xc + c0.x));
                                                    // Y from z, unflipped; with yp 90, factor 4, zc 5
                                                    // and c0.z 1 it is 114.
                                                    int yp0 = (int)(yp + factor * (zc + c0.z));

                                                    ext3D c1 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt2);
                                                    int xp1 = (int)(xp + factor * (xc + c1.x));
                                                    int yp1 = (int)(yp + factor * (zc + c1.z));

                                                    ext3D c2 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt3);
                                                    int xp2 = (int)(xp + factor * (xc + c2.x));
                                                    int yp2 = (int)(yp + factor * (zc + c2.z));

                                                    ext3D c3 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s1.pt4);
                                                    int xp3 = (int)(xp + factor * (xc + c3.x));
                                                    int yp3 = (int)(yp + factor * (zc + c3.z));

                                                    ext3D c4 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt1);
                                                    int xp4 = (int)(xp + factor * (xc + c4.x));
                                                    int yp4 = (int)(yp + factor * (zc + c4.z));

                                                    ext3D c5 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt2);
                                                    int xp5 = (int)(xp + factor * (xc + c5.x));
                                                    int yp5 = (int)(yp + factor * (zc + c5.z));

                                                    ext3D c6 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt3);
                                                    int xp6 = (int)(xp + factor * (xc + c6.x));
                                                    int yp6 = (int)(yp + factor * (zc + c6.z));

                                                    ext3D c7 = Model.objM[i].RT.TransformCoord(Model.objM[i].primData.surface.s2.pt4);
                                                    int xp7 = (int)(xp + factor * (xc + c7.x));
                                                    int yp7 = (int)(yp + factor * (zc + c7.z));

                                                    // Integer overload with no flip; the first eight
                                                    // lines close faces s1 and s2.
                                                    g.DrawLine(blackPen, xp0, yp0, xp1, yp1);
                                                    g.DrawLine(blackPen, xp1, yp1, xp2, yp2);
                                                    g.DrawLine(blackPen, xp2, yp2, xp3, yp3);
                                                    g.DrawLine(blackPen, xp3, yp3, xp0, yp0);
                                                    g.DrawLine(blackPen, xp4, yp4, xp5, yp5);
                                                    g.DrawLine(blackPen, xp5, yp5, xp6, yp6);
                                                    g.DrawLine(blackPen, xp6, yp6, xp7, yp7);
                                                    g.DrawLine(blackPen, xp7, yp7, xp4, yp4);
                                                    // Same corner pairing as in the other views: s1
                                                    // corners 1, 2, 3, 4 meet s2 corners 2, 1, 4, 3.
                                                    g.DrawLine(blackPen, xp0, yp0, xp5, yp5);
                                                    g.DrawLine(blackPen, xp1, yp1, xp4, yp4);
                                                    g.DrawLine(blackPen, xp2, yp2, xp7, yp7);
                                                    g.DrawLine(blackPen, xp3, yp3, xp6, yp6);
                                                }
                                                break;
                                            // All torus kinds share this path, and a full TORUS is
                                            // shifted by cPt here as well.
                                            case primitiveType.TORUS_SEGMENT:
                                            case primitiveType.TORUS:
                                            case primitiveType.TORUS_SEGMENT_2:
                                                {
                                                    // x0 across and z0 down for the torus.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    rc = Model.objM[i].primData.radius;			// big radius
                                                    r2c = Model.objM[i].primData.radius2;		// little radius
                                                    // sweepAngle sets both the ring spacing and the
                                                    // curve length.
                                                    double sweepAngle = Model.objM[i].primData.sweepAngle;

                                                    dAngle = 2 * Math.PI / nSegments;
                                                    xc = Model.objM[i].cPt.x;
                                                    yc = Model.objM[i].cPt.y;
                                                    zc = Model.objM[i].cPt.z;

                                                    // Ring spacing of sweep/4 across the whole sweep,
                                                    // ends included; for sweep π the rings sit 45° apart
                                                    // from -90° to +90°.
                                                    double dangle2 = sweepAngle / 4.0;
                                                    double angle2 = -0.5 * sweepAngle;
                                                    for (n = 0; n <= 4; n++)
                                                    {
                                                        Matrix3D RT3 = new Matrix3D();						// Local coordinate system of the polygon
                                                        RT3.Reset();
                                                        // Each ring is rotated by its own angle about the
                                                        // local z axis.
                                                        RT3.RotZ(angle2 + n * dangle2);

                                                        for (int i2 = 0; i2 < nSegments; i2++)
                                                        {
                                                            ext3D temp = new ext3D();
                                                            temp.x = 0;								// temp point relative to x-y-z axis of polygon
                                                            // Before RotZ, i2 = 0 gives (0, rc, r2c), the point
                                                            // the upper curve passes through.
                                                            temp.y = rc + r2c * Math.Sin(i2 * dAngle);
                                                            temp.z = r2c * Math.Cos(i2 * dAngle);
                                                            temp.inUse = true;
                                                            // The ring is turned by its own angle before the cPt
                                                            // shift and before RT.
                                                            temp = RT3.TransformCoord(temp);
                                                            temp.x = temp.x + xc;
                                                            temp.y = temp.y + yc;
                                                            temp.z = temp.z + zc;

                                                            // After RT3 and the cPt shift, the object's RT and
                                                            // bPt are applied.
                                                            ext3D t9 = Model.objM[i].RT.TransformCoord(temp);
                                                            t9.x = t9.x + Model.objM[i].bPt.x;
                                                            t9.y = t9.y + Model.objM[i].bPt.y;
                                                            t9.z = t9.z + Model.objM[i].bPt.z;

                                                            // X from x and Y from z, unflipped.
                                                            p1[i2].X = ((int)(xp + factor * t9.x));
                                                            p1[i2].Y = ((int)(yp + factor * t9.z));
                                                        }
                                                        p1[nSegments] = p1[0];
                                                        // Closed ring drawn before the next ring reuses p1.
                                                        g.DrawLines(blackPen, p1);
                                                    }

                                                    // Step count for the long curves, as in the other
                                                    // views. Sweep π/2 gives 6 steps and 7 points. The
                                                    // sweep may not exceed 2π, or ang exceeds the 24
                                                    // that p1 can hold.
                                                    int ang = (int)(nSegments * sweepAngle / (2 * Math.PI));
                                                    if (ang < 5) ang = 5;
                                                    // Curves start at π/2 - sweep/2 so they are centred
                                                    // where the middle ring lies.
                                                    angle2 = Math.PI / 2.0 - 0.5 * sweepAngle;
                                                    // dangle2 = sweepAngle / ang; with sweepAngle π, ang
                                                    // is 12 and the step is 15°.
                                                    dangle2 = sweepAngle / ang;
                                                    for (n = 1; n <= 4; n++)
                                                    {
                                                        double r = rc;
                                                        double z = 0;
                                                        // mode3 only picks which curve is built; it is
                                                        // unrelated to the mode parameter.
                                                        int mode3 = n;
                                                        switch (mode3)
                                                        {
                                                            case 1:
                                                                // Outer equator at radius rc + r2c.
                                                                r = rc + r2c;
                                                                z = 0;
                                                                break;
                                                            case 2:
                                                                // Inner equator at radius rc - r2c.
                                                                r = rc - r2c;
                                                                z = 0;
                                                                break;
                                                            case 3:
                                                                r = rc;
                                                                z = -r2c;
                                                                break;
                                                            case 4:
                                                                r = rc;
                                                                z = r2c;
                                                                break;
                                                        }
                                                        // ang + 1 curve points, indices 0 to ang.
                                                        for (int i2 = 0; i2 <= ang; i2++)
                                                        {
                                                            double alpha = angle2 + i2 * dangle2;
                                                            ext3D temp = new ext3D();
                                                            temp.x = r * Math.Cos(alpha);
                                                            temp.y = r * Math.Sin(alpha);
                                                            temp.inUse = true;
                                                            // Curve points get the cPt shift too.
                                                            temp.x = temp.x + xc;
                                                            temp.y = temp.y + yc;
                                                            temp.z = z + zc;
                                                            ext3D temp1 = Model.objM[i].RT.TransformCoord(temp);
                                                            temp1.x = temp1.x + Model.objM[i].bPt.x;
                                                            temp1.y = temp1.y + Model.objM[i].bPt.y;
                                                            temp1.z = temp1.z + Model.objM[i].bPt.z;
                                                            // X from x and Y from z, unflipped.
                                                            p1[i2].X = ((int)(xp + factor * temp1.x));
                                                            p1[i2].Y = ((int)(yp + factor * temp1.z));
                                                        }
                                                        // Same padding as in the other views: the tail
                                                        // repeats p1[ang - 1], so drawing all 25 entries
                                                        // retraces the last segment and shows nothing new.
                                                        for (int i2 = ang + 1; i2 <= nSegments; i2++)
                                                        {
                                                            p1[i2] = p1[ang - 1];
                                                        }
                                                        // Each curve is drawn before the next one overwrites
                                                        // p1.
                                                        g.DrawLines(blackPen, p1);
                                                    }
                                                }
                                                break;

                                            case primitiveType.PRISM:
                                            case primitiveType.PRISM_QUAD_STRIP:
                                                {
                                                    // Only the x and z of bPt are used, added after RT.
                                                    xc = Model.objM[i].bPt.x;
                                                    zc = Model.objM[i].bPt.z;

                                                    // x0 across and z0 down.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Number of consecutive sections to outline.
                                                    int sectionLength = ((int)(Model.objM[i].primData.sectionLength));
                                                    if (Model.objM[i].primType == primitiveType.TWIST) sectionLength = 2;
                                                    // Index of the first section in objED.
                                                    int crossSectionIdx = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    for (int j = 0; j < sectionLength; j++)
                                                    {
                                                        // pData start of section j.
                                                        int z1 = ((int)(Model.objED[j + crossSectionIdx].pDataIdx));
                                                        int M = ((int)(Model.objED[j + crossSectionIdx].elemLength));
                                                        elementType shape = Model.objED[j + crossSectionIdx].elemType;
                                                        switch (shape)
                                                        {
                                                            case elementType.POLYGON:
                                                                {
                                                                    // polygon of section j
                                                                    Point[] p0 = new Point[M];

                                                                    for (n = 0; n < M; n++)
                                                                    {
                                                                        ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[n + z1]);
                                                                        // With xp 190, factor 4, xc 10 and t.x 1.5, X is
                                                                        // 236.
                                                                        p0[n].X = ((int)(xp + factor * (xc + t.x)));
                                                                        // Y from the turned point's z plus bPt.z, unflipped.
                                                                        p0[n].Y = ((int)(yp + factor * (zc + t.z)));
                                                                    }
                                                                    // Open polyline of M points.
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                            // Interleaved strip: even indices on one side, odd
                                                            // on the other, with end rungs from the first and
                                                            // last pairs.
                                                            case elementType.QUAD_STRIP:
                                                                {
                                                                    // draw first and last two points
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[z1]);
                                                                    float x2 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y2 = ((float)(yp + factor * (zc + t.z)));
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[z1 + 1]);
                                                                    float x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    float y3 = ((float)(yp + factor * (zc + t14.z)));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);

                                                                    // Last rung of the strip.
                                                                    t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + M - 2]);
                                                                    x2 = ((float)(xp + factor * (xc + t.x)));
                                                                    y2 = ((float)(yp + factor * (zc + t.z)));
                                                                    t14 = Model.objM[i].RT.TransformCoord(Model.pData[z1 + M - 1]);
                                                                    x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    y3 = ((float)(yp + factor * (zc + t14.z)));

                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);

                                                                    // One entry per even index of the strip. M has to be
                                                                    // even so that both the even and the odd loop write
                                                                    // exactly M / 2 points.
                                                                    Point[] p0 = new Point[M / 2];
                                                                    int v = 0;
                                                                    // Even points of the strip.
                                                                    for (n = 0; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (xc + t.x)));
                                                                        p0[v].Y = ((int)(yp + factor * (zc + t.z)));
                                                                        v++;
                                                                    }
                                                                    g.DrawLines(blackPen, p0);

                                                                    v = 0;
                                                                    // Odd points of the strip.
                                                                    for (n = 1; n < M; n = n + 2)
                                                                    {
                                                                        t = Model.objM[i].RT.TransformCoord(Model.pData[z1 + n]);
                                                                        p0[v].X = ((int)(xp + factor * (xc + t.x)));
                                                                        p0[v].Y = ((int)(yp + factor * (zc + t.z)));
                                                                        v++;
                                                                    }
                                                                    g.DrawLines(blackPen, p0);
                                                                }
                                                                break;
                                                        }
                                                    }

                                                    // Long edges between the first two sections, joined
                                                    // by the rule of the first section's type.
                                                    elementType zh = Model.objED[crossSectionIdx].elemType;
                                                    switch (zh)
                                                    {
                                                        case elementType.POLYGON:
                                                            {
                                                                // draw extreme points
                                                                int pp1 = ((int)Model.objED[crossSectionIdx].pDataIdx);
                                                                int pp2 = ((int)Model.objED[crossSectionIdx + 1].pDataIdx);
                                                                // M is taken from the first section.
                                                                int M = ((int)Model.objED[crossSectionIdx].elemLength);
                                                                for (n = 0; n < M; n++)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    // Reverse pairing between the two sections, as in
                                                                    // the other views: index n on the first against M -
                                                                    // 1 - n on the second.
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + M - 1 - n]);
                                                                    float x2 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y2 = ((float)(yp + factor * (zc + t.z)));
                                                                    float x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    float y3 = ((float)(yp + factor * (zc + t14.z)));
                                                                    // One long edge, with the same projection as the
                                                                    // sections.
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                            }
                                                            break;
                                                        case elementType.QUAD_STRIP:
                                                            {
                                                                // Long edges between two quad-strip sections.
                                                                int pp1 = ((int)Model.objED[crossSectionIdx].pDataIdx);
                                                                int pp2 = ((int)Model.objED[crossSectionIdx + 1].pDataIdx);
                                                                int M = ((int)Model.objED[crossSectionIdx].elemLength);
                                                                // Even points of the first section are paired with
                                                                // odd points of the second, and the next loop pairs
                                                                // them the other way.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n]);
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n + 1]);
                                                                    float x2 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y2 = ((float)(yp + factor * (zc + t.z)));
                                                                    float x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    float y3 = ((float)(yp + factor * (zc + t14.z)));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }

                                                                // Mirror of the previous loop, from the second
                                                                // section's even points.
                                                                for (n = 0; n < M; n = n + 2)
                                                                {
                                                                    ext3D t = Model.objM[i].RT.TransformCoord(Model.pData[pp2 + n]);
                                                                    ext3D t14 = Model.objM[i].RT.TransformCoord(Model.pData[pp1 + n + 1]);
                                                                    float x2 = ((float)(xp + factor * (xc + t.x)));
                                                                    float y2 = ((float)(yp + factor * (zc + t.z)));
                                                                    float x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    float y3 = ((float)(yp + factor * (zc + t14.z)));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                            }
                                                            break;

                                                    }
                                                }
                                                break;
                                            case primitiveType.PRISM_LINE_ARC:
                                                {
                                                    // bPt x and z place the contours and edges in the
                                                    // top view.
                                                    xc = Model.objM[i].bPt.x;
                                                    zc = Model.objM[i].bPt.z;

                                                    // x0 across and z0 down.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Contours are followed through nextContour from
                                                    // contourDataIdx, and the walk ends at an index of 0
                                                    // or below or at a contour slot that is not in use.
                                                    int q1 = ((int)(Model.objM[i].primData.contourDataIdx));
                                                    while (q1 > 0)
                                                    {
                                                        // A contour slot that is not in use ends the walk
                                                        // here.
                                                        if (Model.objCD[q1].inUse && q1 > 0)
                                                        {
                                                            // The contour's polygon entry in objED.
                                                            int h11 = ((int)(Model.objCD[q1].polygonDataIdx));
                                                            int eIdx = ((int)(Model.objED[h11].pDataIdx));
                                                            int l1 = ((int)(Model.objED[h11].elemLength));
                                                            elementType h21 = Model.objED[h11].elemType;
                                                            if (h21 == elementType.POLYGON)
                                                            {
                                                                // Sized to the polygon's length.
                                                                Point[] p11 = new Point[l1];
                                                                for (int a1 = 0; a1 < l1; a1++)
                                                                {
                                                                    ext3D temp = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a1]);
                                                                    p11[a1].X = ((int)(xp + factor * (xc + temp.x)));
                                                                    // Y from z, unflipped.
                                                                    p11[a1].Y = ((int)(yp + factor * (zc + temp.z)));
                                                                }
                                                                g.DrawLines(blackPen, p11);
                                                            }
                                                            else
                                                            {
                                                                // Non-POLYGON contour entries show a message box,
                                                                // then the walk continues with the next contour.
                                                                MessageBox.Show("error: unexpected case in function 'draw PRISM_LINE_ARC'");
                                                            }
                                                            // Next contour in the list.
                                                            q1 = Model.objCD[q1].nextContour;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    // Only the first contour contributes extrusion
                                                    // edges.
                                                    int q = ((int)(Model.objM[i].primData.contourDataIdx));
                                                    // continue skips the remaining edges and goes on to
                                                    // the next object when the first contour is not in
                                                    // use or its index is 0 or below.
                                                    if (!Model.objCD[q].inUse) continue;
                                                    if (q <= 0) continue;
                                                    // Basis-to-top distance along local z; each edge
                                                    // joins a contour point to its copy moved down by
                                                    // this amount.
                                                    double zz = Model.objM[i].primData.topPt.z - Model.objM[i].primData.basisPt.z;
                                                    // Element list of the first contour.
                                                    int elem = Model.objCD[q].elemDataIdx;
                                                    while (elem > 0)
                                                    {
                                                        // pData start of this element.
                                                        int eIdx = ((int)(Model.objED[elem].pDataIdx));
                                                        // Only the sign of elemOrient matters below.
                                                        int orient = ((int)(Model.objED[elem].elemOrient));
                                                        ext3D pt;
                                                        ext3D t15;
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                                // A line uses its first point.
                                                                if (orient > 0) { pt = Model.pData[eIdx]; }
                                                                else { pt = Model.pData[eIdx]; }
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                // Second point of an arc for positive elemOrient,
                                                                // third point otherwise; one edge per arc.
                                                                if (orient > 0) { pt = Model.pData[eIdx + 1]; }
                                                                else { pt = Model.pData[eIdx + 2]; }
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                            default:
                                                                // Other types pick a point but draw no edge.
                                                                pt = Model.pData[eIdx];
                                                                t15 = Model.objM[i].RT.TransformCoord(pt);
                                                                break;
                                                        }
                                                        // Only LINE, ARC and ARC2 elements draw an edge.
                                                        switch (Model.objED[elem].elemType)
                                                        {
                                                            case elementType.LINE:
                                                            case elementType.ARC:
                                                            case elementType.ARC2:
                                                                {
                                                                    // t14 starts from pt, and its z is moved down by zz
                                                                    // before RT.
                                                                    ext3D t14 = pt;
                                                                    // The lower end gets the same RT transform as the
                                                                    // upper one, after the z shift.
                                                                    t14.z = pt.z - zz;
                                                                    t14 = Model.objM[i].RT.TransformCoord(t14);
                                                                    // Upper end of the edge, unflipped.
                                                                    float x2 = ((float)(xp + factor * (xc + t15.x)));
                                                                    float y2 = ((float)(yp + factor * (zc + t15.z)));
                                                                    float x3 = ((float)(xp + factor * (xc + t14.x)));
                                                                    float y3 = ((float)(yp + factor * (zc + t14.z)));
                                                                    g.DrawLine(blackPen, x2, y2, x3, y3);
                                                                }
                                                                break;
                                                        }
                                                        // Next element; a value of 0 or below ends the walk.
                                                        elem = Model.objED[elem].nextElemIdx;
                                                    }
                                                }
                                                break;
                                            case primitiveType.POLYEDER:
                                                {
                                                    // bPt x and z place each face in the top view.
                                                    xc = Model.objM[i].bPt.x;
                                                    zc = Model.objM[i].bPt.z;

                                                    // x0 across and z0 down.
                                                    xp = (int)(Model.viewWindow[viewNr].theViewData.x0 - dh);
                                                    yp = (int)(Model.viewWindow[viewNr].theViewData.z0 - dv);
                                                    factor = Model.viewWindow[viewNr].theViewData.scale * Model.ppi / Model.inch;

                                                    // Faces are walked from crossSectionIdx through
                                                    // nextElemIdx until an index of 0 or below;
                                                    // non-POLYGON faces are skipped.
                                                    int h3new = ((int)(Model.objM[i].primData.crossSectionIdx));
                                                    while (h3new > 0)
                                                    {
                                                        // The face entry gives the pData start and the point
                                                        // count.
                                                        int eIdx = ((int)(Model.objED[h3new].pDataIdx));
                                                        int l = ((int)(Model.objED[h3new].elemLength));
                                                        elementType h2 = Model.objED[h3new].elemType;
                                                        if (h2 == elementType.POLYGON)
                                                        {
                                                            // Sized to the face length.
                                                            Point[] p11 = new Point[l];
                                                            for (int a1 = 0; a1 < l; a1++)
                                                            {
                                                                ext3D k1 = Model.objM[i].RT.TransformCoord(Model.pData[eIdx + a1]);
                                                                // X from x plus bPt.x.
                                                                p11[a1].X = ((int)(xp + factor * (xc + k1.x)));
                                                                p11[a1].Y = ((int)(yp + factor * (zc + k1.z)));
                                                            }
                                                            // Open polyline for the face.
                                                            g.DrawLines(blackPen, p11);
                                                        }
                                                        // Next face in the list.
                                                        h3new = Model.objED[h3new].nextElemIdx;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Ends the top-view block; the method then disposes the Graphics.
                        break;
                }
            }
            // Releases the Graphics created at the start, whatever the mode or view.
            g.Dispose();
        }
    }
}
