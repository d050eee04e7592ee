/*
 * Tests of the 3D window's mouse handler, GRExampleHandlerTypeA, on an openGL_Form1. They check
 * that a left drag turns the arc-ball rotation and a right drag pans the camera. They also check
 * that Reset_openGL_View restores the default camera, that a drag between rim points leaves no
 * NaN, and that the top 2D view paints unusual prisms without hanging. Each test saves the static
 * Model settings it changes, restores them in finally and disposes the form it made. Expected
 * rotations are rebuilt with test-side copies of the arc-ball mapping: Ball for pixels inside the
 * circle and Rim for pixels outside it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    public class View3DTests
    {
        // The handler reads the pointer from Cursor.Position, so the pointer is put on the client
        // point of the 3D control before each mouse event.
        private static MouseEventArgs At(Control c, MouseButtons button, int x, int y)
        {
            // PointToScreen turns the client point into screen coordinates, so the system cursor
            // sits on the same pixel the event reports.
            Cursor.Position = c.PointToScreen(new Point(x, y));
            return new MouseEventArgs(button, 0, x, y, 0);
        }

        // point of the arc-ball sphere under a client pixel inside its circle (y up)
        private static ext3D Ball(int x, int y, int width, int height)
        {
            // Maps the pixel onto -1 to 1 on both axes and flips y so that up is positive; for
            // example x = width / 2 gives 0.
            ext3D v = new ext3D(2.0 * x / width - 1.0, -(2.0 * y / height - 1.0), 0.0);
            // z lifts the point onto the unit sphere. Outside the circle x² + y² exceeds 1 and
            // Sqrt gives NaN, so callers must pass pixels inside it.
            v.z = Math.Sqrt(1.0 - v.x * v.x - v.y * v.y);
            return v;
        }

        [Fact]
        public void DragRotatesAndPansCameraAndResetRestoresIt()
        {
            openGL_Form1 form = new openGL_Form1();
            openGL_Form1 oldWnd = Model.openGLwnd;
            int oldLast = Model.lastOpenGLWindow, oldCenter = Model.Pref_sonar_3DRotCenter;
            try
            {
                GRExampleHandlerTypeA h = form.mHandlerA;
                ELRARIO.GRV10.GRControl c = form.mGRControlA;
                // The expected rotation below holds with Pref_sonar_3DRotCenter at 0. The old
                // value is kept in oldCenter and restored.
                Model.Pref_sonar_3DRotCenter = 0;
                int w = c.ClientRectangle.Width, ht = c.ClientRectangle.Height;
                // Small offsets from the centre keep both points inside the ball's circle, so Ball
                // never takes the root of a negative number.
                int x0 = w / 2 - 20, y0 = ht / 2 + 10, x1 = w / 2 + 40, y1 = ht / 2 - 30;

                // left drag: the rotation from the sphere point under the press to the one under
                // the pointer, about their cross product
                h.MouseDown(c, At(c, MouseButtons.Left, x0, y0));
                h.MouseMove(c, At(c, MouseButtons.Left, x1, y1));
                h.MouseUp(c, At(c, MouseButtons.Left, x1, y1));
                ext3D o = Ball(x0, y0, w, ht), t = Ball(x1, y1, w, ht);
                // axis is o × t written out component by component, and the angle is acos(o · t);
                // both vectors have unit length.
                ext3D axis = new ext3D(o.y * t.z - o.z * t.y, o.z * t.x - o.x * t.z, o.x * t.y - o.y * t.x);
                Matrix3D expected = new Matrix3D();
                expected.Rot_Angle_Axis(axis, Math.Acos(o.x * t.x + o.y * t.y + o.z * t.z));
                for (int i = 0; i < 16; i++)
                {
                    // Get_Coeff is 1-based, so flat index i is row i / 4 + 1 and column i % 4 + 1;
                    // for example i = 6 is row 2, column 3. mAB must match to 9 places, and
                    // mArcBall must hold exactly the same values in that row-major order.
                    Assert.Equal(expected.Get_Coeff(i / 4 + 1, i % 4 + 1), h.mAB.Get_Coeff(i / 4 + 1, i % 4 + 1), 9);
                    Assert.Equal(h.mAB.Get_Coeff(i / 4 + 1, i % 4 + 1), h.mArcBall[i]);
                }

                // right drag pans 4 units per pixel, the scene following the pointer (a move
                // without a button first, as the pointer gets to the press point)
                float camX = h.mCameraPosition.mX, camY = h.mCameraPosition.mY;
                h.MouseMove(c, At(c, MouseButtons.None, x0, y0));
                h.MouseDown(c, At(c, MouseButtons.Right, x0, y0));
                h.MouseMove(c, At(c, MouseButtons.Right, x0 + 10, y0 + 5));
                h.MouseUp(c, At(c, MouseButtons.Right, x0 + 10, y0 + 5));
                Assert.Equal(camX - 40.0f, h.mCameraPosition.mX);
                Assert.Equal(camY + 20.0f, h.mCameraPosition.mY);

                // Display > 3D Reset Views: no rotation, camera 2000 in front of the origin
                Model.openGLwnd = form;
                Model.lastOpenGLWindow = 0;
                h.Reset_openGL_View();
                Assert.Equal(0.0f, h.mCameraPosition.mX);
                Assert.Equal(0.0f, h.mCameraPosition.mY);
                Assert.Equal(2000.0f, h.mCameraPosition.mZ);
                for (int i = 0; i < 16; i++)
                {
                    // i % 5 == 0 picks flat indices 0, 5, 10 and 15, the diagonal, so mArcBall
                    // must be the identity.
                    Assert.Equal(i % 5 == 0 ? 1.0 : 0.0, h.mArcBall[i]);
                }
            }
            finally
            {
                Model.openGLwnd = oldWnd;
                Model.lastOpenGLWindow = oldLast;
                Model.Pref_sonar_3DRotCenter = oldCenter;
                form.Dispose();
            }
        }

        // the arc-ball vector of a client pixel, computed as the handler computes it
        private static ext3D Rim(int x, int y, int width, int height)
        {
            // Same mapping as Ball, but instead of being lifted the point is scaled to length 1 in
            // the plane; h is the squared length and d is its inverse square root.
            ext3D v = new ext3D((2.0 * ((double)x / (double)width)) - 1.0, -((2.0 * ((double)y / (double)height)) - 1.0), 0.0);
            double h = v.x * v.x + v.y * v.y, d = 1.0 / Math.Sqrt(h);
            v.x = v.x * d;
            v.y = v.y * d;
            return v;
        }

        [Fact]
        public void DragBetweenNearlyEqualRimPointsKeepsTheRotationFinite()
        {
            openGL_Form1 form = new openGL_Form1();
            int oldCenter = Model.Pref_sonar_3DRotCenter;
            try
            {
                GRExampleHandlerTypeA h = form.mHandlerA;
                ELRARIO.GRV10.GRControl c = form.mGRControlA;
                Model.Pref_sonar_3DRotCenter = 0;
                int w = c.ClientRectangle.Width, ht = c.ClientRectangle.Height;

                // two pixels near a corner, outside the ball, whose rim vectors differ only by
                // rounding, so that their scalar product comes out just above 1
                int x0 = -1, y0 = 0, x1 = 0, y1 = 0;
                // Searches a 60 by 60 pixel block at the top-right corner, numbering its pixels
                // row by row as column w - 1 - p % 60 and row p / 60. It stops at the first pair
                // whose dot product exceeds 1 while their cross product is non-zero. Math.Acos
                // returns NaN for such a value, and that is the case the drag must survive.
                for (int p = 0; p < 3600 && x0 < 0; p++)
                {
                    for (int q = p + 1; q < 3600 && x0 < 0; q++)
                    {
                        ext3D o = Rim(w - 1 - p % 60, p / 60, w, ht), t = Rim(w - 1 - q % 60, q / 60, w, ht);
                        if (o.x * t.x + o.y * t.y > 1.0 && o.x * t.y - o.y * t.x != 0.0)
                        {
                            x0 = w - 1 - p % 60; y0 = p / 60; x1 = w - 1 - q % 60; y1 = q / 60;
                        }
                    }
                }
                // Fails if no such pair exists at this window size.
                Assert.True(x0 >= 0);

                // A buttonless move to the press point comes first, then the left drag from the
                // first pixel to the second.
                h.MouseMove(c, At(c, MouseButtons.None, x0, y0));
                h.MouseDown(c, At(c, MouseButtons.Left, x0, y0));
                h.MouseMove(c, At(c, MouseButtons.Left, x1, y1));
                h.MouseUp(c, At(c, MouseButtons.Left, x1, y1));
                for (int i = 0; i < 16; i++)
                {
                    // Only NaN is checked here, not the value of the rotation.
                    Assert.False(double.IsNaN(h.mArcBall[i]));
                }
            }
            finally
            {
                Model.Pref_sonar_3DRotCenter = oldCenter;
                form.Dispose();
            }
        }

        [Fact]
        public void TopViewPaintsPrismsWithAnUnusedContourOrAnOddQuadStrip()
        {
            TestApp.Start();
            // Takes the top view from those opened by TestApp.Start.
            Viewname view = Model.viewWindow.Find(v => v.theViewType == viewDirection.TOP_VIEW);
            int o = TestApp.NewSphere(0.0, 0.0, 0.0, 1.0);
            // The first prism points at a contour that exists but has inUse set to false.
            Model.objCD.Add(new Contour(++Model.contourID));
            Model.lastobjCD = Model.objCD.Count - 1;
            Model.objCD[Model.lastobjCD].inUse = false;
            Model.objM[o].primType = primitiveType.PRISM_LINE_ARC;
            Model.objM[o].primData.contourDataIdx = Model.lastobjCD;

            // a prism of two quad-strip sections of five points each
            int q = TestApp.NewSphere(0.0, 0.0, 0.0, 1.0), r = Model.objED.Count;
            for (int j = 0; j < 2; j++)
            {
                Model.objED.Add(new ElemData(++Model.elemDataID));
                Model.objED[r + j].elemType = elementType.QUAD_STRIP;
                Model.objED[r + j].elemLength = 5;
                Model.objED[r + j].pDataIdx = Model.pData.Count + 5 * j;
            }
            Model.lastobjED = Model.objED.Count - 1;
            for (int j = 0; j < 11; j++)
            {
                // Eleven points (j, 0, j % 2) are appended, one more than the two sections use,
                // with z alternating between 0 and 1.
                Model.pData.Add(new ext3D(j, 0.0, j % 2));
            }
            Model.objM[q].primType = primitiveType.PRISM_QUAD_STRIP;
            // crossSectionIdx r together with sectionLength 2 names the two elements just added.
            Model.objM[q].primData.crossSectionIdx = r;
            Model.objM[q].primData.sectionLength = 2;
            try
            {
                using (Bitmap bmp = new Bitmap(200, 200))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Draw_Microbes_TopView is private. It is called with the view as sender and a
                    // paint event over a 200 by 200 bitmap.
                    MethodInfo paint = typeof(Viewname).GetMethod("Draw_Microbes_TopView", BindingFlags.NonPublic | BindingFlags.Instance);
                    PaintEventArgs e = new PaintEventArgs(g, new Rectangle(0, 0, 200, 200));
                    // Painting on a task with a 10 second wait turns an endless loop into a failed
                    // assert instead of a hung run. If the task faults, Wait rethrows the
                    // exception.
                    Task draw = Task.Run(() => paint.Invoke(view, new object[] { view, e }));
                    Assert.True(draw.Wait(10000));
                }
            }
            finally
            {
                // Both bodies are retired through inUse so later tests neither paint nor pick
                // them; the contour, elements and points stay in their lists.
                Model.objM[o].inUse = false;
                Model.objM[q].inUse = false;
            }
        }
    }
}
