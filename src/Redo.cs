using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace sonar
{
	/// <summary>
	/// Each instance is one redo line; Model.lastRedoListLine holds the index of the deepest filled
	/// line, and -1 means the stack is empty.
	/// </summary>
	public class Redo
	{
        /// <summary>
        /// Number of lines in Model.redoList. Once all 16 are filled, PushRedoStack stops growing
        /// and a further push drops the oldest line at index 15.
        /// </summary>
        private const int redoStackSize = 16;
        /// <summary>
        /// Upper bound of most flag loops here (push, pop, flush, copy); selIdx itself is longer,
        /// sized by maxLink.
        /// </summary>
        private const int maxObject = 65536;
        private const int maxLink = 229376;
        private const int maxMultiselection = 0x4;
        /// <summary>
        /// Selection flags indexed by object number. Push and pop copy only part of it: push from
        /// index 1 and pop from index 0, both stopping below maxObject.
        /// </summary>
        public bool[] selIdx = new bool[maxLink];

        /// <summary>
        /// RedoEventLine switches on this value, and NewRedoLine uses it to choose how selIdx is
        /// filled.
        /// </summary>
        public event_ID evtID;
        public objectClass objClass;
        /// <summary>
        /// Object index for single-object events; for a paste, objNr1 and objNr2 are the first and
        /// last pasted index.
        /// </summary>
        public int objNr1;
        public int objNr2;
        /// <summary>
        /// A multi move shifts objects from coord1 to coord2, and a multi rotate turns them around
        /// coord2. Single move, sweep, rotate and several stretches copy coord2 into the object's
        /// base point.
        /// </summary>
        public ext3D coord1;
        public ext3D coord2;
        /// <summary>
        /// RT2 is the matrix applied again by a rotate; RT1 is stored and moved with the line, but
        /// RedoEventLine does not read it.
        /// </summary>
        public Matrix3D RT1;
        public Matrix3D RT2;
        /// <summary>
        /// EVENT_RECORD marks a line about one object (objNr1); EVENT_RECORD_MULTI marks a line
        /// whose objects are flagged in selIdx.
        /// </summary>
        public undo_Method saveMethod;
        /// <summary>
        /// Path of the model snapshot written for a file merge; it is empty for every other event.
        /// </summary>
        public String fileName = new String(' ', 256);
        /// <summary>
        /// Every method here either sets this to an empty string or moves it between lines.
        /// </summary>
        public String macroCmd;
        /// <summary>
        /// d1 is a stretch amount or radius factor; d2 is a new sweep angle or sphere radius. Which
        /// one applies depends on the event and primitive type.
        /// </summary>
        public double d1;
        public double d2;
        /// <summary>
        /// In a stretch, i1 picks the mode (0 for a radius, 1 to 3 for the X, Y or Z page). When i2
        /// == 1 the first radius is used instead of radius2.
        /// </summary>
        public int i1;
        public int i2;

        /// <summary>
        /// Snapshots go to a "sonar Redo" folder under the application's base directory; the
        /// trailing separator lets file names be appended directly.
        /// </summary>
        private static String redoFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sonar Redo") + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Numbers the snapshot files. InitRedoStack resets it to 0, so snapshots written
        /// afterwards reuse names starting again at redo_file_1.snr.
        /// </summary>
        private static int fileCounter;


        public  static bool InitRedoStack()
        {
            // On first use, lines are appended to Model.redoList, so redoList[i] right after Add
            // is the new line only if the list was empty before.
            if (!Model.redoStackActivated)
            {
                for (int i = 0; i < redoStackSize; i++)
                {
                    Model.redoList.Add(new Redo());

                    // Each line gets its own pair of matrices; later code writes into them through
                    // CopyCoeffFrom and Reset and never assigns new ones.
                    Model.redoList[i].RT1 = new Matrix3D();
                    Model.redoList[i].RT1.Reset();
                    Model.redoList[i].RT2 = new Matrix3D();
                    Model.redoList[i].RT2.Reset();

                    for (int j = 0; j < maxObject; j++)
                        Model.redoList[i].selIdx[j] = false;
                }
                // -1 marks the stack as empty, so ExecuteRedoLine only beeps and disables the menu
                // item.
                Model.lastRedoListLine = -1;
            }

            Model.redoList[0].evtID = event_ID.EVT_NO_EVENT;
            Model.redoList[0].objClass = objectClass.NO_CLASS;
            Model.redoList[0].objNr1 = 0;
            Model.redoList[0].objNr2 = 0;

            // Both points get inUse true here; the push and pop copies below never touch inUse.
            Model.redoList[0].coord1.x = 0.0;
            Model.redoList[0].coord1.y = 0.0;
            Model.redoList[0].coord1.z = 0.0;
            Model.redoList[0].coord1.inUse = true;

            Model.redoList[0].coord2.x = 0.0;
            Model.redoList[0].coord2.y = 0.0;
            Model.redoList[0].coord2.z = 0.0;
            Model.redoList[0].coord2.inUse = true;

            Model.redoList[0].RT1.Reset();
            Model.redoList[0].RT2.Reset();

            Model.redoList[0].d1 = 0.0;
            Model.redoList[0].d2 = 0.0;
            Model.redoList[0].i1 = 0;
            Model.redoList[0].i2 = 0;

            Model.redoList[0].saveMethod = undo_Method.NO_SAVEMETHOD;
            Model.redoList[0].fileName = "";
            Model.redoList[0].macroCmd = "";

            fileCounter = 0;

            return true;
        }

        /// <summary>
        /// Records one redoable event as the new top line. The parameters follow the order
        /// PutRedoIntoUndo uses for Undo.NewEventLine; sIdx is not read here.
        /// </summary>
        public static void NewRedoLine
                        (event_ID id,
                         objectClass cls,
                         int idx1,
                         int idx2,
                         ext3D p1,
                         ext3D p2,
                         Matrix3D m1,
                         Matrix3D m2,
                         double d1,
                         double d2,
                         int i1,
                         int i2,
                         int sIdx,
                         undo_Method method)
        {
            // The menu item is enabled first; for events that reach the default case, flushRedo
            // disables it again before returning.
            Model.redoItem.Enabled = true;

            PushRedoStack();

            Model.redoList[0].evtID = id;
            Model.redoList[0].objClass = cls;
            Model.redoList[0].objNr1 = idx1;
            Model.redoList[0].objNr2 = idx2;

            Model.redoList[0].coord1.x = p1.x;
            Model.redoList[0].coord1.y = p1.y;
            Model.redoList[0].coord1.z = p1.z;

            Model.redoList[0].coord2.x = p2.x;
            Model.redoList[0].coord2.y = p2.y;
            Model.redoList[0].coord2.z = p2.z;
            
            Model.redoList[0].RT1.CopyCoeffFrom(m1);
            Model.redoList[0].RT2.CopyCoeffFrom(m2);

            Model.redoList[0].d1 = d1;
            Model.redoList[0].d2 = d2;
            Model.redoList[0].i1 = i1;
            Model.redoList[0].i2 = i2;

            Model.redoList[0].saveMethod = method;
            // Only the file merge case below sets a name.
            Model.redoList[0].fileName = "";
            Model.redoList[0].macroCmd = "";

            switch (id)
            {
	            /* EVENT_RECORDs with selectionVector */
	            case event_ID.EVT_OBJECT_MOVE:
	            case event_ID.EVT_OBJECT_ROTATE:
	            case event_ID.EVT_OBJECT_CLEAR:
	            case event_ID.EVT_OBJECT_STRETCH:
	            case event_ID.EVT_OBJECT_SWEEP:
		            switch (method)
		            {
			            /*	method == EVENT_RECORD, 
				            only a single line (idx1) in lineArray */
			            case undo_Method.EVENT_RECORD:
				            flushIdxArrayLine(0);
                            break;

			            /*	method == EVENT_RECORD_MULTI,
				            multiple lines in lineArray */
			            case undo_Method.EVENT_RECORD_MULTI:
                            copySelectionToIdxArray(cls, 0);
                            break;

                        default:
                            break;
                    }
                    return;


                /* EVENT_RECORDs with selectionVector */
                case event_ID.EVT_LINK_CLEAR:
                case event_ID.EVT_FIXPOINT_CLEAR:
                case event_ID.EVT_CONTOUR_CLEAR:
                case event_ID.EVT_ELEMENT_CLEAR:
		            switch (method)
		            {
			            /*	method == EVENT_RECORD_MULTI,
				            multiple lines in lineArray */
			            case undo_Method.EVENT_RECORD_MULTI:
			                copySelectionToIdxArray(cls, 0);
			                break;

                        default:
                            break;
		            }
		            return;


	            /* EVENT_RECORDs with index1 and tile */
	            case event_ID.EVT_OBJECT_PASTE:
		            // For a multi paste, the flags come from the pasted range idx1..idx2 rather
		            // than from a selection, and i2 becomes Model.selectedObj.
		            switch (method)
		            {
			            /*	method == EVENT_RECORD_MULTI,
				            multiple lines in lineArray */
			            case undo_Method.EVENT_RECORD_MULTI:
			                copyRangeToIdxArray(cls, idx1, idx2);
			                Model.selectedObj = i2;
			                break;

                        default:
                            break;
		            }
		            return;


	            // A merge is not replayed step by step: the current model is saved to a numbered
	            // snapshot, which RedoEventLine loads later. For example, the third merge since
	            // InitRedoStack writes redo_file_3.snr.
	            case event_ID.EVT_FILE_MERGE:
	                fileCounter++;
                    String tmpName = redoFolder + "redo_file_" + fileCounter + ".snr";

                    Model.redoList[0].fileName = tmpName;

                    /* to appease the file-load routines */
                    string savedFileName = Model.modelFileName;
                    // The model name is held in savedFileName and restored right after the save,
                    // so only the snapshot uses this path.
                    Model.modelFileName = Model.redoList[0].fileName;

                    Model m = new Model();
                    m.saveModel();

                    Model.modelFileName = savedFileName;
                    return;


	            // An empty event is pushed and left as written.
	            case event_ID.EVT_NO_EVENT:
		            return;

                /* no multiple selections setable */
                default:
                    // Any event not listed above empties the whole stack, including the line just
                    // pushed, and disables the menu item.
                    flushRedo();
                    return;
            }
        }

        public static void ExecuteRedoLine()
        {
            if (Model.lastRedoListLine >= 0)
            {
                /* Save current event_line into undo_list */
                PutRedoIntoUndo();

                /* and Execute the current event_line */;
                RedoEventLine();

                /* Setup the redoList */;
                PopRedoStack();

                /* and Update all Views. It is sufficient to update "all" views */;
                Model.UpdateAllViews();
            }

            /* set the Redo button */;
            // This is checked after the pop too, so redoing the last remaining line also beeps and
            // disables the item. For example, lastRedoListLine 0 becomes -1 during this call.
            if (Model.lastRedoListLine < 0)
            {
                Model.Beep();
                Model.redoItem.Enabled = false;
            }
        }

        private static void PutRedoIntoUndo()
        {
            Undo.NewEventLine
                            (
                             Model.redoList[0].evtID,
                             Model.redoList[0].objClass,
                             Model.redoList[0].objNr1,
                             Model.redoList[0].objNr2,
                             Model.redoList[0].coord1,
                             Model.redoList[0].coord2,
							 Model.redoList[0].RT1,
							 Model.redoList[0].RT2,
							 Model.redoList[0].d1,
							 Model.redoList[0].d2,
							 Model.redoList[0].i1,
							 Model.redoList[0].i2,
							 0,
                             Model.redoList[0].saveMethod
                            );

            // Indices 1 to maxLink - 1 are copied, a wider range than the maxObject bound used by
            // the redo-side loops.
            for (int i = 1; i < maxLink; i++)
	            Model.evtList[0].selIdx[i] = Model.redoList[0].selIdx[i];
        }

        private static void PushRedoStack() // push down one line in the stack array (0 -> 1, 1 -> 2, ..., 14 -> 15)
        {
            if (Model.lastRedoListLine < (redoStackSize - 1))
                Model.lastRedoListLine++;

            // Runs from the deepest line upward so each line is read before it is overwritten. For
            // example, with lastRedoListLine 2 it becomes 3, and the loop copies 2 to 3, 1 to 2,
            // then 0 to 1.
            for (int i = Model.lastRedoListLine; i > 0; i--)              // copy the stuff !
            {
                Model.redoList[i].evtID    = Model.redoList[i - 1].evtID;
                Model.redoList[i].objClass = Model.redoList[i - 1].objClass;
                Model.redoList[i].objNr1   = Model.redoList[i - 1].objNr1;
                Model.redoList[i].objNr2   = Model.redoList[i - 1].objNr2;

                // Points are copied one component at a time; inUse is not copied.
                Model.redoList[i].coord1.x = Model.redoList[i - 1].coord1.x;
                Model.redoList[i].coord1.y = Model.redoList[i - 1].coord1.y;
                Model.redoList[i].coord1.z = Model.redoList[i - 1].coord1.z;

                Model.redoList[i].coord2.x = Model.redoList[i - 1].coord2.x;
                Model.redoList[i].coord2.y = Model.redoList[i - 1].coord2.y;
                Model.redoList[i].coord2.z = Model.redoList[i - 1].coord2.z;

                Model.redoList[i].RT1.CopyCoeffFrom(Model.redoList[i - 1].RT1);
                Model.redoList[i].RT2.CopyCoeffFrom(Model.redoList[i - 1].RT2);

                Model.redoList[i].d1 = Model.redoList[i - 1].d1;
                Model.redoList[i].d2 = Model.redoList[i - 1].d2;
                Model.redoList[i].i1 = Model.redoList[i - 1].i1;
                Model.redoList[i].i2 = Model.redoList[i - 1].i2;

                // Flags from index 1 to maxObject - 1 are moved; index 0 and everything from
                // maxObject on keep the target line's old values.
                for (int j = 1; j < maxObject; j++)
                	Model.redoList[i].selIdx[j] = Model.redoList[i - 1].selIdx[j];

                Model.redoList[i].saveMethod = Model.redoList[i - 1].saveMethod;
                Model.redoList[i].fileName   = Model.redoList[i - 1].fileName;
                Model.redoList[i].macroCmd   = Model.redoList[i - 1].macroCmd;
            }
        }

        private static void PopRedoStack()
        {
            if (Model.lastRedoListLine >= 0)
            {
                for (int i = 0; i < Model.lastRedoListLine; i++)              // copy the stuff !
                {
                	Model.redoList[i].evtID = Model.redoList[i + 1].evtID;
                	Model.redoList[i].objClass = Model.redoList[i + 1].objClass;
                	Model.redoList[i].objNr1 = Model.redoList[i + 1].objNr1;
                	Model.redoList[i].objNr2 = Model.redoList[i + 1].objNr2;

                	Model.redoList[i].coord1.x = Model.redoList[i + 1].coord1.x;
                	Model.redoList[i].coord1.y = Model.redoList[i + 1].coord1.y;
                	Model.redoList[i].coord1.z = Model.redoList[i + 1].coord1.z;

                	Model.redoList[i].coord2.x = Model.redoList[i + 1].coord2.x;
                	Model.redoList[i].coord2.y = Model.redoList[i + 1].coord2.y;
                	Model.redoList[i].coord2.z = Model.redoList[i + 1].coord2.z;

                	Model.redoList[i].RT1.CopyCoeffFrom(Model.redoList[i + 1].RT1);
                	Model.redoList[i].RT2.CopyCoeffFrom(Model.redoList[i + 1].RT2);

                	Model.redoList[i].d1 = Model.redoList[i + 1].d1;
                	Model.redoList[i].d2 = Model.redoList[i + 1].d2;
                	Model.redoList[i].i1 = Model.redoList[i + 1].i1;
                	Model.redoList[i].i2 = Model.redoList[i + 1].i2;

                    // Unlike PushRedoStack, this copy includes index 0.
                    for (int j = 0; j < maxObject; j++)
                        Model.redoList[i].selIdx[j] = Model.redoList[i + 1].selIdx[j];
                    
                    Model.redoList[i].saveMethod = Model.redoList[i + 1].saveMethod;
                    Model.redoList[i].fileName = Model.redoList[i + 1].fileName;
                    Model.redoList[i].macroCmd = Model.redoList[i + 1].macroCmd;
                }

                Model.lastRedoListLine--;
            }
        }

        private static void RedoEventLine()
        {
            String tmp_fileName;
            Model newModel;
            Matrix3D MT;
            ext3D p = new ext3D();

            // The wait cursor is set here and is not reset anywhere in this method.
            Cursor.Current = Cursors.WaitCursor;

            switch (Model.redoList[0].evtID)
            {
                case event_ID.EVT_CONTOUR_CLEAR:
                    if (Model.redoList[0].objClass != objectClass.CONTOUR)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD_MULTI:
                            // Contours and elements use their own redo_Clear. Once the class
                            // matches, the tree view is rebuilt whatever the saveMethod.
                            for (int i = 1; i <= Model.lastobjCD; i++)
                            {
                                if (Model.redoList[0].selIdx[i])
                                {
                                    Model.objCD[i].redo_Clear();
                                }
                            }
                            break;
                    }
                    ObjectTool.treeView1_setupContourStructure();
                    break;


                case event_ID.EVT_ELEMENT_CLEAR:
                    if (Model.redoList[0].objClass != objectClass.ELEMENT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD_MULTI:
                            for (int i = 1; i <= Model.lastobjED; i++)
                            {
                                if (Model.redoList[0].selIdx[i] == true)
                                {
                                    Model.objED[i].redo_Clear();
                                }
                            }
                            break;
                    }
                    ObjectTool.treeView1_setupElementStructure();
                    break;


                case event_ID.EVT_FIXPOINT_CLEAR:
                    if (Model.redoList[0].objClass != objectClass.FIXPOINT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD_MULTI:
                            // The clear is redone by flipping inUse, not by setting it to false,
                            // so the result depends on the current value: true becomes false,
                            // false becomes true.
                            for (int i = 1; i <= Model.lastFixpoint; i++)
                                if (Model.redoList[0].selIdx[i] == true)
                                    Model.objF[i].inUse = !Model.objF[i].inUse;
                            break;
                    }
                    ObjectTool.treeView1_setupFixpointStructure();
                    break;


                case event_ID.EVT_LINK_CLEAR:
                    if (Model.redoList[0].objClass != objectClass.LINK)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD_MULTI:
                            // Links are flipped the same way as fixpoints.
                            for (int i = 1; i <= Model.lastLink; i++)
                                if (Model.redoList[0].selIdx[i] == true)
                                    Model.objK[i].inUse = !Model.objK[i].inUse;
                            break;
                    }
                    ObjectTool.treeView1_setupLinkStructure();
                    break;


                // Redoes a merge by loading the snapshot written in NewRedoLine.
                // Model.modelFileName holds the snapshot path only during the load.
                case event_ID.EVT_FILE_MERGE:
                    tmp_fileName = Model.modelFileName;
                    Model.modelFileName = Model.redoList[0].fileName;

                    newModel = new Model();
                    newModel.openModel(Mode.LOAD_MODE);

                    // the reload named the snapshot in the title; it names the model again, as
                    // Undo does after its reload
                    Model.modelFileName = tmp_fileName;
                    // The title is set only if at least one view window exists; an empty model
                    // name is shown as unsaved.
                    if (Model.lastViewWindow >= 0)
                        if (tmp_fileName.Length <= 0)
                            Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
                        else
                            Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;
                    break;


                // A paste is never applied again. For a multi object paste the user sees a message
                // and Undo.PopStack is called; PutRedoIntoUndo has already run for this line at
                // that point.
                case event_ID.EVT_OBJECT_PASTE:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    if (Model.redoList[0].saveMethod != undo_Method.EVENT_RECORD_MULTI)
                        break;

                    MessageBox.Show("sorry, REDO is not applicable at this point.\nplease repeat this operation manually.",
                                            "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Undo.PopStack();
                    break;


                case event_ID.EVT_OBJECT_CLEAR:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        // A single clear uses objNr1; a multi clear walks every flagged object up
                        // to Model.lastMicrobe.
                        case undo_Method.EVENT_RECORD:
                            Model.objM[Model.redoList[0].objNr1].redoClear();
                            break;

                        case undo_Method.EVENT_RECORD_MULTI:
                            for (int i = 1; i <= Model.lastMicrobe; i++)
                                if (Model.redoList[0].selIdx[i] == true)
                                    Model.objM[i].redoClear();
                            break;
                    }
                    ObjectTool.treeView1_setupObjectStructure();
                    break;


                case event_ID.EVT_OBJECT_MOVE:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD:
                            // A single move sets the base point to the recorded end point coord2.
                            Model.objM[Model.redoList[0].objNr1].bPt = Model.redoList[0].coord2;
                            break;

                        case undo_Method.EVENT_RECORD_MULTI:
                            for (int i = 1; i <= Model.lastMicrobe; i++)
                                if (Model.redoList[0].selIdx[i] == true)
                                {
                                    // A multi move shifts each flagged object by coord2 - coord1.
                                    // For example, coord1.x 1 and coord2.x 4 give difx -3, so
                                    // bPt.x grows by 3; the difference is recomputed on every pass
                                    // but is the same for all objects.
                                    double difx = Model.redoList[0].coord1.x - Model.redoList[0].coord2.x;
                                    double dify = Model.redoList[0].coord1.y - Model.redoList[0].coord2.y;
                                    double difz = Model.redoList[0].coord1.z - Model.redoList[0].coord2.z;

                                    Model.objM[i].bPt.x -= difx;
                                    Model.objM[i].bPt.y -= dify;
                                    Model.objM[i].bPt.z -= difz;
                                }
                            break;
                    }
                    break;


                case event_ID.EVT_OBJECT_SWEEP:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD:
                            // Only single lines are handled. d2 is written as the sweep angle
                            // before the centre of mass and moment of inertia are recomputed, and
                            // coord2 becomes the base point.
                            Model.objM[Model.redoList[0].objNr1].primData.sweepAngle = Model.redoList[0].d2;
                            Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                            Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                            Model.objM[Model.redoList[0].objNr1].bPt = Model.redoList[0].coord2;
                            break;
                    }
                    break;


                case event_ID.EVT_OBJECT_STRETCH:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD:
                            // i1 == 0 redoes a radius change; 1 to 3 redo a stretch along the X, Y
                            // or Z page; any other value does nothing.
                            switch (Model.redoList[0].i1)
                            {
                                case 0:     // r_sphere, r_cyl, r_cone (bottom), r_tube (inner)
                                    switch (Model.objM[Model.redoList[0].objNr1].primType)
                                    {
                                        // These types have no radius to change here.
                                        case primitiveType.CUBOID:
                                        case primitiveType.GRID4:
                                        case primitiveType.SWEEP_LA:
                                        case primitiveType.TUBE_SURFACE:
                                        case primitiveType.PRISM_LINE_ARC:
                                        case primitiveType.FRUSTUM:
                                            break;

                                        // A sphere takes d2 as its new radius and size directly,
                                        // while the types below scale a radius by the factor d1.
                                        case primitiveType.SPHERE:
                                            Model.objM[Model.redoList[0].objNr1].primData.radius = Model.redoList[0].d2;
                                            Model.objM[Model.redoList[0].objNr1].objSize = Model.redoList[0].d2;
                                            Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.CYLINDER_BEVELLED:
                                            // i1 is always 0 in this branch, so the radius is
                                            // always scaled. For example, radius 2 with d1 1.5
                                            // gives 3.
                                            if (Model.redoList[0].i1 == 0)
                                            {
                                                Model.objM[Model.redoList[0].objNr1].primData.radius *= Model.redoList[0].d1;
                                                Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                                Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            }
                                            break;

                                        case primitiveType.CONE:
                                            if (Model.redoList[0].i1 == 0)
                                            {
                                                // i2 == 1 scales the first radius; any other value
                                                // scales radius2.
                                                if (Model.redoList[0].i2 == 1)
                                                    Model.objM[Model.redoList[0].objNr1].primData.radius *= Model.redoList[0].d1;
                                                else
                                                    Model.objM[Model.redoList[0].objNr1].primData.radius2 *= Model.redoList[0].d1;

                                                Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                                Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            }
                                            break;

                                        case primitiveType.TUBE:
                                            // A zero factor leaves the object unchanged.
                                            if (Model.redoList[0].d1 == 0.0)
                                                break;      // division by zero !

                                            if (Model.redoList[0].i2 == 1)
                                                Model.objM[Model.redoList[0].objNr1].primData.radius *= Model.redoList[0].d1;
                                            else
                                                Model.objM[Model.redoList[0].objNr1].primData.radius2 *= Model.redoList[0].d1;

                                            Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            break;

                                        case primitiveType.TUBE_SEGMENT:
                                            if (Model.redoList[0].d1 == 0.0)
                                                break;      // division by zero !

                                            if (Model.redoList[0].i2 == 1)
                                                Model.objM[Model.redoList[0].objNr1].primData.radius *= Model.redoList[0].d1;
                                            else
                                                Model.objM[Model.redoList[0].objNr1].primData.radius2 *= Model.redoList[0].d1;

                                            Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            // Tube segments and tori also take coord2 as base
                                            // point; plain tubes do not.
                                            Model.objM[Model.redoList[0].objNr1].bPt = Model.redoList[0].coord2;
                                            break;

                                        case primitiveType.TORUS_SEGMENT:
                                        case primitiveType.TORUS:
                                        case primitiveType.TORUS_SEGMENT_2:
                                            if (Model.redoList[0].d1 == 0.0)
                                                break;      // division by zero !

                                            if (Model.redoList[0].i2 == 1)
                                                Model.objM[Model.redoList[0].objNr1].primData.radius *= Model.redoList[0].d1;
                                            else
                                                Model.objM[Model.redoList[0].objNr1].primData.radius2 *= Model.redoList[0].d1;

                                            Model.objM[Model.redoList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.redoList[0].objNr1].setMomentOfInertia();
                                            Model.objM[Model.redoList[0].objNr1].bPt = Model.redoList[0].coord2;
                                            break;
                                    }
                                    break;

                                case 1:     // IN3_PAGE_STRETCH_O_X
                                case 2:     // IN3_PAGE_STRETCH_O_Y
                                case 3:     // IN3_PAGE_STRETCH_O_Z

                                    switch (Model.objM[Model.evtList[0].objNr1].primType)
                                    {
                                        // An axis stretch leaves these types unchanged.
                                        case primitiveType.PRISM:
                                        case primitiveType.PRISM_QUAD_STRIP:
                                        case primitiveType.TWIST:
                                        case primitiveType.TORUS_SEGMENT_2:
                                        case primitiveType.FRUSTUM:
                                            break;

                                        case primitiveType.CYLINDER:
                                        case primitiveType.TUBE:
                                        case primitiveType.TUBE_SEGMENT:
                                        case primitiveType.CYLINDER_BEVELLED:
                                            // Whatever axis i1 names, these types grow along z:
                                            // size.z grows by d1 and each end moves out by d1/2.
                                            // For example, d1 2 moves basisPt.z down by 1 and
                                            // topPt.z up by 1.
                                            Model.objM[Model.redoList[0].objNr1].primData.size.z += Model.redoList[0].d1;
                                            Model.objM[Model.redoList[0].objNr1].primData.basisPt.z -= 0.5 * Model.redoList[0].d1;
                                            Model.objM[Model.redoList[0].objNr1].primData.topPt.z += 0.5 * Model.redoList[0].d1;
                                            Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
                                            Model.objM[Model.evtList[0].objNr1].bPt = Model.redoList[0].coord2;
                                            break;


                                        case primitiveType.CONE:
                                            Model.objM[Model.redoList[0].objNr1].primData.size.z += Model.redoList[0].d1;
                                            Model.objM[Model.redoList[0].objNr1].primData.basisPt.z -= 0.5 * Model.redoList[0].d1;
                                            Model.objM[Model.redoList[0].objNr1].primData.topPt.z += 0.5 * Model.redoList[0].d1;
                                            Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
                                            Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
                                            Model.objM[Model.evtList[0].objNr1].bPt = Model.redoList[0].coord2;
                                            break;

                                        // A cuboid is changed point by point: its size grows by d1
                                        // on the chosen axis, and each of the 24 surface points
                                        // moves by half of d1.
                                        case primitiveType.CUBOID:
                                            {
                                                Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord2;

                                                // For example, d1 2 gives half 1, so the size grows
                                                // by 2 and every point moves by 1.
                                                double half = 0.5 * Model.evtList[0].d1;

                                                switch (Model.evtList[0].i1)
                                                {
                                                    // For X, every point of s3 moves by -half and every
                                                    // point of s4 by +half; the other four faces have
                                                    // two points moved each way, so they widen.
                                                    case 1:         // IN3_PAGE_STRETCH_O_X
                                                        Model.objM[Model.evtList[0].objNr1].primData.size.x += 2.0 * half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.x += half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.x -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.x -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.x += half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.x -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.x += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.x -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.x += half;
                                                        break;

                                                    // For Y, every point of s5 moves by +half and every
                                                    // point of s6 by -half; the other faces have two
                                                    // points moved each way.
                                                    case 2:         // IN3_PAGE_STRETCH_O_Y
                                                        Model.objM[Model.evtList[0].objNr1].primData.size.y += 2.0 * half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.y -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.y -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.y -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.y -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.y += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.y += half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.y -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.y -= half;
                                                        break;

                                                    // For Z, every point of s1 moves by +half and every
                                                    // point of s2 by -half; the other faces have two
                                                    // points moved each way.
                                                    case 3:         // IN3_PAGE_STRETCH_O_Z
                                                        Model.objM[Model.evtList[0].objNr1].primData.size.z += 2.0 * half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.z += half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.z -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.z += half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.z -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.z -= half;

                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.z += half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.z -= half;
                                                        Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.z -= half;
                                                        break;
                                                }
                                                // Centre of mass and moment of inertia are
                                                // recomputed only after all points have moved.
                                                Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
                                                Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;


                case event_ID.EVT_OBJECT_ROTATE:
                    if (Model.redoList[0].objClass != objectClass.OBJECT)
                        break;

                    switch (Model.redoList[0].saveMethod)
                    {
                        case undo_Method.EVENT_RECORD:
                            // A single rotate sets the object's matrix from RT2, sets its inverse
                            // from RT2 and inverts it, and takes coord2 as the base point.
                            Model.objM[Model.redoList[0].objNr1].RT.CopyCoeffFrom(Model.redoList[0].RT2);
                            Model.objM[Model.redoList[0].objNr1].RT_INV.CopyCoeffFrom(Model.redoList[0].RT2);
                            Model.objM[Model.redoList[0].objNr1].RT_INV.Invert();
							Model.objM[Model.redoList[0].objNr1].bPt = Model.redoList[0].coord2;
                            break;

                        case undo_Method.EVENT_RECORD_MULTI:
                            // A multi rotate works on its own copy of RT2.
                            MT = new Matrix3D();
                            MT.CopyCoeffFrom(Model.redoList[0].RT2);

                            for (int i = 1; i <= Model.lastMicrobe; i++)
                                if (Model.redoList[0].selIdx[i] == true)
                                {
                                    // Each flagged object's matrix is multiplied by MT, with that
                                    // matrix as both first operand and target; the inverse is then
                                    // rebuilt from the result.
                                    Model.objM[i].RT.Multiply(Model.objM[i].RT, MT);
                                    Model.objM[i].RT_INV.CopyCoeffFrom(Model.objM[i].RT);
                                    Model.objM[i].RT_INV.Invert();

                                    // The base point is turned around coord2: it is taken relative
                                    // to coord2, transformed by MT, then added back. For example,
                                    // coord2 (5,0,0) and bPt (6,0,0) give p (1,0,0) before the
                                    // transform; p is refilled on every pass.
                                    p.x = Model.objM[i].bPt.x - Model.redoList[0].coord2.x;
                                    p.y = Model.objM[i].bPt.y - Model.redoList[0].coord2.y;
                                    p.z = Model.objM[i].bPt.z - Model.redoList[0].coord2.z;
                                    p.inUse = true;

                                    p = MT.TransformCoord(p);

                                    Model.objM[i].bPt.x = Model.redoList[0].coord2.x + p.x;
                                    Model.objM[i].bPt.y = Model.redoList[0].coord2.y + p.y;
                                    Model.objM[i].bPt.z = Model.redoList[0].coord2.z + p.z;
                                }
                            break;
                    }
                    break;


                // Empty lines and any other event only beep.
                case event_ID.EVT_NO_EVENT:
                    Model.Beep();
                    break;

                default:
                    Model.Beep();
                    break;
            }
        }


		/// <summary>
		/// Copies the flags of Model.evtList[0] into the given line for indices 1 through
		/// maxObject; objCls is not read.
		/// </summary>
		private static void copySelectionToIdxArray(objectClass objCls, int lineNr)
		{
            for (int i = 1; i <= maxObject; i++)
				Model.redoList[lineNr].selIdx[i] = Model.evtList[0].selIdx[i];
		}

        private static void copyRangeToIdxArray(objectClass objCls, int i1, int i2)
		{
			switch (objCls)
			{
				case objectClass.OBJECT:
				case objectClass.LINK:
				case objectClass.FIXPOINT:
				case objectClass.ELEMENT:
				case objectClass.CONTOUR:
					for (int i = 1; i < i1; i++)
						Model.redoList[0].selIdx[i] = false;

					for (int i = i1; i <= i2; i++)
						Model.redoList[0].selIdx[i] = true;
					break;
			}
		}

		/// <summary>
		/// Clears flags 0 to maxObject - 1 of one line.
		/// </summary>
		private static void flushIdxArrayLine(int lineNr)
		{
            for (int i = 0; i < maxObject; i++)
				Model.redoList[lineNr].selIdx[i] = false;
		}

		/// <summary>
		/// Empties the redo stack: the count goes to -1, the menu item is disabled, and every line
		/// is reset to an empty entry with cleared flags.
		/// </summary>
		public static void flushRedo()
		{
			Model.lastRedoListLine = -1;
            Model.redoItem.Enabled = false;

            for (int i = 0; i < redoStackSize; i++)
			{
				Model.redoList[i].evtID = event_ID.EVT_NO_EVENT;
				Model.redoList[i].objClass = objectClass.NO_CLASS;
				Model.redoList[i].objNr1 = 0;
				Model.redoList[i].objNr2 = 0;

				Model.redoList[i].coord1.x = 0.0;
				Model.redoList[i].coord1.y = 0.0;
				Model.redoList[i].coord1.z = 0.0;
				Model.redoList[i].coord1.inUse = true;

				Model.redoList[i].coord2.x = 0.0;
				Model.redoList[i].coord2.y = 0.0;
				Model.redoList[i].coord2.z = 0.0;
				Model.redoList[i].coord2.inUse = true;

				Model.redoList[i].RT1.Reset();
				Model.redoList[i].RT2.Reset();

				Model.redoList[i].d1 = 0.0;
				Model.redoList[i].d2 = 0.0;
				Model.redoList[i].i1 = 0;
				Model.redoList[i].i2 = 0;

				Model.redoList[i].saveMethod = undo_Method.NO_SAVEMETHOD;
				Model.redoList[i].fileName = "";
				Model.redoList[i].macroCmd = "";

                for (int j = 0; j < maxObject; j++)
					Model.redoList[i].selIdx[j] = false;
			}
		}
	}
}
