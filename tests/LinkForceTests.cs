/*
 * Checks how links between bodies and fixpoints get their constants, strengths, positions and
 * angles. The scenes are built in Model's static tables, either by appending primitives directly
 * or through the Extrude, Create Fixpoint and material dialogs. Construction and Functions menu
 * handlers are private methods on the object TestApp.Start returns; they are found with the Any
 * flags and called by reflection, using selectedObj, selectedObj2 or the selected flags as input.
 * Most tests count the new links from Model.lastLink just before the call. MessageBoxes counts the
 * warnings a call shows, and several tests assert that count.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// This class shares the "Model" collection with the other test classes, because they all
    /// change Model's static tables.
    /// </summary>
    [Collection("Model")]
    public class LinkForceTests
    {
        /// <summary>
        /// Instance members of any access, so private menu handlers and dialog handlers can be
        /// found.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // a closed unit square in the plane z = 0 (raw data polygon), extruded to a prism as the
        // Extrude dialog does; returns the prism's index
        private static int UnitSquarePrism()
        {
            Model.pointDataBuffer[1] = new ext3D(0, 0, 0);
            Model.pointDataBuffer[2] = new ext3D(1, 0, 0);
            Model.pointDataBuffer[3] = new ext3D(1, 1, 0);
            Model.pointDataBuffer[4] = new ext3D(0, 1, 0);
            Model.pointDataBuffer[5] = new ext3D(0, 0, 0);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.lastobjED = Model.objED.Count - 1;
            Model.objED[Model.lastobjED].setupNewPolygon(5);
            // The extrude dialog works on the selected element, so the square is selected before
            // the dialog runs.
            Model.selectedElem = Model.lastobjED;
            using (EditExtrude dlg = new EditExtrude())
            {
                Assert.Null(dlg.ApplyExtrude("2"));
            }
            Assert.Equal(primitiveType.PRISM, Model.objM[Model.lastMicrobe].primType);
            return Model.lastMicrobe;
        }

        // two cylinders of length 1 and radius 0.1 on the z axis, their centres the given distance apart
        private static int[] TwoCylinders(double distance)
        {
            int[] c = new int[2];
            for (int n = 0; n < 2; n++)
            {
                Model.objM.Add(new Microbe(++Model.microbeID));
                // lastMicrobe is set to the new entry's index, which the index arithmetic in the
                // tests depends on.
                Model.lastMicrobe = Model.objM.Count - 1;
                Microbe m = Model.objM[Model.lastMicrobe];
                m.setupNewCylinder();
                m.primData.radius = 0.1;
                // Ends at local z = ±0.5: length 1, centred on bPt.
                m.primData.basisPt = new ext3D(0, 0, -0.5);
                m.primData.topPt = new ext3D(0, 0, 0.5);
                // With distance 1.2 the centres are at z = 0 and 1.2, which leaves a gap of 0.2
                // between the facing ends.
                m.bPt = new ext3D(0, 0, distance * n);
                c[n] = Model.lastMicrobe;
            }
            return c;
        }

        // two unit cylinders on the z axis joined by a CTR120 block from the Construction menu;
        // returns the block's first link
        private static int Ctr120CylinderPair(out int c1, out int c2)
        {
            int[] c = TwoCylinders(1.2);
            c1 = c[0];
            c2 = c[1];
            Model.DeselectAll();
            Model.selectedObj = c1;
            // The CTR120 handler joins selectedObj to selectedObj2.
            Model.selectedObj2 = c2;
            int l0 = Model.lastLink;
            typeof(Model).GetMethod("menuConstruction_CreateLink_CTR120_Click", Any).Invoke(TestApp.Start(), new object[] { null, EventArgs.Empty });
            // The block is four links, and the first one is CTR120_1.
            Assert.Equal(l0 + 4, Model.lastLink);
            Assert.Equal(linkFunction.CTR120_1, Model.objK[l0 + 1].fct);
            return l0 + 1;
        }

        // Material > Material Property: Young modulus for the group or supergroup of selectedObj
        private static int SetYoungModulusInDialog(int obj, double E)
        {
            // With the user unit equal to the calculation unit, the typed modulus is stored as
            // given.
            Model.Pref_userUnitSystem = Model.calcSystem;
            Model.selectedObj = obj;
            using (MessageBoxes boxes = new MessageBoxes())
            using (EditMaterial_OneProperty dlg = new EditMaterial_OneProperty())
            {
                dlg.Show();
                // Choice 3 is the Young modulus.
                TestApp.Ctl<ComboBox>(dlg, "cbo_property").SelectedIndex = 3;
                // Invariant culture keeps the decimal point fixed whatever the machine's culture
                // is.
                TestApp.Type(dlg, "fld_value", E.ToString(System.Globalization.CultureInfo.InvariantCulture));
                TestApp.Click(dlg, "btn_OK_Click");
                // Lets messages queued by the click run before the warnings are counted.
                Application.DoEvents();
                return boxes.Count;
            }
        }

        // a CTR120 block with zero constants between two cylinders of a new group or supergroup: the
        // Young modulus dialog warns once and keeps the constants; returns the block's first link
        private static int ZeroCtr120BlockKeptByDialog(bool superGroup, out int c1, out int c2)
        {
            TestApp.Start();
            int b = Ctr120CylinderPair(out c1, out c2);
            if (superGroup)
                Model.objM[c1].objGroupNr_S1 = Model.objM[c2].objGroupNr_S1 = ++Model.lastMicrobeGroupNr_S1;
            else
                Model.objM[c1].objGroupNr = Model.objM[c2].objGroupNr = ++Model.lastMicrobeGroupNr;
            // All four constants are zero, so there is no ratio to spread E·A/L over.
            for (int n = 0; n < 4; n++) Model.objK[b + n].kc = 0;

            int warnings = SetYoungModulusInDialog(c1, 1000);
            // Still exactly 0.0 and not NaN; Assert.Equal fails on NaN.
            for (int n = 0; n < 4; n++) Assert.Equal(0.0, Model.objK[b + n].kc);
            Assert.Equal(1, warnings);
            return b;
        }

        [Fact]
        public void YoungModulusOfAGroupKeepsAZeroCtr120BlockInsteadOfNaN()
        {
            int c1, c2;
            int b = ZeroCtr120BlockKeptByDialog(false, out c1, out c2);

            // a block with constants still gets E*A/L in its old ratio 2:1:1:1
            Model.objK[b].kc = 2;
            // The constants now stand 2:1:1:1, a total of 5.
            for (int n = 1; n < 4; n++) Model.objK[b + n].kc = 1;
            Assert.Equal(0, SetYoungModulusInDialog(c1, 1000));
            // Worked: area π·0.1² = 0.01π and length 1 give E·A/L = 1000 · 0.01π / 1 ≈ 31.42; the
            // first link gets 2/5 of it and each of the others 1/5.
            double eal = 1000 * 0.01 * Math.PI / 1.0;
            Assert.Equal(0.4 * eal, Model.objK[b].kc, 9);
            Assert.Equal(0.2 * eal, Model.objK[b + 3].kc, 9);
        }

        [Fact]
        public void YoungModulusOfASupergroupOrPairKeepsAZeroCtr120BlockInsteadOfNaN()
        {
            int c1, c2;
            int b = ZeroCtr120BlockKeptByDialog(true, out c1, out c2);

            // the wire dialogs set the modulus of each new CTR120 pair this way
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Model.objK[0].setEmodul_Obj_Obj(1000, c1, c2, 1.0);
                // The pair call also leaves the zeros and warns exactly once.
                for (int n = 0; n < 4; n++) Assert.Equal(0.0, Model.objK[b + n].kc);
                Assert.Equal(1, boxes.Count);
            }
        }

        // a cuboid of size 1 x 2 x 4 at the origin and one at the given offset, with faces as the
        // Create Cuboid dialog gives them, both in a new group, joined by a plain link halfway
        // between them; returns the link
        private static Link CuboidPairLink(double x, double y, double z, out int b1, out int b2)
        {
            int[] b = new int[2];
            for (int n = 0; n < 2; n++)
            {
                Model.objM.Add(new Microbe(++Model.microbeID));
                Model.lastMicrobe = Model.objM.Count - 1;
                Microbe m = Model.objM[Model.lastMicrobe];
                m.setupNew();
                // The type is set on the object and on its primitive data.
                m.primType = m.primData.primType = primitiveType.CUBOID;
                m.primData.size = new ext3D(1, 2, 4);
                m.bPt = new ext3D(x * n, y * n, z * n);
                // Face normals as the Create Cuboid dialog gives them.
                CreatePrimitive_NullPos.setNormVectors_External(Model.lastMicrobe);
                b[n] = Model.lastMicrobe;
            }
            b1 = b[0];
            b2 = b[1];
            Model.objM[b1].objGroupNr = Model.objM[b2].objGroupNr = ++Model.lastMicrobeGroupNr;
            // The link point is halfway along the offset, at (x/2, y/2, z/2).
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, b1, b2, x / 2, y / 2, z / 2));
            return Model.objK[Model.lastLink];
        }

        [Fact]
        public void YoungModulusOfCuboidsLinkedAlongNegativeYOrZUsesThatAxis()
        {
            TestApp.Start();
            int b1, b2;
            // E * area / length of a 1 x 2 x 4 cuboid along y and along z
            foreach (double[] d in new[] { new[] { 0, 3, 0, 2.0 }, new[] { 0, -3, 0, 2.0 }, new[] { 0, 0, -5, 0.5 } })
            {
                Link k = CuboidPairLink(d[0], d[1], d[2], out b1, out b2);
                Assert.Equal(0, SetYoungModulusInDialog(b1, 1000));
                // Worked for the 1 x 2 x 4 cuboid: along y the area is 1·4 = 4 over length 2, so
                // A/L = 2; along z it is 1·2 = 2 over 4, so 0.5. The negative directions give the
                // same values.
                Assert.Equal(1000 * d[3], k.kc, 9);

                // the pair call of the wire dialogs
                k.kc = 0;
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Model.objK[0].setEmodul_Obj_Obj(1000, b1, b2, 1.0);
                    Assert.Equal(0, boxes.Count);
                }
                Assert.Equal(1000 * d[3], k.kc, 9);
            }
        }

        [Fact]
        public void StressOnPrismGroupGivesStrengthOfTheCrossSectionArea()
        {
            TestApp.Start();
            Model.DeselectAll();
            Model.Pref_userUnitSystem = Model.calcSystem;
            int prism = UnitSquarePrism();
            // A sphere below the prism, outside group g; only the prism belongs to the group.
            int sphere = TestApp.NewSphere(0.5, 0.5, -1, 0.5);
            int g = ++Model.lastMicrobeGroupNr;
            Model.objM[prism].objGroupNr = g;
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, sphere, prism, 1.0, 0.0, 0.0));
            Link k = Model.objK[Model.lastLink];

            // the calls of the material dialog for a group: stress 4 and 6 on a 1 x 1 cross section
            k.Link_setStrength(1, g, 3234, 4.0, 1);
            k.Link_setStrength_Ultimate(1, g, 3234, 6.0, 1);
            Assert.Equal(4.0, k.strength_0, 9);
            Assert.Equal(4.0, k.strength, 9);
            Assert.Equal(6.0, k.strength_max, 9);

            // absolute strength 4 on it is 4 per area
            k.Link_setStrength(1, g, (int)macro_code_parameter.MACRO_ABSOLUTE, 4.0, 1);
            Assert.Equal(4.0, k.strength_0, 9);
            // Absolute strength 4 over area 1 gives specific strength 4.
            Assert.Equal(4.0, k.strengthSpecific, 9);
        }

        [Fact]
        public void StrengthOnTorusGroupUsesTheTubeCrossSection()
        {
            TestApp.Start();
            Model.DeselectAll();
            // The test takes the tube cross section of this torus as 0.25π, a radius of 0.5.
            Assert.True(CreateTorus.CreateTorusFromParam(2.0, 0.5));
            int torus = Model.lastMicrobe;
            int sphere = TestApp.NewSphere(0, 0, 3, 0.5);
            int g = ++Model.lastMicrobeGroupNr;
            Model.objM[torus].objGroupNr = g;
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, sphere, torus, 0.0, 0.0, 2.0));
            Link k = Model.objK[Model.lastLink];
            double area = 0.25 * Math.PI;

            // specific strength 4 (the material dialog's mode) on the tube area pi/4
            k.Link_setStrength(1, g, (int)macro_code_parameter.MACRO_SPECIFIC, 4.0, 1);
            // Worked: 4 · π/4 = π ≈ 3.1416.
            Assert.Equal(4.0 * area, k.strength_0, 9);
            Assert.Equal(4.0 * area, k.strength, 9);

            // absolute strength 4: the specific strength is 4 per tube area
            k.Link_setStrength(1, g, (int)macro_code_parameter.MACRO_ABSOLUTE, 4.0, 1);
            Assert.Equal(4.0, k.strength_0, 9);
            // Worked: 4 / (π/4) = 16/π ≈ 5.093.
            Assert.Equal(4.0 / area, k.strengthSpecific, 9);
        }

        [Fact]
        public void Ctr120BarLinkOfSphereAndCylinderSitsAtTheNearCylinderEnd()
        {
            TestApp.Start();
            Model.DeselectAll();
            int sphere = TestApp.NewSphere(0, 0, 0, 1);

            // a cylinder from (1, 0, 0) to (3, -3, 0): the far end's coordinates add up to 0
            ext3D near = new ext3D(1, 0, 0), far = new ext3D(3, -3, 0);
            ext3D axis = new ext3D(far.x - near.x, far.y - near.y, far.z - near.z);
            // The axis is (2,-3,0), so the length is √13 ≈ 3.606.
            double length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Microbe cyl = Model.objM[Model.lastMicrobe];
            cyl.setupNewCylinder();
            cyl.primData.radius = 0.2;
            // The basis sits at the local origin, so bPt is the near end and topPt lies one length
            // along local z.
            cyl.primData.basisPt = new ext3D(0, 0, 0);
            cyl.primData.topPt = new ext3D(0, 0, length);
            cyl.bPt = near;
            cyl.RT = cyl.RT.MatrixOfVector(axis);
            // RT_INV is a clone of RT that is then inverted, so it cannot be a shared reference to
            // RT.
            cyl.RT_INV = cyl.RT.Clone();
            cyl.RT_INV.Invert();
            // RT turns the local top onto far − near; x and y are checked, and z is 0 on both
            // ends.
            ext3D top = cyl.RT.TransformCoord(cyl.primData.topPt);
            Assert.Equal(far.x, top.x + near.x, 9);
            Assert.Equal(far.y, top.y + near.y, 9);

            Model.selectedObj = sphere;
            Model.selectedObj2 = Model.lastMicrobe;
            int l0 = Model.lastLink;
            typeof(Model).GetMethod("menuConstruction_CreateLink_CTR120_Click", Any).Invoke(TestApp.Start(), new object[] { null, EventArgs.Empty });
            Assert.Equal(l0 + 4, Model.lastLink);

            // the bar link lies halfway between the sphere's centre and the near end
            Link bar = Model.objK[l0 + 1];
            Assert.Equal(linkFunction.CTR120_1, bar.fct);
            Assert.Equal(sphere, bar.obj1);
            // The sphere's link point: halfway from its centre (0,0,0) to the near end (1,0,0) is
            // (0.5,0,0).
            ext3D p = Model.objM[sphere].kPt[bar.link1];
            Assert.Equal(0.5, p.x, 9);
            Assert.Equal(0.0, p.y, 9);
            Assert.Equal(0.0, p.z, 9);
        }

        [Fact]
        public void TubeSegmentLinksSitAtTheCornersOfTheSegmentAbove()
        {
            TestApp.Start();
            int[] seg = new int[2];
            for (int n = 0; n < 2; n++)
            {
                Model.objM.Add(new Microbe(++Model.microbeID));
                Model.lastMicrobe = Model.objM.Count - 1;
                Microbe m = Model.objM[Model.lastMicrobe];
                m.setupNew();
                m.primType = primitiveType.TUBE_SEGMENT;
                m.primData.radius = 2;
                m.primData.radius2 = 1;
                m.primData.sweepAngle = Math.PI / 2;
                m.primData.basisPt = new ext3D(0, 0, -0.5);
                m.primData.topPt = new ext3D(0, 0, 0.5);
                // The centre of mass is recalculated for outer radius 2, inner radius 1 and a
                // quarter sweep.
                m.TubeSegment_recalcCentreOfMass(2, 1, Math.PI / 2);
                m.bPt = new ext3D(0, 0, 2 * n);
                seg[n] = Model.lastMicrobe;
            }
            // The setup must place the centre of mass off the axis, so points given about the axis
            // can be told apart from points given about that centre.
            Assert.NotEqual(0.0, Model.objM[seg[0]].cPt.y);

            int l0 = Model.lastLink;
            using (new MessageBoxes())
            {
                Assert.True(Model.objK[0].CreateLinkNormal_OBJ_OBJ(seg[0], seg[1], coordDirection.dir_X, 1.0));
            }
            // The call made five links.
            Assert.Equal(l0 + 5, Model.lastLink);

            // the first link sits at an inner corner of an end face of the upper segment
            Link k = Model.objK[l0 + 1];
            ext3D p = Model.objM[seg[0]].kPt[k.link1];
            // Radius 1 at angle π/4 gives (0.7071, 0.7071).
            Assert.Equal(Math.Cos(Math.PI / 4), p.x, 9);
            Assert.Equal(Math.Sin(Math.PI / 4), p.y, 9);
            // The upper segment's end faces are at z = 2 ± 0.5, and either of them is accepted.
            Assert.True(Math.Abs(p.z - 1.5) < 1e-9 || Math.Abs(p.z - 2.5) < 1e-9, "z = " + p.z);
        }

        // a fixed point at (x, 0, 2) from the Create Fixpoint dialog; returns its index
        private static int NewFixpoint(double x)
        {
            Model.Pref_userUnitSystem = Model.calcSystem;
            using (new MessageBoxes())
            using (CreateFixpoint dlg = new CreateFixpoint(0))
            {
                dlg.Show();
                TestApp.Type(dlg, "fld_x1", x.ToString(System.Globalization.CultureInfo.InvariantCulture));
                TestApp.Type(dlg, "fld_z1", "2");
                // The new fixpoint is the last one, which is what the helper returns.
                TestApp.Click(dlg, "btnOK_Click");
            }
            return Model.lastFixpoint;
        }

        // Construction > Create Link > Torsion with a body and a fixed point selected
        private static void SpiralSpring(int body, int fixpoint)
        {
            Model.DeselectAll();
            Model.objM[body].selected = true;
            Model.objF[fixpoint].selected = true;
            int l0 = Model.lastLink;
            typeof(Model).GetMethod("menuConstruction_CreateLink_Torsion_Click", Any).Invoke(TestApp.Start(), new object[] { null, EventArgs.Empty });
            // One new link, whose second end is the fixpoint.
            Assert.Equal(l0 + 1, Model.lastLink);
            Assert.Equal(objectClass.FIXPOINT, Model.objK[Model.lastLink].class2);
            // Deselected again, so the selection does not carry over into the next menu call.
            Model.DeselectAll();
        }

        [Fact]
        public void CopyOfASpiralSpringLeavesTheBodyWithTheFixpointsIndexAlone()
        {
            TestApp.Start();
            int f = NewFixpoint(0), f2 = NewFixpoint(3);
            // the bodies whose indexes are f and f2 are not the ones below and hold different
            // joint counts
            while (Model.objM.Count <= f2) TestApp.NewSphere(0, 5, 0, 0.1);
            // If the two bodies hold the same joint count nk, a spring on body f2 makes them
            // differ, so a count raised on the wrong body shows.
            if (Model.objM[f2].nk == Model.objM[f].nk) SpiralSpring(f2, f2);
            int nk2 = Model.objM[f2].nk;

            int s = TestApp.NewSphere(0, 0, 0, 0.5);
            SpiralSpring(s, f);
            Link spring = Model.objK[Model.lastLink];

            // a copy of the sphere, hung by a copy of the spring to the second fixed point
            Assert.True(Model.objM[s].copy(true));
            // The copy is appended, so it is the last object.
            int s2 = Model.objM.Count - 1;
            Assert.True(spring.copy(s2, f2));
            Link k = Model.objK[Model.lastLink];
            Assert.Equal(s2, k.obj1);
            Assert.Equal(f2, k.obj2);
            // The copied sphere has as many joints as the original.
            Assert.Equal(Model.objM[s].nk, Model.objM[s2].nk);
            // Body f2 keeps its count, so the copy treated f2 as a fixpoint, not as a body index.
            Assert.Equal(nk2, Model.objM[f2].nk);
        }

        private static double AngleZ(int link)
        {
            double ax, ay, az;
            Model.objK[link].Link_GetAngle(link, out ax, out ay, out az);
            return az;
        }

        [Fact]
        public void CalibratingAnglesZeroesTheSpiralSpringOfATurnedBody()
        {
            TestApp.Start();
            int f = NewFixpoint(0);
            int s = TestApp.NewSphere(0, 0, 0, 0.5);
            // The body's frame is turned a quarter turn about z, and its inverse the opposite way.
            Model.objM[s].RT.RotZ(Math.PI / 2);
            Model.objM[s].RT_INV.RotZ(-Math.PI / 2);
            SpiralSpring(s, f);
            int spring = Model.lastLink;
            // Before calibration the spring sees a quarter turn; only its size is checked, not its
            // sign.
            Assert.Equal(Math.PI / 2, Math.Abs(AngleZ(spring)), 9);

            CalibrateAllLinkAngles();
            Assert.Equal(0.0, AngleZ(spring), 9);
        }

        // Functions > Calibrate All Link Angles to Zero (Bending, Torsion)
        private static void CalibrateAllLinkAngles()
        {
            typeof(Model).GetMethod("menuFunctions_ResetAllLinkAngles_Click", Any).Invoke(TestApp.Start(), new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void CalibratingAnglesTwiceStillZeroesBendAndTorsionLinks()
        {
            TestApp.Start();
            Model.DeselectAll();
            // Centres at 0 and 1.1; each link sits at z = 0.55, midway between them.
            int[] c = TwoCylinders(1.1);
            // the upper cylinder is tilted and turned against the lower one
            Model.objM[c[1]].RT.RotXYZ(0.3, 0.2, 0.5);
            Model.objM[c[1]].RT_INV = Model.objM[c[1]].RT.Clone();
            // RT_INV is rebuilt as the inverse of the tilted RT.
            Model.objM[c[1]].RT_INV.Invert();
            int l0 = Model.lastLink;
            foreach (linkType t in new[] { linkType.BEND, linkType.BEND_Z, linkType.TORSION })
            {
                Assert.True(Model.objK[0].CreateNew_FromParameters(t, objectClass.OBJECT, objectClass.OBJECT, c[0], c[1], 0.0, 0.0, 0.55));
            }
            Assert.Equal(l0 + 3, Model.lastLink);

            // A second calibration of links already at zero must still give zero, so repeated runs
            // do not build up an offset.
            for (int run = 0; run < 2; run++)
            {
                CalibrateAllLinkAngles();
                for (int k = l0 + 1; k <= l0 + 3; k++)
                {
                    double ax, ay, az;
                    Model.objK[k].Link_GetAngle(k, out ax, out ay, out az);
                    Assert.Equal(0.0, ax, 9);
                    Assert.Equal(0.0, ay, 9);
                    Assert.Equal(0.0, az, 9);
                }
            }
        }

        [Fact]
        public void GroupMaterialLeavesTheFixpointLinkOfABodyOutsideTheGroup()
        {
            TestApp.Start();
            int f = NewFixpoint(0);
            while (Model.objM.Count <= f) TestApp.NewSphere(0, 5, 0, 0.1);
            // the body whose index is f is a member of the group; the ball hung from f is not
            int g = ++Model.lastMicrobeGroupNr;
            // The body with the fixpoint's index joins group g; the ball and the fixpoint do not.
            Model.objM[f].objGroupNr = g;
            int ball = TestApp.NewSphere(0, 0, 1, 0.5);
            // The link's obj2 equals f, a member body's index, but its class2 is FIXPOINT.
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.FIXPOINT, ball, f, 0.0, 0.0, 0.0));
            Link k = Model.objK[Model.lastLink];
            k.strength_0 = 7.0;

            // the calls of the material dialog for group g
            using (new MessageBoxes())
            {
                Model.objK[0].Link_SetMaterialModel(1, g, (int)materialModel.MATMODEL_003_LINEAR_ELASTIC_LIMITED_STRESS);
                k.Link_setStrength(1, g, (int)macro_code_parameter.MACRO_SPECIFIC, 4.0, 1);
            }
            // The link keeps the default model and its strength of 7, so the group call went by
            // the link's class and not just the bare index.
            Assert.Equal(materialModel.MATMODEL_001_DEFAULT_MATMODEL, k.matModel);
            Assert.Equal(7.0, k.strength_0);
        }

        [Fact]
        public void NewFixpointsFromTheDialogGetTheirOwnIds()
        {
            TestApp.Start();
            Model.Pref_userUnitSystem = Model.calcSystem;
            int before = Model.lastFixpoint;
            // id0 is the ID of the fixpoint that was last before the test.
            int id0 = Model.objF[before].fixpointID;
            using (new MessageBoxes())
            {
                for (int n = 1; n <= 2; n++)
                {
                    CreateFixpoint dlg = new CreateFixpoint(0);
                    dlg.Show();
                    TestApp.Type(dlg, "fld_x1", n.ToString());
                    typeof(CreateFixpoint).GetMethod("btnOK_Click", Any).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    // Disposed here, since this dialog is not in a using block.
                    dlg.Dispose();
                }
            }
            Assert.Equal(before + 2, Model.lastFixpoint);
            Assert.Equal(id0, Model.objF[before].fixpointID);
            Assert.Equal(id0 + 1, Model.objF[before + 1].fixpointID);
            // Each new fixpoint takes the next ID, and the earlier one keeps its own.
            Assert.Equal(id0 + 2, Model.objF[before + 2].fixpointID);
            Assert.Equal(1.0, Model.objF[before + 1].bPt.x, 9);
            Assert.Equal(2.0, Model.objF[before + 2].bPt.x, 9);
        }
    }
}
