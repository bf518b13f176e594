using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The program's "save as" dialog for a file it writes (e.g. a bank file). Runs without a user (tests) set
	/// Responder, which then answers instead of the dialog (and may set FileName).
	/// </summary>
	public class TVSaveFileDialog : Component
	{
		public static Func<TVSaveFileDialog, DialogResult> Responder;

		public string InitialDirectory { get; set; }

		public string FileName { get; set; }

		public string Filter { get; set; }

		public bool RestoreDirectory { get; set; }

		public DialogResult ShowDialog()
		{
			if (Responder != null)
				return Responder(this);
			using (var dialog = new SaveFileDialog())
			{
				dialog.InitialDirectory = InitialDirectory ?? "";
				dialog.FileName = FileName ?? "";
				dialog.Filter = Filter ?? "";
				dialog.RestoreDirectory = RestoreDirectory;
				DialogResult result = dialog.ShowDialog();
				FileName = dialog.FileName;
				return result;
			}
		}
	}
}
