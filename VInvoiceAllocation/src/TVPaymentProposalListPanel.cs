/*
 * A user control that lays out a header label above a grid of payments or collections, with a
 * context menu whose Detail item is bound to DetailAction. The action forwards to a state object
 * only if one has been set through SetState. GetPaymentProposalListState builds such a state from
 * this panel, a controller and a data source, but does not keep it, so callers pass the result to
 * SetState.
 */
using System;
using Burkovsky.Controls;
using VarCom10;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Summary description for TVPaymentProposalListPanel.
	/// </summary>
	public class TVPaymentProposalListPanel : System.Windows.Forms.UserControl
	{
		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVPanel VPanel1;
		public VarCom10.TVLabel PaymentsLabel;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		private VarCom10.VDataGridEditColumn Grid_colSessionName;
		public VarCom10.TVTranslator VTranslator1;
		private VarCom10.VDataGridEditColumn Grid_colPaymentDate;
		private VarCom10.VDataGridEditColumn Grid_colOC;
		private VarCom10.VDataGridEditColumn Grid_colForeignAmount;
		private VarCom10.VDataGridEditColumn Grid_colRate;
		private VarCom10.VDataGridEditColumn Grid_colBC;
		private VarCom10.VDataGridEditColumn Grid_colBaseAmount;
		private VarCom10.VDataGridEditColumn Grid_colPaymentType;
		private VarCom10.VDataGridEditColumn Grid_colAssoCode;
		private VarCom10.VDataGridEditColumn Grid_colAssoName;
		private VarCom10.VDataGridEditColumn Grid_colWithSubaccounts;
		private VarCom10.VDataGridEditColumn Grid_colNote;
		/// <summary>
		/// Null until SetState is called, and while it is null the Detail action does nothing.
		/// </summary>
		protected PaymentProposalListState mState;
		private System.ComponentModel.IContainer components;

		public TVPaymentProposalListPanel()
		{
			// This call is required by the Windows.Forms Designer.
			bool mustDisposeBase = false;
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the base control before the exception propagates.
			try 
			{
				InitializeComponent();
				mustDisposeBase = true;
			}
			finally 
			{
				if (!mustDisposeBase)
					base.Dispose(true);
			}
		}

		public void SetState(PaymentProposalListState state)
		{
			mState = state;
		}

		/// <summary>
		/// A new state is built on every call and mState is not assigned here.
		/// </summary>
		public PaymentProposalListState GetPaymentProposalListState(VarCom10.VDocumentController controller, VarCom10.DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> dataSource)
		{
			PaymentProposalListState result = new PaymentProposalListState(this, controller, dataSource);
			return result;
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing, owned components are released first, and the finally block still
			// disposes the base control if that throws.
			if (disposing)
			{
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
				base.Dispose(false);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVPaymentProposalListPanel));
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewColumn[] gridColumns = new System.Windows.Forms.DataGridViewColumn[12];
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_colSessionName = new VarCom10.VDataGridEditColumn();
			this.Grid_colPaymentDate = new VarCom10.VDataGridEditColumn();
			this.Grid_colOC = new VarCom10.VDataGridEditColumn();
			this.Grid_colForeignAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_colRate = new VarCom10.VDataGridEditColumn();
			this.Grid_colBC = new VarCom10.VDataGridEditColumn();
			this.Grid_colBaseAmount = new VarCom10.VDataGridEditColumn();
			this.Grid_colPaymentType = new VarCom10.VDataGridEditColumn();
			this.Grid_colAssoCode = new VarCom10.VDataGridEditColumn();
			this.Grid_colAssoName = new VarCom10.VDataGridEditColumn();
			this.Grid_colWithSubaccounts = new VarCom10.VDataGridEditColumn();
			this.Grid_colNote = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VPanel1 = new VarCom10.TVPanel();
			this.PaymentsLabel = new VarCom10.TVLabel();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.TablePopupMenu.SuspendLayout();
			this.VPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel_Aligner
			// 
			this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Controls.Add(this.Grid);
			this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 24);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(858, 231);
			this.Panel_Aligner.TabIndex = 0;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			gridColumns[0] = this.Grid_colSessionName;
			gridColumns[1] = this.Grid_colPaymentDate;
			gridColumns[2] = this.Grid_colOC;
			gridColumns[3] = this.Grid_colForeignAmount;
			gridColumns[4] = this.Grid_colRate;
			gridColumns[5] = this.Grid_colBC;
			gridColumns[6] = this.Grid_colBaseAmount;
			gridColumns[7] = this.Grid_colPaymentType;
			gridColumns[8] = this.Grid_colAssoCode;
			gridColumns[9] = this.Grid_colAssoName;
			gridColumns[10] = this.Grid_colWithSubaccounts;
			gridColumns[11] = this.Grid_colNote;
			this.Grid.Columns.AddRange(gridColumns);
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.FixedRows = 1;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(858, 231);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// Grid_colSessionName
			// 
			this.Grid_colSessionName.HeaderText = "Name of Session";
			this.Grid_colSessionName.Name = "Grid_colSessionName";
			// 
			// Grid_colPaymentDate
			// 
			this.Grid_colPaymentDate.HeaderText = "Payment Date";
			this.Grid_colPaymentDate.Name = "Grid_colPaymentDate";
			// 
			// Grid_colOC
			// 
			this.Grid_colOC.HeaderText = "OC";
			this.Grid_colOC.Name = "Grid_colOC";
			this.Grid_colOC.Width = 41;
			// 
			// Grid_colForeignAmount
			// 
			this.Grid_colForeignAmount.HeaderText = "Amount in OC";
			this.Grid_colForeignAmount.Name = "Grid_colForeignAmount";
			this.Grid_colForeignAmount.Width = 90;
			// 
			// Grid_colRate
			// 
			this.Grid_colRate.HeaderText = "Rate";
			this.Grid_colRate.Name = "Grid_colRate";
			// 
			// Grid_colBC
			// 
			this.Grid_colBC.HeaderText = "BC";
			this.Grid_colBC.Name = "Grid_colBC";
			this.Grid_colBC.Width = 40;
			// 
			// Grid_colBaseAmount
			// 
			this.Grid_colBaseAmount.HeaderText = "Amount in BC";
			this.Grid_colBaseAmount.Name = "Grid_colBaseAmount";
			this.Grid_colBaseAmount.Width = 90;
			// 
			// Grid_colPaymentType
			// 
			this.Grid_colPaymentType.HeaderText = "Payment Type";
			this.Grid_colPaymentType.Name = "Grid_colPaymentType";
			// 
			// Grid_colAssoCode
			// 
			this.Grid_colAssoCode.HeaderText = "Association Code";
			this.Grid_colAssoCode.Name = "Grid_colAssoCode";
			this.Grid_colAssoCode.Width = 94;
			// 
			// Grid_colAssoName
			// 
			this.Grid_colAssoName.HeaderText = "Association Name";
			this.Grid_colAssoName.Name = "Grid_colAssoName";
			this.Grid_colAssoName.Width = 64;
			// 
			// Grid_colWithSubaccounts
			// 
			this.Grid_colWithSubaccounts.HeaderText = "With Subaccounts";
			this.Grid_colWithSubaccounts.Name = "Grid_colWithSubaccounts";
			this.Grid_colWithSubaccounts.Width = 64;
			// 
			// Grid_colNote
			// 
			this.Grid_colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_colNote.HeaderText = "Note";
			this.Grid_colNote.MinimumWidth = 34;
			this.Grid_colNote.Name = "Grid_colNote";
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Detail1});
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(112, 26);
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(111, 22);
			this.Detail1.Text = "Detail";
			// 
			// VPanel1
			// 
			this.ActionList1.SetAction(this.VPanel1, null);
			this.VPanel1.Controls.Add(this.PaymentsLabel);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel1.Location = new System.Drawing.Point(0, 0);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(858, 24);
			this.VPanel1.TabIndex = 1;
			// 
			// PaymentsLabel
			// 
			this.PaymentsLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PaymentsLabel.AutoTruncate = true;
			this.PaymentsLabel.CheckBox = null;
			this.PaymentsLabel.FocusControl = null;
			this.PaymentsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PaymentsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PaymentsLabel.Location = new System.Drawing.Point(7, 5);
			this.PaymentsLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PaymentsLabel.Name = "PaymentsLabel";
			this.PaymentsLabel.Size = new System.Drawing.Size(118, 13);
			this.PaymentsLabel.TabIndex = 1;
			this.PaymentsLabel.Text = "Payments / Collections";
			this.PaymentsLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(248, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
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
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(96, 32);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "PaymentProposal";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 3;
			// 
			// TVPaymentProposalListPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.VPanel1);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVPaymentProposalListPanel";
			this.Size = new System.Drawing.Size(858, 255);
			this.Panel_Aligner.ResumeLayout(false);
			this.Panel_Aligner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.VPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs when DetailAction executes, for example from the grid's Detail menu item, and asks
		/// the current state to move to its next state.
		/// </summary>
		private void DetailActionExecute(Object Sender, System.EventArgs e)
		{
		    if (mState != null)
			    mState.NextState(StateNavigation.NEXT_STATE);
        }
	}
}
