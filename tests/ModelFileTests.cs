/*
 * Tests that a model survives File > Save, Open, Save As, Merge and Close, and that Copy/Paste and
 * Sketch > Shift Origin work, all against Model's static tables. Every test adds records to what
 * earlier tests left, so counts are taken from the tables' current ends. Build adds a fixed set of
 * records, and Dump writes the tables as text, so two Dump strings compare whole tables at once.
 * Plain file calls go through the shared instance app, while menu handlers, dialogs and title
 * checks use the main window returned by TestApp.Start, reached by reflection where members are
 * private.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Model files (File > Save / Open / Merge) and Edit > Copy / Paste. The tables are Model's
    /// statics: the main window is started once per process as Program.Main does (showing it runs
    /// Form1_Load), and the file methods run on a Model instance of their own, as Undo does.
    /// </summary>
    [Collection("Model")]
    public class ModelFileTests
    {
        /// <summary>
        /// Created by the constructor of the first test only and reused by all later ones; the
        /// static tables it works on are the same as the main window's.
        /// </summary>
        private static Model app;
        /// <summary>
        /// One temporary path for every test; each test overwrites it before use.
        /// </summary>
        private static readonly string file = Path.Combine(Path.GetTempPath(), "sonar_ModelFileTests.snr");

        public ModelFileTests()
        {
            TestApp.Start();
            // TestApp.Start runs first, so the tables are filled before this instance is made.
            if (app == null) app = new Model();
        }


        private static int Sphere(double x, double r)
        {
            // Returns the index of the new sphere, centred on the x axis.
            return TestApp.NewSphere(x, 0.0, 0.0, r);
        }

        /// <summary>Two bodies (one turned, moving, in a group), a link, a line element, a rule.</summary>
        private static void Build()
        {
            int a = Sphere(1.0, 0.5);
            int b = Sphere(3.0, 0.25);
            Model.objM[b].name = "B";
            // Body B gets a speed along x, a rotation and a new group, so Dump covers u, RT and
            // objGroupNr with values other than the defaults.
            Model.objM[b].u.x = 2.5;
            Model.objM[b].RT.RotXYZ(0.3, -0.2, 0.5);
            Model.objM[b].objGroupNr = ++Model.lastMicrobeGroupNr;
            // The link joins a and b at x = 2.0; the asserts after Merge find it at lastLink.
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            Model.objED.Add(new ElemData(++Model.elemDataID));
            // lastobjED must point at the new element, since Dump reads elements only up to
            // lastobjED.
            Model.lastobjED = Model.objED.Count - 1;
            // A line from (0, 0, 0) to (1, 2, 0), which also adds its points to pData.
            Model.objED[Model.lastobjED].setupNewLine(0.0, 0.0, 0.0, 1.0, 2.0, 0.0);
            Assert.True(Model.iActRule[0].CreateNew(a, b, true));
        }

        private static string Dump()
        {
            // Counters, time step and a field value first, then each record from index 1 to its
            // table's last index; slot 0 is never written.
            StringBuilder s = new StringBuilder();
            s.Append($"{Model.lastMicrobe} {Model.lastLink} {Model.lastobjED} {Model.last_pData} {Model.lastiActRule} {Model.lastMicrobeGroupNr} {Model.modelParam.dt} {Model.gField.bPt.y}\n");
            for (int i = 1; i <= Model.lastMicrobe; i++)
            {
                Microbe m = Model.objM[i];
                s.Append($"{m.primType} {m.name} {m.bPt.x} {m.bPt.y} {m.u.x} {m.M} {m.primData.radius} {m.objGroupNr} {m.inUse} {m.nk}");
                for (int k = 1; k <= m.nk; k++) s.Append($" {m.kPt[k].x} {m.kPt[k].y}");
                // All nine coefficients of the rotation, rows and columns counted from 1.
                for (int r = 1; r <= 3; r++)
                    for (int c = 1; c <= 3; c++) s.Append($" {m.RT.Get_Coeff(r, c)}");
                s.Append('\n');
            }
            for (int i = 1; i <= Model.lastLink; i++)
            {
                Link k = Model.objK[i];
                s.Append($"{k.lType} {k.class1} {k.obj1} {k.obj2} {k.link1} {k.link2} {k.kc} {k.dx} {k.inUse}\n");
            }
            for (int i = 1; i <= Model.lastobjED; i++)
            {
                ElemData e = Model.objED[i];
                s.Append($"{e.elemType} {e.elemLength} {e.pDataIdx} {e.inUse}\n");
            }
            for (int i = 1; i <= Model.last_pData; i++) s.Append($"{Model.pData[i].x} {Model.pData[i].y}\n");
            for (int i = 1; i <= Model.lastiActRule; i++) s.Append($"{Model.iActRule[i].obj1} {Model.iActRule[i].obj2} {Model.iActRule[i].state}\n");
            return s.ToString();
        }

        [Fact]
        public void SavedModelOpensAgainWithTheSameTables()
        {
            Build();
            string before = Dump();
            // a longer file of another kind is overwritten, not left as a tail
            File.WriteAllBytes(file, new byte[1 << 20]);
            Model.modelFileName = file;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(app.saveModel());          // writes, then reloads with openModel(LOAD_MODE)
                Assert.Equal(0, boxes.Count);
            }
            // Saving reloads the file, so equal strings show a full round trip.
            Assert.Equal(before, Dump());

            // opening clears what came after the save
            Sphere(9.0, 1.0);
            // A new sphere and a doubled spring constant on the last link, both of which the
            // reopen must undo.
            Model.objK[Model.lastLink].kc *= 2.0;
            Assert.True(app.openModel(Mode.LOAD_MODE));
            Assert.Equal(before, Dump());
        }

        [Fact]
        public void SaveAsAndMergeOverALongerFileLeaveNoOldTail()
        {
            Build();
            // The main window, whose private dialogs and menu handlers are reached below.
            Model main = TestApp.Start();
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            Model.modelFileName = file;
            main.saveModel();
            string before = Dump();
            // The size of a correct save, the length every later save must have.
            long length = new FileInfo(file).Length;
            // 4096 bytes longer than a correct save, so any tail left behind shows in the file
            // length.
            byte[] longer = Enumerable.Repeat((byte)0x55, (int)length + 4096).ToArray();

            // File > Save As Model... with the existing file picked
            File.WriteAllBytes(file, longer);
            ((SaveFileDialog)typeof(Model).GetField("saveFileAsDialog_Model", any).GetValue(main)).FileName = file;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Save As takes the name already set in the dialog field.
                Assert.True(main.saveAsModel());
                Assert.Equal(0, boxes.Count);
            }
            Assert.Equal(length, new FileInfo(file).Length);
            Assert.Equal(before, Dump());

            // File > Merge Model... saves the model first; the file dialog is then cancelled
            File.WriteAllBytes(file, longer);
            using (new MessageBoxes())
            {
                // The private click handler, called by reflection with the window as sender; its
                // message boxes are caught by MessageBoxes.
                typeof(Model).GetMethod("menuFile_Merge_Click", any).Invoke(main, new object[] { main, EventArgs.Empty });
            }
            Assert.Equal(length, new FileInfo(file).Length);
            Assert.Equal(before, Dump());
        }

        [Fact]
        public void MergeAppendsTheFileAfterTheRecordsWithShiftedIndices()
        {
            Build();
            Model.modelFileName = file;
            app.saveModel();
            int nM = Model.lastMicrobe, nK = Model.lastLink, nE = Model.lastobjED, nR = Model.lastiActRule, nP = Model.last_pData;
            // Merged group numbers are raised by the larger of the two group counters, as checked
            // below.
            int grp = Math.Max(Model.lastMicrobeGroupNr, Model.modelParam.lastObjGrNr);

            // Merging the file just saved appends a second copy, so every count doubles.
            Assert.True(app.mergeModel(Mode.LOAD_MODE));

            Assert.Equal(2 * nM, Model.lastMicrobe);
            Assert.Equal(2 * nK, Model.lastLink);
            Assert.Equal(2 * nE, Model.lastobjED);
            Assert.Equal(2 * nR, Model.lastiActRule);
            // The link at 2 * nK is the copy of the link at nK, and its object indices are raised
            // by nM.
            Assert.Equal(nM, Model.objK[2 * nK].obj1 - Model.objK[nK].obj1);
            Assert.Equal(nM, Model.objK[2 * nK].obj2 - Model.objK[nK].obj2);
            Assert.Equal(nM, Model.iActRule[2 * nR].obj1 - Model.iActRule[nR].obj1);
            // Point indices of the merged elements are raised by the old pData count.
            Assert.Equal(nP, Model.objED[2 * nE].pDataIdx - Model.objED[nE].pDataIdx);
            // Positions are read as stored, without a shift.
            Assert.Equal(Model.objM[nM].bPt.x, Model.objM[2 * nM].bPt.x);
            Assert.Equal(grp + Model.objM[nM].objGroupNr, Model.objM[2 * nM].objGroupNr);

            Undo.ExecuteEventLine();                            // Edit > Undo reloads the model before the merge
            Assert.Equal(nM, Model.lastMicrobe);
            Assert.Equal(nK, Model.lastLink);
        }

        [Fact]
        public void TruncatedOrForeignFileIsRefusedAndTheModelStays()
        {
            Build();
            Model.modelFileName = file;
            app.saveModel();
            string before = Dump();
            byte[] bytes = File.ReadAllBytes(file);
            string cut = file + ".cut.snr", foreign = file + ".txt";
            // The last 100 bytes cut off.
            File.WriteAllBytes(cut, bytes.Take(bytes.Length - 100).ToArray());
            File.WriteAllText(foreign, "this is not a sonar model, but a text file long enough");

            using (MessageBoxes boxes = new MessageBoxes())
            {
                foreach (string f in new[] { cut, foreign })
                {
                    Model.modelFileName = f;
                    Assert.False(app.openModel(Mode.LOAD_MODE));
                    // Merge is tried on each bad file as well as Open.
                    Assert.False(app.mergeModel(Mode.LOAD_MODE));
                }
                // One message box for each of the four refused calls.
                Assert.Equal(4, boxes.Count);
            }
            // Points the shared name back at the good file for the tests that follow.
            Model.modelFileName = file;
            Assert.Equal(before, Dump());
        }

        [Fact]
        public void OpenAfterCloseModelTakesTheOpenedFileName()
        {
            Model main = TestApp.Start();
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            Build();
            Model.modelFileName = file;
            main.saveModel();

            // File > Close Model, "save open file?" answered No
            Timer no = new Timer { Interval = 50 };
            // Every 50 ms, the first modal form found is closed with No, which answers the save
            // question.
            no.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.DialogResult = DialogResult.No; break; } };
            no.Start();
            // Invoke blocks while the question is shown; the modal loop keeps handling messages,
            // so the timer still fires.
            typeof(Model).GetMethod("menuFile_Close_Click", any).Invoke(main, new object[] { main, EventArgs.Empty });
            no.Stop();
            // After Close no view window is left.
            Assert.Equal(-1, Model.lastViewWindow);

            // File > Open Model... with the file picked
            ((OpenFileDialog)typeof(Model).GetField("openFileDialog_Model", any).GetValue(main)).FileName = file;
            // OPEN_MODE takes the name from the dialog field set above.
            Assert.True(main.openModel(Mode.OPEN_MODE));
            // The title shows the opened path, which makes it the current model file.
            Assert.Equal("sonar-3D-LAB - " + file, main.Text);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(main.saveModel());                 // no Save As dialog
                Assert.Equal(0, boxes.Count);
            }
        }

        [Fact]
        public void CopyThenPasteAddsLinkedCopiesRelocatedOrInPlace()
        {
            int a = Sphere(20.0, 1.0);
            int b = Sphere(23.0, 1.0);
            // The link between the two spheres is copied along with them.
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 21.5, 0.0, 0.0));
            Model.DeselectAll();
            Model.objM[a].selected = Model.objM[b].selected = true;
            int nM = Model.lastMicrobe, nK = Model.lastLink;

            // Copies the selection into a buffer without adding bodies.
            Model.DoCopy(false);
            Assert.Equal(nM, Model.lastMicrobe);               // the copies wait for the paste
            Model.DoPaste(false);

            Assert.Equal(nM + 2, Model.lastMicrobe);
            Assert.Equal(nK + 1, Model.lastLink);
            // The pasted link joins the two copies, not the originals.
            Assert.Equal(nM + 1, Model.objK[nK + 1].obj1);
            Assert.Equal(nM + 2, Model.objK[nK + 1].obj2);
            // The copies take the selection from the originals.
            Assert.True(Model.objM[nM + 1].inUse && Model.objM[nM + 1].selected && !Model.objM[a].selected);
            Assert.True(Model.objM[nM + 1].bPt.x > 23.0);       // relocated beside the originals
            // The spacing stays the same: 23 - 20 = 3 between the copies too.
            Assert.Equal(Model.objM[b].bPt.x - Model.objM[a].bPt.x, Model.objM[nM + 2].bPt.x - Model.objM[nM + 1].bPt.x, 9);

            Model.DoCopy(true);                                 // Duplicate > in same Position
            Model.DoPaste(true);
            Assert.Equal(nM + 4, Model.lastMicrobe);
            // The selection is now the first two copies, so the third body lands at the x of copy
            // nM + 1.
            Assert.Equal(Model.objM[nM + 1].bPt.x, Model.objM[nM + 3].bPt.x);
        }

        [Fact]
        public void ShiftOriginMovesTheElementsToThePickedEndPoint()
        {
            // A copy of all points, written back after the check because the shift moves every
            // element.
            System.Collections.Generic.List<ext3D> kept = new System.Collections.Generic.List<ext3D>(Model.pData);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            int e = Model.lastobjED = Model.objED.Count - 1;
            // A line from (5, 1, 0) to (7, 4, 0); its end point is the one at p + 1.
            Model.objED[e].setupNewLine(5.0, 1.0, 0.0, 7.0, 4.0, 0.0);
            int p = Model.objED[e].pDataIdx;
            // a click on the line's end point in a view, then Sketch > Shift Origin
            Model.viewWindow[1].pushZeiger(new System.Drawing.Point(0, 0), (int)zeigerType.ELEMENT_POINT_ZEIGER, 0, 0, e, 2, 0, 0, 0, 0, 1, 0);
            Model.pushSelectedElementPoint(e, 2, false);
            // The menu item is taken from the main window, since the shift works on what is picked
            // there.
            ToolStripMenuItem item = (ToolStripMenuItem)typeof(Model).GetField("menuSketch_Shift_Origin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TestApp.Start());
            item.PerformClick();
            // Read before the restore below overwrites them.
            ext3D a = Model.pData[p], b = Model.pData[p + 1];
            for (int i = 0; i < kept.Count; i++) Model.pData[i] = kept[i];
            // Takes the test line out of use.
            Model.objED[e].inUse = false;
            // Picked end (7, 4) becomes the origin: the start (5, 1) moves to (5 - 7, 1 - 4) =
            // (-2, -3).
            Assert.Equal(-2.0, a.x, 9);
            Assert.Equal(-3.0, a.y, 9);
            Assert.Equal(0.0, b.x, 9);
            Assert.Equal(0.0, b.y, 9);
        }
    }
}
