using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace sonar
{
	public partial class MacroTool : Form
	{
		/// <summary>
		/// Executes a command-qualifier-parameter line, e.g. CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1).
		/// Macro_ExecuteLine has removed the commas and replaced each formula by its value, so the
		/// parameters stand in iprTable from slot 4 up to the closing bracket. Each command is
		/// carried out by the Model code its menu item uses; coordinates are in model units, angles
		/// in degrees. Returns -1 for the next line, the line to go on with (LOOP FOR), or STOP
		/// after an error message: a command or parameter list with no Model job behind it is
		/// reported with its line number, not skipped.
		/// </summary>
		private int Macro_Execute_CQP(int j, int refNr)
		{
			int nP = 0;
			while ((iprTable[4 + nP].code != 'K') && (iprTable[4 + nP].code != (char)0)) nP++;

			switch (iprTable[1].refNr)
			{
				case (int)macro_code_command.MACRO_CREATE:
					return Macro_Create(j, nP);
				case (int)macro_code_command.MACRO_SELECT:
					return Macro_Select(j, nP);
				case (int)macro_code_command.MACRO_CLEAR:
					return Macro_Clear(j, nP);
				case (int)macro_code_command.MACRO_MOVE:
				case (int)macro_code_command.MACRO_TRANSLATE:
					return Macro_Translate(j, nP);
				case (int)macro_code_command.MACRO_ROTATE:
					return Macro_Rotate(j, nP);
				case (int)macro_code_command.MACRO_COPY:
				case (int)macro_code_command.MACRO_CUT:
				case (int)macro_code_command.MACRO_PASTE:
				case (int)macro_code_command.MACRO_DUPLICATE:
					return Macro_CopyPaste(j, nP);
				case (int)macro_code_command.MACRO_SAVE:
				case (int)macro_code_command.MACRO_OPEN:
					return Macro_File(j, nP);
				case (int)macro_code_command.MACRO_SET:
					return Macro_Set(j, nP);
				case (int)macro_code_command.MACRO_RUN:
					// RUN SIMULATION (t): runs the simulation until time t (or STOP)
					if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SIMULATION) && (nP == 1) && Macro_IsNumber(4))
					{
						Model.sim.Run(Macro_Number(4));
						return (int)macro_code_goTo.NEXT_LINE;
					}
					break;
				case (int)macro_code_command.MACRO_LOOP:
					return Macro_LoopFor(j, nP);
			}
			return Macro_NotExecutable(j);
		}

		/// <summary>
		/// Lines the parser gives as a bare command (RUN, STOP, BEGIN, RETURN): RUN starts the
		/// simulation, with a time in brackets until that time, STOP stops it, BEGIN (a header)
		/// does nothing and RETURN ends the macro.
		/// </summary>
		private int Macro_Execute_C(int j)
		{
			switch (iprTable[1].refNr)
			{
				case (int)macro_code_command.MACRO_RUN:
					if ((iprTable[2].code == 'K') && Macro_IsNumber(3))
					{
						Model.sim.Run(Macro_Number(3));
					}
					else
					{
						Model.sim.Run(double.MaxValue);
					}
					break;
				case (int)macro_code_command.MACRO_STOP:
					Model.sim.Stop();
					break;
				case (int)macro_code_command.MACRO_RETURN:
					return (int)macro_code_command.MACRO_END;
			}
			return (int)macro_code_goTo.NEXT_LINE;
		}

		#region CQP commands
		// CREATE OBJECT (O<n>, SPHERE, x, y, z, r), CREATE OBJECT (O<n>, CUBOID, x, y, z, dx, dy, dz),
		// CREATE ELEMENT (E<n>, POLYGON|POLYLINE|QUAD_STRIP, number of points) before its DATA lines
		private int Macro_Create(int j, int nP)
		{
			if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT) && (iprTable[4].code == 'o') && (iprTable[5].code == 'P'))
			{
				int last;
				switch (iprTable[5].refNr)
				{
					case (int)macro_code_parameter.MACRO_SPHERE:
						// as CreateSphere makes a new sphere
						if ((nP != 6) || !Macro_AreNumbers(6, 4)) return Macro_ExecError(j, "CREATE OBJECT (O<n>, SPHERE, x, y, z, radius) expected");
						Model.objM.Add(new Microbe(++Model.microbeID));
						Model.lastMicrobe = Model.objM.Count - 1;
						last = Model.lastMicrobe;
						Model.objM[last].setupNewSphere(Macro_Number(6), Macro_Number(7), Macro_Number(8), Macro_Number(9));
						break;
					case (int)macro_code_parameter.MACRO_CUBOID:
						// as CreateCuboid and CreatePrimitive_NullPos make a new cuboid
						if ((nP != 8) || !Macro_AreNumbers(6, 6)) return Macro_ExecError(j, "CREATE OBJECT (O<n>, CUBOID, x, y, z, dx, dy, dz) expected");
						Model.objM.Add(new Microbe(++Model.microbeID));
						Model.lastMicrobe = Model.objM.Count - 1;
						last = Model.lastMicrobe;
						Model.objM[last].setupNewCuboid();
						Model.objM[last].bPt = new ext3D(Macro_Number(6), Macro_Number(7), Macro_Number(8));
						Model.objM[last].primData.size = new ext3D(Macro_Number(9), Macro_Number(10), Macro_Number(11));
						Model.objM[last].primData.primType = primitiveType.CUBOID;
						ext3D s = Model.objM[last].primData.size;
						Model.objM[last].objSize = Math.Sqrt((s.x * s.x + s.y * s.y + s.z * s.z) / 4.0);
						Model.objM[last].setMomentOfInertia();
						CreatePrimitive_NullPos.setNormVectors_External(last);
						break;
					default:
						return Macro_ExecError(j, "CREATE OBJECT: only SPHERE and CUBOID can be created in a macro");
				}
				if (ObjectTool.Active)
				{
					ObjectTool.treeView1_AddMicrobe(Model.objM[last].name);
				}
				// O<n> names this object in the following lines
				int nr = iprTable[4].refNr;
				if ((nr > 0) && (nr < macroRefTableSize))
				{
					macro_ObjOwnNr[nr] = last;
					macro_ObjOwnType[nr] = (int)Model.objM[last].primType;
				}
				macro_ObjCounter++;
				return (int)macro_code_goTo.NEXT_LINE;
			}
			if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT) && (nP == 3) && (iprTable[4].code == 'e') && (iprTable[5].code == 'P') && Macro_IsNumber(6))
			{
				switch (iprTable[5].refNr)
				{
					case (int)macro_code_parameter.MACRO_POLYGON:
					case (int)macro_code_parameter.MACRO_POLYLINE:
					case (int)macro_code_parameter.MACRO_QUAD_STRIP:
						// block type and point count for the DATA lines (Macro_Execute_D), as
						// CreateElement fills pointDataBuffer[0]
						Model.pointDataBuffer[0].x = iprTable[5].refNr;
						Model.pointDataBuffer[0].y = (int)Macro_Number(6);
						Model.polygonPtCounter = 0;
						return (int)macro_code_goTo.NEXT_LINE;
				}
			}
			return Macro_NotExecutable(j);
		}

		// SELECT OBJECT (O<n> | LAST_OBJECT | ALL), SELECT OBJECT (NAME, "name"), SELECT ELEMENT (E<n>);
		// the objects are added to the selection as SelectObj (Edit > Select Object Nr.) selects one
		private int Macro_Select(int j, int nP)
		{
			if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)
			{
				if ((nP == 2) && (iprTable[4].code == 'P') && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_NAME) && (iprTable[5].code == 'B'))
				{
					string name = Macro_Text(5);
					bool found = false;
					for (int i = 1; i <= Model.lastMicrobe; i++)
					{
						if (Model.objM[i].inUse && string.Equals(Model.objM[i].name, name, StringComparison.OrdinalIgnoreCase))
						{
							Macro_SelectObject(i);
							found = true;
						}
					}
					if (!found) return Macro_ExecError(j, "there is no object named \"" + name + "\"");
					return (int)macro_code_goTo.NEXT_LINE;
				}
				if (nP == 1)
				{
					List<int> objects = Macro_Objects(4);
					if (objects.Count == 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
					foreach (int i in objects) Macro_SelectObject(i);
					return (int)macro_code_goTo.NEXT_LINE;
				}
			}
			if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT) && (nP == 1) && (iprTable[4].code == 'e'))
			{
				int e = Macro_ElementIndex(4);
				if (e < 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no element of the model");
				Model.pushSelectedElement(e);
				return (int)macro_code_goTo.NEXT_LINE;
			}
			return Macro_NotExecutable(j);
		}

		// CLEAR OBJECT|ALL|ELEMENT (SELECTION), CLEAR OBJECT (O<n>), CLEAR ELEMENT (E<n>): Edit > Clear
		private int Macro_Clear(int j, int nP)
		{
			if (nP == 1)
			{
				int q = iprTable[2].refNr;
				if ((iprTable[4].code == 'P') && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION) &&
					((q == (int)macro_code_qualifier.MACRO_OBJECT) || (q == (int)macro_code_qualifier.MACRO_ALL) || (q == (int)macro_code_qualifier.MACRO_ELEMENT)))
				{
					Model.DoClear();
					return (int)macro_code_goTo.NEXT_LINE;
				}
				if ((q == (int)macro_code_qualifier.MACRO_OBJECT) && (iprTable[4].code == 'o'))
				{
					int o = Macro_ObjectIndex(4);
					if (o < 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
					Model.DeselectAll();
					Macro_SelectObject(o);
					Model.DoClear();
					return (int)macro_code_goTo.NEXT_LINE;
				}
				if ((q == (int)macro_code_qualifier.MACRO_ELEMENT) && (iprTable[4].code == 'e'))
				{
					int e = Macro_ElementIndex(4);
					if (e < 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no element of the model");
					Model.DeselectAll();
					Model.pushSelectedElement(e);
					Model.DoClear();
					return (int)macro_code_goTo.NEXT_LINE;
				}
			}
			return Macro_NotExecutable(j);
		}

		// TRANSLATE (or MOVE) OBJECT (O<n> | LAST_OBJECT | SELECTION | ALL, ABSOLUTE | RELATIVE, x, y, z),
		// TRANSLATE OBJECTGROUP (LAST_GROUP_NR | nr, ...), TRANSLATE OBJECTSUPERGROUP (LAST_SUPERGROUP_NR | nr, ...):
		// RELATIVE shifts by (x, y, z), ABSOLUTE puts the base point there (Microbe.translate, Model.moveObjectGroup)
		private int Macro_Translate(int j, int nP)
		{
			if ((nP != 5) || (iprTable[5].code != 'P') ||
				((iprTable[5].refNr != (int)macro_code_parameter.MACRO_ABSOLUTE) && (iprTable[5].refNr != (int)macro_code_parameter.MACRO_RELATIVE)) ||
				!Macro_AreNumbers(6, 3))
			{
				return Macro_ExecError(j, iprTable[1].term + " " + iprTable[2].term + " (..., ABSOLUTE|RELATIVE, x, y, z) expected");
			}
			int mode = iprTable[5].refNr;
			ext3D vec = new ext3D(Macro_Number(6), Macro_Number(7), Macro_Number(8));
			switch (iprTable[2].refNr)
			{
				case (int)macro_code_qualifier.MACRO_OBJECT:
					List<int> objects = Macro_Objects(4);
					if (objects.Count == 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
					foreach (int i in objects) Model.objM[i].translate(mode, vec);
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_qualifier.MACRO_OBJECTGROUP:
					int g = Macro_GroupNr(4);
					if ((g < 1) || (g > Model.lastMicrobeGroupNr)) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object group");
					Model.moveObjectGroup(g, mode, vec);
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP:
					int sg = Macro_GroupNr(4);
					if ((sg < 1) || (sg > Model.lastMicrobeGroupNr_S1)) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object supergroup");
					Model.moveObjectSuperGroup(sg, mode, vec);
					return (int)macro_code_goTo.NEXT_LINE;
			}
			return Macro_NotExecutable(j);
		}

		// ROTATE OBJECT (O<n> | LAST_OBJECT | SELECTION | ALL, cx, cy, cz, ax, ay, az), ROTATE OBJECTGROUP and
		// OBJECTSUPERGROUP (LAST_GROUP_NR | LAST_SUPERGROUP_NR | nr, ...): turns about the centre (cx, cy, cz) by the
		// angles in degrees, positive counter-clockwise seen from the positive axis as the Rotation dialog turns
		// (Microbe.rotate, Model.rotateObjectGroup)
		private int Macro_Rotate(int j, int nP)
		{
			if ((nP != 7) || !Macro_AreNumbers(5, 6))
			{
				return Macro_ExecError(j, "ROTATE " + iprTable[2].term + " (..., cx, cy, cz, angle x, angle y, angle z) expected");
			}
			ext3D ctr = new ext3D(Macro_Number(5), Macro_Number(6), Macro_Number(7));
			// Matrix3D turns a row vector by -a (see EditRotation.ApplyRotation), so the angles are
			// handed over negated, as the dialog does.
			double f = -Math.PI / 180.0;
			ext3D ang = new ext3D(Macro_Number(8) * f, Macro_Number(9) * f, Macro_Number(10) * f);
			switch (iprTable[2].refNr)
			{
				case (int)macro_code_qualifier.MACRO_OBJECT:
					List<int> objects = Macro_Objects(4);
					if (objects.Count == 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
					foreach (int i in objects) Model.objM[i].rotate(ctr, ang);
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_qualifier.MACRO_OBJECTGROUP:
					if (!Model.rotateObjectGroup(Macro_GroupNr(4), ctr, ang)) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object group");
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP:
					if (!Model.rotateObjectSuperGroup(Macro_GroupNr(4), ctr, ang)) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object supergroup");
					return (int)macro_code_goTo.NEXT_LINE;
			}
			return Macro_NotExecutable(j);
		}

		// COPY / CUT / PASTE OBJECT (SELECTION): Edit > Copy, Cut, Paste;
		// DUPLICATE OBJECT (SELECTION | ALL | O<n>, INPLACE | TRUE | FALSE): Edit > Duplicate (in the same place or relocated)
		private int Macro_CopyPaste(int j, int nP)
		{
			if (iprTable[2].refNr != (int)macro_code_qualifier.MACRO_OBJECT) return Macro_NotExecutable(j);
			bool selection = (iprTable[4].code == 'P') && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION);
			switch (iprTable[1].refNr)
			{
				case (int)macro_code_command.MACRO_COPY:
					if ((nP != 1) || !selection) break;
					Model.DoCopy(false);
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_command.MACRO_CUT:
					if ((nP != 1) || !selection) break;
					Model.DoCut();
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_command.MACRO_PASTE:
					if ((nP != 1) || !selection) break;
					Model.DoPaste(false);
					return (int)macro_code_goTo.NEXT_LINE;
				case (int)macro_code_command.MACRO_DUPLICATE:
					if ((nP != 2) || (iprTable[5].code != 'P')) break;
					bool inPlace;
					if ((iprTable[5].refNr == (int)macro_code_parameter.MACRO_INPLACE) || (iprTable[5].refNr == (int)macro_code_parameter.MACRO_TRUE)) inPlace = true;
					else if (iprTable[5].refNr == (int)macro_code_parameter.MACRO_FALSE) inPlace = false;
					else break;
					if ((iprTable[4].code == 'o') || (iprTable[4].code == 'P' && iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT))
					{
						// one object, as CreateChain duplicates one
						int o = Macro_ObjectIndex(4);
						if (o < 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
						Model.objM[o].duplicate(inPlace);
						return (int)macro_code_goTo.NEXT_LINE;
					}
					if ((iprTable[4].code == 'P') && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL))
					{
						foreach (int i in Macro_Objects(4)) Macro_SelectObject(i);
					}
					else if (!selection) break;
					Model.DoCopy(inPlace);
					Model.DoPaste(inPlace);
					return (int)macro_code_goTo.NEXT_LINE;
			}
			return Macro_ExecError(j, iprTable[1].term + " " + iprTable[2].term + ": unexpected parameters");
		}

		// SAVE MODEL ("file"), OPEN MODEL ("file"): File > Save As with that name, File > Open;
		// a relative name is taken in the current folder
		private int Macro_File(int j, int nP)
		{
			if ((iprTable[2].refNr != (int)macro_code_qualifier.MACRO_MODEL) || (nP != 1) || (iprTable[4].code != 'B'))
			{
				return Macro_ExecError(j, iprTable[1].term + " MODEL (\"file name\") expected");
			}
			string fileName = Path.GetFullPath(Macro_Text(4));
			Model main = Model.viewWindow[0].MdiParent as Model;
			if (iprTable[1].refNr == (int)macro_code_command.MACRO_SAVE)
			{
				Model.modelFileName = fileName;
				main.saveModel();
			}
			else
			{
				if (!File.Exists(fileName)) return Macro_ExecError(j, "file not found: " + fileName);
				Model.modelFileName = fileName;
				main.openModel(Mode.LOAD_MODE);
			}
			return (int)macro_code_goTo.NEXT_LINE;
		}

		// SET PROPERTY (O<n> | LAST_OBJECT | SELECTION | ALL, NAME, "name"): the name the Object Tool shows
		private int Macro_Set(int j, int nP)
		{
			if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY) && (nP == 3) &&
				(iprTable[5].code == 'P') && (iprTable[5].refNr == (int)macro_code_parameter.MACRO_NAME) && (iprTable[6].code == 'B'))
			{
				List<int> objects = Macro_Objects(4);
				if (objects.Count == 0) return Macro_ExecError(j, "'" + iprTable[4].term + "' names no object of the model");
				foreach (int i in objects) Model.objM[i].name = Macro_Text(6);
				return (int)macro_code_goTo.NEXT_LINE;
			}
			return Macro_NotExecutable(j);
		}

		// LOOP FOR (name, first, last[, step]) ... END FOR: the counter runs from first to last; END FOR
		// (Macro_Execute_CQ) adds the step and jumps back to the line after this one while it is <= last.
		// Slots of macro_VarValue: 0 value, 1 first, 2 last, 3 step, 4 line to jump back to, 5-10 the
		// object counters, which END FOR puts back for each pass.
		private int Macro_LoopFor(int j, int nP)
		{
			if ((iprTable[2].refNr != (int)macro_code_qualifier.MACRO_FOR) || (iprTable[4].code != 'V') ||
				(nP < 3) || (nP > 4) || !Macro_AreNumbers(5, nP - 1))
			{
				return Macro_ExecError(j, "LOOP FOR (name, first, last, step) expected");
			}
			if (macro_LastVar >= macroParamSize - 1) return Macro_ExecError(j, "max. number of loop variables = " + (macroParamSize - 1));
			int nr = Macro_pushVariable(iprTable[4].term);
			macro_VarValue[nr, 0] = (int)Macro_Number(5);
			macro_VarValue[nr, 1] = macro_VarValue[nr, 0];
			macro_VarValue[nr, 2] = (int)Macro_Number(6);
			macro_VarValue[nr, 3] = (nP == 4) ? (int)Macro_Number(7) : 1;
			macro_VarValue[nr, 4] = j + 1;
			macro_VarValue[nr, 5] = macro_ElemCounter;
			macro_VarValue[nr, 6] = macro_ObjCounter;
			macro_VarValue[nr, 7] = macro_FixCounter;
			macro_VarValue[nr, 8] = macro_LinkCounter;
			macro_VarValue[nr, 9] = macro_GridCounter;
			macro_VarValue[nr, 10] = macro_ContourCounter;
			return (int)macro_code_goTo.NEXT_LINE;
		}
		#endregion

		#region CQP parameters
		private bool Macro_IsNumber(int i)
		{
			char c = iprTable[i].code;
			return (c == 'N') || (c == 'V') || (c == 'S');
		}

		private bool Macro_AreNumbers(int i1, int n)
		{
			for (int i = i1; i < i1 + n; i++)
			{
				if (!Macro_IsNumber(i)) return false;
			}
			return true;
		}

		// the value of a number, variable or simulation variable entry
		private double Macro_Number(int i)
		{
			Macro_ReplaceVarByValues(i, i);
			return iprTable[i].value;
		}

		/// <summary>
		/// The text of a quoted entry as the macro line writes it: the scanner reads the line in
		/// upper case, so the k-th quoted text is taken from the line as it stood before.
		/// </summary>
		private string Macro_Text(int i)
		{
			int k = 0;
			for (int n = 4; n < i; n++)
			{
				if (iprTable[n].code == 'B') k++;
			}
			string[] parts = macro_LineText.Split('"');
			// quoted texts are the odd parts
			if (2 * k + 1 < parts.Length) return parts[2 * k + 1];
			return iprTable[i].term;
		}

		/// <summary>
		/// Model index of the object an entry names: O&lt;n&gt; is the object the macro created as
		/// O&lt;n&gt;, or object number n of the model if the macro created none under that name;
		/// LAST_OBJECT is the last object. -1 if it names no object in use.
		/// </summary>
		private int Macro_ObjectIndex(int i)
		{
			int nr = -1;
			if (iprTable[i].code == 'o')
			{
				nr = iprTable[i].refNr;
				if ((nr > 0) && (nr < macroRefTableSize) && (macro_ObjOwnNr[nr] > 0)) nr = macro_ObjOwnNr[nr];
			}
			else if ((iprTable[i].code == 'P') && (iprTable[i].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT))
			{
				nr = Model.lastMicrobe;
			}
			if ((nr < 1) || (nr > Model.lastMicrobe) || !Model.objM[nr].inUse) return -1;
			return nr;
		}

		// the objects an entry names: one (Macro_ObjectIndex), SELECTION the selected ones, ALL all in use
		private List<int> Macro_Objects(int i)
		{
			List<int> objects = new List<int>();
			if ((iprTable[i].code == 'P') &&
				((iprTable[i].refNr == (int)macro_code_parameter.MACRO_SELECTION) || (iprTable[i].refNr == (int)macro_code_parameter.MACRO_ALL)))
			{
				bool all = (iprTable[i].refNr == (int)macro_code_parameter.MACRO_ALL);
				for (int n = 1; n <= Model.lastMicrobe; n++)
				{
					if (Model.objM[n].inUse && (all || Model.objM[n].selected)) objects.Add(n);
				}
				return objects;
			}
			int o = Macro_ObjectIndex(i);
			if (o > 0) objects.Add(o);
			return objects;
		}

		// E<n> (or LAST_ELEMENT) is element number n of the model; -1 if there is none in use
		private int Macro_ElementIndex(int i)
		{
			int nr = iprTable[i].refNr;
			if ((nr < 1) || (nr > Model.lastobjED) || !Model.objED[nr].inUse) return -1;
			return nr;
		}

		// LAST_GROUP_NR, LAST_SUPERGROUP_NR or a number
		private int Macro_GroupNr(int i)
		{
			if (iprTable[i].code == 'P')
			{
				if (iprTable[i].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) return Model.lastMicrobeGroupNr;
				if (iprTable[i].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) return Model.lastMicrobeGroupNr_S1;
				return -1;
			}
			if (Macro_IsNumber(i)) return (int)Macro_Number(i);
			return -1;
		}

		// adds an object to the selection; pushSelectedMicrobe would deselect one already selected
		private void Macro_SelectObject(int i)
		{
			if (!Model.objM[i].selected) Model.pushSelectedMicrobe(i, false);
		}
		#endregion

		/// <summary>
		/// Reports an error of the macro line lineNr (the Macro Tool shows the line in yellow) and
		/// returns STOP, which ends the run.
		/// </summary>
		private int Macro_ExecError(int lineNr, string text)
		{
			MessageBox.Show("sonar script : error in macro line " + lineNr + " :\r\n" + text + "\r\n\r\n(see : yellow line in the Macro Tool)", "sonar script", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return (int)macro_code_goTo.STOP;
		}

		private int Macro_NotExecutable(int lineNr)
		{
			return Macro_ExecError(lineNr, "'" + iprTable[1].term + " " + iprTable[2].term + "' with these parameters cannot be executed in a macro");
		}
	}
}
