/*
 * Shows a five-column grid whose context menu offers New, Detail and Delete. Each menu item is
 * bound through the action list to an action, and each action's Execute handler forwards to the
 * controller of the state passed to SetState. Until a non-null state is set, all three handlers do
 * nothing. The constructor builds the layout and disposes the control itself if that build throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace VPayment
{
	/// <summary>
	/// Summary description for TVGeneratePaymentListFrame.
	/// </summary>
	public class TVGeneratePaymentListFrame : VarCom10.ImageListUserControl 
	{
		#region Component Designer generated code
		/// <summary>
		/// Creates every child control, then binds each menu item to its action and hooks each
		/// action's Execute event to a handler below. Layout stays suspended until all settings are
		/// applied.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGeneratePaymentListFrame));
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.Column1 = new VarCom10.VDataGridEditColumn();
			this.Column2 = new VarCom10.VDataGridEditColumn();
			this.Column3 = new VarCom10.VDataGridEditColumn();
			this.Column4 = new VarCom10.VDataGridEditColumn();
			this.Column5 = new VarCom10.VDataGridEditColumn();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.Translator = new VarCom10.TVTranslator();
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
			this.Panel_Aligner.Size = new System.Drawing.Size(820, 468);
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
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.FixedRows = 1;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 2;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(820, 468);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Column1";
			this.Column1.Name = "Column1";
			this.Column1.Width = 64;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.Name = "Column2";
			this.Column2.Width = 64;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "Column3";
			this.Column3.Name = "Column3";
			this.Column3.Width = 79;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "Column4";
			this.Column4.Name = "Column4";
			this.Column4.Width = 98;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "Column5";
			this.Column5.Name = "Column5";
			this.Column5.Width = 129;
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.TablePopupMenu.Size = new System.Drawing.Size(118, 70);
			// 
			// New1
			// 
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.New1.ImageTransparentColor = System.Drawing.Color.White;
			this.New1.Name = "New1";
			this.New1.Size = new System.Drawing.Size(117, 22);
			this.New1.Text = "New";
			// 
			// Detail1
			// 
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
			this.Detail1.Name = "Detail1";
			this.Detail1.Size = new System.Drawing.Size(117, 22);
			this.Detail1.Text = "Detail";
			// 
			// Delete1
			// 
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
			this.Delete1.Name = "Delete1";
			this.Delete1.Size = new System.Drawing.Size(117, 22);
			this.Delete1.Text = "Delete";
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.NewAction);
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
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(136, 16);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "VGeneratePaymentListFrame";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 2;
			// 
			// TVGeneratePaymentListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVGeneratePaymentListFrame";
			this.Size = new System.Drawing.Size(820, 468);
			this.Panel_Aligner.ResumeLayout(false);
			this.Panel_Aligner.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.TablePopupMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Initializes a new instance of the <see cref="TVGeneratePaymentListFrame"/> class.
		/// </summary>
		public TVGeneratePaymentListFrame()
		{
			// On failure, we don't have the luxury of a call to Dispose
			// because the component is only partially constructed, yet
			// the finalizer will still run later and call Dispose.
			// Unless we catch any exceptions here and call Dispose.
			
			bool success = false;
			
			try
			{
				// This call is required by the Windows Form Designer.
				//
				InitializeComponent();
				
				// This line is reached only when InitializeComponent returns without throwing, so
				// the finally block leaves the control alive.
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		
		public void SetState(GeneratePaymentListState state)
		{
			mState = state;
		}

		
		/// <summary>
		/// Detail calls the controller's NextPage. The null check makes the action a no-op before
		/// SetState is called.
		/// </summary>
		private void DetailActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().NextPage();
			}
		}

		private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Delete();
			}
		}

		private void NewActionExecute(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.GetController().Create();
			}
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			// On true, the components container is disposed first, and the finally block still
			// runs the base disposal if that throws. On false, the call only forwards to the base.
			if (A_0)
			{	
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}

		public VarCom10.TVPanel Panel_Aligner;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		private VarCom10.VDataGridEditColumn Column1;
		private VarCom10.VDataGridEditColumn Column2;
		private VarCom10.VDataGridEditColumn Column3;
		private VarCom10.VDataGridEditColumn Column4;
		private VarCom10.VDataGridEditColumn Column5;
		public VarCom10.TVTranslator Translator;
		/// <summary>
		/// This stays null until SetState is called, and every action handler checks it before use.
		/// </summary>
		protected GeneratePaymentListState mState;
		private System.ComponentModel.IContainer components;
	} // TVGeneratePaymentListFrame class
} // namespace
