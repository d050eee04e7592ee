/*
 * Drives the edit dialogs against Model's static object, element, link and undo tables, and checks
 * what each dialog leaves there. Each test first calls StartUp, then builds its scene by appending
 * spheres, raw polygons, lines or links straight into those tables. Next it runs the dialog,
 * either through a public Apply method or through a private handler reached by reflection after
 * Show. The Apply methods return null when the input is taken and a non-null value when it is
 * refused, and the tests check both. Positions and directions are compared coordinate by
 * coordinate to 9 decimals.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    // The dialogs work on Model's static tables, so these tests must not run beside other tests
    // that touch them.
    [Collection("Model")]
    public class EditDialogsTests
    {
        /// <summary>
        /// The program started as Program.Main does; the selection cleared, lengths entered in the
        /// calculation unit system.
        /// </summary>
        private static void StartUp()
        {
            TestApp.Start();
            Model.DeselectAll();
            Model.Pref_userUnitSystem = Model.calcSystem;
        }

        private static ext3D P(double x, double y, double z)
        {
            return new ext3D(x, y, z);
        }

        private static void Near(ext3D e, ext3D a)
        {
            // Comparing to 9 places lets rounding from sine and cosine pass, such as 6e-17 in
            // place of 0 after a quarter turn, where exact equality would fail.
            Assert.Equal(e.x, a.x, 9);
            Assert.Equal(e.y, a.y, 9);
            Assert.Equal(e.z, a.z, 9);
        }

        private static int AddSphere(double x, double y, double z, bool select)
        {
            // Radius 0.5; NewSphere appends the sphere, so Model.lastMicrobe is its index when
            // this returns.
            TestApp.NewSphere(x, y, z, 0.5);
            Model.objM[Model.lastMicrobe].selected = select;
            // With several spheres added as selected, the last one ends up as selectedObj.
            if (select) Model.selectedObj = Model.lastMicrobe;
            return Model.lastMicrobe;
        }

        // a closed unit square in the plane z (raw data polygon)
        private static int AddSquare(double z)
        {
            // The points fill slots 1 to 5, and the fifth repeats the first so the ring is closed;
            // setupNewPolygon is given that count of 5.
            Model.pointDataBuffer[1] = P(0, 0, z);
            Model.pointDataBuffer[2] = P(1, 0, z);
            Model.pointDataBuffer[3] = P(1, 1, z);
            Model.pointDataBuffer[4] = P(0, 1, z);
            Model.pointDataBuffer[5] = P(0, 0, z);
            Model.objED.Add(new ElemData(++Model.elemDataID));
            Model.lastobjED = Model.objED.Count - 1;
            // The returned index is the one the tests put into selectedElem, or into a group
            // through elemGroup.
            Model.objED[Model.lastobjED].setupNewPolygon(5);
            return Model.lastobjED;
        }

        [Fact]
        public void RotationOf90DegreesAboutZTurnsSelectionCounterClockwiseAndUndoes()
        {
            StartUp();
            int a = AddSphere(1, 0, 0, true);
            int b = AddSphere(0, 2, 0, true);
            using (EditRotation dlg = new EditRotation(a))
            {
                // Angle "90" about axis 3 with the three remaining fields at 0 turns about the
                // origin: (1,0,0) goes to (0,1,0) and (0,2,0) to (-2,0,0).
                Assert.Null(dlg.ApplyRotation("90", 3, "0", "0", "0"));
            }
            Near(P(0, 1, 0), Model.objM[a].bPt);
            Near(P(-2, 0, 0), Model.objM[b].bPt);
            // the body turns with its position: its own x axis now points along y
            Near(P(0, 1, 0), Model.objM[a].RT.TransformCoord(P(1, 0, 0)));
            // RT_INV must be updated along with RT: it takes the turned x axis (0,1,0) back to
            // (1,0,0).
            Near(P(1, 0, 0), Model.objM[a].RT_INV.TransformCoord(P(0, 1, 0)));

            // two selected objects: one undo line turns both back about the centre
            Undo.ExecuteEventLine();
            Near(P(1, 0, 0), Model.objM[a].bPt);
            Near(P(0, 2, 0), Model.objM[b].bPt);
            // After the undo, RT maps the x axis onto itself again, so the orientation is reset as
            // well as the position.
            Near(P(1, 0, 0), Model.objM[a].RT.TransformCoord(P(1, 0, 0)));
        }

        [Fact]
        public void RotationRefusesAngleThatIsNoNumberAndUnknownAxis()
        {
            StartUp();
            int a = AddSphere(1, 0, 0, true);
            using (EditRotation dlg = new EditRotation(a))
            {
                // "ninety" fails as a number and axis 0 is outside the accepted axes; both calls
                // must be refused.
                Assert.NotNull(dlg.ApplyRotation("ninety", 3, "0", "0", "0"));
                Assert.NotNull(dlg.ApplyRotation("90", 0, "0", "0", "0"));
            }
            // The static form refuses axis 4 by returning false.
            Assert.False(EditRotation.rotateObjectSelection(P(0, 0, 0), 4, 1.0));
            // The sphere has not moved after all three refusals, so each refusal happens before
            // any object is changed.
            Near(P(1, 0, 0), Model.objM[a].bPt);
        }

        [Fact]
        public void StaticRotationKeepsMatrixSignThatMirrorPairsNeed()
        {
            // EditObjectMirror turns a line onto the y axis with -ang and back with +ang: a
            // positive angle turns clockwise, as RotZ does, about the given centre.
            StartUp();
            int a = AddSphere(2, 1, 0, true);
            // Worked: the sphere sits at offset (1,0) from the centre (1,1); +π/2 turns that
            // offset clockwise to (0,-1), giving (1,0,0). The −π/2 call then restores (2,1,0).
            Assert.True(EditRotation.rotateObjectSelection(P(1, 1, 0), 3, Math.PI / 2));
            Near(P(1, 0, 0), Model.objM[a].bPt);
            Assert.True(EditRotation.rotateObjectSelection(P(1, 1, 0), 3, -Math.PI / 2));
            Near(P(2, 1, 0), Model.objM[a].bPt);
            // Both turns leave the selection in place, which a mirror needs between its two turns.
            Assert.True(Model.objM[a].selected);
        }

        [Fact]
        public void PositionDialogSetsPositionAndAnglesAndRefusesText()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, true);
            using (EditObjectPosition dlg = new EditObjectPosition(a))
            {
                // The last three fields are angles in degrees; "90" in the last one is read back
                // below as π/2 about z.
                Assert.Null(dlg.ApplyPosition("1", "2", "3", "0", "0", "90"));
                Near(P(1, 2, 3), Model.objM[a].bPt);
                ext3D ang;
                Model.objM[a].RT.getAnglesFromMatrix(out ang);
                Near(P(0, 0, Math.PI / 2), ang);
                // RT_INV applied after RT gives back the x axis, so the inverse was rebuilt for
                // the new angles.
                Near(P(1, 0, 0), Model.objM[a].RT_INV.TransformCoord(Model.objM[a].RT.TransformCoord(P(1, 0, 0))));

                // "x" in the z field is refused and the position set by the first call stays.
                Assert.NotNull(dlg.ApplyPosition("1", "2", "x", "0", "0", "0"));
                Near(P(1, 2, 3), Model.objM[a].bPt);
            }
            // A single undo reaches the origin, so the refused call added no undo line that would
            // have had to be undone first.
            Undo.ExecuteEventLine();
            Near(P(0, 0, 0), Model.objM[a].bPt);
            Near(P(1, 0, 0), Model.objM[a].RT.TransformCoord(P(1, 0, 0)));
        }

        [Fact]
        public void SupergroupGroupsSelectionUngroupsByMemberAndRefusesBadRange()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, true);
            int b = AddSphere(1, 0, 0, true);
            int c = AddSphere(2, 0, 0, false);
            // k is the next free supergroup number, the one a successful grouping should take.
            int k = Model.lastMicrobeGroupNr_S1 + 1;
            using (EditObjSupergroup dlg = new EditObjSupergroup())
            {
                // Mode 2 with empty range fields groups the current selection, a and b, while c
                // stays unselected.
                Assert.Null(dlg.GroupToSupergroup(2, "", ""));
                Assert.Equal(k, Model.objM[a].objGroupNr_S1);
                Assert.Equal(k, Model.objM[b].objGroupNr_S1);
                Assert.Equal(0, Model.objM[c].objGroupNr_S1);
                Assert.Equal(k, Model.lastMicrobeGroupNr_S1);

                // Non-numeric bounds are refused.
                Assert.NotNull(dlg.GroupToSupergroup(1, "first", "last"));
                // c was added two spheres after a, so this range runs backwards (c > a) and is
                // refused.
                Assert.NotNull(dlg.GroupToSupergroup(1, c.ToString(), a.ToString()));
                // Neither refusal took a new supergroup number, and c is still ungrouped.
                Assert.Equal(k, Model.lastMicrobeGroupNr_S1);
                Assert.Equal(0, Model.objM[c].objGroupNr_S1);

                // Mode 4 ungroups through selectedObj: it clears the supergroup of a and, with it,
                // of b.
                Model.selectedObj = a;
                Assert.Null(dlg.UngroupSupergroup(4, "", ""));
                Assert.Equal(0, Model.objM[a].objGroupNr_S1);
                Assert.Equal(0, Model.objM[b].objGroupNr_S1);
            }
        }

        [Fact]
        public void ExtrudeMakesPrismFromSelectedPolygonAndRefusesZeroDepth()
        {
            StartUp();
            int n = Model.objM.Count;
            using (EditExtrude dlg = new EditExtrude())
            {
                Assert.NotNull(dlg.ApplyExtrude("2"));      // nothing selected
                Model.selectedElem = AddSquare(0);
                // Depth 0 is refused and adds no object.
                Assert.NotNull(dlg.ApplyExtrude("0"));
                Assert.Equal(n, Model.objM.Count);
                // Depth 2 on the selected square adds exactly one object, a PRISM.
                Assert.Null(dlg.ApplyExtrude("2"));
            }
            Assert.Equal(n + 1, Model.objM.Count);
            Assert.Equal(primitiveType.PRISM, Model.objM[Model.lastMicrobe].primType);
        }

        [Fact]
        public void RevolveMakesRotationalBodyFromSelectedContour()
        {
            StartUp();
            int n = Model.objM.Count;
            using (EditRevolveSimple dlg = new EditRevolveSimple())
            {
                Assert.NotNull(dlg.ApplyRevolve());         // no contour selected
                Assert.Equal(n, Model.objM.Count);

                // a closed rectangle of four chained lines in the x-y plane, one element group
                double[,] c = { { 0, 1 }, { 1, 1 }, { 1, 2 }, { 0, 2 } };
                // All four lines share this new element group number.
                int g = ++Model.modelParam.lastElemGrNr;
                // prev = 0 stands for "no predecessor": the first line gets prevElemIdx 0 and its
                // index is kept in first.
                int first = 0, prev = 0;
                for (int i = 0; i < 4; i++)
                {
                    Model.objED.Add(new ElemData(++Model.elemDataID));
                    int e = Model.lastobjED = Model.objED.Count - 1;
                    // (i + 1) % 4 makes the fourth line end at the first corner, closing the
                    // rectangle (0,1)→(1,1)→(1,2)→(0,2)→(0,1).
                    Model.objED[e].setupNewLine(c[i, 0], c[i, 1], 0, c[(i + 1) % 4, 0], c[(i + 1) % 4, 1], 0);
                    Model.objED[e].elemGroup = g;
                    Model.objED[e].prevElemIdx = prev;
                    if (prev > 0) Model.objED[prev].nextElemIdx = e; else first = e;
                    prev = e;
                }
                // The intermediate points are built from the first line of the chain; lastobjCD is
                // then selected as the resulting contour.
                Assert.True(Model.objCD[0].calcIntermediatePoints(first));
                Model.selectedContour = Model.lastobjCD;

                Assert.Null(dlg.ApplyRevolve());
            }
            Assert.Equal(n + 1, Model.objM.Count);
            Assert.Equal(primitiveType.ROTATIONAL_LA, Model.objM[Model.lastMicrobe].primType);
        }

        [Fact]
        public void SweepJoinsTwoSelectedElementGroupsAndRefusesWithoutThem()
        {
            StartUp();
            int n = Model.objM.Count;
            using (EditSweep dlg = new EditSweep())
            {
                // With no element groups selected the sweep is refused and adds nothing.
                Assert.NotNull(dlg.ApplySweep());
                Assert.Equal(n, Model.objM.Count);

                int e1 = AddSquare(0);
                int e2 = AddSquare(3);
                // The sweep takes two element groups, so each square gets its own group number and
                // is selected both on its own and as a group.
                Model.objED[e1].elemGroup = ++Model.modelParam.lastElemGrNr;
                Model.objED[e2].elemGroup = ++Model.modelParam.lastElemGrNr;
                Model.objED[e1].selected = Model.objED[e1].selected_asGroup = true;
                Model.objED[e2].selected = Model.objED[e2].selected_asGroup = true;
                Model.selectedElem = e1;

                Assert.Null(dlg.ApplySweep());
            }
            Assert.Equal(n + 1, Model.objM.Count);
            // Here the type is read from primData.primType, not from the object's primType.
            Assert.Equal(primitiveType.SWEEP_LA, Model.objM[Model.lastMicrobe].primData.primType);
        }

        [Fact]
        public void ViewAngleIsSetForThe3DViewAndRefusedOutside0To180()
        {
            StartUp();
            using (EditViewAngle dlg = new EditViewAngle())
            {
                Assert.Null(dlg.ApplyViewAngle("45"));
                Assert.Equal(45.0, Model.modelParam.Pref_3D_ViewAngle);
                // 180 is refused, so the accepted range stops below 180.
                Assert.NotNull(dlg.ApplyViewAngle("180"));
                Assert.NotNull(dlg.ApplyViewAngle("wide"));
            }
            // The refused inputs left the 45 set before.
            Assert.Equal(45.0, Model.modelParam.Pref_3D_ViewAngle);
        }

        [Fact]
        public void PropertiesOkKeepsDepthVolumeAndMassOfCuboidFromNewPrimitive()
        {
            StartUp();
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            CreatePrimitive_NullPos create = new CreatePrimitive_NullPos(0);
            create.Show();
            ((ComboBox)typeof(CreatePrimitive_NullPos).GetField("cbo_primitiveType", bf).GetValue(create)).SelectedIndex = 3;   // Cuboid
            // Sizes 3, 2 and 1 give a cuboid whose depth size.z is 1.
            TestApp.Type(create, "fld_dx", "3");
            TestApp.Type(create, "fld_dy", "2");
            TestApp.Type(create, "fld_dz", "1");
            typeof(CreatePrimitive_NullPos).GetMethod("btn_ok_Click", bf).Invoke(create, new object[] { null, EventArgs.Empty });
            Microbe m = Model.objM[Model.lastMicrobe];
            // Volume and mass as created, before the properties dialog has run.
            double V = m.V, M = m.M;

            EditObjectProperties dlg = new EditObjectProperties(Model.lastMicrobe);
            dlg.Show();
            // OK is pressed without any edit; depth, volume and mass must come through it
            // unchanged.
            typeof(EditObjectProperties).GetMethod("btnOK_Click", bf).Invoke(dlg, new object[] { null, EventArgs.Empty });
            Assert.Equal(1.0, m.primData.size.z, 9);
            Assert.Equal(V, m.V, 9);
            Assert.Equal(M, m.M, 9);
            // A positive mass keeps the comparison above from passing as 0 = 0.
            Assert.True(M > 0);
        }

        [Fact]
        public void GroupPropertiesGiveMassTimesSquaredDistanceAboutEachAxis()
        {
            StartUp();
            int a = AddSphere(2, 0, 0, true);
            AddSphere(-2, 0, 0, true);
            AddSphere(0, 2, 0, true);
            AddSphere(0, -2, 0, true);
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            EditObjGroup grp = new EditObjGroup();
            grp.Show();
            // The group dialog's OK puts the four selected spheres into one group.
            typeof(EditObjGroup).GetMethod("btn_OK_Click", bf).Invoke(grp, new object[] { null, EventArgs.Empty });

            DisplayGroupProperties dlg = new DisplayGroupProperties();
            dlg.Show();
            ((RadioButton)typeof(DisplayGroupProperties).GetField("radio_group", bf).GetValue(dlg)).Checked = true;
            // The radio button is checked and its click handler is then run by hand, so the dialog
            // shows the group values.
            typeof(DisplayGroupProperties).GetMethod("radio_group_Click", bf).Invoke(dlg, new object[] { null, EventArgs.Empty });
            // Reads a private text field of the dialog by name and parses its text as a number.
            Func<string, double> moi = f => double.Parse(((TextBox)typeof(DisplayGroupProperties).GetField(f, bf).GetValue(dlg)).Text);
            double m = Model.objM[a].M;     // each sphere; two lie 2 off the x axis, all four 2 off z
            // About x, only the two spheres on ±y count: 2 · m · 2² = 8m; the match to 4 places
            // means the field holds only the m·d² sum.
            Assert.Equal(8 * m, moi("fld_moi_x"), 4);
            Assert.Equal(8 * m, moi("fld_moi_y"), 4);
            // About z, all four are 2 away: 4 · m · 4 = 16m.
            Assert.Equal(16 * m, moi("fld_moi_z"), 4);
            dlg.Close();
        }
        private static T Get<T>(object dlg, string field)
        {
            // A misspelt name makes GetField return null, and the test then fails at GetValue.
            return (T)dlg.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        }

        [Fact]
        public void TranslationMovesByShownValueInUnitChosenAfterTyping()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, true);
            // Factor from system 0 to the calculation system for quantity kind 3; the check that
            // it is not 1 ensures the unit choice shows in the result.
            double f = SystemFactor.SysFactor(0, Model.calcSystem, 3);
            Assert.NotEqual(1.0, f);
            using (EditTranslation dlg = new EditTranslation(a))
            {
                dlg.Show();
                TestApp.Type(dlg, "fldX", "2");
                // The unit is changed after "2" has been typed. The expected 2·f shows that the
                // typed number is read in the unit chosen when OK is pressed.
                Get<ComboBox>(dlg, "cbo_UnitSystem").SelectedIndex = 0;
                TestApp.Click(dlg, "btnOK_Click");
            }
            Near(P(2 * f, 0, 0), Model.objM[a].bPt);
        }

        [Fact]
        public void GravitationCancelKeepsUnitVectorOfStoredDirection()
        {
            StartUp();
            ext3D bPt = Model.gField.bPt;
            using (EditGravitation dlg = new EditGravitation())
            {
                dlg.Show();
                Get<TextBox>(dlg, "fld_dir_x").Text = "1";
                // The mouse-leave handler runs as if the pointer had left the edited field.
                TestApp.Click(dlg, "fld_dir_x_MouseLeave");
                TestApp.Click(dlg, "btn_Cancel_Click");
            }
            // n is the length of the stored direction bPt; after Cancel, normVector must be bPt
            // scaled to length 1.
            double n = Math.Sqrt(bPt.x * bPt.x + bPt.y * bPt.y + bPt.z * bPt.z);
            Near(P(bPt.x / n, bPt.y / n, bPt.z / n), Model.gField.normVector);
        }

        [Fact]
        public void FilamentPropertiesOkRefusesEmptyFieldAndStaysOpen()
        {
            StartUp();
            double ro = 7.8, E = 2.1, G = 0.8, C1 = 1, C2 = 1;
            int mode = 0, method = 0, mIdx = 0, cIdx = 0;
            using (EditFilamentProperties dlg = new EditFilamentProperties(ref ro, ref E, ref G, ref C1, ref C2, ref mode, ref method, ref mIdx, ref cIdx))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                dlg.Show();
                Get<TextBox>(dlg, "fld_density").Text = "";
                // An empty density is refused: the dialog stays visible and its density keeps the
                // 7.8 passed in by ref.
                TestApp.Click(dlg, "btnOK_Click");
                Assert.True(dlg.Visible);
                Assert.Equal(7.8, dlg.density, 9);
            }
        }

        [Fact]
        public void CollectiveChangeKeepsBendConstantShownForSelectedObject()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, true);
            int b = AddSphere(1, 0, 0, false);
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            Link k = Model.objK[Model.lastLink];
            k.lType = linkType.BEND;
            k.kc = 0.25;
            // A factor other than 1 for kind 4 means that a value shown in one system and stored
            // without converting back would change kc.
            Assert.NotEqual(1.0, SystemFactor.SysFactor(Model.calcSystem, 0, 4));
            using (CollectiveChange_Links dlg = new CollectiveChange_Links())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                dlg.Show();
                // Choice 2 and an index range from a to a limit the change to links of sphere a.
                Get<ComboBox>(dlg, "cbo_What").SelectedIndex = 2;
                Get<RadioButton>(dlg, "radioBtn_IndexRange").Checked = true;
                Get<TextBox>(dlg, "fld_idxFrom").Text = a.ToString();
                Get<TextBox>(dlg, "fld_idxTo").Text = a.ToString();
                TestApp.Click(dlg, "btn_OK_Click");
                Assert.Equal(0, boxes.Count);
            }
            // No message box appeared, and kc is still 0.25 to 9 places after OK.
            Assert.Equal(0.25, k.kc, 9);
        }
        [Fact]
        public void ResizeMovesNoFixpointWhoseLinkAnEarlierResizeRemoved()
        {
            StartUp();
            int a = AddSphere(1, 0, 0, true);
            int b = AddSphere(5, 0, 0, false);
            Model.objF.Add(new Fixpoint(0));
            // The fixpoint at x = 3 lies between the spheres at 1 and 5.
            int f = Model.lastFixpoint = Model.objF.Count - 1;
            Model.objF[f].SetupNewFixpoint();
            Model.objF[f].bPt = P(3, 0, 0);
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            Link k = Model.objK[Model.lastLink];
            // The link is rewired so that its second end is fixpoint f, not sphere b.
            k.class2 = objectClass.FIXPOINT;
            k.obj2 = f;
            // first without, then with repositioning of fixpoints; the first removes the link
            foreach (bool reposition in new[] { false, true })
            {
                using (EditObjectSize dlg = new EditObjectSize())
                using (new MessageBoxes())
                {
                    // Centre 0,0,0 and factor 2: each pass doubles the selected sphere's distance
                    // from the origin.
                    foreach (string fld in new[] { "fld_x", "fld_y", "fld_z" }) Get<TextBox>(dlg, fld).Text = "0";
                    Get<TextBox>(dlg, "fld_factor").Text = "2";
                    Get<RadioButton>(dlg, "radio_selected").Checked = true;
                    // checkBox1 carries the repositioning choice of the loop.
                    Get<CheckBox>(dlg, "checkBox1").Checked = reposition;
                    TestApp.Click(dlg, "btn_OK_Click");
                }
            }
            Assert.False(k.inUse);
            // a went 1 → 2 → 4 over the two passes.
            Near(P(4, 0, 0), Model.objM[a].bPt);
            // The fixpoint stays at 3: by the second pass the link that tied it to a was gone.
            Near(P(3, 0, 0), Model.objF[f].bPt);
        }

        [Fact]
        public void MirrorOnSelectedLineMirrorsAcrossHorizontalAndVerticalLines()
        {
            // lines that do and do not meet the y axis, the vertical one in both directions
            double[,] lines = { { 0, 2, 4, 2 }, { 1, 0, 1, 2 }, { 1, 2, 1, 0 } };
            // Mirror images of (3,1,0): across y = 2 it is (3,3,0), across x = 1 it is (-1,1,0),
            // in both directions of that line.
            ext3D[] images = { P(3, 3, 0), P(-1, 1, 0), P(-1, 1, 0) };
            for (int n = 0; n < 3; n++)
            {
                // Each line gets a fresh start and a new sphere at (3,1,0).
                StartUp();
                int a = AddSphere(3, 1, 0, true);
                Model.objED.Add(new ElemData(++Model.elemDataID));
                Model.selectedElem = Model.lastobjED = Model.objED.Count - 1;
                // The new line is the selected element that radio_line mirrors across.
                Model.objED[Model.selectedElem].setupNewLine(lines[n, 0], lines[n, 1], 0, lines[n, 2], lines[n, 3], 0);
                using (EditObjectMirror dlg = new EditObjectMirror())
                {
                    Get<RadioButton>(dlg, "radio_line").Checked = true;
                    TestApp.Click(dlg, "btn_OK_Click");
                }
                Near(images[n], Model.objM[a].bPt);
                Model.objM[a].inUse = false;
            }
        }

        [Fact]
        public void CableStiffnessShowsLinkConstantsAndFrictionInDialogUnits()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, false);
            int b = AddSphere(1, 0, 0, false);
            linkFunction[] fct = { linkFunction.CTR120_1, linkFunction.CTR120_2, linkFunction.CTR120_3, linkFunction.CTR120_4 };
            foreach (linkFunction f in fct)
            {
                Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
                Model.objK[Model.lastLink].fct = f;
                Model.objK[Model.lastLink].kc = 0.25;
            }
            // lastLink − 3 is the first of the four links just made, the CTR120_1 one.
            Link k = Model.objK[Model.selectedLink = Model.lastLink - 3];
            k.M_propOmg = 2;
            Model.Pref_userUnitSystem = 0;      // SI, the model in g, cm, µs
            using (EditNNNNcableStiffness dlg = new EditNNNNcableStiffness())
            {
                dlg.Show();
                Assert.Equal("[N/m]", Get<Label>(dlg, "txt_unit_cL").Text);
                // The shown C0 is 0.25 converted from the calculation system to SI for kind 19,
                // compared to whole units.
                Assert.Equal(0.25 * SystemFactor.SysFactor(Model.calcSystem, 0, 19), double.Parse(Get<TextBox>(dlg, "fld_C0").Text), 0);
                Assert.Equal(2 * SystemFactor.SysFactor(Model.calcSystem, 0, 21), double.Parse(Get<TextBox>(dlg, "fld_frictionOmg").Text), 6);
                Get<TextBox>(dlg, "fld_frictionOmg").Text = "0.1";
                Get<TextBox>(dlg, "fld_central").Text = "97";
                Get<TextBox>(dlg, "fld_lateral").Text = "1";
                TestApp.Click(dlg, "btn_ok_Click");
            }
            // The friction typed in SI is stored after conversion back, with the factor from SI to
            // the calculation system for kind 21.
            Assert.Equal(0.1 * SystemFactor.SysFactor(0, Model.calcSystem, 21), k.M_propOmg, 9);
        }

        [Fact]
        public void CollectiveChangeRefusesTheTimesTenButtonForDampingAndStaysOpen()
        {
            StartUp();
            int a = AddSphere(0, 0, 0, false);
            int b = AddSphere(1, 0, 0, false);
            Assert.True(Model.objK[0].CreateNew_FromParameters(linkType.NORMAL, objectClass.OBJECT, objectClass.OBJECT, a, b, 2.0, 0.0, 0.0));
            foreach (int what in new[] { 6, 7, 8 })     // normal, bend and torsion damping
            {
                using (CollectiveChange_Links dlg = new CollectiveChange_Links())
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    dlg.Show();
                    Get<ComboBox>(dlg, "cbo_What").SelectedIndex = what;
                    Get<RadioButton>(dlg, "radioBtn_All").Checked = true;
                    TestApp.Click(dlg, "radioBtn_mult10_Click");
                    TestApp.Click(dlg, "btn_OK_Click");
                    // Choosing ×10 for a damping gives exactly one message, and OK leaves the
                    // dialog open.
                    Assert.Equal(1, boxes.Count);
                    Assert.True(dlg.Visible);
                }
            }
        }
    }
}
