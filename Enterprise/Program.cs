using System;
using System.Windows.Forms;
using VarCom10;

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
			// An error in an event handler is shown and the program goes on, as .NET's own handler does (Mono's
			// default one ends the program).
			Application.ThreadException += (sender, e) => TVMessageDialog.ShowException(e.Exception);
			var mainForm = new TMainForm();
			if (args.Length > 0)
				mainForm.SetStartView(args[0]);
			Application.Run(mainForm);
		}
	}
}
