using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sonar.Tests
{
    /// <summary>
    /// Macro files run through the Macro Tool's own executor (Macro > Execute, Macro > Step). The
    /// main window is started once per process as Program.Main does: showing it runs
    /// Model.Form1_Load, which fills the static tables and opens the Macro Tool (whose Load fills
    /// the macro word tables) and the views. Each test counts from the tables' current ends.
    /// </summary>
    [Collection("Model")]
    public class MacroTests
    {
        public MacroTests()
        {
            TestApp.Start();
            Model.DeselectAll();
        }


        // a macro file (.txt) holding the lines, loaded into the Macro Tool as File > Open Macro does
        private static void Load(params string[] lines)
        {
            string f = Path.Combine(Path.GetTempPath(), "sonar_MacroTests.txt");
            File.WriteAllLines(f, lines);
            Assert.True(Model.macroTool.LoadMacroFile(f));
            File.Delete(f);
        }

        // the yellow line of the Macro Tool: the line executed last (or the one that failed)
        private static string ActiveLine()
        {
            FieldInfo box = typeof(MacroTool).GetField("Macro_textBox_activeLine", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((TextBox)box.GetValue(Model.macroTool)).Text;
        }

        private static void AssertAt(ext3D p, double x, double y, double z)
        {
            Assert.Equal(x, p.x, 9);
            Assert.Equal(y, p.y, 9);
            Assert.Equal(z, p.z, 9);
        }

        [Fact]
        public void MacroCreatesTwoBodiesAndMovesTheSelectedOne()
        {
            int n0 = Model.lastMicrobe;
            Load("-- two bodies, the box moved",
                 "CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1)",
                 "CREATE OBJECT (O2, CUBOID, 4, 0, 0, 2, 1, 3)",
                 "SET PROPERTY (O2, NAME, \"macro_Box\")",
                 "DESELECT ALL",
                 "SELECT OBJECT (NAME, \"macro_Box\")",
                 "MOVE OBJECT (SELECTION, RELATIVE, 0, -3, 1.5)");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(Model.macroTool.ExecuteMacro());
                Assert.Equal(0, boxes.Count);
            }

            Assert.Equal(n0 + 2, Model.lastMicrobe);
            Microbe sphere = Model.objM[n0 + 1], box = Model.objM[n0 + 2];
            Assert.Equal(primitiveType.SPHERE, sphere.primType);
            Assert.Equal(1.0, sphere.objSize);
            AssertAt(sphere.bPt, 0, 0, 0);
            // the name keeps the letters as written although the scanner reads the line in upper case
            Assert.Equal("macro_Box", box.name);
            Assert.Equal(primitiveType.CUBOID, box.primType);
            Assert.Equal(6.0, box.V, 9);
            AssertAt(box.bPt, 4, -3, 1.5);
        }

        [Fact]
        public void LoopForRepeatsItsLinesWithTheCounter()
        {
            int n0 = Model.lastMicrobe;
            Load("LOOP FOR (I, 1, 5, 2)",
                 "CREATE OBJECT (O1, SPHERE, I, 0, 0, 0.5)",
                 "END FOR");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(Model.macroTool.ExecuteMacro());
                Assert.Equal(0, boxes.Count);
            }
            // I = 1, 3, 5
            Assert.Equal(n0 + 3, Model.lastMicrobe);
            for (int k = 0; k < 3; k++)
            {
                AssertAt(Model.objM[n0 + 1 + k].bPt, 1 + 2 * k, 0, 0);
            }
        }

        [Fact]
        public void UnknownWordIsReportedAtItsLineAndStopsTheRun()
        {
            string[] lines = { "CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1)", "FOO OBJECT (O1)", "CREATE OBJECT (O2, SPHERE, 5, 0, 0, 1)" };
            bool check = Model.Pref_MacroSyntaxAnalysis_active;
            try
            {
                // the syntax check (on after start-up) finds it before any line runs
                Model.Pref_MacroSyntaxAnalysis_active = true;
                int n0 = Model.lastMicrobe;
                Load(lines);
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.False(Model.macroTool.ExecuteMacro());
                    Assert.Equal(1, boxes.Count);
                }
                Assert.Equal(n0, Model.lastMicrobe);
                Assert.Equal("FOO OBJECT (O1)", ActiveLine());

                // without it the executor stops at that line: the first line has run, the last not
                Model.Pref_MacroSyntaxAnalysis_active = false;
                Load(lines);
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.False(Model.macroTool.ExecuteMacro());
                    Assert.Equal(1, boxes.Count);
                }
                Assert.Equal(n0 + 1, Model.lastMicrobe);
                Assert.Equal("FOO OBJECT (O1)", ActiveLine());

                // a known command the macro cannot carry out is reported the same way
                Load("CREATE OBJECT (O1, TORUS, 0, 0, 0, 3, 1)", "CREATE OBJECT (O2, SPHERE, 5, 0, 0, 1)");
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.False(Model.macroTool.ExecuteMacro());
                    Assert.Equal(1, boxes.Count);
                }
                Assert.Equal(n0 + 1, Model.lastMicrobe);
            }
            finally
            {
                Model.Pref_MacroSyntaxAnalysis_active = check;
            }
        }

        [Fact]
        public void UnbalancedBracketsInAFormulaStopTheRunAtTheirLine()
        {
            bool check = Model.Pref_MacroSyntaxAnalysis_active;
            try
            {
                // without the syntax check the executor meets the brackets when it converts the formula
                Model.Pref_MacroSyntaxAnalysis_active = false;
                int n0 = Model.lastMicrobe;
                foreach (string line in new[] { "LOOP WHILE ((I < 5)", "CREATE OBJECT (O2, SPHERE, I, 0, 0, 1))" })
                {
                    Load("CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1)", line, "CREATE OBJECT (O3, SPHERE, 5, 0, 0, 1)");
                    using (MessageBoxes boxes = new MessageBoxes())
                    {
                        Assert.False(Model.macroTool.ExecuteMacro());
                        // the bracket error only
                        Assert.Equal(1, boxes.Count);
                    }
                    Assert.Equal(++n0, Model.lastMicrobe);
                    Assert.Equal(line, ActiveLine());
                }
            }
            finally
            {
                Model.Pref_MacroSyntaxAnalysis_active = check;
            }
        }

        [Fact]
        public void ConditionsWithBracketsAndFunctionsAreRead()
        {
            int n0 = Model.lastMicrobe;
            Load("DO IF ((( 1+2 )) > 2)",
                 "CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1)",
                 "END IF",
                 "DO IF (LOG10(100) == 2)",
                 "CREATE OBJECT (O2, SPHERE, 5, 0, 0, 1)",
                 "END IF");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(Model.macroTool.ExecuteMacro());
                Assert.Equal(0, boxes.Count);
            }
            Assert.Equal(n0 + 2, Model.lastMicrobe);
        }

        [Fact]
        public void SimulationReferencesReadTheObjectsValues()
        {
            int n0 = Model.lastMicrobe;
            Load("CREATE OBJECT (O1, SPHERE, 3, 4, 0, 1)",
                 "CREATE OBJECT (O2, SPHERE, POS.Y(LAST_OBJECT), POS.X(LAST_OBJECT), POS(LAST_OBJECT), 1)",
                 "DO IF (POS.Y(LAST_OBJECT -1) > 5)",
                 "CREATE OBJECT (O3, SPHERE, 0, 0, 9, 1)",
                 "END IF",
                 "DO IF (POS(LAST_OBJECT) > 7)",
                 "CREATE OBJECT (O3, SPHERE, 0, 9, 9, 1)",
                 "END IF",
                 "DO IF (POS.Z(LAST_OBJECT) == 9)",
                 "CREATE OBJECT (O4, SPHERE, 9, 0, 9, 1)",
                 "END IF",
                 "SELECT OBJECT(O1)");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(Model.macroTool.ExecuteMacro());
                Assert.Equal(0, boxes.Count);
            }
            // O2 at (4, 3, |(3, 4, 0)|); the first condition reads O1 (y = 4), the second O2 (|(4, 3, 5)| > 7), the third O3 (z = 9)
            Assert.Equal(n0 + 4, Model.lastMicrobe);
            AssertAt(Model.objM[n0 + 2].bPt, 4, 3, 5);
            AssertAt(Model.objM[n0 + 3].bPt, 0, 9, 9);
            AssertAt(Model.objM[n0 + 4].bPt, 9, 0, 9);
            // a qualifier right before its bracket is no reference
            Assert.True(Model.objM[n0 + 1].selected);
        }

        [Fact]
        public void StopDuringARunLineStartsTheNextExecuteAtLineOne()
        {
            int n0 = Model.lastMicrobe;
            bool interaction = Model.Pref_interactionCalc;
            Model.Pref_interactionCalc = false;     // no contacts: those of the cuboids other tests left end in a message box
            Load("CREATE OBJECT (O1, SPHERE, 10, 0, 0, 1)",
                 "RUN SIMULATION (0)",
                 "RUN SIMULATION (1000000000)",
                 "CREATE OBJECT (O2, SPHERE, 20, 0, 0, 1)");
            // Macro > Stop while the long RUN line runs
            MethodInfo stop = typeof(MacroTool).GetMethod("MacroMenuMacro_Stop_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 10 };
            timer.Tick += (s, e) => { if (Model.Flag_Run && ActiveLine() == "RUN SIMULATION (1000000000)") stop.Invoke(Model.macroTool, new object[] { timer, EventArgs.Empty }); };
            timer.Start();
            try
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.True(Model.macroTool.ExecuteMacro());
                    Assert.Equal(n0 + 1, Model.lastMicrobe);

                    // again from line 1: the short RUN line ends by itself and the long one runs
                    Assert.True(Model.macroTool.ExecuteMacro());
                    Assert.Equal(0, boxes.Count);
                }
                Assert.Equal(n0 + 2, Model.lastMicrobe);
                Assert.Equal("RUN SIMULATION (1000000000)", ActiveLine());
            }
            finally
            {
                timer.Stop();
                Model.Pref_interactionCalc = interaction;
            }
        }

        [Fact]
        public void StepRunsOneLineAtATimeAndExecuteGoesOnFromThere()
        {
            int n0 = Model.lastMicrobe;
            Load("CREATE OBJECT (O1, SPHERE, 0, 0, 0, 1)",
                 "CREATE OBJECT (O2, SPHERE, 5, 0, 0, 1)",
                 "TRANSLATE OBJECT (O1, ABSOLUTE, 1, 2, 3)");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(Model.macroTool.StepMacro());
                Assert.Equal(n0 + 1, Model.lastMicrobe);
                Assert.True(Model.macroTool.StepMacro());
                Assert.Equal(n0 + 2, Model.lastMicrobe);
                Assert.Equal("CREATE OBJECT (O2, SPHERE, 5, 0, 0, 1)", ActiveLine());

                // the rest of the run: only line 3, and O1 still names the first sphere
                Assert.True(Model.macroTool.ExecuteMacro());
                Assert.Equal(0, boxes.Count);
            }
            Assert.Equal(n0 + 2, Model.lastMicrobe);
            AssertAt(Model.objM[n0 + 1].bPt, 1, 2, 3);
            AssertAt(Model.objM[n0 + 2].bPt, 5, 0, 0);
        }
    }
}
