/*
 * Drives the front 2D view through its private MouseDown, MouseMove, MouseUp and KeyDown handlers
 * and its context-menu items, then checks what the gestures did to the model tables, selection,
 * view origin and scale. Each test instance pans the view to its own empty region, so bodies from
 * earlier tests never lie under the pointer. The helpers convert between view pixels and model
 * units, so a body or fixpoint can be placed under a chosen pixel. Each test sets
 * Model.activeOperation before a drag and sets it back to NO_OPERATION afterwards, since the
 * operation is shared static state.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Mouse gestures and context menus of a 2D view (Viewname), driven through the view's own
    /// MouseDown/MouseMove/MouseUp handlers with synthetic events on the front view that the
    /// program's start-up (Model.Form1_Load) opens.
    /// </summary>
    [Collection("Model")]
    public class ViewGestureTests
    {
        /// <summary>
        /// Reaches the view's private handlers, fields and menus as well as public ones.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new instance for each test, so this counter gives every test its own pan
        /// offset.
        /// </summary>
        private static int tests;
        private readonly Viewname view;

        public ViewGestureTests()
        {
            TestApp.Start();
            // The front view opened at start-up, found by its view type.
            view = Model.viewWindow.Find(v => v.theViewType == viewDirection.FRONT_VIEW);
            // panned far from the model origin and from the bodies of the earlier tests, so
            // nothing else lies under the pointer
            view.theViewData.x0 = -100000 - 1000 * ++tests;
            view.theViewData.y0 = -100000;
            // Clears selection and operation state that an earlier test may have left set.
            Model.DeselectAll();
            Model.activeOperation = activeEditOperation.NO_OPERATION;
            Model.status_activeOperation = 0;
        }

        private double PixelsPerUnit()
        {
            // Same formula as the stretch test: view scale times ppi over inch.
            return view.theViewData.scale * Model.ppi / Model.inch;
        }

        // a sphere centred on pixel (px, py) of the front view with a radius of r pixels
        private int Sphere(int px, int py, int r)
        {
            // Inverts the pixel mapping: x = (px - x0) / d and y = (Height - py - y0) / d, since
            // pixel y grows downward. With d of 2 and x0 of -101000, pixel 50 becomes x 50525.
            double d = PixelsPerUnit();
            Model.FlushAllCopies();
            return TestApp.NewSphere((px - view.theViewData.x0) / d,
                (view.Bounds.Height - py - view.theViewData.y0) / d, 0.0, r / d);
        }

        private void Mouse(string handler, MouseButtons button, int x, int y)
        {
            // A single click with no wheel delta at (x, y), raised with the view as sender.
            typeof(Viewname).GetMethod(handler, Any).Invoke(view, new object[] { view, new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>
        /// Press, one move and release at the end point, in the order the view receives them.
        /// </summary>
        private void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("Viewname_MouseDown", MouseButtons.Left, x1, y1);
            Mouse("Viewname_MouseMove", MouseButtons.Left, x2, y2);
            Mouse("Viewname_MouseUp", MouseButtons.Left, x2, y2);
        }

        private T Field<T>(string name)
        {
            // Reads a private field of the view, such as a context menu or menu item.
            return (T)typeof(Viewname).GetField(name, Any).GetValue(view);
        }

        [Fact]
        public void SelectionRectangleSelectsTheBodiesInside()
        {
            // Centred at pixel (50, 50) inside the 30 to 70 rectangle; the other body at (50, 100)
            // lies below it.
            int inside = Sphere(50, 50, 5);
            int outside = Sphere(50, 100, 5);
            Model.activeOperation = activeEditOperation.SELECTION_RECT;

            Drag(30, 30, 70, 70);

            Assert.True(Model.objM[inside].selected);
            Assert.False(Model.objM[outside].selected);
            // the toolbar mode stays on for the next rectangle
            Assert.Equal(activeEditOperation.SELECTION_RECT, Model.activeOperation);
            Model.activeOperation = activeEditOperation.NO_OPERATION;
        }

        [Fact]
        public void SphereDragAddsASphereOfTheDraggedSizeThatUndoRemoves()
        {
            int before = Model.lastMicrobe;
            Model.activeOperation = activeEditOperation.NEW_OBJ_OPERATION_SPHERE;

            // 40 x 20 pixels: the wider side is the diameter
            Drag(30, 30, 70, 50);
            int n = Model.lastMicrobe;
            Assert.Equal(before + 1, n);
            Assert.Equal(primitiveType.SPHERE, Model.objM[n].primType);
            // The 40 pixel side is the diameter, so objSize, which holds the radius, is 20 pixels
            // in model units.
            Assert.Equal(20 / PixelsPerUnit(), Model.objM[n].objSize, 6);

            // a drag under 4 pixels makes no body
            Drag(30, 30, 32, 31);
            Model.activeOperation = activeEditOperation.NO_OPERATION;
            // The tiny drag appends no entry at all, not even an unused one.
            Assert.Equal(n, Model.lastMicrobe);
            Assert.Equal(n, Model.objM.Count - 1);

            // The tiny drag made no undo step, so this undoes the sphere made by the first drag.
            Undo.ExecuteEventLine();
            Assert.False(Model.objM[n].inUse);
        }

        [Fact]
        public void DragOnASelectedBodyMovesItAndEndsTheOperation()
        {
            // Radius 20 about (50, 40), so pixel (70, 40) is on its outline.
            int n = Sphere(50, 40, 20);
            // Scanner records the body under the pointer in zeiger[0], which the drag then grabs.
            view.Scanner(new Point(70, 40));            // the pointer on its outline
            Assert.Equal(n, Model.zeiger[0].objNr);
            Model.objM[n].selected = true;
            Model.selectedObj = n;
            double x = Model.objM[n].bPt.x, y = Model.objM[n].bPt.y;

            // 40 pixels right and 30 down; pixel y runs downward, so model y decreases.
            Drag(70, 40, 110, 70);

            // A move ends the operation at once, unlike the selection rectangle.
            Assert.Equal(activeEditOperation.NO_OPERATION, Model.activeOperation);
            Assert.Equal(x + 40 / PixelsPerUnit(), Model.objM[n].bPt.x, 6);
            Assert.Equal(y - 30 / PixelsPerUnit(), Model.objM[n].bPt.y, 6);
        }

        [Fact]
        public void PanMovesTheOriginAndZoomRectangleCentresItOnTheZoomLadder()
        {
            // Put back at the end so the zoom does not carry over.
            viewData before = view.theViewData;
            long x0 = view.theViewData.x0, y0 = view.theViewData.y0;
            Model.activeOperation = activeEditOperation.PAN_OPERATION;
            // A drag of +20 and -10 pixels raises both x0 and y0, since y is flipped.
            Drag(50, 50, 70, 40);
            Assert.Equal(x0 + 20, view.theViewData.x0);
            Assert.Equal(y0 + 10, view.theViewData.y0);

            double factor = view.theViewData.scaleFactor;
            // The rectangle 20 to 40 has its middle at x 30.
            double x = (30 - view.theViewData.x0) / PixelsPerUnit();   // model x under the rectangle's middle
            Model.activeOperation = activeEditOperation.ZOOM2RECT_OPERATION;
            Drag(20, 20, 40, 40);
            Model.activeOperation = activeEditOperation.NO_OPERATION;

            double f = view.theViewData.scaleFactor;
            Assert.True(f > factor);
            // If NextFactor going down returns a different value, f lies on the ladder of zoom
            // steps.
            Assert.NotEqual(f, new ScaleAndUnit().NextFactor(f, -1));   // Zoom Out steps down from it
            // After zooming, that model x must sit within 2 pixels of the view's middle.
            Assert.InRange(view.theViewData.x0 + PixelsPerUnit() * x, view.Bounds.Width / 2 - 2, view.Bounds.Width / 2 + 2);
            view.theViewData = before;
        }

        [Fact]
        public void LineAndArcAreDrawnAsElementsOfTheFrontView()
        {
            bool snap = Model.modelParam.snapGrid;
            // With snapping off, end points land exactly on the dragged pixels.
            Model.modelParam.snapGrid = false;
            int e0 = Model.lastobjED;
            Model.activeOperation = activeEditOperation.NEW_ELEM_OPERATION_LINE;
            Drag(30, 30, 60, 30);
            Model.activeOperation = activeEditOperation.NEW_ELEM_OPERATION_ARC;
            // The first drag gives the arc's centre at (30, 60) and its start point at (60, 60).
            Drag(30, 60, 60, 60);                                   // centre, then start point
            Mouse("Viewname_MouseMove", MouseButtons.None, 30, 90); // the arc follows the pointer
            Mouse("Viewname_MouseDown", MouseButtons.Left, 30, 90);
            Mouse("Viewname_MouseUp", MouseButtons.Left, 30, 90);   // end point
            Model.activeOperation = activeEditOperation.NO_OPERATION;
            Model.modelParam.snapGrid = snap;

            // Exactly two elements are appended, the line first.
            Assert.Equal(e0 + 2, Model.lastobjED);
            Assert.Equal(elementType.LINE, Model.objED[e0 + 1].elemType);
            int l = Model.objED[e0 + 1].pDataIdx;
            // The line's two points sit at pData[l] and pData[l + 1], 30 pixels apart in x.
            Assert.Equal(30 / PixelsPerUnit(), Model.pData[l + 1].x - Model.pData[l].x, 6);
            Assert.Equal(elementType.ARC, Model.objED[e0 + 2].elemType);
            int a = Model.objED[e0 + 2].pDataIdx;
            Assert.Equal(30 / PixelsPerUnit(), Model.pData[a + 1].x - Model.pData[a].x, 6);
            // For the arc, pData[a] is the centre, a + 1 the start and a + 2 the end, 30 pixels
            // below the centre.
            Assert.Equal(-30 / PixelsPerUnit(), Model.pData[a + 2].y - Model.pData[a].y, 6);
        }

        [Fact]
        public void ShowMarksThePickedBodyBlankHidesTheRestAndResetUndoesBoth()
        {
            int a = Sphere(40, 40, 10);
            int b = Sphere(40, 80, 10);
            // Pixel (50, 40) is on a's outline, so a is the picked body for the menu.
            view.Scanner(new Point(50, 40));
            Mouse("Viewname_MouseDown", MouseButtons.Right, 50, 40);
            // The right click opens the menu; it is closed at once and its items are run by
            // PerformClick.
            Field<ContextMenuStrip>("contextMenu2_Views").Close();

            Field<ToolStripMenuItem>("contextMenu2_Views_ShowObj").PerformClick();
            Assert.Equal((int)Mode.DISPLAY_MODE_MAGENTA, Model.objM[a].displayMode);
            // Show marks only the picked body; b keeps no mode.
            Assert.Equal((int)Mode.DISPLAY_MODE_NO_MODE, Model.objM[b].displayMode);
            Field<ToolStripMenuItem>("contextMenu2_Views_BlankOthers").PerformClick();
            // The check falls on entry 0 of objM.
            Assert.Equal((int)Mode.DISPLAY_MODE_BLANK, Model.objM[0].displayMode);

            // Reset puts both the picked body and entry 0 back to no mode.
            Field<ToolStripMenuItem>("contextMenu2_Views_Reset").PerformClick();
            Assert.Equal((int)Mode.DISPLAY_MODE_NO_MODE, Model.objM[a].displayMode);
            Assert.Equal((int)Mode.DISPLAY_MODE_NO_MODE, Model.objM[0].displayMode);
        }

        [Fact]
        public void RightClickOnAFixpointOpensTheFixMenuWhoseItemsFixAndUnfixBodies()
        {
            // Selected and placed away from the fixpoint, so only the fixpoint is under the
            // pointer.
            int a = Sphere(100, 30, 10);
            Model.objM[a].selected = true;
            Model.selectedObj = a;
            Model.objF.Add(new Fixpoint(++Model.fixpointID));
            Model.lastFixpoint = Model.objF.Count - 1;
            Model.objF[Model.lastFixpoint].SetupNewFixpoint();
            // Same pixel mapping as Sphere, putting the fixpoint at pixel (30, 30).
            Model.objF[Model.lastFixpoint].bPt = new ext3D((30 - view.theViewData.x0) / PixelsPerUnit(),
                (view.Bounds.Height - 30 - view.theViewData.y0) / PixelsPerUnit(), 0.0);

            view.Scanner(new Point(30, 30));
            Mouse("Viewname_MouseDown", MouseButtons.Right, 30, 30);
            ContextMenuStrip fixMenu = Field<ContextMenuStrip>("contextMenu_Views");
            // On a fixpoint the right click opens the fix menu and not the body menu.
            Assert.True(fixMenu.Visible);
            Assert.False(Field<ContextMenuStrip>("contextMenu2_Views").Visible);
            fixMenu.Close();

            // Fix Object acts on the selected body a; Unfix All clears it again.
            Field<ToolStripMenuItem>("ContextMenuViews_FixObject").PerformClick();
            Assert.True(Model.objM[a].fix);
            Field<ToolStripMenuItem>("ContextMenuViews_UnfixAll").PerformClick();
            Assert.False(Model.objM[a].fix);
            // Retires the fixpoint so later tests do not pick it.
            Model.objF[Model.lastFixpoint].inUse = false;
        }

        [Fact]
        public void ClickThenShiftClickKeepsTheBodiesInTheOrderPicked()
        {
            int a = Sphere(40, 40, 10);
            int b = Sphere(100, 40, 10);
            view.Scanner(new Point(50, 40));            // a plain click on a's outline
            // A drag of zero length is a plain click on a.
            Drag(50, 40, 50, 40);
            // Tells the view that Shift is held for the next click.
            typeof(Viewname).GetMethod("Viewname_KeyDown", Any).Invoke(view, new object[] { view, new KeyEventArgs(Keys.ShiftKey | Keys.Shift) });
            view.Scanner(new Point(110, 40));           // then a shift-click on b's
            Drag(110, 40, 110, 40);

            // a link combination or a bilateral rule is made from this pair
            Assert.Equal(b, Model.selectedObj);
            Assert.Equal(a, Model.selectedObj2);
        }

        [Fact]
        public void SelectLinkByNumberSelectsTheLinkWhileABodyIsUnderThePointer()
        {
            int a = Sphere(40, 40, 10);
            int b = Sphere(100, 40, 10);
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b,
                (Model.objM[a].bPt.x + Model.objM[b].bPt.x) / 2, Model.objM[a].bPt.y, 0.0));
            int k = Model.lastLink;
            // the body under the pointer is numbered past the last link, as body 2 beside link 1
            while (Model.lastMicrobe + 1 < Model.objK.Count) TestApp.NewSphere(0.0, 0.0, 0.0, 1.0);
            int c = Sphere(160, 40, 10);
            view.Scanner(new Point(170, 40));
            // The scan must pick c, whose number is not a valid link number.
            Assert.Equal(c, Model.zeiger[0].objNr);

            SelectLink dlg = new SelectLink();
            dlg.Show();
            TextBox field = (TextBox)typeof(SelectLink).GetField("fld_objNr", Any).GetValue(dlg);
            field.Text = k.ToString();
            // The Leave handler takes the typed link number before OK runs.
            typeof(SelectLink).GetMethod("fld_objNr_Leave", Any).Invoke(dlg, new object[] { field, EventArgs.Empty });
            typeof(SelectLink).GetMethod("btn_OK_Click", Any).Invoke(dlg, new object[] { dlg, EventArgs.Empty });

            // OK closes the dialog and selects the link, not the body under the pointer.
            Assert.True(dlg.IsDisposed);
            Assert.True(Model.objK[k].selected);
            Assert.Equal(k, Model.selectedLink);
        }

        [Fact]
        public void APerspectiveViewPicksNothingFarFromTheElementsAndTheSelectedSegment()
        {
            // a line, an arc and a tube segment drawn in the front view, the segment selected
            bool snap = Model.modelParam.snapGrid;
            Model.modelParam.snapGrid = false;
            Model.activeOperation = activeEditOperation.NEW_ELEM_OPERATION_LINE;
            Drag(30, 30, 60, 30);
            Model.activeOperation = activeEditOperation.NEW_ELEM_OPERATION_ARC;
            Drag(30, 60, 60, 60);
            Mouse("Viewname_MouseMove", MouseButtons.None, 30, 90);
            Mouse("Viewname_MouseDown", MouseButtons.Left, 30, 90);
            Mouse("Viewname_MouseUp", MouseButtons.Left, 30, 90);
            Model.activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT;
            // The dragged tube segment becomes the last body and is then selected.
            Drag(100, 30, 140, 70);
            Model.activeOperation = activeEditOperation.NO_OPERATION;
            Model.modelParam.snapGrid = snap;
            int n = Model.lastMicrobe;
            Assert.Equal(primitiveType.TUBE_SEGMENT, Model.objM[n].primType);
            Model.objM[n].selected = true;
            Model.selectedObj = n;

            // the view Window > New View > Isometric opens; the pointer far from everything
            int viewNr = Viewname.viewNr;
            Viewname iso = new Viewname(viewDirection.PERSPECTIVE_ISOMETRIC, Model.modelParam.unitWorld, Model.modelParam.gridDensity);
            iso.Show();
            try
            {
                for (int i = 0; i < 4; i++)             // each of the four scan orders
                {
                    iso.Scanner(new Point(5, 5 + i));
                    // Pixels (5, 5) to (5, 8) are far from the line, the arc and the segment, so
                    // nothing may be picked.
                    Assert.Equal(0, Model.zeiger[0].objNr);
                    Assert.Equal(0, Model.zeiger[0].elemNr);
                }
            }
            finally
            {
                iso.Close();
                Viewname.viewNr = viewNr;
                // Clears the tube segment's selection for later tests.
                Model.DeselectAll();
            }
        }

        [Fact]
        public void TorusSegmentHandleDraggedPastTheAxisKeepsTheSweep()
        {
            // Made from parameters; the check below reads the sweep in radians, π/2 for 90.
            CreateTorusSegment.CreateTorusSegmentFromParam(10.0, 1.0, 90.0);
            int n = Model.lastMicrobe;
            Model.objM[n].selected = true;
            Model.selectedObj = n;
            // zeiger[0] is filled by hand so doSweep treats body n as the grabbed object.
            Model.zeiger[0].objNr = n;
            Model.zeiger[0].objClass = (int)objectClass.OBJECT;
            Model.zeiger[0].objType = (int)objectType.MICROBE;
            ext3D b = Model.objM[n].bPt;
            int viewNr = view.theViewData.viewNr;

            // the handle at 45 degrees, 9 from the axis, dragged 16 to the left: the angle would be negative
            Point start = new Point(100, 100), end = new Point(100 - (int)(16 * PixelsPerUnit()), 100);
            // Closes any message box the refused sweep shows.
            using (new MessageBoxes())
            {
                Model.doSweep(viewNr, start, start, start, 1);
                // Phase 3 at the end point is refused and returns false.
                Assert.False(Model.doSweep(viewNr, start, start, end, 3));
            }
            // The refused drag keeps the sweep at π/2 and leaves the base point's y untouched.
            Assert.Equal(Math.PI / 2, Model.objM[n].primData.sweepAngle, 9);
            Assert.Equal(b.y, Model.objM[n].bPt.y);
            // Retires the torus segment for later tests.
            Model.objM[n].inUse = false;
            Model.DeselectAll();
        }

        [Fact]
        public void RadiusStretchPreviewOfACylinderStartsAtItsRadius()
        {
            bool snap = Model.modelParam.snapGrid;
            Model.modelParam.snapGrid = false;
            Model.activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CYLINDER;
            Drag(30, 30, 70, 70);                       // radius 20 pixels about (50, 50)
            Model.activeOperation = activeEditOperation.NO_OPERATION;
            Model.modelParam.snapGrid = snap;
            int n = Model.lastMicrobe;
            Assert.Equal(primitiveType.CYLINDER, Model.objM[n].primType);
            Model.selectedObj = n;
            // The preview reads the body's base point from stretchObj_bPt and the grabbed corner
            // from dirVecR and dirVecVertex.
            view.stretchObj_bPt = Model.objM[n].bPt;
            bool inUse = Model.dirVecR.inUse;
            Model.dirVecR.inUse = true;
            Model.dirVecVertex = 1;
            // the pointer still on the grabbed corner, the label far from the rings
            Viewname.stretchStartMouse = Viewname.stretchNewMouse = new Point(150, 150);
            try
            {
                // The preview is drawn into an off-screen white 200 by 200 bitmap, not the view.
                using (Bitmap bmp = new Bitmap(200, 200))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    typeof(Viewname).GetMethod("Draw_primitives_3D_StretchCylinder", Any).Invoke(view,
                        new object[] { g, Pens.Red, Brushes.Red, view.Bounds.Height, 70, 70, 0 });
                    // Both gray pixels lie 20 pixels from (50, 50), on a ring of the current
                    // radius.
                    Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(70, 50).ToArgb());
                    Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(50, 30).ToArgb());
                    // 28 pixels from the centre the bitmap stays white, so no ring is drawn at the
                    // pointer's distance.
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(78, 50).ToArgb());
                }
            }
            finally
            {
                // Restores the direction-vector state and retires the cylinder, even if a check
                // failed.
                Model.dirVecR.inUse = inUse;
                Model.dirVecVertex = 0;
                Model.objM[n].inUse = false;
            }
        }

    }
}
