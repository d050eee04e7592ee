using System;
using System.Reflection;
using Xunit;

namespace sonar.Tests
{
    public class NamesTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Call(MacroTool t, string name, params object[] args)
        {
            return typeof(MacroTool).GetMethod(name, Any).Invoke(t, args);
        }

        private static int IfCounter(MacroTool t)
        {
            return (int)typeof(MacroTool).GetField("macro_IF_Counter", Any).GetValue(t);
        }

        // The steps of Macro_ExecuteLine up to the parser: clear the table, scan the upper-cased
        // line, fix signs and give back the parser's kind.
        private static int Parse(MacroTool t, string line)
        {
            Call(t, "Macro_ClearVar");
            object[] args = { line.ToUpper() };
            int n = (int)Call(t, "Macro_Scanner", args);
            Call(t, "Macro_SignCorrections", n);
            n = (int)Call(t, "Macro_ReplaceSigns", n);
            return (int)Call(t, "Macro_Parser", 1, n);
        }

        [Fact]
        public void SysFactorConvertsLengthForceAndStressBetweenTheThreeSystems()
        {
            // One unit of each system in SI, by hand. Length: 1 cm = 0.01 m in cm-g-µs (RAD) and
            // cm-g-s (SPH). Force: g cm/µs² = 1e-3 kg * 1e-2 m / 1e-12 s² = 1e7 N, g cm/s² = 1e-5 N.
            // Stress: force per cm² = 1e7 / 1e-4 = 1e11 Pa and 1e-5 / 1e-4 = 0.1 Pa.
            // The quantities are the numbers the dialogs pass: 3 length, 0 force, 16 modulus.
            int[] quantity = { 3, 0, 16 };
            double[,] toSI = { { 1, 0.01, 0.01 }, { 1, 1e7, 1e-5 }, { 1, 1e11, 0.1 } };
            int[] sys = { SysType.SI, SysType.RAD, SysType.SPH };
            Assert.Equal(new[] { 0, 1, 2 }, sys);

            for (int q = 0; q < 3; q++)
                for (int a = 0; a < 3; a++)
                    for (int b = 0; b < 3; b++)
                    {
                        double expected = toSI[q, a] / toSI[q, b];
                        double f = SystemFactor.SysFactor(sys[a], sys[b], quantity[q]);
                        Assert.True(Math.Abs(f / expected - 1) < 1e-9,
                            "quantity " + quantity[q] + ", system " + a + " -> " + b + ": " + f + " instead of " + expected);
                    }
        }

        [Fact]
        public void MacroWordsReachTheInterpreterCasesTheyAreMeantFor()
        {
            MacroTool t = new MacroTool();
            try
            {
                // the tables the form fills when it loads
                Call(t, "Macro_LoadReservedWords");

                // an unknown word gives the "no ..." code the scanner tests for (1001/2001/3001)
                Assert.Equal(1017, Call(t, "Macro_isCommand", "DO"));
                Assert.Equal(1001, Call(t, "Macro_isCommand", "NOWORD"));
                Assert.Equal(2001, Call(t, "Macro_isQualifier", "NOWORD"));
                Assert.Equal(3001, Call(t, "Macro_isParameter", "NOWORD"));

                // the parser's kinds select the cases of Macro_ExecuteLine
                Assert.Equal((int)parserType.CQE, Parse(t, "do if (0)"));
                Assert.Equal((int)parserType.CQ, Parse(t, "end if"));
                Assert.Equal((int)parserType.CQP, Parse(t, "select object (sphere)"));

                // a false IF skips to its END IF; a nested DO IF inside the skipped block deepens
                // the count, so the inner END IF does not end the skip. Each line goes on to the next.
                Assert.Equal(2, Call(t, "Macro_ExecuteLine", 1, "DO IF (0)", 1, false));
                Assert.Equal(1, IfCounter(t));
                Assert.Equal(3, Call(t, "Macro_ExecuteLine", 2, "DO IF (1)", 1, false));
                Assert.Equal(2, IfCounter(t));
                Assert.Equal(4, Call(t, "Macro_ExecuteLine", 3, "END IF", 1, false));
                Assert.Equal(5, Call(t, "Macro_ExecuteLine", 4, "END IF", 1, false));
                Assert.Equal(0, IfCounter(t));
            }
            finally
            {
                t.Dispose();
            }
        }
    }
}
