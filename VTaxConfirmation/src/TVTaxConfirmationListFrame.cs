/*
 * Lays out a filter panel, the action buttons and a grid of tax lines whose second column is a
 * combo box of tax codes. Every action is routed to the TaxConfirmationListState given through
 * SetState. The combo column's items are copied from the grid's combo item list whenever a cell in
 * column 1 is formatted or starts editing. A committed pick writes the chosen code into the cell,
 * reports the row and index to the state, and enables saving. The Search button reloads through
 * the state's controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VTaxConfirmation
{
	/// <summary>
	/// The page of the tax confirmation list: the filter (document dates, reference numbers, corrections, tax
	/// code), the grid of entries and the selection and import actions.
	/// </summary>
	public class TVTaxConfirmationListFrame : ImageListUserControl
	{
		public VarCom10.TVPanel FilterPanel;
		public VarCom10.TVLabel DocDateLabel;
		public VarCom10.TVDateField FromDocDateVDateField;
		public VarCom10.TVDateField ToDocDateVDateField;
		public VarCom10.TVLabel ReferenceNoLabel;
		public VarCom10.TVEdit FromReferenceNoEdit;
		public VarCom10.TVEdit ToReferenceNoEdit;
		public VarCom10.TVCheckBox CorrectionCheckBox;
		public VarCom10.TVLabel TaxCodeLabel;
		public VarCom10.TVComboBox TaxCodeComboBox1;
		public System.Windows.Forms.Button SearchButton;
		public System.Windows.Forms.Button SelectAllButton;
		public System.Windows.Forms.Button UnselectAllButton;
		public System.Windows.Forms.Button ReverseSelectionButton;
		public System.Windows.Forms.Button ImportCSVButton;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction SelectAllItemsAction;
		public Burkovsky.Controls.TTntAction UnselectAllItemsAction;
		public Burkovsky.Controls.TTntAction ReverseSelectionAction;
		public Burkovsky.Controls.TTntAction ImportCSVAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public VarCom10.TVTranslator ListTranslator;
		private VDataGridEditColumn Grid_column_0;
		/// <summary>
		/// The combo column is added second, so the handlers below find it at column index 1.
		/// </summary>
		private System.Windows.Forms.DataGridViewComboBoxColumn Grid_column_1;
		private VDataGridEditColumn[] Grid_columns;
		private TaxConfirmationListState mState;
		private System.ComponentModel.IContainer components = null;

		public TVTaxConfirmationListFrame()
		{
			bool success = false;
			try
			{
				InitializeComponent();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}

		public void SetState(TaxConfirmationListState state)
		{
			mState = state;
		}

		public VarCom10.VState GetState()
		{
			// Throws instead of returning null when SetState has not been called.
			if (mState == null)
				throw new BaseWrapper.InternalException("TVTaxConfirmationListFrame::GetState()");
			return mState;
		}

		/// <summary>Brings the items of the combo box of column 1 in line with the grid's combo items.</summary>
		private void SyncComboItems()
		{
			TTntStringList codes = Grid.GetComboItems();
			// The items are rebuilt only when the count differs or a code is missing, because
			// CellFormatting fires for every painted cell. A list with the same codes in another
			// order keeps the old order, and a null list leaves the items as they are.
			if (codes == null || (Grid_column_1.Items.Count == codes.Count && codes.Strings.TrueForAll(Grid_column_1.Items.Contains)))
				return;
			Grid_column_1.Items.Clear();
			foreach (string code in codes.Strings)
				Grid_column_1.Items.Add(code);
		}

		private void GridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (e.ColumnIndex == 1)
				SyncComboItems();
		}

		private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == 1)
				SyncComboItems();
		}

		private void SearchButtonClick(object sender, EventArgs e)
		{
			GetState().GetController().Reload();
		}

		private void SelectAllItemsActionExecute(object sender, EventArgs e)
		{
			// The three selection actions pass the flags false and true to select, false and false
			// to unselect, and true and false to reverse.
			mState.ChangeSelection(false, true);
		}

		private void UnselectAllItemsActionExecute(object sender, EventArgs e)
		{
			mState.ChangeSelection(false, false);
		}

		private void ReverseSelectionActionExecute(object sender, EventArgs e)
		{
			mState.ChangeSelection(true, false);
		}

		private void ImportCSVActionExecute(object sender, EventArgs e)
		{
			mState.ImportCSVActionExecute();
		}

		private void GridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox combo = e.Control as ComboBox;
			if (combo == null)
				return;
			// The grid can reuse the same editing combo for later cells, so the handler is removed
			// first to keep exactly one subscription.
			combo.SelectionChangeCommitted -= ComboSelectionChangeCommitted;
			combo.SelectionChangeCommitted += ComboSelectionChangeCommitted;
		}

		/// <summary>
		/// A code picked in column 1 is written to the cell (the blank entry, index 0, leaves it empty) and
		/// reported with its place in the list.
		/// </summary>
		private void ComboSelectionChangeCommitted(object sender, EventArgs e)
		{
			// Nothing happens without a current cell in column 1 or before SetState has run.
			if (Grid.CurrentCell == null || Grid.CurrentCell.ColumnIndex != 1 || mState == null)
				return;
			int row = Grid.CurrentCell.RowIndex;
			int index = ((ComboBox)sender).SelectedIndex;
			// Row and index are read first, and the edit is ended before the code is written, so
			// the committed edit does not overwrite the value set next.
			Grid.EndEdit();
			// Picking index 2 writes the item at index 2, while index 0, the blank entry, writes
			// an empty string, and so does -1.
			Grid.SetCellValue(1, row, index > 0 ? (string)Grid_column_1.Items[index] : "");
			mState.GridComboBoxDataChanged(1, row, index);
			mState.EnableSave();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid from a Confirmed column, the tax-code combo column and eleven edit
		/// columns named Grid_column_2 to Grid_column_12. ImportCSVAction and DetailAction start
		/// out disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.FilterPanel = new VarCom10.TVPanel();
			this.DocDateLabel = new VarCom10.TVLabel();
			this.FromDocDateVDateField = new VarCom10.TVDateField();
			this.ToDocDateVDateField = new VarCom10.TVDateField();
			this.ReferenceNoLabel = new VarCom10.TVLabel();
			this.FromReferenceNoEdit = new VarCom10.TVEdit();
			this.ToReferenceNoEdit = new VarCom10.TVEdit();
			this.CorrectionCheckBox = new VarCom10.TVCheckBox();
			this.TaxCodeLabel = new VarCom10.TVLabel();
			this.TaxCodeComboBox1 = new VarCom10.TVComboBox();
			this.SearchButton = new System.Windows.Forms.Button();
			this.SelectAllButton = new System.Windows.Forms.Button();
			this.UnselectAllButton = new System.Windows.Forms.Button();
			this.ReverseSelectionButton = new System.Windows.Forms.Button();
			this.ImportCSVButton = new System.Windows.Forms.Button();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VDataGridEditColumn();
			this.Grid_column_1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.SelectAllItemsAction = new Burkovsky.Controls.TTntAction();
			this.UnselectAllItemsAction = new Burkovsky.Controls.TTntAction();
			this.ReverseSelectionAction = new Burkovsky.Controls.TTntAction();
			this.ImportCSVAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.FilterPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// FilterPanel
			//
			this.FilterPanel.Controls.Add(this.DocDateLabel);
			this.FilterPanel.Controls.Add(this.FromDocDateVDateField);
			this.FilterPanel.Controls.Add(this.ToDocDateVDateField);
			this.FilterPanel.Controls.Add(this.ReferenceNoLabel);
			this.FilterPanel.Controls.Add(this.FromReferenceNoEdit);
			this.FilterPanel.Controls.Add(this.ToReferenceNoEdit);
			this.FilterPanel.Controls.Add(this.CorrectionCheckBox);
			this.FilterPanel.Controls.Add(this.TaxCodeLabel);
			this.FilterPanel.Controls.Add(this.TaxCodeComboBox1);
			this.FilterPanel.Controls.Add(this.SearchButton);
			this.FilterPanel.Controls.Add(this.SelectAllButton);
			this.FilterPanel.Controls.Add(this.UnselectAllButton);
			this.FilterPanel.Controls.Add(this.ReverseSelectionButton);
			this.FilterPanel.Controls.Add(this.ImportCSVButton);
			this.FilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.FilterPanel.Name = "FilterPanel";
			this.FilterPanel.Size = new System.Drawing.Size(900, 96);
			this.FilterPanel.TabIndex = 0;
			//
			// DocDateLabel
			//
			this.DocDateLabel.Location = new System.Drawing.Point(8, 11);
			this.DocDateLabel.Name = "DocDateLabel";
			this.DocDateLabel.Size = new System.Drawing.Size(110, 18);
			this.DocDateLabel.Text = "Document date";
			//
			// FromDocDateVDateField
			//
			this.FromDocDateVDateField.Location = new System.Drawing.Point(120, 8);
			this.FromDocDateVDateField.Name = "FromDocDateVDateField";
			this.FromDocDateVDateField.Size = new System.Drawing.Size(90, 21);
			this.FromDocDateVDateField.TabIndex = 0;
			this.FromDocDateVDateField.VEmptyDateAllowed = true;
			//
			// ToDocDateVDateField
			//
			this.ToDocDateVDateField.Location = new System.Drawing.Point(216, 8);
			this.ToDocDateVDateField.Name = "ToDocDateVDateField";
			this.ToDocDateVDateField.Size = new System.Drawing.Size(90, 21);
			this.ToDocDateVDateField.TabIndex = 1;
			this.ToDocDateVDateField.VEmptyDateAllowed = true;
			//
			// ReferenceNoLabel
			//
			this.ReferenceNoLabel.Location = new System.Drawing.Point(8, 38);
			this.ReferenceNoLabel.Name = "ReferenceNoLabel";
			this.ReferenceNoLabel.Size = new System.Drawing.Size(110, 18);
			this.ReferenceNoLabel.Text = "Reference number";
			//
			// FromReferenceNoEdit
			//
			this.FromReferenceNoEdit.Location = new System.Drawing.Point(120, 35);
			this.FromReferenceNoEdit.Name = "FromReferenceNoEdit";
			this.FromReferenceNoEdit.Size = new System.Drawing.Size(90, 21);
			this.FromReferenceNoEdit.TabIndex = 2;
			//
			// ToReferenceNoEdit
			//
			this.ToReferenceNoEdit.Location = new System.Drawing.Point(216, 35);
			this.ToReferenceNoEdit.Name = "ToReferenceNoEdit";
			this.ToReferenceNoEdit.Size = new System.Drawing.Size(90, 21);
			this.ToReferenceNoEdit.TabIndex = 3;
			//
			// CorrectionCheckBox
			//
			this.CorrectionCheckBox.Location = new System.Drawing.Point(330, 8);
			this.CorrectionCheckBox.Name = "CorrectionCheckBox";
			this.CorrectionCheckBox.Size = new System.Drawing.Size(120, 20);
			this.CorrectionCheckBox.TabIndex = 4;
			this.CorrectionCheckBox.Text = "Corrections";
			//
			// TaxCodeLabel
			//
			this.TaxCodeLabel.Location = new System.Drawing.Point(330, 38);
			this.TaxCodeLabel.Name = "TaxCodeLabel";
			this.TaxCodeLabel.Size = new System.Drawing.Size(60, 18);
			this.TaxCodeLabel.Text = "Tax code";
			//
			// TaxCodeComboBox1
			//
			this.TaxCodeComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TaxCodeComboBox1.Location = new System.Drawing.Point(392, 35);
			this.TaxCodeComboBox1.Name = "TaxCodeComboBox1";
			this.TaxCodeComboBox1.Size = new System.Drawing.Size(100, 21);
			this.TaxCodeComboBox1.TabIndex = 5;
			//
			// SearchButton
			//
			this.SearchButton.Location = new System.Drawing.Point(510, 33);
			this.SearchButton.Name = "SearchButton";
			this.SearchButton.Size = new System.Drawing.Size(80, 24);
			this.SearchButton.TabIndex = 6;
			this.SearchButton.Text = "Search";
			this.SearchButton.Click += new System.EventHandler(this.SearchButtonClick);
			//
			// Actions
			//
			this.SelectAllItemsAction.ID = "SelectAllItemsAction";
			this.SelectAllItemsAction.Text = "Select all";
			this.SelectAllItemsAction.Execute += new System.EventHandler(this.SelectAllItemsActionExecute);
			this.UnselectAllItemsAction.ID = "UnselectAllItemsAction";
			this.UnselectAllItemsAction.Text = "Unselect all";
			this.UnselectAllItemsAction.Execute += new System.EventHandler(this.UnselectAllItemsActionExecute);
			this.ReverseSelectionAction.ID = "ReverseSelectionAction";
			this.ReverseSelectionAction.Text = "Reverse selection";
			this.ReverseSelectionAction.Execute += new System.EventHandler(this.ReverseSelectionActionExecute);
			this.ImportCSVAction.ID = "ImportCSVAction";
			this.ImportCSVAction.Text = "Import CSV";
			this.ImportCSVAction.Enabled = false;
			this.ImportCSVAction.Execute += new System.EventHandler(this.ImportCSVActionExecute);
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.Text = "Detail";
			this.DetailAction.Enabled = false;
			this.ActionList1.Actions.Add(this.SelectAllItemsAction);
			this.ActionList1.Actions.Add(this.UnselectAllItemsAction);
			this.ActionList1.Actions.Add(this.ReverseSelectionAction);
			this.ActionList1.Actions.Add(this.ImportCSVAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			//
			// SelectAllButton
			//
			this.SelectAllButton.Location = new System.Drawing.Point(8, 64);
			this.SelectAllButton.Name = "SelectAllButton";
			this.SelectAllButton.Size = new System.Drawing.Size(100, 24);
			this.SelectAllButton.TabIndex = 7;
			this.ActionList1.SetAction(this.SelectAllButton, this.SelectAllItemsAction);
			//
			// UnselectAllButton
			//
			this.UnselectAllButton.Location = new System.Drawing.Point(112, 64);
			this.UnselectAllButton.Name = "UnselectAllButton";
			this.UnselectAllButton.Size = new System.Drawing.Size(100, 24);
			this.UnselectAllButton.TabIndex = 8;
			this.ActionList1.SetAction(this.UnselectAllButton, this.UnselectAllItemsAction);
			//
			// ReverseSelectionButton
			//
			this.ReverseSelectionButton.Location = new System.Drawing.Point(216, 64);
			this.ReverseSelectionButton.Name = "ReverseSelectionButton";
			this.ReverseSelectionButton.Size = new System.Drawing.Size(110, 24);
			this.ReverseSelectionButton.TabIndex = 9;
			this.ActionList1.SetAction(this.ReverseSelectionButton, this.ReverseSelectionAction);
			//
			// ImportCSVButton
			//
			this.ImportCSVButton.Location = new System.Drawing.Point(330, 64);
			this.ImportCSVButton.Name = "ImportCSVButton";
			this.ImportCSVButton.Size = new System.Drawing.Size(110, 24);
			this.ImportCSVButton.TabIndex = 10;
			this.ActionList1.SetAction(this.ImportCSVButton, this.ImportCSVAction);
			//
			// Grid
			//
			this.Grid_column_0.HeaderText = "Confirmed";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 70;
			this.Grid_column_1.HeaderText = "Tax code";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 80;
			this.Grid_columns = new VDataGridEditColumn[11];
			string[] headers = { "Account", "Tax date", "Personal account", "Short address", "Reference", "Sequence number", "Document date", "Total", "Amount", "Currency", "Original tax code" };
			int[] widths = { 80, 80, 90, 160, 90, 80, 90, 90, 90, 60, 90 };
			this.Grid.Columns.Add(this.Grid_column_0);
			this.Grid.Columns.Add(this.Grid_column_1);
			for (int i = 0; i < this.Grid_columns.Length; i++)
			{
				this.Grid_columns[i] = new VDataGridEditColumn();
				this.Grid_columns[i].HeaderText = headers[i];
				this.Grid_columns[i].Name = "Grid_column_" + (i + 2);
				this.Grid_columns[i].Width = widths[i];
				this.Grid.Columns.Add(this.Grid_columns[i]);
			}
			this.Grid.AllowUserToAddRows = false;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.Name = "Grid";
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowsCount = 1;
			this.Grid.TabIndex = 1;
			this.Grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GridEditingControlShowing);
			this.Grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GridCellBeginEdit);
			this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
			//
			// ListTranslator
			//
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			//
			// TVTaxConfirmationListFrame
			//
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.FilterPanel);
			this.Controls.Add(this.ListTranslator);
			this.Name = "TVTaxConfirmationListFrame";
			this.Size = new System.Drawing.Size(900, 500);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.FilterPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
