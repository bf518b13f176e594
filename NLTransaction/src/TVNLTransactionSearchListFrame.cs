/*
 * Builds a Windows Forms user control that stacks a filter area over a result grid and sends each
 * user command to a transaction search list state. InitializeComponent creates every control and
 * lays it out. It binds the New, Detail, Delete and Cancel actions to the grid's context menu
 * items and hooks the Start and Stop buttons to click handlers. The host passes in the state
 * through SetState and reaches the translator, two of the actions and the grid through the
 * getters. Disposal releases the component container and then disposes the base control.
 */
namespace NLTransaction
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using VarCom10;
    using VNLAccountOpenItem;
    using Nomledger;
    using NomledgerComponents;
    using NomledgerWrapper;

    /// <summary>
    /// Search list frame for nominal ledger transactions. It holds no search logic; every action is
    /// forwarded to the state object handed in through SetState, and each handler does nothing
    /// until that state is set.
    /// </summary>
    public class TVNLTransactionSearchListFrame : ImageListUserControl, ICallbackFrame
    {
        /// <summary>
        /// Fills the 768 by 552 frame. VPanel1 is docked at the top with a height of 251, and the
        /// grid fills the remaining 552 - 251 = 301 pixels below it.
        /// </summary>
        public TVPanel Panel_Aligner;
        /// <summary>
        /// The grid uses full-row selection and EditOnEnter, but the grid itself and each of its
        /// sixteen columns are ReadOnly, so the user can select rows but cannot edit any cell.
        /// </summary>
        public VStateGrid Grid;
        /// <summary>
        /// PageControl1 fills this panel beside StartStopVPanel, which is docked right with a width
        /// of 99. This gives the page control the 768 - 99 = 669 width set in InitializeComponent.
        /// </summary>
        public TVPanel VPanel1;
        /// <summary>
        /// Assigned only by SetState. Nothing in this frame creates or disposes it.
        /// </summary>
        private NominalLedgerTransactionSearchListState mState;
        public TVPageControl PageControl1;
        public TabPage GeneralTabSheet;
        public TVLabel FromTransactionDateLabel;
        public TVLabel UserLabel;
        public TVLabel FinancialYearLabel;
        public TVLabel ReferenceNumberLabel;
        public TVLabel StatusLabel;
        public TVLabel ToTranscationDateLabel;
        public TVLabel ToDocumentDateLabel;
        public TVLabel FromDocumentDateLabel;
        public TVLabel SequenceNumberLabel;
        public TVLabel FromAmountLabel;
        public TVLabel JournalNumberLabel;
        public TVLabel ToAmountLabel;
        public TVLabel CostcenterLabel;
        public TVLabel DescriptionLabel;
        public TVDateField FromTransactionDateDateField;
        public TVComboBox FinancialYearComboBox;
        public TVEdit ReferenceNumberEdit;
        public TVDateField ToTranscationDateDateField;
        public TVDateField ToDocumentDateDateField;
        public TVDateField FromDocumentDateDateField;
        public TVEdit SequenceNumberEdit;
        public TVComboBox UserComboBox;
        public TVComboBox StatusComboBox;
        public TVNumberField FromAmountNumberField;
        public TVEdit JournalNumberEdit;
        public TVNumberField ToAmountNumberField;
        public TVComboBox CostcenterComboBox;
        public TVEdit DescriptionEdit;
        public TabPage NoteTabSheet;
        public TVLabel NoteLabel;
        public TVMemo NoteMemo;
        /// <summary>
        /// This panel starts with Visible set to false, so the Start and Stop buttons are not shown
        /// when the frame is first built.
        /// </summary>
        public TVPanel StartStopVPanel;
        public Button StartButton;
        public Button StopButton;
        /// <summary>
        /// The action list is a hidden 26 by 26 control. SetAction with null on the panels, tab
        /// sheets and buttons attaches no action to them. Only the four menu items get an action.
        /// </summary>
        public TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        public Burkovsky.Controls.TTntAction ReverseAction;
        public ContextMenuStrip TablePopupMenu;
        public ToolStripMenuItem New1;
        public ToolStripMenuItem Detail1;
        public ToolStripMenuItem Delete1;
        /// <summary>
        /// This item is labelled Cancel but is bound to ReverseAction, whose handler calls the
        /// state's Cancel method.
        /// </summary>
        public ToolStripMenuItem Cancel1;
        public TVTranslator ListTranslator;
        private VDataGridEditColumn Grid_column_0;
        private VDataGridEditColumn Grid_sequencenumber;
        private VDataGridEditColumn Grid_column_1;
        private VDataGridEditColumn Grid_column_2;
        private VDataGridEditColumn Grid_column_3;
        private VDataGridEditColumn Grid_column_4;
        private VDataGridEditColumn Grid_column_5;
        private VDataGridEditColumn Grid_column_11;
        private VDataGridEditColumn Grid_column_6;
        private VDataGridEditColumn Grid_column_7;
        /// <summary>
        /// The Cancelled column is the only one with AutoSizeMode set to Fill. It takes whatever
        /// width the fixed-width columns leave and never shrinks below 60.
        /// </summary>
        private VDataGridEditColumn Grid_column_8;
        private VDataGridEditColumn Grid_column_9;
        private VDataGridEditColumn Grid_column_10;
        private VDataGridEditColumn Grid_colBatchNo;
        private VDataGridEditColumn Grid_column_FirstAccountCode;
        private VDataGridEditColumn Grid_column_ContraAccountCode;

        /// <summary>
        /// This list is built from the shared list's BaseImageListSmall and registered in the
        /// component container. PageControl1 uses it, and both tab sheets take image index 13 from
        /// it.
        /// </summary>
        protected internal ImageList BaseImageListSmall;
        private SharedImageList1 sharedImageList11;
        private System.ComponentModel.IContainer components;

        public TVNLTransactionSearchListFrame()
        {
            // The flag is set only after InitializeComponent returns, so a failure partway through
            // disposes the half-built control instead of leaving its components alive.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// SetState may be called again to replace the state. Each handler reads mState when its
        /// event fires, so it always acts on the state that was set last.
        /// </summary>
        public virtual void SetState(VState state)
        {
            // The cast throws InvalidCastException if a state of another type is passed; a null
            // state is accepted and leaves all handlers inert.
            this.mState = (NominalLedgerTransactionSearchListState)state;
        }

        /// <summary>
        /// Returns the translator configured with the module "transactionsearch" and with this
        /// frame as its ParentControl.
        /// </summary>
        public virtual TVTranslator GetTranslator()
        {
            TVTranslator result = this.ListTranslator;
            return result;
        }

        /// <summary>
        /// Returns the action bound to the New menu item. Its Execute handler forwards to the
        /// state's Create.
        /// </summary>
        public virtual Burkovsky.Controls.TTntAction GetNewAction()
        {
            Burkovsky.Controls.TTntAction result = this.NewAction;
            return result;
        }

        /// <summary>
        /// Returns the action bound to the Delete menu item. Its Execute handler forwards to the
        /// state's Delete.
        /// </summary>
        public virtual Burkovsky.Controls.TTntAction GetDeleteAction()
        {
            Burkovsky.Controls.TTntAction result = this.DeleteAction;
            return result;
        }

        /// <summary>
        /// Returns the grid whose column order is fixed by the array in InitializeComponent.
        /// </summary>
        public virtual VStateGrid GetGrid()
        {
            VStateGrid result = this.Grid;
            return result;
        }

        /// <summary>
        /// The container owns the context menu, action list and shared image list created with it,
        /// so disposing it releases all of them.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Column order in the grid follows the array below, not the field numbering, so the first
        /// account code column comes first and the contra account code column last.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewColumn[] columns = null;
            ToolStripItem[] menuItems = null;
            ComponentResourceManager componentResourceManager = null;
            DataGridViewCellStyle dataGridViewCellStyle = null;
            this.components = new System.ComponentModel.Container();
            dataGridViewCellStyle = new DataGridViewCellStyle();
            componentResourceManager = new ComponentResourceManager(typeof(TVNLTransactionSearchListFrame));
            this.Panel_Aligner = new TVPanel();
            this.Grid = new VStateGrid();
            this.Grid_column_0 = new VDataGridEditColumn();
            this.Grid_sequencenumber = new VDataGridEditColumn();
            this.Grid_column_1 = new VDataGridEditColumn();
            this.Grid_column_2 = new VDataGridEditColumn();
            this.Grid_column_3 = new VDataGridEditColumn();
            this.Grid_column_4 = new VDataGridEditColumn();
            this.Grid_column_5 = new VDataGridEditColumn();
            this.Grid_column_11 = new VDataGridEditColumn();
            this.Grid_column_6 = new VDataGridEditColumn();
            this.Grid_column_7 = new VDataGridEditColumn();
            this.Grid_column_8 = new VDataGridEditColumn();
            this.Grid_column_9 = new VDataGridEditColumn();
            this.Grid_column_10 = new VDataGridEditColumn();
            this.Grid_colBatchNo = new VDataGridEditColumn();
            this.Grid_column_FirstAccountCode = new VDataGridEditColumn();
            this.Grid_column_ContraAccountCode = new VDataGridEditColumn();
            this.TablePopupMenu = new ContextMenuStrip(this.components);
            this.New1 = new ToolStripMenuItem();
            this.Detail1 = new ToolStripMenuItem();
            this.Delete1 = new ToolStripMenuItem();
            this.Cancel1 = new ToolStripMenuItem();
            this.VPanel1 = new TVPanel();
            this.PageControl1 = new TVPageControl();
            this.GeneralTabSheet = new TabPage();
            this.FromTransactionDateLabel = new TVLabel();
            this.UserLabel = new TVLabel();
            this.FinancialYearLabel = new TVLabel();
            this.ReferenceNumberLabel = new TVLabel();
            this.StatusLabel = new TVLabel();
            this.ToTranscationDateLabel = new TVLabel();
            this.ToDocumentDateLabel = new TVLabel();
            this.FromDocumentDateLabel = new TVLabel();
            this.SequenceNumberLabel = new TVLabel();
            this.FromAmountLabel = new TVLabel();
            this.JournalNumberLabel = new TVLabel();
            this.ToAmountLabel = new TVLabel();
            this.CostcenterLabel = new TVLabel();
            this.DescriptionLabel = new TVLabel();
            this.FromTransactionDateDateField = new TVDateField();
            this.FinancialYearComboBox = new TVComboBox();
            this.ReferenceNumberEdit = new TVEdit();
            this.ToTranscationDateDateField = new TVDateField();
            this.ToDocumentDateDateField = new TVDateField();
            this.FromDocumentDateDateField = new TVDateField();
            this.SequenceNumberEdit = new TVEdit();
            this.UserComboBox = new TVComboBox();
            this.StatusComboBox = new TVComboBox();
            this.FromAmountNumberField = new TVNumberField();
            this.JournalNumberEdit = new TVEdit();
            this.ToAmountNumberField = new TVNumberField();
            this.CostcenterComboBox = new TVComboBox();
            this.DescriptionEdit = new TVEdit();
            this.NoteTabSheet = new TabPage();
            this.NoteLabel = new TVLabel();
            this.NoteMemo = new TVMemo();
            this.StartStopVPanel = new TVPanel();
            this.StartButton = new Button();
            this.StopButton = new Button();
            this.ActionList1 = new TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.ReverseAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new TVTranslator();
            this.sharedImageList11 = new SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((SharedImageList1)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.Grid).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.GeneralTabSheet.SuspendLayout();
            this.NoteTabSheet.SuspendLayout();
            this.StartStopVPanel.SuspendLayout();
            this.ActionList1.BeginInit();
            this.ListTranslator.BeginInit();
            base.SuspendLayout();
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.VPanel1);
            this.Panel_Aligner.Dock = DockStyle.Fill;
            this.Panel_Aligner.Location = new Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new Size(768, 552);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle.BackColor = SystemColors.Info;
            dataGridViewCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.ColumnHeadersHeight = 35;
            this.Grid.ColumnHidden = (StringCollection)componentResourceManager.GetObject("Grid.ColumnHidden");
            this.Grid.ColumnHide = (StringCollection)componentResourceManager.GetObject("Grid.ColumnHide");
            columns = new DataGridViewColumn[16];
            columns[0] = this.Grid_column_FirstAccountCode;
            columns[1] = this.Grid_column_0;
            columns[2] = this.Grid_sequencenumber;
            columns[3] = this.Grid_column_1;
            columns[4] = this.Grid_column_2;
            columns[5] = this.Grid_column_3;
            columns[6] = this.Grid_column_4;
            columns[7] = this.Grid_column_5;
            columns[8] = this.Grid_column_11;
            columns[9] = this.Grid_column_6;
            columns[10] = this.Grid_column_7;
            columns[11] = this.Grid_column_8;
            columns[12] = this.Grid_column_9;
            columns[13] = this.Grid_column_10;
            columns[14] = this.Grid_colBatchNo;
            columns[15] = this.Grid_column_ContraAccountCode;
            this.Grid.Columns.AddRange(columns);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new Point(0, 251);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new Size(768, 301);
            this.Grid.TabIndex = 1;
            this.Grid.Tag = "6300";
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            this.Grid_column_0.HeaderText = "Reference Number";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.ReadOnly = true;
            this.Grid_column_0.Width = 70;
            this.Grid_sequencenumber.HeaderText = "Sequence Number";
            this.Grid_sequencenumber.Name = "Grid_sequencenumber";
            this.Grid_sequencenumber.ReadOnly = true;
            this.Grid_sequencenumber.Width = 65;
            this.Grid_column_1.HeaderText = "Document Date";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.ReadOnly = true;
            this.Grid_column_1.Width = 64;
            this.Grid_column_2.HeaderText = "Transaction Date";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.ReadOnly = true;
            this.Grid_column_2.Width = 64;
            this.Grid_column_3.HeaderText = "Financial Year";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.ReadOnly = true;
            this.Grid_column_3.Width = 65;
            this.Grid_column_4.HeaderText = "Amount";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.ReadOnly = true;
            this.Grid_column_4.Width = 60;
            this.Grid_column_5.HeaderText = "";
            this.Grid_column_5.Name = "Grid_column_5";
            this.Grid_column_5.ReadOnly = true;
            this.Grid_column_5.Width = 30;
            this.Grid_column_11.HeaderText = "Note";
            this.Grid_column_11.Name = "Grid_column_11";
            this.Grid_column_11.ReadOnly = true;
            this.Grid_column_11.Width = 64;
            this.Grid_column_6.HeaderText = "Finished";
            this.Grid_column_6.Name = "Grid_column_6";
            this.Grid_column_6.ReadOnly = true;
            this.Grid_column_6.Width = 60;
            this.Grid_column_7.HeaderText = "Journalized";
            this.Grid_column_7.Name = "Grid_column_7";
            this.Grid_column_7.ReadOnly = true;
            this.Grid_column_7.Width = 60;
            this.Grid_column_8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_column_8.HeaderText = "Cancelled";
            this.Grid_column_8.Name = "Grid_column_8";
            this.Grid_column_8.ReadOnly = true;
            this.Grid_column_8.MinimumWidth = 60;
            this.Grid_column_9.HeaderText = "Journal";
            this.Grid_column_9.Name = "Grid_column_9";
            this.Grid_column_9.ReadOnly = true;
            this.Grid_column_9.Width = 50;
            this.Grid_column_10.HeaderText = "User";
            this.Grid_column_10.Name = "Grid_column_10";
            this.Grid_column_10.ReadOnly = true;
            this.Grid_column_10.Width = 116;
            this.Grid_colBatchNo.HeaderText = "Batch NO";
            this.Grid_colBatchNo.Name = "Grid_colBatchNo";
            this.Grid_colBatchNo.ReadOnly = true;
            this.Grid_column_FirstAccountCode.HeaderText = "First Account Code";
            this.Grid_column_FirstAccountCode.Width = 50;
            this.Grid_column_FirstAccountCode.Name = "Grid_column_FirstAccountCode";
            this.Grid_column_FirstAccountCode.ReadOnly = true;
            this.Grid_column_ContraAccountCode.HeaderText = "Contra Account Code";
            this.Grid_column_ContraAccountCode.Width = 50;
            this.Grid_column_ContraAccountCode.Name = "Grid_column_ContraAccountCode";
            this.Grid_column_ContraAccountCode.ReadOnly = true;
            menuItems = new ToolStripItem[4];
            menuItems[0] = this.New1;
            menuItems[1] = this.Detail1;
            menuItems[2] = this.Delete1;
            menuItems[3] = this.Cancel1;
            this.TablePopupMenu.Items.AddRange(menuItems);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new Size(115, 92);
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new Size(114, 22);
            this.New1.Text = "New";
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new Size(114, 22);
            this.Detail1.Text = "Detail";
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new Size(114, 22);
            this.Delete1.Text = "Delete";
            this.ActionList1.SetAction(this.Cancel1, this.ReverseAction);
            this.Cancel1.ImageTransparentColor = Color.White;
            this.Cancel1.Name = "Cancel1";
            this.Cancel1.Size = new Size(114, 22);
            this.Cancel1.Text = "Cancel";
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Controls.Add(this.PageControl1);
            this.VPanel1.Controls.Add(this.StartStopVPanel);
            this.VPanel1.Dock = DockStyle.Top;
            this.VPanel1.Location = new Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new Size(768, 251);
            this.VPanel1.TabIndex = 0;
            this.VPanel1.Text = null;
            this.PageControl1.ActivePage = this.GeneralTabSheet;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.GeneralTabSheet);
            this.PageControl1.Controls.Add(this.NoteTabSheet);
            this.PageControl1.Dock = DockStyle.Fill;
            this.PageControl1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PageControl1.ForeColor = SystemColors.ControlText;
            this.PageControl1.ImageList = this.BaseImageListSmall;
            this.PageControl1.Location = new Point(0, 0);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new Size(669, 251);
            this.PageControl1.TabIndex = 0;
            this.ActionList1.SetAction(this.GeneralTabSheet, null);
            this.GeneralTabSheet.Controls.Add(this.FromTransactionDateLabel);
            this.GeneralTabSheet.Controls.Add(this.UserLabel);
            this.GeneralTabSheet.Controls.Add(this.FinancialYearLabel);
            this.GeneralTabSheet.Controls.Add(this.ReferenceNumberLabel);
            this.GeneralTabSheet.Controls.Add(this.StatusLabel);
            this.GeneralTabSheet.Controls.Add(this.ToTranscationDateLabel);
            this.GeneralTabSheet.Controls.Add(this.ToDocumentDateLabel);
            this.GeneralTabSheet.Controls.Add(this.FromDocumentDateLabel);
            this.GeneralTabSheet.Controls.Add(this.SequenceNumberLabel);
            this.GeneralTabSheet.Controls.Add(this.FromAmountLabel);
            this.GeneralTabSheet.Controls.Add(this.JournalNumberLabel);
            this.GeneralTabSheet.Controls.Add(this.ToAmountLabel);
            this.GeneralTabSheet.Controls.Add(this.CostcenterLabel);
            this.GeneralTabSheet.Controls.Add(this.DescriptionLabel);
            this.GeneralTabSheet.Controls.Add(this.FromTransactionDateDateField);
            this.GeneralTabSheet.Controls.Add(this.FinancialYearComboBox);
            this.GeneralTabSheet.Controls.Add(this.ReferenceNumberEdit);
            this.GeneralTabSheet.Controls.Add(this.ToTranscationDateDateField);
            this.GeneralTabSheet.Controls.Add(this.ToDocumentDateDateField);
            this.GeneralTabSheet.Controls.Add(this.FromDocumentDateDateField);
            this.GeneralTabSheet.Controls.Add(this.SequenceNumberEdit);
            this.GeneralTabSheet.Controls.Add(this.UserComboBox);
            this.GeneralTabSheet.Controls.Add(this.StatusComboBox);
            this.GeneralTabSheet.Controls.Add(this.FromAmountNumberField);
            this.GeneralTabSheet.Controls.Add(this.JournalNumberEdit);
            this.GeneralTabSheet.Controls.Add(this.ToAmountNumberField);
            this.GeneralTabSheet.Controls.Add(this.CostcenterComboBox);
            this.GeneralTabSheet.Controls.Add(this.DescriptionEdit);
            this.GeneralTabSheet.ImageIndex = 13;
            this.GeneralTabSheet.Location = new Point(4, 23);
            this.GeneralTabSheet.Name = "GeneralTabSheet";
            this.GeneralTabSheet.Size = new Size(661, 224);
            this.GeneralTabSheet.TabIndex = 0;
            this.GeneralTabSheet.Text = "General";
            this.FromTransactionDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FromTransactionDateLabel.AutoTruncate = true;
            this.FromTransactionDateLabel.CheckBox = null;
            this.FromTransactionDateLabel.FocusControl = null;
            this.FromTransactionDateLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FromTransactionDateLabel.Location = new Point(29, 37);
            this.FromTransactionDateLabel.Margin = new Padding(0);
            this.FromTransactionDateLabel.Name = "FromTransactionDateLabel";
            this.FromTransactionDateLabel.Size = new Size(119, 13);
            this.FromTransactionDateLabel.TabIndex = 0;
            this.FromTransactionDateLabel.Tag = "6202";
            this.FromTransactionDateLabel.Text = "From Transaction Date";
            this.FromTransactionDateLabel.TextAlign = ContentAlignment.MiddleRight;
            this.UserLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.UserLabel.AutoTruncate = true;
            this.UserLabel.CheckBox = null;
            this.UserLabel.FocusControl = null;
            this.UserLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.UserLabel.Location = new Point(116, 14);
            this.UserLabel.Margin = new Padding(0);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new Size(32, 13);
            this.UserLabel.TabIndex = 1;
            this.UserLabel.Tag = "6201";
            this.UserLabel.Text = "User";
            this.UserLabel.TextAlign = ContentAlignment.MiddleRight;
            this.FinancialYearLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FinancialYearLabel.AutoTruncate = true;
            this.FinancialYearLabel.CheckBox = null;
            this.FinancialYearLabel.FocusControl = null;
            this.FinancialYearLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FinancialYearLabel.Location = new Point(72, 83);
            this.FinancialYearLabel.Margin = new Padding(0);
            this.FinancialYearLabel.Name = "FinancialYearLabel";
            this.FinancialYearLabel.Size = new Size(76, 13);
            this.FinancialYearLabel.TabIndex = 2;
            this.FinancialYearLabel.Tag = "6204";
            this.FinancialYearLabel.Text = "Financial Year";
            this.FinancialYearLabel.TextAlign = ContentAlignment.MiddleRight;
            this.ReferenceNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ReferenceNumberLabel.AutoTruncate = true;
            this.ReferenceNumberLabel.CheckBox = null;
            this.ReferenceNumberLabel.FocusControl = null;
            this.ReferenceNumberLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ReferenceNumberLabel.Location = new Point(48, 106);
            this.ReferenceNumberLabel.Margin = new Padding(0);
            this.ReferenceNumberLabel.Name = "ReferenceNumberLabel";
            this.ReferenceNumberLabel.Size = new Size(100, 13);
            this.ReferenceNumberLabel.TabIndex = 3;
            this.ReferenceNumberLabel.Tag = "6205";
            this.ReferenceNumberLabel.Text = "Reference Number";
            this.ReferenceNumberLabel.TextAlign = ContentAlignment.MiddleRight;
            this.StatusLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.StatusLabel.AutoTruncate = true;
            this.StatusLabel.CheckBox = null;
            this.StatusLabel.FocusControl = null;
            this.StatusLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.StatusLabel.Location = new Point(107, 129);
            this.StatusLabel.Margin = new Padding(0);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new Size(41, 13);
            this.StatusLabel.TabIndex = 4;
            this.StatusLabel.Tag = "6206";
            this.StatusLabel.Text = "Status";
            this.StatusLabel.TextAlign = ContentAlignment.MiddleRight;
            this.ToTranscationDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ToTranscationDateLabel.AutoTruncate = true;
            this.ToTranscationDateLabel.CheckBox = null;
            this.ToTranscationDateLabel.FocusControl = null;
            this.ToTranscationDateLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ToTranscationDateLabel.Location = new Point(287, 37);
            this.ToTranscationDateLabel.Margin = new Padding(0);
            this.ToTranscationDateLabel.Name = "ToTranscationDateLabel";
            this.ToTranscationDateLabel.Size = new Size(107, 13);
            this.ToTranscationDateLabel.TabIndex = 5;
            this.ToTranscationDateLabel.Tag = "6208";
            this.ToTranscationDateLabel.Text = "To Transaction Date";
            this.ToTranscationDateLabel.TextAlign = ContentAlignment.MiddleRight;
            this.ToDocumentDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ToDocumentDateLabel.AutoTruncate = true;
            this.ToDocumentDateLabel.CheckBox = null;
            this.ToDocumentDateLabel.FocusControl = null;
            this.ToDocumentDateLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ToDocumentDateLabel.Location = new Point(295, 60);
            this.ToDocumentDateLabel.Margin = new Padding(0);
            this.ToDocumentDateLabel.Name = "ToDocumentDateLabel";
            this.ToDocumentDateLabel.Size = new Size(99, 13);
            this.ToDocumentDateLabel.TabIndex = 6;
            this.ToDocumentDateLabel.Tag = "6209";
            this.ToDocumentDateLabel.Text = "To Document Date";
            this.ToDocumentDateLabel.TextAlign = ContentAlignment.MiddleRight;
            this.FromDocumentDateLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FromDocumentDateLabel.AutoTruncate = true;
            this.FromDocumentDateLabel.CheckBox = null;
            this.FromDocumentDateLabel.FocusControl = null;
            this.FromDocumentDateLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FromDocumentDateLabel.Location = new Point(37, 60);
            this.FromDocumentDateLabel.Margin = new Padding(0);
            this.FromDocumentDateLabel.Name = "FromDocumentDateLabel";
            this.FromDocumentDateLabel.Size = new Size(111, 13);
            this.FromDocumentDateLabel.TabIndex = 7;
            this.FromDocumentDateLabel.Tag = "6203";
            this.FromDocumentDateLabel.Text = "From Document Date";
            this.FromDocumentDateLabel.TextAlign = ContentAlignment.MiddleRight;
            this.SequenceNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.SequenceNumberLabel.AutoTruncate = true;
            this.SequenceNumberLabel.CheckBox = null;
            this.SequenceNumberLabel.FocusControl = null;
            this.SequenceNumberLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SequenceNumberLabel.Location = new Point(297, 106);
            this.SequenceNumberLabel.Margin = new Padding(0);
            this.SequenceNumberLabel.Name = "SequenceNumberLabel";
            this.SequenceNumberLabel.Size = new Size(97, 13);
            this.SequenceNumberLabel.TabIndex = 8;
            this.SequenceNumberLabel.Tag = "6210";
            this.SequenceNumberLabel.Text = "Sequence Number";
            this.SequenceNumberLabel.TextAlign = ContentAlignment.MiddleRight;
            this.FromAmountLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FromAmountLabel.AutoTruncate = true;
            this.FromAmountLabel.CheckBox = null;
            this.FromAmountLabel.FocusControl = null;
            this.FromAmountLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FromAmountLabel.Location = new Point(74, 152);
            this.FromAmountLabel.Margin = new Padding(0);
            this.FromAmountLabel.Name = "FromAmountLabel";
            this.FromAmountLabel.Size = new Size(74, 13);
            this.FromAmountLabel.TabIndex = 9;
            this.FromAmountLabel.Text = "From Amount";
            this.FromAmountLabel.TextAlign = ContentAlignment.MiddleRight;
            this.JournalNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.JournalNumberLabel.AutoTruncate = true;
            this.JournalNumberLabel.CheckBox = null;
            this.JournalNumberLabel.FocusControl = null;
            this.JournalNumberLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.JournalNumberLabel.Location = new Point(309, 129);
            this.JournalNumberLabel.Margin = new Padding(0);
            this.JournalNumberLabel.Name = "JournalNumberLabel";
            this.JournalNumberLabel.Size = new Size(85, 13);
            this.JournalNumberLabel.TabIndex = 10;
            this.JournalNumberLabel.Text = "Journal Number";
            this.JournalNumberLabel.TextAlign = ContentAlignment.MiddleRight;
            this.ToAmountLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ToAmountLabel.AutoTruncate = true;
            this.ToAmountLabel.CheckBox = null;
            this.ToAmountLabel.FocusControl = null;
            this.ToAmountLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ToAmountLabel.Location = new Point(332, 152);
            this.ToAmountLabel.Margin = new Padding(0);
            this.ToAmountLabel.Name = "ToAmountLabel";
            this.ToAmountLabel.Size = new Size(62, 13);
            this.ToAmountLabel.TabIndex = 11;
            this.ToAmountLabel.Text = "To Amount";
            this.ToAmountLabel.TextAlign = ContentAlignment.MiddleRight;
            this.CostcenterLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CostcenterLabel.AutoTruncate = true;
            this.CostcenterLabel.CheckBox = null;
            this.CostcenterLabel.FocusControl = null;
            this.CostcenterLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CostcenterLabel.Location = new Point(85, 175);
            this.CostcenterLabel.Margin = new Padding(0);
            this.CostcenterLabel.Name = "CostcenterLabel";
            this.CostcenterLabel.Size = new Size(63, 13);
            this.CostcenterLabel.TabIndex = 12;
            this.CostcenterLabel.Text = "Costcenter";
            this.CostcenterLabel.TextAlign = ContentAlignment.MiddleRight;
            this.DescriptionLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DescriptionLabel.AutoTruncate = true;
            this.DescriptionLabel.CheckBox = null;
            this.DescriptionLabel.FocusControl = null;
            this.DescriptionLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DescriptionLabel.Location = new Point(85, 198);
            this.DescriptionLabel.Margin = new Padding(0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new Size(63, 13);
            this.DescriptionLabel.TabIndex = 13;
            this.DescriptionLabel.Text = "Description";
            this.DescriptionLabel.TextAlign = ContentAlignment.MiddleRight;
            this.FromTransactionDateDateField.Location = new Point(149, 33);
            this.FromTransactionDateDateField.Name = "FromTransactionDateDateField";
            this.FromTransactionDateDateField.Required = false;
            this.FromTransactionDateDateField.RequiredColor = SystemColors.ActiveCaption;
            this.FromTransactionDateDateField.Size = new Size(97, 21);
            this.FromTransactionDateDateField.TabIndex = 1;
            this.FinancialYearComboBox.AdditionalColor = SystemColors.Info;
            this.FinancialYearComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.FinancialYearComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.FinancialYearComboBox.Delimiter = '|';
            this.FinancialYearComboBox.DropDownColumns = 1;
            this.FinancialYearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FinancialYearComboBox.ItemHeight = 13;
            this.FinancialYearComboBox.ItemIndex = -1;
            this.FinancialYearComboBox.LicenseCode = null;
            this.FinancialYearComboBox.Location = new Point(149, 79);
            this.FinancialYearComboBox.Name = "FinancialYearComboBox";
            this.FinancialYearComboBox.Required = false;
            this.FinancialYearComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.FinancialYearComboBox.Size = new Size(97, 21);
            this.FinancialYearComboBox.TabIndex = 5;
            this.FinancialYearComboBox.VItems = null;
            this.ReferenceNumberEdit.Location = new Point(149, 102);
            this.ReferenceNumberEdit.Name = "ReferenceNumberEdit";
            this.ReferenceNumberEdit.Required = false;
            this.ReferenceNumberEdit.RequiredColor = SystemColors.ActiveCaption;
            this.ReferenceNumberEdit.Size = new Size(97, 21);
            this.ReferenceNumberEdit.TabIndex = 6;
            this.ToTranscationDateDateField.Location = new Point(395, 33);
            this.ToTranscationDateDateField.Name = "ToTranscationDateDateField";
            this.ToTranscationDateDateField.Required = false;
            this.ToTranscationDateDateField.RequiredColor = SystemColors.ActiveCaption;
            this.ToTranscationDateDateField.Size = new Size(97, 21);
            this.ToTranscationDateDateField.TabIndex = 2;
            this.ToDocumentDateDateField.Location = new Point(395, 56);
            this.ToDocumentDateDateField.Name = "ToDocumentDateDateField";
            this.ToDocumentDateDateField.Required = false;
            this.ToDocumentDateDateField.RequiredColor = SystemColors.ActiveCaption;
            this.ToDocumentDateDateField.Size = new Size(97, 21);
            this.ToDocumentDateDateField.TabIndex = 4;
            this.FromDocumentDateDateField.Location = new Point(149, 56);
            this.FromDocumentDateDateField.Name = "FromDocumentDateDateField";
            this.FromDocumentDateDateField.Required = false;
            this.FromDocumentDateDateField.RequiredColor = SystemColors.ActiveCaption;
            this.FromDocumentDateDateField.Size = new Size(97, 21);
            this.FromDocumentDateDateField.TabIndex = 3;
            this.SequenceNumberEdit.Location = new Point(395, 102);
            this.SequenceNumberEdit.Name = "SequenceNumberEdit";
            this.SequenceNumberEdit.Required = false;
            this.SequenceNumberEdit.RequiredColor = SystemColors.ActiveCaption;
            this.SequenceNumberEdit.Size = new Size(97, 21);
            this.SequenceNumberEdit.TabIndex = 7;
            this.UserComboBox.AdditionalColor = SystemColors.Info;
            this.UserComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.UserComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.UserComboBox.Delimiter = '|';
            this.UserComboBox.DropDownColumns = 1;
            this.UserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UserComboBox.ItemHeight = 13;
            this.UserComboBox.ItemIndex = -1;
            this.UserComboBox.LicenseCode = null;
            this.UserComboBox.Location = new Point(149, 10);
            this.UserComboBox.Name = "UserComboBox";
            this.UserComboBox.Required = false;
            this.UserComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.UserComboBox.Size = new Size(97, 21);
            this.UserComboBox.TabIndex = 0;
            this.UserComboBox.Tag = "6202";
            this.UserComboBox.VItems = null;
            this.StatusComboBox.AdditionalColor = SystemColors.Info;
            this.StatusComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.StatusComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.StatusComboBox.Delimiter = '|';
            this.StatusComboBox.DropDownColumns = 1;
            this.StatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StatusComboBox.ItemHeight = 13;
            this.StatusComboBox.ItemIndex = -1;
            this.StatusComboBox.LicenseCode = null;
            this.StatusComboBox.Location = new Point(149, 125);
            this.StatusComboBox.Name = "StatusComboBox";
            this.StatusComboBox.Required = false;
            this.StatusComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.StatusComboBox.Size = new Size(97, 21);
            this.StatusComboBox.TabIndex = 8;
            this.StatusComboBox.VItems = null;
            this.FromAmountNumberField.DecimalPlaces = 2;
            this.FromAmountNumberField.EmptyValueAllowed = false;
            this.FromAmountNumberField.IntegerOnly = false;
            this.FromAmountNumberField.Location = new Point(149, 148);
            this.FromAmountNumberField.MinDigits = 0;
            this.FromAmountNumberField.Name = "FromAmountNumberField";
            this.FromAmountNumberField.PositiveValuesOnly = false;
            this.FromAmountNumberField.Required = false;
            this.FromAmountNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.FromAmountNumberField.ShowThousandSeparator = true;
            this.FromAmountNumberField.ShowZero = true;
            this.FromAmountNumberField.Size = new Size(97, 21);
            this.FromAmountNumberField.TabIndex = 10;
            this.FromAmountNumberField.TextAlign = HorizontalAlignment.Right;
            this.JournalNumberEdit.Location = new Point(395, 125);
            this.JournalNumberEdit.Name = "JournalNumberEdit";
            this.JournalNumberEdit.Required = false;
            this.JournalNumberEdit.RequiredColor = SystemColors.ActiveCaption;
            this.JournalNumberEdit.Size = new Size(97, 21);
            this.JournalNumberEdit.TabIndex = 9;
            this.ToAmountNumberField.DecimalPlaces = 2;
            this.ToAmountNumberField.EmptyValueAllowed = false;
            this.ToAmountNumberField.IntegerOnly = false;
            this.ToAmountNumberField.Location = new Point(395, 148);
            this.ToAmountNumberField.MinDigits = 0;
            this.ToAmountNumberField.Name = "ToAmountNumberField";
            this.ToAmountNumberField.PositiveValuesOnly = false;
            this.ToAmountNumberField.Required = false;
            this.ToAmountNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.ToAmountNumberField.ShowThousandSeparator = true;
            this.ToAmountNumberField.ShowZero = true;
            this.ToAmountNumberField.Size = new Size(97, 21);
            this.ToAmountNumberField.TabIndex = 11;
            this.ToAmountNumberField.TextAlign = HorizontalAlignment.Right;
            this.CostcenterComboBox.AdditionalColor = SystemColors.Info;
            this.CostcenterComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.CostcenterComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.CostcenterComboBox.Delimiter = '|';
            this.CostcenterComboBox.DropDownColumns = 1;
            this.CostcenterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CostcenterComboBox.ItemHeight = 13;
            this.CostcenterComboBox.ItemIndex = -1;
            this.CostcenterComboBox.LicenseCode = null;
            this.CostcenterComboBox.Location = new Point(149, 171);
            this.CostcenterComboBox.Name = "CostcenterComboBox";
            this.CostcenterComboBox.Required = false;
            this.CostcenterComboBox.RequiredColor = SystemColors.ActiveCaption;
            this.CostcenterComboBox.Size = new Size(97, 21);
            this.CostcenterComboBox.TabIndex = 12;
            this.CostcenterComboBox.VItems = null;
            this.DescriptionEdit.Location = new Point(149, 194);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Required = false;
            this.DescriptionEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DescriptionEdit.Size = new Size(343, 21);
            this.DescriptionEdit.TabIndex = 13;
            this.DescriptionEdit.TextChanged += new EventHandler(DescriptionEdit_TextChanged);
            this.ActionList1.SetAction(this.NoteTabSheet, null);
            this.NoteTabSheet.Controls.Add(this.NoteLabel);
            this.NoteTabSheet.Controls.Add(this.NoteMemo);
            this.NoteTabSheet.ImageIndex = 13;
            this.NoteTabSheet.Location = new Point(4, 23);
            this.NoteTabSheet.Name = "NoteTabSheet";
            this.NoteTabSheet.Size = new Size(661, 224);
            this.NoteTabSheet.TabIndex = 1;
            this.NoteTabSheet.Text = "Note";
            this.NoteLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.NoteLabel.AutoTruncate = true;
            this.NoteLabel.CheckBox = null;
            this.NoteLabel.FocusControl = null;
            this.NoteLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NoteLabel.Location = new Point(115, 14);
            this.NoteLabel.Margin = new Padding(0);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new Size(33, 13);
            this.NoteLabel.TabIndex = 0;
            this.NoteLabel.Tag = "6207";
            this.NoteLabel.Text = "Note";
            this.NoteLabel.TextAlign = ContentAlignment.MiddleRight;
            this.NoteMemo.Location = new Point(149, 10);
            this.NoteMemo.MaxLines = -1;
            this.NoteMemo.Multiline = true;
            this.NoteMemo.Name = "NoteMemo";
            this.NoteMemo.Required = false;
            this.NoteMemo.RequiredColor = SystemColors.ActiveCaption;
            this.NoteMemo.Size = new Size(343, 89);
            this.NoteMemo.TabIndex = 0;
            this.NoteMemo.WordWrap = false;
            this.ActionList1.SetAction(this.StartStopVPanel, null);
            this.StartStopVPanel.Controls.Add(this.StartButton);
            this.StartStopVPanel.Controls.Add(this.StopButton);
            this.StartStopVPanel.Dock = DockStyle.Right;
            this.StartStopVPanel.Location = new Point(669, 0);
            this.StartStopVPanel.Name = "StartStopVPanel";
            this.StartStopVPanel.ShouldTranslate = true;
            this.StartStopVPanel.Size = new Size(99, 251);
            this.StartStopVPanel.TabIndex = 1;
            this.StartStopVPanel.Text = null;
            this.StartStopVPanel.Visible = false;
            this.ActionList1.SetAction(this.StartButton, null);
            this.StartButton.Location = new Point(13, 25);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new Size(75, 25);
            this.StartButton.TabIndex = 0;
            this.StartButton.Tag = "4160";
            this.StartButton.Text = "Start";
            this.StartButton.Click += new EventHandler(this.StartButtonClick);
            this.ActionList1.SetAction(this.StopButton, null);
            this.StopButton.Location = new Point(13, 57);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new Size(75, 25);
            this.StopButton.TabIndex = 1;
            this.StopButton.Tag = "4162";
            this.StopButton.Text = "Stop";
            this.StopButton.Click += new EventHandler(this.StopButtonClick);
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.ReverseAction);
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = (Image)componentResourceManager.GetObject("ActionList1.BackgroundImage");
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new Point(248, 48);
            this.ActionList1.MaximumSize = new Size(26, 26);
            this.ActionList1.MinimumSize = new Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += NewActionExecute;
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ShortcutKeys = Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += DetailActionExecute;
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += DeleteActionExecute;
            this.ReverseAction.Category = "";
            this.ReverseAction.Checked = false;
            this.ReverseAction.ID = "ReverseAction";
            this.ReverseAction.ShortcutKeys = Keys.None;
            this.ReverseAction.Text = "Cancel";
            this.ReverseAction.ToolTipText = "";
            this.ReverseAction.Execute += ReverseActionExecute;
            this.ListTranslator.BackgroundImage = (Image)componentResourceManager.GetObject("ListTranslator.BackgroundImage");
            this.ListTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.ListTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new Point(322, 82);
            this.ListTranslator.MaximumSize = new Size(26, 26);
            this.ListTranslator.MinimumSize = new Size(26, 26);
            this.ListTranslator.Module = "transactionsearch";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new Size(26, 26);
            this.ListTranslator.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Panel_Aligner);
            base.Controls.Add(this.ActionList1);
            base.Controls.Add(this.ListTranslator);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "TVNLTransactionSearchListFrame";
            base.Size = new Size(768, 552);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.Grid).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.PageControl1.ResumeLayout(false);
            this.GeneralTabSheet.ResumeLayout(false);
            this.GeneralTabSheet.PerformLayout();
            this.NoteTabSheet.ResumeLayout(false);
            this.NoteTabSheet.PerformLayout();
            this.StartStopVPanel.ResumeLayout(false);
            this.ActionList1.EndInit();
            this.ListTranslator.EndInit();
            base.ResumeLayout(false);
        }

        private void ReverseActionExecute(object Sender, System.EventArgs e)
        {
            // The Cancel menu item reaches this handler and calls Cancel. This is separate from
            // StopCallback, which the Stop button uses.
            if (mState != null) this.mState.Cancel();
        }

        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
            // Detail moves the state to its next state rather than opening a form here.
            if (mState != null) this.mState.NextState(StateNavigation.NEXT_STATE);
        }

        private void DeleteActionExecute(object Sender, System.EventArgs e)
        {
            // Runs from the Delete menu item. Any confirmation or row selection is left to the
            // state.
            if (mState != null) this.mState.Delete();
        }

        private void NewActionExecute(object Sender, System.EventArgs e)
        {
            // Runs from the New menu item and asks the state to create an entry.
            if (mState != null) this.mState.Create();
        }

        private void StopButtonClick(object Sender, System.EventArgs e)
        {
            // Stop only halts the running callback; rows already loaded stay in the grid.
            if (mState != null) this.mState.StopCallback();
        }

        private void StartButtonClick(object Sender, System.EventArgs e)
        {
            // Start reloads from the beginning rather than resuming after Stop.
            if (mState != null) this.mState.Reload();
        }

        private void DescriptionEdit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This attribute lets exceptions from corrupted process state be caught here, so the
        /// finally block below still reaches the base disposal.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing from code; on the finalizer path other
            // managed objects may already be gone, so only the base class is called.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // Runs even if releasing the components throws, so the base control is always
                    // disposed on this path.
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
