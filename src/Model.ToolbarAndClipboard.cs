/*
 * Toolbar and menu handlers of the model window, plus the static copy, paste, cut and clear
 * routines. The rotation-centre buttons store a mode in Pref_sonar_3DRotCenter (0 origin, 1 object
 * centre, 2 selection, 3 mouse-down point) and check only the button for that mode. The origin and
 * object-centre modes also move the camera by the scaled change of ctrModel. The primitive buttons
 * switch activeOperation on and off, and other handlers open modal dialogs or pass calls to
 * objK[0] and fctGeneral. The copy and clear routines share the index-1 tables objM, objK,
 * iActRule, groupProp, actrPtr and dampPtr; their last* counters mark the end of the live entries,
 * and doCopyAll writes its copies beyond those counters.
 */
using System;
using System.Windows.Forms;
using ELRARIO.GRV10;
using System.IO;

namespace sonar
{
    public partial class Model : System.Windows.Forms.Form
    {
        // Rotationszentrum-Buttons ggf. ein- oder ausschalten. Button ist eingedrueckt, wenn die Modell-Rotation um dessen Rotationszentrum stattfindet

        private void ts_rotAroundSelection_Click(object sender, System.EventArgs e)
        {
            // Mode 2 rotates around the selected object. If the mode is already 2, nothing
            // changes, so a second click does not uncheck the button. The camera is not moved
            // here, unlike the origin and object-centre modes.
            if (Pref_sonar_3DRotCenter != 2)
            {
                Pref_sonar_3DRotCenter = 2;         // Rotationszentrum = selektiertes Objekt
                ts_rotAroundMouseDownPt.Checked = false;
                ts_rotAroundSelectedObj.Checked = true;
                ts_rotObjCtr.Checked = false;
                ts_rotOrigin.Checked = false;
                ts_rotReset.Checked = false;
            }
        }





        /// <summary>
        /// Mode 3 rotates around the picked mouse-down point. Like the selection mode, it only
        /// updates the preference and the five button states, and a repeated click leaves
        /// everything as it is.
        /// </summary>
        private void ts_rotMouseDown_Click(object sender, System.EventArgs e)
        {
            if (Pref_sonar_3DRotCenter != 3)
            {
                Pref_sonar_3DRotCenter = 3;     // Rotationszentrum = Pixel unter Mausklick
                ts_rotAroundMouseDownPt.Checked = true;
                ts_rotAroundSelectedObj.Checked = false;
                ts_rotObjCtr.Checked = false;
                ts_rotOrigin.Checked = false;
                ts_rotReset.Checked = false;
            }
        }



        private void ts_rotOrigin_Click(object sender, System.EventArgs e)
        {
            // Kept separate from the click handler because ts_rotReset_Click calls the public
            // method directly.
            setRotationAroundOrigin();
        }

        /// <summary>
        /// Switches to mode 0 and then, even if the mode was already 0, sets ctrModel to (0,0,0).
        /// The camera is shifted by the change of the centre, so the model's on-screen position
        /// stays consistent with the new centre.
        /// </summary>
        public void setRotationAroundOrigin()
        {
            // 1. ggf. Rotationszentrum geaendert:
            if (Pref_sonar_3DRotCenter != 0)
            {
                Pref_sonar_3DRotCenter = 0;         // Rotationszentrum = 0
                ts_rotOrigin.Checked = true;
                ts_rotObjCtr.Checked = false;
                ts_rotAroundSelectedObj.Checked = false;
                ts_rotAroundMouseDownPt.Checked = false;
                ts_rotReset.Checked = false;
            }

            // 2. Verschiebung der Objekte, damit diese um den Ursprung zentriert werden + Mittelpunkt wird auch auf Null gesetzt
            ext3D oldLoc = openGLwnd.mHandlerA.ctrModel;
            // The centre is zeroed before delta is read, so delta is the new centre and oldLoc the
            // previous one.
            openGLwnd.mHandlerA.ctrModel.x = openGLwnd.mHandlerA.ctrModel.y = openGLwnd.mHandlerA.ctrModel.z = 0.0;
            ext3D delta = openGLwnd.mHandlerA.ctrModel;

            double factor3 = openGLwnd.mHandlerA.GetOpenGL_ReductionFactor();       // get the 3D model reduction factor mReductionFactor
            double factor2 = openGL_sizeFac; // fac sizes so that the model will fit inside the control window

            // Each axis is scaled by openGL_sizeFac and the reduction factor. Example: old x 4,
            // new x 0, factor2 0.5, factor3 0.1 gives dx = 0.5 * (0 - 4) * 0.1 = -0.2. The 1.0f
            // factor does not change the value.
            float dx = 1.0f * (float)(factor2 * (delta.x - oldLoc.x) * factor3);   // verschiebe now auf Modell-Nullpunkt = 0
            float dy = 1.0f * (float)(factor2 * (delta.y - oldLoc.y) * factor3);   // verschiebe now auf Modell-Nullpunkt = 0
            float dz = 1.0f * (float)(factor2 * (delta.z - oldLoc.z) * factor3);   // verschiebe now auf Modell-Nullpunkt = 0

            // The same offsets are added to the camera position. Calling this method twice in a
            // row adds nothing the second time, because the centre is already zero.
            openGLwnd.mHandlerA.mCameraPosition.mX += dx;
            openGLwnd.mHandlerA.mCameraPosition.mY += dy;
            openGLwnd.mHandlerA.mCameraPosition.mZ += dz;

        }




        private void ts_rotObjCtr_Click(object sender, System.EventArgs e)
        {
            setRotationAroundObjCtr();
        }

        /// <summary>
        /// Mirrors setRotationAroundOrigin, but the new centre comes from
        /// fctGeneral.calcModelCenter instead of zero. The camera offset is computed from the
        /// centre's change in the same way.
        /// </summary>
        public void setRotationAroundObjCtr()
        {
            // 1. ggf. Rotationszentrum geaendert:
            if (Pref_sonar_3DRotCenter != 1)
            {
                Pref_sonar_3DRotCenter = 1;         // Rotationszentrum = Mittelpunkt der Objekte im Modell
                ts_rotObjCtr.Checked = true;
                ts_rotOrigin.Checked = false;
                ts_rotAroundSelectedObj.Checked = false;
                ts_rotAroundMouseDownPt.Checked = false;
                ts_rotReset.Checked = false;
            }

            // 2. Verschiebung der Objekte, damit diese um den Geometriezentrum der Objekte im OpenGL-Fenster zentriert erscheinen
            ext3D oldLoc = openGLwnd.mHandlerA.ctrModel;
            // calcModelCenter writes straight into the handler's ctrModel through the out
            // parameter, so delta, read next, holds the freshly computed centre.
            fctGeneral.calcModelCenter(out openGLwnd.mHandlerA.ctrModel);    // Modell-Mittelpunkt bestimmen
            ext3D delta = openGLwnd.mHandlerA.ctrModel;

            double factor3 = openGLwnd.mHandlerA.GetOpenGL_ReductionFactor();       // get the 3D model reduction factor mReductionFactor
            double factor2 = openGL_sizeFac; // fac sizes so that the model will fit inside the control window

            // Same scaling as in the origin case. If the model centre has not moved since the last
            // call, dx, dy and dz are 0 and the camera stays put.
            float dx = 1.0f * (float)(factor2 * (delta.x - oldLoc.x) * factor3);   // verschiebe now auf Modell-Nullpunkt
            float dy = 1.0f * (float)(factor2 * (delta.y - oldLoc.y) * factor3);   // verschiebe now auf Modell-Nullpunkt
            float dz = 1.0f * (float)(factor2 * (delta.z - oldLoc.z) * factor3);   // verschiebe now auf Modell-Nullpunkt

            openGLwnd.mHandlerA.mCameraPosition.mX += dx;
            openGLwnd.mHandlerA.mCameraPosition.mY += dy;
            openGLwnd.mHandlerA.mCameraPosition.mZ += dz;
        }
        /// <summary>
        /// The order matters. The centre is first moved to the origin (the step comment marks this
        /// as needed by the reset), then the view is reset, and finally the centre is moved to the
        /// object centre. This also shifts the camera by the object centre's offset and leaves mode
        /// 1 checked.
        /// </summary>
        private void ts_rotReset_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is set only once at the start; the three calls below do the work.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 1. set rotation around origin (needed for Reset-Function)
            setRotationAroundOrigin();

            // 2. reset view around origin
            openGLwnd.mHandlerA.Reset_openGL_View();

            // 3. change rotation around model center
            setRotationAroundObjCtr();
        }


        // *** section for new object handling ***


        // Static section =============================================================================
        public static void DeselectAll_tb2_operations()
        {
            // Unchecks all sixteen primBtn_ entries, the nine solid primitives and the seven prism
            // and element tools. It is static, so it touches only static fields and leaves
            // activeOperation unchanged; the callers set that themselves.
            primBtn_sphere.Checked = false;
            primBtn_cylinder.Checked = false;
            primBtn_cuboid.Checked = false;
            primBtn_cone.Checked = false;
            primBtn_frustum.Checked = false;
            primBtn_tube.Checked = false;
            primBtn_tubesegment.Checked = false;
            primBtn_torus.Checked = false;
            primBtn_torussegment.Checked = false;

            primBtn_prism_convex.Checked = false;
            primBtn_prism_quadstrip.Checked = false;
            primBtn_prism_linearc.Checked = false;
            primBtn_point.Checked = false;
            primBtn_line.Checked = false;
            primBtn_arc.Checked = false;
            primBtn_circle.Checked = false;
        }
        // End static section =============================================================================




        private void ts_snapFunction_Click(object sender, System.EventArgs e)
        {
            // The button acts as a toggle, and its new checked state is copied into
            // modelParam.snapGrid, so the model parameter always follows the button.
            ts_snapFunction.Checked = !ts_snapFunction.Checked;
            modelParam.snapGrid = ts_snapFunction.Checked;
        }



        /// <summary>
        /// Three-way toggle, the same pattern as the other primitive handlers. From no operation it
        /// starts sphere creation; a second click on the sphere ends it; while any other operation
        /// is active, it switches straight to the sphere. Example: the cone is active, the sphere
        /// is clicked, and activeOperation becomes NEW_OBJ_OPERATION_SPHERE.
        /// </summary>
        private void ts2_sphere_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_SPHERE;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_SPHERE)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_SPHERE;
            }

            // The buttons are cleared first and the clicked one is checked again only when an
            // operation stays active. A click that switches the sphere off therefore leaves no
            // button checked.
            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_sphere.Checked = true;
            }
        }



        /// <summary>
        /// Same three-way toggle for cylinder creation: none to cylinder, cylinder to none, any
        /// other operation to cylinder.
        /// </summary>
        private void ts2_cylinder_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CYLINDER;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_CYLINDER)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CYLINDER;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_cylinder.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for cuboid creation.
        /// </summary>
        private void ts2_cuboid_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CUBOID;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_CUBOID)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CUBOID;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_cuboid.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for cone creation.
        /// </summary>
        private void ts2_cone_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CONE;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_CONE)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_CONE;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_cone.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for frustum creation.
        /// </summary>
        private void ts2_frustum_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_FRUSTUM;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_frustum.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for tube creation.
        /// </summary>
        private void ts2_tube_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TUBE;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_TUBE)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TUBE;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_tube.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for tube-segment creation.
        /// </summary>
        private void ts2_tubesegment_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TUBESEGMENT;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_tubesegment.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for torus creation.
        /// </summary>
        private void ts2_torus_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TORUS;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_TORUS)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TORUS;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_torus.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for torus-segment creation.
        /// </summary>
        private void ts2_torussegment_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT;
            }
            else if (activeOperation == activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_OBJ_OPERATION_TORUSSEGMENT;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_torussegment.Checked = true;
            }
        }






        /// <summary>
        /// The prism tools do not set activeOperation. They open the CreateElement dialog modally,
        /// with a negative code that selects the prism kind, and nothing runs after the dialog
        /// closes.
        /// </summary>
        private void ts2_prism_convex_Click(object sender, System.EventArgs e)
        {
            CreateElement dlg = new CreateElement(-1);     // -1: convex prism;
            dlg.ShowDialog();
        }

        private void ts2_prism_quadstrip_Click(object sender, System.EventArgs e)
        {
            CreateElement dlg = new CreateElement(-2);     // -2: quad strip;
            dlg.ShowDialog();
        }

        private void ts2_prism_linearc_Click(object sender, System.EventArgs e)
        {
            CreateElement dlg = new CreateElement(-3);     // -3: line + arc;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Same three-way toggle, using the element operation NEW_ELEM_OPERATION_POINT instead of
        /// an object operation.
        /// </summary>
        private void ts2_point_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_POINT;
            }
            else if (activeOperation == activeEditOperation.NEW_ELEM_OPERATION_POINT)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_POINT;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_point.Checked = true;
            }
        }

        /// <summary>
        /// Same three-way toggle for creating a line element.
        /// </summary>
        private void ts2_line_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_LINE;
            }
            else if (activeOperation == activeEditOperation.NEW_ELEM_OPERATION_LINE)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_LINE;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_line.Checked = true;
            }
        }


        /// <summary>
        /// Same three-way toggle for creating an arc element.
        /// </summary>
        private void ts2_arc_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_ARC;
            }
            else if (activeOperation == activeEditOperation.NEW_ELEM_OPERATION_ARC)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_ARC;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_arc.Checked = true;
            }
        }



        /// <summary>
        /// Same three-way toggle for creating a circle element.
        /// </summary>
        private void ts2_circle_Click(object sender, System.EventArgs e)
        {
            if (activeOperation == activeEditOperation.NO_OPERATION)
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_CIRCLE;
            }
            else if (activeOperation == activeEditOperation.NEW_ELEM_OPERATION_CIRCLE)
            {
                activeOperation = activeEditOperation.NO_OPERATION;
            }
            else
            {
                activeOperation = activeEditOperation.NEW_ELEM_OPERATION_CIRCLE;
            }

            DeselectAll_tb2_operations();
            if (activeOperation != activeEditOperation.NO_OPERATION)
            {
                ts2_circle.Checked = true;
            }
        }
        // *** section for new object handling ***








        private void Model_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a close started by the user, such as the window's close box, is cancelled.
            // Other close reasons, for example Application.Exit or a Windows shutdown, pass
            // through and close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                MessageBox.Show("please use the exit functions in the File menu instead");
            }
        }


        /// <summary>
        /// Runs when the Tool menu is opened. Each entry is enabled exactly when its tool reports
        /// that it is not active, so an open tool cannot be started again from the menu.
        /// </summary>
        private void menuTool_Click(object sender, System.EventArgs e)
        {
            if (ObjectTool.Active)
            {
                menuTool_ObjectTool.Enabled = false;
            }
            else
            {
                menuTool_ObjectTool.Enabled = true;
            }


            if (MacroTool.Active)
            {
                menuTool_macroTool.Enabled = false;
            }
            else
            {
                menuTool_macroTool.Enabled = true;
            }
        }


        private void menuFunction_EditMatProp_StrainUnlimited_Click(object sender, System.EventArgs e)
        {
            DialogResult result;

            // selectedObj 0 means nothing is selected, because the object tables start at index 1.
            // The change is done through objK[0], the unused slot 0 of the link table, with the
            // selected object's index.
            if (selectedObj > 0)
            {
                result = MessageBox.Show("do you really want to change the strain to unlimited for all related objects in the supergroup?", "sonar",
                              MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    // Runs only after OK. Cancel or closing the box leaves the material unchanged.
                    objK[0].changeStrainToUnlimited(selectedObj);
                }
            }
            else
            {
                result = MessageBox.Show("please select an object (group member) prior calling this function", "sonar",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Both stiffness editors are modal, so the menu handler returns only after the dialog is
        /// closed.
        /// </summary>
        private void menuFunction_EditMatProp_NNNN_Click(object sender, System.EventArgs e)
        {
            EditNNNNcableStiffness dlg = new EditNNNNcableStiffness();
            dlg.ShowDialog();
        }

        private void menuFunction_changeStiffness_EXCL120_Click(object sender, System.EventArgs e)
        {
            EditNNNcableStiffness dlg = new EditNNNcableStiffness();
            dlg.ShowDialog();
        }

        private void menuFunction_EditMatProp_NNNN_50_Click(object sender, System.EventArgs e)
        {
            int grp1;
            double tmpVal;
            DialogResult result;

            // Two guards come before the confirmation. There must be a selection, and the selected
            // object's supergroup number objGroupNr_S1 must be positive; 0 or less means the
            // object is in no supergroup.
            if (selectedObj <= 0)
            {
                result = MessageBox.Show("please select an object of a supergroup prior calling this function", "sonar",
                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            grp1 = objM[selectedObj].objGroupNr_S1;
            if (grp1 <= 0)
            {
                result = MessageBox.Show("the selected object is not a member of a supergroup", "sonar",
                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            result = MessageBox.Show("In the programmed test version all link positions are scaled back exactly by 50% toward the cylinder axis.", "sonar",
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // Any result other than Cancel continues. With OKCancel buttons that means OK.
            if (result != DialogResult.Cancel)
            {
                // 0.5 is the scale factor that the message above describes as moving link
                // positions halfway toward the cylinder axis. It is applied to the whole
                // supergroup grp1, and then all views are redrawn.
                tmpVal = 0.5;
                objK[0].ChangeBendingStiffness_NNNN_SuperGroup(grp1, tmpVal);
                UpdateAllViews();
            }
        }

        private void Model_Activated(object sender, System.EventArgs e)
        {
            // splashScreenDone makes the splash appear only on the first activation of the form.
            if (splashScreenDone == false)
            {
                splashScreenDone = true;
                splashScreen dlg = new splashScreen();
                dlg.Show();
                dlg.Update();
                // time1 and time2 are read one right after the other, so time21 is only a few
                // milliseconds. The sleep therefore takes about the full 5000 ms: with 3 ms
                // elapsed it sleeps 4997 ms, and the UI thread is blocked for that time.
                DateTime time1 = DateTime.Now;

                DateTime time2 = DateTime.Now;
                TimeSpan time21 = time2 - time1;

                if (time21.TotalMilliseconds < 5000)
                {
                    System.Threading.Thread.Sleep(5000 - (int)time21.TotalMilliseconds);
                }
                dlg.Close();
            }
        }

        private void kBAsetDrehzahlToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            fctGeneral.SetSelectionToRotation_KBA();
        }

        /// <summary>
        /// copyExecution is true only while the copy runs. The result of doCopyAll is not passed
        /// on, so DoCopy always returns true.
        /// </summary>
        public static bool DoCopy(bool inPlace)
        {
            copyExecution = true;
            doCopyAll(inPlace);
            copyExecution = false;
            return true;
        }

        /// <summary>
        /// Copies every selected object, its links, its interaction rules, its group properties,
        /// its actuators and its dampers. The copies are appended after the live entries, and the
        /// last* counters end at their old values. new3DObj maps an original object index to its
        /// copy's index, and 0 means "not copied".
        /// </summary>
        private static bool doCopyAll(bool inPlace)
        {
            int i, obj1, obj2;
            int obj;
            int grpdiff;
            int newlastMicrobe, newlastMicrobeGroupNr, newlastMicrobeGroupNr_S1;
            int newlastLink, newlastiActRule, newlastGroupProperty, newlastActuator, newlastDamper;
            // The arrays are indexed by original object number (1..lastMicrobe), so twice
            // lastMicrobe leaves room. newLnk and newaxi are only zeroed in this method.
            int[] new3DObj = new int[2 * lastMicrobe];
            int[] newLnk = new int[2 * lastMicrobe];
            int[] newaxi = new int[2 * lastMicrobe];


            // Cursor to watch-Symbol
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            // clear pointer fields/arrays
            for (i = 0; i < 2 * lastMicrobe; i++)
            {
                new3DObj[i] = 0;
                newLnk[i] = 0;
                newaxi[i] = 0;
            }
            newlastMicrobe = lastMicrobe;

            // Drops whatever lies beyond the live objects, that is an earlier copy buffer, so the
            // new copies start at lastMicrobe + 1. Example: lastMicrobe 20 and Count 26 gives
            // RemoveRange(21, 5), which leaves Count 21.
            if (objM.Count - 1 > lastMicrobe)
            {
                objM.RemoveRange(lastMicrobe + 1, objM.Count - lastMicrobe - 1);
            }

            bool retVal;

            // microbes
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= newlastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        retVal = objM[i].copy(inPlace);
                        if (retVal == false)
                        {
                            return false;
                        }

                        // The copy's index is taken as the last list index right after copy()
                        // returns. A failed copy returns false at once, and later tables are then
                        // not processed.
                        new3DObj[i] = objM.Count - 1;
                    }
                }
            }

            // now connect corresponding copied microbes
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= newlastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        // Chain neighbours are remapped through new3DObj. A neighbour that was not
                        // selected has no copy, maps to 0, and so ends the copied chain.
                        if (objM[i].nextObjIdx != 0)
                        {
                            objM[new3DObj[i]].nextObjIdx = new3DObj[objM[i].nextObjIdx];
                        }
                        else
                        {
                            objM[new3DObj[i]].nextObjIdx = 0;
                        }

                        if (objM[i].prevObjIdx != 0)
                        {
                            objM[new3DObj[i]].prevObjIdx = new3DObj[objM[i].prevObjIdx];
                        }
                        else
                        {
                            objM[new3DObj[i]].prevObjIdx = 0;
                        }
                    }
                }
            }

            newlastMicrobeGroupNr = lastMicrobeGroupNr;


            newlastMicrobeGroupNr_S1 = lastMicrobeGroupNr_S1;

            // grpdiff is the base that is subtracted from each copied group number. doAdd1 and
            // doAdd2 decide whether copies keep group numbers at all; when a check is false,
            // copies of grouped objects get group 0.
            grpdiff = fctGeneral.getMinimalGroupNr(1, newlastMicrobe, true);
            bool doAdd1 = fctGeneral.AreAllObjOfGrpSelected(newlastMicrobe);
            bool doAdd2 = fctGeneral.AreAllObjOfGrpSelected(newlastMicrobe);

            if (lastMicrobe > 0)
            {
                for (i = 1; i <= newlastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        if (objM[i].objGroupNr != 0)
                        {
                            if (doAdd1)
                            {
                                // Renumbering example: lastMicrobeGroupNr 10 and grpdiff 3 turn
                                // group 3 into 11 and group 5 into 13. The copies therefore get
                                // new numbers and keep their relative spacing.
                                objM[new3DObj[i]].objGroupNr = objM[i].objGroupNr + newlastMicrobeGroupNr - grpdiff + 1;
                                // The counters are raised only when the new number is above
                                // modelParam.lastObjGrNr. Later copies in the loop compare against
                                // the already raised value, so the counters end at the highest new
                                // group.
                                if (modelParam.lastObjGrNr < objM[i].objGroupNr + newlastMicrobeGroupNr - grpdiff + 1)
                                {
                                    modelParam.lastObjGrNr = objM[i].objGroupNr + newlastMicrobeGroupNr - grpdiff + 1;
                                    lastMicrobeGroupNr = objM[i].objGroupNr + newlastMicrobeGroupNr - grpdiff + 1;
                                }
                            }
                            else
                            {
                                objM[new3DObj[i]].objGroupNr = 0;
                            }
                        }

                        if (objM[i].objGroupNr_S1 != 0)
                        {
                            if (doAdd2)
                            {
                                // Supergroups are renumbered the same way, using the supergroup
                                // counter together with the same grpdiff.
                                objM[new3DObj[i]].objGroupNr_S1 = objM[i].objGroupNr_S1 + newlastMicrobeGroupNr_S1 - grpdiff + 1;
                            }
                            else
                            {
                                objM[new3DObj[i]].objGroupNr_S1 = 0;
                            }
                        }
                    }
                }
            }



            // correct group entries
            // ---------------------
            if (lastMicrobe > 0)
            {
                for (i = 1; i <= newlastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                    {
                        // Supergroup number:
                        if (objM[new3DObj[i]].objGroupNr_S1 > newlastMicrobeGroupNr_S1)
                        {
                            newlastMicrobeGroupNr_S1 = objM[new3DObj[i]].objGroupNr_S1;
                        }
                    }
                } // end for loop

                if (newlastMicrobeGroupNr_S1 > lastMicrobeGroupNr_S1)
                {
                    lastMicrobeGroupNr_S1 = newlastMicrobeGroupNr_S1;
                }

            }	// end group entries

            newlastLink = lastLink;

            // Link entries after lastLink are dropped, just as for objects, so link copies are
            // appended right after the live links.
            if (objK.Count - 1 > lastLink)
            {
                objK.RemoveRange(lastLink + 1, objK.Count - lastLink - 1);
            }

            // links
            if (lastLink > 0)
            {
                for (i = 1; i <= newlastLink; i++)
                {
                    // Only links between two in-use OBJECT-class entries are considered. Links to
                    // other classes are never copied.
                    if (objK[i].inUse && (objK[i].class1 == objectClass.OBJECT) && (objK[i].class2 == objectClass.OBJECT) && objM[objK[i].obj1].inUse && objM[objK[i].obj2].inUse)
                    {
                        // A link is copied only when both of its ends were copied, and the new
                        // ends come from new3DObj.
                        if ((objM[objK[i].obj1].selected && objM[objK[i].obj2].selected) == true)
                        {
                            // copy only if both objects are selected
                            obj1 = new3DObj[objK[i].obj1];
                            obj2 = new3DObj[objK[i].obj2];
                            retVal = objK[i].copy(obj1, obj2);
                            if (retVal == false)
                            {
                                // On failure the user is told and the method returns, so the
                                // rules, group properties, actuators and dampers are not copied.
                                MessageBox.Show("Information:\r\rnot all microbes were linked");
                                return false;
                            }


                        }
                    }
                }
            }

            newlastiActRule = lastiActRule;

            // The interaction rule table is trimmed to its live entries in the same way.
            if (iActRule.Count - 1 > lastiActRule)
            {
                iActRule.RemoveRange(lastiActRule + 1, iActRule.Count - lastiActRule - 1);
            }

            // iActRules
            if (lastiActRule > 0)
            {
                for (i = 1; i <= newlastiActRule; i++)
                {
                    if (iActRule[i].inUse && objM[iActRule[i].obj1].inUse && objM[iActRule[i].obj2].inUse)
                    {
                        // Rules follow the same both-ends-selected rule as links. A failed rule
                        // copy is ignored here and the loop goes on.
                        if ((objM[iActRule[i].obj1].selected && objM[iActRule[i].obj2].selected) == true)
                        {// copy only if both objects are selected
                            obj1 = new3DObj[iActRule[i].obj1];
                            obj2 = new3DObj[iActRule[i].obj2];
                            retVal = iActRule[i].copy(obj1, obj2);
                        }
                    }
                }
            }

            newlastGroupProperty = lastGroupProperty;

            // The group property table is trimmed to lastGroupProperty before any copies are
            // added.
            if (groupProp.Count - 1 > lastGroupProperty)
            {
                groupProp.RemoveRange(lastGroupProperty + 1, groupProp.Count - lastGroupProperty - 1);
                groupProp[groupProp.Count - 1].selected = true;
            }

            // group-wide properties
            if (lastGroupProperty > 0)
            {
                int grpNr;
                int grpNewNr;

                for (i = 1; i <= newlastGroupProperty; i++)
                {
                    // For each selected group property, the first selected object that carries
                    // that group number supplies the copy's new group number. The break gives one
                    // copy per property even when many objects share the group.
                    if (groupProp[i].inUse && groupProp[i].selected)
                    {
                        grpNr = groupProp[i].grpNr;
                        for (obj = 1; obj <= newlastMicrobe; obj++)
                        {
                            if (objM[obj].inUse && objM[obj].selected && objM[obj].objGroupNr == grpNr)
                            {
                                // If the renumbering above set the copies' group to 0, the
                                // property copy gets group 0 as well.
                                grpNewNr = objM[new3DObj[obj]].objGroupNr;
                                retVal = groupProp[i].copy(grpNewNr);
                                break;
                            }
                        }
                    }
                }
            }


            newlastActuator = lastActuator;

            // Actuator entries past lastActuator are dropped. Selected actuators are then copied
            // without any index remapping in this method.
            if(actrPtr.Count-1 > lastActuator)
            {
                actrPtr.RemoveRange(lastActuator + 1, actrPtr.Count - lastActuator - 1);
            }
            // actuators

            if (lastActuator > 0)
            {
                for (i = 1; i <= newlastActuator; i++)
                {
                    if (actrPtr[i].inUse == true && actrPtr[i].selected)
                        actrPtr[i].copy();
                }
            }
            newlastDamper = lastDamper;

            // Dampers are trimmed and copied the same way as the actuators.
            if (dampPtr.Count - 1 > lastDamper)
            {
                dampPtr.RemoveRange(lastDamper + 1, dampPtr.Count - lastDamper - 1);
            }

            // dampers

            if (lastDamper > 0)
            {
                for (i = 1; i <= newlastDamper; i++)
                {
                    if (dampPtr[i].inUse == true && dampPtr[i].selected)
                        dampPtr[i].copy();
                }
            }

            // deselect selected elements or contours
            // ------------------------------------
            if (lastobjED > 0)
            {
                // Elements and contours have no copy path. If any are selected they are left where
                // they are; the user is told and the selection is removed.
                obj = objED[0].countSelected(1, lastobjED);
                if (obj > 0)
                {
                    MessageBox.Show("there were elements selected.\n" +
                          "elements cannot be copied, pasted or duplicated.\n" +
                          "please create new elements with one of several methods available.", "sonar",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DeselectAllElements();
                }
            }

            if (lastobjCD > 0)
            {
                obj = objCD[0].countSelected(1, lastobjCD);
                if (obj > 0)
                {
                    MessageBox.Show("there were contours selected.\n" +
                          "contours cannot be copied, pasted or duplicated.\n" +
                          "please create new contour with one of several methods available.", "sonar",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DeselectAllContours();
                }
            }

            // new counters
            lastMicrobe = newlastMicrobe;
            lastLink = newlastLink;
            lastiActRule = newlastiActRule;
            lastGroupProperty = newlastGroupProperty;
            lastActuator = newlastActuator;
            lastDamper = newlastDamper;

            return true;
        }

        public static bool DoPaste(bool inPlace)
        {
            // The copyExecution flag frames the paste the same way as the copy. The views are then
            // invalidated together with their child controls, and the object tool list is rebuilt
            // to show the pasted entries.
            copyExecution = true;
            doPasteAll(inPlace);
            copyExecution = false;

            viewWindow[0].Parent.Invalidate(true);
            ObjectTool.RebuildObjectTool();


            return true;
        }

        /// <summary>
        /// Edit > Cut (also the view context menu): the selection is copied into the paste buffer
        /// (the entries past the last* counters, where DoCopy leaves them) and then cleared, as
        /// Microbe.cut() does for a single object. DoPaste brings the copy back.
        /// </summary>
        public static bool DoCut()
        {
            // inPlace is false for cut, and the copy has to run before the clear because the clear
            // unsets the selection the copy depends on.
            DoCopy(false);
            DoClear();
            return true;
        }

        /// <summary>
        /// Edit > Clear (also the view context menu, the Object Tool's Del key and the macro command
        /// CLEAR SELECTED): removes every selected element, contour, fixpoint, link and object.
        /// These are only marked unused, so Undo can switch them back on; each kind gets its own
        /// undo record, written while the selection still names the items (Redo repeats the same
        /// calls). Selected actuators and dampers are removed from their lists, which renumbers
        /// the tables, so their records (EVT_ACTUATOR_CLEAR, EVT_DAMPER_CLEAR) end the undo
        /// history.
        /// </summary>
        public static bool DoClear()
        {
            int i;
            bool found;
            bool cleared = false;

            // elements
            found = false;
            // Each kind is scanned first, so an undo record is written only when at least one item
            // of that kind is selected.
            for (i = 1; i <= lastobjED; i++)
                if (objED[i].inUse && objED[i].selected) found = true;
            if (found)
            {
                Undo.NewEventLine(event_ID.EVT_ELEMENT_CLEAR, objectClass.ELEMENT, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                for (i = 1; i <= lastobjED; i++)
                {
                    if (objED[i].inUse && objED[i].selected)
                    {
                        // Elements and contours go through setToUnused. Fixpoints and links below
                        // only get inUse turned off.
                        objED[i].setToUnused();
                        objED[i].selected = false;
                    }
                }
                // After any clear the matching single-selection index is set to 0, so no handler
                // keeps pointing at a removed item.
                selectedElem = 0;
                cleared = true;
            }

            // contours
            found = false;
            for (i = 1; i <= lastobjCD; i++)
                if (objCD[i].inUse && objCD[i].selected) found = true;
            if (found)
            {
                Undo.NewEventLine(event_ID.EVT_CONTOUR_CLEAR, objectClass.CONTOUR, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                for (i = 1; i <= lastobjCD; i++)
                {
                    if (objCD[i].inUse && objCD[i].selected)
                    {
                        objCD[i].setToUnused();
                        objCD[i].selected = false;
                    }
                }
                selectedContour = 0;
                cleared = true;
            }

            // fixpoints
            found = false;
            for (i = 1; i <= lastFixpoint; i++)
                if (objF[i].inUse && objF[i].selected) found = true;
            if (found)
            {
                Undo.NewEventLine(event_ID.EVT_FIXPOINT_CLEAR, objectClass.FIXPOINT, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                for (i = 1; i <= lastFixpoint; i++)
                {
                    if (objF[i].inUse && objF[i].selected)
                    {
                        objF[i].inUse = false;
                        objF[i].selected = false;
                    }
                }
                selectedFixpoint = 0;
                cleared = true;
            }

            // links
            found = false;
            for (i = 1; i <= lastLink; i++)
                if (objK[i].inUse && objK[i].selected) found = true;
            if (found)
            {
                // Links are cleared before objects, so the link record holds only the explicitly
                // selected links. The links dropped by Microbe.clear() belong to the object
                // record.
                Undo.NewEventLine(event_ID.EVT_LINK_CLEAR, objectClass.LINK, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                for (i = 1; i <= lastLink; i++)
                {
                    if (objK[i].inUse && objK[i].selected)
                    {
                        objK[i].inUse = false;
                        objK[i].selected = false;
                    }
                }
                selectedLink = 0;
                cleared = true;
            }

            // objects: clear() also drops their links; the selected group properties go with
            // them (Microbe.undoClear switches them back on)
            found = false;
            for (i = 1; i <= lastMicrobe; i++)
                if (objM[i].inUse && objM[i].selected) found = true;
            if (found)
            {
                Undo.NewEventLine(event_ID.EVT_OBJECT_CLEAR, objectClass.OBJECT, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.EVENT_RECORD_MULTI);
                for (i = 1; i <= lastMicrobe; i++)
                {
                    if (objM[i].inUse && objM[i].selected)
                        objM[i].clear();
                }
                // Group properties are cleared only in this branch, that is, only when at least
                // one object was cleared as well.
                for (i = 1; i <= lastGroupProperty; i++)
                {
                    if (groupProp[i].inUse && groupProp[i].selected)
                    {
                        groupProp[i].inUse = false;
                        groupProp[i].selected = false;
                    }
                }
                selectedObj = 0;
                selectedObj2 = 0;
                cleared = true;
            }

            // actuators and dampers: clear() removes them and their bodies from the lists, so the
            // loops run downwards
            found = false;
            // Example for the downward loop: with actuators 1..3 and 2 and 3 selected, 3 is
            // removed first, then 2, and actuator 1 keeps its index. Going upward, removing 2
            // would move 3 into slot 2, and that entry would then be skipped.
            for (i = lastActuator; i >= 1; i--)
            {
                if (actrPtr[i].inUse && actrPtr[i].selected)
                {
                    // One undo record is written per clear, carrying the index of the first
                    // actuator removed, which is the highest selected one.
                    if (!found)
                        Undo.NewEventLine(event_ID.EVT_ACTUATOR_CLEAR, objectClass.OBJECT, i, i, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.NO_SAVEMETHOD);
                    found = true;
                    actrPtr[i].clear();
                }
            }
            if (found)
            {
                selectedActuator = 0;
                cleared = true;
            }

            found = false;
            for (i = lastDamper; i >= 1; i--)
            {
                if (dampPtr[i].inUse && dampPtr[i].selected)
                {
                    // The dampers use the same single record and the same downward removal.
                    if (!found)
                        Undo.NewEventLine(event_ID.EVT_DAMPER_CLEAR, objectClass.OBJECT, i, i, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.NO_SAVEMETHOD);
                    found = true;
                    dampPtr[i].clear();
                }
            }
            if (found)
            {
                selectedDamper = 0;
                cleared = true;
            }

            // The views are redrawn and the object tool is rebuilt only when something was
            // removed. The method returns true in every case.
            if (cleared)
            {
                viewWindow[0].Parent.Invalidate(true);
                ObjectTool.RebuildObjectTool();
            }
            return true;
        }
    }
}
