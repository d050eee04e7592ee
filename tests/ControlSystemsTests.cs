using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Control Systems > New Point Curve and New External Point Curve, each driven through the
    /// dialog's own handlers after Show() has run its Load handler, for a sphere selected as the
    /// menu requires.
    /// </summary>
    [Collection("Model")]
    public class ControlSystemsTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public ControlSystemsTests()
        {
            TestApp.Start();
            Model.DeselectAll();
        }

        private static object Call(Form dlg, string method, params object[] args)
        {
            return dlg.GetType().GetMethod(method, Any).Invoke(dlg, args);
        }

        // Shows a dialog, which runs its Load handler. Mono hands an error in Load to
        // Application.ThreadException; under the menu's ShowDialog the dialog then never appears.
        private static T Opened<T>(T dlg) where T : Form
        {
            Exception thrown = null;
            ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
            Application.ThreadException += caught;
            dlg.Show();
            Application.ThreadException -= caught;
            Assert.Null(thrown);
            return dlg;
        }

        // the Object Tool's entry numbered nr under the Control Systems folder
        private static bool InObjectTool(string folder, int nr)
        {
            foreach (TreeNode f in ObjectTool.CtrlSystem_Tree.Nodes)
            {
                if (f.Text != folder) continue;
                foreach (TreeNode n in f.Nodes)
                {
                    if (n.Text.StartsWith(nr + " ")) return true;
                }
            }
            return false;
        }

        [Fact]
        public void NewPointCurveTypedIsStoredAndShown()
        {
            Model.selectedObj = TestApp.NewSphere(0, 0, 0, 1);
            PointCurve dlg = Opened(new PointCurve());
            TestApp.Click(dlg, "btn_New_Click");
            foreach (double[] p in new[] { new[] { 0.0, 0.0 }, new[] { 1.0, 5.0 }, new[] { 2.0, 0.0 } })
            {
                TestApp.Type(dlg, "fld_px", p[0].ToString());
                TestApp.Type(dlg, "fld_py", p[1].ToString());
                TestApp.Click(dlg, "btn_NewPoint_Click");
            }
            TestApp.Click(dlg, "btn_OK_Click");

            int c = Model.lastPointCurve;
            Assert.Equal(Model.selectedObj, Model.ptCurve[c].refObj);
            Assert.Equal(2, Model.ptCurve[c].lastPoint);
            // stored in the calculation units: time (code 22) and force (code 0) from SI
            Assert.Equal(1 * SystemFactor.SysFactor(0, Model.calcSystem, 22), Model.ptCurve[c].pt[1].x);
            Assert.Equal(5 * SystemFactor.SysFactor(0, Model.calcSystem, 0), Model.ptCurve[c].pt[1].y);
            Assert.True(InObjectTool("Internal Point Curves", c));
        }

        [Fact]
        public void ExternalPointCurveReadFromFileIsStoredShownAndOpensFromItsObject()
        {
            Viewname view = Model.viewWindow.Find(v => v.theViewType == viewDirection.FRONT_VIEW);
            double d = view.theViewData.scale * Model.ppi / Model.inch;
            view.theViewData.x0 = view.theViewData.y0 = -200000;   // far from the other tests' bodies
            int s = Model.selectedObj = TestApp.NewSphere((50 - view.theViewData.x0) / d,
                (view.Bounds.Height - 40 - view.theViewData.y0) / d, 0.0, 20 / d);
            string file = TestApp.TempFile("0 0\n0.5 1\n1 2\n1.5 1\n2 0\n");

            PointCurve_External dlg = Opened(new PointCurve_External());
            TestApp.Click(dlg, "btn_New_Click");
            // Load Data (Textfile)... once its file dialog has returned the file
            Assert.True((bool)Call(dlg, "LoadCurveFile", file));
            Assert.True((bool)Call(dlg, "doImportData"));
            TestApp.Click(dlg, "btn_OK_Click");

            int c = Model.lastPointCurveExt;
            Assert.Equal(s, Model.ptCurveExt[c].refObj);
            Assert.Equal(4, Model.ptCurveExt[c].lastPoint);
            Assert.Equal(1 * SystemFactor.SysFactor(0, Model.calcSystem, 22), Model.ptCurveExt[c].pt[2].x);
            Assert.Equal(2 * SystemFactor.SysFactor(0, Model.calcSystem, 0), Model.ptCurveExt[c].pt[2].y);
            Assert.True(InObjectTool("External Point Curves", c));

            // the sphere's context menu: Edit > External Point Curve... opens curve c
            Model.DeselectAll();
            Model.ptCurveExt[0].lastPoint = -1;
            view.Scanner(new Point(70, 40));            // the pointer on its outline
            typeof(Viewname).GetMethod("Viewname_MouseDown", Any).Invoke(view, new object[] { view, new MouseEventArgs(MouseButtons.Right, 1, 70, 40, 0) });
            ((ContextMenuStrip)typeof(Viewname).GetField("contextMenu2_Views", Any).GetValue(view)).Close();
            using (MessageBoxes boxes = new MessageBoxes())
            {
                ((ToolStripMenuItem)typeof(Viewname).GetField("contextMenu2_Views_ExtPointCurve", Any).GetValue(view)).PerformClick();
                Assert.Equal(1, boxes.Count);
            }
            Assert.Equal(4, Model.ptCurveExt[0].lastPoint);
        }
    }
}
