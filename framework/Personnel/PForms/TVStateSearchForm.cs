using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelGlobalWrapper;

namespace PForms
{
	/// <summary>
	/// Picks a state valid on a day: lists those whose key or text starts with the search text; OK takes the selected one.
	/// </summary>
	public class TVStateSearchForm : Form
	{
		public TextBox SearchTextBox;
		public DataGridView ResultGrid;
		public Button OkButton;
		public Button CancelSearchButton;
		private List<State> mFounds = new List<State>();
		private VDate mDay = new VDate("");
		private State mFound;

		public TVStateSearchForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the one whose key or text is the given one without asking unless mustShow (the form's result
		/// is then OK); else shows the matching ones valid on the day and waits for the choice. Without a text
		/// there is nothing to look up unless mustShow (the result is then Cancel).
		/// </summary>
		public void ShowStates(bool mustShow, string key, string longDescription, VDate effectiveDay, VDate validDay)
		{
			mDay = new VDate(validDay);
			string text = (key ?? "").Trim().Length > 0 ? key.Trim() : (longDescription ?? "").Trim();
			if (!mustShow && text.Length == 0)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}
			mFound = mustShow ? null : State.GetValids(mDay).Find(r => string.Equals(r.GetKey(), text, StringComparison.CurrentCultureIgnoreCase)
				|| string.Equals(r.GetLongDescription(), text, StringComparison.CurrentCultureIgnoreCase));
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
		public State GetSelected()
		{
			if (mFound != null)
				return mFound;
			int row = ResultGrid.CurrentCell == null ? -1 : ResultGrid.CurrentCell.RowIndex;
			return row >= 0 && row < mFounds.Count ? mFounds[row] : null;
		}

		private void FillGrid()
		{
			string text = SearchTextBox.Text.Trim();
			mFounds = State.GetValids(mDay).FindAll(r => r.GetKey().StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
				|| r.GetLongDescription().StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
			ResultGrid.Rows.Clear();
			foreach (State r in mFounds)
				ResultGrid.Rows.Add(r.GetKey(), r.GetLongDescription());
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
			Name = "TVStateSearchForm";
			Text = "Staat suchen";
			((System.ComponentModel.ISupportInitialize)ResultGrid).EndInit();
			ResumeLayout(false);
		}
	}
}
