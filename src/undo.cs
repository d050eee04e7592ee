using System.Windows.Forms;

namespace sonar
{
	public class Undo
	{
        /// <summary>
        /// Folder for the model snapshots written before a paste or merge; the trailing separator
        /// lets a file name be appended by plain string concatenation.
        /// </summary>
        private static string undoFolder = System.IO.Path.Combine(EditPreferences.sonarLabFolder, "Undo") + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// Folder for the snapshots PutUndoIntoRedo writes, so a status-file undo can be redone
        /// from the state it replaced.
        /// </summary>
        private static string redoFolder = System.IO.Path.Combine(EditPreferences.sonarLabFolder, "Redo") + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Number of records in the stack; lastEvtListLine therefore ranges from -1 to 15.
        /// </summary>
        const int undoStackSize = 16;
		/// <summary>
		/// Number of mask entries that the clear, push and pop loops touch; the mask array itself
		/// is maxLink long.
		/// </summary>
		const int maxObject = 65536;
		/// <summary>
		/// Length of each record's selIdx mask.
		/// </summary>
		const int maxLink = 229376;
		const int maxMultiselection = 4;
		
		/// <summary>
		/// Public fields of one stack record; static methods write them field by field into records
		/// that already exist, rather than replacing the records.
		/// </summary>
		public event_ID evtID;				//type of event
		public objectClass objClass;
		/// <summary>
		/// For range records objNr1..objNr2 is the inclusive index range of the affected items;
		/// single records use objNr1 only.
		/// </summary>
		public int objNr1, objNr2;
		/// <summary>
		/// For a multi move, coord1 - coord2 is the offset the undo adds back; for a multi rotate,
		/// coord2 is the pivot; single records keep the old base point in coord1.
		/// </summary>
		public ext3D coord1, coord2;
		/// <summary>
		/// RT1 holds the rotation to restore for a single rotate; RT2 holds the rotation a multi
		/// rotate applied, which the undo inverts.
		/// </summary>
		public Matrix3D RT1, RT2;
		/// <summary>
		/// Mask indexed by item number; the selection and range copies start at index 1, so entry 0
		/// is only set by the clear loops.
		/// </summary>
		public bool[] selIdx = new bool[maxLink];
		public undo_Method saveMethod;
		/// <summary>
		/// Holds the snapshot path for status-file and merge records, and is empty otherwise once a
		/// record has been written.
		/// </summary>
		public string fileName = new string(' ',256);
		public string macroCmd;
		/// <summary>
		/// For a sweep d1 is the old angle; for a stretch it is a radius, a scale factor or a
		/// length change, depending on i1 and the primitive type.
		/// </summary>
		public double d1, d2;
		/// <summary>
		/// For a stretch, i1 picks the radial case (0) or an axis (1 to 3) and i2 == 1 picks radius
		/// over radius2; for a range paste, i2 becomes Model.selectedObj.
		/// </summary>
		public int i1, i2;
		
// -------------------- undo functions ------------------
		//*************************************************************
		public static bool InitUndoStack()
		{
		// Initializes the undo stack.

			if (Model.undoStackActivated == false)
				{
					// The 16 records are created only while Model.undoStackActivated is false;
					// each gets its own matrices and a cleared mask.
					for (int idx = 0; idx < undoStackSize; idx++)
						{
							Model.evtList.Add(new Undo());
							Model.evtList[idx].RT1 = new Matrix3D();
							Model.evtList[idx].RT1.Reset();
							Model.evtList[idx].RT2 = new Matrix3D();
							Model.evtList[idx].RT2.Reset();
							for (int i = 0; i < maxObject; i++)
									Model.evtList[idx].selIdx[i] = false;
						}
					// -1 marks an empty stack, so PushStack's first call moves it to 0 without
					// copying any line.
					Model.lastEvtListLine = -1;			// there are no events
				}

		//initialise the line-0 position --------------------------

			Model.evtList[0].evtID = default(event_ID);
			Model.evtList[0].objClass = objectClass.NO_CLASS;
			Model.evtList[0].objNr1 = 0;
			Model.evtList[0].objNr2 = 0;
			Model.evtList[0].coord1.x = 0.0f;
			Model.evtList[0].coord1.y = 0.0f;
			Model.evtList[0].coord1.z = 0.0f;
			Model.evtList[0].coord1.inUse = true;
			Model.evtList[0].coord2.x = 0.0f;
			Model.evtList[0].coord2.y = 0.0f;
			Model.evtList[0].coord2.z = 0.0f;
			Model.evtList[0].coord2.inUse = true;
			Model.evtList[0].RT1.Reset();
			Model.evtList[0].RT2.Reset();
			Model.evtList[0].saveMethod = undo_Method.NO_SAVEMETHOD;
			Model.evtList[0].fileName = "";
			Model.evtList[0].macroCmd = "";
			Model.evtList[0].d1 = 0.0;
			Model.evtList[0].d2 = 0.0;
			Model.evtList[0].i1 = 0;
			Model.evtList[0].i2 = 0;

		// Snapshot numbering restarts, so the next snapshot is named undo_file_1.snr again; the
		// method always returns true.
		fileCounter = 0;
		return true;
		}
		//*************************************************************
		public static void NewEventLine(
			event_ID id,						//type of event
			objectClass cls,					//class of object addressed
			int idx1, int idx2,					//address of objects
			ext3D p1, ext3D p2,					//objt structure data
			Matrix3D m1, Matrix3D m2,				//objt structure data
			double d1, double d2,				//objt structure data
			int i1, int i2, int sIdx,			//objt structure data
			undo_Method method)					//method of data saving in undo stack
		{
		// Saves type of event, address and event data in the stack line 0.
		// This structure therefore always must follow the edit operation.

			Model.undoItem.Enabled = true;
			PushStack();
			
			// Coordinates are written component by component, so the inUse flags of coord1 and
			// coord2 keep their earlier values; fileName and macroCmd are emptied here and are set
			// again only by the snapshot cases below.
			Model.evtList[0].evtID = id;
			Model.evtList[0].objClass = cls;
			Model.evtList[0].objNr1 = idx1;
			Model.evtList[0].objNr2 = idx2;
			Model.evtList[0].coord1.x = p1.x;
			Model.evtList[0].coord1.y = p1.y;
			Model.evtList[0].coord1.z = p1.z;
			Model.evtList[0].coord2.x = p2.x;
			Model.evtList[0].coord2.y = p2.y;
			Model.evtList[0].coord2.z = p2.z;
			Model.evtList[0].RT1.CopyCoeffFrom(m1);
			Model.evtList[0].RT2.CopyCoeffFrom(m2);
			Model.evtList[0].saveMethod = method;
			Model.evtList[0].fileName = "";
			Model.evtList[0].macroCmd = "";
			Model.evtList[0].d1 = d1;
			Model.evtList[0].d2 = d2;
			Model.evtList[0].i1 = i1;
			Model.evtList[0].i2 = i2;

			//record selIdx[i] for single and multi undo versions
			switch (id)
			{
				// Undoing a new item clears the objNr1..objNr2 range rather than reading the mask;
				// a multi record also marks that range, e.g. idx1 = 5 and idx2 = 7 set selIdx[5],
				// [6] and [7].
				case event_ID.EVT_OBJECT_NEW:
				case event_ID.EVT_ACTUATOR_NEW:
				case event_ID.EVT_DAMPER_NEW:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (int i = idx1; i <= idx2; i++)
								Model.evtList[0].selIdx[i] = true;
							break;
					}
					break;
				// A multi move stores the current selection of class cls, because the undo shifts
				// every marked item by the recorded offset.
				case event_ID.EVT_OBJECT_MOVE:
				case event_ID.EVT_ACTUATOR_MOVE:
				case event_ID.EVT_DAMPER_MOVE:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				// A rotation is recorded in the same way as a move: a single record clears the
				// mask and a multi record stores the current selection.
				case event_ID.EVT_OBJECT_ROTATE:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				// Stretch and sweep are recorded for single objects only, so only EVENT_RECORD
				// clears the mask.
				case event_ID.EVT_OBJECT_STRETCH:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
					}
					break;
				case event_ID.EVT_OBJECT_SWEEP:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
					}
					break;
				case event_ID.EVT_OBJECT_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				// A range paste marks the pasted index range, so its undo can disable the links
				// and rules that touch those items; a status-file paste saves the whole model
				// instead.
				case event_ID.EVT_OBJECT_PASTE:
				case event_ID.EVT_ACTUATOR_PASTE:
				case event_ID.EVT_DAMPER_PASTE:
					switch (method)
					{
						// Every index below idx1 is cleared and idx1..idx2 is marked, which makes
						// the mask exactly the pasted range up to idx2.
						case undo_Method.EVENT_RECORD_MULTI:
							copyRangeToIdxArray(cls, idx1, idx2);
							Model.selectedObj = i2;
							break;
						case undo_Method.STATUS_FILE:
							// The counter is shared with the redo snapshots, so the numbers rise
							// across both folders, e.g. undo_file_1.snr followed by
							// redo_file_2.snr.
							fileCounter += 1;
							Model.evtList[0].fileName = undoFolder + "undo_file_" + fileCounter.ToString() + ".snr";
							// The model is saved while Model.modelFileName points at the snapshot
							// path and is then switched back, so the user's file name is not
							// replaced by the snapshot path.
							string backupName = Model.modelFileName;					//for saves, first adjust the standard name
							Model.modelFileName = Model.evtList[0].fileName;
							Model model = new Model();
							model.saveModel();
							Model.modelFileName = backupName;							//then insert the original standard name again
							// The title of the first view window is rewritten after the swap; an
							// empty saved name shows it as unsaved.
							if (Model.lastViewWindow >= 0)								//if there is a view window display it
								if (backupName.Length <= 0)
									Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
								else
									Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;  
							break;
					}
					break;
				// A merge is always snapshotted, whatever method is passed, because its undo
				// reloads the model from this file.
				case event_ID.EVT_FILE_MERGE:
					fileCounter += 1;
					Model.evtList[0].fileName = undoFolder + "undo_file_" + fileCounter.ToString() + ".snr";
					string backupNameM = Model.modelFileName;					//for saves, first adjust the standard name
					Model.modelFileName = Model.evtList[0].fileName;
					Model modelM = new Model();
					modelM.saveModel();
					Model.modelFileName = backupNameM;							//then insert the original standard name again
					if (Model.lastViewWindow >= 0)								//if there is a view window display it
						if (backupNameM.Length <= 0)
							Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
						else
							Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;  
					break;
				// Link, fixpoint, contour and element clears are recorded only as multi records,
				// storing the selection that was cleared.
				case event_ID.EVT_LINK_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				case event_ID.EVT_FIXPOINT_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				case event_ID.EVT_CONTOUR_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				case event_ID.EVT_ELEMENT_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD_MULTI:
							copySelectionToIdxArray(cls, 0);
							break;
					}
					break;
				// A single point-curve clear needs only objNr1 in its undo, so the mask is
				// cleared.
				case event_ID.EVT_POINTCURVEEXT_CLEAR:
					switch (method)
					{
						case undo_Method.EVENT_RECORD:
							flushIdxArrayLine(0);
							break;
					}
					break;
				// An empty event still occupies a stack line; undoing it only beeps.
				case event_ID.EVT_NO_EVENT:
					break;
				// Any event id without a case here wipes both stacks, so the record just written
				// is discarded and the Undo item enabled above is disabled again.
				default:
					flushUndo();
					break;
			}
		}
	//************************************************************
		public static void ExecuteEventLine()
		{
		// Searches the last valid event line and executes the event structure.

			if (Model.lastEvtListLine >= 0)
			{
				PutUndoIntoRedo();
				UndoEventLine();
				PopStack();
				Model.UpdateAllViews();
				ObjectTool.RebuildObjectTool();
			}
			// This is checked after the block, so the beep and the disabled menu item follow both
			// an empty stack and the undo of the last line (lastEvtListLine going from 0 to -1).
			if (Model.lastEvtListLine < 0)
			{
				Model.Beep();
				Model.undoItem.Enabled = false;
			}
		}
		//*************************************************************
		static void PutUndoIntoRedo()
		{
		// Puts the current undo stack line into the current redo stack line 0.
		// The redo ordering is the forward-stepping reverse to the undo stack; this differs
		// from usual Windows applications, where undo is overwritten. This way redo is possible.

			Redo.NewRedoLine(Model.evtList[0].evtID,
							Model.evtList[0].objClass,
							Model.evtList[0].objNr1, Model.evtList[0].objNr2,
							Model.evtList[0].coord1, Model.evtList[0].coord2,
							Model.evtList[0].RT1, Model.evtList[0].RT2,
							Model.evtList[0].d1, Model.evtList[0].d2,
							Model.evtList[0].i1, Model.evtList[0].i2,
							0,
							Model.evtList[0].saveMethod);

			// The mask is copied after NewRedoLine, whose sIdx argument is 0; this copy covers
			// indices 1 to maxLink - 1.
			for (int i = 1; i < maxLink; i++)
					Model.redoList[0].selIdx[i] = Model.evtList[0].selIdx[i];

			// For status-file records the state after the paste is saved into the redo folder
			// before the undo reloads the older snapshot, so a redo has a file to reload.
			if (Model.evtList[0].saveMethod == undo_Method.STATUS_FILE)
			{
				fileCounter += 1;
				Model.redoList[0].fileName = redoFolder + "redo_file_" + fileCounter.ToString() + ".snr";
				string backupName = Model.modelFileName;					//for saves, first adjust the standard name
				Model.modelFileName = Model.redoList[0].fileName;
				Model model = new Model();
				model.saveModel();
				Model.modelFileName = backupName;							//then insert the original standard name again
				if (Model.lastViewWindow >= 0)								//if there is a view window display it
					if (backupName.Length <= 0)
						Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
					else
						Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;  
			}
		}
		//*************************************************************
		static void PushStack()
		{
		// PushStack moves all event lines up and forgets the tail.

			if (Model.lastEvtListLine < (undoStackSize - 1))
				Model.lastEvtListLine += 1;
			for (int i = Model.lastEvtListLine; i > 0; i--)
				{
					Model.evtList[i].evtID = Model.evtList[i-1].evtID;
					Model.evtList[i].objClass = Model.evtList[i-1].objClass;
					Model.evtList[i].objNr1 = Model.evtList[i-1].objNr1;
					Model.evtList[i].objNr2 = Model.evtList[i-1].objNr2;
					Model.evtList[i].coord1.x = Model.evtList[i-1].coord1.x;
					Model.evtList[i].coord1.y = Model.evtList[i-1].coord1.y;
					Model.evtList[i].coord1.z = Model.evtList[i-1].coord1.z;
					Model.evtList[i].coord2.x = Model.evtList[i-1].coord2.x;
					Model.evtList[i].coord2.y = Model.evtList[i-1].coord2.y;
					Model.evtList[i].coord2.z = Model.evtList[i-1].coord2.z;
					Model.evtList[i].RT1.CopyCoeffFrom(Model.evtList[i-1].RT1);
					Model.evtList[i].RT2.CopyCoeffFrom(Model.evtList[i-1].RT2);
					// Only mask indices 1 to maxObject - 1 move up a line, so entry 0 of each line
					// keeps its own value.
					for (int j = 1; j < maxObject; j++)
							Model.evtList[i].selIdx[j] = Model.evtList[i-1].selIdx[j];
					Model.evtList[i].saveMethod = Model.evtList[i-1].saveMethod;
					Model.evtList[i].fileName = Model.evtList[i-1].fileName;
					Model.evtList[i].macroCmd = Model.evtList[i-1].macroCmd;
					Model.evtList[i].d1 = Model.evtList[i-1].d1;
					Model.evtList[i].d2 = Model.evtList[i-1].d2;
					Model.evtList[i].i1 = Model.evtList[i-1].i1;
					Model.evtList[i].i2 = Model.evtList[i-1].i2;
				}
		}
		//***************************************************************
		public static void PopStack()
		{
		// PopStack moves all event lines down and destroys the current status.
		// Must only be invoked after execution of the stack event line 0!
		// Undo stack can be shortened in both cases:
		//		- after single undo, because it has been used (really removed!);
		//		- after MenuClick on Undo, because line 0 has been used.

			if (Model.lastEvtListLine >= 0)
			{
				// The lines are copied from the bottom up (1→0, 2→1 and so on); the top line keeps
				// its data but drops out of the valid range when the counter is lowered, and with
				// a single line no copy runs and the counter just goes from 0 to -1.
				for (int i = 0; i < Model.lastEvtListLine; i++)
					{
						Model.evtList[i].evtID = Model.evtList[i+1].evtID;
						Model.evtList[i].objClass = Model.evtList[i+1].objClass;
						Model.evtList[i].objNr1 = Model.evtList[i+1].objNr1;
						Model.evtList[i].objNr2 = Model.evtList[i+1].objNr2;
						Model.evtList[i].coord1.x = Model.evtList[i+1].coord1.x;
						Model.evtList[i].coord1.y = Model.evtList[i+1].coord1.y;
						Model.evtList[i].coord1.z = Model.evtList[i+1].coord1.z;
						Model.evtList[i].coord2.x = Model.evtList[i+1].coord2.x;
						Model.evtList[i].coord2.y = Model.evtList[i+1].coord2.y;
						Model.evtList[i].coord2.z = Model.evtList[i+1].coord2.z;
						Model.evtList[i].RT1.CopyCoeffFrom(Model.evtList[i+1].RT1);
						Model.evtList[i].RT2.CopyCoeffFrom(Model.evtList[i+1].RT2);
						for (int j = 0; j < maxObject; j++)
								Model.evtList[i].selIdx[j] = Model.evtList[i+1].selIdx[j];
						Model.evtList[i].saveMethod = Model.evtList[i+1].saveMethod;
						Model.evtList[i].fileName = Model.evtList[i+1].fileName;
						Model.evtList[i].macroCmd = Model.evtList[i+1].macroCmd;
						Model.evtList[i].d1 = Model.evtList[i+1].d1;
						Model.evtList[i].d2 = Model.evtList[i+1].d2;
						Model.evtList[i].i1 = Model.evtList[i+1].i1;
						Model.evtList[i].i2 = Model.evtList[i+1].i2;
					}
				Model.lastEvtListLine -= 1;
			}
		}
		//*************************************************************
		private static void UndoEventLine()
		{
		// Takes the event information from undo stack line 0 and
		// undoes the event.

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// These locals are shared by several cases below; the wait cursor set above is not
			// changed back in this method.
			int oIdx, oIdx1, oIdx2;
			objectClass oCls1, oCls2;
			double dx, dy, dz;
			ext3D vx;
			string backupName;
			Matrix3D RT;

			//handle the redo stack
			switch (Model.evtList[0].evtID)
			{
			    // Redo.flushRedo is called for events that create, paste or clear items, and
			    // creation and paste also call Model.FlushAllCopies; move, rotate and the other
			    // events leave the redo stack alone.
			    case event_ID.EVT_OBJECT_PASTE:
				case event_ID.EVT_OBJECT_NEW:
				case event_ID.EVT_ACTUATOR_NEW:
				case event_ID.EVT_ACTUATOR_PASTE:
				case event_ID.EVT_DAMPER_NEW:
				case event_ID.EVT_DAMPER_PASTE:
					Redo.flushRedo();
					Model.FlushAllCopies();
					break;
				case event_ID.EVT_OBJECT_CLEAR:
				case event_ID.EVT_LINK_CLEAR:
				case event_ID.EVT_FIXPOINT_CLEAR:
				case event_ID.EVT_CONTOUR_CLEAR:
				case event_ID.EVT_ELEMENT_CLEAR:
				case event_ID.EVT_POINTCURVEEXT_CLEAR:
				case event_ID.EVT_ACTUATOR_CLEAR:
				case event_ID.EVT_DAMPER_CLEAR:
					Redo.flushRedo();
					break;
				case event_ID.EVT_NO_EVENT:
					break;
				case event_ID.EVT_OBJECT_MOVE:
					break;
				case event_ID.EVT_OBJECT_ROTATE:
					break;
				default:
					break;
			
			}

		    //now handle the undo specific structures
			switch(Model.evtList[0].evtID)
			{
				case event_ID.EVT_OBJECT_NEW:
					// Each case first checks that the record's class matches the event; on a
					// mismatch the case does nothing, not even a tree refresh.
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:	
							// A single new object is undone by clearing the object at objNr1 and
							// rebuilding the object and math-spring trees.
							Model.objM[Model.evtList[0].objNr1].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupMathSpringStructure();
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							// A multi record clears every object from objNr1 to objNr2 inclusive,
							// then rebuilds the trees that can list those objects.
							for (oIdx = Model.evtList[0].objNr1; oIdx <= Model.evtList[0].objNr2; oIdx++)
									Model.objM[oIdx].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupPhysSpringStructure();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupActuatorStructure();
							ObjectTool.treeView1_setupDamperStructure();
							break;
					}
					break;
				case event_ID.EVT_ACTUATOR_NEW:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:	
							// Actuators and dampers are cleared by index in their own arrays, by
							// the same single and range rules as objects.
							Model.actrPtr[Model.evtList[0].objNr1].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupActuatorStructure();
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = Model.evtList[0].objNr1; oIdx <= Model.evtList[0].objNr2; oIdx++)
								Model.actrPtr[oIdx].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupActuatorStructure();
							break;
					}
					break;
				case event_ID.EVT_DAMPER_NEW:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:	
							Model.dampPtr[Model.evtList[0].objNr1].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupDamperStructure();
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = Model.evtList[0].objNr1; oIdx <= Model.evtList[0].objNr2; oIdx++)
								Model.dampPtr[oIdx].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupDamperStructure();
							break;
					}
					break;
				case event_ID.EVT_CONTOUR_CLEAR:
					// Every contour in 1..lastobjCD whose mask entry is set is restored; the
					// contour tree is rebuilt even when the method does nothing.
					if (Model.evtList[0].objClass != objectClass.CONTOUR) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = 1; oIdx <= Model.lastobjCD; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
											Model.objCD[oIdx].undo_Clear();
							break;
					}
					ObjectTool.treeView1_setupContourStructure();
					break;
				case event_ID.EVT_ELEMENT_CLEAR:
					if (Model.evtList[0].objClass != objectClass.ELEMENT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = 1; oIdx <= Model.lastobjED; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
											Model.objED[oIdx].undo_Clear();
							break;
					}
					ObjectTool.treeView1_setupElementStructure();
					break;
				case event_ID.EVT_FIXPOINT_CLEAR:
					if (Model.evtList[0].objClass != objectClass.FIXPOINT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							// Cleared fixpoints and links are restored by setting inUse true
							// again; their data stays in the arrays while they are marked unused.
							for (oIdx = 1; oIdx <= Model.lastFixpoint; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
											Model.objF[oIdx].inUse = true;
							break;
					}
					ObjectTool.treeView1_setupFixpointStructure();
					break;
				case event_ID.EVT_LINK_CLEAR:
					if (Model.evtList[0].objClass != objectClass.LINK) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = 1; oIdx <= Model.lastLink; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
											Model.objK[oIdx].inUse = true;
							break;
					}
					ObjectTool.treeView1_setupLinkStructure();
					break;
				case event_ID.EVT_POINTCURVEEXT_CLEAR:
					if (Model.evtList[0].objClass != objectClass.POINTCURVEEXT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// The loop reaches only objNr1, so just that point-curve entry is
							// restored, and only when objNr1 lies within 1..lastPointCurveExt.
							for (oIdx = 1; oIdx <= Model.lastPointCurveExt; oIdx++)
									if (Model.evtList[0].objNr1 == oIdx)
											Model.ptCurveExt[oIdx].inUse = true;
							break;
					}
					ObjectTool.treeView1_setupPointCurveExtStructure();
					break;
				case event_ID.EVT_FILE_MERGE:
					// A merge is undone by loading the snapshot taken before the merge, with the
					// same swap and restore of Model.modelFileName as when saving.
					backupName = Model.modelFileName;			//for loads, first adjust the standard name
					Model.modelFileName = Model.evtList[0].fileName;
					Model model = new Model();
					model.openModel(Mode.LOAD_MODE);
					Model.modelFileName = backupName;			//then insert the original standard name again
					if (Model.lastViewWindow >= 0)				//if there is a view window display it
						if (backupName.Length <= 0)
							Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
						else
							Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;  
					break;
				case event_ID.EVT_OBJECT_PASTE:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.STATUS_FILE:
							// A status-file paste is undone by reloading the model saved before
							// the paste.
							backupName = Model.modelFileName;			//for loads, first adjust the standard name
							Model.modelFileName = Model.evtList[0].fileName;
							new Model().openModel(Mode.LOAD_MODE);
							Model.modelFileName = backupName;			//then insert the original standard name again
							if (Model.lastViewWindow >= 0)				//if there is a view window display it
								if (backupName.Length <= 0)
									Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - (unsaved)";
								else
									Model.viewWindow[0].ParentForm.Text = "sonar-3D-LAB - " + Model.modelFileName;  
							break;
						case undo_Method.EVENT_RECORD:
						case undo_Method.EVENT_RECORD_MULTI:
							// Links are disabled when either end is a marked object, e.g. a link
							// from object 3 to object 9 is turned off when selIdx[9] is set; an
							// end of another class is not checked against the mask.
							for (oIdx = 1; oIdx <= Model.lastLink; oIdx++)
								{
									oCls1 = Model.objK[oIdx].class1;
									oCls2 = Model.objK[oIdx].class2;
									oIdx1 = Model.objK[oIdx].obj1;
									oIdx2 = Model.objK[oIdx].obj2;

									if (oCls1 == objectClass.OBJECT)
											if (Model.evtList[0].selIdx[oIdx1] == true)
													Model.objK[oIdx].inUse = false;
									if (oCls2 == objectClass.OBJECT)
											if (Model.evtList[0].selIdx[oIdx2] == true)
													Model.objK[oIdx].inUse = false;
								}
							// Interaction rules are tested without a class check: both ends index
							// the mask directly.
							for (oIdx = 1; oIdx <= Model.lastiActRule; oIdx++)
								{
									oIdx1 = Model.iActRule[oIdx].obj1;
									oIdx2 = Model.iActRule[oIdx].obj2;

									if (Model.evtList[0].selIdx[oIdx1] == true)
											Model.iActRule[oIdx].inUse = false;
									if (Model.evtList[0].selIdx[oIdx2] == true)
											Model.iActRule[oIdx].inUse = false;
								}
							// Pasted objects sit at the end of the object array, so the count is
							// cut back to just before objNr1, e.g. a paste of 11..14 leaves
							// lastMicrobe at 10.
							Model.lastMicrobe = Model.evtList[0].objNr1-1;
							for (oIdx = Model.lastGroupProperty; oIdx >= 1; oIdx--)
								{
									// Group properties whose number matches the group of the
									// object at objNr1 are disabled; an object in no group (0) has
									// none. That object has already been cut off by the line
									// above, but its data is still read here.
									int prop = Model.groupProp[oIdx].grpNr;
									int posNr = Model.evtList[0].objNr1;
									int grp = Model.objM[posNr].objGroupNr;

									if (prop == grp && grp > 0)
										Model.groupProp[oIdx].inUse = false;
								}
							Model.DeselectAll();
							Model.FlushAllCopies();
							// The link and rule counts are trimmed past trailing unused entries,
							// e.g. lastLink 20 with 18 to 20 disabled becomes 17; the loop stops
							// at 0.
							while (Model.objK[Model.lastLink].inUse == false && Model.lastLink > 0)
									Model.lastLink--;
							while (Model.iActRule[Model.lastiActRule].inUse == false && Model.lastiActRule > 0)
									Model.lastiActRule--;
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupLinkStructure();
							ObjectTool.treeView1_setupiActRuleStructure();
							ObjectTool.treeView1_setupMathSpringStructure();
							ObjectTool.treeView1_setupActuatorStructure();
							ObjectTool.treeView1_setupDamperStructure();
							break;
					}
					break;
				case event_ID.EVT_ACTUATOR_PASTE:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							// An actuator or damper paste is undone by clearing only the last
							// entry of its array, not a range.
							Model.actrPtr[Model.lastActuator].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupActuatorStructure();
							break;
					}
					break;
				case event_ID.EVT_DAMPER_PASTE:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							Model.dampPtr[Model.lastDamper].clear();
							Model.FlushAllCopies();
							ObjectTool.treeView1_setupObjectStructure();
							ObjectTool.treeView1_setupDamperStructure();
							break;
					}
					break;
				case event_ID.EVT_OBJECT_CLEAR:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// A single clear is undone by undoClear on objNr1, and a multi clear
							// by undoClear on each marked object in 1..lastMicrobe.
							Model.objM[Model.evtList[0].objNr1].undoClear();
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = 1; oIdx <= Model.lastMicrobe; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
											Model.objM[oIdx].undoClear();
							break;
					}
					ObjectTool.treeView1_setupObjectStructure();
					break;
				case event_ID.EVT_OBJECT_MOVE:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// A single move restores the saved base point from coord1.
							Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							for (oIdx = 1; oIdx <= Model.lastMicrobe; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
										{
											// Each marked object is shifted by coord1 - coord2,
											// e.g. coord1 (0,0,0) and coord2 (2,1,0) move every
											// marked object by (-2,-1,0).
											dx = Model.evtList[0].coord1.x - Model.evtList[0].coord2.x;
											dy = Model.evtList[0].coord1.y - Model.evtList[0].coord2.y;
											dz = Model.evtList[0].coord1.z - Model.evtList[0].coord2.z;
											Model.objM[oIdx].bPt.x += dx;
											Model.objM[oIdx].bPt.y += dy;
											Model.objM[oIdx].bPt.z += dz;
										}								
							break;
					}
					break;
				case event_ID.EVT_OBJECT_SWEEP:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// The old sweep angle is restored first, so that the centre of mass
							// and moment of inertia are recomputed from it before the saved base
							// point is put back.
							Model.objM[Model.evtList[0].objNr1].primData.sweepAngle = Model.evtList[0].d1;
							Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
							Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
							Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
							break;
					}
					break;
				case event_ID.EVT_OBJECT_STRETCH:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// i1 = 0 undoes a radial stretch, and i1 = 1 to 3 undoes a stretch
							// along one axis.
							switch(Model.evtList[0].i1)
							{
								case 0:
									switch (Model.objM[Model.evtList[0].objNr1].primType)
									{
										case primitiveType.SPHERE:
											// For a sphere d1 is the old radius itself, written to
											// both radius and objSize; a d1 of 0 leaves the sphere
											// unchanged.
											if (Model.evtList[0].d1 != 0.0)
											{
												Model.objM[Model.evtList[0].objNr1].primData.radius = Model.evtList[0].d1;
												Model.objM[Model.evtList[0].objNr1].objSize = Model.evtList[0].d1;
											}
											break;
										case primitiveType.CYLINDER:
										case primitiveType.CYLINDER_BEVELLED:
											// For cylinders d1 is a scale factor to divide out,
											// e.g. radius 6 with d1 1.5 becomes 4; the zero check
											// keeps a zero factor from being used as a divisor.
											if (Model.evtList[0].d1 != 0.0) Model.objM[Model.evtList[0].objNr1].primData.radius /= Model.evtList[0].d1;
											break;
										case primitiveType.CONE:
											// For a cone or tube, i2 == 1 divides radius and any
											// other value divides radius2.
											if (Model.evtList[0].d1 != 0.0)
												if (Model.evtList[0].i2 == 1) Model.objM[Model.evtList[0].objNr1].primData.radius /= Model.evtList[0].d1;
												else Model.objM[Model.evtList[0].objNr1].primData.radius2 /= Model.evtList[0].d1;
											break;
										case primitiveType.TUBE:
											if (Model.evtList[0].d1 != 0.0)
												if (Model.evtList[0].i2 == 1) Model.objM[Model.evtList[0].objNr1].primData.radius /= Model.evtList[0].d1;
												else Model.objM[Model.evtList[0].objNr1].primData.radius2 /= Model.evtList[0].d1;
											break;
										case primitiveType.TUBE_SEGMENT:
											if (Model.evtList[0].d1 != 0.0)
											{
												if (Model.evtList[0].i2 == 1) Model.objM[Model.evtList[0].objNr1].primData.radius /= Model.evtList[0].d1;
													else Model.objM[Model.evtList[0].objNr1].primData.radius2 /= Model.evtList[0].d1;
												// A tube segment also recomputes its mass data and
												// restores the base point, but only when d1 is
												// non-zero; the torus cases below do this whatever
												// d1 is.
												Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
												Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
												Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
											}
											break;
										case primitiveType.TORUS_SEGMENT:
										case primitiveType.TORUS:
										case primitiveType.TORUS_SEGMENT_2:
											if (Model.evtList[0].d1 != 0.0)
											{
												if (Model.evtList[0].i2 == 1) Model.objM[Model.evtList[0].objNr1].primData.radius /= Model.evtList[0].d1;
												else Model.objM[Model.evtList[0].objNr1].primData.radius2 /= Model.evtList[0].d1;
											}
											Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
											Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
											Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
											break;
										// These types get no radial change, but they still reach
										// the recomputation after the switch.
										case primitiveType.CUBOID: break;
										case primitiveType.GRID4: break;
										case primitiveType.SWEEP_LA: break;
										case primitiveType.TUBE_SURFACE: break;
										case primitiveType.PRISM_LINE_ARC: break;
										case primitiveType.FRUSTUM: break;
									}
									// The centre of mass and moment of inertia are recomputed
									// after every radial case, including cases that have just done
									// so.
									Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
									Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
									break;
								case 1:
								case 2:
								case 3:
									switch (Model.objM[Model.evtList[0].objNr1].primType)
									{
										// For an axis stretch these types make no change and skip
										// the recomputation.
										case primitiveType.PRISM:
										case primitiveType.PRISM_QUAD_STRIP:
										case primitiveType.TWIST:
										case primitiveType.TORUS_SEGMENT_2:
										case primitiveType.FRUSTUM: break;
										case primitiveType.CYLINDER:
										case primitiveType.TUBE:
										case primitiveType.TUBE_SEGMENT:
										case primitiveType.CYLINDER_BEVELLED:
											// The length change d1 is taken back along z whatever
											// the axis in i1: the base moves up and the top down
											// by half each, e.g. d1 = 2 raises basisPt.z by 1,
											// lowers topPt.z by 1 and shrinks size.z by 2.
											Model.objM[Model.evtList[0].objNr1].primData.basisPt.z += 0.5*Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].primData.topPt.z -= 0.5*Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].primData.size.z -= Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
											Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
											Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
											break;
										case primitiveType.CONE:
											Model.objM[Model.evtList[0].objNr1].primData.basisPt.z += 0.5*Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].primData.topPt.z -= 0.5*Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].primData.size.z -= Model.evtList[0].d1;
											Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
											Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
											Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
											break;
										case primitiveType.CUBOID:
											Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
											// For a cuboid the size on axis i1 shrinks by 2*dz =
											// d1, and each corner of the six faces moves by dz
											// along that axis in the direction set for it below,
											// e.g. d1 = 4 gives dz = 2 and shrinks size.x by 4 for
											// i1 = 1.
											dz = 0.5*Model.evtList[0].d1;
											switch(Model.evtList[0].i1)
											{
												case 1:
													Model.objM[Model.evtList[0].objNr1].primData.size.x -= 2.0*dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.x -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.x += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.x -= dz;
													break;
												case 2:
													Model.objM[Model.evtList[0].objNr1].primData.size.y -= 2.0*dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.y -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.y += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.y += dz;
													break;
												case 3:
													Model.objM[Model.evtList[0].objNr1].primData.size.z -= 2.0*dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt1.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt2.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt3.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s1.pt4.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt1.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt2.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt3.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s2.pt4.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt1.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt2.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt3.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s3.pt4.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt1.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt2.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt3.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s4.pt4.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt1.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt2.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt3.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s5.pt4.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt1.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt2.z -= dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt3.z += dz;
													Model.objM[Model.evtList[0].objNr1].primData.surface.s6.pt4.z += dz;
													break;
											}
											// Mass data is recomputed after a cuboid resize, but
											// the other axis-stretch cases above handle it
											// themselves.
											Model.objM[Model.evtList[0].objNr1].setCenterOfMass();
											Model.objM[Model.evtList[0].objNr1].setMomentOfInertia();
											break;
									}
									break;
							}
							break;
					}
					break;
				case event_ID.EVT_OBJECT_ROTATE:
					if (Model.evtList[0].objClass != objectClass.OBJECT) break;
					switch (Model.evtList[0].saveMethod)
					{
						case undo_Method.NO_SAVEMETHOD:
						default:
							break;
						case undo_Method.EVENT_RECORD:
							// A single rotate restores the saved matrix RT1 and rebuilds RT_INV by
							// copying RT1 and inverting it, so the two stay consistent.
							Model.objM[Model.evtList[0].objNr1].RT.CopyCoeffFrom(Model.evtList[0].RT1);
							Model.objM[Model.evtList[0].objNr1].RT_INV.CopyCoeffFrom(Model.evtList[0].RT1);
							Model.objM[Model.evtList[0].objNr1].RT_INV.Invert();
							Model.objM[Model.evtList[0].objNr1].bPt = Model.evtList[0].coord1;
							break;
						case undo_Method.EVENT_RECORD_MULTI:
							// The applied rotation RT2 is inverted once; each marked object's
							// matrix is combined with that inverse and its base point is rotated
							// back about the pivot coord2 as pivot + inverse(bPt - pivot).
							RT = new Matrix3D();
							RT.CopyCoeffFrom(Model.evtList[0].RT2);
							RT.Invert();
							for (oIdx = 1; oIdx <= Model.lastMicrobe; oIdx++)
									if (Model.evtList[0].selIdx[oIdx])
										{
											Model.objM[oIdx].RT.Multiply(Model.objM[oIdx].RT, RT);
											Model.objM[oIdx].RT_INV.CopyCoeffFrom(Model.objM[oIdx].RT);
											Model.objM[oIdx].RT_INV.Invert();
											vx.x = Model.objM[oIdx].bPt.x - Model.evtList[0].coord2.x;
											vx.y = Model.objM[oIdx].bPt.y - Model.evtList[0].coord2.y;
											vx.z = Model.objM[oIdx].bPt.z - Model.evtList[0].coord2.z;
											vx.inUse = true;
											vx = RT.TransformCoord(vx);
											Model.objM[oIdx].bPt.x = Model.evtList[0].coord2.x + vx.x;
											Model.objM[oIdx].bPt.y = Model.evtList[0].coord2.y + vx.y;
											Model.objM[oIdx].bPt.z = Model.evtList[0].coord2.z + vx.z;
										}
					
							break;
					}
					break;
				// Empty records and event ids without an undo case only beep.
				case event_ID.EVT_NO_EVENT:						//empty was recorded because of missing undo availability
					Model.Beep();
					break;
				default:
					Model.Beep();
				break;            
			}
		}
		//*************************************************************
		static void copySelectionToIdxArray(objectClass objCls, int lineNr)
		// Copies actual selections into the line-lineNr undo stack array.
		{
			// The selected flags for indices 1 to the class's last index are copied; index 0,
			// entries past that last index and classes without a case are left untouched.
			int i;
			switch (objCls)
			{
				case objectClass.OBJECT:
					for (i = 1; i <= Model.lastMicrobe; i++)
							Model.evtList[lineNr].selIdx[i] = Model.objM[i].selected;
					break;
				case objectClass.FIXPOINT:
					for (i = 1; i <= Model.lastFixpoint; i++)
							Model.evtList[lineNr].selIdx[i] = Model.objF[i].selected;
					break;
				case objectClass.ELEMENT:
					for (i = 1; i <= Model.lastobjED; i++)
							Model.evtList[lineNr].selIdx[i] = Model.objED[i].selected;
					break;
				case objectClass.CONTOUR:
					for (i = 1; i <= Model.lastobjCD; i++)
							Model.evtList[lineNr].selIdx[i] = Model.objCD[i].selected;
					break;
				case objectClass.LINK:
					for (i = 1; i <= Model.lastLink; i++)
							Model.evtList[lineNr].selIdx[i] = Model.objK[i].selected;
					break;
				case objectClass.POINTCURVEEXT:
					for (i = 1; i <= Model.lastPointCurveExt; i++)
							Model.evtList[lineNr].selIdx[i] = Model.ptCurveExt[i].selected;
					break;
				case objectClass.PROPULSION:
				case objectClass.GRID:
					break;
			}
		}
		//************************************
		static void copyRangeToIdxArray(objectClass objCls, int i1, int i2)
		// Copies an address range into the line-0 undo stack array.
		{
			int i;
			switch (objCls)
			{
				case objectClass.OBJECT:
                    for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
				case objectClass.LINK:
					for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
				case objectClass.FIXPOINT:
					for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
				case objectClass.ELEMENT:
					for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
				case objectClass.POINTCURVEEXT:
					for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
				case objectClass.PROPULSION:
				case objectClass.GRID:
					break;
				case objectClass.CONTOUR:
                    for (i = 1; i < i1; i++) Model.evtList[0].selIdx[i] = false;
					for (i = i1; i <= i2; i++) Model.evtList[0].selIdx[i] = true;
					break;
			}
		}
		//***********************************
		static void flushIdxArrayLine(int lineNr)
		// empties the undo stack array line lineNr in 0..15
		{
			// Clears indices 0 to maxObject - 1 of the mask; the remaining entries up to maxLink
			// are not touched.
			for (int i = 0; i < maxObject; i++) Model.evtList[lineNr].selIdx[i] = false;
		}
		//*************************************************************
		public static void flushUndo()
		{
		// Deactivates undo stack.
		// Thus invokes individual undo reinitialisation of each stack part.
			Model.lastEvtListLine = -1;				//undisplay UNDO possibility
			// Both menu items are disabled, and every record in both lists is reset in place
			// rather than removed.
			Model.undoItem.Enabled = false;
			Model.redoItem.Enabled = false;

			//empty the undo stack
			for (int i = 0; i < undoStackSize; i++)
				{
					Model.evtList[i].evtID = default(event_ID);
					Model.evtList[i].objClass = objectClass.NO_CLASS;				
					Model.evtList[i].objNr1 = 0;
					Model.evtList[i].objNr2 = 0;
					Model.evtList[i].coord1.x = 0.0f;
					Model.evtList[i].coord1.y = 0.0f;
					Model.evtList[i].coord1.z = 0.0f;
					Model.evtList[i].coord1.inUse = true;
					Model.evtList[i].coord2.x = 0.0f;
					Model.evtList[i].coord2.y = 0.0f;
					Model.evtList[i].coord2.z = 0.0f;
					Model.evtList[i].coord2.inUse = true;
					Model.evtList[i].RT1.Reset();
					Model.evtList[i].RT2.Reset();
					Model.evtList[i].saveMethod = undo_Method.NO_SAVEMETHOD;
					Model.evtList[i].fileName = "";
					Model.evtList[i].macroCmd = "";
					Model.evtList[i].d1 = 0.0;
					Model.evtList[i].d2 = 0.0;
					Model.evtList[i].i1 = 0;
					Model.evtList[i].i2 = 0;
					for (int j = 0; j < maxObject; j++)
						Model.evtList[i].selIdx[j] = false;
				}						//undo stack is empty now

			//empty the redo stack
			for (int i = 0; i < undoStackSize; i++)
				{
					// The redo list is reset over the same 16 indices, so it must hold at least
					// undoStackSize records.
					Model.redoList[i].evtID = default(event_ID);
					Model.redoList[i].objClass = objectClass.NO_CLASS;				
					Model.redoList[i].objNr1 = 0;
					Model.redoList[i].objNr2 = 0;
					Model.redoList[i].coord1.x = 0.0f;
					Model.redoList[i].coord1.y = 0.0f;
					Model.redoList[i].coord1.z = 0.0f;
					Model.redoList[i].coord1.inUse = true;
					Model.redoList[i].coord2.x = 0.0f;
					Model.redoList[i].coord2.y = 0.0f;
					Model.redoList[i].coord2.z = 0.0f;
					Model.redoList[i].coord2.inUse = true;
					Model.redoList[i].RT1.Reset();
					Model.redoList[i].RT2.Reset();
					Model.redoList[i].saveMethod = undo_Method.NO_SAVEMETHOD;
					Model.redoList[i].fileName = "";
					Model.redoList[i].macroCmd = "";
					Model.redoList[i].d1 = 0.0;
					Model.redoList[i].d2 = 0.0;
					Model.redoList[i].i1 = 0;
					Model.redoList[i].i2 = 0;
					for (int j = 0; j < maxObject; j++)
						Model.redoList[i].selIdx[j] = false;
				}						//redo stack is empty now
		}
// ------------------- end of undo -------------------------
		static int fileCounter;
	}
}
