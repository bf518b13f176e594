using System;
using System.Windows.Forms;

namespace Enterprise
{
	/// <summary>
	/// The start of the program: opens the main window; a view's form class name on the command line opens that
	/// view at start.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			var mainForm = new TMainForm();
			if (args.Length > 0)
				mainForm.SetStartView(args[0]);
			Application.Run(mainForm);
		}
	}
}
