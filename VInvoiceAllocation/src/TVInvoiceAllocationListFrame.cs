/*
 * A WinForms user control that shows invoice allocations in a read-only, full-row-select grid,
 * with a General tab of filter and balance fields above it. A context menu on the grid offers New,
 * Detail, Delete and Journalize Adjustments, each bound to an action. Every handler in the frame
 * forwards its event to an InvoiceAllocationListState supplied through SetState. When
 * BIVVObjectDetails sends a message, the handler records the object ID it carries and asks the
 * state to switch to that invoice. On disposal the frame detaches that handler and frees its
 * component container before the base class is disposed.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using VFrameworkComponents;
using VPersonalAccComponents;
using VPersonalAccount;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceAllocation
{
    /// <summary>
    /// TVInvoiceAllocationListFrame is the Designer representation of the invoice allocation Folder Controller on which "List" Data View is set.
    /// </summary>
    public class TVInvoiceAllocationListFrame : ImageListUserControl
    {

        /// <summary>
        /// frame aligning panel, needed when layout changes (caption shown).
        /// Use this panel (instead of control itself) for positioning the content frame.
        /// </summary>
        public TVPanel Panel_Aligner;

        /// <summary>
        /// VStateGrid used as main grid of the frame.
        /// </summary>
        public VStateGrid Grid;

        /// <summary>
        /// Docked at the top of Panel_Aligner while the grid fills the rest; its single General tab
        /// holds every filter and balance control created below.
        /// </summary>
        public TVPageControl PageControl1;

        public TabPage GeneralTabSheet;

        public TVLabel StartDateLabel;

        public TVLabel EndDateLabel;

        public TVLabel PersonalAccountLabel;

        public TVLabel CustomerBalanceLabel;

        public TVLabel AllLabel;

        public TVLabel StatusLabel;

        /// <summary>
        /// Neither date field is marked required, so this frame lets either be left empty.
        /// </summary>
        public TVDateField StartDateField;


        public TVDateField EndDateField;

        /// <summary>
        /// Created disabled, so the user cannot type into it; only code can fill it.
        /// </summary>
        public TVEdit CustomerCodeExtStaticText;

        public TVCurrencyAmountPanel AccountBalanceCurrencyPanel;

        /// <summary>
        /// Paired with AllLabel through the label's CheckBox and the box's VLabel; unlike the
        /// down-payment box, no handler is attached to it in this class.
        /// </summary>
        public TVCheckBox AllCheckBox;

        /// <summary>
        /// Starts disabled; leaving it and pressing its button both start the personal-account
        /// search handled below.
        /// </summary>
        public TVEditPanel PersonalAccountEdit;

        /// <summary>
        /// A drop-down list with nothing selected (ItemIndex -1); no items are set in this class,
        /// so its contents come from elsewhere.
        /// </summary>
        public TVComboBox StatusComboBox;

        /// <summary>
        /// Hidden at runtime; SetAction binds each menu item to an action, so clicking an item runs
        /// that action's Execute handler.
        /// </summary>
        public TTntActionList ActionList1;

        public TTntAction NewAction;

        public TTntAction DeleteAction;

        public TTntAction DetailAction;

        public TTntAction JournalizeAdjustmentsAction;

        /// <summary>
        /// Serves as the grid's ContextMenuStrip; its Opening event re-evaluates only the
        /// journalize action.
        /// </summary>
        public ContextMenuStrip TablePopupMenu;

        public ToolStripMenuItem New1;

        public ToolStripMenuItem Detail1;

        public ToolStripMenuItem Delete1;

        public ToolStripSeparator N1;

        public ToolStripMenuItem JournalizeAdjustments1;

        /// <summary>
        /// VTranslator for caption translation purposes
        /// </summary>
        public TVTranslator VTranslator1;

        /// <summary>
        /// Object for Object Details links used by inherited classes to invoke Cash System Object List
        /// </summary>
        public TVObjectDetails CashObjectDetails;

        /// <summary>
        /// Object for Object Details links used by inherited classes to invoke Business Invoice/Voucher Object List
        /// </summary>
        public TVObjectDetails BIVVObjectDetails;

        /// <summary>
        /// The grid's column order is 0, 1, control account code and short name, 2 to 6,
        /// description, 9, 10, 8, 11, so the numbers in these names do not give display position.
        /// </summary>
        public VDataGridEditColumn Grid_column_0;

        public VDataGridEditColumn Grid_column_1;

        public VDataGridEditColumn Grid_column_2;

        public VDataGridEditColumn Grid_column_3;

        public VDataGridEditColumn Grid_column_4;

        public VDataGridEditColumn Grid_column_5;

        public VDataGridEditColumn Grid_column_6;

        public VDataGridEditColumn Grid_colDescription;

        public VDataGridEditColumn Grid_column_9;

        public VDataGridEditColumn Grid_column_10;

        public VDataGridEditColumn Grid_column_8;

        public VDataGridEditColumn col_ControlaccountCode;

        public VDataGridEditColumn col_ControlaccountShortname;

        /// <summary>
        /// BaseImageListSmall ImageList containing small images used by all frames/wizards
        /// </summary>
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private SharedImageList1 sharedImageList11;

        /// <summary>
        /// DownPaymentRequestAllocation corresponding Label
        /// </summary>
        public TVLabel DownPaymentRequestAllocationLabel;

        /// <summary>
        /// DownPaymentRequestAllocation filter visualisation
        /// </summary>
        public TVCheckBox DownPaymentRequestAllocationCheckBox;

        /// <summary>
        /// The last grid column; its Fill mode gives it whatever width remains after the
        /// fixed-width columns.
        /// </summary>
        protected internal VDataGridEditColumn Grid_column_11;

        /// <summary>
        /// Null until SetState runs; most handlers check it before use.
        /// </summary>
        protected InvoiceAllocationListState mState;

        /// <summary>
        /// Owns the popup menu, shared image list and action list created with it, so disposing it
        /// in ReleaseResources also releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public TVInvoiceAllocationListFrame() : base()
        {
            // Stays false if InitializeComponent throws part way; the finally block then disposes
            // what was already built, and the exception still reaches the caller.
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
        /// Until a state is set, every handler below does nothing, so menu items and fields stay
        /// inert.
        /// </summary>
        public void SetState(InvoiceAllocationListState state)
        {
            // Handlers read mState each time they run, so a replaced state takes effect at the
            // next event.
            mState = state;
        }

        /// <summary>
        /// Called only from Dispose(true); it undoes event wiring and frees the designer container.
        /// </summary>
        private void ReleaseResources()
        {
            // Detaches the handler attached in InitializeComponent so the details component stops
            // calling into this frame after disposal. Keep both sides in step if the handler is
            // renamed.
            BIVVObjectDetails.OnReceiveMessage -= new MasterMessageEvent(BIVVObjectDetailsReceiveMessage);

            // Null only if InitializeComponent failed before creating the container.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVInvoiceAllocationListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.col_ControlaccountCode = new VarCom10.VDataGridEditColumn();
            this.col_ControlaccountShortname = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
            this.Grid_colDescription = new VarCom10.VDataGridEditColumn();
            this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.N1 = new System.Windows.Forms.ToolStripSeparator();
            this.JournalizeAdjustments1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PageControl1 = new VarCom10.TVPageControl();
            this.GeneralTabSheet = new System.Windows.Forms.TabPage();
            this.DownPaymentRequestAllocationLabel = new VarCom10.TVLabel();
            this.DownPaymentRequestAllocationCheckBox = new VarCom10.TVCheckBox();
            this.StartDateLabel = new VarCom10.TVLabel();
            this.EndDateLabel = new VarCom10.TVLabel();
            this.PersonalAccountLabel = new VarCom10.TVLabel();
            this.CustomerBalanceLabel = new VarCom10.TVLabel();
            this.AllLabel = new VarCom10.TVLabel();
            this.AllCheckBox = new VarCom10.TVCheckBox();
            this.StatusLabel = new VarCom10.TVLabel();
            this.StartDateField = new VarCom10.TVDateField();
            this.EndDateField = new VarCom10.TVDateField();
            this.CustomerCodeExtStaticText = new VarCom10.TVEdit();
            this.AccountBalanceCurrencyPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
            this.PersonalAccountEdit = new VarCom10.TVEditPanel();
            this.StatusComboBox = new VarCom10.TVComboBox();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.JournalizeAdjustmentsAction = new Burkovsky.Controls.TTntAction();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.CashObjectDetails = new VarCom10.TVObjectDetails();
            this.BIVVObjectDetails = new VarCom10.TVObjectDetails();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.GeneralTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Caption = null;
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.PageControl1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.Padding = new System.Windows.Forms.Padding(2);
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(919, 537);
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
            this.Grid.ColumnHeadersHeight = 32;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Grid_column_0,
                this.Grid_column_1,
                this.col_ControlaccountCode,
                this.col_ControlaccountShortname,
                this.Grid_column_2,
                this.Grid_column_3,
                this.Grid_column_4,
                this.Grid_column_5,
                this.Grid_column_6,
                this.Grid_colDescription,
                this.Grid_column_9,
                this.Grid_column_10,
                this.Grid_column_8,
                this.Grid_column_11});
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point(2, 115);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = true;
            this.Grid.Size = new System.Drawing.Size(915, 420);
            this.Grid.TabIndex = 1;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            // 
            // Grid_column_0
            // 
            this.Grid_column_0.HeaderText = "PA Code";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.ReadOnly = true;
            this.Grid_column_0.Width = 70;
            // 
            // Grid_column_1
            // 
            this.Grid_column_1.HeaderText = "PA Short Address";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.ReadOnly = true;
            this.Grid_column_1.Width = 110;
            // 
            // col_ControlaccountCode
            // 
            this.col_ControlaccountCode.HeaderText = "Control Account Code";
            this.col_ControlaccountCode.Name = "col_ControlaccountCode";
            this.col_ControlaccountCode.ReadOnly = true;
            this.col_ControlaccountCode.Width = 60;
            // 
            // col_ControlaccountShortname
            // 
            this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
            this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
            this.col_ControlaccountShortname.ReadOnly = true;
            this.col_ControlaccountShortname.Width = 60;
            // 
            // Grid_column_2
            // 
            this.Grid_column_2.HeaderText = "Creation Date";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.ReadOnly = true;
            this.Grid_column_2.Width = 70;
            // 
            // Grid_column_3
            // 
            this.Grid_column_3.HeaderText = "Type";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.ReadOnly = true;
            this.Grid_column_3.Width = 95;
            // 
            // Grid_column_4
            // 
            this.Grid_column_4.HeaderText = "Original Amount";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.ReadOnly = true;
            this.Grid_column_4.Width = 80;
            // 
            // Grid_column_5
            // 
            this.Grid_column_5.HeaderText = "Remaining Amount";
            this.Grid_column_5.Name = "Grid_column_5";
            this.Grid_column_5.ReadOnly = true;
            this.Grid_column_5.Width = 80;
            // 
            // Grid_column_6
            // 
            this.Grid_column_6.HeaderText = "Currency";
            this.Grid_column_6.Name = "Grid_column_6";
            this.Grid_column_6.ReadOnly = true;
            this.Grid_column_6.Width = 35;
            // 
            // Grid_colDescription
            // 
            this.Grid_colDescription.HeaderText = "Description";
            this.Grid_colDescription.Width = 90;
            this.Grid_colDescription.Name = "Grid_colDescription";
            this.Grid_colDescription.ReadOnly = true;
            // 
            // Grid_column_9
            // 
            this.Grid_column_9.HeaderText = "Unauthorised Discount FC";
            this.Grid_column_9.Name = "Grid_column_9";
            this.Grid_column_9.ReadOnly = true;
            this.Grid_column_9.Width = 60;
            // 
            // Grid_column_10
            // 
            this.Grid_column_10.HeaderText = "Interest FC";
            this.Grid_column_10.Name = "Grid_column_10";
            this.Grid_column_10.ReadOnly = true;
            this.Grid_column_10.Width = 60;
            // 
            // Grid_column_8
            // 
            this.Grid_column_8.HeaderText = "Status";
            this.Grid_column_8.Name = "Grid_column_8";
            this.Grid_column_8.ReadOnly = true;
            this.Grid_column_8.Width = 75;
            // 
            // Grid_column_11
            // 
            this.Grid_column_11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_column_11.HeaderText = "Done";
            this.Grid_column_11.Name = "Grid_column_11";
            this.Grid_column_11.ReadOnly = true;
            this.Grid_column_11.Width = 35;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.New1,
                this.Detail1,
                this.Delete1,
                this.N1,
                this.JournalizeAdjustments1});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(197, 98);
            this.TablePopupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TablePopupMenuPopup);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(196, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(196, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(196, 22);
            this.Delete1.Text = "Delete";
            // 
            // N1
            // 
            this.ActionList1.SetAction(this.N1, null);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(193, 6);
            // 
            // JournalizeAdjustments1
            // 
            this.ActionList1.SetAction(this.JournalizeAdjustments1, this.JournalizeAdjustmentsAction);
            this.JournalizeAdjustments1.ImageTransparentColor = System.Drawing.Color.White;
            this.JournalizeAdjustments1.Name = "JournalizeAdjustments1";
            this.JournalizeAdjustments1.Size = new System.Drawing.Size(196, 22);
            this.JournalizeAdjustments1.Text = "Journalize Adjustments";
            // 
            // PageControl1
            // 
            this.PageControl1.ActivePage = this.GeneralTabSheet;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.GeneralTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageControl1.ImageList = this.BaseImageListSmall;
            this.PageControl1.Location = new System.Drawing.Point(2, 2);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new System.Drawing.Size(915, 113);
            this.PageControl1.TabIndex = 0;
            // 
            // GeneralTabSheet
            // 
            this.ActionList1.SetAction(this.GeneralTabSheet, null);
            this.GeneralTabSheet.Controls.Add(this.DownPaymentRequestAllocationLabel);
            this.GeneralTabSheet.Controls.Add(this.DownPaymentRequestAllocationCheckBox);
            this.GeneralTabSheet.Controls.Add(this.StartDateLabel);
            this.GeneralTabSheet.Controls.Add(this.EndDateLabel);
            this.GeneralTabSheet.Controls.Add(this.PersonalAccountLabel);
            this.GeneralTabSheet.Controls.Add(this.CustomerBalanceLabel);
            this.GeneralTabSheet.Controls.Add(this.AllLabel);
            this.GeneralTabSheet.Controls.Add(this.StatusLabel);
            this.GeneralTabSheet.Controls.Add(this.StartDateField);
            this.GeneralTabSheet.Controls.Add(this.EndDateField);
            this.GeneralTabSheet.Controls.Add(this.CustomerCodeExtStaticText);
            this.GeneralTabSheet.Controls.Add(this.AccountBalanceCurrencyPanel);
            this.GeneralTabSheet.Controls.Add(this.AllCheckBox);
            this.GeneralTabSheet.Controls.Add(this.PersonalAccountEdit);
            this.GeneralTabSheet.Controls.Add(this.StatusComboBox);
            this.GeneralTabSheet.ImageIndex = 13;
            this.GeneralTabSheet.Location = new System.Drawing.Point(4, 23);
            this.GeneralTabSheet.Name = "GeneralTabSheet";
            this.GeneralTabSheet.Size = new System.Drawing.Size(907, 86);
            this.GeneralTabSheet.TabIndex = 0;
            this.GeneralTabSheet.Text = "General";
            // 
            // DownPaymentRequestAllocationLabel
            // 
            this.DownPaymentRequestAllocationLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DownPaymentRequestAllocationLabel.AutoTruncate = true;
            this.DownPaymentRequestAllocationLabel.BackColor = System.Drawing.Color.Transparent;
            this.DownPaymentRequestAllocationLabel.CheckBox = this.DownPaymentRequestAllocationCheckBox;
            this.DownPaymentRequestAllocationLabel.FocusControl = null;
            this.DownPaymentRequestAllocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownPaymentRequestAllocationLabel.Location = new System.Drawing.Point(675, 13);
            this.DownPaymentRequestAllocationLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DownPaymentRequestAllocationLabel.Name = "DownPaymentRequestAllocationLabel";
            this.DownPaymentRequestAllocationLabel.Size = new System.Drawing.Size(165, 13);
            this.DownPaymentRequestAllocationLabel.TabIndex = 7;
            this.DownPaymentRequestAllocationLabel.Tag = "1040";
            this.DownPaymentRequestAllocationLabel.Text = "DownPaymentRequest Allocation";
            this.DownPaymentRequestAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DownPaymentRequestAllocationCheckBox
            // 
            this.ActionList1.SetAction(this.DownPaymentRequestAllocationCheckBox, null);
            this.DownPaymentRequestAllocationCheckBox.Location = new System.Drawing.Point(843, 12);
            this.DownPaymentRequestAllocationCheckBox.Name = "DownPaymentRequestAllocationCheckBox";
            this.DownPaymentRequestAllocationCheckBox.Size = new System.Drawing.Size(19, 17);
            this.DownPaymentRequestAllocationCheckBox.TabIndex = 8;
            this.DownPaymentRequestAllocationCheckBox.Tag = "1040";
            this.DownPaymentRequestAllocationCheckBox.VLabel = this.DownPaymentRequestAllocationLabel;
            this.DownPaymentRequestAllocationCheckBox.Click += new System.EventHandler(this.DownPaymentRequestAllocationCheckBox_Click);
            // 
            // StartDateLabel
            // 
            this.StartDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StartDateLabel.AutoTruncate = true;
            this.StartDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartDateLabel.CheckBox = null;
            this.StartDateLabel.FocusControl = null;
            this.StartDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartDateLabel.Location = new System.Drawing.Point(60, 13);
            this.StartDateLabel.Margin = new System.Windows.Forms.Padding(0);
            this.StartDateLabel.Name = "StartDateLabel";
            this.StartDateLabel.Size = new System.Drawing.Size(56, 13);
            this.StartDateLabel.TabIndex = 0;
            this.StartDateLabel.Text = "Start date";
            this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EndDateLabel.AutoTruncate = true;
            this.EndDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.EndDateLabel.CheckBox = null;
            this.EndDateLabel.FocusControl = null;
            this.EndDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndDateLabel.Location = new System.Drawing.Point(473, 13);
            this.EndDateLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(50, 13);
            this.EndDateLabel.TabIndex = 1;
            this.EndDateLabel.Text = "End date";
            this.EndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PersonalAccountLabel
            // 
            this.PersonalAccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PersonalAccountLabel.AutoTruncate = true;
            this.PersonalAccountLabel.BackColor = System.Drawing.Color.Transparent;
            this.PersonalAccountLabel.CheckBox = null;
            this.PersonalAccountLabel.FocusControl = null;
            this.PersonalAccountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PersonalAccountLabel.Location = new System.Drawing.Point(26, 37);
            this.PersonalAccountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PersonalAccountLabel.Name = "PersonalAccountLabel";
            this.PersonalAccountLabel.Size = new System.Drawing.Size(90, 13);
            this.PersonalAccountLabel.TabIndex = 2;
            this.PersonalAccountLabel.Text = "Personal Account";
            this.PersonalAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CustomerBalanceLabel
            // 
            this.CustomerBalanceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CustomerBalanceLabel.AutoTruncate = true;
            this.CustomerBalanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.CustomerBalanceLabel.CheckBox = null;
            this.CustomerBalanceLabel.FocusControl = null;
            this.CustomerBalanceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerBalanceLabel.Location = new System.Drawing.Point(434, 37);
            this.CustomerBalanceLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CustomerBalanceLabel.Name = "CustomerBalanceLabel";
            this.CustomerBalanceLabel.Size = new System.Drawing.Size(86, 13);
            this.CustomerBalanceLabel.TabIndex = 3;
            this.CustomerBalanceLabel.Text = "Account Balance";
            this.CustomerBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllLabel
            // 
            this.AllLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AllLabel.AutoTruncate = true;
            this.AllLabel.BackColor = System.Drawing.Color.Transparent;
            this.AllLabel.CheckBox = this.AllCheckBox;
            this.AllLabel.FocusControl = null;
            this.AllLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllLabel.Location = new System.Drawing.Point(413, 61);
            this.AllLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AllLabel.Name = "AllLabel";
            this.AllLabel.Size = new System.Drawing.Size(110, 13);
            this.AllLabel.TabIndex = 4;
            this.AllLabel.Tag = "1040";
            this.AllLabel.Text = "All Invoice Allocations";
            this.AllLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllCheckBox
            // 
            this.ActionList1.SetAction(this.AllCheckBox, null);
            this.AllCheckBox.Location = new System.Drawing.Point(527, 60);
            this.AllCheckBox.Name = "AllCheckBox";
            this.AllCheckBox.Size = new System.Drawing.Size(19, 17);
            this.AllCheckBox.TabIndex = 6;
            this.AllCheckBox.Tag = "1040";
            this.AllCheckBox.VLabel = this.AllLabel;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StatusLabel.AutoTruncate = true;
            this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.StatusLabel.CheckBox = null;
            this.StatusLabel.FocusControl = null;
            this.StatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(77, 61);
            this.StatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(38, 13);
            this.StatusLabel.TabIndex = 5;
            this.StatusLabel.Text = "Status";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StartDateField
            // 
            this.StartDateField.Location = new System.Drawing.Point(119, 10);
            this.StartDateField.Name = "StartDateField";
            this.StartDateField.Required = false;
            this.StartDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.StartDateField.Size = new System.Drawing.Size(121, 21);
            this.StartDateField.TabIndex = 0;
            // 
            // EndDateField
            // 
            this.EndDateField.Location = new System.Drawing.Point(527, 10);
            this.EndDateField.Name = "EndDateField";
            this.EndDateField.Required = false;
            this.EndDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.EndDateField.Size = new System.Drawing.Size(120, 21);
            this.EndDateField.TabIndex = 1;
            // 
            // CustomerCodeExtStaticText
            // 
            this.CustomerCodeExtStaticText.Enabled = false;
            this.CustomerCodeExtStaticText.Location = new System.Drawing.Point(244, 34);
            this.CustomerCodeExtStaticText.Name = "CustomerCodeExtStaticText";
            this.CustomerCodeExtStaticText.Required = false;
            this.CustomerCodeExtStaticText.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CustomerCodeExtStaticText.Size = new System.Drawing.Size(121, 21);
            this.CustomerCodeExtStaticText.TabIndex = 2;
            // 
            // AccountBalanceCurrencyPanel
            // 
            this.ActionList1.SetAction(this.AccountBalanceCurrencyPanel, null);
            this.AccountBalanceCurrencyPanel.BottomBorder = 2;
            this.AccountBalanceCurrencyPanel.Caption = " ";
            this.AccountBalanceCurrencyPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountBalanceCurrencyPanel.LeftBorder = 2;
            this.AccountBalanceCurrencyPanel.Location = new System.Drawing.Point(527, 34);
            this.AccountBalanceCurrencyPanel.Name = "AccountBalanceCurrencyPanel";
            this.AccountBalanceCurrencyPanel.Padding = new System.Windows.Forms.Padding(2);
            this.AccountBalanceCurrencyPanel.RightBorder = 2;
            this.AccountBalanceCurrencyPanel.ShouldTranslate = false;
            this.AccountBalanceCurrencyPanel.ShowBorderFrame = true;
            this.AccountBalanceCurrencyPanel.Size = new System.Drawing.Size(120, 21);
            this.AccountBalanceCurrencyPanel.TabIndex = 3;
            this.AccountBalanceCurrencyPanel.Text = " ";
            this.AccountBalanceCurrencyPanel.TopBorder = 2;
            // 
            // PersonalAccountEdit
            // 
            this.PersonalAccountEdit.Bitmap = null;
            this.PersonalAccountEdit.Enabled = false;
            this.PersonalAccountEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PersonalAccountEdit.Location = new System.Drawing.Point(119, 34);
            this.PersonalAccountEdit.MaxLength = 32767;
            this.PersonalAccountEdit.Name = "PersonalAccountEdit";
            this.PersonalAccountEdit.Required = false;
            this.PersonalAccountEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PersonalAccountEdit.Size = new System.Drawing.Size(121, 20);
            this.PersonalAccountEdit.TabIndex = 4;
            this.PersonalAccountEdit.OnPanelExit += new VarCom10.PanelExitEventHandler(this.PersonalAccountEditPanelExit);
            this.PersonalAccountEdit.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.Button1Click);
            // 
            // StatusComboBox
            // 
            this.StatusComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.StatusComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.StatusComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.StatusComboBox.Delimiter = '|';
            this.StatusComboBox.DropDownColumns = 1;
            this.StatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StatusComboBox.ItemHeight = 13;
            this.StatusComboBox.ItemIndex = -1;
            this.StatusComboBox.LicenseCode = null;
            this.StatusComboBox.Location = new System.Drawing.Point(119, 57);
            this.StatusComboBox.Name = "StatusComboBox";
            this.StatusComboBox.Required = false;
            this.StatusComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.StatusComboBox.Size = new System.Drawing.Size(246, 21);
            this.StatusComboBox.TabIndex = 5;
            this.StatusComboBox.VItems = null;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.JournalizeAdjustmentsAction);
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(10, 10);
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
            // JournalizeAdjustmentsAction
            // 
            this.JournalizeAdjustmentsAction.Category = "";
            this.JournalizeAdjustmentsAction.Checked = false;
            this.JournalizeAdjustmentsAction.ID = "JournalizeAdjustmentsAction";
            this.JournalizeAdjustmentsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.JournalizeAdjustmentsAction.Text = "Journalize Adjustments";
            this.JournalizeAdjustmentsAction.ToolTipText = "";
            this.JournalizeAdjustmentsAction.Execute += new System.EventHandler(this.JournalizeAdjustmentsActionExecute);
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(20, 10);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "VInvoiceAllocationListFrame";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 2;
            // 
            // CashObjectDetails
            // 
            this.CashObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CashObjectDetails.BackgroundImage")));
            this.CashObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CashObjectDetails.FormClassName = null;
            this.CashObjectDetails.ListStateGridName = null;
            this.CashObjectDetails.Location = new System.Drawing.Point(752, 32);
            this.CashObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
            this.CashObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
            this.CashObjectDetails.ModuleType = VarCom10.EnumModuleType.NOMLEDGER__FOLDER_CONTROLLER;
            this.CashObjectDetails.Name = "CashObjectDetails";
            this.CashObjectDetails.ObjectID = null;
            this.CashObjectDetails.OIDCompany = null;
            this.CashObjectDetails.PackageName = null;
            this.CashObjectDetails.Parameter = null;
            this.CashObjectDetails.Size = new System.Drawing.Size(24, 24);
            this.CashObjectDetails.SlaveComponentName = null;
            this.CashObjectDetails.SwitchToDetail = false;
            this.CashObjectDetails.TabIndex = 4;
            this.CashObjectDetails.UseExisting = false;
            // 
            // BIVVObjectDetails
            // 
            this.BIVVObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BIVVObjectDetails.BackgroundImage")));
            this.BIVVObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BIVVObjectDetails.FormClassName = null;
            this.BIVVObjectDetails.ListStateGridName = null;
            this.BIVVObjectDetails.Location = new System.Drawing.Point(712, 48);
            this.BIVVObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
            this.BIVVObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
            this.BIVVObjectDetails.ModuleType = VarCom10.EnumModuleType.NOMLEDGER__FOLDER_CONTROLLER;
            this.BIVVObjectDetails.Name = "BIVVObjectDetails";
            this.BIVVObjectDetails.ObjectID = null;
            this.BIVVObjectDetails.OIDCompany = null;
            this.BIVVObjectDetails.PackageName = null;
            this.BIVVObjectDetails.Parameter = null;
            this.BIVVObjectDetails.Size = new System.Drawing.Size(24, 24);
            this.BIVVObjectDetails.SlaveComponentName = null;
            this.BIVVObjectDetails.SwitchToDetail = true;
            this.BIVVObjectDetails.TabIndex = 5;
            this.BIVVObjectDetails.UseExisting = true;
            this.BIVVObjectDetails.OnReceiveMessage += new VarCom10.MasterMessageEvent(this.BIVVObjectDetailsReceiveMessage);
            // 
            // TVInvoiceAllocationListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.CashObjectDetails);
            this.Controls.Add(this.BIVVObjectDetails);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVInvoiceAllocationListFrame";
            this.Size = new System.Drawing.Size(919, 537);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.PageControl1.ResumeLayout(false);
            this.GeneralTabSheet.ResumeLayout(false);
            this.GeneralTabSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// SetState must have run before this message arrives, because this handler calls mState
        /// without checking it for null.
        /// </summary>
        private void BIVVObjectDetailsReceiveMessage(int message, object data)
        {
            // Expects the frame to sit at least three parent levels deep; that ancestor is raised
            // and focused before the state switch so the linked invoice opens over it.
            this.Parent.Parent.Parent.BringToFront();
            this.Parent.Parent.Parent.Focus();
            // The message carries the object ID of the business invoice/voucher.
            if (data is string)
                this.BIVVObjectDetails.ObjectID = (string)data;
            // Switches to the existing business invoice/voucher. The ancestor is shown and focused
            // again afterwards because the switch may move focus elsewhere.
            mState.SwitchTo_Exist_BIV();
            this.Parent.Parent.Parent.Show();
            this.Parent.Parent.Parent.Focus();
        }

        #region VarCom10.ListControllerMenu Event handlers

        /// <summary>
        /// Recomputed on every menu opening so the item reflects the current selection. Without a
        /// state the previous Enabled value is kept.
        /// </summary>
        private void TablePopupMenuPopup(object Sender, System.ComponentModel.CancelEventArgs e)
        {
            if (mState != null)
            {
                // Only this action is re-evaluated; New, Detail and Delete keep whatever enabled
                // state they already have.
                JournalizeAdjustmentsAction.Enabled = mState.CanJournalizeAdjustments(); ;
            }
        }

        /// <summary>
        /// Reached through JournalizeAdjustments1, whose action is enabled or disabled each time
        /// TablePopupMenuPopup runs.
        /// </summary>
        private void JournalizeAdjustmentsActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                mState.JournalizeAdjustments();
            }
        }

        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Opening an allocation means moving the controller to its next page, which shows
                // the selected row's detail.
                mState.GetController().NextPage();
            }
        }

        /// <summary>
        /// New, Detail and Delete act on the controller that the state returns, not on the state
        /// itself.
        /// </summary>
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

        #endregion

        #region VarCom10.FrameContentInterface Event handlers

        /// <summary>
        /// Leaving the account field searches with false, while the lookup button passes true. The
        /// flag is the only difference between the two paths.
        /// </summary>
        private void PersonalAccountEditPanelExit(object Sender)
        {
            if (mState != null)
            {
                mState.SearchPersonalAccount(false);
            }
        }

        #endregion

        #region VarCom10.FrameLookupButtonsInterface Event handlers

        /// <summary>
        /// Lookup button path of the same personal-account search.
        /// </summary>
        private void Button1Click(object Sender)
        {
            if (mState != null)
            {
                mState.SearchPersonalAccount(true);
            }
        }

        #endregion


        /// <summary>
        /// Only Click is handled, so changing the box's Checked value in code does not notify the
        /// state.
        /// </summary>
        private void DownPaymentRequestAllocationCheckBox_Click(object sender, EventArgs e)
        {
            if (mState != null)
            {
                // The frame passes no checked value; the state decides what the click means.
                mState.DownPaymentRequestAllocationCheckBoxClick();
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal, own resources are released first; the finally block ensures
            // the base class is disposed even if that step throws. Finalizer disposal skips
            // managed cleanup.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: only the base class is disposed, because other managed objects
                // may already have been finalized.
                base.Dispose(false);
            }
        }
    }
}
