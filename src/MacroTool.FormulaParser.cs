/*
 * The form is a small macro tool: a text box for the macro, menus to open, execute, step and stop
 * it, and the interpreter's parser, formula evaluator and line executors. Each interpreted line
 * sits as tokens in iprTable from index 1 on. Each token has a letter code, a refNr, an opNr, a
 * term text and a value. Macro_Parser sorts a line into a numeric type, and the Macro_Execute_*
 * methods act on it through Model. macro_IF_Counter is shared skip state: while it is above zero,
 * most guarded commands do nothing until END IF lines bring it back to zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sonar
{
	public partial class MacroTool : Form
	{
		
	/// <summary>
	/// For a MACRO command line, copies the term text of each 'V' token in an unbroken run from
	/// index 4 into macro_ParamName. It always returns -1.
	/// </summary>
	private int Macro_Execute_CVV(int j, int refNr)
			{
				int cnt;
				int jJump;

				jJump = -1;
				if (iprTable[1].refNr == (int)macro_code_command.MACRO_MACRO)
				{
					cnt  =4;
					while (iprTable[cnt].code=='V')
					{
						// The message appears once the list is one short of lastMacroParameter;
						// the loop itself goes on appending.
						if (macro_LastParam>=lastMacroParameter-1) MessageBox.Show("error: max. number of parameters = "+lastMacroParameter);

						macro_LastParam = macro_LastParam + 1;
						macro_ParamName[macro_LastParam] = iprTable[cnt++].term; 
					}
				}
				return jJump;
			}
		/// <summary>
		/// Acts on a command line whose condition has already been evaluated to res. Any nonzero
		/// res counts as true here, but DO IF below uses a 0.1 threshold instead. Returns -2 in the
		/// STOP and ALARM cases marked below, otherwise -1.
		/// </summary>
		private int Macro_Execute_CQE(double res)
			{
			bool b;
			int bufint;
				// convert real to boolean

					if (res==0.0) 	
							b = false;
							else 	b = true;
					int jump = -1;
					switch (iprTable[1].refNr)
						{
							case (int)macro_code_command.MACRO_STOP:
							// Only acts outside a skipped IF block, for the SIMULATION qualifier,
							// and only while the model is running.
							if ((macro_IF_Counter==0) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SIMULATION))
								{
									if (Model.Flag_Run==true)
											{
											// if true then stop the macroEx.
											if (b==true) Model.sim.Stop();
											// else skip to next line in macro file
											else
												{
												bool temp_macroExecution;
												temp_macroExecution = Model.macroExecution;
												Model.macroExecution = false;
												Model.macroExecution = temp_macroExecution;
												// A false STOP condition on a running simulation
												// yields -2 instead of stopping.
												jump = -2;
												}
											}
								}
							break;
							case (int)macro_code_command.MACRO_ALARM:
								// ALARM yields -2 when its condition is false (res exactly 0)
								// under the same guards as STOP.
								if ((macro_IF_Counter==0) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_SIMULATION) && (Model.Flag_Run == true) && (!b))
										{
											bool temp_macroExecution;
											temp_macroExecution = Model.macroExecution; 
											Model.macroExecution = false;
											Model.macroExecution = temp_macroExecution;
											jump = -2;
											}
									break;
							case (int)macro_code_command.MACRO_DO:
							
							if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IF) 
														{
														// Opens a skipped block when the condition is not
														// above 0.1, for example res 0.05, turning 0 into 1.
														// Inside an already skipped block it always
														// increments, so the matching END IF lines balance
														// out.
														if (!(res>0.1) || (macro_IF_Counter!=0))
															{
																macro_IF_Counter++;
															}
														}
								break;
							case (int)macro_code_command.MACRO_SELECT:
									if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT) 
										{
										// The cast truncates toward zero, so res 3.7 selects
										// object 3.
										bufint = (int)res;
										Model.pushSelectedMicrobe(bufint, true);
										}
								break;
						}
	
		return jump;
			}
		
		private static int iprTableLength = 1024;
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroTool));
			this.Macro_textBox_macro = new System.Windows.Forms.TextBox();
			this.Macro_textBox_filename = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.MacroMenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MacroMenuFile_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MacroMenuFile_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.MacroMenuMacro = new System.Windows.Forms.ToolStripMenuItem();
			this.MacroMenuMacro_Execute = new System.Windows.Forms.ToolStripMenuItem();
			this.MacroMenuMacro_Step = new System.Windows.Forms.ToolStripMenuItem();
			this.MacroMenuMacro_Stop = new System.Windows.Forms.ToolStripMenuItem();
			this.Dlg_OpenMacro = new System.Windows.Forms.OpenFileDialog();
			this.Macro_textBox_activeLine = new System.Windows.Forms.TextBox();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Macro_textBox_macro
			// 
			this.Macro_textBox_macro.AcceptsReturn = true;
			this.Macro_textBox_macro.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.Macro_textBox_macro.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Macro_textBox_macro.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Macro_textBox_macro.Location = new System.Drawing.Point(0, 62);
			this.Macro_textBox_macro.MaxLength = 0;
			this.Macro_textBox_macro.Multiline = true;
			this.Macro_textBox_macro.Name = "Macro_textBox_macro";
			this.Macro_textBox_macro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Macro_textBox_macro.Size = new System.Drawing.Size(236, 206);
			this.Macro_textBox_macro.TabIndex = 0;
			this.Macro_textBox_macro.WordWrap = false;
			// 
			// Macro_textBox_filename
			// 
			this.Macro_textBox_filename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.Macro_textBox_filename.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Macro_textBox_filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Macro_textBox_filename.Location = new System.Drawing.Point(0, 24);
			this.Macro_textBox_filename.Name = "Macro_textBox_filename";
			this.Macro_textBox_filename.ReadOnly = true;
			this.Macro_textBox_filename.Size = new System.Drawing.Size(238, 21);
			this.Macro_textBox_filename.TabIndex = 8;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.MacroMenuFile,
									this.MacroMenuMacro});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(236, 24);
			this.menuStrip1.TabIndex = 9;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// MacroMenuFile
			// 
			this.MacroMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.MacroMenuFile_Open,
									this.toolStripSeparator1,
									this.MacroMenuFile_Close});
			this.MacroMenuFile.Name = "MacroMenuFile";
			this.MacroMenuFile.Size = new System.Drawing.Size(37, 20);
			this.MacroMenuFile.Text = "File";
			// 
			// MacroMenuFile_Open
			// 
			this.MacroMenuFile_Open.Name = "MacroMenuFile_Open";
			this.MacroMenuFile_Open.Size = new System.Drawing.Size(140, 22);
			this.MacroMenuFile_Open.Text = "Open Macro";
			this.MacroMenuFile_Open.Click += new System.EventHandler(this.MacroMenuFile_Open_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
			// 
			// MacroMenuFile_Close
			// 
			this.MacroMenuFile_Close.Name = "MacroMenuFile_Close";
			this.MacroMenuFile_Close.Size = new System.Drawing.Size(140, 22);
			this.MacroMenuFile_Close.Text = "Close Macro";
			this.MacroMenuFile_Close.Click += new System.EventHandler(this.MacroMenuFile_Close_Click);
			// 
			// MacroMenuMacro
			// 
			this.MacroMenuMacro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.MacroMenuMacro_Execute,
									this.MacroMenuMacro_Step,
									this.MacroMenuMacro_Stop});
			this.MacroMenuMacro.Name = "MacroMenuMacro";
			this.MacroMenuMacro.Size = new System.Drawing.Size(53, 20);
			this.MacroMenuMacro.Text = "Macro";
			// 
			// MacroMenuMacro_Execute
			// 
			this.MacroMenuMacro_Execute.Name = "MacroMenuMacro_Execute";
			this.MacroMenuMacro_Execute.Size = new System.Drawing.Size(114, 22);
			this.MacroMenuMacro_Execute.Text = "Execute";
			this.MacroMenuMacro_Execute.Click += new System.EventHandler(this.MacroMenuMacro_Execute_Click);
			// 
			// MacroMenuMacro_Step
			// 
			this.MacroMenuMacro_Step.Name = "MacroMenuMacro_Step";
			this.MacroMenuMacro_Step.Size = new System.Drawing.Size(114, 22);
			this.MacroMenuMacro_Step.Text = "Step";
			this.MacroMenuMacro_Step.Click += new System.EventHandler(this.MacroMenuMacro_Step_Click);
			// 
			// MacroMenuMacro_Stop
			// 
			this.MacroMenuMacro_Stop.Name = "MacroMenuMacro_Stop";
			this.MacroMenuMacro_Stop.Size = new System.Drawing.Size(114, 22);
			this.MacroMenuMacro_Stop.Text = "Stop";
			this.MacroMenuMacro_Stop.Click += new System.EventHandler(this.MacroMenuMacro_Stop_Click);
			// 
			// Dlg_OpenMacro
			// 
			this.Dlg_OpenMacro.FileName = "openFileDialog1";
			this.Dlg_OpenMacro.Filter = "\"Text files*.txt)|*.txt|All files (*.*)|*.*\"";
			this.Dlg_OpenMacro.FileOk += new System.ComponentModel.CancelEventHandler(this.Dlg_OpenMacro_FileOk);
			// 
			// Macro_textBox_activeLine
			// 
			this.Macro_textBox_activeLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.Macro_textBox_activeLine.BackColor = System.Drawing.SystemColors.Info;
			this.Macro_textBox_activeLine.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Macro_textBox_activeLine.Location = new System.Drawing.Point(0, 43);
			this.Macro_textBox_activeLine.Name = "Macro_textBox_activeLine";
			this.Macro_textBox_activeLine.ReadOnly = true;
			this.Macro_textBox_activeLine.Size = new System.Drawing.Size(238, 22);
			this.Macro_textBox_activeLine.TabIndex = 10;
			// 
			// MacroTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(236, 266);
			this.Controls.Add(this.Macro_textBox_activeLine);
			this.Controls.Add(this.Macro_textBox_filename);
			this.Controls.Add(this.Macro_textBox_macro);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MacroTool";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Macro Tool";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MacroTool_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MacroTool_Paint);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MacroTool_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

	}
	#endregion
	
	
	
	/// <summary>
	/// Evaluates tokens i1..i2 of iprTable as a postfix sequence on a stack held in valueTable,
	/// where index 1 is the top and index 2 is the item below it. For example, 3 4 - pushes 3, then
	/// 4, and the operator leaves 3-4 = -1 on top. validRes turns false only on division by zero.
	/// </summary>
	private double Macro_CalcFormula(int i1,int i2, ref bool validRes)
	{
		int i, j;
		double[] valueTable = new double[256];
		
		validRes = true;
		
		// zeroise value registers
		for (i=0; i<256; i++) valueTable[i] = 0;
		
		j = 0;			// element counter
		for (i=i1; i<=i2; i++)	// from pos i1 to i2 of iprTable
			{
			switch (iprTable[i].code)
				// one numeric operand read
				{
				case 'N' :
				case 'S' :
				case 'P' :
				case 'V' :
					// if j>0 then eleminate first element of arithmetic table because
					// this element is reserved to check the operation
					if (j>0)
						{
						for (int k=j; k>=1; k--)
							{
								valueTable[k+1] = valueTable[k];
							}
						}
					// save read operand into the first element of arithmetic table
					valueTable[1] = iprTable[i].value;
					j = j + 1;	// increase table element counter
					break;

				// aritmetric operator reached
				case 'O' :
				case 'Z' :
				case 'R' :
					{
						int opNr = iprTable[i].opNr;
						switch(opNr)
						{
							// addition  i.e. x = y+z
							case 11 :
								// calculate sum of first to elements in arithm. table
								// the result storages in the first element
								valueTable[1] = valueTable[2] + valueTable[1];
								break;

							// Operand order matters: slot 2 is the earlier operand, so 10 4 -
							// gives 6 and 10 4 / gives 2.5.
							case 12 :
								// calculate difference of first to elements in arithm. table
								// the result storages in the first element
								valueTable[1] = valueTable[2] - valueTable[1];
								break;
							case 13 :
								// calculate product of first to elements in arithm. table
								// the result storages in the first element
								valueTable[1] = valueTable[2] * valueTable[1];
								break;
							// On a zero divisor, slot 1 keeps the divisor (0), and the pop below
							// still runs, so evaluation continues with 0 on top.
							case 14 :
								// with division check if divider is not 0
								if (valueTable[1] != 0)  valueTable[1] = valueTable[2] / valueTable[1];
								else
									{
										MessageBox.Show("runtime error in macro: division by zero");
										validRes = false;
									}
								break;
							case 15 :
								// = operator
								valueTable[1] = valueTable[2];
								break;

							// compare operators
							// return true OR false in the first element of the arithmetic table
							case 5 :
								// "<=" operator
								if (valueTable[2] <= valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
								break;
							case 6 :
								// "<>" operator
								if (valueTable[2] != valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
								break;
							case 7 :
								// "<" operator
								if (valueTable[2] < valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
								break;
							case 8 :
								// "=" operator
								if (valueTable[2] == valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
								break;
							case 9 :
								// ">=" operator
								if (valueTable[2] >= valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
								break;
							case 10 :
								// ">" operator
								if (valueTable[2] > valueTable[1])  valueTable[1] = 1;
								else  valueTable[1] = 0;
									break;

							// boolean operators
							case 0:
								// "AND" operator
								if ((valueTable[2] > 0) && (valueTable[1] > 0)) valueTable[1] = 1;
								else valueTable[1] = 0;
								break;
							// AND above and OR here count only values above zero as true, so -1 is
							// false. Comparisons yield exactly 1 or 0, so they can feed these
							// operators.
							case 1:
								// "OR" operator
								if ((valueTable[2] > 0) || (valueTable[1] > 0)) valueTable[1] = 1;
								else valueTable[1] = 0;
								break;
						}

						// eliminate first two elements of ar. table and
						// shift from third to last element one position before
						for (int k=2; k<j; k++)
							{
								// Pops the consumed second operand: slots 3..j move down one
								// place, and the result stays in slot 1. With j = 3 holding [1]=4,
								// [2]=3, [3]=7, addition leaves [1]=7, [2]=7, and j becomes 2.
								valueTable[k] = valueTable[k+1];
							}
						// save '0' in last pos. of arit. value table
						valueTable[j] = 0;
						// The vacated slot is zeroed, so an operator applied with only one operand
						// uses 0 as the missing left value.
						j = j - 1;	// decrease table element counter
					}
					break;

				// one symbolic function found : formula analyzer terminated reading function
				case 'X' :
					{
					// Functions replace the top value in place and do not change the stack depth
					// j.
					int funcNr = iprTable[i].opNr;
					switch(funcNr)
						{
						case 0 :
							// sin = SINUS
							valueTable[1] = Math.Sin(valueTable[1]);
							break;
						case 1 :
							valueTable[1] = Math.Cos(valueTable[1]);
							break;
						case 2 :
							valueTable[1] = Math.Tan(valueTable[1]);
							break;
						case 3 :
							valueTable[1] = Math.Sqrt(valueTable[1]);
							break;
						case 4 :
							valueTable[1] = Math.Exp(valueTable[1]);
							break;
						case 5 :
							valueTable[1] = Math.Abs(valueTable[1]);
							break;
						case 6 :
							valueTable[1] = Math.Acos(valueTable[1]);
							break;
						case 7 :
							valueTable[1] = Math.Asin(valueTable[1]);
							break;
						case 8 :
							valueTable[1] = Math.Atan(valueTable[1]);
							break;
						case 9 :
							valueTable[1] = sqr(valueTable[1]);
							break;
						case 10 :
							valueTable[1] = Math.Cosh(valueTable[1]);
							break;
						case 11 :
							valueTable[1] = Math.Sinh(valueTable[1]);
							break;
						case 12 :
							valueTable[1] = Math.Tanh(valueTable[1]);
							break;
						case 13 :
							valueTable[1] = Math.Log(valueTable[1]);
							break;
						case 14 :
							valueTable[1] = Math.Log10(valueTable[1]);
							break;
						// Gives 1 for any value at or below zero and 0 for positive values.
						case 15 :
							if (valueTable[1]>0)    valueTable[1] = 0;
							else valueTable[1] = 1;
							break;
						// Gives 0 only when the remainder by 2 is exactly zero: 4 gives 0, 3 gives
						// 1, and 2.5 gives 1 because 2.5 % 2 is 0.5.
						case 16 :
							if (valueTable[1]%2 == 0)    valueTable[1] = 0;
							else valueTable[1] = 1;
							break;
								}
					}
					break;
				}	// end of switch
			}						// for loop

		// If i1 > i2 the loop never runs, and the zeroed slot 1 returns 0 with validRes still
		// true.
		return valueTable[1];			// return calculated value
	}
	/// <summary>
	/// Sorts the tokenized line iprTable[1..counter] into a line type number by the token codes and
	/// refNr values. The first matching test wins. It returns 0 after reporting a syntax error
	/// through Parser_Error.
	/// </summary>
	private int Macro_Parser(int lineNr, int counter)
		{
		int i;

		// generate error msg if the line is not closed by a bracket
		if ((iprTable[3].code=='K') && (iprTable[counter].code!='K'))
			{
			// A line whose third token is 'K' must also end with 'K'.
			Parser_Error(lineNr,1001);
			return 0;
			}

			// Command, qualifier and a 'K'-bracketed parameter list. The tests below run in order,
			// so the earlier specific patterns take precedence.
			if ((iprTable[1].code=='C') && (iprTable[2].code=='Q') && (iprTable[3].code=='K') && (iprTable[counter].code=='K'))
				{
				if ((iprTable[1].refNr==(int)macro_code_command.MACRO_CALCULATE) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_FORMULA))
					{
					// CALCULATE FORMULA becomes type 8 when the first parameter is MACRO_T,
					// otherwise type 5.
					if (iprTable[4].refNr==(int)macro_code_parameter.MACRO_T) return 8;
					return 5;
					}
				// JOIN OBJECTGROUP with LAST_OBJECT is tested before the general LAST_OBJECT case,
				// giving 10 instead of 9.
				if ((iprTable[1].refNr==(int)macro_code_command.MACRO_JOIN) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_OBJECTGROUP) && (iprTable[4].refNr==(int)macro_code_parameter.MACRO_LAST_OBJECT)) return 10;
				if (iprTable[4].refNr==(int)macro_code_parameter.MACRO_LAST_OBJECT) return 9;
				if ((iprTable[1].refNr==(int)macro_code_command.MACRO_DO) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_IF)) return 9;
				if ((iprTable[1].refNr==(int)macro_code_command.MACRO_LOOP) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_FOR)) return 10;
				if (counter > 5)
					{
					// Returns 13 at the first position from 4 holding 'O', 'V' or 'K'. This is
					// checked before the 'R' scan, so a line with both kinds of token gets 13.
					for (i=4; i<counter; i++)
						{
						// The 'e'/'V' test reads fixed positions 4 and 6 and does not depend on i,
						// so it decides on the first pass.
						if ((iprTable[4].code=='e') && (iprTable[6].code=='V')) return 10;
						if (iprTable[i].code=='O') return 13;
						if (iprTable[i].code=='V') return 13;
						if (iprTable[i].code=='K') return 13;
						}
					}
				// Reached when no earlier rule returned. For counter 7 with codes N, R, N, K at
				// positions 4..7, the R at 5 gives 9, and with no 'R' the line gets 10.
				for (i=4; i<counter; i++)
					{
					if (iprTable[i].code=='R') return 9;
					}
				return 10;
				}
			// Command and qualifier without the bracket pattern above.
			if ((iprTable[1].code=='C') && (iprTable[2].code=='Q')) return 6;
			// A command followed by a 'V' and a bracket needs MACRO or EXECUTE, with the first
			// parameter a 'V' (type 12) or an 'N' (type 11).
			if ((iprTable[1].code=='C') && (iprTable[2].code=='V') && (iprTable[3].code=='K'))
				{
				if ((iprTable[1].refNr==(int)macro_code_command.MACRO_MACRO) || (iprTable[1].refNr==(int)macro_code_command.MACRO_EXECUTE))
					{
					if (iprTable[4].code == 'V') return 12;
					else if (iprTable[4].code == 'N') return 11;
					else 
						 {
						 Parser_Error(lineNr,1002);
						 return 0;
						 }

					}
				else
					{
					Parser_Error(lineNr,1005);
					return 0;
					}
				}
			// Both paths of this branch end in type 1, whether or not the command is MACRO.
			if ((iprTable[1].code=='C') && (iprTable[2].code=='V'))   
				{
				if (iprTable[1].refNr==(int)macro_code_command.MACRO_MACRO)
					{
					return 1;
					}
				}
			else if (iprTable[1].code=='D') return 3;
			else if (iprTable[1].code=='C')
					{
					// A bare command line. Only BEGIN, RETURN, RUN, STOP and CONTROLSYSTEM are
					// accepted.
					switch(iprTable[1].refNr)
						{
						case (int)macro_code_command.MACRO_BEGIN:
						case (int)macro_code_command.MACRO_RETURN:
						case (int)macro_code_command.MACRO_RUN:
						case (int)macro_code_command.MACRO_STOP:
									return 2;
						case (int)macro_code_command.MACRO_CONTROLSYSTEM:
									return 7;
						default:		Parser_Error(lineNr,1004);
										return 0;
						}
					}
		return 1;
		}
	/// <summary>
	/// Turns an error id into a message that includes the line number and shows it in a message
	/// box. Unknown ids get a generic text.
	/// </summary>
	private void Parser_Error(int lineNr,int error_id)
		{
		string er = "";
		switch (error_id)
			{
			case 1001: er = "syntax error : missing last bracket on line Nr."+lineNr; break;
			case 1002: er = "syntax error : 'parameter name' or 'parameter value' expected on line Nr."+lineNr; break;
			case 1003: er = "syntax error : word 'MACRO' or 'SCRIPT' or 'EXECUTE' expected on line Nr."+lineNr; break;
			case 1004: er = "syntax error : unexpected command (1st word) on line Nr."+lineNr; break;
			case 1005: er = "syntax error : unknown qualifier (2nd word) on line Nr."+lineNr; break;
			default:   er = "unknown syntax error on line Nr."+lineNr; break;
			}
		MessageBox.Show(er);
		}
		private bool Parser_VerifyVarNames(int i1, int i2)
		{
		return true;
		}
		
	/// <summary>
	/// Runs a command-qualifier line. It returns -1 unless END FOR or a non-executable command
	/// picks a jump target.
	/// </summary>
	private int Macro_Execute_CQ(int j, int refNr)
		{
		int jJump;
		
		jJump = -1;
		switch (iprTable[1].refNr)
			{
				case (int)macro_code_command.MACRO_CLEAR:
					// CLEAR ALL is not guarded by macro_IF_Counter, so it also runs inside a
					// skipped IF block.
					if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ALL) Model.DoClear();
					break;
				// clear all selected modeling objects
				case (int)macro_code_command.MACRO_DESELECT:
				if		((macro_IF_Counter==0) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_ALL)) 
							{
							Model.DeselectAll();
							}
							break;

				case (int)macro_code_command.MACRO_END:
				switch (iprTable[2].refNr)
					{
						case (int)macro_code_qualifier.MACRO_FOR:
								if (macro_IF_Counter==0)
								{
								// iteration of counter variable
								// jump back to WHILE condition
								int nr = macro_LastVar;
								// Row nr of macro_VarValue holds the loop variable: column 0 is
								// the current value, 2 the limit, 3 the step, 4 the jump target,
								// and 5..10 saved counters. With value 1, step 1 and limit 3, the
								// jumps back happen at 2 and 3, and at 4 the loop exits.
								macro_VarValue[nr,0] = macro_VarValue[nr,0] + macro_VarValue[nr,3];
								if (macro_VarValue[nr,0] <= macro_VarValue[nr,2]) 
									{
										jJump = macro_VarValue[nr,4];

										// change var. number of counter for difference ist destroyed
										macro_ElemCounter = macro_VarValue[nr,5];
										// Restores the object counters saved for the loop, so
										// every pass starts from the same counter values.
										macro_ObjCounter  = macro_VarValue[nr,6];
										macro_FixCounter  = macro_VarValue[nr,7];
										macro_LinkCounter = macro_VarValue[nr,8];
										macro_GridCounter = macro_VarValue[nr,9];
										macro_ContourCounter = macro_VarValue[nr,10];

									} 
								else
									{
										// On exit the loop variable row is released and execution
										// continues at the line after END FOR.
										macro_LastVar = macro_LastVar - 1;
										jJump = j + 1;
									}
								}
									break;

						// at >= ENFIF
						case (int)macro_code_qualifier.MACRO_IF:
						// END IF is not guarded, because a skipped block must still unwind its
						// nesting. The counter is clamped so an extra END IF cannot make it
						// negative.
						macro_IF_Counter = macro_IF_Counter - 1;
						if (macro_IF_Counter<0) macro_IF_Counter = 0;
						break;
				}
				break;

				// STEP SIMULATION: one time step; STOP SIMULATION: stops a running simulation
				case (int)macro_code_command.MACRO_STEP:
				case (int)macro_code_command.MACRO_STOP:
				if ((macro_IF_Counter==0) && (iprTable[2].refNr==(int)macro_code_qualifier.MACRO_SIMULATION))
							{
							if (iprTable[1].refNr==(int)macro_code_command.MACRO_STEP) Model.sim.Step();
							else Model.sim.Stop();
							}
							break;

				// any other command-qualifier line has no executor
				default:
				// Other commands are handed to Macro_NotExecutable only outside skipped blocks,
				// and its result becomes the jump.
				if (macro_IF_Counter==0) jJump = Macro_NotExecutable(j);
				break;
			}
		return jJump;
		}
	/// <summary>
	/// Collects point data for a pending polygon, polyline or quad strip. The type code comes from
	/// pointDataBuffer[0].x and the total point count from pointDataBuffer[0].y. Points can span
	/// several DATA lines, because Model.polygonPtCounter keeps its count between calls. Always
	/// returns -1.
	/// </summary>
	private int Macro_Execute_D(int j, int refNr)
		{
		int 	  i;
		bool vioV;
		int jJump;

		vioV = true;
		jJump = -1;

		if (iprTable[1].refNr == (int)macro_code_parameter.MACRO_DATA)
			{
			// Codes 3205, 3206 and 3215 map to POLYGON, POLYLINE and QUAD_STRIP in the branches
			// below. Any other code reads nothing.
			switch ((int)Model.pointDataBuffer[0].x)
				{
				case 3205:
				case 3206:
				case 3215:
					// read all points until the closing keyword is found
					// note: starts at '3' rather than 0, because of iprTable
					for (i=3; i<=38; i+=3) 
						{
						// Each line yields at most twelve X,Y,Z triples (i = 3..36), and a 'K'
						// token ends the list early.
						if (iprTable[i].code == 'K') break; 
						// Triples beyond the expected total are ignored.
						if (Model.polygonPtCounter < (int)Model.pointDataBuffer[0].y)
						{
						Model.polygonPtCounter++;

						// read X,Y,Z position of new point
						if (iprTable[i].code == 'N') 
							Model.pointDataBuffer[Model.polygonPtCounter].x = double.Parse(iprTable[i].term);
						else if (iprTable[i].code == 'V') 
							Model.pointDataBuffer[Model.polygonPtCounter].x = iprTable[i].value;
						// An 'N' coordinate is parsed from its term text with double.Parse under
						// the current culture. A 'V' coordinate uses the stored value. Any other
						// code leaves the slot's earlier value.
						if (iprTable[i+1].code == 'N') 
							Model.pointDataBuffer[Model.polygonPtCounter].y = double.Parse(iprTable[i+1].term);
						else if (iprTable[i+1].code == 'V') 
							Model.pointDataBuffer[Model.polygonPtCounter].y = iprTable[i+1].value;
						if (iprTable[i+2].code == 'N') 
							Model.pointDataBuffer[Model.polygonPtCounter].z = double.Parse(iprTable[i+2].term);
						else if (iprTable[i+2].code == 'V') 
							Model.pointDataBuffer[Model.polygonPtCounter].z = iprTable[i+2].value;
						}

					// all points read ?, setup new polygon element in array if yes
					if (Model.polygonPtCounter == (int)Model.pointDataBuffer[0].y)
						{
							// copy first point to the last for completely closed polygon area
							Model.pointDataBuffer[Model.polygonPtCounter+1].x = Model.pointDataBuffer[1].x;
							Model.pointDataBuffer[Model.polygonPtCounter+1].y = Model.pointDataBuffer[1].y;
							Model.pointDataBuffer[Model.polygonPtCounter+1].z = Model.pointDataBuffer[1].z;
							// The first point was copied into slot total+1 so the outline closes.
							// For a total of 4, slot 5 repeats slot 1.
							int totalNrOfPts = (int)Model.pointDataBuffer[0].y;
							// Each finished element gets a new ElemData with the incremented
							// elemDataID, and lastobjED points at it.
							Model.objED.Add(new ElemData( ++Model.elemDataID));
							Model.lastobjED = Model.objED.Count - 1;
							if ((int)Model.pointDataBuffer[0].x==3205)  	vioV = Model.objED[Model.lastobjED].setupNewPolygon(totalNrOfPts);
							else if ((int)Model.pointDataBuffer[0].x==3206) 	vioV = Model.objED[Model.lastobjED].setupNewPolyline(totalNrOfPts);
							else if ((int)Model.pointDataBuffer[0].x==3215) 	vioV = Model.objED[Model.lastobjED].setupNewQuadStrip(totalNrOfPts);

							// If setup fails, polygonPtCounter is not reset to 0.
							if (vioV==false) break;

							// Resetting the counter lets the next DATA line start a new element.
							Model.polygonPtCounter = 0;
							
							// add the polygon element in the treeView of objektbrowser-window
							if (ObjectTool.Active)
							{
							if ((int)Model.pointDataBuffer[0].x==3205) 
								{
								ObjectTool.treeView1_AddElement("POLYGON");
								}
							else if ((int)Model.pointDataBuffer[0].x==3206) 
								{
								ObjectTool.treeView1_AddElement("POLYLINE");
								}
							else if ((int)Model.pointDataBuffer[0].x==3215) 
								{
								ObjectTool.treeView1_AddElement("QUAD_STRIP");
								}
							}
							// Stops reading this line once the element is complete, so any further
							// triples on it are dropped.
							break;
						}
						}
					break;
				}
			}
		return jJump;
		}
	
	
	}
}
