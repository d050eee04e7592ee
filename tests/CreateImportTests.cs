using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Create > New Cuboid, the shackle's torus, Modules > Create Cable / New Fabric and
    /// Import/Export > Grid / Polyline, each through the dialog's own code on a model set up by
    /// the program's start-up (Model.Form1_Load).
    /// </summary>
    [Collection("Model")]
    public class CreateImportTests
    {
        [Fact]
        public void CuboidDialogCreatesBoxOfEnteredSizeAtEnteredCentre()
        {
            TestApp.Start();
            CreateCuboid dlg = new CreateCuboid(0);
            dlg.Show();
            TestApp.Type(dlg, "fld_Center_x", "1");
            TestApp.Type(dlg, "fld_Center_y", "2");
            TestApp.Type(dlg, "fld_Center_z", "3");
            TestApp.Type(dlg, "fld_dx", "2");
            TestApp.Type(dlg, "fld_dy", "4");
            TestApp.Type(dlg, "fld_dz", "6");
            int n = dlg.Transfer_toModel();
            dlg.Close();

            double f = SystemFactor.SysFactor(Model.Pref_userUnitSystem, Model.calcSystem, 3);
            Microbe m = Model.objM[n];
            Assert.Equal(Model.lastMicrobe, n);
            Assert.Equal(primitiveType.CUBOID, m.primType);
            Assert.Equal(2 * f, m.primData.size.x, 9);
            Assert.Equal(4 * f, m.primData.size.y, 9);
            Assert.Equal(6 * f, m.primData.size.z, 9);
            Assert.Equal(1 * f, m.bPt.x, 9);
            Assert.Equal(2 * f, m.bPt.y, 9);
            Assert.Equal(3 * f, m.bPt.z, 9);
            Assert.Equal(48 * f * f * f, m.V, 9);
            // faces from the size: top face corner (+dx/2, +dy/2, +dz/2), half diagonal as size
            Assert.Equal(3 * f, m.primData.surface.s1.pt1.z, 9);
            Assert.Equal(Math.Sqrt(14) * f, m.objSize, 9);
        }

        private static void Select(Form dlg, string combo, int index)
        {
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            ((ComboBox)dlg.GetType().GetField(combo, bf).GetValue(dlg)).SelectedIndex = index;
        }

        [Fact]
        public void ConeDialogWithEqualRadiiStoresCylinderInertiaAndMaterialModulus()
        {
            TestApp.Start();
            CreateCone dlg = new CreateCone(0);
            dlg.Show();
            TestApp.Type(dlg, "fld_L", "3");
            TestApp.Type(dlg, "fld_R1", "2");
            TestApp.Type(dlg, "fld_R2", "2");
            Select(dlg, "cbo_Material", 1);     // steel
            TestApp.Click(dlg, "btnOK_Click");

            Microbe m = Model.objM[Model.lastMicrobe];
            double r = m.primData.radius;
            Assert.Equal(primitiveType.CONE, m.primType);
            Assert.Equal(0.5 * m.M * r * r, m.tta.z, 9);
            Assert.Equal(2.1, m.Emodul, 9);
        }

        [Fact]
        public void SphereDialogKeepsTypedDensityOnEditAndStoresMaterialModulus()
        {
            TestApp.Start();
            CreateSphere dlg = new CreateSphere(0);
            dlg.Show();
            TestApp.Type(dlg, "fld_Radius", "1");
            Select(dlg, "cbo_Material", 1);     // steel
            TestApp.Type(dlg, "fld_Density", "5");
            TestApp.Click(dlg, "btnOK_Click");
            int n = Model.lastMicrobe;
            double ro = Model.objM[n].ro, mass = Model.objM[n].M;
            Assert.Equal(2.1, Model.objM[n].Emodul, 9);

            // Edit > Edit Object: open the sphere again and press OK
            CreateSphere edit = new CreateSphere(n);
            edit.Show();
            TestApp.Click(edit, "btnOK_Click");
            Assert.Equal(ro, Model.objM[n].ro, 9);
            Assert.Equal(mass, Model.objM[n].M, 9);
            Assert.Equal(2.1, Model.objM[n].Emodul, 9);
        }

        [Fact]
        public void TubeDialogStoresHollowCylinderInertia()
        {
            TestApp.Start();
            CreateCylinderTube dlg = new CreateCylinderTube(0);
            dlg.Show();
            TestApp.Type(dlg, "fld_L", "3");
            TestApp.Type(dlg, "fld_R", "2");
            TestApp.Type(dlg, "fld_R_inside", "1");
            TestApp.Click(dlg, "btnOK_Click");

            double f = SystemFactor.SysFactor(Model.Pref_userUnitSystem, Model.calcSystem, 3);
            Microbe m = Model.objM[Model.lastMicrobe];
            // M(R² + r²)/2 about the axis, M(3(R² + r²) + L²)/12 across it
            Assert.Equal(5 / 2.0, m.tta.z / (m.M * f * f), 9);
            Assert.Equal(24 / 12.0, m.tta.x / (m.M * f * f), 9);
        }

        [Fact]
        public void TorusSegmentVolumeIsSweptCircleAlongMeanRadius()
        {
            TestApp.Start();
            using (new MessageBoxes())
            {
                // Create > New Primitive: torus segment, R 3, r 1, 90 degrees
                CreatePrimitive_NullPos dlg = new CreatePrimitive_NullPos(0);
                dlg.Show();
                Select(dlg, "cbo_primitiveType", 7);
                TestApp.Type(dlg, "fld_R", "3");
                TestApp.Type(dlg, "fld_ri", "1");
                TestApp.Type(dlg, "fld_phi", "90");
                TestApp.Click(dlg, "btn_ok_Click");
            }
            double f = SystemFactor.SysFactor(Model.Pref_userUnitSystem, Model.calcSystem, 3);
            Microbe m = Model.objM[Model.lastMicrobe];
            Assert.Equal(primitiveType.TORUS_SEGMENT_2, m.primType);
            Assert.Equal(0.5 * Math.PI * 3 * f * Math.PI * f * f, m.V, 9);

            CreateTorusSegment.CreateTorusSegment_3_FromParam(3.0, 1.0, 90.0);
            Assert.Equal(0.5 * Math.PI * 3 * Math.PI, Model.objM[Model.lastMicrobe].V, 9);
        }

        [Fact]
        public void TorusFromParametersAppendsFullTorus()
        {
            TestApp.Start();
            int before = Model.lastMicrobe;
            CreateTorus.CreateTorusFromParam(3.0, 1.0);

            Microbe m = Model.objM[Model.lastMicrobe];
            Assert.Equal(before + 1, Model.lastMicrobe);
            Assert.Equal(primitiveType.TORUS, m.primType);
            Assert.Equal(3.0, m.primData.radius);
            Assert.Equal(1.0, m.primData.radius2);
            Assert.Equal(2.0 * Math.PI, m.primData.sweepAngle);
            Assert.Equal(4.0, m.objSize);
            // V = 2πR·πr², axial moment M(4R² + 3r²)/4
            Assert.Equal(6.0 * Math.PI * Math.PI, m.V, 9);
            Assert.Equal(m.M * 39.0 / 4.0, m.tta.z, 9);
        }

        [Fact]
        public void CableLaysOuterStrandsAroundCoreStrand()
        {
            TestApp.Start();
            int before = Model.lastMicrobe, linksBefore = Model.lastLink;
            ext3D p1 = new ext3D(0, 0, 0), p2 = new ext3D(0, 0, 2);
            Model.macroExecution = true;   // no message box from the NBT -> CTR120 transformation
            try
            {
                // core strand and outer strands alike: 1 + 3 wires of 0.1, 4 elements per lay 1.0
                CreateDrahtSeil.CreateSeil(p1, p2, 4.0, 1, 3,
                    1.0, 1, 0.1, 1, 4, 0.1, 3, 4, 0.0, 0, 0,
                    1.0, 1, 0.1, 1, 4, 0.1, 3, 4, 0.0, 0, 0,
                    7.8, 2.12, 0.8, 0.01, 0.01, 3, 6, 1, 0);
            }
            finally
            {
                Model.macroExecution = false;
            }

            // core strand: 8 + 3 x 8 elements; each of 3 outer strands: 8 + 3 x 8
            Assert.Equal(before + 128, Model.lastMicrobe);
            Assert.True(Model.lastLink > linksBefore);
            for (int i = before + 1; i <= Model.lastMicrobe; i++)
                Assert.Equal(Model.lastMicrobeGroupNr_S1, Model.objM[i].objGroupNr_S1);
            // the first wire of the first outer strand starts on the strand helix: core strand and
            // outer strand are 0.3 thick, so the strand centres lie 0.3 off the axis
            ext3D c = Model.objM[before + 33].bPt;
            Assert.InRange(Math.Sqrt(c.x * c.x + c.y * c.y), 0.28, 0.32);
        }

        [Fact]
        public void FabricWeavesWarpOverAndUnderWeft()
        {
            TestApp.Start();
            int before = Model.lastMicrobe, linksBefore = Model.lastLink;
            CreateDrahtGewebe.CreateGewebe(new ext3D(0, 0, 0), 2, 1.0, 3, 1.0, 0.2, 4,
                                           0.318, 0.04, 0.04 / 3, 0.01, 0.01, 3, 6, 1, 0);

            // 2 warp yarns of 3 x 4 elements, 3 weft yarns of 2 x 4; NORMAL, BEND, TORSION per joint
            Assert.Equal(before + 48, Model.lastMicrobe);
            Assert.Equal(linksBefore + 3 * (2 * 11 + 3 * 7), Model.lastLink);
            // at the first crossing warp 0 lies on top of weft 0, one yarn diameter apart
            double zc = 0.1 * (1.0 + Math.Sqrt(0.5)) / 2.0;
            Microbe warp = Model.objM[before + 2], weft = Model.objM[before + 26];
            Assert.Equal(zc, warp.bPt.z, 9);
            Assert.Equal(-zc, weft.bPt.z, 9);
            Assert.Equal(0.0, warp.bPt.x, 9);
            Assert.Equal(-0.125, warp.bPt.y, 9);
            Assert.Equal(-0.125, weft.bPt.x, 9);
        }

        [Fact]
        public void ExportedGridImportsBackToSamePoints()
        {
            TestApp.Start();
            // 3 columns, 2 rows in mm
            string file = TestApp.TempFile("3 2\n0 0 0\n10 0 0\n20 0 5\n0 10 0\n10 10 0\n20 10 5.3\n");
            string file2 = Path.GetTempFileName();
            ImportGrid dlg = new ImportGrid();
            int g = dlg.DoImport_Grid(file);
            Assert.Equal(Model.lastobjGD, g);
            GridData gd = Model.objGD[g];
            Assert.Equal(3, gd.nx);
            Assert.Equal(2, gd.ny);
            Assert.Equal(2.0, gd.pt[1, 2].x, 12);
            Assert.Equal(1.0, gd.pt[1, 2].y, 12);
            Assert.Equal(elementUse.RAWDATA, gd.gridUse);
            // one unit normal per cell, off the cell centre; Inside/Outside turns it round
            Assert.Equal(1.0, gd.normalVec[0, 0].pt2.z - gd.normalVec[0, 0].pt1.z, 9);
            gd.ChangeSurfaceOrientation();
            Assert.Equal(-1.0, gd.normalVec[0, 0].pt2.z - gd.normalVec[0, 0].pt1.z, 9);

            Model.selectedGrid = g;
            dlg.ExportGridFile(g, file2);
            Model.selectedGrid = 0;
            int g2 = dlg.DoImport_Grid(file2);
            Assert.Equal(g + 1, g2);
            for (int j = 0; j < 2; j++)
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(gd.pt[j, i].x, Model.objGD[g2].pt[j, i].x, 12);
                    Assert.Equal(gd.pt[j, i].y, Model.objGD[g2].pt[j, i].y, 12);
                    Assert.Equal(gd.pt[j, i].z, Model.objGD[g2].pt[j, i].z, 12);
                }
            File.Delete(file);
            File.Delete(file2);
        }

        [Fact]
        public void PolylineFileBecomesPolylineElementAndFewerThanFourPointsAreRefused()
        {
            TestApp.Start();
            ImportPolyline dlg = new ImportPolyline();
            string file = TestApp.TempFile("0 0\n10 0 0\n10 10; 0\n0, 10\n");
            Assert.True(dlg.DoImport_Polyline(file));
            ElemData el = Model.objED[Model.lastobjED];
            Assert.Equal(elementType.POLYLINE, el.elemType);
            Assert.Equal(4, el.elemLength);
            Assert.Equal(1.0, Model.pData[el.pDataIdx + 2].x, 12);
            Assert.Equal(1.0, Model.pData[el.pDataIdx + 2].y, 12);

            // Create > New Element refuses a polyline of fewer than 4 points; so does the import
            int count = Model.objED.Count;
            string file3 = TestApp.TempFile("0 0\n10 0\n10 10\n");
            Assert.False(dlg.DoImport_Polyline(file3));
            Assert.Equal(count, Model.objED.Count);
            File.Delete(file);
            File.Delete(file3);
        }

        [Fact]
        public void RemoveWrongElementsKeepsCircleAtOriginAndRemovesZeroLengthLine()
        {
            TestApp.Start();
            // Create > New Element: a circle of radius 2 at the origin and a line from (5,5) to (5,5)
            Model.objED.Add(new ElemData(++Model.elemDataID));
            ElemData circle = Model.objED[Model.lastobjED = Model.objED.Count - 1];
            circle.setupNewCircle(0, 0, 0, 0, 0, 1, 2);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            ElemData line = Model.objED[Model.lastobjED = Model.objED.Count - 1];
            line.setupNewLine(5, 5, 0, 5, 5, 0);

            // Sketch > Remove > All wrongly defined Elements
            Model.objED[0].RemoveAllWrongElements();
            Assert.True(circle.inUse);
            Assert.False(line.inUse);
        }

        // a chain part as Modules > Chain names it: bolts are cylinders, sprockets prisms
        private static int ChainPart(string name, int group, double x, double y, double z)
        {
            int n = TestApp.NewSphere(x, y, z, 0.01);
            Model.objM[n].primType = name == "BOLZEN" ? primitiveType.CYLINDER : primitiveType.PRISM_LINE_ARC;
            Model.objM[n].name = name;
            Model.objM[n].objGroupNr = group;
            return n;
        }

        [Fact]
        public void ChainVelocityTurnsTheSprocketsOfTheSelectedChainOnly()
        {
            TestApp.Start();
            int gA = ++Model.lastMicrobeGroupNr, gB = ++Model.lastMicrobeGroupNr;
            // chain A: a sprocket at the origin, two bolts 0.05 from its axis
            int own = ChainPart("KETTENRAD", gA, 0, 0, 0);
            int bolt = ChainPart("BOLZEN", gA, 0.05, 0, 0);
            ChainPart("BOLZEN", gA, 0.05, 0.01, 0);
            // chain B: its sprocket, and a bolt in another plane but nearer to A's axis
            int other = ChainPart("KETTENRAD", gB, 1, 0, -1);
            ChainPart("BOLZEN", gB, 0.03, 0, -1);
            ChainPart("BOLZEN", gB, 0.03, 0.01, -1);

            // Modules > Chain > Set Velocity on chain A, counterclockwise 2 (applied as 0.0002)
            Model.selectedObj = bolt;
            ModuleChain_setInitialVelocity dlg = new ModuleChain_setInitialVelocity();
            dlg.Show();
            TestApp.Ctl<TextBox>(dlg, "fld_velocity").Text = "2";
            TestApp.Click(dlg, "btn_ok_Click");
            Model.selectedObj = 0;

            Assert.Equal(-0.0002 / 0.05, Model.objM[own].omg.z, 9);
            Assert.Equal(0.0, Model.objM[other].omg.z);
            Assert.Equal(0.0, Model.objM[own].u.x);

            // the same on chain B, whose second bolt is the model's last object
            Model.selectedObj = other;
            dlg = new ModuleChain_setInitialVelocity();
            dlg.Show();
            TestApp.Ctl<TextBox>(dlg, "fld_velocity").Text = "2";
            TestApp.Click(dlg, "btn_ok_Click");
            Model.selectedObj = 0;
            Assert.Equal(-0.0002 / 0.97, Model.objM[other].omg.z, 9);
            Assert.Equal(-0.0002, Model.objM[Model.lastMicrobe].u.y, 9);
        }

        private static ext3D Pt(ElemData e, int i)
        {
            return Model.pData[e.pDataIdx + i];
        }

        [Fact]
        public void ClosedElementChainDividedToPolylineKeepsItsPointsAndAddsOneForAnOddCount()
        {
            TestApp.Start();
            // a circle of radius 10 from two grouped half arcs
            int first = Model.objED.Count;
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.objED[first].setupNewArc(0, 0, 0, 10, 0, 0, -10, 0, 0, 1);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.objED[first + 1].setupNewArc(0, 0, 0, -10, 0, 0, 10, 0, 0, 1);
            Model.lastobjED = first + 1;
            Model.objED[first].nextElemIdx = first + 1;
            Model.objED[first + 1].prevElemIdx = first;

            ElemData chain, poly;
            using (new MessageBoxes())
            {
                // chords of 11.7: 6 points as a profile chain (mode 14); mode 19 adds a 7th
                chain = Model.objED[Model.objED[first].divideToLineSegments(11.7, 14)];
                poly = Model.objED[Model.objED[first].divideToLineSegments(11.7, 19)];
            }
            Assert.Equal(6, chain.elemLength);
            Assert.Equal(7, poly.elemLength);
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(Pt(chain, i).x, Pt(poly, i).x, 9);
                Assert.Equal(Pt(chain, i).y, Pt(poly, i).y, 9);
            }
            // the added point continues the last chord
            Assert.Equal(2 * Pt(chain, 5).x - Pt(chain, 4).x, Pt(poly, 6).x, 9);
            Assert.Equal(2 * Pt(chain, 5).y - Pt(chain, 4).y, Pt(poly, 6).y, 9);

            // chords longer than the diameter meet the circle nowhere: refused, nothing added
            int count = Model.objED.Count;
            using (new MessageBoxes())
                Assert.Equal(0, Model.objED[first].divideToLineSegments(25, 19));
            Assert.Equal(count, Model.objED.Count);
        }

        [Fact]
        public void ChainOfALineAndAnArcTransformedToAPolygonFollowsTheArc()
        {
            TestApp.Start();
            // a half disc: the line from (-1, 0) to (1, 0), then the arc about the origin back
            int first = Model.objED.Count;
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.objED[first].setupNewLine(-1, 0, 0, 1, 0, 0);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.objED[first + 1].setupNewArc(0, 0, 0, 1, 0, 0, -1, 0, 0, 1);
            Model.lastobjED = first + 1;
            Model.objED[first].nextElemIdx = first + 1;
            Model.objED[first + 1].prevElemIdx = first;

            // the line's two points, the arc's points from (1, 0) on, and the first point again
            int n = Model.objED[first + 1].transformToPolygon();
            Assert.True(n > 6);
            double top = 0.0;
            for (int i = 3; i < n; i++)
            {
                ext3D p = Model.pointDataBuffer[i];
                Assert.Equal(1.0, Math.Sqrt(p.x * p.x + p.y * p.y), 9);
                top = Math.Max(top, p.y);
            }
            Assert.True(top > 0.9);
            Assert.Equal(-1.0, Model.pointDataBuffer[n].x);
        }

        [Fact]
        public void OpenElementChainDividesUpToItsEndAndRefusesSegmentsLongerThanIt()
        {
            TestApp.Start();
            Model.objED.Add(new ElemData(++Model.elemDataID));
            ElemData line = Model.objED[Model.lastobjED = Model.objED.Count - 1];
            line.setupNewLine(0, 0, 0, 10, 0, 0);

            // segments of 20 on a line of 10: refused, nothing added
            int count = Model.objED.Count;
            Assert.Equal(0, line.divideToLineSegments_openElemChain(20, 0.5));
            Assert.Equal(count, Model.objED.Count);

            // segments of 3: 0, 3, 6, 9 and the line's end 10; a rest of 1, below 0.5 x 3,
            // takes the place of the last point instead
            ElemData p = Model.objED[line.divideToLineSegments_openElemChain(3, 0.2)];
            Assert.Equal(5, p.elemLength);
            Assert.Equal(9.0, Pt(p, 3).x, 9);
            Assert.Equal(10.0, Pt(p, 4).x, 9);
            p = Model.objED[line.divideToLineSegments_openElemChain(3, 0.5)];
            Assert.Equal(4, p.elemLength);
            Assert.Equal(6.0, Pt(p, 2).x, 9);
            Assert.Equal(10.0, Pt(p, 3).x, 9);
        }
    }
}
