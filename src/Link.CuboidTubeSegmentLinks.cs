/*
 * Links a cuboid (o1) to a tube segment (o2) by adding point links through CreateLinkNormal_MMP,
 * one call per link. Both methods build eight corner points of the segment's two end faces from
 * its radii, sweep angle and basis/top heights. They pass each point through o2's RT and bPt
 * offset, then o1's RT_INV, and read the resulting coordinates to decide where the links go. Each
 * chosen point is mapped back with o1's RT and bPt before it is passed on. The five-link variant
 * picks a cuboid face and writes kc on the link at Model.lastLink after each call; the direction
 * variant picks one tube end and then stores E in both objects' Emodul.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    public partial class Link
    {
        /// <summary>
        /// Makes five calls to CreateLinkNormal_MMP: one at each corner of the cuboid face that
        /// looks toward the tube segment, each followed by writing kr into kc, and one at that
        /// face's centre, followed by writing kc. Returns false after a MessageBox when the
        /// primitive pair is wrong or the segment's corners do not all lie strictly on one side of
        /// a coordinate plane in the checked frame.
        /// </summary>
        public bool CreateLinkNormal_CUB_TSG_5(int o1, int o2, double kc, double kr)
        {
            ext3D A, a, b, c, d, e, f, g, h, j, k, m, n, p, q, r, s, basisPt, topPt, op1;
            double radius, radius2, theta1, theta2, yy;
            bool flag = false;

            // Argument order matters: o1 must be the CUBOID and o2 the TUBE_SEGMENT, so swapped
            // arguments are rejected.
            if (Model.objM[o1].primType == primitiveType.CUBOID && Model.objM[o2].primType == primitiveType.TUBE_SEGMENT)
            {
                flag = true;
            }
            if (!flag)
            {
                MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_CUB_TSG()'\n" +
                "(only a cuboid - tubesegment combination is allowed in this function)");
                return false;
            }
            dx1 = Model.objM[o1].primData.size.x;
            dy1 = Model.objM[o1].primData.size.y;
            dz1 = Model.objM[o1].primData.size.z;
            // j, k, m, n are the corners of surface s1 and p, q, r, s those of s2; the face switch
            // below uses all of s1 for case 1, all of s2 for case 2, and two corners from each for
            // cases 3 to 6.
            j = Model.objM[o1].primData.surface.s1.pt1;
            k = Model.objM[o1].primData.surface.s1.pt2;
            m = Model.objM[o1].primData.surface.s1.pt3;
            n = Model.objM[o1].primData.surface.s1.pt4;
            p = Model.objM[o1].primData.surface.s2.pt1;
            q = Model.objM[o1].primData.surface.s2.pt2;
            r = Model.objM[o1].primData.surface.s2.pt3;
            s = Model.objM[o1].primData.surface.s2.pt4;
            // Because ext3D locals such as a are filled field by field without construction, ext3D
            // is a value type, so setting inUse here changes only these local copies and not the
            // cuboid's stored surfaces.
            j.inUse = k.inUse = m.inUse = n.inUse = p.inUse = q.inUse = r.inUse = s.inUse = true;
            radius = Model.objM[o2].primData.radius;
            radius2 = Model.objM[o2].primData.radius2;
            theta2 = Model.objM[o2].primData.sweepAngle;//rad.
            // Centres the swept arc on pi/2: with a sweep of pi/2, theta1 = pi/4 and theta2 =
            // 3pi/4, so the segment spans 45 to 135 degrees. theta2 first holds the sweep and is
            // then overwritten with the end angle.
            theta1 = 0.5 * (Math.PI - theta2);
            theta2 = 0.5 * (Math.PI + theta2);
            // yy moves every corner by the segment's cPt.y, so the arc's centre sits at (0, cPt.y)
            // before the transforms.
            yy = Model.objM[o2].cPt.y;
            basisPt = Model.objM[o2].primData.basisPt;
            topPt = Model.objM[o2].primData.topPt;
            // a, b, e, f lie on radius2 and c, d, g, h on radius; a, c, e, g take basisPt.z and b,
            // d, f, h take topPt.z; a to d sit at angle theta1 and e to h at theta2.
            a.x = radius2 * Math.Cos(theta1); a.y = radius2 * Math.Sin(theta1) + yy; a.z = basisPt.z;
            b.x = radius2 * Math.Cos(theta1); b.y = radius2 * Math.Sin(theta1) + yy; b.z = topPt.z;
            c.x = radius * Math.Cos(theta1); c.y = radius * Math.Sin(theta1) + yy; c.z = basisPt.z;
            d.x = radius * Math.Cos(theta1); d.y = radius * Math.Sin(theta1) + yy; d.z = topPt.z;
            e.x = radius2 * Math.Cos(theta2); e.y = radius2 * Math.Sin(theta2) + yy; e.z = basisPt.z;
            f.x = radius2 * Math.Cos(theta2); f.y = radius2 * Math.Sin(theta2) + yy; f.z = topPt.z;
            g.x = radius * Math.Cos(theta2); g.y = radius * Math.Sin(theta2) + yy; g.z = basisPt.z;
            h.x = radius * Math.Cos(theta2); h.y = radius * Math.Sin(theta2) + yy; h.z = topPt.z;
            a.inUse = b.inUse = c.inUse = d.inUse = e.inUse = f.inUse = g.inUse = h.inUse = true;

            // Each corner goes through o2's RT, is shifted by o2.bPt minus o1.bPt, then goes
            // through o1's RT_INV. The side test below reads the coordinates that result.
            a = Model.objM[o2].RT.TransformCoord(a);
            a.x = a.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            a.y = a.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            a.z = a.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            a = Model.objM[o1].RT_INV.TransformCoord(a);
            b = Model.objM[o2].RT.TransformCoord(b);
            b.x = b.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            b.y = b.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            b.z = b.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            b = Model.objM[o1].RT_INV.TransformCoord(b);
            c = Model.objM[o2].RT.TransformCoord(c);
            c.x = c.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            c.y = c.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            c.z = c.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            c = Model.objM[o1].RT_INV.TransformCoord(c);
            d = Model.objM[o2].RT.TransformCoord(d);
            d.x = d.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            d.y = d.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            d.z = d.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            d = Model.objM[o1].RT_INV.TransformCoord(d);
            e = Model.objM[o2].RT.TransformCoord(e);
            e.x = e.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            e.y = e.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            e.z = e.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            e = Model.objM[o1].RT_INV.TransformCoord(e);
            f = Model.objM[o2].RT.TransformCoord(f);
            f.x = f.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            f.y = f.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            f.z = f.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            f = Model.objM[o1].RT_INV.TransformCoord(f);
            g = Model.objM[o2].RT.TransformCoord(g);
            g.x = g.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            g.y = g.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            g.z = g.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            g = Model.objM[o1].RT_INV.TransformCoord(g);
            h = Model.objM[o2].RT.TransformCoord(h);
            h.x = h.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            h.y = h.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            h.z = h.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            h = Model.objM[o1].RT_INV.TransformCoord(h);

            // number selects the cuboid face. The tests run +x, -x, +y, -y, +z, -z and the first
            // match wins, so a segment entirely in +x and +y gets face 4. A coordinate exactly 0
            // fails every strict test. Example: all eight x > 0 gives number 4, which picks
            // corners j, n, q, r.
            int number = 0; flag = false;
            if (a.x > 0 && b.x > 0 && c.x > 0 && d.x > 0 && e.x > 0 && f.x > 0 && g.x > 0 && h.x > 0) { flag = true; number = 4; }
            if (!flag && a.x < 0 && b.x < 0 && c.x < 0 && d.x < 0 && e.x < 0 && f.x < 0 && g.x < 0 && h.x < 0) { flag = true; number = 3; }
            if (!flag && a.y > 0 && b.y > 0 && c.y > 0 && d.y > 0 && e.y > 0 && f.y > 0 && g.y > 0 && h.y > 0) { flag = true; number = 5; }
            if (!flag && a.y < 0 && b.y < 0 && c.y < 0 && d.y < 0 && e.y < 0 && f.y < 0 && g.y < 0 && h.y < 0) { flag = true; number = 6; }
            if (!flag && a.z > 0 && b.z > 0 && c.z > 0 && d.z > 0 && e.z > 0 && f.z > 0 && g.z > 0 && h.z > 0) { flag = true; number = 1; }
            if (!flag && a.z < 0 && b.z < 0 && c.z < 0 && d.z < 0 && e.z < 0 && f.z < 0 && g.z < 0 && h.z < 0) { flag = true; number = 2; }
            // Reached when the corners straddle all three planes, for example when the segment
            // overlaps the cuboid's origin region in this frame. No links are created in that
            // case.
            if (!flag)
            {
                MessageBox.Show("error: unallowed relative position while connecting two cuboids ", "sonar",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            // a to d are reused for cuboid corners, since the tube corners are no longer needed.
            // Each value 1 to 6 that the tests can assign has a case, so a to d are always set
            // here.
            switch (number)
            {
                case 1: a = j; b = k; c = m; d = n; break;
                case 2: a = p; b = q; c = r; d = s; break;
                case 3: a = k; b = m; c = p; d = s; break;
                case 4: a = j; b = n; c = q; d = r; break;
                case 5: a = j; b = k; c = p; d = q; break;
                case 6: a = m; b = n; c = r; d = s; break;
            }
            // Maps the corner with o1's RT and adds o1.bPt, the reverse order of the RT_INV and
            // subtraction steps above. The kc write that follows targets whatever Model.lastLink
            // indexes right after this call, so it must stay directly after its call.
            A = Model.objM[o1].RT.TransformCoord(a);
            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
            CreateLinkNormal_MMP(o1, o2, A);
            Model.objK[Model.lastLink].kc = kr;
            A = Model.objM[o1].RT.TransformCoord(b);
            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
            CreateLinkNormal_MMP(o1, o2, A);
            Model.objK[Model.lastLink].kc = kr;
            A = Model.objM[o1].RT.TransformCoord(c);
            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
            CreateLinkNormal_MMP(o1, o2, A);
            Model.objK[Model.lastLink].kc = kr;
            A = Model.objM[o1].RT.TransformCoord(d);
            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
            CreateLinkNormal_MMP(o1, o2, A);
            Model.objK[Model.lastLink].kc = kr;
            // op1 is the mean of the four chosen corners, taken before mapping. For example,
            // corners (1,1,2), (-1,1,2), (-1,-1,2) and (1,-1,2) give op1 = (0,0,2). This centre
            // link gets kc, while the four corner links got kr.
            op1.x = 0.25 * (a.x + b.x + c.x + d.x);
            op1.y = 0.25 * (a.y + b.y + c.y + d.y);
            op1.z = 0.25 * (a.z + b.z + c.z + d.z); op1.inUse = true;
            A = Model.objM[o1].RT.TransformCoord(op1);
            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
            CreateLinkNormal_MMP(o1, o2, A);
            Model.objK[Model.lastLink].kc = kc;
            return true;
        }
        /// <summary>
        /// Adds four links at the corners of one end face of the tube segment, chosen by x
        /// positions in the checked frame, and then stores E as Emodul on both objects. Only dir_X
        /// creates links; dir_Y, dir_Z and allDir return false after a MessageBox, before any link
        /// is made. Unlike the five-link method, it writes no kc values.
        /// </summary>
        public bool CreateLinkNormal_CUB_TSG(int o1, int o2, coordDirection dir, double E)
        {
            ext3D A, a, b, c, d, e, f, g, h, j, k;
            double x, x2, xx, temp1, temp2, radius, radius2, theta1, theta2, S, S1;
            bool flag = false;

            if (Model.objM[o1].primType == primitiveType.CUBOID && Model.objM[o2].primType == primitiveType.TUBE_SEGMENT) { flag = true; }
            if (!flag)
            {
                MessageBox.Show("error: unimplemented case in function 'CreateLinkNormal_CUB_TSG()'\n" +
                "(only a cuboid - tubesegment combination is allowed in this function)");
                return false;
            }
            radius = Model.objM[o2].primData.radius;
            radius2 = Model.objM[o2].primData.radius2;
            // Here theta1 is the start angle and theta2 is the sweep span itself, so the arc ends
            // at theta1 + theta2. A sweep of pi/2 runs from pi/4 to 3pi/4.
            theta1 = 0.5 * (Math.PI - Model.objM[o2].primData.sweepAngle);
            theta2 = Model.objM[o2].primData.sweepAngle;

            j = Model.objM[o2].primData.basisPt;
            k = Model.objM[o2].primData.topPt;
            switch (dir)
            {
                case coordDirection.dir_X:
                    temp1 = Model.objM[o1].primData.size.y;
                    temp2 = Model.objM[o1].primData.size.z;
                    S = temp2 * temp1;
                    temp1 = Model.objM[o1].primData.size.x;
                    x2 = 0.5 * (radius + radius2) * theta2;
                    S1 = 0.5 * (temp1 + x2);
                    xx = E * S / S1;
                    break;
            }
            // Corner layout differs from the five-link method: a, b, e, f sit at theta1 and c, d,
            // g, h at theta1 + theta2; a, d, e, h lie on radius2 and b, c, f, g on radius; a to d
            // take basisPt.z and e to h take topPt.z. No cPt.y shift is applied.
            a.x = radius2 * Math.Cos(theta1); a.y = radius2 * Math.Sin(theta1); a.z = j.z;
            b.x = radius * Math.Cos(theta1); b.y = radius * Math.Sin(theta1); b.z = j.z;
            c.x = radius * Math.Cos(theta1 + theta2); c.y = radius * Math.Sin(theta1 + theta2); c.z = j.z;
            d.x = radius2 * Math.Cos(theta1 + theta2); d.y = radius2 * Math.Sin(theta1 + theta2); d.z = j.z;
            e.x = radius2 * Math.Cos(theta1); e.y = radius2 * Math.Sin(theta1); e.z = k.z;
            f.x = radius * Math.Cos(theta1); f.y = radius * Math.Sin(theta1); f.z = k.z;
            g.x = radius * Math.Cos(theta1 + theta2); g.y = radius * Math.Sin(theta1 + theta2); g.z = k.z;
            h.x = radius2 * Math.Cos(theta1 + theta2); h.y = radius2 * Math.Sin(theta1 + theta2); h.z = k.z;
            a.inUse = b.inUse = c.inUse = d.inUse = e.inUse = f.inUse = g.inUse = h.inUse = true;

            // Same chain as in the five-link method: o2's RT, the bPt difference, then o1's
            // RT_INV, so the x comparisons below use that frame.
            a = Model.objM[o2].RT.TransformCoord(a);
            a.x = a.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            a.y = a.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            a.z = a.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            a = Model.objM[o1].RT_INV.TransformCoord(a);
            b = Model.objM[o2].RT.TransformCoord(b);
            b.x = b.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            b.y = b.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            b.z = b.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            b = Model.objM[o1].RT_INV.TransformCoord(b);
            c = Model.objM[o2].RT.TransformCoord(c);
            c.x = c.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            c.y = c.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            c.z = c.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            c = Model.objM[o1].RT_INV.TransformCoord(c);
            d = Model.objM[o2].RT.TransformCoord(d);
            d.x = d.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            d.y = d.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            d.z = d.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            d = Model.objM[o1].RT_INV.TransformCoord(d);
            e = Model.objM[o2].RT.TransformCoord(e);
            e.x = e.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            e.y = e.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            e.z = e.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            e = Model.objM[o1].RT_INV.TransformCoord(e);
            f = Model.objM[o2].RT.TransformCoord(f);
            f.x = f.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            f.y = f.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            f.z = f.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            f = Model.objM[o1].RT_INV.TransformCoord(f);
            g = Model.objM[o2].RT.TransformCoord(g);
            g.x = g.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            g.y = g.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            g.z = g.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            g = Model.objM[o1].RT_INV.TransformCoord(g);
            h = Model.objM[o2].RT.TransformCoord(h);
            h.x = h.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            h.y = h.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            h.z = h.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            h = Model.objM[o1].RT_INV.TransformCoord(h);

            // Only dir_X creates links. The other listed directions return false before Emodul is
            // written, so those objects keep their old values.
            switch (dir)
            {
                case coordDirection.dir_Y: case coordDirection.dir_Z: case coordDirection.allDir:
                    MessageBox.Show("error: unimplemented docking direction in function 'CreateLinkNormal_TSG_TSG()'\n" +
                     "(only 'dir_X' is implemented in this function)");
                    return false;
                case coordDirection.dir_X:
                    // temp1 sums the x of all eight corners and decides the side. temp2 sums the
                    // theta1 end (a, b, e, f) and x sums the other end (c, d, g, h). The two end
                    // sums always add up to temp1.
                    temp1 = a.x + b.x + c.x + d.x + e.x + f.x + g.x + h.x;
                    temp2 = a.x + b.x + e.x + f.x;
                    x = c.x + d.x + g.x + h.x;
                    // A total of exactly 0 falls to the plus-side branch below.
                    if (temp1 < 0) //near minus side
                    {
                        // On the minus side, the end with the larger x sum is nearer x = 0.
                        // Example: temp2 = -4 and x = -12 links a, b, e, f. A tie links c, d, g,
                        // h.
                        if (temp2 > x) //through the middle part
                        {
                            // Each chosen corner is copied into A, mapped with o1's RT, shifted by
                            // o1.bPt and passed to CreateLinkNormal_MMP, one call per corner.
                            A.x = a.x; A.y = a.y; A.z = a.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = b.x; A.y = b.y; A.z = b.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = e.x; A.y = e.y; A.z = e.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = f.x; A.y = f.y; A.z = f.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                        }
                        else //through 'both' sides
                        {
                            A.x = c.x; A.y = c.y; A.z = c.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = d.x; A.y = d.y; A.z = d.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = g.x; A.y = g.y; A.z = g.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                            A.x = h.x; A.y = h.y; A.z = h.z; A.inUse = true;
                            A = Model.objM[o1].RT.TransformCoord(A);
                            A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                            CreateLinkNormal_MMP(o1, o2, A);
                        }
                    }
                    else if (temp2 < x)
                    {
                        A.x = a.x; A.y = a.y; A.z = a.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = b.x; A.y = b.y; A.z = b.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = e.x; A.y = e.y; A.z = e.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = f.x; A.y = f.y; A.z = f.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                    }
                    else
                    {
                        A.x = c.x; A.y = c.y; A.z = c.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = d.x; A.y = d.y; A.z = d.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = g.x; A.y = g.y; A.z = g.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                        A.x = h.x; A.y = h.y; A.z = h.z; A.inUse = true;
                        A = Model.objM[o1].RT.TransformCoord(A);
                        A.x = A.x + Model.objM[o1].bPt.x; A.y = A.y + Model.objM[o1].bPt.y; A.z = A.z + Model.objM[o1].bPt.z;
                        CreateLinkNormal_MMP(o1, o2, A);
                    }
                    break;
            }
            // Both objects receive the same E, and only after the link calls above, because the
            // error returns exit before this point.
            Model.objM[o1].Emodul = E;
            Model.objM[o2].Emodul = E;
            return true;
        }
    }
}
