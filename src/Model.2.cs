using System.Text;
using System.IO;
using System.Windows.Forms;

namespace sonar
{
    public partial class Model : Form
    {
        /// <summary>
        /// Writes the current model to modelFileName. With no name yet it only shows the Save As
        /// dialog and returns true without writing anything, so true does not mean the file was
        /// written.
        /// </summary>
        public bool saveModel()
        {
            if (modelFileName.Length == 0)
            {
                saveFileAsDialog_Model.ShowDialog();
                return true;
            }
            fileName = modelFileName;

            // Both branches below write the file the same way. The only difference is that the
            // undo folder is created first when it does not exist.
            string undoDir = "C:\\sonarLab\\Undo";
            if (Directory.Exists(undoDir) == false)
            {
                Directory.CreateDirectory(undoDir);
                // FileMode.OpenOrCreate does not truncate. If the new data is shorter than the old
                // file, the old bytes after it stay at the end of the file.
                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                w = new BinaryWriter(fs);
                doSaveModel();
                w.Close();
                fs.Close();
            }
            else
            {
                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                w = new BinaryWriter(fs);
                doSaveModel();
                w.Close();
                fs.Close();
            }

            // The saved file is reloaded unless a quit is in progress. This keeps a save during
            // shutdown from reopening the model.
            if (!quitOperationActive)
            {
                openModel(Mode.LOAD_MODE);
            }

            return true;
        }

        /// <summary>
        /// Uses the file already picked in saveFileAsDialog_Model and makes it the model's file
        /// name for later plain saves.
        /// </summary>
        public bool saveAsModel()
        {
            fileName = saveFileAsDialog_Model.FileName;
            modelFileName = fileName;

            // OpenOrCreate again, so a shorter model written over a longer file leaves the old
            // tail in place.
            fs = new FileStream(fileName, FileMode.OpenOrCreate);
            w = new BinaryWriter(fs);
            doSaveModel();
            w.Close();
            fs.Close();

            openModel(Mode.LOAD_MODE);

            return true;
        }

        /// <summary>
        /// Clears all model data back to its initial state. Returns false only when the user
        /// cancels the save prompt. In NEW_MODE it also clears the file name and rebuilds the three
        /// 2D views and the 3D window. In other modes the existing windows are kept and only laid
        /// out again.
        /// </summary>
        private bool newModel(Mode theMode)
        {
            DeselectAll();
            DialogResult tmpRes;

            // The save prompt only appears when there are particles, SPH particles or objED
            // entries. A model holding only other data is cleared without asking.
            if (lastMicrobe > 0 || lastobjED > 0 || lastMicrobeSPH > 0)
            {
                tmpRes = MessageBox.Show("save open file?", "sonar", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (tmpRes == DialogResult.Cancel)
                {
                    return false;
                }
                if (tmpRes == DialogResult.Yes)
                {
                    // If this runs with no file name, saveModel only opens the dialog and the
                    // clearing below continues anyway.
                    saveModel();
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            Mode theModel = theMode;

            if (theModel == Mode.NEW_MODE)
            {
                fileName = "";
                modelFileName = "";
            }

            // Each list keeps entry 0 and its last counter is reset to 0, so entry 0 is never
            // removed. RemoveRange(1, Count - 1) throws if a list is empty, so every list must
            // hold at least that first entry.
            objM.RemoveRange(1, objM.Count - 1);
            lastMicrobe = 0;

            objF.RemoveRange(1, objF.Count - 1);
            lastFixpoint = 0;

            objK.RemoveRange(1, objK.Count - 1);
            lastLink = 0;

            objED.RemoveRange(1, objED.Count - 1);
            lastobjED = 0;

            pData.RemoveRange(1, pData.Count - 1);
            last_pData = 0;

            iActRule.RemoveRange(1, iActRule.Count - 1);
            lastiActRule = 0;

            frictRule.RemoveRange(1, frictRule.Count - 1);
            lastFrictRule = 0;

            ctrlSytem_auto.RemoveRange(1, ctrlSytem_auto.Count - 1);
            lastCtrlSystem_Auto = 0;

            objGD.RemoveRange(1, objGD.Count - 1);
            lastobjGD = 0;

            objCD.RemoveRange(1, objCD.Count - 1);
            lastobjCD = 0;

            objSD.RemoveRange(1, objSD.Count - 1);
            lastobjSD = 0;

            tData.RemoveRange(1, tData.Count - 1);
            last_tData = 0;

            objSPH.RemoveRange(1, objSPH.Count - 1);
            lastMicrobeSPH = 0;

            iActRuleGrp.RemoveRange(1, iActRuleGrp.Count - 1);
            lastiActRuleGrp = 0;

            ptCurve.RemoveRange(1, ptCurve.Count - 1);
            lastPointCurve = 0;

            ptCurveExt.RemoveRange(1, ptCurveExt.Count - 1);
            lastPointCurveExt = 0;

            iActRuleByName.RemoveRange(1, iActRuleByName.Count - 1);
            lastiActRuleByName = 0;

            groupProp.RemoveRange(1, groupProp.Count - 1);
            lastGroupProperty = 0;

            actrPtr.RemoveRange(1, actrPtr.Count - 1);
            lastActuator = 0;

            dampPtr.RemoveRange(1, dampPtr.Count - 1);
            lastDamper = 0;

            ctrlSysPtr.RemoveRange(1, ctrlSysPtr.Count - 1);
            lastCtrlSysFormula = 0;

            ctrlSystem_ConMovPtr.RemoveRange(1, ctrlSystem_ConMovPtr.Count - 1);
            lastCtrlSystem_ConMov = 0;

            // -1 here means no material parameter entry, while the other last counters use 0 with
            // slot 0 kept.
            lastMaterialParamIdx = -1;

            if (ObjectTool.Active)
            {
                ObjectTool.RebuildObjectTool();
            }

            if (theMode == Mode.NEW_MODE)
            {
                if (lastViewWindow >= 0)
                {
                    // This assumes at least two view windows exist whenever lastViewWindow >= 0.
                    // With only one window, viewWindow[1] would throw.
                    viewWindow[1].ParentForm.Text = "sonar-3D-LAB";

                    // The view numbering is reset before the windows close. Viewname.viewNr is
                    // also zeroed below so the new views count from the start.
                    viewWindow[0].ResetViewNr();
                    for (int i = 0; i <= lastViewWindow; i++)
                    {
                        viewWindow[i].Close();
                    }
                }
                viewWindow.Clear();
                lastViewWindow = -1;
                Viewname.viewNr = 0;

                // The 3D window is closed only if the counter shows one was opened, and the
                // counter is then reset so the code below opens a fresh one.
                if (lastOpenGLWindow >= 0) openGLwnd.Close();
                lastOpenGLWindow = -1;
            }

            if (theMode == Mode.NEW_MODE)
            {
                // The views are added in the order side, top, front. The layout loop below matches
                // on viewType rather than on index, so this order does not decide where each view
                // is placed.
                lastViewWindow++;
                viewWindow.Add(new Viewname(viewDirection.SIDE_VIEW_LEFT, modelParam.unitWorld, modelParam.gridDensity));
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                lastViewWindow++;
                viewWindow.Add(new Viewname(viewDirection.TOP_VIEW, modelParam.unitWorld, modelParam.gridDensity));
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                lastViewWindow++;
                viewWindow.Add(new Viewname(viewDirection.FRONT_VIEW, modelParam.unitWorld, modelParam.gridDensity));
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                lastOpenGLWindow++;
                openGLwnd = new openGL_Form1();
                openGLwnd.MdiParent = this;
                openGLwnd.Show();

                // Index 1 is the top view added just above, and it is used to reach the shared MDI
                // parent's title.
                viewWindow[1].ParentForm.Text = "sonar-3D-LAB";
            }

            // The client area is split into a 2x2 grid. The 4 and 166 pixels are subtracted before
            // halving, presumably for frame and toolbar space. For example, a 1924x1246 screen
            // gives cells of 960x540.
            int widthNew = (screenBitsBounds.Width - 4) / 2;
            int heightNew = (screenBitsBounds.Height - 166) / 2;


            // Only the first three view windows are placed: front at top left, side at top right
            // and top view at bottom left. The bottom right cell goes to the 3D window below.
            if (lastViewWindow >= 2)
            {
                for (int i = 0; i <= 2; i++)
                {
                    if (viewWindow[i].theViewData.viewType == viewDirection.FRONT_VIEW)
                    {
                        viewWindow[i].Left = 0;
                        viewWindow[i].Top = 0;
                        viewWindow[i].Width = widthNew;
                        viewWindow[i].Height = heightNew;
                    }
                    else if (viewWindow[i].theViewData.viewType == viewDirection.SIDE_VIEW_LEFT)
                    {
                        viewWindow[i].Left = widthNew;
                        viewWindow[i].Top = 0;
                        viewWindow[i].Width = widthNew;
                        viewWindow[i].Height = heightNew;
                    }
                    else if (viewWindow[i].theViewData.viewType == viewDirection.TOP_VIEW)
                    {
                        viewWindow[i].Left = 0;
                        viewWindow[i].Top = heightNew;
                        viewWindow[i].Width = widthNew;
                        viewWindow[i].Height = heightNew;
                    }
                }
            }
            if (openGLwnd != null)
            {
                openGLwnd.Left = widthNew;
                openGLwnd.Top = heightNew;
                openGLwnd.Width = widthNew;
                openGLwnd.Height = heightNew;

                // Slot 0 of the stored 3D window geometry records the same bottom right cell. The
                // _SIM entries are zeroed.
                openGLwndPosition[0].X = widthNew;
                openGLwndPosition[0].Y = heightNew;
                openGLwndSize[0].X = widthNew;
                openGLwndSize[0].Y = heightNew;

                openGLwndPosition_SIM[0].X = 0;
                openGLwndPosition_SIM[0].Y = 0;
                openGLwndSize_SIM[0].X = 0;
                openGLwndSize_SIM[0].Y = 0;
            }

            // The chosen standard layout runs after the grid placement and may move the windows
            // again. Any index other than 2 or 3 falls back to layout 1.
            switch (activeLayoutIndex)
            {
                case 1:
                    setup_StandardLayout_1();
                    break;
                case 2:
                    setup_StandardLayout_2();
                    break;
                case 3:
                    setup_StandardLayout_3();
                    break;
                default:
                    setup_StandardLayout_1();
                    break;
            }
            Cursor.Current = Cursor;

            setRotationAroundOrigin();

            // The loop includes index 0, so the kept first particle entry gets displayMode 30 too.
            for (int i = 0; i <= lastMicrobe; i++)
            {
                objM[i].displayMode = 30;
            }

            UpdateAllViews();

            return true;
        }

        /// <summary>
        /// Native save format for a point: two doubles followed by a one-byte bool. read_ext2D must
        /// read the fields in this same order.
        /// </summary>
        public void write_ext2D(BinaryWriter w, ref ext2D var_ext2D)
        {
            w.Write((double)var_ext2D.x);
            w.Write((double)var_ext2D.y);
            w.Write(var_ext2D.inUse);
        }

        /// <summary>
        /// Native format: three doubles and a one-byte bool, 25 bytes in all.
        /// </summary>
        public void write_ext3D(BinaryWriter w, ref ext3D var_ext3D)
        {
            w.Write((double)var_ext3D.x);
            w.Write((double)var_ext3D.y);
            w.Write((double)var_ext3D.z);
            w.Write(var_ext3D.inUse);
        }

        public void read_ext2D(BinaryReader r, ref ext2D var_ext2D)
        {
            var_ext2D.x = r.ReadDouble();
            var_ext2D.y = r.ReadDouble();
            var_ext2D.inUse = r.ReadBoolean();
        }

        public void read_ext3D(BinaryReader r, ref ext3D var_ext3D)
        {
            var_ext3D.x = r.ReadDouble();
            var_ext3D.y = r.ReadDouble();
            var_ext3D.z = r.ReadDouble();
            var_ext3D.inUse = r.ReadBoolean();
        }

        /// <summary>
        /// Writes 16 doubles row by row from (1,1) to (4,4), 128 bytes. read_Matrix3D reads them
        /// back in the same row order.
        /// </summary>
        public void write_Matrix3D(BinaryWriter w, ref Matrix3D m)
        {
            w.Write((double)m.Get_Coeff(1, 1));
            w.Write((double)m.Get_Coeff(1, 2));
            w.Write((double)m.Get_Coeff(1, 3));
            w.Write((double)m.Get_Coeff(1, 4));
            w.Write((double)m.Get_Coeff(2, 1));
            w.Write((double)m.Get_Coeff(2, 2));
            w.Write((double)m.Get_Coeff(2, 3));
            w.Write((double)m.Get_Coeff(2, 4));
            w.Write((double)m.Get_Coeff(3, 1));
            w.Write((double)m.Get_Coeff(3, 2));
            w.Write((double)m.Get_Coeff(3, 3));
            w.Write((double)m.Get_Coeff(3, 4));
            w.Write((double)m.Get_Coeff(4, 1));
            w.Write((double)m.Get_Coeff(4, 2));
            w.Write((double)m.Get_Coeff(4, 3));
            w.Write((double)m.Get_Coeff(4, 4));
        }

        public void read_Matrix3D(BinaryReader r, ref Matrix3D m)
        {
            m.Set_Coeff(1, 1, r.ReadDouble());
            m.Set_Coeff(1, 2, r.ReadDouble());
            m.Set_Coeff(1, 3, r.ReadDouble());
            m.Set_Coeff(1, 4, r.ReadDouble());
            m.Set_Coeff(2, 1, r.ReadDouble());
            m.Set_Coeff(2, 2, r.ReadDouble());
            m.Set_Coeff(2, 3, r.ReadDouble());
            m.Set_Coeff(2, 4, r.ReadDouble());
            m.Set_Coeff(3, 1, r.ReadDouble());
            m.Set_Coeff(3, 2, r.ReadDouble());
            m.Set_Coeff(3, 3, r.ReadDouble());
            m.Set_Coeff(3, 4, r.ReadDouble());
            m.Set_Coeff(4, 1, r.ReadDouble());
            m.Set_Coeff(4, 2, r.ReadDouble());
            m.Set_Coeff(4, 3, r.ReadDouble());
            m.Set_Coeff(4, 4, r.ReadDouble());
        }

        private void PutIndizes()
        {

        }

        /// <summary>
        /// Non-ASCII characters are turned into '?' by ASCIIEncoding, so this round-trip loses
        /// them.
        /// </summary>
        public static byte[] StrToByte(string str)
        {
            ASCIIEncoding converter = new ASCIIEncoding();

            return converter.GetBytes(str);
        }


        /// <summary>
        /// The export format differs from the native one: each bool is a 4-byte int here instead of
        /// one byte.
        /// </summary>
        public void write_ext2D_Export(BinaryWriter w, ref ext2D var_ext2D)
        {
            w.Write((double)var_ext2D.x);
            w.Write((double)var_ext2D.y);
            write_bool_Export(w, ref var_ext2D.inUse);
        }

        /// <summary>
        /// The value is passed by copy. Only the copy's inUse is passed by ref, so the caller's
        /// data is not changed.
        /// </summary>
        public void write_ext3D_Export(BinaryWriter w, ext3D var_ext3D)
        {
            w.Write((double)var_ext3D.x);
            w.Write((double)var_ext3D.y);
            w.Write((double)var_ext3D.z);
            write_bool_Export(w, ref var_ext3D.inUse);
        }

        public void read_ext2D_Import(BinaryReader r, ref ext2D var_ext2D)
        {
            var_ext2D.x = r.ReadDouble();
            var_ext2D.y = r.ReadDouble();
            read_bool_Import(r, ref var_ext2D.inUse);
        }

        public void read_ext3D_Import(BinaryReader r, ref ext3D var_ext3D)
        {
            var_ext3D.x = r.ReadDouble();
            var_ext3D.y = r.ReadDouble();
            var_ext3D.z = r.ReadDouble();
            read_bool_Import(r, ref var_ext3D.inUse);
        }

        /// <summary>
        /// Writes 1 or 0 as an Int32, which takes 4 bytes.
        /// </summary>
        public void write_bool_Export(BinaryWriter w, ref bool var_bool)
        {
            if (var_bool) w.Write(1);
            else w.Write(0);
        }

        /// <summary>
        /// Only exactly 1 reads as true. Any other value, such as 2 or -1, reads as false.
        /// </summary>
        public void read_bool_Import(BinaryReader r, ref bool var_bool)
        {
            int res = r.ReadInt32();
            if (res == 1)
                var_bool = true;
            else
                var_bool = false;
        }

        /// <summary>
        /// The field order must match read_primData_Import exactly. The whole record is written in
        /// the newest layout, version 5 or later.
        /// </summary>
        public void write_primData_Export(BinaryWriter w, ref primitiveData prData)
        {
            w.Write((int)prData.primType);
            write_ext3D_Export(w, prData.bPt);
            write_ext3D_Export(w, prData.topPt);
            write_ext3D_Export(w, prData.basisPt);
            write_ext3D_Export(w, prData.twistPt);
            w.Write((double)prData.twistDepth);
            // An Int32 placeholder that the import skips. It must stay so the positions of the
            // fields after it do not shift.
            w.Write(0);
            write_ext3D_Export(w, prData.surface.s1.pt1);
            write_ext3D_Export(w, prData.surface.s1.pt2);
            write_ext3D_Export(w, prData.surface.s1.pt3);
            write_ext3D_Export(w, prData.surface.s1.pt4);
            write_ext3D_Export(w, prData.surface.s2.pt1);
            write_ext3D_Export(w, prData.surface.s2.pt2);
            write_ext3D_Export(w, prData.surface.s2.pt3);
            write_ext3D_Export(w, prData.surface.s2.pt4);
            write_ext3D_Export(w, prData.surface.s3.pt1);
            write_ext3D_Export(w, prData.surface.s3.pt2);
            write_ext3D_Export(w, prData.surface.s3.pt3);
            write_ext3D_Export(w, prData.surface.s3.pt4);
            write_ext3D_Export(w, prData.surface.s4.pt1);
            write_ext3D_Export(w, prData.surface.s4.pt2);
            write_ext3D_Export(w, prData.surface.s4.pt3);
            write_ext3D_Export(w, prData.surface.s4.pt4);
            write_ext3D_Export(w, prData.surface.s5.pt1);
            write_ext3D_Export(w, prData.surface.s5.pt2);
            write_ext3D_Export(w, prData.surface.s5.pt3);
            write_ext3D_Export(w, prData.surface.s5.pt4);
            write_ext3D_Export(w, prData.surface.s6.pt1);
            write_ext3D_Export(w, prData.surface.s6.pt2);
            write_ext3D_Export(w, prData.surface.s6.pt3);
            write_ext3D_Export(w, prData.surface.s6.pt4);
            write_ext3D_Export(w, prData.normVector.n1.pt1);
            write_ext3D_Export(w, prData.normVector.n1.pt2);
            write_ext3D_Export(w, prData.normVector.n2.pt1);
            write_ext3D_Export(w, prData.normVector.n2.pt2);
            write_ext3D_Export(w, prData.normVector.n3.pt1);
            write_ext3D_Export(w, prData.normVector.n3.pt2);
            write_ext3D_Export(w, prData.normVector.n4.pt1);
            write_ext3D_Export(w, prData.normVector.n4.pt2);
            write_ext3D_Export(w, prData.normVector.n5.pt1);
            write_ext3D_Export(w, prData.normVector.n5.pt2);
            write_ext3D_Export(w, prData.normVector.n6.pt1);
            write_ext3D_Export(w, prData.normVector.n6.pt2);
            w.Write(prData.crossSectionIdx);
            w.Write(prData.sectionLength);
            w.Write(prData.crossSectionIdx_2);
            w.Write(prData.sectionLength_2);
            w.Write(prData.crossSectionIdx_3);
            w.Write(prData.sectionLength_3);
            write_ext3D_Export(w, prData.size);
            w.Write((double)prData.radius);
            w.Write((double)prData.radius2);
            write_bool_Export(w, ref prData.inUse);
            // An index past lastobjCD is written as -1 and reported. Because prData is passed by
            // ref, the caller's value is changed too.
            if (prData.contourDataIdx > lastobjCD)
            {
                prData.contourDataIdx = -1;
                MessageBox.Show("error: contourDataIdx");
            }
            w.Write(prData.contourDataIdx);
            w.Write(prData.nContours);
            w.Write((double)prData.startAngle);
            w.Write((double)prData.sweepAngle);
        }

        /// <summary>
        /// The element record's order must match read_ElemData_Import. It is passed by value, so
        /// the ref bool writes only touch the copy.
        /// </summary>
        public void write_ElemData_Export(BinaryWriter w, ElemData eData)
        {
            w.Write((int)eData.elemType);
            w.Write((int)eData.elemUse);
            w.Write(eData.elemLength);
            w.Write(eData.elemGroup);
            w.Write(eData.pDataIdx);
            write_ext3D_Export(w, eData.normVector);
            w.Write(eData.normDirection);
            write_bool_Export(w, ref eData.selected);
            write_bool_Export(w, ref eData.selected_2);
            write_bool_Export(w, ref eData.selected_asGroup);
            write_bool_Export(w, ref eData.inUse);

            w.Write(eData.elemOrient);
            w.Write((int)eData.elemID);
            w.Write((double)eData.groupTolerance);
            w.Write(eData.prevElemIdx);
            w.Write(eData.nextElemIdx);
        }
        /// <summary>
        /// vNr is the file's format version. Fields added in later versions are read only when vNr
        /// is high enough. In older files the section pairs 2 and 3 are set to 0 and the contour
        /// and angle fields are left as they were.
        /// </summary>
        public void read_primData_Import(BinaryReader r, ref primitiveData prData, int vNr)
        {
            prData.primType = (primitiveType)r.ReadInt32();
            read_ext3D_Import(r, ref prData.bPt);
            read_ext3D_Import(r, ref prData.topPt);
            read_ext3D_Import(r, ref prData.basisPt);
            read_ext3D_Import(r, ref prData.twistPt);
            prData.twistDepth = r.ReadDouble();
            // Skips the placeholder Int32 written by the export.
            r.ReadInt32();
            read_ext3D_Import(r, ref prData.surface.s1.pt1);
            read_ext3D_Import(r, ref prData.surface.s1.pt2);
            read_ext3D_Import(r, ref prData.surface.s1.pt3);
            read_ext3D_Import(r, ref prData.surface.s1.pt4);
            read_ext3D_Import(r, ref prData.surface.s2.pt1);
            read_ext3D_Import(r, ref prData.surface.s2.pt2);
            read_ext3D_Import(r, ref prData.surface.s2.pt3);
            read_ext3D_Import(r, ref prData.surface.s2.pt4);
            read_ext3D_Import(r, ref prData.surface.s3.pt1);
            read_ext3D_Import(r, ref prData.surface.s3.pt2);
            read_ext3D_Import(r, ref prData.surface.s3.pt3);
            read_ext3D_Import(r, ref prData.surface.s3.pt4);
            read_ext3D_Import(r, ref prData.surface.s4.pt1);
            read_ext3D_Import(r, ref prData.surface.s4.pt2);
            read_ext3D_Import(r, ref prData.surface.s4.pt3);
            read_ext3D_Import(r, ref prData.surface.s4.pt4);
            read_ext3D_Import(r, ref prData.surface.s5.pt1);
            read_ext3D_Import(r, ref prData.surface.s5.pt2);
            read_ext3D_Import(r, ref prData.surface.s5.pt3);
            read_ext3D_Import(r, ref prData.surface.s5.pt4);
            read_ext3D_Import(r, ref prData.surface.s6.pt1);
            read_ext3D_Import(r, ref prData.surface.s6.pt2);
            read_ext3D_Import(r, ref prData.surface.s6.pt3);
            read_ext3D_Import(r, ref prData.surface.s6.pt4);
            read_ext3D_Import(r, ref prData.normVector.n1.pt1);
            read_ext3D_Import(r, ref prData.normVector.n1.pt2);
            read_ext3D_Import(r, ref prData.normVector.n2.pt1);
            read_ext3D_Import(r, ref prData.normVector.n2.pt2);
            read_ext3D_Import(r, ref prData.normVector.n3.pt1);
            read_ext3D_Import(r, ref prData.normVector.n3.pt2);
            read_ext3D_Import(r, ref prData.normVector.n4.pt1);
            read_ext3D_Import(r, ref prData.normVector.n4.pt2);
            read_ext3D_Import(r, ref prData.normVector.n5.pt1);
            read_ext3D_Import(r, ref prData.normVector.n5.pt2);
            read_ext3D_Import(r, ref prData.normVector.n6.pt1);
            read_ext3D_Import(r, ref prData.normVector.n6.pt2);
            prData.crossSectionIdx = r.ReadInt32();
            prData.sectionLength = r.ReadInt32();
            // Version 2 added the second and third cross-section and length pairs.
            if (vNr >= 2)
            {
                prData.crossSectionIdx_2 = r.ReadInt32();
                prData.sectionLength_2 = r.ReadInt32();
                prData.crossSectionIdx_3 = r.ReadInt32();
                prData.sectionLength_3 = r.ReadInt32();
            }
            else
            {
                prData.crossSectionIdx_2 = 0;
                prData.sectionLength_2 = 0;
                prData.crossSectionIdx_3 = 0;
                prData.sectionLength_3 = 0;
            }
            read_ext3D_Import(r, ref prData.size);
            prData.radius = r.ReadDouble();
            prData.radius2 = r.ReadDouble();
            read_bool_Import(r, ref prData.inUse);
            // Version 4 added the contour data index and count. With earlier files, prData keeps
            // its previous values for these fields.
            if (vNr >= 4)
            {
                prData.contourDataIdx = r.ReadInt32();
                prData.nContours = r.ReadInt32();
            }
            // Version 5 added the start and sweep angles.
            if (vNr >= 5)
            {
                prData.startAngle = r.ReadDouble();
                prData.sweepAngle = r.ReadDouble();
            }
        }

        /// <summary>
        /// This has no version check. It always reads the full element layout as
        /// write_ElemData_Export writes it.
        /// </summary>
        public void read_ElemData_Import(BinaryReader r, ref ElemData eData)
        {
            eData.elemType = (elementType)r.ReadInt32();
            eData.elemUse = (elementUse)r.ReadInt32();
            eData.elemLength = r.ReadInt32();
            eData.elemGroup = r.ReadInt32();
            eData.pDataIdx = r.ReadInt32();
            read_ext3D_Import(r, ref eData.normVector);
            eData.normDirection = r.ReadInt32();
            read_bool_Import(r, ref eData.selected);
            read_bool_Import(r, ref eData.selected_2);
            read_bool_Import(r, ref eData.selected_asGroup);
            read_bool_Import(r, ref eData.inUse);
            eData.elemOrient = r.ReadInt32();
            eData.elemID = r.ReadInt32();
            eData.groupTolerance = r.ReadDouble();
            eData.prevElemIdx = r.ReadInt32();
            eData.nextElemIdx = r.ReadInt32();
        }
    }
}
