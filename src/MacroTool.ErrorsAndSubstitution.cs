/*
 * Reports macro syntax errors in a dialog, matches a macro line's syntax code against the mask
 * table stx, and rewrites entries of the interpreter table iprTable. Both matchers scan stx from
 * index 1 to lastSyntaxCode, return the first matching index, and return 0 when nothing matches.
 * One matcher expands '?' wildcards; the other accepts any line that starts with a mask ending in
 * "+K". The table routines work in place on iprTable up to iprTableLength: they fold unary-minus
 * 'A' entries into the following value and collapse a computed range into one 'N' entry. They also
 * fill the value field of 'S', 'P', 'V' and 'N' entries from Model, the cross variable and
 * parameter lists, or the entry's own text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace sonar {
    public partial class MacroTool : Form {

        #region Syntax_Check

        /// <summary>
        /// Builds the dialog text from a fixed header with lineNr, a detail line picked by errFlag,
        /// and a closing hint. errFlag is compared with the int values of two enums in one switch,
        /// so C# requires Error_Basic and Error_SynCode to have no value in common. A flag that
        /// matches no case still shows the dialog, with an empty detail line.
        /// </summary>
        void syntax_showError_Dlg(int errFlag, int lineNr) {
            string label = "sonar script : syntax error in macro line " + lineNr + " :\r\n";
            string text = "";
            switch (errFlag) {
                case ((int)Error_Basic.unknownName):
                    text = "missing ending quotation mark in a name assignment";
                    break;
                case ((int)Error_Basic.UC_M_K):
                    text = "formal error in header line";
                    break;
                case ((int)Error_Basic.UC_P_P_digit):
                    text = "unknown command/qualifier or wrong/missing 1st braket";
                    break;
                case ((int)Error_Basic.UC_P_P_comma):
                    text = "unexpected character in macro line?\r\n(maybe missing comma?)";
                    break;
                case ((int)Error_Basic.dataLine1_UC_P_P_char):
                    text = "unexpected character in Data Line?\r\n(expected a number?)\r\n(formulas are not allowed in Data Lines)";
                    break;
                case ((int)Error_Basic.dataLine1_UC_P_P_comma):
                    text = "unexpected character in Data Line?\r\n(expected a comma?)\r\n(formulas are not allowed in Data Lines)";
                    break;
                case ((int)Error_Basic.dataLine1_missing_braket):
                    text = "missing opening or closing braket in Data Line?";
                    break;
                case ((int)Error_Basic.UC_P_P_others):
                    text = "code line has a wrong structure.\r\nunknown number or combination of comma separated items.\r\n(wrong or missing parameter?, wrong or missing comma?)";
                    break;
                case ((int)Error_SynCode.synCode_1stNotCommand):
                    text = "1st word must be a command";
                    break;
                case ((int)Error_SynCode.synCode_2ndNotQualifier):
                    text = "2nd word must be a qualifier";
                    break;
                case ((int)Error_SynCode.synCode_3rdNot_P):
                    text = "3rd item in line must be an opening braket";
                    break;
                case ((int)Error_SynCode.synCode_4thNot_K):
                    text = "last item in line must be a closing braket";
                    break;
                case ((int)Error_SynCode.synCode_nrOf_P_K_wrong):
                    text = "redundant number of brakets detected";
                    break;
                case ((int)Error_SynCode.syntCode_illegalText):
                    text = "used command-/qualifier-/parameter-name is not allowed in this context?";
                    break;
            }
            // text holds the detail line here, or "" when no case matched.
            label += text;
            // text is reused for the trailing hint that points to the highlighted line in the
            // editor.
            text = "\r\n\r\n(see : yellow line in the Macro Tool)";
            label += text;
            // MessageBox.Show is modal, so this method returns only after the user presses OK.
            MessageBox.Show(label, "sonar script", MessageBoxButtons.OK, MessageBoxIcon.Information);  //Show message
        }
        /// <summary>
        /// Matches codeStr against each mask in stx. A mask character must equal the code
        /// character, except '?', which starts a wildcard run. Inside a run, code characters are
        /// absorbed until an 'M' appears, or a 'K' appears as the very last character. Returns the
        /// first matching mask index, or 0.
        /// </summary>
        int Macro_CompareSyntaxCode_QuotationMarks(string codeStr) {
                                                                            // open variable declaration is checking if the line has the right syntax
                                                                            // some examples of syntax in the macro tool
                                                                            // syntax is stx[] :
                                                                            // C_P_M_K, A_P_T_P_T_K, file_M_K, addMicrobe_C_M_K, addASC_C_M_eq_T_K, each_M_T_T_K
            bool compare = true;
            char c1 = ' ', c2 = ' ';
            // Index 0 of stx is never tested. Masks are tried in table order, so an earlier mask
            // wins when several match.
            for (int j = 1; j <= lastSyntaxCode; j++) {
                string s = stx[j];
                // A mask can only grow while it is being matched, so a mask longer than the code
                // can never match and is skipped.
                if (codeStr.Length >= s.Length) {
                    int tempLen = codeStr.Length;
                    compare = true;
                    // flag 1 compares characters literally. flag 2 means a '?' has been met and
                    // the following code characters belong to the wildcard.
                    int flag = 1;
                    // The loop ends at the end of either string or at the first literal mismatch,
                    // which sets compare to false.
                    for (int i = 0; (i < tempLen) & (i < s.Length) & compare; i++) {
                        switch (flag) {
                            case 1:
                                c1 = s[i];
                                c2 = codeStr[i];
                                
                                if (c1 == c2) {     // normal character match, everything is OK so far
                                    continue;
                                } else {
                                    // The '?' itself absorbs the code character at this position,
                                    // so a wildcard always consumes at least one character.
                                    if (c1 == '?') { // in the syntax a "?" says, start jumping one character further
                                        flag = 2;       // try out, from where to jump one character further
                                        char temp = s[i + 1];
                                        continue;
                                    } else {
                                        // compare not success, continue search -> no continue needed, because 
                                        // variable content will jump out of loop automatically
                                        compare = false;
                                        continue;
                                    }
                                }
                            // Example: mask "C?MK" and code "CabMK". 'a' falls to '?'. 'b' is not
                            // 'M', so a '?' is inserted, giving "C??MK". 'M' ends the run, and 'K'
                            // matches literally. The lengths are then 5 and 5, so the mask
                            // matches.
                            case 2:
                                c2 = codeStr[i];
                                // 'M' ends the wildcard and matching resumes literally at the next
                                // position. 'K' ends it only as the last code character.
                                if ((c2 == 'M') || ((c2 == 'K') && (i >= (codeStr.Length - 1)))) {      // K as $ is not detected, because actually it should be K at the end of the line
                                        // match found so far, right, but we try to maximize the search
                                        compare = true;
                                        // next time: search at the same place
                                        flag = 1;
                                        continue;
                                    } else {
                                        // in the syntax a ? says: " jump 1, at least" 
                                        // insert a ? in the mask and re-do the last comparison
                                        // strings are immutable -> attention!
                                        s = s.Insert(i, "?");
                                        continue;
                                    }
                            default: // doesn't exist
                                break;
                        }
                    }
                    // The expanded mask must be exactly as long as the code. This rejects a mask
                    // that ran out early or a code line with characters left over.
                    if (s.Length == tempLen) {
                        //entire string and mask must be parsed
                        if (compare) {
                            //match found, return synCode
                            return j;
                        }
                    }
                }
            }
            // 0 signals that no mask matched.
            return 0;
        }
        /// <summary>
        /// Matches codeStr against every mask that ends in "+K", ignoring the "+K" and requiring
        /// only that the code starts with the rest of the mask. Returns the first such mask index
        /// in table order, or 0. Masks without "+K" are never matched here.
        /// </summary>
        int Macro_CompareSyntaxCode_PlusMarks(string codeStr) {
                                                                    // look for lines with plus marks in the syntax
                                                                    // compare with macro syntax defined in top of this file
                                                                    // attention: the "?" is something else here, it is looking for varaible length here...
            for (int j = 1; j <= lastSyntaxCode; j++) {
                string s = stx[j];
                // The length test uses the full mask, including "+K", so the code must be at least
                // two characters longer than the remaining prefix. Example: mask "C_P+K" accepts
                // "C_PTK" (length 5) but skips "C_PK" (length 4).
                if (codeStr.Length >= s.Length) {
                    if (s.EndsWith("+K")) {
                        var ls = s.Length;
                        //compare with beginning of the input string
                        s = s.Remove(ls - 2, 2);
                        if (codeStr.StartsWith(s)) {
                            return j;
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Removes each unary-minus entry (code 'A') from 1..i2 by pulling the following entries
        /// down one slot. It then negates the pulled-in entry's value and puts "-" in front of its
        /// term. Returns i2 minus the number of 'A' entries removed.
        /// </summary>
        int Macro_ReplaceSigns(int i2) {
            //search for minus sign "A" (unary minus) 
            //that are interpreted during prelimnary check (adding of lines to the table for automatic changes)
            //to interpreter table
            //this unary minus with zero level is going to be defined as part of value
            //because (0+1)*(0-5*'counter') is processed equal independent on sign of value -5
            //this is different if value is enfolded by braket expressions.
            //(0+1)*(0-5*(-'counter')) force different calculation in dependence of the sign of value -5
            //replace inverted value and correct termination and length of interpreter table
            //return i2 = new last entry in interpreter table

            int i, j;

            int i2_new = i2;				//new last entry in interpreter table
            // The scan runs backwards, so each shift only moves entries at or above the current
            // index, and entries still to be scanned below it keep their positions.
            for (i = i2; i >= 1; i--) {		//replace init values by double strings
                if (iprTable[i].code == 'A') {
                    // Moves only code, refNr, value, term and opNr. Slot i keeps its depth, and
                    // the last slot keeps its old contents.
                    for (j = i; j < (iprTableLength - 1); j++) {
                        iprTable[j].code = iprTable[j + 1].code;
                        iprTable[j].refNr = iprTable[j + 1].refNr;
                        iprTable[j].value = iprTable[j + 1].value;
                        iprTable[j].term = iprTable[j + 1].term;
                        iprTable[j].opNr = iprTable[j + 1].opNr;
                    }
                    // Example: [2] 'A', [3] 'N' with value 5. After the shift, [2] is the 'N'
                    // entry, with value -5 and term "-5".
                    iprTable[i].value = -iprTable[i].value;
                    iprTable[i].term = "-" + iprTable[i].term; //invert value sign
                    // Each removed 'A' shortens the used part of the table by one.
                    i2_new--;
                }
            }

            return i2_new;
        }
        /// <summary>
        /// Puts the result res in slot i1 as a plain number ('N', depth 0, refNr 0). It then
        /// deletes slots i1+1..i2 by moving every later entry down by i2 - i1. The return value i1
        /// + (i2 - i1) equals i2.
        /// </summary>
        int Macro_ReplaceFormulaByResult(double res, int i1, int i2) {
            iprTable[i1].code = 'N';
            // The term is formatted with the current culture, and 'N' terms are later read back
            // with double.Parse in the same culture.
            iprTable[i1].term = res.ToString();
            iprTable[i1].refNr = 0;
            iprTable[i1].value = res;
            iprTable[i1].depth = 0;
            int i = i2 - i1;
            if (i > 0) {
                // Example: i1 = 3 and i2 = 7 move entry 8 to 4, entry 9 to 5, and so on. The last
                // four slots keep their old entries.
                for (int k = i1 + 1; k < (iprTableLength - i); k++) {
                    //tableindex is shifted
                    iprTable[k] = iprTable[k + i];
                }
            }
            return i1 + i;

        }
        /// <summary>
        /// Fills the value of each entry in i1..i2 according to its code. 'S' entries are read from
        /// Model by splitting the term into words. 'P' entries get fixed model parameters. 'V'
        /// entries get cross variables or parameters, with a leading "-" negating the value. 'N'
        /// entries are parsed from their term. Entries with any other code are left untouched.
        /// </summary>
        void Macro_ReplaceVarByValues(int i1, int i2) {
            //overwrites interpreter table with actual values
            //for the calculation of formulas in the next step
            //in the case that a formula contains variables or parameters or constants

            int i, j, iSim, iCoo, k1;
            int intVarSource = -1;
            int intVar = 0;

            string s1;

            string delim = ".()";
            // The character class splits terms at '.', '(' and ')'. Escape keeps the parentheses
            // literal.
            System.Text.RegularExpressions.Regex rgx =
            new System.Text.RegularExpressions.Regex("[" + System.Text.RegularExpressions.Regex.Escape(delim) + "]");

            for (i = i1; i <= i2; i++) {
                if (iprTable[i].code == 'S') {
                    s1 = iprTable[i].term;
                    // Example: "A.B(C)" splits into "A", "B", "C" and a trailing "".
                    string[] words = rgx.Split(s1);//houses the read lines after delimiter was applied
                    j = 0;
                    // The classification state is reset for each entry, so nothing carries over
                    // from the previous term.
                    intVarSource = -1;
                    iSim = (int)macro_code_simVar.MACRO_NO_SIMVAR;
                    iCoo = (int)macro_code_Coord.MACRO_NO_COORD;
                    intVar = 0;
                    // Reading stops at the first empty word. A term that starts with a delimiter
                    // therefore yields no words, and "A..B" ignores "B".
                    while ((j < words.Length) && (words[j].Length > 0)) {
                        // Each word is tested as a simulation variable, then as a coordinate, then
                        // as an object, then as a link marker. The first kind that matches wins,
                        // and a later word of the same kind overwrites the earlier one.
                        k1 = Macro_isSimVar(words[j]);
                        if (k1 != (int)macro_code_simVar.MACRO_NO_SIMVAR) {
                            iSim = k1;
                        } else {
                            k1 = Macro_isCoord(words[j]);
                            if (k1 != (int)macro_code_Coord.MACRO_NO_COORD) {
                                iCoo = k1;
                            } else {
                                k1 = Macro_isObjVariable(words[j]);
                                if (k1 != -1) {
                                    intVarSource = (int)macro_VarSource.VARSOURCE_OBJECT;
                                    //	object variable found
                                    intVar = k1;
                                } else {
                                    k1 = Macro_isLinkVariable(words[j]);
                                    if (k1 != -1) {
                                        intVarSource = (int)macro_VarSource.VARSOURCE_MARKER;
                                        //	link marker variable found
                                        intVar = k1;
                                    } else {
                                        // A word that matches none of the four kinds resets the
                                        // source to -1, even when an object name came earlier in
                                        // the term.
                                        intVarSource = -1;
                                        //		not found / not implemented
                                    }
                                } //Macro_isObjVariable end
                            }  //Macro_isCoord end
                        }  //Macro_isSimVar end
                        j++;
                    }

                    macro_code_simVar k = (macro_code_simVar)iSim;
                    macro_code_Coord l = (macro_code_Coord)iCoo;
                    int intVarS = intVarSource;
                    // The source picks the branch. 1 reads the object Model.objM[intVar], and -1
                    // reads global simulation values. Any other source value writes nothing.
                    switch (intVarS) {
                        case 1:
                            // object variable / distance, interaction force
                            switch (k) {
                                case macro_code_simVar.MACRO_POSITION:
                                    // Without an x, y or z word the coordinate stays
                                    // MACRO_NO_COORD. The default branch then returns the vector
                                    // magnitude. For example, (3, 4, 0) gives 5.
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].bPt.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].bPt.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].bPt.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].bPt.x) + sqr(Model.objM[intVar].bPt.y) + sqr(Model.objM[intVar].bPt.z));
                                            break;
                                    }
                                    break;
                                // Center of mass adds bPt and sPt per component. Example: bPt.x =
                                // 2 and sPt.x = 0.5 give 2.5 for x. With no coordinate word, the
                                // magnitude of the sum is used.
                                case macro_code_simVar.MACRO_CENTER_MASS:
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].bPt.x + Model.objM[intVar].sPt.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].bPt.y + Model.objM[intVar].sPt.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].bPt.z + Model.objM[intVar].sPt.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].bPt.x + Model.objM[intVar].sPt.x) + sqr(Model.objM[intVar].bPt.y + Model.objM[intVar].sPt.y) + sqr(Model.objM[intVar].bPt.z + Model.objM[intVar].sPt.z));
                                            break;
                                    }
                                    break;
                                // Scalar quantities such as the angle ignore any coordinate word.
                                case macro_code_simVar.MACRO_ANG:
                                    iprTable[i].value = (double)Model.objM[intVar].ang_abs;
                                    break;
                                case macro_code_simVar.MACRO_ACCELERATION:
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].a.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].a.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].a.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].a.x) + sqr(Model.objM[intVar].a.y) + sqr(Model.objM[intVar].a.z));
                                            break;
                                    }
                                    break;
                                case macro_code_simVar.MACRO_FORCE:
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].f.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].f.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].f.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].f.x) + sqr(Model.objM[intVar].f.y) + sqr(Model.objM[intVar].f.z));
                                            break;
                                    }
                                    break;
                                case macro_code_simVar.MACRO_MOMENT_FORCE:
                                    iprTable[i].value = (double)Model.objM[intVar].dm_abs;
                                    break;
                                case macro_code_simVar.MACRO_OMG:
                                    iprTable[i].value = (double)Model.objM[intVar].omg_abs;
                                    break;
                                case macro_code_simVar.MACRO_BETA:
                                    iprTable[i].value = (double)Model.objM[intVar].alfa_abs;
                                    break;
                                case macro_code_simVar.MACRO_PRESSURE:
                                    iprTable[i].value = (double)Model.objM[intVar].p;
                                    break;
                                case macro_code_simVar.MACRO_EROT:
                                    iprTable[i].value = (double)Model.objM[intVar].rot;
                                    break;
                                case macro_code_simVar.MACRO_EKIN:
                                    iprTable[i].value = (double)Model.objM[intVar].kin;
                                    break;
                                case macro_code_simVar.MACRO_E_TOT:
                                    // Total energy is the sum of kinetic and rotational energy,
                                    // e.g. kin 3 + rot 1 = 4.
                                    iprTable[i].value = (double)(Model.objM[intVar].kin + Model.objM[intVar].rot);
                                    break;
                                case macro_code_simVar.MACRO_FORCE_INTERACTION:
                                    // This branch only shows a notice. The entry's value stays as
                                    // it was.
                                    MessageBox.Show("Information: interaction force is not yet implemented");
                                    break;
                                case macro_code_simVar.MACRO_VELOCITY:
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].u.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].u.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].u.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].u.x) + sqr(Model.objM[intVar].u.y) + sqr(Model.objM[intVar].u.z));
                                            break;
                                    }
                                    break;
                                case macro_code_simVar.MACRO_FORCE_EXT:
                                    switch (l) {
                                        case macro_code_Coord.MACRO_X:
                                            iprTable[i].value = Model.objM[intVar].f_extern.x;
                                            break;
                                        case macro_code_Coord.MACRO_Y:
                                            iprTable[i].value = Model.objM[intVar].f_extern.y;
                                            break;
                                        case macro_code_Coord.MACRO_Z:
                                            iprTable[i].value = Model.objM[intVar].f_extern.z;
                                            break;
                                        default:
                                            iprTable[i].value = (double)Math.Sqrt(sqr(Model.objM[intVar].f_extern.x) + sqr(Model.objM[intVar].f_extern.y) + sqr(Model.objM[intVar].f_extern.z));
                                            break;
                                    }
                                    break;
                                case macro_code_simVar.MACRO_DIAMETER:
                                    iprTable[i].value = (double)Model.objM[intVar].d;
                                    break;
                                // Simulation variables not listed here leave the value unchanged.
                                default:
                                    // no calculation -> handled in the general list
                                    break;
                            }
                            break;
                        // Only cycle and time are resolved without an object. Any other word
                        // leaves the value as it was.
                        case -1:
                            // general simulation variables (no object variables)
                            macro_code_simVar m = (macro_code_simVar)iSim;
                            switch (m) {
                                case macro_code_simVar.MACRO_CYCLE:
                                    iprTable[i].value = Model.modelParam.cycleNr;
                                    break;
                                case macro_code_simVar.MACRO_TIME:
                                    iprTable[i].value = Model.T_sim;
                                    break;
                                default:
                                    // no calculation -> handled in the general list
                                    break;
                            }
                            break;
                        default:
                            // no object / link marker variable -> handled in the general list
                            break;
                    }
                } else if (iprTable[i].code == 'P') {
                    // refNr selects the parameter. Repeat-last-microbe, parameter number and
                    // operation flag always get the constants 1, 2 and 0.
                    switch (iprTable[i].refNr) {
                        case (int)macro_code_parameter.MACRO_REPEAT_LAST_MICROBE:
                        iprTable[i].value = 1;
                            break;
                        case (int)macro_code_parameter.MACRO_CYCLE:
                        iprTable[i].value = (double)Model.modelParam.cycleNr;
                            break;
                        case (int)macro_code_parameter.MACRO_LAST_OBJECT:
                        iprTable[i].value = (double)Model.lastMicrobe;
                            break;
                        case (int)macro_code_parameter.MACRO_LAST_GROUP_NR:
                        iprTable[i].value = (double)Model.lastMicrobeGroupNr;
                            break;
                        case (int)macro_code_parameter.MACRO_T:
                        iprTable[i].value = (double)Model.modelParam.t;
                            break;
                        case (int)macro_code_parameter.MACRO_PARAMETER_NR:
                        iprTable[i].value = (double)2;
                            break;
                        case (int)macro_code_parameter.MACRO_OPERATION_FLAG:
                            iprTable[i].value = (double)(int)0;
                            break;
                        default:
                            break;
                    }
                    //read and interpret parameter value
                } else if (iprTable[i].code == 'V') {
                    //read and interpret cross variable value
                    if (macro_LastVar > 0) {
                        // The cross variable lists are 1-based, and macro_LastVar is the last used
                        // index.
                        for (j = 1; j <= macro_LastVar; j++) {
                            // CompareTo is a culture-sensitive comparison; 0 means the names are
                            // equal.
                            if (macro_VarName[j].CompareTo(iprTable[i].term) == 0) {
                                iprTable[i].value = macro_VarValue[j, 0];
                                break;
                            } else {
                                //variable may be defined with prefix -
                                //if so use it with inverted value
                                //but it has to be removed to get the matching
                                //unfortunately it not possible to change the term
                                //to remove the additional - because
                                //replace initial values by double strings
                                //has been applied during the processing
                                //and the prefix - must be detected and

                                string s2 = iprTable[i].term;
                                // Drops the first character of the term so that a "-name" term can
                                // match "name".
                                s2 = s2.Remove(0, 1);
                                if (macro_VarName[j].CompareTo(s2) == 0) {
                                    // The stripped match counts only when the dropped character
                                    // was '-'. Example: term "-x" with x = 4 gives -4.
                                    if (iprTable[i].term.StartsWith("-")) {
                                        iprTable[i].value = -macro_VarValue[j, 0];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //read and interpret cross parameter value
                    if (macro_LastParam > 0) {
                        // The parameter list is searched after the variable list. A term that
                        // names both therefore ends with the parameter value.
                        for (j = 1; j <= macro_LastParam; j++) {
                            if (macro_ParamName[j].CompareTo(iprTable[i].term) == 0) {
                                iprTable[i].value = (double)macro_ParamValue[j];
                                break;
                            } else {
                                //see above: variable calculated from variables defined with prefix -
                                string s3 = iprTable[i].term;
                                s3 = s3.Remove(0, 1);
                                if (macro_ParamName[j].CompareTo(s3) == 0) {
                                    // A term that matches a parameter name once its first
                                    // character is dropped gets the negated value. Example: "-k"
                                    // with k = 2 gives -2.
                                    iprTable[i].value = (double)-macro_ParamValue[j];
                                    break;
                                }
                            }
                        }
                    }
                } else if (iprTable[i].code == 'N') {
                    // double.Parse uses the current culture and throws if the term is not a
                    // number.
                    iprTable[i].value = double.Parse(iprTable[i].term);
                }
            }
        }
        /// <summary>
        /// Searches Macro_SimVar in order and stops at the first entry whose id is MACRO_NO_SIMVAR,
        /// or after 256 entries. Returns the id of the first entry whose text equals s, otherwise
        /// MACRO_NO_SIMVAR.
        /// </summary>
        int Macro_isSimVar(string s) {
            for (int i = 0; (i < 256) & (Macro_SimVar[i].id != macro_code_simVar.MACRO_NO_SIMVAR); i++) {
                if (s.CompareTo(Macro_SimVar[i].text) == 0) {
                    return (int)Macro_SimVar[i].id;
                }
            }
            return (int)macro_code_simVar.MACRO_NO_SIMVAR;
        }
        /// <summary>
        /// Only the first three Macro_Coord entries are compared. Returns the id of the first
        /// match, or MACRO_NO_COORD.
        /// </summary>
        int Macro_isCoord(string s) {
            for (int i = 0; i < 3; i++) {
                if (s.CompareTo(Macro_Coord[i].text) == 0) {
                    return (int)Macro_Coord[i].id;
                }
            }
            return (int)macro_code_Coord.MACRO_NO_COORD;
        }
        #endregion
    }
}
