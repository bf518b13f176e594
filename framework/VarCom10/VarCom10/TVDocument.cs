using System;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
	/// <summary>
	/// The form of a view. The main window creates it, calls Initialize (which builds the controller and the
	/// states) and shows it as an MDI child; the main window's shared actions run on the view's controller
	/// (ExecuteSharedAction) and the view enables them (SetSave, SetNew, ...) while it is the active child.
	/// </summary>
	public class TVDocument : TVForm
	{
		/// <summary>
		/// Opens the view whose form class has the given name and answers it (null when no such view is in the
		/// build); the start program sets it.
		/// </summary>
		public static Func<string, TVDocument> ViewOpener;

		private string mParameter = "";

		public TVDocument()
		{
			KeyPreview = true;
			KeyDown += delegate(object sender, KeyEventArgs e) { HandleKeyDown(sender, e); };
			KeyPress += delegate(object sender, KeyPressEventArgs e) { HandleKeyPressed(sender, e); };
			Activated += delegate { UpdateVActions(); };
		}

		/// <summary>Builds the controller and the states and shows the first state.</summary>
		public virtual void Initialize()
		{
		}

		public virtual VDocumentController GetDocumentController()
		{
			return null;
		}

		/// <summary>Brings the actions in line with the controller.</summary>
		public virtual void UpdateVActions()
		{
		}

		/// <summary>Shows the page of the current state.</summary>
		public virtual void SetActivePageIndex(int index)
		{
		}

		/// <summary>
		/// A key went down in the view: Enter in a field moves to the next field (when the controller takes Enter
		/// like Tab); then the current state handles the key.
		/// </summary>
		public virtual void HandleKeyDown(object sender, KeyEventArgs e)
		{
			VDocumentController controller = GetDocumentController();
			if (controller == null)
				return;
			if (e.KeyCode == Keys.Return && !e.Control && !e.Alt && controller.GetEnterLikeTab() && IsFieldFocused())
			{
				SelectNextControl(FocusedControl(), !e.Shift, true, true, true);
				e.SuppressKeyPress = true;
			}
			if (controller.GetCurrentState() != null)
				controller.GetCurrentState().HandleKeyDown(sender, e);
		}

		/// <summary>The innermost focused control of the view.</summary>
		public Control FocusedControl()
		{
			Control focused = ActiveControl;
			while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
				focused = ((ContainerControl)focused).ActiveControl;
			return focused;
		}

		/// <summary>True when an input field (one line text, combo box, check box) has the focus.</summary>
		private bool IsFieldFocused()
		{
			Control focused = FocusedControl();
			TextBoxBase text = focused as TextBoxBase;
			if (text != null)
				return !text.Multiline;
			return focused is ComboBox || focused is CheckBox || focused is RadioButton;
		}

		public virtual void HandleKeyPressed(object sender, KeyPressEventArgs e)
		{
			VDocumentController controller = GetDocumentController();
			if (controller != null && controller.GetCurrentState() != null)
				controller.GetCurrentState().HandleKeyPressed(sender, e);
		}

		public virtual void DoPrint()
		{
			VDocumentController controller = GetDocumentController();
			if (controller != null)
				controller.Print();
		}

		public virtual void DoSearch()
		{
			VDocumentController controller = GetDocumentController();
			if (controller != null)
				controller.Search();
		}

		/// <summary>Extra start values of the view (NAME=VALUE pairs separated by ';'), e.g. from TVObjectDetails.</summary>
		public string GetParameter()
		{
			return mParameter;
		}

		public void SetParameter(string parameter)
		{
			mParameter = parameter ?? "";
		}

		/// <summary>Shows a description of the selected object in the status bar (its first label).</summary>
		public virtual void ShowBoStatus(object bo)
		{
		}

		/// <summary>Shows the progress of a long run in the status bar (null ends it).</summary>
		public virtual void ShowProgress(string text)
		{
			foreach (Control control in Controls)
			{
				StatusStrip bar = control as StatusStrip;
				if (bar != null && bar.Items.Count > 0)
				{
					bar.Items[bar.Items.Count - 1].Text = text ?? "";
					return;
				}
			}
		}

		/// <summary>
		/// Runs one of the main window's shared actions (by its ID) on the view's controller. Its tool button takes
		/// no focus, so the view's fields are validated first: a field that refuses to be left (TVDateField) says
		/// so and the action doesn't run.
		/// </summary>
		public virtual void ExecuteSharedAction(string actionId)
		{
			VDocumentController controller = GetDocumentController();
			if (controller == null || !ValidateChildren())
				return;
			switch (actionId)
			{
				case "SaveAction":
					controller.Save();
					break;
				case "NewAction":
					controller.Create();
					break;
				case "DeleteAction":
					controller.Delete();
					break;
				case "PrintAction":
					DoPrint();
					break;
				case "BackAction":
					controller.PreviousPage();
					break;
				case "DetailAction":
					controller.NextPage();
					break;
				case "FirstAction":
					controller.FirstItem();
					break;
				case "PreviousAction":
					controller.PreviousItem();
					break;
				case "NextAction":
					controller.NextItem();
					break;
				case "LastAction":
					controller.LastItem();
					break;
				case "ReloadAction":
					controller.Reload();
					break;
			}
			UpdateVActions();
		}

		/// <summary>
		/// The view can be closed while a field of it refuses to be left, focused or not: the field says so (when the
		/// closing validated it, it has), drops the refused text, and the view's own closing asks about its changes as
		/// before, so Yes never stores the refused text. Where the main window closes and a view before this one has
		/// refused (Mono asks each view, handing it the refusal), this one isn't asked and keeps the refusal.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.Cancel && e.CloseReason == CloseReason.MdiFormClosing)
				return;
			if ((e.Cancel || !ValidateChildren()) && DropRefusedTexts(this))
				e.Cancel = false;
			base.OnFormClosing(e);
		}

		/// <summary>Each date field within the control that refuses to be left drops its text; answers whether one did.</summary>
		private static bool DropRefusedTexts(Control parent)
		{
			bool dropped = false;
			foreach (Control control in parent.Controls)
			{
				TVDateField field = control as TVDateField;
				dropped |= field != null && field.DropRefusedText();
				dropped |= DropRefusedTexts(control);
			}
			return dropped;
		}

		#region Enabling the shared actions

		/// <summary>Enables a main window action while this view is the active one.</summary>
		protected void SetSharedAction(string actionId, bool enabled)
		{
			if (Application.OpenForms.Count == 0)
				return;
			Form main = Application.OpenForms[0];
			if (main == this || (main.ActiveMdiChild != null && main.ActiveMdiChild != this))
				return;
			TTntAction action = NetHelpers.FindActionByName(main, actionId);
			if (action != null)
				action.Enabled = enabled;
		}

		public void SetSave(bool enabled)
		{
			SetSharedAction("SaveAction", enabled);
		}

		public void SetNew(bool enabled)
		{
			SetSharedAction("NewAction", enabled);
		}

		public void SetDelete(bool enabled)
		{
			SetSharedAction("DeleteAction", enabled);
		}

		public void SetPrint(bool enabled)
		{
			SetSharedAction("PrintAction", enabled);
		}

		public void SetBack(bool enabled)
		{
			SetSharedAction("BackAction", enabled);
		}

		public void SetDetail(bool enabled)
		{
			SetSharedAction("DetailAction", enabled);
		}

		public void SetFirst(bool enabled)
		{
			SetSharedAction("FirstAction", enabled);
		}

		public void SetPrevious(bool enabled)
		{
			SetSharedAction("PreviousAction", enabled);
		}

		public void SetNext(bool enabled)
		{
			SetSharedAction("NextAction", enabled);
		}

		public void SetLast(bool enabled)
		{
			SetSharedAction("LastAction", enabled);
		}

		public void SetReload(bool enabled)
		{
			SetSharedAction("ReloadAction", enabled);
		}

		#endregion
	}
}
