/*
 * Shows data exports in a read-only, full-row-select grid with six columns and offers New, Detail
 * and Delete from the grid's context menu. Each menu item is bound through the hidden action list
 * to an action whose Execute handler forwards the command to the controller taken from the
 * attached state. SetState has to be called before any command has an effect, and it can replace
 * the state later. The translator control is given this control as its parent, with the module
 * name DataExportNL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using NomledgerNLWrapper;
using Burkovsky.Controls;

namespace VDataExportNL
{
    /// <summary>
    /// Read-only list of data exports whose context-menu actions all go through the controller of
    /// the attached list state.
    /// </summary>
    public class TVDataExportNLListFrame : ImageListUserControl
    {
        public VStateGrid Grid;
        private ContextMenuStrip TablePopupMenu;
        private ToolStripMenuItem New;
        private ToolStripMenuItem Detail;
        private ToolStripMenuItem Delete;
        /// <summary>
        /// Hidden at run time; here it serves to link each context-menu item to its action through
        /// SetAction.
        /// </summary>
        private TTntActionList ActionList;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public TTntAction NewAction;
        public TVTranslator ListTranslator;
        private VDataGridEditColumn GridColumn_Name;
        private VDataGridEditColumn GridColumn_Year;
        private VDataGridEditColumn GridColumn_FromPeriod;
        private VDataGridEditColumn GridColumn_ToPeriod;
        private VDataGridEditColumn GridColumn_Path;
        /// <summary>
        /// Only this column uses Fill auto-size mode, so it takes the width left after the five
        /// fixed-width columns.
        /// </summary>
        private VDataGridEditColumn GridColumn_Creator;
        private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Null until SetState is called; each action handler checks it first, so menu commands do
		/// nothing before a state is attached.
		/// </summary>
		protected DataExportNLListState mState;
        public TVDataExportNLListFrame()
            : base()
        {
            // This call is required by the Win Form Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the attached state is not disposed by
            // this control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVDataExportNLListFrame));
            this.Grid = new VarCom10.VStateGrid();
            this.GridColumn_Name = new VarCom10.VDataGridEditColumn();
            this.GridColumn_Year = new VarCom10.VDataGridEditColumn();
            this.GridColumn_FromPeriod = new VarCom10.VDataGridEditColumn();
            this.GridColumn_ToPeriod = new VarCom10.VDataGridEditColumn();
            this.GridColumn_Path = new VarCom10.VDataGridEditColumn();
            this.GridColumn_Creator = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionList = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new VarCom10.TVTranslator();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumn_Name,
            this.GridColumn_Year,
            this.GridColumn_FromPeriod,
            this.GridColumn_ToPeriod,
            this.GridColumn_Path,
            this.GridColumn_Creator});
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
            this.Grid.Size = new System.Drawing.Size(818, 473);
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            // 
            // GridColumn_Name
            // 
            this.GridColumn_Name.HeaderText = "Name";
            this.GridColumn_Name.Name = "GridColumn_Name";
            this.GridColumn_Name.ReadOnly = true;
            this.GridColumn_Name.Width = 64;
            // 
            // GridColumn_Year
            // 
            this.GridColumn_Year.HeaderText = "Year";
            this.GridColumn_Year.Name = "GridColumn_Year";
            this.GridColumn_Year.ReadOnly = true;
            this.GridColumn_Year.Width = 65;
            // 
            // GridColumn_FromPeriod
            // 
            this.GridColumn_FromPeriod.HeaderText = "FromPeriod";
            this.GridColumn_FromPeriod.Name = "GridColumn_FromPeriod";
            this.GridColumn_FromPeriod.ReadOnly = true;
            this.GridColumn_FromPeriod.Width = 85;
            // 
            // GridColumn_ToPeriod
            // 
            this.GridColumn_ToPeriod.HeaderText = "ToPeriod";
            this.GridColumn_ToPeriod.Name = "GridColumn_ToPeriod";
            this.GridColumn_ToPeriod.ReadOnly = true;
            this.GridColumn_ToPeriod.Width = 85;
            // 
            // GridColumn_Path
            // 
            this.GridColumn_Path.HeaderText = "Path";
            this.GridColumn_Path.Name = "GridColumn_Path";
            this.GridColumn_Path.ReadOnly = true;
            this.GridColumn_Path.Width = 124;
            // 
            // GridColumn_Creator
            // 
            this.GridColumn_Creator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GridColumn_Creator.HeaderText = "Creator";
            this.GridColumn_Creator.Name = "GridColumn_Creator";
            this.GridColumn_Creator.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New,
            this.Detail,
            this.Delete});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(108, 70);
            // 
            // New
            // 
            this.ActionList.SetAction(this.New, this.NewAction);
            this.New.ImageTransparentColor = System.Drawing.Color.White;
            this.New.Name = "New";
            this.New.Size = new System.Drawing.Size(107, 22);
            this.New.Text = "New";
            // 
            // Detail
            // 
            this.ActionList.SetAction(this.Detail, this.DetailAction);
            this.Detail.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail.Name = "Detail";
            this.Detail.Size = new System.Drawing.Size(107, 22);
            this.Detail.Text = "Detail";
            // 
            // Delete
            // 
            this.ActionList.SetAction(this.Delete, this.DeleteAction);
            this.Delete.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(107, 22);
            this.Delete.Text = "Delete";
            // 
            // ActionList
            // 
            this.ActionList.ActionImages = null;
            this.ActionList.Actions.Add(this.DeleteAction);
            this.ActionList.Actions.Add(this.DetailAction);
            this.ActionList.Actions.Add(this.NewAction);
            this.ActionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList.BackgroundImage")));
            this.ActionList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList.Location = new System.Drawing.Point(248, 48);
            this.ActionList.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList.Name = "ActionList";
            this.ActionList.Size = new System.Drawing.Size(26, 26);
            this.ActionList.TabIndex = 1;
            this.ActionList.Visible = false;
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
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(136, 16);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "DataExportNL";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // TVDataExportNLListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.ListTranslator);
            this.Controls.Add(this.ActionList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVDataExportNLListFrame";
			this.Size = new System.Drawing.Size(818, 473);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// May be called again to swap states; passing null turns the New, Detail and Delete
		/// commands into no-ops.
		/// </summary>
		public void SetState(DataExportNLListState state)
		{
            // Only the field is set; the grid is not refreshed here.
            mState=state;
		}

        /// <summary>
        /// Opens the selected export in detail by moving the controller to its next page.
        /// </summary>
        private void DetailActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
                mState.GetController().NextPage();
        }

        /// <summary>
        /// Deletion is left entirely to the controller; this control neither confirms nor updates
        /// the grid itself.
        /// </summary>
        private void DeleteActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
                mState.GetController().Delete();
        }

        /// <summary>
        /// Creation is likewise handed to the controller, with no change to the grid here.
        /// </summary>
        private void NewActionExecute(object Sender, EventArgs e)
        {
            if (mState != null)
                mState.GetController().Create();
        }
    }
}
