using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace Enterprise
{
	/// <summary>
	/// The main window: the MDI parent of every view (Application.OpenForms[0]). It holds the shared actions the
	/// views look up by name in their Load handlers; each runs on the active view's controller and is enabled as
	/// that view says. Its menu "Views" opens each view in the build.
	/// </summary>
	public class TMainForm : Form
	{
		/// <summary>The IDs of the shared actions, in toolbar order.</summary>
		public static readonly string[] SharedActionIDs =
		{
			"SaveAction", "NewAction", "DeleteAction", "PrintAction", "BackAction", "DetailAction",
			"FirstAction", "PreviousAction", "NextAction", "LastAction", "ReloadAction"
		};

		private static readonly string[] mSharedActionTexts =
		{
			"Save", "New", "Delete", "Print", "Back", "Detail", "First", "Previous", "Next", "Last", "Reload"
		};

		/// <summary>Mono's activation of a form (Activated); absent elsewhere.</summary>
		private static readonly PropertyInfo sIsActive = typeof(Form).GetProperty("IsActive", BindingFlags.Instance | BindingFlags.NonPublic);

		private readonly TTntActionList mActionList;
		private readonly MenuStrip mMenu;
		private readonly ToolStrip mToolBar;
		private readonly ToolStripMenuItem mViewsMenu;
		private string mStartView;

		public TMainForm()
		{
			Text = "Enterprise";
			IsMdiContainer = true;
			WindowState = FormWindowState.Maximized;
			ClientSize = new Size(1200, 800);

			mActionList = new TTntActionList();
			mMenu = new MenuStrip();
			mToolBar = new ToolStrip();
			mViewsMenu = new ToolStripMenuItem("&Views");
			var fileMenu = new ToolStripMenuItem("&File");
			var windowMenu = new ToolStripMenuItem("&Window");
			fileMenu.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (sender, e) => Close()));
			mMenu.Items.AddRange(new ToolStripItem[] { fileMenu, mViewsMenu, windowMenu });
			mMenu.MdiWindowListItem = windowMenu;
			MainMenuStrip = mMenu;

			for (int i = 0; i < SharedActionIDs.Length; i++)
			{
				var action = new TTntAction();
				action.ID = SharedActionIDs[i];
				action.Text = mSharedActionTexts[i];
				action.Enabled = false;
				action.Execute += SharedActionExecute;
				mActionList.Actions.Add(action);
				var button = new ToolStripButton(mSharedActionTexts[i]);
				button.Name = SharedActionIDs[i] + "Button";
				mToolBar.Items.Add(button);
				mActionList.SetAction(button, action);
			}

			foreach (Type view in ViewCatalog.GetViews())
			{
				var item = new ToolStripMenuItem(view.Name);
				item.Tag = view.Name;
				item.Click += ViewMenuItemClick;
				mViewsMenu.DropDownItems.Add(item);
			}
			mViewsMenu.Enabled = mViewsMenu.DropDownItems.Count > 0;

			Controls.Add(mToolBar);
			Controls.Add(mMenu);
			Controls.Add(mActionList);
			MdiChildActivate += MainFormMdiChildActivate;
			TVDocument.ViewOpener = ViewCatalog.OpenView;
		}

		/// <summary>The shared action of that ID, or null.</summary>
		public TTntAction GetSharedAction(string id)
		{
			return mActionList.FindAction(id);
		}

		/// <summary>The view (form class name) opened once the window is shown.</summary>
		public void SetStartView(string formClassName)
		{
			mStartView = formClassName;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (!string.IsNullOrEmpty(mStartView) && ViewCatalog.OpenView(mStartView) == null)
				TVMessageDialog.ShowMessage("There is no view " + mStartView + " in this program.");
		}

		/// <summary>
		/// This window's activation (WM_ACTIVATE), e.g. by a window manager when a message box closes, gives the focus
		/// back to the control of the active view that has it. Mono's activation took it from that control and gave it
		/// again, running its Leave, Validating and Enter handlers anew, which show their boxes again or move the focus
		/// elsewhere: where the view still leads to that control, it only gets the focus back. Otherwise a date field
		/// that refuses to be left says nothing then, the user hasn't done anything.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg != 0x0006)
			{
				base.WndProc(ref m);
				return;
			}
			Control focus = GetViewFocus();
			if (m.WParam != IntPtr.Zero && focus != null && sIsActive != null)
			{
				sIsActive.SetValue(this, true, null);
				focus.Focus();
				return;
			}
			TVDateField.RefuseQuietly = true;
			try
			{
				base.WndProc(ref m);
			}
			finally
			{
				TVDateField.RefuseQuietly = false;
			}
		}

		/// <summary>The control that has the focus in the active view, where this window leads to it; else null.</summary>
		private Control GetViewFocus()
		{
			TVDocument view = ActiveMdiChild as TVDocument;
			if (view == null || ActiveControl != view || !Enabled)
				return null;
			Control focus = view.FocusedControl();
			return focus != null && focus.CanFocus ? focus : null;
		}

		/// <summary>
		/// Mono's close of this window validates its children once each view has been asked (Form.WmClose): a view left
		/// unasked, because one before it refused the close, keeps its date field's refused text, and the field refuses
		/// again without saying so, the close being refused already.
		/// </summary>
		public override bool ValidateChildren()
		{
			TVDateField.RefuseQuietly = true;
			try
			{
				return base.ValidateChildren();
			}
			finally
			{
				TVDateField.RefuseQuietly = false;
			}
		}

		private void ViewMenuItemClick(object sender, EventArgs e)
		{
			ViewCatalog.OpenView((string)((ToolStripItem)sender).Tag);
		}

		/// <summary>Runs the shared action on the active view's controller.</summary>
		private void SharedActionExecute(object sender, EventArgs e)
		{
			TVDocument view = ActiveMdiChild as TVDocument;
			if (view != null)
				view.ExecuteSharedAction(((TTntAction)sender).ID);
		}

		/// <summary>The shared actions follow the active view; with none, they are all off.</summary>
		private void MainFormMdiChildActivate(object sender, EventArgs e)
		{
			TVDocument view = ActiveMdiChild as TVDocument;
			if (view != null)
			{
				FollowMergedMenus();
				view.UpdateVActions();
				return;
			}
			foreach (string id in SharedActionIDs)
				mActionList.FindAction(id).Enabled = false;
		}

		/// <summary>
		/// A menu entry merged from a view (e.g. "Extra") is drawn as enabled as the view's menu it comes from:
		/// when that menu is enabled again (after a modal dialog, later than this window) the menu is drawn again.
		/// </summary>
		private void FollowMergedMenus()
		{
			foreach (ToolStripItem item in mMenu.Items)
			{
				if (item.Owner != null && item.Owner != mMenu)
				{
					item.Owner.EnabledChanged -= MergedMenuEnabledChanged;
					item.Owner.EnabledChanged += MergedMenuEnabledChanged;
				}
			}
		}

		private void MergedMenuEnabledChanged(object sender, EventArgs e)
		{
			mMenu.Invalidate();
		}
	}
}
