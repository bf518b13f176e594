/*
 * Builds a docked grid of document rows and a two-item context menu whose entries are bound
 * through an action list. The grid's headers cover the reference, dates, type, original, open and
 * remaining amounts, conversion gain or loss and account details. The control holds no logic of
 * its own. Each menu action, each opening of the menu and each grid checkbox click is forwarded to
 * the state object given to SetState, and that object decides the result.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VInvoiceAllocation
{
	public class TVBaseCurrencyPRListFrame : ImageListUserControl
	{
		public TVPanel Panel_Aligner;
		public VStateGrid Grid;
		public TVTranslator VTranslator1;
		public ContextMenuStrip PopupMenu1;
		public ToolStripMenuItem Detail1;
		public ToolStripMenuItem Showaddress1;
		public TTntActionList ActionList1;
		public TTntAction ShowAddressAction;
		private VDataGridEditColumn Grid_column_0;
		private VDataGridEditColumn Grid_column_1;
		private VDataGridEditColumn Grid_column_2;
		private VDataGridEditColumn Grid_column_3;
		private VDataGridEditColumn Grid_column_4;
		private VDataGridEditColumn Grid_column_5;
		/// <summary>
		/// Columns 6 and 7 (headed Original Amount and Open Amount) are public, unlike the other
		/// grid columns, so code outside this control can reach them directly.
		/// </summary>
		public VDataGridEditColumn Grid_column_6;
		public VDataGridEditColumn Grid_column_7;
		private VDataGridEditColumn Grid_column_8;
		private VDataGridEditColumn Grid_column_9;
		private VDataGridEditColumn Grid_column_10;
		private VDataGridEditColumn Grid_column_11;
		private VDataGridEditColumn Grid_column_12;
		private VDataGridEditColumn Grid_colPersonalAccType;
		private VDataGridEditColumn Grid_colCode;
		private VDataGridEditColumn Grid_colShortName;
		private VDataGridEditColumn Grid_colName;
		private VDataGridEditColumn Grid_colOrderNumber;
		private VDataGridEditColumn Grid_colDunningGrade;
		private VDataGridEditColumn Grid_colSequenceNo;
		private VDataGridEditColumn Grid_colIsInCorporateAccounts;
		private VDataGridEditColumn Grid_colTransactiondate;
		private VDataGridEditColumn Grid_colFinancialyear;
		private VDataGridEditColumn col_ControlaccountCode;
		private VDataGridEditColumn col_ControlaccountShortname;
		public TTntAction DetailAction;
		/// <summary>
		/// This one reference is shared by all four handlers, and each SetState call replaces it
		/// outright.
		/// </summary>
		protected BaseCurrencyPRListState mState;
		private IContainer components;

		public TVBaseCurrencyPRListFrame()
		{
			// Stays false if InitializeComponent throws, so the finally block disposes the
			// half-built control instead of leaking the components already created.
			var memoryFailPoint = false;
			try
			{
				InitializeComponent();
				memoryFailPoint = true;
			}
			finally
			{
				if (!memoryFailPoint) base.Dispose(true);
			}
		}

		/// <summary>
		/// All handlers below do nothing until a state is set, so menu actions and checkbox clicks
		/// before this call are ignored.
		/// </summary>
		public void SetState(BaseCurrencyPRListState state)
		{
			mState = state;
		}

		/// <summary>
		/// Both PopupMenu1 and ActionList1 were constructed with this container, so disposing it
		/// releases them too. The null check turns this into a no-op if the container was never
		/// created.
		/// </summary>
		private void DisposeComponents()
		{
			if ((components != null))
			{
				IDisposable disposable;
				if ((disposable = components) != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Layout and initialization are suspended on the panel, grid, menu, translator and action
		/// list before any property is set, then resumed in matching order at the end. The order of
		/// the AddRange array, not the field order, sets the column display order. The two control
		/// account columns therefore sit between Name and Order Number, and Financialyear comes
		/// last, filling the remaining width with a 50-pixel minimum.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = null;
			System.Windows.Forms.DataGridViewColumn[] dataGridViewColumnArray = null;
			System.Windows.Forms.DataGridViewCellStyle cellStyle = null;
			System.Windows.Forms.ToolStripItem[] toolStripItemArray = null;
			components = new System.ComponentModel.Container();

			cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (TVBaseCurrencyPRListFrame));
			Panel_Aligner = new TVPanel();
			Grid = new VStateGrid();
			Grid_column_0 = new VDataGridEditColumn();
			Grid_column_1 = new VDataGridEditColumn();
			Grid_column_2 = new VDataGridEditColumn();
			Grid_column_3 = new VDataGridEditColumn();
			Grid_column_4 = new VDataGridEditColumn();
			Grid_column_5 = new VDataGridEditColumn();
			Grid_column_6 = new VDataGridEditColumn();
			Grid_column_7 = new VDataGridEditColumn();
			Grid_column_8 = new VDataGridEditColumn();
			Grid_column_9 = new VDataGridEditColumn();
			Grid_column_10 = new VDataGridEditColumn();
			Grid_column_11 = new VDataGridEditColumn();
			Grid_column_12 = new VDataGridEditColumn();
			Grid_colPersonalAccType = new VDataGridEditColumn();
			Grid_colCode = new VDataGridEditColumn();
			Grid_colShortName = new VDataGridEditColumn();
			Grid_colName = new VDataGridEditColumn();
			Grid_colOrderNumber = new VDataGridEditColumn();
			Grid_colDunningGrade = new VDataGridEditColumn();
			Grid_colSequenceNo = new VDataGridEditColumn();
			Grid_colIsInCorporateAccounts = new VDataGridEditColumn();
			Grid_colTransactiondate = new VDataGridEditColumn();
			Grid_colFinancialyear = new VDataGridEditColumn();
			col_ControlaccountCode = new VDataGridEditColumn();
			col_ControlaccountShortname = new VDataGridEditColumn();
			PopupMenu1 = new ContextMenuStrip(components);
			Detail1 = new ToolStripMenuItem();
			Showaddress1 = new ToolStripMenuItem();
			VTranslator1 = new TVTranslator();
			ActionList1 = new TTntActionList(components);
			DetailAction = new TTntAction();
			ShowAddressAction = new TTntAction();
			Panel_Aligner.SuspendLayout();
			((ISupportInitialize) (Grid)).BeginInit();
			PopupMenu1.SuspendLayout();
			((ISupportInitialize) (VTranslator1)).BeginInit();
			((ISupportInitialize) (ActionList1)).BeginInit();
			SuspendLayout();

			ActionList1.SetAction(Panel_Aligner, null);
			Panel_Aligner.Controls.Add(Grid);
			Panel_Aligner.Dock = DockStyle.Fill;
			Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			Panel_Aligner.Name = "Panel_Aligner";
			Panel_Aligner.ShouldTranslate = true;
			Panel_Aligner.Size = new System.Drawing.Size(796, 537);
			Panel_Aligner.TabIndex = 0;
			Panel_Aligner.Text = null;

			Grid.AdditionalExcelInfo = null;
			Grid.AdvanceOnEnter = false;
			cellStyle.BackColor = System.Drawing.SystemColors.Info;
			cellStyle.Font = new System.Drawing.Font("Tahoma", (float) (8.25), FontStyle.Regular, GraphicsUnit.Point, 0);
			Grid.AlternatingRowsDefaultCellStyle = cellStyle;
			Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			Grid.ColumnHeadersHeight = 35;
			Grid.ColumnHidden = (StringCollection) componentResourceManager.GetObject("Grid.ColumnHidden");
			Grid.ColumnHide = (StringCollection) componentResourceManager.GetObject("Grid.ColumnHide");
			dataGridViewColumnArray = new System.Windows.Forms.DataGridViewColumn[] 
			{Grid_column_0, Grid_column_1, Grid_column_2, Grid_column_3, Grid_column_4, Grid_column_5, Grid_column_6, Grid_column_7, Grid_column_8, Grid_column_9, Grid_column_10, Grid_column_11, Grid_column_12, Grid_colPersonalAccType, Grid_colCode, Grid_colShortName, Grid_colName, col_ControlaccountCode, col_ControlaccountShortname, Grid_colOrderNumber, Grid_colDunningGrade, Grid_colSequenceNo, Grid_colIsInCorporateAccounts, Grid_colTransactiondate, Grid_colFinancialyear};
			Grid.Columns.AddRange(dataGridViewColumnArray);
			Grid.ContextMenuStrip = PopupMenu1;
			Grid.Dock = DockStyle.Fill;
			Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			Grid.EditorMode = false;
			Grid.FixedCols = 0;
			Grid.GridImages = null;
			Grid.Location = new System.Drawing.Point(0, 0);
			Grid.Name = "Grid";
			Grid.RowsCount = 1;
			Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", (float) (8.25), FontStyle.Regular, GraphicsUnit.Point, 0);
			Grid.RowTemplate.Height = 21;
			Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			Grid.ShowMaxMinDate = false;
			Grid.ShowZero = false;
			Grid.Size = new System.Drawing.Size(796, 537);
			Grid.TabIndex = 1;
			Grid.VFixedColumns = 0;
			Grid.VRowSelection = false;
			Grid.OnCheckBoxClick += new OnCheckBoxClickEvent(GridCheckBoxMouseUp);

			Grid_column_0.HeaderText = "Reference";
			Grid_column_0.Name = "Grid_column_0";
			Grid_column_0.Width = 60;
			Grid_column_1.HeaderText = "Document Date";
			Grid_column_1.Name = "Grid_column_1";
			Grid_column_1.Width = 64;
			Grid_column_2.HeaderText = "Value Date";
			Grid_column_2.Name = "Grid_column_2";
			Grid_column_2.Width = 64;
			Grid_column_3.HeaderText = "Type";
			Grid_column_3.Name = "Grid_column_3";
			Grid_column_3.Width = 94;
			Grid_column_4.HeaderText = "Description";
			Grid_column_4.Name = "Grid_column_4";
			Grid_column_4.Width = 63;
			Grid_column_5.HeaderText = "";
			Grid_column_5.Name = "Grid_column_5";
			Grid_column_5.Width = 30;
			Grid_column_6.HeaderText = "Original Amount";
			Grid_column_6.Name = "Grid_column_6";
			Grid_column_6.Width = 51;
			Grid_column_7.HeaderText = "Open Amount";
			Grid_column_7.Name = "Grid_column_7";
			Grid_column_7.Width = 51;
			Grid_column_8.HeaderText = "L G";
			Grid_column_8.Name = "Grid_column_8";
			Grid_column_8.Width = 16;
			Grid_column_9.HeaderText = "Conversion Gain/Loss";
			Grid_column_9.Name = "Grid_column_9";
			Grid_column_9.Width = 184;
			Grid_column_10.HeaderText = "Remaining Amount";
			Grid_column_10.Name = "Grid_column_10";
			Grid_column_10.Width = 56;
			Grid_column_11.HeaderText = "Adj.";
			Grid_column_11.Name = "Grid_column_11";
			Grid_column_11.Width = 24;
			Grid_column_12.HeaderText = "Ok";
			Grid_column_12.Name = "Grid_column_12";
			Grid_column_12.Width = 64;
			Grid_colPersonalAccType.HeaderText = "Type";
			Grid_colPersonalAccType.Name = "Grid_colPersonalAccType";
			Grid_colPersonalAccType.Width = 10;
			Grid_colCode.HeaderText = "Code";
			Grid_colCode.Name = "Grid_colCode";
			Grid_colCode.Width = 10;
			Grid_colShortName.HeaderText = "Short Address";
			Grid_colShortName.Name = "Grid_colShortName";
			Grid_colShortName.Width = 10;
			Grid_colName.HeaderText = "Name";
			Grid_colName.Name = "Grid_colName";
			Grid_colName.Width = 11;
			Grid_colOrderNumber.HeaderText = "Order Number";
			Grid_colOrderNumber.Name = "Grid_colOrderNumber";
			Grid_colOrderNumber.Width = 40;
			Grid_colDunningGrade.HeaderText = "Dunning Grade";
			Grid_colDunningGrade.Name = "Grid_colDunningGrade";
			Grid_colDunningGrade.Width = 45;
			Grid_colSequenceNo.HeaderText = "Sequence Number";
			Grid_colSequenceNo.Name = "Grid_colSequenceNo";
			Grid_colSequenceNo.Width = 37;
			Grid_colIsInCorporateAccounts.HeaderText = "Is in Corporate Accounts";
			Grid_colIsInCorporateAccounts.Name = "Grid_colIsInCorporateAccounts";
			Grid_colIsInCorporateAccounts.Width = 64;
			Grid_colTransactiondate.HeaderText = "Transactiondate";
			Grid_colTransactiondate.Name = "Grid_colTransactiondate";
			Grid_colTransactiondate.Width = 64;
			Grid_colFinancialyear.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Grid_colFinancialyear.HeaderText = "Financialyear";
			Grid_colFinancialyear.MinimumWidth = 50;
			Grid_colFinancialyear.Name = "Grid_colFinancialyear";
			col_ControlaccountCode.HeaderText = "Control Account Code";
			col_ControlaccountCode.Name = "col_ControlaccountCode";
			col_ControlaccountCode.Width = 64;
			col_ControlaccountShortname.HeaderText = "Control Account Shortname";
			col_ControlaccountShortname.Name = "col_ControlaccountShortname";
			col_ControlaccountShortname.Width = 64;
			toolStripItemArray = new System.Windows.Forms.ToolStripItem[] 
			{Detail1, Showaddress1};
			PopupMenu1.Items.AddRange(toolStripItemArray);
			PopupMenu1.Name = "PopupMenu1";
			PopupMenu1.Size = new System.Drawing.Size(158, 48);
			PopupMenu1.Opening += PopupMenu1Popup;

			ActionList1.SetAction(Detail1, DetailAction);
			Detail1.ImageTransparentColor = Color.White;
			Detail1.Name = "Detail1";
			Detail1.Size = new System.Drawing.Size(157, 22);
			Detail1.Text = "Detail";

			ActionList1.SetAction(Showaddress1, ShowAddressAction);
			Showaddress1.ImageTransparentColor = Color.White;
			Showaddress1.Name = "Showaddress1";
			Showaddress1.Size = new System.Drawing.Size(157, 22);
			Showaddress1.Text = "Show address";

			VTranslator1.BackgroundImage = (System.Drawing.Image) componentResourceManager.GetObject("VTranslator1.BackgroundImage");
			VTranslator1.BackgroundImageLayout = ImageLayout.Center;
			VTranslator1.BorderStyle = BorderStyle.FixedSingle;
			VTranslator1.DifferentParent = null;
			VTranslator1.Location = new System.Drawing.Point(184, 48);
			VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			VTranslator1.Module = "VBaseCurrencyPRListFrame";
			VTranslator1.Name = "VTranslator1";
			VTranslator1.ParentControl = this;
			VTranslator1.Size = new System.Drawing.Size(26, 26);
			VTranslator1.TabIndex = 1;

			ActionList1.ActionImages = null;
			ActionList1.Actions.Add(DetailAction);
			ActionList1.Actions.Add(ShowAddressAction);
			ActionList1.BackgroundImage = (System.Drawing.Image) componentResourceManager.GetObject("ActionList1.BackgroundImage");
			ActionList1.BackgroundImageLayout = ImageLayout.Center;
			ActionList1.Location = new System.Drawing.Point(248, 104);
			ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			ActionList1.Name = "ActionList1";
			ActionList1.Size = new System.Drawing.Size(26, 26);
			ActionList1.TabIndex = 2;
			ActionList1.Visible = false;

			DetailAction.Category = "";
			DetailAction.Checked = false;
			DetailAction.ID = "DetailAction";
			DetailAction.ShortcutKeys = Keys.None;
			DetailAction.Text = "Detail";
			DetailAction.ToolTipText = "";
			DetailAction.Execute += DetailActionExecute;

			ShowAddressAction.Category = "";
			ShowAddressAction.Checked = false;
			ShowAddressAction.ID = "ShowAddressAction";
			ShowAddressAction.ShortcutKeys = Keys.None;
			ShowAddressAction.Text = "Show address";
			ShowAddressAction.ToolTipText = "";
			ShowAddressAction.Execute += ShowAddressActionExecute;

			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Panel_Aligner);
			Controls.Add(VTranslator1);
			Controls.Add(ActionList1);
			Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "TVBaseCurrencyPRListFrame";
			Size = new System.Drawing.Size(796, 537);
			Panel_Aligner.ResumeLayout(false);
			((ISupportInitialize) (Grid)).EndInit();
			PopupMenu1.ResumeLayout(false);
			((ISupportInitialize) (VTranslator1)).EndInit();
			((ISupportInitialize) (ActionList1)).EndInit();
			ResumeLayout(false);
		}



		private void DetailActionExecute(object Sender, EventArgs e)
		{
			
			if ((mState != null))
			{
				// The Detail menu item does not open anything itself; it asks the state to advance
				// with NEXT_STATE.
				mState.NextState(StateNavigation.NEXT_STATE);
			}
		}

		private void ShowAddressActionExecute(object Sender, EventArgs e)
		{
			
			if ((mState != null))
			{
				mState.ShowAddress();
			}
		}

		/// <summary>
		/// Lets the state enable or disable Detail and Show address before the menu is shown.
		/// </summary>
		private void PopupMenu1Popup(object Sender, CancelEventArgs e)
		{
			
			if ((mState != null))
			{
				mState.UpdateActions();
			}
		}

		/// <summary>
		/// ACol and ARow are grid indexes passed through unchanged; State is the new checkbox
		/// value, marshalled as a one-byte bool.
		/// </summary>
		private void GridCheckBoxMouseUp(object Sender, int ACol, int ARow, [MarshalAs(UnmanagedType.U1)] bool State)
		{
			
			if ((mState != null))
			{
				mState.DoCheckBox(ACol, ARow, State);
			}
		}

		/// <summary>
		/// The attribute lets a catch or finally run for process-corrupted exceptions, so base
		/// disposal still runs even if DisposeComponents fails that way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Only the managed container is released on the disposing path;
					// base.Dispose(true) runs in the finally block even if releasing it throws.
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: no managed components are touched, only the base class is told
				// that disposing is false.
				base.Dispose(false);
			}
		}
	}
}
