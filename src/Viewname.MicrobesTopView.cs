/*
 * Paints a wireframe top view of the model onto the form's Graphics, dropping each 3D point's y
 * coordinate and mapping x and z to screen pixels as offset plus scale times coordinate, with the
 * offsets theViewData.x0/z0 and the scale theViewData.scale * Model.ppi / Model.inch. Spheres from
 * Model.objSPH are drawn first as circles. Then each entry of Model.objM gets a pen from its
 * selection and display mode, and, if it is in use, visible and a MICROBE, its primType picks a
 * routine that samples local geometry, applies the object's RT transform, adds its bPt offset and
 * projects. All shapes share the scratch point arrays cc0 and cc1 and the loop counters, so each
 * case must fill every slot it draws before calling DrawLines.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sonar
{
    public partial class Viewname : System.Windows.Forms.Form
    {
        #region drawing of sonar_Lab Test Program

        /// <summary>
        ///  draw all microbes of the model in the top view (x-z-plane)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Draw_Microbes_TopView(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Loop counters and indices are reused by every shape case with different meanings.
            // For example, r is a row index into Model.objED in most cases but holds an element
            // orientation in the PRISM_LINE_ARC edge loop, and n is a section count in one place
            // and a pData row in another.
            int ii, i, j, k, m, n, p, r, ns, nt;
            long x0, z0;
            int nn;

            // Scratch 3D points overwritten by every case. c0 and cN usually hold a local point
            // and its transformed copy, c1 holds an end point or an offset point, and cBase, cTop,
            // cCirc and cWorld are used only by the rotational-surface case.
            ext3D c0 = default(ext3D), cN = default(ext3D), c1 = default(ext3D);
            ext3D cBase = default(ext3D), cTop = default(ext3D), cCirc = default(ext3D), cWorld = default(ext3D);
            // Three pens are created on every paint. penShaded and penSelected have the same
            // magenta colour, so selected and shaded objects cannot be told apart by colour.
            Pen penBlack = new Pen(Color.Black);
            Pen penShaded = new Pen(Color.Magenta);
            Pen penSelected = new Pen(Color.Magenta);


            // Assigned only in the arc branch of ROTATIONAL_LA, where it rotates the profile arc
            // about the local z axis.
            Matrix3D rot;

            Graphics g = e.Graphics;
            // The clip keeps the form's width and height but moves its origin to (20, 20) in
            // Graphics coordinates, so anything drawn left of x = 20 or above y = 20 is cut off.
            Rectangle clipRect = this.Bounds;
            clipRect.X = 20;
            clipRect.Y = 20;
            g.SetClip(clipRect);

            // tolerance for the plane normal test:

            double meterBall = 1E-10;

            // uu, vv and zz change meaning per shape: the world x and z of the object's base point
            // for shapes projected as offset plus transformed point, or the local centre of a
            // circle for the round primitives.
            double uu, vv;
            double rr, rr1;

            double alpha, beta, gamma;
            float x1, y1, x2, y2, x3, y3, x4, y4, rx;

            double xx, zz, dalpha, dseg, dstep, drot, dvv, beta0, rad;

            // Every full circle is drawn as a 24-sided polygon, one vertex every 15 degrees. cc0
            // and cc1 get nn + 1 slots so the last slot can repeat the first point and close the
            // outline.
            nn = 24;

            Point[] cc0;

            Point[] cc1;

            Pen penw;

            cc0 = new Point[nn + 1];
            cc1 = new Point[nn + 1];

            uu = 0.0;
            vv = 0.0;
            rr = 0.0;

            // With nn = 24, dalpha is 2π / 24, about 0.2618 rad (15 degrees). The torus cases
            // assign the same value again.
            dalpha = 2.0 * Math.PI / nn;

            // The sphere loop below never changes penw, so all spheres are drawn with the black
            // pen regardless of selection.
            penw = penBlack;



            // plot molecules:
            if (Model.lastMicrobeSPH > 0)
            {
                // Index 0 is never visited; entries from 1 to Model.lastMicrobeSPH are drawn if
                // their inUse flag is set.
                for (i = 1; i <= Model.lastMicrobeSPH; i++)
                {
                    if (Model.objSPH[i].inUse == true)
                    {
                        // Only x and z of the sphere centre are kept, since the view looks along
                        // y; objSize is used as the radius.
                        uu = Model.objSPH[i].bPt.x;
                        vv = Model.objSPH[i].bPt.z;
                        rr = Model.objSPH[i].objSize;

                        x0 = theViewData.x0;
                        z0 = theViewData.z0;
                        // xx converts model units into pixels. For example, with scale 2, ppi 96
                        // and inch 24 it is 8 pixels per unit.
                        xx = theViewData.scale * Model.ppi / Model.inch;

                        // x1, y1 is the top-left corner of the circle's bounding square, centre
                        // minus radius. With x0 = 100, xx = 8, uu = 5 and rr = 1, x1 = 100 + 8 * 4
                        // = 132.
                        x1 = (float)(x0 + xx * (uu - rr));
                        y1 = (float)(z0 + xx * (vv - rr));
                        // A sphere is drawn only when the corner of its bounding square lies
                        // within ±3000 pixels on both axes; the square's size is not part of this
                        // test.
                        if ((x1 <= 3000) && (x1 >= -3000) && (y1 <= 3000) && (y1 >= -3000))
                        {
                            // The square's side is the scaled diameter, for example 2 * 8 * 1 = 16
                            // pixels. It is clamped to 1 so a sphere smaller than a pixel still
                            // leaves a mark.
                            rx = (float)(2.0 * xx * rr);
                            if (rx < 1) rx = 1;
                            g.DrawEllipse(penw, x1, y1, rx, rx);
                        }

                    }
                }
            }

            // Entry 0 of Model.objM is never drawn; its displayMode is read below as a global
            // switch that decides whether unhighlighted objects are shown at all.
            for (i = 1; i <= Model.lastMicrobe; i++)
            {
                // Pen choice runs in a fixed order: selected objects use penSelected; otherwise
                // magenta-mode objects use black or shaded depending on entry 0; otherwise a blank
                // global mode skips the object; otherwise planes get their own colour and all
                // other primitives get black.
                if (Model.objM[i].selected)
                {
                    penw = penSelected;
                }
                else 
                {
                    // Selected objects and magenta-mode objects are still drawn when entry 0's
                    // mode is DISPLAY_MODE_BLANK. Only the remaining objects are skipped by the
                    // continue below.
                    if (Model.objM[i].displayMode == (int)Mode.DISPLAY_MODE_MAGENTA)
                    {
                        if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK)
                        {
                            penw = penBlack;
                        }
                        else 
                        {
                            penw = penShaded;
                        }
                    }
                    else if (Model.objM[0].displayMode == (int)Mode.DISPLAY_MODE_BLANK)
                    {
                        // do not display this object
                        continue;
                    }
                    else
                    {
                        switch (Model.objM[i].primType)
                        {
                            case primitiveType.MAIN_PLANE:
                            case primitiveType.PLANE:
                                // Only the plane whose index equals Model.selectedPlane is
                                // highlighted. The extra test for a positive value keeps an unset
                                // selection of 0 or below from matching.
                                if ((i == Model.selectedPlane) && (Model.selectedPlane > 0))
                                {
                                    penw = penSelected;
                                }
                                else
                                {
                                    // Each unselected plane gets a fresh opaque pen built from its
                                    // own red, green and blue bytes on every paint.
                                    penw = new Pen(Color.FromArgb(255, Model.objM[i].cRed, Model.objM[i].cGreen, Model.objM[i].cBlue));
                                };
                                break;
                            default:
                                penw = penBlack;
                                break;
                        };
                    };
                };

                // The pen is chosen before this test, so hidden or unused objects still go through
                // the pen logic but draw nothing. Only objType MICROBE has a drawing branch; other
                // object types are passed over.
                if (Model.objM[i].inUse && Model.objM[i].visible)
                {
                    switch (Model.objM[i].objType)
                    {
                        case objectType.MICROBE:
                            {
                                switch (Model.objM[i].primType)
                                {
                                    case primitiveType.MAIN_PLANE:
                                    case primitiveType.PLANE:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // For a plane, bPt is a point on the plane. sPt, once
                                        // rotated by RT, is tested against the plane-normal
                                        // tolerance below and so serves as the plane's normal.
                                        c0 = Model.objM[i].bPt;
                                        cN = Model.objM[i].sPt;

                                        cN = Model.objM[i].RT.TransformCoord(cN);

                                        // The plane is drawn only if its normal has no y component
                                        // (within 1e-10), i.e. the plane stands edge-on to the x-z
                                        // view and appears as a line. Otherwise continue skips the
                                        // rest of this object.
                                        if (!(Math.Abs(cN.y) < meterBall))
                                            continue;

                                        // Turning the normal by 90 degrees in the x-z plane gives
                                        // a direction along the plane's trace. With normal (1, 0,
                                        // 0) and c0 = (2, 0, 3), c1 becomes (2, 0, 4), so the line
                                        // runs along z.
                                        c1.x = c0.x - cN.z;
                                        c1.z = c0.z + cN.x;

                                        x1 = (float)(x0 + xx * c0.x);
                                        y1 = (float)(z0 + xx * c0.z);
                                        x2 = (float)(x0 + xx * c1.x);
                                        y2 = (float)(z0 + xx * c1.z);

                                        // The second endpoint is pushed 100 steps along the trace,
                                        // then the first is mirrored through the original point.
                                        // With x1 = 0 and x2 = 8 this gives x2 = 800 and x1 = 800
                                        // + 2 * (0 - 800) = -800, a long line centred on the
                                        // plane's point.
                                        x2 = x1 + 100 * (x2 - x1);
                                        y2 = y1 + 100 * (y2 - y1);
                                        x1 = x2 + 2 * (x1 - x2);
                                        y1 = y2 + 2 * (y1 - y2);

                                        g.DrawLine(penw, x1, y1, x2, y2);
                                        break;

                                    case primitiveType.CYLINDER:
                                    case primitiveType.CYLINDER_BEVELLED:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // Cylinder geometry is given in local coordinates: a
                                        // radius and the centres of the base and top circles. Each
                                        // circle lies in a local x-y plane at the centre's z.
                                        rr = Model.objM[i].primData.radius;
                                        uu = Model.objM[i].primData.basisPt.x;
                                        vv = Model.objM[i].primData.basisPt.y;
                                        zz = Model.objM[i].primData.basisPt.z;

                                        // basis circle
                                        for (k = 0; k < nn; k++)
                                        {
                                            // Each circle point is built in local coordinates,
                                            // rotated by RT, shifted by bPt into world space, then
                                            // projected by keeping x and z. The int cast truncates
                                            // to whole pixels.
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc0[k].X = (int)(x0 + xx * cN.x);
                                            cc0[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        // Slot nn repeats slot 0 so that DrawLines over all 25
                                        // points draws 24 segments and closes the circle.
                                        cc0[nn] = cc0[0];

                                        g.DrawLines(penw, cc0);

                                        // top circle
                                        uu = Model.objM[i].primData.topPt.x;
                                        // The top circle uses the same radius as the base. It goes
                                        // into cc1 so that both rings are still available for the
                                        // side lines.
                                        vv = Model.objM[i].primData.topPt.y;
                                        zz = Model.objM[i].primData.topPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc1[k].X = (int)(x0 + xx * cN.x);
                                            cc1[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc1[nn] = cc1[0];

                                        g.DrawLines(penw, cc1);

                                        // vertical lines

                                        g.DrawLine(penw, cc0[4], cc1[4]);
                                        // Together with the line above, these draw six side lines
                                        // at indices 4, 8, ..., 24, one every 60 degrees. Index 24
                                        // is the closing copy of index 0, so the 0-degree
                                        // direction is included.
                                        g.DrawLine(penw, cc0[8], cc1[8]);
                                        g.DrawLine(penw, cc0[12], cc1[12]);
                                        g.DrawLine(penw, cc0[16], cc1[16]);
                                        g.DrawLine(penw, cc0[20], cc1[20]);
                                        g.DrawLine(penw, cc0[24], cc1[24]);
                                        break;

                                    case primitiveType.SWEEP_C_CONST:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        rr = Model.objM[i].primData.radius;
                                        // The sweep path is a point list in Model.pData:
                                        // primDataIdx selects an element row in Model.objED, which
                                        // gives the first pData row and the number of points. The
                                        // radius read above is not used in this case.
                                        r = Model.objM[i].primDataIdx;
                                        p = Model.objED[r].pDataIdx;
                                        k = Model.objED[r].elemLength;

                                        // k points give k - 1 segments; with fewer than two points
                                        // nothing is drawn. Each point is transformed and
                                        // translated into world space before projection.
                                        for (j = 0; j < k - 1; j++)
                                        {
                                            c0 = (ext3D)Model.pData[p + j];
                                            cN = (ext3D)Model.pData[p + j + 1];

                                            c0 = Model.objM[i].RT.TransformCoord(c0);
                                            cN = Model.objM[i].RT.TransformCoord(cN);

                                            c0.x = c0.x + Model.objM[i].bPt.x;
                                            c0.y = c0.y + Model.objM[i].bPt.y;
                                            c0.z = c0.z + Model.objM[i].bPt.z;
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;

                                            // These coordinates are cast to int before being
                                            // stored in the float variables, so they are truncated
                                            // to whole pixels like the polygon cases.
                                            x1 = (int)(x0 + xx * c0.x);
                                            y1 = (int)(z0 + xx * c0.z);
                                            x2 = (int)(x0 + xx * cN.x);
                                            y2 = (int)(z0 + xx * cN.z);

                                            g.DrawLine(penw, x1, y1, x2, y2);
                                        }
                                        break;

                                    case primitiveType.TUBE:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // basis and top circle (outer ...
                                        rr = Model.objM[i].primData.radius;
                                        // A tube has an outer radius and an inner radius2 sharing
                                        // the same base and top centres. It is drawn as two
                                        // cylinder wireframes, outer first, each reusing cc0 and
                                        // cc1.
                                        rr1 = Model.objM[i].primData.radius2;
                                        uu = Model.objM[i].primData.basisPt.x;
                                        vv = Model.objM[i].primData.basisPt.y;
                                        zz = Model.objM[i].primData.basisPt.z;

                                        // basis circle
                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc0[k].X = (int)(x0 + xx * cN.x);
                                            cc0[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc0[nn] = cc0[0];

                                        g.DrawLines(penw, cc0);

                                        // top circle (outer)
                                        uu = Model.objM[i].primData.topPt.x;
                                        vv = Model.objM[i].primData.topPt.y;
                                        zz = Model.objM[i].primData.topPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc1[k].X = (int)(x0 + xx * cN.x);
                                            cc1[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc1[nn] = cc1[0];

                                        g.DrawLines(penw, cc1);

                                        // vertical lines (outer)

                                        g.DrawLine(penw, cc0[4], cc1[4]);
                                        // As in the cylinder case, six side lines join base and
                                        // top at every fourth vertex, 60 degrees apart, for the
                                        // outer surface.
                                        g.DrawLine(penw, cc0[8], cc1[8]);
                                        g.DrawLine(penw, cc0[12], cc1[12]);
                                        g.DrawLine(penw, cc0[16], cc1[16]);
                                        g.DrawLine(penw, cc0[20], cc1[20]);
                                        g.DrawLine(penw, cc0[24], cc1[24]);


                                        // basis and top circle (inner ...

                                        // basis circle
                                        uu = Model.objM[i].primData.basisPt.x;
                                        // The inner pass overwrites cc0 and cc1, which is possible
                                        // only because the outer side lines have already been
                                        // drawn.
                                        vv = Model.objM[i].primData.basisPt.y;
                                        zz = Model.objM[i].primData.basisPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            // Same construction as the outer circles, with radius2
                                            // in place of radius.
                                            c0.x = uu + rr1 * Math.Cos(k * dalpha);
                                            c0.y = vv + rr1 * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc0[k].X = (int)(x0 + xx * cN.x);
                                            cc0[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc0[nn] = cc0[0];

                                        g.DrawLines(penw, cc0);

                                        // top circle (inner)
                                        uu = Model.objM[i].primData.topPt.x;
                                        vv = Model.objM[i].primData.topPt.y;
                                        zz = Model.objM[i].primData.topPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr1 * Math.Cos(k * dalpha);
                                            c0.y = vv + rr1 * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc1[k].X = (int)(x0 + xx * cN.x);
                                            cc1[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc1[nn] = cc1[0];

                                        g.DrawLines(penw, cc1);

                                        // vertical lines (inner)

                                        g.DrawLine(penw, cc0[4], cc1[4]);
                                        // The six inner side lines use the same vertex indices as
                                        // the outer ones, so both sets lie in the same directions.
                                        g.DrawLine(penw, cc0[8], cc1[8]);
                                        g.DrawLine(penw, cc0[12], cc1[12]);
                                        g.DrawLine(penw, cc0[16], cc1[16]);
                                        g.DrawLine(penw, cc0[20], cc1[20]);
                                        g.DrawLine(penw, cc0[24], cc1[24]);
                                        break;


                                    case primitiveType.TUBE_SEGMENT:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // A tube segment covers only sweepAngle radians of the
                                        // ring. ns = (int)(2 * alpha / dalpha) uses twice the
                                        // full-circle density, with at least 3 steps. For alpha =
                                        // π/2 this gives ns = 12 and dseg = π/24, or 7.5 degrees.
                                        alpha = Model.objM[i].primData.sweepAngle;
                                        ns = (int)(2 * alpha / dalpha);
                                        if (ns < 3)
                                            ns = 3;

                                        dseg = alpha / ns;
                                        // The arc runs from π/2 - alpha/2 to π/2 + alpha/2, so the
                                        // sector is centred on the local +y direction.
                                        beta = (Math.PI / 2.0);


                                        // ns + 1 slots hold both endpoints of the arc, since k
                                        // runs from 0 to ns inclusive.
                                        Point[] cc = new Point[ns + 1];

                                        // The two nested loops draw four arcs: j picks radius or
                                        // radius2, and ii picks the base or the top centre. Each
                                        // centre's y is shifted by cPt.y before the points are
                                        // rotated.
                                        for (j = 1; j <= 2; j++)
                                        {

                                            if (j == 1)
                                            {
                                                rr = Model.objM[i].primData.radius;
                                            }
                                            else if (j == 2)
                                            {
                                                rr = Model.objM[i].primData.radius2;
                                            };

                                            for (ii = 1; ii <= 2; ii++)
                                            {
                                                if (ii == 1)
                                                {
                                                    uu = Model.objM[i].primData.basisPt.x;
                                                    vv = Model.objM[i].primData.basisPt.y + Model.objM[i].cPt.y;
                                                    zz = Model.objM[i].primData.basisPt.z;
                                                }
                                                else
                                                {
                                                    uu = Model.objM[i].primData.topPt.x;
                                                    vv = Model.objM[i].primData.topPt.y + Model.objM[i].cPt.y;
                                                    zz = Model.objM[i].primData.topPt.z;
                                                };

                                                for (k = 0; k <= ns; k++)
                                                {
                                                    gamma = k * dseg + beta - 0.5 * alpha;
                                                    c0.x = uu + rr * Math.Cos(gamma);
                                                    c0.y = vv + rr * Math.Sin(gamma);
                                                    c0.z = zz;
                                                    c0.inUse = true;
                                                    cN = Model.objM[i].RT.TransformCoord(c0);
                                                    cN.x = cN.x + Model.objM[i].bPt.x;
                                                    cN.y = cN.y + Model.objM[i].bPt.y;
                                                    cN.z = cN.z + Model.objM[i].bPt.z;
                                                    cc[k].X = (int)(x0 + xx * cN.x);
                                                    cc[k].Y = (int)(z0 + xx * cN.z);
                                                };
                                                g.DrawLines(penw, cc);

                                                // The arc endpoints are kept for the closing edges:
                                                // cc0 holds the radius arcs (slots 0 and 1 from the
                                                // base, 2 and 3 from the top) and cc1 holds the
                                                // radius2 arcs in the same layout. Only slots 0 to 3
                                                // are used here.
                                                if ((j == 1) && (ii == 1))
                                                {
                                                    cc0[0] = cc[0];
                                                    cc0[1] = cc[ns];
                                                };
                                                if ((j == 1) && (ii == 2))
                                                {
                                                    cc0[2] = cc[0];
                                                    cc0[3] = cc[ns];
                                                };
                                                if ((j == 2) && (ii == 1))
                                                {
                                                    cc1[0] = cc[0];
                                                    cc1[1] = cc[ns];
                                                };
                                                if ((j == 2) && (ii == 2))
                                                {
                                                    cc1[2] = cc[0];
                                                    cc1[3] = cc[ns];
                                                };
                                            }
                                        }

                                        // The first four lines join base and top at both ends of
                                        // each radius. The last four join the radius and radius2
                                        // arcs at the same end, closing the two flat ends of the
                                        // segment.
                                        g.DrawLine(penw, cc0[0], cc0[2]);
                                        g.DrawLine(penw, cc0[1], cc0[3]);
                                        g.DrawLine(penw, cc1[0], cc1[2]);
                                        g.DrawLine(penw, cc1[1], cc1[3]);
                                        g.DrawLine(penw, cc0[0], cc1[0]);
                                        g.DrawLine(penw, cc0[1], cc1[1]);
                                        g.DrawLine(penw, cc0[2], cc1[2]);
                                        g.DrawLine(penw, cc0[3], cc1[3]);
                                        break;

                                    case primitiveType.TUBE_SURFACE:
                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // basis circle
                                        rr = Model.objM[i].primData.radius;
                                        // A tube surface is drawn like a cylinder: one radius,
                                        // base and top rings, and six side lines.
                                        uu = Model.objM[i].primData.basisPt.x;
                                        vv = Model.objM[i].primData.basisPt.y;
                                        zz = Model.objM[i].primData.basisPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc0[k].X = (int)(x0 + xx * cN.x);
                                            cc0[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc0[nn] = cc0[0];

                                        g.DrawLines(penw, cc0);


                                        // top circle
                                        uu = Model.objM[i].primData.topPt.x;
                                        vv = Model.objM[i].primData.topPt.y;
                                        zz = Model.objM[i].primData.topPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc1[k].X = (int)(x0 + xx * cN.x);
                                            cc1[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc1[nn] = cc1[0];

                                        g.DrawLines(penw, cc1);

                                        g.DrawLine(penw, cc0[4], cc1[4]);
                                        g.DrawLine(penw, cc0[8], cc1[8]);
                                        g.DrawLine(penw, cc0[12], cc1[12]);
                                        g.DrawLine(penw, cc0[16], cc1[16]);
                                        g.DrawLine(penw, cc0[20], cc1[20]);
                                        g.DrawLine(penw, cc0[24], cc1[24]);
                                        break;

                                    case primitiveType.CONE:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // basis and top circle ...

                                        // basis circle
                                        rr = Model.objM[i].primData.radius;
                                        // A cone uses radius for the base ring and radius2 for the
                                        // top ring, so the side lines become slanted.
                                        rr1 = Model.objM[i].primData.radius2;
                                        uu = Model.objM[i].primData.basisPt.x;
                                        vv = Model.objM[i].primData.basisPt.y;
                                        zz = Model.objM[i].primData.basisPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr * Math.Cos(k * dalpha);
                                            c0.y = vv + rr * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc0[k].X = (int)(x0 + xx * cN.x);
                                            cc0[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc0[nn] = cc0[0];

                                        g.DrawLines(penw, cc0);

                                        // top circle
                                        uu = Model.objM[i].primData.topPt.x;
                                        vv = Model.objM[i].primData.topPt.y;
                                        zz = Model.objM[i].primData.topPt.z;

                                        for (k = 0; k < nn; k++)
                                        {
                                            c0.x = uu + rr1 * Math.Cos(k * dalpha);
                                            c0.y = vv + rr1 * Math.Sin(k * dalpha);
                                            c0.z = zz;
                                            c0.inUse = true;
                                            cN = Model.objM[i].RT.TransformCoord(c0);
                                            cN.x = cN.x + Model.objM[i].bPt.x;
                                            cN.y = cN.y + Model.objM[i].bPt.y;
                                            cN.z = cN.z + Model.objM[i].bPt.z;
                                            cc1[k].X = (int)(x0 + xx * cN.x);
                                            cc1[k].Y = (int)(z0 + xx * cN.z);
                                        }
                                        cc1[nn] = cc1[0];

                                        g.DrawLines(penw, cc1);

                                        // vertical lines

                                        g.DrawLine(penw, cc0[3], cc1[3]);
                                        // Together with the line above, eight side lines are drawn
                                        // at every third vertex, 45 degrees apart. Index 24 again
                                        // stands for index 0.
                                        g.DrawLine(penw, cc0[6], cc1[6]);
                                        g.DrawLine(penw, cc0[9], cc1[9]);
                                        g.DrawLine(penw, cc0[12], cc1[12]);
                                        g.DrawLine(penw, cc0[15], cc1[15]);
                                        g.DrawLine(penw, cc0[18], cc1[18]);
                                        g.DrawLine(penw, cc0[21], cc1[21]);
                                        g.DrawLine(penw, cc0[24], cc1[24]);
                                        break;


                                    case primitiveType.ROTATIONAL_LA:
                                        // draw rotational surface

                                        uu = Model.objM[i].bPt.x;
                                        // uu and vv hold the world x and z of bPt and are added
                                        // after RT is applied. This gives the same result as
                                        // adding bPt in 3D, because projection keeps x and z
                                        // unchanged.
                                        vv = Model.objM[i].bPt.z;

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // number of sections / elemental line arc length
                                        n = Model.objM[i].primData.sectionLength;

                                        // index of first cross section
                                        r = Model.objM[i].primData.crossSectionIdx;

                                        // The profile is n consecutive element rows in Model.objED
                                        // starting at crossSectionIdx. Each row is a LINE or an
                                        // ARC whose points start at its pDataIdx in Model.pData;
                                        // other element types draw nothing.
                                        for (j = 0; j < n; j++)
                                        {
                                            // row index of section coordinates
                                            p = Model.objED[r + j].pDataIdx;

                                            // align begin of section line
                                            switch (Model.objED[r + j].elemType)
                                            {
                                                // For a line element the profile segment itself is
                                                // drawn first, then the circles swept by its two
                                                // endpoints around the local z axis.
                                                case elementType.LINE:
                                                    c0 = Model.pData[p];
                                                    c0 = Model.objM[i].RT.TransformCoord(c0);
                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    cN = (ext3D)Model.pData[p + 1];
                                                    cN = Model.objM[i].RT.TransformCoord(cN);
                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);

                                                    // c0 and cN were overwritten with transformed
                                                    // copies, so the untransformed local points are
                                                    // loaded again to build the circles in local space.
                                                    c0 = (ext3D)Model.pData[p];
                                                    cN = (ext3D)Model.pData[p + 1];

                                                    // circle centers on the axis
                                                    cBase = c0;
                                                    // Each circle is centred on the local z axis at the
                                                    // endpoint's own height. Its radius is the distance
                                                    // returned by Distance_Point_Point from that axis
                                                    // point to the endpoint.
                                                    cBase.x = 0;
                                                    cBase.y = 0;
                                                    cTop = cN;
                                                    cTop.x = 0;
                                                    cTop.y = 0;

                                                    rr = Model.calc3D.Distance_Point_Point(cBase, c0);
                                                    rr1 = Model.calc3D.Distance_Point_Point(cTop, cN);

                                                    // basis circle
                                                    for (k = 0; k < nn; k++)
                                                    {
                                                        // Circle points are built in local x-y, transformed
                                                        // by RT, offset by the full bPt and projected, like
                                                        // the cylinder rings. The base ring goes to cc0 and
                                                        // the top ring to cc1.
                                                        cCirc.x = cBase.x + rr * Math.Cos(k * dalpha);
                                                        cCirc.y = cBase.y + rr * Math.Sin(k * dalpha);
                                                        cCirc.z = cBase.z;
                                                        cCirc.inUse = true;
                                                        cWorld = Model.objM[i].RT.TransformCoord(cCirc);
                                                        cWorld.x = cWorld.x + Model.objM[i].bPt.x;
                                                        cWorld.y = cWorld.y + Model.objM[i].bPt.y;
                                                        cWorld.z = cWorld.z + Model.objM[i].bPt.z;
                                                        cc0[k].X = (int)(x0 + xx * cWorld.x);
                                                        cc0[k].Y = (int)(z0 + xx * cWorld.z);
                                                    }
                                                    cc0[nn] = cc0[0];

                                                    g.DrawLines(penw, cc0);

                                                    // top circle

                                                    for (k = 0; k < nn; k++)
                                                    {
                                                        cCirc.x = cTop.x + rr1 * Math.Cos(k * dalpha);
                                                        cCirc.y = cTop.y + rr1 * Math.Sin(k * dalpha);
                                                        cCirc.z = cTop.z;
                                                        cCirc.inUse = true;
                                                        cWorld = Model.objM[i].RT.TransformCoord(cCirc);
                                                        cWorld.x = cWorld.x + Model.objM[i].bPt.x;
                                                        cWorld.y = cWorld.y + Model.objM[i].bPt.y;
                                                        cWorld.z = cWorld.z + Model.objM[i].bPt.z;
                                                        cc1[k].X = (int)(x0 + xx * cWorld.x);
                                                        cc1[k].Y = (int)(z0 + xx * cWorld.z);
                                                    }
                                                    cc1[nn] = cc1[0];

                                                    g.DrawLines(penw, cc1);

                                                    break;

                                                case elementType.ARC:
                                                case elementType.ARC2:

                                                    // For arcs, pData row p + 0 acts as the centre. A
                                                    // positive elemOrient takes p + 1 as the start and p
                                                    // + 2 as the end; otherwise the two are swapped, so
                                                    // the drawn arc always runs from cN to c1.
                                                    if (Model.objED[r + j].elemOrient > 0)
                                                    {
                                                        c0 = (ext3D)Model.pData[p + 0];
                                                        cN = (ext3D)Model.pData[p + 1];
                                                        c1 = (ext3D)Model.pData[p + 2];
                                                    }
                                                    else
                                                    {
                                                        c0 = (ext3D)Model.pData[p + 0];
                                                        cN = (ext3D)Model.pData[p + 2];
                                                        c1 = (ext3D)Model.pData[p + 1];
                                                    };

                                                    // The radius is the centre-to-start distance, and
                                                    // the end point is assumed to lie on the same
                                                    // circle.
                                                    rr = Model.calc3D.Distance_Point_Point(c0, cN);

                                                    // Angles are measured in the local z-y plane as
                                                    // atan2(dy, dz). If the start or the end coincides
                                                    // with the centre, that arc is skipped.
                                                    if ((cN.z - c0.z != 0) || (cN.y - c0.y != 0))
                                                    {
                                                        alpha = Math.Atan2(cN.y - c0.y, cN.z - c0.z);
                                                        if ((c1.z - c0.z != 0) || (c1.y - c0.y != 0))
                                                        {
                                                            beta = Math.Atan2(c1.y - c0.y, c1.z - c0.z);

                                                            // The angles are unwrapped so that a positive
                                                            // orientation always sweeps upward (beta ≥ alpha)
                                                            // and a negative one sweeps downward. For example,
                                                            // alpha = 3 and beta = -3 with positive orientation
                                                            // gives beta ≈ 3.283, a short sweep of about 0.283
                                                            // rad. An orientation of 0 leaves the raw angles.
                                                            if (Model.objED[r + j].elemOrient > 0)
                                                            {
                                                                if (beta < alpha)
                                                                    beta = beta + (2.0 * Math.PI);
                                                            }
                                                            else if (Model.objED[r + j].elemOrient < 0)
                                                            {
                                                                if (alpha < beta)
                                                                    alpha = alpha + (2.0 * Math.PI);
                                                            };

                                                            // The arc is divided into nn equal steps. Point m
                                                            // sits at angle gamma = alpha + m * dstep measured
                                                            // from the local z axis.
                                                            dstep = (beta - alpha) / nn;

                                                            // The profile arc is drawn four times, turned about
                                                            // the local z axis by 0, 90, 180 and 270 degrees,
                                                            // giving four meridians of the rotational surface.
                                                            rot = new Matrix3D();
                                                            drot = 0.5 * Math.PI;
                                                            for (k = 0; k < 4; k++)
                                                            {
                                                                rot.Reset();
                                                                rot.RotZ(k * drot);
                                                                // gamma is reset for each copy because the inner
                                                                // loop advances it.
                                                                gamma = alpha;

                                                                // draw arc
                                                                for (m = 0; m < nn; m++)
                                                                {
                                                                    // gamma starts at alpha, so the arc is drawn from
                                                                    // the direction of the start point.
                                                                    cCirc.z = c0.z + rr * Math.Cos(gamma);
                                                                    // Each arc point stays in the plane x = centre x and
                                                                    // is turned by rot before RT and bPt place it in the
                                                                    // world.
                                                                    cCirc.y = c0.y + rr * Math.Sin(gamma);
                                                                    cCirc.x = c0.x;
                                                                    cCirc.inUse = true;
                                                                    cCirc = rot.TransformCoord(cCirc);
                                                                    cWorld = Model.objM[i].RT.TransformCoord(cCirc);
                                                                    cWorld.x = cWorld.x + Model.objM[i].bPt.x;
                                                                    cWorld.y = cWorld.y + Model.objM[i].bPt.y;
                                                                    cWorld.z = cWorld.z + Model.objM[i].bPt.z;
                                                                    cc0[m].X = (int)(x0 + xx * cWorld.x);
                                                                    cc0[m].Y = (int)(z0 + xx * cWorld.z);
                                                                    gamma = gamma + dstep;
                                                                };

                                                                // The final slot is set to the stored end point
                                                                // rather than to a computed angle, so the polyline
                                                                // ends exactly on c1 whatever rounding the stepping
                                                                // produced.
                                                                cCirc.z = c1.z;
                                                                cCirc.y = c1.y;
                                                                cCirc.x = c0.x;
                                                                cCirc.inUse = true;
                                                                cCirc = rot.TransformCoord(cCirc);
                                                                cWorld = Model.objM[i].RT.TransformCoord(cCirc);
                                                                cWorld.x = cWorld.x + Model.objM[i].bPt.x;
                                                                cWorld.y = cWorld.y + Model.objM[i].bPt.y;
                                                                cWorld.z = cWorld.z + Model.objM[i].bPt.z;

                                                                cc0[nn].X = (int)(x0 + xx * cWorld.x);
                                                                cc0[nn].Y = (int)(z0 + xx * cWorld.z);
                                                                g.DrawLines(penw, cc0);
                                                            }
                                                        }


                                                    }
                                                    break;



                                            }; // inner switch

                                        }; // for (j = 0; j < n; j++)
                                        break;

                                    case primitiveType.PRISM:
                                    case primitiveType.PRISM_QUAD_STRIP:
                                    case primitiveType.TWIST:
                                        uu = Model.objM[i].bPt.x;
                                        vv = Model.objM[i].bPt.z;

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // number of sections
                                        n = Model.objM[i].primData.sectionLength;
                                        // For a twist only the first two sections are walked,
                                        // whatever sectionLength says.
                                        if (Model.objM[i].primType == primitiveType.TWIST)
                                            n = 2;

                                        // index of first cross section
                                        r = Model.objM[i].primData.crossSectionIdx;

                                        // Each section row in Model.objED is drawn according to
                                        // its type. Points are rotated by RT and offset by the bPt
                                        // x and z held in uu and vv.
                                        for (j = 0; j < n; j++)
                                        {
                                            // row index of section coordinates
                                            p = Model.objED[r + j].pDataIdx;

                                            // k is the number of points in this section. It sizes
                                            // the polygon array and bounds the quad-strip indices.
                                            k = Model.objED[r + j].elemLength;
                                            switch (Model.objED[r + j].elemType)
                                            {
                                                // DrawLines joins the k points in order. The last
                                                // point is not joined back to the first.
                                                case elementType.POLYGON:
                                                    Point[] cp;

                                                    cp = new Point[k];

                                                    for (m = 0; m < k; m++)
                                                    {
                                                        c0 = (ext3D)Model.pData[p + m];

                                                        c0 = Model.objM[i].RT.TransformCoord(c0);

                                                        cp[m].X = (int)(x0 + xx * (uu + c0.x));
                                                        cp[m].Y = (int)(z0 + xx * (vv + c0.z));
                                                    };

                                                    g.DrawLines(penw, cp);
                                                    break;

                                                // A quad strip stores points in pairs across the
                                                // strip: even indices along one rail, odd along the
                                                // other. The first and last pairs are drawn as end
                                                // lines, then each rail as a polyline.
                                                case elementType.QUAD_STRIP:
                                                    c0 = (ext3D)Model.pData[p + 0];

                                                    c0 = Model.objM[i].RT.TransformCoord(c0);

                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    cN = (ext3D)Model.pData[p + 1];

                                                    cN = Model.objM[i].RT.TransformCoord(cN);

                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);

                                                    c0 = (ext3D)Model.pData[p + k - 2];

                                                    c0 = Model.objM[i].RT.TransformCoord(c0);

                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    cN = (ext3D)Model.pData[p + k - 1];

                                                    cN = Model.objM[i].RT.TransformCoord(cN);

                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);

                                                    // Each rail holds k / 2 points. For k = 8 the even
                                                    // loop takes 0, 2, 4, 6 and the odd loop 1, 3, 5, 7.
                                                    // For odd k = 7 both loops take three points, so the
                                                    // unpaired last point is left out.
                                                    Point[] cq = new Point[k / 2];

                                                    ii = 0;
                                                    for (m = 0; m < k - 1; m = m + 2)
                                                    {
                                                        c0 = (ext3D)Model.pData[p + m];
                                                        c0 = Model.objM[i].RT.TransformCoord(c0);
                                                        cq[ii].X = (int)(x0 + xx * (uu + c0.x));
                                                        cq[ii].Y = (int)(z0 + xx * (vv + c0.z));
                                                        ii = ii + 1;
                                                    };

                                                    g.DrawLines(penw, cq);

                                                    ii = 0;
                                                    for (m = 1; m < k; m = m + 2)
                                                    {
                                                        c0 = (ext3D)Model.pData[p + m];
                                                        c0 = Model.objM[i].RT.TransformCoord(c0);
                                                        cq[ii].X = (int)(x0 + xx * (uu + c0.x));
                                                        cq[ii].Y = (int)(z0 + xx * (vv + c0.z));
                                                        ii = ii + 1;
                                                    };

                                                    g.DrawLines(penw, cq);
                                                    break;
                                            };
                                        };

                                        // draw top and bottom polygons

                                        switch (Model.objED[r].elemType)
                                        {
                                            // After the sections, the first section is joined to
                                            // the second point by point. n is reused here as the
                                            // second section's first pData row.
                                            case elementType.POLYGON:

                                                p = Model.objED[r].pDataIdx;
                                                n = Model.objED[r + 1].pDataIdx;
                                                k = Model.objED[r].elemLength;

                                                // Point m of the first polygon is joined to point k
                                                // - 1 - m of the second, so the second is read in
                                                // reverse. For k = 4 the pairs are 0–3, 1–2, 2–1 and
                                                // 3–0. The second section is expected to hold at
                                                // least k points, since only the first section's
                                                // length is read.
                                                for (m = 0; m < k; m++)
                                                {
                                                    c0 = (ext3D)Model.pData[p + m];
                                                    cN = (ext3D)Model.pData[n + k - 1 - m];

                                                    c0 = Model.objM[i].RT.TransformCoord(c0);
                                                    cN = Model.objM[i].RT.TransformCoord(cN);

                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);
                                                };
                                                break;

                                            case elementType.QUAD_STRIP:

                                                p = Model.objED[r].pDataIdx;
                                                n = Model.objED[r + 1].pDataIdx;
                                                k = Model.objED[r].elemLength;

                                                // For quad strips the sections are joined crosswise:
                                                // even points of the first to the following odd
                                                // points of the second, and, in the next loop, even
                                                // points of the second to odd points of the first.
                                                for (m = 0; m < k; m = m + 2)
                                                {
                                                    c0 = (ext3D)Model.pData[p + m];
                                                    cN = (ext3D)Model.pData[n + m + 1];

                                                    c0 = Model.objM[i].RT.TransformCoord(c0);
                                                    cN = Model.objM[i].RT.TransformCoord(cN);

                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);
                                                };

                                                for (m = 0; m < k; m = m + 2)
                                                {
                                                    c0 = (ext3D)Model.pData[n + m];
                                                    cN = (ext3D)Model.pData[p + m + 1];

                                                    c0 = Model.objM[i].RT.TransformCoord(c0);
                                                    cN = Model.objM[i].RT.TransformCoord(cN);

                                                    x1 = (float)(x0 + xx * (uu + c0.x));
                                                    y1 = (float)(z0 + xx * (vv + c0.z));

                                                    x2 = (float)(x0 + xx * (uu + cN.x));
                                                    y2 = (float)(z0 + xx * (vv + cN.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);
                                                };
                                                break;

                                        };
                                        break;

                                    case primitiveType.PRISM_LINE_ARC:
                                        // draw the prism defined by its contours and their parallel copies

                                        uu = Model.objM[i].bPt.x;
                                        // uu and vv hold the world x and z of bPt, added after RT
                                        // as in the prism case.
                                        vv = Model.objM[i].bPt.z;

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // draw all contours

                                        n = Model.objM[i].primData.contourDataIdx;
                                        // Contours form a linked list in Model.objCD starting at
                                        // contourDataIdx and ending at an index of 0 or below.
                                        // Each in-use contour points to one element row that must
                                        // be a POLYGON.
                                        while (n > 0)
                                        {
                                            if ((Model.objCD[n].inUse == true) && (n > 0))
                                            {
                                                // row index of section coordinates
                                                r = Model.objCD[n].polygonDataIdx;
                                                // p is the first pData row and k the point count of
                                                // this contour's polygon.
                                                p = Model.objED[r].pDataIdx;

                                                k = Model.objED[r].elemLength;
                                                switch (Model.objED[r].elemType)
                                                {
                                                    case elementType.POLYGON:
                                                        Point[] cp;

                                                        cp = new Point[k];

                                                        for (m = 0; m < k; m++)
                                                        {
                                                            c0 = (ext3D)Model.pData[p + m];

                                                            c0 = Model.objM[i].RT.TransformCoord(c0);

                                                            cp[m].X = (int)(x0 + xx * (uu + c0.x));
                                                            cp[m].Y = (int)(z0 + xx * (vv + c0.z));
                                                        };

                                                        g.DrawLines(penw, cp);
                                                        break;

                                                    default:
                                                        // A message box is shown for each non-polygon
                                                        // contour on every paint that reaches it.
                                                        MessageBox.Show("error: unexpected case in function 'draw PRISM_LINE_ARC'");
                                                        break;
                                                };

                                            };

                                            // The next-contour step runs for every contour, used
                                            // or not, so the loop always advances.
                                            n = Model.objCD[n].nextContour;
                                        }; // while loop


                                        // draw connecting lines of the first contour

                                        n = Model.objM[i].primData.contourDataIdx;
                                        // Side edges are drawn only for the first contour. If it
                                        // is not in use, continue skips the rest of this object.
                                        if ((Model.objCD[n].inUse == false) || (n <= 0))
                                            continue;

                                        // rr is the prism depth along local z, the top centre's z
                                        // minus the base centre's z.
                                        rr = Model.objM[i].primData.topPt.z - Model.objM[i].primData.basisPt.z;
                                        // The first contour's elements are linked through
                                        // nextElemIdx, starting at elemDataIdx and ending at an
                                        // index of 0 or below. Each element contributes one side
                                        // edge at its start point.
                                        k = Model.objCD[n].elemDataIdx;

                                        // for each line segment of this contour
                                        for (ii = k; ii > 0; ii = Model.objED[ii].nextElemIdx)
                                        {
                                            // row information on parameter data 
                                            p = Model.objED[ii].pDataIdx;

                                            // orientation
                                            r = Model.objED[ii].elemOrient;

                                            // Both orientations of a line start at pData row p. An
                                            // arc starts at p + 1 or p + 2 by orientation,
                                            // matching the centre-at-p + 0 layout above; other
                                            // types use row p.
                                            switch (Model.objED[ii].elemType)
                                            {
                                                case elementType.LINE:
                                                    if (r > 0)
                                                        c0 = (ext3D)Model.pData[p + 0];
                                                    else
                                                        c0 = (ext3D)Model.pData[p + 0];
                                                    cN = Model.objM[i].RT.TransformCoord(c0);
                                                    break;

                                                case elementType.ARC:
                                                case elementType.ARC2:
                                                    if (r > 0)
                                                        c0 = (ext3D)Model.pData[p + 1];
                                                    else
                                                        c0 = (ext3D)Model.pData[p + 2];
                                                    cN = Model.objM[i].RT.TransformCoord(c0);
                                                    break;

                                                case elementType.FUNCTION:
                                                default:
                                                    c0 = (ext3D)Model.pData[p + 0];
                                                    cN = Model.objM[i].RT.TransformCoord(c0);
                                                    break;
                                            };

                                            // draw corresponding line in parallel plane in distance rr
                                            switch (Model.objED[ii].elemType)
                                            {
                                                case elementType.LINE:
                                                case elementType.ARC:
                                                case elementType.ARC2:

                                                    // The untransformed start point is moved rr back
                                                    // along local z, then both ends are rotated by RT.
                                                    // The edge runs from the contour start to its copy
                                                    // on the parallel plane. Function elements get no
                                                    // edge.
                                                    c1 = c0;
                                                    c1.z = c0.z - rr;
                                                    c1 = Model.objM[i].RT.TransformCoord(c1);

                                                    // draw distance between z1 and z2
                                                    x1 = (float)(x0 + xx * (uu + cN.x));
                                                    y1 = (float)(z0 + xx * (vv + cN.z));
                                                    x2 = (float)(x0 + xx * (uu + c1.x));
                                                    y2 = (float)(z0 + xx * (vv + c1.z));

                                                    g.DrawLine(penw, x1, y1, x2, y2);
                                                    break;

                                                case elementType.FUNCTION:
                                                default:
                                                    break;
                                            };
                                        };
                                        break;

                                    case primitiveType.GRID4:
                                        // draw grid in x-z-plane

                                        x0 = theViewData.x0;
                                        // Grid points are projected directly, with no RT transform
                                        // or bPt offset, so they are taken as world coordinates.
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // index of 4 point primitive
                                        n = Model.objM[i].gridDataIdx;
                                        // The grid holds ny rows by nx columns in pt[m, j]. Each
                                        // cell is drawn as four lines, so inner edges are drawn
                                        // twice. For nx = 3 and ny = 2 that is two cells and eight
                                        // lines; with fewer than two rows or columns nothing is
                                        // drawn.
                                        for (m = 0; m < Model.objGD[n].ny - 1; m++)
                                        {
                                            for (j = 0; j < Model.objGD[n].nx - 1; j++)
                                            {
                                                x1 = (float)(x0 + xx * Model.objGD[n].pt[m, j].x);
                                                y1 = (float)(z0 + xx * Model.objGD[n].pt[m, j].z);

                                                x2 = (float)(x0 + xx * Model.objGD[n].pt[m + 1, j].x);
                                                y2 = (float)(z0 + xx * Model.objGD[n].pt[m + 1, j].z);

                                                x3 = (float)(x0 + xx * Model.objGD[n].pt[m + 1, j + 1].x);
                                                y3 = (float)(z0 + xx * Model.objGD[n].pt[m + 1, j + 1].z);

                                                x4 = (float)(x0 + xx * Model.objGD[n].pt[m, j + 1].x);
                                                y4 = (float)(z0 + xx * Model.objGD[n].pt[m, j + 1].z);

                                                g.DrawLine(penw, x1, y1, x2, y2);
                                                g.DrawLine(penw, x2, y2, x3, y3);
                                                g.DrawLine(penw, x3, y3, x4, y4);
                                                g.DrawLine(penw, x4, y4, x1, y1);
                                            };
                                        };

                                        break;

                                    case primitiveType.TORUS_SEGMENT:
                                    case primitiveType.TORUS:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // radius is the distance from the torus axis to the tube
                                        // centre, radius2 the tube radius, and sweepAngle the part
                                        // of the ring to draw.
                                        rr = Model.objM[i].primData.radius;
                                        rr1 = Model.objM[i].primData.radius2;
                                        alpha = Model.objM[i].primData.sweepAngle;

                                        dalpha = 2.0 * Math.PI / nn;

                                        // The cross-section circle is centred at (0, rr, 0) on the
                                        // local +y axis and lies in the local y-z plane.
                                        uu = 0.0;
                                        vv = rr;
                                        zz = 0.0;

                                        // Five cross-sections (j = 0 to 4) are spread evenly from
                                        // -alpha/2 to +alpha/2 about the local z axis, alpha/4
                                        // apart. Because the range is symmetric, the sector stays
                                        // centred on +y whichever way RotZ turns.
                                        dvv = alpha / 4.0;
                                        beta0 = -0.5 * alpha;

                                        Matrix3D rotx = new Matrix3D();


                                        for (j = 0; j <= 4; j++)
                                        {
                                            rotx.Reset();
                                            rotx.RotZ(beta0 + j * dvv);

                                            // Each section point is turned about z, then rotated
                                            // by RT, shifted by bPt and projected. Slot nn closes
                                            // the circle.
                                            for (k = 0; k < nn; k++)
                                            {
                                                c0.x = uu; //  cos (0) = 1
                                                c0.y = vv + rr1 * Math.Sin(k * dalpha);
                                                c0.z = zz + rr1 * Math.Cos(k * dalpha);
                                                c0.inUse = true;

                                                c0 = rotx.TransformCoord(c0);

                                                cN = Model.objM[i].RT.TransformCoord(c0);
                                                cN.x = cN.x + Model.objM[i].bPt.x;
                                                cN.y = cN.y + Model.objM[i].bPt.y;
                                                cN.z = cN.z + Model.objM[i].bPt.z;

                                                cc0[k].X = (int)(x0 + xx * cN.x);
                                                cc0[k].Y = (int)(z0 + xx * cN.z);
                                            };

                                            cc0[nn] = cc0[0];
                                            g.DrawLines(penw, cc0);
                                        };

                                        // nt is the number of steps along the ring, the sweep's
                                        // share of nn with at least 5. alpha = π gives 12 and
                                        // alpha = 2π gives 24. The nt + 1 points must fit into
                                        // cc0's nn + 1 slots, so this relies on nt not exceeding
                                        // nn.
                                        nt = (int)(nn * alpha / (2.0 * Math.PI));
                                        if (nt < 5)
                                            nt = 5;

                                        // The ring lines run from π/2 - alpha/2 to π/2 + alpha/2,
                                        // the same sector as the cross-sections.
                                        beta0 = (0.5 * Math.PI) - 0.5 * alpha;
                                        dvv = alpha / nt;

                                        // Four lines run along the ring: the outer equator (rr +
                                        // rr1), the inner equator (rr - rr1), and two lines at
                                        // radius rr on the tube's lower and upper rims (z = ∓rr1).
                                        for (j = 1; j <= 4; j++)
                                        {
                                            switch (j)
                                            {
                                                case 1:
                                                    rad = rr + rr1;
                                                    c0.z = 0.0;
                                                    break;

                                                case 2:
                                                    rad = rr - rr1;
                                                    c0.z = 0.0;
                                                    break;

                                                case 3:
                                                    rad = rr;
                                                    c0.z = -rr1;
                                                    break;

                                                default:
                                                    rad = rr;
                                                    c0.z = rr1;
                                                    break;
                                            };

                                            for (k = 0; k <= nt; k++)
                                            {
                                                // alpha is overwritten here with the current angle.
                                                // The sweep angle is no longer needed because dvv
                                                // was derived from it above.
                                                alpha = beta0 + k * dvv;
                                                c0.x = rad * Math.Cos(alpha);
                                                c0.y = rad * Math.Sin(alpha);
                                                c0.inUse = true;

                                                cN = Model.objM[i].RT.TransformCoord(c0);
                                                cN.x = cN.x + Model.objM[i].bPt.x;
                                                cN.y = cN.y + Model.objM[i].bPt.y;
                                                cN.z = cN.z + Model.objM[i].bPt.z;

                                                cc0[k].X = (int)(x0 + xx * cN.x);
                                                cc0[k].Y = (int)(z0 + xx * cN.z);
                                            };

                                            // Slots after nt would still hold points from the
                                            // cross-section circles. They are overwritten with
                                            // cc0[nt - 1], so DrawLines over all 25 slots adds
                                            // only a step back to that point and then zero-length
                                            // segments.
                                            for (k = nt + 1; k <= nn; k++)
                                            {
                                                cc0[k] = cc0[nt - 1];
                                            };
                                            g.DrawLines(penw, cc0);
                                        };
                                        break;

                                    case primitiveType.TORUS_SEGMENT_2:

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        rr = Model.objM[i].primData.radius;
                                        rr1 = Model.objM[i].primData.radius2;
                                        alpha = Model.objM[i].primData.sweepAngle;

                                        dalpha = 2.0 * Math.PI / nn;

                                        // Unlike the TORUS case, this variant shifts every local
                                        // point by cPt after the RotZ turn and before RT, so the
                                        // torus is centred at cPt in local space.
                                        uu = Model.objM[i].cPt.x;
                                        vv = Model.objM[i].cPt.y;
                                        zz = Model.objM[i].cPt.z;

                                        dvv = alpha / 4.0;
                                        beta0 = -0.5 * alpha;


                                        Matrix3D rot2 = new Matrix3D();

                                        for (j = 0; j <= 4; j++)
                                        {
                                            rot2.Reset();
                                            rot2.RotZ(beta0 + j * dvv);

                                            for (k = 0; k < nn; k++)
                                            {
                                                c0.x = 0; //  cos (0) = 1
                                                c0.y = rr + rr1 * Math.Sin(k * dalpha);
                                                c0.z = rr1 * Math.Cos(k * dalpha);
                                                c0.inUse = true;

                                                // The section is turned about the local z axis first
                                                // and then shifted by cPt, so the turn is about the
                                                // axis through the local origin, not through cPt.
                                                c0 = rot2.TransformCoord(c0);

                                                c0.x = c0.x + uu;
                                                c0.y = c0.y + vv;
                                                c0.z = c0.z + zz;

                                                cN = Model.objM[i].RT.TransformCoord(c0);
                                                cN.x = cN.x + Model.objM[i].bPt.x;
                                                cN.y = cN.y + Model.objM[i].bPt.y;
                                                cN.z = cN.z + Model.objM[i].bPt.z;

                                                cc0[k].X = (int)(x0 + xx * cN.x);
                                                cc0[k].Y = (int)(z0 + xx * cN.z);
                                            };

                                            cc0[nn] = cc0[0];
                                            g.DrawLines(penw, cc0);
                                        };

                                        nt = (int)(nn * alpha / (2.0 * Math.PI));
                                        if (nt < 5)
                                            nt = 5;

                                        beta0 = (0.5 * Math.PI) - 0.5 * alpha;
                                        dvv = alpha / nt;

                                        for (j = 1; j <= 4; j++)
                                        {
                                            switch (j)
                                            {
                                                case 1:
                                                    rad = rr + rr1;
                                                    c0.z = 0.0;
                                                    break;

                                                case 2:
                                                    rad = rr - rr1;
                                                    c0.z = 0.0;
                                                    break;

                                                case 3:
                                                    rad = rr;
                                                    c0.z = -rr1;
                                                    break;

                                                default:
                                                    rad = rr;
                                                    c0.z = rr1;
                                                    break;
                                            };

                                            for (k = 0; k <= nt; k++)
                                            {
                                                // The ring angle is kept in gamma here, so alpha
                                                // keeps the sweep angle in this variant.
                                                gamma = beta0 + k * dvv;
                                                c0.x = rad * Math.Cos(gamma);
                                                c0.y = rad * Math.Sin(gamma);
                                                c0.inUse = true;

                                                c0.x = c0.x + uu;
                                                c0.y = c0.y + vv;
                                                c0.z = c0.z + zz;

                                                cN = Model.objM[i].RT.TransformCoord(c0);
                                                cN.x = cN.x + Model.objM[i].bPt.x;
                                                cN.y = cN.y + Model.objM[i].bPt.y;
                                                cN.z = cN.z + Model.objM[i].bPt.z;

                                                cc0[k].X = (int)(x0 + xx * cN.x);
                                                cc0[k].Y = (int)(z0 + xx * cN.z);
                                            };

                                            // As in the TORUS case, the slots past nt are filled
                                            // with cc0[nt - 1] before the fixed-length DrawLines
                                            // call.
                                            for (k = nt + 1; k <= nn; k++)
                                            {
                                                cc0[k] = cc0[nt - 1];
                                            };
                                            g.DrawLines(penw, cc0);

                                        };
                                        break;



                                    case primitiveType.POLYEDER:

                                        uu = Model.objM[i].bPt.x;
                                        // uu and vv hold the world x and z of bPt, added after the
                                        // RT rotation of each contour point.
                                        vv = Model.objM[i].bPt.z;

                                        x0 = theViewData.x0;
                                        z0 = theViewData.z0;
                                        xx = theViewData.scale * Model.ppi / Model.inch;

                                        // number of contours
                                        n = Model.objM[i].primData.sectionLength;

                                        // index of first cross section
                                        r = Model.objM[i].primData.crossSectionIdx;

                                        // for all contours
                                        while (r > 0)
                                        {
                                            // row index of contour coordinates
                                            p = Model.objED[r].pDataIdx;

                                            // Contours are walked through nextElemIdx from
                                            // crossSectionIdx until the index is 0 or below. The
                                            // count read into n above does not limit this loop.
                                            k = Model.objED[r].elemLength;
                                            switch (Model.objED[r].elemType)
                                            {
                                                case elementType.POLYGON:
                                                    Point[] cp;

                                                    cp = new Point[k];

                                                    for (m = 0; m < k; m++)
                                                    {
                                                        c0 = (ext3D)Model.pData[p + m];

                                                        c0 = Model.objM[i].RT.TransformCoord(c0);

                                                        cp[m].X = (int)(x0 + xx * (uu + c0.x));
                                                        cp[m].Y = (int)(z0 + xx * (vv + c0.z));
                                                    };

                                                    g.DrawLines(penw, cp);
                                                    break;

                                            };

                                            // The link is followed for every element, so
                                            // non-polygon rows are skipped without stopping the
                                            // walk.
                                            r = Model.objED[r].nextElemIdx;


                                        }; // while (r > 0)
                                        break;
                                };
                            }; // switch primitive;
                            // Ends the MICROBE branch. Other object types fall through the switch
                            // and draw nothing.
                            break;
                    }; // main object type

                }; // object in use and visible
            }; // for i
        } // drawing function 
        #endregion

    }
}
