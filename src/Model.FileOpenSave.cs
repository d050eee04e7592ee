/*
 * Saves, opens, merges and clears the model held in the form's shared tables, using one binary
 * layout that each write_ and read_ pair must mirror field for field. saveModel and saveAsModel
 * open fs and w, call doSaveModel, close both and then reload the file through openModel.
 * openModel and mergeModel first call openModelFile, which checks the marker, version and end
 * marker and leaves r just past the header; readModelFile then appends records after entry 0 or,
 * for a merge, after the current records and shifts their indices. The fields fs, w and r carry
 * the open stream between these methods, so a writer or reader must exist before any helper runs.
 * The _Export/_Import helpers store bools as 4-byte ints, while the plain helpers use one byte.
 */
using System.Collections.Generic;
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
            // An empty name means no file belongs to the model yet. The result only says whether
            // the user confirmed the dialog; saveAsModel is the method that reads the FileName the
            // dialog leaves behind.
            if (modelFileName.Length == 0)
            {
                return saveFileAsDialog_Model.ShowDialog() == DialogResult.OK;
            }
            // fileName is the working name that openModel also sets. After this assignment it
            // equals modelFileName, which the LOAD_MODE reload below reads again.
            fileName = modelFileName;

            // Both branches below write the file the same way. The only difference is that the
            // folder of the file is created first when it does not exist: the undo and redo
            // snapshots (Undo, Redo) go to the Undo and Redo folders next to the program.
            string undoDir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            // GetFullPath resolves a relative name against the current directory first, so a bare
            // name such as "model.snr" still yields a folder to test.
            if (Directory.Exists(undoDir) == false)
            {
                // CreateDirectory also creates any missing parent folders, so a path several
                // levels deep that does not exist yet can still be written.
                Directory.CreateDirectory(undoDir);
                // FileMode.Create truncates an existing file, so the old content is gone as soon
                // as the stream opens, before doSaveModel has written anything.
                fs = new FileStream(fileName, FileMode.Create);
                w = new BinaryWriter(fs);
                // doSaveModel writes through the shared field w rather than a parameter, which is
                // why w has to be assigned on the line before.
                doSaveModel();
                // Closing the BinaryWriter flushes its buffer and also closes the stream under it;
                // the later fs.Close then has no further effect.
                w.Close();
                fs.Close();
            }
            else
            {
                fs = new FileStream(fileName, FileMode.Create);
                w = new BinaryWriter(fs);
                doSaveModel();
                w.Close();
                fs.Close();
            }

            // The saved file is reloaded unless a quit is in progress. This keeps a save during
            // shutdown from reopening the model.
            if (!quitOperationActive)
            {
                // The reload clears every table and reads the file just written back in, so memory
                // then holds exactly what the file holds. openModel's false result on a read
                // failure is not checked, and true is still returned.
                openModel(Mode.LOAD_MODE);
            }

            // Reaching this line means the file was written through doSaveModel, unlike the early
            // return above.
            return true;
        }

        /// <summary>
        /// Uses the file already picked in saveFileAsDialog_Model and makes it the model's file
        /// name for later plain saves.
        /// </summary>
        public bool saveAsModel()
        {
            // This method never shows the dialog itself. The dialog must already have been
            // confirmed by the caller, for example through the empty-name branch of saveModel.
            fileName = saveFileAsDialog_Model.FileName;
            // From here on saveModel takes its writing path, because modelFileName is no longer
            // empty.
            modelFileName = fileName;

            // The same create, write and close sequence as in saveModel, with the folder taken
            // from the dialog's chosen path as it is.
            fs = new FileStream(fileName, FileMode.Create);
            w = new BinaryWriter(fs);
            doSaveModel();
            w.Close();
            fs.Close();

            // Unlike saveModel, this reload runs even while quitOperationActive is set.
            // showModelFile then puts the new name into the window title.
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
            // Deselection runs before the prompt, so even a cancelled New returns with nothing
            // selected.
            DeselectAll();
            DialogResult tmpRes;

            // The save prompt only appears when there are particles, SPH particles or objED
            // entries. A model holding only other data is cleared without asking.
            if (lastMicrobe > 0 || lastobjED > 0 || lastMicrobeSPH > 0)
            {
                // Yes saves and then clears, No clears without saving, and Cancel stops here.
                // Closing a YesNoCancel box with its close button also reports Cancel.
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

            // The wait cursor is replaced near the end by Cursor.Current = Cursor, the form's own
            // cursor.
            Cursor.Current = Cursors.WaitCursor;

            // theModel is a copy of theMode. Both names are tested below and always hold the same
            // value.
            Mode theModel = theMode;

            if (theModel == Mode.NEW_MODE)
            {
                // Only a real New forgets the file name. Every other mode keeps it, so a later
                // plain save still writes to the same file.
                fileName = "";
                modelFileName = "";
            }

            // This empties every table, including those the save prompt does not look at, such as
            // links, fixpoints, rules and curves.
            clearModelTables();

            // Rebuilding only an open Object Tool keeps it from listing bodies that were just
            // removed.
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
                    // Every window from index 0 to lastViewWindow is closed. viewWindow.Clear
                    // below then drops the references to the closed forms.
                    for (int i = 0; i <= lastViewWindow; i++)
                    {
                        viewWindow[i].Close();
                    }
                }
                // The list and the counter are reset even when no view was open, so they agree
                // before the three new views are added.
                viewWindow.Clear();
                lastViewWindow = -1;
                Viewname.viewNr = 0;

                // The 3D window is closed only if the counter shows one was opened, and the
                // counter is then reset so the code below opens a fresh one.
                if (lastOpenGLWindow >= 0) openGLwnd.Close();
                // The counter is reset even when no 3D window existed. lastOpenGLWindow++ below
                // then always gives 0 for the new window.
                lastOpenGLWindow = -1;
            }

            if (theMode == Mode.NEW_MODE)
            {
                // The views are added in the order side, top, front. The layout loop below matches
                // on viewType rather than on index, so this order does not decide where each view
                // is placed.
                lastViewWindow++;
                // Each view takes its world unit and grid density from modelParam.
                // clearModelTables does not touch modelParam, so the previous model's settings
                // carry over into the new views.
                viewWindow.Add(new Viewname(viewDirection.SIDE_VIEW_LEFT, modelParam.unitWorld, modelParam.gridDensity));
                // MdiParent = this makes the view a child of the main window, so the Left and Top
                // values set below are measured inside the main window's client area.
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                // lastViewWindow goes 0, 1, 2 and always equals the index of the view just added,
                // so viewWindow[lastViewWindow] is that view.
                lastViewWindow++;
                viewWindow.Add(new Viewname(viewDirection.TOP_VIEW, modelParam.unitWorld, modelParam.gridDensity));
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                lastViewWindow++;
                viewWindow.Add(new Viewname(viewDirection.FRONT_VIEW, modelParam.unitWorld, modelParam.gridDensity));
                viewWindow[lastViewWindow].MdiParent = this;
                viewWindow[lastViewWindow].Show();

                lastOpenGLWindow++;
                // A new 3D form is created on every New and replaces the reference to the one
                // closed above.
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
            // Integer division drops half pixels. For example, a client width of 1921 gives (1921
            // - 4) / 2 = 958.
            int heightNew = (screenBitsBounds.Height - 166) / 2;


            // Only the first three view windows are placed: front at top left, side at top right
            // and top view at bottom left. The bottom right cell goes to the 3D window below.
            if (lastViewWindow >= 2)
            {
                // The cell is chosen by viewType, so two views of the same type would end up in
                // the same cell, and a view of any other type keeps its position.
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
            // In NEW_MODE this is always the form created above. In other modes the placement is
            // skipped only when no 3D form was ever assigned.
            if (openGLwnd != null)
            {
                openGLwnd.Left = widthNew;
                openGLwnd.Top = heightNew;
                openGLwnd.Width = widthNew;
                openGLwnd.Height = heightNew;

                // Slot 0 of the stored 3D window geometry records the same bottom right cell. The
                // _SIM entries are zeroed.
                openGLwndPosition[0].X = widthNew;
                // Size is stored as X = width and Y = height. In the 1924x1246 example both the
                // position slot and the size slot hold 960, 540.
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
            // Cursor is the form's own Cursor property, so the pointer returns to whatever the
            // form uses rather than to a fixed arrow.
            Cursor.Current = Cursor;

            // This is called in every mode, so the 3D rotation centre goes back to the origin even
            // when the existing windows were kept.
            setRotationAroundOrigin();

            // The loop includes index 0, so the kept first particle entry gets displayMode 30 too.
            for (int i = 0; i <= lastMicrobe; i++)
            {
                // clearModelTables has already set lastMicrobe to 0, so this loop changes only
                // entry 0.
                objM[i].displayMode = (int)Mode.DISPLAY_MODE_NO_MODE;
            }

            // All views are redrawn from the now empty tables after the layout has been set.
            UpdateAllViews();

            return true;
        }

        /// <summary>
        /// Clears every model table back to its record 0 (newModel, openModel, a failed read).
        /// </summary>
        private static void clearModelTables()
        {
            // Each list keeps entry 0 and its last counter is reset to 0, so entry 0 is never
            // removed. RemoveRange(1, Count - 1) throws if a list is empty, so every list must
            // hold at least that first entry.
            objM.RemoveRange(1, objM.Count - 1);
            // After each RemoveRange the list holds one entry, so Count - 1 is 0 and matches the
            // counter. For example, objM with 12 entries loses 11 and lastMicrobe becomes 0. The
            // method is static, so these tables and counters are static fields shared by every
            // Model.
            lastMicrobe = 0;

            // readModelFile appends after entry 0, so entry 0 of a table is never filled from a
            // file and keeps whatever it held.
            objF.RemoveRange(1, objF.Count - 1);
            lastFixpoint = 0;

            objK.RemoveRange(1, objK.Count - 1);
            lastLink = 0;

            objED.RemoveRange(1, objED.Count - 1);
            lastobjED = 0;

            // pData holds plain points that element records reach through pDataIdx, and tData
            // holds those reached through the strips' tDataIdx. All tables are therefore cut
            // together so that no record is left pointing at a removed point.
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

            // The SPH table is cut like the body table. Its counter lastMicrobeSPH is one of the
            // three that newModel's save prompt checks.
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
        }

        /// <summary>
        /// Native save format for a point: two doubles followed by a one-byte bool. read_ext2D must
        /// read the fields in this same order.
        /// </summary>
        public void write_ext2D(BinaryWriter w, ref ext2D var_ext2D)
        {
            // The casts pick BinaryWriter.Write(double), so each coordinate takes 8 bytes and the
            // point 17 bytes whatever the declared field type.
            w.Write((double)var_ext2D.x);
            w.Write((double)var_ext2D.y);
            w.Write(var_ext2D.inUse);
        }

        /// <summary>
        /// Native format: three doubles and a one-byte bool, 25 bytes in all.
        /// </summary>
        public void write_ext3D(BinaryWriter w, ref ext3D var_ext3D)
        {
            // As in write_ext2D, the casts fix each coordinate at 8 bytes. This native form is
            // used for the pData and tData points, the link and control points of bodies, the
            // camera data and the gravitation field.
            w.Write((double)var_ext3D.x);
            w.Write((double)var_ext3D.y);
            w.Write((double)var_ext3D.z);
            w.Write(var_ext3D.inUse);
        }

        /// <summary>
        /// ReadBoolean takes one byte and returns true for any nonzero value, unlike
        /// read_bool_Import, which accepts only exactly 1.
        /// </summary>
        public void read_ext2D(BinaryReader r, ref ext2D var_ext2D)
        {
            var_ext2D.x = r.ReadDouble();
            var_ext2D.y = r.ReadDouble();
            var_ext2D.inUse = r.ReadBoolean();
        }

        /// <summary>
        /// Reads the 25 bytes of write_ext3D. All four fields are overwritten, so a reused ext3D
        /// variable keeps nothing from the previous point.
        /// </summary>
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
            // Get_Coeff counts rows and columns from 1 to 4, so coefficient (1,1) is the first
            // double in the stream and (4,4) the last.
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

        /// <summary>
        /// Set_Coeff writes into the matrix m already refers to. read_cameraPosition and
        /// read_GridData therefore create a new Matrix3D before calling this.
        /// </summary>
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

        /// <summary>
        /// Writes the model's counters after modelParam and gField: the ID counters of the record
        /// classes, the last group and supergroup numbers and the last material parameter set.
        /// GetIndizes reads them back in this order.
        /// </summary>
        private void PutIndizes()
        {
            // These 22 values go through the shared w in doSaveModel's writer window. GetIndizes
            // reads each of them with ReadInt32, so each must be written as a 4-byte int for the
            // tables after them to line up.
            w.Write(microbeID);
            w.Write(microbeSPH_ID);
            w.Write(fixpointID);
            w.Write(elemDataID);
            w.Write(gridDataID);
            w.Write(stripDataID);
            w.Write(contourID);
            w.Write(linkID);
            w.Write(iActRuleID);
            w.Write(iActRuleGrpID);
            w.Write(iActRuleByNameID);
            w.Write(frictRuleID);
            w.Write(grpPropID);
            w.Write(actuatorID);
            w.Write(damperID);
            w.Write(ctrlSysFormulaID);
            w.Write(lastMicrobeGroupNr);
            w.Write(lastMicrobeGroupNr_S1);
            w.Write(lastMicrobeGroupNr_S2);
            w.Write(lastMicrobeGroupNr_S3);
            w.Write(lastMicrobeGroupNr_S4);
            w.Write(lastMaterialParamIdx);
        }

        /// <summary>
        /// Non-ASCII characters are turned into '?' by ASCIIEncoding, so this round-trip loses
        /// them.
        /// </summary>
        public static byte[] StrToByte(string str)
        {
            // For the two file markers this gives one byte per character, for example 11 bytes for
            // "sonar-model". Write(byte[]) adds no length prefix, which is why openModelFile reads
            // a fixed number of bytes.
            ASCIIEncoding converter = new ASCIIEncoding();

            return converter.GetBytes(str);
        }


        /// <summary>
        /// The export format differs from the native one: each bool is a 4-byte int here instead of
        /// one byte.
        /// </summary>
        public void write_ext2D_Export(BinaryWriter w, ref ext2D var_ext2D)
        {
            // In the export layout a 2D point takes 20 bytes: 16 for the doubles and 4 for the
            // bool.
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
            // A 3D point takes 28 bytes in the export layout, 3 more than write_ext3D's 25.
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
            // Reads the 28-byte export layout. Reading a 25-byte native point here would shift
            // every following field by 3 bytes.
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
            // The literals 1 and 0 are ints, so the Int32 overload of Write is chosen and the
            // value takes 4 bytes.
            if (var_bool) w.Write(1);
            else w.Write(0);
        }

        /// <summary>
        /// Only exactly 1 reads as true. Any other value, such as 2 or -1, reads as false.
        /// </summary>
        public void read_bool_Import(BinaryReader r, ref bool var_bool)
        {
            // Four bytes are always used, even for values other than 0 and 1, so the fields after
            // a stray value still line up.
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
            // This export writer is also what write_Microbe uses, so the primitive data inside a
            // saved model file are stored with 4-byte bools and 28-byte points. The enum is cast
            // so it is always 4 bytes.
            w.Write((int)prData.primType);
            write_ext3D_Export(w, prData.bPt);
            write_ext3D_Export(w, prData.topPt);
            write_ext3D_Export(w, prData.basisPt);
            write_ext3D_Export(w, prData.twistPt);
            w.Write((double)prData.twistDepth);
            // An Int32 placeholder that the import skips. It must stay so the positions of the
            // fields after it do not shift.
            w.Write(0);
            // Six surfaces of four points and six normal pairs give 24 + 12 = 36 points, or 36 x
            // 28 = 1008 bytes at this stage.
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
                // For example, with lastobjCD = 3 an index of 5 becomes -1 in both the file and
                // the body's primData, while an index of 3 is kept.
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
            // The record ends with prevElemIdx and nextElemIdx. readModelFile shifts both by the
            // old lastobjED on a merge, and pDataIdx by the old last_pData.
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
            // The version checks below only add fields, and everything before them has the same
            // layout in every version. A version 1 record is therefore 40 bytes shorter than a
            // version 5 one (16 for the pairs, 8 for the contour fields, 16 for the angles), and a
            // version 4 record is 16 bytes shorter.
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
                // The second and third pairs are read as Int32, so the writer's fields must be
                // 4-byte ints as well.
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
                // When vNr is below 4, readModelFile starts from a new Microbe(0) for each body,
                // so these two keep the values that constructor gives them.
                prData.contourDataIdx = r.ReadInt32();
                prData.nContours = r.ReadInt32();
            }
            // Version 5 added the start and sweep angles.
            if (vNr >= 5)
            {
                // These are the last bytes of the primitive record in the newest layout. The body
                // fields in read_Microbe follow directly after them.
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
            // No version is passed, so this element layout is the same in every accepted file
            // version. Adding a field here would need a version check like the one in
            // read_primData_Import.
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

        #region model file (.snr): save, open, merge

        /// <summary>
        /// The model file starts with these ASCII bytes and the version number, and ends with the
        /// end marker, so a file of another kind and a truncated model file are told apart from a
        /// model before anything is read.
        /// </summary>
        private const string modelFileMarker = "sonar-model";
        /// <summary>
        /// The end marker is 15 bytes. openModelFile reads the last 15 bytes of the file and
        /// compares them with it.
        /// </summary>
        private const string modelFileEndMarker = "sonar-model-end";
        /// <summary>
        /// Version of the file layout; read_primData_Import takes it as vNr (2, 4 and 5 added
        /// fields to the primitive data). Files are written in the newest layout.
        /// </summary>
        public const int modelFileVersion = 5;

        /// <summary>
        /// Writes the whole model with w (saveModel, saveAsModel and Merge set up fs and w and close
        /// them). Layout: marker, version, modelParam, gField, the counters (PutIndizes), then the
        /// tables, each as its last index followed by the records 1..last: pData, tData, objED,
        /// objCD, objSD, objGD, objM, objSPH, objF, objK, iActRule, iActRuleGrp, iActRuleByName,
        /// frictRule, groupProp, actrPtr, dampPtr, ctrlSysPtr, ctrlSytem_auto,
        /// ctrlSystem_ConMovPtr, ptCurve, ptCurveExt, and the end marker. Records that are not in
        /// use are written too, so every index stays as it is (undo lines and the reload after a
        /// save rely on that); copies waiting past the last* counters for a paste are not written.
        /// </summary>
        public bool doSaveModel()
        {
            // i serves all the table loops below and pt is a scratch point for the two point
            // tables.
            int i;
            ext3D pt;

            // The 11 marker bytes and the 4-byte version make a 15-byte header, the headLength
            // openModelFile skips before modelParam.
            w.Write(StrToByte(modelFileMarker));
            w.Write(modelFileVersion);

            // modelParam and gField use the native 1-byte bools, while primitive and element data
            // further down use the export layout.
            write_modelParam(w, ref modelParam);
            write_gField(w, ref gField);
            PutIndizes();

            // The count written is the last index, not Count. Entry 0 is never written. For an
            // empty table only the Int32 0 appears, and the reader's loop then adds nothing.
            w.Write(last_pData);
            for (i = 1; i <= last_pData; i++)
            {
                // A list element cannot be passed by ref, so each point goes through the local pt.
                pt = pData[i];
                write_ext3D(w, ref pt);
            }
            w.Write(last_tData);
            for (i = 1; i <= last_tData; i++)
            {
                pt = tData[i];
                write_ext3D(w, ref pt);
            }

            w.Write(lastobjED);
            // Elements go through the export writer, so the reader must use read_ElemData_Import,
            // with its 4-byte bools, to stay aligned.
            for (i = 1; i <= lastobjED; i++) write_ElemData_Export(w, objED[i]);
            w.Write(lastobjCD);
            for (i = 1; i <= lastobjCD; i++) write_Contour(w, objCD[i]);
            w.Write(lastobjSD);
            for (i = 1; i <= lastobjSD; i++) write_stripData(w, objSD[i]);
            w.Write(lastobjGD);
            for (i = 1; i <= lastobjGD; i++) write_GridData(w, objGD[i]);

            w.Write(lastMicrobe);
            // write_Microbe passes m.primData by ref to write_primData_Export, which can set
            // contourDataIdx to -1. A save can therefore change a body in memory.
            for (i = 1; i <= lastMicrobe; i++) write_Microbe(w, objM[i]);
            w.Write(lastMicrobeSPH);
            for (i = 1; i <= lastMicrobeSPH; i++) write_Microbe_SPH(w, objSPH[i]);
            w.Write(lastFixpoint);
            for (i = 1; i <= lastFixpoint; i++) write_Fixpoint(w, objF[i]);
            w.Write(lastLink);
            for (i = 1; i <= lastLink; i++) write_Link(w, objK[i]);

            w.Write(lastiActRule);
            for (i = 1; i <= lastiActRule; i++) write_iActRule(w, iActRule[i]);
            w.Write(lastiActRuleGrp);
            for (i = 1; i <= lastiActRuleGrp; i++) write_iActRuleGrp(w, iActRuleGrp[i]);
            w.Write(lastiActRuleByName);
            for (i = 1; i <= lastiActRuleByName; i++) write_iActRuleByName(w, iActRuleByName[i]);
            w.Write(lastFrictRule);
            for (i = 1; i <= lastFrictRule; i++) write_FrictionRule(w, frictRule[i]);
            w.Write(lastGroupProperty);
            for (i = 1; i <= lastGroupProperty; i++) write_GroupProperties(w, groupProp[i]);

            w.Write(lastActuator);
            for (i = 1; i <= lastActuator; i++) write_Actuator(w, actrPtr[i]);
            w.Write(lastDamper);
            for (i = 1; i <= lastDamper; i++) write_Damper(w, dampPtr[i]);

            w.Write(lastCtrlSysFormula);
            for (i = 1; i <= lastCtrlSysFormula; i++) write_CtrlSysFormula(w, ctrlSysPtr[i]);
            w.Write(lastCtrlSystem_Auto);
            for (i = 1; i <= lastCtrlSystem_Auto; i++) write_CtrlSystem_Auto(w, ctrlSytem_auto[i]);
            w.Write(lastCtrlSystem_ConMov);
            for (i = 1; i <= lastCtrlSystem_ConMov; i++)
            {
                // Constraint movement records have no writer method. objNr and inUse are written
                // inline, and readModelFile reads them inline in the same order.
                w.Write(ctrlSystem_ConMovPtr[i].objNr);
                w.Write(ctrlSystem_ConMovPtr[i].inUse);
            }

            w.Write(lastPointCurve);
            for (i = 1; i <= lastPointCurve; i++) write_PointCurve(w, ptCurve[i]);
            w.Write(lastPointCurveExt);
            for (i = 1; i <= lastPointCurveExt; i++) write_PointCurve_External(w, ptCurveExt[i]);

            // The end marker is written last so the check in openModelFile can find it at the end
            // of the file. The method has no try block, so a write error leaves doSaveModel as an
            // exception.
            w.Write(StrToByte(modelFileEndMarker));
            return true;
        }

        /// <summary>
        /// File > Open (OPEN_MODE, the file picked in openFileDialog_Model) and the reload of the
        /// model's own file after a save or for Undo/Redo (LOAD_MODE, Model.modelFileName): clears
        /// the model as File > New does and reads the file into the tables. A file that is not a
        /// model or is incomplete is refused with a message before the model is touched; a file
        /// that cannot be read to its end leaves an empty model. Returns false in both cases.
        /// </summary>
        public bool openModel(Mode theMode)
        {
            // vNr is filled by openModelFile and passed to readModelFile for the versioned
            // primitive fields.
            int vNr;
            bool readOK;

            // Every mode other than LOAD_MODE, not only OPEN_MODE, takes the name last chosen in
            // the open dialog.
            if (theMode == Mode.LOAD_MODE)
                fileName = modelFileName;
            else
                fileName = openFileDialog_Model.FileName;

            // On success r and fs stay open, positioned right after the version. On failure
            // openModelFile has already closed them and shown its message, and the tables are
            // unchanged.
            if (!openModelFile(fileName, out vNr))
            {
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;
            DeselectAll();
            // The tables are cleared only after the file has passed all header checks, so a
            // refused file leaves the current model as it was.
            clearModelTables();

            // After File > Close there are no views: File > New opens them and the 3D window
            // again (with the tables empty it does not ask to save) and blanks the file name.
            if (theMode == Mode.OPEN_MODE && lastViewWindow < 0)
            {
                newModel(Mode.NEW_MODE);
                // newModel in NEW_MODE blanked fileName, so the dialog's name is set again before
                // readModelFile runs and before the error message below uses it.
                fileName = openFileDialog_Model.FileName;
            }

            // With merge false, the file's modelParam and gField replace the current ones and the
            // counters in the file are taken over as they are.
            readOK = readModelFile(vNr, false);
            // readModelFile catches its read errors and returns false, so in both outcomes the
            // reader and the stream are closed here.
            r.Close();
            fs.Close();

            if (!readOK)
            {
                // A file that fails partway may already have filled some tables, so they are
                // cleared again. This leaves an empty model rather than a mix of tables. With
                // titleFile false the window title is left as it was.
                clearModelTables();
                showModelFile(theMode, false);
                MessageBox.Show("the model file could not be read to its end:\n" + fileName + "\n\nthe model is empty now.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (theMode == Mode.OPEN_MODE)
            {
                // Only File > Open adopts the file as the model's file. LOAD_MODE already read
                // from modelFileName.
                modelFileName = fileName;
            }
            showModelFile(theMode, true);
            return true;
        }

        /// <summary>
        /// File > Merge (MERGE_MODE, the file picked in openFileDialog_Model; LOAD_MODE merges the
        /// file named Model.modelFileName): appends the records of a model file after the current
        /// model's records. Indices that point at records (objects, elements, contours, strips,
        /// grids, points, fixpoints, links) are shifted by the current last* counters, group
        /// numbers by the current last group numbers, as DoCopy shifts those of the copies. The
        /// current modelParam, gravitation field and material parameter sets stay. The model before
        /// the merge is kept as an undo record (EVT_FILE_MERGE).
        /// </summary>
        public bool mergeModel(Mode theMode)
        {
            int vNr;
            bool readOK;
            string mergeFileName;

            // LOAD_MODE merges the model's own file into itself, and every other mode takes the
            // dialog's file.
            if (theMode == Mode.LOAD_MODE)
                mergeFileName = modelFileName;
            else
                mergeFileName = openFileDialog_Model.FileName;

            // A refused file returns before the undo line, so it leaves no undo entry and no
            // change to the model.
            if (!openModelFile(mergeFileName, out vNr))
            {
                return false;
            }

            // The line is recorded before any record is appended. STATUS_FILE is the undo method
            // used for this file-level event.
            Undo.NewEventLine(event_ID.EVT_FILE_MERGE, objectClass.NO_CLASS, 0, 0, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, 0, 0, undo_Method.STATUS_FILE);

            Cursor.Current = Cursors.WaitCursor;
            DeselectAll();

            // copies waiting for a paste would sit between the model and the merged records
            FlushAllCopies();

            // readModelFile takes its shift bases from the counters at this point. For example,
            // with lastMicrobe = 10 the file's body 1 becomes body 11, and a link end on body 3
            // becomes 13.
            readOK = readModelFile(vNr, true);
            r.Close();
            fs.Close();

            if (!readOK)
            {
                // A failed merge clears the whole model, including the records that existed before
                // the merge, and keeps the current title.
                clearModelTables();
                showModelFile(theMode, false);
                MessageBox.Show("the model file could not be read to its end:\n" + mergeFileName + "\n\nthe model is empty now.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // MERGE_MODE is passed even when theMode was LOAD_MODE, so the merge camera step runs
            // in both cases. modelFileName is not changed, so later saves still go to the current
            // model's file.
            showModelFile(Mode.MERGE_MODE, true);
            return true;
        }

        /// <summary>
        /// Opens fs and r on the file and checks the marker, the version and the end marker. A
        /// file that fails is closed again and refused with a message.
        /// </summary>
        private bool openModelFile(string theFileName, out int vNr)
        {
            string msg = "";
            // The header is 11 marker bytes plus the 4-byte version, 15 bytes in all. The end
            // marker is 15 bytes, so any file shorter than 30 bytes is refused without being read.
            int headLength = modelFileMarker.Length + 4;
            int endLength = modelFileEndMarker.Length;

            vNr = 0;
            try
            {
                // FileAccess.Read with the default FileShare.Read lets other programs read the
                // file while it is open here, but not write to it.
                fs = new FileStream(theFileName, FileMode.Open, FileAccess.Read);
            }
            catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException)
            {
                // Only I/O and access errors are caught. Other exceptions, such as the
                // ArgumentException an empty file name gives, leave this method.
                MessageBox.Show("the file could not be opened:\n" + theFileName, "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            r = new BinaryReader(fs);

            // The || stops after the length test when the file is too short, so the marker bytes
            // are read only from a long enough file.
            if (fs.Length < headLength + endLength || Encoding.ASCII.GetString(r.ReadBytes(modelFileMarker.Length)) != modelFileMarker)
            {
                msg = "this file is not a sonar model:\n" + theFileName;
            }
            else
            {
                // A version of 0 or below, or one newer than modelFileVersion, is refused. A
                // version 6 file, for example, is not read.
                vNr = r.ReadInt32();
                if (vNr < 1 || vNr > modelFileVersion)
                {
                    msg = "this model file has an unknown version (" + vNr + "):\n" + theFileName;
                }
                else
                {
                    // Seeking -15 from the end reads the last 15 bytes. A file with any bytes
                    // after the end marker therefore fails this check.
                    fs.Seek(-endLength, SeekOrigin.End);
                    if (Encoding.ASCII.GetString(r.ReadBytes(endLength)) != modelFileEndMarker)
                    {
                        msg = "this model file is incomplete (truncated):\n" + theFileName;
                    }
                    // The rewind to offset 15 also runs when the end check failed, but r and fs
                    // are then closed below, so nothing reads from that position.
                    fs.Seek(headLength, SeekOrigin.Begin);
                }
            }

            if (msg.Length > 0)
            {
                // Every failure path closes the reader and the stream here, so callers only have
                // to close them after a true result.
                r.Close();
                fs.Close();
                MessageBox.Show(msg + "\n\nthe file was not opened.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the model after an open, a reload or a merge: object display mode as at start-up,
        /// Object Tool, window title (titleFile), 3D camera (File > Open looks at the new model,
        /// a merge follows the model centre), status bar and views.
        /// </summary>
        private void showModelFile(Mode theMode, bool titleFile)
        {
            // The loop starts at 1, so entry 0 keeps its display mode. It covers all bodies,
            // including those that were in the model before a merge.
            for (int i = 1; i <= lastMicrobe; i++)
            {
                objM[i].displayMode = DisplayMode.copy;
            }
            DeselectAll();
            ObjectTool.RebuildObjectTool();

            // viewWindow[0].ParentForm is the main window. titleFile false, used after a failed
            // read, leaves its title unchanged.
            if (lastViewWindow >= 0 && titleFile)
            {
                // An empty modelFileName, for example after a merge into a model that was never
                // saved, shows as unsaved.
                if (modelFileName.Length <= 0)
                    viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
                else
                    viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + modelFileName;
            }
            // Only File > Open moves the cameras to the new model. A LOAD_MODE reload after a save
            // or for Undo and Redo keeps the view the user had.
            if (theMode == Mode.OPEN_MODE && openGLwnd != null)
            {
                lookAtModel();
                lookAtModel_2D();
            }
            else if (theMode == Mode.MERGE_MODE && openGLwnd != null && Pref_sonar_3DRotCenter == 1)
            {
                // After a merge the rotation centre follows the objects only when
                // Pref_sonar_3DRotCenter is 1. Otherwise the camera is left alone.
                setRotationAroundObjCtr();
            }
            Cursor.Current = Cursors.Default;

            // The status bar is refreshed in every mode, and the views and the 3D window only when
            // they exist.
            setStatusBarInfo();
            if (lastViewWindow >= 0)
            {
                UpdateAllViews();
            }
            if (openGLwnd != null)
            {
                openGLwnd.Invalidate(true);
            }
        }

        /// <summary>
        /// Reads everything after the version number from r into the tables, in the order
        /// doSaveModel writes it. For a merge (merge = true) the records are appended and shifted
        /// (see mergeModel), and modelParam and gField are read but not taken over. Returns false
        /// when the file ends early or does not fit the layout.
        /// </summary>
        private bool readModelFile(int vNr, bool merge)
        {
            int i, n;
            // pt is reused for every point. read_ext3D overwrites all four of its fields, so
            // nothing carries over from one point to the next.
            ext3D pt = new ext3D();
            // The file's parameters go into these locals, so a merge can read past them without
            // touching the current settings.
            modelParameter fileParam = new modelParameter();
            gravitationField fileField = new gravitationField();

            // bases of a merge: the current last indices and group numbers
            int mBase = lastMicrobe, sphBase = lastMicrobeSPH, fBase = lastFixpoint, kBase = lastLink;
            // All bases are taken before the first Add. For example, with lastobjED = 20 a merged
            // element's prevElemIdx of 4 becomes 24.
            int edBase = lastobjED, cdBase = lastobjCD, sdBase = lastobjSD, gdBase = lastobjGD;
            int pBase = last_pData, tBase = last_tData;
            int irBase = lastiActRule, igBase = lastiActRuleGrp, frBase = lastFrictRule, gpBase = lastGroupProperty;
            int aBase = lastActuator, dBase = lastDamper, csBase = lastCtrlSysFormula, caBase = lastCtrlSystem_Auto;
            int cmBase = lastCtrlSystem_ConMov, pcBase = lastPointCurve, pxBase = lastPointCurveExt;
            // The larger of the two current counters is used. For example, 7 and 9 give 9, so the
            // merged groups start above both.
            int grpBase = System.Math.Max(lastMicrobeGroupNr, modelParam.lastObjGrNr);
            int grpBase_S1 = lastMicrobeGroupNr_S1, grpBase_S2 = lastMicrobeGroupNr_S2;
            int grpBase_S3 = lastMicrobeGroupNr_S3, grpBase_S4 = lastMicrobeGroupNr_S4;
            // elemGrBase is taken from modelParam before any read. For an open it is not used,
            // because modelParam is replaced.
            int elemGrBase = modelParam.lastElemGrNr;

            try
            {
                // For an open, the current settings are replaced only after both reads have
                // succeeded. A failure inside read_gField leaves modelParam as it was.
                read_modelParam(r, ref fileParam);
                read_gField(r, ref fileField);
                if (!merge)
                {
                    modelParam = fileParam;
                    gField = fileField;
                }
                // The counters follow modelParam and gField in the file, so GetIndizes must run at
                // exactly this point, whether or not this is a merge.
                GetIndizes(merge, grpBase);

                // n is the file's own last index. After an open the tables hold only entry 0, so
                // the file's record i lands at index i. After a merge it lands at base + i.
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    read_ext3D(r, ref pt);
                    pData.Add(pt);
                }
                // Each counter is set from Count - 1 after the loop, so it equals the base plus
                // the number of records read.
                last_pData = pData.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    read_ext3D(r, ref pt);
                    tData.Add(pt);
                }
                last_tData = tData.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    // eData goes through read_ElemData_Import by ref, so it is built as a local
                    // and added after the read. The other records are added first and filled in
                    // place.
                    ElemData eData = new ElemData(0);
                    read_ElemData_Import(r, ref eData);
                    objED.Add(eData);
                }
                lastobjED = objED.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objCD.Add(new Contour(0));
                    // read_Contour fills the record already in the list, reached through
                    // objCD.Count - 1.
                    read_Contour(r, objCD[objCD.Count - 1]);
                }
                lastobjCD = objCD.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objSD.Add(new stripData(0));
                    read_stripData(r, objSD[objSD.Count - 1]);
                }
                lastobjSD = objSD.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objGD.Add(new GridData(0));
                    read_GridData(r, objGD[objGD.Count - 1]);
                }
                lastobjGD = objGD.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objM.Add(new Microbe(0));
                    // Only bodies receive vNr, because their primitive data are the only versioned
                    // part of the layout.
                    read_Microbe(r, objM[objM.Count - 1], vNr);
                }
                lastMicrobe = objM.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objSPH.Add(new Microbe_SPH(0));
                    read_Microbe_SPH(r, objSPH[objSPH.Count - 1]);
                }
                lastMicrobeSPH = objSPH.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objF.Add(new Fixpoint(0));
                    read_Fixpoint(r, objF[objF.Count - 1]);
                }
                lastFixpoint = objF.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    objK.Add(new Link(0));
                    // ClearRecord runs on each new link and group property before the read, so any
                    // field the file layout does not cover keeps its cleared value.
                    objK[objK.Count - 1].ClearRecord();
                    read_Link(r, objK[objK.Count - 1]);
                }
                lastLink = objK.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    iActRule.Add(new InteractionRule(0));
                    read_iActRule(r, iActRule[iActRule.Count - 1]);
                }
                lastiActRule = iActRule.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    iActRuleGrp.Add(new InteractionRule_Group(0));
                    read_iActRuleGrp(r, iActRuleGrp[iActRuleGrp.Count - 1]);
                }
                lastiActRuleGrp = iActRuleGrp.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    iActRuleByName.Add(new InteractionRule_byName(0));
                    read_iActRuleByName(r, iActRuleByName[iActRuleByName.Count - 1]);
                }
                lastiActRuleByName = iActRuleByName.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    frictRule.Add(new FrictionRule(0));
                    read_FrictionRule(r, frictRule[frictRule.Count - 1]);
                }
                lastFrictRule = frictRule.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    groupProp.Add(new GroupProperties(0));
                    groupProp[groupProp.Count - 1].ClearRecord();
                    read_GroupProperties(r, groupProp[groupProp.Count - 1]);
                }
                lastGroupProperty = groupProp.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    actrPtr.Add(new CreateActuator(0));
                    read_Actuator(r, actrPtr[actrPtr.Count - 1]);
                }
                lastActuator = actrPtr.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    dampPtr.Add(new CreateDamper(0));
                    read_Damper(r, dampPtr[dampPtr.Count - 1]);
                }
                lastDamper = dampPtr.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    ctrlSysPtr.Add(new ControlSystem_byFormula(0));
                    read_CtrlSysFormula(r, ctrlSysPtr[ctrlSysPtr.Count - 1]);
                }
                lastCtrlSysFormula = ctrlSysPtr.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    ctrlSytem_auto.Add(new CtrlSystem_Auto());
                    read_CtrlSystem_Auto(r, ctrlSytem_auto[ctrlSytem_auto.Count - 1]);
                }
                lastCtrlSystem_Auto = ctrlSytem_auto.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    CtrlSystem_Constraint_Movement conMov = new CtrlSystem_Constraint_Movement();
                    // These two inline reads must stay in the same order as the writes in
                    // doSaveModel.
                    conMov.objNr = r.ReadInt32();
                    conMov.inUse = r.ReadBoolean();
                    ctrlSystem_ConMovPtr.Add(conMov);
                }
                lastCtrlSystem_ConMov = ctrlSystem_ConMovPtr.Count - 1;

                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    ptCurve.Add(new PointCurve());
                    read_PointCurve(r, ptCurve[ptCurve.Count - 1]);
                }
                lastPointCurve = ptCurve.Count - 1;
                n = r.ReadInt32();
                for (i = 1; i <= n; i++)
                {
                    ptCurveExt.Add(new PointCurve_External());
                    read_PointCurve_External(r, ptCurveExt[ptCurveExt.Count - 1]);
                }
                lastPointCurveExt = ptCurveExt.Count - 1;

                // The end marker must follow the last table exactly. A record layout that reads
                // more or fewer bytes than were written shows up here even when no exception was
                // thrown.
                if (Encoding.ASCII.GetString(r.ReadBytes(modelFileEndMarker.Length)) != modelFileEndMarker)
                {
                    return false;
                }
            }
            catch (System.Exception ex) when (ex is EndOfStreamException || ex is IOException || ex is System.IndexOutOfRangeException
                                               || ex is System.ArgumentException || ex is System.OverflowException || ex is System.OutOfMemoryException)
            {
                // The listed types cover a file that ends early (EndOfStreamException), a bad
                // length read for an array or string, and an index past an array end, such as kPt
                // in read_Microbe. Each one returns false with the tables partly filled.
                return false;
            }

            // Shifting runs only after the whole file has been read, and only over the entries
            // from base + 1 up to the new last counters. The current model's records are never
            // changed.
            if (merge)
            {
                // element groups count on after the current model's last element group
                modelParam.lastElemGrNr = elemGrBase + fileParam.lastElemGrNr;
                // GetIndizes has already raised lastMicrobeGroupNr to grpBase plus the file's
                // value, and this keeps modelParam.lastObjGrNr at least that large.
                if (modelParam.lastObjGrNr < lastMicrobeGroupNr)
                {
                    modelParam.lastObjGrNr = lastMicrobeGroupNr;
                }

                // The element group number is shifted by the old modelParam.lastElemGrNr. For
                // example, with 5 there, a merged element in group 2 moves to group 7, and
                // lastElemGrNr becomes 5 plus the file's count.
                for (i = edBase + 1; i <= lastobjED; i++)
                {
                    // Only positive values are shifted. 0 and negative values stay as they are, so
                    // a -1 written by write_primData_Export is still -1.
                    if (objED[i].pDataIdx > 0) objED[i].pDataIdx += pBase;
                    if (objED[i].prevElemIdx > 0) objED[i].prevElemIdx += edBase;
                    if (objED[i].nextElemIdx > 0) objED[i].nextElemIdx += edBase;
                    if (objED[i].elemGroup > 0) objED[i].elemGroup += elemGrBase;
                }
                for (i = cdBase + 1; i <= lastobjCD; i++)
                {
                    if (objCD[i].elemDataIdx > 0) objCD[i].elemDataIdx += edBase;
                    // polygonDataIdx points into objED as well, so it is shifted by the element
                    // base, not the contour base.
                    if (objCD[i].polygonDataIdx > 0) objCD[i].polygonDataIdx += edBase;
                    if (objCD[i].stripDataIdx > 0) objCD[i].stripDataIdx += sdBase;
                    if (objCD[i].prevContour > 0) objCD[i].prevContour += cdBase;
                    if (objCD[i].nextContour > 0) objCD[i].nextContour += cdBase;
                }
                for (i = sdBase + 1; i <= lastobjSD; i++)
                {
                    // tDataIdx points into tData, the second point table, so it uses tBase. The
                    // strip's chain links use sdBase.
                    if (objSD[i].tDataIdx > 0) objSD[i].tDataIdx += tBase;
                    if (objSD[i].prevStripIdx > 0) objSD[i].prevStripIdx += sdBase;
                    if (objSD[i].nextStripIdx > 0) objSD[i].nextStripIdx += sdBase;
                }
                for (i = gdBase + 1; i <= lastobjGD; i++)
                {
                    if (objGD[i].prevGridIdx > 0) objGD[i].prevGridIdx += gdBase;
                    if (objGD[i].nextGridIdx > 0) objGD[i].nextGridIdx += gdBase;
                }
                for (i = mBase + 1; i <= lastMicrobe; i++)
                {
                    Microbe m = objM[i];
                    if (m.nextObjNr > 0) m.nextObjNr += mBase;
                    if (m.prevObjNr > 0) m.prevObjNr += mBase;
                    if (m.nextObjIdx > 0) m.nextObjIdx += mBase;
                    if (m.prevObjIdx > 0) m.prevObjIdx += mBase;
                    if (m.elemDataIdx > 0) m.elemDataIdx += edBase;
                    if (m.gridDataIdx > 0) m.gridDataIdx += gdBase;
                    // primDataIdx and the three cross-section indices are shifted by the element
                    // base, the same as elemDataIdx. The contour index uses the contour base.
                    if (m.primDataIdx > 0) m.primDataIdx += edBase;
                    if (m.primData.crossSectionIdx > 0) m.primData.crossSectionIdx += edBase;
                    if (m.primData.crossSectionIdx_2 > 0) m.primData.crossSectionIdx_2 += edBase;
                    if (m.primData.crossSectionIdx_3 > 0) m.primData.crossSectionIdx_3 += edBase;
                    if (m.primData.contourDataIdx > 0) m.primData.contourDataIdx += cdBase;
                    // The plain group number uses grpBase. Each supergroup level S1 to S4 uses the
                    // current last number of that level.
                    if (m.objGroupNr > 0) m.objGroupNr += grpBase;
                    if (m.objGroupNr_S1 > 0) m.objGroupNr_S1 += grpBase_S1;
                    if (m.objGroupNr_S2 > 0) m.objGroupNr_S2 += grpBase_S2;
                    if (m.objGroupNr_S3 > 0) m.objGroupNr_S3 += grpBase_S3;
                    if (m.objGroupNr_S4 > 0) m.objGroupNr_S4 += grpBase_S4;
                }
                for (i = sphBase + 1; i <= lastMicrobeSPH; i++)
                {
                    if (objSPH[i].nextObjNr > 0) objSPH[i].nextObjNr += sphBase;
                    if (objSPH[i].prevObjNr > 0) objSPH[i].prevObjNr += sphBase;
                    if (objSPH[i].objGroupNr > 0) objSPH[i].objGroupNr += grpBase;
                }
                // a link end is an object or a fixpoint (as CrunchIndizes renumbers them)
                for (i = kBase + 1; i <= lastLink; i++)
                {
                    // The class of each end decides whether its index is shifted by the body base
                    // or the fixpoint base. Ends of any other class are left unchanged.
                    if (objK[i].obj1 > 0 && objK[i].class1 == objectClass.OBJECT) objK[i].obj1 += mBase;
                    else if (objK[i].obj1 > 0 && objK[i].class1 == objectClass.FIXPOINT) objK[i].obj1 += fBase;
                    if (objK[i].obj2 > 0 && objK[i].class2 == objectClass.OBJECT) objK[i].obj2 += mBase;
                    else if (objK[i].obj2 > 0 && objK[i].class2 == objectClass.FIXPOINT) objK[i].obj2 += fBase;
                }
                for (i = irBase + 1; i <= lastiActRule; i++)
                {
                    if (iActRule[i].obj1 > 0) iActRule[i].obj1 += mBase;
                    if (iActRule[i].obj2 > 0) iActRule[i].obj2 += mBase;
                }
                // grpLevel = 10 * mode1 + mode2; mode 1 names a group, mode 2 a supergroup
                for (i = igBase + 1; i <= lastiActRuleGrp; i++)
                {
                    InteractionRule_Group rg = iActRuleGrp[i];
                    if (rg.obj1 > 0) rg.obj1 += mBase;
                    if (rg.obj2 > 0) rg.obj2 += mBase;
                    if (rg.refObj1 > 0) rg.refObj1 += mBase;
                    if (rg.refObj2 > 0) rg.refObj2 += mBase;
                    // grpLevel 21, for example, shifts grpNr1 by grpBase_S1 because 21 / 10 = 2,
                    // and grpNr2 by grpBase because 21 % 10 = 1.
                    if (rg.grpNr1 > 0) rg.grpNr1 += (rg.grpLevel / 10 == 2) ? grpBase_S1 : grpBase;
                    if (rg.grpNr2 > 0) rg.grpNr2 += (rg.grpLevel % 10 == 2) ? grpBase_S1 : grpBase;
                }
                for (i = frBase + 1; i <= lastFrictRule; i++)
                {
                    if (frictRule[i].obj1 > 0) frictRule[i].obj1 += mBase;
                    if (frictRule[i].obj2 > 0) frictRule[i].obj2 += mBase;
                    // Friction groups are plain groups, so both use grpBase like the bodies'
                    // objGroupNr.
                    if (frictRule[i].group1 > 0) frictRule[i].group1 += grpBase;
                    if (frictRule[i].group2 > 0) frictRule[i].group2 += grpBase;
                }
                for (i = gpBase + 1; i <= lastGroupProperty; i++)
                {
                    if (groupProp[i].grpNr > 0) groupProp[i].grpNr += grpBase;
                }
                for (i = aBase + 1; i <= lastActuator; i++)
                {
                    if (actrPtr[i].bObj > 0) actrPtr[i].bObj += mBase;
                    // kIndex_1 and kIndex_2 index the link table, so they are shifted by kBase,
                    // the link count before the merge.
                    if (actrPtr[i].kIndex_1 > 0) actrPtr[i].kIndex_1 += kBase;
                    if (actrPtr[i].kIndex_2 > 0) actrPtr[i].kIndex_2 += kBase;
                }
                for (i = dBase + 1; i <= lastDamper; i++)
                {
                    if (dampPtr[i].bObj > 0) dampPtr[i].bObj += mBase;
                    if (dampPtr[i].kIndex > 0) dampPtr[i].kIndex += kBase;
                }
                for (i = csBase + 1; i <= lastCtrlSysFormula; i++)
                {
                    // n is reused as the input counter. It held the last table size, which is no
                    // longer needed at this point. Inputs 0 to 2 are shifted like the output.
                    for (n = 0; n < 3; n++)
                    {
                        if (ctrlSysPtr[i].Input_objNr[n] > 0) ctrlSysPtr[i].Input_objNr[n] += mBase;
                    }
                    if (ctrlSysPtr[i].Output_objNr > 0) ctrlSysPtr[i].Output_objNr += mBase;
                }
                for (i = caBase + 1; i <= lastCtrlSystem_Auto; i++)
                {
                    if (ctrlSytem_auto[i].receiver_ObjNr > 0) ctrlSytem_auto[i].receiver_ObjNr += mBase;
                    if (ctrlSytem_auto[i].sender_ObjNr > 0) ctrlSytem_auto[i].sender_ObjNr += mBase;
                }
                for (i = cmBase + 1; i <= lastCtrlSystem_ConMov; i++)
                {
                    if (ctrlSystem_ConMovPtr[i].objNr > 0) ctrlSystem_ConMovPtr[i].objNr += mBase;
                }
                for (i = pcBase + 1; i <= lastPointCurve; i++)
                {
                    if (ptCurve[i].refObj > 0) ptCurve[i].refObj += mBase;
                }
                for (i = pxBase + 1; i <= lastPointCurveExt; i++)
                {
                    if (ptCurveExt[i].refObj > 0) ptCurveExt[i].refObj += mBase;
                }
            }
            // All counters are already set from the list counts, so both an open and a merge end
            // here with counters matching the tables.
            return true;
        }

        /// <summary>
        /// Reads the counters PutIndizes writes. Opening takes them over; a merge keeps for each
        /// ID counter the larger value and counts the group numbers on from grpBase and the
        /// current supergroup numbers (the merged records are shifted by the same bases).
        /// </summary>
        private void GetIndizes(bool merge, int grpBase)
        {
            // Each call consumes the next Int32, so the order must match PutIndizes line for line.
            microbeID = read_Counter(merge, microbeID);
            microbeSPH_ID = read_Counter(merge, microbeSPH_ID);
            fixpointID = read_Counter(merge, fixpointID);
            elemDataID = read_Counter(merge, elemDataID);
            gridDataID = read_Counter(merge, gridDataID);
            stripDataID = read_Counter(merge, stripDataID);
            contourID = read_Counter(merge, contourID);
            linkID = read_Counter(merge, linkID);
            iActRuleID = read_Counter(merge, iActRuleID);
            iActRuleGrpID = read_Counter(merge, iActRuleGrpID);
            iActRuleByNameID = read_Counter(merge, iActRuleByNameID);
            frictRuleID = read_Counter(merge, frictRuleID);
            grpPropID = read_Counter(merge, grpPropID);
            actuatorID = read_Counter(merge, actuatorID);
            damperID = read_Counter(merge, damperID);
            ctrlSysFormulaID = read_Counter(merge, ctrlSysFormulaID);

            int fileNr;
            fileNr = r.ReadInt32();
            // For example, with grpBase 9 and a file value of 4 the counter becomes 13, matching
            // merged groups 1 to 4 shifted to 10 to 13.
            lastMicrobeGroupNr = merge ? grpBase + fileNr : fileNr;
            fileNr = r.ReadInt32();
            // Supergroup counters add the file's value to the current one. For example, a current
            // 2 and a file 3 give 5.
            lastMicrobeGroupNr_S1 = merge ? lastMicrobeGroupNr_S1 + fileNr : fileNr;
            fileNr = r.ReadInt32();
            lastMicrobeGroupNr_S2 = merge ? lastMicrobeGroupNr_S2 + fileNr : fileNr;
            fileNr = r.ReadInt32();
            lastMicrobeGroupNr_S3 = merge ? lastMicrobeGroupNr_S3 + fileNr : fileNr;
            fileNr = r.ReadInt32();
            lastMicrobeGroupNr_S4 = merge ? lastMicrobeGroupNr_S4 + fileNr : fileNr;

            // the material parameter sets belong to modelParam, which a merge does not take over
            fileNr = r.ReadInt32();
            // The value is always read, even on a merge, so the tables that follow stay aligned.
            // Only an open adopts it.
            if (!merge)
            {
                lastMaterialParamIdx = fileNr;
            }
        }

        /// <summary>
        /// An ID counter of the file; a merge keeps the larger of the two, so records made later
        /// get numbers above both models.
        /// </summary>
        private int read_Counter(bool merge, int current)
        {
            // For example, with a current value of 40 and a file value of 25, a merge keeps 40 and
            // an open takes 25.
            int fileNr = r.ReadInt32();
            if (merge && current > fileNr) return current;
            return fileNr;
        }

        /// <summary>
        /// Model parameters in field order; the camera and material arrays are written with their
        /// length first.
        /// </summary>
        public void write_modelParam(BinaryWriter w, ref modelParameter mp)
        {
            int a;
            // Each field is written with the size of its own type. read_modelParam shows the sizes
            // it expects, for example Int64 for cycleNr, so changing a field's type on one side
            // shifts every later field.
            w.Write(mp.cycleNr);
            w.Write(mp.t);
            w.Write(mp.dt);
            w.Write(mp.global_friction_static);
            w.Write(mp.global_friction_sliding);
            w.Write(mp.frictionActiv);
            w.Write(mp.viscosity_Const);
            w.Write(mp.viscosity_Normal);
            w.Write(mp.viscosity_Tangential);
            w.Write(mp.viscosity_areaCalcMethod);
            w.Write(mp.viscosity_distCalcMethod);
            w.Write(mp.viscosity_distMax);
            w.Write(mp.viscosity_active);
            w.Write(mp.glue_distMaxFac);
            w.Write(mp.glue_kc);
            w.Write(mp.glue_active);
            w.Write(mp.groupTolIdx);
            w.Write((int)mp.unitSystem);
            w.Write((int)mp.unitScreen);
            w.Write((int)mp.unitWorld);
            w.Write(mp.facScreen);
            w.Write(mp.facWorld);
            w.Write(mp.lastElemGrNr);
            w.Write(mp.lastObjGrNr);
            w.Write(mp.gridDensity);
            w.Write(mp.drawGrid);
            w.Write(mp.drawMode);
            w.Write(mp.snapGrid);
            w.Write(mp.snapValue);
            w.Write(mp.snapUnit);
            w.Write(mp.updateFrquency_Cycle);
            w.Write(mp.updateFrquency_Time);
            w.Write(mp.updateFrequency_CPU);
            w.Write(mp.updateFrequency_Auto);
            w.Write(mp.updateMode);
            w.Write(mp.updateCycleTime);
            w.Write(mp.updateDrawingTime);
            w.Write(mp.updateNextDrawCycle);
            w.Write(mp.updateNextDrawTick);
            // The length goes first so the reader can allocate the array. An empty array writes
            // just the 0.
            w.Write(mp.wndPos.Length);
            for (a = 0; a < mp.wndPos.Length; a++) write_cameraPosition(w, ref mp.wndPos[a]);
            w.Write(mp.camPos.Length);
            for (a = 0; a < mp.camPos.Length; a++) write_cameraPosition(w, ref mp.camPos[a]);
            w.Write(mp.cameraMovement_lastIndex);
            w.Write(mp.cameraMovement_active);
            w.Write(mp.matParam.Length);
            for (a = 0; a < mp.matParam.Length; a++)
            {
                w.Write(mp.matParam[a].A);
                w.Write(mp.matParam[a].B);
                w.Write(mp.matParam[a].C);
                w.Write(mp.matParam[a].D);
                w.Write(mp.matParam[a].E);
                w.Write(mp.matParam[a].F);
                w.Write(mp.matParam[a].n1);
                w.Write(mp.matParam[a].n2);
                w.Write(mp.matParam[a].n3);
            }
            // mp.lastMaterialParamIdx is written here, and PutIndizes writes the Model's own
            // lastMaterialParamIdx, so the file holds both values.
            w.Write(mp.lastMaterialParamIdx);
            w.Write(mp.Pref_Interaction_testPeriod);
            w.Write(mp.Pref_Timestep_testPeriod);
            w.Write(mp.Pref_Autosave_testPeriod);
            w.Write(mp.Pref_iActDepthLimit_Value);
            w.Write(mp.Pref_iActDepthLimit_Active);
            w.Write(mp.Pref_iActDepthLimit_Msg);
            w.Write(mp.Pref_dtMaxUser);
            w.Write(mp.Pref_sonarMsgID);
            w.Write(mp.Pref_CloseChain_LinkFactor);
            w.Write(mp.Pref_Assembly_SnapOnDistance);
            w.Write(mp.Pref_Resolution_CalcMass);
            w.Write(mp.Pref_3D_ViewAngle);
            // modelCtr_openGL is the last field of modelParam. gField follows it in the file.
            write_ext3D(w, ref mp.modelCtr_openGL);
        }

        public void read_modelParam(BinaryReader r, ref modelParameter mp)
        {
            int a;
            // Each read must match the size written for that field. cycleNr and the update times
            // are Int64, the counters Int32.
            mp.cycleNr = r.ReadInt64();
            mp.t = r.ReadDouble();
            mp.dt = r.ReadDouble();
            mp.global_friction_static = r.ReadDouble();
            mp.global_friction_sliding = r.ReadDouble();
            mp.frictionActiv = r.ReadBoolean();
            mp.viscosity_Const = r.ReadDouble();
            mp.viscosity_Normal = r.ReadBoolean();
            mp.viscosity_Tangential = r.ReadBoolean();
            mp.viscosity_areaCalcMethod = r.ReadInt32();
            mp.viscosity_distCalcMethod = r.ReadInt32();
            mp.viscosity_distMax = r.ReadDouble();
            mp.viscosity_active = r.ReadBoolean();
            mp.glue_distMaxFac = r.ReadDouble();
            mp.glue_kc = r.ReadDouble();
            mp.glue_active = r.ReadBoolean();
            mp.groupTolIdx = r.ReadInt32();
            mp.unitSystem = (unitSystem_model)r.ReadInt32();
            mp.unitScreen = (unitSystem_length)r.ReadInt32();
            mp.unitWorld = (unitSystem_length)r.ReadInt32();
            mp.facScreen = r.ReadDouble();
            mp.facWorld = r.ReadDouble();
            mp.lastElemGrNr = r.ReadInt32();
            mp.lastObjGrNr = r.ReadInt32();
            mp.gridDensity = r.ReadInt32();
            mp.drawGrid = r.ReadBoolean();
            mp.drawMode = r.ReadInt32();
            mp.snapGrid = r.ReadBoolean();
            mp.snapValue = r.ReadInt32();
            mp.snapUnit = r.ReadDouble();
            mp.updateFrquency_Cycle = r.ReadInt32();
            mp.updateFrquency_Time = r.ReadDouble();
            mp.updateFrequency_CPU = r.ReadDouble();
            mp.updateFrequency_Auto = r.ReadInt32();
            mp.updateMode = r.ReadInt32();
            mp.updateCycleTime = r.ReadInt64();
            mp.updateDrawingTime = r.ReadInt64();
            mp.updateNextDrawCycle = r.ReadInt64();
            mp.updateNextDrawTick = r.ReadInt64();
            // New arrays sized from the file replace the ones mp held. A negative length throws
            // OverflowException, which readModelFile catches.
            mp.wndPos = new cameraPosition[r.ReadInt32()];
            for (a = 0; a < mp.wndPos.Length; a++) read_cameraPosition(r, ref mp.wndPos[a]);
            mp.camPos = new cameraPosition[r.ReadInt32()];
            for (a = 0; a < mp.camPos.Length; a++) read_cameraPosition(r, ref mp.camPos[a]);
            mp.cameraMovement_lastIndex = r.ReadInt32();
            mp.cameraMovement_active = r.ReadBoolean();
            // Array elements are variables, so each material entry is filled in place through
            // mp.matParam[a].
            mp.matParam = new materialParameter[r.ReadInt32()];
            for (a = 0; a < mp.matParam.Length; a++)
            {
                mp.matParam[a].A = r.ReadDouble();
                mp.matParam[a].B = r.ReadDouble();
                mp.matParam[a].C = r.ReadDouble();
                mp.matParam[a].D = r.ReadDouble();
                mp.matParam[a].E = r.ReadDouble();
                mp.matParam[a].F = r.ReadDouble();
                mp.matParam[a].n1 = r.ReadDouble();
                mp.matParam[a].n2 = r.ReadDouble();
                mp.matParam[a].n3 = r.ReadDouble();
            }
            mp.lastMaterialParamIdx = r.ReadInt32();
            mp.Pref_Interaction_testPeriod = r.ReadInt64();
            mp.Pref_Timestep_testPeriod = r.ReadInt64();
            mp.Pref_Autosave_testPeriod = r.ReadInt64();
            mp.Pref_iActDepthLimit_Value = r.ReadDouble();
            mp.Pref_iActDepthLimit_Active = r.ReadBoolean();
            mp.Pref_iActDepthLimit_Msg = r.ReadBoolean();
            mp.Pref_dtMaxUser = r.ReadDouble();
            mp.Pref_sonarMsgID = r.ReadInt32();
            mp.Pref_CloseChain_LinkFactor = r.ReadDouble();
            mp.Pref_Assembly_SnapOnDistance = r.ReadInt32();
            mp.Pref_Resolution_CalcMass = r.ReadInt32();
            mp.Pref_3D_ViewAngle = r.ReadDouble();
            read_ext3D(r, ref mp.modelCtr_openGL);
        }

        public void write_cameraPosition(BinaryWriter w, ref cameraPosition cp)
        {
            // Seven doubles plus a 128-byte matrix make 184 bytes for each camera position.
            w.Write(cp.stepTime);
            w.Write(cp.rotX);
            w.Write(cp.rotY);
            w.Write(cp.rotZ);
            w.Write(cp.posX);
            w.Write(cp.posY);
            w.Write(cp.posZ);
            write_Matrix3D(w, ref cp.mRot);
        }

        public void read_cameraPosition(BinaryReader r, ref cameraPosition cp)
        {
            cp.stepTime = r.ReadDouble();
            cp.rotX = r.ReadDouble();
            cp.rotY = r.ReadDouble();
            cp.rotZ = r.ReadDouble();
            cp.posX = r.ReadDouble();
            cp.posY = r.ReadDouble();
            cp.posZ = r.ReadDouble();
            // A fresh matrix is created first because read_Matrix3D writes into an existing
            // instance.
            cp.mRot = new Matrix3D();
            read_Matrix3D(r, ref cp.mRot);
        }

        public void write_gField(BinaryWriter w, ref gravitationField gf)
        {
            // The field type is cast to int, and the two points use the native 25-byte layout.
            w.Write((int)gf.fldType);
            write_ext3D(w, ref gf.bPt);
            write_ext3D(w, ref gf.normVector);
            w.Write(gf.gamma);
            w.Write(gf.g);
            w.Write(gf.menuIndex);
            w.Write(gf.visibility);
            w.Write(gf.simMember);
            w.Write(gf.inUse);
        }

        public void read_gField(BinaryReader r, ref gravitationField gf)
        {
            // Mirrors write_gField. For an open the result replaces gField, and for a merge it is
            // discarded.
            gf.fldType = (gravitationFieldType)r.ReadInt32();
            read_ext3D(r, ref gf.bPt);
            read_ext3D(r, ref gf.normVector);
            gf.gamma = r.ReadDouble();
            gf.g = r.ReadDouble();
            gf.menuIndex = r.ReadInt32();
            gf.visibility = r.ReadBoolean();
            gf.simMember = r.ReadBoolean();
            gf.inUse = r.ReadBoolean();
        }

        /// <summary>
        /// A body: type, chain and group numbers, table indices, primitive data, link points
        /// kPt[0..nk], control points, position and motion state, material, colour, flags,
        /// interaction settings, rotation and inertia matrices and the quaternion. Selection,
        /// display mode and the interaction neighbour list are not written (run-time state).
        /// </summary>
        public void write_Microbe(BinaryWriter w, Microbe m)
        {
            int a;
            // This order and read_Microbe's must match exactly. The primitive data inside use the
            // export layout, while the points and flags here are native.
            w.Write((int)m.objType);
            w.Write((int)m.primType);
            w.Write(m.objSize);
            w.Write(m.nextObjNr);
            w.Write(m.prevObjNr);
            w.Write(m.iActDirection);
            w.Write(m.objGroupNr);
            w.Write(m.objGroupNr_S1);
            w.Write(m.objGroupNr_S2);
            w.Write(m.objGroupNr_S3);
            w.Write(m.objGroupNr_S4);
            w.Write(m.objLayer);
            w.Write(m.drawingMode);
            w.Write(m.nextObjIdx);
            w.Write(m.prevObjIdx);
            w.Write(m.nElem);
            w.Write(m.elemDataIdx);
            w.Write(m.gridDataIdx);
            w.Write(m.primDataIdx);
            write_primData_Export(w, ref m.primData);
            w.Write(m.nk);
            // Points 0 to nk are written, nk + 1 in all. read_Microbe reads nk from the file and
            // fills the existing kPt array.
            for (a = 0; a <= m.nk; a++) write_ext3D(w, ref m.kPt[a]);
            w.Write(m.ctrlPointsActive);
            w.Write(m.nc);
            // All maxCtrlPointsPerMicrobe control points are written whatever nc is, so the record
            // size does not depend on nc.
            for (a = 0; a < Microbe.maxCtrlPointsPerMicrobe; a++) write_ext3D(w, ref m.ctrlPt[a]);
            write_ext3D(w, ref m.bPt);
            write_ext3D(w, ref m.sPt);
            write_ext3D(w, ref m.cPt);
            write_ext3D(w, ref m.f);
            write_ext3D(w, ref m.f_extern);
            w.Write(m.f_abs);
            w.Write(m.f_extern_abs);
            write_ext3D(w, ref m.dm);
            write_ext3D(w, ref m.dm_extern);
            w.Write(m.dm_abs);
            w.Write(m.dm_extern_abs);
            write_ext3D(w, ref m.alfa);
            w.Write(m.alfa_abs);
            write_ext3D(w, ref m.a);
            write_ext3D(w, ref m.u);
            write_ext3D(w, ref m.omg);
            w.Write(m.omg_abs);
            write_ext3D(w, ref m.ang);
            w.Write(m.ang_abs);
            w.Write(m.angX_locked);
            w.Write(m.angY_locked);
            w.Write(m.angZ_locked);
            w.Write(m.ro);
            w.Write(m.Emodul);
            w.Write(m.M);
            w.Write(m.V);
            write_ext3D(w, ref m.tta);
            w.Write(m.tta_abs);
            w.Write(m.tta_AutoCalc);
            w.Write(m.p);
            w.Write(m.d);
            w.Write(m.kin);
            w.Write(m.rot);
            // A null string is written as empty. BinaryWriter prefixes every string with its
            // length, so it reads back as "" rather than null.
            w.Write(m.name ?? "");
            w.Write(m.material ?? "");
            w.Write(m.matRefNr);
            w.Write(m.c_friction_dynamic);
            w.Write(m.c_friction_static);
            w.Write(m.colorIndex);
            w.Write(m.colorName ?? "");
            w.Write(m.cRed);
            w.Write(m.cGreen);
            w.Write(m.cBlue);
            w.Write(m.cTrans);
            w.Write((int)m.gravity);
            w.Write(m.inUse);
            w.Write(m.visible);
            w.Write(m.wireframe);
            w.Write(m.simMember);
            w.Write(m.hasViscosity);
            w.Write(m.hasFrictionRule);
            w.Write(m.hasGlue);
            w.Write((int)m.friction);
            w.Write(m.iAct);
            w.Write(m.iActDamping);
            w.Write(m.iActMethod);
            w.Write(m.iActAbsorbFactor);
            w.Write(m.iActRules);
            w.Write((int)m.iActMode);
            w.Write(m.c_iActLinear);
            w.Write(m.c_iActQuad);
            w.Write(m.microbeID);
            w.Write(m.fix);
            write_Matrix3D(w, ref m.RT);
            write_Matrix3D(w, ref m.RT_INV);
            write_Matrix3D(w, ref m.Ibody);
            write_Matrix3D(w, ref m.Ibody_INV);
            // The quaternion goes out as x, y, z, w, and read_Microbe reads it back in that order.
            w.Write(m.Q.x);
            w.Write(m.Q.y);
            w.Write(m.Q.z);
            w.Write(m.Q.w);
            w.Write((int)m.objProperty);
            w.Write(m.hasGroupProperty);
        }

        public void read_Microbe(BinaryReader r, Microbe m, int vNr)
        {
            int a;
            // vNr is used only for the primitive data. Every other field has the same layout in
            // all accepted versions.
            m.objType = (objectType)r.ReadInt32();
            m.primType = (primitiveType)r.ReadInt32();
            m.objSize = r.ReadDouble();
            m.nextObjNr = r.ReadInt32();
            m.prevObjNr = r.ReadInt32();
            m.iActDirection = r.ReadInt32();
            m.objGroupNr = r.ReadInt32();
            m.objGroupNr_S1 = r.ReadInt32();
            m.objGroupNr_S2 = r.ReadInt32();
            m.objGroupNr_S3 = r.ReadInt32();
            m.objGroupNr_S4 = r.ReadInt32();
            m.objLayer = r.ReadInt32();
            m.drawingMode = r.ReadInt32();
            m.nextObjIdx = r.ReadInt32();
            m.prevObjIdx = r.ReadInt32();
            m.nElem = r.ReadInt32();
            m.elemDataIdx = r.ReadInt32();
            m.gridDataIdx = r.ReadInt32();
            m.primDataIdx = r.ReadInt32();
            read_primData_Import(r, ref m.primData, vNr);
            m.nk = r.ReadInt32();
            // The array is not reallocated, so an nk at or above kPt.Length throws
            // IndexOutOfRangeException, which readModelFile treats as an unreadable file.
            for (a = 0; a <= m.nk; a++) read_ext3D(r, ref m.kPt[a]);
            m.ctrlPointsActive = r.ReadBoolean();
            m.nc = r.ReadInt32();
            for (a = 0; a < Microbe.maxCtrlPointsPerMicrobe; a++) read_ext3D(r, ref m.ctrlPt[a]);
            read_ext3D(r, ref m.bPt);
            read_ext3D(r, ref m.sPt);
            read_ext3D(r, ref m.cPt);
            read_ext3D(r, ref m.f);
            read_ext3D(r, ref m.f_extern);
            m.f_abs = r.ReadDouble();
            m.f_extern_abs = r.ReadDouble();
            read_ext3D(r, ref m.dm);
            read_ext3D(r, ref m.dm_extern);
            m.dm_abs = r.ReadDouble();
            m.dm_extern_abs = r.ReadDouble();
            read_ext3D(r, ref m.alfa);
            m.alfa_abs = r.ReadDouble();
            read_ext3D(r, ref m.a);
            read_ext3D(r, ref m.u);
            read_ext3D(r, ref m.omg);
            m.omg_abs = r.ReadDouble();
            read_ext3D(r, ref m.ang);
            m.ang_abs = r.ReadDouble();
            m.angX_locked = r.ReadBoolean();
            m.angY_locked = r.ReadBoolean();
            m.angZ_locked = r.ReadBoolean();
            m.ro = r.ReadDouble();
            m.Emodul = r.ReadDouble();
            m.M = r.ReadDouble();
            m.V = r.ReadDouble();
            read_ext3D(r, ref m.tta);
            m.tta_abs = r.ReadDouble();
            m.tta_AutoCalc = r.ReadBoolean();
            m.p = r.ReadDouble();
            m.d = r.ReadDouble();
            m.kin = r.ReadDouble();
            m.rot = r.ReadDouble();
            // Strings come back through ReadString, so names saved as null return as empty
            // strings.
            m.name = r.ReadString();
            m.material = r.ReadString();
            m.matRefNr = r.ReadInt32();
            m.c_friction_dynamic = r.ReadDouble();
            m.c_friction_static = r.ReadDouble();
            m.colorIndex = r.ReadInt32();
            m.colorName = r.ReadString();
            m.cRed = r.ReadInt32();
            m.cGreen = r.ReadInt32();
            m.cBlue = r.ReadInt32();
            m.cTrans = r.ReadInt32();
            m.gravity = (objectGravity)r.ReadInt32();
            m.inUse = r.ReadBoolean();
            m.visible = r.ReadBoolean();
            m.wireframe = r.ReadBoolean();
            m.simMember = r.ReadBoolean();
            m.hasViscosity = r.ReadBoolean();
            m.hasFrictionRule = r.ReadBoolean();
            m.hasGlue = r.ReadBoolean();
            m.friction = (objectFriction)r.ReadInt32();
            m.iAct = r.ReadBoolean();
            m.iActDamping = r.ReadBoolean();
            m.iActMethod = r.ReadInt32();
            m.iActAbsorbFactor = r.ReadDouble();
            m.iActRules = r.ReadBoolean();
            m.iActMode = (interactionMode)r.ReadInt32();
            m.c_iActLinear = r.ReadDouble();
            m.c_iActQuad = r.ReadDouble();
            m.microbeID = r.ReadInt32();
            m.fix = r.ReadBoolean();
            read_Matrix3D(r, ref m.RT);
            read_Matrix3D(r, ref m.RT_INV);
            read_Matrix3D(r, ref m.Ibody);
            read_Matrix3D(r, ref m.Ibody_INV);
            m.Q.x = r.ReadDouble();
            m.Q.y = r.ReadDouble();
            m.Q.z = r.ReadDouble();
            m.Q.w = r.ReadDouble();
            m.objProperty = (objectProperty)r.ReadInt32();
            m.hasGroupProperty = r.ReadBoolean();
        }

        /// <summary>
        /// An SPH particle, like a body without shape data; the neighbour list is run-time state.
        /// </summary>
        public void write_Microbe_SPH(BinaryWriter w, Microbe_SPH m)
        {
            // Compared with a body, this record has no type, supergroup numbers, layer, primitive
            // data, link points, name or material. read_Microbe_SPH must follow this shorter
            // order.
            w.Write(m.objSize);
            w.Write(m.nextObjNr);
            w.Write(m.prevObjNr);
            w.Write(m.objGroupNr);
            w.Write(m.microbeSPH_ID);
            write_ext3D(w, ref m.bPt);
            write_ext3D(w, ref m.f);
            w.Write(m.f_abs);
            write_ext3D(w, ref m.dm);
            w.Write(m.dm_abs);
            write_ext3D(w, ref m.alfa);
            w.Write(m.alfa_abs);
            write_ext3D(w, ref m.a);
            write_ext3D(w, ref m.u);
            write_ext3D(w, ref m.omg);
            w.Write(m.omg_abs);
            write_ext3D(w, ref m.ang);
            w.Write(m.ang_abs);
            w.Write(m.angX_locked);
            w.Write(m.angY_locked);
            w.Write(m.angZ_locked);
            w.Write(m.ro);
            w.Write(m.M);
            w.Write(m.V);
            write_ext3D(w, ref m.tta);
            w.Write(m.tta_abs);
            w.Write(m.p);
            w.Write(m.d);
            w.Write(m.kin);
            w.Write(m.rot);
            w.Write(m.c_friction_dynamic);
            w.Write(m.c_friction_static);
            w.Write(m.colorIndex);
            w.Write(m.cRed);
            w.Write(m.cGreen);
            w.Write(m.cBlue);
            w.Write(m.cTrans);
            w.Write(m.inUse);
            w.Write(m.visible);
            w.Write(m.hasViscosity);
            w.Write(m.hasFrictionRule);
            w.Write(m.hasGlue);
            w.Write((int)m.friction);
            w.Write(m.iActDamping);
            w.Write(m.iActMethod);
            w.Write(m.iActAbsorbFactor);
            w.Write(m.iActRules);
            w.Write((int)m.iActMode);
            w.Write(m.c_iActLinear);
            w.Write(m.c_iActQuad);
            w.Write(m.fix);
            write_Matrix3D(w, ref m.RT);
            write_Matrix3D(w, ref m.RT_INV);
            write_Matrix3D(w, ref m.Ibody);
            write_Matrix3D(w, ref m.Ibody_INV);
            w.Write(m.Q.x);
            w.Write(m.Q.y);
            w.Write(m.Q.z);
            w.Write(m.Q.w);
        }

        public void read_Microbe_SPH(BinaryReader r, Microbe_SPH m)
        {
            m.objSize = r.ReadDouble();
            m.nextObjNr = r.ReadInt32();
            m.prevObjNr = r.ReadInt32();
            m.objGroupNr = r.ReadInt32();
            m.microbeSPH_ID = r.ReadInt32();
            read_ext3D(r, ref m.bPt);
            read_ext3D(r, ref m.f);
            m.f_abs = r.ReadDouble();
            read_ext3D(r, ref m.dm);
            m.dm_abs = r.ReadDouble();
            read_ext3D(r, ref m.alfa);
            m.alfa_abs = r.ReadDouble();
            read_ext3D(r, ref m.a);
            read_ext3D(r, ref m.u);
            read_ext3D(r, ref m.omg);
            m.omg_abs = r.ReadDouble();
            read_ext3D(r, ref m.ang);
            m.ang_abs = r.ReadDouble();
            m.angX_locked = r.ReadBoolean();
            m.angY_locked = r.ReadBoolean();
            m.angZ_locked = r.ReadBoolean();
            m.ro = r.ReadDouble();
            m.M = r.ReadDouble();
            m.V = r.ReadDouble();
            read_ext3D(r, ref m.tta);
            m.tta_abs = r.ReadDouble();
            m.p = r.ReadDouble();
            m.d = r.ReadDouble();
            m.kin = r.ReadDouble();
            m.rot = r.ReadDouble();
            m.c_friction_dynamic = r.ReadDouble();
            m.c_friction_static = r.ReadDouble();
            m.colorIndex = r.ReadInt32();
            m.cRed = r.ReadInt32();
            m.cGreen = r.ReadInt32();
            m.cBlue = r.ReadInt32();
            m.cTrans = r.ReadInt32();
            m.inUse = r.ReadBoolean();
            m.visible = r.ReadBoolean();
            m.hasViscosity = r.ReadBoolean();
            m.hasFrictionRule = r.ReadBoolean();
            m.hasGlue = r.ReadBoolean();
            m.friction = (objectFriction)r.ReadInt32();
            m.iActDamping = r.ReadBoolean();
            m.iActMethod = r.ReadInt32();
            m.iActAbsorbFactor = r.ReadDouble();
            m.iActRules = r.ReadBoolean();
            m.iActMode = (interactionMode)r.ReadInt32();
            m.c_iActLinear = r.ReadDouble();
            m.c_iActQuad = r.ReadDouble();
            m.fix = r.ReadBoolean();
            read_Matrix3D(r, ref m.RT);
            read_Matrix3D(r, ref m.RT_INV);
            read_Matrix3D(r, ref m.Ibody);
            read_Matrix3D(r, ref m.Ibody_INV);
            m.Q.x = r.ReadDouble();
            m.Q.y = r.ReadDouble();
            m.Q.z = r.ReadDouble();
            m.Q.w = r.ReadDouble();
        }

        public void write_Fixpoint(BinaryWriter w, Fixpoint fp)
        {
            // A fixpoint has one link point kPt, unlike a body's kPt array. fixpointID is written
            // last.
            w.Write((int)fp.fType);
            w.Write(fp.fLayer);
            write_ext3D(w, ref fp.bPt);
            write_ext3D(w, ref fp.kPt);
            write_ext3D(w, ref fp.f);
            w.Write(fp.name ?? "");
            w.Write(fp.colorIndex);
            w.Write(fp.colorName ?? "");
            w.Write(fp.cRed);
            w.Write(fp.cGreen);
            w.Write(fp.cBlue);
            w.Write(fp.cTrans);
            w.Write(fp.visible);
            w.Write(fp.simMember);
            w.Write(fp.inUse);
            w.Write(fp.fixpointID);
        }

        public void read_Fixpoint(BinaryReader r, Fixpoint fp)
        {
            fp.fType = (fixpointType)r.ReadInt32();
            fp.fLayer = r.ReadInt32();
            read_ext3D(r, ref fp.bPt);
            read_ext3D(r, ref fp.kPt);
            read_ext3D(r, ref fp.f);
            fp.name = r.ReadString();
            fp.colorIndex = r.ReadInt32();
            fp.colorName = r.ReadString();
            fp.cRed = r.ReadInt32();
            fp.cGreen = r.ReadInt32();
            fp.cBlue = r.ReadInt32();
            fp.cTrans = r.ReadInt32();
            fp.visible = r.ReadBoolean();
            fp.simMember = r.ReadBoolean();
            fp.inUse = r.ReadBoolean();
            fp.fixpointID = r.ReadInt32();
        }

        /// <summary>
        /// A link: type, ends (class, record index, link point slot), constants, rest lengths and
        /// angles, friction, name and colour, strength and material model.
        /// </summary>
        public void write_Link(BinaryWriter w, Link k)
        {
            // class1 and class2 are stored together with obj1 and obj2, and readModelFile uses
            // them to choose the shift base for each end on a merge.
            w.Write((int)k.lType);
            w.Write((int)k.fct);
            w.Write((int)k.utilization);
            w.Write((int)k.class1);
            w.Write((int)k.class2);
            w.Write(k.obj1);
            w.Write(k.obj2);
            w.Write(k.link1);
            w.Write(k.link2);
            w.Write(k.kc);
            w.Write(k.dc);
            w.Write(k.dx);
            w.Write(k.dy);
            w.Write(k.dz);
            w.Write(k.dr);
            w.Write(k.dx1);
            w.Write(k.dy1);
            w.Write(k.dz1);
            w.Write(k.dr1);
            w.Write(k.dist_abs);
            w.Write(k.angle_abs);
            w.Write(k.angleRestrictions);
            w.Write(k.minValue);
            w.Write(k.maxValue);
            w.Write(k.diam);
            w.Write(k.wind);
            w.Write(k.yieldCriterion);
            w.Write(k.dAngle);
            w.Write(k.dAngle_x);
            w.Write(k.dAngle_y);
            w.Write(k.dAngle_z);
            w.Write(k.friction);
            w.Write(k.M_friction);
            w.Write(k.M_propOmg);
            w.Write(k.name ?? "");
            // The colour is stored as a 32-bit ARGB integer. FromArgb restores the value but not
            // the name of a named colour.
            w.Write(k.objColor.ToArgb());
            w.Write(k.strength_0);
            w.Write(k.strength);
            w.Write(k.strength_max);
            w.Write(k.strengthSpecific);
            w.Write(k.strengthUnlimited);
            w.Write(k.criticalStrain);
            w.Write(k.strain_0);
            w.Write(k.strain_max);
            w.Write((int)k.overloadAction);
            w.Write(k.overloadMessageDone);
            w.Write((int)k.matModel);
            w.Write((int)k.yldModel);
            w.Write(k.matParamIdx);
            w.Write(k.inUse);
            w.Write(k.linkID);
        }

        public void read_Link(BinaryReader r, Link k)
        {
            k.lType = (linkType)r.ReadInt32();
            k.fct = (linkFunction)r.ReadInt32();
            k.utilization = (linkUtilization)r.ReadInt32();
            k.class1 = (objectClass)r.ReadInt32();
            k.class2 = (objectClass)r.ReadInt32();
            k.obj1 = r.ReadInt32();
            k.obj2 = r.ReadInt32();
            k.link1 = r.ReadInt32();
            k.link2 = r.ReadInt32();
            k.kc = r.ReadDouble();
            k.dc = r.ReadDouble();
            k.dx = r.ReadDouble();
            k.dy = r.ReadDouble();
            k.dz = r.ReadDouble();
            k.dr = r.ReadDouble();
            k.dx1 = r.ReadDouble();
            k.dy1 = r.ReadDouble();
            k.dz1 = r.ReadDouble();
            k.dr1 = r.ReadDouble();
            k.dist_abs = r.ReadDouble();
            k.angle_abs = r.ReadDouble();
            k.angleRestrictions = r.ReadBoolean();
            k.minValue = r.ReadDouble();
            k.maxValue = r.ReadDouble();
            k.diam = r.ReadDouble();
            k.wind = r.ReadDouble();
            k.yieldCriterion = r.ReadDouble();
            k.dAngle = r.ReadDouble();
            k.dAngle_x = r.ReadDouble();
            k.dAngle_y = r.ReadDouble();
            k.dAngle_z = r.ReadDouble();
            k.friction = r.ReadBoolean();
            k.M_friction = r.ReadDouble();
            k.M_propOmg = r.ReadDouble();
            k.name = r.ReadString();
            // A Color built by FromArgb is never a named colour, even when its value matches one.
            k.objColor = System.Drawing.Color.FromArgb(r.ReadInt32());
            k.strength_0 = r.ReadDouble();
            k.strength = r.ReadDouble();
            k.strength_max = r.ReadDouble();
            k.strengthSpecific = r.ReadDouble();
            k.strengthUnlimited = r.ReadBoolean();
            k.criticalStrain = r.ReadDouble();
            k.strain_0 = r.ReadDouble();
            k.strain_max = r.ReadDouble();
            k.overloadAction = (LinkOverloadAction)r.ReadInt32();
            k.overloadMessageDone = r.ReadBoolean();
            k.matModel = (materialModel)r.ReadInt32();
            k.yldModel = (yieldModel)r.ReadInt32();
            k.matParamIdx = r.ReadInt32();
            k.inUse = r.ReadBoolean();
            k.linkID = r.ReadInt32();
        }

        public void write_Contour(BinaryWriter w, Contour c)
        {
            w.Write((int)c.cType);
            w.Write((int)c.cUse);
            w.Write(c.cLength);
            w.Write(c.inUse);
            w.Write(c.elemDataIdx);
            w.Write(c.polygonDataIdx);
            w.Write(c.stripDataIdx);
            w.Write(c.prevContour);
            w.Write(c.nextContour);
            w.Write(c.contourID);
            w.Write(c.cSign);
            w.Write(c.cAim);
            // normVector is copied into a local so it can be passed by ref. The reader assigns the
            // result back the same way.
            ext3D nv = c.normVector;
            write_ext3D(w, ref nv);
        }

        public void read_Contour(BinaryReader r, Contour c)
        {
            c.cType = (contourType)r.ReadInt32();
            c.cUse = (elementUse)r.ReadInt32();
            c.cLength = r.ReadInt32();
            c.inUse = r.ReadBoolean();
            c.elemDataIdx = r.ReadInt32();
            c.polygonDataIdx = r.ReadInt32();
            c.stripDataIdx = r.ReadInt32();
            c.prevContour = r.ReadInt32();
            c.nextContour = r.ReadInt32();
            c.contourID = r.ReadInt32();
            c.cSign = r.ReadInt32();
            c.cAim = r.ReadInt32();
            ext3D nv = new ext3D();
            read_ext3D(r, ref nv);
            c.normVector = nv;
        }

        public void write_stripData(BinaryWriter w, stripData sd)
        {
            w.Write((int)sd.stripType);
            w.Write((int)sd.stripUse);
            w.Write(sd.stripLength);
            w.Write(sd.stripGroup);
            w.Write(sd.tDataIdx);
            w.Write(sd.inUse);
            w.Write(sd.elemOrient);
            // stripID is written with its own type. read_stripData reads it with ReadInt64, so it
            // takes 8 bytes.
            w.Write(sd.stripID);
            w.Write(sd.prevStripIdx);
            w.Write(sd.nextStripIdx);
        }

        public void read_stripData(BinaryReader r, stripData sd)
        {
            sd.stripType = (stripDataType)r.ReadInt32();
            sd.stripUse = (elementUse)r.ReadInt32();
            sd.stripLength = r.ReadInt32();
            sd.stripGroup = r.ReadInt32();
            sd.tDataIdx = r.ReadInt32();
            sd.inUse = r.ReadBoolean();
            sd.elemOrient = r.ReadInt32();
            // ReadInt64 here and for gridID must match those IDs' 8-byte writes, unlike the Int32
            // IDs of the other records.
            sd.stripID = r.ReadInt64();
            sd.prevStripIdx = r.ReadInt32();
            sd.nextStripIdx = r.ReadInt32();
        }

        /// <summary>
        /// A grid: ny x nx points, then per cell (ny - 1) x (nx - 1) the normal and the two cell
        /// matrices, as ImportGrid sets them up.
        /// </summary>
        public void write_GridData(BinaryWriter w, GridData gd)
        {
            int i, j;
            w.Write((int)gd.grdType);
            w.Write((int)gd.gridUse);
            w.Write(gd.nx);
            w.Write(gd.ny);
            // Points go row by row, ny rows of nx points. For example, nx = 3 and ny = 4 give 12
            // points and (4 - 1) x (3 - 1) = 6 cells.
            for (j = 0; j < gd.ny; j++)
                for (i = 0; i < gd.nx; i++)
                    write_ext3D(w, ref gd.pt[j, i]);
            for (j = 0; j < gd.ny - 1; j++)
                for (i = 0; i < gd.nx - 1; i++)
                {
                    write_ext3D(w, ref gd.normalVec[j, i].pt1);
                    write_ext3D(w, ref gd.normalVec[j, i].pt2);
                    write_Matrix3D(w, ref gd.RT_grid[j, i]);
                    write_Matrix3D(w, ref gd.RT_INV_grid[j, i]);
                }
            w.Write(gd.inUse);
            w.Write(gd.gridID);
            w.Write(gd.prevGridIdx);
            w.Write(gd.nextGridIdx);
        }

        public void read_GridData(BinaryReader r, GridData gd)
        {
            int i, j;
            gd.grdType = (gridType)r.ReadInt32();
            gd.gridUse = (elementUse)r.ReadInt32();
            gd.nx = r.ReadInt32();
            gd.ny = r.ReadInt32();
            // The arrays are allocated only when both sizes are positive. With nx or ny of 0 the
            // loops below do not run at all.
            if (gd.nx > 0 && gd.ny > 0)
            {
                gd.pt = new ext3D[gd.ny, gd.nx];
                gd.normalVec = new PointPair[gd.ny - 1, gd.nx - 1];
                gd.RT_grid = new Matrix3D[gd.ny - 1, gd.nx - 1];
                gd.RT_INV_grid = new Matrix3D[gd.ny - 1, gd.nx - 1];
            }
            for (j = 0; j < gd.ny; j++)
                for (i = 0; i < gd.nx; i++)
                    read_ext3D(r, ref gd.pt[j, i]);
            for (j = 0; j < gd.ny - 1; j++)
                for (i = 0; i < gd.nx - 1; i++)
                {
                    read_ext3D(r, ref gd.normalVec[j, i].pt1);
                    read_ext3D(r, ref gd.normalVec[j, i].pt2);
                    // Each cell gets its own new matrices before read_Matrix3D fills them.
                    gd.RT_grid[j, i] = new Matrix3D();
                    read_Matrix3D(r, ref gd.RT_grid[j, i]);
                    gd.RT_INV_grid[j, i] = new Matrix3D();
                    read_Matrix3D(r, ref gd.RT_INV_grid[j, i]);
                }
            gd.inUse = r.ReadBoolean();
            gd.gridID = r.ReadInt64();
            gd.prevGridIdx = r.ReadInt32();
            gd.nextGridIdx = r.ReadInt32();
        }

        public void write_iActRule(BinaryWriter w, InteractionRule ir)
        {
            // obj1 and obj2 are body indices, which readModelFile shifts by the body base on a
            // merge.
            w.Write(ir.obj1);
            w.Write(ir.obj2);
            w.Write(ir.state);
            w.Write(ir.inUse);
            w.Write(ir.iActRuleID);
        }

        public void read_iActRule(BinaryReader r, InteractionRule ir)
        {
            ir.obj1 = r.ReadInt32();
            ir.obj2 = r.ReadInt32();
            ir.state = r.ReadBoolean();
            ir.inUse = r.ReadBoolean();
            ir.iActRuleID = r.ReadInt32();
        }

        public void write_iActRuleGrp(BinaryWriter w, InteractionRule_Group rg)
        {
            w.Write(rg.obj1);
            w.Write(rg.obj2);
            w.Write(rg.grpNr1);
            w.Write(rg.grpNr2);
            w.Write(rg.refObj1);
            w.Write(rg.refObj2);
            w.Write(rg.state);
            w.Write(rg.inUse);
            // grpLevel is written after the group numbers. On a merge readModelFile uses its tens
            // and units digits to choose the base for grpNr1 and grpNr2.
            w.Write(rg.grpLevel);
            w.Write(rg.iActRuleGrpID);
        }

        public void read_iActRuleGrp(BinaryReader r, InteractionRule_Group rg)
        {
            rg.obj1 = r.ReadInt32();
            rg.obj2 = r.ReadInt32();
            rg.grpNr1 = r.ReadInt32();
            rg.grpNr2 = r.ReadInt32();
            rg.refObj1 = r.ReadInt32();
            rg.refObj2 = r.ReadInt32();
            rg.state = r.ReadBoolean();
            rg.inUse = r.ReadBoolean();
            rg.grpLevel = r.ReadInt32();
            rg.iActRuleGrpID = r.ReadInt32();
        }

        public void write_iActRuleByName(BinaryWriter w, InteractionRule_byName rn)
        {
            w.Write(rn.name1 ?? "");
            w.Write(rn.name2 ?? "");
            // Rules by name hold only names and no indices, so a merge takes them over without
            // shifting.
            w.Write((int)rn.state);
            w.Write(rn.inUse);
            w.Write(rn.activated);
            w.Write(rn.iActRuleByNameID);
        }

        public void read_iActRuleByName(BinaryReader r, InteractionRule_byName rn)
        {
            rn.name1 = r.ReadString();
            rn.name2 = r.ReadString();
            rn.state = (iActModeByName)r.ReadInt32();
            rn.inUse = r.ReadBoolean();
            rn.activated = r.ReadBoolean();
            rn.iActRuleByNameID = r.ReadInt32();
        }

        public void write_FrictionRule(BinaryWriter w, FrictionRule fr)
        {
            // The rule holds both body indices and group numbers. A merge shifts them by different
            // bases.
            w.Write(fr.obj1);
            w.Write(fr.obj2);
            w.Write(fr.group1);
            w.Write(fr.group2);
            w.Write(fr.coeff1);
            w.Write(fr.coeff2);
            w.Write(fr.inUse);
            w.Write(fr.unilateral);
            w.Write(fr.frictRuleID);
        }

        public void read_FrictionRule(BinaryReader r, FrictionRule fr)
        {
            fr.obj1 = r.ReadInt32();
            fr.obj2 = r.ReadInt32();
            fr.group1 = r.ReadInt32();
            fr.group2 = r.ReadInt32();
            fr.coeff1 = r.ReadDouble();
            fr.coeff2 = r.ReadDouble();
            fr.inUse = r.ReadBoolean();
            fr.unilateral = r.ReadBoolean();
            fr.frictRuleID = r.ReadInt32();
        }

        public void write_GroupProperties(BinaryWriter w, GroupProperties gp)
        {
            // The general slots dVar1 to dVar8, iVar1 to iVar4 and bVar1 and bVar2 are written
            // whatever grpType is, so every record has the same size.
            w.Write(gp.grpNr);
            w.Write((int)gp.grpType);
            w.Write(gp.grpName ?? "");
            w.Write(gp.inUse);
            w.Write(gp.grpPropID);
            w.Write(gp.dVar1);
            w.Write(gp.dVar2);
            w.Write(gp.dVar3);
            w.Write(gp.dVar4);
            w.Write(gp.dVar5);
            w.Write(gp.dVar6);
            w.Write(gp.dVar7);
            w.Write(gp.dVar8);
            w.Write(gp.iVar1);
            w.Write(gp.iVar2);
            w.Write(gp.iVar3);
            w.Write(gp.iVar4);
            w.Write(gp.bVar1);
            w.Write(gp.bVar2);
        }

        public void read_GroupProperties(BinaryReader r, GroupProperties gp)
        {
            gp.grpNr = r.ReadInt32();
            gp.grpType = (groupType)r.ReadInt32();
            gp.grpName = r.ReadString();
            gp.inUse = r.ReadBoolean();
            gp.grpPropID = r.ReadInt32();
            gp.dVar1 = r.ReadDouble();
            gp.dVar2 = r.ReadDouble();
            gp.dVar3 = r.ReadDouble();
            gp.dVar4 = r.ReadDouble();
            gp.dVar5 = r.ReadDouble();
            gp.dVar6 = r.ReadDouble();
            gp.dVar7 = r.ReadDouble();
            gp.dVar8 = r.ReadDouble();
            gp.iVar1 = r.ReadInt32();
            gp.iVar2 = r.ReadInt32();
            gp.iVar3 = r.ReadInt32();
            gp.iVar4 = r.ReadInt32();
            gp.bVar1 = r.ReadBoolean();
            gp.bVar2 = r.ReadBoolean();
        }

        /// <summary>
        /// An actuator: its body (bObj, 0 for an actuator between two links), its links, lengths,
        /// speed, force, trigger state, name and colour.
        /// </summary>
        public void write_Actuator(BinaryWriter w, CreateActuator ac)
        {
            // bObj is a body index and kIndex_1 and kIndex_2 are link indices. On a merge they are
            // shifted by the body and link bases.
            w.Write(ac.bObj);
            w.Write(ac.kIndex_1);
            w.Write(ac.kIndex_2);
            w.Write(ac.L0);
            w.Write(ac.Ln);
            w.Write(ac.L1);
            w.Write(ac.LDest);
            w.Write(ac.v0);
            w.Write(ac.F0);
            w.Write(ac.triggerState);
            w.Write(ac.name ?? "");
            w.Write(ac.colorName ?? "");
            w.Write(ac.colorIndex);
            w.Write(ac.cRed);
            w.Write(ac.cGreen);
            w.Write(ac.cBlue);
            w.Write(ac.visible);
            w.Write(ac.inUse);
            w.Write(ac.actuatorID);
        }

        public void read_Actuator(BinaryReader r, CreateActuator ac)
        {
            ac.bObj = r.ReadInt32();
            ac.kIndex_1 = r.ReadInt32();
            ac.kIndex_2 = r.ReadInt32();
            ac.L0 = r.ReadDouble();
            ac.Ln = r.ReadDouble();
            ac.L1 = r.ReadDouble();
            ac.LDest = r.ReadDouble();
            ac.v0 = r.ReadDouble();
            ac.F0 = r.ReadDouble();
            ac.triggerState = r.ReadInt32();
            ac.name = r.ReadString();
            ac.colorName = r.ReadString();
            ac.colorIndex = r.ReadInt32();
            ac.cRed = r.ReadInt32();
            ac.cGreen = r.ReadInt32();
            ac.cBlue = r.ReadInt32();
            ac.visible = r.ReadBoolean();
            ac.inUse = r.ReadBoolean();
            ac.actuatorID = r.ReadInt32();
        }

        public void write_Damper(BinaryWriter w, CreateDamper dp)
        {
            // No damper ID is written here. Only the damperID counter is stored, through
            // PutIndizes.
            w.Write(dp.bObj);
            w.Write(dp.kIndex);
            w.Write(dp.L0);
            w.Write(dp.L1);
            w.Write(dp.dc);
            w.Write(dp.name ?? "");
            w.Write(dp.colorName ?? "");
            w.Write(dp.cRed);
            w.Write(dp.cGreen);
            w.Write(dp.cBlue);
            w.Write(dp.visible);
            w.Write(dp.inUse);
        }

        public void read_Damper(BinaryReader r, CreateDamper dp)
        {
            dp.bObj = r.ReadInt32();
            dp.kIndex = r.ReadInt32();
            dp.L0 = r.ReadDouble();
            dp.L1 = r.ReadDouble();
            dp.dc = r.ReadDouble();
            dp.name = r.ReadString();
            dp.colorName = r.ReadString();
            dp.cRed = r.ReadInt32();
            dp.cGreen = r.ReadInt32();
            dp.cBlue = r.ReadInt32();
            dp.visible = r.ReadBoolean();
            dp.inUse = r.ReadBoolean();
        }

        public void write_CtrlSysFormula(BinaryWriter w, ControlSystem_byFormula cs)
        {
            int a;
            // Each of the three inputs takes five fields, followed by six coefficients. The reader
            // fills the existing arrays, so they need at least three and six entries.
            for (a = 0; a < 3; a++)
            {
                w.Write(cs.Input_objGroup[a]);
                w.Write(cs.Input_objNr[a]);
                w.Write(cs.Input_varNr[a]);
                w.Write(cs.Input_compNr[a]);
                w.Write(cs.Input_str[a] ?? "");
            }
            for (a = 0; a < 6; a++) w.Write(cs.Coeff[a]);
            w.Write(cs.Output_objGroup);
            w.Write(cs.Output_objNr);
            w.Write(cs.Output_varNr);
            w.Write(cs.Output_compNr);
            w.Write(cs.Output_str ?? "");
            w.Write(cs.formulaNr);
            w.Write(cs.minIsActive);
            w.Write(cs.maxIsActive);
            w.Write(cs.minValue);
            w.Write(cs.maxValue);
            w.Write(cs.name ?? "");
            w.Write(cs.inUse);
            w.Write(cs.activated);
            w.Write(cs.ctrlSysFormulaID);
        }

        public void read_CtrlSysFormula(BinaryReader r, ControlSystem_byFormula cs)
        {
            int a;
            for (a = 0; a < 3; a++)
            {
                cs.Input_objGroup[a] = r.ReadInt32();
                cs.Input_objNr[a] = r.ReadInt32();
                cs.Input_varNr[a] = r.ReadInt32();
                cs.Input_compNr[a] = r.ReadInt32();
                cs.Input_str[a] = r.ReadString();
            }
            for (a = 0; a < 6; a++) cs.Coeff[a] = r.ReadDouble();
            cs.Output_objGroup = r.ReadInt32();
            cs.Output_objNr = r.ReadInt32();
            cs.Output_varNr = r.ReadInt32();
            cs.Output_compNr = r.ReadInt32();
            cs.Output_str = r.ReadString();
            cs.formulaNr = r.ReadInt32();
            cs.minIsActive = r.ReadBoolean();
            cs.maxIsActive = r.ReadBoolean();
            cs.minValue = r.ReadDouble();
            cs.maxValue = r.ReadDouble();
            cs.name = r.ReadString();
            cs.inUse = r.ReadBoolean();
            cs.activated = r.ReadBoolean();
            cs.ctrlSysFormulaID = r.ReadInt32();
        }

        public void write_CtrlSystem_Auto(BinaryWriter w, CtrlSystem_Auto ca)
        {
            // receiver_ObjNr and sender_ObjNr are body indices that a merge shifts by the body
            // base.
            w.Write(ca.receiver_ObjNr);
            w.Write(ca.receiver_Var);
            w.Write(ca.receiver_Component);
            w.Write(ca.receiver_ActualValue);
            w.Write(ca.receiver_SollValue);
            w.Write(ca.sender_ObjNr);
            w.Write(ca.sender_Var);
            w.Write(ca.sender_Component);
            w.Write(ca.sender_ActualValue);
            w.Write(ca.sender_StartValue);
            w.Write(ca.direction);
            w.Write(ca.inUse);
            w.Write(ca.activated);
        }

        public void read_CtrlSystem_Auto(BinaryReader r, CtrlSystem_Auto ca)
        {
            ca.receiver_ObjNr = r.ReadInt32();
            ca.receiver_Var = r.ReadInt32();
            ca.receiver_Component = r.ReadInt32();
            ca.receiver_ActualValue = r.ReadDouble();
            ca.receiver_SollValue = r.ReadDouble();
            ca.sender_ObjNr = r.ReadInt32();
            ca.sender_Var = r.ReadInt32();
            ca.sender_Component = r.ReadInt32();
            ca.sender_ActualValue = r.ReadDouble();
            ca.sender_StartValue = r.ReadDouble();
            ca.direction = r.ReadInt32();
            ca.inUse = r.ReadBoolean();
            ca.activated = r.ReadBoolean();
        }

        /// <summary>
        /// A point curve: reference object, variables, the points 0..lastPoint, range, direction,
        /// reference position and flags.
        /// </summary>
        public void write_PointCurve(BinaryWriter w, PointCurve pc)
        {
            int a;
            w.Write(pc.refObj);
            w.Write(pc.apply);
            w.Write(pc.xVarIdx);
            w.Write(pc.yVarIdx);
            w.Write(pc.lastPoint);
            // Points 0 to lastPoint are written in the native 17-byte 2D layout, lastPoint + 1
            // points in all.
            for (a = 0; a <= pc.lastPoint; a++) write_ext2D(w, ref pc.pt[a]);
            w.Write(pc.name ?? "");
            w.Write(pc.range_L);
            w.Write(pc.range_R);
            ext3D dir = pc.direction;
            write_ext3D(w, ref dir);
            // refPosition is copied into a local so it can be passed by ref.
            Matrix3D refPos = pc.refPosition;
            write_Matrix3D(w, ref refPos);
            w.Write(pc.inUse);
            w.Write(pc.activated);
            w.Write(pc.mode);
        }

        public void read_PointCurve(BinaryReader r, PointCurve pc)
        {
            int a;
            pc.refObj = r.ReadInt32();
            pc.apply = r.ReadInt32();
            pc.xVarIdx = r.ReadInt32();
            pc.yVarIdx = r.ReadInt32();
            pc.lastPoint = r.ReadInt32();
            // The existing pt array is filled without being reallocated, so lastPoint must be
            // below its length.
            for (a = 0; a <= pc.lastPoint; a++) read_ext2D(r, ref pc.pt[a]);
            pc.name = r.ReadString();
            pc.range_L = r.ReadDouble();
            pc.range_R = r.ReadDouble();
            ext3D dir = new ext3D();
            read_ext3D(r, ref dir);
            pc.direction = dir;
            Matrix3D refPos = pc.refPosition;
            read_Matrix3D(r, ref refPos);
            pc.inUse = r.ReadBoolean();
            pc.activated = r.ReadBoolean();
            pc.mode = r.ReadInt32();
        }

        public void write_PointCurve_External(BinaryWriter w, PointCurve_External pc)
        {
            int a;
            // The same layout as write_PointCurve, kept in its own table ptCurveExt, which is
            // written and read after ptCurve.
            w.Write(pc.refObj);
            w.Write(pc.apply);
            w.Write(pc.xVarIdx);
            w.Write(pc.yVarIdx);
            w.Write(pc.lastPoint);
            for (a = 0; a <= pc.lastPoint; a++) write_ext2D(w, ref pc.pt[a]);
            w.Write(pc.name ?? "");
            w.Write(pc.range_L);
            w.Write(pc.range_R);
            ext3D dir = pc.direction;
            write_ext3D(w, ref dir);
            Matrix3D refPos = pc.refPosition;
            write_Matrix3D(w, ref refPos);
            w.Write(pc.inUse);
            w.Write(pc.activated);
            w.Write(pc.mode);
        }

        public void read_PointCurve_External(BinaryReader r, PointCurve_External pc)
        {
            int a;
            pc.refObj = r.ReadInt32();
            pc.apply = r.ReadInt32();
            pc.xVarIdx = r.ReadInt32();
            pc.yVarIdx = r.ReadInt32();
            pc.lastPoint = r.ReadInt32();
            for (a = 0; a <= pc.lastPoint; a++) read_ext2D(r, ref pc.pt[a]);
            pc.name = r.ReadString();
            pc.range_L = r.ReadDouble();
            pc.range_R = r.ReadDouble();
            ext3D dir = new ext3D();
            read_ext3D(r, ref dir);
            pc.direction = dir;
            Matrix3D refPos = pc.refPosition;
            read_Matrix3D(r, ref refPos);
            pc.inUse = r.ReadBoolean();
            pc.activated = r.ReadBoolean();
            pc.mode = r.ReadInt32();
        }

        #endregion

        /// <summary>
        /// Edit > Paste (DoPaste): the copies DoCopy left past the last* counters (bodies with their
        /// links, interaction rules, group properties, actuators and dampers) become part of the
        /// model, in use and selected instead of the originals. Relocated (inPlace false), the
        /// pasted bodies are moved along x by the width of the copied set plus twice the largest
        /// object size, so they lie next to the originals. The paste is an undo record
        /// (EVT_OBJECT_PASTE over the pasted bodies). Returns false when nothing was copied.
        /// </summary>
        private static bool doPasteAll(bool inPlace)
        {
            int i;
            // Entries from lastMicrobe + 1 to Count - 1 are the pending body copies.
            int first = lastMicrobe + 1;
            int last = objM.Count - 1;
            double minX, maxX, size;
            ext3D offset = new ext3D(0.0, 0.0, 0.0);

            // Links, rules or group properties that are pending without any body, actuator or
            // damper stay pending, and false is returned.
            if (last < first && actrPtr.Count - 1 <= lastActuator && dampPtr.Count - 1 <= lastDamper)
            {
                return false;
            }

            if (!inPlace && last >= first)
            {
                // For example, copies at x = 2, 5 and 9 with a largest objSize of 1.5 give an
                // offset of 9 - 2 + 3 = 10.
                minX = maxX = objM[first].bPt.x;
                size = 0.0;
                for (i = first; i <= last; i++)
                {
                    if (objM[i].bPt.x < minX) minX = objM[i].bPt.x;
                    if (objM[i].bPt.x > maxX) maxX = objM[i].bPt.x;
                    if (objM[i].objSize > size) size = objM[i].objSize;
                }
                offset.x = maxX - minX + 2.0 * size;
            }

            // The originals are deselected first, so only the pasted bodies end up selected.
            DeselectAll();
            for (i = first; i <= last; i++)
            {
                objM[i].inUse = true;
                objM[i].selected = true;
                if (!inPlace)
                {
                    // offset has only an x part, so y and z of the pasted bodies stay as they were
                    // copied.
                    objM[i].translate((int)macro_code_parameter.MACRO_RELATIVE, offset);
                }
            }

            // Each counter jumps to Count - 1, which takes over all pending entries of these six
            // tables at once. Only bodies are marked in use and selected above.
            lastMicrobe = objM.Count - 1;
            lastLink = objK.Count - 1;
            lastiActRule = iActRule.Count - 1;
            lastGroupProperty = groupProp.Count - 1;
            lastActuator = actrPtr.Count - 1;
            lastDamper = dampPtr.Count - 1;

            if (last >= first)
            {
                // A paste of only actuators or dampers makes no undo line and leaves selectedObj
                // unchanged.
                selectedObj = lastMicrobe;
                Undo.NewEventLine(event_ID.EVT_OBJECT_PASTE, objectClass.OBJECT, first, lastMicrobe, nullPoint_3D, nullPoint_3D, Matrix0, Matrix0, 0, 0, 0, lastMicrobe, 0, undo_Method.EVENT_RECORD_MULTI);
            }
            return true;
        }
    }
}
