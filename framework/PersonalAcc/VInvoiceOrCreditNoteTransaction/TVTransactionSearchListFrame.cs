/*
 * Builds the search page entirely in code and holds no search logic of its own. A 32-pixel panel
 * docked at the top carries the reference label, the edit and the Start button. A read-only grid
 * with five columns fills the rest of the page. The caller must handle StartButton and fill Grid,
 * whose public fields allow both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// The search page of invoices and credit notes: a reference to look for and a start button
	/// (StartStopVPanel) above the grid of what was found.
	/// </summary>
	public class TVTransactionSearchListFrame : UserControl
	{
		public TVPanel StartStopVPanel;
		public TVLabel ReferenceLabel;
		public TVEdit ReferenceEdit;
		public Button StartButton;
		public DataGridView Grid;

		public TVTransactionSearchListFrame()
		{
			StartStopVPanel = new TVPanel();
			ReferenceLabel = new TVLabel();
			ReferenceEdit = new TVEdit();
			StartButton = new Button();
			Grid = new DataGridView();
			StartStopVPanel.Dock = DockStyle.Top;
			StartStopVPanel.Height = 32;
			ReferenceLabel.Text = "Reference";
			ReferenceLabel.AutoSize = true;
			ReferenceLabel.Location = new Point(4, 9);
			ReferenceEdit.Location = new Point(80, 5);
			ReferenceEdit.Width = 140;
			StartButton.Text = "Start";
			StartButton.Location = new Point(230, 4);
			StartStopVPanel.Controls.Add(ReferenceLabel);
			StartStopVPanel.Controls.Add(ReferenceEdit);
			StartStopVPanel.Controls.Add(StartButton);
			Grid.Dock = DockStyle.Fill;
			Grid.ReadOnly = true;
			// Hides the blank new-row line, so the grid shows only the rows the caller adds.
			Grid.AllowUserToAddRows = false;
			Grid.MultiSelect = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// The first argument is the column name, which callers can use as the key in
			// Grid.Columns; the second is the header text.
			Grid.Columns.Add("Reference", "Reference");
			Grid.Columns.Add("Sequence", "Sequence No.");
			Grid.Columns.Add("Date", "Document Date");
			Grid.Columns.Add("Total", "Total");
			Grid.Columns.Add("Kind", "Kind");
			// The grid is added before the panel because WinForms docks the last-added control
			// first; in this order the panel takes the top and the Fill grid gets what is left.
			Controls.Add(Grid);
			Controls.Add(StartStopVPanel);
		}
	}
}
