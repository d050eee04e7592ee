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
                case 1:
                    // Kind 1 accepts two fixed pairs of slot 1 and slot 2 and looks at no
                    // parameters.
                    if ((iprTable[1].refNr == 1015) && (iprTable[2].refNr == 2002))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1020) && (iprTable[2].refNr == 2029))
                    {
                        return true;
                    }
                    break;

                case 2:
                    if ((iprTable[1].refNr == 1004) && (iprTable[2].refNr == 1032))
                    {
                        return true;
                    }
                    break;

                case 3:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2018))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1007) && (iprTable[2].refNr == 2018))
                    {
                        return true;
                    }
                    break;

                case 4:
                    // From kind 4 on, a pair of slot 1 and slot 2 is also tied to allowed values
                    // in slot 4. An alternative written as (a || b) on slot 4 accepts either value
                    // with the same slot 1 and slot 2 pair.
                    if (((iprTable[1].refNr == 1027) && (iprTable[2].refNr == 2018)) && ((iprTable[4].refNr == 3227) || (iprTable[4].refNr == 3005)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && ((iprTable[4].refNr == 3178) || (iprTable[4].refNr == 3179)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1039) && (iprTable[2].refNr == 2003)) && (iprTable[4].refNr == 3005))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && ((iprTable[4].refNr == 3148) || (iprTable[4].refNr == 3005)))
                    {
                        return true;
                    }
                    // This nested block shares its slot 1 test between two slot 2 and slot 4
                    // pairs. It accepts exactly what two flat conditions would accept. The flat
                    // alternatives for the same slot 1 value follow below.
                    if (iprTable[1].refNr == 1007)
                    {
                        if ((iprTable[2].refNr == 2018) && (iprTable[4].refNr == 3227))
                        {
                            return true;
                        }
                        if ((iprTable[2].refNr == 2028) && (iprTable[4].refNr == 3192))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == 1007) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3227))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1057) && (iprTable[2].refNr == 2018)) && (iprTable[4].refNr == 3005))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1007) && (iprTable[2].refNr == 2002)) && (iprTable[4].refNr == 3227))
                    {
                        return true;
                    }
                    // COPY, CUT, PASTE OBJECT (SELECTION)
                    if (((iprTable[1].refNr == 1011) || (iprTable[1].refNr == 1013) || (iprTable[1].refNr == 1037)) && (iprTable[2].refNr == 2033) && (iprTable[4].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 5:
                    // Kind 5 tests slot 6 rather than slot 4. The first three alternatives differ
                    // only in slot 2 and share the same two allowed slot 6 values; the first also
                    // takes MOVE for TRANSLATE.
                    if ((((iprTable[1].refNr == 1055) || (iprTable[1].refNr == 1034)) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2034)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2035)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && ((iprTable[6].refNr == 3171) || (iprTable[6].refNr == 3038)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[6].refNr == 3038))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3252) || (iprTable[6].refNr == 3253)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1026) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3054))
                    {
                        return true;
                    }
                    break;

                case 6:
                    // All five slots 1, 2, 6, 8 and 10 must match together. Only slot 8 offers a
                    // choice of two values.
                    if (((((iprTable[1].refNr == 1053) && (iprTable[2].refNr == 2014)) && (iprTable[6].refNr == 3227)) && (iprTable[10].refNr == 3036)) && ((iprTable[8].refNr == 3206) || (iprTable[8].refNr == 3152)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[6].refNr == 3032)) && (iprTable[8].refNr == 3240)) && ((iprTable[10].refNr == 3199) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[6].refNr == 3032)) && (iprTable[8].refNr == 3240)) && ((iprTable[10].refNr == 3199) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3213)) && ((iprTable[8].refNr == 3227) && (iprTable[10].refNr == 3098)))
                    {
                        return true;
                    }
                    break;

                case 7:
                    if ((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2033))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2034))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2035))
                    {
                        return true;
                    }
                    break;

                case 8:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3151))
                    {
                        return true;
                    }
                    break;

                case 9:
                    // Slot 1 and slot 2 are fixed, and any one of four slot 6 values is accepted.
                    // A slot 6 value outside this list falls through to break and returns false.
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033))
                    {
                        if (iprTable[6].refNr == 3060)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == 3267)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == 3269)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == 3041)
                        {
                            return true;
                        }
                    }
                    break;

                case 10:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2018))
                    {
                        if (iprTable[6].refNr == 3012)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == 3013)
                        {
                            return true;
                        }
                    }
                    break;

                case 11:
                    // Kind 11 has two unrelated shapes. One is a fixed triple. The other fixes
                    // slot 1 and slot 2 and allows two slot 6 values.
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3060))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1003) && (iprTable[2].refNr == 2034))
                    {
                        if (iprTable[6].refNr == 3146)
                        {
                            return true;
                        }
                        if (iprTable[6].refNr == 3147)
                        {
                            return true;
                        }
                    }
                    break;

                case 12:
                    if ((iprTable[1].refNr == 1031) && (iprTable[2].refNr == 2023))
                    {
                        return true;
                    }
                    break;

                case 13:
                    // Kind 13 groups its alternatives by the slot 2 value. Inside each group, a
                    // slot 6 value decides which slot 8 values are allowed. For example, with slot
                    // 2 equal to 2047 and slot 6 equal to 3137, slot 8 may be 3004, 3198 or 3187.
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047))
                    {
                        if ((iprTable[6].refNr == 3117) && (iprTable[8].refNr == 3146))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3244) && (iprTable[8].refNr == 3147))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3137) && (((iprTable[8].refNr == 3004) || (iprTable[8].refNr == 3198)) || (iprTable[8].refNr == 3187)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3134) && (((iprTable[8].refNr == 3138) || (iprTable[8].refNr == 3132)) || (iprTable[8].refNr == 3005)))
                        {
                            return true;
                        }
                        // Any of these seven slot 6 values is accepted, as long as slot 8 is 3266
                        // or 3101.
                        if (((((iprTable[6].refNr == 3230) || (iprTable[6].refNr == 3292)) || ((iprTable[6].refNr == 3290) || (iprTable[6].refNr == 3294))) || (((iprTable[6].refNr == 3157) || (iprTable[6].refNr == 3112)) || (iprTable[6].refNr == 3096))) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027))
                    {
                        if ((iprTable[6].refNr == 3137) && (((iprTable[8].refNr == 3004) || (iprTable[8].refNr == 3198)) || (iprTable[8].refNr == 3187)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3230) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3244) && (iprTable[8].refNr == 3147))
                        {
                            return true;
                        }
                        // This is the only alternative in kind 13 that also reads slot 10. Here
                        // 3146 sits in slot 6, and the 3244 and 3147 pair moves up to slots 8 and
                        // 10.
                        if (((iprTable[6].refNr == 3146) && (iprTable[8].refNr == 3244)) && (iprTable[10].refNr == 3147))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062))
                    {
                        if ((iprTable[6].refNr == 3137) && (((iprTable[8].refNr == 3004) || (iprTable[8].refNr == 3198)) || (iprTable[8].refNr == 3187)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3230) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    break;

                case 14:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047))
                    {
                        // Any one of nine slot 6 values is accepted. The block below allows the
                        // same list for slot 2 values 2027 and 2062.
                        if ((((iprTable[6].refNr == 3068) || (iprTable[6].refNr == 3158)) || ((iprTable[6].refNr == 3030) || (iprTable[6].refNr == 3031))) || (((iprTable[6].refNr == 3037) || (iprTable[6].refNr == 3026)) || ((iprTable[6].refNr == 3117) || (iprTable[6].refNr == 3244) || (iprTable[6].refNr == 3254))))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1046) && ((iprTable[2].refNr == 2027) || (iprTable[2].refNr == 2062)))
                    {
                        if ((((iprTable[6].refNr == 3068) || (iprTable[6].refNr == 3158)) || ((iprTable[6].refNr == 3030) || (iprTable[6].refNr == 3031))) || (((iprTable[6].refNr == 3037) || (iprTable[6].refNr == 3026)) || ((iprTable[6].refNr == 3117) || (iprTable[6].refNr == 3244) || (iprTable[6].refNr == 3254))))
                        {
                            return true;
                        }
                    }
                    break;

                case 15:
                    // Slot 10 must be 3098 in all three branches. Only slot 6 varies, among 3214,
                    // 3212 and 3213. Kind 0x20 below has the same test.
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((((iprTable[6].refNr == 3214) && (iprTable[10].refNr == 3098)) || ((iprTable[6].refNr == 3212) && (iprTable[10].refNr == 3098))) || ((iprTable[6].refNr == 3213) && (iprTable[10].refNr == 3098))))
                    {
                        return true;
                    }
                    break;

                case 0x10:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184)) && (iprTable[8].refNr == 3057))
                    {
                        return true;
                    }
                    break;

                case 0x11:
                    if ((iprTable[1].refNr == 1017) && (iprTable[2].refNr == 2029))
                    {
                        return true;
                    }
                    // RUN SIMULATION (time), SAVE MODEL ("file"), OPEN MODEL ("file")
                    if ((iprTable[1].refNr == 1043) && (iprTable[2].refNr == 2056))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1044) || (iprTable[1].refNr == 1036)) && (iprTable[2].refNr == 2032) && (iprTable[4].code == 'B'))
                    {
                        return true;
                    }
                    break;

                case 0x12:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3204))
                    {
                        return true;
                    }
                    break;

                case 0x13:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184)) && ((iprTable[8].refNr == 3016) && (iprTable[10].refNr == 3057)))
                    {
                        return true;
                    }
                    break;

                case 20:
                    if (iprTable[1].refNr == 1042)
                    {
                        if (iprTable[2].refNr == 2033)
                        {
                            return true;
                        }
                        if (iprTable[2].refNr == 2034)
                        {
                            return true;
                        }
                        if (iprTable[2].refNr == 2035)
                        {
                            return true;
                        }
                    }
                    break;

                case 0x15:
                    if ((((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3217)) && (iprTable[6].refNr == 3202))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2009)) && (iprTable[4].refNr == 3197)) && ((iprTable[6].refNr == 3053) || (iprTable[6].refNr == 3067)))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x16 and 0x17 share one label group, so they accept exactly the same
                // combinations. Changing one changes both.
                case 0x16:
                case 0x17:
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3233))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2034)) && (iprTable[4].refNr == 3146))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2035)) && (iprTable[4].refNr == 3147))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2045)) && (iprTable[4].refNr == 3274))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x18:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (((iprTable[6].refNr == 3184) && (iprTable[8].refNr == 3227)) || ((iprTable[6].refNr == 3018) && (iprTable[8].refNr == 3227))))
                    {
                        return true;
                    }
                    break;

                case 0x19:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064))
                    {
                        // Slot 5 holds an operator term rather than a reference. It is compared as
                        // a string, so it must be exactly "=".
                        if ((((iprTable[4].refNr == 3088) && (iprTable[5].term == "=")) && (iprTable[8].refNr == 3244)) && (iprTable[10].refNr == 3147))
                        {
                            return true;
                        }
                        if ((((iprTable[4].refNr == 3019) && (iprTable[5].term == "=")) && (iprTable[8].refNr == 3244)) && (iprTable[10].refNr == 3147))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x1a:
                    if ((iprTable[1].refNr == 1046) && ((iprTable[2].refNr == 2027) || (iprTable[2].refNr == 2062)))
                    {
                        // Slot 6 must be 3032. Slots 8 and 10 then form any pair from {3241, 3243}
                        // × {3002, 3234}, which gives four accepted combinations.
                        if ((iprTable[6].refNr == 3032) && ((((iprTable[8].refNr == 3241) && (iprTable[10].refNr == 3002)) || ((iprTable[8].refNr == 3243) && (iprTable[10].refNr == 3002))) || (((iprTable[8].refNr == 3241) && (iprTable[10].refNr == 3234)) || ((iprTable[8].refNr == 3243) && (iprTable[10].refNr == 3234)))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x1b:
                    // Here the "=" term in slot 5 is required before slot 4 is looked at at all.
                    // Slot 4 may then be any of eight values.
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[5].term == "="))
                    {
                        if ((((iprTable[4].refNr == 3027) || (iprTable[4].refNr == 3028)) || ((iprTable[4].refNr == 3086) || (iprTable[4].refNr == 3029))) || (((iprTable[4].refNr == 3113) || (iprTable[4].refNr == 3033)) || ((iprTable[4].refNr == 3291) || (iprTable[4].refNr == 3167))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x1c:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2059))
                    {
                        if ((((iprTable[4].refNr == 3107) || (iprTable[4].refNr == 3112)) || (iprTable[4].refNr == 3290)) && ((iprTable[6].refNr == 3194) || (iprTable[6].refNr == 3193)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2044))
                    {
                        if (((iprTable[4].refNr == 3124) || (iprTable[4].refNr == 3127)) && ((iprTable[6].refNr == 3266) || (iprTable[6].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    // Slot 2 may be any of three values. Slot 4 must be 3227, and slot 6 must be
                    // 3266 or 3101.
                    if ((iprTable[1].refNr == 1003) && (((iprTable[2].refNr == 2033) || (iprTable[2].refNr == 2006)) || (iprTable[2].refNr == 2060)))
                    {
                        if ((iprTable[4].refNr == 3227) && ((iprTable[6].refNr == 3266) || (iprTable[6].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1019) && (iprTable[2].refNr == 2033))
                    {
                        if (((iprTable[4].refNr == 3227) || (iprTable[4].refNr == 3005)) && (((iprTable[6].refNr == 3130) || (iprTable[6].refNr == 3266)) || (iprTable[6].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x1d:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2020)) && (iprTable[4].refNr == 3114))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1056) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 30:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2044)) && (((iprTable[4].refNr == 3122) || (iprTable[4].refNr == 3123)) || (iprTable[4].refNr == 3128)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2055)) && (iprTable[4].refNr == 3226))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3037))
                    {
                        return true;
                    }
                    break;

                case 0x1f:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2018)) && (((iprTable[6].refNr == 3215) || (iprTable[6].refNr == 3205)) || (iprTable[6].refNr == 3206)))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1046) && ((iprTable[2].refNr == 2047) && (iprTable[6].refNr == 3182)))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1054) && ((iprTable[2].refNr == 2018) && (iprTable[6].refNr == 3153)))
                    {
                        return true;
                    }
                    break;

                case 0x20:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((((iprTable[6].refNr == 3214) && (iprTable[10].refNr == 3098)) || ((iprTable[6].refNr == 3212) && (iprTable[10].refNr == 3098))) || ((iprTable[6].refNr == 3213) && (iprTable[10].refNr == 3098))))
                    {
                        return true;
                    }
                    break;

                case 0x21:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3235) || (iprTable[6].refNr == 3197)))
                    {
                        return true;
                    }
                    break;

                case 0x22:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047))
                    {
                        // Slot 6 picks the list of allowed values for slot 8 and slot 10. For
                        // 3222, slot 8 must come from three values and slot 10 must be 3266 or
                        // 3101. For 3032 with slot 8 equal to 3196, slot 10 may be any of four
                        // values.
                        if (((iprTable[6].refNr == 3222) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306))) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                        {
                            return true;
                        }
                        if (((iprTable[6].refNr == 3032) && (iprTable[8].refNr == 3196)) && (((iprTable[10].refNr == 3185) || (iprTable[10].refNr == 3021)) || ((iprTable[10].refNr == 3039) || (iprTable[10].refNr == 3229))))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[6].refNr == 3032))
                    {
                        if ((iprTable[8].refNr == 3278) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == 3196) && (((iprTable[10].refNr == 3185) || (iprTable[10].refNr == 3021)) || ((iprTable[10].refNr == 3039) || (iprTable[10].refNr == 3229))))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[6].refNr == 3032))
                    {
                        if ((iprTable[8].refNr == 3278) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == 3196) && (((iprTable[10].refNr == 3185) || (iprTable[10].refNr == 3021)) || ((iprTable[10].refNr == 3039) || (iprTable[10].refNr == 3229))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x23:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (((iprTable[6].refNr == 3184) || (iprTable[6].refNr == 3018)) || (iprTable[6].refNr == 3250)))
                    {
                        return true;
                    }
                    break;

                case 0x24:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3054) || (iprTable[6].refNr == 3201)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1034) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    break;

                case 0x25:
                    if (iprTable[1].refNr == 1055)
                    {
                        if (((iprTable[2].refNr == 2034) && (iprTable[4].refNr == 3146)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                        {
                            return true;
                        }
                        if (((iprTable[2].refNr == 2035) && (iprTable[4].refNr == 3147)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                        {
                            return true;
                        }
                    }
                    if ((((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3204)) && (iprTable[6].refNr == 3005))
                    {
                        return true;
                    }
                    break;

                case 0x26:
                    // Slot 2 may be 2047, 2027 or 2062. All six inner alternatives then apply to
                    // each of them in the same way.
                    if ((iprTable[1].refNr == 1046) && (((iprTable[2].refNr == 2047) || (iprTable[2].refNr == 2027)) || (iprTable[2].refNr == 2062)))
                    {
                        if ((iprTable[6].refNr == 3032) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || ((iprTable[8].refNr == 3250) || (iprTable[8].refNr == 3160))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3025) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || (iprTable[8].refNr == 3250)))
                        {
                            return true;
                        }
                        if ((((iprTable[6].refNr == 3105) || (iprTable[6].refNr == 3288)) || (iprTable[6].refNr == 3011)) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3020) && ((iprTable[8].refNr == 3223) || (iprTable[8].refNr == 3099)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3136) && ((iprTable[8].refNr == 3089) || (iprTable[8].refNr == 3203)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3171) && (iprTable[8].refNr == 3100))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x27:
                    // This is the only check against the "-" term in slot 5. It is a plain string
                    // comparison.
                    if ((((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3148)) && (iprTable[5].term == "-"))
                    {
                        return true;
                    }
                    break;

                case 40:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (((iprTable[6].refNr == 3032) || (iprTable[6].refNr == 3025)) || (iprTable[6].refNr == 3170)))
                    {
                        return true;
                    }
                    break;

                case 0x29:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2045)) && (iprTable[4].refNr == 3275))
                    {
                        return true;
                    }
                    break;

                case 0x2a:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027))
                    {
                        // In kinds 0x2a to 0x36, slot 2 value 2027 goes with slot 4 value 3146,
                        // and 2062 goes with 3147. Each of the two blocks checks its own pairing
                        // before testing the later slots.
                        if (((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3244)) && (iprTable[8].refNr == 3147))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3244)) && (iprTable[8].refNr == 3147))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3137)) && (((iprTable[8].refNr == 3004) || (iprTable[8].refNr == 3198)) || (iprTable[8].refNr == 3187)))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3230)) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062))
                    {
                        if (((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3137)) && (((iprTable[8].refNr == 3004) || (iprTable[8].refNr == 3198)) || (iprTable[8].refNr == 3187)))
                        {
                            return true;
                        }
                        if (((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3230)) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x2b:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && ((((iprTable[6].refNr == 3184) || (iprTable[6].refNr == 3018)) || (iprTable[6].refNr == 3250)) && (iprTable[8].refNr == 3016)))
                    {
                        return true;
                    }
                    break;

                case 0x2c:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146)) && ((((iprTable[6].refNr == 3068) || (iprTable[6].refNr == 3037)) || ((iprTable[6].refNr == 3030) || (iprTable[6].refNr == 3031))) || (iprTable[6].refNr == 3305)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147)) && ((((iprTable[6].refNr == 3068) || (iprTable[6].refNr == 3037)) || ((iprTable[6].refNr == 3030) || (iprTable[6].refNr == 3031))) || (iprTable[6].refNr == 3305)))
                    {
                        return true;
                    }
                    break;

                case 0x2d:
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && ((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3032))) && ((iprTable[8].refNr == 3241) || (iprTable[8].refNr == 3243))) && ((iprTable[10].refNr == 3234) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && ((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3032))) && ((iprTable[8].refNr == 3241) || (iprTable[8].refNr == 3243))) && ((iprTable[10].refNr == 3234) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    break;

                case 0x2e:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && ((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3032)))
                    {
                        if ((iprTable[8].refNr == 3196) && (((iprTable[10].refNr == 3185) || (iprTable[10].refNr == 3021)) || ((iprTable[10].refNr == 3039) || (iprTable[10].refNr == 3229))))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == 3278) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && ((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3032)))
                    {
                        if ((iprTable[8].refNr == 3196) && (((iprTable[10].refNr == 3185) || (iprTable[10].refNr == 3021)) || ((iprTable[10].refNr == 3039) || (iprTable[10].refNr == 3229))))
                        {
                            return true;
                        }
                        if ((iprTable[8].refNr == 3278) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                        {
                            return true;
                        }
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2059)) && (iprTable[4].refNr == 3019)) && ((iprTable[6].refNr == 3194) || (iprTable[6].refNr == 3193))) && ((iprTable[8].refNr == 3244) && (iprTable[10].refNr == 3147)))
                    {
                        return true;
                    }
                    // Slots 8 and 10 accept the same three values independently of each other, so
                    // they may be equal. For example, 3244 in both slots is accepted.
                    if (((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2028)) && (iprTable[4].refNr == 3227)) && ((iprTable[6].refNr == 3266) || (iprTable[6].refNr == 3101))) && ((((iprTable[8].refNr == 3232) || (iprTable[8].refNr == 3117)) || (iprTable[8].refNr == 3244)) && (((iprTable[10].refNr == 3232) || (iprTable[10].refNr == 3117)) || (iprTable[10].refNr == 3244))))
                    {
                        return true;
                    }
                    break;

                case 0x2f:
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146)) && ((iprTable[6].refNr == 3032) && (iprTable[8].refNr == 3240))) && ((iprTable[10].refNr == 3199) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147)) && ((iprTable[6].refNr == 3032) && (iprTable[8].refNr == 3240))) && ((iprTable[10].refNr == 3199) || (iprTable[10].refNr == 3002)))
                    {
                        return true;
                    }
                    break;

                case 0x30:
                    // Kinds 0x30, 0x33, 0x34 and 0x35 read a single far slot for the last check.
                    // The slots used are 30, macroParamSize, 38 and 20. The table must reach that
                    // index for the kind being tested.
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2068)) && (((iprTable[30].refNr == 3057) || (iprTable[30].refNr == 3058)) || (iprTable[30].refNr == 3064)))
                    {
                        return true;
                    }
                    break;

                case 0x31:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && ((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3032))) && ((iprTable[8].refNr == 3057) || (iprTable[8].refNr == 3088)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && ((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3032))) && ((iprTable[8].refNr == 3057) || (iprTable[8].refNr == 3088)))
                    {
                        return true;
                    }
                    break;

                case 50:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[6].refNr == 3032)) && ((iprTable[8].refNr == 3057) || (iprTable[8].refNr == 3088)))
                    {
                        return true;
                    }
                    // Only this alternative does not test slot 1. It is decided by slots 2, 6 and
                    // 8 alone.
                    if (((iprTable[2].refNr == 2062) && (iprTable[6].refNr == 3032)) && ((iprTable[8].refNr == 3057) || (iprTable[8].refNr == 3088)))
                    {
                        return true;
                    }
                    break;

                case 0x33:
                    // The slot read here is given by the field macroParamSize, not by a fixed
                    // number. Its value at the time of the call decides which entry is compared.
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2063)) && (((iprTable[macroParamSize].refNr == 3057) || (iprTable[macroParamSize].refNr == 3058)) || (iprTable[macroParamSize].refNr == 3064)))
                    {
                        return true;
                    }
                    break;

                case 0x34:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2067)) && (((iprTable[38].refNr == 3057) || (iprTable[38].refNr == 3058)) || (iprTable[38].refNr == 3064)))
                    {
                        return true;
                    }
                    break;

                case 0x35:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2069)) && (((iprTable[20].refNr == 3057) || (iprTable[20].refNr == 3058)) || (iprTable[20].refNr == 3064)))
                    {
                        return true;
                    }
                    break;

                case 0x36:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146))
                    {
                        if ((iprTable[6].refNr == 3032) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || ((iprTable[8].refNr == 3250) || (iprTable[8].refNr == 3160))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3025) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || (iprTable[8].refNr == 3250)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3288) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                        {
                            return true;
                        }
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147))
                    {
                        if ((iprTable[6].refNr == 3032) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || ((iprTable[8].refNr == 3250) || (iprTable[8].refNr == 3160))))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3025) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || (iprTable[8].refNr == 3250)))
                        {
                            return true;
                        }
                        if ((iprTable[6].refNr == 3288) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x37:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3183))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3204))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1009) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3220))
                    {
                        return true;
                    }
                    break;

                case 0x38:
                    if (((iprTable[1].refNr == 1041) && (iprTable[2].refNr == 2054)) && (iprTable[6].refNr == 3227))
                    {
                        return true;
                    }
                    // Only this alternative does not test slot 1. Any slot 1 value is accepted
                    // when slot 2 is 2012 and slot 6 is 3227.
                    if ((iprTable[2].refNr == 2012) && (iprTable[6].refNr == 3227))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1019) && (iprTable[2].refNr == 2033)) && (((iprTable[6].refNr == 3130) || (iprTable[6].refNr == 3266)) || (iprTable[6].refNr == 3101)))
                    {
                        return true;
                    }
                    break;

                case 0x39:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3251))
                    {
                        return true;
                    }
                    break;

                case 0x3a:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (((iprTable[6].refNr == 3054) || (iprTable[6].refNr == 3041)) || (iprTable[6].refNr == 3267)))
                    {
                        return true;
                    }
                    break;

                case 0x3b:
                    if ((iprTable[1].refNr == 1046) && ((iprTable[2].refNr == 2027) || (iprTable[2].refNr == 2062)))
                    {
                        // Slot 12 is needed only for this kind and for 0x44. It must be 3005 or
                        // 3103, on top of the slot 6, 8 and 10 rules.
                        if (((iprTable[6].refNr == 3222) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306))) && (((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)) && ((iprTable[12].refNr == 3005) || (iprTable[12].refNr == 3103))))
                        {
                            return true;
                        }
                    }
                    break;

                case 60:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3277))
                    {
                        return true;
                    }
                    break;

                // Kinds 0x3d and 0x79 share one label group. Both accept any statement whose slot
                // 1 is 1012 and slot 2 is 2007, whatever the parameters are.
                case 0x3d:
                case 0x79:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2007))
                    {
                        return true;
                    }
                    break;

                case 0x3e:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1007) && (iprTable[2].refNr == 2033))
                    {
                        return true;
                    }
                    break;

                case 0x3f:
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && ((iprTable[4].refNr == 3204) || (iprTable[4].refNr == 3038)))
                    {
                        return true;
                    }
                    break;

                case 0x40:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[5].term == "=")) && (iprTable[6].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x41:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2028)) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1003) && (iprTable[2].refNr == 2036)) && (((iprTable[8].refNr == 3057) || (iprTable[8].refNr == 3058)) || (iprTable[8].refNr == 3064)))
                    {
                        return true;
                    }
                    break;

                case 0x42:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3060))
                    {
                        return true;
                    }
                    break;

                case 0x43:
                    if ((iprTable[1].refNr == 1021) && (iprTable[2].refNr == 2052))
                    {
                        return true;
                    }
                    break;

                case 0x44:
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && ((iprTable[4].refNr == 3146) && (iprTable[6].refNr == 3222))) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306))) && (((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)) && ((iprTable[12].refNr == 3005) || (iprTable[12].refNr == 3103))))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && ((iprTable[4].refNr == 3147) && (iprTable[6].refNr == 3222))) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306))) && (((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)) && ((iprTable[12].refNr == 3005) || (iprTable[12].refNr == 3103))))
                    {
                        return true;
                    }
                    break;

                case 0x45:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184)) && (iprTable[8].refNr == 3016))
                    {
                        return true;
                    }
                    break;

                case 70:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3268))
                    {
                        return true;
                    }
                    break;

                case 0x47:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2013))
                    {
                        return true;
                    }
                    break;

                case 0x48:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2013)) && (iprTable[6].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x49:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2012))
                    {
                        return true;
                    }
                    break;

                case 0x4a:
                    if ((iprTable[1].refNr == 1012) && ((iprTable[2].refNr == 2018) && (iprTable[6].refNr == 3036)))
                    {
                        return true;
                    }
                    break;

                case 0x4b:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3169))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1026) && (iprTable[2].refNr == 2033)) && (iprTable[6].refNr == 3054))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2033)) && ((iprTable[6].refNr == 3235) || (iprTable[6].refNr == 3197)))
                    {
                        return true;
                    }
                    break;

                case 0x4c:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2022))
                    {
                        return true;
                    }
                    break;

                case 0x4d:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184))
                    {
                        return true;
                    }
                    break;

                case 0x4e:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2009)) && (iprTable[4].refNr == 3197)) && ((iprTable[6].refNr == 3067) || (iprTable[6].refNr == 3053)))
                    {
                        return true;
                    }
                    break;

                case 0x4f:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2015))
                    {
                        return true;
                    }
                    break;

                case 80:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2019))
                    {
                        return true;
                    }
                    break;

                case 0x51:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2022)) && (iprTable[6].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x52:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2028)) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101))) && ((((iprTable[10].refNr == 3232) || (iprTable[10].refNr == 3117)) || (iprTable[10].refNr == 3244)) && (((iprTable[12].refNr == 3232) || (iprTable[12].refNr == 3117)) || (iprTable[12].refNr == 3244))))
                    {
                        return true;
                    }
                    break;

                case 0x53:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184))
                    {
                        return true;
                    }
                    break;

                case 0x54:
                    if ((((iprTable[1].refNr == 1014) && (iprTable[2].refNr == 2026)) && (iprTable[6].refNr == 3006)) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                    {
                        return true;
                    }
                    // Slot 1 is compared with the field macro_maxLine here, not with a fixed
                    // reference number.
                    if ((((iprTable[1].refNr == macro_maxLine) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3227)) && (iprTable[8].refNr == 3115))
                    {
                        return true;
                    }
                    break;

                case 0x55:
                    if (((iprTable[1].refNr == 1028) && (iprTable[2].refNr == 2013)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1028) && (iprTable[2].refNr == 2010)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1028) && (iprTable[2].refNr == 2039)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    break;

                case 0x56:
                    if (((iprTable[1].refNr == 1054) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3043))
                    {
                        return true;
                    }
                    break;

                case 0x57:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3174))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[6].refNr == 3174))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[6].refNr == 3174))
                    {
                        return true;
                    }
                    break;

                case 0x58:
                    if ((((iprTable[1].refNr == 1023) && (iprTable[2].refNr == 2026)) && (iprTable[4].refNr == 3227)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146)) && (iprTable[6].refNr == 3174))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147)) && (iprTable[6].refNr == 3174))
                    {
                        return true;
                    }
                    break;

                case 0x59:
                    if ((iprTable[1].refNr == 1025) && (iprTable[2].refNr == 2033))
                    {
                        return true;
                    }
                    break;

                case 0x5a:
                    if (((iprTable[1].refNr == 1028) && (iprTable[2].refNr == 2026)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    break;

                case 0x5b:
                    if (((iprTable[1].refNr == 1034) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3173))
                    {
                        return true;
                    }
                    break;

                case 0x5c:
                    if ((((iprTable[1].refNr == 1034) && (iprTable[2].refNr == 2018)) && (iprTable[4].refNr == 3227)) && (iprTable[6].refNr == 3173))
                    {
                        return true;
                    }
                    break;

                case 0x5d:
                    if ((iprTable[1].refNr == 1042) && (iprTable[2].refNr == 2026))
                    {
                        return true;
                    }
                    break;

                case 0x5e:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2022))
                    {
                        return true;
                    }
                    break;

                case 0x5f:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2030))
                    {
                        return true;
                    }
                    break;

                case 0x60:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2030))
                    {
                        return true;
                    }
                    break;

                case 0x61:
                    // The two branches differ only in slot 12, which must be 3266 or 3101. Slot 6
                    // must be 3112 in both, and slots 8 and 10 are not read.
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3266)) || ((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3101))))
                    {
                        return true;
                    }
                    break;

                case 0x62:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146)) && (((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3266)) || ((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3101))))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147)) && (((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3266)) || ((iprTable[6].refNr == 3112) && (iprTable[12].refNr == 3101))))
                    {
                        return true;
                    }
                    break;

                case 0x63:
                    // Slot 6 must be 3290, and slot 20 must be 3266 or 3101. The slots between
                    // them are not read.
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3266)) || ((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3101))))
                    {
                        return true;
                    }
                    break;

                case 100:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2027)) && (iprTable[4].refNr == 3146)) && (((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3266)) || ((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3101))))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2062)) && (iprTable[4].refNr == 3147)) && (((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3266)) || ((iprTable[6].refNr == 3290) && (iprTable[20].refNr == 3101))))
                    {
                        return true;
                    }
                    break;

                case 0x65:
                    if ((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2037))
                    {
                        return true;
                    }
                    break;

                case 0x66:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (((iprTable[6].refNr == 3143) && (iprTable[8].refNr == 3266)) || ((iprTable[6].refNr == 3143) && (iprTable[8].refNr == 3101))))
                    {
                        return true;
                    }
                    break;

                case 0x67:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3007)) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                    {
                        return true;
                    }
                    break;

                case 0x68:
                    if ((iprTable[1].refNr == 1056) && (iprTable[2].refNr == 2033))
                    {
                        return true;
                    }
                    break;

                case 0x69:
                    if ((((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2034)) && (iprTable[4].refNr == 3146)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2035)) && (iprTable[4].refNr == 3147)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((((iprTable[1].refNr == 1055) || (iprTable[1].refNr == 1034)) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3227)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2026)) && (iprTable[4].refNr == 3227)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[4].refNr == 3034)) && (iprTable[6].refNr == 3120))
                    {
                        return true;
                    }
                    if ((((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3204)) && (iprTable[6].refNr == 3005))
                    {
                        return true;
                    }
                    break;

                case 0x6a:
                    if (((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2026)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    break;

                case 0x6b:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[6].refNr == 3161))
                    {
                        return true;
                    }
                    break;

                case 0x6c:
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && ((iprTable[4].refNr == 3032) && (iprTable[5].term == "="))) && (iprTable[10].refNr == 3191)) && (((iprTable[8].refNr == 3184) || (iprTable[8].refNr == 3018)) || (iprTable[8].refNr == 3250)))
                    {
                        return true;
                    }
                    break;

                case 0x6d:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && ((iprTable[4].refNr == 3034) && (iprTable[6].refNr == 3007))) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                    {
                        return true;
                    }
                    break;

                case 110:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2008))
                    {
                        return true;
                    }
                    break;

                case 0x6f:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2038)) && (iprTable[6].refNr == 3231)) && ((iprTable[20].refNr == 3266) || (iprTable[20].refNr == 3101)))
                    {
                        // The outer test fixes slots 1, 2, 6 and 20. The inner test lets slot 8
                        // take one of four values and slot 10 one of six, so 24 combinations are
                        // accepted.
                        if ((((iprTable[8].refNr == 3247) || (iprTable[8].refNr == 3208)) || ((iprTable[8].refNr == 3209) || (iprTable[8].refNr == 3210))) && ((((iprTable[10].refNr == 3104) || (iprTable[10].refNr == 3003)) || ((iprTable[10].refNr == 3288) || (iprTable[10].refNr == 3169))) || ((iprTable[10].refNr == 3011) || (iprTable[10].refNr == 3007))))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x70:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2038)) && (iprTable[6].refNr == 3102))
                    {
                        // This kind has the same shape as 0x6f, but every slot is two places
                        // later: 10 and 12 here, with the final check on slot 22. All three nested
                        // levels must hold.
                        if ((((iprTable[10].refNr == 3247) || (iprTable[10].refNr == 3208)) || ((iprTable[10].refNr == 3209) || (iprTable[10].refNr == 3210))) && ((((iprTable[12].refNr == 3104) || (iprTable[12].refNr == 3003)) || ((iprTable[12].refNr == 3288) || (iprTable[12].refNr == 3169))) || ((iprTable[12].refNr == 3011) || (iprTable[12].refNr == 3007))))
                        {
                            if ((iprTable[22].refNr == 3266) || (iprTable[22].refNr == 3101))
                            {
                                return true;
                            }
                        }
                    }
                    break;

                case 0x71:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2006))
                    {
                        return true;
                    }
                    break;

                case 0x72:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2045)) && (iprTable[4].refNr == 3273))
                    {
                        return true;
                    }
                    break;

                case 0x73:
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3204))
                    {
                        return true;
                    }
                    break;

                case 0x74:
                    if ((iprTable[1].refNr == 1029) && (iprTable[2].refNr == 2034))
                    {
                        return true;
                    }
                    if ((iprTable[1].refNr == 1029) && (iprTable[2].refNr == 2035))
                    {
                        return true;
                    }
                    break;

                case 0x75:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3133)) && ((iprTable[14].refNr == 3266) || (iprTable[14].refNr == 3101)))
                    {
                        return true;
                    }
                    break;

                case 0x76:
                    if ((iprTable[1].refNr == 1046) && (((iprTable[2].refNr == 2047) || (iprTable[2].refNr == 2027)) || (iprTable[2].refNr == 2062)))
                    {
                        if ((((iprTable[6].refNr == 3105) || (iprTable[6].refNr == 3288)) || (iprTable[6].refNr == 3011)) && (((iprTable[8].refNr == 3295) || (iprTable[8].refNr == 3296)) || (iprTable[8].refNr == 3306)))
                        {
                            return true;
                        }
                    }
                    break;

                case 0x77:
                    if ((((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3217)) && (iprTable[6].refNr == 3202))
                    {
                        return true;
                    }
                    break;

                case 120:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3133))
                    {
                        return true;
                    }
                    break;

                case 0x7a:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2067))
                    {
                        return true;
                    }
                    break;

                case 0x7b:
                    if ((((iprTable[1].refNr == 1041) && (iprTable[2].refNr == 2018)) && (iprTable[6].refNr == 3227)) && (iprTable[8].refNr == 3116))
                    {
                        return true;
                    }
                    break;

                case 0x7c:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2037)) && (((iprTable[10].refNr == 3295) || (iprTable[10].refNr == 3296)) || (iprTable[10].refNr == 3306)))
                    {
                        return true;
                    }
                    break;

                case 0x7d:
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2026))
                    {
                        return true;
                    }
                    break;

                case 0x7e:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2045)) && ((iprTable[4].refNr == 3271) || (iprTable[4].refNr == 3272)))
                    {
                        return true;
                    }
                    break;

                case 0x7f:
                    if ((iprTable[1].refNr == 1041) && (iprTable[2].refNr == 2012))
                    {
                        return true;
                    }
                    break;

                case 0x80:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3175))
                    {
                        return true;
                    }
                    break;

                case 0x81:
                    // Only slot 22 is tested beyond the keyword pair. Kind 130 below accepts the
                    // same keyword pair with no parameter check.
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2007)) && (iprTable[22].refNr == 3057))
                    {
                        return true;
                    }
                    break;

                case 130:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2007))
                    {
                        return true;
                    }
                    break;

                case 0x83:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2028)) && ((iprTable[8].refNr == 3266) || (iprTable[8].refNr == 3101)))
                    {
                        return true;
                    }
                    break;

                case 0x85:
                    // Slots 8 and 10 must both hold 3148.
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && ((iprTable[6].refNr == 3184) || (iprTable[6].refNr == 3018))) && ((iprTable[8].refNr == 3148) && (iprTable[10].refNr == 3148)))
                    {
                        return true;
                    }
                    break;

                case 0x86:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184)) && (iprTable[8].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x87:
                    if ((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2047)) && (iprTable[6].refNr == 3032)) && (iprTable[8].refNr == 3057))
                    {
                        return true;
                    }
                    break;

                case 0x88:
                    if (((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[4].refNr == 3088))
                    {
                        return true;
                    }
                    break;

                case 0x89:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2011))
                    {
                        return true;
                    }
                    break;

                case 0x8b:
                    if (((iprTable[1].refNr == 1028) && (iprTable[2].refNr == 2013)) && (iprTable[6].refNr == 3102))
                    {
                        return true;
                    }
                    break;

                case 140:
                    if ((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2053))
                    {
                        return true;
                    }
                    break;

                case 0x8d:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && ((iprTable[6].refNr == 3184) && (iprTable[8].refNr == 3057))) && ((iprTable[14].refNr == 3065) || (iprTable[14].refNr == 3239)))
                    {
                        return true;
                    }
                    break;

                case 0x8e:
                    if (((((iprTable[1].refNr == 1046) && (iprTable[2].refNr == 2064)) && (iprTable[4].refNr == 3166)) && (iprTable[6].refNr == 3225)) && (iprTable[10].refNr == 3216))
                    {
                        return true;
                    }
                    break;

                case 0x8f:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2057)) && (iprTable[4].refNr == 3149)) && (iprTable[6].refNr == 3236))
                    {
                        return true;
                    }
                    break;

                case 0x90:
                    // Slot 4 may match either on its code character 'o' or on refNr 3227. The
                    // other two alternatives do not read slot 4 at all.
                    if (((((iprTable[1].refNr == 1055) || (iprTable[1].refNr == 1034)) && (iprTable[2].refNr == 2033)) && ((iprTable[4].code == 'o') || (iprTable[4].refNr == 3227))) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2034)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    if (((iprTable[1].refNr == 1055) && (iprTable[2].refNr == 2035)) && ((iprTable[6].refNr == 3002) || (iprTable[6].refNr == 3218)))
                    {
                        return true;
                    }
                    break;

                case 0x91:
                    if (((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2057)) && (iprTable[4].refNr == 3119)) && (iprTable[8].refNr == 3162)) && ((iprTable[6].refNr == 3248) || (iprTable[6].refNr == 3040)))
                    {
                        return true;
                    }
                    break;

                case 0x92:
                    if (((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2045)) && (iprTable[4].refNr == 3276))
                    {
                        return true;
                    }
                    break;

                case 0x93:
                    if (((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033)) && (iprTable[4].refNr == 3204))
                    {
                        return true;
                    }
                    break;

                case 0x94:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2030)) && (iprTable[6].refNr == 3184)) && (iprTable[8].refNr == 3227))
                    {
                        return true;
                    }
                    break;

                case 0x95:
                    if ((((iprTable[1].refNr == 1012) && (iprTable[2].refNr == 2028)) && ((iprTable[4].refNr == 3148) && (iprTable[6].refNr == 3148))) && ((iprTable[10].refNr == 3266) || (iprTable[10].refNr == 3101)))
                    {
                        return true;
                    }
                    break;

                case 150:
                    // SELECT OBJECT (NAME, "name")
                    if ((iprTable[1].refNr == 1045) && (iprTable[2].refNr == 2033) && (iprTable[4].refNr == 3174))
                    {
                        return true;
                    }
                    break;

                // Any idx without a case shows a message box on the UI thread and then returns
                // false, so an unlisted kind is always reported as invalid. A new statement kind
                // needs its own case here.
                default:
                    MessageBox.Show("unimplemented case in function 'Macro_Syntax_TestParameters()'");
                    break;
            }
            // This is reached when a case finds no matching alternative, and after the message for
            // an unknown idx.
            return false;
        }
    }
}
