/*
 * Builds the adjustments list page: a panel filling the control holds a read-only, full-row-select
 * grid of eight columns, and its context menu's Detail item is bound to DetailAction in a hidden
 * action list. SetState links the frame and its grid to an AdjustmentsListState, after which a
 * double-click or the detail action moves to the next page through the state's controller. Dispose
 * releases the component container before the base control.
 */
using System;
using System.Collections.Generic;
using Burkovsky.Controls;
using System.Windows.Forms;
using VarCom10;
// *CODEGEN_PARAMS*
// I,VIAAdjustmentsListFrame,AdjustmentsListFrame,STATE_FORM_USER_CONTROL
namespace VInvoiceAllocation{
// FORM<
public class TVAdjustmentsListFrame:ImageListUserControl{
	// Fields for AdjustmentsListFrame

	public TVPanel Panel_Aligner=null;
	public VStateGrid Grid=null;
	public TTntActionList ActionList1=null;
	public TTntAction DetailAction=null;
	public ContextMenuStrip TablePopupMenu=null;
	public ToolStripMenuItem Detail1=null;
	public TVTranslator VTranslator1=null;
	private VDataGridEditColumn Grid_column_0=null;
	private VDataGridEditColumn Grid_colReferenceNo=null;
	private VDataGridEditColumn Grid_colSequenceNo=null;
	/// <summary>
	/// Columns are added in the order Account(s), Reference Number, Sequence Number, Debit, Credit,
	/// Quantity, Unit, Description, so this column sits at grid index 3, not 1; the numbers in
	/// these field names are not grid indexes.
	/// </summary>
	private VDataGridEditColumn Grid_column_1=null;
	private VDataGridEditColumn Grid_column_2=null;
	private VDataGridEditColumn Grid_column_3=null;
	private VDataGridEditColumn Grid_column_4=null;
	private VDataGridEditColumn Grid_column_5=null;

	// The state component
	protected AdjustmentsListState mState=null;

	/// <summary>
	/// If building the controls fails, the partly built control is disposed before the exception is
	/// passed on.
	/// </summary>
	public TVAdjustmentsListFrame(): base(){
		try{
			InitializeComponent();
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}

	/// <summary>
	/// The state has to be set before the grid or the action handlers can use it; until then they
	/// do nothing.
	/// </summary>
	public void SetState(AdjustmentsListState state){
		mState=state;

		Grid.SetState(state);
	}

		/// <summary>
		/// Holds the context menu and action list, which are created with this container, so
		/// disposing it in ClearWindowComponents releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;

// *PRIVATE*
		private void ClearWindowComponents(){
			if(components!=null){
				if(components   		!=null){
					components.Dispose();
				}
			}
		}

 	/// <summary> 
 	/// Required method for Designer support - do not modify 
 	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() 
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVAdjustmentsListFrame));
		this.Panel_Aligner = new VarCom10.TVPanel();
		this.Grid = new VarCom10.VStateGrid();
		this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
		this.Grid_colReferenceNo = new VarCom10.VDataGridEditColumn();
		this.Grid_colSequenceNo = new VarCom10.VDataGridEditColumn();
		this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
		this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
		this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
		this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
		this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
		this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
		this.ActionList1 = new VarCom10.TTntActionList(this.components);
		this.DetailAction = new Burkovsky.Controls.TTntAction();
		this.VTranslator1 = new VarCom10.TVTranslator();
		this.Panel_Aligner.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
		this.TablePopupMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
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
		this.Panel_Aligner.Size = new System.Drawing.Size(796, 574);
		this.Panel_Aligner.TabIndex = 0;
		// 
		// Grid
		// 
		this.Grid.AdditionalExcelInfo = null;
		this.Grid.AdvanceOnEnter = true;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Info;
		dataGridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
		this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
		this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
		this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
		this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_colReferenceNo,
            this.Grid_colSequenceNo,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5});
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
		this.Grid.ShowZero = true;
		this.Grid.Size = new System.Drawing.Size(796, 574);
		this.Grid.TabIndex = 0;
		this.Grid.VFixedColumns = 0;
		this.Grid.VRowSelection = true;
		this.Grid.DoubleClick += new System.EventHandler(this.GridDblClick);
		// 
		// Grid_column_0
		// 
		this.Grid_column_0.HeaderText = "Account(s)";
		this.Grid_column_0.Name = "Grid_column_0";
		this.Grid_column_0.ReadOnly = true;
		// 
		// Grid_colReferenceNo
		// 
		this.Grid_colReferenceNo.HeaderText = "Reference Number";
		this.Grid_colReferenceNo.Name = "Grid_colReferenceNo";
		this.Grid_colReferenceNo.ReadOnly = true;
		// 
		// Grid_colSequenceNo
		// 
		this.Grid_colSequenceNo.HeaderText = "Sequence Number";
		this.Grid_colSequenceNo.Name = "Grid_colSequenceNo";
		this.Grid_colSequenceNo.ReadOnly = true;
		// 
		// Grid_column_1
		// 
		this.Grid_column_1.HeaderText = "Debit";
		this.Grid_column_1.Name = "Grid_column_1";
		this.Grid_column_1.ReadOnly = true;
		this.Grid_column_1.Width = 90;
		// 
		// Grid_column_2
		// 
		this.Grid_column_2.HeaderText = "Credit";
		this.Grid_column_2.Name = "Grid_column_2";
		this.Grid_column_2.ReadOnly = true;
		this.Grid_column_2.Width = 90;
		// 
		// Grid_column_3
		// 
		this.Grid_column_3.HeaderText = "Quantity";
		this.Grid_column_3.Name = "Grid_column_3";
		this.Grid_column_3.ReadOnly = true;
		this.Grid_column_3.Width = 75;
		// 
		// Grid_column_4
		// 
		this.Grid_column_4.HeaderText = "Unit";
		this.Grid_column_4.Name = "Grid_column_4";
		this.Grid_column_4.ReadOnly = true;
		this.Grid_column_4.Width = 64;
		// 
		// Grid_column_5
		// 
		this.Grid_column_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		this.Grid_column_5.HeaderText = "Description";
		this.Grid_column_5.MinimumWidth = 131;
		this.Grid_column_5.Name = "Grid_column_5";
		this.Grid_column_5.ReadOnly = true;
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
		this.ActionList1.TabIndex = 1;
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
		this.VTranslator1.Location = new System.Drawing.Point(184, 48);
		this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
		this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
		this.VTranslator1.Module = "VAdjustmentsListFrame";
		this.VTranslator1.Name = "VTranslator1";
		this.VTranslator1.ParentControl = this;
		this.VTranslator1.Size = new System.Drawing.Size(26, 26);
		this.VTranslator1.TabIndex = 2;
		// 
		// TVAdjustmentsListFrame
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.Panel_Aligner);
		this.Controls.Add(this.ActionList1);
		this.Controls.Add(this.VTranslator1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Name = "TVAdjustmentsListFrame";
		this.Size = new System.Drawing.Size(796, 574);
		this.Panel_Aligner.ResumeLayout(false);
		this.Panel_Aligner.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
		this.TablePopupMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
		this.ResumeLayout(false);

	}
  // End of InitializeComponent

		private void DetailActionExecute(Object Sender, EventArgs e) {
			// The detail action moves to the next page without calling SetCurrentAdjustment first,
			// whereas a double-click does.
			if(mState!=null){mState.GetController().NextPage();}
		}

		private void GridDblClick(Object Sender, EventArgs e) {
			if(mState!=null) {
				// The page changes only when SetCurrentAdjustment reports success.
				if(mState.SetCurrentAdjustment()) {mState.GetController().NextPage();}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing){
				try{ClearWindowComponents();}finally{base.Dispose(true);}
			}
			else{
				base.Dispose(false);
			}
		}
// *PICNEW*
	// *CODEGEN*
} // end of TVAdjustmentsListFrame
} // end of namespace VInvoiceAllocation
