using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFrameworkDialogs
{
	/// <summary>
	/// What the short search dialogs share (banks, bank accounts, bank addresses): the items found are listed and
	/// the user picks one; a single hit is taken without showing the list unless the list is asked for.
	/// </summary>
	public class TVPickListDialog<T> : Form where T : class
	{
		private readonly ListBox mList = new ListBox();
		private readonly Button mOkButton = new Button();
		private readonly Button mCancelButton = new Button();
		private List<T> mItems = new List<T>();
		private T mSelected;

		protected TVPickListDialog(string title)
		{
			Text = title;
			ClientSize = new System.Drawing.Size(420, 300);
			mList.SetBounds(8, 8, 404, 250);
			mList.DoubleClick += delegate { if (mList.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
			mOkButton.Text = "OK";
			mOkButton.DialogResult = DialogResult.OK;
			mOkButton.SetBounds(256, 266, 75, 25);
			mCancelButton.Text = "Cancel";
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.SetBounds(337, 266, 75, 25);
			Controls.AddRange(new Control[] { mList, mOkButton, mCancelButton });
			AcceptButton = mOkButton;
			CancelButton = mCancelButton;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The choice among the items found (the choice before is dropped first); <paramref name="text"/> is an item's
		/// row in the list.
		/// </summary>
		protected DialogResult Pick(Func<List<T>> find, bool mustShow, Func<T, string> text)
		{
			mSelected = null;
			mItems = find();
			if (mItems.Count == 1 && !mustShow)
			{
				mSelected = mItems[0];
				return DialogResult.OK;
			}
			mList.Items.Clear();
			foreach (T item in mItems)
				mList.Items.Add(text(item));
			if (ShowDialog() != DialogResult.OK || mList.SelectedIndex < 0)
				return DialogResult.Cancel;
			mSelected = mItems[mList.SelectedIndex];
			return DialogResult.OK;
		}

		/// <summary>The item chosen, or null.</summary>
		protected T GetPicked()
		{
			return mSelected;
		}
	}
}
