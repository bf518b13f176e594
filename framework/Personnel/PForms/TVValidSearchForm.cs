using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace PForms
{
	/// <summary>
	/// Picks a record valid on a day (the search forms of ERA models, working times and states): lists those whose
	/// key or text starts with the search text; OK takes the selected one.
	/// </summary>
	public class TVValidSearchForm<T> : Form where T : class
	{
		public TextBox SearchTextBox;
		public DataGridView ResultGrid;
		public Button OkButton;
		public Button CancelSearchButton;
		private List<T> mFounds = new List<T>();
		private VDate mDay = new VDate("");
		private T mFound;
		private readonly Func<VDate, List<T>> mGetValids;
		private readonly Func<T, string> mGetKey;
		private readonly Func<T, string> mGetLongDescription;

		/// <summary>The form of that name and title, listing what getValids finds valid on a day by key and text.</summary>
		protected TVValidSearchForm(string name, string title, Func<VDate, List<T>> getValids, Func<T, string> getKey, Func<T, string> getLongDescription)
		{
			mGetValids = getValids;
			mGetKey = getKey;
			mGetLongDescription = getLongDescription;
			InitializeComponent();
			Name = name;
			Text = title;
		}

		/// <summary>
		/// Takes the one whose key or text is the given one without asking unless mustShow (the form's result
		/// is then OK); else shows the matching ones valid on the day and waits for the choice. Without a text
		/// there is nothing to look up unless mustShow (the result is then Cancel).
		/// </summary>
		protected void ShowValids(bool mustShow, string key, string longDescription, VDate validDay)
		{
			mDay = new VDate(validDay);
			string text = (key ?? "").Trim().Length > 0 ? key.Trim() : (longDescription ?? "").Trim();
			if (!mustShow && text.Length == 0)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}
			mFound = mustShow ? null : mGetValids(mDay).Find(r => string.Equals(mGetKey(r), text, StringComparison.CurrentCultureIgnoreCase)
				|| string.Equals(mGetLongDescription(r), text, StringComparison.CurrentCultureIgnoreCase));
			if (mFound != null)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			SearchTextBox.Text = text;
			FillGrid();
			ShowDialog();
		}

		/// <summary>The chosen one, or null.</summary>
		public T GetSelected()
		{
			if (mFound != null)
				return mFound;
			int row = ResultGrid.CurrentCell == null ? -1 : ResultGrid.CurrentCell.RowIndex;
			return row >= 0 && row < mFounds.Count ? mFounds[row] : null;
		}

		private void FillGrid()
		{
			string text = SearchTextBox.Text.Trim();
			mFounds = mGetValids(mDay).FindAll(r => mGetKey(r).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
				|| mGetLongDescription(r).StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
			ResultGrid.Rows.Clear();
			foreach (T r in mFounds)
				ResultGrid.Rows.Add(mGetKey(r), mGetLongDescription(r));
			OkButton.Enabled = mFounds.Count > 0;
		}

		private void InitializeComponent()
		{
			SearchTextBox = new TextBox();
			ResultGrid = new DataGridView();
			OkButton = new Button();
			CancelSearchButton = new Button();
			((System.ComponentModel.ISupportInitialize)ResultGrid).BeginInit();
			SuspendLayout();
			SearchTextBox.Location = new Point(8, 8);
			SearchTextBox.Size = new Size(200, 21);
			SearchTextBox.TextChanged += (s, e) => FillGrid();
			ResultGrid.Location = new Point(8, 36);
			ResultGrid.Size = new Size(464, 240);
			ResultGrid.AllowUserToAddRows = false;
			ResultGrid.ReadOnly = true;
			ResultGrid.RowHeadersVisible = false;
			ResultGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			ResultGrid.Columns.Add("Key", "Schlüssel");
			ResultGrid.Columns.Add("Text", "Bezeichnung");
			ResultGrid.Columns[1].Width = 300;
			ResultGrid.CellDoubleClick += (s, e) => { if (OkButton.Enabled) DialogResult = DialogResult.OK; };
			OkButton.Text = "OK";
			OkButton.Location = new Point(316, 284);
			OkButton.DialogResult = DialogResult.OK;
			CancelSearchButton.Text = "Abbrechen";
			CancelSearchButton.Location = new Point(397, 284);
			CancelSearchButton.DialogResult = DialogResult.Cancel;
			AcceptButton = OkButton;
			CancelButton = CancelSearchButton;
			ClientSize = new Size(480, 316);
			Controls.AddRange(new Control[] { SearchTextBox, ResultGrid, OkButton, CancelSearchButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)ResultGrid).EndInit();
			ResumeLayout(false);
		}
	}
}
