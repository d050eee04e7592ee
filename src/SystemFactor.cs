/*
 * Looks up a constant factor between two of three unit systems, RAD, SPH and SI, for one named
 * quantity, by switching first on the source system sysA, then on the target system sysB, then on
 * the quantity theVar. Each of the nine source and target pairs has a table of the same 23
 * quantities; a pair with the same system on both sides gives 1 for every quantity, and each cross
 * pair is entry by entry the reciprocal of its reverse. The tables also chain, so RAD to SI
 * followed by SI to SPH gives the same product as the direct RAD to SPH entry. Any combination
 * with no matching case falls out of the switches to an error dialog and a result of 1. The method
 * keeps no state and reads no fields.
 */
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// SystemFactor derives from Model, but its one method is static and uses nothing from the
    /// base, so it is called as SystemFactor.SysFactor without an instance.
    /// </summary>
    public class SystemFactor : Model
    {
        //comvert one system to the other
        public static double SysFactor(int sysA, int sysB, int theVar)
        {
            // Each case either returns from inside an inner table or breaks out to the error path
            // after this switch; a sysA with no case here goes straight to that path.
            switch (sysA)
            {
                case SysType.RAD:

                    // For a RAD source the target picks one of three tables: SI, RAD itself, or
                    // SPH.
                    switch (sysB)
                    {
                        // RAD to SI table; each entry has a reciprocal partner in the SI to RAD
                        // table, such as Length 1e7 here against 1e-7 there, so a round trip gives
                        // a product of 1.
                        case SysType.SI:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1e7;
                                case SIvar.X:      return 1e10;
                                case SIvar.L:      return 10000;
                                case SIvar.l:      return 0.01;
                                case SIvar.R:      return 10;
                                case SIvar.r:      return 100000;
                                case SIvar.D:      return 100000;
                                case SIvar.E:      return 1e12;
                                case SIvar.SigmaT: return 1e6;
                                // d is 1 in every table of this method, so its number is the same
                                // in all three systems.
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 0.1;
                                case SIvar.A:      return 100000;
                                case SIvar.kt:     return 1e-7;
                                case SIvar.B:      return 1000;
                                case SIvar.k:      return 0.001;
                                case SIvar.kn:     return 1e-6;
                                case SIvar.Sigma:  return 1e11;
                                case SIvar.c11:    return 1e11;
                                case SIvar.c12:    return 1e11;
                                case SIvar.p:      return 1e9;
                                case SIvar.P:      return 1000;
                                case SIvar.w:      return 0.1;
                                case SIvar.q:      return 1e-6;
                                default: break;
                            }
                            // Reached only when theVar matches no quantity case; this break leaves
                            // the sysB switch, the next break leaves the sysA switch, and control
                            // ends at the error dialog.
                            break;

                        // Same-system table: every quantity returns 1; an unknown theVar still
                        // goes to the error dialog first.
                        case SysType.RAD:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1;
                                case SIvar.X:      return 1;
                                case SIvar.L:      return 1;
                                case SIvar.l:      return 1;
                                case SIvar.R:      return 1;
                                case SIvar.r:      return 1;
                                case SIvar.D:      return 1;
                                case SIvar.E:      return 1;
                                case SIvar.SigmaT: return 1;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1;
                                case SIvar.A:      return 1;
                                case SIvar.kt:     return 1;
                                case SIvar.B:      return 1;
                                case SIvar.k:      return 1;
                                case SIvar.kn:     return 1;
                                case SIvar.Sigma:  return 1;
                                case SIvar.c11:    return 1;
                                case SIvar.c12:    return 1;
                                case SIvar.p:      return 1;
                                case SIvar.P:      return 1;
                                case SIvar.w:      return 1;
                                case SIvar.q:      return 1;
                                default: break;
                            }
                            break;

                        // Direct RAD to SPH table; each entry equals the RAD to SI entry times the
                        // SI to SPH entry for the same quantity, e.g. R: 10 times 100000 gives
                        // 1e6, and Sigma: 1e11 times 10 gives 1e12.
                        case SysType.SPH:

                            switch (theVar)
                            {
                                // The RAD to SPH and SPH to RAD tables are meant as inverses. For
                                // example Length is 1e12 here and 1e-12 back, and p is 1e12 here
                                // and 1e-12 back, so the product is 1. Change both tables together
                                // to keep that.
                                case SIvar.Length: return 1e12;
                                case SIvar.X:      return 1e12;
                                case SIvar.L:      return 1e6;
                                case SIvar.l:      return 1;
                                case SIvar.R:      return 1e6;
                                case SIvar.r:      return 1e12;
                                case SIvar.D:      return 1e12;
                                case SIvar.E:      return 1e12;
                                case SIvar.SigmaT: return 1e6;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1e6;
                                case SIvar.A:      return 1e12;
                                // kt, B, k and kn are 1 here because their RAD to SI and SI to SPH
                                // entries cancel exactly: 1e-7 times 1e7, 1000 times 0.001, 0.001
                                // times 1000, and 1e-6 times 1e6.
                                case SIvar.kt:     return 1;
                                case SIvar.B:      return 1;
                                case SIvar.k:      return 1;
                                case SIvar.kn:     return 1;
                                case SIvar.Sigma:  return 1e12;
                                case SIvar.c11:    return 1e12;
                                case SIvar.c12:    return 1e12;
                                case SIvar.p:      return 1e12;
                                case SIvar.P:      return 1e6;
                                case SIvar.w:      return 1e6;
                                // q is the one quantity whose RAD to SPH factor is below 1: RAD to
                                // SI gives 1e-6 and SI to SPH gives 1, so the product stays 1e-6.
                                case SIvar.q:      return 1e-6;
                                default: break;
                            }
                            break;
                        default: break;
                    }
                    break;



                /*--------------------*/



                case SysType.SPH:

                    // For an SPH source the tables come in the order SI, SPH, RAD; the order of
                    // cases has no effect on which value is returned.
                    switch (sysB)
                    {
                        // SPH to SI table; chained with the SI to RAD table it gives the SPH to
                        // RAD entries, e.g. R: 1e-5 times 0.1 gives 1e-6.
                        case SysType.SI:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1e-5;
                                case SIvar.X:      return 1e-2;
                                case SIvar.L:      return 1e-2;
                                case SIvar.l:      return 1e-2;
                                case SIvar.R:      return 1e-5;
                                case SIvar.r:      return 1e-7;
                                case SIvar.D:      return 1e-7;
                                // E, SigmaT, d and q are the only quantities that are 1 between
                                // SPH and SI in both directions, so they keep the same number in
                                // those two systems.
                                case SIvar.E:      return 1;
                                case SIvar.SigmaT: return 1;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1e-7;
                                case SIvar.A:      return 1e-7;
                                case SIvar.kt:     return 1e-7;
                                // B is the one entry in this table above 1, 1000, paired with
                                // 0.001 in the SI to SPH table.
                                case SIvar.B:      return 1000;
                                case SIvar.k:      return 1e-3;
                                case SIvar.kn:     return 1e-06;
                                case SIvar.Sigma:  return 0.1;
                                case SIvar.c11:    return 0.1;
                                case SIvar.c12:    return 0.1;
                                case SIvar.p:      return 0.001;
                                case SIvar.P:      return 0.001;
                                case SIvar.w:      return 1e-7;
                                case SIvar.q:      return 1;
                                default: break;
                            }
                            break;

                        // Identity table for SPH to SPH, with the same 23 quantities as the other
                        // same-system tables.
                        case SysType.SPH:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1;
                                case SIvar.X:      return 1;
                                case SIvar.L:      return 1;
                                case SIvar.l:      return 1;
                                case SIvar.R:      return 1;
                                case SIvar.r:      return 1;
                                case SIvar.D:      return 1;
                                case SIvar.E:      return 1;
                                case SIvar.SigmaT: return 1;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1;
                                case SIvar.A:      return 1;
                                case SIvar.kt:     return 1;
                                case SIvar.B:      return 1;
                                case SIvar.k:      return 1;
                                case SIvar.kn:     return 1;
                                case SIvar.Sigma:  return 1;
                                case SIvar.c11:    return 1;
                                case SIvar.c12:    return 1;
                                case SIvar.p:      return 1;
                                case SIvar.P:      return 1;
                                case SIvar.w:      return 1;
                                case SIvar.q:      return 1;
                                default: break;
                            }
                            break;

                        // Reverse of the RAD to SPH table; each entry is the reciprocal of its
                        // partner there, e.g. q is 1e6 here against 1e-6 there, and l, d, kt, B, k
                        // and kn stay 1.
                        case SysType.RAD:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1e-12;
                                case SIvar.X:      return 1e-12;
                                case SIvar.L:      return 1e-06;
                                case SIvar.l:      return 1;
                                case SIvar.R:      return 1e-06;
                                case SIvar.r:      return 1e-12;
                                case SIvar.D:      return 1e-12;
                                case SIvar.E:      return 1e-12;
                                case SIvar.SigmaT: return 1e-6;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1e-06;
                                case SIvar.A:      return 1e-12;
                                case SIvar.kt:     return 1d;
                                case SIvar.B:      return 1d;
                                case SIvar.k:      return 1d;
                                case SIvar.kn:     return 1d;
                                case SIvar.Sigma:  return 1e-12;
                                case SIvar.c11:    return 1e-12;
                                case SIvar.c12:    return 1e-12;
                                case SIvar.p:      return 1e-12;
                                case SIvar.P:      return 1e-6;
                                case SIvar.w:      return 1e-6;
                                case SIvar.q:      return 1e6;
                                default: break;
                            }
                            break;
                        default: break;
                    }
                    break;



                /*--------------------*/



                case SysType.SI:

                    // For an SI source the tables come in the order RAD, SPH, SI.
                    switch (sysB)
                    {
                        // Reverse of the RAD to SI table; e.g. l is 100 here against 0.01 there,
                        // and a is 10 against 0.1.
                        case SysType.RAD:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1e-7;
                                case SIvar.X:      return 1e-10;
                                case SIvar.L:      return 0.0001;
                                case SIvar.l:      return 100;
                                case SIvar.R:      return 0.1;
                                case SIvar.r:      return 1e-5;
                                case SIvar.D:      return 1e-5;
                                case SIvar.E:      return 1e-12;
                                case SIvar.SigmaT: return 1e-6;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 10;
                                case SIvar.A:      return 1e-5;
                                case SIvar.kt:     return 1e+7;
                                case SIvar.B:      return 0.001;
                                case SIvar.k:      return 1000;
                                case SIvar.kn:     return 1e+6;
                                case SIvar.Sigma:  return 1e-11;
                                case SIvar.c11:    return 1e-11;
                                case SIvar.c12:    return 1e-11;
                                case SIvar.p:      return 1e-9;
                                case SIvar.P:      return 0.001;
                                case SIvar.w:      return 10;
                                case SIvar.q:      return 1e6;
                                default: break;
                            }
                            break;

                        // Reverse of the SPH to SI table; chaining SI to RAD with RAD to SPH gives
                        // these same entries, e.g. Length: 1e-7 times 1e12 gives 1e5, and X: 1e-10
                        // times 1e12 gives 100.
                        case SysType.SPH:

                            switch (theVar)
                            {
                                case SIvar.Length: return 100000;
                                case SIvar.X:      return 100;
                                case SIvar.L:      return 100;
                                case SIvar.l:      return 100;
                                case SIvar.R:      return 100000;
                                case SIvar.r:      return 1e7;
                                case SIvar.D:      return 1e7;
                                case SIvar.E:      return 1;
                                case SIvar.SigmaT: return 1;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1e7;
                                case SIvar.A:      return 1e7;
                                case SIvar.kt:     return 1e7;
                                case SIvar.B:      return 0.001;
                                case SIvar.k:      return 1000;
                                case SIvar.kn:     return 1e6;
                                case SIvar.Sigma:  return 10;
                                case SIvar.c11:    return 10;
                                case SIvar.c12:    return 10;
                                case SIvar.p:      return 1000;
                                case SIvar.P:      return 1000;
                                case SIvar.w:      return 1e7;
                                case SIvar.q:      return 1;
                                default: break;
                            }
                            break;

                        // Identity table for SI to SI; each known quantity returns 1.
                        case SysType.SI:

                            switch (theVar)
                            {
                                case SIvar.Length: return 1;
                                case SIvar.X:      return 1;
                                case SIvar.L:      return 1;
                                case SIvar.l:      return 1;
                                case SIvar.R:      return 1;
                                case SIvar.r:      return 1;
                                case SIvar.D:      return 1;
                                case SIvar.E:      return 1;
                                case SIvar.SigmaT: return 1;
                                case SIvar.d:      return 1;
                                case SIvar.a:      return 1;
                                case SIvar.A:      return 1;
                                case SIvar.kt:     return 1;
                                case SIvar.B:      return 1;
                                case SIvar.k:      return 1;
                                case SIvar.kn:     return 1;
                                case SIvar.Sigma:  return 1;
                                case SIvar.c11:    return 1;
                                case SIvar.c12:    return 1;
                                case SIvar.p:      return 1;
                                case SIvar.P:      return 1;
                                case SIvar.w:      return 1;
                                case SIvar.q:      return 1;
                                default: break;
                            }
                            break;
                        default: break;
                    }
                    break;

                // Any sysA other than RAD, SPH or SI breaks out here and goes on to the dialog.
                default: break;
            }

            // Every path that did not return a table entry ends here: an unknown source system, an
            // unknown target for a known source, or an unknown theVar. MessageBox.Show opens a
            // modal dialog, so the call blocks until the user closes it.
            System.Windows.Forms.MessageBox.Show ("error: unimplemented case in function SysFactor()!");
            // After the dialog the caller gets 1, the same value the identity tables return, so
            // the result alone does not tell this case apart from a same-system lookup.
            return 1;
        }
    }
}
