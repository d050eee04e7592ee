/*
 * Builds spheres, cables and links in Model's static tables at their own coordinates and group
 * numbers, opens a dialog through Shown, then drives it either through its public OK method or
 * through TestApp clicks and typing. Each test checks the results against counts taken from the
 * tables' current ends before it started, such as lastiActRule or lastLink. A MessageBoxes scope
 * counts the boxes raised by refused input. Forms stay open until Dispose closes them. The xUnit
 * collection "Model" keeps these tests from running in parallel with other tests in that
 * collection, since they all write the same static state.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// The rule, friction, viscosity, sketch and cable dialogs, each driven through its own OK
    /// logic after Show() has run its Load handler. The tests share Model's static tables.
    /// </summary>
    [Collection("Model")]
    public class RulesDialogsTests : IDisposable
    {
        /// <summary>
        /// Collects every form opened by Shown so that Dispose can close it. xUnit builds a new
        /// instance for each test, so the list only ever holds the current test's forms.
        /// </summary>
        private readonly System.Collections.Generic.List<Form> shown = new System.Collections.Generic.List<Form>();

        /// <summary>
        /// Every test works on objects of its own, so it counts from the tables' current ends.
        /// </summary>
        public RulesDialogsTests()
        {
            TestApp.Start();
            // Clears selection flags left by earlier tests, because the cable resolution test
            // expects a refusal while nothing is selected.
            Model.DeselectAllMicrobes();
        }

        /// <summary>
        /// Dialogs opened with Show() rather than ShowDialog() stay open after a test, so each one
        /// is closed here.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in shown) { f.Close(); }
        }

        /// <summary>A sphere made as CreateSphere makes one.</summary>
        private static int NewSphere(string name, double x, double r, int groupNr)
        {
            // The new sphere is the last microbe, so lastMicrobe is its index for the name, the
            // group and the return value.
            TestApp.NewSphere(x, 0.0, 0.0, r);
            Model.objM[Model.lastMicrobe].name = name;
            Model.objM[Model.lastMicrobe].objGroupNr = groupNr;
            return Model.lastMicrobe;
        }


        // shows a dialog, which runs its Load handler
        private T Shown<T>(T dlg) where T : Form
        {
            // The same typed dialog is returned, so a call such as SetRule can be chained directly
            // onto Shown(...).
            dlg.Show();
            shown.Add(dlg);
            return dlg;
        }

        [Fact]
        public void InteractionRuleIsCreatedChangedAndDeleted()
        {
            // The rule dialog reads its pair of objects from selectedObj and selectedObj2, so both
            // are set as each sphere is made.
            int a = Model.selectedObj = NewSphere("A", 0, 1, 0);
            int b = Model.selectedObj2 = NewSphere("B", 5, 1, 0);
            int n0 = Model.lastiActRule;

            // Index 0 means no existing rule, so the dialog works on the selected pair; (true,
            // true) must append one rule whose state is true.
            Assert.True(Shown(new EditInteractionRule(0)).SetRule(true, true));
            int r = Model.lastiActRule;
            Assert.Equal(n0 + 1, r);
            Assert.Equal(a, Model.iActRule[r].obj1);
            Assert.Equal(b, Model.iActRule[r].obj2);
            Assert.True(Model.iActRule[r].state);

            // the Object Tool opens rule r; the opposite state replaces it
            Assert.True(Shown(new EditInteractionRule(r)).SetRule(true, false));
            // The count stays at n0 + 1, so the rule was replaced in place rather than appended.
            Assert.Equal(n0 + 1, Model.lastiActRule);
            Assert.Equal(a, Model.iActRule[n0 + 1].obj1);
            Assert.False(Model.iActRule[n0 + 1].state);

            // the menu finds the pair's rule; "no rule" removes it
            Assert.True(Shown(new EditInteractionRule(0)).SetRule(false, false));
            // Removing the pair's rule, which is the last one, brings lastiActRule back down to
            // n0.
            Assert.Equal(n0, Model.lastiActRule);
        }

        [Fact]
        public void ResetFlagsTheObjectsOfRuleOne()
        {
            // The rule list is swapped for one holding only rule 0, so the pair's new rule is
            // certain to be rule 1. The finally block puts the real list and count back for the
            // other tests.
            System.Collections.Generic.List<InteractionRule> rules = Model.iActRule;
            int last = Model.lastiActRule;
            Model.iActRule = new System.Collections.Generic.List<InteractionRule> { rules[0] };
            Model.lastiActRule = 0;
            try
            {
                int a = Model.selectedObj = NewSphere("A", 0, 1, 0);
                int b = Model.selectedObj2 = NewSphere("B", 5, 1, 0);
                Assert.True(Shown(new EditInteractionRule(0)).SetRule(true, false));
                Assert.Equal(1, Model.lastiActRule);

                // After the reset, both objects of rule 1 carry the iActRules flag, even though
                // the rule's state is false.
                Assert.True(Model.fctGeneral.Reset_iActRuleVar_Microbes());
                Assert.True(Model.objM[a].iActRules);
                Assert.True(Model.objM[b].iActRules);
            }
            finally
            {
                Model.iActRule = rules;
                Model.lastiActRule = last;
            }
        }

        [Fact]
        public void InteractionRuleOfAnObjectWithItselfIsRefused()
        {
            // Both selections point at the same sphere, so the pair is an object with itself.
            Model.selectedObj = Model.selectedObj2 = NewSphere("A", 0, 1, 0);
            int n0 = Model.lastiActRule;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The refusal shows exactly one message box and leaves the rule count unchanged.
                Assert.False(Shown(new EditInteractionRule(0)).SetRule(true, true));
                Assert.Equal(1, boxes.Count);
            }
            Assert.Equal(n0, Model.lastiActRule);
        }

        [Fact]
        public void RuleByNameIsAddedAndDeletedOnOk()
        {
            // Rules by name refer to objects by their name strings, so the spheres only need names
            // that match the rule.
            NewSphere("BOLT_rd", 0, 1, 0);
            NewSphere("WHEEL_rd", 5, 1, 0);
            int n0 = Model.lastiActRuleByName;

            EditInteractionRuleByName dlg = Shown(new EditInteractionRuleByName());
            Assert.True(dlg.AddRule("BOLT_rd", "WHEEL_rd", iActModeByName.MODE_IACT_RADIAL));
            Assert.Equal(n0, Model.lastiActRuleByName);   // nothing is written before OK
            // SetRules writes the additions or deletions held by the dialog into
            // Model.iActRuleByName.
            dlg.SetRules();
            Assert.Equal(n0 + 1, Model.lastiActRuleByName);
            Assert.Equal("BOLT_rd", Model.iActRuleByName[n0 + 1].name1);
            Assert.Equal("WHEEL_rd", Model.iActRuleByName[n0 + 1].name2);
            Assert.Equal(iActModeByName.MODE_IACT_RADIAL, Model.iActRuleByName[n0 + 1].state);

            // the new rule is the last line of the list
            int line = -1;
            // Counts the in-use rules as a zero-based line index. For example, three rules in use
            // leave line at 2, which is the new rule's line in the list.
            for (int i = 1; i <= Model.lastiActRuleByName; i++)
            {
                if (Model.iActRuleByName[i].inUse) { line++; }
            }
            dlg = Shown(new EditInteractionRuleByName());
            // DeleteRule takes a list line, not a rule index. The deletion only reaches the table
            // through SetRules.
            Assert.True(dlg.DeleteRule(line));
            dlg.SetRules();
            Assert.Equal(n0, Model.lastiActRuleByName);
        }

        [Fact]
        public void RuleByNameWithoutNameOrLineIsRefused()
        {
            int n0 = Model.lastiActRuleByName;
            EditInteractionRuleByName dlg = Shown(new EditInteractionRuleByName());
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // A blank first name is refused with one box and nothing is added.
                Assert.False(dlg.AddRule(" ", "WHEEL_rd", iActModeByName.MODE_IACT_AXIAL));
                Assert.Equal(1, boxes.Count);
            }
            // Line -1 points at no line, so there is nothing to delete; SetRules then leaves the
            // count at n0.
            Assert.False(dlg.DeleteRule(-1));
            dlg.SetRules();
            Assert.Equal(n0, Model.lastiActRuleByName);
        }

        [Fact]
        public void BilateralFrictionRuleIsCreatedChangedAndDeleted()
        {
            Model.selectedObj = NewSphere("A", 0, 1, 0);
            int b = Model.selectedObj2 = NewSphere("B", 5, 1, 0);
            int n0 = Model.lastFrictRule;

            // The coefficients are given as text. A bilateral rule takes its second object from
            // selectedObj2 and stores the second text as coeff2.
            Assert.True(Shown(new EditFrictionBilateral(0)).SetFriction("0.4", "0.2"));
            int r = Model.lastFrictRule;
            Assert.Equal(n0 + 1, r);
            Assert.False(Model.frictRule[r].unilateral);
            Assert.Equal(b, Model.frictRule[r].obj2);
            Assert.Equal(0.2, Model.frictRule[r].coeff2);

            // Opening rule r edits it in place: the count stays at r and coeff1 becomes 0.5.
            Assert.True(Shown(new EditFrictionBilateral(r)).SetFriction("0.5", "0.25"));
            Assert.Equal(r, Model.lastFrictRule);
            Assert.Equal(0.5, Model.frictRule[r].coeff1);

            Assert.True(Shown(new EditFrictionBilateral(r)).DeleteFriction());
            Assert.Equal(n0, Model.lastFrictRule);
        }

        [Fact]
        public void UnilateralFrictionRuleIsCreatedAndDeleted()
        {
            int a = Model.selectedObj = NewSphere("A", 0, 1, 0);
            int n0 = Model.lastFrictRule;

            // A unilateral rule has only one selected object, so a is stored as both obj1 and
            // obj2.
            Assert.True(Shown(new EditFrictionUnilateral(0)).SetFriction("0.7", "0.6"));
            int r = Model.lastFrictRule;
            Assert.Equal(n0 + 1, r);
            Assert.True(Model.frictRule[r].unilateral);
            Assert.Equal(a, Model.frictRule[r].obj1);
            Assert.Equal(a, Model.frictRule[r].obj2);

            Assert.True(Shown(new EditFrictionUnilateral(r)).DeleteFriction());
            Assert.Equal(n0, Model.lastFrictRule);
        }

        [Fact]
        public void FrictionCoefficientThatIsNoNumberOrNegativeIsRefused()
        {
            Model.selectedObj = NewSphere("A", 0, 1, 0);
            Model.selectedObj2 = NewSphere("B", 5, 1, 0);
            int n0 = Model.lastFrictRule;
            double global0 = Model.modelParam.global_friction_static;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Three refusals give three boxes: text that is not a number, a negative second
                // coefficient, and a negative global one. None of them adds a rule or changes
                // global_friction_static.
                Assert.False(Shown(new EditFrictionBilateral(0)).SetFriction("abc", "0.2"));
                Assert.False(Shown(new EditFrictionUnilateral(0)).SetFriction("0.3", "-1"));
                Assert.False(Shown(new EditFrictionSimple()).SetFriction("-0.1", "0.2"));
                Assert.Equal(3, boxes.Count);
            }
            Assert.Equal(n0, Model.lastFrictRule);
            Assert.Equal(global0, Model.modelParam.global_friction_static);
        }

        [Fact]
        public void GlobalFrictionIsStored()
        {
            // The simple dialog stores its two texts as the global static and sliding
            // coefficients.
            Assert.True(Shown(new EditFrictionSimple()).SetFriction("0.6", "0.4"));
            Assert.Equal(0.6, Model.modelParam.global_friction_static);
            Assert.Equal(0.4, Model.modelParam.global_friction_sliding);
        }

        [Fact]
        public void ViscosityIsStoredAndANegativeValueRefused()
        {
            EditViscosity dlg = Shown(new EditViscosity());
            // A constant of 0.001 and a maximum distance of 0.5 are stored; the later refusal of
            // -2 leaves the constant at 0.001.
            Assert.True(dlg.SetViscosity("0.001", "0.5"));
            Assert.Equal(0.001, Model.modelParam.viscosity_Const);
            Assert.Equal(0.5, Model.modelParam.viscosity_distMax);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.False(dlg.SetViscosity("-2", "0.5"));
                Assert.Equal(1, boxes.Count);
            }
            Assert.Equal(0.001, Model.modelParam.viscosity_Const);
        }

        [Fact]
        public void ViscousMaterialIsLinkedToTheNearSpheresOnly()
        {
            // far from the other tests' objects, in a group of its own
            int g = ++Model.lastMicrobeGroupNr;
            // The counterpart's surface ends at 1001. The near sphere spans 1001 to 1002, so it
            // touches; the far one starts at 1009.5, a gap of 8.5. Attach therefore adds exactly
            // one NORMAL link, from obj to near.
            int obj = NewSphere("counterpart", 1000, 1, 0);
            int near = NewSphere("viscous", 1001.5, 0.5, g);
            NewSphere("viscous", 1010, 0.5, g);
            int l0 = Model.lastLink;

            Assert.True(EditViscosity.Attach(g, obj));
            Assert.Equal(l0 + 1, Model.lastLink);
            Assert.Equal(linkType.NORMAL, Model.objK[l0 + 1].lType);
            Assert.Equal(obj, Model.objK[l0 + 1].obj1);
            Assert.Equal(near, Model.objK[l0 + 1].obj2);
        }

        [Fact]
        public void NumberOfTeethSetsZZAndAWrongNumberIsRefused()
        {
            // "12" sets ZZ to 12. The zero and the non-number are refused with two boxes, and ZZ
            // keeps 12.
            EditNumberOfTeeth dlg = Shown(new EditNumberOfTeeth());
            Assert.True(dlg.SetNumberOfTeeth("12"));
            Assert.Equal(12, Model.ZZ);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.False(dlg.SetNumberOfTeeth("0"));
                Assert.False(dlg.SetNumberOfTeeth("x"));
                Assert.Equal(2, boxes.Count);
            }
            Assert.Equal(12, Model.ZZ);
        }

        [Fact]
        public void CableCorrectionsAreStoredAndAZeroFactorRefused()
        {
            // The asserts show h[2] stored as cableCorrFactor_h02, h[4] as h11 and h[9] as h23.
            string[] h = { "1.1", "1.2", "1.3", "2.1", "2.2", "2.3", "3.1", "3.2", "3.3", "3.4" };
            EditCableCorrections dlg = Shown(new EditCableCorrections());
            Assert.True(dlg.SetCorrections(h, true, false, true));
            Assert.Equal(1.3, EditCableCorrections.cableCorrFactor_h02);
            Assert.Equal(3.4, EditCableCorrections.cableCorrFactor_h23);
            Assert.True(EditCableCorrections.cableCorrFactor_a10);
            Assert.True(EditCableCorrections.cableCorrFactor_activated);
            Assert.True(EditCableCorrections.cableCorrFactor_initialized);

            // A zero factor refuses the whole call. Neither h11 (still 2.2) nor the a10 flag
            // (still true, although false is passed) is written.
            h[4] = "0";
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.False(dlg.SetCorrections(h, false, false, false));
                Assert.Equal(1, boxes.Count);
            }
            Assert.Equal(2.2, EditCableCorrections.cableCorrFactor_h11);
            Assert.True(EditCableCorrections.cableCorrFactor_a10);
        }

        [Fact]
        public void CableResolutionDividesTheSelectedElements()
        {
            // a cable of four CTR120-linked elements, away from the other tests' objects
            int m0 = Model.lastMicrobe;
            // Four elements from x = 0 to x = 4 at y = 500, numbered m0 + 1 to m0 + 4. The
            // cylinders are counted before any change.
            Draht.CreateDrahtLine_NNNN(new ext3D(0, 500, 0), new ext3D(4, 500, 0), 4, 0.2, 1.0, 1.0, 0.35, 1.0, 1.0);
            int cylinders0 = CountCylinders();

            EditCableResolution dlg = Shown(new EditCableResolution());
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Both refusals raise a box: "2" with no element selected, and "1" once two
                // elements are selected.
                Assert.False(dlg.EnhanceResolution("2"));   // nothing selected
                Model.objM[m0 + 2].selected = Model.objM[m0 + 3].selected = true;
                Assert.False(dlg.EnhanceResolution("1"));
                Assert.Equal(2, boxes.Count);
            }
            // the two inner elements become two elements each
            Assert.True(dlg.EnhanceResolution("2"));
            Assert.False(Model.objM[m0 + 2].inUse);
            Assert.False(Model.objM[m0 + 3].inUse);
            Assert.Equal(cylinders0 + 2, CountCylinders());
        }

        /// <summary>
        /// The designer's controls are private instance fields, so reflection needs NonPublic.
        /// </summary>
        private const System.Reflection.BindingFlags Any =
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        /// <summary>
        /// Sets Checked on the named radio button; WinForms then raises its CheckedChanged
        /// handlers, as a user's click would.
        /// </summary>
        private static void Check(Form dlg, string radio)
        {
            ((RadioButton)dlg.GetType().GetField(radio, Any).GetValue(dlg)).Checked = true;
        }

        [Fact]
        public void GroupRulesAddedWithDifferentChoicesAreEachStoredOnOk()
        {
            // Two fresh groups keep the sphere pair apart from the groups used by other tests.
            int g1 = ++Model.lastMicrobeGroupNr;
            int g2 = ++Model.lastMicrobeGroupNr;
            int a = Model.selectedObj = NewSphere("A", 2000, 1, g1);
            int b = Model.selectedObj2 = NewSphere("B", 2005, 1, g2);
            int n0 = Model.lastiActRuleGrp;

            EditInteractionRuleByGroup dlg = Shown(new EditInteractionRuleByGroup(0));
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // First choice: group of object 1, object 2, interact. It is stored below as
                // grpLevel 10 with grpNr1 = g1 and state true.
                Check(dlg, "radio_group1");
                Check(dlg, "radio_obj2");
                Check(dlg, "radio_doInteract");
                TestApp.Click(dlg, "btn_Add_Click");
                // Second choice: object 1, group of object 2, do not interact. It is stored as
                // grpLevel 1 with grpNr2 = g2 and state false.
                Check(dlg, "radio_obj1");
                Check(dlg, "radio_group2");
                Check(dlg, "radio_doNotInteract");
                TestApp.Click(dlg, "btn_Add_Click");
                // both added lines are listed, and a click on any line of the list does not fail
                TextBox list = TestApp.Ctl<TextBox>(dlg, "textBox_RuleList");
                // The second-last text line starts with the second rule's number, n0 + 2, followed
                // by a space.
                Assert.StartsWith((n0 + 2) + " ", list.Lines[list.Lines.Length - 2]);
                for (int l = 0; l < list.Lines.Length; l++)
                {
                    // Puts the caret at the start of each line in turn, so the click handler runs
                    // once for every line of the list.
                    list.Select(list.GetFirstCharIndexFromLine(l), 0);
                    TestApp.Click(dlg, "textBox_RuleList_Click");
                }
                // OK writes both pending rules, and none of the steps may raise a box.
                TestApp.Click(dlg, "btn_OK_Click");
                Assert.Equal(0, boxes.Count);
            }

            Assert.Equal(n0 + 2, Model.lastiActRuleGrp);
            Assert.Equal(10, Model.iActRuleGrp[n0 + 1].grpLevel);
            Assert.Equal(g1, Model.iActRuleGrp[n0 + 1].grpNr1);
            Assert.True(Model.iActRuleGrp[n0 + 1].state);
            Assert.Equal(1, Model.iActRuleGrp[n0 + 2].grpLevel);
            Assert.Equal(g2, Model.iActRuleGrp[n0 + 2].grpNr2);
            Assert.False(Model.iActRuleGrp[n0 + 2].state);
        }

        [Fact]
        public void MaterialDialogKeepsShearModulusAndColorAndAnswersOk()
        {
            double ro = 7.8, e = 2.1, g = 0.5;
            int color = 10, mat = 0;
            // The dialog takes density, moduli, colour index and material by reference. Material 0
            // is shown first.
            EditMaterial dlg = Shown(new EditMaterial(ref ro, ref e, ref g, ref color, ref mat));
            // OK keeps the shear modulus of 0.5 and colour index 10, and sets DialogResult to OK.
            TestApp.Click(dlg, "btn_OK_Click");
            Assert.Equal(0.5, dlg.M_Gmodul, 9);
            Assert.Equal(10, (int)dlg.M_colorIdx);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);

            // a shear modulus typed while a preset material is shown
            mat = 1;
            dlg = Shown(new EditMaterial(ref ro, ref e, ref g, ref color, ref mat));
            // A typed value is in the user's unit system; it is converted to the calculation
            // system with quantity 16, the modulus.
            TestApp.Type(dlg, "fld_Gmodul", "0.5");
            Assert.Equal(0.5 * SystemFactor.SysFactor(Model.Pref_userUnitSystem, Model.calcSystem, 16), dlg.M_Gmodul, 9);

            // lead: G = E / (2 (1 + 0.44)), about a third of E
            TestApp.Ctl<ComboBox>(dlg, "cbo_Material").SelectedIndex = 7;
            Assert.Equal(dlg.M_Emodul / 2.88, dlg.M_Gmodul, 2);
        }

        [Fact]
        public void LinkKeepsItsNameWhenOkIsPressedInTheLinkDialog()
        {
            int a = NewSphere("A", 3000, 1, 0);
            int b = NewSphere("B", 3003, 1, 0);
            // Called through link slot 0, this creates a NORMAL link from a to b; it becomes the
            // last link, k.
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            int k = Model.lastLink;
            Model.objK[k].name = "rope";
            // Link 0 gets a different name, so a name read from the wrong slot would not equal
            // "rope".
            Model.objK[0].name = "an earlier link";

            TestApp.Click(Shown(new EditLinkNormal(k)), "btnOK_Click");
            Assert.Equal("rope", Model.objK[k].name);
        }

        [Fact]
        public void StrainLimitOfAGroupLeavesOtherLinksAlone()
        {
            int g = ++Model.lastMicrobeGroupNr;
            int a = NewSphere("A", 4000, 1, g);
            int b = NewSphere("B", 4003, 1, g);
            int c = NewSphere("C", 4010, 1, 0);
            int d = NewSphere("D", 4013, 1, 0);
            // The c–d link has no group and a strain limit of 0.7. Only the a–b link in group g is
            // selected for the dialog.
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, c, d, 2.0, 0.0, 0.0));
            int other = Model.lastLink;
            Model.objK[other].strain_max = 0.7;
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            Model.DeselectAll();
            Model.objK[Model.lastLink].selected = true;

            EditMaterialVariablen dlg = Shown(new EditMaterialVariablen());
            using (new MessageBoxes())
            {
                ((TextBox)dlg.GetType().GetField("fld_Dmax", Any).GetValue(dlg)).Text = "1";
                TestApp.Click(dlg, "btn_ok_Click");
            }
            Model.objK[Model.lastLink].selected = false;
            Assert.Equal(0.7, Model.objK[other].strain_max);
        }

        [Fact]
        public void CableRadiusOfOneTripleMovesOnlyItsAnchors()
        {
            // a cable of four elements, so three EXCL120 triples; the middle one is selected
            int l0 = Model.lastLink;
            // Four elements make nine links, three EXCL120 triples of three links each. Selecting
            // l0 + 4 picks the middle triple, l0 + 4 to l0 + 6.
            Draht.CreateDrahtLine_NNN(new ext3D(0, 600, 0), new ext3D(4, 600, 0), 4, 0.2, 1.0, 1.0, 0.35, 1.0, 1.0);
            Assert.Equal(l0 + 9, Model.lastLink);
            Model.DeselectAll();
            Model.selectedLink = l0 + 4;
            int[] neighbours = { l0 + 1, l0 + 2, l0 + 3, l0 + 7, l0 + 8, l0 + 9 };
            // Two anchor points for each of the six links of the outer triples gives twelve
            // entries, stored before the change.
            ext3D[] before = new ext3D[12];
            for (int i = 0; i < 6; i++)
            {
                Link k = Model.objK[neighbours[i]];
                before[2 * i] = Model.objM[k.obj1].kPt[k.link1];
                before[2 * i + 1] = Model.objM[k.obj2].kPt[k.link2];
            }

            EditNNNcableStiffness dlg = Shown(new EditNNNcableStiffness());
            using (new MessageBoxes())
            {
                // Applies the radius of 0.01 to the selected triple only.
                Check(dlg, "radio_obj");
                TestApp.Type(dlg, "fld_R", "0.01");
                TestApp.Click(dlg, "btn_ok_Click");
            }
            // The selection is cleared before the checks so that no later test inherits it.
            Model.selectedLink = 0;
            for (int i = 0; i < 6; i++)
            {
                Link k = Model.objK[neighbours[i]];
                // The x and y of each obj1 anchor and the y of each obj2 anchor must match to nine
                // decimals.
                Assert.Equal(before[2 * i].x, Model.objM[k.obj1].kPt[k.link1].x, 9);
                Assert.Equal(before[2 * i].y, Model.objM[k.obj1].kPt[k.link1].y, 9);
                Assert.Equal(before[2 * i + 1].y, Model.objM[k.obj2].kPt[k.link2].y, 9);
            }
        }

        [Fact]
        public void Excl120DialogWritesTheChosenLinkRateToItsThreeLinks()
        {
            // a cable of two elements along x at y = 700: one EXCL120 triple
            int l0 = Model.lastLink;
            // Two elements give one triple, l0 + 1 to l0 + 3. Its rates 0.2, 0.3 and 0.5 add up to
            // 1.
            Draht.CreateDrahtLine_NNN(new ext3D(0, 700, 0), new ext3D(4, 700, 0), 2, 0.2, 1.0, 1.0, 0.35, 1.0, 1.0);
            Assert.Equal(l0 + 3, Model.lastLink);
            Model.objK[l0 + 1].kc = 0.2;
            Model.objK[l0 + 2].kc = 0.3;
            Model.objK[l0 + 3].kc = 0.5;

            // the dialog shows each link's own rate, and after "normal" (1e-4 for the three links
            // together) the rates in the ratio they had
            EditLinkEXCL120 dlg = Shown(new EditLinkEXCL120(l0 + 2));
            // Quantity 19 converts a rate from the calculation system to the user system. Each
            // field's text divided by f gives the rate in calculation units.
            double f = SystemFactor.SysFactor(Model.calcSystem, Model.Pref_userUnitSystem, 19);
            Assert.Equal(0.2, double.Parse(TestApp.Ctl<TextBox>(dlg, "fld_LinkConst1").Text, CultureInfo.InvariantCulture) / f, 6);
            Assert.Equal(0.5, double.Parse(TestApp.Ctl<TextBox>(dlg, "fld_LinkConst3").Text, CultureInfo.InvariantCulture) / f, 6);
            // After index 5, a total of 1e-4 split in the ratio 0.2 : 0.3 : 0.5, the third field
            // shows 0.5e-4.
            TestApp.Ctl<ComboBox>(dlg, "cbo_LinkConst").SelectedIndex = 5;
            Assert.Equal(0.5e-4, double.Parse(TestApp.Ctl<TextBox>(dlg, "fld_LinkConst3").Text, CultureInfo.InvariantCulture) / f, 9);
            TestApp.Click(dlg, "btnOK_Click");
            Assert.Equal(0.2e-4, Model.objK[l0 + 1].kc, 12);
            Assert.Equal(0.3e-4, Model.objK[l0 + 2].kc, 12);
            Assert.Equal(0.5e-4, Model.objK[l0 + 3].kc, 12);

            // OK without a choice leaves them as they are
            TestApp.Click(Shown(new EditLinkEXCL120(l0 + 1)), "btnOK_Click");
            Assert.Equal(0.3e-4, Model.objK[l0 + 2].kc, 12);
        }

        [Fact]
        public void Excl120DialogShowsTheMeanPositionOfItsLinks()
        {
            // one EXCL120 triple at x = 2, y = 800
            int l0 = Model.lastLink;
            // The two elements run from x = 0 to x = 4, so the triple's links average x = 2 at y =
            // 800.
            Draht.CreateDrahtLine_NNN(new ext3D(0, 800, 0), new ext3D(4, 800, 0), 2, 0.2, 1.0, 1.0, 0.35, 1.0, 1.0);
            EditLinkEXCL120 dlg = Shown(new EditLinkEXCL120(l0 + 1));
            double f = SystemFactor.SysFactor(Model.calcSystem, Model.Pref_userUnitSystem, 3);
            // Lengths convert with quantity 3. The y check is looser, two decimals, because 800 *
            // f is a much larger number.
            Assert.Equal(2 * f, double.Parse(TestApp.Ctl<TextBox>(dlg, "fld_PosX").Text, CultureInfo.InvariantCulture), 4);
            Assert.Equal(800 * f, double.Parse(TestApp.Ctl<TextBox>(dlg, "fld_PosY").Text, CultureInfo.InvariantCulture), 2);
        }

        /// <summary>
        /// Counts the in-use cylinder objects at indices 1 to lastMicrobe; index 0 is not counted.
        /// </summary>
        private static int CountCylinders()
        {
            int n = 0;
            for (int i = 1; i <= Model.lastMicrobe; i++)
            {
                if (Model.objM[i].inUse && Model.objM[i].primType == primitiveType.CYLINDER) { n++; }
            }
            return n;
        }
    }
}
