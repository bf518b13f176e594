/*
 * Hosts a grid of open items with a context menu, and hands all of its behaviour to a
 * BaseCurrencyOIListState object supplied through SetState. The designer code builds the grid
 * columns, the popup menu and an action list that ties the menu items to actions. Menu opening,
 * the two actions and the grid's cell-colour callback are each forwarded to that state object.
 * Until SetState has been called, every handler does nothing.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VInvoiceAllocation
{
  public class TVBaseCurrencyOIListFrame : ImageListUserControl
  {
    public VarCom10.TVPanel Panel_Aligner;
    public VarCom10.VStateGrid Grid;
    public VarCom10.TVTranslator VTranslator1;
    public VarCom10.TTntActionList ActionList1;
    public Burkovsky.Controls.TTntAction ShowAddressAction;
    public Burkovsky.Controls.TTntAction DetailAction;
    public ContextMenuStrip PopupMenu1;
    public ToolStripMenuItem Detail1;
    private VarCom10.VDataGridEditColumn Grid_column_0;
    /// <summary>
    /// Although numbered 23, this column is added to the grid second, between Grid_column_0 and
    /// Grid_column_1. It has an empty header and a width of 5.
    /// </summary>
    private VarCom10.VDataGridEditColumn Grid_column_23;
    private VarCom10.VDataGridEditColumn Grid_column_1;
    private VarCom10.VDataGridEditColumn Grid_column_2;
    private VarCom10.VDataGridEditColumn Grid_column_3;
    private VarCom10.VDataGridEditColumn Grid_column_4;
    private VarCom10.VDataGridEditColumn Grid_column_5;
    private VarCom10.VDataGridEditColumn Grid_column_6;
    private VarCom10.VDataGridEditColumn Grid_column_7;
    private VarCom10.VDataGridEditColumn Grid_column_8;
    private VarCom10.VDataGridEditColumn Grid_column_9;
    private VarCom10.VDataGridEditColumn Grid_column_10;
    private VarCom10.VDataGridEditColumn Grid_column_11;
    private VarCom10.VDataGridEditColumn Grid_column_12;
    private VarCom10.VDataGridEditColumn Grid_column_13;
    private VarCom10.VDataGridEditColumn Grid_column_14;
    private VarCom10.VDataGridEditColumn Grid_column_15;
    private VarCom10.VDataGridEditColumn Grid_column_16;
    private VarCom10.VDataGridEditColumn Grid_colPersonalAccType;
    private VarCom10.VDataGridEditColumn Grid_colCode;
    private VarCom10.VDataGridEditColumn Grid_colShortName;
    private VarCom10.VDataGridEditColumn Grid_colName;
    private VarCom10.VDataGridEditColumn Grid_colOrderNumber;
    private VarCom10.VDataGridEditColumn Grid_colDunningGrade;
    private VarCom10.VDataGridEditColumn Grid_colSequenceNo;
    private VarCom10.VDataGridEditColumn Grid_colIsInCorporateAccounts;
    private VarCom10.VDataGridEditColumn Grid_colTransactiondate;
    private VarCom10.VDataGridEditColumn Grid_colFinancialyear;
    private VarCom10.VDataGridEditColumn Grid_colCurSettlementAm;
    /// <summary>
    /// In the grid these two columns sit right after Grid_colName and before Grid_colOrderNumber,
    /// not in the order the fields are declared.
    /// </summary>
    private VarCom10.VDataGridEditColumn col_ControlaccountCode;
    private VarCom10.VDataGridEditColumn col_ControlaccountShortname;
    private ToolStripMenuItem Showaddress1;
    /// <summary>
    /// Stays null until SetState is called, so each event handler checks it first.
    /// </summary>
    protected BaseCurrencyOIListState mState;
    private IContainer components;
    
    public TVBaseCurrencyOIListFrame()
    {
        InitializeComponent();
    }
    
    public void SetState(BaseCurrencyOIListState state)
    {
        this.mState = state;
    }
    
    /// <summary>
    /// PopupMenu1 and ActionList1 are created with this.components, so disposing the container also
    /// disposes them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
          this.components.Dispose();
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// The hidden-column lists are loaded from resources. Grid_colCurSettlementAm is the only Fill
    /// column, so it takes the leftover width, down to a minimum of 50.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TVBaseCurrencyOIListFrame));
        this.Panel_Aligner = new VarCom10.TVPanel();
        this.Grid = new VarCom10.VStateGrid();
        this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_23 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_12 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_13 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_14 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_15 = new VarCom10.VDataGridEditColumn();
        this.Grid_column_16 = new VarCom10.VDataGridEditColumn();
        this.Grid_colPersonalAccType = new VarCom10.VDataGridEditColumn();
        this.Grid_colCode = new VarCom10.VDataGridEditColumn();
        this.Grid_colShortName = new VarCom10.VDataGridEditColumn();
        this.Grid_colName = new VarCom10.VDataGridEditColumn();
        this.Grid_colOrderNumber = new VarCom10.VDataGridEditColumn();
        this.Grid_colDunningGrade = new VarCom10.VDataGridEditColumn();
        this.Grid_colSequenceNo = new VarCom10.VDataGridEditColumn();
        this.Grid_colIsInCorporateAccounts = new VarCom10.VDataGridEditColumn();
        this.Grid_colTransactiondate = new VarCom10.VDataGridEditColumn();
        this.Grid_colFinancialyear = new VarCom10.VDataGridEditColumn();
        this.Grid_colCurSettlementAm = new VarCom10.VDataGridEditColumn();
        this.col_ControlaccountCode = new VarCom10.VDataGridEditColumn();
        this.col_ControlaccountShortname = new VarCom10.VDataGridEditColumn();
        this.PopupMenu1 = new ContextMenuStrip(this.components);
        this.Detail1 = new ToolStripMenuItem();
        this.Showaddress1 = new ToolStripMenuItem();
        this.VTranslator1 = new VarCom10.TVTranslator();
        this.ActionList1 = new VarCom10.TTntActionList(this.components);
        this.DetailAction = new Burkovsky.Controls.TTntAction();
        this.ShowAddressAction = new Burkovsky.Controls.TTntAction();
        this.Panel_Aligner.SuspendLayout();
        ((ISupportInitialize)this.Grid).BeginInit();
        this.PopupMenu1.SuspendLayout();
        ((ISupportInitialize)this.VTranslator1).BeginInit();
        ((ISupportInitialize)this.ActionList1).BeginInit();
        this.SuspendLayout();
        // 
        // Panel_Aligner
        // 
        this.ActionList1.SetAction(this.Panel_Aligner, null);
        this.Panel_Aligner.Controls.Add(this.Grid);
        this.Panel_Aligner.Dock = DockStyle.Fill;
        this.Panel_Aligner.Location = new Point(0, 0);
        this.Panel_Aligner.Name = "Panel_Aligner";
        this.Panel_Aligner.ShouldTranslate = true;
        this.Panel_Aligner.Size = new Size(796, 240);
        this.Panel_Aligner.TabIndex = 0;
        this.Panel_Aligner.Text = null;
        // 
        // Grid
        // 
        this.Grid.AdditionalExcelInfo = null;
        this.Grid.AdvanceOnEnter = true;
        alternatingStyle.BackColor = SystemColors.Info;
        alternatingStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Grid.AlternatingRowsDefaultCellStyle = alternatingStyle;
        this.Grid.BackgroundColor = SystemColors.Control;
        this.Grid.ColumnHeadersHeight = 35;
        this.Grid.ColumnHidden = ((StringCollection)(resources.GetObject("Grid.ColumnHidden")));
        this.Grid.ColumnHide = ((StringCollection)(resources.GetObject("Grid.ColumnHide")));
        this.Grid.Columns.AddRange(new DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_23,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5,
            this.Grid_column_6,
            this.Grid_column_7,
            this.Grid_column_8,
            this.Grid_column_9,
            this.Grid_column_10,
            this.Grid_column_11,
            this.Grid_column_12,
            this.Grid_column_13,
            this.Grid_column_14,
            this.Grid_column_15,
            this.Grid_column_16,
            this.Grid_colPersonalAccType,
            this.Grid_colCode,
            this.Grid_colShortName,
            this.Grid_colName,
            this.col_ControlaccountCode,
            this.col_ControlaccountShortname,
            this.Grid_colOrderNumber,
            this.Grid_colDunningGrade,
            this.Grid_colSequenceNo,
            this.Grid_colIsInCorporateAccounts,
            this.Grid_colTransactiondate,
            this.Grid_colFinancialyear,
            this.Grid_colCurSettlementAm});
        this.Grid.ContextMenuStrip = this.PopupMenu1;
        this.Grid.Dock = DockStyle.Fill;
        this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
        this.Grid.EditorMode = false;
        this.Grid.FixedCols = 0;
        this.Grid.GridImages = null;
        this.Grid.Location = new Point(0, 0);
        this.Grid.Name = "Grid";
        this.Grid.RowsCount = 1;
        this.Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Grid.RowTemplate.Height = 21;
        this.Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.Grid.ShowMaxMinDate = false;
        this.Grid.ShowZero = true;
        this.Grid.Size = new Size(796, 240);
        this.Grid.TabIndex = 0;
        this.Grid.VFixedColumns = 0;
        this.Grid.VRowSelection = false;
        this.Grid.OnGetCellColor += new OnGetCellColorEvent(this.GridGetCellColor);
        // 
        // Grid_column_0
        // 
        this.Grid_column_0.HeaderText = "Reference";
        this.Grid_column_0.Name = "Grid_column_0";
        this.Grid_column_0.Width = 60;
        // 
        // Grid_column_23
        // 
        this.Grid_column_23.HeaderText = "";
        this.Grid_column_23.Name = "Grid_column_23";
        this.Grid_column_23.Width = 5;
        // 
        // Grid_column_1
        // 
        this.Grid_column_1.HeaderText = "Document Date";
        this.Grid_column_1.Name = "Grid_column_1";
        this.Grid_column_1.Width = 64;
        // 
        // Grid_column_2
        // 
        this.Grid_column_2.HeaderText = "Due Date";
        this.Grid_column_2.Name = "Grid_column_2";
        this.Grid_column_2.Width = 64;
        // 
        // Grid_column_3
        // 
        this.Grid_column_3.HeaderText = "Days Overdue";
        this.Grid_column_3.Name = "Grid_column_3";
        this.Grid_column_3.Width = 47;
        // 
        // Grid_column_4
        // 
        this.Grid_column_4.HeaderText = "Type";
        this.Grid_column_4.Name = "Grid_column_4";
        this.Grid_column_4.Width = 47;
        // 
        // Grid_column_5
        // 
        this.Grid_column_5.HeaderText = "Description";
        this.Grid_column_5.Name = "Grid_column_5";
        this.Grid_column_5.Width = 63;
        // 
        // Grid_column_6
        // 
        this.Grid_column_6.HeaderText = "";
        this.Grid_column_6.Name = "Grid_column_6";
        this.Grid_column_6.Width = 30;
        // 
        // Grid_column_7
        // 
        this.Grid_column_7.HeaderText = "Original Amount";
        this.Grid_column_7.Name = "Grid_column_7";
        this.Grid_column_7.Width = 51;
        // 
        // Grid_column_8
        // 
        this.Grid_column_8.HeaderText = "Open Amount";
        this.Grid_column_8.Name = "Grid_column_8";
        this.Grid_column_8.Width = 51;
        // 
        // Grid_column_9
        // 
        this.Grid_column_9.HeaderText = "Settlement Amount";
        this.Grid_column_9.Name = "Grid_column_9";
        this.Grid_column_9.Width = 56;
        // 
        // Grid_column_10
        // 
        this.Grid_column_10.HeaderText = "%";
        this.Grid_column_10.Name = "Grid_column_10";
        this.Grid_column_10.Width = 16;
        // 
        // Grid_column_11
        // 
        this.Grid_column_11.HeaderText = "Settlement Discount";
        this.Grid_column_11.Name = "Grid_column_11";
        this.Grid_column_11.Width = 56;
        // 
        // Grid_column_12
        // 
        this.Grid_column_12.HeaderText = "L G";
        this.Grid_column_12.Name = "Grid_column_12";
        this.Grid_column_12.Width = 16;
        // 
        // Grid_column_13
        // 
        this.Grid_column_13.HeaderText = "Conversion Gain/Loss";
        this.Grid_column_13.Name = "Grid_column_13";
        this.Grid_column_13.Width = 56;
        // 
        // Grid_column_14
        // 
        this.Grid_column_14.HeaderText = "Remaining Amount";
        this.Grid_column_14.Name = "Grid_column_14";
        this.Grid_column_14.Width = 56;
        // 
        // Grid_column_15
        // 
        this.Grid_column_15.HeaderText = "Adj.";
        this.Grid_column_15.Name = "Grid_column_15";
        this.Grid_column_15.Width = 24;
        // 
        // Grid_column_16
        // 
        this.Grid_column_16.HeaderText = "Ok";
        this.Grid_column_16.Name = "Grid_column_16";
        this.Grid_column_16.Width = 64;
        // 
        // Grid_colPersonalAccType
        // 
        this.Grid_colPersonalAccType.HeaderText = "Type";
        this.Grid_colPersonalAccType.Name = "Grid_colPersonalAccType";
        this.Grid_colPersonalAccType.Width = 10;
        // 
        // Grid_colCode
        // 
        this.Grid_colCode.HeaderText = "Code";
        this.Grid_colCode.Name = "Grid_colCode";
        this.Grid_colCode.Width = 10;
        // 
        // Grid_colShortName
        // 
        this.Grid_colShortName.HeaderText = "Short Address";
        this.Grid_colShortName.Name = "Grid_colShortName";
        this.Grid_colShortName.Width = 10;
        // 
        // Grid_colName
        // 
        this.Grid_colName.HeaderText = "Name";
        this.Grid_colName.Name = "Grid_colName";
        this.Grid_colName.Width = 11;
        // 
        // Grid_colOrderNumber
        // 
        this.Grid_colOrderNumber.HeaderText = "Order Number";
        this.Grid_colOrderNumber.Name = "Grid_colOrderNumber";
        this.Grid_colOrderNumber.Width = 40;
        // 
        // Grid_colDunningGrade
        // 
        this.Grid_colDunningGrade.HeaderText = "Dunning Grade";
        this.Grid_colDunningGrade.Name = "Grid_colDunningGrade";
        this.Grid_colDunningGrade.Width = 45;
        // 
        // Grid_colSequenceNo
        // 
        this.Grid_colSequenceNo.HeaderText = "Sequence Number";
        this.Grid_colSequenceNo.Name = "Grid_colSequenceNo";
        this.Grid_colSequenceNo.Width = 37;
        // 
        // Grid_colIsInCorporateAccounts
        // 
        this.Grid_colIsInCorporateAccounts.HeaderText = "Is in Corporate Accounts";
        this.Grid_colIsInCorporateAccounts.Name = "Grid_colIsInCorporateAccounts";
        this.Grid_colIsInCorporateAccounts.Width = 64;
        // 
        // Grid_colTransactiondate
        // 
        this.Grid_colTransactiondate.HeaderText = "Transactiondate";
        this.Grid_colTransactiondate.Name = "Grid_colTransactiondate";
        this.Grid_colTransactiondate.Width = 64;
        // 
        // Grid_colFinancialyear
        // 
        this.Grid_colFinancialyear.HeaderText = "Financialyear";
        this.Grid_colFinancialyear.Name = "Grid_colFinancialyear";
        this.Grid_colFinancialyear.Width = 64;
        // 
        // col_ControlaccountCode
        // 
        this.col_ControlaccountCode.HeaderText = "Control Account Code";
        this.col_ControlaccountCode.Name = "col_ControlaccountCode";
        this.col_ControlaccountCode.Width = 64;
        // 
        // col_ControlaccountShortname
        // 
        this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
        this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
        this.col_ControlaccountShortname.Width = 64;
        // 
        // Grid_colCurSettlementAm
        // 
        this.Grid_colCurSettlementAm.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.Grid_colCurSettlementAm.HeaderText = "Current Settlement Amount";
        this.Grid_colCurSettlementAm.MinimumWidth = 50;
        this.Grid_colCurSettlementAm.Name = "Grid_colCurSettlementAm";
        // 
        // PopupMenu1
        // 
        this.PopupMenu1.Items.AddRange(new ToolStripItem[] {
            this.Detail1,
            this.Showaddress1});
        this.PopupMenu1.Name = "PopupMenu1";
        this.PopupMenu1.Size = new Size(158, 48);
        this.PopupMenu1.Opening += new CancelEventHandler(this.PopupMenu1Popup);
        // 
        // Detail1
        // 
        this.ActionList1.SetAction(this.Detail1, this.DetailAction);
        this.Detail1.ImageTransparentColor = Color.White;
        this.Detail1.Name = "Detail1";
        this.Detail1.Size = new Size(157, 22);
        this.Detail1.Text = "Detail";
        // 
        // Showaddress1
        // 
        this.ActionList1.SetAction(this.Showaddress1, this.ShowAddressAction);
        this.Showaddress1.ImageTransparentColor = Color.White;
        this.Showaddress1.Name = "Showaddress1";
        this.Showaddress1.Size = new Size(157, 22);
        this.Showaddress1.Text = "Show address";
        // 
        // VTranslator1
        // 
        this.VTranslator1.BackgroundImage = ((Image)(resources.GetObject("VTranslator1.BackgroundImage")));
        this.VTranslator1.BackgroundImageLayout = ImageLayout.Center;
        this.VTranslator1.BorderStyle = BorderStyle.FixedSingle;
        this.VTranslator1.DifferentParent = null;
        this.VTranslator1.Location = new Point(184, 48);
        this.VTranslator1.MaximumSize = new Size(26, 26);
        this.VTranslator1.MinimumSize = new Size(26, 26);
        this.VTranslator1.Module = "VBaseCurrencyOIListFrame";
        this.VTranslator1.Name = "VTranslator1";
        this.VTranslator1.ParentControl = this;
        this.VTranslator1.Size = new Size(26, 26);
        this.VTranslator1.TabIndex = 1;
        // 
        // ActionList1
        // 
        this.ActionList1.ActionImages = null;
        this.ActionList1.Actions.Add(this.ShowAddressAction);
        this.ActionList1.Actions.Add(this.DetailAction);
        this.ActionList1.BackgroundImage = ((Image)(resources.GetObject("ActionList1.BackgroundImage")));
        this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
        this.ActionList1.Location = new Point(248, 104);
        this.ActionList1.MaximumSize = new Size(26, 26);
        this.ActionList1.MinimumSize = new Size(26, 26);
        this.ActionList1.Name = "ActionList1";
        this.ActionList1.Size = new Size(26, 26);
        this.ActionList1.TabIndex = 2;
        this.ActionList1.Visible = false;
        // 
        // DetailAction
        // 
        this.DetailAction.Category = "";
        this.DetailAction.Checked = false;
        this.DetailAction.ID = "DetailAction";
        this.DetailAction.ShortcutKeys = Keys.None;
        this.DetailAction.Text = "Detail";
        this.DetailAction.ToolTipText = "";
        this.DetailAction.Execute += new EventHandler(this.DetailActionExecute);
        // 
        // ShowAddressAction
        // 
        this.ShowAddressAction.Category = "";
        this.ShowAddressAction.Checked = false;
        this.ShowAddressAction.ID = "ShowAddressAction";
        this.ShowAddressAction.ShortcutKeys = Keys.None;
        this.ShowAddressAction.Text = "Show address";
        this.ShowAddressAction.ToolTipText = "";
        this.ShowAddressAction.Execute += new EventHandler(this.ShowAddressActionExecute);
        // 
        // TVBaseCurrencyOIListFrame
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.Panel_Aligner);
        this.Controls.Add(this.VTranslator1);
        this.Controls.Add(this.ActionList1);
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Name = "TVBaseCurrencyOIListFrame";
        this.Size = new Size(796, 240);
        this.Panel_Aligner.ResumeLayout(false);
        ((ISupportInitialize)this.Grid).EndInit();
        this.PopupMenu1.ResumeLayout(false);
        ((ISupportInitialize)this.VTranslator1).EndInit();
        ((ISupportInitialize)this.ActionList1).EndInit();
        this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Refreshes the actions' state before the menu is shown. The event is never cancelled, so the
    /// menu always opens.
    /// </summary>
    private void PopupMenu1Popup(System.Object Sender, CancelEventArgs e)
    {
        if (this.mState != null)
          this.mState.UpdateActions();
    }
    
    /// <summary>
    /// Reached from the Detail menu item through ActionList1's binding to DetailAction.
    /// </summary>
    private void DetailActionExecute(System.Object Sender, EventArgs e)
    {
        if (this.mState != null)
          this.mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
    }
    
    private void ShowAddressActionExecute(object Sender, EventArgs e)
    {
        if (this.mState != null)
          this.mState.ShowAddress();
    }
    
    /// <summary>
    /// ABrush is passed by reference so the state can replace the pen. AState and aFont are
    /// ignored, and the column and row are passed to the state in swapped order.
    /// </summary>
    private void GridGetCellColor(object Sender, int ACol, int ARow, 
                                  DataGridViewElementStates AState, ref Pen ABrush, 
                                  ref Font aFont)
    {
        if (this.mState != null)
          this.mState.GetCellColor(ref ABrush, ACol, ARow);
    }
  }
}
