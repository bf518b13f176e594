using System;
using System.Collections.Generic;
using VarCom10;

namespace VCompanyFoundation
{
    public class TVCompanyFoundationContactListFrame : VarCom10.ImageListUserControl
    {
        #region Member Variables

        public VarCom10.TVPanel Panel_Aligner;
        public VarCom10.VStateGrid Grid;
        public VarCom10.TVTranslator VTranslator1;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction NewAction;
        public System.Windows.Forms.ContextMenuStrip PopupMenu1;
        public System.Windows.Forms.ToolStripMenuItem NewAction1;
        private VarCom10.VDataGridEditColumn Grid_column_0;
        private VarCom10.VDataGridEditColumn Grid_column_1;
        private VarCom10.VDataGridEditColumn Grid_column_2;
        private VarCom10.VDataGridEditColumn Grid_column_3;
        private VarCom10.VDataGridEditColumn Grid_column_4;
        private VarCom10.VDataGridEditColumn Grid_column_5;
        private VarCom10.VDataGridEditColumn Grid_column_6;
        private VarCom10.VDataGridEditColumn Grid_column_7;
        private VarCom10.VDataGridEditColumn Grid_column_8;
        private VarCom10.VDataGridEditColumn Grid_column_9;
        public System.Windows.Forms.ToolStripMenuItem DeleteAction1;
        protected CompanyFoundationContactListState mState;
        private System.ComponentModel.IContainer components;

        #endregion Member Variables

        #region Functions

		public void SetGridEditable(bool v)
		{
			if(mState != null)
			{
				mState.SetGridEditable(v);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing) {
				try {
					Dispose_Impl();
				} finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
        }

		private void Dispose_Impl()
        {
            if (components != null)
            {
                IDisposable perhapsNull = components;
                if (perhapsNull != null)
                {
                    perhapsNull.Dispose();
                }
            }
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources =
				      new System.ComponentModel.ComponentResourceManager(
				         typeof(TVCompanyFoundationContactListFrame));
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
				      new System.Windows.Forms.DataGridViewCellStyle();
			this.Panel_Aligner = new VarCom10.TVPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.PopupMenu1 = new System.Windows.Forms.ContextMenuStrip(
				      this.components);
			this.NewAction1 = new System.Windows.Forms.
				      ToolStripMenuItem();
			this.DeleteAction1 = new System.Windows.Forms.
				      ToolStripMenuItem();
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.Panel_Aligner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.PopupMenu1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(
				      this.VTranslator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(
				      this.ActionList1)).BeginInit();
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
			this.Panel_Aligner.Size = new System.Drawing.Size(1085, 361);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			//
			// Grid
			//
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font(
				      "Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
				      System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Grid_column_0,
				this.Grid_column_1,
				this.Grid_column_2,
				this.Grid_column_3,
				this.Grid_column_4,
				this.Grid_column_5,
				this.Grid_column_6,
				this.Grid_column_7,
				this.Grid_column_8,
				this.Grid_column_9});
			this.Grid.ContextMenuStrip = this.PopupMenu1;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font =
				      new System.Drawing.Font(
				         "Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
				         System.Drawing.GraphicsUnit.Point,
				         ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.
				      DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowCellToolTips = false;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(1085, 361);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			//
			// PopupMenu1
			//
			this.PopupMenu1.Items.AddRange(
				      new System.Windows.Forms.ToolStripItem[] {
				         this.NewAction1,
				         this.DeleteAction1});
			this.PopupMenu1.Name = "PopupMenu1";
			this.PopupMenu1.Size = new System.Drawing.Size(119, 48);
			//
			// NewAction1
			//
			this.ActionList1.SetAction(this.NewAction1, this.NewAction);
			this.NewAction1.ImageTransparentColor =
				      System.Drawing.Color.White;
			this.NewAction1.Name = "NewAction1";
			this.NewAction1.Size = new System.Drawing.Size(118, 22);
			this.NewAction1.Text = "Neu";
			//
			// DeleteAction1
			//
			this.ActionList1.SetAction(this.DeleteAction1, this.DeleteAction);
			this.DeleteAction1.ImageTransparentColor =
				      System.Drawing.Color.White;
			this.DeleteAction1.Name = "DeleteAction1";
			this.DeleteAction1.Size = new System.Drawing.Size(118, 22);
			this.DeleteAction1.Text = "Löschen";
			//
			// VTranslator1
			//
			this.VTranslator1.BackgroundImage = (System.Drawing.Image)(
				      resources.GetObject("VTranslator1.BackgroundImage"));
			this.VTranslator1.BackgroundImageLayout =
				      System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle =
				      System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(632, 40);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "PYContact";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 1;
			//
			// ActionList1
			//
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.BackgroundImage = (System.Drawing.Image)(
				      resources.GetObject("ActionList1.BackgroundImage"));
			this.ActionList1.BackgroundImageLayout =
				      System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(10, 50);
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
			this.NewAction.Text = "Neu";
			this.NewAction.ToolTipText = "";
			this.NewAction.Execute += new System.EventHandler(
				      this.NewActionExecute);
			//
			// DeleteAction
			//
			this.DeleteAction.Category = "";
			this.DeleteAction.Checked = false;
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.DeleteAction.Text = "Löschen";
			this.DeleteAction.ToolTipText = "";
			this.DeleteAction.Execute += new System.EventHandler(
				      this.DeleteActionExecute);
			//
			// Grid_column_0
			//
			this.Grid_column_0.HeaderText = "Anrede";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 65;
			//
			// Grid_column_1
			//
			this.Grid_column_1.HeaderText = "Kontaktperson";
			this.Grid_column_1.Name = "Grid_column_1";
			//
			// Grid_column_2
			//
			this.Grid_column_2.HeaderText = "Ort";
			this.Grid_column_2.Name = "Grid_column_2";
			//
			// Grid_column_3
			//
			this.Grid_column_3.HeaderText = "Telefon";
			this.Grid_column_3.Name = "Grid_column_3";
			//
			// Grid_column_4
			//
			this.Grid_column_4.HeaderText = "Fax";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 101;
			//
			// Grid_column_5
			//
			this.Grid_column_5.HeaderText = "E-Mail";
			this.Grid_column_5.Name = "Grid_column_5";
			//
			// Grid_column_6
			//
			this.Grid_column_6.HeaderText = "Verhältnis/Tätigk.";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.Width = 95;
			//
			// Grid_column_7
			//
			this.Grid_column_7.HeaderText = "letzter Kontakt";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 85;
			//
			// Grid_column_8
			//
			this.Grid_column_8.HeaderText = "Bemerkung";
			this.Grid_column_8.Name = "Grid_column_8";
			//
			// Grid_column_9
			//
			this.Grid_column_9.HeaderText = "Kontakttyp";
			this.Grid_column_9.MinimumWidth = 50;
			this.Grid_column_9.Name = "Grid_column_9";
			this.Grid_column_9.Width = 201;
			//
			// TVCompanyFoundationContactListFrame
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.VTranslator1);
			this.Controls.Add(this.ActionList1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F,
				      System.Drawing.FontStyle.Regular,
				      System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVCompanyFoundationContactListFrame";
			this.Size = new System.Drawing.Size(1085, 361);
			this.Panel_Aligner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.PopupMenu1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(
				      this.VTranslator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(
				      this.ActionList1)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

        private void DeleteActionExecute(System.Object Sender, System.EventArgs e)
        {
			if(mState != null)
			{
				mState.Delete();
			}
		}

        private void NewActionExecute(object Sender, System.EventArgs e)
        {
			if(mState != null)
			{
				mState.Create();
			}
		}

		#endregion Functions

        #region Constructors

        public TVCompanyFoundationContactListFrame()
        {
            try
            {

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		#endregion Constructors

		#region State Initialization

		///<summary>
		///Sets the state shown by the frame
		///</summary>
		
		public void SetState(CompanyFoundationContactListState state)
        {
			mState = state;
		}

		#endregion State Initialization
    }
}
