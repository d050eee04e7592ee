/*
 * Fills the lookup tables that turn each word of a macro script into an internal code: 58 command
 * words, 71 qualifier words, 305 parameter slots, 64 simulation-variable words and three
 * coordinate axes. The method returns nothing. The arrays it writes are its whole result, so they
 * must already exist when it is called. Within one table, each slot pairs one text with one code,
 * and two slots with the same code are synonyms. A word that sits in several tables gets a
 * separate code in each, of that table's own enum type, so the code a script word yields depends
 * on which table it is looked up in.
 */
using System.Windows.Forms;
using System.Windows;
using System.IO; // for text file

namespace sonar
{
    public partial class MacroTool : Form
    {
        /// <summary>
        /// Fills the five keyword tables of the macro language. Each slot pairs the word a script
        /// contains (text) with the code used for it internally (id). The command, qualifier,
        /// parameter and variable tables are first wiped to their "no word" code with empty text,
        /// then filled from slot 0 upward. The coordinate table is only written, not wiped. All
        /// words are fixed, so running this method a second time leaves the tables exactly as after
        /// the first run.
        /// </summary>
        private void Macro_LoadReservedWords()
        {
            // The single counter a drives all four reset loops. Each for statement sets it back to
            // 0 first, so nothing carries over from one loop to the next. Its final value is not
            // read after the last loop.
            int a;

            //---macro command
            for (a = 0; a < 256; a++)
            {
                // Wiping every slot before the words go in leaves the unused tail marked as free.
                // After the fills below, slots 58 to 255 hold MACRO_NO_COMMAND with empty text.
                // Without this loop those slots would keep whatever they held before, and a word
                // dropped from the list would still be found there. The loop writes index 255, so
                // Macro_Command needs at least 256 elements or an IndexOutOfRangeException is
                // thrown.
                Macro_Command[a].id = macro_code_command.MACRO_NO_COMMAND;
                // Both fields are reset, so no slot can keep an old word next to the no-word code,
                // or an old code next to empty text. If the element type is a class rather than a
                // struct, every element must already be non-null, or this write throws
                // NullReferenceException.
                Macro_Command[a].text = "";
            }
            // Slots 0 to 39 run in alphabetical order, except SCRIPT at slot 20, which sits beside
            // its synonym MACRO. From slot 40 on there is no alphabetical order, so the table as a
            // whole is not sorted. A new command belongs in the next free slot, which is 58.
            // Assigning to a slot that is already filled overwrites its word silently.
            Macro_Command[0].id = macro_code_command.MACRO_ALARM;
            // Each filled slot is written id first, then text, and both writes matter. A slot
            // given only an id would keep the empty text from the reset loop. A slot given only a
            // text would carry MACRO_NO_COMMAND. ALARM replaces the no-word entry that the loop
            // put at slot 0.
            Macro_Command[0].text = "ALARM";
            // CALC and CALCULATE at slots 1 and 2 both carry MACRO_CALCULATE, so either spelling
            // gives the same command. A synonym is simply another slot with the same id.
            Macro_Command[1].id = macro_code_command.MACRO_CALCULATE;
            // Both spellings are stored in full, as entries in their own right, and the table
            // holds no rule for shortening words. A third spelling of the same command would need
            // one more slot that also carries MACRO_CALCULATE.
            Macro_Command[1].text = "CALC";
            Macro_Command[2].id = macro_code_command.MACRO_CALCULATE;
            Macro_Command[2].text = "CALCULATE";
            Macro_Command[3].id = macro_code_command.MACRO_CHANGE;
            Macro_Command[3].text = "CHANGE";
            Macro_Command[4].id = macro_code_command.MACRO_CLEAR;
            Macro_Command[4].text = "CLEAR";
            Macro_Command[5].id = macro_code_command.MACRO_CLOSE;
            Macro_Command[5].text = "CLOSE";
            Macro_Command[6].id = macro_code_command.MACRO_CONTROLSYSTEM;
            // CONTROLSYSTEM is a command word. The qualifier table has the longer words
            // CONTROLSYSTEM_AUTO and CONTROLSYSTEM_CM. The parameter table spells its related
            // words CTLSYSTEM, CTLSYSTEM_COMPLEX and CTLSYSTEM_SIMPLE. Each of these texts is a
            // separate entry with its own code.
            Macro_Command[6].text = "CONTROLSYSTEM";
            Macro_Command[7].id = macro_code_command.MACRO_COPY;
            Macro_Command[7].text = "COPY";
            Macro_Command[8].id = macro_code_command.MACRO_CREATE;
            // CREATE is a command here. CREATE_CABLE, CREATE_FIELD, CREATE_OBJECT and
            // CREATE_PROPULSION at parameter slots 27 to 30 are whole words of their own, each
            // with a parameter code.
            Macro_Command[8].text = "CREATE";
            Macro_Command[9].id = macro_code_command.MACRO_CUT;
            Macro_Command[9].text = "CUT";
            Macro_Command[10].id = macro_code_command.MACRO_DESELECT;
            // DESELECT and SELECT at slot 31 carry two separate codes. Nothing in the table ties
            // one to the other.
            Macro_Command[10].text = "DESELECT";
            Macro_Command[11].id = macro_code_command.MACRO_DISTORT;
            Macro_Command[11].text = "DISTORT";
            Macro_Command[12].id = macro_code_command.MACRO_DO;
            // DO and LOOP at slot 18 are command words. FOR, IF and WHILE appear in the qualifier
            // table and in no other table.
            Macro_Command[12].text = "DO";
            Macro_Command[13].id = macro_code_command.MACRO_DRAG;
            Macro_Command[13].text = "DRAG";
            Macro_Command[14].id = macro_code_command.MACRO_DUPLICATE;
            // DUPLICATE and COPY at slot 7 carry different codes, so they are not synonyms the way
            // CALC and CALCULATE are.
            Macro_Command[14].text = "DUPLICATE";
            Macro_Command[15].id = macro_code_command.MACRO_END;
            // END carries its own command code. ENDPOINT and END_OF_WIRE, at parameter slots 59
            // and 232, are different texts and do not share it.
            Macro_Command[15].text = "END";
            Macro_Command[16].id = macro_code_command.MACRO_EXECUTE;
            // EXECUTE, RUN at slot 29 and START at slot 35 are three separate codes. START is also
            // a parameter word at parameter slot 135, with a parameter code.
            Macro_Command[16].text = "EXECUTE";
            Macro_Command[17].id = macro_code_command.MACRO_GROUP;
            // GROUP and UNGROUP at slot 39 are separate codes. GROUP_PROPERTY at qualifier slot 36
            // and GROUP_NR at parameter slot 208 are different words again.
            Macro_Command[17].text = "GROUP";
            Macro_Command[18].id = macro_code_command.MACRO_LOOP;
            Macro_Command[18].text = "LOOP";
            Macro_Command[19].id = macro_code_command.MACRO_MACRO;
            Macro_Command[19].text = "MACRO";
            // SCRIPT carries MACRO_MACRO, the same code as MACRO at slot 19, so both words name
            // one command.
            Macro_Command[20].id = macro_code_command.MACRO_MACRO;
            // SCRIPT is in no other table. MACRO is also a qualifier word, but SCRIPT has a
            // command meaning alone.
            Macro_Command[20].text = "SCRIPT";
            Macro_Command[21].id = macro_code_command.MACRO_MIRROR;
            Macro_Command[21].text = "MIRROR";
            Macro_Command[22].id = macro_code_command.MACRO_MOVE;
            // MOVE, TRANSLATE at slot 48 and DRAG at slot 13 carry three different codes.
            // MOVE_MATRIX at parameter slot 212 is a separate parameter word.
            Macro_Command[22].text = "MOVE";
            Macro_Command[23].id = macro_code_command.MACRO_NEW;
            Macro_Command[23].text = "NEW";
            Macro_Command[24].id = macro_code_command.MACRO_OPEN;
            Macro_Command[24].text = "OPEN";
            Macro_Command[25].id = macro_code_command.MACRO_PASTE;
            // PASTE goes with COPY and CUT at slots 7 and 9 by name alone. Each of the three has
            // its own code.
            Macro_Command[25].text = "PASTE";
            Macro_Command[26].id = macro_code_command.MACRO_QUIT;
            // QUIT and CLOSE at slot 5 are distinct codes, just as STOP at slot 37 and END at slot
            // 15 are.
            Macro_Command[26].text = "QUIT";
            Macro_Command[27].id = macro_code_command.MACRO_RETURN;
            Macro_Command[27].text = "RETURN";
            Macro_Command[28].id = macro_code_command.MACRO_ROTATE;
            // ROTATE, REVOLVE at slot 41 and TWIST at slot 46 are three separate codes. ROTATION
            // and ANGLE_ROTATION are parameter words, not command synonyms.
            Macro_Command[28].text = "ROTATE";
            Macro_Command[29].id = macro_code_command.MACRO_RUN;
            Macro_Command[29].text = "RUN";
            Macro_Command[30].id = macro_code_command.MACRO_SAVE;
            // SAVE and EXPORT at slot 49 carry different codes. So do OPEN, LOAD and IMPORT at
            // slots 24, 42 and 43.
            Macro_Command[30].text = "SAVE";
            Macro_Command[31].id = macro_code_command.MACRO_SELECT;
            Macro_Command[31].text = "SELECT";
            Macro_Command[32].id = macro_code_command.MACRO_SET;
            // SET and RESET at slot 47 are separate entries with separate codes.
            Macro_Command[32].text = "SET";
            Macro_Command[33].id = macro_code_command.MACRO_SIZE;
            Macro_Command[33].text = "SIZE";
            Macro_Command[34].id = macro_code_command.MACRO_SKEW;
            // SKEW, STRETCH, DISTORT, DEFORM and TRANSFORM, at slots 34, 38, 11, 50 and 52, each
            // carry a code of their own. None of them is stored as a synonym of another.
            Macro_Command[34].text = "SKEW";
            Macro_Command[35].id = macro_code_command.MACRO_START;
            Macro_Command[35].text = "START";
            Macro_Command[36].id = macro_code_command.MACRO_STEP;
            // STEP appears in no other table. The parameter words DISTR_STEPIN and DISTR_STEPOUT
            // are separate texts.
            Macro_Command[36].text = "STEP";
            Macro_Command[37].id = macro_code_command.MACRO_STOP;
            // STOP carries its own command code. DISTR_STOP at parameter slot 56 is a different
            // word.
            Macro_Command[37].text = "STOP";
            Macro_Command[38].id = macro_code_command.MACRO_STRETCH;
            Macro_Command[38].text = "STRETCH";
            Macro_Command[39].id = macro_code_command.MACRO_UNGROUP;
            // UNGROUP ends the alphabetical run. Inserting a command alphabetically among slots 0
            // to 39 would mean moving every later entry one slot up.
            Macro_Command[39].text = "UNGROUP";
            // From here on, words take the next free index rather than an alphabetical place.
            // BEGIN has its own code, separate from END at slot 15. The parameter table also has
            // an END, at slot 65, with a parameter code.
            Macro_Command[40].id = macro_code_command.MACRO_BEGIN;
            Macro_Command[40].text = "BEGIN";
            Macro_Command[41].id = macro_code_command.MACRO_REVOLVE;
            Macro_Command[41].text = "REVOLVE";
            Macro_Command[42].id = macro_code_command.MACRO_LOAD;
            Macro_Command[42].text = "LOAD";
            Macro_Command[43].id = macro_code_command.MACRO_IMPORT;
            // IMPORT is a command. IMPORT_POLYLINE at parameter slot 190 is a parameter word with
            // its own code.
            Macro_Command[43].text = "IMPORT";
            Macro_Command[44].id = macro_code_command.MACRO_SWEEP;
            Macro_Command[44].text = "SWEEP";
            Macro_Command[45].id = macro_code_command.MACRO_ATTACH;
            // ATTACH, JOIN at slot 54 and CONCATENATE at slot 51 carry three different codes.
            Macro_Command[45].text = "ATTACH";
            Macro_Command[46].id = macro_code_command.MACRO_TWIST;
            Macro_Command[46].text = "TWIST";
            Macro_Command[47].id = macro_code_command.MACRO_RESET;
            Macro_Command[47].text = "RESET";
            Macro_Command[48].id = macro_code_command.MACRO_TRANSLATE;
            Macro_Command[48].text = "TRANSLATE";
            Macro_Command[49].id = macro_code_command.MACRO_EXPORT;
            Macro_Command[49].text = "EXPORT";
            Macro_Command[50].id = macro_code_command.MACRO_DEFORM;
            Macro_Command[50].text = "DEFORM";
            Macro_Command[51].id = macro_code_command.MACRO_CONCATENATE;
            Macro_Command[51].text = "CONCATENATE";
            Macro_Command[52].id = macro_code_command.MACRO_TRANSFORM;
            Macro_Command[52].text = "TRANSFORM";
            Macro_Command[53].id = macro_code_command.MACRO_FRAGMENT;
            Macro_Command[53].text = "FRAGMENT";
            Macro_Command[54].id = macro_code_command.MACRO_JOIN;
            Macro_Command[54].text = "JOIN";
            Macro_Command[55].id = macro_code_command.MACRO_FIND;
            Macro_Command[55].text = "FIND";
            Macro_Command[56].id = macro_code_command.MACRO_ENHANCE;
            Macro_Command[56].text = "ENHANCE";
            Macro_Command[57].id = macro_code_command.MACRO_EXTRUDE;
            // EXTRUDE at slot 57 is the highest command slot written. The 58 words fill slots 0 to
            // 57, and 198 of the 256 slots stay free. EXTRUSION is a separate parameter word at
            // parameter slot 185.
            Macro_Command[57].text = "EXTRUDE";
            //---macro qualifier
            for (a = 0; a < 256; a++)
            {
                // This is the same wipe as for commands. All 256 slots get MACRO_NO_QUALIFIER and
                // empty text, so slots 71 to 255 stay free after the words below are placed.
                // Macro_Qualifier must hold at least 256 elements.
                Macro_Qualifier[a].id = macro_code_qualifier.MACRO_NO_QUALIFIER;
                // As with commands, id and text are reset together. With 71 qualifier words in
                // slots 0 to 70, 185 of the 256 slots stay free.
                Macro_Qualifier[a].text = "";
            }
            // Qualifier words get macro_code_qualifier codes, a different type from command and
            // parameter codes, even where the spelling is the same. MACRO here yields the
            // qualifier MACRO_MACRO, while MACRO in the command table yields the command of that
            // name. A match in this table only ever produces a qualifier code.
            Macro_Qualifier[0].id = macro_code_qualifier.MACRO_ALL;
            // ALL is also a parameter word at parameter slot 1, where it carries MACRO_ALL of the
            // parameter type. The two codes share a name but belong to different enum types.
            Macro_Qualifier[0].text = "ALL";
            Macro_Qualifier[1].id = macro_code_qualifier.MACRO_ANGLE;
            Macro_Qualifier[1].text = "ANGLE";
            Macro_Qualifier[2].id = macro_code_qualifier.MACRO_CABLE;
            // CABLE is one word. CABLE_BLOCKMODEL at slot 58, and CREATE_CABLE and
            // CABLE_CORRECTIONS in the parameter table, are separate words with separate codes.
            Macro_Qualifier[2].text = "CABLE";
            Macro_Qualifier[3].id = macro_code_qualifier.MACRO_DIALOG;
            Macro_Qualifier[3].text = "DIALOG";
            Macro_Qualifier[4].id = macro_code_qualifier.MACRO_DIAMETER;
            // DIAMETER and RADIUS at slot 25 are two distinct qualifier codes. DIAMETER is also a
            // parameter word at parameter slot 40.
            Macro_Qualifier[4].text = "DIAMETER";
            // ELEMENT and ELEMENTS are the singular and plural spelling of one code, as are OBJECT
            // and OBJECTS at slots 16 and 17.
            Macro_Qualifier[5].id = macro_code_qualifier.MACRO_ELEMENT;
            Macro_Qualifier[5].text = "ELEMENT";
            Macro_Qualifier[6].id = macro_code_qualifier.MACRO_ELEMENT;
            Macro_Qualifier[6].text = "ELEMENTS";
            Macro_Qualifier[7].id = macro_code_qualifier.MACRO_FIELD;
            // FIELD is a qualifier word. CREATE_FIELD and EDIT_FIELD are parameter words at
            // parameter slots 28 and 60.
            Macro_Qualifier[7].text = "FIELD";
            // FIXPOINTS here and FIXPOINT at slot 31 share MACRO_FIXPOINT. The singular form sits
            // at slot 31, not next to the plural.
            Macro_Qualifier[8].id = macro_code_qualifier.MACRO_FIXPOINT;
            Macro_Qualifier[8].text = "FIXPOINTS";
            Macro_Qualifier[9].id = macro_code_qualifier.MACRO_FOR;
            Macro_Qualifier[9].text = "FOR";
            Macro_Qualifier[10].id = macro_code_qualifier.MACRO_FORMULA;
            Macro_Qualifier[10].text = "FORMULA";
            Macro_Qualifier[11].id = macro_code_qualifier.MACRO_GRAPHIC;
            Macro_Qualifier[11].text = "GRAPHIC";
            Macro_Qualifier[12].id = macro_code_qualifier.MACRO_IF;
            Macro_Qualifier[12].text = "IF";
            Macro_Qualifier[13].id = macro_code_qualifier.MACRO_LINK;
            Macro_Qualifier[13].text = "LINK";
            Macro_Qualifier[14].id = macro_code_qualifier.MACRO_MACRO;
            Macro_Qualifier[14].text = "MACRO";
            Macro_Qualifier[15].id = macro_code_qualifier.MACRO_MODEL;
            // MODEL is a qualifier word. MODEL_SCALE, MODEL_SIZE_FAC_OPENGL and MATERIAL_MODEL are
            // parameter words at parameter slots 297, 213 and 269.
            Macro_Qualifier[15].text = "MODEL";
            Macro_Qualifier[16].id = macro_code_qualifier.MACRO_OBJECT;
            Macro_Qualifier[16].text = "OBJECT";
            Macro_Qualifier[17].id = macro_code_qualifier.MACRO_OBJECT;
            Macro_Qualifier[17].text = "OBJECTS";
            // In this table POS and POSITION are two different codes: MACRO_POS here and
            // MACRO_POSITION at slot 21. In the variable table, POS and POSITION share one code.
            // POS_X and POS_Y are separate codes again.
            Macro_Qualifier[18].id = macro_code_qualifier.MACRO_POS;
            Macro_Qualifier[18].text = "POS";
            Macro_Qualifier[19].id = macro_code_qualifier.MACRO_POS_X;
            Macro_Qualifier[19].text = "POS_X";
            Macro_Qualifier[20].id = macro_code_qualifier.MACRO_POS_Y;
            Macro_Qualifier[20].text = "POS_Y";
            Macro_Qualifier[21].id = macro_code_qualifier.MACRO_POSITION;
            Macro_Qualifier[21].text = "POSITION";
            Macro_Qualifier[22].id = macro_code_qualifier.MACRO_PROGRAM;
            Macro_Qualifier[22].text = "PROGRAM";
            Macro_Qualifier[23].id = macro_code_qualifier.MACRO_PROPERTY;
            // PROPERTY, GROUP_PROPERTY at slot 36 and SUPERGROUP_PROPERTY at slot 46 are three
            // distinct codes.
            Macro_Qualifier[23].text = "PROPERTY";
            Macro_Qualifier[24].id = macro_code_qualifier.MACRO_PROPULSION;
            Macro_Qualifier[24].text = "PROPULSION";
            Macro_Qualifier[25].id = macro_code_qualifier.MACRO_RADIUS;
            Macro_Qualifier[25].text = "RADIUS";
            Macro_Qualifier[26].id = macro_code_qualifier.MACRO_RECORD;
            // RECORD and RECORDING at slot 27 carry different codes, unlike ELEMENT and ELEMENTS.
            // A longer form is a synonym only where its id is the same.
            Macro_Qualifier[26].text = "RECORD";
            Macro_Qualifier[27].id = macro_code_qualifier.MACRO_RECORDING;
            Macro_Qualifier[27].text = "RECORDING";
            Macro_Qualifier[28].id = macro_code_qualifier.MACRO_SIMULATION;
            Macro_Qualifier[28].text = "SIMULATION";
            Macro_Qualifier[29].id = macro_code_qualifier.MACRO_WHILE;
            Macro_Qualifier[29].text = "WHILE";
            Macro_Qualifier[30].id = macro_code_qualifier.MACRO_WINDOW;
            Macro_Qualifier[30].text = "WINDOW";
            Macro_Qualifier[31].id = macro_code_qualifier.MACRO_FIXPOINT;
            Macro_Qualifier[31].text = "FIXPOINT";
            Macro_Qualifier[32].id = macro_code_qualifier.MACRO_IACT_RULE;
            // IACT_RULE and the parameter word INTERACT_RULES at parameter slot 83 are separate
            // entries. Neither text is stored as a synonym of the other.
            Macro_Qualifier[32].text = "IACT_RULE";
            Macro_Qualifier[33].id = macro_code_qualifier.MACRO_STRAND;
            Macro_Qualifier[33].text = "STRAND";
            Macro_Qualifier[34].id = macro_code_qualifier.MACRO_VALUE;
            // VALUE is also a parameter word at parameter slot 159. The VALUE_ words at parameter
            // slots 160 to 167 are separate parameter codes.
            Macro_Qualifier[34].text = "VALUE";
            Macro_Qualifier[35].id = macro_code_qualifier.MACRO_FIBRE;
            Macro_Qualifier[35].text = "FIBRE";
            Macro_Qualifier[36].id = macro_code_qualifier.MACRO_GROUP_PROPERTY;
            Macro_Qualifier[36].text = "GROUP_PROPERTY";
            Macro_Qualifier[37].id = macro_code_qualifier.MACRO_SECTION;
            // SECTION and CROSSSECTION at slot 66 carry separate codes. CROSSSECTION is written
            // with three S and no underscore.
            Macro_Qualifier[37].text = "SECTION";
            Macro_Qualifier[38].id = macro_code_qualifier.MACRO_FILE;
            // FILE is a qualifier word. FILENAME at parameter slot 191 is a separate parameter
            // word.
            Macro_Qualifier[38].text = "FILE";
            Macro_Qualifier[39].id = macro_code_qualifier.MACRO_POLYLINE;
            // POLYLINE is also a parameter word at parameter slot 124, and IMPORT_POLYLINE at
            // parameter slot 190 is a third text.
            Macro_Qualifier[39].text = "POLYLINE";
            Macro_Qualifier[40].id = macro_code_qualifier.MACRO_STATE;
            // STATE is also a parameter word at parameter slot 136. TRIGGER_STATE exists as
            // parameter slot 154 and as variable slot 21, each with its own type of code.
            Macro_Qualifier[40].text = "STATE";
            // The script word and the code name need not match. CONTROLSYSTEM_AUTO yields
            // MACRO_CTRLSYS_AUTO, and CONTROLSYSTEM_CM at slot 69 yields
            // MACRO_CONSTRAINT_MOVEMENT. Scripts contain only the text, so renaming a code leaves
            // scripts untouched. Changing a text changes the word every existing script has to
            // use.
            Macro_Qualifier[41].id = macro_code_qualifier.MACRO_CTRLSYS_AUTO;
            Macro_Qualifier[41].text = "CONTROLSYSTEM_AUTO";
            Macro_Qualifier[42].id = macro_code_qualifier.MACRO_BRAID;
            Macro_Qualifier[42].text = "BRAID";
            Macro_Qualifier[43].id = macro_code_qualifier.MACRO_BRAID_LITZE;
            // BRAID_LITZE has its own code, separate from BRAID at slot 42.
            Macro_Qualifier[43].text = "BRAID_LITZE";
            Macro_Qualifier[44].id = macro_code_qualifier.MACRO_STRAND_COMPLEX;
            Macro_Qualifier[44].text = "STRAND_COMPLEX";
            Macro_Qualifier[45].id = macro_code_qualifier.MACRO_WIRE_LINE;
            // WIRE_LINE, WIRE_HELIX at slot 51 and WIRE_RING at slot 62 are three separate codes.
            // HELIX and RING also appear as parameter words at parameter slots 243 and 228.
            Macro_Qualifier[45].text = "WIRE_LINE";
            Macro_Qualifier[46].id = macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY;
            Macro_Qualifier[46].text = "SUPERGROUP_PROPERTY";
            Macro_Qualifier[47].id = macro_code_qualifier.MACRO_PREFERENCE;
            Macro_Qualifier[47].text = "PREFERENCE";
            Macro_Qualifier[48].id = macro_code_qualifier.MACRO_OBJECTGROUP;
            // OBJECTGROUP, OBJGRP_OBJGRP at slot 57 and OBJECTSUPERGROUP at slot 59 carry three
            // distinct codes. OBJECT and OBJECTS at slots 16 and 17 share a fourth.
            Macro_Qualifier[48].text = "OBJECTGROUP";
            Macro_Qualifier[49].id = macro_code_qualifier.MACRO_SPRING_SPIRAL;
            Macro_Qualifier[49].text = "SPRING_SPIRAL";
            Macro_Qualifier[50].id = macro_code_qualifier.MACRO_GRID;
            // GRID is a qualifier. GRID_ROT_CONTOUR and GRID_EXT_CONTOUR at parameter slots 226
            // and 285 are separate words.
            Macro_Qualifier[50].text = "GRID";
            Macro_Qualifier[51].id = macro_code_qualifier.MACRO_WIRE_HELIX;
            Macro_Qualifier[51].text = "WIRE_HELIX";
            Macro_Qualifier[52].id = macro_code_qualifier.MACRO_CONTOUR_LINE_ARC;
            // CONTOUR_LINE_ARC and COLLECTION_LINE_ARC at slot 53 are distinct. Both differ from
            // the parameter words LINE_ARC and PRISM_LINE_ARC at parameter slots 277 and 225.
            Macro_Qualifier[52].text = "CONTOUR_LINE_ARC";
            Macro_Qualifier[53].id = macro_code_qualifier.MACRO_COLLECTION_LINE_ARC;
            Macro_Qualifier[53].text = "COLLECTION_LINE_ARC";
            Macro_Qualifier[54].id = macro_code_qualifier.MACRO_POINT;
            // POINT and POINT_CURVE at slot 64 are separate codes. POINT is also a parameter word
            // at parameter slot 122.
            Macro_Qualifier[54].text = "POINT";
            Macro_Qualifier[55].id = macro_code_qualifier.MACRO_CHAIN;
            Macro_Qualifier[55].text = "CHAIN";
            Macro_Qualifier[56].id = macro_code_qualifier.MACRO_CLUSTER;
            Macro_Qualifier[56].text = "CLUSTER";
            Macro_Qualifier[57].id = macro_code_qualifier.MACRO_OBJGRP_OBJGRP;
            Macro_Qualifier[57].text = "OBJGRP_OBJGRP";
            Macro_Qualifier[58].id = macro_code_qualifier.MACRO_CABLE_BLOCKMODEL;
            Macro_Qualifier[58].text = "CABLE_BLOCKMODEL";
            Macro_Qualifier[59].id = macro_code_qualifier.MACRO_OBJECTSUPERGROUP;
            Macro_Qualifier[59].text = "OBJECTSUPERGROUP";
            Macro_Qualifier[60].id = macro_code_qualifier.MACRO_RESOLUTION;
            Macro_Qualifier[60].text = "RESOLUTION";
            Macro_Qualifier[61].id = macro_code_qualifier.MACRO_PROFILE;
            Macro_Qualifier[61].text = "PROFILE";
            Macro_Qualifier[62].id = macro_code_qualifier.MACRO_WIRE_RING;
            Macro_Qualifier[62].text = "WIRE_RING";
            Macro_Qualifier[63].id = macro_code_qualifier.MACRO_CONTOUR;
            // CONTOUR is also a parameter word at parameter slot 229. CONTOUR_LINE_ARC at slot 52
            // is a separate qualifier.
            Macro_Qualifier[63].text = "CONTOUR";
            Macro_Qualifier[64].id = macro_code_qualifier.MACRO_POINT_CURVE;
            Macro_Qualifier[64].text = "POINT_CURVE";
            Macro_Qualifier[65].id = macro_code_qualifier.MACRO_SPRING;
            // SPRING and SPRING_SPIRAL at slot 49 are distinct codes.
            Macro_Qualifier[65].text = "SPRING";
            Macro_Qualifier[66].id = macro_code_qualifier.MACRO_CROSSSECTION;
            Macro_Qualifier[66].text = "CROSSSECTION";
            Macro_Qualifier[67].id = macro_code_qualifier.MACRO_TUBE_LINE;
            // TUBE_LINE is a qualifier word. TUBE, TUBE_SEGMENT and TUBE_SURFACE, at parameter
            // slots 178, 205 and 219, are separate parameter words.
            Macro_Qualifier[67].text = "TUBE_LINE";
            Macro_Qualifier[68].id = macro_code_qualifier.MACRO_SHACKLE;
            Macro_Qualifier[68].text = "SHACKLE";
            Macro_Qualifier[69].id = macro_code_qualifier.MACRO_CONSTRAINT_MOVEMENT;
            Macro_Qualifier[69].text = "CONTROLSYSTEM_CM";
            // Scripts spell ROLLER_CHAIN with an underscore, though the code is MACRO_ROLLERCHAIN.
            Macro_Qualifier[70].id = macro_code_qualifier.MACRO_ROLLERCHAIN;
            Macro_Qualifier[70].text = "ROLLER_CHAIN";
            //---macro parameter
            for (a = 0; a < lastMacroParameter; a++)
            {
                // The parameter table holds more than 256 entries and its last word sits at slot
                // 304, so it is wiped up to lastMacroParameter instead of 256. Macro_Parameter
                // needs at least 305 elements for the writes below and at least lastMacroParameter
                // elements for this loop. Otherwise an IndexOutOfRangeException is thrown. Only
                // slots below lastMacroParameter are wiped, so a word added past slot 304 needs
                // both that bound and the array size to reach the new index.
                Macro_Parameter[a].id = macro_code_parameter.MACRO_NO_PARAMETER;
                // Id and text are reset together here too. With slots 0 to 304 filled, a
                // lastMacroParameter of 305 leaves no free slot. A value of 320 would leave 15
                // free slots, 305 to 319.
                Macro_Parameter[a].text = "";
            }
            // Many parameter words are also spelled the same in other tables, such as ALL, ANGLE,
            // DIAMETER, LINK, POINT, POLYLINE, CONTOUR, POSITION, STATE, VALUE, END, START, X, Y
            // and Z. Here each maps to its own macro_code_parameter code, separate from the
            // command, qualifier, variable or coordinate code with the same text. Two entries are
            // synonyms only where the id is the same, not where the text looks alike.
            Macro_Parameter[0].id = macro_code_parameter.MACRO_ACTIVE;
            // ACTIVE and PASSIVE at slot 118 are separate codes. IACT_DEPTH_LIMIT_ACTIVE at slot
            // 210 is a different word again.
            Macro_Parameter[0].text = "ACTIVE";
            Macro_Parameter[1].id = macro_code_parameter.MACRO_ALL;
            Macro_Parameter[1].text = "ALL";
            Macro_Parameter[2].id = macro_code_parameter.MACRO_ANGLE;
            Macro_Parameter[2].text = "ANGLE";
            Macro_Parameter[3].id = macro_code_parameter.MACRO_ANGLE_MAX;
            // ANGLE_MAX comes before ANGLE_MIN, and the same MAX-then-MIN order repeats for
            // DIRECTION_MAX and DIRECTION_MIN at slots 47 and 48 and for VALUE_MAX and VALUE_MIN
            // at slots 166 and 167.
            Macro_Parameter[3].text = "ANGLE_MAX";
            Macro_Parameter[4].id = macro_code_parameter.MACRO_ANGLE_MIN;
            Macro_Parameter[4].text = "ANGLE_MIN";
            Macro_Parameter[5].id = macro_code_parameter.MACRO_ANGLE_ROTATION;
            // ANGLE_ROTATION is also a variable word at variable slot 3, and there it carries a
            // macro_code_simVar code.
            Macro_Parameter[5].text = "ANGLE_ROTATION";
            Macro_Parameter[6].id = macro_code_parameter.MACRO_ANGULAR_VELOCITY;
            Macro_Parameter[6].text = "ANGULAR_VELOCITY";
            Macro_Parameter[7].id = macro_code_parameter.MACRO_ARC;
            Macro_Parameter[7].text = "ARC";
            Macro_Parameter[8].id = macro_code_parameter.MACRO_ARROW;
            Macro_Parameter[8].text = "ARROW";
            Macro_Parameter[9].id = macro_code_parameter.MACRO_ASK;
            Macro_Parameter[9].text = "ASK";
            Macro_Parameter[10].id = macro_code_parameter.MACRO_AUTONOM;
            Macro_Parameter[10].text = "AUTONOM";
            Macro_Parameter[11].id = macro_code_parameter.MACRO_BUTTON;
            Macro_Parameter[11].text = "BUTTON";
            Macro_Parameter[12].id = macro_code_parameter.MACRO_C;
            // C is an entry of its own. C_DAMPING, C_INTERACT_LIN, C_INTERACT_QUAD and C_LINK at
            // slots 13 to 16 are separate words, each with its own code.
            Macro_Parameter[12].text = "C";
            Macro_Parameter[13].id = macro_code_parameter.MACRO_C_DAMPING;
            Macro_Parameter[13].text = "C_DAMPING";
            Macro_Parameter[14].id = macro_code_parameter.MACRO_C_INTERACT_LIN;
            Macro_Parameter[14].text = "C_INTERACT_LIN";
            Macro_Parameter[15].id = macro_code_parameter.MACRO_C_INTERACT_QUAD;
            Macro_Parameter[15].text = "C_INTERACT_QUAD";
            Macro_Parameter[16].id = macro_code_parameter.MACRO_C_LINK;
            Macro_Parameter[16].text = "C_LINK";
            Macro_Parameter[17].id = macro_code_parameter.MACRO_CANCEL;
            Macro_Parameter[17].text = "CANCEL";
            Macro_Parameter[18].id = macro_code_parameter.MACRO_CIRCLE;
            Macro_Parameter[18].text = "CIRCLE";
            Macro_Parameter[19].id = macro_code_parameter.MACRO_COLOR_RGB;
            // COLOR_RGB, COLOR_STD at slot 20, COLOR at slot 25 and COLORING at slot 238 carry
            // four distinct codes.
            Macro_Parameter[19].text = "COLOR_RGB";
            Macro_Parameter[20].id = macro_code_parameter.MACRO_COLOR_STD;
            Macro_Parameter[20].text = "COLOR_STD";
            Macro_Parameter[21].id = macro_code_parameter.MACRO_CONE;
            Macro_Parameter[21].text = "CONE";
            Macro_Parameter[22].id = macro_code_parameter.MACRO_CONSTANT;
            Macro_Parameter[22].text = "CONSTANT";
            Macro_Parameter[23].id = macro_code_parameter.MACRO_CONTROL;
            Macro_Parameter[23].text = "CONTROL";
            Macro_Parameter[24].id = macro_code_parameter.MACRO_CTLSYSTEM;
            Macro_Parameter[24].text = "CTLSYSTEM";
            Macro_Parameter[25].id = macro_code_parameter.MACRO_COLOR;
            // COLOR sits after CTLSYSTEM at slot 24, so even the early parameter run is not
            // strictly alphabetical. The slot position has no effect on the code a word carries.
            Macro_Parameter[25].text = "COLOR";
            Macro_Parameter[26].id = macro_code_parameter.MACRO_CORNER;
            Macro_Parameter[26].text = "CORNER";
            Macro_Parameter[27].id = macro_code_parameter.MACRO_CREATE_CABLE;
            Macro_Parameter[27].text = "CREATE_CABLE";
            Macro_Parameter[28].id = macro_code_parameter.MACRO_CREATE_FIELD;
            Macro_Parameter[28].text = "CREATE_FIELD";
            Macro_Parameter[29].id = macro_code_parameter.MACRO_CREATE_OBJECT;
            // The CREATE_ words cover CABLE, FIELD, OBJECT and PROPULSION. The EDIT_ words at
            // slots 60 to 63 cover FIELD, LINK, OBJECT and PROPULSION. Each of the eight has its
            // own code.
            Macro_Parameter[29].text = "CREATE_OBJECT";
            Macro_Parameter[30].id = macro_code_parameter.MACRO_CREATE_PROPULSION;
            Macro_Parameter[30].text = "CREATE_PROPULSION";
            Macro_Parameter[31].id = macro_code_parameter.MACRO_CROSSING;
            Macro_Parameter[31].text = "CROSSING";
            Macro_Parameter[32].id = macro_code_parameter.MACRO_CTLSYSTEM_COMPLEX;
            Macro_Parameter[32].text = "CTLSYSTEM_COMPLEX";
            Macro_Parameter[33].id = macro_code_parameter.MACRO_CTLSYSTEM_SIMPLE;
            Macro_Parameter[33].text = "CTLSYSTEM_SIMPLE";
            Macro_Parameter[34].id = macro_code_parameter.MACRO_CYCLE;
            Macro_Parameter[34].text = "CYCLE";
            Macro_Parameter[35].id = macro_code_parameter.MACRO_DATABASE;
            Macro_Parameter[35].text = "DATABASE";
            Macro_Parameter[36].id = macro_code_parameter.MACRO_DECORATIVE;
            Macro_Parameter[36].text = "DECORATIVE";
            Macro_Parameter[37].id = macro_code_parameter.MACRO_DEFAULT;
            Macro_Parameter[37].text = "DEFAULT";
            Macro_Parameter[38].id = macro_code_parameter.MACRO_DELTA;
            Macro_Parameter[38].text = "DELTA";
            Macro_Parameter[39].id = macro_code_parameter.MACRO_DENSITY;
            Macro_Parameter[39].text = "DENSITY";
            Macro_Parameter[40].id = macro_code_parameter.MACRO_DIAMETER;
            Macro_Parameter[40].text = "DIAMETER";
            Macro_Parameter[41].id = macro_code_parameter.MACRO_DIRECTION;
            // DIRECTION is also a variable word at variable slot 19, with DIR at variable slot 51
            // as its short name.
            Macro_Parameter[41].text = "DIRECTION";
            Macro_Parameter[42].id = macro_code_parameter.MACRO_DIRECTION_BUTTON_NEG;
            // DIRECTION_BUTTON_NEG and DIRECTION_BUTTON_POS mirror VALUE_BUTTON_NEG and
            // VALUE_BUTTON_POS at slots 160 and 161. All four are distinct codes.
            Macro_Parameter[42].text = "DIRECTION_BUTTON_NEG";
            Macro_Parameter[43].id = macro_code_parameter.MACRO_DIRECTION_BUTTON_POS;
            Macro_Parameter[43].text = "DIRECTION_BUTTON_POS";
            Macro_Parameter[44].id = macro_code_parameter.MACRO_DIRECTION_CONTROL;
            Macro_Parameter[44].text = "DIRECTION_CONTROL";
            Macro_Parameter[45].id = macro_code_parameter.MACRO_DIRECTION_FUNCTION;
            Macro_Parameter[45].text = "DIRECTION_FUNCTION";
            Macro_Parameter[46].id = macro_code_parameter.MACRO_DIRECTION_INTERFACE;
            Macro_Parameter[46].text = "DIRECTION_INTERFACE";
            Macro_Parameter[47].id = macro_code_parameter.MACRO_DIRECTION_MAX;
            Macro_Parameter[47].text = "DIRECTION_MAX";
            Macro_Parameter[48].id = macro_code_parameter.MACRO_DIRECTION_MIN;
            Macro_Parameter[48].text = "DIRECTION_MIN";
            Macro_Parameter[49].id = macro_code_parameter.MACRO_DISTR_AUTO;
            // The DISTR_ words fill slots 49 to 56, eight words with eight separate codes.
            Macro_Parameter[49].text = "DISTR_AUTO";
            Macro_Parameter[50].id = macro_code_parameter.MACRO_DISTR_FUNCTION;
            Macro_Parameter[50].text = "DISTR_FUNCTION";
            Macro_Parameter[51].id = macro_code_parameter.MACRO_DISTR_REMOVEMARK;
            Macro_Parameter[51].text = "DISTR_REMOVEMARK";
            Macro_Parameter[52].id = macro_code_parameter.MACRO_DISTR_SETMARK;
            Macro_Parameter[52].text = "DISTR_SETMARK";
            Macro_Parameter[53].id = macro_code_parameter.MACRO_DISTR_SHIFTMARK;
            Macro_Parameter[53].text = "DISTR_SHIFTMARK";
            Macro_Parameter[54].id = macro_code_parameter.MACRO_DISTR_STEPIN;
            Macro_Parameter[54].text = "DISTR_STEPIN";
            Macro_Parameter[55].id = macro_code_parameter.MACRO_DISTR_STEPOUT;
            Macro_Parameter[55].text = "DISTR_STEPOUT";
            Macro_Parameter[56].id = macro_code_parameter.MACRO_DISTR_STOP;
            Macro_Parameter[56].text = "DISTR_STOP";
            Macro_Parameter[57].id = macro_code_parameter.MACRO_DURATION;
            // DURATION is also a variable word at variable slot 23, with the short name DUR at
            // variable slot 55.
            Macro_Parameter[57].text = "DURATION";
            Macro_Parameter[58].id = macro_code_parameter.MACRO_E_MODUL;
            Macro_Parameter[58].text = "E_MODUL";
            Macro_Parameter[59].id = macro_code_parameter.MACRO_ENDPOINT;
            // ENDPOINT comes before the EDIT_ words at slots 60 to 63, out of alphabetical order.
            // END follows them at slot 65.
            Macro_Parameter[59].text = "ENDPOINT";
            Macro_Parameter[60].id = macro_code_parameter.MACRO_EDIT_FIELD;
            Macro_Parameter[60].text = "EDIT_FIELD";
            Macro_Parameter[61].id = macro_code_parameter.MACRO_EDIT_LINK;
            Macro_Parameter[61].text = "EDIT_LINK";
            Macro_Parameter[62].id = macro_code_parameter.MACRO_EDIT_OBJECT;
            Macro_Parameter[62].text = "EDIT_OBJECT";
            Macro_Parameter[63].id = macro_code_parameter.MACRO_EDIT_PROPULSION;
            Macro_Parameter[63].text = "EDIT_PROPULSION";
            Macro_Parameter[64].id = macro_code_parameter.MACRO_ELASTIC;
            Macro_Parameter[64].text = "ELASTIC";
            Macro_Parameter[65].id = macro_code_parameter.MACRO_END;
            Macro_Parameter[65].text = "END";
            Macro_Parameter[66].id = macro_code_parameter.MACRO_EXTERNAL;
            Macro_Parameter[66].text = "EXTERNAL";
            Macro_Parameter[67].id = macro_code_parameter.MACRO_FALSE;
            Macro_Parameter[67].text = "FALSE";
            Macro_Parameter[68].id = macro_code_parameter.MACRO_FORCE;
            Macro_Parameter[68].text = "FORCE";
            Macro_Parameter[69].id = macro_code_parameter.MACRO_FORCE_EXT;
            // FORCE_EXT is also a variable word at variable slot 15, with F_EXT at variable slot
            // 47. FORCE at slot 68 likewise has a variable twin at variable slot 5.
            Macro_Parameter[69].text = "FORCE_EXT";
            Macro_Parameter[70].id = macro_code_parameter.MACRO_FREE;
            Macro_Parameter[70].text = "FREE";
            Macro_Parameter[71].id = macro_code_parameter.MACRO_FRICTION;
            // FRICTION, MOMENT_FRICTION at slot 102, C_FRICTION_STATIC and C_FRICTION_DYNAMIC at
            // slots 194 and 195, and FRICTION_UNILATERAL at slot 231 are five distinct codes.
            Macro_Parameter[71].text = "FRICTION";
            Macro_Parameter[72].id = macro_code_parameter.MACRO_FUNCTION;
            Macro_Parameter[72].text = "FUNCTION";
            Macro_Parameter[73].id = macro_code_parameter.MACRO_FUNCTIONAL;
            Macro_Parameter[73].text = "FUNCTIONAL";
            Macro_Parameter[74].id = macro_code_parameter.MACRO_GEAR;
            Macro_Parameter[74].text = "GEAR";
            Macro_Parameter[75].id = macro_code_parameter.MACRO_GLOBAL;
            Macro_Parameter[75].text = "GLOBAL";
            Macro_Parameter[76].id = macro_code_parameter.MACRO_GRAVITATION;
            Macro_Parameter[76].text = "GRAVITATION";
            Macro_Parameter[77].id = macro_code_parameter.MACRO_HORIZONTAL;
            Macro_Parameter[77].text = "HORIZONTAL";
            Macro_Parameter[78].id = macro_code_parameter.MACRO_INPLACE;
            Macro_Parameter[78].text = "INPLACE";
            Macro_Parameter[79].id = macro_code_parameter.MACRO_INTERNAL;
            Macro_Parameter[79].text = "INTERNAL";
            Macro_Parameter[80].id = macro_code_parameter.MACRO_INTERACT_MEMBER;
            Macro_Parameter[80].text = "INTERACT_MEMBER";
            Macro_Parameter[81].id = macro_code_parameter.MACRO_INTERACT_METHOD;
            Macro_Parameter[81].text = "INTERACT_METHOD";
            Macro_Parameter[82].id = macro_code_parameter.MACRO_INTERACT_MODE;
            Macro_Parameter[82].text = "INTERACT_MODE";
            Macro_Parameter[83].id = macro_code_parameter.MACRO_INTERACT_RULES;
            Macro_Parameter[83].text = "INTERACT_RULES";
            Macro_Parameter[84].id = macro_code_parameter.MACRO_INTERACT;
            // INTERACT follows the four INTERACT_ words at slots 80 to 83. INTERACT_DIRECTION and
            // INTERACT_CONTROLPOINT were placed much later, at slots 247 and 280.
            Macro_Parameter[84].text = "INTERACT";
            Macro_Parameter[85].id = macro_code_parameter.MACRO_INTERACTIVE;
            Macro_Parameter[85].text = "INTERACTIVE";
            Macro_Parameter[86].id = macro_code_parameter.MACRO_INTERFACE;
            Macro_Parameter[86].text = "INTERFACE";
            Macro_Parameter[87].id = macro_code_parameter.MACRO_JOYSTICK;
            Macro_Parameter[87].text = "JOYSTICK";
            Macro_Parameter[88].id = macro_code_parameter.MACRO_KEYBOARD;
            Macro_Parameter[88].text = "KEYBOARD";
            Macro_Parameter[89].id = macro_code_parameter.MACRO_LAST_OBJECT;
            Macro_Parameter[89].text = "LAST_OBJECT";
            Macro_Parameter[90].id = macro_code_parameter.MACRO_LENGTH;
            // LENGTH is also a variable word at variable slot 25, with LEN at variable slot 57.
            // SYMBOL_LENGTH at slot 140 is a separate parameter.
            Macro_Parameter[90].text = "LENGTH";
            Macro_Parameter[91].id = macro_code_parameter.MACRO_LINE;
            Macro_Parameter[91].text = "LINE";
            Macro_Parameter[92].id = macro_code_parameter.MACRO_LINEAR;
            Macro_Parameter[92].text = "LINEAR";
            Macro_Parameter[93].id = macro_code_parameter.MACRO_LINK;
            Macro_Parameter[93].text = "LINK";
            Macro_Parameter[94].id = macro_code_parameter.MACRO_LOCAL;
            Macro_Parameter[94].text = "LOCAL";
            Macro_Parameter[95].id = macro_code_parameter.MACRO_MASS;
            Macro_Parameter[95].text = "MASS";
            Macro_Parameter[96].id = macro_code_parameter.MACRO_MATERIAL;
            Macro_Parameter[96].text = "MATERIAL";
            Macro_Parameter[97].id = macro_code_parameter.MACRO_MAX;
            Macro_Parameter[97].text = "MAX";
            Macro_Parameter[98].id = macro_code_parameter.MACRO_MIDPOINT;
            Macro_Parameter[98].text = "MIDPOINT";
            Macro_Parameter[99].id = macro_code_parameter.MACRO_MODE;
            // MODE, INTERACT_MODE at slot 82 and TRIGGER_MODE at slot 153 are three separate
            // codes.
            Macro_Parameter[99].text = "MODE";
            Macro_Parameter[100].id = macro_code_parameter.MACRO_MOMENT_BENDING;
            Macro_Parameter[100].text = "MOMENT_BENDING";
            Macro_Parameter[101].id = macro_code_parameter.MACRO_MOMENT_FORCE_EXT;
            Macro_Parameter[101].text = "MOMENT_FORCE_EXT";
            Macro_Parameter[102].id = macro_code_parameter.MACRO_MOMENT_FRICTION;
            // MOMENT_FRICTION is also a variable word at variable slot 17, with M_FRICTION at
            // variable slot 49. MOMENT_FORCE_EXT at slot 101 is likewise a variable word at
            // variable slot 7.
            Macro_Parameter[102].text = "MOMENT_FRICTION";
            Macro_Parameter[103].id = macro_code_parameter.MACRO_MOUSE;
            Macro_Parameter[103].text = "MOUSE";
            Macro_Parameter[104].id = macro_code_parameter.MACRO_NAME;
            Macro_Parameter[104].text = "NAME";
            // Scripts write NEGATIVE, the text stored here, while the code keeps the name
            // MACRO_NEGATIV.
            Macro_Parameter[105].id = macro_code_parameter.MACRO_NEGATIV;
            Macro_Parameter[105].text = "NEGATIVE";
            Macro_Parameter[106].id = macro_code_parameter.MACRO_NEUTRAL;
            Macro_Parameter[106].text = "NEUTRAL";
            Macro_Parameter[107].id = macro_code_parameter.MACRO_NO;
            Macro_Parameter[107].text = "NO";
            Macro_Parameter[108].id = macro_code_parameter.MACRO_NONE;
            Macro_Parameter[108].text = "NONE";
            Macro_Parameter[109].id = macro_code_parameter.MACRO_NORM_VECTOR;
            Macro_Parameter[109].text = "NORM_VECTOR";
            Macro_Parameter[110].id = macro_code_parameter.MACRO_NORMAL;
            Macro_Parameter[110].text = "NORMAL";
            Macro_Parameter[111].id = macro_code_parameter.MACRO_NO_INTERACTION;
            // NO_INTERACTION comes after NORMAL, out of alphabetical order. NO, NONE and NO_ACTION
            // at slots 107, 108 and 237 are each a separate code.
            Macro_Parameter[111].text = "NO_INTERACTION";
            Macro_Parameter[112].id = macro_code_parameter.MACRO_NUMBER_ELEMENTS;
            Macro_Parameter[112].text = "NUMBER_ELEMENTS";
            Macro_Parameter[113].id = macro_code_parameter.MACRO_NUMBER_FIX;
            Macro_Parameter[113].text = "NUMBER_FIX";
            Macro_Parameter[114].id = macro_code_parameter.MACRO_NUMBER_AUTO;
            // NUMBER_AUTO comes after NUMBER_FIX. NUMBER_ELEMENTS, NUMBER_FIX and NUMBER_AUTO are
            // three separate codes.
            Macro_Parameter[114].text = "NUMBER_AUTO";
            // OFF and ON, NO and YES at slots 107 and 174, and FALSE and TRUE at slots 67 and 156
            // each have their own code. None of them are stored as synonyms of one another.
            Macro_Parameter[115].id = macro_code_parameter.MACRO_OFF;
            Macro_Parameter[115].text = "OFF";
            Macro_Parameter[116].id = macro_code_parameter.MACRO_ON;
            Macro_Parameter[116].text = "ON";
            Macro_Parameter[117].id = macro_code_parameter.MACRO_OK;
            // OK and CANCEL at slot 17 are separate codes.
            Macro_Parameter[117].text = "OK";
            Macro_Parameter[118].id = macro_code_parameter.MACRO_PASSIVE;
            Macro_Parameter[118].text = "PASSIVE";
            Macro_Parameter[119].id = macro_code_parameter.MACRO_PI;
            Macro_Parameter[119].text = "PI";
            Macro_Parameter[120].id = macro_code_parameter.MACRO_PLANE;
            Macro_Parameter[120].text = "PLANE";
            Macro_Parameter[121].id = macro_code_parameter.MACRO_PLASTIC;
            Macro_Parameter[121].text = "PLASTIC";
            Macro_Parameter[122].id = macro_code_parameter.MACRO_POINT;
            Macro_Parameter[122].text = "POINT";
            Macro_Parameter[123].id = macro_code_parameter.MACRO_POLYGON;
            Macro_Parameter[123].text = "POLYGON";
            Macro_Parameter[124].id = macro_code_parameter.MACRO_POLYLINE;
            Macro_Parameter[124].text = "POLYLINE";
            Macro_Parameter[125].id = macro_code_parameter.MACRO_POSITION;
            // POSITION is also a qualifier at qualifier slot 21 and a variable word at variable
            // slot 0. POSITIVE at slot 126 and NEGATIVE at slot 105 are separate words.
            Macro_Parameter[125].text = "POSITION";
            Macro_Parameter[126].id = macro_code_parameter.MACRO_POSITIVE;
            Macro_Parameter[126].text = "POSITIVE";
            Macro_Parameter[127].id = macro_code_parameter.MACRO_RESTRICTION;
            Macro_Parameter[127].text = "RESTRICTION";
            Macro_Parameter[128].id = macro_code_parameter.MACRO_ROTATION;
            // ROTATION, ROTATION_LOCKED at slot 198 and ANGLE_ROTATION at slot 5 are three
            // distinct codes.
            Macro_Parameter[128].text = "ROTATION";
            Macro_Parameter[129].id = macro_code_parameter.MACRO_SCREEN_LAYOUT;
            Macro_Parameter[129].text = "SCREEN_LAYOUT";
            Macro_Parameter[130].id = macro_code_parameter.MACRO_SELECTION;
            Macro_Parameter[130].text = "SELECTION";
            Macro_Parameter[131].id = macro_code_parameter.MACRO_SHAPE;
            Macro_Parameter[131].text = "SHAPE";
            Macro_Parameter[132].id = macro_code_parameter.MACRO_SIM_MEMBER;
            Macro_Parameter[132].text = "SIM_MEMBER";
            Macro_Parameter[133].id = macro_code_parameter.MACRO_SIMPLE;
            Macro_Parameter[133].text = "SIMPLE";
            Macro_Parameter[134].id = macro_code_parameter.MACRO_SPHERE;
            Macro_Parameter[134].text = "SPHERE";
            Macro_Parameter[135].id = macro_code_parameter.MACRO_START;
            Macro_Parameter[135].text = "START";
            Macro_Parameter[136].id = macro_code_parameter.MACRO_STATE;
            Macro_Parameter[136].text = "STATE";
            Macro_Parameter[137].id = macro_code_parameter.MACRO_STRENGTH_CALC;
            Macro_Parameter[137].text = "STRENGTH_CALC";
            Macro_Parameter[138].id = macro_code_parameter.MACRO_STRENGTH_MIN;
            Macro_Parameter[138].text = "STRENGTH_MIN";
            Macro_Parameter[139].id = macro_code_parameter.MACRO_SYMBOL;
            Macro_Parameter[139].text = "SYMBOL";
            Macro_Parameter[140].id = macro_code_parameter.MACRO_SYMBOL_LENGTH;
            Macro_Parameter[140].text = "SYMBOL_LENGTH";
            Macro_Parameter[141].id = macro_code_parameter.MACRO_THICKNESS;
            Macro_Parameter[141].text = "THICKNESS";
            // TIME and T at slots 142 and 143 are synonyms for MACRO_T. The variable table also
            // has TIME and T, but there both yield MACRO_TIME, a code of another type.
            Macro_Parameter[142].id = macro_code_parameter.MACRO_T;
            Macro_Parameter[142].text = "TIME";
            Macro_Parameter[143].id = macro_code_parameter.MACRO_T;
            Macro_Parameter[143].text = "T";
            Macro_Parameter[144].id = macro_code_parameter.MACRO_TORSION;
            Macro_Parameter[144].text = "TORSION";
            Macro_Parameter[145].id = macro_code_parameter.MACRO_TRIGGER;
            // The TRIGGER words fill slots 145 to 155 with eleven codes. TRIGGER_COUNTER,
            // TRIGGER_STATE, TRIGGER_DELAY and TRIGGER_TIME also sit in the variable table at
            // slots 20, 21, 22 and 24, with variable codes and TRG_ short names.
            Macro_Parameter[145].text = "TRIGGER";
            Macro_Parameter[146].id = macro_code_parameter.MACRO_TRIGGER_BUTTON;
            Macro_Parameter[146].text = "TRIGGER_BUTTON";
            Macro_Parameter[147].id = macro_code_parameter.MACRO_TRIGGER_CONTROL;
            Macro_Parameter[147].text = "TRIGGER_CONTROL";
            Macro_Parameter[148].id = macro_code_parameter.MACRO_TRIGGER_COUNTER;
            Macro_Parameter[148].text = "TRIGGER_COUNTER";
            Macro_Parameter[149].id = macro_code_parameter.MACRO_TRIGGER_DELAY;
            Macro_Parameter[149].text = "TRIGGER_DELAY";
            Macro_Parameter[150].id = macro_code_parameter.MACRO_TRIGGER_FUNCTION;
            Macro_Parameter[150].text = "TRIGGER_FUNCTION";
            Macro_Parameter[151].id = macro_code_parameter.MACRO_TRIGGER_INTERFACE;
            Macro_Parameter[151].text = "TRIGGER_INTERFACE";
            Macro_Parameter[152].id = macro_code_parameter.MACRO_TRIGGER_MAX;
            Macro_Parameter[152].text = "TRIGGER_MAX";
            Macro_Parameter[153].id = macro_code_parameter.MACRO_TRIGGER_MODE;
            Macro_Parameter[153].text = "TRIGGER_MODE";
            Macro_Parameter[154].id = macro_code_parameter.MACRO_TRIGGER_STATE;
            Macro_Parameter[154].text = "TRIGGER_STATE";
            Macro_Parameter[155].id = macro_code_parameter.MACRO_TRIGGER_TIME;
            Macro_Parameter[155].text = "TRIGGER_TIME";
            Macro_Parameter[156].id = macro_code_parameter.MACRO_TRUE;
            Macro_Parameter[156].text = "TRUE";
            Macro_Parameter[157].id = macro_code_parameter.MACRO_TYPE;
            Macro_Parameter[157].text = "TYPE";
            Macro_Parameter[158].id = macro_code_parameter.MACRO_UNLIMITED;
            Macro_Parameter[158].text = "UNLIMITED";
            Macro_Parameter[159].id = macro_code_parameter.MACRO_VALUE;
            // The VALUE words fill slots 159 to 167, nine words with nine separate codes.
            Macro_Parameter[159].text = "VALUE";
            Macro_Parameter[160].id = macro_code_parameter.MACRO_VALUE_BUTTON_NEG;
            Macro_Parameter[160].text = "VALUE_BUTTON_NEG";
            Macro_Parameter[161].id = macro_code_parameter.MACRO_VALUE_BUTTON_POS;
            Macro_Parameter[161].text = "VALUE_BUTTON_POS";
            Macro_Parameter[162].id = macro_code_parameter.MACRO_VALUE_CONTROL;
            Macro_Parameter[162].text = "VALUE_CONTROL";
            Macro_Parameter[163].id = macro_code_parameter.MACRO_VALUE_FORCE;
            Macro_Parameter[163].text = "VALUE_FORCE";
            Macro_Parameter[164].id = macro_code_parameter.MACRO_VALUE_FUNCTION;
            Macro_Parameter[164].text = "VALUE_FUNCTION";
            Macro_Parameter[165].id = macro_code_parameter.MACRO_VALUE_INTERFACE;
            Macro_Parameter[165].text = "VALUE_INTERFACE";
            Macro_Parameter[166].id = macro_code_parameter.MACRO_VALUE_MAX;
            Macro_Parameter[166].text = "VALUE_MAX";
            Macro_Parameter[167].id = macro_code_parameter.MACRO_VALUE_MIN;
            Macro_Parameter[167].text = "VALUE_MIN";
            Macro_Parameter[168].id = macro_code_parameter.MACRO_VELOCITY;
            // VELOCITY is also a variable word at variable slot 14, with the short name V at
            // variable slot 46. ANGULAR_VELOCITY at slot 6 is a separate parameter.
            Macro_Parameter[168].text = "VELOCITY";
            Macro_Parameter[169].id = macro_code_parameter.MACRO_VERTICAL;
            Macro_Parameter[169].text = "VERTICAL";
            Macro_Parameter[170].id = macro_code_parameter.MACRO_VISIBILITY;
            Macro_Parameter[170].text = "VISIBILITY";
            Macro_Parameter[171].id = macro_code_parameter.MACRO_VOLUME;
            Macro_Parameter[171].text = "VOLUME";
            Macro_Parameter[172].id = macro_code_parameter.MACRO_X;
            Macro_Parameter[172].text = "X";
            Macro_Parameter[173].id = macro_code_parameter.MACRO_Y;
            Macro_Parameter[173].text = "Y";
            Macro_Parameter[174].id = macro_code_parameter.MACRO_YES;
            Macro_Parameter[174].text = "YES";
            Macro_Parameter[175].id = macro_code_parameter.MACRO_Z;
            Macro_Parameter[175].text = "Z";
            Macro_Parameter[176].id = macro_code_parameter.MACRO_C_INTERACT_LIN;
            Macro_Parameter[176].text = "UNUSED";
            Macro_Parameter[177].id = macro_code_parameter.MACRO_CYLINDER;
            // CYLINDER, TUBE and CUBOID were added at slots 177 to 179 rather than in alphabetical
            // order. Other shapes such as CONE, SPHERE, PRISM and TORUS sit at slots 21, 134, 184
            // and 255.
            Macro_Parameter[177].text = "CYLINDER";
            Macro_Parameter[178].id = macro_code_parameter.MACRO_TUBE;
            Macro_Parameter[178].text = "TUBE";
            Macro_Parameter[179].id = macro_code_parameter.MACRO_CUBOID;
            Macro_Parameter[179].text = "CUBOID";
            // NORMALDIRECTION and NORM_DIRECTION share MACRO_NORM_DIRECTION. NORMALVECTOR at slot
            // 182 is a second spelling of NORM_VECTOR at slot 109.
            Macro_Parameter[180].id = macro_code_parameter.MACRO_NORM_DIRECTION;
            Macro_Parameter[180].text = "NORMALDIRECTION";
            Macro_Parameter[181].id = macro_code_parameter.MACRO_NORM_DIRECTION;
            Macro_Parameter[181].text = "NORM_DIRECTION";
            Macro_Parameter[182].id = macro_code_parameter.MACRO_NORM_VECTOR;
            Macro_Parameter[182].text = "NORMALVECTOR";
            // The script word TIMESTEP_MAX carries the code MACRO_DT_MAX.
            Macro_Parameter[183].id = macro_code_parameter.MACRO_DT_MAX;
            Macro_Parameter[183].text = "TIMESTEP_MAX";
            Macro_Parameter[184].id = macro_code_parameter.MACRO_PRISM;
            Macro_Parameter[184].text = "PRISM";
            Macro_Parameter[185].id = macro_code_parameter.MACRO_EXTRUSION;
            Macro_Parameter[185].text = "EXTRUSION";
            Macro_Parameter[186].id = macro_code_parameter.MACRO_ABSOLUTE;
            // ABSOLUTE and RELATIVE at slot 187 are two separate codes.
            Macro_Parameter[186].text = "ABSOLUTE";
            Macro_Parameter[187].id = macro_code_parameter.MACRO_RELATIVE;
            Macro_Parameter[187].text = "RELATIVE";
            // CONE and CIRCLE appear a second time here, with the same text and code as slots 21
            // and 18. A match against either slot gives the same result.
            Macro_Parameter[188].id = macro_code_parameter.MACRO_CONE;
            Macro_Parameter[188].text = "CONE";
            Macro_Parameter[189].id = macro_code_parameter.MACRO_CIRCLE;
            Macro_Parameter[189].text = "CIRCLE";
            Macro_Parameter[190].id = macro_code_parameter.MACRO_IMPORT_POLYLINE;
            Macro_Parameter[190].text = "IMPORT_POLYLINE";
            Macro_Parameter[191].id = macro_code_parameter.MACRO_FILENAME;
            // FILENAME, OBJECTNAME at slot 245 and NAME at slot 104 are three distinct codes.
            Macro_Parameter[191].text = "FILENAME";
            Macro_Parameter[192].id = macro_code_parameter.MACRO_VISCOSITY;
            // VISCOSITY, C_VISCOSITY at slot 193 and VISCOSITY_RANGE at slot 196 each have their
            // own code.
            Macro_Parameter[192].text = "VISCOSITY";
            Macro_Parameter[193].id = macro_code_parameter.MACRO_C_VISCOSITY;
            Macro_Parameter[193].text = "C_VISCOSITY";
            Macro_Parameter[194].id = macro_code_parameter.MACRO_C_FRICTION_STATIC;
            Macro_Parameter[194].text = "C_FRICTION_STATIC";
            Macro_Parameter[195].id = macro_code_parameter.MACRO_C_FRICTION_DYNAMIC;
            Macro_Parameter[195].text = "C_FRICTION_DYNAMIC";
            Macro_Parameter[196].id = macro_code_parameter.MACRO_VISCOSITY_RANGE;
            Macro_Parameter[196].text = "VISCOSITY_RANGE";
            Macro_Parameter[197].id = macro_code_parameter.MACRO_MOMENT_INERTIA;
            Macro_Parameter[197].text = "MOMENT_INERTIA";
            Macro_Parameter[198].id = macro_code_parameter.MACRO_ROTATION_LOCKED;
            Macro_Parameter[198].text = "ROTATION_LOCKED";
            Macro_Parameter[199].id = macro_code_parameter.MACRO_BENDING;
            // BENDING, MOMENT_BENDING at slot 100 and BENDING_STRENGTH at slot 258 are three
            // separate codes.
            Macro_Parameter[199].text = "BENDING";
            Macro_Parameter[200].id = macro_code_parameter.MACRO_WIREFRAME;
            Macro_Parameter[200].text = "WIREFRAME";
            Macro_Parameter[201].id = macro_code_parameter.MACRO_IACT_CYCLE_CALC_PERIOD;
            // The IACT_ words at slots 201, 202, 209 to 211, 217 and 218 are separate texts from
            // the INTERACT_ words at slots 80 to 83. No synonym links the two groups.
            Macro_Parameter[201].text = "IACT_CYCLE_CALC_PERIOD";
            Macro_Parameter[202].id = macro_code_parameter.MACRO_IACT_OBJSIZE_SECURITY_FAC;
            Macro_Parameter[202].text = "IACT_OBJSIZE_SECURITY_FAC";
            Macro_Parameter[203].id = macro_code_parameter.MACRO_QUAD_STRIP;
            // QUAD_STRIP and PRISM_QUAD_STRIP at slot 204 carry separate codes, and PRISM at slot
            // 184 is a third.
            Macro_Parameter[203].text = "QUAD_STRIP";
            Macro_Parameter[204].id = macro_code_parameter.MACRO_PRISM_QUAD_STRIP;
            Macro_Parameter[204].text = "PRISM_QUAD_STRIP";
            Macro_Parameter[205].id = macro_code_parameter.MACRO_TUBE_SEGMENT;
            Macro_Parameter[205].text = "TUBE_SEGMENT";
            Macro_Parameter[206].id = macro_code_parameter.MACRO_NEW_GROUP_NR;
            // NEW_GROUP_NR, LAST_GROUP_NR and GROUP_NR at slots 206 to 208 follow the same order
            // as NEW_SUPERGROUP_NR, LAST_SUPERGROUP_NR and SUPERGROUP_NR at slots 220 to 222. That
            // makes six distinct codes.
            Macro_Parameter[206].text = "NEW_GROUP_NR";
            Macro_Parameter[207].id = macro_code_parameter.MACRO_LAST_GROUP_NR;
            Macro_Parameter[207].text = "LAST_GROUP_NR";
            Macro_Parameter[208].id = macro_code_parameter.MACRO_GROUP_NR;
            Macro_Parameter[208].text = "GROUP_NR";
            Macro_Parameter[209].id = macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_VALUE;
            // IACT_DEPTH_LIMIT_VALUE, _ACTIVE and _MSG fill slots 209 to 211. The GRID variants at
            // slots 217 and 218 have VALUE and ACTIVE forms.
            Macro_Parameter[209].text = "IACT_DEPTH_LIMIT_VALUE";
            Macro_Parameter[210].id = macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_ACTIVE;
            Macro_Parameter[210].text = "IACT_DEPTH_LIMIT_ACTIVE";
            Macro_Parameter[211].id = macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_MSG;
            Macro_Parameter[211].text = "IACT_DEPTH_LIMIT_MSG";
            Macro_Parameter[212].id = macro_code_parameter.MACRO_MOVE_MATRIX;
            Macro_Parameter[212].text = "MOVE_MATRIX";
            Macro_Parameter[213].id = macro_code_parameter.MACRO_MODEL_SIZE_FAC_OPENGL;
            Macro_Parameter[213].text = "MODEL_SIZE_FAC_OPENGL";
            Macro_Parameter[214].id = macro_code_parameter.MACRO_GLUE;
            // GLUE, C_GLUE and GLUE_RANGE_FACTOR at slots 214 to 216 are three separate codes.
            Macro_Parameter[214].text = "GLUE";
            Macro_Parameter[215].id = macro_code_parameter.MACRO_C_GLUE;
            Macro_Parameter[215].text = "C_GLUE";
            Macro_Parameter[216].id = macro_code_parameter.MACRO_GLUE_RANGE_FACTOR;
            Macro_Parameter[216].text = "GLUE_RANGE_FACTOR";
            Macro_Parameter[217].id = macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_GRID_VALUE;
            Macro_Parameter[217].text = "IACT_DEPTH_LIMIT_GRID_VALUE";
            Macro_Parameter[218].id = macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_GRID_ACTIVE;
            Macro_Parameter[218].text = "IACT_DEPTH_LIMIT_GRID_ACTIVE";
            Macro_Parameter[219].id = macro_code_parameter.MACRO_TUBE_SURFACE;
            Macro_Parameter[219].text = "TUBE_SURFACE";
            Macro_Parameter[220].id = macro_code_parameter.MACRO_NEW_SUPERGROUP_NR;
            Macro_Parameter[220].text = "NEW_SUPERGROUP_NR";
            Macro_Parameter[221].id = macro_code_parameter.MACRO_LAST_SUPERGROUP_NR;
            Macro_Parameter[221].text = "LAST_SUPERGROUP_NR";
            Macro_Parameter[222].id = macro_code_parameter.MACRO_SUPERGROUP_NR;
            Macro_Parameter[222].text = "SUPERGROUP_NR";
            Macro_Parameter[223].id = macro_code_parameter.MACRO_FIRST_LAST;
            Macro_Parameter[223].text = "FIRST_LAST";
            Macro_Parameter[224].id = macro_code_parameter.MACRO_ARC2;
            // ARC2 differs from ARC at slot 7 only by its digit, yet it is a distinct text with
            // its own code.
            Macro_Parameter[224].text = "ARC2";
            Macro_Parameter[225].id = macro_code_parameter.MACRO_PRISM_LINE_ARC;
            Macro_Parameter[225].text = "PRISM_LINE_ARC";
            Macro_Parameter[226].id = macro_code_parameter.MACRO_GRID_ROT_CONTOUR;
            Macro_Parameter[226].text = "GRID_ROT_CONTOUR";
            Macro_Parameter[227].id = macro_code_parameter.MACRO_ALIGNED;
            Macro_Parameter[227].text = "ALIGNED";
            Macro_Parameter[228].id = macro_code_parameter.MACRO_RING;
            Macro_Parameter[228].text = "RING";
            Macro_Parameter[229].id = macro_code_parameter.MACRO_CONTOUR;
            Macro_Parameter[229].text = "CONTOUR";
            Macro_Parameter[230].id = macro_code_parameter.MACRO_LINE_SEGMENTS;
            Macro_Parameter[230].text = "LINE_SEGMENTS";
            // The script word drops the C_ prefix of its code: FRICTION_UNILATERAL yields
            // MACRO_C_FRICTION_UNILATERAL.
            Macro_Parameter[231].id = macro_code_parameter.MACRO_C_FRICTION_UNILATERAL;
            Macro_Parameter[231].text = "FRICTION_UNILATERAL";
            Macro_Parameter[232].id = macro_code_parameter.MACRO_END_OF_WIRE;
            Macro_Parameter[232].text = "END_OF_WIRE";
            Macro_Parameter[233].id = macro_code_parameter.MACRO_PARTICLE_SPHERE;
            Macro_Parameter[233].text = "PARTICLE_SPHERE";
            Macro_Parameter[234].id = macro_code_parameter.MACRO_DENSE;
            Macro_Parameter[234].text = "DENSE";
            Macro_Parameter[235].id = macro_code_parameter.MACRO_CUBIC;
            Macro_Parameter[235].text = "CUBIC";
            Macro_Parameter[236].id = macro_code_parameter.MACRO_SPECIFIC;
            Macro_Parameter[236].text = "SPECIFIC";
            Macro_Parameter[237].id = macro_code_parameter.MACRO_NO_ACTION;
            // NO_ACTION, OVERLOAD_ACTION at slot 241 and NO at slot 107 are three separate codes.
            Macro_Parameter[237].text = "NO_ACTION";
            Macro_Parameter[238].id = macro_code_parameter.MACRO_COLORING;
            Macro_Parameter[238].text = "COLORING";
            Macro_Parameter[239].id = macro_code_parameter.MACRO_SIGNAL;
            Macro_Parameter[239].text = "SIGNAL";
            Macro_Parameter[240].id = macro_code_parameter.MACRO_BREAKUP;
            Macro_Parameter[240].text = "BREAKUP";
            Macro_Parameter[241].id = macro_code_parameter.MACRO_OVERLOAD_ACTION;
            Macro_Parameter[241].text = "OVERLOAD_ACTION";
            Macro_Parameter[242].id = macro_code_parameter.MACRO_CABLE_CORRECTIONS;
            Macro_Parameter[242].text = "CABLE_CORRECTIONS";
            Macro_Parameter[243].id = macro_code_parameter.MACRO_HELIX;
            // HELIX and HELICAL at slot 273 carry different codes.
            Macro_Parameter[243].text = "HELIX";
            Macro_Parameter[244].id = macro_code_parameter.MACRO_LONG_CONTOUR_OBJECT;
            Macro_Parameter[244].text = "LONG_CONTOUR_OBJECT";
            Macro_Parameter[245].id = macro_code_parameter.MACRO_OBJECTNAME;
            Macro_Parameter[245].text = "OBJECTNAME";
            Macro_Parameter[246].id = macro_code_parameter.MACRO_AUTOMATIC;
            Macro_Parameter[246].text = "AUTOMATIC";
            Macro_Parameter[247].id = macro_code_parameter.MACRO_INTERACT_DIRECTION;
            Macro_Parameter[247].text = "INTERACT_DIRECTION";
            // RADIAL_ONLY and AXIAL_ONLY drop the INTERACT_ prefix of their codes, while
            // INTERACT_DIRECTION at slot 247 keeps it.
            Macro_Parameter[248].id = macro_code_parameter.MACRO_INTERACT_RADIAL_ONLY;
            Macro_Parameter[248].text = "RADIAL_ONLY";
            Macro_Parameter[249].id = macro_code_parameter.MACRO_INTERACT_AXIAL_ONLY;
            Macro_Parameter[249].text = "AXIAL_ONLY";
            Macro_Parameter[250].id = macro_code_parameter.MACRO_TORUS_SEGMENT;
            // TORUS_SEGMENT, TORUS at slot 255 and TORUS_SEGMENT_2 at slot 279 are three distinct
            // codes.
            Macro_Parameter[250].text = "TORUS_SEGMENT";
            Macro_Parameter[251].id = macro_code_parameter.MACRO_RECT;
            Macro_Parameter[251].text = "RECT";
            // The script word is only XY, and the code is MACRO_PLANE_XY.
            Macro_Parameter[252].id = macro_code_parameter.MACRO_PLANE_XY;
            Macro_Parameter[252].text = "XY";
            Macro_Parameter[253].id = macro_code_parameter.MACRO_CTR120;
            // CTR120 and EXCL120 at slot 259 are stored with their digits as part of the text, and
            // each has its own code.
            Macro_Parameter[253].text = "CTR120";
            Macro_Parameter[254].id = macro_code_parameter.MACRO_INUSE;
            Macro_Parameter[254].text = "INUSE";
            Macro_Parameter[255].id = macro_code_parameter.MACRO_TORUS;
            Macro_Parameter[255].text = "TORUS";
            Macro_Parameter[256].id = macro_code_parameter.MACRO_BREAK_DRAW_OUT;
            // BREAK_DRAW_OUT and BREAKUP at slot 240 are separate codes.
            Macro_Parameter[256].text = "BREAK_DRAW_OUT";
            // The script word U_BREMSE has an underscore that the code name MACRO_UBREMSE lacks.
            Macro_Parameter[257].id = macro_code_parameter.MACRO_UBREMSE;
            Macro_Parameter[257].text = "U_BREMSE";
            Macro_Parameter[258].id = macro_code_parameter.MACRO_BENDING_STRENGTH;
            Macro_Parameter[258].text = "BENDING_STRENGTH";
            Macro_Parameter[259].id = macro_code_parameter.MACRO_EXCL120;
            Macro_Parameter[259].text = "EXCL120";
            Macro_Parameter[260].id = macro_code_parameter.MACRO_TYPE_STRIPES;
            // TYPE_STRIPES is one of several TYPE_ words, along with TYPE at 157,
            // TYPE_UNIFORM_PLATE at 278, TYPE_SHEET_METAL at 281, TYPE_H at 282,
            // TYPE_CYLINDER_TUBE at 302 and TYPE_Q at 303. Each has its own code.
            Macro_Parameter[260].text = "TYPE_STRIPES";
            Macro_Parameter[261].id = macro_code_parameter.MACRO_PERCENT;
            Macro_Parameter[261].text = "PERCENT";
            Macro_Parameter[262].id = macro_code_parameter.MACRO_STRAIN_LIMIT;
            Macro_Parameter[262].text = "STRAIN_LIMIT";
            Macro_Parameter[263].id = macro_code_parameter.MACRO_SPACE;
            Macro_Parameter[263].text = "SPACE";
            Macro_Parameter[264].id = macro_code_parameter.MACRO_BEVEL;
            // BEVEL, ROUND and FACET at slots 264 to 266 are three separate codes.
            Macro_Parameter[264].text = "BEVEL";
            Macro_Parameter[265].id = macro_code_parameter.MACRO_ROUND;
            Macro_Parameter[265].text = "ROUND";
            Macro_Parameter[266].id = macro_code_parameter.MACRO_FACET;
            Macro_Parameter[266].text = "FACET";
            Macro_Parameter[267].id = macro_code_parameter.MACRO_STRENGTH_ULTIMATE;
            // STRENGTH_ULTIMATE is separate from STRENGTH_CALC and STRENGTH_MIN at slots 137 and
            // 138.
            Macro_Parameter[267].text = "STRENGTH_ULTIMATE";
            Macro_Parameter[268].id = macro_code_parameter.MACRO_FACTOR;
            Macro_Parameter[268].text = "FACTOR";
            Macro_Parameter[269].id = macro_code_parameter.MACRO_MATERIAL_MODEL;
            // MATERIAL_MODEL, MATERIAL at slot 96 and MATERIAL_PARAM at slot 272 are three
            // distinct codes.
            Macro_Parameter[269].text = "MATERIAL_MODEL";
            Macro_Parameter[270].id = macro_code_parameter.MACRO_SINGLE;
            // SINGLE and GROUPED at slot 271 are two separate codes.
            Macro_Parameter[270].text = "SINGLE";
            Macro_Parameter[271].id = macro_code_parameter.MACRO_GROUPED;
            Macro_Parameter[271].text = "GROUPED";
            Macro_Parameter[272].id = macro_code_parameter.MACRO_MATERIAL_PARAM;
            Macro_Parameter[272].text = "MATERIAL_PARAM";
            Macro_Parameter[273].id = macro_code_parameter.MACRO_HELICAL;
            Macro_Parameter[273].text = "HELICAL";
            Macro_Parameter[274].id = macro_code_parameter.MACRO_TENSION;
            // TENSION, STANDARD and COMPRESSION at slots 274 to 276 each carry their own code.
            Macro_Parameter[274].text = "TENSION";
            Macro_Parameter[275].id = macro_code_parameter.MACRO_STANDARD;
            Macro_Parameter[275].text = "STANDARD";
            Macro_Parameter[276].id = macro_code_parameter.MACRO_COMPRESSION;
            Macro_Parameter[276].text = "COMPRESSION";
            Macro_Parameter[277].id = macro_code_parameter.MACRO_LINE_ARC;
            Macro_Parameter[277].text = "LINE_ARC";
            Macro_Parameter[278].id = macro_code_parameter.MACRO_TYPE_UNIFORM_PLATE;
            Macro_Parameter[278].text = "TYPE_UNIFORM_PLATE";
            Macro_Parameter[279].id = macro_code_parameter.MACRO_TORUS_SEGMENT_2;
            Macro_Parameter[279].text = "TORUS_SEGMENT_2";
            Macro_Parameter[280].id = macro_code_parameter.MACRO_INTERACT_CONTROLPOINT;
            Macro_Parameter[280].text = "INTERACT_CONTROLPOINT";
            Macro_Parameter[281].id = macro_code_parameter.MACRO_TYPE_SHEET_METAL;
            Macro_Parameter[281].text = "TYPE_SHEET_METAL";
            Macro_Parameter[282].id = macro_code_parameter.MACRO_TYPE_H;
            Macro_Parameter[282].text = "TYPE_H";
            Macro_Parameter[283].id = macro_code_parameter.MACRO_TRANSPARENCY;
            Macro_Parameter[283].text = "TRANSPARENCY";
            Macro_Parameter[284].id = macro_code_parameter.MACRO_SCREW_PIN_ANCHOR;
            Macro_Parameter[284].text = "SCREW_PIN_ANCHOR";
            Macro_Parameter[285].id = macro_code_parameter.MACRO_GRID_EXT_CONTOUR;
            Macro_Parameter[285].text = "GRID_EXT_CONTOUR";
            Macro_Parameter[286].id = macro_code_parameter.MACRO_NBT;
            Macro_Parameter[286].text = "NBT";
            // The seven yield criteria are written with a three-digit prefix that matches the code
            // suffix. 001_RANKINE yields MACRO_YIELD_001, up to 007_DRUCKER_PRAGER for
            // MACRO_YIELD_007. YIELD_MODEL at slot 294 is a separate code.
            Macro_Parameter[287].id = macro_code_parameter.MACRO_YIELD_001;
            Macro_Parameter[287].text = "001_RANKINE";
            Macro_Parameter[288].id = macro_code_parameter.MACRO_YIELD_002;
            Macro_Parameter[288].text = "002_ST_VENANT";
            Macro_Parameter[289].id = macro_code_parameter.MACRO_YIELD_003;
            Macro_Parameter[289].text = "003_TRESCA";
            Macro_Parameter[290].id = macro_code_parameter.MACRO_YIELD_004;
            Macro_Parameter[290].text = "004_BELTRAMI_HAIGH";
            Macro_Parameter[291].id = macro_code_parameter.MACRO_YIELD_005;
            Macro_Parameter[291].text = "005_VON_MISES";
            Macro_Parameter[292].id = macro_code_parameter.MACRO_YIELD_006;
            Macro_Parameter[292].text = "006_MOHR_COULOMB";
            Macro_Parameter[293].id = macro_code_parameter.MACRO_YIELD_007;
            Macro_Parameter[293].text = "007_DRUCKER_PRAGER";
            Macro_Parameter[294].id = macro_code_parameter.MACRO_YIELD_MODEL;
            Macro_Parameter[294].text = "YIELD_MODEL";
            // DEFLECTED and STRAIGHT leave off the _MODE suffix of MACRO_DEFLECTED_MODE and
            // MACRO_STRAIGHT_MODE.
            Macro_Parameter[295].id = macro_code_parameter.MACRO_DEFLECTED_MODE;
            Macro_Parameter[295].text = "DEFLECTED";
            Macro_Parameter[296].id = macro_code_parameter.MACRO_STRAIGHT_MODE;
            Macro_Parameter[296].text = "STRAIGHT";
            Macro_Parameter[297].id = macro_code_parameter.MACRO_MODEL_SCALE;
            Macro_Parameter[297].text = "MODEL_SCALE";
            Macro_Parameter[298].id = macro_code_parameter.MACRO_SCREEN_WORLD;
            // SCREEN_WORLD, REAL_WORLD at slot 299 and SCREEN_LAYOUT at slot 129 are three
            // separate codes.
            Macro_Parameter[298].text = "SCREEN_WORLD";
            Macro_Parameter[299].id = macro_code_parameter.MACRO_REAL_WORLD;
            Macro_Parameter[299].text = "REAL_WORLD";
            Macro_Parameter[300].id = macro_code_parameter.MACRO_LEAF;
            Macro_Parameter[300].text = "LEAF";
            Macro_Parameter[301].id = macro_code_parameter.MACRO_MATHEMATICAL;
            Macro_Parameter[301].text = "MATHEMATICAL";
            Macro_Parameter[302].id = macro_code_parameter.MACRO_TYPE_CYLINDER_TUBE;
            Macro_Parameter[302].text = "TYPE_CYLINDER_TUBE";
            Macro_Parameter[303].id = macro_code_parameter.MACRO_TYPE_Q;
            Macro_Parameter[303].text = "TYPE_Q";
            Macro_Parameter[304].id = macro_code_parameter.MACRO_OBSOLETE;
            // OBSOLETE at slot 304 is the highest parameter slot written. A new word goes to slot
            // 305, provided both the array and lastMacroParameter reach it.
            Macro_Parameter[304].text = "OBSOLETE";


            //---macro variable
            for (a = 0; a < 256; a++)
            {
                // This is the same wipe for the variable table. All 256 slots get MACRO_NO_SIMVAR
                // and empty text, so slots 64 to 255 stay free after the words below. Macro_SimVar
                // needs at least 256 elements.
                Macro_SimVar[a].id = macro_code_simVar.MACRO_NO_SIMVAR;
                // Id and text are reset together here too. The 64 words fill slots 0 to 63, so 192
                // of the 256 slots stay free.
                Macro_SimVar[a].text = "";
            }
            // The variable table is laid out in two halves of 32 slots. Slots 0 to 31 hold the
            // long names and slots 32 to 63 hold the short names in the same order, so slot k and
            // slot k + 32 always carry the same code. For example, FORCE at slot 5 and F at slot
            // 37 both yield MACRO_FORCE, and CYCLE at slot 27 and C at slot 59 both yield
            // MACRO_CYCLE. The pairing holds only within slots 0 to 63. A word placed at one of
            // those indices without its partner breaks the rule.
            Macro_SimVar[0].id = macro_code_simVar.MACRO_POSITION;
            Macro_SimVar[0].text = "POSITION";
            Macro_SimVar[1].id = macro_code_simVar.MACRO_CENTER_MASS;
            // CENTER_MASS at slot 1 pairs with CM at slot 33, since 1 + 32 = 33.
            Macro_SimVar[1].text = "CENTER_MASS";
            // ANGLE here yields the variable code MACRO_ANG. The same word in the qualifier and
            // parameter tables yields their own MACRO_ANGLE codes.
            Macro_SimVar[2].id = macro_code_simVar.MACRO_ANG;
            Macro_SimVar[2].text = "ANGLE";
            Macro_SimVar[3].id = macro_code_simVar.MACRO_ANGLE_ROTATION;
            // ANGLE_ROTATION at slot 3 pairs with ANG_ROT at slot 35. The same text is also
            // parameter slot 5, with a parameter code.
            Macro_SimVar[3].text = "ANGLE_ROTATION";
            Macro_SimVar[4].id = macro_code_simVar.MACRO_ACCELERATION;
            Macro_SimVar[4].text = "ACCELERATION";
            Macro_SimVar[5].id = macro_code_simVar.MACRO_FORCE;
            Macro_SimVar[5].text = "FORCE";
            Macro_SimVar[6].id = macro_code_simVar.MACRO_MOMENT_FORCE;
            Macro_SimVar[6].text = "MOMENT_FORCE";
            Macro_SimVar[7].id = macro_code_simVar.MACRO_MOMENT_FORCE_EXT;
            // MOMENT_FORCE_EXT at slot 7 pairs with M_EXT at slot 39.
            Macro_SimVar[7].text = "MOMENT_FORCE_EXT";
            // ANGULAR_VELOCITY and ANGULAR_ACCELERATION are the long names for MACRO_OMG and
            // MACRO_BETA, and OMG and BETA at slots 40 and 41 are their short names.
            // ANGULAR_VELOCITY is also a parameter word at slot 6, with a parameter code.
            Macro_SimVar[8].id = macro_code_simVar.MACRO_OMG;
            Macro_SimVar[8].text = "ANGULAR_VELOCITY";
            Macro_SimVar[9].id = macro_code_simVar.MACRO_BETA;
            Macro_SimVar[9].text = "ANGULAR_ACCELERATION";
            Macro_SimVar[10].id = macro_code_simVar.MACRO_MOMENTUM;
            // MOMENTUM at slot 10 pairs with P at slot 42.
            Macro_SimVar[10].text = "MOMENTUM";
            Macro_SimVar[11].id = macro_code_simVar.MACRO_EKIN;
            // The long name EKIN has no underscore, while its short name E_KIN at slot 43 has one,
            // and both yield MACRO_EKIN. EROT and E_ROT at slots 12 and 44 follow the same
            // pattern.
            Macro_SimVar[11].text = "EKIN";
            Macro_SimVar[12].id = macro_code_simVar.MACRO_EROT;
            Macro_SimVar[12].text = "EROT";
            Macro_SimVar[13].id = macro_code_simVar.MACRO_FORCE_INTERACTION;
            // FORCE_INTERACTION at slot 13 pairs with F_IACT at slot 45.
            Macro_SimVar[13].text = "FORCE_INTERACTION";
            Macro_SimVar[14].id = macro_code_simVar.MACRO_VELOCITY;
            Macro_SimVar[14].text = "VELOCITY";
            Macro_SimVar[15].id = macro_code_simVar.MACRO_FORCE_EXT;
            Macro_SimVar[15].text = "FORCE_EXT";
            Macro_SimVar[16].id = macro_code_simVar.MACRO_ANGULAR_MOMENTUM;
            // ANGULAR_MOMENTUM at slot 16 pairs with AM at slot 48.
            Macro_SimVar[16].text = "ANGULAR_MOMENTUM";
            Macro_SimVar[17].id = macro_code_simVar.MACRO_MOMENT_FRICTION;
            Macro_SimVar[17].text = "MOMENT_FRICTION";
            Macro_SimVar[18].id = macro_code_simVar.MACRO_DISTANCE;
            // DISTANCE at slot 18 pairs with D at slot 50.
            Macro_SimVar[18].text = "DISTANCE";
            Macro_SimVar[19].id = macro_code_simVar.MACRO_DIRECTION;
            Macro_SimVar[19].text = "DIRECTION";
            Macro_SimVar[20].id = macro_code_simVar.MACRO_TRIGGER_COUNTER;
            // TRIGGER_COUNTER at slot 20 pairs with TRG_COUNTER at slot 52. TRIGGER_STATE,
            // TRIGGER_DELAY and TRIGGER_TIME pair with TRG_ names at 53, 54 and 56. DURATION at
            // slot 23 sits among them and pairs with DUR at 55.
            Macro_SimVar[20].text = "TRIGGER_COUNTER";
            Macro_SimVar[21].id = macro_code_simVar.MACRO_TRIGGER_STATE;
            Macro_SimVar[21].text = "TRIGGER_STATE";
            Macro_SimVar[22].id = macro_code_simVar.MACRO_TRIGGER_DELAY;
            Macro_SimVar[22].text = "TRIGGER_DELAY";
            Macro_SimVar[23].id = macro_code_simVar.MACRO_DURATION;
            Macro_SimVar[23].text = "DURATION";
            Macro_SimVar[24].id = macro_code_simVar.MACRO_TRIGGER_TIME;
            Macro_SimVar[24].text = "TRIGGER_TIME";
            Macro_SimVar[25].id = macro_code_simVar.MACRO_LENGTH;
            Macro_SimVar[25].text = "LENGTH";
            Macro_SimVar[26].id = macro_code_simVar.MACRO_TIME;
            // TIME at slot 26 pairs with T at slot 58.
            Macro_SimVar[26].text = "TIME";
            Macro_SimVar[27].id = macro_code_simVar.MACRO_CYCLE;
            Macro_SimVar[27].text = "CYCLE";
            Macro_SimVar[28].id = macro_code_simVar.MACRO_EKIN_TOT;
            // The four _TOT words at slots 28 to 31 pair with slots 60 to 63.
            Macro_SimVar[28].text = "EKIN_TOT";
            Macro_SimVar[29].id = macro_code_simVar.MACRO_EROT_TOT;
            Macro_SimVar[29].text = "EROT_TOT";
            Macro_SimVar[30].id = macro_code_simVar.MACRO_E_TOT;
            Macro_SimVar[30].text = "E_TOT";
            Macro_SimVar[31].id = macro_code_simVar.MACRO_MOMENTUM_TOT;
            Macro_SimVar[31].text = "MOMENTUM_TOT";
            // The short-name half starts here. POS pairs with POSITION at slot 0.
            Macro_SimVar[32].id = macro_code_simVar.MACRO_POSITION;
            Macro_SimVar[32].text = "POS";
            Macro_SimVar[33].id = macro_code_simVar.MACRO_CENTER_MASS;
            Macro_SimVar[33].text = "CM";
            Macro_SimVar[34].id = macro_code_simVar.MACRO_ANG;
            // ANG is the short name for ANGLE at slot 2. Both carry MACRO_ANG.
            Macro_SimVar[34].text = "ANG";
            Macro_SimVar[35].id = macro_code_simVar.MACRO_ANGLE_ROTATION;
            Macro_SimVar[35].text = "ANG_ROT";
            Macro_SimVar[36].id = macro_code_simVar.MACRO_ACCELERATION;
            // A is the short name for ACCELERATION at slot 4, since 36 - 32 = 4.
            Macro_SimVar[36].text = "A";
            Macro_SimVar[37].id = macro_code_simVar.MACRO_FORCE;
            Macro_SimVar[37].text = "F";
            Macro_SimVar[38].id = macro_code_simVar.MACRO_MOMENT_FORCE;
            // M is the short name for MOMENT_FORCE at slot 6.
            Macro_SimVar[38].text = "M";
            Macro_SimVar[39].id = macro_code_simVar.MACRO_MOMENT_FORCE_EXT;
            Macro_SimVar[39].text = "M_EXT";
            Macro_SimVar[40].id = macro_code_simVar.MACRO_OMG;
            Macro_SimVar[40].text = "OMG";
            Macro_SimVar[41].id = macro_code_simVar.MACRO_BETA;
            Macro_SimVar[41].text = "BETA";
            Macro_SimVar[42].id = macro_code_simVar.MACRO_MOMENTUM;
            Macro_SimVar[42].text = "P";
            Macro_SimVar[43].id = macro_code_simVar.MACRO_EKIN;
            Macro_SimVar[43].text = "E_KIN";
            Macro_SimVar[44].id = macro_code_simVar.MACRO_EROT;
            Macro_SimVar[44].text = "E_ROT";
            Macro_SimVar[45].id = macro_code_simVar.MACRO_FORCE_INTERACTION;
            Macro_SimVar[45].text = "F_IACT";
            Macro_SimVar[46].id = macro_code_simVar.MACRO_VELOCITY;
            // V is the short name for VELOCITY at slot 14.
            Macro_SimVar[46].text = "V";
            Macro_SimVar[47].id = macro_code_simVar.MACRO_FORCE_EXT;
            Macro_SimVar[47].text = "F_EXT";
            Macro_SimVar[48].id = macro_code_simVar.MACRO_ANGULAR_MOMENTUM;
            Macro_SimVar[48].text = "AM";
            Macro_SimVar[49].id = macro_code_simVar.MACRO_MOMENT_FRICTION;
            Macro_SimVar[49].text = "M_FRICTION";
            Macro_SimVar[50].id = macro_code_simVar.MACRO_DISTANCE;
            Macro_SimVar[50].text = "D";
            Macro_SimVar[51].id = macro_code_simVar.MACRO_DIRECTION;
            // DIR is the short name for DIRECTION at slot 19.
            Macro_SimVar[51].text = "DIR";
            Macro_SimVar[52].id = macro_code_simVar.MACRO_TRIGGER_COUNTER;
            Macro_SimVar[52].text = "TRG_COUNTER";
            Macro_SimVar[53].id = macro_code_simVar.MACRO_TRIGGER_STATE;
            Macro_SimVar[53].text = "TRG_STATE";
            Macro_SimVar[54].id = macro_code_simVar.MACRO_TRIGGER_DELAY;
            Macro_SimVar[54].text = "TRG_DELAY";
            Macro_SimVar[55].id = macro_code_simVar.MACRO_DURATION;
            // DUR is the short name for DURATION at slot 23.
            Macro_SimVar[55].text = "DUR";
            Macro_SimVar[56].id = macro_code_simVar.MACRO_TRIGGER_TIME;
            Macro_SimVar[56].text = "TRG_TIME";
            Macro_SimVar[57].id = macro_code_simVar.MACRO_LENGTH;
            Macro_SimVar[57].text = "LEN";
            // The short names T and C stand for TIME and CYCLE here. In the parameter table, T is
            // also a time synonym, but C is the separate parameter MACRO_C.
            Macro_SimVar[58].id = macro_code_simVar.MACRO_TIME;
            Macro_SimVar[58].text = "T";
            Macro_SimVar[59].id = macro_code_simVar.MACRO_CYCLE;
            Macro_SimVar[59].text = "C";
            Macro_SimVar[60].id = macro_code_simVar.MACRO_EKIN_TOT;
            // E_KIN_TOT pairs with EKIN_TOT at slot 28. Once more, the long name has no underscore
            // after E and the short name does.
            Macro_SimVar[60].text = "E_KIN_TOT";
            Macro_SimVar[61].id = macro_code_simVar.MACRO_EROT_TOT;
            Macro_SimVar[61].text = "E_ROT_TOT";
            Macro_SimVar[62].id = macro_code_simVar.MACRO_E_TOT;
            // ETOT has no underscore, while its long partner E_TOT at slot 30 does. The two texts
            // differ, but both yield MACRO_E_TOT.
            Macro_SimVar[62].text = "ETOT";
            // M_TOT pairs with MOMENTUM_TOT at slot 31, just as P at slot 42 is the short name for
            // MOMENTUM. M at slot 38 is MOMENT_FORCE, so M_TOT is not M with _TOT added.
            Macro_SimVar[63].id = macro_code_simVar.MACRO_MOMENTUM_TOT;
            Macro_SimVar[63].text = "M_TOT";


            //---macro coordinate system
            Macro_Coord[0].id = macro_code_Coord.MACRO_X;
            // This table is not wiped first, unlike the four above. Only slots 0, 1 and 2 are
            // written, with X, Y and Z. The same letters are also in the parameter table at slots
            // 172, 173 and 175, where they map to macro_code_parameter codes. A match in this
            // table always yields a macro_code_Coord code.
            Macro_Coord[0].text = "X";
            // Slot 1 follows the same id-then-text pattern. Macro_Coord must hold at least three
            // elements, or the write to slot 2 throws IndexOutOfRangeException.
            Macro_Coord[1].id = macro_code_Coord.MACRO_Y;
            Macro_Coord[1].text = "Y";
            Macro_Coord[2].id = macro_code_Coord.MACRO_Z;
            // Z at slot 2 is the last entry this method writes.
            Macro_Coord[2].text = "Z";
        }
    }
}
