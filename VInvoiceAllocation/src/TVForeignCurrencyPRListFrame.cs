/*
 * Builds a Windows Forms list panel: a 24-column grid docked in a panel, a two-item context menu
 * bound through an action list to the Detail and Show address actions, and a translator control
 * for the module. InitializeComponent creates and wires everything inside the constructor. After
 * that, the grid checkbox event, the menu Opening event and the two action Execute events are the
 * only entry points. Each of them forwards to the ForeignCurrencyPRListState held in mState, so
 * SetState must run before user input has any effect. Disposal releases the components container
 * and then the base control.
 */
namespace VInvoiceAllocation
{
  /// <summary>
  /// Panel that shows the grid and forwards every user action to the state object set by SetState;
  /// it holds no logic of its own.
  /// </summary>
  public class TVForeignCurrencyPRListFrame : VarCom10.ImageListUserControl
  {
    public VarCom10.TVPanel Panel_Aligner;
    public VarCom10.VStateGrid Grid;
    public VarCom10.TVTranslator VTranslator1;
    public System.Windows.Forms.ContextMenuStrip PopupMenu1;
    public System.Windows.Forms.ToolStripMenuItem Detail1;
    public System.Windows.Forms.ToolStripMenuItem Showaddress1;
    public VarCom10.TTntActionList ActionList1;
    public Burkovsky.Controls.TTntAction ShowAddressAction;
    private VarCom10.VDataGridEditColumn Grid_column_0;
    private VarCom10.VDataGridEditColumn Grid_column_1;
    private VarCom10.VDataGridEditColumn Grid_column_2;
    private VarCom10.VDataGridEditColumn Grid_column_3;
    private VarCom10.VDataGridEditColumn Grid_column_4;
    private VarCom10.VDataGridEditColumn Grid_column_5;
    public VarCom10.VDataGridEditColumn Grid_column_6;
    public VarCom10.VDataGridEditColumn Grid_column_7;
    private VarCom10.VDataGridEditColumn Grid_column_8;
    private VarCom10.VDataGridEditColumn Grid_column_9;
    private VarCom10.VDataGridEditColumn Grid_column_10;
    private VarCom10.VDataGridEditColumn Grid_column_11;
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
    private VarCom10.VDataGridEditColumn col_ControlaccountCode;
    private VarCom10.VDataGridEditColumn col_ControlaccountShortname;
    public Burkovsky.Controls.TTntAction DetailAction;
    /// <summary>
    /// Null until SetState is called; every handler checks it, so actions taken before then do
    /// nothing.
    /// </summary>
    protected VInvoiceAllocation.ForeignCurrencyPRListState mState;
    /// <summary>
    /// Owns PopupMenu1 and ActionList1, which are created with it as their container;
    /// DisposeComponents releases them through it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    public TVForeignCurrencyPRListFrame()
      : base()
    {
      // Stays false if InitializeComponent throws, which is what the finally block tests.
      bool initialized = false;
      try
      {
        InitializeComponent();
        initialized = true;
      }
      finally
      {
        if ((initialized == false))
        {
          // If InitializeComponent throws, the half-built control is disposed here so its created
          // components are released before the exception leaves the constructor.
          base.Dispose(true);
        };
      };
    }

    /// <summary>
    /// Pass null to detach the panel; the handlers then ignore user actions.
    /// </summary>
    public void SetState(VInvoiceAllocation.ForeignCurrencyPRListState state)
    {
      this.mState = state;
    }

    /// <summary>
    /// Called only from Dispose(true); the child controls in Controls are left to the base class to
    /// dispose.
    /// </summary>
    void DisposeComponents()
    {
      if ((this.components != null))
      {
        System.IDisposable disposable = this.components;
        if (disposable != null)
        {
          disposable.Dispose();
        };
      };
    }

    /// <summary>
    /// Layout and ISupportInitialize are suspended while properties are set and resumed at the end.
    /// The columns display in gridColumnsArray order, not field order, so the two control account
    /// columns come right after Name. The Financialyear column fills the leftover width with a
    /// 50-pixel minimum, and the hidden-column lists load from the resource file. The grid
    /// checkbox, menu Opening and action Execute events are wired here to this class's handlers.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = null;
      System.ComponentModel.ComponentResourceManager resources = null;
      System.Windows.Forms.DataGridViewColumn[] gridColumnsArray = null;
      System.Windows.Forms.ToolStripItem[] popupMenu1Items = null;
      this.components = new System.ComponentModel.Container();
      dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      resources = new System.ComponentModel.ComponentResourceManager(typeof(VInvoiceAllocation.TVForeignCurrencyPRListFrame));
      this.Panel_Aligner = new VarCom10.TVPanel();
      this.Grid = new VarCom10.VStateGrid();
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
      this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
      this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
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
      this.col_ControlaccountCode = new VarCom10.VDataGridEditColumn();
      this.col_ControlaccountShortname = new VarCom10.VDataGridEditColumn();
      this.PopupMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Showaddress1 = new System.Windows.Forms.ToolStripMenuItem();
      this.VTranslator1 = new VarCom10.TVTranslator();
      this.ActionList1 = new VarCom10.TTntActionList(this.components);
      this.DetailAction = new Burkovsky.Controls.TTntAction();
      this.ShowAddressAction = new Burkovsky.Controls.TTntAction();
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
      this.Panel_Aligner.Controls.Add(this.Grid);
      this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
      this.Panel_Aligner.Name = "Panel_Aligner";
      this.Panel_Aligner.ShouldTranslate = true;
      this.Panel_Aligner.Size = new System.Drawing.Size(796, 537);
      this.Panel_Aligner.TabIndex = 0;
      this.Panel_Aligner.Text = null;
      // 
      // Grid
      // 
      this.Grid.AdditionalExcelInfo = null;
      this.Grid.AdvanceOnEnter = false;
      dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Info;
      dataGridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.Grid.ColumnHeadersHeight = 35;
      this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
      this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
      gridColumnsArray = new System.Windows.Forms.DataGridViewColumn[] {
    this.Grid_column_0,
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
    this.Grid_colFinancialyear};
      this.Grid.Columns.AddRange(gridColumnsArray);
      this.Grid.ContextMenuStrip = this.PopupMenu1;
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.Grid.EditorMode = false;
      this.Grid.FixedCols = 0;
      this.Grid.GridImages = null;
      this.Grid.Location = new System.Drawing.Point(0, 0);
      this.Grid.Name = "Grid";
      this.Grid.RowsCount = 1;
      this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Grid.RowTemplate.Height = 21;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid.ShowMaxMinDate = false;
      this.Grid.ShowZero = false;
      this.Grid.Size = new System.Drawing.Size(796, 537);
      this.Grid.TabIndex = 1;
      this.Grid.VFixedColumns = 0;
      this.Grid.VRowSelection = false;
      this.Grid.OnCheckBoxClick += new VarCom10.OnCheckBoxClickEvent(this.GridCheckBoxMouseUp);
      // 
      // Grid_column_0
      // 
      this.Grid_column_0.HeaderText = "Reference";
      this.Grid_column_0.Name = "Grid_column_0";
      this.Grid_column_0.Width = 60;
      // 
      // Grid_column_1
      // 
      this.Grid_column_1.HeaderText = "Document Date";
      this.Grid_column_1.Name = "Grid_column_1";
      this.Grid_column_1.Width = 64;
      // 
      // Grid_column_2
      // 
      this.Grid_column_2.HeaderText = "Value Date";
      this.Grid_column_2.Name = "Grid_column_2";
      this.Grid_column_2.Width = 64;
      // 
      // Grid_column_3
      // 
      this.Grid_column_3.HeaderText = "Type";
      this.Grid_column_3.Name = "Grid_column_3";
      this.Grid_column_3.Width = 94;
      // 
      // Grid_column_4
      // 
      this.Grid_column_4.HeaderText = "Description";
      this.Grid_column_4.Name = "Grid_column_4";
      this.Grid_column_4.Width = 63;
      // 
      // Grid_column_5
      // 
      this.Grid_column_5.HeaderText = "";
      this.Grid_column_5.Name = "Grid_column_5";
      this.Grid_column_5.Width = 30;
      // 
      // Grid_column_6
      // 
      this.Grid_column_6.HeaderText = "Original Amount";
      this.Grid_column_6.Name = "Grid_column_6";
      this.Grid_column_6.Width = 51;
      // 
      // Grid_column_7
      // 
      this.Grid_column_7.HeaderText = "Open Amount";
      this.Grid_column_7.Name = "Grid_column_7";
      this.Grid_column_7.Width = 51;
      // 
      // Grid_column_8
      // 
      this.Grid_column_8.HeaderText = "Conversion Rate";
      this.Grid_column_8.Name = "Grid_column_8";
      this.Grid_column_8.Width = 200;
      // 
      // Grid_column_9
      // 
      this.Grid_column_9.HeaderText = "Remaining Amount";
      this.Grid_column_9.Name = "Grid_column_9";
      this.Grid_column_9.Width = 56;
      // 
      // Grid_column_10
      // 
      this.Grid_column_10.HeaderText = "Adj.";
      this.Grid_column_10.Name = "Grid_column_10";
      this.Grid_column_10.Width = 24;
      // 
      // Grid_column_11
      // 
      this.Grid_column_11.HeaderText = "Ok";
      this.Grid_column_11.Name = "Grid_column_11";
      this.Grid_column_11.Width = 64;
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
      this.Grid_colFinancialyear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Grid_colFinancialyear.HeaderText = "Financialyear";
      this.Grid_colFinancialyear.MinimumWidth = 50;
      this.Grid_colFinancialyear.Name = "Grid_colFinancialyear";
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
      // PopupMenu1
      // 
      popupMenu1Items = new System.Windows.Forms.ToolStripItem[] {
    this.Detail1,
    this.Showaddress1};
      this.PopupMenu1.Items.AddRange(popupMenu1Items);
      this.PopupMenu1.Name = "PopupMenu1";
      this.PopupMenu1.Size = new System.Drawing.Size(158, 48);
      this.PopupMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.PopupMenu1Popup);
      // 
      // Detail1
      // 
      this.ActionList1.SetAction(this.Detail1, this.DetailAction);
      this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
      this.Detail1.Name = "Detail1";
      this.Detail1.Size = new System.Drawing.Size(157, 22);
      this.Detail1.Text = "Detail";
      // 
      // Showaddress1
      // 
      this.ActionList1.SetAction(this.Showaddress1, this.ShowAddressAction);
      this.Showaddress1.ImageTransparentColor = System.Drawing.Color.White;
      this.Showaddress1.Name = "Showaddress1";
      this.Showaddress1.Size = new System.Drawing.Size(157, 22);
      this.Showaddress1.Text = "Show address";
      // 
      // VTranslator1
      // 
      this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
      this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.VTranslator1.DifferentParent = null;
      this.VTranslator1.Location = new System.Drawing.Point(184, 48);
      this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
      this.VTranslator1.Module = "VForeignCurrencyPRListFrame";
      this.VTranslator1.Name = "VTranslator1";
      this.VTranslator1.ParentControl = this;
      this.VTranslator1.Size = new System.Drawing.Size(26, 26);
      this.VTranslator1.TabIndex = 1;
      // 
      // ActionList1
      // 
      this.ActionList1.ActionImages = null;
      this.ActionList1.Actions.Add(this.DetailAction);
      this.ActionList1.Actions.Add(this.ShowAddressAction);
      this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
      this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.ActionList1.Location = new System.Drawing.Point(248, 104);
      this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
      this.ActionList1.Name = "ActionList1";
      this.ActionList1.Size = new System.Drawing.Size(26, 26);
      this.ActionList1.TabIndex = 2;
      this.ActionList1.Visible = false;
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
      // ShowAddressAction
      // 
      this.ShowAddressAction.Category = "";
      this.ShowAddressAction.Checked = false;
      this.ShowAddressAction.ID = "ShowAddressAction";
      this.ShowAddressAction.ShortcutKeys = System.Windows.Forms.Keys.None;
      this.ShowAddressAction.Text = "Show address";
      this.ShowAddressAction.ToolTipText = "";
      this.ShowAddressAction.Execute += new System.EventHandler(this.ShowAddressActionExecute);
      // 
      // TVForeignCurrencyPRListFrame
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Panel_Aligner);
      this.Controls.Add(this.VTranslator1);
      this.Controls.Add(this.ActionList1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TVForeignCurrencyPRListFrame";
      this.Size = new System.Drawing.Size(796, 537);
      this.Panel_Aligner.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.PopupMenu1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Bound to the Detail menu item through ActionList1.SetAction.
    /// </summary>
    private void DetailActionExecute(object Sender, System.EventArgs e)
    {
      if ((this.mState != null))
      {
        // Opening an item's detail moves the state on to its next state.
        this.mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
      };
    }

    /// <summary>
    /// Bound to the Show address menu item; the state does the work.
    /// </summary>
    private void ShowAddressActionExecute(object Sender, System.EventArgs e)
    {
      if ((this.mState != null))
      {
        this.mState.ShowAddress();
      };
    }

    /// <summary>
    /// Runs as the context menu opens so the state can refresh the Detail and Show address actions
    /// before they are shown.
    /// </summary>
    private void PopupMenu1Popup(object Sender, System.ComponentModel.CancelEventArgs e)
    {
      if ((this.mState != null))
      {
        this.mState.UpdateActions();
      };
    }

    /// <summary>
    /// Forwards the clicked checkbox's column, row and new checked value to the state object.
    /// </summary>
    private void GridCheckBoxMouseUp(object Sender, int ACol, int ARow, bool State)
    {
      if ((this.mState != null))
      {
        this.mState.DoCheckBox(ACol, ARow, State);
      };
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
    {
      // Owned components are disposed only on an explicit Dispose; the finally makes sure the base
      // class is disposed even if that throws.
      if (disposing)
      {
        try
        {
          this.DisposeComponents();
        }
        finally
        {
          base.Dispose(disposing);
        };
      }
      else
      {
        // A finalizer call (disposing false) skips the components container and disposes only the
        // base.
        base.Dispose(disposing);
      };
    }
  }
};
