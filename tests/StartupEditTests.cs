using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Tests in this collection share the static Model state, so xUnit runs them one after another
    /// rather than in parallel.
    /// </summary>
    [Collection("Model")]
    public class StartupEditTests
    {
        // a unit sphere made the way the Create Sphere dialog makes a new one
        private static int NewSphere()
        {
            return TestApp.NewSphere(0.0, 0.0, 0.0, 1.0);
        }

        /// <summary>
        /// Deselects every body first, so that DoClear and DoCut act on body n alone.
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
            Model m = TestApp.Start();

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
            Model.DoClear();
            Assert.False(Model.objM[n].inUse);
            Assert.Equal(0, Model.selectedObj);
            Undo.ExecuteEventLine();
            Assert.True(Model.objM[n].inUse);

            SelectOnly(n);
            Model.DoCut();
            Assert.False(Model.objM[n].inUse);
            Assert.True(Model.objM.Count - 1 > Model.lastMicrobe);   // the copy waits in the paste buffer
            Model.DoPaste(false);
            Assert.True(Model.lastMicrobe > n);
            Assert.True(Model.objM[Model.lastMicrobe].inUse);
            Assert.Equal(primitiveType.SPHERE, Model.objM[Model.lastMicrobe].primType);
        }

        [Fact]
        public void ResetAllRotationsSetsTheRotationBackToIdentity()
        {
            TestApp.Start();
            int n = NewSphere();
            // Both RT and its inverse RT_INV are rotated, so both must come back to identity
            // below.
            Model.objM[n].RT.RotXYZ(0.3, -0.2, 0.5);
            Model.objM[n].RT_INV.RotInvXYZ(0.3, -0.2, 0.5);
            SelectOnly(n);

            // This is called through body 0, yet the assertions expect the selected body n to be
            // reset.
            Model.objM[0].ResetObjRotation2Zero();   // Edit > Edit Object > Reset All Rotations

            Matrix3D id = new Matrix3D();
            for (int i = 1; i <= 4; i++)
                for (int j = 1; j <= 4; j++)
                {
                    // Twelve decimal places allow for floating-point rounding in the reset
                    // matrices.
                    Assert.Equal(id.Get_Coeff(i, j), Model.objM[n].RT.Get_Coeff(i, j), 12);
                    Assert.Equal(id.Get_Coeff(i, j), Model.objM[n].RT_INV.Get_Coeff(i, j), 12);
                }
        }
    }
}
