/*
 * A WinForms user control that lists nominal ledger transactions in a read-only grid under a title
 * label. A popup menu on the grid offers New, Detail, Delete and Cancel, each bound through an
 * action list to a handler in this class. The host must pass a NominalLedgerTransactionListState
 * to SetState before those handlers do anything; each handler then forwards to that state or its
 * controller. Accessors hand the host the translator, the grid and the New and Delete actions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using VarCom10;
using FrameworkWrapper;
using Burkovsky.Controls;
using Nomledger;

namespace NLTransaction
{
public partial class TVNominalLedgerTransactionListFrame : ImageListUserControl, ICallbackFrame
	{
	/// <summary>
	/// Fills the area below Panel1 and hosts the grid.
	/// </summary>
	public VarCom10.TVPanel Panel_Aligner;
	public VarCom10.VStateGrid Grid;
	/// <summary>
	/// A 33-pixel strip docked to the top that holds the title label.
	/// </summary>
	public VarCom10.TVPanel Panel1;
	public VarCom10.TVLabel TransactionListLabel;
	/// <summary>
	/// Set only by SetState and read by all four action handlers.
	/// </summary>
	private NominalLedgerTransactionListState mState;
	/// <summary>
	/// A hidden 26x26 holder for the four actions; its SetAction calls tie each popup item to one
	/// action.
	/// </summary>
	public VarCom10.TTntActionList ActionList1;
	public Burkovsky.Controls.TTntAction NewAction;
	public Burkovsky.Controls.TTntAction DeleteAction;
	public Burkovsky.Controls.TTntAction DetailAction;
	public Burkovsky.Controls.TTntAction CancelAction;
	public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
	public System.Windows.Forms.ToolStripMenuItem New1;
	public System.Windows.Forms.ToolStripMenuItem Detail1;
	public System.Windows.Forms.ToolStripMenuItem Delete1;
	public System.Windows.Forms.ToolStripMenuItem Cancel1;
	public VarCom10.TVTranslator ListTranslator;
	/// <summary>
	/// The grid shows these columns in a different order from their declarations: the first account
	/// code comes first and the contra account code comes last.
	/// </summary>
	VarCom10.VDataGridEditColumn Grid_column_0;
	VarCom10.VDataGridEditColumn Grid_column_FirstAccountCode;
	VarCom10.VDataGridEditColumn Grid_sequencenumber;
	VarCom10.VDataGridEditColumn Grid_column_1;
	VarCom10.VDataGridEditColumn Grid_column_2;
	VarCom10.VDataGridEditColumn Grid_column_3;
	VarCom10.VDataGridEditColumn Grid_column_4;
	VarCom10.VDataGridEditColumn Grid_column_5;
	VarCom10.VDataGridEditColumn Grid_colBaseAmount;
	VarCom10.VDataGridEditColumn Grid_column_11;
	VarCom10.VDataGridEditColumn Grid_column_6;
	VarCom10.VDataGridEditColumn Grid_column_7;
	VarCom10.VDataGridEditColumn Grid_column_8;
	VarCom10.VDataGridEditColumn Grid_column_9;
	VarCom10.VDataGridEditColumn Grid_column_10;
	VarCom10.VDataGridEditColumn Grid_column_ContraAccountCode;
	private System.ComponentModel.IContainer components;
		
	public TVNominalLedgerTransactionListFrame() 
            {
			// Set only after InitializeComponent returns; if it throws, the finally block disposes
			// whatever components were already created instead of leaking them.
			bool releaseObject = false;

            try
	            {
	            InitializeComponent();
	            releaseObject = true;
	            }
	         finally
	         	{
		      	   if (!releaseObject)
			      	   {
			      	   Dispose(true);
			      	   }		      		
		     	}	
	    }	
	    
		public virtual void SetState(VarCom10.VState state)
		{
		// Direct cast: a state of any other type throws InvalidCastException here. Null is
		// accepted, and the action handlers then do nothing.
		mState = (NominalLedgerTransactionListState)state;
		}
		
		/// <summary>
		/// Returns the translator whose ParentControl is this frame and whose Module is the nominal
		/// ledger transaction module.
		/// </summary>
		public virtual VarCom10.TVTranslator GetTranslator()
		{
		VarCom10.TVTranslator result = ListTranslator;
		return result;
		}

		/// <summary>
		/// Returns the action bound to the popup's New item; its Execute event runs
		/// NewActionExecute.
		/// </summary>
		public virtual Burkovsky.Controls.TTntAction GetNewAction()
		{
		Burkovsky.Controls.TTntAction result = NewAction;
		return result;
		}

		/// <summary>
		/// Returns the action bound to the popup's Delete item; its Execute event runs
		/// DeleteActionExecute.
		/// </summary>
		public virtual Burkovsky.Controls.TTntAction GetDeleteAction()
		{
		Burkovsky.Controls.TTntAction result = DeleteAction;
		return result;
		}
		
	

		/// <summary>
		/// Returns the grid, which is read-only, selects whole rows and starts with a RowsCount of
		/// 1.
		/// </summary>
		public virtual VarCom10.VStateGrid GetGrid()
		{
		VarCom10.VStateGrid result = Grid;
		return result;
		}

		/// <summary>
		/// Releases the container that owns the popup menu and action list; components is null if
		/// InitializeComponent failed before creating it.
		/// </summary>
		void DisposeComponents()
		{
		if (components != null)
			{
			components.Dispose();
			}
		}

		// <summary>
		// Required by the Forms Designer
		// </summary>

		void InitializeComponent()
		{        
                        
                        this.components            = new System.ComponentModel.Container();

                        DataGridViewCellStyle dgvCellStyle1 = new DataGridViewCellStyle();
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalLedgerTransactionListFrame));
			
	
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Cancel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Panel1 = new VarCom10.TVPanel();
			this.TransactionListLabel = new VarCom10.TVLabel();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.CancelAction = new Burkovsky.Controls.TTntAction();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_sequencenumber = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_colBaseAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_FirstAccountCode = new VarCom10.VDataGridEditColumn();
			this.Grid_column_ContraAccountCode = new VarCom10.VDataGridEditColumn();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
			this.SuspendLayout();
			
			//	
			// Panel_Aligner
			//	
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 33);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(791, 459);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			
			//	
			// Grid
			//	
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dgvCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dgvCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dgvCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeight = 35;
			this.Grid.ColumnHidden = (System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden"));
			this.Grid.ColumnHide = (System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide"));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				Grid_column_FirstAccountCode,
				this.Grid_column_0,
				this.Grid_sequencenumber,
				this.Grid_column_1,
				this.Grid_column_2,
				this.Grid_column_3,
				this.Grid_column_4,
				this.Grid_column_5,
				this.Grid_colBaseAmount,
				this.Grid_column_11,
				this.Grid_column_6,
				this.Grid_column_7,
				this.Grid_column_8,
				this.Grid_column_9,
				this.Grid_column_10,
				this.Grid_column_ContraAccountCode}
			);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(791, 459);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = true;
			
			//	
			// TablePopupMenu
			//	
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.New1,
				this.Detail1,
				this.Delete1,
				this.Cancel1}
			);
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(115, 92);
			
			//	
			// New1
			//	
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(114, 22);
			this.New1.Text = "New";
			
			//	
			// Detail1
			//	
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(114, 22);
			this.Detail1.Text = "Detail";
			
			//	
			// Delete1
			//	
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(114, 22);
			this.Delete1.Text = "Delete";
			
			//	
			// Cancel1
			//	
			this.ActionList1.SetAction(this.Cancel1, this.CancelAction);
			this.Cancel1.ImageTransparentColor = System.Drawing.Color.White;
			this.Cancel1.Name = "Cancel1";
			this.Cancel1.Size = new System.Drawing.Size(114, 22);
			this.Cancel1.Text = "Cancel";
			this.Cancel1.ToolTipText = "Cancel";
			
			//	
			// Panel1
			//	
			this.ActionList1.SetAction(this.Panel1, null);
			this.Panel1.Controls.Add(this.TransactionListLabel);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(791, 33);
			this.Panel1.TabIndex = 1;
			this.Panel1.Text = null;
			
			//	
			// TransactionListLabel
			//	
			this.TransactionListLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TransactionListLabel.AutoTruncate = true;
			this.TransactionListLabel.CheckBox = null;
			this.TransactionListLabel.FocusControl = null;
			this.TransactionListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TransactionListLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TransactionListLabel.Location = new System.Drawing.Point(8, 8);
			this.TransactionListLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TransactionListLabel.Name = "TransactionListLabel";
			this.TransactionListLabel.Size = new System.Drawing.Size(118, 13);
			this.TransactionListLabel.TabIndex = 1;
			this.TransactionListLabel.Tag = "6155";
			this.TransactionListLabel.Text = "List of transactions";
			this.TransactionListLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			
			//	
			// ActionList1
			//	
			
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.CancelAction);
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = (System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage"));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;

			
			//	
			// NewAction
			//	
			this.NewAction.Category = "";
			this.NewAction.Checked = false;
			this.NewAction.ID = "NewAction";
			this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.NewAction.Text = "New";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);

			
			//	
			// DetailAction
			//	
			this.DetailAction.Category = "";
			this.DetailAction.Checked = false;
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DetailAction.Text = "Detail";
			this.DetailAction.ToolTipText = "";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);

			
			//	
			// DeleteAction
			//	
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Delete";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);

			
			//	
			// CancelAction
			//	
			this.CancelAction.Category = "";
			this.CancelAction.Checked = false;
			this.CancelAction.ID = "CancelAction";
			this.CancelAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.CancelAction.Text = "Cancel";
			this.CancelAction.ToolTipText = "Cancel";
			this.CancelAction.Execute += new System.EventHandler(this.CancelActionExecute);

			
			//	
			// ListTranslator
			//	
			this.ListTranslator.BackgroundImage = (System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage"));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(136, 16);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "NominalLedgertransaction";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 3;

			
			//	
			// Grid_column_0
			//	
			this.Grid_column_0.HeaderText = "Reference Number";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.ReadOnly = true;
			this.Grid_column_0.Width = 65;
			
			//	
			// Grid_sequencenumber
			//	
			this.Grid_sequencenumber.HeaderText = "Sequence Number";
			this.Grid_sequencenumber.Name = "Grid_sequencenumber";
			this.Grid_sequencenumber.ReadOnly = true;
			this.Grid_sequencenumber.Width = 60;
			
			//	
			// Grid_column_1
			//	
			this.Grid_column_1.HeaderText = "Document Date";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.ReadOnly = true;
			this.Grid_column_1.Width = 64;
			
			//	
			// Grid_column_2
			//	
			this.Grid_column_2.HeaderText = "Transaction Date";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.ReadOnly = true;
			this.Grid_column_2.Width = 64;
			
			//	
			// Grid_column_3
			//	
			this.Grid_column_3.HeaderText = "Financial Year";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.ReadOnly = true;
			this.Grid_column_3.Width = 60;
			
			//	
			// Grid_column_4
			//	
			this.Grid_column_4.HeaderText = "Amount";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.ReadOnly = true;
			this.Grid_column_4.Width = 65;
			
			//	
			// Grid_column_5
			//	
			this.Grid_column_5.HeaderText = "Currency";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.ReadOnly = true;
			this.Grid_column_5.Width = 30;
			
			//	
			// Grid_colBaseAmount
			//	
			this.Grid_colBaseAmount.HeaderText = "Base Amount";
			this.Grid_colBaseAmount.Name = "Grid_colBaseAmount";
			this.Grid_colBaseAmount.ReadOnly = true;
			this.Grid_colBaseAmount.Width = 65;
			
			//	
			// Grid_column_11
			//	
			this.Grid_column_11.HeaderText = "Note";
			this.Grid_column_11.Name = "Grid_column_11";
			this.Grid_column_11.ReadOnly = true;
			this.Grid_column_11.Width = 69;
			
			//	
			// Grid_column_6
			//	
			this.Grid_column_6.HeaderText = "Finished";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.ReadOnly = true;
			this.Grid_column_6.Width = 40;
			
			//	
			// Grid_column_7
			//	
			this.Grid_column_7.HeaderText = "Journalized";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.ReadOnly = true;
			this.Grid_column_7.Width = 40;
			
			//	
			// Grid_column_8
			//	
			this.Grid_column_8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_8.HeaderText = "Cancelled";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.ReadOnly = true;
			this.Grid_column_8.MinimumWidth = 60;
			
			//	
			// Grid_column_9
			//	
			this.Grid_column_9.HeaderText = "Journal";
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.ReadOnly = true;
			this.Grid_column_9.Width = 60;
			
			//	
			// Grid_column_10
			//	
			this.Grid_column_10.HeaderText = "User";
			this.Grid_column_10.Width = 50;
			this.Grid_column_10.Name = "Grid_column_10";
			this.Grid_column_10.ReadOnly = true;
			
			//	
			// Grid_column_FirstAccountCode
			//	
			this.Grid_column_FirstAccountCode.HeaderText = "First Account Code";
			this.Grid_column_FirstAccountCode.Width = 50;
			this.Grid_column_FirstAccountCode.Name = "Grid_column_FirstAccountCode";
			this.Grid_column_FirstAccountCode.ReadOnly = true;
			
			//	
			// Grid_column_ContraAccountCode
			//	
			this.Grid_column_ContraAccountCode.HeaderText = "Contra Account Code";
			this.Grid_column_ContraAccountCode.Width = 50;
			this.Grid_column_ContraAccountCode.Name = "Grid_column_ContraAccountCode";
			this.Grid_column_ContraAccountCode.ReadOnly = true;
			
			//	
			// TVNominalLedgerTransactionListFrame
			//	
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVNominalLedgerTransactionListFrame";
			this.Size = new System.Drawing.Size(791, 492);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
			this.ResumeLayout(false);
		}

		private void CancelActionExecute(object Sender, System.EventArgs e)
		{
		// Actions can fire before SetState has been called; without a state each handler is a
		// no-op rather than a NullReferenceException.
		if (mState != null) 
			{
			// Cancel goes to the state itself, while New, Detail and Delete go through its
			// controller.
			mState.Cancel();
			}
		}

		private void DetailActionExecute(object Sender, System.EventArgs e)
		{
		if (mState != null) 
			{
			// Detail opens the selected transaction by moving the controller to its next page.
			mState.GetController().NextPage();
			}
		}

		private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
		if (mState != null) 
			{
			// No row or selection is passed here; the grid is not read before the call.
			mState.GetController().Delete();
			}
		}

		/// <summary>
		/// Create goes through the controller, as Delete and Detail do.
		/// </summary>
		private void NewActionExecute(object Sender, System.EventArgs e)
		{
		if (mState != null) 
			{
			mState.GetController().Create();
			}
		}

		/// <summary>
		/// The attribute lets this method's exception handling see corrupted-state exceptions
		/// raised while disposing.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
		// Managed components are released only on an explicit Dispose; from a finalizer they may
		// already be collected.
		if (disposing)
			{
			// The finally guarantees the base control is disposed even if disposing the component
			// container throws.
			try
				{
					DisposeComponents();
				}
			finally
				{			
				base.Dispose(true);
				}
			}
		else
			{
			// On the finalizer path only the base control's own cleanup runs.
			base.Dispose(false);
			}
		}
	}
}
