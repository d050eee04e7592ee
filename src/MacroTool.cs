/*
 * Splits one macro line into numbered token entries of iprTable. Each entry gets a one-letter code
 * and, depending on its kind, its text in term, an operator or function number in opNr, or a
 * lookup result in refNr. Macro_Scanner walks a blank-padded copy of the line through numbered
 * states: single-character tokens are decided from state 0, and every other token is tried against
 * families of states in the order set by fail, which rewinds to the token start after each
 * rejection. An accepted token is written into the next entry by one of the Macro_Install_*
 * methods, which also resets scanBegin, scanState and scanStart so the next token starts at the
 * current position. Macro_Scanner returns the number of entries written, or -1 when no family
 * accepts the text or a quoted string is left open.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace sonar
{
    public partial class MacroTool : Form
    {
        const int lastMacroCommand   = 256;
        const int lastMacroQualifier = 256;
        const int lastMacroParameter = 512;
        const int macroRefTableSize = 16800;
        const int macroParamSize = 32;
        /// <summary>
        /// The four MACRO_NO_* values are the -1 results that Macro_Install_id compares lookups
        /// against to learn that a name is not a known variable of that kind; the link and fix
        /// lookups are also tested against MACRO_NO_OBJECT_VAR.
        /// </summary>
        const int MACRO_NO_OBJECT_VAR    = -1;
        const int MACRO_NO_ELEMENT_VAR   = -1;
        const int MACRO_NO_GRID_VAR      = -1;
        const int MACRO_NO_CONTOUR_VAR   = -1;
        const int macro_maxLine = 1024;

        /// <summary>
        /// state_NO is the idle state between tokens. The scanner loop keeps running while any
        /// other state is pending, even after the last character has been read.
        /// </summary>
        const int state_NO   = 0;
        const int state_READ = 1;
        const int state_QUOT = 2;

        const int lastMacroSimVar = 256;

        /// <summary>
        /// Position of the next character to read in the padded copy of the line. fail moves it
        /// back to scanBegin, and the action states move it back one step to give back a look-ahead
        /// character.
        /// </summary>
        int scanIndex;
        /// <summary>
        /// Current state number of the scanner: 0 between tokens, and 999 once every token family
        /// has rejected the text, which ends the scan with -1.
        /// </summary>
        int scanState;
        /// <summary>
        /// First state of the token family now being tried. fail reads it to pick the next family,
        /// and every install method sets it back to 0 so the next token starts the chain again from
        /// family 70.
        /// </summary>
        int scanStart;
        /// <summary>
        /// Index where the current token starts. The install methods cut the token text from
        /// scanBegin up to scanIndex, and fail rewinds scanIndex to it.
        /// </summary>
        int scanBegin;
        /// <summary>
        /// Unpadded text of the line being scanned; token text is cut from here by Substring.
        /// </summary>
        String textLine;
        /// <summary>
        /// Reset to 0 at the start of each scan and set to 101 only when a quoted string reaches
        /// the end of the text without its closing quote; a scan that ends through state 999 leaves
        /// it at 0.
        /// </summary>
        int ScannerErrorID;
        int macro_ElemCounter;
        int macro_ObjCounter;
        int macro_FixCounter;
        
        int macro_LinkCounter;
        int macro_GridCounter;
        int macro_ContourCounter;
        int macro_IF_Counter;
        
        int macro_LastParam;
        int macro_LastVar;
        int macro_LastParserType;
        // the line Execute or Step executes next; 0 = no run in progress, the next starts at line 1
        int macro_NextLine;
        // the line being executed as written, before it is upper-cased for the scanner
        string macro_LineText = "";

        public static bool Active = false;
        int lastSyntaxCode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Macro_textBox_macro;
        private System.Windows.Forms.TextBox Macro_textBox_filename;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuFile;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuMacro;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuFile_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuFile_Close;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuMacro_Execute;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuMacro_Step;
        private System.Windows.Forms.ToolStripMenuItem MacroMenuMacro_Stop;
        private System.Windows.Forms.OpenFileDialog Dlg_OpenMacro;
        private System.Windows.Forms.TextBox Macro_textBox_activeLine;

        /// <summary>
        /// Returns the count of entries written to iprTable, numbered from 1, or -1 on failure.
        /// Text is compared as given, so upper-case keywords such as AND or SIN match only
        /// upper-case input. Trace of "B = 42": B is tried as a relation word, a function and a
        /// reference, and is then taken by the identifier family. The blank is skipped, '='
        /// followed by a blank becomes an assignment entry, and 42 falls through the exponent and
        /// decimal families into the integer family, so 3 is returned.
        /// </summary>
        int Macro_Scanner(ref String str)
        {
           // The appended blank is the character every state machine reads just past a token at
           // the end of the text. For "ABC" at the end, state 10 reads this blank and state 11
           // gives it back, so the token closes and line[scanIndex] stays in range. The capacity
           // argument only sizes the builder's buffer.
           StringBuilder line = new StringBuilder(str, 256);
           line.Append(" ");
           // Token text is cut from this copy at the positions read from line, so both hold the
           // same text; leading blanks are skipped by the scanner itself.
           this.textLine = str;
            int index;
            // ln excludes the padding blank, so no new token is started at the end of the text,
            // while a token in progress can still read the blank.
            int ln = this.textLine.Length;
            
            // Count of entries written so far. Each install receives ++index, so the first token
            // goes to entry 1 and entry 0 is never written by the scanner.
            index = 0;
            this.scanStart = 0;
	        this.scanState = 0;
            this.scanIndex = 0;
            this.scanBegin = 0;
            this.ScannerErrorID = 0;

            char c = line[scanIndex];
            // A token can end exactly at the end of the text while the state is still an action
            // state such as 11 or 27. The second condition keeps the loop running until that token
            // is installed and the state returns to 0.
            while ((scanIndex < ln) || (scanState != state_NO))
            {
                //Zeichen holen
                switch (scanState)		/* Abarbeiten entsprechend aktuellem Status */
                {
                    // Only blanks and one-character tokens are decided here. Letters, digits and
                    // quotes go to fail, which, with scanStart still 0, starts the family chain at
                    // 70 from the same character.
                    case 0:		/* Status NO */
                        c = line[scanIndex++];
                        // Both scanIndex and scanBegin move past a blank, so scanBegin stays on
                        // the first character of the next token.
                        if ((c == ' ') | (c == Convert.ToChar(0x09)) | (c == Convert.ToChar(0xB0)))
                        {
                            scanBegin++;    //  Space skip;
                        }
                        else if (c == ',')     //  Komma
                        {
                            scanState = 74;
                        }
                        else if (c == '<')
                        {
                            scanState = 1;
                        }
                        else if (c == '=')
                        {
                            scanState = 5;
                        }
                        else if (c == '>')
                        {
                            scanState = 6;
                        }
                        else if (c == '+')
                        {
                            scanState = 35;
                        }
                        else if (c == '-')
                        {
                            scanState = 36;
                        }
                        else if (c == '*')
                        {
                            scanState = 37;
                        }
                        else if (c == '/')
                        {
                            scanState = 38;
                        }
                        else if (c == '(')  //  KLAMMER
                        {
                            scanState = 72;
                        }
                        else if (c == ')')
                        {
                            scanState = 40;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;

                    // One look-ahead character decides among three relations: "<=" gives opNr 5,
                    // "<>" gives 6, and anything else gives a plain "<" with opNr 7. In "<3" the
                    // '3' is read here and then given back by state 4.
                    case 1:		/* Status SM1	< */
                        c = line[scanIndex++];
                        if (c == '=')
                        {
                            scanState = 2;
                        }
                        else if (c == '>')
                        {
                            scanState = 3;
                        }
                        else
                        {
                            scanState = 4;
                        }
                        break;

                    case 2:		/* ACTION S1, Install .LE. */
                        Macro_Install_rel(++index, 5);
                        break;

                    case 3:		/* ACTION S2, Install .NE. */
                        Macro_Install_rel(++index, 6);
                        break;

                    case 4:		/* ACTION S3, Install .LT.  */
                        // Gives back the look-ahead character so it starts the next token.
                        scanIndex--;
                        Macro_Install_rel(++index, 7);
                        break;

                    // "==" becomes a comparison entry with opNr 8, while a single '=' becomes an
                    // assignment entry with code 'Z'. In "A=3" the '3' is read here and given back
                    // by state 60.
                    case 5:		/* Status 51  =  */
                        c = line[scanIndex++];
                            if (c == '=')
                            {
                                scanState = 28;
                            }
                            else
                            {
                                scanState = 60;
                            }
                        break;

                    // ">=" gives opNr 9; any other following character makes a plain ">" with opNr
                    // 10, and state 8 gives that character back.
                    case 6:		/* Status SM2  >  */
                        c = line[scanIndex++];
                        if (c == '=')
                        {
                            scanState = 7;
                        }
                        else
                        {
                            scanState = 8;
                        }
                        break;
                    case 7:		/* ACTION S4  Install .GE. */
                        Macro_Install_rel(++index, 9);
                        break;
                    case 8:		/* ACTION S5  Install .GT.  */
                        scanIndex--;
                        Macro_Install_rel(++index, 10);
                        break;

                    // Identifier family, tried after the families at 70, 90, 80 and 50 have all
                    // rejected the text. It takes a letter followed by letters and digits and ends
                    // at the first other character, which state 11 gives back.
                    case 9:		/* Status SM3  alpha */
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 10;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 10:		/* Status SM4 */
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 10;
                        }
                        else if (Macro_isDigit(c))
                        {
                            scanState = 10;
                        }
                        else
                        {
                            scanState = 11;
                        }
                        break;

                    // Macro_Install_id decides whether the name is a command, qualifier,
                    // parameter, known variable, data name or plain macro variable.
                    case 11:		/* ACTION S6 */
                        scanIndex--;
                        Macro_Install_id(++index);
                        break;

                    // Exponent family, the first of three number families. It takes digits (or one
                    // character accepted by Macro_isSign), an optional fraction, then 'E' and an
                    // exponent with an optional '+' or '-'. "1.5E-3" and "2E4" pass; "42" and
                    // "3.25" fail at the character after the digits and fall through to families
                    // 20 and 25.
                    case 12:		/* Status SM5 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 13;
                        }
                        else if (Macro_isSign(c))
                        {
                            scanState = 13;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 13:		/* Status SM6 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 13;
                        }
                        else if (c == '.')
                        {
                            // A '.' must be followed by at least one digit (state 14), so "1."
                            // followed by a blank is rejected by this family.
                            scanState = 14;
                        }
                        else if (c == 'E')
                        {
                            scanState = 16;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 14:		/* Status SM7 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 15;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 15:		/* Status SM8 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 15;
                        }
                        else if (c == 'E')
                        {
                            scanState = 16;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 16:		/* Status SM9 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 18;
                        }
                        else if (c == '+')
                        {
                            scanState = 17;
                        }
                        else if (c == '-')
                        {
                            scanState = 17;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 17:		/* Status SM10 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 18;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 18:		/* Status SM11 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 18;
                        }
                        else
                        {
                            scanState = 19;
                        }
                        break;

                    case 19:		/* ACTION S7 */
                        scanIndex--;
                        Macro_Install_num(++index);
                        break;

                    // Decimal family: digits, '.', then at least one digit, with no exponent, as
                    // in "3.25". "3.25E2" never gets here because family 12 takes it first.
                    case 20:		/* Status SM12 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 21;
                        }
                        else if (Macro_isSign(c))
                        {
                            scanState = 21;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;

                    case 21:		/* Status SM13 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 21;
                        }
                        else if (c == '.')
                        {
                            scanState = 22;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 22:		/* Status SM14 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 23;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 23:		/* Status SM15 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 23;
                        }
                        else
                        {
                            scanState = 24;
                        }
                        break;
                    case 24:		/* ACTION S8 */
                        scanIndex--;
                        Macro_Install_num(++index);
                        break;

                    // Integer family, the last number family and the only one that takes plain
                    // digits such as "42". The character after the digits ends the token and is
                    // given back in state 27.
                    case 25:		/* Status SM16 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 26;
                        }
                        else if (Macro_isSign(c))
                        {
                            scanState = 26;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;

                    case 26:		/* Status SM17 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 26;
                        }
                        else
                        {
                            scanState = 27;
                        }
                        break;

                    case 27:		/* ACTION S9 */
                        scanIndex--;
                        Macro_Install_num(++index);
                        break;

                    // Reached only from state 5, after a second '='; nothing needs to be given
                    // back because the token ends exactly at "==".
                    case 28:		/* ACTION S10, Install == */
                        Macro_Install_rel(++index, 8);
                        break;

                    case 29:		/* Status SM18 */
                        c = line[scanIndex++];
                        if (c == 'X' || c == 'Y')
                        {
                            scanState = 30;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 30:		/* Status SM19 */
                        c = line[scanIndex++];
                        if (c == '(')
                        {
                            scanState = 31;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 31:		/* Status SM20 */
                        c = line[scanIndex++];
                        if (c == 'O' || c == 'P' || c == 'A' || c == 'K' || c == 'F')
                        {
                            scanState = macroParamSize;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 32:		/* Status SM21 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 33;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 33:		/* Status SM22 */
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))	/* ziffernfolge */
                        {
                            scanState = 33;
                        }
                        else if (c == ')')
                        {
                            scanState = 34;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 34:		/* ACTION S11 */
                        Macro_Install_simVar(++index);
                        break;

                    // A '-' read in state 0 always becomes an operator entry. Only a '-' that
                    // directly follows '(' or ',' (state 71) becomes a sign entry with code 'A'.
                    case 35:		/* ACTION S12, Install + */
                        Macro_Install_op(++index, '+');
                        break;

                    case 36:		/* ACTION S13, Install - */
                        Macro_Install_op(++index, '-');
                        break;

                    case 37:		/* ACTION S14, Install * */
                        Macro_Install_op(++index, '*');
                        break;

                    case 38:		/* ACTION S15, Install / */
                        Macro_Install_op(++index, '/');
                        break;

                    case 39:		/* ACTION S16, Install braket */
                        Macro_Install_braket(++index, '(');
                        break;

                    case 40:		/* ACTION S17, Install braket */
                        Macro_Install_braket(++index, ')');
                        break;

                    /***  Bezeichner:  ***/
                    case 50:		/* Status SM28   alpha  */
                        // Family 50 reads references: a name of letters, optionally ".X", ".Y" or
                        // ".Z", then a bracket holding O, P, A, K or F followed by digits, or
                        // LAST_OBJECT followed by digits, signs or blanks, then ')'. "NAME.X(O12)"
                        // becomes one 'S' entry holding that whole text. It is tried before the
                        // identifier family, which would otherwise take only the name.
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 51;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;

                    case 51:		/* Status SM29  alpha  (  .  */
                        // The name part accepts letters only (Macro_isAlpha, which includes '_'),
                        // so a name with a digit fails here and the chain moves on to the
                        // identifier family.
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 51;
                        }
                        else if (c == '(')
                        {
                            scanState = 54;
                        }
                        else if(c=='.')
                        {
                            scanState=52;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 52:		// "."
                        // After the dot, exactly one axis letter X, Y or Z must be followed
                        // directly by '('.
                        c = line[scanIndex++];
                        if (c == 'X' || c == 'Y' || c == 'Z')
                        {
                            scanState = 53;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 53:
                        c = line[scanIndex++];
                        if (c == '(')
                        {
                            scanState = 54;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 54:		/* Status SM30   F O P A K L */
                        // 'L' can only start the word LAST_OBJECT, which is checked in state 55;
                        // any of the other five letters is followed by a run of digits in state
                        // 56.
                        c = line[scanIndex++];
                        if (c == 'O' || c == 'P' || c == 'A' || c == 'K' || c == 'F')
                        {
                            scanState = 56;
                        }
                        else if (c == 'L')
                        {
                            scanState = 55;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 55:
                        // Spells out "AST_OBJECT" one character at a time. On any mismatch the
                        // code falls to fail, which rewinds scanIndex to the token start, so the
                        // characters read here need no undoing.
                        c = line[scanIndex++];
                        if (c == 'A')
                        {
                            c = line[scanIndex++];
                            if (c == 'S')
                            {
                                c = line[scanIndex++];
                                if (c == 'T')
                                {
                                    c = line[scanIndex++];
                                    if (c == '_')
                                    {
                                        c = line[scanIndex++];
                                        if (c == 'O')
                                        {
                                            c = line[scanIndex++];
                                            if (c == 'B')
                                            {
                                                c = line[scanIndex++];
                                                if (c == 'J')
                                                {
                                                    c = line[scanIndex++];
                                                    if (c == 'E')
                                                    {
                                                        c = line[scanIndex++];
                                                        if (c == 'C')
                                                        {
                                                            c = line[scanIndex++];
                                                            if (c == 'T')
                                                            {
                                                                scanState = 58;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        scanState = fail();
                        break;
                    case 56:		/* Status SM31  digit   ()  */
                        // A ')' directly after the letter is also accepted, so "NAME(F)" passes
                        // with no digits.
                        c = line[scanIndex++];
                        if (Macro_isDigit(c))
                        {
                            scanState = 56;
                        }
                        else if (c == ')')
                        {
                            scanState = 57;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 57:		/* ACTION S18, einlesen Bezeichner */
                        // The command and the qualifier (entries 1 and 2) may stand right before
                        // their bracket, as in "SELECT OBJECT(O1)"; they are read as names.
                        if (index < 2)
                        {
                            scanState = fail();
                        }
                        else
                        {
                            Macro_Install_simVar(++index);
                        }
                        break;

                    case 58:
                        // After LAST_OBJECT, this state loops on digits, characters accepted by
                        // Macro_isSign, and blanks until the closing ')' hands over to the install
                        // action in state 57.
                        c = line[scanIndex++];
                        if (c == ')')    //  Balkenende
                        {
                            scanState = 57;	/* ACTION S 18 , einlesen balkenends*/
                        }
                        else if (Macro_isDigit(c))
                        {
                            scanState = 58;
                        }
                        else if (Macro_isSign(c))
                        {
                            scanState = 58;
                        }
                        else if (c == ' ')
                        {
                            scanState = 58;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;

                    /***  Zuweisung:  ***/
                    case 60:
                        // Gives back the character after the single '=' so it starts the next
                        // token.
                        scanIndex--;
                        Macro_Install_Zuweisung(++index);
                        break;

                    /*** Klammern: ***/
                    case 70:
                        // Reached from state 0 or from state 71. Coming from state 0 the character
                        // is never ',' or '(', so the chain moves on to 90. Coming from 71 it
                        // takes a ',' or '(' that directly follows an opening bracket or a comma.
                        c = line[scanIndex++];
                        if (c == ',')
                        {
                            scanState = 74;
                        }
                        else if (c == '(')    //  Klammerauf
                        {
                            scanState = 72;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 71:    //  Blank weglesen
                        // Blank-skipping state entered after '(' or ','. At the padding blank it
                        // goes to fail, a leading '-' becomes a sign entry, and any other
                        // character goes to fail. With scanStart reset to 0 by the install, fail
                        // restarts the family chain at 70 from that character.
                        if (scanIndex >= line.Length - 1)
                        {
                            scanState = fail();
                        }
                        else
                        {
                            c = line[scanIndex++];
                            if (c == ' ')
                            {
                                // Keeps scanBegin on the first non-blank character, so a later
                                // fail rewinds past the skipped blanks.
                                scanBegin = scanIndex;
                                scanState = 71;
                            }
                            else if (c == '-')   //  Vorzeichen
                            {
                                scanState = 73;
                            }
                            else
                            {
                                scanState = fail();
                            }
                        }
                        break;
                    case 72:    // KLAMMER  ... (  .... ) 
                        // Install_braket still sees scanState 72, so the next state is 71. That
                        // makes a '-' right after the bracket a sign, as in "(-3)": the entries
                        // are bracket, sign, number and bracket.
                        Macro_Install_braket(++index ,'(');
                        break;
                    case 73:    // VORZEICHEN
                        // Writes term "-" with code 'A'. The digits that follow are scanned as a
                        // separate number token.
                        Macro_Install_sign(++index);
                        break;
                    case 74:    // KOMMA
                        Macro_Install_comma(++index);
                        break;
                    /***** Funktionen *********/
                    case 80:
                        // Function family: a name of letters and digits followed, after optional
                        // blanks, by '('. The name must be one of those known to
                        // Macro_Install_function; otherwise the entry is withdrawn and the chain
                        // moves on to the reference family at 50.
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 81;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 81:
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c) || Macro_isDigit(c))
                        {
                            scanState = 81;
                        }
                        else if (c == ' ')
                        {
                            scanState = 83;
                        }
                        else if (c == '(')
                        {
                            scanState = 82;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;
                    case 82:    //  Name der Funktion
                        // Gives back the '(' so that state 0 installs it as its own bracket entry
                        // after the function entry, and then goes to state 71 for a possible sign.
                        scanIndex--;
                        if (!Macro_Install_function(++index))
                        {
                            // Returns the entry number, so the next family writes into the same
                            // slot.
                            index--;
                            scanState = fail();						/* Scanner Fehlermeldung */
                        }
                        break;
                    case 83:    //  Blank weglesen
                        // Stops at the end of the text; a function name must be followed by '(' on
                        // the same line.
                        if (this.scanIndex >= ln - 1)
                        {
                            scanState = fail();
                        }
                        else
                        {
                            c = line[scanIndex++];
                            if (c == ' ')
                            {
                                scanState = 83;
                            }
                            else if (c == '(')
                            {
                                this.scanState = 82;
                            }
                            else
                            {
                                scanState = fail();
                            }
                        }
                        break;
                    /***** Relationen *********/
                    case 90:
                        // Relation family, tried right after family 70: a run of letters compared
                        // with AND and OR. It comes before the function and identifier families,
                        // so these two words never become identifiers; "ANDY" fails the comparison
                        // and moves on.
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 91;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;  
                    case 91:
                        c = line[scanIndex++];
                        if (Macro_isAlpha(c))
                        {
                            scanState = 91;
                        }
                        else
                        {
                            scanState = 92;
                        }
                        break;
                    case 92:    //  Name der Relation
                        scanIndex--;
                        if (!Macro_Install_relation(++index))
                        {
                            // Gives the slot back before trying the function family, as in state
                            // 82.
                            index--;
                            scanState = fail();						/* Scanner Fehlermeldung */
                        }
                        break;
                    /***** Strings' **********/
                    case 100:
                        // String family, the last one tried; the token must start with a double
                        // quote.
                        c = line[scanIndex++];
                        if (c == '"')
                        {
                            scanState = 101;
                        }
                        else
                        {
                            scanState = fail();
                        }
                        break;


                    case 101:
                        // Reads up to the next double quote, with no escape for a quote inside.
                        // Because the test is against ln, the padding blank is never taken into a
                        // string. An unclosed string ends the whole scan with -1 and
                        // ScannerErrorID 101.
                        if (scanIndex < ln)
                        {
                            c = line[scanIndex++];
                            if (c == '"')
                            {
                                scanState = 102;
                            }
                        }
                        else
                        {
                            ScannerErrorID = 101;
                            return -1;
                        }
                        break;

                    case 102:
                        // Called with scanIndex just past the closing quote, so the cut text runs
                        // from the opening quote to the closing quote before the quotes are
                        // stripped.
                        Macro_Install_strVar(++index);
                        break;
                    /**** ENDE  ***/
                    case 999:
                        // Set by fail after the string family, the last in the chain, has also
                        // rejected the token. The entries written before stay in iprTable, but the
                        // caller only gets -1.
                        return -1;


                } /* end case switch*/

            } /* end while */
	
	         // Number of entries written. An empty or all-blank line gives 0.
	         return index;
        }

         /// <summary>
         /// Chooses the next token family to try after a state machine rejects a character,
         /// rewinding scanIndex to where the token began. The order is 70, 90, 80, 50, 9, 12, 20,
         /// 25, 100; the simulation reference family at 50 comes before the identifier family at 9,
         /// which would otherwise take the name in front of the reference's bracket.
         /// </summary>
         int fail()
        {					/* Kein Scannerzustand paarte */
            // Every family must read the token from its first character, whatever the previous
            // family had consumed.
            scanIndex = scanBegin;

            // Successor table of the family chain: 0 → 70 → 90 → 80 → 50 → 9 → 12 → 20 → 25 → 100.
            // Each returned value becomes the new scanState, so the next family starts at its
            // first state.
            switch (scanStart)
            {
                case 0:
                    scanStart = 70;  //   Klammer
                    break;
                case 9:
                    scanStart = 12;
                    break;
                case 12:
                    scanStart = 20;
                    break;
                case 20:
                    scanStart = 25;
                    break;
                case 25:
                    scanStart = 100;
                    break;
                case 50:
                    scanStart = 9;
                    break;
                case 70:
                    scanStart = 90;
                    break;
                case 80:
                case 81:
                case 82:
                case 83:
                    scanStart = 50;
                    break;
                case 90:
                case 91:
                case 92:
                    scanStart = 80;
                    break;
                default:
                    // Only the string family at 100 falls through to here among the start values
                    // fail sets. The 999 returned is stored by the caller as scanState, and state
                    // 999 returns -1.
                    scanState = state_NO;
                    return 999;
            }
            return scanStart;
        }

         /// <summary>
         /// Writes a comparison entry with code 'R' and opNr 5 to 10. The term text is fixed by nr
         /// rather than cut from the line, so the scan position matters only for the reset. The AND
         /// and OR entries written by Macro_Install_relation share code 'R' and differ only by opNr
         /// 0 or 1.
         /// </summary>
         private int Macro_Install_rel(int index, int nr)
         {
             iprTable[index].code = 'R';
             iprTable[index].opNr = nr;
             switch (nr)
             {
                 case 10:    //   >
                     iprTable[index].term = ">";
                     break;
                 case 9:     //  >=
                     iprTable[index].term = ">=";
                     break;
                 case 8:     //  ==
                     iprTable[index].term = "==";
                     break;
                 case 6:     //  <>
                     iprTable[index].term = "<>";
                     break;
                 case 7:     //   <
                     iprTable[index].term = "<";
                     break;
                 case 5:     //  <=
                     iprTable[index].term = "<=";
                     break;
             }

             // The same three-field reset closes every install: the next token begins where this
             // one ended, the state is idle, and fail's family chain starts over.
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = state_NO;
             return 1;
         }


         /// <summary>
         /// Tries the lookups in a fixed order and keeps the first match: command, qualifier,
         /// parameter, then object, link, fix, element, grid and contour variables, then data. A
         /// name that matches none becomes 'V' with refNr 0. Commands are checked at every
         /// position, qualifiers only at entry 2. A qualifier name elsewhere is therefore tested as
         /// a parameter and as a variable. The method always returns true.
         /// </summary>
         private bool Macro_Install_id(int index)
         {
             int pos1, pos2;
             bool found = false;
             // Length of the identifier; scanIndex already points just past its last character,
             // because state 11 gave the terminator back.
             pos1 = scanIndex - scanBegin;
             pos2 = scanBegin;

             iprTable[index].term = this.textLine.Substring(scanBegin, pos1);
      
             //  Kommando ?
             int type = Macro_isCommand(iprTable[index].term) ;
             // 1001, 2001 and 3001 are the values the command, qualifier and parameter lookups
             // return for no match; any other value is stored as refNr.
             if (type != 1001)
             {
                 iprTable[index].refNr = type;
                 iprTable[index].code = 'C';
                 found = true;
             }
             //  Qualifier ?
             if (!found && (index == 2))
             {
                 type = Macro_isQualifier(iprTable[index].term);
                 if (type != 2001)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'Q';
                     found = true;
                 }
             }
             //  Parameter ?
             if (!found)
             {
                 type = Macro_isParameter(iprTable[index].term);
                 if (type != 3001)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'P';
                     found = true;
                 }
             }
             //  vorhandene OBJ-VAR ?
             if (!found)
             {
                 type = Macro_isObjVariable(iprTable[index].term);
                 if (type != MACRO_NO_OBJECT_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'o';
                     found = true;
                 }
             }

             //  vorhandene Link-VAR ?
             if (!found)
             {
                 type = Macro_isLinkVariable(iprTable[index].term);
                 if (type != MACRO_NO_OBJECT_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'k';
                     found = true;
                 }
             }
             //  vorhandene FIX-VAR ?
             if (!found)
             {
                 type = Macro_isFixVariable(iprTable[index].term);
                 if (type != MACRO_NO_OBJECT_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'f';
                     found = true;
                 }
             }

             //  vorhandene ELEM-VAR ?
             if (!found)
             {
                 type = Macro_isElemVariable(iprTable[index].term);
                 if (type != MACRO_NO_ELEMENT_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'e';
                     found = true;
                 }
             }
             //  vorhandene GITTER-VAR ?
             if (!found)
             {
                 type = Macro_isGridVariable(iprTable[index].term);
                 if (type != MACRO_NO_GRID_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'g';
                     found = true;
                 }
             }
             //  vorhandene CONTOUR-VAR ?
             if (!found)
             {
                 type = Macro_isContourVariable(iprTable[index].term);
                 if (type != MACRO_NO_CONTOUR_VAR)
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'c';
                     found = true;
                 }
             }

             //  Daten Zeigervariable ?
             if (!found)
             {
                 type = Macro_isData(iprTable[index].term);
                 // Unlike the other lookups, the data lookup counts only the exact result 3061 as
                 // a match.
                 if (type == 3061)   // 'DATA'
                 {
                     iprTable[index].refNr = type;
                     iprTable[index].code = 'D';
                     found = true;
                 }
             }

             //  Macro-Variable
             if (!found)
             {
                 iprTable[index].refNr = 0;
                 iprTable[index].code = 'V';
             }
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

             return true;
         }

         /// <summary>
         /// Stores the number text exactly as written, including a leading character accepted by
         /// Macro_isSign if the family took one. No conversion to a value happens here.
         /// </summary>
         private void Macro_Install_num(int index)
         {
             int pos1;
        	
             pos1 = scanIndex - scanBegin;

             iprTable[index].term = this.textLine.Substring(scanBegin, pos1);
             iprTable[index].code = 'N';
             
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

         }
         private void Macro_Install_strVar(int index)
         {
             int pos1;

             pos1 = scanIndex - scanBegin;

             // Strips the two quotes. For "ABC" with the opening quote at scanBegin, pos1 is 5 and
             // the term is the 3 characters ABC; for "" the term is empty.
             iprTable[index].term = this.textLine.Substring(scanBegin+1, pos1-2);
             iprTable[index].code = 'B';

             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

         }

         /// <summary>
         /// Stores the whole reference, from the first letter of the name through the closing ')',
         /// as one 'S' entry. For LAST_OBJECT references that includes any blanks inside the
         /// bracket.
         /// </summary>
         private void Macro_Install_simVar(int index)
         {
             int pos1;
        	
             pos1 = scanIndex - scanBegin;

             iprTable[index].term = this.textLine.Substring(scanBegin, pos1);
             iprTable[index].code = 'S';
        	
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

         }

         /// <summary>
         /// Arithmetic operators get opNr 11 to 14, so they do not clash with the 5 to 10 used for
         /// comparisons.
         /// </summary>
         private void Macro_Install_op(int index, char ch)
         {
             iprTable[index].term = ch.ToString();
             iprTable[index].code = 'O';
             if (ch == '+')
             {
                 iprTable[index].opNr = 11;    //    OP_PLUS
             }
             if (ch == '-')
             {
                 iprTable[index].opNr = 12;   //   OP_MINUS
             }
             if (ch == '*')
             {
                 iprTable[index].opNr = 13;   //    OP_MAL
             }
             if (ch == '/')
             {
                 iprTable[index].opNr = 14;   //    OP_GETEILT
             }
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;
         }
         /// <summary>
         /// Both brackets get code 'K' and differ only by term. The next state depends on the
         /// caller: after '(' (state 72) it is the sign-allowing state 71, and after ')' it is the
         /// idle state.
         /// </summary>
         private void Macro_Install_braket(int index, char ch)
         {
             iprTable[index].term = ch.ToString();
             iprTable[index].code = 'K';

             if (scanState == 72)
             {
                 scanBegin = scanIndex;
                 scanState = 71;
                 scanStart = 0;
             }
             else
             {
                 scanBegin = scanIndex;
                 scanState = state_NO;
                 scanStart = 0;
             }
         }

         /// <summary>
         /// Called with scanIndex just past the '=' (the look-ahead was given back), so the next
         /// token starts right after it.
         /// </summary>
         private void Macro_Install_Zuweisung(int index)
         {
             iprTable[index].term = "=";
             iprTable[index].code = 'Z';

             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;
         }


         /// <summary>
         /// Follows a '(' or ',' only, through state 71, so a minus there is a sign of the next
         /// operand rather than a subtraction.
         /// </summary>
         private void Macro_Install_sign(int index)
         {
             iprTable[index].term = "-";
             iprTable[index].code = 'A';

             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;
         }
         /// <summary>
         /// Sends the scanner to state 71 like an opening bracket, so in "F(1,-2)" the minus before
         /// 2 becomes a sign entry.
         /// </summary>
         private void Macro_Install_comma(int index)
         {
             iprTable[index].term = ",";
             iprTable[index].code = 'M';

             scanBegin = scanIndex;
             scanState = 71;
             scanStart = 0;
         }
         /// <summary>
         /// The name is cut from scanBegin up to the '(' that state 82 gave back. string.Compare is
         /// case-sensitive here, so only the upper-case spellings match. A known name gets code 'X'
         /// and its function number in opNr. An unknown name returns false without touching the
         /// entry, so the caller can give the slot back.
         /// </summary>
         private bool Macro_Install_function(int index)
         {
             int pos1;

             pos1 = scanIndex - scanBegin;
        	
             String textBuffer =this.textLine.Substring(scanBegin, pos1);
             textBuffer.PadRight(6);

             //  Trigonometrish
             if (string.Compare(textBuffer, "SIN") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 0;      // SINUS
             }
             else if (string.Compare(textBuffer, "COS") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 1;      // COSINUS
             }
             else if (string.Compare(textBuffer, "TAN") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 2;      // TANGENS
             }
            else if (string.Compare(textBuffer, "SQR") == 0)
            {
                iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 9;      // SQUAREROOT
             }
            else if (string.Compare(textBuffer, "EXP") == 0)
            {
                iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 4;      // EXP_FUNCTION
             }
             else if (string.Compare(textBuffer, "ABS") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 5;      // ABS_FUNCTION
             }
             else if (string.Compare(textBuffer, "LOG") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 13;     // LOG_FUNCTION
             }
             else if (string.Compare(textBuffer, "NOT") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 15;     // NOT_FUNCTION
             }
             else if (string.Compare(textBuffer, "SQRT") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 3;      // SQRT_FUNCTION
             }
             else if (string.Compare(textBuffer, "ACOS") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 6;      // INVERSE_COSINUS
             }
             else if (string.Compare(textBuffer, "ASIN") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 7;      // INVERSE_SINUS
             }
             else if (string.Compare(textBuffer, "ATAN") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 8;      // INVERSE_TANGENS
             }
             else if (string.Compare(textBuffer, "COSH") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 10;     // COSH_FUNCTION
             }
             else if (string.Compare(textBuffer, "SINH") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 11;     // SINH_FUNCTION
             }
             else if (string.Compare(textBuffer, "TANH") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 12;     // TANH_FUNCTION
             }
             else if (string.Compare(textBuffer, "LOG10") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 14;     // LOG10_FUNCTION
             }
             else if (string.Compare(textBuffer, "ODD") == 0)
             {
                 iprTable[index].term = textBuffer;
                 iprTable[index].opNr = 16;     // ODD_FUNCTION
             }
             else
             {
                 return false;
             }
        	
             iprTable[index].code = 'X';

             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

             return true;
         }

         /// <summary>
         /// Only the exact words AND (opNr 0) and OR (opNr 1) are accepted; any other letter run
         /// returns false and writes nothing, leaving the slot free for the next family.
         /// </summary>
         private bool Macro_Install_relation(int index)
         {
             int pos1;

             pos1 = scanIndex - scanBegin;

             String textBuffer = this.textLine.Substring(scanBegin, pos1);
             textBuffer.Trim();

             //  Relation  ?
             if (string.Compare(textBuffer, "AND" ) == 0)
             {
                 iprTable[index].opNr = 0;   //    REL_AND
             }
             else if (string.Compare(textBuffer, "OR") == 0)
             {
                 iprTable[index].opNr = 1;   //    REL_OR
             }
             else
             {
                 return false;
             }
             iprTable[index].code = 'R';
             scanBegin = scanIndex;
             scanState = state_NO;
             scanStart = 0;

             return true;
         }

         /// <summary>
         /// Letters of both ASCII cases, the underscore, and the six character codes listed count
         /// as letters. Digits do not, so the identifier and function states test Macro_isDigit
         /// separately.
         /// </summary>
         private bool Macro_isAlpha(char c)
         {
             if ((c >= 'A') & (c <= 'Z')) return true;
             if ((c >= 'a') & (c <= 'z')) return true;
             if (c == 228 /*ae*/) return true;
             if (c == 246 /*oe*/) return true;
             if (c == 252 /*ue*/) return true;
             if (c == '_') return true;
             if (c == 196 /*AE*/) return true;
             if (c == 214 /*OE*/) return true;
             if (c == 220 /*UE*/) return true;
             return false;
         }

         /// <summary>
         /// True only for the double quote, the same character the string family tests for
         /// directly.
         /// </summary>
         private bool Macro_isApostrophe(char c)
         {
             if (c == '\"')
             {
                 return true;
             }
             return false;
         }
     

    }

}
