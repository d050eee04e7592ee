using System;
using System.Windows.Forms;
using System.IO;

namespace sonar
{
	public partial class MacroTool : System.Windows.Forms.Form
	{
        private void MacroMenuMacro_Stop_Click(object sender, System.EventArgs e)
        {
            // Clearing this flag stops a running macro: the syntax loop in Macro_DoSyntax and the
            // execution loop in Macro_DoExecute check it before each line and break out. A run
            // begun with Step ends too, so the next Execute or Step starts again at line 1. A RUN
            // line the macro waits for is stopped with it.
            Model.macroExecution = false;
            macro_NextLine = 0;
            if (Model.Flag_Run) Model.sim.Stop();
        }

        private void MacroMenuMacro_Step_Click(object sender, System.EventArgs e)
        {
            StepMacro();
        }

        /// <summary>
        /// Macro > Step: executes the next line of the macro (the first step checks the syntax,
        /// if the preference says so, and starts the run at line 1); Execute goes on from the
        /// line after. Returns false when the text is empty, fails the check or the line fails.
        /// </summary>
        public bool StepMacro()
        {
            if (Model.lastViewWindow <= 0)
            {
                MessageBox.Show("open a new or an existing model prior executing a macro.", "sonar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            int nL = Macro_ConvertTextToLines();
            if (nL <= 0) return false;

            bool newRun = (macro_NextLine == 0);
            if (newRun)
            {
                if (Model.Pref_MacroSyntaxAnalysis_active && !Macro_DoSyntax(nL)) return false;
                Macro_BeginRun();
            }

            string fn_dir = Macro_LogDirectory();
            if (!Directory.Exists(fn_dir)) { Directory.CreateDirectory(fn_dir); }
            if (!Directory.Exists(fn_dir))
            {
                MessageBox.Show("error: unable to create a directory for the macro-logfile?");
                return false;
            }
            StreamWriter macroLogFile = new StreamWriter(Path.Combine(fn_dir, "LogFile_Macro.txt"), !newRun);

            Model.macroExecution = true;
            bool ok = Macro_ExecuteNextLine(nL, macroLogFile);
            Model.macroExecution = false;
            macroLogFile.Close();

            ObjectTool.RebuildObjectTool();
            for (int i = 0; i <= Model.lastViewWindow; i++)
            {
                Model.viewWindow[i].Invalidate();
            }
            return ok;
        }

        private void MacroMenuFile_Close_Click(object sender, System.EventArgs e)
        {
            if (!Model.macroExecution)
            {
                // Only clears the loaded script while no macro is running, so the text being
                // executed is never removed under the running macro.
                Macro_textBox_filename.Text = "";
                Macro_textBox_activeLine.Text = "no file loaded";
                Macro_textBox_macro.Text = "";
                Macro_textBox_macro.Select(0, 0);
            }
        }

        private void MacroTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            Active = false;
        }

        private void MacroTool_Paint(object sender, PaintEventArgs e)
        {
        }

        #region macroTools syntax
        /// <summary>
        /// Checks lines 1 through nL of macroTextline, writes the token table of each line to the
        /// syntax log and returns true only if every line passes and all LOOP FOR / END FOR and DO
        /// IF / END IF pairs balance. Lines are indexed from 1.
        /// </summary>
        private bool Macro_DoSyntax(int nL)
        {
            int j, nextLineNr, lineNr;
            int DKcounter = 0, CCcounter = 0;

            // The pattern table and the reference table are rebuilt on every run, before any line
            // is scanned.
            Macro_SetSyntaxCodeList();
            Macro_ResetRefTable();

            // test if the LogFile-directory exists ?
            // and create it if not existing :

            string dirPath = Macro_LogDirectory();
            string filePath = Path.Combine(dirPath, "LogFile_Syntax.txt");

            if (!System.IO.Directory.Exists(dirPath)) { System.IO.Directory.CreateDirectory(dirPath); }
            // Checked a second time because CreateDirectory may not have produced the folder;
            // without it, opening the StreamWriter below would throw.
            if (!System.IO.Directory.Exists(dirPath))
            {
                MessageBox.Show("error: unable to create a directory for the syntax-logfile?");
                return false;
            } 
            
            // now, really create the file:

            System.IO.StreamWriter fs = new System.IO.StreamWriter(filePath);

            string s;
            // Set to true for the length of the check, so the Stop menu item can abort it; every
            // exit path below resets it to false.
            Model.macroExecution = true;

            nextLineNr = 1;
            while (nextLineNr <= nL)
            {
                if (Model.macroExecution == false) break;
                lineNr = nextLineNr;
                // nextLineNr holds the next line number returned by Macro_SyntaxLine, so lineNr keeps
                // the line being checked.
                s = string.Copy(macroTextline[lineNr]);
                {
                    // visualise that a line is being parsed:
                    Macro_textBox_activeLine.Text = s.TrimStart();
                    // Refresh forces a repaint now, because the loop runs on the UI thread and the
                    // box would otherwise not redraw until the check ends.
                    Macro_textBox_activeLine.Refresh();
                }

                // testing the parsing - make a log-file (for debug purposes):
                for (j = 1; j < iprTableLength; j++)
                {
                    // Entry 0 is unused and empty slots hold '\0', so only filled tokens are
                    // logged. The table logged here is the one left by the previous line (or by an
                    // earlier run), because Macro_SyntaxLine refills it only after this loop.
                    if (iprTable[j].code != '\0')
                    {
                        fs.Write(iprTable[j].code);
                        fs.Write("\t");
                        fs.WriteLine(iprTable[j].term);
                    }
                }
                fs.WriteLine(""); // white space after each line of code, like a paragraph...

                // Returns lineNr + 1 on success, so the next pass checks the next line; a failure
                // returns -1.
                nextLineNr = Macro_SyntaxLine(lineNr, s, 1, false);
                // 0 is also treated as failure, so every failing return ends the loop the same
                // way.
                if (nextLineNr == 0) nextLineNr = -1;
                if (nextLineNr == -1)
                {
                    Model.macroExecution = false;
                    fs.Close();
                    return false; // execution failed.
                }

                // special case "looping in FOR or in IF"
                // make sure there is only ONE "END FOR" per "LOOP FOR"
                // and that there is only ONE "END IF" per "DO IF ..."

                {
                    // Only "C" followed by "Q" can open or close a block; the counters track
                    // nesting depth. For example, LOOP FOR, LOOP FOR, END FOR leaves DKcounter at
                    // 1.
                    if (iprTable[1].code == 'C' && iprTable[2].code == 'Q')
                    {
                        if (iprTable[1].term == "LOOP" && iprTable[2].term == "FOR") { DKcounter++; }
                        if (iprTable[1].term == "DO" && iprTable[2].term == "IF") { CCcounter++; }
                        if (iprTable[1].term == "END" && iprTable[2].term == "FOR") { DKcounter--; }
                        if (iprTable[1].term == "END" && iprTable[2].term == "IF") { CCcounter--; }
                        // A negative count means an END came before its matching opener, so the
                        // check stops at that line instead of waiting for the end of the file.
                        if ((DKcounter < 0) || (CCcounter < 0))
                        {
                            if (DKcounter < 0) MessageBox.Show("syntax error: redundant 'END FOR' detected ?");
                            if (CCcounter < 0) MessageBox.Show("syntax error: redundant 'END IF' detected ?");
                            Model.macroExecution = false;
                            fs.Close();
                            return false;
                        }
                    }
                }
            }

            // testing if we have "END FOR" for each "LOOP FOR" and
            // if we have "END IF" for each "DO IF ..." 
            if ((DKcounter > 0) || (CCcounter > 0))
            {
                if (DKcounter > 0) MessageBox.Show("syntax error: missing 'END FOR' in a loop ?");
                if (CCcounter > 0) MessageBox.Show("syntax error: missing 'END IF' in a conditional statement ?");
                Model.macroExecution = false;
                fs.Close();
                return false;
            }
            
            Model.macroExecution = false;
            fs.Close();
            return true;
        }

        /// <summary>
        /// Cleans and upper-cases one line, scans it into iprTable and validates it. Returns j + 1
        /// for a valid or blank line and -1 on failure; refNr and executeMacroFlag are not used
        /// here.
        /// </summary>
        private int Macro_SyntaxLine(int j, string s, int refNr, bool executeMacroFlag)
        {
            int counter;
            bool noErrorsValidating;

            Macro_ClearVar();

            // remove trailing carriage return characters - if any :

            Macro_RemoveReturn(ref s);

            // remove comments in the line - if any :

            Macro_RemoveComment(ref s);

            // trailing spaces etc...

            if (s.Length <= 0) { return j + 1; }

            // test if syntax is correct (set error-flag if any errors):

            s = s.ToUpper();

            counter = Macro_Scanner(ref s);

            int G = counter;
            switch (G)
            {
                case 0:  // blank line
                    return j + 1;

                case -1: // failure
                    noErrorsValidating = Macro_DoTestSyntaxLine(j, counter);
                    // Returns the scanner result of -1 so the caller stops; Macro_DoTestSyntaxLine
                    // shows the dialog because counter <= 0.
                    return counter;

                default:
                    {
                        // ELSE:
                        noErrorsValidating = Macro_SignCorrections(counter);
                        // The token count can change here, so the new count is passed to the
                        // validation.
                        counter = Macro_ReplaceSigns(counter);

                        noErrorsValidating = Macro_DoTestSyntaxLine(j, counter);
                        if (noErrorsValidating) { return j + 1; } else { return -1; }
                    }
            }
        }

        /// <summary>
        /// Validates the tokens of one line in iprTable[1..counter]: special forms first, then the
        /// required C Q K … K frame, a whole-pattern match, parameter structure and balanced round
        /// brackets. Shows an error dialog and returns false on the first failure.
        /// </summary>
        private bool Macro_DoTestSyntaxLine(int lineNr, int counter)
        {
            int errorID;
            int j;          // counters
            bool booleanVar;
            int sumRoundPar;

            // special case: a DMSIZE line (array declaration)
            if (iprTable[1].code == 'D') // we expect to find "DM SIZE"
            {
                // FURTHERMORE: we expect to encounter:
                // DM SIZE [Nn, Mm] ...    -  where n_x_m defines array bounds.
                if (iprTable[2].code == 'K' && iprTable[counter].code == 'K')
                {
                    // In a DM SIZE line, the tokens between the brackets must alternate N at odd
                    // positions and M at even ones. For example, "DKNMNK" passes. This branch
                    // returns without a dialog, so errorID is set but not shown.
                    for (j = 3; j < counter; j += 2)
                    {
                        if (iprTable[j].code != 'N')
                        {
                            errorID = 1003;
                            return false;
                        }
                    }
                    for (j = 4; j < counter; j += 2)
                    {
                        if (iprTable[j].code != 'M')
                        {
                            errorID = 1004;
                            return false;
                        }
                    }
                }
                else
                {
                    errorID = 1005;
                    return false;
                }
                return true;
            }

            // Checked only after the 'D' case, so a DM SIZE line is never judged by its count
            // here.
            if (counter <= 0)
            {
                // Shows the scanner's own error code when it set one, otherwise the generic 1002.
                if (ScannerErrorID > 0) { errorID = ScannerErrorID; } else { errorID = 1002; }
                syntax_showError_Dlg(errorID, lineNr);
                return false;
            }

            if (iprTable[1].code == 'C' && iprTable[2].code == 'C')
            {
                // special case; comment
                errorID = 1000;
                // Only one C C reference pair is accepted as a comment line; any other C C line
                // fails with 1000.
                if (iprTable[1].refNr == (int)macro_code_command.MACRO_BEGIN && iprTable[2].refNr == (int)macro_code_command.MACRO_MACRO)
                {
                    errorID = 0;
                    return true;
                }

                if (errorID > 0)
                {
                    syntax_showError_Dlg(errorID, lineNr);
                    return false;
                }
            }

            // A bare C Q line, with no third token, is legal only for the four reference pairs
            // below; any other fails with 1001.
            if (iprTable[1].code == 'C' &&
                 iprTable[2].code == 'Q' &&
                 iprTable[3].code == (char)0)
            {
                // special case; legal commands on single lines
                errorID = 1001;

                if (iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR
                     && iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ALL) { errorID = 0; return true; }

                if (iprTable[1].refNr == (int)macro_code_command.MACRO_DESELECT
                     && iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ALL) { errorID = 0; return true; }

                if (iprTable[1].refNr == (int)macro_code_command.MACRO_END
                     && iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IF) { errorID = 0; return true; }

                if (iprTable[1].refNr == (int)macro_code_command.MACRO_END
                     && iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FOR) { errorID = 0; return true; }

                // STEP SIMULATION, STOP SIMULATION
                if ((iprTable[1].refNr == (int)macro_code_command.MACRO_STEP || iprTable[1].refNr == (int)macro_code_command.MACRO_STOP)
                     && iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SIMULATION) { errorID = 0; return true; }

                if (errorID > 0) { syntax_showError_Dlg(errorID, lineNr); return false; }
            }

            // validate at a syntax level 1

            errorID = 0;
            // The tests are ordered, so only the first structural fault is reported: C, then Q,
            // then opening K, then closing K.
            if (iprTable[1].code != 'C') { errorID = 2001; }
            else if (iprTable[2].code != 'Q') { errorID = 2002; }
            else if (iprTable[3].code != 'K') { errorID = 2003; }
            else if (iprTable[counter].code != 'K') { errorID = 2004; }
            if (errorID > 0)
            {
                syntax_showError_Dlg(errorID, lineNr);
                return false; // failure
            }

            // PARSING- and TESTING the syntax further (sequence testing, etc):

            string codeStr;
            booleanVar = Macro_GetSyntaxCode(out codeStr, counter);
            // Returns the index of the matching pattern in stx, or 0 when none matches. That index
            // is then used to select the parameter rules.
            j = Macro_CompareSyntaxCode(codeStr);
            if (j == 0)
            {
                errorID = 1100;
                syntax_showError_Dlg(errorID, lineNr);
                return false;
            }

            // Further parameter validation :
            // test: is parameters legal NAMES or [n], [n,m] or [n,m,c] ?
            //
            // NB! this is NOT the actual content of the parameters,
            // it's only the outlines, like correct "NiMi" structure, etc.

            booleanVar = Macro_Syntax_TestParameters(j);
            if (booleanVar == false)
            {
                // if not properly formatted argument-list :

                errorID = 3001;
                syntax_showError_Dlg(errorID, lineNr);
                return false; // failure
            }

            // test to see if {(,(,},} are balanced ?

            sumRoundPar = 0;
            // Counts only exact "(" and ")" terms. A line with more ")" than "(" at some point
            // still passes if the totals match.
            for (j = 1; j <= counter; j++)
            {
                if (iprTable[j].term == "(") { sumRoundPar++; }
                else if (iprTable[j].term == ")") { sumRoundPar--; }
            }
            if (sumRoundPar != 0)
            {
                errorID = 2005;
                syntax_showError_Dlg(errorID, lineNr);
                return false; // failure
            }

            // if not failing, so far, its probably an ok with it :

            return true; // success
        }

        /// <summary>
        /// Joins the token codes in order into one string. For example, codes C, Q, K, P, K give
        /// "CQKPK". Always returns true.
        /// </summary>
        private bool Macro_GetSyntaxCode(out string codeStr, int counter)
        {
            int j;
            string str;
            str = "";

            for (j = 1; j <= counter; j++)
            {
                str += iprTable[j].code;
            }
            codeStr = str;

            return true; // success
        }

        private int Macro_CompareSyntaxCode(string codeStr)
        {
            // compare with the code in the
            // syntax expressions in the array "staticSyntaxCode"

            int j;
            // Scans stx[1..lastSyntaxCode] in order, so when two entries hold the same string the
            // lower index is returned.
            for (j = 1; j <= lastSyntaxCode; j++)
            {
                if (codeStr == stx[j]) { return j; }
            }

            // we could be dealing with a special case.
            // is it valid commands in quotation marks (for instance for posting comments) ?

            int j2 = Macro_CompareSyntaxCode_QuotationMarks(codeStr);
            // Fallback matches are tried only after no stx entry matched exactly.
            if (j2 > 0) { return j2; }

            // -- or for instance "salr.nr" or something we could post into a format string ?

            j2 = Macro_CompareSyntaxCode_PlusMarks(codeStr);
            if (j2 > 0) { return j2; }

            // not a valid staticSyntaxCode ! :
            return 0;
        }

        /// <summary>
        /// Fills stx with the allowed token-code sequences for a full line, keyed by pattern
        /// number. The index matters, because it is returned as the pattern id. Entry 0 is empty,
        /// and every index up to lastSyntaxCode is expected to be set before
        /// Macro_CompareSyntaxCode reads it.
        /// </summary>
        private bool Macro_SetSyntaxCodeList()
        {
            stx[0] = "";
            stx[1] = "CQ";
            stx[2] = "CCV";
            stx[73] = "CQKcK";
            stx[3] = "CQKeK";
            stx[94] = "CQKfK";
            stx[95] = "CQKkK";
            stx[62] = "CQKoK";
            stx[125] = "CQKgK";
            stx[17] = "CQK?K";
            stx[4] = "CQKPK";
            stx[56] = "CQKoMPK";
            stx[127] = "CQKoMcK";
            stx[64] = "CQKoZPK";
            stx[116] = "CQKoMNK";
            stx[30] = "CQKPMNK";
            stx[28] = "CQKPMPK";
            stx[27] = "CQKPZNK";
            stx[39] = "CQKPONK";
            stx[71] = "CQKcMeK";
            stx[72] = "CQKcMPK";
            stx[81] = "CQKfMPK";
            stx[86] = "CQKeMPK";
            stx[31] = "CQKeMPMNK";
            stx[85] = "CQKeMPMBK";
            stx[139] = "CQKcMPMBK";
            stx[91] = "CQKeMPMoK";
            stx[102] = "CQKeMPMPK";
            stx[87] = "CQKoMPMBK";
            stx[24] = "CQKkMPMPK";
            stx[40] = "CQKkMPMNK";
            stx[14] = "CQKoMPMNK";
            stx[13] = "CQKoMPMPK";
            stx[65] = "CQKoMoMPK";
            stx[42] = "CQKPMPMPK";
            stx[44] = "CQKPMPMNK";
            stx[92] = "CQKPMPMoK";
            stx[88] = "CQKPMPMBK";
            stx[96] = "CQKNMNMNK";
            stx[128] = "CQKkMPMoMoK";
            stx[76] = "CQKfMNMNMNK";
            stx[43] = "CQKkMPMPMeK";
            stx[12] = "CQKVMNMNMNK";
            stx[34] = "CQKoMPMPMPK";
            stx[38] = "CQKoMPMPMNK";
            stx[118] = "CQKoMPMPM?K";
            stx[57] = "CQKoMPMNMNK";
            stx[46] = "CQKPMPMPMPK";
            stx[54] = "CQKPMPMPMNK";
            stx[63] = "CQKPMNMNMNK";
            stx[147] = "CQKPM?M?M?K";
            stx[77] = "CQKkMPMoMfK";
            stx[89] = "CQKoMNMNMNK";
            stx[90] = "CQKoMPMBMNK";
            stx[103] = "CQKkMPMPMNK";
            stx[109] = "CQKPMPMNMPK";
            stx[115] = "CQKPM?M?M?K";
            stx[132] = "CQKPMPMPMPK";
            stx[138] = "CQKoMPMNMPK";
            stx[149] = "CQKPMPONMPK";
            stx[55] = "CQKeMPMNMNMNK";
            stx[18] = "CQKeMPM?M?M?K";
            stx[19] = "CQKkMPMPMPMeK";
            stx[16] = "CQKkMPMPMoMoK";
            stx[5] = "CQKoMPMNMNMNK";
            stx[6] = "CQKoMPMPMPMNK";
            // This entry is placed at the index held in macroParamSize, not at a fixed literal, so
            // it lands wherever that value points.
            stx[macroParamSize] = "CQKoMPMeMPMNK";
            stx[15] = "CQKoMPMcMPMNK";
            stx[144] = "CQKoMPM?M?M?K";
            stx[50] = "CQKoMPMPMNMNK";
            stx[59] = "CQKoMPMPMPMPK";
            stx[25] = "CQKPZNMPMPMNK";
            stx[29] = "CQKPMNMNMNMNK";
            stx[47] = "CQKPMPMPMPMNK";
            stx[49] = "CQKPMPMPMNMNK";
            stx[68] = "CQKPMPMPMPMPK";
            stx[69] = "CQKkMPMPMeMoK";
            stx[82] = "CQKoMoMPMPMPK";
            stx[83] = "CQKkMPMoMoMeK";
            stx[84] = "CQKgMPMPMNMNK";
            stx[37] = "CQKPMPM?M?M?K";
            stx[97] = "CQKoMPMNMNMPK";
            stx[98] = "CQKoMPMNMNMPK";
            stx[104] = "CQKoMNMNMNMNK";
            stx[105] = "CQKPMPMNMNMNK";
            stx[106] = "CQKgMPMNMNMNK";
            stx[108] = "CQKPZNMPMPMBK";
            stx[124] = "CQKgMNMNMPMNK";
            stx[131] = "CQKoMoMPMNMNK";
            stx[135] = "CQKkMPMPMNMNK";
            stx[136] = "CQKPZNMoMoMNK";
            stx[142] = "CQKPMPZNMPZNK";
            stx[21] = "CQKPMPMNMNMNMNK";
            stx[119] = "CQKPMPMNMNM?M?K";
            stx[45] = "CQKPMPMPMPMNMNK";
            stx[26] = "CQKoMPMPMPMNMNK";
            stx[75] = "CQKoMPMNMNMNMNK";
            stx[101] = "CQKgMNMNMNMNMNK";
            stx[117] = "CQKoMPMNMNMNMPK";
            stx[120] = "CQKoMPM?M?M?MPK";
            stx[33] = "CQKoMPM?M?M?MNK";
            stx[123] = "CQKgMPMPMNMNMNK";
            stx[134] = "CQKkMPMPMNMNMNK";
            stx[148] = "CQKkMPMPM?M?M?K";
            stx[141] = "CQKkMPMPMoMoMPK";
            stx[93] = "CQKgMNMNMNMNMNMNK";
            stx[22] = "CQKPMNMNMNMNMNMNK";
            stx[35] = "CQKkMPMoMoM?M?M?K";
            stx[23] = "CQKPM?M?M?M?M?M?K";
            stx[7] = "CQKoMNMNMNMNMNMNK";
            stx[20] = "CQKoM?M?M?M?M?M?K";
            stx[8] = "CQKeMPMNMNMNMNMNMNK";
            stx[36] = "CQKoMPMNMNMNMNMNMNK";
            stx[133] = "CQKkMPMPMPONM?M?M?K";
            stx[99] = "CQKoMPMNMNMNMNMNMNMPK";
            stx[100] = "CQKPMPMNMNMNMNMNMNMPK";
            stx[67] = "CQKNMNMNMNMNMNMNMNMNK";
            stx[74] = "CQKeMPMNMNMNMNMNMNMNK";
            stx[11] = "CQKoMPMNMNMNMNMNMNMNK";
            stx[53] = "CQKNMNMNMNMNMNMNMNMPK";
            stx[66] = "CQKoMPM?M?M?M?M?M?MNK";
            stx[60] = "CQKkMPMoMoMNMNMNMNMNMNK";
            stx[9] = "CQKoMPMNMNMNMNMNMNMNMNK";
            stx[78] = "CQKPMPMNMNMNMNMNMNMNMNK";
            stx[112] = "CQKoMPMBMPMPMNMNMNMNMPK";
            stx[79] = "CQKoMNMNMNMNMoMNMNMNMNMNK";
            stx[58] = "CQKoMPM?M?M?MNMNMNMNMNMNK";
            stx[107] = "CQKPMNMNMNMNMNMNMNMNMNMNK";
            stx[143] = "CQKPMPMNMNMNMNMNMNMNMNMNK";
            stx[137] = "CQKoMNMNMNMNMNMNMNMNMPMPMNK";
            stx[10] = "CQKeMPMNMNMNMNMNMNMNMNMNMNK";
            stx[70] = "CQKoMPMNMNMNMNMNMNMNMNMNMNK";
            stx[111] = "CQKoMPMPMPMNMNMNMNMPMNMNMN+K";
            stx[80] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[48] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNMPK";
            stx[61] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[129] = "CQKNMNMNMNMNMNMNMNMNMPMNMNMNMNK";
            stx[121] = "CQK?M?M?M?M?M?MNMNMNMNMNMNMNMNK";
            stx[130] = "CQK?M?M?M?M?M?MNMNMNMPMNMNMNMNK";
            stx[51] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNMNMPK";
            stx[52] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMPK";
            stx[122] = "CQK?M?M?M?M?M?MNMNMNMNMNM?MNMNMNMNMNMPK";
            stx[110] = "CQKNMeMNMNMoMoMoMoMNMoMoMoMoMoMoMNMNMNK";
            stx[140] = "CQKNMeMNMNMoMoMNMoMoMoMoMoMoMoMoMNMNMNK";
            stx[114] = "CQKPMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[146] = "CQKPMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[145] = "CQKPMPMPMoMNMNMNMoMNMNMNMNMNMNMNMNMNMNMNK";
            stx[113] = "CQKNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[41] = "CQKPMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[126] = "CQKPMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNMNK";
            stx[150] = "CQKPMBK";
            // Must be the highest index assigned above; Macro_CompareSyntaxCode searches only up
            // to this bound.
            lastSyntaxCode = 150;

            return true;
        }

#endregion
	}
}
