using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PForms
{
	/// <summary>
	/// Picks an employee of a payroll company: lists the employees whose personnel number or surname starts
	/// with the search text (all for an empty text); OK takes the selected one.
	/// </summary>
	public class TVEmployeeSearchForm : Form
	{
		public TextBox SearchTextBox;
		public DataGridView EmployeeGrid;
		public Button OkButton;
		public Button CancelSearchButton;
		private List<Employment> mEmployments = new List<Employment>();
		private string mOidPCompany = "";
		private Employment mFound;

		public TVEmployeeSearchForm()
		{
			InitializeComponent();
		}

		/// <summary>Shows the employees of the company matching the text and waits for the choice.</summary>
		public DialogResult ShowForm(string text, string oidPCompany)
		{
			mFound = null;
			mOidPCompany = oidPCompany ?? "";
			SearchTextBox.Text = text ?? "";
			FillGrid();
			return ShowDialog();
		}

		/// <summary>
		/// Takes the employee whose personnel number is the text without asking unless mustShow (the form's result
		/// is then OK); else shows the matching employees and waits for the choice.
		/// </summary>
		public DialogResult FindForm(string text, string oidPCompany, bool mustShow)
		{
			int pnr;
			Employment found = null;
			if (!mustShow && int.TryParse((text ?? "").Trim(), out pnr))
				found = Employment.GetEmployments(oidPCompany ?? "", VDate.Today()).Find(e => e.GetRoot().GetPersonnelNumber() == pnr);
			if (found == null)
				return ShowForm(text, oidPCompany);
			mFound = found;
			DialogResult = DialogResult.OK;
			return DialogResult;
		}

		/// <summary>The chosen employee's current employment, or null.</summary>
		public Employment GetSelected()
		{
			if (mFound != null)
				return mFound;
			int row = EmployeeGrid.CurrentCell == null ? -1 : EmployeeGrid.CurrentCell.RowIndex;
			return row >= 0 && row < mEmployments.Count ? mEmployments[row] : null;
		}

		private void FillGrid()
		{
			string text = SearchTextBox.Text.Trim();
			mEmployments = Employment.GetEmployments(mOidPCompany, VDate.Today()).FindAll(e =>
				e.GetRoot().GetPersonnelNumber().ToString().StartsWith(text)
				|| e.GetRoot().GetSurname().StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
			EmployeeGrid.Rows.Clear();
			foreach (Employment employment in mEmployments)
			{
				EmployeeShort employee = employment.GetRoot();
				EmployeeGrid.Rows.Add(employee.GetPersonnelNumber(), employee.GetSurname() + ", " + employee.GetFirstname(),
					employee.GetDateOfEntry().ToString(), employee.GetDateOfWithDrawal().ToString());
			}
			OkButton.Enabled = mEmployments.Count > 0;
		}

		private void InitializeComponent()
		{
			SearchTextBox = new TextBox();
			EmployeeGrid = new DataGridView();
			OkButton = new Button();
			CancelSearchButton = new Button();
			((System.ComponentModel.ISupportInitialize)EmployeeGrid).BeginInit();
			SuspendLayout();
			SearchTextBox.Location = new Point(8, 8);
			SearchTextBox.Size = new Size(200, 21);
			SearchTextBox.TextChanged += (s, e) => FillGrid();
			EmployeeGrid.Location = new Point(8, 36);
			EmployeeGrid.Size = new Size(464, 240);
			EmployeeGrid.AllowUserToAddRows = false;
			EmployeeGrid.ReadOnly = true;
			EmployeeGrid.RowHeadersVisible = false;
			EmployeeGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			EmployeeGrid.Columns.Add("Pnr", "Pers.-Nr.");
			EmployeeGrid.Columns.Add("Name", "Name, Vorname");
			EmployeeGrid.Columns.Add("Entry", "Eintritt");
			EmployeeGrid.Columns.Add("Withdrawal", "Austritt");
			EmployeeGrid.Columns[1].Width = 180;
			EmployeeGrid.CellDoubleClick += (s, e) => { if (OkButton.Enabled) DialogResult = DialogResult.OK; };
			OkButton.Text = "OK";
			OkButton.Location = new Point(316, 284);
			OkButton.DialogResult = DialogResult.OK;
			CancelSearchButton.Text = "Abbrechen";
			CancelSearchButton.Location = new Point(397, 284);
			CancelSearchButton.DialogResult = DialogResult.Cancel;
			AcceptButton = OkButton;
			CancelButton = CancelSearchButton;
			ClientSize = new Size(480, 316);
			Controls.AddRange(new Control[] { SearchTextBox, EmployeeGrid, OkButton, CancelSearchButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TVEmployeeSearchForm";
			Text = "Mitarbeiter suchen";
			((System.ComponentModel.ISupportInitialize)EmployeeGrid).EndInit();
			ResumeLayout(false);
		}
	}
}
