using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its model in static tables (Model.objM, objK, ...): one start per process,
// and no two tests at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sonar.Tests
{
    [CollectionDefinition("Model")]
    public class ModelCollection
    {
    }

    internal static class TestApp
    {
        private static readonly object gate = new object();
        private static Model app;

        /// <summary>
        /// Starts the main window as Program.Main does: showing it runs Model.Form1_Load, which
        /// fills index 0 of every table and opens the views, the 3D window and the tools. The
        /// message boxes of a first start (no preference file yet) are closed. The beep is off.
        /// </summary>
        internal static Model Start()
        {
            lock (gate)
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                if (app == null)
                {
                    using (new MessageBoxes())
                    {
                        app = new Model();
                        app.Show();
                        Application.DoEvents();
                    }
                }
                // Mono plays the beep through ALSA, which crashes the test host on a machine
                // without a sound card.
                Model.Pref_BeepActivated = false;
            }
            return app;
        }

        /// <summary>A sphere made as the Create Sphere dialog makes a new one; returns its index.</summary>
        internal static int NewSphere(double x, double y, double z, double r)
        {
            Model.objM.Add(new Microbe(++Model.microbeID));
            Model.lastMicrobe = Model.objM.Count - 1;
            Model.objM[Model.lastMicrobe].setupNewSphere(x, y, z, r);
            return Model.lastMicrobe;
        }

        /// <summary>Types into a dialog field and leaves it, as the user does.</summary>
        internal static void Type(Form dlg, string field, string text)
        {
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            TextBox tb = (TextBox)dlg.GetType().GetField(field, bf).GetValue(dlg);
            tb.Text = text;
            dlg.GetType().GetMethod(field + "_Leave", bf).Invoke(dlg, new object[] { tb, EventArgs.Empty });
        }

        /// <summary>Runs a dialog's event handler as its control raises it.</summary>
        internal static void Click(Form dlg, string handler)
        {
            dlg.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
        }

        internal static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        internal static string TempFile(string text)
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, text);
            return f;
        }
    }

    /// <summary>Closes the message boxes the code shows on this thread and counts them.</summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public int Count;

        public MessageBoxes()
        {
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // the innermost modal window: a message box shown over a modal dialog first
                Form last = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && !f.InvokeRequired) last = f;
                }
                if (last != null) { Count++; last.Close(); }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
