using System.Windows.Forms;
using System;
using System.IO;
using System.Drawing;

namespace sonar
{
	public partial class MacroTool : System.Windows.Forms.Form
	{
		// Interpreter
		macroCommand[] Macro_Command = new macroCommand[256];
		macroQualifier[] Macro_Qualifier = new macroQualifier[256];
		macroParameter[] Macro_Parameter = new macroParameter [lastMacroParameter];

		// Text Memory
		string[] macroTextline = new string[macro_maxLine];

		// Interpreter Memory
		InterpreterTable[] iprTable = new  InterpreterTable[iprTableLength];

		// Storage
		private int[] macro_ElemOwnNr      = new  int[macroRefTableSize];
		private int[] macro_ObjOwnNr       = new  int[macroRefTableSize];
		private int[] macro_FixOwnNr       = new  int[macroRefTableSize];
		private int[] macro_LinkOwnNr      = new  int[macroRefTableSize];
		private int[] macro_GridOwnNr      = new  int[macroRefTableSize];
		private int[] macro_ContourOwnNr      = new  int[macroRefTableSize];
		private int[] macro_ObjOwnType     = new  int[macroRefTableSize];

		string[] macro_VarName      =new string[macroParamSize];
      
		string[] macro_ParamName    = new string[macroParamSize];
      
		int[,] macro_VarValue     = new int[macroParamSize,11];

		int[] macro_ParamValue   = new int[macroParamSize];

		// string stack
		string[] stx = new string[256];

		// Sim variables
		macroSimVariable[] Macro_SimVar = new  macroSimVariable[256];

		// Coordinates
		macroCoordinate[] Macro_Coord =  new macroCoordinate[3];

		// routines to test character properties
		#region CHARACTERS
		bool Macro_isDigit(char c)
		{
			if ((c>='0') & (c<='9')) 
			{
				return true;
			}
			return false;
		}

		bool Macro_isSign(char c)
		{
			if ((c=='+')|(c=='-')) 
			{
				return true;
			}
			return false;
		}

		int Macro_isCommand(string s)
		{
			for (int j=0; j<256; j++)
			{
				if (Macro_Command[j].id==macro_code_command.MACRO_NO_COMMAND) 
				{
					break;
				}
				if (s.CompareTo(Macro_Command[j].text)==0)
				{
					return (int)Macro_Command[j].id;
				}
			}
			return (int) macro_code_command.MACRO_NO_COMMAND;
		}

		int Macro_isQualifier(string s)
		{
			for (int j=0; j<256; j++)
			{
				if (Macro_Qualifier[j].id==macro_code_qualifier.MACRO_NO_QUALIFIER) 
				{
					break;
				}
				if (s.CompareTo(Macro_Qualifier[j].text)==0)
				{
					return (int)Macro_Qualifier[j].id;
				}
			}
			return (int)macro_code_qualifier.MACRO_NO_QUALIFIER;
		}

		int Macro_isParameter(string s)
		{
			for (int j=0; j<lastMacroParameter; j++)
			{
				if (Macro_Parameter[j].id==macro_code_parameter.MACRO_NO_PARAMETER) 
				{
					break;
				}
				if (s.CompareTo(Macro_Parameter[j].text)==0)
				{
					return (int)Macro_Parameter[j].id;
				}
			}
			return (int)macro_code_parameter.MACRO_NO_PARAMETER;
		}

		int Macro_isObjVariable(string s)
		{
			// An empty or whitespace string throws at s[0]. With "O" alone the loop does nothing
			// and the parse of "" fails, so the result is -1.
			s=s.Trim();
			int n=s.Length;
			int val=0;
			int sum=0;
			int dir=1;
			
			if ((s[0]=='O')||(s[0]=='o'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			else // help variables (arithmetic expressions are allowed)
			{
				sum=0;
				val=0;
				dir=1;
				if (s.Contains("LAST_OBJECT"))
				{
					sum=Model.lastMicrobe;
				}
				else
				{
					return -1;
				}

				// 11 is the length of "LAST_OBJECT". The code assumes the token starts with this
				// word, because Contains matches it anywhere.
				s=s.Remove(0,11);
				s=s.Trim();
				if (s.Contains("+"))
				{
					dir=1;
				}
				else if (s.Contains("-"))
				{
					dir=-1;
				}
				else
				{
					return sum;
				}
				s=s.TrimStart('+','-');
				if (Int32.TryParse(s,out val))
				{
					val=val*dir;
					sum=sum+val;
					// The offset result must be a current object number from 1 to lastMicrobe.
					// Element offsets have no such check.
					if ((sum<1) || (sum > Model.lastMicrobe))
					{
						MessageBox.Show("The expression 'LAST_OBJECT ± value' doesn't return a valid object number", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return -1;
					}
					return sum;
				}
			}
			return -1;
		}
		int Macro_isElemVariable(string s)
		{
			s=s.Trim();
			int n=s.Length;
			int val=0;
			int sum=0;
			int dir=1;
			
			if ((s[0]=='E')||(s[0]=='e'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			else // help variables (arithmetic expressions are allowed)
			{
				sum=0;
				val=0;
				dir=1;
				if (s.Contains("LAST_ELEMENT"))
				{
					sum=Model.lastobjED;
				}
				else
				{
					return -1;
				}
				// 12 is the length of "LAST_ELEMENT".
				s=s.Remove(0,12);
				s=s.Trim();
				if (s.Contains("+"))
				{
					dir=1;
				}
				else if (s.Contains("-"))
				{
					dir=-1;
				}
				else
				{
					return sum;
				}
				s=s.TrimStart('+','-');
				if (Int32.TryParse(s,out val))
				{
					val=val*dir;
					sum=sum+val;
					return sum;
				}
			}
			return -1;
		}

		int Macro_isLinkVariable(string s)
		{
			s=s.Trim();
			int n=s.Length;
			int val=0;
			if ((s[0]=='K')||(s[0]=='k'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			return -1;
		}
		int Macro_isFixVariable(string s)
		{
			s=s.Trim();
			int n=s.Length;
			int val=0;
			if ((s[0]=='F')||(s[0]=='f'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			return -1;
		}
		
		int Macro_isGridVariable(string s)
		{
			s=s.Trim();
			int n=s.Length;
			int val=0;
			if ((s[0]=='G')||(s[0]=='g'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			return -1;
		}

		int Macro_isContourVariable(string s)
		{
			s=s.Trim();
			int n=s.Length;
			int val=0;
			if ((s[0]=='C')||(s[0]=='c'))
			{
				for (int j=1; j<n; j++)
				{
					if ((s[j]<'0')||(s[j]>'9'))
					{
						return -1;
					}
				}
				if (Int32.TryParse(s.Substring(1,n-1),out val))
				{
					return val;
				}
			}
			return -1;
		}

		int Macro_isData(string s)
		{
			if (s.Contains("DATA"))
			{
				return (int)macro_code_parameter.MACRO_DATA;
			}
			return (int)macro_code_parameter.MACRO_NO_PARAMETER;
		}

		#endregion CHARACTERS


		public MacroTool()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region VECTOR_MATH
		public double sqr(double z)
		{
			return z*z;
		}
		#endregion
		

		private void MacroTool_Load(object sender, System.EventArgs e)
		{
			Rectangle mS=Model.screenBitsBounds;
			int w=this.Bounds.Width;
			this.Left=mS.Right-w;
			this.Top=379;

			Macro_LoadReservedWords();
			Active=true;
		}

		private void MacroMenuFile_Open_Click(object sender, System.EventArgs e)
		{
			Dlg_OpenMacro.ShowDialog();
		}

		private void Dlg_OpenMacro_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			LoadMacroFile(Dlg_OpenMacro.FileName);
		}

		/// <summary>
		/// Loads a macro file (.txt) into the text box, as File > Open Macro does; a new file
		/// starts a new run. Returns false for any other file.
		/// </summary>
		public bool LoadMacroFile(string f)
		{
			System.IO.FileInfo fi=new FileInfo(f);
			if (fi.Extension==".txt")
			{
				Macro_textBox_filename.Text=fi.Name;
				Macro_textBox_activeLine.Text="to execute the script select : Macro / Execute";
				System.IO.StreamReader fr=fi.OpenText();
				Macro_textBox_macro.Text=fr.ReadToEnd();
				Macro_textBox_macro.Select(0,0);
				fr.Close();
				macro_NextLine=0;
				return true;
			}
			else
			{
				MessageBox.Show("only textfiles are allowed as macros");
				return false;
			}
		}

		/// <summary>
		/// sonar -macro FILE: loads the file and executes it as Macro > Execute does.
		/// </summary>
		public bool ExecuteMacroFile(string f)
		{
			if (!LoadMacroFile(f))
			{
				return false;
			}
			return ExecuteMacro();
		}

		private void MacroMenuMacro_Execute_Click(object sender, System.EventArgs e)
		{
			ExecuteMacro();
		}

		/// <summary>
		/// Macro > Execute: checks the syntax of the text (if the preference says so) and executes
		/// it line by line; a run begun with Step goes on from its next line. Returns true when the
		/// run reached its end without an error.
		/// </summary>
		public bool ExecuteMacro()
		{
			bool ret=false;
			Model.macroExecution=true;
			if (Model.lastViewWindow>0)
			{
				bool syntax_ok=true;

				this.Invalidate();
				this.Update();
				Cursor.Current=Cursors.WaitCursor;
				
				bool emptyModel;
				// This is read before the run, so that views are reset and refocused only when the
				// macro filled a model that was empty.
				if (Model.lastMicrobe<=0) 
				{
					emptyModel=true;
				} 
				else 
				{
					emptyModel=false;
				}

				// syntax analysis (a run begun with Step was checked at its first step; the check
				// would also reset its object references)
				int nL=Macro_ConvertTextToLines();
				if ((Model.Pref_MacroSyntaxAnalysis_active) && (nL>0) && (macro_NextLine==0))
				{
					syntax_ok=Macro_DoSyntax(nL);
				}

				// execute the script
				Model.macroExecution=true;
				this.Invalidate();
				this.Update();
				if (syntax_ok&&(nL>0))
				{
					ret=Macro_DoExecute(nL);
				}

				this.Invalidate();
				this.Update();
			
				if (ret)
				{
					ObjectTool.RebuildObjectTool();
					Cursor.Current=this.Cursor;

					
					if (emptyModel) 
					{
						Model.openGLwnd.mHandlerA.Reset_openGL_View();
					}
					if (Model.Pref_sonar_3DRotCenter==1)
					{
						Model.fctGeneral.calcModelCenter(out Model.openGLwnd.mHandlerA.ctrModel);
					}
					if (emptyModel)
					{
						Model w=new Model();
						w.lookAtModel();
						w.lookAtModel_2D();
						w.Dispose();
					}
				}
				this.Invalidate();
				this.Update();
			}
			else
			{
				MessageBox.Show("open a new or an existing model prior executing a macro.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// This is cleared on every exit path so the model leaves macro mode even when no view
			// was open.
			Model.macroExecution=false;
			return ret;
		}

		/// <summary>
		/// Executes the lines from macro_NextLine on until the end, an error or a cleared
		/// Model.macroExecution (Macro > Stop). A new run (macro_NextLine 0) starts at line 1;
		/// a run begun with Step goes on from its next line. Returns false after an error.
		/// </summary>
		bool Macro_DoExecute(int nL)
		{
			int i;
			bool flag=true;

			bool newRun=(macro_NextLine==0);
			if (newRun)
			{
				Macro_BeginRun();
			}
			
			// Logfile
			string fn_dir=Macro_LogDirectory();
			string fn_file=Path.Combine(fn_dir, "LogFile_Macro.txt");
			if (!Directory.Exists(fn_dir)) 
			{
				Directory.CreateDirectory(fn_dir);
			}
			if (!(Directory.Exists(fn_dir))) 
			{
				MessageBox.Show("error: unable to create a directory for the macro-logfile?");
				return false;
			}
			// The log file is overwritten at the start of every run (a run begun with Step adds
			// to it). Each line adds its non-empty table entries followed by a blank separator
			// line.
			StreamWriter macroLogFile=new System.IO.StreamWriter(fn_file, !newRun);

			Model.macroExecution=true;

			this.Invalidate();
			this.Update();
			// Clearing Model.macroExecution elsewhere also stops the loop.
			while ((macro_NextLine>0)&&(Model.macroExecution==true))
			{
				if (!Macro_ExecuteNextLine(nL, macroLogFile))
				{
					flag=false;
				}
			}
			Model.macroExecution=false;

			macroLogFile.Close();

			// final repaint and update
			this.Invalidate();
			this.Update();
			for (i = 0; i<=Model.lastViewWindow; i++)  
			{
				Model.viewWindow[i].Invalidate();
			}
			
			if (flag)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Starts a run at line 1: records the undo file event and resets the macro's references.
		/// </summary>
		void Macro_BeginRun()
		{
			// This preference is forced on, so every run records an undo file event before the
			// script changes the model.
			Model.Pref_Macro_setupUndoFile=true;
			if (Model.Pref_Macro_setupUndoFile)
			{
				ext3D L0=new ext3D();
				L0.x=0.0;
				L0.y=0.0;
				L0.z=0.0;
				L0.inUse=true;

				Matrix3D A=new Matrix3D();
				A.Reset();

				Undo.NewEventLine(event_ID.EVT_FILE_MERGE, objectClass.NO_CLASS,0, 0, L0, L0, A, A, 0, 0, 0, 0, 0, undo_Method.STATUS_FILE);

			}

			// should be not necessary but ensures reproducibility
			Macro_ResetRefTable();
			macro_NextLine=1;
		}

		/// <summary>
		/// Executes line macro_NextLine, writes its interpreter table to the log file and sets
		/// macro_NextLine to the line to execute next, or to 0 at the end of the macro, after
		/// an error and after Macro > Stop. Returns false after an error.
		/// </summary>
		bool Macro_ExecuteNextLine(int nL, StreamWriter macroLogFile)
		{
			int j=macro_NextLine;
			if (j>nL)
			{
				macro_NextLine=0;
				return true;
			}
			string s=string.Copy(macroTextline[j]);
			Macro_textBox_activeLine.Text=s.TrimStart();
			Macro_textBox_activeLine.Refresh();
			int i=Macro_ExecuteLine(j, s, 1, false);

			//output interpreter table
			for (int k=1; k<iprTableLength; k++)
			{
				if (iprTable[k].code>(char)0)
				{
					macroLogFile.Write(iprTable[k].code);
					macroLogFile.Write("\t");
					macroLogFile.WriteLine(iprTable[k].term);
				}
			}
			macroLogFile.WriteLine("");

			// i == 0 means the end of the macro (END, RETURN or the loop terminator), a line past
			// nL too; i == -1 means an error (reported), which stops the run
			if (i<0)
			{
				macro_NextLine=0;
				return false;
			}
			if ((i==0)||(i>nL)||(!Model.macroExecution))
			{
				macro_NextLine=0;
			}
			else
			{
				macro_NextLine=i;
			}
			return true;
		}

		/// <summary>
		/// The folder of the macro and syntax log files, "sonar LogFiles" next to the program.
		/// </summary>
		string Macro_LogDirectory()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sonar LogFiles");
		}

		/// <summary>
		/// Tokenizing, sign fixing, parsing and formula evaluation all work in place on iprTable,
		/// so the table is cleared first with Macro_ClearVar. Otherwise entries left over from the
		/// previous line would leak into this one.
		/// </summary>
		int Macro_ExecuteLine(int j, string s, int refNr, bool executeMacroFlag)
		{
			// return value: 0 means end of code (without return) 
			//				 -1 means return to avoid endless loop in loop command 
			//				 1, ... n means continue execution at linenr
			bool done=true;
			double val;
			// remove comment signs (--) from s

			Macro_ClearVar(); //is very essential
			Macro_RemoveReturn(ref s);
			Macro_RemoveComment(ref s);
			Macro_ReplaceUmlaute(ref s);

			if (s.Length<=0)
			{
				return (j+1);
			}

			// Input is converted to upper case before scanning. This is why the reserved words and
			// LAST_OBJECT/LAST_ELEMENT are matched in upper case. Quoted texts (file and object
			// names) are read from the line as written (Macro_Text).
			macro_LineText=s;
			s=s.ToUpper();

			// Wörter mit Ziffern am Anfang sind nicht möglich (nur Zahlen!)
			// scanner analyzes string und generates undo table
			int iErr=Macro_Scanner(ref s);
			switch(iErr)
			{
				case 0: 
				{ // empty line, go to next line
					return (j+1);
				}
				case -1:
				{
					MessageBox.Show("syntax error (scanner failed)");
					return iErr;
				}
			}

			// signcorrections 
			// a signum (- or +) can be part of a numerical value behind "(","=" or after an argument 
			// the sign represents a sign of a numerical value and not a binary subtraction or addition 
			// e.g. macro_code_command.MACRO_IF (-4.0<=value1+value2)... the "-" sign behinde the "(-4.0" belongs to 4.0 and not to the substraction
			// e.g. macro_code_command.MACRO_IF (value1-value2>-4.0) ... the "-" sign behinde ">" belongs to 4.0 and not to the substraction
			Macro_SignCorrections(iErr);
			// replace signs by code chars
			iErr=Macro_ReplaceSigns(iErr);

			// analyze interpreter table (iprTable) identify all macro_code_qualifiers, macro_code_parameters
			int c2=Macro_Parser(j, iErr);
			if (c2==0) 
			{
				return -1;
			}

			int iPara=-1;
			switch (c2)
			{
				case (int) parserType.CQE:
				{
					if (macro_IF_Counter==0) 
					{
						iErr=Macro_RemoveCommas(4, iErr);
						// The range given to UPN ends before the final token, and the +1 turns the
						// index back into a count; a failed conversion (-1) gives 0, which the
						// check below catches.
						iErr=Macro_ConvertTo_UPN(4, iErr-1)+1;
						if (iErr<=0)
						{
							return -1;
						}
						Macro_ReplaceVarByValues(4, iErr);
						val=Macro_CalcFormula(4, iErr, ref done);
						if (done==false)
						{
							return -1;
						}
						iPara=Macro_Execute_CQE(val);
					}
					else 
					{
						Macro_Test_IncrLoopCounter();
					}
					break;
				}
				case (int) parserType.CQP: 
				{
					if (macro_IF_Counter==0) 
					{
						int n1=4, n2=iErr-1;
						int iRef=0, iEnd=0;
						while (n1<n2)
						{
							Macro_nextExpression(n1, n2, ref iRef, ref iEnd);
							// Reference tokens such as objects, fixes, links, elements, grids,
							// contours, 'p' and 'a', quoted texts and the counter name of LOOP FOR
							// are kept as they are. Other expressions, and the SIM_TIMER
							// parameter, are evaluated and replaced by their result.
							if ((iprTable[iRef].code!='o')&&(iprTable[iRef].code!='f')&&
								(iprTable[iRef].code!='k')&&(iprTable[iRef].code!='e')&&
								(iprTable[iRef].code!='p')&&(iprTable[iRef].code!='a')&&
								(iprTable[iRef].code!='g')&&(iprTable[iRef].code!='c')&&
								(iprTable[iRef].code!='B')&&
								!((iRef==4)&&(iprTable[1].refNr==(int)macro_code_command.MACRO_LOOP)))
							{
								if ((iprTable[iRef].code!='P')||(iprTable[iRef].refNr==(int)macro_code_parameter.MACRO_SIM_TIMER))
								{
									iErr=Macro_ConvertTo_UPN(iRef, iEnd);
									if (iErr<0)
									{
										return -1;
									}
									Macro_ReplaceVarByValues(iRef,iErr);
									val=Macro_CalcFormula(iRef, iErr, ref done);
									if (done==false)
									{
										return -1;
									}
									iErr=Macro_ReplaceFormulaByResult(val, iRef, iErr);
								}
							}
							n1=iRef+1;
							// Evaluating the expression shrinks it to one token, so the end of the
							// range moves left by the same amount.
							n2=n2-(iEnd-iRef);
						}
						iErr=Macro_RemoveCommas(4, n2);
						iPara=Macro_Execute_CQP(j, refNr);
					} 
					else 
					{
						Macro_Test_IncrLoopCounter();
					}
					break;
				}
				case (int) parserType.CQPE:
				{
					if (macro_IF_Counter==0) 
					{
						iErr=Macro_RemoveCommas(4, iErr-1)+1;
						iErr=Macro_ConvertTo_UPN(4, iErr-1)+1;
						if (iErr<=0)
						{
							iPara=(int) macro_code_goTo.STOP;
						}
						else
						{
							Macro_ReplaceVarByValues(4, iErr);
							val=Macro_CalcFormula(4, iErr, ref done);
							if (done==false)
							{
								return -1;
							}
							iPara=Macro_Execute_CQP(j, refNr);
						}
					} 
					else 
					{
						Macro_Test_IncrLoopCounter();
					}
					break;
				}
				case (int) parserType.CQ: 
				{
					iErr=Macro_RemoveCommas(4, iErr-1)+1;
					iPara=Macro_Execute_CQ(j, refNr);
					break;
				}
				case (int) parserType.CVV: 
				{

					if (macro_LastParserType==(int) macro_code_command.MACRO_START) 
					{
						if (macro_IF_Counter==0) 
						{
							iErr=Macro_RemoveCommas(4, iErr-1)+1;
							iPara=Macro_Execute_CVV(j, refNr);
						} 
						else 
						{
							Macro_Test_IncrLoopCounter();
						}
					} 
					else 
					{
						MessageBox.Show("Information:\rscript must be called from the command tool specifing the values of the parameters");
						iPara=(int) macro_code_goTo.STOP;
					}
					break;
				}
				case (int) parserType.D: 
				{
					if (macro_IF_Counter==0) 
					{
						iErr=Macro_RemoveCommas(3, iErr);
						iPara=Macro_Execute_D(j, refNr);
					} 
					else 
					{
						Macro_Test_IncrLoopCounter();
					}
					break;
				}
				case (int) parserType.C:
				{
					if (macro_IF_Counter==0)
					{
						iPara=Macro_Execute_C(j);
					}
					break;
				}
				case (int) macro_code_command.MACRO_ADD: 
					break;
				case (int) macro_code_command.MACRO_DELETE: 
					break;
				default:
				{
					// The remaining kinds have no executor. NOTYPE is also what the parser gives
					// for a first word that is no command (the scanner makes unknown words
					// variables) and for a command with an unknown second word; only the header
					// line "MACRO name" is meant. Inside a skipped IF block nothing is executed.
					if (macro_IF_Counter!=0)
					{
						break;
					}
					if ((c2==(int) parserType.NOTYPE)&&(iprTable[1].code=='C')&&(iprTable[1].refNr==(int) macro_code_command.MACRO_MACRO)&&(iprTable[2].code=='V'))
					{
						break;
					}
					if (iprTable[1].code!='C')
					{
						iPara=Macro_ExecError(j, "unknown command '"+iprTable[1].term+"' (1st word)");
					}
					else if ((c2==(int) parserType.NOTYPE)&&(iprTable[2].code!='Q'))
					{
						iPara=Macro_ExecError(j, "unknown qualifier '"+iprTable[2].term+"' (2nd word)");
					}
					else
					{
						iPara=Macro_NotExecutable(j);
					}
					break;
				}
			}
			// The result is mapped to the next line to run: j+1 to go on, j to repeat the line, 0
			// to end and -1 to abort. Any other value is a jump target line.
			switch (iPara)
			{
				case  (int) macro_code_goTo.NEXT_LINE: 
				{
					return j+1;
				}
				case  (int) macro_code_goTo.SAME_LINE: 
				{
					return j;
				}
				case  (int) macro_code_command.MACRO_END: 
				{
					return 0;
				}
				case  (int) macro_code_goTo.STOP: 
				{
					return -1;
				}
				default:
				{
					return iPara;
				}
			}
		}

		int Macro_ConvertTextToLines()
		{
			// total number of lines
			int nT=0;
			string s;
			s=Macro_textBox_macro.Text;
			StringReader sr=new StringReader(s);

			// init
			nT=0;

			// loop over all lines 
			do
			{ 
				// check for internal overflow
				nT++;
				// Slot 0 is never used, so lines 1 to macro_maxLine-1 fit. The null that ends
				// ReadLine takes one slot, and nT-- removes it from the count. An empty text
				// therefore gives 0.
				if (nT>=macro_maxLine) 
				{
					MessageBox.Show("error: max. number of lines in macro exceeded");
					return -1;
				}
				// write into stringVector
				macroTextline[nT]=sr.ReadLine();
			} while (macroTextline[nT]!=null);
			nT--;

			return nT;
		}

		void Macro_ClearVar()
		{
			for (int i=0; i<iprTableLength; i++)
			{
				iprTable[i].code=(char)0;
				iprTable[i].term="";
				iprTable[i].refNr=0;
				iprTable[i].value=0;
				iprTable[i].depth=0;
			}
		}

		void Macro_RemoveReturn(ref string s) 
		{
			// remove trailing carriage returns
			string rt="\r";
			while (s.EndsWith(rt))
			{
				s=s.Remove(s.Length-1);
			}
		}

		void Macro_RemoveComment(ref string s)
		{
			// remove comment parts from s
			int n;
			string p="--";

			// Everything from the first "--" to the end of the line is removed. Trailing single
			// "-" characters are then stripped too, so "x-" becomes "x".
			n=s.LastIndexOf(p);
			while (n>=0)
			{
				s=s.Remove(n);
				n=s.LastIndexOf(p);
			}
			p="-";
			while (s.EndsWith(p))
			{
				s=s.Remove(s.Length-1);
			}
			s=s.Trim();
		}

		void Macro_ReplaceUmlaute(ref string s)
		{
			// replace umlauts by 2 characters
			int n;
			string p="ä";

			n=s.LastIndexOf(p);
			while (n>=0)
			{
				s=s.Replace("ä","ae");
				n=s.LastIndexOf(p);
			}

			p="ö";
			n=s.LastIndexOf(p);
			while (n>=0)
			{
				s=s.Replace("ö","oe");
				n=s.LastIndexOf(p);
			}
			
			p="ü";
			n=s.LastIndexOf(p);
			while (n>=0)
			{
				s=s.Replace("ü","ue");
				n=s.LastIndexOf(p);
			}
		}		

		bool Macro_SignCorrections(int i2)
		{
			// A "-" as the first token is a sign. Further on, only the first "-" that follows "("
			// or "=" is changed to 'A'. The method returns after one change, so any later sign on
			// the same line stays a binary operator.
			if (iprTable[1].code=='O')
			{
				if (iprTable[1].term.CompareTo("-")==0)
				{
					iprTable[1].code='A';
					return true;
				}
			}
			else
			{
				int i1=2;
				if (i2>2){
					for (int i=i1; i<=i2; i++)
					{
						if (iprTable[i].code=='O')
						{
							if (iprTable[i].term.CompareTo("-")==0)
							{
								if (iprTable[i-1].code=='K')
								{
									if (iprTable[i-1].term.CompareTo("(")==0)
									{
										iprTable[i].code='A';
										return true;
									}
								}
								else if (iprTable[i-1].code=='Z')
								{
									if (iprTable[i-1].term.CompareTo("=")==0)
									{
										iprTable[i].code='A';
										return true;
									}
								}
							}
						}
					}
				}
			}
			return false;
		}

		void Macro_ResetRefTable()
		{
			int i;

			for (i=0; i<macroRefTableSize; i++)
			{
				macro_ElemOwnNr[i]=0;
				macro_ObjOwnNr[i]=0;
				macro_FixOwnNr[i]=0;
				macro_LinkOwnNr[i]=0;
				macro_GridOwnNr[i]=0;
				macro_ContourOwnNr[i]=0;
				macro_ObjOwnType[i]=0;
			}
			
			macro_ElemCounter=0;	
			macro_ObjCounter=0;
			macro_FixCounter=0;
			macro_LinkCounter=0;
			macro_GridCounter=0;
			macro_ContourCounter=0;
			macro_IF_Counter=0;

			for (i=0; i<macroParamSize; i++)
			{
				for (int j=0; j<11; j++)
				{
					macro_VarValue[i,j]=0;
				}
				macro_VarName[i]="";
				macro_ParamValue[i]=0;
				macro_ParamName[i]="";
			}

			macro_LastVar=0;
			macro_LastParam=0;
			macro_LastParserType=0;
		}

		/// <summary>
		/// Each 'M' token (comma) in the range is removed by shifting the rest of the table left.
		/// The new last index is returned. A comma at index n itself is dropped only from the
		/// count.
		/// </summary>
		int Macro_RemoveCommas(int i1, int i2)
		{
			// remove comma mark 
			int n=i2; // new line number
			if (i1<i2)
			{
				for (int j=i1; j<=i2; j++)
				{
					if (iprTable[j].code=='M')
					{
						if (j<n)
						{
							// Once an entry has been shifted down into slot j, it is not checked
							// again, because j still increments. So when two commas are next to
							// each other, only one of them is removed.
							for (int k=j; k<iprTableLength-1; k++)
							{
								iprTable[k]=iprTable[k+1];
							}
						}
						n--;
					}
				}
			}
			return n;
		}

		void Macro_Test_IncrLoopCounter()
		{
			// A DO IF line inside a skipped block raises macro_IF_Counter, so that nested blocks
			// are counted; the matching END IF lowers it in Macro_Execute_CQ.
			if ((iprTable[1].refNr==(int)macro_code_command.MACRO_DO)&&(iprTable[2].refNr==(int)macro_code_qualifier.MACRO_IF))
			{
				macro_IF_Counter++;
			}		
		}

		/// <summary>
		/// Depth is left out of the copy on purpose. When entries are shifted, the depth values
		/// stay at their table positions.
		/// </summary>
		void Macro_CopyTableEntry(int src, int dst)
		{
			// copies an entry of the interpreter table, the bracket depth stays at its position
			iprTable[dst].code=iprTable[src].code;
			iprTable[dst].refNr=iprTable[src].refNr;
			iprTable[dst].value=iprTable[src].value;
			iprTable[dst].term=iprTable[src].term;
			iprTable[dst].opNr=iprTable[src].opNr;
		}

		/// <summary>
		/// Formula tokens from i1 to i2 are rewritten in place into postfix order, and the new last
		/// index is returned, or -1 on error. Brackets are added around operands in order of
		/// operator strength (X, then *, /, +/-, then R), so each later pass sees the earlier
		/// groups as single bracketed operands.
		/// </summary>
		int Macro_ConvertTo_UPN(int i1, int i2)
		{
			/* saves the command in the first memory location, operands ins its parameter list
				- conversion to upn is based on the following transformations 
					1. replace all "X"-signs (is the ascii code "non of" (binary 4) and not the 
						ascii code for multiplication (25)
					   (whenever the parser has identified an element, object FIX_POINT, HINGE or GRID
						the ID of the identified element will be stored in the string s2)
					2. bracket '('red'x'blue   to   'red'(script_n'('blue')'x
					                                '('red'x'blue'x'green')' to  '('red'x'blue'x'('green')'
					                                'red'x'blue')' stays the same
					3. bracket '*' 
					4. bracket '/' 
					5. bracket '+' 
					6. bracket '-' 
					7. bracket '|' (binary) (was formerly called X)
					
			*/

			int i, n=i2;

			i=n;
			while (i>=i1)
			{
				if (iprTable[i].code=='X')
				{
					n=Macro_PushBrackets(i, i1, n); 
					if (n<0) 
					{
						return -1;
					}
				}
				i--;
			}

			i=n;
			while (i>=i1)
			{
				if ((iprTable[i].code=='O')&&(iprTable[i].term=="*"))
				{
					n=Macro_PushBrackets(i, i1, n);
					if (n<0) 
					{
						return -1;
					}
				} 
				i--;
			}

			i=n;
			while (i>=i1)
			{
				if ((iprTable[i].code=='O')&&(iprTable[i].term=="/"))
				{
					n=Macro_PushBrackets(i, i1, n);
					if (n<0) 
					{
						return -1;
					}
				}
				i--;
			}

			// This pass runs left to right, unlike the others, so that + and - group from the
			// left; for example a-b+c becomes ((a-b)+c). The extra i++ skips the "(" that was just
			// inserted in front of the operator's left operand.
			for (i=i1; i<=n; i++)
			{
				if (iprTable[i].code=='O')
				{
					if ((iprTable[i].term=="+")||(iprTable[i].term=="-"))
					{
						n=Macro_PushBrackets(i, i1, n);
						if (n<0) 
						{
							return -1;
						}
						i++;
					}
				}
			}

			i=n;
			while (i>=i1)
			{
				if (iprTable[i].code=='R')
				{
					n=Macro_PushBrackets(i, i1, n);
					if (n<0) 
					{
						return -1;
					}
				} 
				i--;
			}

			// Depths can only be set once all brackets are in place. A negative result means the
			// brackets are unbalanced or the table is full, and conversion stops.
			int max4=Macro_SetBracketDepth(i1, n);
			if (max4<0) 
			{
				return -1;
			}

			Macro_SwitchOperationPos(i1, n, max4);

			// Brackets are removed last, because SwitchOperationPos needs their depth values to
			// know where each operator's operands end.
			n=Macro_RemoveAllBrackets(i1, n);

			return n;
		}

		/// <summary>
		/// This wraps the operands on both sides of the operator at ir in brackets: "(" goes before
		/// the left operand and ")" after the right one. The table grows by two entries, so i2+2 is
		/// returned. Unmatched brackets give -1.
		/// </summary>
		int Macro_PushBrackets(int ir, int i1, int i2)
		{
			int i3, i4, i5, i6;
			string s1=")";
			string s2="(";
			char k1='K';

			// find term after operand
			i6=ir+1;
			i5=ir-1;
			i3=0;
			// An X entry is itself the start of a bracketed group, so the group runs from ir up to
			// its matching ")". Other operators take either a single token or a bracketed group to
			// their right.
			if (iprTable[ir].code=='X')
			{
				for (int i=ir+1; i<=i2;i++)
				{
					if (iprTable[i].code==k1)
					{
						if (iprTable[i].term==")")
						{
							i3++;
						}
						else if (iprTable[i].term=="(")
						{
							i3--;
						}
						if (i3==0)
						{
							i6=i;
							break;
						}
					}
				}
			}
			else
			{
				i3=0;
				if (iprTable[ir+1].code!=k1)
				{
					i6=ir+1;
				}
				else
				{
					for (int i=ir+1; i<=i2; i++)
					{
						if (iprTable[i].code==k1)
						{
							if (iprTable[i].term==")")
							{
								i3++;
							}
							else if (iprTable[i].term=="(")
							{
								i3--;
							}
							if (i3==0)
							{
								i6=i;
								break;
							}
						}
					}
				}
			}
			if (i3!=0)
			{
				MessageBox.Show("syntax error (PushBrackets 1)");
				return -1;
			}

			// find number of number of tokens in formula before operand
			i3=0;
			// For X, the "(" goes directly before the X itself. Other operators first look back
			// for a single token or a bracketed group on their left.
			if (iprTable[ir].code=='X')
			{
				i5=ir;
			} 
			else 
			{
				if (iprTable[ir-1].code!=k1)
				{
					i5=ir-1;
				}
				else 
				{
					for (int i=ir-1; i>=i1; i--)
					{
						if (iprTable[i].code==k1)
						{
							if (iprTable[i].term==")")
							{
								i3++;
							}
							else if (iprTable[i].term=="(")
							{
								i3--;
							}
							if (i3==0)
							{
								i5=i;
								break;
							}
						}
					}
				}
			}
			if (i3!=0)
			{
				MessageBox.Show("syntax error (PushBrackets 2)");
				return -1;
			}

			// move table to the right
			for (int i=iprTableLength-3; i>i6; i--)
			{
				Macro_CopyTableEntry(i, i+2);
			}
			// push ")" behind formula or value after operand
			iprTable[i6+2].code=k1;
			iprTable[i6+2].refNr=0;
			iprTable[i6+2].value=0;
			iprTable[i6+2].term=s1;
			iprTable[i6+2].opNr=0;

			// release a gap for at least 1 token
			for (int i=i6; i>=i5; i--)
			{
				Macro_CopyTableEntry(i, i+1);
			}

			// write "(" left of formula or value 
			iprTable[i5].code=k1;
			iprTable[i5].refNr=0;
			iprTable[i5].value=0;
			iprTable[i5].term=s2;
			iprTable[i5].opNr=0;

			return (i2+2);
		}

		int Macro_SetBracketDepth(int i1, int i2)
		{
			// Index i2 must leave at least one slot free, because SwitchOperationPos reads
			// iprTable[k+1].
			if (i2>=iprTableLength-1)
			{
				MessageBox.Show("error : interpreter table overflow (table size)");
				return  -1;
			}
			// set depth
			int d=0;
			int n=0;
			int i;

			for (i=i1; i<=i2; i++)
			{
				if (iprTable[i].term=="(")
				{
					d++;
				}
				// An opening bracket carries the inner depth and a closing one still carries it
				// before the decrement, so each bracket pair has the same depth as its contents.
				// For "(a+b)" every token gets depth 1.
				iprTable[i].depth=d;
				if (n<d)
				{
					n=d;
				}
				if (iprTable[i].term==")")
				{
					d--;
				}
			}
			if (d!=0)
			{
				MessageBox.Show("syntax error : wrong number of brackets");
				return -1;
			}
			return n;
		}

		/// <summary>
		/// Each operator is moved right past every following token at the same or deeper level.
		/// This puts it after its right operand. The deepest levels are handled first; for example,
		/// at depth 1 "(a+b)" becomes "(ab+)".
		/// </summary>
		void Macro_SwitchOperationPos(int i1, int i2, int maxDepth)
		{
			for (int j=maxDepth; j>=0; j--) // for all brackets starting with the deepest brackets
			{								// at the end j=0, which describes the content out of all brackets
				for (int i=i1; i<=i2; i++)  // search for binary operatos, brackets of type 'X' and rootsigns
				{
					if ((iprTable[i].code=='O')||(iprTable[i].code=='R')||(iprTable[i].code=='X'))
					{
						if (iprTable[i].depth==j)
						{
							int k;
							char t1;
							int t2;
							double t3;
							string t4;
							int t5;

							t1=iprTable[i].code;
							t2=iprTable[i].refNr;
							t3=iprTable[i].value;
							t4=iprTable[i].term;
							t5=iprTable[i].opNr;

							k=i;
							while ((iprTable[k+1].depth>=j)&&(k<i2))
							{
								Macro_CopyTableEntry(k+1, k);
								k++;
							}
							iprTable[k].code=t1;
							iprTable[k].refNr=t2;
							iprTable[k].value=t3;
							iprTable[k].term=t4;
							iprTable[k].opNr=t5;
							// The loop continues after the moved operator, so it is not moved a
							// second time.
							i=k;
						}
					}
				}
			}
		}

		int Macro_RemoveAllBrackets(int i1, int i2) 
		{
			int i, j, n;
			n=i2;
			for (i=i2; i>=i1; i--)
			{
				if ((iprTable[i].code=='K'))
				{
					for (j=i; j<iprTableLength-1; j++)
					{
						Macro_CopyTableEntry(j+1, j);
					}
					n--;
				}
			}
			return n;
		}

		int Macro_pushVariable(string s)
		{
			// var name
			bool lFlag=false;

			// Names start at index 1. Index 0 is never used, so a return of 0 can mean not found.
			if (macro_LastVar>0)
			{
				for (int i=1; i<=macro_LastVar; i++)
				{
					if (s.CompareTo(macro_VarName[i])==0)
					{
						lFlag=true;
						return i;
					}
				}
			}

			if (lFlag==false)
			{
				macro_LastVar++;
				macro_VarName[macro_LastVar]=s;
				return macro_LastVar;
			}
			return 0;
		}

		bool Macro_nextExpression(int iBegin, int iEnd, ref int i1, ref int i2)
		{
			int j;
			int i=iBegin;
			int i5=iEnd;

			// Leading commas are skipped. The expression ends before the next comma or at iEnd,
			// and the result is false when the range is empty.
			while (iprTable[i].code=='M')
			{ 
				i++;
			}

			for (j=i; j<=iEnd; j++)
			{
				if (iprTable[j].code=='M')
				{
					i5=j-1;
					break;
				}
			}

			i1=i;
			i2=i5;
			if ((i5-i)>=0)
			{
				return true;
			}
			return false;
		}
	}
}
