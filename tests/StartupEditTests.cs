/*
 * Checks the shared main window right after start-up, then edit commands on bodies it adds to the
 * static model tables: clear, cut, copy, paste and their undo, reset of rotations, the macro
 * command-line switch, the select-by-number dialogs and a radial cylinder stretch. Each test calls
 * TestApp.Start, which opens the window only once per process, so later tests see every body
 * earlier ones left behind. Tests therefore read indices back from Model.lastMicrobe rather than
 * assuming them, and select their body through SelectOnly before each edit command.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Shares the "Model" collection with the view gesture tests, so no two tests touching the
    /// static tables run at once.
    /// </summary>
    [Collection("Model")]
    public class StartupEditTests
    {
        // a unit sphere made the way the Create Sphere dialog makes a new one
        private static int NewSphere()
        {
            // Returns the body's index in Model.objM, which NewSphere also stores as
            // Model.lastMicrobe.
            return TestApp.NewSphere(0.0, 0.0, 0.0, 1.0);
        }

        /// <summary>
        /// Deselects everything first so the edit commands act on body n alone; selectedObj is the
        /// body they take as current.
        /// </summary>
        private static void SelectOnly(int n)
        {
            Model.DeselectAll();
            Model.objM[n].selected = true;
            Model.selectedObj = n;
        }

        [Fact]
        public void StartupOpensViewsThe3DWindowAndTheTools()
        {
            // Start returns the same window on every call, so these checks hold whether this test
            // or another opened it.
            Model m = TestApp.Start();

            // A lastViewWindow of 2 means three views, indices 0 to 2, in the order left side,
            // top, front.
            Assert.Equal(2, Model.lastViewWindow);
            Assert.Equal(viewDirection.SIDE_VIEW_LEFT, Model.viewWindow[0].theViewType);
            Assert.Equal(viewDirection.TOP_VIEW, Model.viewWindow[1].theViewType);
            Assert.Equal(viewDirection.FRONT_VIEW, Model.viewWindow[2].theViewType);
            for (int i = 0; i <= 2; i++)
                Assert.Same(m, Model.viewWindow[i].MdiParent);
            Assert.NotNull(Model.openGLwnd);
            Assert.Same(m, Model.openGLwnd.MdiParent);
            Assert.NotNull(Model.objectTool);
            Assert.True(ObjectTool.Active);
            Assert.NotNull(Model.macroTool);
            Assert.True(MacroTool.Active);
        }

        [Fact]
        public void ClearRemovesTheSelectedBodyUndoBringsItBackAndCutKeepsItForPaste()
        {
            TestApp.Start();
            int n = NewSphere();
            SelectOnly(n);
            // Clearing only marks the body unused, so index n stays valid for the checks and for
            // undo.
            Model.DoClear();
            Assert.False(Model.objM[n].inUse);
            Assert.Equal(0, Model.selectedObj);
            // Undo takes back the clear, setting inUse on the same entry again.
            Undo.ExecuteEventLine();
            Assert.True(Model.objM[n].inUse);

            SelectOnly(n);
            Model.DoCut();
            Assert.False(Model.objM[n].inUse);
            // After the cut, objM holds an entry past lastMicrobe: the copy kept for pasting.
            Assert.True(Model.objM.Count - 1 > Model.lastMicrobe);   // the copy waits in the paste buffer
            // The pasted body is appended, so its index lies past n.
            Model.DoPaste(false);
            Assert.True(Model.lastMicrobe > n);
            Assert.True(Model.objM[Model.lastMicrobe].inUse);
            Assert.Equal(primitiveType.SPHERE, Model.objM[Model.lastMicrobe].primType);
        }

        [Fact]
        public void UndoOfClearingOrPastingAnUngroupedBodyLeavesGroupPropertiesOfGroupZeroAlone()
        {
            TestApp.Start();
            // The record is made and then marked deleted, so a wrong undo that revived group 0
            // would show as inUse turning true.
            Model.groupProp[0].CreateNew(0);          // a group property record with group number 0
            int gp = Model.lastGroupProperty;
            Model.groupProp[gp].inUse = false;        // deleted
            int n = NewSphere();                      // objGroupNr 0: in no group
            SelectOnly(n);
            Model.DoClear();
            Undo.ExecuteEventLine();
            Assert.True(Model.objM[n].inUse);
            Assert.False(Model.groupProp[gp].inUse);

            // The reverse case: the record is in use, and undoing the paste must not delete it.
            Model.groupProp[gp].inUse = true;
            SelectOnly(n);
            Model.DoCopy(false);
            Model.DoPaste(false);
            int pasted = Model.lastMicrobe;
            Undo.ExecuteEventLine();                  // undo of pasting the body in no group
            // Undoing the paste steps lastMicrobe back by exactly one.
            Assert.Equal(pasted - 1, Model.lastMicrobe);
            Assert.True(Model.groupProp[gp].inUse);
            // Leaves the record deleted as it was before the test.
            Model.groupProp[gp].inUse = false;
        }

        [Fact]
        public void ResetAllRotationsSetsTheRotationBackToIdentity()
        {
            TestApp.Start();
            int n = NewSphere();
            // RT and RT_INV get a rotation and its inverse with the same three angles, so both
            // differ from identity before the reset.
            Model.objM[n].RT.RotXYZ(0.3, -0.2, 0.5);
            Model.objM[n].RT_INV.RotInvXYZ(0.3, -0.2, 0.5);
            SelectOnly(n);

            // Called on entry 0, yet the checks look at body n: the reset reaches the selected
            // body.
            Model.objM[0].ResetObjRotation2Zero();   // Edit > Edit Object > Reset All Rotations

            // A fresh Matrix3D is taken as the identity; all 16 coefficients, indices 1 to 4, must
            // match to 12 decimals.
            Matrix3D id = new Matrix3D();
            for (int i = 1; i <= 4; i++)
                for (int j = 1; j <= 4; j++)
                {
                    Assert.Equal(id.Get_Coeff(i, j), Model.objM[n].RT.Get_Coeff(i, j), 12);
                    Assert.Equal(id.Get_Coeff(i, j), Model.objM[n].RT_INV.Get_Coeff(i, j), 12);
                }
        }

        [Fact]
        public void MacroSwitchWithoutAFileNameStartsWithoutACrash()
        {
            TestApp.Start();
            // Main is found by reflection on the program assembly; the test passes if the call
            // throws nothing.
            MethodInfo main = typeof(Model).Assembly.GetType("sonar.Program").GetMethod("Main");
            main.Invoke(null, new object[] { new[] { "-macro" } });   // sonar -macro
        }

        [Fact]
        public void SelectLinkCancelKeepsTheSelectionAndSelectObjectOkPushesNoRejectedNumber()
        {
            TestApp.Start();
            int n = NewSphere();
            SelectOnly(n);
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            // The boxes closed while the dialogs run are counted; Cancel must raise none.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                SelectLink link = new SelectLink();                 // Edit > Select Link Nr., then Cancel
                link.Show();
                Application.DoEvents();
                ((Button)typeof(SelectLink).GetField("btnCancel", bf).GetValue(link)).Focus();
                // Lets the focus change reach the dialog before it closes.
                Application.DoEvents();
                link.Close();
                // Cancel leaves the earlier selection of body n as it was.
                Assert.True(Model.objM[n].selected);
                Assert.Equal(0, boxes.Count);

                SelectObj obj = new SelectObj();                    // Edit > Select Object Nr.
                obj.Show();
                // Type sets the text and runs the field's Leave handler, as leaving the field
                // would.
                TestApp.Type(obj, "fld_objNr", n.ToString());
                TestApp.Type(obj, "fld_objNr", "x");               // refused with a message box
                // After the refused entry, OK must leave body n unselected and the dialog open.
                typeof(SelectObj).GetMethod("btn_OK_Click", bf).Invoke(obj, new object[] { null, System.EventArgs.Empty });
                Assert.False(Model.objM[n].selected);
                Assert.True(obj.Visible);
                obj.Close();
            }
        }

        [Fact]
        public void RadialStretchOfACylinderFollowsThePointer()
        {
            TestApp.Start();
            // A cylinder made by hand: a new Microbe with the next ID, lastMicrobe set to its
            // index, then set up as a cylinder.
            Model.objM.Add(new Microbe(++Model.microbeID));
            int n = Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[n].setupNewCylinder();
            // Pixels per model unit in the front view, view 2.
            double scale = Model.viewWindow[2].theViewData.scale * Model.ppi / Model.inch;
            // Radius chosen to span about 200 pixels, at least 1 unit; at 4 pixels per unit, r is
            // 50.
            double r = System.Math.Max(1.0, System.Math.Round(200.0 / scale));    // about 200 pixels
            Model.objM[n].primData.radius = r;
            SelectOnly(n);

            // in the front view: press on corner 1, move onto its radial handle, release there
            System.Drawing.Point start = new System.Drawing.Point(300, 300), handle = new System.Drawing.Point(321, 279);
            // Registers a primitive-stretch pointer on body n in view 2, so doStretch has a
            // grabbed handle to work on.
            Model.viewWindow[2].pushZeiger(start, (int)zeigerType.PRIM_STRETCH_ZEIGER, n, 0, 0, 1, 1, 0, 0, 0, 0, 1);
            // Phase 1 is the press at start.
            Model.doStretch(2, start, start, start, 1);
            // Phase 2 moves the pointer onto the handle.
            Model.doStretch(2, start, start, handle, 2);
            // Phase 3 releases at the handle, ending the stretch.
            Model.doStretch(2, start, handle, handle, 3);

            // The handle lies 21 pixels right and 21 up from the press, so the radius must grow,
            // but by no more than a quarter.
            Assert.InRange(Model.objM[n].primData.radius, r, 1.25 * r);
        }
    }
}
