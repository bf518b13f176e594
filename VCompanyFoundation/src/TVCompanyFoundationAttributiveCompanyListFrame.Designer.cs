using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using Burkovsky.Controls;


using VBaseWrapper = BaseWrapper;
using BaseWrapper;
using FrameworkWrapper;
using PersonnelWrapper;
using PersonnelGlobalWrapper;
using PersonnelGui;
using FrameworkStringLists;

using FWrapper = FrameworkWrapper;

namespace VCompanyFoundation
{
    partial class TVCompanyFoundationAttributiveCompanyListFrame
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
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
            {
                base.Dispose(false);
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCompanyFoundationAttributiveCompanyListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
            this.PopupMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewAction1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteAction1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new TTntAction();
            this.DeleteAction = new TTntAction();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.PopupMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).Controls.Add(this.Grid);
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).Size = new System.Drawing.Size(1085, 361);
            ((System.Windows.Forms.Control)(this.Panel_Aligner)).TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHidden = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5,
            this.Grid_column_6});
            this.Grid.ContextMenuStrip = this.PopupMenu1;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            ((System.Windows.Forms.Control)(this.Grid)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.Grid)).Name = "Grid";
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Grid.ShowCellToolTips = false;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            ((System.Windows.Forms.Control)(this.Grid)).Size = new System.Drawing.Size(1085, 361);
            ((System.Windows.Forms.Control)(this.Grid)).TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = false;
            // 
            // Grid_column_0
            // 
            this.Grid_column_0.HeaderText = "Firmen-Nr.";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.Width = 80;
            // 
            // Grid_column_1
            // 
            this.Grid_column_1.HeaderText = "Kurzbezeichnung";
            this.Grid_column_1.Name = "Grid_column_1";
            // 
            // Grid_column_2
            // 
            this.Grid_column_2.HeaderText = "Bezeichnung";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.Width = 150;
            // 
            // Grid_column_3
            // 
            this.Grid_column_3.HeaderText = "Sitz";
            this.Grid_column_3.Name = "Grid_column_3";
            // 
            // Grid_column_4
            // 
            this.Grid_column_4.HeaderText = "Branche";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.Width = 101;
            // 
            // Grid_column_5
            // 
            this.Grid_column_5.HeaderText = "PLZ";
            this.Grid_column_5.Name = "Grid_column_5";
            this.Grid_column_5.Width = 60;
            // 
            // Grid_column_6
            // 
            this.Grid_column_6.HeaderText = "Ort";
            this.Grid_column_6.Name = "Grid_column_6";
            // 
            // PopupMenu1
            // 
            this.PopupMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewAction1,
            this.DeleteAction1});
            this.PopupMenu1.Name = "PopupMenu1";
            this.PopupMenu1.Size = new System.Drawing.Size(119, 48);
            // 
            // NewAction1
            // 
            this.ActionList1.SetAction(this.NewAction1, this.NewAction);
            this.NewAction1.ImageTransparentColor = System.Drawing.Color.White;
            this.NewAction1.Name = "NewAction1";
            this.NewAction1.Size = new System.Drawing.Size(118, 22);
            this.NewAction1.Text = "Neu";
            // 
            // DeleteAction1
            // 
            this.ActionList1.SetAction(this.DeleteAction1, this.DeleteAction);
            this.DeleteAction1.ImageTransparentColor = System.Drawing.Color.White;
            this.DeleteAction1.Name = "DeleteAction1";
            this.DeleteAction1.Size = new System.Drawing.Size(118, 22);
            this.DeleteAction1.Text = "Löschen";
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            ((System.Windows.Forms.Control)(this.VTranslator1)).Location = new System.Drawing.Point(632, 40);
            ((System.Windows.Forms.Control)(this.VTranslator1)).MaximumSize = new System.Drawing.Size(26, 26);
            ((System.Windows.Forms.Control)(this.VTranslator1)).MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "PYAttributiveCompany";
            ((System.Windows.Forms.Control)(this.VTranslator1)).Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            ((System.Windows.Forms.Control)(this.VTranslator1)).Size = new System.Drawing.Size(26, 26);
            ((System.Windows.Forms.Control)(this.VTranslator1)).TabIndex = 1;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ((System.Windows.Forms.Control)(this.ActionList1)).Location = new System.Drawing.Point(10, 50);
            ((System.Windows.Forms.Control)(this.ActionList1)).MaximumSize = new System.Drawing.Size(26, 26);
            ((System.Windows.Forms.Control)(this.ActionList1)).MinimumSize = new System.Drawing.Size(26, 26);
            ((System.Windows.Forms.Control)(this.ActionList1)).Name = "ActionList1";
            ((System.Windows.Forms.Control)(this.ActionList1)).Size = new System.Drawing.Size(26, 26);
            ((System.Windows.Forms.Control)(this.ActionList1)).TabIndex = 2;
            ((System.Windows.Forms.Control)(this.ActionList1)).Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "Neu";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Löschen";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // TVCompanyFoundationAttributiveCompanyListFrame
            // 
            ((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ((System.Windows.Forms.ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.Control)this).Controls.Add(this.Panel_Aligner);
            ((System.Windows.Forms.Control)this).Controls.Add(this.VTranslator1);
            ((System.Windows.Forms.Control)this).Controls.Add(this.ActionList1);
            ((System.Windows.Forms.Control)this).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVCompanyFoundationAttributiveCompanyListFrame";
            ((System.Windows.Forms.Control)this).Size = new System.Drawing.Size(1085, 361);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.PopupMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
        }

        #endregion

        public VarCom10.TVPanel Panel_Aligner;
        public VarCom10.VStateGrid Grid;
        public VarCom10.TVTranslator VTranslator1;
        public VarCom10.TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public System.Windows.Forms.ContextMenuStrip PopupMenu1;
        public System.Windows.Forms.ToolStripMenuItem NewAction1;
        private VarCom10.VDataGridEditColumn Grid_column_0;
        private VarCom10.VDataGridEditColumn Grid_column_1;
        private VarCom10.VDataGridEditColumn Grid_column_2;
        private VarCom10.VDataGridEditColumn Grid_column_3;
        private VarCom10.VDataGridEditColumn Grid_column_4;
        private VarCom10.VDataGridEditColumn Grid_column_5;
        private VarCom10.VDataGridEditColumn Grid_column_6;
        public System.Windows.Forms.ToolStripMenuItem DeleteAction1;
    }
}
