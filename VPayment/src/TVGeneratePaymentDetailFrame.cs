/*
 * A WinForms user control that shows payment-generation results on five tabs: two kinds of
 * statistics, payments, open items and an error list. It holds no logic of its own. Grid format
 * and alignment requests and tab switches are passed to a GeneratePaymentDetailState supplied
 * through SetState. SetState must be called before the control loads, because Load reads that
 * state's controller to choose which statistics tab stays visible. Both statistics grids are
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using VarCom10;
using System.Windows.Forms;

namespace VPayment
{
	public class TVGeneratePaymentDetailFrame : ImageListUserControl
	{
		public VarCom10.TVPanel VBorderPanel2;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage StatisticTabSheet;
		public VarCom10.TVLabel TotalOfPaymentLabel;
		public VarCom10.VGrid BalanceVGrid;
		public VarCom10.VGrid CurrencyVGrid;
		public System.Windows.Forms.TabPage StatisticDivTabSheet;
		public TVStatisticBankAccountListFrame VStatisticBankAccountListFrame1;
		public System.Windows.Forms.TabPage PaymentsTabSheet;
		public TVGeneratePaymentPaymentListFrame VGeneratePaymentPaymentListFrame1;
		public System.Windows.Forms.TabPage OpenItemTabSheet;
		public TVGeneratePaymentOpenItemListFrame VGeneratePaymentOpenItemListFrame1;
		public System.Windows.Forms.TabPage ErrorlistTabSheet;
		public TVGeneratePaymentErrorListFrame VGeneratePaymentErrorListFrame1;
		public VarCom10.TVTranslator VTranslator1;
		private VarCom10.VDataGridEditColumn BalanceVGrid_collDescription;
		private VarCom10.VDataGridEditColumn BalanceVGrid_colCurrency;
		private VarCom10.VDataGridEditColumn BalanceVGrid_colValue;
		private VarCom10.VDataGridEditColumn CurrencyVGrid_colCurrency;
		private VarCom10.VDataGridEditColumn CurrencyVGrid_colValue;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only through SetState and null until then, which is why every grid and tab handler
		/// checks it.
		/// </summary>
		protected GeneratePaymentDetailState mState;

		public TVGeneratePaymentDetailFrame()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only swaps the reference without refreshing anything, so the grids and tabs consult the
		/// new state on their next event.
		/// </summary>
		public void SetState(GeneratePaymentDetailState state)
		{
			mState = state;
		}


		/// <summary>
		/// components holds only the designer's non-control components; the base class disposes
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		/// <summary>
		/// Layout is suspended on every container first and resumed at the end, and the grids are
		/// bracketed by BeginInit and EndInit, so the many property assignments settle in one pass.
		/// PageControl1 starts on StatisticTabSheet, though Load may later hide that tab.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGeneratePaymentDetailFrame));
			this.VBorderPanel2 = new VarCom10.TVPanel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.StatisticTabSheet = new System.Windows.Forms.TabPage();
			this.TotalOfPaymentLabel = new VarCom10.TVLabel();
			this.BalanceVGrid = new VarCom10.VGrid();
			this.BalanceVGrid_collDescription = new VarCom10.VDataGridEditColumn();
			this.BalanceVGrid_colCurrency = new VarCom10.VDataGridEditColumn();
			this.BalanceVGrid_colValue = new VarCom10.VDataGridEditColumn();
			this.CurrencyVGrid = new VarCom10.VGrid();
			this.CurrencyVGrid_colCurrency = new VarCom10.VDataGridEditColumn();
			this.CurrencyVGrid_colValue = new VarCom10.VDataGridEditColumn();
			this.StatisticDivTabSheet = new System.Windows.Forms.TabPage();
			this.VStatisticBankAccountListFrame1 = new TVStatisticBankAccountListFrame();
			this.PaymentsTabSheet = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentPaymentListFrame1 = new TVGeneratePaymentPaymentListFrame();
			this.OpenItemTabSheet = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentOpenItemListFrame1 = new TVGeneratePaymentOpenItemListFrame();
			this.ErrorlistTabSheet = new System.Windows.Forms.TabPage();
			this.VGeneratePaymentErrorListFrame1 = new TVGeneratePaymentErrorListFrame();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.VBorderPanel2.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.StatisticTabSheet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BalanceVGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CurrencyVGrid)).BeginInit();
			this.StatisticDivTabSheet.SuspendLayout();
			this.PaymentsTabSheet.SuspendLayout();
			this.OpenItemTabSheet.SuspendLayout();
			this.ErrorlistTabSheet.SuspendLayout();
			this.SuspendLayout();
			// 
			// VBorderPanel2
			// 
			this.VBorderPanel2.Controls.Add(this.PageControl1);
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel2.Location = new System.Drawing.Point(0, 73);
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size(953, 388);
			this.VBorderPanel2.TabIndex = 0;
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.StatisticTabSheet;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.StatisticTabSheet);
			this.PageControl1.Controls.Add(this.StatisticDivTabSheet);
			this.PageControl1.Controls.Add(this.PaymentsTabSheet);
			this.PageControl1.Controls.Add(this.OpenItemTabSheet);
			this.PageControl1.Controls.Add(this.ErrorlistTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(953, 388);
			this.PageControl1.TabIndex = 0;
			this.PageControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.PageControl1Changing);
			this.PageControl1.SelectedIndexChanged += new System.EventHandler(this.PageControl1Change);
			// 
			// StatisticTabSheet
			// 
			this.StatisticTabSheet.Controls.Add(this.TotalOfPaymentLabel);
			this.StatisticTabSheet.Controls.Add(this.BalanceVGrid);
			this.StatisticTabSheet.Controls.Add(this.CurrencyVGrid);
			this.StatisticTabSheet.ImageIndex = 3;
			this.StatisticTabSheet.Location = new System.Drawing.Point(4, 22);
			this.StatisticTabSheet.Name = "StatisticTabSheet";
			this.StatisticTabSheet.Size = new System.Drawing.Size(945, 362);
			this.StatisticTabSheet.TabIndex = 0;
			this.StatisticTabSheet.Text = "Statistic";
			// 
			// TotalOfPaymentLabel
			// 
			this.TotalOfPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TotalOfPaymentLabel.AutoTruncate = false;
			this.TotalOfPaymentLabel.CheckBox = null;
			this.TotalOfPaymentLabel.FocusControl = null;
			this.TotalOfPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TotalOfPaymentLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TotalOfPaymentLabel.Location = new System.Drawing.Point(463, 10);
			this.TotalOfPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TotalOfPaymentLabel.Name = "TotalOfPaymentLabel";
			this.TotalOfPaymentLabel.Size = new System.Drawing.Size(97, 13);
			this.TotalOfPaymentLabel.TabIndex = 0;
			this.TotalOfPaymentLabel.Tag = "6025";
			this.TotalOfPaymentLabel.Text = "Total of Payments";
			this.TotalOfPaymentLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// BalanceVGrid
			// 
			this.BalanceVGrid.AdditionalExcelInfo = null;
			this.BalanceVGrid.AdvanceOnEnter = true;
			this.BalanceVGrid.AllowUserToResizeColumns = false;
			this.BalanceVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.BalanceVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("BalanceVGrid.ColumnHidden")));
			this.BalanceVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("BalanceVGrid.ColumnHide")));
			this.BalanceVGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.BalanceVGrid_collDescription,
				this.BalanceVGrid_colCurrency,
				this.BalanceVGrid_colValue});
			this.BalanceVGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.BalanceVGrid.EditorMode = false;
			this.BalanceVGrid.FixedCols = 0;
			this.BalanceVGrid.GridImages = null;
			this.BalanceVGrid.Location = new System.Drawing.Point(31, 28);
			this.BalanceVGrid.Name = "BalanceVGrid";
			this.BalanceVGrid.RowsCount = 3;
			this.BalanceVGrid.RowTemplate.Height = 21;
			this.BalanceVGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.BalanceVGrid.ShowMaxMinDate = false;
			this.BalanceVGrid.ShowZero = true;
			this.BalanceVGrid.Size = new System.Drawing.Size(395, 131);
			this.BalanceVGrid.TabIndex = 0;
			this.BalanceVGrid.Tag = "6094";
			this.BalanceVGrid.VFixedColumns = 0;
			this.BalanceVGrid.VRowSelection = false;
			this.BalanceVGrid.OnCanEditCell += new OnCanEditCellEvent(this.BalanceVGridCanEditCell);
			this.BalanceVGrid.OnGetFormatType += new OnGetFormatTypeEvent(this.BalanceVGridGetFormatType);
			// 
			// BalanceVGrid_collDescription
			// 
			this.BalanceVGrid_collDescription.HeaderText = "";
			this.BalanceVGrid_collDescription.Name = "BalanceVGrid_collDescription";
			this.BalanceVGrid_collDescription.Width = 200;
			// 
			// BalanceVGrid_colCurrency
			// 
			this.BalanceVGrid_colCurrency.HeaderText = "Currency";
			this.BalanceVGrid_colCurrency.Name = "BalanceVGrid_colCurrency";
			this.BalanceVGrid_colCurrency.Width = 60;
			// 
			// BalanceVGrid_colValue
			// 
			this.BalanceVGrid_colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.BalanceVGrid_colValue.HeaderText = "Value";
			this.BalanceVGrid_colValue.Name = "BalanceVGrid_colValue";
			// 
			// CurrencyVGrid
			// 
			this.CurrencyVGrid.AdditionalExcelInfo = null;
			this.CurrencyVGrid.AdvanceOnEnter = true;
			this.CurrencyVGrid.AllowUserToResizeColumns = false;
			this.CurrencyVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.CurrencyVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("CurrencyVGrid.ColumnHidden")));
			this.CurrencyVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("CurrencyVGrid.ColumnHide")));
			this.CurrencyVGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.CurrencyVGrid_colCurrency,
				this.CurrencyVGrid_colValue});
			this.CurrencyVGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.CurrencyVGrid.EditorMode = false;
			this.CurrencyVGrid.FixedCols = 0;
			this.CurrencyVGrid.GridImages = null;
			this.CurrencyVGrid.Location = new System.Drawing.Point(463, 28);
			this.CurrencyVGrid.Name = "CurrencyVGrid";
			this.CurrencyVGrid.RowsCount = 9;
			this.CurrencyVGrid.RowTemplate.Height = 21;
			this.CurrencyVGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.CurrencyVGrid.ShowMaxMinDate = false;
			this.CurrencyVGrid.ShowZero = true;
			this.CurrencyVGrid.Size = new System.Drawing.Size(214, 131);
			this.CurrencyVGrid.TabIndex = 1;
			this.CurrencyVGrid.Tag = "6094";
			this.CurrencyVGrid.VFixedColumns = 0;
			this.CurrencyVGrid.VRowSelection = false;
			this.CurrencyVGrid.OnGetAlignment += new OnGetAlignmentEvent(this.CurrencyVGridGetAlignment);
			this.CurrencyVGrid.OnCanEditCell += new OnCanEditCellEvent(this.CurrencyVGridCanEditCell);
			// 
			// CurrencyVGrid_colCurrency
			// 
			this.CurrencyVGrid_colCurrency.HeaderText = "Currency";
			this.CurrencyVGrid_colCurrency.Name = "CurrencyVGrid_colCurrency";
			this.CurrencyVGrid_colCurrency.Width = 61;
			// 
			// CurrencyVGrid_colValue
			// 
			this.CurrencyVGrid_colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CurrencyVGrid_colValue.HeaderText = "Value";
			this.CurrencyVGrid_colValue.Name = "CurrencyVGrid_colValue";
			// 
			// StatisticDivTabSheet
			// 
			this.StatisticDivTabSheet.Controls.Add(this.VStatisticBankAccountListFrame1);
			this.StatisticDivTabSheet.ImageIndex = 1;
			this.StatisticDivTabSheet.Location = new System.Drawing.Point(4, 22);
			this.StatisticDivTabSheet.Name = "StatisticDivTabSheet";
			this.StatisticDivTabSheet.Size = new System.Drawing.Size(945, 362);
			this.StatisticDivTabSheet.TabIndex = 1;
			this.StatisticDivTabSheet.Text = "Statistic";
			// 
			// VStatisticBankAccountListFrame1
			// 
			this.VStatisticBankAccountListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VStatisticBankAccountListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VStatisticBankAccountListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VStatisticBankAccountListFrame1.Name = "VStatisticBankAccountListFrame1";
			this.VStatisticBankAccountListFrame1.Size = new System.Drawing.Size(945, 362);
			this.VStatisticBankAccountListFrame1.TabIndex = 0;
			// 
			// PaymentsTabSheet
			// 
			this.PaymentsTabSheet.Controls.Add(this.VGeneratePaymentPaymentListFrame1);
			this.PaymentsTabSheet.ImageIndex = 2;
			this.PaymentsTabSheet.Location = new System.Drawing.Point(4, 22);
			this.PaymentsTabSheet.Name = "PaymentsTabSheet";
			this.PaymentsTabSheet.Size = new System.Drawing.Size(945, 362);
			this.PaymentsTabSheet.TabIndex = 2;
			this.PaymentsTabSheet.Text = "Payments";
			// 
			// VGeneratePaymentPaymentListFrame1
			// 
			this.VGeneratePaymentPaymentListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentPaymentListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentPaymentListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentPaymentListFrame1.Name = "VGeneratePaymentPaymentListFrame1";
			this.VGeneratePaymentPaymentListFrame1.Size = new System.Drawing.Size(945, 362);
			this.VGeneratePaymentPaymentListFrame1.TabIndex = 0;
			// 
			// OpenItemTabSheet
			// 
			this.OpenItemTabSheet.Controls.Add(this.VGeneratePaymentOpenItemListFrame1);
			this.OpenItemTabSheet.ImageIndex = 3;
			this.OpenItemTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OpenItemTabSheet.Name = "OpenItemTabSheet";
			this.OpenItemTabSheet.Size = new System.Drawing.Size(945, 362);
			this.OpenItemTabSheet.TabIndex = 3;
			this.OpenItemTabSheet.Text = "Open Items";
			// 
			// VGeneratePaymentOpenItemListFrame1
			// 
			this.VGeneratePaymentOpenItemListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentOpenItemListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentOpenItemListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentOpenItemListFrame1.Name = "VGeneratePaymentOpenItemListFrame1";
			this.VGeneratePaymentOpenItemListFrame1.Size = new System.Drawing.Size(945, 362);
			this.VGeneratePaymentOpenItemListFrame1.TabIndex = 0;
			// 
			// ErrorlistTabSheet
			// 
			this.ErrorlistTabSheet.Controls.Add(this.VGeneratePaymentErrorListFrame1);
			this.ErrorlistTabSheet.ImageIndex = 2;
			this.ErrorlistTabSheet.Location = new System.Drawing.Point(4, 22);
			this.ErrorlistTabSheet.Name = "ErrorlistTabSheet";
			this.ErrorlistTabSheet.Size = new System.Drawing.Size(945, 362);
			this.ErrorlistTabSheet.TabIndex = 4;
			this.ErrorlistTabSheet.Text = "Error List";
			// 
			// VGeneratePaymentErrorListFrame1
			// 
			this.VGeneratePaymentErrorListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VGeneratePaymentErrorListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VGeneratePaymentErrorListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VGeneratePaymentErrorListFrame1.Name = "VGeneratePaymentErrorListFrame1";
			this.VGeneratePaymentErrorListFrame1.Size = new System.Drawing.Size(945, 362);
			this.VGeneratePaymentErrorListFrame1.TabIndex = 0;
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(312, 8);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "GeneratePayment";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 2;
			// 
			// TVGeneratePaymentDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VBorderPanel2);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVGeneratePaymentDetailFrame";
			this.Size = new System.Drawing.Size(953, 461);
			this.Load += new System.EventHandler(this.TVGeneratePaymentDetailFrame_Load);
			this.VBorderPanel2.ResumeLayout(false);
			this.VBorderPanel2.PerformLayout();
			this.PageControl1.ResumeLayout(false);
			this.StatisticTabSheet.ResumeLayout(false);
			this.StatisticTabSheet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BalanceVGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CurrencyVGrid)).EndInit();
			this.StatisticDivTabSheet.ResumeLayout(false);
			this.PaymentsTabSheet.ResumeLayout(false);
			this.OpenItemTabSheet.ResumeLayout(false);
			this.ErrorlistTabSheet.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Row and column are passed to the state in swapped order (row first).
		/// </summary>
		private void CurrencyVGridGetAlignment(object Sender, Int32 ACol, Int32 ARow, ref DataGridViewContentAlignment Align)
		{
			// Grid events can fire before SetState, so every handler tolerates a null state.
			if(mState != null) 			
				mState.CurrencyVGridGetAlignment(ARow, ACol, ref Align);
		}


		private void CurrencyVGridCanEditCell(object Sender, Int32 ACol, Int32 ARow, ref Boolean CanEdit)
		{
			// The currency totals are display-only, so every cell refuses editing.
			CanEdit = false;
		}


		/// <summary>
		/// Unlike the alignment handler, column and row reach the state in the grid's own order.
		/// </summary>
		private void BalanceVGridGetFormatType(Int32 ACol, Int32 Row, ref VFormatType vFormat, ref Int32 DecimalPlaces)
		{
			if (mState != null)
				mState.BalanceGridGetFormatType(ACol, Row, ref vFormat, ref DecimalPlaces);
		}


		private void BalanceVGridCanEditCell(object Sender, Int32 ACol, Int32 ARow, ref Boolean CanEdit)
		{
			// The balance rows are display-only, so no cell can be edited.
			CanEdit = false;
		}


		/// <summary>
		/// Deselecting fires before the selection moves, so e.TabPageIndex is the tab being left.
		/// The change is never cancelled here.
		/// </summary>
		private void PageControl1Changing(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			if (mState != null)
				mState.TabChangedFrom(e.TabPageIndex);
		}


		/// <summary>
		/// This fires after the change, so ActivePageIndex is already the new tab.
		/// </summary>
		private void PageControl1Change(Object Sender, EventArgs e)
		{
			// Runs on every selection change, including one caused by ShowPage or HidePage during
			// Load, if the state is already set by then.
			if(mState != null) 			
				mState.TabChangedTo(PageControl1.ActivePageIndex);
		}


		private void TVGeneratePaymentDetailFrame_Load(object sender, System.EventArgs e)
		{
			// Both the DesignMode check and the NetHelpers check must pass before runtime setup
			// runs, so the page setup below never runs inside the designer.
			if(DesignMode == false && NetHelpers.Designing() == false)
			{
				// This is called before any page is shown or hidden.
				PageControl1.InitializeOriginalState();

				// mState is used here without a null check, so SetState must be called before the
				// frame loads, or this throws.
				if (mState.mController.GetPaymentBaseFromType().UsesBankAccounts())
				{
					// With bank accounts, the per-account list replaces the balance and currency
					// grids, so only one statistics tab is ever visible.
					PageControl1.ShowPage(this.StatisticDivTabSheet);
					PageControl1.HidePage(this.StatisticTabSheet);
				}
				else
				{
					// Otherwise the grids stay and the per-account tab is hidden.
					PageControl1.HidePage(this.StatisticDivTabSheet);
					PageControl1.ShowPage(this.StatisticTabSheet);
				}
			}

		}
	}
}
