using System;
using System.Collections.Generic;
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

		/// <summary>The controls watched for the focus since a box was answered, and the first of them that took it.</summary>
		private static List<Control> sWatched;
		private static Control sFocusedAfterBox;

		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons)
		{
			return MessageDlg(text, icon, buttons, 0);
		}

		/// <summary>A question whose default answer is the button given.</summary>
		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			if (Responder != null)
				return Answered(Responder(text ?? "", buttons));
			return Answered(MessageBox.Show(text, Application.ProductName, buttons, icon, defaultButton));
		}

		public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, int helpContext)
		{
			if (Responder != null)
				return Answered(Responder(text ?? "", buttons));
			Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			return Answered(MessageBox.Show(owner, text ?? "", Application.ProductName, buttons, icon));
		}

		/// <summary>
		/// Under Mono a box shown while the focus moves or a mouse button is down (an Enter, Leave or Validating
		/// handler; a click) left the focus and the mouse where neither the user nor the code put them: the focus
		/// change under way ended on its own target after the handler had focused another field (016's filter panel
		/// focuses its date), and the clicked control, whose button was let go on the box, took the mouse, so every
		/// later click went to it (001's Sequence Number). Once the event that showed the box has ended, the first
		/// control that took the focus after the box (the handler's, before the change under way took it) has it where
		/// its view or dialog is still the active one, and a control that holds the mouse with no button down lets it go.
		/// </summary>
		private static DialogResult Answered(DialogResult result)
		{
			Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			if (sWatched != null || main == null || !main.IsHandleCreated)
				return result;
			sWatched = new List<Control>();
			foreach (Form form in Application.OpenForms)
				Watch(form);
			main.BeginInvoke(new MethodInvoker(AfterBox));
			return result;
		}

		private static void Watch(Control control)
		{
			control.GotFocus += WatchedGotFocus;
			sWatched.Add(control);
			foreach (Control child in control.Controls)
				Watch(child);
		}

		private static void WatchedGotFocus(object sender, EventArgs e)
		{
			if (sFocusedAfterBox == null)
				sFocusedAfterBox = (Control)sender;
		}

		private static void AfterBox()
		{
			Control focus = sFocusedAfterBox;
			bool released = Control.MouseButtons == MouseButtons.None;
			foreach (Control control in sWatched)
			{
				control.GotFocus -= WatchedGotFocus;
				if (released && control.Capture)
					control.Capture = false;
			}
			sWatched = null;
			sFocusedAfterBox = null;
			Form form = focus == null || focus.IsDisposed ? null : focus.FindForm();
			if (form != null && (form.Modal || form == Application.OpenForms[0].ActiveMdiChild) && focus.CanFocus && !focus.Focused)
				focus.Focus();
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
