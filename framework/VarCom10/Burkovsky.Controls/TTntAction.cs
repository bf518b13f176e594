using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burkovsky.Controls
{
	/// <summary>
	/// A command shared by menu items, tool buttons and other controls: its text, enabled, visible and checked
	/// state are pushed to every component bound to it (TTntActionList.SetAction), and a click on any of them
	/// raises Execute.
	/// </summary>
	[ToolboxItem(false)]
	public class TTntAction : Component
	{
		private string mId = "";
		private string mText = "";
		private string mToolTipText = "";
		private bool mEnabled = true;
		private bool mVisible = true;
		private bool mChecked;
		private int mImageIndex = -1;
		private readonly List<Component> mClients = new List<Component>();

		/// <summary>Raised when the action runs (a bound component was clicked or DoExecute was called).</summary>
		public event EventHandler Execute;

		public TTntAction()
		{
		}

		public TTntAction(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The list the action belongs to (set when it is added to a TTntActionList).</summary>
		[Browsable(false)]
		public ActionListProvider ActionList { get; set; }

		public string Category { get; set; }

		public string Description { get; set; }

		public Keys ShortcutKeys { get; set; }

		/// <summary>The name other code finds the action by (NetHelpers.FindActionByName).</summary>
		public string ID
		{
			get { return mId; }
			set { mId = value ?? ""; }
		}

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; Update(); }
		}

		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value ?? ""; Update(); }
		}

		public bool Enabled
		{
			get { return mEnabled; }
			set
			{
				if (mEnabled != value)
				{
					mEnabled = value;
					Update();
				}
			}
		}

		public bool Visible
		{
			get { return mVisible; }
			set
			{
				if (mVisible != value)
				{
					mVisible = value;
					Update();
				}
			}
		}

		public bool Checked
		{
			get { return mChecked; }
			set
			{
				if (mChecked != value)
				{
					mChecked = value;
					Update();
				}
			}
		}

		public int ImageIndex
		{
			get { return mImageIndex; }
			set { mImageIndex = value; Update(); }
		}

		/// <summary>Runs the action when it is enabled; answers whether it ran.</summary>
		public bool DoExecute()
		{
			if (!mEnabled || Execute == null)
				return false;
			Execute(this, EventArgs.Empty);
			return true;
		}

		/// <summary>The components bound to the action.</summary>
		public List<Component> GetClients()
		{
			return mClients;
		}

		internal void AddClient(Component client)
		{
			if (!mClients.Contains(client))
			{
				mClients.Add(client);
				UpdateClient(client, true);
			}
		}

		internal void RemoveClient(Component client)
		{
			mClients.Remove(client);
		}

		/// <summary>
		/// A bound component was clicked. A menu item or tool button takes no focus, so the fields of the form it
		/// sits on are validated first, as TVDocument.ExecuteSharedAction does for the main window's shared
		/// actions: while a field refuses to be left (TVDateField), it says so and the action doesn't run.
		/// </summary>
		internal void ClientClicked(object sender, EventArgs e)
		{
			Form form = mEnabled ? FindClientForm(sender) : null;
			if (form != null && !form.ValidateChildren())
				return;
			DoExecute();
		}

		/// <summary>
		/// The form whose fields a click on the component validates: the one it sits on (a menu or drop-down item's
		/// through its owner items and tool strip, a context menu's through the control it was opened on); for an
		/// item merged into the main window's menu, the active view. Null for the main window's own actions, which
		/// validate the active view themselves, and for a button that causes no validation.
		/// </summary>
		private Form FindClientForm(object client)
		{
			Form owner = ActionList != null ? ActionList.FindForm() : null;
			if (owner != null && owner.IsMdiContainer)
				return null;
			Control control = client as Control;
			if (control != null && !control.CausesValidation)
				return null;
			ToolStripItem item = client as ToolStripItem;
			while (item != null)
			{
				ToolStrip strip = item.Owner;
				ToolStripDropDown dropDown = strip as ToolStripDropDown;
				item = dropDown != null ? dropDown.OwnerItem : null;
				if (item == null)
					control = dropDown is ContextMenuStrip ? ((ContextMenuStrip)dropDown).SourceControl : strip;
			}
			Form form = control != null ? control.FindForm() : null;
			return form != null && form.IsMdiContainer ? form.ActiveMdiChild : form;
		}

		private void Update()
		{
			foreach (Component client in mClients)
				UpdateClient(client, false);
		}

		private void UpdateClient(Component client, bool first)
		{
			ToolStripItem item = client as ToolStripItem;
			if (item != null)
			{
				item.Enabled = mEnabled;
				item.Visible = mVisible;
				if (mText.Length != 0 && (first || item.Text != mText) && !(item is ToolStripSeparator))
					item.Text = mText;
				if (mToolTipText.Length != 0)
					item.ToolTipText = mToolTipText;
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null)
					menuItem.Checked = mChecked;
				ToolStripButton button = item as ToolStripButton;
				if (button != null)
					button.Checked = mChecked;
				return;
			}
			Control control = client as Control;
			if (control != null)
			{
				control.Enabled = mEnabled;
				if (control is ButtonBase && mText.Length != 0 && first)
					control.Text = mText;
				CheckBox checkBox = control as CheckBox;
				if (checkBox != null)
					checkBox.Checked = mChecked;
			}
		}
	}
}
