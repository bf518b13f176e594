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

		internal void ClientClicked(object sender, EventArgs e)
		{
			DoExecute();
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
