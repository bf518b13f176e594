/*
 * Builds a settlement grid panel for one open item, with a single Detail context-menu item that
 * forwards to an injected state object. Detail1 is bound to DetailAction through ActionList1, and
 * the action's Execute event calls the state's NextState. The state comes only from SetState and
 * is kept in mState. Disposal first releases the components container, which owns the popup menu
 * and the action list, and then disposes the base control.
 */
using System;
using System.Runtime.InteropServices;
using VarCom10;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Grid panel listing the settlements allocated against one open item; the context-menu Detail
	/// action moves the injected state to its next state.
	/// </summary>
	public class TVOpenItemAllocationListFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// Panel_Aligner fills the control and hosts Grid, and both use Fill docking at 764x255, so
		/// the grid always takes the whole frame.
		/// </summary>
		public VarCom10.TVPanel Panel_Aligner;
		/// <summary>
		/// The grid's 19 columns are added in the order listed below, which sets their display
		/// order: Date comes first, and Note comes last and fills the remaining width, at least 64
		/// pixels.
		/// </summary>
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
        /// <summary>
        /// Clicking the Detail1 menu item raises this action, because ActionList1.SetAction links
        /// the two; Execute is the only event handler wired in this control.
        /// </summary>
        public Burkovsky.Controls.TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
        public VarCom10.TVTranslator VTranslator1;
		public VarCom10.VDataGridEditColumn Grid_column_0;
        public VarCom10.VDataGridEditColumn Grid_colBankCashAccount;
        public VarCom10.VDataGridEditColumn Grid_column_4;
        public VarCom10.VDataGridEditColumn Grid_colSettlementAmount;
        public VarCom10.VDataGridEditColumn Grid_colSettlenmentDiscount;
        public VarCom10.VDataGridEditColumn Grid_colAdjustment;
        public VarCom10.VDataGridEditColumn Grid_columnRate;
        public VarCom10.VDataGridEditColumn Grid_columnBaseCurrency;
        public VarCom10.VDataGridEditColumn Grid_columnGainLoss;
        public VarCom10.VDataGridEditColumn Grid_colSC1;
        public VarCom10.VDataGridEditColumn Grid_colSC1Amount;
        public VarCom10.VDataGridEditColumn Grid_colSC2;
        public VarCom10.VDataGridEditColumn Grid_colSC2Amount;
        public VarCom10.VDataGridEditColumn Grid_colSC3;
        public VarCom10.VDataGridEditColumn Grid_colSC3Amount;
        public VarCom10.VDataGridEditColumn Grid_colSC4;
        public VarCom10.VDataGridEditColumn Grid_colSC4Amount;
        public VarCom10.VDataGridEditColumn Grid_colPaymentType;
        public VarCom10.VDataGridEditColumn Grid_colNote;
		/// <summary>
		/// Written only by SetState and read only by DetailActionExecute.
		/// </summary>
		protected VInvoiceAllocation.OpenItemAllocationListState mState;
		/// <summary>
		/// TablePopupMenu and ActionList1 are created with this container, so disposing it releases
		/// both.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		public TVOpenItemAllocationListFrame() : base()
		{
			bool mInitializeComponentCalled = false;
			try
			{
				InitializeComponent();
				// The flag is set only after InitializeComponent returns, so the finally block can
				// tell failure from success without catching anything, and the exception still
				// reaches the caller.
				mInitializeComponentCalled = true;
			}
			finally
			{
				// If InitializeComponent throws, the partly built control is disposed so its
				// container and created components are released.
				if (!mInitializeComponentCalled)
					Dispose();
			}
		}
		//--------------------------------
		public void SetState(VInvoiceAllocation.OpenItemAllocationListState state)
		{
			// Null is accepted; the Detail action then does nothing until a state is set.
			mState = state;
			
		}
		//--------------------------------
		
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewColumn[] tmpcolview;System.ComponentModel.ComponentResourceManager resources = null;System.Windows.Forms.DataGridViewCellStyle tmplocalStyle1 = null;System.Windows.Forms.ToolStripItem[] tmpvclItems;
			this.components = new System.ComponentModel.Container();
			tmpcolview = null;
			tmplocalStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(VInvoiceAllocation.TVOpenItemAllocationListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_colBankCashAccount = new VarCom10.VDataGridEditColumn();
            this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
            this.Grid_colSettlementAmount = new VarCom10.VDataGridEditColumn();
            this.Grid_colSettlenmentDiscount = new VarCom10.VDataGridEditColumn();
            this.Grid_colAdjustment = new VarCom10.VDataGridEditColumn();
            this.Grid_columnRate = new VarCom10.VDataGridEditColumn();
            this.Grid_columnBaseCurrency = new VarCom10.VDataGridEditColumn();
            this.Grid_columnGainLoss = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC1 = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC1Amount = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC2 = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC2Amount = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC3 = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC3Amount = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC4 = new VarCom10.VDataGridEditColumn();
            this.Grid_colSC4Amount = new VarCom10.VDataGridEditColumn();
            this.Grid_colPaymentType = new VarCom10.VDataGridEditColumn();
            this.Grid_colNote = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(764, 255);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = false;
			tmplocalStyle1.BackColor = System.Drawing.SystemColors.Info;
			tmplocalStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = tmplocalStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			 tmpcolview = new System.Windows.Forms.DataGridViewColumn[19];
			 tmpcolview[0] = 	Grid_column_0;
			 tmpcolview[1] = 	Grid_colBankCashAccount;
			 tmpcolview[2] = 	Grid_column_4;
			 tmpcolview[3] = 	Grid_colSettlementAmount;
			 tmpcolview[4] = 	Grid_colSettlenmentDiscount;
			 tmpcolview[5] = 	Grid_colAdjustment;
			 tmpcolview[6] = 	Grid_columnRate;
			 tmpcolview[7] = 	Grid_columnBaseCurrency;
			 tmpcolview[8] = 	Grid_columnGainLoss;
			 tmpcolview[9] = 	Grid_colSC1;
			 tmpcolview[10] = 	Grid_colSC1Amount;
			 tmpcolview[11] = 	Grid_colSC2;
			 tmpcolview[12] = 	Grid_colSC2Amount;
			 tmpcolview[13] = 	Grid_colSC3;
			 tmpcolview[14] = 	Grid_colSC3Amount;
			 tmpcolview[15] = 	Grid_colSC4;
			 tmpcolview[16] = 	Grid_colSC4Amount;
			 tmpcolview[17] = 	Grid_colPaymentType;
			 tmpcolview[18] = 	Grid_colNote;
			 
			this.Grid.Columns.AddRange(tmpcolview);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(764, 255);
			this.Grid.TabIndex = 1;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Date";
			this.Grid_column_0.Name = "Grid_column_0";
			// 
			// Grid_colBankCashAccount
			// 
			this.Grid_colBankCashAccount.HeaderText = "Bank";
			this.Grid_colBankCashAccount.Name = "Grid_colBankCashAccount";
			this.Grid_colBankCashAccount.Width = 103;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Currency";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 50;
			// 
			// Grid_colSettlementAmount
			// 
			this.Grid_colSettlementAmount.HeaderText = "Settlement Amount";
			this.Grid_colSettlementAmount.Name = "Grid_colSettlementAmount";
			this.Grid_colSettlementAmount.Width = 95;
			// 
			// Grid_colSettlenmentDiscount
			// 
			this.Grid_colSettlenmentDiscount.HeaderText = "Settlement Discount";
			this.Grid_colSettlenmentDiscount.Name = "Grid_colSettlenmentDiscount";
			this.Grid_colSettlenmentDiscount.Width = 95;
			// 
			// Grid_colAdjustment
			// 
			this.Grid_colAdjustment.HeaderText = "Adjustment";
			this.Grid_colAdjustment.Name = "Grid_colAdjustment";
			this.Grid_colAdjustment.Width = 95;
			// 
			// Grid_columnRate
			// 
			this.Grid_columnRate.HeaderText = "Rate";
			this.Grid_columnRate.Name = "Grid_columnRate";
			this.Grid_columnRate.Width = 75;
			// 
			// Grid_columnBaseCurrency
			// 
			this.Grid_columnBaseCurrency.HeaderText = "Base Currency";
			this.Grid_columnBaseCurrency.Name = "Grid_columnBaseCurrency";
			this.Grid_columnBaseCurrency.Width = 50;
			// 
			// Grid_columnGainLoss
			// 
			this.Grid_columnGainLoss.HeaderText = "Currency Gain/Loss";
			this.Grid_columnGainLoss.Name = "Grid_columnGainLoss";
			this.Grid_columnGainLoss.Width = 96;
			// 
			// Grid_colSC1
			// 
			this.Grid_colSC1.HeaderText = "SC1";
			this.Grid_colSC1.Name = "Grid_colSC1";
			this.Grid_colSC1.Width = 94;
			// 
			// Grid_colSC1Amount
			// 
			this.Grid_colSC1Amount.HeaderText = "SC1 Amount";
			this.Grid_colSC1Amount.Name = "Grid_colSC1Amount";
			this.Grid_colSC1Amount.Width = 64;
			// 
			// Grid_colSC2
			// 
			this.Grid_colSC2.HeaderText = "SC2";
			this.Grid_colSC2.Name = "Grid_colSC2";
			this.Grid_colSC2.Width = 64;
			// 
			// Grid_colSC2Amount
			// 
			this.Grid_colSC2Amount.HeaderText = "SC2 Amount";
			this.Grid_colSC2Amount.Name = "Grid_colSC2Amount";
			this.Grid_colSC2Amount.Width = 64;
			// 
			// Grid_colSC3
			// 
			this.Grid_colSC3.HeaderText = "SC3";
			this.Grid_colSC3.Name = "Grid_colSC3";
			this.Grid_colSC3.Width = 64;
			// 
			// Grid_colSC3Amount
			// 
			this.Grid_colSC3Amount.HeaderText = "SC3 Amount";
			this.Grid_colSC3Amount.Name = "Grid_colSC3Amount";
			this.Grid_colSC3Amount.Width = 64;
			// 
			// Grid_colSC4
			// 
			this.Grid_colSC4.HeaderText = "SC4";
			this.Grid_colSC4.Name = "Grid_colSC4";
			this.Grid_colSC4.Width = 64;
			// 
			// Grid_colSC4Amount
			// 
			this.Grid_colSC4Amount.HeaderText = "SC4 Amount";
			this.Grid_colSC4Amount.Name = "Grid_colSC4Amount";
			this.Grid_colSC4Amount.Width = 64;
			// 
			// Grid_colPaymentType
			// 
			this.Grid_colPaymentType.HeaderText = "Payment Type";
			this.Grid_colPaymentType.Name = "Grid_colPaymentType";
			this.Grid_colPaymentType.Width = 64;
			// 
			// Grid_colNote
			// 
			this.Grid_colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colNote.HeaderText = "Note";
			this.Grid_colNote.MinimumWidth = 64;
			this.Grid_colNote.Name = "Grid_colNote";
			// 
			// TablePopupMenu
			// 
			 tmpvclItems = new System.Windows.Forms.ToolStripItem[1];
			 tmpvclItems[0] = 	Detail1;
			 
			this.TablePopupMenu.Items.AddRange(tmpvclItems);
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(105, 26);
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(104, 22);
			this.Detail1.Text = "Detail";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			 System.Drawing.Size ActionList1_maximumsize;
			ActionList1_maximumsize = new System.Drawing.Size(26, 26);this.ActionList1.MaximumSize = ActionList1_maximumsize;
			 System.Drawing.Size ActionList1_minimumsize;
			ActionList1_minimumsize = new System.Drawing.Size(26, 26);this.ActionList1.MinimumSize = ActionList1_minimumsize;
			this.ActionList1.Name = "ActionList1";
			 System.Drawing.Size ActionList1_size;
			ActionList1_size = new System.Drawing.Size(26, 26);this.ActionList1.Size = ActionList1_size;
			this.ActionList1.TabIndex = 1;
			this.ActionList1.Visible = false;
			// 
			// DetailAction
			// 
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.Description = "Settlement";
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(96, 32);
			 System.Drawing.Size VTranslator1_maximumsize;
			VTranslator1_maximumsize = new System.Drawing.Size(26, 26);this.VTranslator1.MaximumSize = VTranslator1_maximumsize;
			 System.Drawing.Size VTranslator1_minimumsize;
			VTranslator1_minimumsize = new System.Drawing.Size(26, 26);this.VTranslator1.MinimumSize = VTranslator1_minimumsize;
			this.VTranslator1.Module = "OpenItemDetailPanel";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			 System.Drawing.Size VTranslator1_size;
			VTranslator1_size = new System.Drawing.Size(26, 26);this.VTranslator1.Size = VTranslator1_size;
			this.VTranslator1.TabIndex = 2;
			// 
			// TVOpenItemAllocationListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVOpenItemAllocationListFrame";
			 System.Drawing.Size TVOpenItemAllocationListFrame_size;
			TVOpenItemAllocationListFrame_size = new System.Drawing.Size(764, 255);this.Size = TVOpenItemAllocationListFrame_size;
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Sender and e are ignored; the state alone decides what its next state is.
		/// </summary>
		void DetailActionExecute(object Sender, System.EventArgs e)
		{
			// Without a state the action is a silent no-op rather than an error.
			if (mState != null)
				mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
		}
		
		/// <summary>
		/// Disposes resources used by this control.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				// The finally block ensures the base control is disposed even if disposing the
				// components throws.
				try{
					DisposeComponents();
				}
				finally{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base is called, because the managed components
				// may already be finalized.
				base.Dispose(false);
			}
		}
		
		void DisposeComponents()
		{
			// Components is null if InitializeComponent failed before creating the container.
			if (components != null)
			{
			 System.IDisposable tmpDispose;
			 // Components is created as a Container, which implements IDisposable, so this cast
			 // succeeds whenever the field is non-null.
			 tmpDispose = components as System.IDisposable;
			 if (tmpDispose != null) { tmpDispose.Dispose();}
			}
		}
	}
}
