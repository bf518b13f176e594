#region Directives

using Burkovsky.Controls;
using System;
using System.Windows.Forms;
using VarCom10;

#endregion

namespace VNominalTransactionPreset
{
	public class TVNominalTransactionPresetListFrame : ImageListUserControl
	{
		public TVPanel Panel_Aligner;
        public VStateGrid Grid;
        public TTntActionList ActionList1;
		public TTntAction NewAction;
		public TTntAction DeleteAction;
		public TTntAction DetailAction;
		public ContextMenuStrip TablePopupMenu;
		public ToolStripMenuItem New1;
		public ToolStripMenuItem Detail1;
		public ToolStripMenuItem Delete1;
		public TVTranslator Translator;
		public VDataGridEditColumn Grid_column_0;
		public VDataGridEditColumn Grid_column_1;
		public VDataGridEditColumn Grid_column_2;
		public VDataGridEditColumn Grid_column_3;

		protected NominalTransactionPresetListState mState;
        #region Public Methods

        public TVNominalTransactionPresetListFrame()
		{
			try
			{
                InitializeComponent();
			}
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        public void SetState(NominalTransactionPresetListState state)
        {
            mState = state;
        }

        #endregion Public Methods
		#region Free Resources

		private void FreeResources()
		{
            if (components != null)
            {
                components?.Dispose();
            }
        }
		#endregion Free Resources

		#region Declarations

        private System.ComponentModel.IContainer components;

		#endregion Declarations

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalTransactionPresetListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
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
            this.Panel_Aligner.Size = new System.Drawing.Size(794, 473);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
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
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3});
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
            this.Grid.Size = new System.Drawing.Size(794, 473);
            this.Grid.TabIndex = 0;
            this.Grid.Tag = "8050";
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            // 
            // Grid_column_0
            // 
            this.Grid_column_0.HeaderText = "Document Type";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.ReadOnly = true;
            this.Grid_column_0.Width = 125;
            // 
            // Grid_column_1
            // 
            this.Grid_column_1.HeaderText = "Code";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.ReadOnly = true;
            this.Grid_column_1.Width = 120;
            // 
            // Grid_column_2
            // 
            this.Grid_column_2.HeaderText = "Description";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.ReadOnly = true;
            this.Grid_column_2.Width = 330;
            // 
            // Grid_column_3
            // 
            this.Grid_column_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_column_3.HeaderText = "Changeable";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(108, 70);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(107, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(107, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(107, 22);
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
            this.Translator.Location = new System.Drawing.Point(152, 96);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "transactionpreset";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 2;
            // 
            // TVNominalTransactionPresetListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.Translator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVNominalTransactionPresetListFrame";
            this.Size = new System.Drawing.Size(794, 473);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion Windows Form Designer generated code

		#region EventHandlers

		private void DetailActionExecute(object Sender, EventArgs e)
		{
			mState.GetController().NextPage();
		}
		
		private void DeleteActionExecute(object Sender, EventArgs e)
		{
			mState.GetController().Delete();
		}
		
		private void NewActionExecute(object Sender, EventArgs e)
		{
			mState.GetController().Create();
		}
		#endregion EventHandlers
		#region Dispose
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					FreeResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(A_0);
			}
		}
		#endregion Dispose

	}
}
