using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    // Create > New Wire (Draht), Construction > Cable > Enhance Cable Resolution and
    // Module > Fabric > New Yarn > Block Model, each through the dialog's own handlers, and the
    // thin tube and stripe profiles (CreateProfile.Type_ThinTube, Type_Stripes_v2).
    [Collection("Model")]
    public class CreateWireProfileTests
    {
        // Types into a field and lets it lose the focus, so only the Leave handlers the field is
        // wired to run.
        private static void TypeAndLeave(Form dlg, string field, string text)
        {
            TextBox tb = TestApp.Ctl<TextBox>(dlg, field);
            tb.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance)
                           .Invoke(tb, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void WireDialogKeepsTypedModulusAndCountAndRefiningKeepsTheWireEnds()
        {
            TestApp.Start();
            Model.DeselectAll();
            int m0 = Model.lastMicrobe;

            // the test data: a wire of 20 elements from z = 0 to 10
            Draht dlg = new Draht();
            dlg.Show();
            TestApp.Click(dlg, "btn_TestData_Click");
            TypeAndLeave(dlg, "fld_Emodul", "3");
            TypeAndLeave(dlg, "fld_nElem", "4");
            // another interaction constant redraws the fields from the stored values
            TestApp.Ctl<ComboBox>(dlg, "combo_C1").SelectedIndex = 2;
            Assert.Equal("3", TestApp.Ctl<TextBox>(dlg, "fld_Emodul").Text);
            Assert.Equal("4", TestApp.Ctl<TextBox>(dlg, "fld_nElem").Text);
            TestApp.Click(dlg, "btnOK_Click");
            Assert.Equal(m0 + 4, Model.lastMicrobe);

            // the two end elements have one neighbour: they stay, the two inner ones are split
            for (int i = m0 + 1; i <= m0 + 4; i++) Model.objM[i].selected = true;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(new EditCableResolution().EnhanceResolution("2"));
                Assert.Equal(0, boxes.Count);
            }
            Assert.True(Model.objM[m0 + 1].inUse);
            Assert.True(Model.objM[m0 + 4].inUse);
            Assert.False(Model.objM[m0 + 2].inUse);
            Assert.False(Model.objM[m0 + 3].inUse);
            Model.DeselectAll();
        }

        [Fact]
        public void YarnBlockModelWithDefaultGeometryHasTwelveElements()
        {
            TestApp.Start();
            int m0 = Model.lastMicrobe;

            // a 0.3 line with 0.025 element length, in the calculation unit system
            CreateYarnBlockModel dlg = new CreateYarnBlockModel(Mode.CREATE_MODE);
            dlg.Show();
            TestApp.Ctl<ComboBox>(dlg, "cbo_UnitSystem").SelectedIndex = Model.calcSystem;
            // as the Filament Properties dialog leaves it for positive values
            TestApp.Ctl<CheckBox>(dlg, "checkBox_MatDat").Checked = true;
            TestApp.Click(dlg, "btnOK_Click");

            int cylinders = 0;
            for (int i = m0 + 1; i <= Model.lastMicrobe; i++)
                if (Model.objM[i].primType == primitiveType.CYLINDER) cylinders++;
            Assert.Equal(12, cylinders);
        }

        [Fact]
        public void ThinTubeOfTwoRingsLinksEveryElementToTheOneBelow()
        {
            TestApp.Start();
            int m0 = Model.lastMicrobe, k0 = Model.lastLink;

            // 4 elements around, 2 rings along z
            Assert.True(CreateProfile.Type_ThinTube(0, 0, 0, 0, 0, 10, 2, 1, 4, 1, 2, 7.8, 2.12, 0.8, 0.1, 0.1, 0, 0, 0, 0));
            for (int u = 1; u <= 4; u++)
            {
                int links = 0;
                for (int k = k0 + 1; k <= Model.lastLink; k++)
                    if (Model.objK[k].obj1 == m0 + 4 + u && Model.objK[k].obj2 == m0 + u) links++;
                Assert.Equal(4, links);
            }
        }

        [Fact]
        public void StripeOfTwoPiecesGetsTheFittedStiffnessOnItsOneLink()
        {
            TestApp.Start();
            int k0 = Model.lastLink;

            // one stripe, a 1 x 1 x 2 box in one section of two pieces, one link position at its centre
            var m = typeof(CreateProfile).GetMethod("Type_Stripes_v2");
            var ps = m.GetParameters();
            object[] a = new object[ps.Length];
            for (int i = 0; i < a.Length; i++) a[i] = ps[i].ParameterType == typeof(int) ? (object)0 : 0.0;
            a[0] = 1; a[1] = 1; a[2] = 7.8; a[3] = 2.12;
            a[14] = 1.0; a[15] = 1.0; a[16] = 2.0;  // x12, y12, z12
            a[65] = 2.0; a[66] = 2;                 // z1, n1
            a[83] = 1; a[84] = 0.5; a[85] = 0.5;    // nLinks, k1x, k1y
            Assert.True((bool)m.Invoke(null, a));

            // E * A / L with A = 1 x 1 and L = 1
            Assert.Equal(k0 + 1, Model.lastLink);
            Assert.Equal(2.12, Model.objK[Model.lastLink].kc, 9);
        }
    }
}
