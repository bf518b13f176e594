/*
 * A dialog that lets the user pick a costing group from one hierarchy. The constructor gives the
 * grid, company and image list to an MADialogHierarchyGrid helper. It binds the helper's table to
 * the grid, loads the hierarchy and shows its code. Grid clicks go back through the helper to
 * expand groups and to record the picked group in mCostingGroup, which also switches OK on or off.
 * After the dialog closes, the caller reads the result with GetSelectedCostingGroup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;
using VWE.Framework.Base.Controls;

namespace CostingEditDialogs
{
    
    public class TSelectCostingGroupDialog : VarCom10.TVForm
    {
        
        #region Designer

        public VarCom10.TVPanel Panel1;
        public VarCom10.TVPanel tvPanel1;
        public VarCom10.TVPanel Panel2;
        public Button CancelButton;
        public Button OkButton;
        public VarCom10.TVTranslator ButtonTranslator;
        public VarCom10.TVTranslator VTranslator1;
        public VarCom10.TVEdit CCHierarchyEdit;
        public VarCom10.TVLabel tvLabel10;
        public VarCom10.TVLabel tvLabel1;
        public VWE.Framework.Base.Controls.DBGrid GridGroup;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// oidHierarchy goes to the helper's Hierarchy property unchanged, and company is used only
        /// to build the helper.
        /// </summary>
        public TSelectCostingGroupDialog(CompanyShort company, string oidHierarchy)
            : base()
        {
            // dieser Aufruf wird vom Designer benötigt.
            mCostingGroup = null;
            try
            {
                InitializeComponent();
                // In the designer no grid setup or data access is done.
                if (DesignMode)
                    return;
                // DesignMode is not yet set while a constructor runs, because the designer assigns
                // the Site afterwards, so this second check is what actually stops the designer
                // from reaching the data code below.
                if (NetHelpers.Designing())
                    return;
                // Grid initialisieren
                mGrpGridFunctions = new MAGrids.MADialogHierarchyGrid((DataGridView)this.GridGroup, company, BaseImageListSmall);
                // Prepares the helper's table before the next step binds it to the grid by
                // reference, since that binding needs the table to exist.
                mGrpGridFunctions.ActivateTable();
                // The grid is bound to the table before the hierarchy is set and shown, so the
                // rows loaded by ShowHierarchy land in the bound table.
                this.GridGroup.SetDataSource(ref mGrpGridFunctions.mTable, mGrpGridFunctions.GetColumnNames().ToArray());
                mGrpGridFunctions.Hierarchy = oidHierarchy;
                mGrpGridFunctions.ShowHierarchy();
                // HierarchyCode is read only after ShowHierarchy has loaded the hierarchy.
                this.CCHierarchyEdit.Text = mGrpGridFunctions.HierarchyCode;

                // Runs after every caption and the hierarchy code are set, so the translation
                // applies to the final texts.
                GuiHelper.TranslateComponent(this);
                // mCostingGroup is always null at this point, so OK starts disabled until a group
                // row is clicked.
                OkButton.Enabled = (mCostingGroup != null);
            }
            catch
            {
                // Releases the partly built form before rethrowing, so the caller gets the
                // exception instead of a half-initialised dialog.
                base.Dispose(true);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        #endregion
        #region Dispose
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, Ex runs first, and the finally block makes sure the base
            // dispose still happens if Ex throws.
            if (disposing)
            {
                try
                {
                    Ex();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base cleanup runs.
                base.Dispose(false);
            }
        }
        #endregion



        private void Ex()
        {
        }

        #region Event Handler

        /// <summary>
        /// The icon is taken from the first open form of the application.
        /// </summary>
        private void TSelectCostingGroupDialog_Load(object sender, System.EventArgs e)
        {
            // Icon des parents setzen
            this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
        }
        #endregion


        /// <summary>
        /// Set only by GridGroup_CellClick, and stays null until the user clicks a group row.
        /// </summary>
        private CostingGroup mCostingGroup;

        /// <summary>
        /// Meant to be read after the dialog has closed, to get the row the user picked.
        /// </summary>
        public CostingGroup GetSelectedCostingGroup()
        {
            if (mCostingGroup == null)
            {
                // Callers always get an object, never null, even when the dialog was closed
                // without a selection.
                return new CostingGroup();
            }
            return mCostingGroup;
        }

        internal MAGrids.MADialogHierarchyGrid mGrpGridFunctions;

        /// <summary>
        /// Besides building the controls, this wires GridGroup's DrawImageInCell and CellClick
        /// events and the form's Load event to the handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewColumn[] DBGrid_temp = new System.Windows.Forms.DataGridViewColumn[2];
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSelectCostingGroupDialog));

            this.Panel1 = new VarCom10.TVPanel();
            this.GridGroup = new VWE.Framework.Base.Controls.DBGrid();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.tvPanel1 = new VarCom10.TVPanel();
            this.tvLabel10 = new VarCom10.TVLabel();
            this.CCHierarchyEdit = new VarCom10.TVEdit();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.Panel2 = new VarCom10.TVPanel();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ButtonTranslator = new VarCom10.TVTranslator();

            sharedImageList11 = new SharedImageList1(components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(sharedImageList11)).NewImageList(components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).BeginInit();
            this.tvPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.GridGroup);
            this.Panel1.Controls.Add(this.tvPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(514, 405);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            // 
            // GridGroup
            // 
            this.GridGroup.AdditionalExcelInfo = null;
            this.GridGroup.AllowUserToAddRows = false;
            this.GridGroup.AllowUserToDeleteRows = false;
            this.GridGroup.AllowUserToOrderColumns = true;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridGroup.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            this.GridGroup.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridGroup.CanSaveSettings = false;
            this.GridGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DBGrid_temp[0] = this.dataGridViewTextBoxColumn1;
            DBGrid_temp[1] = this.dataGridViewTextBoxColumn2;
            this.GridGroup.Columns.AddRange(DBGrid_temp);
            this.GridGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridGroup.Location = new System.Drawing.Point(0, 38);
            this.GridGroup.MultiSelect = false;
            this.GridGroup.Name = "GridGroup";
            this.GridGroup.ReadOnly = true;
            this.GridGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridGroup.RowTemplate.Height = 21;
            this.GridGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridGroup.Size = new System.Drawing.Size(514, 367);
            this.GridGroup.TabIndex = 4;
            this.GridGroup.VirtualMode = true;
            this.GridGroup.DrawImageInCell += new VWE.Framework.Base.Controls.DrawImageInCellHandler(this.GridGroup_DrawImageInCell);
            this.GridGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridGroup_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Short";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 250;
            // 
            // tvPanel1
            // 
            this.tvPanel1.Controls.Add(this.tvLabel10);
            this.tvPanel1.Controls.Add(this.CCHierarchyEdit);
            this.tvPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tvPanel1.Location = new System.Drawing.Point(0, 0);
            this.tvPanel1.Name = "tvPanel1";
            this.tvPanel1.ShouldTranslate = true;
            this.tvPanel1.Size = new System.Drawing.Size(514, 38);
            this.tvPanel1.TabIndex = 5;
            this.tvPanel1.Text = null;
            // 
            // tvLabel10
            // 
            this.tvLabel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel10.AutoTruncate = true;
            this.tvLabel10.CheckBox = null;
            this.tvLabel10.FocusControl = null;
            this.tvLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tvLabel10.Location = new System.Drawing.Point(53, 11);
            this.tvLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel10.Name = "tvLabel10";
            this.tvLabel10.Size = new System.Drawing.Size(56, 13);
            this.tvLabel10.TabIndex = 4;
            this.tvLabel10.Text = "Hierarchy";
            this.tvLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CCHierarchyEdit
            // 
            this.CCHierarchyEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CCHierarchyEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CCHierarchyEdit.Location = new System.Drawing.Point(129, 11);
            this.CCHierarchyEdit.MaxLength = 20;
            this.CCHierarchyEdit.Name = "CCHierarchyEdit";
            this.CCHierarchyEdit.ReadOnly = true;
            this.CCHierarchyEdit.Required = false;
            this.CCHierarchyEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CCHierarchyEdit.Size = new System.Drawing.Size(179, 21);
            this.CCHierarchyEdit.TabIndex = 2;
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(319, 6);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "SelectCostingGroup";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 3;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.VTranslator1);
            this.Panel2.Controls.Add(this.CancelButton);
            this.Panel2.Controls.Add(this.OkButton);
            this.Panel2.Controls.Add(this.ButtonTranslator);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 405);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(514, 41);
            this.Panel2.TabIndex = 1;
            this.Panel2.Text = null;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(149, 10);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(66, 10);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            // 
            // ButtonTranslator
            // 
            this.ButtonTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonTranslator.BackgroundImage")));
            this.ButtonTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ButtonTranslator.DifferentParent = "button";
            this.ButtonTranslator.Location = new System.Drawing.Point(24, 9);
            this.ButtonTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.Module = "base";
            this.ButtonTranslator.Name = "ButtonTranslator";
            this.ButtonTranslator.ParentControl = this;
            this.ButtonTranslator.Size = new System.Drawing.Size(26, 26);
            this.ButtonTranslator.TabIndex = 2;
            // 
            // TSelectCostingGroupDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(514, 446);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ID = "SelectCostingGroupDialog";
            this.Location = new System.Drawing.Point(480, 292);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TSelectCostingGroupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CostingGroup auswählen";
            this.Load += new System.EventHandler(this.TSelectCostingGroupDialog_Load);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).EndInit();
            this.tvPanel1.ResumeLayout(false);
            this.tvPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTranslator)).EndInit();
            this.ResumeLayout(false);

        }

        #region Event Handler

        /// <summary>
        /// The helper draws the row images, using the BaseImageListSmall it was given in the
        /// constructor.
        /// </summary>
        private void GridGroup_DrawImageInCell(object sender, DrawImageInCellEventArgs e)
        {
            mGrpGridFunctions.Grid_DrawImageInCell(sender, e);
        }

        private void GridGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row has RowIndex -1 and has no matching item, so it is
            // ignored.
            if (e.RowIndex < 0)
                return;
            // The grid row index is used directly as an index into the helper's Items, so this
            // relies on the item order matching the row order of the bound table.
            var isGroup = mGrpGridFunctions.Items[e.RowIndex].IsGroup;
            if (e.ColumnIndex == 0)
            {
                if (isGroup)
                {
                    // Expanding or collapsing happens only for a click in the first column on a
                    // group row; a click elsewhere on the row only selects it.
                    mGrpGridFunctions.ToggleCurrentListEntry();
                }
            }
            if (isGroup)
            {
                // The selection is kept from the last group row clicked and is not cleared by
                // clicking a non-group row.
                mCostingGroup = new BasicCostingWrapper.CostingGroup(mGrpGridFunctions.Items[e.RowIndex].HierarchyGroup.CostingGroupObject);
            }
            // Only a group row enables OK; a non-group row disables it, although
            // GetSelectedCostingGroup still returns any group picked earlier.
            OkButton.Enabled = (isGroup);
        }

        #endregion
    }
}
