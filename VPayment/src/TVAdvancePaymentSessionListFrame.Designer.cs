namespace VPayment
{

    using VarCom10;
    using Burkovsky.Controls;

    public class TVAdvancePaymentSessionListFrame : VarCom10.ImageListUserControl
    {
        public VarCom10.TVPanel Panel_Aligner;
        public VarCom10.VStateGrid Grid;
        public VarCom10.TVPageControl PageControl1;
        public System.Windows.Forms.TabPage SearchTabSheet;
        public VarCom10.TVPanel Panel1;
        public VarCom10.TVLabel SessionListLabel;
        public VarCom10.TVLabel FromDateLabel;
        public VarCom10.TVLabel Label1;
        public VarCom10.TVLabel NameLabel;
        public VarCom10.TVLabel ShowAllSessionsLabel;
        public VarCom10.TVDateField FromDateEdit;
        public VarCom10.TVDateField ToDateEdit;
        public VarCom10.TVEdit NameEdit;
        public VarCom10.TVCheckBox ShowAllSessionsCheckBox;
        public VarCom10.TVTranslator Translator;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
        public System.Windows.Forms.ToolStripMenuItem New1;
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        public System.Windows.Forms.ToolStripMenuItem Delete1;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private VDataGridEditColumn Grid_column_0;
        private VDataGridEditColumn Grid_column_1;
        private VDataGridEditColumn Grid_column_2;
        private VDataGridEditColumn Grid_colStatus;
        private VDataGridEditColumn Grid_column_3;
        private VarCom10.SharedImageList1 sharedImageList11;
        protected AdvancePaymentSessionListState mState;
        private System.ComponentModel.IContainer components;

        public TVAdvancePaymentSessionListFrame()
        {
            try
            {
                this.InitializeComponent();

            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        
        public void SetState(AdvancePaymentSessionListState state)
        {
            mState = state;
        }

        private void DisposeComponents()
        {
            if (this.components != null) 
            {
                global::System.IDisposable disposableComponents = (global::System.IDisposable)(this.components);
                if( disposableComponents != null ) 
                    disposableComponents.Dispose();
            }
        }
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = null;
            System.ComponentModel.ComponentResourceManager resources = null;
            System.Windows.Forms.DataGridViewColumn[] gridColumns = null;
            System.Windows.Forms.ToolStripItem[] menuItems = null;
            this.components = new System.ComponentModel.Container();
            alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(VPayment.TVAdvancePaymentSessionListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PageControl1 = new VarCom10.TVPageControl();
            this.SearchTabSheet = new System.Windows.Forms.TabPage();
            this.Panel1 = new VarCom10.TVPanel();
            this.SessionListLabel = new VarCom10.TVLabel();
            this.FromDateLabel = new VarCom10.TVLabel();
            this.Label1 = new VarCom10.TVLabel();
            this.NameLabel = new VarCom10.TVLabel();
            this.ShowAllSessionsLabel = new VarCom10.TVLabel();
            this.FromDateEdit = new VarCom10.TVDateField();
            this.ToDateEdit = new VarCom10.TVDateField();
            this.NameEdit = new VarCom10.TVEdit();
            this.ShowAllSessionsCheckBox = new VarCom10.TVCheckBox();
            this.Translator = new VarCom10.TVTranslator();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1)(object)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_colStatus = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.SearchTabSheet.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.SuspendLayout();

            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.PageControl1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(662, 445);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;

            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            alternatingCellStyle.BackColor = System.Drawing.SystemColors.Info;
            alternatingCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            gridColumns = new System.Windows.Forms.DataGridViewColumn[5];
            gridColumns[0] = this.Grid_column_0;
            gridColumns[1] = this.Grid_column_1;
            gridColumns[2] = this.Grid_column_2;
            gridColumns[3] = this.Grid_colStatus;
            gridColumns[4] = this.Grid_column_3;
            this.Grid.Columns.AddRange(gridColumns);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point(0, 115);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new System.Drawing.Size(662, 330);
            this.Grid.TabIndex = 1;
            this.Grid.Tag = "6130";
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            menuItems = new System.Windows.Forms.ToolStripItem[3];
            menuItems[0] = this.New1;
            menuItems[1] = this.Detail1;
            menuItems[2] = this.Delete1;
            this.TablePopupMenu.Items.AddRange(menuItems);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(118, 70);

            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(117, 22);
            this.New1.Text = "New";

            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(117, 22);
            this.Detail1.Text = "Detail";

            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(117, 22);
            this.Delete1.Text = "Delete";

            this.PageControl1.ActivePage = this.SearchTabSheet;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.SearchTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageControl1.ImageList = this.BaseImageListSmall;
            this.PageControl1.Location = new System.Drawing.Point(0, 0);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new System.Drawing.Size(662, 115);
            this.PageControl1.TabIndex = 0;

            this.ActionList1.SetAction(this.SearchTabSheet, null);
            this.SearchTabSheet.Controls.Add(this.Panel1);
            this.SearchTabSheet.ImageIndex = 13;
            this.SearchTabSheet.Location = new System.Drawing.Point(4, 22);
            this.SearchTabSheet.Name = "SearchTabSheet";
            this.SearchTabSheet.Size = new System.Drawing.Size(654, 89);
            this.SearchTabSheet.TabIndex = 0;
            this.SearchTabSheet.Text = "General";

            this.ActionList1.SetAction(this.Panel1, null);
            this.Panel1.Controls.Add(this.SessionListLabel);
            this.Panel1.Controls.Add(this.FromDateLabel);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Controls.Add(this.NameLabel);
            this.Panel1.Controls.Add(this.ShowAllSessionsLabel);
            this.Panel1.Controls.Add(this.FromDateEdit);
            this.Panel1.Controls.Add(this.ToDateEdit);
            this.Panel1.Controls.Add(this.NameEdit);
            this.Panel1.Controls.Add(this.ShowAllSessionsCheckBox);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(654, 89);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;

            this.SessionListLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SessionListLabel.AutoTruncate = true;
            this.SessionListLabel.CheckBox = null;
            this.SessionListLabel.FocusControl = null;
            this.SessionListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SessionListLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SessionListLabel.Location = new System.Drawing.Point(8, 69);
            this.SessionListLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.SessionListLabel.Name = "SessionListLabel";
            this.SessionListLabel.Size = new System.Drawing.Size(95, 13);
            this.SessionListLabel.TabIndex = 1;
            this.SessionListLabel.Tag = "6145";
            this.SessionListLabel.Text = "List of sessions";
            this.SessionListLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            this.FromDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FromDateLabel.AutoTruncate = true;
            this.FromDateLabel.CheckBox = null;
            this.FromDateLabel.FocusControl = null;
            this.FromDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FromDateLabel.Location = new System.Drawing.Point(25, 13);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(60, 13);
            this.FromDateLabel.TabIndex = 2;
            this.FromDateLabel.Tag = "6025";
            this.FromDateLabel.Text = "From Date";
            this.FromDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Label1.AutoTruncate = true;
            this.Label1.CheckBox = null;
            this.Label1.FocusControl = null;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Label1.Location = new System.Drawing.Point(318, 13);
            this.Label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(48, 13);
            this.Label1.TabIndex = 3;
            this.Label1.Tag = "6025";
            this.Label1.Text = "To Date";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.NameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NameLabel.AutoTruncate = true;
            this.NameLabel.CheckBox = null;
            this.NameLabel.FocusControl = null;
            this.NameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.NameLabel.Location = new System.Drawing.Point(48, 36);
            this.NameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(37, 13);
            this.NameLabel.TabIndex = 4;
            this.NameLabel.Tag = "6026";
            this.NameLabel.Text = "Name";
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.ShowAllSessionsLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ShowAllSessionsLabel.AutoTruncate = true;
            this.ShowAllSessionsLabel.CheckBox = null;
            this.ShowAllSessionsLabel.FocusControl = null;
            this.ShowAllSessionsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShowAllSessionsLabel.Location = new System.Drawing.Point(272, 36);
            this.ShowAllSessionsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ShowAllSessionsLabel.Name = "ShowAllSessionsLabel";
            this.ShowAllSessionsLabel.Size = new System.Drawing.Size(94, 13);
            this.ShowAllSessionsLabel.TabIndex = 5;
            this.ShowAllSessionsLabel.Tag = "7046";
            this.ShowAllSessionsLabel.Text = "Show All Sessions";
            this.ShowAllSessionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.FromDateEdit.Location = new System.Drawing.Point(85, 10);
            this.FromDateEdit.Name = "FromDateEdit";
            this.FromDateEdit.Required = false;
            this.FromDateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FromDateEdit.Size = new System.Drawing.Size(121, 21);
            this.FromDateEdit.TabIndex = 0;
            this.FromDateEdit.Tag = "6025";

            this.ToDateEdit.Location = new System.Drawing.Point(366, 10);
            this.ToDateEdit.Name = "ToDateEdit";
            this.ToDateEdit.Required = false;
            this.ToDateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ToDateEdit.Size = new System.Drawing.Size(121, 21);
            this.ToDateEdit.TabIndex = 1;
            this.ToDateEdit.Tag = "6025";

            this.NameEdit.Location = new System.Drawing.Point(85, 33);
            this.NameEdit.MaxLength = 40;
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Required = false;
            this.NameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.NameEdit.Size = new System.Drawing.Size(121, 21);
            this.NameEdit.TabIndex = 2;
            this.NameEdit.Tag = "6026";

            this.ActionList1.SetAction(this.ShowAllSessionsCheckBox, null);
            this.ShowAllSessionsCheckBox.Location = new System.Drawing.Point(366, 34);
            this.ShowAllSessionsCheckBox.Name = "ShowAllSessionsCheckBox";
            this.ShowAllSessionsCheckBox.Size = new System.Drawing.Size(27, 17);
            this.ShowAllSessionsCheckBox.TabIndex = 3;
            this.ShowAllSessionsCheckBox.Tag = "7046";
            this.ShowAllSessionsCheckBox.VLabel = this.ShowAllSessionsLabel;

            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(256, 152);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "AdvancePayment";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 1;

            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(488, 104);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;

            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);

            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);

            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);

            this.Grid_column_0.HeaderText = "Name";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.ReadOnly = true;
            this.Grid_column_0.Width = 90;

            this.Grid_column_1.HeaderText = "Creator";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.ReadOnly = true;
            this.Grid_column_1.Width = 70;

            this.Grid_column_2.HeaderText = "Date";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.ReadOnly = true;
            this.Grid_column_2.Width = 71;

            this.Grid_colStatus.HeaderText = "Status";
            this.Grid_colStatus.Name = "Grid_colStatus";
            this.Grid_colStatus.ReadOnly = true;
            this.Grid_colStatus.Width = 120;

            this.Grid_column_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_column_3.HeaderText = "Note";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.ReadOnly = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.Translator);
            this.Controls.Add(this.ActionList1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "TVAdvancePaymentSessionListFrame";
            this.Size = new System.Drawing.Size(662, 445);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.PageControl1.ResumeLayout(false);
            this.SearchTabSheet.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            this.ResumeLayout(false);

        }

        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
                mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
        }

        private void DeleteActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
                mState.GetController().Delete();
        }

        private void NewActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
                mState.Create();
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if ( disposing ) 
            {
                try
                {
                    this.DisposeComponents();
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
    }
}
