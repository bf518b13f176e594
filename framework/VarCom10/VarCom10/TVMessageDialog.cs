using System;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The program's message boxes. Runs without a user (tests) set Responder, which then answers instead of
	/// the user.
	/// </summary>
	public static class TVMessageDialog
	{
		/// <summary>The question asked before a state with unsaved changes is left.</summary>
		public const string SaveChangesText = "Do you want to save the changes?";

		/// <summary>The question asked before an object is deleted.</summary>
		public const string DeleteText = "Do you really want to delete the selected record?";

		/// <summary>When set, answers the message boxes in place of the user (gets the text and the buttons).</summary>
		public static Func<string, MessageBoxButtons, DialogResult> Responder;

		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons)
		{
			return MessageDlg(text, icon, buttons, 0);
		}

		/// <summary>A question whose default answer is the button given.</summary>
		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			if (Responder != null)
				return Responder(text ?? "", buttons);
			return MessageBox.Show(text, Application.ProductName, buttons, icon, defaultButton);
		}

		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, int helpContext)
		{
			if (Responder != null)
				return Responder(text ?? "", buttons);
			Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			return MessageBox.Show(owner, text ?? "", Application.ProductName, buttons, icon);
		}

		public static void ShowMessage(string text)
		{
			MessageDlg(text, MessageBoxIcon.Information, MessageBoxButtons.OK);
		}

		public static void ShowException(Exception e)
		{
			if (e != null)
				MessageDlg(e.Message, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
		}
	}
}
