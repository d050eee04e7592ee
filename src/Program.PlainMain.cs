using System;
using System.Windows.Forms;

namespace sonar
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Must run before the first window is created; Application.Run returns when the Model
			// form closes.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Model());
		}

	}
}
