using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    // Create > New Damper, Edit > Edit Damper > Properties, Create > New Link > Normal (damper
    // between two bodies), Create > New Spring > Helical Extension / Compression / Math. Tension / Math.
    // Compression Spring and Edit > Edit Spring, each through the dialog's own OK logic. The model
    // tables are static and set up once by the start-up code (Model.Form1_Load, run by showing the
    // main window).
    [Collection("Model")]
    public class SpringsDamperTests
    {
        // Shows the dialog in the calculation unit system (cm-g-us, factor 1) and fills the fields.
        private static void Fill(Form dlg, params string[] nameValue)
        {
            dlg.Show();
            TestApp.Ctl<ComboBox>(dlg, "cbo_UnitSystem").SelectedIndex = 1;
            for (int i = 0; i < nameValue.Length; i += 2)
                TestApp.Ctl<TextBox>(dlg, nameValue[i]).Text = nameValue[i + 1];
        }

        private static int Body(double z1, double z2)
        {
            Draht.CreateDrahtElement(new ext3D(0, 0, z1), new ext3D(0, 0, z2), 1.0, 7.8, 2.12, 0.01, 0.01,
                                     1.0, 1.0, 1.0, 0.1, 0, false, false);
            return Model.lastMicrobe;
        }

        // Create > New Link > Normal with a body, the damper and a point at the damper's end selected.
        private static bool LinkBodyToDamper(int body, int damper, double z)
        {
            Model.objED.Add(new ElemData(Model.elemDataID = Model.elemDataID + 1));
            Model.lastobjED = Model.objED.Count - 1;
            Model.objED[Model.lastobjED].setupNewPoint(0, 0, z);
            Model.objED[Model.lastobjED].selected = true;
            Model.objM[body].selected = true;
            Model.dampPtr[damper].selected = true;
            return Model.objK[0].CreateNew_FromSelection(linkType.NORMAL);
        }

        [Fact]
        public void NewDamperLinkedBetweenTwoBodiesBecomesDamperLinkAndPropertiesEditIt()
        {
            TestApp.Start();
            Model.DeselectAll();
            int bodyA = Body(-7, -5), bodyB = Body(5, 7);
            int before = Model.lastDamper;

            // the dialog centres the damper body (L0 = 10) on the origin along z
            CreateDamper dlg = new CreateDamper(0);
            Fill(dlg, "fld_L1", "10", "fld_L0", "10", "fld_dc", "0.5", "fld_name", "damper A");
            Assert.True(dlg.CreateOrChangeDamper());

            int n = Model.lastDamper;
            CreateDamper rec = Model.dampPtr[n];
            Assert.Equal(before + 1, n);
            Assert.True(rec.inUse);
            Assert.Equal("damper A", rec.name);
            Assert.Equal(10.0, rec.L0, 9);
            Assert.Equal(0.5, rec.dc, 9);
            int body = rec.bObj;
            Assert.Equal(objectType.DAMPER, Model.objM[body].objType);

            // the first link keeps the free damper, the second turns it into a damper link
            Assert.True(LinkBodyToDamper(bodyA, n, -5));
            Assert.Equal(body, rec.bObj);
            Assert.True(LinkBodyToDamper(bodyB, n, 5));
            Assert.Equal(0, rec.bObj);
            Assert.False(Model.objM[body].inUse);
            Link k = Model.objK[rec.kIndex];
            Assert.Equal(linkType.DAMPER, k.lType);
            Assert.Equal(bodyA, k.obj1);
            Assert.Equal(bodyB, k.obj2);
            Assert.Equal(0.5, k.dc, 9);

            // Edit > Edit Damper > Properties: the constant of a linked damper goes to its link
            CreateDamper edit = new CreateDamper(n);
            Fill(edit, "fld_dc", "0.25");
            Assert.False(TestApp.Ctl<TextBox>(edit, "fld_L0").Enabled);
            Assert.True(edit.CreateOrChangeDamper());
            Assert.Equal(0.25, rec.dc, 9);
            Assert.Equal(0.25, Model.objK[rec.kIndex].dc, 9);
        }

        [Fact]
        public void NewDamperWithActualLengthBelowMinLengthIsRefused()
        {
            TestApp.Start();
            Model.DeselectAll();
            int before = Model.lastDamper;
            CreateDamper dlg = new CreateDamper(0);
            Fill(dlg, "fld_L1", "5", "fld_L0", "10", "fld_dc", "0.5");

            Assert.False(dlg.CreateOrChangeDamper());
            Assert.Equal(before, Model.lastDamper);
            Assert.StartsWith("error: L0 > L ?", TestApp.Ctl<TextBox>(dlg, "fld_message").Text);
            Assert.True(dlg.Visible);
            dlg.Close();
        }

        [Fact]
        public void HelicalExtensionSpringIsBuiltFromLinkedElementsAndCanBeRenamed()
        {
            TestApp.Start();
            int m0 = Model.lastMicrobe, k0 = Model.lastLink, g0 = Model.lastGroupProperty;

            // n is left open: n = G d^4 / (8 D^3 c) with c = (Fn - F0) / (Ln - L0) = 5e-6 gives 4
            CreateSpringHelical dlg = new CreateSpringHelical(0);
            Fill(dlg, "fld_D", "2", "fld_L0", "8", "fld_Ln", "9", "fld_dw", "0.2", "fld_n", "",
                 "fld_F0", "0", "fld_Fn", "0.000005", "fld_ro", "7.8", "fld_Emodul", "2.12",
                 "fld_Gmodul", "0.8", "fld_nElem", "4", "fld_name", "extension spring");
            Assert.True(dlg.CreateOrChangeSpring());

            Assert.Equal(g0 + 1, Model.lastGroupProperty);
            GroupProperties g = Model.groupProp[Model.lastGroupProperty];
            Assert.Equal(groupType.GROUP_SPRING_HELICAL_TENSION, g.grpType);
            Assert.Equal("extension spring", g.grpName);
            Assert.Equal(5e-6, g.dVar7, 12);
            // 4 coils of 4 elements and two eyes of 1 + 4 elements, each element linked to the
            // one before it by a normal, a bending and a torsion link
            Assert.Equal(26, Model.lastMicrobe - m0);
            Assert.Equal(26, g.iVar3);
            Assert.Equal(3 * 25, Model.lastLink - k0);
            for (int i = m0 + 1; i <= Model.lastMicrobe; i++)
                Assert.Equal(g.grpNr, Model.objM[i].objGroupNr);

            // Edit > Edit Spring shows the spring; only the name is taken
            CreateSpringHelical edit = new CreateSpringHelical(Model.lastGroupProperty);
            edit.Show();
            Assert.False(TestApp.Ctl<TextBox>(edit, "fld_D").Enabled);
            TestApp.Ctl<TextBox>(edit, "fld_name").Text = "renamed spring";
            Assert.True(edit.CreateOrChangeSpring());
            Assert.Equal("renamed spring", g.grpName);
            Assert.Equal(26, Model.lastMicrobe - m0);
        }

        [Fact]
        public void HelicalCompressionSpringIsBuiltFromLinkedElements()
        {
            TestApp.Start();
            int m0 = Model.lastMicrobe, k0 = Model.lastLink, g0 = Model.lastGroupProperty;

            // c = (Fn - F0) / (L0 - Ln) = 5e-6 gives n = 4 coils
            CreateSpringCompression dlg = new CreateSpringCompression(0);
            Fill(dlg, "fld_D", "2", "fld_L0", "9", "fld_Ln", "8", "fld_dw", "0.2", "fld_n", "",
                 "fld_F0", "0", "fld_Fn", "0.000005", "fld_ro", "7.8", "fld_Emodul", "2.12",
                 "fld_Gmodul", "0.8", "fld_nElem", "4", "fld_name", "compression spring");
            Assert.True(dlg.CreateOrChangeSpring());

            Assert.Equal(g0 + 1, Model.lastGroupProperty);
            GroupProperties g = Model.groupProp[Model.lastGroupProperty];
            Assert.Equal(groupType.GROUP_SPRING_HELICAL_COMPRESSION, g.grpType);
            Assert.Equal(9.0, g.dVar3, 9);
            Assert.Equal(16, Model.lastMicrobe - m0);
            Assert.Equal(3 * 15, Model.lastLink - k0);
            for (int i = m0 + 1; i <= Model.lastMicrobe; i++)
            {
                Assert.Equal(g.grpNr, Model.objM[i].objGroupNr);
                Assert.True(Model.objM[i].hasGroupProperty);
            }
        }

        // Create > New Spring > Math. Compression Spring with the test data and the given coil diameter.
        private static int NewMathCompressionSpring(string D, string name)
        {
            CreateSpringCompression_Math dlg = new CreateSpringCompression_Math(0);
            Fill(dlg);
            TestApp.Click(dlg, "btn_Test_Click");
            TestApp.Type(dlg, "fld_D", D);
            TestApp.Ctl<TextBox>(dlg, "fld_name").Text = name;
            TestApp.Click(dlg, "btn_OK_Click");
            return Model.lastGroupProperty;
        }

        [Fact]
        public void EditSpringRenamesTheSelectedMathTensionSpring()
        {
            TestApp.Start();
            // Create > New Spring > Math. Tension Spring with the test data
            CreateSpringHelical_Math dlg = new CreateSpringHelical_Math(0);
            Fill(dlg);
            TestApp.Click(dlg, "btn_Test_Click");
            TestApp.Ctl<TextBox>(dlg, "fld_name").Text = "math T";
            TestApp.Click(dlg, "btn_OK_Click");
            int a = Model.lastGroupProperty;
            Assert.Equal("math T", Model.groupProp[a].grpName);

            // Edit > Edit Spring with it selected
            CreateSpringHelical_Math edit = new CreateSpringHelical_Math(a);
            Fill(edit, "fld_name", "renamed T");
            TestApp.Click(edit, "btn_OK_Click");
            Assert.Equal("renamed T", Model.groupProp[a].grpName);
        }

        [Fact]
        public void EditSpringShowsAndRenamesTheSelectedMathCompressionSpring()
        {
            TestApp.Start();
            int a = NewMathCompressionSpring("2", "math A");
            int b = NewMathCompressionSpring("3", "math B");
            Assert.Equal(a + 1, b);

            // Edit > Edit Spring with spring A selected
            CreateSpringCompression_Math edit = new CreateSpringCompression_Math(a);
            Fill(edit);
            Assert.Equal("2", TestApp.Ctl<TextBox>(edit, "fld_D").Text);
            Assert.Equal("math A", TestApp.Ctl<TextBox>(edit, "fld_name").Text);
            TestApp.Ctl<TextBox>(edit, "fld_name").Text = "renamed A";
            TestApp.Click(edit, "btn_OK_Click");
            Assert.Equal("renamed A", Model.groupProp[a].grpName);
            Assert.Equal("math B", Model.groupProp[b].grpName);
        }

        [Fact]
        public void LeafSpringEditedDensityGivesEachLeafItsNewMass()
        {
            TestApp.Start();
            MethodInfo ok = typeof(LeafSpring).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            int m0 = Model.lastMicrobe;

            // 4 leaves of 1 x 2 x 0.5 cm = 1 cm3 each, 7.8 g/cm3
            LeafSpring dlg = new LeafSpring(0);
            Fill(dlg, "fld_z2", "4", "fld_width", "2", "fld_thickness", "0.5", "fld_nElem", "4", "fld_density", "7.8");
            ok.Invoke(dlg, new object[] { null, EventArgs.Empty });
            Assert.Equal(m0 + 4, Model.lastMicrobe);

            // Edit > Edit Spring: density 2.7 g/cm3
            LeafSpring edit = new LeafSpring(Model.lastGroupProperty);
            Fill(edit, "fld_density", "2.7");
            ok.Invoke(edit, new object[] { null, EventArgs.Empty });
            for (int i = m0 + 1; i <= Model.lastMicrobe; i++)
            {
                Assert.Equal(2.7, Model.objM[i].ro, 9);
                Assert.Equal(2.7, Model.objM[i].M, 9);
                // M (0.5^2 + 1^2) / 12 about x
                Assert.Equal(2.7 * 1.25 / 12.0, Model.objM[i].tta.x, 9);
            }
        }
    }
}
