/*
 * Starts the Windows Forms application: with no arguments it runs a plain Model, with '-macro' in
 * any letter case plus one more argument it runs Model with that argument, and other arguments
 * start nothing.
 */
using System;
using System.Windows.Forms;

namespace sonar
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
            {
                Application.Run(new Model());
            }
            else
            {
                if (args[0].ToLower() == "-macro" && args.Length > 1)
                    Application.Run(new Model(args[1]));
            }
        }
    }
}
