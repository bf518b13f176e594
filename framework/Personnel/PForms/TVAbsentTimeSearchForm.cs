/*
 * Finds an absence type valid on a given day. Unless mustShow is set, FindForm first looks for a
 * key equal to the text, ignoring case, and takes it without showing the form. Otherwise it lists
 * the types whose key or short description starts with the search text and shows the dialog.
 * GetSelected returns the direct match or the type in the current grid row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelWrapper;

namespace PForms
{
	/// <summary>
	/// Picks an absence type of the tax table valid on a day: lists the types whose key or text starts with the
	/// search text; OK takes the selected one.
	/// </summary>
	public class TVAbsentTimeSearchForm : Form
	{
		public TextBox SearchTextBox;
		public DataGridView AbsentTimeGrid;
		public Button OkButton;
		public Button CancelSearchButton;
		private List<AbsentTime> mAbsentTimes = new List<AbsentTime>();
		private VDate mDay = new VDate("");
		private AbsentTime mFound;

		public TVAbsentTimeSearchForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the type whose key is the text without asking unless mustShow (the form's result is then OK);
		/// else shows the matching types valid on that day and waits for the choice.
		/// </summary>
		public DialogResult FindForm(string text, VDate day, bool mustShow)
		{
			// The day is kept for FillGrid, which runs again on every search text change; a null
			// day becomes an empty date.
			mDay = new VDate(day ?? new VDate(""));
			// When mustShow is set the lookup is skipped, so mFound stays null and GetSelected
			// reads the grid.
			mFound = mustShow ? null : AbsentTime.GetAbsentTimes(mDay).Find(a => string.Equals(a.GetRoot().GetAbsentTimeKey(), (text ?? "").Trim(), StringComparison.CurrentCultureIgnoreCase));
			if (mFound != null)
			{
				// Sets the form's result without showing it, and the caller receives OK.
				DialogResult = DialogResult.OK;
				return DialogResult;
			}
			SearchTextBox.Text = text ?? "";
			FillGrid();
			return ShowDialog();
		}

		/// <summary>The chosen absence type, or null.</summary>
		public AbsentTime GetSelected()
		{
			if (mFound != null)
				return mFound;
			int row = AbsentTimeGrid.CurrentCell == null ? -1 : AbsentTimeGrid.CurrentCell.RowIndex;
			// mAbsentTimes holds the grid rows in order, so the current row indexes it; with no
			// current cell the result is null.
			return row >= 0 && row < mAbsentTimes.Count ? mAbsentTimes[row] : null;
		}

		private void FillGrid()
		{
			string text = SearchTextBox.Text.Trim();
			mAbsentTimes = AbsentTime.GetAbsentTimes(mDay).FindAll(a =>
				a.GetRoot().GetAbsentTimeKey().StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
				|| a.GetHistory().GetShortDescrition().StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
			AbsentTimeGrid.Rows.Clear();
			foreach (AbsentTime absentTime in mAbsentTimes)
				AbsentTimeGrid.Rows.Add(absentTime.GetRoot().GetAbsentTimeKey(), absentTime.GetRoot().GetDeuvAbsentTimeKey(),
					absentTime.GetHistory().GetShortDescrition());
			// OK is disabled when the list is empty, and the double-click handler checks the same
			// flag.
			OkButton.Enabled = mAbsentTimes.Count > 0;
		}

		private void InitializeComponent()
		{
			SearchTextBox = new TextBox();
			AbsentTimeGrid = new DataGridView();
			OkButton = new Button();
			CancelSearchButton = new Button();
			((System.ComponentModel.ISupportInitialize)AbsentTimeGrid).BeginInit();
			SuspendLayout();
			SearchTextBox.Location = new Point(8, 8);
			SearchTextBox.Size = new Size(200, 21);
			SearchTextBox.TextChanged += (s, e) => FillGrid();
			AbsentTimeGrid.Location = new Point(8, 36);
			AbsentTimeGrid.Size = new Size(464, 240);
			AbsentTimeGrid.AllowUserToAddRows = false;
			AbsentTimeGrid.ReadOnly = true;
			AbsentTimeGrid.RowHeadersVisible = false;
			AbsentTimeGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AbsentTimeGrid.Columns.Add("Key", "Schlüssel");
			AbsentTimeGrid.Columns.Add("Deuv", "DEÜV");
			AbsentTimeGrid.Columns.Add("Text", "Bezeichnung");
			AbsentTimeGrid.Columns[2].Width = 220;
			AbsentTimeGrid.CellDoubleClick += (s, e) => { if (OkButton.Enabled) DialogResult = DialogResult.OK; };
			OkButton.Text = "OK";
			OkButton.Location = new Point(316, 284);
			OkButton.DialogResult = DialogResult.OK;
			CancelSearchButton.Text = "Abbrechen";
			CancelSearchButton.Location = new Point(397, 284);
			CancelSearchButton.DialogResult = DialogResult.Cancel;
			AcceptButton = OkButton;
			CancelButton = CancelSearchButton;
			ClientSize = new Size(480, 316);
			Controls.AddRange(new Control[] { SearchTextBox, AbsentTimeGrid, OkButton, CancelSearchButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TVAbsentTimeSearchForm";
			Text = "Fehlzeit suchen";
			((System.ComponentModel.ISupportInitialize)AbsentTimeGrid).EndInit();
			ResumeLayout(false);
		}
	}
}
