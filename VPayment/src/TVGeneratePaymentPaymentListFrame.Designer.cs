namespace VPayment
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Windows.Forms.VisualStyles;
  using VarCom10;

  /// <summary>
  /// Description of TGeneratePaymentPaymentListFrame.
  /// </summary>
  public partial class TVGeneratePaymentPaymentListFrame : ImageListUserControl
  {
    /// <summary>
    /// Dispose of the component. 
    /// </summary>
    protected override void Dispose(bool aDisposing)
    {
      if (aDisposing) {
        try {
          if (components != null) {
            IDisposable iDisposeComponent;
            if ((iDisposeComponent = (IDisposable)(components)) != null) {
              iDisposeComponent.Dispose();
            }
          }
        }
        finally {
          base.Dispose(aDisposing);
        }
      } else {
        base.Dispose(aDisposing);
      }
    }

    public TVPanel Panel_Aligner;
    public VWE.Framework.Base.Controls.DBGrid Grid;
    public TTntActionList ActionList1;
    public Burkovsky.Controls.TTntAction NewAction;
    public Burkovsky.Controls.TTntAction DeleteAction;
    public Burkovsky.Controls.TTntAction DetailAction;
    public Burkovsky.Controls.TTntAction AddOpenItemsAction;
    public Burkovsky.Controls.TTntAction AddPersonalAcountAction;
    public Burkovsky.Controls.TTntAction SetStopToAllAction;
    public Burkovsky.Controls.TTntAction SetNoStopToAllAction;
    public Burkovsky.Controls.TTntAction SetReverseStopToAllAction;
    public Burkovsky.Controls.TTntAction SetStopToAllBAAction;
    public Burkovsky.Controls.TTntAction SetNoStopToAllBAAction;
    public Burkovsky.Controls.TTntAction SetReverseStopToAllBAAction;
    public Burkovsky.Controls.TTntAction SetStopToErrorsAction;
    public VWE.Framework.Base.Controls.DBGridDefaultMenuStrip TablePopupMenu;
    public ToolStripMenuItem AddOpenItem1;
    public ToolStripMenuItem AddPersonalAcountAction1;
    public ToolStripMenuItem SetStopToAll1;
    public ToolStripMenuItem SetNoStopToAll1;
    public ToolStripSeparator N1;
    public ToolStripMenuItem SetReverseStopToAll1;
    public ToolStripMenuItem SetStopToAllBA1;
    public ToolStripMenuItem SetNoStopToAllBA1;
    public ToolStripSeparator N2;
    public ToolStripMenuItem SetReverseStopToAllBA1;
    public ToolStripMenuItem SetStopToErrors1;
    public TVTranslator Translator;
    public TVObjectDetails CustomerObjectDetails;
    public TVObjectDetails SupplierObjectDetails;
    private VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn Grid_colBankaccountcode;
    private DataGridViewTextBoxColumn Grid_colBankaccountshortname;
        private DataGridViewTextBoxColumn Grid_colFactoringPersonalAccountCode;
        private DataGridViewTextBoxColumn Grid_colFactoringPersonalAccountShortAddress;
        private DataGridViewTextBoxColumn Grid_colNumberAtFactoringCompany;
        private DataGridViewTextBoxColumn Grid_column_0;
    private DataGridViewTextBoxColumn Grid_colCorpAccountName;
    private DataGridViewTextBoxColumn Grid_colCorpAccountCode;
    private DataGridViewTextBoxColumn Grid_column_1;
    private DataGridViewTextBoxColumn Grid_colName;
    private DataGridViewTextBoxColumn Grid_colAddress;
    private DataGridViewTextBoxColumn Grid_colPostcode;
    private DataGridViewTextBoxColumn Grid_colPostofficebox;
    private DataGridViewTextBoxColumn Grid_colPostcodePostoffbox;
    private DataGridViewTextBoxColumn Grid_colTown;
    private DataGridViewTextBoxColumn col_ControlaccountCode;
    private DataGridViewTextBoxColumn col_ControlaccountShortname;
    private DataGridViewTextBoxColumn Grid_column_2;
    private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_3;
    private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_colRate;
    private DataGridViewTextBoxColumn Grid_colBasCurrency;
    private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_colBaseAmount;
    private DataGridViewComboBoxColumn Grid_column_5;
    private VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn Grid_PersonalAccountBankdAdr;
    private DataGridViewTextBoxColumn Grid_colPostChequeAccount;
    private VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn Grid_colBankSortingCode;
    private DataGridViewTextBoxColumn Grid_column_7;
    private DataGridViewTextBoxColumn Grid_column_16;
    private DataGridViewTextBoxColumn Grid_column_15;
    private DataGridViewTextBoxColumn Grid_column_6;
    private DataGridViewTextBoxColumn Grid_colMemberNumber;
    private DataGridViewTextBoxColumn Grid_colESRNumber;
    private DataGridViewTextBoxColumn Grid_SepaMandate;
    private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_SepaMandateDate;
    private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_SepaLastUsage;
    private DataGridViewCheckBoxColumn Grid_BasicDirectDebit;
    private DataGridViewCheckBoxColumn Grid_OneOffDirectDebit;
    private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_colDueDate;
    private DataGridViewTextBoxColumn Grid_colBillnumber;
    private DataGridViewTextBoxColumn Grid_colOpenItemStatus;
    private DataGridViewCheckBoxColumn Grid_colZ5A;
    private DataGridViewCheckBoxColumn Grid_colPost;
    private DataGridViewCheckBoxColumn Grid_colIsPosted;
    private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_colExecuteDate;
    private DataGridViewCheckBoxColumn Grid_colStop;
    private DataGridViewCheckBoxColumn Grid_colRemove;
    private DataGridViewCheckBoxColumn Grid_column_9;
    private DataGridViewTextBoxColumn Grid_column_4;
    private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_ValidUntil;
    private DataGridViewCheckBoxColumn Grid_colSplitPayment;
    private DataGridViewTextBoxColumn Grid_colTaxNumber;
    private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_colSplitPaymentVAT;
    public System.Windows.Forms.ImageList VImageList1;
    protected GeneratePaymentPaymentListState mState;


    #region Windows Forms Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
            
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVGeneratePaymentPaymentListFrame));
            Panel_Aligner = new TVPanel();
            Grid = new VWE.Framework.Base.Controls.DBGrid();
            Grid_colBankaccountcode = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_colFactoringPersonalAccountCode = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_colFactoringPersonalAccountShortAddress = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_colNumberAtFactoringCompany = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_colBankaccountshortname = new DataGridViewTextBoxColumn();
            Grid_column_0 = new DataGridViewTextBoxColumn();
            Grid_colCorpAccountName = new DataGridViewTextBoxColumn();
            Grid_colCorpAccountCode = new DataGridViewTextBoxColumn();
            Grid_column_1 = new DataGridViewTextBoxColumn();
            Grid_colName = new DataGridViewTextBoxColumn();
            Grid_colAddress = new DataGridViewTextBoxColumn();
            Grid_colPostcode = new DataGridViewTextBoxColumn();
            Grid_colPostofficebox = new DataGridViewTextBoxColumn();
            Grid_colPostcodePostoffbox = new DataGridViewTextBoxColumn();
            Grid_colTown = new DataGridViewTextBoxColumn();
            col_ControlaccountCode = new DataGridViewTextBoxColumn();
            col_ControlaccountShortname = new DataGridViewTextBoxColumn();
            Grid_column_2 = new DataGridViewTextBoxColumn();
            Grid_column_3 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            Grid_colRate = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            Grid_colBasCurrency = new DataGridViewTextBoxColumn();
            Grid_colBaseAmount = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            Grid_column_5 = new DataGridViewComboBoxColumn();
            Grid_PersonalAccountBankdAdr = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_colPostChequeAccount = new DataGridViewTextBoxColumn();
            Grid_colBankSortingCode = new VWE.Framework.Base.Controls.DBGridViewTextBoxDetailColumn();
            Grid_column_7 = new DataGridViewTextBoxColumn();
            Grid_column_16 = new DataGridViewTextBoxColumn();
            Grid_column_15 = new DataGridViewTextBoxColumn();
            Grid_column_6 = new DataGridViewTextBoxColumn();
            Grid_colMemberNumber = new DataGridViewTextBoxColumn();
            Grid_colESRNumber = new DataGridViewTextBoxColumn();
            Grid_SepaMandate = new DataGridViewTextBoxColumn();
            Grid_SepaMandateDate = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            Grid_SepaLastUsage = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            Grid_BasicDirectDebit = new DataGridViewCheckBoxColumn();
            Grid_OneOffDirectDebit = new DataGridViewCheckBoxColumn();
            Grid_colDueDate = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            Grid_colBillnumber = new DataGridViewTextBoxColumn();
            Grid_colOpenItemStatus = new DataGridViewTextBoxColumn();
            Grid_colZ5A = new DataGridViewCheckBoxColumn();
            Grid_colPost = new DataGridViewCheckBoxColumn();
            Grid_colIsPosted = new DataGridViewCheckBoxColumn();
            Grid_colExecuteDate = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            Grid_colStop = new DataGridViewCheckBoxColumn();
            Grid_colRemove = new DataGridViewCheckBoxColumn();
            Grid_column_9 = new DataGridViewCheckBoxColumn();
            Grid_column_4 = new DataGridViewTextBoxColumn();
            Grid_ValidUntil = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            Grid_colSplitPayment = new DataGridViewCheckBoxColumn();
            Grid_colSplitPaymentVAT = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            Grid_colTaxNumber = new DataGridViewTextBoxColumn();
            TablePopupMenu = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip(components);
            AddOpenItem1 = new ToolStripMenuItem();
            AddPersonalAcountAction1 = new ToolStripMenuItem();
            SetStopToAll1 = new ToolStripMenuItem();
            SetNoStopToAll1 = new ToolStripMenuItem();
            N1 = new ToolStripSeparator();
            SetReverseStopToAll1 = new ToolStripMenuItem();
            SetStopToAllBA1 = new ToolStripMenuItem();
            SetNoStopToAllBA1 = new ToolStripMenuItem();
            N2 = new ToolStripSeparator();
            SetReverseStopToAllBA1 = new ToolStripMenuItem();
            SetStopToErrors1 = new ToolStripMenuItem();
            ActionList1 = new TTntActionList(components);
            NewAction = new Burkovsky.Controls.TTntAction();
            DetailAction = new Burkovsky.Controls.TTntAction();
            DeleteAction = new Burkovsky.Controls.TTntAction();
            AddOpenItemsAction = new Burkovsky.Controls.TTntAction();
            AddPersonalAcountAction = new Burkovsky.Controls.TTntAction();
            SetStopToAllAction = new Burkovsky.Controls.TTntAction();
            SetNoStopToAllAction = new Burkovsky.Controls.TTntAction();
            SetReverseStopToAllAction = new Burkovsky.Controls.TTntAction();
            SetStopToAllBAAction = new Burkovsky.Controls.TTntAction();
            SetNoStopToAllBAAction = new Burkovsky.Controls.TTntAction();
            SetReverseStopToAllBAAction = new Burkovsky.Controls.TTntAction();
            SetStopToErrorsAction = new Burkovsky.Controls.TTntAction();
            VImageList1 = new System.Windows.Forms.ImageList(components);
            Translator = new TVTranslator();
            CustomerObjectDetails = new TVObjectDetails();
            SupplierObjectDetails = new TVObjectDetails();
            Panel_Aligner.SuspendLayout();
            ((ISupportInitialize)(Grid)).BeginInit();
            TablePopupMenu.SuspendLayout();
            ((ISupportInitialize)(ActionList1)).BeginInit();
            ((ISupportInitialize)(Translator)).BeginInit();
            SuspendLayout();
            // 
            // Panel_Aligner
            // 
            ActionList1.SetAction(Panel_Aligner, null);
            Panel_Aligner.Caption = null;
            Panel_Aligner.Controls.Add(Grid);
            Panel_Aligner.Dock = DockStyle.Fill;
            Panel_Aligner.Location = new Point(0, 0);
            Panel_Aligner.Name = "Panel_Aligner";
            Panel_Aligner.ShouldTranslate = true;
            Panel_Aligner.Size = new Size(820, 468);
            Panel_Aligner.TabIndex = 0;
            Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            Grid.AdditionalExcelInfo = null;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = SystemColors.Info;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
            Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            Grid.BackgroundColor = SystemColors.Control;
            Grid.CanSaveSettings = false;
            Grid.ColumnHeadersHeight = 35;
            Grid.Columns.AddRange(new DataGridViewColumn[]
            {
        this.Grid_colBankaccountcode,
              this.Grid_colBankaccountshortname,
         Grid_column_0,
        Grid_colCorpAccountName,
        Grid_colCorpAccountCode,
        Grid_column_1,
        Grid_colName,
        Grid_colAddress,
        Grid_colPostcode,
        Grid_colPostofficebox,
        Grid_colPostcodePostoffbox,
        Grid_colTown,
        col_ControlaccountCode,
        col_ControlaccountShortname,
        Grid_column_2,
        Grid_column_3,
        Grid_colRate,
        Grid_colBasCurrency,
        Grid_colBaseAmount,
        Grid_column_5,
        Grid_PersonalAccountBankdAdr,
        Grid_colPostChequeAccount,
        Grid_colBankSortingCode,
        Grid_column_7,
        Grid_column_16,
        Grid_column_15,
        Grid_column_6,
        Grid_colMemberNumber,
        Grid_colESRNumber,
        Grid_SepaMandate,
        Grid_SepaMandateDate,
        Grid_SepaLastUsage,
        Grid_BasicDirectDebit,
        Grid_OneOffDirectDebit,
        Grid_colDueDate,
        Grid_colBillnumber,
        Grid_colOpenItemStatus,
        Grid_colZ5A,
        Grid_colPost,
        Grid_colIsPosted,
        Grid_colExecuteDate,
        Grid_colStop,
        Grid_colRemove,
        Grid_column_9,
                Grid_colFactoringPersonalAccountCode,
                Grid_colFactoringPersonalAccountShortAddress,
                Grid_colNumberAtFactoringCompany,
                Grid_column_4,
        Grid_ValidUntil,
        Grid_colSplitPayment,
        Grid_colSplitPaymentVAT,
        Grid_colTaxNumber});
            Grid.ContextMenuStrip = TablePopupMenu;
            Grid.DetailHandled = false;
            Grid.Dock = DockStyle.Fill;
            Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            Grid.EnterPressed = false;
            Grid.IsUsedByMA = false;
            Grid.Location = new Point(0, 0);
            Grid.Name = "Grid";
            Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25F);
            Grid.RowTemplate.Height = 21;
            Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Grid.Size = new Size(820, 468);
            Grid.TabIndex = 0;
            Grid.VirtualMode = true;
            Grid.IsUsedByMA = true;
            Grid.CellIsEditable += new DataGridViewCellCancelEventHandler(this.Grid_CellIsEditable);
            Grid.CellDetails += new VWE.Framework.Base.Controls.CellDetailsEventHandler(this.Grid_CellDetails);
            Grid.CellCheckboxClick += new VWE.Framework.Base.Controls.CellCheckboxClickHandler(this.Grid_CellCheckboxClick);
            Grid.NeedSettingsInfo += new VWE.Framework.Base.Controls.DBGridSaveSettingsHandler(this.Grid_NeedSettingsInfo);
            Grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            Grid.CellValidated += new DataGridViewCellEventHandler(this.Grid_CellValidated);
            Grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.Grid_CellValidating);
            Grid.CellValueChanged += new DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            Grid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Grid_CellValueNeeded);
            Grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.Grid_ColumnHeaderMouseClick);
            Grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.Grid_EditingControlShowing);
            // 
            // Grid_colBankaccountcode
            //
            this.Grid_colBankaccountcode.HeaderText = "Bank Account Code";
            this.Grid_colBankaccountcode.Name = "Grid_colBankaccountcode";
            this.Grid_colBankaccountcode.Resizable = DataGridViewTriState.True;
            this.Grid_colBankaccountcode.Width = 90;
            // 
            // Grid_colFactoringPersonalAccountCode 
            //
            this.Grid_colFactoringPersonalAccountCode.HeaderText = "Factoring Personal Account Code";
            this.Grid_colFactoringPersonalAccountCode.Name = "Grid_colFactoringPersonalAccountCode";
            this.Grid_colFactoringPersonalAccountCode.Resizable = DataGridViewTriState.True;
            this.Grid_colFactoringPersonalAccountCode.Width = 90;
            // 
            // Grid_colFactoringPersonalAccountShortAddress
            //
            this.Grid_colFactoringPersonalAccountShortAddress.HeaderText = "Factoring Personal Account Shortaddress";
            this.Grid_colFactoringPersonalAccountShortAddress.Name = "Grid_colFactoringPersonalAccountShortAddress";
            this.Grid_colFactoringPersonalAccountShortAddress.Resizable = DataGridViewTriState.True;
            this.Grid_colFactoringPersonalAccountShortAddress.Width = 90;
            // 
            // Grid_colNumberAtFactoringCompany
            //
            this.Grid_colNumberAtFactoringCompany.HeaderText = "Number At Factoring Company";
            this.Grid_colNumberAtFactoringCompany.Name = "Grid_colNumberAtFactoringCompany";
            this.Grid_colNumberAtFactoringCompany.Resizable = DataGridViewTriState.True;
            this.Grid_colNumberAtFactoringCompany.Width = 90;
            // 
            // Grid_colBankaccountshortname
            // 
            Grid_colBankaccountshortname.HeaderText = "Bank Account Shortname";
            Grid_colBankaccountshortname.Name = "Grid_colBankaccountshortname";
            Grid_colBankaccountshortname.Resizable = DataGridViewTriState.True;
            Grid_colBankaccountshortname.Width = 90;
            // 
            // Grid_column_0
            // 
            Grid_column_0.HeaderText = "Supplier";
            Grid_column_0.Name = "Grid_column_0";
            Grid_column_0.Resizable = DataGridViewTriState.True;
            Grid_column_0.Width = 90;
            // 
            // Grid_colCorpAccountName
            // 
            Grid_colCorpAccountName.HeaderText = "Corporate Account Name";
            Grid_colCorpAccountName.Name = "Grid_colCorpAccountName";
            Grid_colCorpAccountName.Resizable = DataGridViewTriState.True;
            Grid_colCorpAccountName.Width = 90;
            // 
            // Grid_colCorpAccountCode
            // 
            Grid_colCorpAccountCode.HeaderText = "Corporate Account Code";
            Grid_colCorpAccountCode.Name = "Grid_colCorpAccountCode";
            Grid_colCorpAccountCode.Resizable = DataGridViewTriState.True;
            Grid_colCorpAccountCode.Width = 90;
            // 
            // Grid_column_1
            // 
            Grid_column_1.HeaderText = "Short Address";
            Grid_column_1.Name = "Grid_column_1";
            Grid_column_1.Resizable = DataGridViewTriState.True;
            Grid_column_1.Width = 90;
            // 
            // Grid_colName
            // 
            Grid_colName.HeaderText = "Name";
            Grid_colName.Name = "Grid_colName";
            Grid_colName.Resizable = DataGridViewTriState.True;
            Grid_colName.Width = 90;
            // 
            // Grid_colAddress
            // 
            Grid_colAddress.HeaderText = "Address";
            Grid_colAddress.Name = "Grid_colAddress";
            Grid_colAddress.Resizable = DataGridViewTriState.True;
            Grid_colAddress.Width = 90;
            // 
            // Grid_colPostcode
            // 
            Grid_colPostcode.HeaderText = "Postcode";
            Grid_colPostcode.Name = "Grid_colPostcode";
            Grid_colPostcode.Resizable = DataGridViewTriState.True;
            Grid_colPostcode.Width = 90;
            // 
            // Grid_colPostofficebox
            // 
            Grid_colPostofficebox.HeaderText = "Postofficebox";
            Grid_colPostofficebox.Name = "Grid_colPostofficebox";
            Grid_colPostofficebox.Resizable = DataGridViewTriState.True;
            Grid_colPostofficebox.Width = 90;
            // 
            // Grid_colPostcodePostoffbox
            // 
            Grid_colPostcodePostoffbox.HeaderText = "PostcodePostofficebox";
            Grid_colPostcodePostoffbox.Name = "Grid_colPostcodePostoffbox";
            Grid_colPostcodePostoffbox.Resizable = DataGridViewTriState.True;
            Grid_colPostcodePostoffbox.Width = 90;
            // 
            // Grid_colTown
            // 
            Grid_colTown.HeaderText = "Town";
            Grid_colTown.Name = "Grid_colTown";
            Grid_colTown.Resizable = DataGridViewTriState.True;
            Grid_colTown.Width = 90;
            // 
            // col_ControlaccountCode
            // 
            col_ControlaccountCode.HeaderText = "Control Account Code";
            col_ControlaccountCode.Name = "col_ControlaccountCode";
            col_ControlaccountCode.Resizable = DataGridViewTriState.True;
            col_ControlaccountCode.Width = 90;
            // 
            // col_ControlaccountShortname
            // 
            col_ControlaccountShortname.HeaderText = "Control Account Shortname";
            col_ControlaccountShortname.Name = "col_ControlaccountShortname";
            col_ControlaccountShortname.Resizable = DataGridViewTriState.True;
            col_ControlaccountShortname.Width = 90;
            // 
            // Grid_column_2
            // 
            Grid_column_2.HeaderText = "FW";
            Grid_column_2.Name = "Grid_column_2";
            Grid_column_2.Resizable = DataGridViewTriState.True;
            Grid_column_2.Width = 90;
            // 
            // Grid_colAmount
            //
            Grid_column_3.DecimalPlaces = 2;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.00";
            Grid_column_3.DefaultCellStyle = dataGridViewCellStyle4;
            Grid_column_3.HeaderText = "Amount";
            Grid_column_3.Name = "Grid_column_3";
            Grid_column_3.Resizable = DataGridViewTriState.True;
            Grid_column_3.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_column_3.Width = 90;
            // 
            // Grid_colRate
            //
            Grid_colRate.DecimalPlaces = 9;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0.000000000";
            Grid_colRate.DefaultCellStyle = dataGridViewCellStyle7;
            Grid_colRate.HeaderText = "Rate";
            Grid_colRate.Name = "Grid_colRate";
            Grid_colRate.Resizable = DataGridViewTriState.True;
            Grid_colRate.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colRate.Width = 90;
            // 
            // Grid_colBasCurrency
            // 
            Grid_colBasCurrency.HeaderText = "HW";
            Grid_colBasCurrency.Name = "Grid_colBasCurrency";
            Grid_colBasCurrency.Resizable = DataGridViewTriState.True;
            Grid_colBasCurrency.Width = 90;
            // 
            // Grid_colBasAmount
            //
            Grid_colBaseAmount.DecimalPlaces = 0;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "0.00";
            Grid_colBaseAmount.DefaultCellStyle = dataGridViewCellStyle12;
            Grid_colBaseAmount.HeaderText = "Amount";
            Grid_colBaseAmount.Name = "Grid_colBaseAmount";
            Grid_colBaseAmount.Resizable = DataGridViewTriState.True;
            Grid_colBaseAmount.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colBaseAmount.Width = 90;
            // 
            // Grid_column_5
            // 
            Grid_column_5.DisplayStyleForCurrentCellOnly = true;
            Grid_column_5.HeaderText = "Type of Payment";
            Grid_column_5.Name = "Grid_column_5";
            Grid_column_5.Resizable = DataGridViewTriState.True;
            Grid_column_5.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_column_5.Width = 90;
            // 
            // Grid_PersonalAccountBankdAdr
            // 
            Grid_PersonalAccountBankdAdr.HeaderText = "PA Bank Address";
            Grid_PersonalAccountBankdAdr.Name = "Grid_PersonalAccountBankdAdr";
            Grid_PersonalAccountBankdAdr.Resizable = DataGridViewTriState.True;
            Grid_PersonalAccountBankdAdr.Width = 90;
            // 
            // Grid_colPostChequeAccount
            // 
            Grid_colPostChequeAccount.HeaderText = "Post Cheque Account";
            Grid_colPostChequeAccount.Name = "Grid_colPostChequeAccount";
            Grid_colPostChequeAccount.Resizable = DataGridViewTriState.True;
            Grid_colPostChequeAccount.Width = 90;
            // 
            // Grid_colBankSortingCode
            // 
            Grid_colBankSortingCode.HeaderText = "Bank Sorting Code";
            Grid_colBankSortingCode.Name = "Grid_colBankSortingCode";
            Grid_colBankSortingCode.Resizable = DataGridViewTriState.True;
            Grid_colBankSortingCode.Width = 90;
            // 
            // Grid_column_7
            // 
            Grid_column_7.HeaderText = "Bank Account";
            Grid_column_7.Name = "Grid_column_7";
            Grid_column_7.Resizable = DataGridViewTriState.True;
            Grid_column_7.Width = 90;
            // 
            // Grid_column_16
            // 
            Grid_column_16.HeaderText = "SWIFT";
            Grid_column_16.Name = "Grid_column_16";
            Grid_column_16.Resizable = DataGridViewTriState.True;
            Grid_column_16.Width = 90;
            // 
            // Grid_column_15
            // 
            Grid_column_15.HeaderText = "IBAN";
            Grid_column_15.Name = "Grid_column_15";
            Grid_column_15.Resizable = DataGridViewTriState.True;
            Grid_column_15.Width = 90;
            // 
            // Grid_column_6
            // 
            Grid_column_6.HeaderText = "Bank Address";
            Grid_column_6.Name = "Grid_column_6";
            Grid_column_6.Resizable = DataGridViewTriState.True;
            Grid_column_6.Width = 90;
            // 
            // Grid_colMemberNumber
            // 
            Grid_colMemberNumber.HeaderText = "Member Number";
            Grid_colMemberNumber.Name = "Grid_colMemberNumber";
            Grid_colMemberNumber.Resizable = DataGridViewTriState.True;
            Grid_colMemberNumber.Width = 90;
            // 
            // Grid_colESRNumber
            // 
            Grid_colESRNumber.HeaderText = "ESR Number";
            Grid_colESRNumber.Name = "Grid_colESRNumber";
            Grid_colESRNumber.Resizable = DataGridViewTriState.True;
            Grid_colESRNumber.Width = 90;
            // 
            // Grid_SepaMandate
            // 
            Grid_SepaMandate.HeaderText = "Sepa Mandate";
            Grid_SepaMandate.Name = "Grid_SepaMandate";
            Grid_SepaMandate.Resizable = DataGridViewTriState.True;
            // 
            // Grid_SepaMandateDate
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            Grid_SepaMandateDate.DefaultCellStyle = dataGridViewCellStyle10;
            Grid_SepaMandateDate.HeaderText = "Sepa Mandate Date";
            Grid_SepaMandateDate.Name = "Grid_SepaMandateDate";
            Grid_SepaMandateDate.Resizable = DataGridViewTriState.True;
            Grid_SepaMandateDate.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_SepaLastUsage
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "d";
            dataGridViewCellStyle11.NullValue = null;
            Grid_SepaLastUsage.DefaultCellStyle = dataGridViewCellStyle11;
            Grid_SepaLastUsage.HeaderText = "Sepa Last Usage";
            Grid_SepaLastUsage.Name = "Grid_SepaLastUsage";
            Grid_SepaLastUsage.Resizable = DataGridViewTriState.True;
            Grid_SepaLastUsage.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_BasicDirectDebit
            // 
            Grid_BasicDirectDebit.HeaderText = "Basic Direct Debit";
            Grid_BasicDirectDebit.Name = "Grid_BasicDirectDebit";
            Grid_BasicDirectDebit.Resizable = DataGridViewTriState.True;
            Grid_BasicDirectDebit.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_OneOffDirectDebit
            // 
            Grid_OneOffDirectDebit.HeaderText = "One Off Direct Debit";
            Grid_OneOffDirectDebit.Name = "Grid_OneOffDirectDebit";
            Grid_OneOffDirectDebit.Resizable = DataGridViewTriState.True;
            Grid_OneOffDirectDebit.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colDueDate
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "d";
            dataGridViewCellStyle13.NullValue = null;
            Grid_colDueDate.DefaultCellStyle = dataGridViewCellStyle13;
            Grid_colDueDate.HeaderText = "Due Date";
            Grid_colDueDate.Name = "Grid_colDueDate";
            Grid_colDueDate.Resizable = DataGridViewTriState.True;
            Grid_colDueDate.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colDueDate.Width = 90;
            // 
            // Grid_colBillnumber
            // 
            Grid_colBillnumber.HeaderText = "Billnumber";
            Grid_colBillnumber.Name = "Grid_colBillnumber";
            Grid_colBillnumber.Resizable = DataGridViewTriState.True;
            Grid_colBillnumber.Width = 90;
            // 
            // Grid_colOpenItemStatus
            // 
            Grid_colOpenItemStatus.HeaderText = "OpenItemStatusType";
            Grid_colOpenItemStatus.Name = "Grid_colOpenItemStatus";
            Grid_colOpenItemStatus.Resizable = DataGridViewTriState.True;
            Grid_colOpenItemStatus.Width = 90;
            // 
            // Grid_colZ5A
            // 
            Grid_colZ5A.HeaderText = "Z5A";
            Grid_colZ5A.Name = "Grid_colZ5A";
            Grid_colZ5A.Resizable = DataGridViewTriState.True;
            Grid_colZ5A.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colZ5A.Width = 90;
            // 
            // Grid_colPost
            // 
            Grid_colPost.HeaderText = "Post";
            Grid_colPost.Name = "Grid_colPost";
            Grid_colPost.Resizable = DataGridViewTriState.True;
            Grid_colPost.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colPost.Width = 90;
            // 
            // Grid_colIsPosted
            // 
            Grid_colIsPosted.HeaderText = "IsPosted";
            Grid_colIsPosted.Name = "Grid_colIsPosted";
            Grid_colIsPosted.Resizable = DataGridViewTriState.True;
            Grid_colIsPosted.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colIsPosted.Width = 90;
            // 
            // Grid_colExecuteDate
            // 
            Grid_colExecuteDate.HeaderText = "Execute Date";
            Grid_colExecuteDate.Name = "Grid_colExecuteDate";
            Grid_colExecuteDate.Resizable = DataGridViewTriState.True;
            Grid_colExecuteDate.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colExecuteDate.Width = 90;
            // 
            // Grid_colStop
            // 
            Grid_colStop.HeaderText = "Stop";
            Grid_colStop.Name = "Grid_colStop";
            Grid_colStop.Resizable = DataGridViewTriState.True;
            Grid_colStop.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colStop.Width = 90;
            // 
            // Grid_colRemove
            // 
            Grid_colRemove.HeaderText = "Remove";
            Grid_colRemove.Name = "Grid_colRemove";
            Grid_colRemove.Resizable = DataGridViewTriState.True;
            Grid_colRemove.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_colRemove.Width = 90;
            // 
            // Grid_colError
            // 
            Grid_column_9.HeaderText = "Error";
            Grid_column_9.Name = "Grid_column_9";
            Grid_column_9.Resizable = DataGridViewTriState.True;
            Grid_column_9.SortMode = DataGridViewColumnSortMode.Automatic;
            Grid_column_9.Width = 90;
            // 
            // Grid_colNotes
            // 
            Grid_column_4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Grid_column_4.HeaderText = "Notes";
            Grid_column_4.MinimumWidth = 50;
            Grid_column_4.Name = "Grid_column_4";
            Grid_column_4.Resizable = DataGridViewTriState.True;
            // 
            // Grid_ValidUntil
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "d";
            dataGridViewCellStyle14.NullValue = null;
            Grid_ValidUntil.DefaultCellStyle = dataGridViewCellStyle14;
            Grid_ValidUntil.HeaderText = "Valiid Until";
            Grid_ValidUntil.Name = "Grid_ValidUntil";
            Grid_ValidUntil.Resizable = DataGridViewTriState.True;
            Grid_ValidUntil.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colSplitPayment 
            // 
            Grid_colSplitPayment.HeaderText = "SplitPayment";
            Grid_colSplitPayment.Name = "Grid_colSplitPayment";
            Grid_colSplitPayment.Width = 60;
            Grid_colSplitPayment.Resizable = DataGridViewTriState.True;
            Grid_colSplitPayment.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colSplitPaymentVAT
            //
            Grid_colSplitPaymentVAT.DecimalPlaces = 2;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "0.00";
            Grid_colSplitPaymentVAT.DefaultCellStyle = dataGridViewCellStyle15;
            Grid_colSplitPaymentVAT.HeaderText = "Split Payment VAT";
            Grid_colSplitPaymentVAT.Name = "Grid_colSplitPaymentVAT";
            Grid_colSplitPaymentVAT.Width = 90;
            Grid_colSplitPaymentVAT.Resizable = DataGridViewTriState.True;
            Grid_colSplitPaymentVAT.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colTaxNumber 
            // 
            Grid_colTaxNumber.HeaderText = "Tax Number";
            Grid_colTaxNumber.Name = "Grid_colTaxNumber";
            Grid_colTaxNumber.Width = 90;
            Grid_colTaxNumber.Resizable = DataGridViewTriState.True;
            Grid_colTaxNumber.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // TablePopupMenu
            // 
            TablePopupMenu.Items.AddRange(new ToolStripItem[]
            {
        AddOpenItem1,
        AddPersonalAcountAction1,
        N1,
        SetStopToErrors1,
        SetStopToAll1,
        SetNoStopToAll1,
        SetReverseStopToAll1,
        N2,
        SetStopToAllBA1,
        SetNoStopToAllBA1,
        SetReverseStopToAllBA1});
            TablePopupMenu.Name = "TablePopupMenu";
            TablePopupMenu.Size = new Size(245, 274);
            // 
            // AddOpenItem1
            // 
            ActionList1.SetAction(AddOpenItem1, AddOpenItemsAction);
            AddOpenItem1.ImageTransparentColor = Color.White;
            AddOpenItem1.Name = "AddOpenItem1";
            AddOpenItem1.Size = new Size(244, 22);
            AddOpenItem1.Text = "Add Open Items";
            // 
            // AddPersonalAcountAction1
            // 
            ActionList1.SetAction(AddPersonalAcountAction1, AddPersonalAcountAction);
            AddPersonalAcountAction1.ImageTransparentColor = Color.White;
            AddPersonalAcountAction1.Name = "AddPersonalAcountAction1";
            AddPersonalAcountAction1.Size = new Size(244, 22);
            AddPersonalAcountAction1.Text = "Add Customer/Supplier";
            // 
            // N1
            // 
            ActionList1.SetAction(N1, null);
            N1.Name = "N1";
            N1.Size = new Size(241, 6);
            // 
            // SetStopToErrors1
            // 
            ActionList1.SetAction(SetStopToErrors1, SetStopToErrorsAction);
            SetStopToErrors1.ImageTransparentColor = Color.White;
            SetStopToErrors1.Name = "SetStopToErrors1";
            SetStopToErrors1.Size = new Size(244, 22);
            SetStopToErrors1.Text = "Set Stop To Errors";
            // 
            // SetStopToAll1
            // 
            ActionList1.SetAction(SetStopToAll1, SetStopToAllAction);
            SetStopToAll1.ImageTransparentColor = Color.White;
            SetStopToAll1.Name = "SetStopToAll1";
            SetStopToAll1.Size = new Size(192, 22);
            SetStopToAll1.Text = "Set Stop To All";
            // 
            // SetNoStopToAll1
            // 
            ActionList1.SetAction(SetNoStopToAll1, SetNoStopToAllAction);
            SetNoStopToAll1.ImageTransparentColor = Color.White;
            SetNoStopToAll1.Name = "SetNoStopToAll1";
            SetNoStopToAll1.Size = new Size(195, 22);
            SetNoStopToAll1.Text = "Set No Stop To All";
            // 
            // SetReverseStopToAll1
            // 
            ActionList1.SetAction(SetReverseStopToAll1, SetReverseStopToAllAction);
            SetReverseStopToAll1.ImageTransparentColor = Color.White;
            SetReverseStopToAll1.Name = "SetReverseStopToAll1";
            SetReverseStopToAll1.Size = new Size(192, 22);
            SetReverseStopToAll1.Text = "Set Reverse Stop To All ";
            // 
            // SetStopToAllBA1
            // 
            ActionList1.SetAction(SetStopToAllBA1, SetStopToAllBAAction);
            SetStopToAllBA1.ImageTransparentColor = Color.White;
            SetStopToAllBA1.Name = "SetStopToAll1";
            SetStopToAllBA1.Size = new Size(192, 22);
            SetStopToAllBA1.Text = "Set Stop To All";
            // 
            // SetNoStopToAllBA1
            // 
            ActionList1.SetAction(SetNoStopToAllBA1, SetNoStopToAllBAAction);
            SetNoStopToAllBA1.ImageTransparentColor = Color.White;
            SetNoStopToAllBA1.Name = "SetNoStopToAllBA1";
            SetNoStopToAllBA1.Size = new Size(195, 22);
            SetNoStopToAllBA1.Text = "Set No Stop To All BA";
            // 
            // SetReverseStopToAllBA1
            // 
            ActionList1.SetAction(SetReverseStopToAllBA1, SetReverseStopToAllBAAction);
            SetReverseStopToAllBA1.ImageTransparentColor = Color.White;
            SetReverseStopToAllBA1.Name = "SetReverseStopToAllBA1";
            SetReverseStopToAllBA1.Size = new Size(192, 22);
            SetReverseStopToAllBA1.Text = "Set Reverse Stop To All BA";
            // 
            // ActionList1
            // 
            ActionList1.ActionImages = VImageList1;
            ActionList1.Actions.Add(SetStopToErrorsAction);
            ActionList1.Actions.Add(SetReverseStopToAllAction);
            ActionList1.Actions.Add(SetNoStopToAllAction);
            ActionList1.Actions.Add(SetStopToAllAction);
            ActionList1.Actions.Add(SetReverseStopToAllBAAction);
            ActionList1.Actions.Add(SetNoStopToAllBAAction);
            ActionList1.Actions.Add(SetStopToAllBAAction);
            ActionList1.Actions.Add(AddPersonalAcountAction);
            ActionList1.Actions.Add(AddOpenItemsAction);
            ActionList1.Actions.Add(DeleteAction);
            ActionList1.Actions.Add(DetailAction);
            ActionList1.Actions.Add(NewAction);
            ActionList1.BackgroundImage = (Image)resources.GetObject("ActionList1.BackgroundImage");
            ActionList1.BackgroundImageLayout = ImageLayout.Center;
            ActionList1.Location = new Point(248, 48);
            ActionList1.MaximumSize = new Size(26, 26);
            ActionList1.MinimumSize = new Size(26, 26);
            ActionList1.Name = "ActionList1";
            ActionList1.Size = new Size(26, 26);
            ActionList1.TabIndex = 1;
            ActionList1.Visible = false;
            // 
            // NewAction
            // 
            NewAction.Category = "";
            NewAction.Checked = false;
            NewAction.ID = "NewAction";
            NewAction.ShortcutKeys = Keys.None;
            NewAction.Text = "New";
            NewAction.ToolTipText = "";
            NewAction.Execute += new EventHandler(this.NewActionExecute);
            // 
            // DetailAction
            // 
            DetailAction.Category = "";
            DetailAction.Checked = false;
            DetailAction.ID = "DetailAction";
            DetailAction.ShortcutKeys = Keys.None;
            DetailAction.Text = "Detail";
            DetailAction.ToolTipText = "";
            DetailAction.Execute += new EventHandler(this.DetailActionExecute);
            // 
            // DeleteAction
            // 
            DeleteAction.Category = "";
            DeleteAction.Checked = false;
            DeleteAction.ID = "DeleteAction";
            DeleteAction.ShortcutKeys = Keys.None;
            DeleteAction.Text = "Delete";
            DeleteAction.ToolTipText = "";
            DeleteAction.Execute += new EventHandler(this.DeleteActionExecute);
            // 
            // AddOpenItemsAction
            // 
            AddOpenItemsAction.Category = "";
            AddOpenItemsAction.Checked = false;
            AddOpenItemsAction.ID = "AddOpenItemsAction";
            AddOpenItemsAction.ShortcutKeys = Keys.None;
            AddOpenItemsAction.Text = "Add Open Items";
            AddOpenItemsAction.ToolTipText = "";
            AddOpenItemsAction.Execute += new EventHandler(this.AddOpenItemsActionExecute);
            // 
            // AddPersonalAcountAction
            // 
            AddPersonalAcountAction.Category = "";
            AddPersonalAcountAction.Checked = false;
            AddPersonalAcountAction.ID = "AddPersonalAcountAction";
            AddPersonalAcountAction.ShortcutKeys = Keys.None;
            AddPersonalAcountAction.Text = "Add Customer/Supplier";
            AddPersonalAcountAction.ToolTipText = "";
            AddPersonalAcountAction.Execute += new EventHandler(this.AddPersonalAcountActionExecute);
            // 
            // SetStopToErrorsAction
            // 
            SetStopToErrorsAction.Category = "";
            SetStopToErrorsAction.Checked = false;
            SetStopToErrorsAction.ID = "SetStopToErrorsAction";
            SetStopToErrorsAction.ShortcutKeys = Keys.None;
            SetStopToErrorsAction.Text = "Set Stop To Errors";
            SetStopToErrorsAction.ToolTipText = "";
            SetStopToErrorsAction.Execute += new EventHandler(this.SetStopToErrorsActionExecute);
            // 
            // SetStopToAllAction
            // 
            SetStopToAllAction.Category = "";
            SetStopToAllAction.Checked = false;
            SetStopToAllAction.ID = "SetStopToAllAction";
            SetStopToAllAction.ShortcutKeys = Keys.None;
            SetStopToAllAction.Text = "Set Stop To All";
            SetStopToAllAction.ToolTipText = "";
            SetStopToAllAction.Execute += new EventHandler(this.SetStopToAllActionExecute);
            // 
            // SetNoStopToAllAction
            // 
            SetNoStopToAllAction.Category = "";
            SetNoStopToAllAction.Checked = false;
            SetNoStopToAllAction.ID = "SetNoStopToAllAction";
            SetNoStopToAllAction.ShortcutKeys = Keys.None;
            SetNoStopToAllAction.Text = "Set No Stop To All";
            SetNoStopToAllAction.ToolTipText = "";
            SetNoStopToAllAction.Execute += new EventHandler(this.SetNoStopToAllActionExecute);
            // 
            // SetReverseStopToAllAction
            // 
            SetReverseStopToAllAction.Category = "";
            SetReverseStopToAllAction.Checked = false;
            SetReverseStopToAllAction.ID = "SetReverseStopToAllAction";
            SetReverseStopToAllAction.ShortcutKeys = Keys.None;
            SetReverseStopToAllAction.Text = "Set Reverse Stop To All ";
            SetReverseStopToAllAction.ToolTipText = "";
            SetReverseStopToAllAction.Execute += new EventHandler(this.SetReverseStopToAllActionExecute);
            // 
            // SetStopToAllBAAction
            // 
            SetStopToAllBAAction.Category = "";
            SetStopToAllBAAction.Checked = false;
            SetStopToAllBAAction.ID = "SetStopToAllBAAction";
            SetStopToAllBAAction.ShortcutKeys = Keys.None;
            SetStopToAllBAAction.Text = "Set Stop To All BA";
            SetStopToAllBAAction.ToolTipText = "";
            SetStopToAllBAAction.Execute += new EventHandler(this.SetStopToAllBAActionExecute);
            // 
            // SetNoStopToAllBAAction
            // 
            SetNoStopToAllBAAction.Category = "";
            SetNoStopToAllBAAction.Checked = false;
            SetNoStopToAllBAAction.ID = "SetNoStopToAllBAAction";
            SetNoStopToAllBAAction.ShortcutKeys = Keys.None;
            SetNoStopToAllBAAction.Text = "Set No Stop To All BA";
            SetNoStopToAllBAAction.ToolTipText = "";
            SetNoStopToAllBAAction.Execute += new EventHandler(this.SetNoStopToAllBAActionExecute);
            // 
            // SetReverseStopToAllBAAction
            // 
            SetReverseStopToAllBAAction.Category = "";
            SetReverseStopToAllBAAction.Checked = false;
            SetReverseStopToAllBAAction.ID = "SetReverseStopToAllBAAction";
            SetReverseStopToAllBAAction.ShortcutKeys = Keys.None;
            SetReverseStopToAllBAAction.Text = "Set Reverse Stop To All BA";
            SetReverseStopToAllBAAction.ToolTipText = "";
            SetReverseStopToAllBAAction.Execute += new EventHandler(this.SetReverseStopToAllBAActionExecute);
            // 
            // VImageList1
            // 
            VImageList1.ColorDepth = ColorDepth.Depth8Bit;
            VImageList1.ImageSize = new Size(16, 16);
            VImageList1.TransparentColor = Color.Transparent;
            // 
            // Translator
            // 
            Translator.BackgroundImage = (Image)resources.GetObject("Translator.BackgroundImage");
            Translator.BackgroundImageLayout = ImageLayout.Center;
            Translator.BorderStyle = BorderStyle.FixedSingle;
            Translator.DifferentParent = null;
            Translator.Location = new Point(136, 40);
            Translator.MaximumSize = new Size(26, 26);
            Translator.MinimumSize = new Size(26, 26);
            Translator.Module = "GeneratePayment";
            Translator.Name = "Translator";
            Translator.ParentControl = this;
            Translator.Size = new Size(26, 26);
            Translator.TabIndex = 2;
            // 
            // CustomerObjectDetails
            // 
            CustomerObjectDetails.BackgroundImage = (Image)resources.GetObject("CustomerObjectDetails.BackgroundImage");
            CustomerObjectDetails.BorderStyle = BorderStyle.FixedSingle;
            CustomerObjectDetails.FormClassName = "TVCustomerInfoForm";
            CustomerObjectDetails.ListStateGridName = null;
            CustomerObjectDetails.Location = new Point(354, 129);
            CustomerObjectDetails.MaximumSize = new Size(24, 24);
            CustomerObjectDetails.MinimumSize = new Size(24, 24);
            CustomerObjectDetails.ModuleType = VarCom10.EnumModuleType.mdtCustomization;
            CustomerObjectDetails.Name = "CustomerObjectDetails";
            CustomerObjectDetails.ObjectID = null;
            CustomerObjectDetails.OIDCompany = null;
            CustomerObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
            CustomerObjectDetails.Parameter = null;
            CustomerObjectDetails.Size = new Size(24, 24);
            CustomerObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
            CustomerObjectDetails.SwitchToDetail = true;
            CustomerObjectDetails.TabIndex = 3;
            CustomerObjectDetails.UseExisting = true;
            // 
            // SupplierObjectDetails
            // 
            SupplierObjectDetails.BackgroundImage = (Image)resources.GetObject("SupplierObjectDetails.BackgroundImage");
            SupplierObjectDetails.BorderStyle = BorderStyle.FixedSingle;
            SupplierObjectDetails.FormClassName = "TVSupplierInfoForm";
            SupplierObjectDetails.ListStateGridName = null;
            SupplierObjectDetails.Location = new Point(394, 97);
            SupplierObjectDetails.MaximumSize = new Size(24, 24);
            SupplierObjectDetails.MinimumSize = new Size(24, 24);
            SupplierObjectDetails.ModuleType = VarCom10.EnumModuleType.mdtCustomization;
            SupplierObjectDetails.Name = "SupplierObjectDetails";
            SupplierObjectDetails.ObjectID = null;
            SupplierObjectDetails.OIDCompany = null;
            SupplierObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
            SupplierObjectDetails.Parameter = null;
            SupplierObjectDetails.Size = new Size(24, 24);
            SupplierObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
            SupplierObjectDetails.SwitchToDetail = true;
            SupplierObjectDetails.TabIndex = 4;
            SupplierObjectDetails.UseExisting = true;
            // 
            // TVGeneratePaymentPaymentListFrame
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Panel_Aligner);
            Controls.Add(ActionList1);
            Controls.Add(Translator);
            Controls.Add(CustomerObjectDetails);
            Controls.Add(SupplierObjectDetails);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
            Name = "TVGeneratePaymentPaymentListFrame";
            Size = new Size(820, 468);
            Panel_Aligner.ResumeLayout(false);
            ((ISupportInitialize)(Grid)).EndInit();
            TablePopupMenu.ResumeLayout(false);
            ((ISupportInitialize)(ActionList1)).EndInit();
            ((ISupportInitialize)(Translator)).EndInit();
            ResumeLayout(false);
        }
    #endregion

        private IContainer components;
    }
}
