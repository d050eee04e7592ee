using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// The simulation the start-up (Model.Form1_Load) keeps in Model.sim, through its own steps
    /// (Step, Run, Stop), with the main window started as Program.Main does (TestApp). Each test
    /// simulates its own bodies only: the bodies other tests left in Model.objM, and their links in
    /// Model.objK, are taken out of the tables meanwhile and put back afterwards.
    /// </summary>
    [Collection("Model")]
    public class SimulationTests : IDisposable
    {
        private readonly List<Microbe> others;
        private readonly int lastOthers;
        private readonly List<Link> otherLinks;
        private readonly int lastOtherLinks;
        private readonly modelParameter param;
        private readonly gravitationField field;

        public SimulationTests()
        {
            TestApp.Start();
            param = Model.modelParam;
            field = Model.gField;
            lastOthers = Model.lastMicrobe;
            others = Model.objM.GetRange(1, Model.objM.Count - 1);
            Model.objM.RemoveRange(1, Model.objM.Count - 1);
            Model.lastMicrobe = 0;
            // a view drawing a link to a body taken out fails
            lastOtherLinks = Model.lastLink;
            otherLinks = Model.objK.GetRange(1, Model.objK.Count - 1);
            Model.objK.RemoveRange(1, Model.objK.Count - 1);
            Model.lastLink = 0;
            Model.Pref_autoTimestepActive = false;
            Model.Pref_maxTimestepActive = false;
            Model.Pref_interactionCalc = true;
            // Functions > Reset Simulation Cycle Counter and Reset Simulation Time
            Model.modelParam.cycleNr = 0;
            Model.modelParam.t = 0;
        }

        public void Dispose()
        {
            Model.objM.RemoveRange(1, Model.objM.Count - 1);
            Model.objM.AddRange(others);
            Model.lastMicrobe = lastOthers;
            Model.objK.RemoveRange(1, Model.objK.Count - 1);
            Model.objK.AddRange(otherLinks);
            Model.lastLink = lastOtherLinks;
            Model.modelParam.t = param.t;
            Model.modelParam.dt = param.dt;
            Model.modelParam.cycleNr = param.cycleNr;
            Model.gField = field;
        }

        private static int Sphere(double x, double y, double z)
        {
            return TestApp.NewSphere(x, y, z, 1.0);
        }

        // a ground plane through y = 0 as Create > New Plane makes it with the end point (0, 1, 0):
        // active, RT turns the local z axis onto that normal, sPt = (0, 0, 1)
        private static int Ground()
        {
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Microbe w = Model.objM[Model.lastMicrobe];
            w.setupNewMainPlane();
            w.iActMode = interactionMode.ACTIVE;
            w.RT = new Matrix3D().MatrixOfVector(new ext3D(0, 1, 0));
            w.RT_INV = w.RT.Clone();
            w.RT_INV.Invert();
            w.sPt = new ext3D(0, 0, 1);
            return Model.lastMicrobe;
        }

        // Run from a thread of its own: Run keeps the caller's window messages going while it
        // waits, and this test thread still holds the messages of the windows earlier tests made.
        private static Task<double> RunUntil(double t)
        {
            return Task.Run(() => Model.sim.Run(t));
        }

        [Fact]
        public void ABodyFallsByHalfGTSquaredAndComesToRestOnTheGroundPlane()
        {
            Ground();
            int ball = Sphere(0, 125, 0);
            // Ext. Forces > Gravitation (Laboratory): 9.80665 m/s² downwards, in cm/µs²
            Model.gField.fldType = gravitationFieldType.UNIFORM;
            Model.gField.normVector = new ext3D(0, -1, 0);
            Model.gField.g = 1e-10 * 9.80665;
            Model.gField.simMember = true;
            Model.gField.inUse = true;

            Model.modelParam.dt = 1000;   // µs
            for (int n = 0; n < 500; n++) Model.sim.Step();

            Assert.Equal(500, Model.modelParam.cycleNr);
            Assert.Equal(0.5, Model.T_sim, 9);
            double t = 1e6 * Model.T_sim;
            double fall = 125 - Model.objM[ball].bPt.y;
            // the explicit steps give g·dt²·N(N+1)/2, g·t²/2 plus 1/N of it
            Assert.InRange(fall / (0.5 * Model.gField.g * t * t), 1.0, 1.0 + 1.0 / 500 + 1e-9);

            Model.modelParam.dt = 10;
            Task<double> run = RunUntil(1.8);
            Assert.True(run.Wait(60000));
            Assert.True(run.Result > 1.8);
            Assert.False(Model.Flag_Run);
            Assert.Equal(1.0, Model.objM[ball].bPt.y, 3);
            Assert.True(Math.Abs(Model.objM[ball].u.y) < 1e-6);
        }

        [Fact]
        public void TwoSpheresPushedIntoEachOtherMoveApart()
        {
            Model.gField.inUse = false;
            int a = Sphere(0, 0, 0);
            int b = Sphere(1.5, 0, 0);   // overlapping by 0.5

            Model.modelParam.dt = 1;
            for (int n = 0; n < 2000; n++) Model.sim.Step();

            Assert.True(Model.objM[b].bPt.x - Model.objM[a].bPt.x > 2.0);
            Assert.True(Model.objM[a].u.x < 0);
            // equal and opposite contact forces on equal masses
            Assert.Equal(-Model.objM[a].u.x, Model.objM[b].u.x, 12);
        }

        [Fact]
        public void TwoSpheresBetweenFloorAndCeilingPushEachOtherApart()
        {
            Model.gField.inUse = false;
            Ground();
            int ceiling = Ground();
            Model.objM[ceiling].bPt.y = 10;
            int a = Sphere(0, 5, 0);
            int b = Sphere(1.5, 5, 0);

            Model.modelParam.dt = 1;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                for (int n = 0; n < 10; n++) Model.sim.Step();
                Assert.Equal(0, boxes.Count);
            }
            Assert.True(Model.objM[a].u.x < 0);
            Assert.Equal(-Model.objM[a].u.x, Model.objM[b].u.x, 12);
        }

        [Fact]
        public void ASphereOrAWallBeforeACuboidLeavesTheLaterSpheresTheirContact()
        {
            Model.gField.inUse = false;
            Model.objM[Ground()].bPt.y = -20;
            Sphere(-10, 0, 0);
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewCuboid();
            Model.objM[Model.lastMicrobe].bPt.x = -20;
            int a = Sphere(0, 0, 0);
            int b = Sphere(1.5, 0, 0);

            Model.modelParam.dt = 1;
            using (new MessageBoxes())
            {
                for (int n = 0; n < 10; n++) Model.sim.Step();
            }
            Assert.True(Model.objM[a].u.x < 0);
            Assert.Equal(-Model.objM[a].u.x, Model.objM[b].u.x, 12);
        }

        [Fact]
        public void ATorqueTurnsARotatedBodyAboutTheWorldAxisOfItsInertia()
        {
            Model.gField.inUse = false;
            Model.Pref_interactionCalc = false;
            Model.objM.Add(new Microbe(++Model.microbeID));
            Microbe c = Model.objM[Model.lastMicrobe = Model.objM.Count - 1];
            c.setupNewCuboid();
            c.tta = new ext3D(1, 2, 4);
            // turned 90° about x: body y lies along world z, body z along world -y
            c.RT.Coefficients(1, 0, 0, 0, 0, 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1);
            c.RT_INV = c.RT.Clone();
            c.RT_INV.Transpose();
            Model.modelParam.dt = 1;
            Model.sim.Step();

            // a torque of 0.2 about world z, the body's y axis with the inertia 2, as the contacts
            // of a step leave it
            c.dm = new ext3D(0, 0, 0.2);
            typeof(Simulation).GetMethod("Simulation_calc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Model.sim, null);
            Assert.Equal(0.1, c.omg.z, 9);
            Assert.Equal(0.0, c.omg.y, 9);
            // it turns about world z: body y stays on it, body x stays in the x-y plane
            Assert.Equal(1.0, c.RT.m23, 9);
            Assert.Equal(0.0, c.RT.m13, 9);
            Assert.True(Math.Abs(c.RT.m12) > 0.05);
        }

        [Fact]
        public void APointBesideTheTaperOfAConeLiesOutsideIt()
        {
            // a cone as Create > Cone makes one: radius 1 at the base z = -1, radius2 at the top z = 1
            Model.objM.Add(new Microbe(++Model.microbeID));
            int k = Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[k].setupNewCone();
            Model.objM[k].primData.basisPt.z = -1;
            Model.objM[k].primData.topPt.z = 1;
            Model.objM[k].primData.radius2 = 0;
            // pointed: 0.05 wide at z = 0.9, 0.75 wide at z = -0.5
            Assert.Equal(1, Model.op3D.Point_Relative_Object(new ext3D(0.5, 0, 0.9), k));
            Assert.Equal(-1, Model.op3D.Point_Relative_Object(new ext3D(0.5, 0, -0.5), k));
            // frustum: 0.525 wide at z = 0.9, 0.975 wide at z = -0.9
            Model.objM[k].primData.radius2 = 0.5;
            Assert.Equal(1, Model.op3D.Point_Relative_Object(new ext3D(0.6, 0, 0.9), k));
            Assert.Equal(-1, Model.op3D.Point_Relative_Object(new ext3D(0.9, 0, -0.9), k));
            // pointed again, with its centre of mass at the origin: base z = -0.5, tip z = 1.5
            Model.objM[k].primData.radius2 = 0;
            Model.objM[k].setCenterOfMass();
            Assert.Equal(1, Model.op3D.Point_Relative_Object(new ext3D(0, 0, -1), k));
        }

        [Fact]
        public void StopEndsARunEarly()
        {
            Sphere(0, 0, 0);
            Model.modelParam.dt = 1000;
            Task<double> run = RunUntil(1e9);
            Thread.Sleep(300);
            Model.sim.Stop();

            Assert.True(run.Wait(10000));
            Assert.False(Model.Flag_Run);
            Assert.True(Model.modelParam.cycleNr > 0);
            Assert.True(run.Result < 1e9);
        }
    }

    [Collection("Model")]
    public class LinkChainTests
    {
        [Fact]
        public void TranslateSelectionRefusesABodyWhoseLastLinkHoldsItToAFixObject()
        {
            Model app = TestApp.Start();
            int a = TestApp.NewSphere(0, 0, 0, 1.0);
            int b = TestApp.NewSphere(3, 0, 0, 1.0);
            Model.objM[b].fix = true;
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            Model.selectedObj = a;

            // Functions > Translate Selection
            using (MessageBoxes boxes = new MessageBoxes())
            {
                typeof(Model).GetMethod("menuFunctions_translateSelection_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app, new object[] { null, EventArgs.Empty });
                Assert.Equal(1, boxes.Count);
            }
            Model.objM[b].fix = false;
            Assert.Equal(0, Model.selectedObj);
        }
    }

    [Collection("Model")]
    public class ShapeDataTests
    {
        // a tube segment as Create > Profile makes one: radii, sweep angle and a height centred on z = 0
        private static Microbe TubeSegment(double r, double rr, double sweep, double h)
        {
            TestApp.Start();
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Microbe t = Model.objM[Model.lastMicrobe];
            t.setupNew();
            t.primType = primitiveType.TUBE_SEGMENT;
            t.primData.radius = r;
            t.primData.radius2 = rr;
            t.primData.sweepAngle = sweep;
            t.primData.basisPt.z = -h / 2.0;
            t.primData.topPt.z = h / 2.0;
            t.ro = 1.0;
            t.setCenterOfMass();
            t.setMomentOfInertia();
            t.inUse = false;
            return t;
        }

        [Fact]
        public void ATubeSegmentOfAFullTurnHasTheMomentsOfATube()
        {
            double r = 1.0, rr = 0.5, h = 2.0;
            Microbe t = TubeSegment(r, rr, 2.0 * Math.PI, h);
            double M = (r * r - rr * rr) * Math.PI * h;
            Assert.Equal(M, t.M, 9);
            Assert.InRange(t.tta.z / (0.5 * M * (r * r + rr * rr)), 0.995, 1.005);
            Assert.InRange(t.tta.x / (M * (3.0 * (r * r + rr * rr) + h * h) / 12.0), 0.995, 1.005);
            Assert.InRange(t.tta.y / t.tta.x, 0.999, 1.001);
        }

        [Fact]
        public void AHalfTubeSegmentHasItsMomentsAboutItsCentreOfMass()
        {
            double r = 1.0, rr = 0.5, h = 2.0;
            Microbe t = TubeSegment(r, rr, Math.PI, h);
            double M = 0.5 * (r * r - rr * rr) * Math.PI * h;
            double ys = 4.0 * (r * r * r - rr * rr * rr) / (3.0 * Math.PI * (r * r - rr * rr));
            Assert.Equal(-ys, t.cPt.y, 9);
            Assert.InRange(t.tta.x / (M * (r * r + rr * rr) / 4.0 + M * h * h / 12.0 - M * ys * ys), 0.995, 1.005);
            Assert.InRange(t.tta.y / (M * (r * r + rr * rr) / 4.0 + M * h * h / 12.0), 0.995, 1.005);
            Assert.InRange(t.tta.z / (M * (r * r + rr * rr) / 2.0 - M * ys * ys), 0.995, 1.005);
        }

        [Fact]
        public void ATorusSegmentSweptWiderGetsTheMomentsOfItsNewAngle()
        {
            TestApp.Start();
            CreateTorusSegment.CreateTorusSegmentFromParam(3.0, 0.5, 180.0);
            Microbe wide = Model.objM[Model.lastMicrobe];
            CreateTorusSegment.CreateTorusSegmentFromParam(3.0, 0.5, 90.0);
            Microbe t = Model.objM[Model.lastMicrobe];

            // as Model.Sweep stores a new angle
            t.primData.sweepAngle = Math.PI;
            t.setCenterOfMass();
            t.setMomentOfInertia();

            Assert.Equal(wide.tta.x, t.tta.x, 9);
            Assert.Equal(wide.tta.z, t.tta.z, 9);
            t.inUse = wide.inUse = false;
        }

        [Fact]
        public void AbsoluteTranslateOfAGridMovesItsPointsWithTheBasePoint()
        {
            TestApp.Start();
            Model.objGD.Add(new GridData(0));
            int g = Model.lastobjGD = Model.objGD.Count - 1;
            Model.objGD[g].nx = 2;
            Model.objGD[g].ny = 2;
            Model.objGD[g].pt = new ext3D[2, 2];
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                    Model.objGD[g].pt[i, j] = new ext3D(1.0 + j, 2.0 + i, 3.0);
            int n = TestApp.NewSphere(1.0, 2.0, 3.0, 1.0);
            Model.objM[n].primType = primitiveType.GRID4;
            Model.objM[n].gridDataIdx = g;

            // TRANSLATE OBJECT (O<n>, ABSOLUTE, 5, 6, 7)
            Model.objM[n].translate((int)macro_code_parameter.MACRO_ABSOLUTE, new ext3D(5.0, 6.0, 7.0));

            Assert.Equal(5.0, Model.objM[n].bPt.x);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                {
                    Assert.Equal(5.0 + j, Model.objGD[g].pt[i, j].x, 12);
                    Assert.Equal(6.0 + i, Model.objGD[g].pt[i, j].y, 12);
                    Assert.Equal(7.0, Model.objGD[g].pt[i, j].z, 12);
                }
            Model.objM[n].inUse = false;
        }

        [Fact]
        public void CuttingAPolyederByThePlaneKeepsEachEndFaceOnItsOwnSide()
        {
            Model app = TestApp.Start();
            CreateCuboid dlg = new CreateCuboid(0);
            dlg.Show();
            TestApp.Type(dlg, "fld_dx", "20");
            TestApp.Type(dlg, "fld_dy", "2");
            TestApp.Type(dlg, "fld_dz", "2");
            int c = dlg.Transfer_toModel();
            dlg.Close();
            double a = Model.objM[c].primData.size.x / 2.0;

            // Custom > Transform Cuboid to Polyeder, then Custom > Cut Polyeder by Plane (x = 0)
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            Model.selectedObj = c;
            typeof(Model).GetMethod("menuCustom_Cuboid2Polyeder_Click", bf).Invoke(app, new object[] { null, EventArgs.Empty });
            int p = Model.selectedObj = Model.lastMicrobe;
            typeof(Model).GetMethod("menuCustom_CutPolyederByPlane_Click", bf).Invoke(app, new object[] { null, EventArgs.Empty });
            Model.selectedObj = 0;

            // the part on the -x side first, then the part on the +x side
            for (int half = 1; half <= 2; half++)
            {
                double side = half == 1 ? -1.0 : 1.0;
                int endFaces = 0;
                for (int e = Model.objM[p + half].primData.crossSectionIdx; e > 0; e = Model.objED[e].nextElemIdx)
                {
                    bool atEnd = true;
                    for (int i = 0; i < Model.objED[e].elemLength; i++)
                    {
                        double x = Model.pData[Model.objED[e].pDataIdx + i].x;
                        Assert.True(side * x >= 0.0);
                        atEnd &= x == side * a;
                    }
                    if (atEnd) endFaces++;
                }
                Assert.Equal(1, endFaces);
                Model.objM[p + half].inUse = false;
            }
        }

        [Fact]
        public void TwistingAPrismRefusesAPointWhereTheTwistDividesByZeroAndLeavesThePrismAsItWas()
        {
            TestApp.Start();
            // a closed unit square in the plane z = 0, extruded as the Extrude dialog does: its base
            // point is (0.5, 0.5), so two corners lie on y = 0
            ext3D[] q = { new ext3D(0, 1, 0), new ext3D(0, 0, 0), new ext3D(1, 0, 0), new ext3D(1, 1, 0), new ext3D(0, 1, 0) };
            for (int i = 0; i < q.Length; i++) Model.pointDataBuffer[i + 1] = q[i];
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.lastobjED = Model.objED.Count - 1;
            Model.objED[Model.lastobjED].setupNewPolygon(q.Length);
            Model.selectedElem = Model.lastobjED;
            using (EditExtrude dlg = new EditExtrude()) Assert.Null(dlg.ApplyExtrude("2"));
            Microbe m = Model.objM[Model.lastMicrobe];
            int elements = Model.objED.Count;
            ext3D first = Model.pData[Model.objED[m.primData.crossSectionIdx].pDataIdx];

            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.False(m.Twist(new ext3D(1, 1, 0), 0.5));
                Assert.Equal(1, boxes.Count);
            }
            // the prism is left as it was: no point shifted, no cross-section copied
            Assert.Equal(primitiveType.PRISM, m.primType);
            Assert.Equal(2, m.primData.sectionLength);
            Assert.Equal(elements, Model.objED.Count);
            Assert.Equal(first.z, Model.pData[Model.objED[m.primData.crossSectionIdx].pDataIdx].z);
            m.inUse = false;
        }
    }
}
