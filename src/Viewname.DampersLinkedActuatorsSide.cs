/*
 * Paints wireframe pictures of dampers and actuators onto the form, one paint handler per kind of
 * element and view. Each handler walks the model's 1-based damper or actuator table and skips
 * entries that are not in use, not visible, or of the other attachment kind. Each entry it keeps
 * is drawn as two coaxial cylinders, an outer one of radius R (or the body radius) and an inner
 * one of radius D, each shown as two 24-point rings joined by six lines, plus a small circle at
 * each end. Linked elements take their end points from an objK entry and orient their rings with a
 * matrix built from the end-to-end vector. Free actuators use the objM body's radius, RT transform
 * and bPt offset. The front view plots x against flipped y, the top view x against z, and the left
 * side views z against flipped y, all scaled from theViewData and the Model pixel settings.
 */
namespace sonar
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for Viewname.
    /// </summary>
    public partial class Viewname : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws each linked damper in the front view, where screen x follows model x and screen y
        /// follows model y, flipped so that larger y is drawn higher on the form.
        /// </summary>
        void Draw_Dampers_Linked_FrontView(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i, iSct9, x, y, size;
            long x0, y0, y0b;
            double R, cosx, L0, L1, deltaT, D, dt;
            Rectangle r;
            ext3D vHat, v, vI, vJ;
            // nx is the number of points per ring; pt1 and pt2 hold nx+1 points so that the last
            // point can repeat the first and close each ring.
            int nx = 24, j;
            Point[] pt1 = new Point[nx + 1], pt2 = new Point[nx + 1];
            Pen penData = new Pen(Color.Red), penCurve05 = new Pen(Color.Black);
            Pen penMark03 = new Pen(Color.Magenta), penSelected = new Pen(Color.Magenta);
            Pen penCurrent = new Pen(Color.Black);
            Graphics g = e.Graphics;

            // The clip rectangle has the form's width and height but its top-left corner is moved
            // to (20,20), so nothing is drawn above or left of that point.
            r = this.Bounds;
            r.X = 20;
            r.Y = 20;
            g.SetClip(r);
            // y0b, the form height, is the base for flipping: a point is drawn at y0b minus its
            // unflipped screen y.
            y0b = this.Bounds.Height;

            dt = 0;
            // Angular step between ring points: 2π/24, i.e. 15 degrees.
            deltaT = 2 * System.Math.PI / nx;

            // vI and vJ are passed by ref to Coord below, so C# requires them to be assigned
            // first; Coord is what supplies their real values.
            vI.x = vI.y = vI.z = 0;
            vJ.x = vJ.y = vJ.z = 0;
            vI.inUse = vJ.inUse = true;
            vHat.inUse = true;

            if (Model.lastDamper > 0)
            {
                // Damper slots run from 1 through lastDamper, so slot 0 is never drawn. Only
                // in-use, visible dampers whose bObj is zero or less are drawn here.
                for (i = 1; i <= Model.lastDamper; ++i)
                {
                    if (Model.dampPtr[i].inUse && Model.dampPtr[i].bObj <= 0 && Model.dampPtr[i].visible)
                    {
                        // Selected dampers use the magenta pen and the rest use black; penCurrent
                        // is chosen again for every damper.
                        if (Model.dampPtr[i].selected) penCurrent = penSelected;
                        else penCurrent = penCurve05;

                        x0 = theViewData.x0;
                        y0 = theViewData.y0;
                        // cosx converts model lengths to pixels as view scale × ppi / inch; e.g.
                        // scale 2 with ppi/inch of 50 makes one model unit span 100 pixels.
                        cosx = theViewData.scale * Model.ppi / Model.inch;
                        // Sizes scale with the length L0: R is 5% of L0, D is a third of R, and
                        // the end-circle radius dt is 1.5·D; e.g. L0 = 40 gives R = 2, D = 0.66,
                        // dt = 0.99.
                        R = 0.05 * Model.dampPtr[i].L0;
                        D = 0.33 * R;
                        dt = 1.5 * D;
                        L0 = Model.dampPtr[i].L0;
                        L1 = Model.dampPtr[i].L1;

                        iSct9 = Model.dampPtr[i].kIndex;
                        Model.objK[iSct9].Coord(ref vI, ref vJ);

                        // T is built from the I-to-J vector. Each ring starts as a circle in the
                        // local x-y plane (z = 0), is mapped through T, and is then moved to its
                        // station along the axis.
                        v.x = vJ.x - vI.x;
                        v.y = vJ.y - vI.y;
                        v.z = vJ.z - vI.z;
                        v.inUse = true;
                        Matrix3D T = new Matrix3D();
                        T.Reset();
                        T = T.MatrixOfVector(v);

                        // First outer ring, centred on end I.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x;
                            v.y += vI.y;
                            v.z += vI.z;
                            pt1[j].X = (int)(x0 + cosx * v.x);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        // Repeating the first point makes DrawLines close the ring, and it also
                        // makes index 24 a valid copy of index 0 for the connecting lines.
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.x);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        // Six lines join matching points of the two rings every 4 steps, i.e. 60
                        // degrees apart (4 × 15). They have to be drawn before pt1 and pt2 are
                        // refilled below.
                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // First inner ring of radius D, at the same 80% station; it overwrites
                        // pt1.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt1[j].X = (int)(x0 + cosx * v.x);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + (L1 / L0) * (vJ.x - vI.x);
                            v.y += vI.y + (L1 / L0) * (vJ.y - vI.y);
                            v.z += vI.z + (L1 / L0) * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.x);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // End circle around I. The point is shifted by -dt in x and +dt in y
                        // before projecting, so after the flip (x, y0b - y) is the top-left of a
                        // square of side 2·dt·cosx centred on I. For example, cosx 10 and dt 1
                        // give size 20 and a corner 10 pixels left of and above the centre.
                        x = (int)(x0 + cosx * (vI.x - dt));
                        y = (int)(y0 + cosx * (vI.y + dt));
                        size = (int)(2 * dt * cosx);
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);

                        // Second end circle, the same size, centred on the far end of the inner
                        // cylinder at fraction L1/L0.
                        v.x = vI.x + (L1 / L0) * (vJ.x - vI.x);
                        v.y = vI.y + (L1 / L0) * (vJ.y - vI.y);
                        v.z = vI.z + (L1 / L0) * (vJ.z - vI.z);
                        x = (int)(x0 + cosx * (v.x - dt));
                        y = (int)(y0 + cosx * (v.y + dt));
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);
                    }
                }
            }
        }

        /// <summary>
        /// Draws each linked damper in the top view, with the same rings, lines and end circles as
        /// the front view, but screen x follows model x and screen y follows model z with no flip.
        /// </summary>
        void Draw_Dampers_Linked_TopView(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i, iSct9, x, y, size;
            long x0, z0;
            double R, cosx, L0, L1, deltaT, D, dt;
            Rectangle r;
            ext3D vHat, v, vI, vJ;
            int nx = 24, j;
            Point[] pt1 = new Point[nx + 1], pt2 = new Point[nx + 1];
            Pen penData = new Pen(Color.Red), penCurve05 = new Pen(Color.Black);
            Pen penMark03 = new Pen(Color.Magenta), penSelected = new Pen(Color.Magenta);
            Pen penCurrent = new Pen(Color.Black);
            Graphics g = e.Graphics;

            r = this.Bounds;
            r.X = 20;
            r.Y = 20;
            g.SetClip(r);
            long y0b = this.Bounds.Height;

            dt = 0;
            deltaT = 2 * System.Math.PI / nx;

            vI.x = vI.y = vI.z = 0;
            vJ.x = vJ.y = vJ.z = 0;
            vI.inUse = vJ.inUse = true;
            vHat.inUse = true;

            if (Model.lastDamper > 0)
            {
                for (i = 1; i <= Model.lastDamper; ++i)
                {
                    // The same filter as the front view: in-use, visible dampers with bObj of zero
                    // or less, in slots 1 through lastDamper.
                    if (Model.dampPtr[i].inUse && Model.dampPtr[i].bObj <= 0 && Model.dampPtr[i].visible)
                    {
                        if (Model.dampPtr[i].selected) penCurrent = penSelected;
                        else penCurrent = penCurve05;

                        x0 = theViewData.x0;
                        // The vertical origin comes from theViewData.z0 because screen y tracks
                        // model z here.
                        z0 = theViewData.z0;
                        // cosx is the pixels-per-model-unit factor; R, D and dt follow from L0
                        // exactly as in the front view.
                        cosx = theViewData.scale * Model.ppi / Model.inch;
                        R = 0.05 * Model.dampPtr[i].L0;
                        D = 0.33 * R;
                        dt = 1.5 * D;
                        L0 = Model.dampPtr[i].L0;
                        L1 = Model.dampPtr[i].L1;

                        iSct9 = Model.dampPtr[i].kIndex;
                        Model.objK[iSct9].Coord(ref vI, ref vJ);

                        v.x = vJ.x - vI.x;
                        v.y = vJ.y - vI.y;
                        v.z = vJ.z - vI.z;
                        v.inUse = true;
                        // T, built from the I-to-J vector, maps each local z = 0 circle into model
                        // orientation before it is shifted along the axis.
                        Matrix3D T = new Matrix3D();
                        T.Reset();
                        T = T.MatrixOfVector(v);

                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x;
                            v.y += vI.y;
                            v.z += vI.z;
                            pt1[j].X = (int)(x0 + cosx * v.x);
                            // There is no flip here, so larger model z is drawn lower on the form.
                            pt1[j].Y = (int)(z0 + cosx * v.z);
                        }
                        // Closing the ring also gives index 24 for the connecting lines below.
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.x);
                            pt2[j].Y = (int)(z0 + cosx * v.z);
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // Inner ring of radius D at the 80% station, reusing pt1.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt1[j].X = (int)(x0 + cosx * v.x);
                            pt1[j].Y = (int)(z0 + cosx * v.z);
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        // Inner ring at fraction L1/L0 of I→J, which lies beyond J whenever L1
                        // exceeds L0.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + (L1 / L0) * (vJ.x - vI.x);
                            v.y += vI.y + (L1 / L0) * (vJ.y - vI.y);
                            v.z += vI.z + (L1 / L0) * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.x);
                            pt2[j].Y = (int)(z0 + cosx * v.z);
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // Without the flip, the top-left corner is the projected centre minus dt
                        // in both x and z, so the square of side 2·dt·cosx stays centred on I.
                        x = (int)(x0 + cosx * (vI.x - dt));
                        y = (int)(z0 + cosx * (vI.z - dt));
                        size = (int)(2 * dt * cosx);
                        g.DrawEllipse(penCurrent, x, y, size, size);

                        v.x = vI.x + (L1 / L0) * (vJ.x - vI.x);
                        v.y = vI.y + (L1 / L0) * (vJ.y - vI.y);
                        v.z = vI.z + (L1 / L0) * (vJ.z - vI.z);
                        x = (int)(x0 + cosx * (v.x - dt));
                        y = (int)(z0 + cosx * (v.z - dt));
                        g.DrawEllipse(penCurrent, x, y, size, size);
                    }
                }
            }
        }

        /// <summary>
        /// Draws each actuator attached to a body (bObj &gt; 0) in the left side view, where screen
        /// x follows model z and screen y follows flipped model y. Its shape is laid out along the
        /// body's local z axis and placed in the model by that body's RT transform and bPt offset.
        /// </summary>
        void Draw_Actuators_Free_SideViewLeft(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i, iSct9, x, y, size;
            long x0, y0, y0b;
            double r2, cosx, L0, L1, deltaT, D, dt;
            Rectangle r;
            ext3D vHat, v, vBar;
            int nx = 24, j;
            Point[] pt1 = new Point[nx + 1], pt2 = new Point[nx + 1];
            Pen penData = new Pen(Color.Red), penCurve05 = new Pen(Color.Black);
            Pen penMark03 = new Pen(Color.Magenta), penSelected = new Pen(Color.Magenta);
            Pen penCurrent = new Pen(Color.Black);
            Graphics g = e.Graphics;

            r = this.Bounds;
            r.X = 20;
            r.Y = 20;
            g.SetClip(r);
            y0b = this.Bounds.Height;

            dt = 0;
            vBar.x = vBar.y = 0;
            vHat.z = vBar.z = 0;
            deltaT = 2 * System.Math.PI / nx;

            if (Model.lastActuator > 0)
            {
                for (i = 1; i <= Model.lastActuator; ++i)
                {
                    // Only in-use, visible actuators with a positive bObj are drawn; that bObj is
                    // the index into objM.
                    if (Model.actrPtr[i].inUse && Model.actrPtr[i].bObj > 0 && Model.actrPtr[i].visible)
                    {
                        if (Model.actrPtr[i].selected) penCurrent = penSelected;
                        else penCurrent = penCurve05;

                        // Horizontal origin comes from theViewData.z0 because screen x tracks
                        // model z in this view.
                        x0 = theViewData.z0;
                        y0 = theViewData.y0;
                        cosx = theViewData.scale * Model.ppi / Model.inch;
                        iSct9 = Model.actrPtr[i].bObj;
                        // The outer radius comes from the body's primData.radius rather than from
                        // L0; D and dt follow from it by the same ratios as in the linked case.
                        r2 = Model.objM[iSct9].primData.radius;
                        D = 0.33 * r2;
                        dt = 1.5 * D;
                        L0 = Model.actrPtr[i].L0;
                        L1 = Model.actrPtr[i].L1;

                        // Stations along local z are centred on the body origin: the outer
                        // cylinder runs from -0.5·L0 to 0.3·L0 and the inner one from 0.3·L0 to L1
                        // - 0.5·L0. For example, L0 = 10 and L1 = 12 give -5, 3 and 7.
                        vBar.x = vBar.y = 0;
                        vHat.inUse = true;
                        vBar.z = -0.5 * L0;
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = vBar.x + r2 * System.Math.Cos(j * deltaT);
                            vHat.y = vBar.y + r2 * System.Math.Sin(j * deltaT);
                            vHat.z = vBar.z;
                            // Each local ring point is rotated by the body's RT and then shifted
                            // by its bPt to reach model coordinates.
                            v = Model.objM[iSct9].RT.TransformCoord(vHat);
                            v.x += Model.objM[iSct9].bPt.x;
                            v.y += Model.objM[iSct9].bPt.y;
                            v.z += Model.objM[iSct9].bPt.z;
                            // Projection: model z goes across, model y goes up (flipped against
                            // y0b).
                            pt1[j].X = (int)(x0 + cosx * v.z);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        // Second outer ring at local z = 0.3·L0.
                        vBar.z = 0.3 * L0;
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = vBar.x + r2 * System.Math.Cos(j * deltaT);
                            vHat.y = vBar.y + r2 * System.Math.Sin(j * deltaT);
                            vHat.z = vBar.z;
                            v = Model.objM[iSct9].RT.TransformCoord(vHat);
                            v.x += Model.objM[iSct9].bPt.x;
                            v.y += Model.objM[iSct9].bPt.y;
                            v.z += Model.objM[iSct9].bPt.z;
                            pt2[j].X = (int)(x0 + cosx * v.z);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        // Lines every 4 points (60 degrees) join the two outer rings; they must be
                        // drawn before pt1 is reused.
                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // First inner ring of radius D at the same 0.3·L0 station.
                        vBar.z = 0.3 * L0;
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = vBar.x + D * System.Math.Cos(j * deltaT);
                            vHat.y = vBar.y + D * System.Math.Sin(j * deltaT);
                            vHat.z = vBar.z;
                            v = Model.objM[iSct9].RT.TransformCoord(vHat);
                            v.x += Model.objM[iSct9].bPt.x;
                            v.y += Model.objM[iSct9].bPt.y;
                            v.z += Model.objM[iSct9].bPt.z;
                            pt1[j].X = (int)(x0 + cosx * v.z);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        // Far inner ring at L1 - 0.5·L0, which moves outward as L1 grows.
                        vBar.z = L1 - 0.5 * L0;
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = vBar.x + D * System.Math.Cos(j * deltaT);
                            vHat.y = vBar.y + D * System.Math.Sin(j * deltaT);
                            vHat.z = vBar.z;
                            v = Model.objM[iSct9].RT.TransformCoord(vHat);
                            v.x += Model.objM[iSct9].bPt.x;
                            v.y += Model.objM[iSct9].bPt.y;
                            v.z += Model.objM[iSct9].bPt.z;
                            pt2[j].X = (int)(x0 + cosx * v.z);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // End circles are centred on the transformed local points (0, 0, -0.5·L0)
                        // and (0, 0, L1 - 0.5·L0), using the same top-left shift as the front view
                        // but with z on the horizontal axis.
                        vBar.z = -0.5 * L0;
                        vHat.x = vBar.x;
                        vHat.y = vBar.y;
                        vHat.z = vBar.z;
                        v = Model.objM[iSct9].RT.TransformCoord(vHat);
                        v.x += Model.objM[iSct9].bPt.x;
                        v.y += Model.objM[iSct9].bPt.y;
                        v.z += Model.objM[iSct9].bPt.z;
                        x = (int)(x0 + cosx * (v.z - dt));
                        y = (int)(y0 + cosx * (v.y + dt));
                        // Square side in pixels is the end-circle diameter 2·dt scaled by cosx.
                        size = (int)(2 * dt * cosx);
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);

                        vBar.z = L1 - 0.5 * L0;
                        vHat.x = vBar.x;
                        vHat.y = vBar.y;
                        vHat.z = vBar.z;
                        v = Model.objM[iSct9].RT.TransformCoord(vHat);
                        v.x += Model.objM[iSct9].bPt.x;
                        v.y += Model.objM[iSct9].bPt.y;
                        v.z += Model.objM[iSct9].bPt.z;
                        x = (int)(x0 + cosx * (v.z - dt));
                        y = (int)(y0 + cosx * (v.y + dt));
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);
                    }
                }
            }
        }


        /// <summary>
        /// Draws each linked actuator (bObj of zero or less) in the left side view, with the same
        /// construction as the linked dampers but using the kIndex_1 objK entry and a larger outer
        /// radius; screen x follows model z and screen y follows flipped model y.
        /// </summary>
        void Draw_Actuators_Linked_SideViewLeft(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i, iSct9, x, y, size;
            long x0, y0, y0b;
            double R, cosx, L0, L1, deltaT, D, dt;
            Rectangle r;
            ext3D vHat, v, vI, vJ;
            int nx = 24, j;
            Point[] pt1 = new Point[nx + 1], pt2 = new Point[nx + 1];
            Pen penData = new Pen(Color.Red), penCurve05 = new Pen(Color.Black);
            Pen penMark03 = new Pen(Color.Magenta), penSelected = new Pen(Color.Magenta);
            Pen penCurrent = new Pen(Color.Black);
            Graphics g = e.Graphics;

            r = this.Bounds;
            r.X = 20;
            r.Y = 20;
            g.SetClip(r);
            y0b = this.Bounds.Height;

            dt = 0;
            deltaT = 2 * System.Math.PI / nx;

            // vI and vJ must be assigned before they are passed by ref to Coord.
            vI.x = vI.y = vI.z = 0;
            vJ.x = vJ.y = vJ.z = 0;
            vI.inUse = vJ.inUse = true;
            vHat.inUse = true;

            if (Model.lastActuator > 0)
            {
                for (i = 1; i <= Model.lastActuator; ++i)
                {
                    // Actuator slots run from 1 through lastActuator; in-use, visible entries with
                    // a positive bObj are skipped here.
                    if (Model.actrPtr[i].inUse && Model.actrPtr[i].bObj <= 0 && Model.actrPtr[i].visible)
                    {
                        if (Model.actrPtr[i].selected) penCurrent = penSelected;
                        else penCurrent = penCurve05;

                        x0 = theViewData.z0;
                        y0 = theViewData.y0;
                        cosx = theViewData.scale * Model.ppi / Model.inch;
                        // Outer radius is 10% of L0, twice the damper ratio; e.g. L0 = 20 gives R
                        // = 2, D = 0.66, dt = 0.99.
                        R = 0.1 * Model.actrPtr[i].L0;
                        D = 0.33 * R;
                        dt = 1.5 * D;
                        L0 = Model.actrPtr[i].L0;
                        L1 = Model.actrPtr[i].L1;

                        iSct9 = Model.actrPtr[i].kIndex_1;
                        Model.objK[iSct9].Coord(ref vI, ref vJ);

                        v.x = vJ.x - vI.x;
                        v.y = vJ.y - vI.y;
                        v.z = vJ.z - vI.z;
                        v.inUse = true;
                        // T, built from the I-to-J vector, orients each local z = 0 ring around
                        // the actuator axis.
                        Matrix3D T = new Matrix3D();
                        T.Reset();
                        T = T.MatrixOfVector(v);

                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x;
                            v.y += vI.y;
                            v.z += vI.z;
                            // Model z maps to screen x from the z0 origin, and model y is flipped
                            // against y0b.
                            pt1[j].X = (int)(x0 + cosx * v.z);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        // Second outer ring, at 80% of I→J.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = R * System.Math.Cos(j * deltaT);
                            vHat.y = R * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.z);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        // Six connecting lines at 60-degree spacing; index 24 is the closing copy
                        // of index 0.
                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // First inner ring of radius D at the 80% station, overwriting pt1 after
                        // its lines are drawn.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + 0.8 * (vJ.x - vI.x);
                            v.y += vI.y + 0.8 * (vJ.y - vI.y);
                            v.z += vI.z + 0.8 * (vJ.z - vI.z);
                            pt1[j].X = (int)(x0 + cosx * v.z);
                            pt1[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt1[nx] = pt1[0];
                        g.DrawLines(penCurrent, pt1);

                        // Second inner ring at fraction L1/L0; e.g. L0 = 10 and L1 = 8 put it at
                        // the same 80% station as the first.
                        for (j = 0; j < nx; ++j)
                        {
                            vHat.x = D * System.Math.Cos(j * deltaT);
                            vHat.y = D * System.Math.Sin(j * deltaT);
                            vHat.z = 0;
                            v = T.TransformCoord(vHat);
                            v.x += vI.x + (L1 / L0) * (vJ.x - vI.x);
                            v.y += vI.y + (L1 / L0) * (vJ.y - vI.y);
                            v.z += vI.z + (L1 / L0) * (vJ.z - vI.z);
                            pt2[j].X = (int)(x0 + cosx * v.z);
                            pt2[j].Y = (int)(y0b - (y0 + cosx * v.y));
                        }
                        pt2[nx] = pt2[0];
                        g.DrawLines(penCurrent, pt2);

                        g.DrawLine(penCurrent, pt1[4], pt2[4]);
                        g.DrawLine(penCurrent, pt1[8], pt2[8]);
                        g.DrawLine(penCurrent, pt1[12], pt2[12]);
                        g.DrawLine(penCurrent, pt1[16], pt2[16]);
                        g.DrawLine(penCurrent, pt1[20], pt2[20]);
                        g.DrawLine(penCurrent, pt1[24], pt2[24]);

                        // End circle around I, with its corner shifted by -dt in z and +dt in y so
                        // that after the flip it is centred on I.
                        x = (int)(x0 + cosx * (vI.z - dt));
                        y = (int)(y0 + cosx * (vI.y + dt));
                        size = (int)(2 * dt * cosx);
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);

                        v.x = vI.x + (L1 / L0) * (vJ.x - vI.x);
                        v.y = vI.y + (L1 / L0) * (vJ.y - vI.y);
                        v.z = vI.z + (L1 / L0) * (vJ.z - vI.z);
                        x = (int)(x0 + cosx * (v.z - dt));
                        y = (int)(y0 + cosx * (v.y + dt));
                        g.DrawEllipse(penCurrent, (float)x, (float)(y0b - y), (float)size, (float)size);
                    }
                }
            }
        }
    }
}
