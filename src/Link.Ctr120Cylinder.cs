/*
 * Builds the link elements that join two model objects at a contact point, choosing a builder from
 * the pair of primitive types held in Model.objM. Most builders take the second object's two end
 * points into the first object's local frame: rotate by its RT, shift by the difference of the
 * base points, then rotate by the first object's RT_INV. They pick the end nearer to the first
 * object and place a bar link plus three links spread 120 degrees around a ring. Links are created
 * through CreateLinkNormal_MMP and related calls. Each create call is followed by writing a
 * linkFunction tag into Model.objK at Model.lastLink, so a tag must come directly after its own
 * create call. A builder shows a message box and returns false for a type pair or geometry it does
 * not handle.
 */
using System;

namespace sonar
{
    public partial class Link
    {
        // ---------------------------------------------------------------------

        public bool CreateLinkNormal_Ctr120(int o1, int o2) // NORMAL_Ctr120
        {
            // Chooses the builder for this ordered pair of primitive types and returns that
            // builder's result. Pairs are tested in order, and mixed pairs are listed in both
            // orders. Where a builder wants a fixed order, such as the sphere or torus first, the
            // arguments are swapped. A pair listed nowhere falls through to the message box and
            // false. Examples are SPHERE with SPHERE, TUBE with CYLINDER, or TORUS_SEGMENT with
            // TORUS_SEGMENT_2.
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool bflag = CreateLinkNormal_Ctr120_CYL_CYL(o1, o2);
                return bflag;
            }
            // TUBE pairs use the cylinder builder, whose own guard also accepts TUBE with TUBE.
            if (Model.objM[o1].primType == primitiveType.TUBE &&
                Model.objM[o2].primType == primitiveType.TUBE)
            {
                bool bflag = CreateLinkNormal_Ctr120_CYL_CYL(o1, o2);
                return bflag;
            }
            // Both torus segment kinds go to the same builder, with the cylinder passed first.
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.TORUS_SEGMENT)
            {
                bool bflag = CreateLinkNormal_Ctr120_CYL_TOS(o1, o2);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.TORUS_SEGMENT_2)
            {
                bool bflag = CreateLinkNormal_Ctr120_CYL_TOS(o1, o2);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.TORUS_SEGMENT &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                // The TOS builder expects the cylinder first, so the arguments are swapped.
                bool bflag = CreateLinkNormal_Ctr120_CYL_TOS(o2, o1);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.TORUS_SEGMENT_2 &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool bflag = CreateLinkNormal_Ctr120_CYL_TOS(o2, o1);
                return bflag;
            }
            // Only matching segment kinds are routed here. A TORUS_SEGMENT paired with a
            // TORUS_SEGMENT_2 matches no case.
            if (Model.objM[o1].primType == primitiveType.TORUS_SEGMENT &&
                Model.objM[o2].primType == primitiveType.TORUS_SEGMENT)
            {
                bool bflag = CreateLinkNormal_Ctr120_TOS_TOS(o1, o2);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.TORUS_SEGMENT_2 &&
                Model.objM[o2].primType == primitiveType.TORUS_SEGMENT_2)
            {
                bool bflag = CreateLinkNormal_Ctr120_TOS_TOS(o1, o2);
                return bflag;
            }
            // The sphere builder's guard accepts only SPHERE as o1 and CYLINDER as o2, which is
            // why the reversed pair below swaps its arguments.
            if (Model.objM[o1].primType == primitiveType.SPHERE &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool bflag = CreateLinkNormal_Ctr120_SPH_CYL(o1, o2);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.SPHERE)
            {
                // The SPH builder expects the sphere as o1.
                bool bflag = CreateLinkNormal_Ctr120_SPH_CYL(o2, o1);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.TORUS &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool bflag = CreateLinkNormal_Ctr120_TOR_CYL(o1, o2);
                return bflag;
            }
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.TORUS)
            {
                // The TOR builder expects the torus as o1.
                bool bflag = CreateLinkNormal_Ctr120_TOR_CYL(o2, o1);
                return bflag;
            }

            // Reached only when no pair above matched. This method then creates no link, and the
            // caller gets false.
            System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                "function 'CreateLinkNormal_Ctr120()'");
            return false;
        }

        // ---------------------------------------------------------------------

        public bool CreateLinkNormal_EXCL120(int o1, int o2) // NORMAL_EXCL120
        {
            // Only a CYLINDER pair is routed. Every other pair, TUBE pairs included, reports the
            // unimplemented case and returns false.
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                bool bflag = CreateLinkNormal_EXCL120_CYL_CYL(o1, o2);
                return bflag;
            }

            System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                "function 'CreateLinkNormal_EXCL120()'");
            return false;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 3 bending links

        public bool old_CreateLinkNormal_Ctr120_CYL_CYL(int o1, int o2) // NORMAL_Ctr120_CYL_CYL
        {
            // Builds a bar link and three ring links between two cylinders. Each ring link sits at
            // the midpoint between a point on o2's chosen end and the matching point on o1's
            // joining cap, and both sets of points use o2's radius. The guard admits only a
            // CYLINDER pair, so TUBE pairs are rejected here even though the dispatcher's cylinder
            // builder accepts them.
            if (Model.objM[o1].primType != primitiveType.CYLINDER ||
                Model.objM[o2].primType != primitiveType.CYLINDER)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'old_CreateLinkNormal_Ctr120_CYL_CYL()'");
                return false;
            }

            ext3D b1 = new ext3D();

            // o2's end point goes into world space through o2's rotation plus the offset between
            // the two base points, and then into o1's local frame through RT_INV. This lets the z
            // values be compared along o1's axis.
            ext3D p1 = Model.objM[o2].primData.basisPt;
            // o2's basis end goes into world space by o2's rotation and then into o1's frame, as
            // described below.
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            // The same mapping is applied to o2's top end. After this, p1 and p2 are both o2's end
            // points expressed in o1's local frame.
            ext3D p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            ext3D p3, p3Min = new ext3D();
            // The o2 end with the smaller |z| in o1's frame is taken as the end that touches o1.
            // p3Min.x is used only as a 1 or 2 tag recording which end was chosen.
            if (Math.Abs(p1.z) < Math.Abs(p2.z))
            {
                p3 = p1;
                p3Min.x = 1;
            }
            else
            {
                p3 = p2;
                p3Min.x = 2;
            }

            // Example: if o2's ends map to z = 5 and z = 9, p3 is the z = 5 end. Because 5 is
            // positive, o1's topPt becomes the joining cap.
            ext3D p4;
            // o2 lies on the positive side of o1, so o1's top cap is the joining face. Otherwise
            // the basis cap is used.
            if (p3.z > 0)
            {
                p4 = Model.objM[o1].primData.topPt;
            }
            else
            {
                p4 = Model.objM[o1].primData.basisPt;
            }

            // The bar link point is the midpoint of o1's joining cap and o2's near end. It is
            // computed in o1's frame, then returned to world space through o1's RT and bPt.
            // Example: a cap at z = 4 and a near end at z = 6 put the link at z = 5 on that line.
            b1.x = 0.5 * (p4.x + p3.x);
            b1.y = 0.5 * (p4.y + p3.y);
            b1.z = 0.5 * (p4.z + p3.z);
            b1.inUse = true;
            b1 = Model.objM[o1].RT.TransformCoord(b1);
            b1.x = b1.x + Model.objM[o1].bPt.x;
            b1.y = b1.y + Model.objM[o1].bPt.y;
            b1.z = b1.z + Model.objM[o1].bPt.z;

            // The tag is written to whatever link Model.lastLink names right after the create
            // call, so nothing may create a link between these two lines.
            CreateLinkNormal_MMP(o1, o2, b1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;

            // ----------------------

            double r = Model.objM[o2].primData.radius;

            // The near end is taken again from o2's own local data, using the tag stored in
            // p3Min.x. The ring must be laid out in o2's frame before it is mapped.
            if (p3Min.x == 1)
            {
                p1 = Model.objM[o2].primData.basisPt;
            }
            else
            {
                p1 = Model.objM[o2].primData.topPt;
            }

            // The first ring point is offset by +r in o2's local y at the chosen end, then mapped
            // into o1's frame in the same way as the end points. Example with r = 2: the three
            // offsets are (0, 2), (1.732, -1) and (-1.732, -1).
            ext3D v1;
            v1.x = p1.x;
            v1.y = p1.y + r;
            v1.z = p1.z;
            v1.inUse = true;
            v1 = Model.objM[o2].RT.TransformCoord(v1);
            v1.x = v1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            v1.y = v1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            v1.z = v1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            v1 = Model.objM[o1].RT_INV.TransformCoord(v1);

            ext3D v2;
            // 30 degrees below the x axis on either side, together with +r on y, gives three
            // points 120 degrees apart. These are built in o2's local frame around the chosen end.
            v2.x = p1.x + r * Math.Cos(30d * Math.PI / 180.0);
            v2.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            v2.z = p1.z;
            v2.inUse = true;
            v2 = Model.objM[o2].RT.TransformCoord(v2);
            v2.x = v2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            v2.y = v2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            v2.z = v2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            v2 = Model.objM[o1].RT_INV.TransformCoord(v2);

            ext3D v3;
            v3.x = p1.x - r * Math.Cos(30d * Math.PI / 180.0);
            v3.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            v3.z = p1.z;
            v3.inUse = true;
            v3 = Model.objM[o2].RT.TransformCoord(v3);
            v3.x = v3.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            v3.y = v3.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            v3.z = v3.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            v3 = Model.objM[o1].RT_INV.TransformCoord(v3);

            // The vi points repeat the same three offsets around o1's cap point p4, directly in
            // o1's frame. This makes vi1, vi2 and vi3 pair up with v1, v2 and v3 by index.
            ext3D vi1 = new ext3D(), vi2 = new ext3D(), vi3 = new ext3D();
            vi1.x = p4.x;
            vi1.y = p4.y + r;
            vi1.z = p4.z;
            vi2.x = p4.x + r * Math.Cos(30d * Math.PI / 180.0);
            vi2.y = p4.y - r * Math.Sin(30d * Math.PI / 180.0);
            vi2.z = p4.z;
            vi3.x = p4.x - r * Math.Cos(30d * Math.PI / 180.0);
            vi3.y = p4.y - r * Math.Sin(30d * Math.PI / 180.0);
            vi3.z = p4.z;

            // Each ring link sits midway between the matching points on o1's cap (vi) and o2's end
            // (v). Both use o2's radius r, and both are expressed in o1's frame.
            p3.x = 0.5 * (vi1.x + v1.x);
            p3.y = 0.5 * (vi1.y + v1.y);
            p3.z = 0.5 * (vi1.z + v1.z);
            p3.inUse = true;
            p3 = Model.objM[o1].RT.TransformCoord(p3);
            p3.x = p3.x + Model.objM[o1].bPt.x;
            p3.y = p3.y + Model.objM[o1].bPt.y;
            p3.z = p3.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p3);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;

            // ----------------------

            p2.x = 0.5 * (vi2.x + v2.x);
            p2.y = 0.5 * (vi2.y + v2.y);
            p2.z = 0.5 * (vi2.z + v2.z);
            p2.inUse = true;
            p2 = Model.objM[o1].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p2);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;

            // ----------------------

            p1.x = 0.5 * (vi3.x + v3.x);
            p1.y = 0.5 * (vi3.y + v3.y);
            p1.z = 0.5 * (vi3.z + v3.z);
            p1.inUse = true;
            p1 = Model.objM[o1].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;
            return true;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 1 bending link, 1 torsion link

        public bool CreateLink_NBT_CYL_CYL(int o1, int o2) // NORMAL_NBT_CYL_CYL
        {
            // Joins two cylinders with one bar link at the midpoint between o1's joining cap and
            // o2's near end. A bending link and a torsion link are then added at that same point.
            // The near end and the cap are chosen by the same |z| rule as the Ctr120 builders.
            // Only a CYLINDER pair is accepted.
            bool allowFlag = false;
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                allowFlag = true;
            }

            if (allowFlag == false)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'CreateLink_NBT_CYL_CYL()'");
                return false;
            }

            ext3D b, p1, p2, p3, p3Min;

            // Both of o2's end points are mapped into o1's local frame so their z values can be
            // compared along o1's axis.
            p1 = Model.objM[o2].primData.basisPt;
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            if (Math.Abs(p1.z) < Math.Abs(p2.z))
            {
                p3Min = p1;
            }
            else
            {
                p3Min = p2;
            }

            if (p3Min.z > 0)
            {
                p3 = Model.objM[o1].primData.topPt;
            }
            else
            {
                p3 = Model.objM[o1].primData.basisPt;
            }

            b.x = 0.5 * (p3.x + p3Min.x);
            b.y = 0.5 * (p3.y + p3Min.y);
            b.z = 0.5 * (p3.z + p3Min.z);
            b.inUse = true;
            b = Model.objM[o1].RT.TransformCoord(b);
            b.x = b.x + Model.objM[o1].bPt.x;
            b.y = b.y + Model.objM[o1].bPt.y;
            b.z = b.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, b);
            // The modulus default goes to the bar link just created. It must run before the bend
            // and torsion calls move lastLink on.
            Model.objM[o1].SetEmodul_Default(Model.lastLink, 1);

            // The bend link is created with linkType.BEND at the bar point b. None of the three
            // links made here gets a linkFunction tag.
            CreateLinkBend_MMP(o1, o2, b, linkType.BEND);

            CreateLinkTorsion_MMP(o1, o2, b);
            return true;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 3 bending links
        // CYL - CYL

        public bool CreateLinkNormal_Ctr120_CYL_CYL(int o1, int o2)
        {
            // Joins two cylinders or two tubes. It places a bar link between o1's joining cap and
            // o2's near end. It then places three links on a ring of o1's radius, centred on o1's
            // axis at the height of o2's near end and tilted by half the angle between the two
            // axes. Finally the bar link gets a modulus factor of 0.25. Returns false for other
            // type pairs, or when o2's two ends have the same z in o1's frame.
            ext3D b1, p1, p2, p3, p3Min, p4;

            bool allowFlag = false;
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                allowFlag = true;
            }
            if (Model.objM[o1].primType == primitiveType.TUBE &&
                Model.objM[o2].primType == primitiveType.TUBE)
            {
                allowFlag = true;
            }

            if (allowFlag == false)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'CreateLinkNormal_Ctr120_CYL_CYL()'");
                return false;
            }

            p1 = Model.objM[o2].primData.basisPt;
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            // p3Max keeps o2's far end. It is read only to get the direction of o2's axis for the
            // tilt angles.
            ext3D p3Max;
            if (Math.Abs(p1.z) < Math.Abs(p2.z))
            {
                p3Min = p1;
                p3Max = p2;
            }
            else
            {
                p3Min = p2;
                p3Max = p1;
            }

            // Example: ends at z = -2 and z = -7 make z = -2 the near end. Because -2 is negative,
            // o1's basis cap is the joining face.
            if (p3Min.z > 0)
            {
                p4 = Model.objM[o1].primData.topPt;
            }
            else
            {
                p4 = Model.objM[o1].primData.basisPt;
            }

            // As in the other builders, the bar point is the cap and near end midpoint in o1's
            // frame, then moved to world space.
            b1.x = 0.5 * (p4.x + p3Min.x);
            b1.y = 0.5 * (p4.y + p3Min.y);
            b1.z = 0.5 * (p4.z + p3Min.z);
            b1.inUse = true;
            b1 = Model.objM[o1].RT.TransformCoord(b1);
            b1.x = b1.x + Model.objM[o1].bPt.x;
            b1.y = b1.y + Model.objM[o1].bPt.y;
            b1.z = b1.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, b1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;

            double phiX, phiY;
            // The tilt is the atan of o2's axis slope in o1's frame, using z as the run. Equal end
            // z values would divide by zero, so that case is rejected as a 90 degree joint.
            // Example: a 1 unit y offset over 2 units of z gives atan(0.5) of about 0.4636 rad,
            // halved to about 0.2318.
            if (Math.Abs(p3Min.z - p3Max.z) > 0)
            {
                // Halving the angle tilts the ring plane to the bisector of the two axes rather
                // than to o2's axis, so the three links share the bend evenly.
                phiX = 0.5 * Math.Atan((p3Min.y - p3Max.y) / (p3Min.z - p3Max.z));
                phiY = 0.5 * -Math.Atan((p3Min.x - p3Max.x) / (p3Min.z - p3Max.z));
            }
            else
            {
                // Reached only when the two end z values are exactly equal, because any nonzero
                // difference passes the test above.
                System.Windows.Forms.MessageBox.Show("error: function " +
                    "CreateLinkNormal_Ctr120_CYL_CYL() failed\nangles >= 90° between" +
                    " adjacent objects are not allowed", "sonar",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                phiX = phiY = 0;
                return false;
            }

            Matrix3D mY = new Matrix3D();
            Matrix3D mX = new Matrix3D();
            Matrix3D mT = new Matrix3D();
            mY.Reset();
            mX.Reset();
            mT.Reset();
            mY.RotY(phiY);
            mX.RotX(phiX);
            // The order of the rotations matters. mY * mX rotates about X and then about Y, and
            // swapping them gives a different ring whenever both angles are nonzero.
            mT = mY * mX;

            // The ring radius is o1's own radius R, so the three links lie on o1's surface before
            // the tilt.
            double R = Model.objM[o1].primData.radius;

            // Example with R = 2: before rotation the ring points are (0, -2, 0), (-1.732, 1, 0)
            // and (1.732, 1, 0).
            p2.x = 0;
            p2.y = -R;
            p2.z = 0;

            // 1.7320508 is sqrt(3), so 0.5 * R * sqrt(3) = R * cos(30°). The three ring points sit
            // 120 degrees apart on radius R: (0,-R), (-0.866R, 0.5R) and (0.866R, 0.5R).
            p3.x = -0.5 * R * 1.7320508;
            p3.y = 0.5 * R;
            p3.z = 0;

            p4.x = 0.5 * R * 1.7320508;
            p4.y = 0.5 * R;
            p4.z = 0;

            p2.inUse = p3.inUse = p4.inUse = true;

            // After rotation the ring points are no longer all at z = 0. Their z offsets carry the
            // tilt, and the shift below adds the common height.
            p2 = mT.TransformCoord(p2);
            p3 = mT.TransformCoord(p3);
            p4 = mT.TransformCoord(p4);

            // The ring is rotated about o1's origin and only then shifted along z to o2's nearer
            // end. Shifting first would swing the ring off the axis.
            p2.z = p2.z + p3Min.z;
            p3.z = p3.z + p3Min.z;
            p4.z = p4.z + p3Min.z;

            // Each ring point is taken from o1's frame to world coordinates just before its own
            // link is created.
            p2 = Model.objM[o1].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p2);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;

            // ----------------------

            p3 = Model.objM[o1].RT.TransformCoord(p3);
            p3.x = p3.x + Model.objM[o1].bPt.x;
            p3.y = p3.y + Model.objM[o1].bPt.y;
            p3.z = p3.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p3);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;

            // ----------------------

            p4 = Model.objM[o1].RT.TransformCoord(p4);
            p4.x = p4.x + Model.objM[o1].bPt.x;
            p4.y = p4.y + Model.objM[o1].bPt.y;
            p4.z = p4.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p4);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;

            // lastLink - 3 is the index of the CTR120_1 bar link, since exactly four links were
            // added after it. Adding or removing a link call above changes which link gets this
            // modulus factor.
            Model.objM[o1].SetEmodul_Default(Model.lastLink - 3, 0.25);
            return true;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 3 bending links
        // cable elements

        public bool CreateLinkNormal_Ctr120_CYL_CYL_Cable(int o1, int o2)
        {
            // Cable variant of the cylinder joint, accepting CYLINDER or TUBE pairs. It makes one
            // bar link plus three cable links. Each cable runs from a point on a flat ring in o1's
            // frame to the matching point on a ring tilted by o2's full axis angle. The bar link
            // gets kc 0.97 and a modulus factor of 0.97, and each cable gets kc 0.01.
            ext3D b0, p1, p2, p3Min, p4, v1, v2, v3, vi1, vi2, vi3;

            bool allowFlag = false;
            if (Model.objM[o1].primType == primitiveType.CYLINDER &&
                Model.objM[o2].primType == primitiveType.CYLINDER)
            {
                allowFlag = true;
            }
            if (Model.objM[o1].primType == primitiveType.TUBE &&
                Model.objM[o2].primType == primitiveType.TUBE)
            {
                allowFlag = true;
            }

            if (allowFlag == false)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'CreateLinkNormal_Ctr120_CYL_CYL()'");
                return false;
            }

            p1 = Model.objM[o2].primData.basisPt;
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            ext3D p3Max;
            if (Math.Abs(p1.z) < Math.Abs(p2.z))
            {
                p3Min = p1;
                p3Max = p2;
            }
            else
            {
                p3Min = p2;
                p3Max = p1;
            }

            if (p3Min.z > 0)
            {
                p4 = Model.objM[o1].primData.topPt;
            }
            else
            {
                p4 = Model.objM[o1].primData.basisPt;
            }

            b0.x = 0.5 * (p4.x + p3Min.x);
            b0.y = 0.5 * (p4.y + p3Min.y);
            b0.z = 0.5 * (p4.z + p3Min.z);
            b0.inUse = true;
            b0 = Model.objM[o1].RT.TransformCoord(b0);
            b0.x = b0.x + Model.objM[o1].bPt.x;
            b0.y = b0.y + Model.objM[o1].bPt.y;
            b0.z = b0.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, b0);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;
            // kc is written directly on the bar link entry. It is separate from the modulus factor
            // applied to the same link at the end.
            Model.objK[Model.lastLink].kc = 0.97;

            double phiX, phiY;
            // As in the non-cable builder, only exactly equal end z values are rejected. They
            // would make the slope divide by zero.
            if (Math.Abs(p3Min.z - p3Max.z) > 0)
            {
                // This version is not halved. The tilted ring points v follow o2's full axis
                // angle, while the vi points stay flat in o1's frame, so each cable spans the
                // whole bend.
                phiX = Math.Atan((p3Min.y - p3Max.y) / (p3Min.z - p3Max.z));
                phiY = -Math.Atan((p3Min.x - p3Max.x) / (p3Min.z - p3Max.z));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("error: function " +
                    "CreateLinkNormal_Ctr120_CYL_CYL() failed\nangles >= 90° between" +
                    " adjacent objects are not allowed", "sonar",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                phiX = phiY = 0;
                return false;
            }

            Matrix3D mY = new Matrix3D();
            Matrix3D mX = new Matrix3D();
            Matrix3D mT = new Matrix3D();
            mY.Reset();
            mX.Reset();
            mT.Reset();
            mY.RotY(phiY);
            mX.RotX(phiX);
            // The rotation order is the same as in the non-cable builder, so the v ring tilts in
            // the same way apart from the doubled angle.
            mT = mY * mX;

            double R = Model.objM[o1].primData.radius;

            // Each vi starts equal to its v, and only the v points are rotated below. The vi
            // points therefore stay in o1's cross-section plane, shifted to o2's nearer end.
            v1.x = vi1.x = 0;
            v1.y = vi1.y = -R;
            v1.z = vi1.z = 0;

            // Each pair starts on radius R at 120 degree spacing. Example with R = 2: vi2 and v2
            // both start at (-1.732, 1, 0).
            v2.x = vi2.x = -0.5 * R * 1.7320508;
            v2.y = vi2.y = 0.5 * R;
            v2.z = vi2.z = 0;

            v3.x = vi3.x = 0.5 * R * 1.7320508;
            v3.y = vi3.y = 0.5 * R;
            v3.z = vi3.z = 0;

            vi1.inUse = vi2.inUse = vi3.inUse = true;
            v1.inUse = v2.inUse = v3.inUse = true;

            // Only the v points are rotated. Each v and its vi therefore differ by the tilt alone,
            // and both lie at distance R from o1's axis.
            v1 = mT.TransformCoord(v1);
            v2 = mT.TransformCoord(v2);
            v3 = mT.TransformCoord(v3);

            // Both rings get the same z shift, which places them at the height of o2's near end.
            // The bar link instead sits at the midpoint.
            v1.z = v1.z + p3Min.z;
            v2.z = v2.z + p3Min.z;
            v3.z = v3.z + p3Min.z;
            vi1.z = vi1.z + p3Min.z;
            vi2.z = vi2.z + p3Min.z;
            vi3.z = vi3.z + p3Min.z;

            v1 = Model.objM[o1].RT.TransformCoord(v1);
            v1.x = v1.x + Model.objM[o1].bPt.x;
            v1.y = v1.y + Model.objM[o1].bPt.y;
            v1.z = v1.z + Model.objM[o1].bPt.z;

            vi1 = Model.objM[o1].RT.TransformCoord(vi1);
            vi1.x = vi1.x + Model.objM[o1].bPt.x;
            vi1.y = vi1.y + Model.objM[o1].bPt.y;
            vi1.z = vi1.z + Model.objM[o1].bPt.z;

            // The cable call receives an explicit point for each object: vi on o1's side and v on
            // o2's side.
            CreateLinkNormal_MMP_cable(o1, vi1, o2, v1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;
            // Each cable's kc is set right after its own create call, while Model.lastLink still
            // names that cable.
            Model.objK[Model.lastLink].kc = 0.01;

            // ----------------------

            v2 = Model.objM[o1].RT.TransformCoord(v2);
            v2.x = v2.x + Model.objM[o1].bPt.x;
            v2.y = v2.y + Model.objM[o1].bPt.y;
            v2.z = v2.z + Model.objM[o1].bPt.z;

            vi2 = Model.objM[o1].RT.TransformCoord(vi2);
            vi2.x = vi2.x + Model.objM[o1].bPt.x;
            vi2.y = vi2.y + Model.objM[o1].bPt.y;
            vi2.z = vi2.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP_cable(o1, vi2, o2, v2);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;
            Model.objK[Model.lastLink].kc = 0.01;

            // ----------------------

            v3 = Model.objM[o1].RT.TransformCoord(v3);
            v3.x = v3.x + Model.objM[o1].bPt.x;
            v3.y = v3.y + Model.objM[o1].bPt.y;
            v3.z = v3.z + Model.objM[o1].bPt.z;

            vi3 = Model.objM[o1].RT.TransformCoord(vi3);
            vi3.x = vi3.x + Model.objM[o1].bPt.x;
            vi3.y = vi3.y + Model.objM[o1].bPt.y;
            vi3.z = vi3.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP_cable(o1, vi3, o2, v3);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;
            Model.objK[Model.lastLink].kc = 0.01;

            // lastLink - 3 is the CTR120_1 bar link, because three cable links were added after
            // it.
            Model.objM[o1].SetEmodul_Default(Model.lastLink - 3, 0.97);
            return true;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 3 bending links

        public bool CreateLinkNormal_Ctr120_SPH_CYL(int o1, int o2) // NORMAL_Ctr120_SPH_CYL
        {
            // Joins a sphere o1 to a cylinder o2. The bar link goes midway between o1's local
            // origin and the cylinder's nearer end. Three links are placed directly on a ring at
            // that end, whose radius is the cylinder's radius limited by the sphere's objSize.
            // Nearness uses distance from o1's origin rather than z along an axis. Only the SPHERE
            // then CYLINDER order is accepted.
            if (Model.objM[o1].primType != primitiveType.SPHERE ||
                Model.objM[o2].primType != primitiveType.CYLINDER)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'CreateLinkNormal_Ctr120_SPH_CYL()'");
                return false;
            }

            ext3D b1 = new ext3D();

            ext3D p1 = Model.objM[o2].primData.basisPt;
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            ext3D p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            // Only the x field of p3Max is assigned and read. It records 1 or 2 for the nearer
            // end. Example: ends at (0, 0, 3) and (0, 4, 4) give 9 against 32, so the basis end is
            // chosen.
            ext3D p3, p4, p3Max = new ext3D();
            // Nearness here is judged by squared distance from o1's origin in o1's frame.
            if (p1.x * p1.x + p1.y * p1.y + p1.z * p1.z < p2.x * p2.x + p2.y * p2.y + p2.z * p2.z)
            {
                p3 = p1;
                p3Max.x = 1;
            }
            else
            {
                p3 = p2;
                p3Max.x = 2;
            }

            // The bar point is halfway from o1's local origin to the near end. Example: a near end
            // at (0, 0, 6) gives (0, 0, 3) before it is mapped to world space.
            p4.x = 0;
            p4.y = 0;
            p4.z = 0;

            b1.x = 0.5 * (p4.x + p3.x);
            b1.y = 0.5 * (p4.y + p3.y);
            b1.z = 0.5 * (p4.z + p3.z);
            b1.inUse = true;
            b1 = Model.objM[o1].RT.TransformCoord(b1);
            b1.x = b1.x + Model.objM[o1].bPt.x;
            b1.y = b1.y + Model.objM[o1].bPt.y;
            b1.z = b1.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, b1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;

            // ----------------------

            double r = Model.objM[o2].primData.radius;
            // The ring radius is clamped to the sphere's objSize, so ring points do not land
            // outside a sphere smaller than the cylinder.
            if(Model.objM[o1].objSize < r)
            {
                r = Model.objM[o1].objSize;
            }

            if (p3Max.x == 1)
            {
                p1 = Model.objM[o2].primData.basisPt;
            }
            else
            {
                p1 = Model.objM[o2].primData.topPt;
            }

            // The ring offsets follow the old cylinder builder's pattern around the chosen end in
            // o2's local frame, but are mapped to world space through o2 alone.
            ext3D v1;
            v1.x = p1.x;
            v1.y = p1.y + r;
            v1.z = p1.z;
            v1.inUse = true;
            v1 = Model.objM[o2].RT.TransformCoord(v1);
            // No o1 offset or inverse is applied here, because these points are meant to stay in
            // world coordinates.
            v1.x = v1.x + Model.objM[o2].bPt.x;
            v1.y = v1.y + Model.objM[o2].bPt.y;
            v1.z = v1.z + Model.objM[o2].bPt.z;

            ext3D v2;
            v2.x = p1.x + r * Math.Cos(30d * Math.PI / 180.0);
            v2.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            v2.z = p1.z;
            v2.inUse = true;
            v2 = Model.objM[o2].RT.TransformCoord(v2);
            v2.x = v2.x + Model.objM[o2].bPt.x;
            v2.y = v2.y + Model.objM[o2].bPt.y;
            v2.z = v2.z + Model.objM[o2].bPt.z;

            ext3D v3;
            v3.x = p1.x - r * Math.Cos(30d * Math.PI / 180.0);
            v3.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            v3.z = p1.z;
            v3.inUse = true;
            v3 = Model.objM[o2].RT.TransformCoord(v3);
            v3.x = v3.x + Model.objM[o2].bPt.x;
            v3.y = v3.y + Model.objM[o2].bPt.y;
            v3.z = v3.z + Model.objM[o2].bPt.z;

            // The three ring links are placed on the ring points themselves rather than at
            // midpoints, because no matching points on o1 are built here.
            CreateLinkNormal_MMP(o1, o2, v1);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;

            // ----------------------

            CreateLinkNormal_MMP(o1, o2, v2);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;

            // ----------------------

            CreateLinkNormal_MMP(o1, o2, v3);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;

            // The factor is applied through o2, the cylinder, starting at the bar link (lastLink -
            // 3).
            Model.objM[o2].SetEmodul_Default(Model.lastLink - 3, 0.25);
            return true;
        }

        // ---------------------------------------------------------------------
        // 1 bar link, 3 bending links

        public bool CreateLinkNormal_Ctr120_TOR_CYL(int o1, int o2) // NORMAL_Ctr120_TOR_CYL
        {
            // Joins a torus o1 to a cylinder o2. The bar link is placed at the cylinder's nearer
            // end itself, not at a midpoint. Three links go on a ring of the cylinder's radius
            // around that end, with no clamping. Nearness uses squared distance from o1's local
            // origin in o1's frame. Only the TORUS then CYLINDER order passes the guard.
            if (Model.objM[o1].primType != primitiveType.TORUS ||
                Model.objM[o2].primType != primitiveType.CYLINDER)
            {
                System.Windows.Forms.MessageBox.Show("error: unimplemented case in " +
                    "function 'CreateLinkNormal_Ctr120_TOR_CYL()'");
                return false;
            }

            ext3D p1Max;

            ext3D p1 = Model.objM[o2].primData.basisPt;
            p1 = Model.objM[o2].RT.TransformCoord(p1);
            p1.x = p1.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p1.y = p1.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p1.z = p1.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p1 = Model.objM[o1].RT_INV.TransformCoord(p1);

            ext3D p2 = Model.objM[o2].primData.topPt;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x - Model.objM[o1].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y - Model.objM[o1].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z - Model.objM[o1].bPt.z;
            p2 = Model.objM[o1].RT_INV.TransformCoord(p2);

            ext3D p3Max;
            double r;
            // As in the sphere builder, p3Max.x only records which end was nearer, and no other
            // field of p3Max is read.
            if (p1.x * p1.x + p1.y * p1.y + p1.z * p1.z < p2.x * p2.x + p2.y * p2.y + p2.z * p2.z)
            {
                p1Max = p1;
                p3Max.x = 1;
            }
            else
            {
                p1Max = p2;
                p3Max.x = 2;
            }

            // p1Max is in o1's local frame, so it is mapped back to world coordinates through o1.
            p1Max = Model.objM[o1].RT.TransformCoord(p1Max);
            p1Max.x = p1Max.x + Model.objM[o1].bPt.x;
            p1Max.y = p1Max.y + Model.objM[o1].bPt.y;
            p1Max.z = p1Max.z + Model.objM[o1].bPt.z;

            CreateLinkNormal_MMP(o1, o2, p1Max);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_1;

            // ----------------------

            r = Model.objM[o2].primData.radius;

            // The chosen end is taken again in o2's local frame so the ring can be built around it
            // before mapping.
            if (p3Max.x == 1)
            {
                p1 = Model.objM[o2].primData.basisPt;
            }
            else
            {
                p1 = Model.objM[o2].primData.topPt;
            }

            // p2 is reused for the first ring point, because its mapped end value is not read
            // after the selection above.
            p2.x = p1.x;
            p2.y = p1.y + r;
            p2.z = p1.z;
            p2.inUse = true;
            p2 = Model.objM[o2].RT.TransformCoord(p2);
            p2.x = p2.x + Model.objM[o2].bPt.x;
            p2.y = p2.y + Model.objM[o2].bPt.y;
            p2.z = p2.z + Model.objM[o2].bPt.z;

            ext3D p3;
            p3.x = p1.x + r * Math.Cos(30d * Math.PI / 180.0);
            p3.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            p3.z = p1.z;
            p3.inUse = true;
            p3 = Model.objM[o2].RT.TransformCoord(p3);
            p3.x = p3.x + Model.objM[o2].bPt.x;
            p3.y = p3.y + Model.objM[o2].bPt.y;
            p3.z = p3.z + Model.objM[o2].bPt.z;

            ext3D p4;
            p4.x = p1.x - r * Math.Cos(30d * Math.PI / 180.0);
            p4.y = p1.y - r * Math.Sin(30d * Math.PI / 180.0);
            p4.z = p1.z;
            p4.inUse = true;
            p4 = Model.objM[o2].RT.TransformCoord(p4);
            p4.x = p4.x + Model.objM[o2].bPt.x;
            p4.y = p4.y + Model.objM[o2].bPt.y;
            p4.z = p4.z + Model.objM[o2].bPt.z;

            // The ring links are placed on the ring points in world space, as in the sphere
            // builder.
            CreateLinkNormal_MMP(o1, o2, p2);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_2;

            // ----------------------

            CreateLinkNormal_MMP(o1, o2, p3);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_3;

            // ----------------------

            CreateLinkNormal_MMP(o1, o2, p4);
            Model.objK[Model.lastLink].fct = linkFunction.CTR120_4;

            // The bar link is the one three places before the last ring link.
            Model.objM[o2].SetEmodul_Default(Model.lastLink - 3, 0.25);
            return true;
        }
    }
}
