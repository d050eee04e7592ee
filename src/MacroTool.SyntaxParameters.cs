/*
 * Checks one already-parsed macro statement by matching entries of the shared iprTable against
 * fixed keyword and parameter combinations, with a separate list for each statement kind number.
 * The caller fills iprTable for the statement, then passes the kind number. The method only reads
 * the table, never writes it, and answers true or false. Most entries are compared by refNr
 * against members of the macro_code_command, macro_code_qualifier and macro_code_parameter
 * enumerations cast to int, and a few kinds test an entry's term string or code character instead.
 * Two kinds take a comparison value from the fields macroParamSize and macro_maxLine, so their
 * result depends on those fields when the call is made.
 */
namespace sonar
{
    using System.Windows.Forms;

    public partial class MacroTool : Form
    {
        /// <summary>
        /// Checks one parsed statement against the allowed keyword and parameter combinations for
        /// statement kind idx. Returns true on the first combination that matches. Returns false
        /// when nothing matches, and also for any kind without a case here. Only refNr values are
        /// compared, with a few exceptions on the term or code of one entry. Slot 1 and slot 2 are
        /// read for every kind. Slots 4, 6, 8, 10 and up are read only where a case needs them, so
        /// the table must reach the highest slot a case reads.
        /// </summary>
        private bool Macro_Syntax_TestParameters(int idx)
        {
            // Each case body is a list of alternatives. Any alternative that holds returns true at
            // once, so their order does not change the result. A case reaches break only when none
            // hold, which leads to the final return false.
            switch (idx)
            {
                // Every alternative tests slot 1 first, and && stops at the first false operand,
                // so slot 2 is never read when slot 1 is neither MACRO_DESELECT nor MACRO_END.
                // Trace END followed by ALL: the first test fails on slot 1, the second fails on
                // slot 2, control reaches break, and the method returns false.
                case 1:
                    // Kind 1 accepts two fixed pairs of slot 1 and slot 2 and looks at no
                    // parameters.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_DESELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ALL))
                    {
                        // Returning here skips the END IF test, which would fail anyway because
                        // slot 1 cannot equal two different commands at once.
                        return true;
                    }
                    // Only the qualifier MACRO_IF is paired with END, so END with any other
                    // qualifier is rejected by this kind.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_END) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IF))
                    {
                        return true;
                    }
                    // This point is reached, for example, by DESELECT with a qualifier other than
                    // ALL, or by any slot 1 command outside the two listed.
                    break;

                // Kind 2 has one accepted form. Slot 2 is compared against a macro_code_command
                // member, MACRO_MACRO, rather than a qualifier, so the slot 2 value that passes is
                // whatever int that command member holds.
                case 2:
                    // Nothing after slot 2 is read, so any parameters that follow BEGIN MACRO
                    // pass.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_BEGIN) && (iprTable[2].refNr == (int)macro_code_command.MACRO_MACRO))
                    {
                        return true;
                    }
                    break;

                // Kind 3 accepts SELECT ELEMENT and CLEAR ELEMENT with no parameter check. Kind 4
                // accepts CLEAR ELEMENT only with SELECTION in slot 4, but a statement tested as
                // kind 3 never reaches that stricter rule.
                case 3:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT))
                    {
                        return true;
                    }
                    // CLEAR ELEMENT passes here whatever slot 4 holds, including values that kind
                    // 4 would reject, such as ALL.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT))
                    {
                        return true;
                    }
                    break;

                // Every alternative puts the slot 1 and slot 2 tests to the left of &&, so slot 4
                // is read only after both keywords match. Trace GROUP ELEMENT with ALL in slot 4:
                // the first alternative returns true. With LAST_OBJECT in slot 4, it fails that
                // test and every later one, ending in false.
                case 4:
                    // From kind 4 on, a pair of slot 1 and slot 2 is also tied to allowed values
                    // in slot 4. An alternative written as (a || b) on slot 4 accepts either value
                    // with the same slot 1 and slot 2 pair.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_GROUP) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL)))
                    {
                        return true;
                    }
                    // SET VALUE is accepted in this kind only with NEW_GROUP_NR or
                    // NEW_SUPERGROUP_NR in slot 4. Other SET VALUE forms are handled by kinds
                    // 0x19, 0x1b, 0x40, 0x88 and others, which test different slots.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_NEW_GROUP_NR) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_NEW_SUPERGROUP_NR)))
                    {
                        return true;
                    }
                    // RESET ANGLE takes only ALL in slot 4. SELECTION, which GROUP ELEMENT
                    // accepts, is not an option here.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_RESET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ANGLE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL))
                    {
                        return true;
                    }
                    // SELECT OBJECT passes with LAST_OBJECT or ALL in slot 4. SELECT OBJECT with
                    // SELECTION in slot 4 matches no alternative of this kind and returns false.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL)))
                    {
                        return true;
                    }
                    // This nested block shares its slot 1 test between two slot 2 and slot 4
                    // pairs. It accepts exactly what two flat conditions would accept. The flat
                    // alternatives for the same slot 1 value follow below.
                    if (iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR)
                    {
                        // CLEAR ELEMENT passes with SELECTION in slot 4. With ALL in slot 4 it
                        // does not, because no alternative of kind 4 pairs CLEAR ELEMENT with ALL.
                        if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                        {
                            return true;
                        }
                        // CLEAR IACT_RULE accepts only OBSOLETE in slot 4. That parameter is
                        // tested nowhere else in this kind.
                        if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_OBSOLETE))
                        {
                            return true;
                        }
                    }
                    // If the nested block does not return, slot 1 is tested against CLEAR again
                    // here. The two later CLEAR alternatives cover OBJECT and ALL in slot 2, and
                    // each needs SELECTION in slot 4.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    // UNGROUP ELEMENT allows only ALL in slot 4, so UNGROUP ELEMENT with SELECTION
                    // returns false, while GROUP ELEMENT with SELECTION passes.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_UNGROUP) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL))
                    {
                        return true;
                    }
                    // This is the one alternative in kind 4 whose slot 2 is the qualifier ALL, and
                    // it still requires SELECTION in slot 4.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ALL)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    // COPY, CUT, PASTE OBJECT (SELECTION)
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_COPY) || (iprTable[1].refNr == (int)macro_code_command.MACRO_CUT) || (iprTable[1].refNr == (int)macro_code_command.MACRO_PASTE)) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    // This is reached by any kind 4 statement that no alternative accepts. For
                    // example, PASTE OBJECT with ALL in slot 4 fails, because the COPY, CUT and
                    // PASTE test needs SELECTION there.
                    break;

                // Slot 4 is never read in kind 5, so any value there passes. MOVE OBJECT with
                // RELATIVE in slot 6 passes the first alternative. MOVE OBJECTGROUP fails, because
                // only TRANSLATE is paired with OBJECTGROUP and OBJECTSUPERGROUP.
                case 5:
                    // Kind 5 tests slot 6 rather than slot 4. The first three alternatives differ
                    // only in slot 2 and share the same two allowed slot 6 values; the first also
                    // takes MOVE for TRANSLATE.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) || (iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE)) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        // A TRANSLATE OBJECT statement returns here and never reaches the property
                        // or creation alternatives below.
                        return true;
                    }
                    // The OBJECTGROUP and OBJECTSUPERGROUP alternatives are written as separate
                    // conditions with identical slot 6 lists. Adding a third slot 6 value to one
                    // of them does not add it to the other.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    // SET PROPERTY accepts MOMENT_INERTIA or COLOR_RGB in slot 6. SET
                    // GROUP_PROPERTY below accepts only COLOR_RGB, and SET SUPERGROUP_PROPERTY has
                    // no alternative in kind 5, so it returns false here.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOMENT_INERTIA) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_RGB)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_RGB))
                    {
                        return true;
                    }
                    // In kind 5, CREATE OBJECT takes only the two torus segment parameters. Other
                    // shapes such as CYLINDER, TORUS or SPHERE are accepted by kinds 9, 11, 0x21,
                    // 0x39 and 0x42.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_TORUS_SEGMENT) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TORUS_SEGMENT_2)))
                    {
                        return true;
                    }
                    // FRAGMENT OBJECT with CUBOID is also accepted by kind 0x4b, so the two kinds
                    // agree on this form.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_FRAGMENT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBOID))
                    {
                        return true;
                    }
                    // Reached, for example, by CREATE OBJECT CYLINDER tested as kind 5, since slot
                    // 6 matches neither torus segment value.
                    break;

                // The first alternative tests slot 10 before slot 8, but because every part is
                // joined with &&, the order changes only which entries are read before a mismatch
                // stops evaluation. SWEEP CROSSSECTION with SELECTION, LINE_ARC and CIRCLE in
                // slots 6, 8 and 10 returns true. The same statement with POLYLINE in slot 10
                // returns false.
                case 6:
                    // All five slots 1, 2, 6, 8 and 10 must match together. Only slot 8 offers a
                    // choice of two values.
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SWEEP) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CROSSSECTION)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_CIRCLE)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_POLYLINE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LINE_ARC)))
                    {
                        return true;
                    }
                    // The GROUP_PROPERTY and SUPERGROUP_PROPERTY alternatives differ only in slot
                    // 2. Each accepts two statements, with PERCENT or ABSOLUTE in slot 10. Kind
                    // 0x2f holds the same rule with an added slot 4 check.
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRAIN_LIMIT)) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_PERCENT) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRAIN_LIMIT)) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_PERCENT) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    // CREATE OBJECT needs PRISM_LINE_ARC, SELECTION and EXTRUSION in slots 6, 8
                    // and 10. Kinds 15 and 0x20 accept PRISM_LINE_ARC with EXTRUSION without
                    // reading slot 8.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM_LINE_ARC)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_SELECTION) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION)))
                    {
                        return true;
                    }
                    // Reached when slot 1 and slot 2 match an alternative but a later slot does
                    // not, for example SET GROUP_PROPERTY C_LINK STRAIN_LIMIT with SPECIFIC in
                    // slot 10.
                    break;

                // Kind 7 reads no parameters. ROTATE with OBJECT, OBJECTGROUP or OBJECTSUPERGROUP
                // is accepted whatever follows. Kind 20 accepts exactly the same three pairs
                // through a nested test, so the two kinds give the same answer for every
                // statement.
                case 7:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP))
                    {
                        return true;
                    }
                    break;

                // Kind 8 has a single form, CREATE ELEMENT with LINE in slot 6. Slot 4 and the
                // slots after 6 are not read.
                case 8:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_LINE))
                    {
                        return true;
                    }
                    break;

                case 9:
                    // Slot 1 and slot 2 are fixed, and any one of four slot 6 values is accepted.
                    // A slot 6 value outside this list falls through to break and returns false.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        // Each of the four slot 6 tests returns on its own match, so their order
                        // does not affect the result. CREATE OBJECT with CYLINDER in slot 6
                        // returns from the first test, and the same statement is also accepted by
                        // kinds 11 and 0x42.
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CYLINDER)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TUBE)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TUBE_SURFACE)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CONE)
                        {
                            return true;
                        }
                    }
                    // Reached by CREATE OBJECT with a slot 6 value such as CUBOID, which kind 0x3a
                    // accepts but this kind does not.
                    break;

                // Kind 10 tests ELEMENT instead of OBJECT, with two choices, ARC and ARC2, in slot
                // 6. CREATE ELEMENT with LINE in slot 6 fails both inner tests and returns false
                // here, although kind 8 accepts it.
                case 10:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT))
                    {
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ARC)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ARC2)
                        {
                            return true;
                        }
                    }
                    break;

                case 11:
                    // Kind 11 has two unrelated shapes. One is a fixed triple. The other fixes
                    // slot 1 and slot 2 and allows two slot 6 values.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CYLINDER))
                    {
                        return true;
                    }
                    // ATTACH OBJECTGROUP accepts LAST_GROUP_NR or LAST_SUPERGROUP_NR in slot 6.
                    // Both use the qualifier OBJECTGROUP, so an ATTACH OBJECTSUPERGROUP statement
                    // is not accepted by this kind.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ATTACH) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP))
                    {
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)
                        {
                            return true;
                        }
                    }
                    // Reached by ATTACH OBJECTGROUP with any other slot 6 value, or by CREATE
                    // OBJECT with a shape other than CYLINDER.
                    break;

                // Kind 12 accepts LOOP FOR without reading any parameter entries.
                case 12:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_LOOP) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FOR))
                    {
                        return true;
                    }
                    break;

                case 13:
                    // Kind 13 groups its alternatives by the slot 2 value. Inside each group, a
                    // slot 6 value decides which slot 8 values are allowed. For example, with slot
                    // 2 equal to 2047 and slot 6 equal to 3137, slot 8 may be 3004, 3198 or 3187.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY))
                    {
                        // Under SET PROPERTY, GROUP_NR in slot 6 must be followed by LAST_GROUP_NR
                        // in slot 8, and SUPERGROUP_NR by LAST_SUPERGROUP_NR. Crossing them, for
                        // example GROUP_NR with LAST_SUPERGROUP_NR, matches no alternative.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GROUP_NR) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                        // INTERACT_MODE takes one of three slot 8 values. The same three-value
                        // rule appears again in the GROUP_PROPERTY and SUPERGROUP_PROPERTY blocks
                        // below, so a new value must be added in all three places to be accepted
                        // for all qualifiers.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_MODE) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ACTIVE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PASSIVE)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_NO_INTERACTION)))
                        {
                            return true;
                        }
                        // INTERACT_DIRECTION is accepted only under SET PROPERTY. The group and
                        // supergroup blocks below do not list it, so SET GROUP_PROPERTY with
                        // INTERACT_DIRECTION returns false in this kind.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_DIRECTION) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_INTERACT_RADIAL_ONLY) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_INTERACT_AXIAL_ONLY)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_ALL)))
                        {
                            return true;
                        }
                        // Any of these seven slot 6 values is accepted, as long as slot 8 is 3266
                        // or 3101.
                        if (((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIM_MEMBER) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISIBILITY)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_WIREFRAME))) || (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_LONG_CONTOUR_OBJECT) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_END_OF_WIRE))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // The three outer blocks test different slot 2 values, so for any one
                    // statement at most one block runs its inner tests. A block that finds no
                    // match lets control fall through to the next outer if, which then fails on
                    // slot 2.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY))
                    {
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_MODE) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ACTIVE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PASSIVE)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_NO_INTERACTION)))
                        {
                            return true;
                        }
                        // For groups, SIM_MEMBER is the only slot 6 value that takes TRUE or FALSE
                        // in slot 8. The other six boolean parameters accepted under SET PROPERTY
                        // are rejected here.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIM_MEMBER) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                        // Under GROUP_PROPERTY, SUPERGROUP_NR is accepted with LAST_SUPERGROUP_NR.
                        // GROUP_NR is not listed, so SET GROUP_PROPERTY with GROUP_NR in slot 6
                        // returns false.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                        // This is the only alternative in kind 13 that also reads slot 10. Here
                        // 3146 sits in slot 6, and the 3244 and 3147 pair moves up to slots 8 and
                        // 10.
                        if (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                    }
                    // The SUPERGROUP_PROPERTY block has only INTERACT_MODE and SIM_MEMBER. It has
                    // no SUPERGROUP_NR alternative, unlike the group block above.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY))
                    {
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_MODE) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ACTIVE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PASSIVE)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_NO_INTERACTION)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIM_MEMBER) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // Reached when slot 1 is not SET, when slot 2 is none of the three property
                    // qualifiers, or when the slot 6 and slot 8 pair is not listed under the
                    // matching block.
                    break;

                // Kind 14 never reads slot 8 or any later slot. SET PROPERTY with MASS in slot 6
                // returns true whatever follows, while SET PROPERTY with INTERACT_MODE in slot 6
                // returns false in this kind.
                case 14:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY))
                    {
                        // Any one of nine slot 6 values is accepted. The block below allows the
                        // same list for slot 2 values 2027 and 2062.
                        if ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSITY) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MASS)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_LIN) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_QUAD))) || (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_STD) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_FRICTION_UNILATERAL)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GROUP_NR) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRANSPARENCY))))
                        {
                            // Nine slot 6 values for each of the three qualifiers give 27 accepted
                            // keyword and slot 6 combinations.
                            return true;
                        }
                    }
                    // The slot 6 list here repeats the list above exactly. A value added to only
                    // one of the two lists would be accepted for objects only, or for groups and
                    // supergroups only.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)))
                    {
                        if ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSITY) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MASS)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_LIN) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_QUAD))) || (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_STD) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_FRICTION_UNILATERAL)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GROUP_NR) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRANSPARENCY))))
                        {
                            return true;
                        }
                    }
                    // Reached by SET with a property qualifier and a slot 6 value outside the nine
                    // listed, for example YIELD_MODEL, which kind 0x2c accepts instead.
                    break;

                // Slot 8 is not read, so it may hold anything. CREATE OBJECT PRISM with EXTRUSION
                // in slot 10 returns true. PRISM with any other value in slot 10 returns false.
                case 15:
                    // Slot 10 must be 3098 in all three branches. Only slot 6 varies, among 3214,
                    // 3212 and 3213. Kind 0x20 below has the same test.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM_QUAD_STRIP) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION))) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM_LINE_ARC) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION))))
                    {
                        return true;
                    }
                    break;

                // Kind 0x10 needs CREATE LINK, NORMAL in slot 6 and CTR120 in slot 8. Kind 0x13
                // has a similar form with AUTOMATIC in slot 8 and CTR120 moved to slot 10, and
                // kind 0x8d adds a slot 14 check to this one.
                case 0x10:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120))
                    {
                        return true;
                    }
                    break;

                case 0x11:
                    // DO IF is accepted without reading any further entries.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_DO) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IF))
                    {
                        return true;
                    }
                    // RUN SIMULATION (time), SAVE MODEL ("file"), OPEN MODEL ("file")
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_RUN) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SIMULATION))
                    {
                        return true;
                    }
                    // Slot 4 is tested by its code character, not its refNr, so any entry whose
                    // code is 'B' passes whatever its refNr. The SAVE or OPEN test is in its own
                    // parentheses, so the qualifier and slot 4 tests apply to both commands.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SAVE) || (iprTable[1].refNr == (int)macro_code_command.MACRO_OPEN)) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_MODEL) && (iprTable[4].code == 'B'))
                    {
                        return true;
                    }
                    // Reached, for example, by SAVE MODEL whose slot 4 entry has a code other than
                    // 'B'.
                    break;

                // Kind 0x12 accepts CREATE ELEMENT with POINT in slot 6. Kind 0x37 accepts the
                // same form as one of its three alternatives.
                case 0x12:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_POINT))
                    {
                        return true;
                    }
                    break;

                // All five entries must match: CREATE LINK, NORMAL in slot 6, AUTOMATIC in slot 8
                // and CTR120 in slot 10. AUTOMATIC in slot 8 without CTR120 in slot 10 is the form
                // of kind 0x45.
                case 0x13:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_AUTOMATIC) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_CTR120)))
                    {
                        return true;
                    }
                    break;

                // 20 equals 0x14, so this kind falls between 0x13 and 0x15. The nested form reads
                // slot 2 up to three times but accepts exactly the same statements as kind 7.
                case 20:
                    if (iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE)
                    {
                        if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)
                        {
                            return true;
                        }
                        if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP)
                        {
                            return true;
                        }
                        if (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP)
                        {
                            return true;
                        }
                    }
                    break;

                // SELECT OBJECT with RECT and PLANE_XY in slots 4 and 6 is the same test as kind
                // 0x77. CREATE CLUSTER with PARTICLE_SPHERE and DENSE or CUBIC is the same test as
                // kind 0x4e.
                case 0x15:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_RECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PLANE_XY))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CLUSTER)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_PARTICLE_SPHERE)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBIC) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSE)))
                    {
                        return true;
                    }
                    // Reached, for example, by SELECT OBJECT with RECT in slot 4 and any slot 6
                    // value other than PLANE_XY.
                    break;

                // Kinds 0x16 and 0x17 share one label group, so they accept exactly the same
                // combinations. Changing one changes both.
                case 0x16:
                case 0x17:
                    // SELECT OBJECT requires SPACE in slot 4 here. No other SELECT alternative
                    // exists in these two kinds, so SELECT OBJECT with SELECTION returns false.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SPACE))
                    {
                        return true;
                    }
                    // ROTATE ties slot 2 to slot 4: OBJECTGROUP needs LAST_GROUP_NR, and
                    // OBJECTSUPERGROUP needs LAST_SUPERGROUP_NR. Pairing OBJECTGROUP with
                    // LAST_SUPERGROUP_NR returns false. No alternative in these kinds reads slot 6
                    // or any later slot.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                    {
                        return true;
                    }
                    // CREATE PROFILE accepts only TYPE_SHEET_METAL here. Other profile types are
                    // accepted by kinds 0x29, 0x72, 0x7e and 0x92.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROFILE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_SHEET_METAL))
                    {
                        return true;
                    }
                    // ROTATE OBJECT needs SELECTION in slot 4. Kinds 7 and 20 accept ROTATE OBJECT
                    // without reading slot 4.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // The two inner pairs share SELECTION in slot 8 and differ only in slot 6. CREATE
                // LINK with NORMAL or BENDING in slot 6 and SELECTION in slot 8 passes. TORSION in
                // slot 6 does not.
                case 0x18:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SELECTION)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_BENDING) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SELECTION))))
                    {
                        return true;
                    }
                    break;

                // The two alternatives differ only in slot 4, E_MODUL or BENDING_STRENGTH. Slot 6
                // is never read. Trace SET VALUE E_MODUL with "=" in slot 5, SUPERGROUP_NR in slot
                // 8 and LAST_SUPERGROUP_NR in slot 10: the first alternative returns true. A null
                // term in slot 5 fails the comparison.
                case 0x19:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE))
                    {
                        // Slot 5 holds an operator term rather than a reference. It is compared as
                        // a string, so it must be exactly "=".
                        if ((((iprTable[4].refNr == (int)macro_code_parameter.MACRO_E_MODUL) && (iprTable[5].term == "=")) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                        if ((((iprTable[4].refNr == (int)macro_code_parameter.MACRO_BENDING_STRENGTH) && (iprTable[5].term == "=")) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                    }
                    break;

                // Slot 4 is not read. Kind 0x2d accepts the same slot 6 to slot 10 combinations
                // but also requires LAST_GROUP_NR or LAST_SUPERGROUP_NR in slot 4.
                case 0x1a:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)))
                    {
                        // Slot 6 must be 3032. Slots 8 and 10 then form any pair from {3241, 3243}
                        // × {3002, 3234}, which gives four accepted combinations.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && ((((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_CALC) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_ULTIMATE) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE))) || (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_CALC) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SPECIFIC)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_ULTIMATE) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SPECIFIC)))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x1b:
                    // Here the "=" term in slot 5 is required before slot 4 is looked at at all.
                    // Slot 4 may then be any of eight values.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[5].term == "="))
                    {
                        // The eight-way test is grouped with extra parentheses, which do not
                        // change the result, and any one match returns true. SET VALUE with DT_MAX
                        // in slot 4 and "=" in slot 5 passes. The same statement with E_MODUL in
                        // slot 4 fails here, although kind 0x88 accepts it.
                        if ((((iprTable[4].refNr == (int)macro_code_parameter.MACRO_C_FRICTION_STATIC) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_C_FRICTION_DYNAMIC)) || ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_DT_MAX) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_C_GLUE))) || (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_GLUE_RANGE_FACTOR) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_C_VISCOSITY)) || ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_VISCOSITY_RANGE) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_MODEL_SIZE_FAC_OPENGL))))
                        {
                            return true;
                        }
                    }
                    break;

                // Kind 0x1c has four independent blocks keyed by slot 1 and slot 2, and each tests
                // slot 4 before slot 6. SET STATE with GLUE and ON passes. SET STATE with GLUE and
                // TRUE does not, because STATE takes ON or OFF while PREFERENCE takes TRUE or
                // FALSE.
                case 0x1c:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_STATE))
                    {
                        if ((((iprTable[4].refNr == (int)macro_code_parameter.MACRO_FRICTION) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_GLUE)) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_VISCOSITY)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ON) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_OFF)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PREFERENCE))
                    {
                        // Only these two preference parameters take a boolean slot 6 here. Kind 30
                        // accepts three other preference parameters and does not read slot 6.
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_ACTIVE) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_MSG)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // Slot 2 may be any of three values. Slot 4 must be 3227, and slot 6 must be
                    // 3266 or 3101.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ATTACH) && (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CABLE)) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_STRAND)))
                    {
                        if ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_DUPLICATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        // DUPLICATE OBJECT accepts SELECTION or ALL in slot 4 and INPLACE, TRUE or
                        // FALSE in slot 6, which gives six combinations. Kind 0x38 accepts the
                        // same slot 6 values without reading slot 4.
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_ALL)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INPLACE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRUE)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // Reached, for example, by ATTACH CABLE with ALL in slot 4, since the ATTACH
                    // block requires SELECTION there.
                    break;

                // CREATE FIELD requires GRAVITATION in slot 4, and TWIST OBJECT requires SELECTION
                // there. Kind 0x68 accepts TWIST OBJECT with any parameters.
                case 0x1d:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FIELD)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_GRAVITATION))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TWIST) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // 30 equals 0x1e, so this kind falls between 0x1d and 0x1f. SET PREFERENCE takes
                // one of three parameters in slot 4 and reads nothing after it, unlike kind 0x1c,
                // where two other preference parameters also need TRUE or FALSE in slot 6.
                case 30:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PREFERENCE)) && (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_IACT_CYCLE_CALC_PERIOD) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_IACT_DEPTH_LIMIT_VALUE)) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_IACT_OBJSIZE_SECURITY_FAC)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SHACKLE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SCREW_PIN_ANCHOR))
                    {
                        return true;
                    }
                    // SELECT OBJECT with COLOR_STD in slot 4 is accepted here. Kind 0x3f accepts
                    // COLOR_RGB in the same slot instead.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_COLOR_STD))
                    {
                        return true;
                    }
                    break;

                // The three alternatives use different commands, CREATE, SET and TRANSFORM, but
                // each reads slot 6 only. TRANSFORM ELEMENT with CONTOUR in slot 6 belongs to kind
                // 0x56, not to this one.
                case 0x1f:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_QUAD_STRIP) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_POLYGON)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_POLYLINE)))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORM_DIRECTION)))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSFORM) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_LINE_SEGMENTS)))
                    {
                        return true;
                    }
                    break;

                // This condition repeats the one in kind 15. The two kinds stay equal only if a
                // change to the accepted prism forms is made in both cases.
                case 0x20:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM_QUAD_STRIP) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION))) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_PRISM_LINE_ARC) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_EXTRUSION))))
                    {
                        return true;
                    }
                    break;

                // CREATE OBJECT with SPHERE or PARTICLE_SPHERE in slot 6 passes. Kind 0x4b accepts
                // the same pair as its third alternative.
                case 0x21:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SPHERE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PARTICLE_SPHERE)))
                    {
                        return true;
                    }
                    break;

                case 0x22:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY))
                    {
                        // Slot 6 picks the list of allowed values for slot 8 and slot 10. For
                        // 3222, slot 8 must come from three values and slot 10 must be 3266 or
                        // 3101. For 3032 with slot 8 equal to 3196, slot 10 may be any of four
                        // values.
                        if (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ROTATION_LOCKED) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                        if (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_OVERLOAD_ACTION)) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_NO_ACTION) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_BREAKUP)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_COLORING) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SIGNAL))))
                        {
                            return true;
                        }
                    }
                    // The group and supergroup blocks test C_LINK in slot 6 in their outer
                    // condition, so only UNLIMITED or OVERLOAD_ACTION may follow in slot 8.
                    // ROTATION_LOCKED for groups is accepted by kind 0x3b, not here.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))
                    {
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_UNLIMITED) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_OVERLOAD_ACTION) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_NO_ACTION) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_BREAKUP)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_COLORING) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SIGNAL))))
                        {
                            return true;
                        }
                    }
                    // This block repeats the group block above with SUPERGROUP_PROPERTY in slot 2.
                    // SET SUPERGROUP_PROPERTY C_LINK UNLIMITED FALSE returns true from its first
                    // inner test.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))
                    {
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_UNLIMITED) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_OVERLOAD_ACTION) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_NO_ACTION) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_BREAKUP)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_COLORING) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SIGNAL))))
                        {
                            return true;
                        }
                    }
                    // SET PROPERTY C_LINK UNLIMITED TRUE reaches this point, because the SET
                    // PROPERTY block lists only OVERLOAD_ACTION after C_LINK.
                    break;

                // CREATE LINK with NORMAL, BENDING or TORSION in slot 6 passes without any check
                // on slot 8. Kind 0x2b narrows the same three to AUTOMATIC in slot 8.
                case 0x23:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TORSION)))
                    {
                        return true;
                    }
                    break;

                // The two alternatives use different commands, CREATE and MOVE, both with OBJECT
                // in slot 2. MOVE OBJECT with ABSOLUTE or RELATIVE in slot 6 is also accepted by
                // kind 5.
                case 0x24:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBOID) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PLANE)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    break;

                // Under TRANSLATE, every alternative ties slot 2 to slot 4: OBJECTGROUP needs
                // LAST_GROUP_NR and OBJECTSUPERGROUP needs LAST_SUPERGROUP_NR. The SELECT
                // alternative after the block is the same as the last alternative of kind 0x69.
                case 0x25:
                    if (iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE)
                    {
                        if (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                        {
                            return true;
                        }
                        if (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                        {
                            return true;
                        }
                    }
                    // This test runs only if the TRANSLATE block did not return. It needs SELECT,
                    // so it never overlaps the TRANSLATE forms.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_POINT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ALL))
                    {
                        return true;
                    }
                    break;

                case 0x26:
                    // Slot 2 may be 2047, 2027 or 2062. All six inner alternatives then apply to
                    // each of them in the same way.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)))
                    {
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_MATERIAL_MODEL))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_DAMPING) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION)))
                        {
                            return true;
                        }
                        // Three slot 6 values share one slot 8 list of X, Y or Z, which gives nine
                        // accepted pairs from this single test.
                        if ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_FORCE_EXT) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_VELOCITY)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ANGULAR_VELOCITY)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_BEVEL) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ROUND) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FACET)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_METHOD) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ELASTIC) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PLASTIC)))
                        {
                            return true;
                        }
                        // MOMENT_INERTIA accepts only FACTOR in slot 8. Across all inner tests, 21
                        // slot 6 and slot 8 pairs pass for each of the three qualifiers, 63 in
                        // all.
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOMENT_INERTIA) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FACTOR))
                        {
                            return true;
                        }
                    }
                    // Reached, for example, by SET PROPERTY BEVEL with X in slot 8, since BEVEL
                    // takes only ROUND or FACET.
                    break;

                // SELECT OBJECT LAST_OBJECT passes only with the "-" term in slot 5. Slot 6 and
                // later slots are never read.
                case 0x27:
                    // This is the only check against the "-" term in slot 5. It is a plain string
                    // comparison.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT)) && (iprTable[5].term == "-"))
                    {
                        return true;
                    }
                    break;

                // 40 equals 0x28. SET PROPERTY with C_LINK, C_DAMPING or MOMENT_FRICTION in slot 6
                // passes without reading slot 8, while kinds 0x26 and 0x87 accept C_LINK only with
                // particular slot 8 values.
                case 40:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_DAMPING)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOMENT_FRICTION)))
                    {
                        return true;
                    }
                    break;

                // Kind 0x29 accepts CREATE PROFILE only with TYPE_STRIPES in slot 4.
                case 0x29:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROFILE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_STRIPES))
                    {
                        return true;
                    }
                    break;

                case 0x2a:
                    // Slot 6 decides which slot 8 values may follow. SUPERGROUP_NR needs
                    // LAST_SUPERGROUP_NR, INTERACT_MODE needs ACTIVE, PASSIVE or NO_INTERACTION,
                    // and SIM_MEMBER needs TRUE or FALSE.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY))
                    {
                        // In kinds 0x2a to 0x36, slot 2 value 2027 goes with slot 4 value 3146,
                        // and 2062 goes with 3147. Each of the two blocks checks its own pairing
                        // before testing the later slots.
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                        // Under GROUP_PROPERTY, LAST_SUPERGROUP_NR in slot 4 is also accepted, but
                        // only with SUPERGROUP_NR and LAST_SUPERGROUP_NR in slots 6 and 8. With
                        // INTERACT_MODE in slot 6 it returns false, because those alternatives
                        // require LAST_GROUP_NR.
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_MODE)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ACTIVE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PASSIVE)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_NO_INTERACTION)))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIM_MEMBER)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // The supergroup block has no SUPERGROUP_NR alternative, so SET
                    // SUPERGROUP_PROPERTY with SUPERGROUP_NR in slot 6 returns false in this kind.
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY))
                    {
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_MODE)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_ACTIVE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_PASSIVE)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_NO_INTERACTION)))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIM_MEMBER)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    break;

                // The slot 6 choice and the AUTOMATIC test on slot 8 sit in one && group. CREATE
                // LINK TORSION AUTOMATIC passes, while CREATE LINK TORSION with SELECTION in slot
                // 8 does not.
                case 0x2b:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TORSION)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_AUTOMATIC)))
                    {
                        return true;
                    }
                    break;

                // Slot 4 must match the qualifier: LAST_GROUP_NR with GROUP_PROPERTY,
                // LAST_SUPERGROUP_NR with SUPERGROUP_PROPERTY. Five slot 6 values pass.
                // YIELD_MODEL is in this list but not in kind 14's list, while MASS is in kind 14
                // but not here.
                case 0x2c:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSITY) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_STD)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_LIN) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_QUAD))) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_YIELD_MODEL)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSITY) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_COLOR_STD)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_LIN) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_INTERACT_QUAD))) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_YIELD_MODEL)))
                    {
                        return true;
                    }
                    break;

                // Each alternative accepts two slot 8 values times two slot 10 values, four
                // statements, so eight pass across the group and supergroup forms. Kind 0x1a holds
                // the same rule for slots 6 to 10 without reading slot 4.
                case 0x2d:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_CALC) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_ULTIMATE))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_SPECIFIC) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_CALC) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRENGTH_ULTIMATE))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_SPECIFIC) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    break;

                // The first two blocks are the group and supergroup C_LINK rules of kind 0x22,
                // with slot 4 added. Within each block, OVERLOAD_ACTION is tested before
                // UNLIMITED, but either order gives the same result.
                case 0x2e:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)))
                    {
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_OVERLOAD_ACTION) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_NO_ACTION) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_BREAKUP)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_COLORING) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SIGNAL))))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_UNLIMITED) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)))
                    {
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_OVERLOAD_ACTION) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_NO_ACTION) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_BREAKUP)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_COLORING) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SIGNAL))))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_UNLIMITED) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                        {
                            return true;
                        }
                    }
                    // SET STATE with BENDING_STRENGTH and ON or OFF is a form that kind 0x1c does
                    // not list. Slots 8 and 10 must hold SUPERGROUP_NR and LAST_SUPERGROUP_NR in
                    // that order, and swapping them returns false.
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_STATE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_BENDING_STRENGTH)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ON) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_OFF))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)))
                    {
                        return true;
                    }
                    // Slots 8 and 10 accept the same three values independently of each other, so
                    // they may be equal. For example, 3244 in both slots is accepted.
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FALSE))) && ((((iprTable[8].refNr == (int)macro_code_parameter.MACRO_SINGLE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_GROUP_NR)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_SINGLE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_GROUP_NR)) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR))))
                    {
                        return true;
                    }
                    // Reached, for example, by CREATE IACT_RULE with LAST_OBJECT in slot 4, since
                    // this kind takes only SELECTION there. Kind 0x95 is the one that tests
                    // LAST_OBJECT for IACT_RULE.
                    break;

                // Kind 0x2f is the STRAIN_LIMIT rule of kind 6 with a slot 4 check added. PERCENT
                // or ABSOLUTE in slot 10 gives two accepted statements for each qualifier.
                case 0x2f:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRAIN_LIMIT))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_PERCENT) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_STRAIN_LIMIT))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_PERCENT) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE)))
                    {
                        return true;
                    }
                    break;

                // Slot 30 is read only when slot 1 is CREATE and slot 2 is WIRE_LINE, because &&
                // stops at the first false test. Any other statement tested as kind 0x30 never
                // reads that far entry.
                case 0x30:
                    // Kinds 0x30, 0x33, 0x34 and 0x35 read a single far slot for the last check.
                    // The slots used are 30, macroParamSize, 38 and 20. The table must reach that
                    // index for the kind being tested.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_WIRE_LINE)) && (((iprTable[30].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[30].refNr == (int)macro_code_parameter.MACRO_EXCL120)) || (iprTable[30].refNr == (int)macro_code_parameter.MACRO_DEFAULT)))
                    {
                        return true;
                    }
                    break;

                // Slot 8 may be CTR120 or E_MODUL, and slot 4 is tied to the qualifier. Kind 50
                // holds the same slot 6 and slot 8 rule without reading slot 4.
                case 0x31:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_E_MODUL)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_E_MODUL)))
                    {
                        return true;
                    }
                    break;

                // 50 equals 0x32. The first alternative requires SET GROUP_PROPERTY. The second
                // accepts the supergroup form, so SET SUPERGROUP_PROPERTY C_LINK E_MODUL returns
                // true from it.
                case 50:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_E_MODUL)))
                    {
                        return true;
                    }
                    // Only this alternative does not test slot 1. It is decided by slots 2, 6 and
                    // 8 alone.
                    if (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_E_MODUL)))
                    {
                        return true;
                    }
                    break;

                // With macroParamSize holding 12, for example, the last test reads iprTable[12] up
                // to three times, once for each allowed value, until one matches. That entry is
                // read only after CREATE TUBE_LINE has matched.
                case 0x33:
                    // The slot read here is given by the field macroParamSize, not by a fixed
                    // number. Its value at the time of the call decides which entry is compared.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_TUBE_LINE)) && (((iprTable[macroParamSize].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[macroParamSize].refNr == (int)macro_code_parameter.MACRO_EXCL120)) || (iprTable[macroParamSize].refNr == (int)macro_code_parameter.MACRO_DEFAULT)))
                    {
                        return true;
                    }
                    break;

                // Slot 38 is the farthest fixed index this method reads. Kind 0x7a accepts CREATE
                // WIRE_HELIX without reading it.
                case 0x34:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_WIRE_HELIX)) && (((iprTable[38].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[38].refNr == (int)macro_code_parameter.MACRO_EXCL120)) || (iprTable[38].refNr == (int)macro_code_parameter.MACRO_DEFAULT)))
                    {
                        return true;
                    }
                    break;

                // CREATE WIRE_RING tests slot 20 for the same three values as the other wire and
                // tube kinds.
                case 0x35:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_WIRE_RING)) && (((iprTable[20].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[20].refNr == (int)macro_code_parameter.MACRO_EXCL120)) || (iprTable[20].refNr == (int)macro_code_parameter.MACRO_DEFAULT)))
                    {
                        return true;
                    }
                    break;

                // The accepted slot 6 and slot 8 pairs are a subset of kind 0x26: C_LINK,
                // C_DAMPING and VELOCITY only, with slot 4 tied to the qualifier. SET
                // GROUP_PROPERTY LAST_GROUP_NR FORCE_EXT X returns false here, although kind 0x26
                // accepts it.
                case 0x36:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR))
                    {
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_MATERIAL_MODEL))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_DAMPING) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VELOCITY) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                        {
                            return true;
                        }
                    }
                    // This block repeats the group block with SUPERGROUP_PROPERTY and
                    // LAST_SUPERGROUP_NR, and its three inner tests are copies. Changing one block
                    // leaves the other as it was.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR))
                    {
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_MATERIAL_MODEL))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_DAMPING) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VELOCITY) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                        {
                            return true;
                        }
                    }
                    break;

                // Each of the three alternatives checks slot 6 only. The second, CREATE ELEMENT
                // POINT, is also kind 0x12 on its own.
                case 0x37:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORM_VECTOR))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_POINT))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CONCATENATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RING))
                    {
                        return true;
                    }
                    break;

                // REVOLVE SECTION requires SELECTION in slot 6. The CONTOUR alternative that
                // follows accepts any command in slot 1.
                case 0x38:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_REVOLVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SECTION)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    // Only this alternative does not test slot 1. Any slot 1 value is accepted
                    // when slot 2 is 2012 and slot 6 is 3227.
                    if ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_DUPLICATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INPLACE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TRUE)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    break;

                // CREATE OBJECT TORUS is the only form in this kind. The torus segment forms are
                // accepted by kind 5.
                case 0x39:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TORUS))
                    {
                        return true;
                    }
                    break;

                // CUBOID, CONE or TUBE in slot 6 passes after CREATE OBJECT, and nothing after
                // slot 6 is read.
                case 0x3a:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBOID) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CONE)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TUBE)))
                    {
                        return true;
                    }
                    break;

                // Slot 4 is not read, unlike kind 0x44, which also requires LAST_GROUP_NR or
                // LAST_SUPERGROUP_NR there. There are 3 × 2 × 2 = 12 accepted value sets for slots
                // 8, 10 and 12 for each qualifier.
                case 0x3b:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)))
                    {
                        // Slot 12 is needed only for this kind and for 0x44. It must be 3005 or
                        // 3103, on top of the slot 6, 8 and 10 rules.
                        if (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ROTATION_LOCKED) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z))) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)) && ((iprTable[12].refNr == (int)macro_code_parameter.MACRO_ALL) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FIRST_LAST))))
                        {
                            return true;
                        }
                    }
                    break;

                // 60 equals 0x3c. CREATE LINK passes only with UBREMSE in slot 6.
                case 60:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_UBREMSE))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x3d and 0x79 share one label group. Both accept any statement whose slot
                // 1 is 1012 and slot 2 is 2007, whatever the parameters are.
                case 0x3d:
                case 0x79:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CABLE_BLOCKMODEL))
                    {
                        return true;
                    }
                    break;

                // SELECT OBJECT and CLEAR OBJECT pass whatever their parameters are. This kind
                // accepts every SELECT OBJECT statement, including those that the stricter kinds
                // 0x15, 0x3f, 0x73 and 150 would reject.
                case 0x3e:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CLEAR) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        return true;
                    }
                    break;

                // Slot 4 may be POINT or COLOR_RGB. Kinds 0x73 and 0x93 accept POINT alone.
                case 0x3f:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_POINT) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_COLOR_RGB)))
                    {
                        return true;
                    }
                    break;

                // Slot 4 is never read here. After SET VALUE, only the "=" term in slot 5 and
                // SELECTION in slot 6 are checked.
                case 0x40:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[5].term == "=")) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // Both alternatives skip slots 4 and 6. CREATE IACT_RULE needs TRUE or FALSE in
                // slot 8, the same test as kind 0x83, and ATTACH OBJGRP_OBJGRP needs one of three
                // values in slot 8.
                case 0x41:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_ATTACH) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJGRP_OBJGRP)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_EXCL120)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_DEFAULT)))
                    {
                        return true;
                    }
                    break;

                // Kind 0x42 accepts only CREATE OBJECT CYLINDER, the same test as the first
                // alternative of kind 11.
                case 0x42:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CYLINDER))
                    {
                        return true;
                    }
                    break;

                // ENHANCE RESOLUTION is accepted without any parameter check.
                case 0x43:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ENHANCE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_RESOLUTION))
                    {
                        return true;
                    }
                    break;

                // Slot 12 is read last, only after every earlier test in the chain has matched.
                // The group form needs LAST_GROUP_NR in slot 4, and the supergroup form needs
                // LAST_SUPERGROUP_NR.
                case 0x44:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ROTATION_LOCKED))) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z))) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)) && ((iprTable[12].refNr == (int)macro_code_parameter.MACRO_ALL) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FIRST_LAST))))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ROTATION_LOCKED))) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z))) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)) && ((iprTable[12].refNr == (int)macro_code_parameter.MACRO_ALL) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FIRST_LAST))))
                    {
                        return true;
                    }
                    break;

                // CREATE LINK NORMAL AUTOMATIC passes. Slot 10 is not read, so the CTR120 that
                // kind 0x13 requires is not needed here.
                case 0x45:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_AUTOMATIC))
                    {
                        return true;
                    }
                    break;

                // 70 equals 0x46. CREATE OBJECT TUBE_SEGMENT is the only accepted form.
                case 70:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_TUBE_SEGMENT))
                    {
                        return true;
                    }
                    break;

                // CREATE CONTOUR_LINE_ARC passes whatever its parameters are. Kind 0x48 accepts
                // the same pair only with SELECTION in slot 6.
                case 0x47:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR_LINE_ARC))
                    {
                        return true;
                    }
                    break;

                case 0x48:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR_LINE_ARC)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // SELECT CONTOUR is accepted without any parameter check.
                case 0x49:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR))
                    {
                        return true;
                    }
                    break;

                // CREATE ELEMENT needs CIRCLE in slot 6, where kind 10 takes ARC or ARC2.
                case 0x4a:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && ((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CIRCLE)))
                    {
                        return true;
                    }
                    break;

                // Three unrelated forms share this kind, and each checks slot 6 only: SET PROPERTY
                // MOMENT_FORCE_EXT, FRAGMENT OBJECT CUBOID, and CREATE OBJECT SPHERE or
                // PARTICLE_SPHERE.
                case 0x4b:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOMENT_FORCE_EXT))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_FRAGMENT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBOID))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_SPHERE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PARTICLE_SPHERE)))
                    {
                        return true;
                    }
                    break;

                // CREATE FIXPOINT passes with any parameters. Kind 0x51 requires SELECTION in slot
                // 6.
                case 0x4c:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FIXPOINT))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x4d and 0x53 hold the same test, CREATE LINK NORMAL, with nothing after
                // slot 6 read. They are separate cases, so each must be edited on its own.
                case 0x4d:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL))
                    {
                        return true;
                    }
                    break;

                // This accepts the same statements as the second alternative of kind 0x15. DENSE
                // and CUBIC are listed in the other order, which does not change the result.
                case 0x4e:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CLUSTER)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_PARTICLE_SPHERE)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_DENSE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CUBIC)))
                    {
                        return true;
                    }
                    break;

                // CREATE CTRLSYS_AUTO passes without any parameter check.
                case 0x4f:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CTRLSYS_AUTO))
                    {
                        return true;
                    }
                    break;

                // 80 equals 0x50. CREATE FIBRE passes without any parameter check.
                case 80:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FIBRE))
                    {
                        return true;
                    }
                    break;

                case 0x51:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FIXPOINT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // Slot 8 takes TRUE or FALSE, and slots 10 and 12 each take one of three values
                // independently, so 2 × 3 × 3 = 18 value sets pass. Slots 4 and 6 are not read.
                case 0x52:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE))) && ((((iprTable[10].refNr == (int)macro_code_parameter.MACRO_SINGLE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_GROUP_NR)) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR)) && (((iprTable[12].refNr == (int)macro_code_parameter.MACRO_SINGLE) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_GROUP_NR)) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_SUPERGROUP_NR))))
                    {
                        return true;
                    }
                    break;

                case 0x53:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL))
                    {
                        return true;
                    }
                    break;

                case 0x54:
                    // DEFORM GRID with ALIGNED in slot 6 needs X, Y or Z in slot 8.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_DEFORM) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ALIGNED)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                    {
                        return true;
                    }
                    // Slot 1 is compared with the field macro_maxLine here, not with a fixed
                    // reference number.
                    if ((((iprTable[1].refNr == macro_maxLine) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_GRID_EXT_CONTOUR))
                    {
                        return true;
                    }
                    break;

                // All three alternatives need IMPORT and FILENAME in slot 6 and differ only in
                // slot 2. Kind 0x8b holds the first of them on its own.
                case 0x55:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_IMPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR_LINE_ARC)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_IMPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_COLLECTION_LINE_ARC)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_IMPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_POLYLINE)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    break;

                // TRANSFORM ELEMENT needs CONTOUR in slot 6. Kind 0x1f takes LINE_SEGMENTS for the
                // same pair.
                case 0x56:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSFORM) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_CONTOUR))
                    {
                        return true;
                    }
                    break;

                // The three alternatives differ only in slot 2, so SET with PROPERTY,
                // GROUP_PROPERTY or SUPERGROUP_PROPERTY followed by NAME in slot 6 passes. Slot 4
                // is not read, unlike kind 0x58.
                case 0x57:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    break;

                // EXPORT GRID needs SELECTION in slot 4 and FILENAME in slot 6. The two SET
                // alternatives are the group forms of kind 0x57 with slot 4 tied to the qualifier.
                case 0x58:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_EXPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    break;

                // FIND OBJECT passes with any parameters.
                case 0x59:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_FIND) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        return true;
                    }
                    break;

                // IMPORT GRID needs FILENAME in slot 6, like the three IMPORT forms of kind 0x55.
                case 0x5a:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_IMPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    break;

                // MOVE ELEMENT needs MOVE_MATRIX in slot 6. Slot 4 is not read here, while kind
                // 0x5c also requires SELECTION there.
                case 0x5b:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOVE_MATRIX))
                    {
                        return true;
                    }
                    break;

                case 0x5c:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MOVE_MATRIX))
                    {
                        return true;
                    }
                    break;

                // ROTATE GRID passes with any parameters.
                case 0x5d:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_ROTATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID))
                    {
                        return true;
                    }
                    break;

                // SELECT FIXPOINT passes with any parameters.
                case 0x5e:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_FIXPOINT))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x5f and 0x60 both accept SELECT LINK with any parameters. They are
                // separate cases, so each must be changed on its own.
                case 0x5f:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK))
                    {
                        return true;
                    }
                    break;

                case 0x60:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK))
                    {
                        return true;
                    }
                    break;

                case 0x61:
                    // The two branches differ only in slot 12, which must be 3266 or 3101. Slot 6
                    // must be 3112 in both, and slots 8 and 10 are not read.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    break;

                // This is kind 0x61 with slot 4 tied to the qualifier and a supergroup form added.
                // Writing GLUE with TRUE or GLUE with FALSE reads slot 6 a second time when the
                // first pair fails, but accepts the same statements as GLUE with TRUE or FALSE.
                case 0x62:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_GLUE) && (iprTable[12].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    break;

                case 0x63:
                    // Slot 6 must be 3290, and slot 20 must be 3266 or 3101. The slots between
                    // them are not read.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    break;

                // 100 equals 0x64. This is kind 0x63 with a slot 4 check and a supergroup form
                // added. Slot 20 is read only after the earlier tests pass.
                case 100:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_VISCOSITY) && (iprTable[20].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    break;

                // SET POINT passes with any parameters. Kind 0x7c requires X, Y or Z in slot 10
                // for the same pair.
                case 0x65:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_POINT))
                    {
                        return true;
                    }
                    break;

                // Slot 6 must be INUSE and slot 8 must be TRUE or FALSE, which is what the two
                // bracketed pairs together express.
                case 0x66:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INUSE) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE)) || ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_INUSE) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE))))
                    {
                        return true;
                    }
                    break;

                // SET PROPERTY ANGLE needs X, Y or Z in slot 8.
                case 0x67:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ANGLE)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                    {
                        return true;
                    }
                    break;

                // TWIST OBJECT passes with any parameters, including the SELECTION form that kind
                // 0x1d checks.
                case 0x68:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_TWIST) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT))
                    {
                        return true;
                    }
                    break;

                // The first two alternatives are the TRANSLATE group forms of kind 0x25, and the
                // last is SELECT OBJECT POINT ALL, also from kind 0x25. The third lets TRANSLATE
                // or MOVE OBJECT pass with SELECTION in slot 4, so MOVE OBJECT SELECTION RELATIVE
                // returns true there.
                case 0x69:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_GROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_SUPERGROUP_NR)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) || (iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE)) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    // SET VALUE CABLE_CORRECTIONS needs HELIX in slot 6 here, while kind 0x6d
                    // needs ANGLE there.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_CABLE_CORRECTIONS)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_HELIX))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_POINT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ALL))
                    {
                        return true;
                    }
                    break;

                // TRANSLATE GRID needs ABSOLUTE or RELATIVE in slot 6. Slot 4 is not read, unlike
                // the matching alternative of kind 0x69.
                case 0x6a:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    break;

                // SET VALUE needs MATERIAL_PARAM in slot 6. Slots 4 and 5 are not read.
                case 0x6b:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_MATERIAL_PARAM))
                    {
                        return true;
                    }
                    break;

                // Slot 10 is tested before slot 8, so a statement with the wrong slot 10 never has
                // slot 8 read. Three statements pass, one for each slot 8 value.
                case 0x6c:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_C_LINK) && (iprTable[5].term == "="))) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_OBJECTNAME)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_BENDING)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_TORSION)))
                    {
                        return true;
                    }
                    break;

                // Slot 8 is skipped. After CABLE_CORRECTIONS and ANGLE in slots 4 and 6, only TRUE
                // or FALSE in slot 10 is required.
                case 0x6d:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_CABLE_CORRECTIONS) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ANGLE))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    break;

                // 110 equals 0x6e. CREATE CHAIN passes with any parameters.
                case 110:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CHAIN))
                    {
                        return true;
                    }
                    break;

                case 0x6f:
                    // Slot 20 sits in this outer test, so it is read only after SIMPLE in slot 6
                    // has matched.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_POINT_CURVE)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SIMPLE)) && ((iprTable[20].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[20].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        // The outer test fixes slots 1, 2, 6 and 20. The inner test lets slot 8
                        // take one of four values and slot 10 one of six, so 24 combinations are
                        // accepted.
                        if ((((iprTable[8].refNr == (int)macro_code_parameter.MACRO_T) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_POSITION_X)) || ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_POSITION_Y) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_POSITION_Z))) && ((((iprTable[10].refNr == (int)macro_code_parameter.MACRO_FORCE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ACCELERATION)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_VELOCITY) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_MOMENT_FORCE_EXT))) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_ANGULAR_VELOCITY) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_ANGLE))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x70:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_POINT_CURVE)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        // This kind has the same shape as 0x6f, but every slot is two places
                        // later: 10 and 12 here, with the final check on slot 22. All three nested
                        // levels must hold.
                        if ((((iprTable[10].refNr == (int)macro_code_parameter.MACRO_T) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_POSITION_X)) || ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_POSITION_Y) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_POSITION_Z))) && ((((iprTable[12].refNr == (int)macro_code_parameter.MACRO_FORCE) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_ACCELERATION)) || ((iprTable[12].refNr == (int)macro_code_parameter.MACRO_VELOCITY) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_MOMENT_FORCE_EXT))) || ((iprTable[12].refNr == (int)macro_code_parameter.MACRO_ANGULAR_VELOCITY) || (iprTable[12].refNr == (int)macro_code_parameter.MACRO_ANGLE))))
                        {
                            // Slot 22 is read last, only after slots 10 and 12 have both matched.
                            // A statement with a valid slot 22 but an unlisted slot 12 still
                            // returns false.
                            if ((iprTable[22].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[22].refNr == (int)macro_code_parameter.MACRO_FALSE))
                            {
                                return true;
                            }
                        }
                    }
                    break;

                // CREATE CABLE passes with any parameters.
                case 0x71:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CABLE))
                    {
                        return true;
                    }
                    break;

                // CREATE PROFILE needs TYPE_UNIFORM_PLATE in slot 4.
                case 0x72:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROFILE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_UNIFORM_PLATE))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x73 and 0x93 hold the same test, SELECT OBJECT with POINT in slot 4, as
                // separate cases.
                case 0x73:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_POINT))
                    {
                        return true;
                    }
                    break;

                // JOIN with OBJECTGROUP or OBJECTSUPERGROUP passes with any parameters.
                case 0x74:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_JOIN) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_JOIN) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP))
                    {
                        return true;
                    }
                    break;

                // SET PROPERTY INTERACT_CONTROLPOINT needs TRUE or FALSE in slot 14. Kind 120
                // accepts the same pair without reading slot 14.
                case 0x75:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_CONTROLPOINT)) && ((iprTable[14].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[14].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    break;

                // This is the FORCE_EXT, VELOCITY and ANGULAR_VELOCITY test of kind 0x26 on its
                // own, giving nine slot 6 and slot 8 pairs for each of the three qualifiers.
                case 0x76:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (((iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GROUP_PROPERTY)) || (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SUPERGROUP_PROPERTY)))
                    {
                        if ((((iprTable[6].refNr == (int)macro_code_parameter.MACRO_FORCE_EXT) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_VELOCITY)) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_ANGULAR_VELOCITY)) && (((iprTable[8].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_Z)))
                        {
                            return true;
                        }
                    }
                    break;

                // This is the same test as the first alternative of kind 0x15.
                case 0x77:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_RECT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_PLANE_XY))
                    {
                        return true;
                    }
                    break;

                // 120 equals 0x78. Only slot 6 is read after the keyword pair.
                case 120:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_INTERACT_CONTROLPOINT))
                    {
                        return true;
                    }
                    break;

                // CREATE WIRE_HELIX passes with any parameters. Kind 0x34 adds the slot 38 check.
                case 0x7a:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_WIRE_HELIX))
                    {
                        return true;
                    }
                    break;

                // REVOLVE ELEMENT needs SELECTION in slot 6 and GRID_ROT_CONTOUR in slot 8. The
                // macro_maxLine alternative of kind 0x54 has the same shape with GRID_EXT_CONTOUR
                // in slot 8.
                case 0x7b:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_REVOLVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ELEMENT)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SELECTION)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_GRID_ROT_CONTOUR))
                    {
                        return true;
                    }
                    break;

                // Only slot 10 is checked, and it must be X, Y or Z. Slots 4 to 8 are not read.
                case 0x7c:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_POINT)) && (((iprTable[10].refNr == (int)macro_code_parameter.MACRO_X) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_Y)) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_Z)))
                    {
                        return true;
                    }
                    break;

                // SELECT GRID passes with any parameters.
                case 0x7d:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_GRID))
                    {
                        return true;
                    }
                    break;

                // Slot 4 may be TYPE_H or TYPE_Q.
                case 0x7e:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROFILE)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_H) || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_Q)))
                    {
                        return true;
                    }
                    break;

                // REVOLVE CONTOUR passes with any parameters.
                case 0x7f:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_REVOLVE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR))
                    {
                        return true;
                    }
                    break;

                // CREATE LINK needs NBT in slot 6.
                case 0x80:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NBT))
                    {
                        return true;
                    }
                    break;

                case 0x81:
                    // Only slot 22 is tested beyond the keyword pair. Kind 130 below accepts the
                    // same keyword pair with no parameter check.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CABLE_BLOCKMODEL)) && (iprTable[22].refNr == (int)macro_code_parameter.MACRO_CTR120))
                    {
                        return true;
                    }
                    break;

                // 130 equals 0x82. This kind accepts every statement that kind 0x81 accepts, and
                // also those with any other value in slot 22.
                case 130:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CABLE_BLOCKMODEL))
                    {
                        return true;
                    }
                    break;

                // This is the same test as the first alternative of kind 0x41.
                case 0x83:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE)) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[8].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    break;

                // There is no case for 0x84, so that kind takes the default path. Here slot 6 may
                // be NORMAL or BENDING, and slot 4 is not read.
                case 0x85:
                    // Slots 8 and 10 must both hold 3148.
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_BENDING))) && ((iprTable[8].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT)))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x86 and 0x94 hold the same test, CREATE LINK NORMAL SELECTION, and each
                // must be edited on its own.
                case 0x86:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // SET PROPERTY C_LINK needs CTR120 in slot 8. Kind 50 takes CTR120 or E_MODUL for
                // the group forms.
                case 0x87:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROPERTY)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_C_LINK)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120))
                    {
                        return true;
                    }
                    break;

                // SET VALUE E_MODUL passes without the "=" test on slot 5 or any later slot, while
                // kind 0x19 requires both.
                case 0x88:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_E_MODUL))
                    {
                        return true;
                    }
                    break;

                // CREATE CONSTRAINT_MOVEMENT passes with any parameters.
                case 0x89:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONSTRAINT_MOVEMENT))
                    {
                        return true;
                    }
                    break;

                // There is no case for 0x8a, so that kind takes the default path. This kind is the
                // same test as the first alternative of kind 0x55.
                case 0x8b:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_IMPORT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_CONTOUR_LINE_ARC)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_FILENAME))
                    {
                        return true;
                    }
                    break;

                // 140 equals 0x8c. CREATE ROLLERCHAIN passes with any parameters.
                case 140:
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_ROLLERCHAIN))
                    {
                        return true;
                    }
                    break;

                // This is the test of kind 0x10 with DEFLECTED_MODE or STRAIGHT_MODE required in
                // slot 14.
                case 0x8d:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_CTR120))) && ((iprTable[14].refNr == (int)macro_code_parameter.MACRO_DEFLECTED_MODE) || (iprTable[14].refNr == (int)macro_code_parameter.MACRO_STRAIGHT_MODE)))
                    {
                        return true;
                    }
                    break;

                // Slot 8 is skipped between SCREEN_WORLD in slot 6 and REAL_WORLD in slot 10.
                case 0x8e:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_SET) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_VALUE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_MODEL_SCALE)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_SCREEN_WORLD)) && (iprTable[10].refNr == (int)macro_code_parameter.MACRO_REAL_WORLD))
                    {
                        return true;
                    }
                    break;

                // All four entries are fixed: CREATE SPRING with LEAF in slot 4 and STANDARD in
                // slot 6.
                case 0x8f:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SPRING)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_LEAF)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_STANDARD))
                    {
                        return true;
                    }
                    break;

                case 0x90:
                    // Slot 4 may match either on its code character 'o' or on refNr 3227. The
                    // other two alternatives do not read slot 4 at all.
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) || (iprTable[1].refNr == (int)macro_code_command.MACRO_MOVE)) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && ((iprTable[4].code == 'o') || (iprTable[4].refNr == (int)macro_code_parameter.MACRO_SELECTION))) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    // The group and supergroup forms here do not read slot 4, unlike kind 0x25, so
                    // TRANSLATE OBJECTGROUP passes with any slot 4 and RELATIVE in slot 6.
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTGROUP)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_TRANSLATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECTSUPERGROUP)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_ABSOLUTE) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_RELATIVE)))
                    {
                        return true;
                    }
                    break;

                // Slot 8 must be MATHEMATICAL and is tested before slot 6, which may be TENSION or
                // COMPRESSION, so two statements pass.
                case 0x91:
                    if (((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_SPRING)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_HELICAL)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_MATHEMATICAL)) && ((iprTable[6].refNr == (int)macro_code_parameter.MACRO_TENSION) || (iprTable[6].refNr == (int)macro_code_parameter.MACRO_COMPRESSION)))
                    {
                        return true;
                    }
                    break;

                // CREATE PROFILE needs TYPE_CYLINDER_TUBE in slot 4.
                case 0x92:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_PROFILE)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_TYPE_CYLINDER_TUBE))
                    {
                        return true;
                    }
                    break;

                case 0x93:
                    if (((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT)) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_POINT))
                    {
                        return true;
                    }
                    break;

                case 0x94:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_LINK)) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_NORMAL)) && (iprTable[8].refNr == (int)macro_code_parameter.MACRO_SELECTION))
                    {
                        return true;
                    }
                    break;

                // LAST_OBJECT is required in both slot 4 and slot 6. Slot 8 is skipped, and slot
                // 10 takes TRUE or FALSE.
                case 0x95:
                    if ((((iprTable[1].refNr == (int)macro_code_command.MACRO_CREATE) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_IACT_RULE)) && ((iprTable[4].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT) && (iprTable[6].refNr == (int)macro_code_parameter.MACRO_LAST_OBJECT))) && ((iprTable[10].refNr == (int)macro_code_parameter.MACRO_TRUE) || (iprTable[10].refNr == (int)macro_code_parameter.MACRO_FALSE)))
                    {
                        return true;
                    }
                    break;

                // 150 equals 0x96, the highest kind with a case.
                case 150:
                    // SELECT OBJECT (NAME, "name")
                    if ((iprTable[1].refNr == (int)macro_code_command.MACRO_SELECT) && (iprTable[2].refNr == (int)macro_code_qualifier.MACRO_OBJECT) && (iprTable[4].refNr == (int)macro_code_parameter.MACRO_NAME))
                    {
                        return true;
                    }
                    break;

                // Any idx without a case shows a message box on the UI thread and then returns
                // false, so an unlisted kind is always reported as invalid. A new statement kind
                // needs its own case here.
                default:
                    // MessageBox.Show is modal, so the call does not return until the user closes
                    // the box. A caller that tests several unknown kinds sees one box for each.
                    MessageBox.Show("unimplemented case in function 'Macro_Syntax_TestParameters()'");
                    // After the message, control leaves the switch and reaches the shared return
                    // false, the same result as a statement that fails its alternatives.
                    break;
            }
            // This is reached when a case finds no matching alternative, and after the message for
            // an unknown idx.
            return false;
        }
    }
}
