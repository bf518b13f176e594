/*
 * Builds a WinForms control that shows one advance payment across three tabs: General, Address and
 * Notes. Above the tabs sit a bank account balance panel and a read-only name field.
 * InitializeComponent creates and lays out every control, then wires its events to private
 * handlers. Each handler forwards to the AdvancePaymentDetailState supplied through SetState. Text
 * edits all reach Change, which asks the state to enable saving. Button, dialog, focus and
 * selection events call their own state methods. The frame must be constructed and then bound with
 * SetState before any event has an effect.
 */
using System;
using System.Windows.Forms;
using VarCom10;
using VPayment;
using VFrameworkDialogs;
using VPersonalAccount;
using VPersonalAccComponents;











namespace VPayment
{
    /// <summary>
    /// A frame with information about one advance payment transaction.
    /// </summary>
    public  class TVAdvancePaymentDetailFrame : ImageListUserControl
    {


		//auto fields

		public TVPanel Panel1;
		public TVPanel VBorderPanel1;
		public TVPageControl PageControl1;
		public System.Windows.Forms.TabPage AdvancePaymentGeneralTabSheet;



		public TVLabel DetailsForPaymentNoteLabel;



		public TVLabel AmountLabel;

		public TVLabel DocumentDateLabel;


		public TVLabel ReferenceNumberLabel;
		public TVLabel SequenceNumberLabel;
		public TVLabel TypeOfAdviceLabel;

		public TVLabel DocumentTypeLabel;
		public TVLabel VLabel1;

		public TVMemo DetailsForPaymentMemo;
		public TVNumberField AmountNumberField;
		public TVPanel CurrencyText;
		public TVDateField DocumentDateEdit;
		public TVEdit ReferenceNumberEdit;
		public TVEdit SequenceNumberEdit;

		/// <summary>
		/// Placed on the General tab between the amount row and the payment type row, at y 143,
		/// with its inner columns fixed by the Left, Top and Width values set below.
		/// </summary>
		public TVPersonalAccountBalancePanel VPersonalAccountBalancePanel;

		public TVComboBox TypeOfAdviceComboBox;

		public TVComboBox DocumentTypeComboBox;


		public TVEdit ProcessidVEdit;

		public System.Windows.Forms.TabPage AdvancePaymentAddressTabSheet;
		public TVPanel BottomPanel;

		public TVLabel BankNameLabel;
		public TVLabel DeviatingOwnerLabel;

		public TVLabel BankAccountNumberLabel;
		public TVLabel SwiftLabel;
		public TVLabel SortingCodeLabel;

		public TVEdit BankAccountNumberEdit;

		public TVEdit DeviatingOwnerEdit;
		/// <summary>
		/// Its button click opens the state's bank address dialog. Its OnEditChange event uses the
		/// single-argument signature, so it is wired to Change(object) directly.
		/// </summary>
		public TVEditPanel BankNameEdit;

		public TVEdit SwiftVEdit;
		/// <summary>
		/// Raises two events of its own, one before its dialog opens and one on a change. Both are
		/// forwarded to the state rather than to Change.
		/// </summary>
		public BankCodeNumberField BankCodeNumberField1;

		public TVPanel TopPanel;
		public TVLabel NameLabel;
		public TVLabel AddressLabel;
		public TVLabel TownLabel;
		public TVLabel CountyLabel;
		public TVLabel PostalCodeLabel;
		public TVLabel CountryLabel;
		public TVMemo NameMemo;
		public TVMemo AddressMemo;
		public TVEdit TownEdit;
		public TVEdit CountyEdit;
		public TVEdit PostalCodeEdit;
		public TVComboBox CountryComboBox;

		public TVPanel PostChequeAccountPanel;
		public TVLabel Label2;

		public TVEdit PostChequeAccountVEdit;
		
		public System.Windows.Forms.TabPage NoteTabSheet;
		public TVMemo NoteMemo;
		public TVPanel VBorderPanel2;
		public TVLabel Label1;
		public TVBankAccountShortBalancePanel VBankAccountBalancePanel;
		/// <summary>
		/// Disabled, read-only and given no change handler, so nothing typed or set here enables
		/// saving.
		/// </summary>
		public TVEdit NameEdit;
		public TVLabel IBANVLabel;
		public TVEdit IBANVEdit;
		public TVTranslator Translator;



		/// <summary>
		/// Null until SetState is called; every handler checks it and does nothing while it is
		/// null.
		/// </summary>
		protected AdvancePaymentDetailState mState;

		/// <summary>
		/// Create a new TVAdvancePaymentDetailFrame.
		/// </summary>
		public TVAdvancePaymentDetailFrame()
		{
            // Tracks whether InitializeComponent finished; if it throws, the finally block
            // disposes the partly built control before the exception propagates.
            bool initIsSuccessful = false;
            try
            {
                InitializeComponent();
                initIsSuccessful = true;
            }
            finally
            {
                if (!initIsSuccessful)
                    base.Dispose(true);
            }
        }

		/// <summary>
		/// Set the associated state for this frame.
		/// </summary>
		/// <param name="state">The state.</param>
		public void SetState(AdvancePaymentDetailState state)
		{
			// May be called again to rebind the frame; later events go to the new state only.
			mState = state;
		}


		// Component Designer generated code
		void DisposeComponents()
		{
			// Guards the null default so that disposing still works when no designer container was
			// created.
			if (components != null) 
				{components.Dispose();};
		}
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Layout is suspended on every container while controls are added and resumed at the end,
		/// so docking is worked out once. A control added later docks first. VBorderPanel2, docked
		/// Top and added after VBorderPanel1, therefore takes the top 73 pixels, and VBorderPanel1
		/// fills the rest: 598 - 73 = 525. On the Address tab, TopPanel takes 143,
		/// PostChequeAccountPanel the next 23, and BottomPanel fills from 166: 499 - 166 = 333.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVAdvancePaymentDetailFrame));
			this.Panel1 = new VarCom10.TVPanel();
			this.VBorderPanel1 = new VarCom10.TVPanel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.AdvancePaymentAddressTabSheet = new System.Windows.Forms.TabPage();
			this.BottomPanel = new VarCom10.TVPanel();
			this.IBANVLabel = new VarCom10.TVLabel();
			this.IBANVEdit = new VarCom10.TVEdit();
			this.BankNameLabel = new VarCom10.TVLabel();
			this.DeviatingOwnerLabel = new VarCom10.TVLabel();
			this.BankAccountNumberLabel = new VarCom10.TVLabel();
			this.SwiftLabel = new VarCom10.TVLabel();
			this.SortingCodeLabel = new VarCom10.TVLabel();
			this.BankAccountNumberEdit = new VarCom10.TVEdit();
			this.DeviatingOwnerEdit = new VarCom10.TVEdit();
			this.BankNameEdit = new VarCom10.TVEditPanel();
			this.SwiftVEdit = new VarCom10.TVEdit();
			this.BankCodeNumberField1 = new VFrameworkDialogs.BankCodeNumberField();
			this.PostChequeAccountPanel = new VarCom10.TVPanel();
			this.Label2 = new VarCom10.TVLabel();
			this.PostChequeAccountVEdit = new VarCom10.TVEdit();
			this.TopPanel = new VarCom10.TVPanel();
			this.NameLabel = new VarCom10.TVLabel();
			this.AddressLabel = new VarCom10.TVLabel();
			this.TownLabel = new VarCom10.TVLabel();
			this.CountyLabel = new VarCom10.TVLabel();
			this.PostalCodeLabel = new VarCom10.TVLabel();
			this.CountryLabel = new VarCom10.TVLabel();
			this.NameMemo = new VarCom10.TVMemo();
			this.AddressMemo = new VarCom10.TVMemo();
			this.TownEdit = new VarCom10.TVEdit();
			this.CountyEdit = new VarCom10.TVEdit();
			this.PostalCodeEdit = new VarCom10.TVEdit();
			this.CountryComboBox = new VarCom10.TVComboBox();
			this.AdvancePaymentGeneralTabSheet = new System.Windows.Forms.TabPage();
			this.DetailsForPaymentNoteLabel = new VarCom10.TVLabel();
			this.AmountLabel = new VarCom10.TVLabel();
			this.DocumentDateLabel = new VarCom10.TVLabel();
			this.ReferenceNumberLabel = new VarCom10.TVLabel();
			this.SequenceNumberLabel = new VarCom10.TVLabel();
			this.TypeOfAdviceLabel = new VarCom10.TVLabel();
			this.DocumentTypeLabel = new VarCom10.TVLabel();
			this.VLabel1 = new VarCom10.TVLabel();
			this.DetailsForPaymentMemo = new VarCom10.TVMemo();
			this.AmountNumberField = new VarCom10.TVNumberField();
			this.CurrencyText = new VarCom10.TVPanel();
			this.DocumentDateEdit = new VarCom10.TVDateField();
			this.ReferenceNumberEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.VPersonalAccountBalancePanel = new VPersonalAccount.TVPersonalAccountBalancePanel();
			this.TypeOfAdviceComboBox = new VarCom10.TVComboBox();
			this.DocumentTypeComboBox = new VarCom10.TVComboBox();
			this.ProcessidVEdit = new VarCom10.TVEdit();
			this.NoteTabSheet = new System.Windows.Forms.TabPage();
			this.NoteMemo = new VarCom10.TVMemo();
			this.VBorderPanel2 = new VarCom10.TVPanel();
			this.Label1 = new VarCom10.TVLabel();
			this.VBankAccountBalancePanel = new VPersonalAccComponents.TVBankAccountShortBalancePanel();
			this.NameEdit = new VarCom10.TVEdit();
			this.Translator = new VarCom10.TVTranslator();
			this.Panel1.SuspendLayout();
			this.VBorderPanel1.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.AdvancePaymentAddressTabSheet.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.PostChequeAccountPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.AdvancePaymentGeneralTabSheet.SuspendLayout();
			this.NoteTabSheet.SuspendLayout();
			this.VBorderPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.VBorderPanel1);
			this.Panel1.Controls.Add(this.VBorderPanel2);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(812, 598);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			// 
			// VBorderPanel1
			// 
			this.VBorderPanel1.Controls.Add(this.PageControl1);
			this.VBorderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel1.Location = new System.Drawing.Point(0, 73);
			this.VBorderPanel1.Name = "VBorderPanel1";
			this.VBorderPanel1.ShouldTranslate = true;
			this.VBorderPanel1.Size = new System.Drawing.Size(812, 525);
			this.VBorderPanel1.TabIndex = 0;
			this.VBorderPanel1.Text = null;
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.AdvancePaymentGeneralTabSheet;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.AdvancePaymentGeneralTabSheet);
			this.PageControl1.Controls.Add(this.AdvancePaymentAddressTabSheet);
			this.PageControl1.Controls.Add(this.NoteTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(812, 525);
			this.PageControl1.TabIndex = 0;
			// 
			// AdvancePaymentAddressTabSheet
			// 
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.BottomPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.PostChequeAccountPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.TopPanel);
			this.AdvancePaymentAddressTabSheet.ImageIndex = 1;
			this.AdvancePaymentAddressTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AdvancePaymentAddressTabSheet.Name = "AdvancePaymentAddressTabSheet";
			this.AdvancePaymentAddressTabSheet.Size = new System.Drawing.Size(804, 499);
			this.AdvancePaymentAddressTabSheet.TabIndex = 1;
			this.AdvancePaymentAddressTabSheet.Tag = "6017";
			this.AdvancePaymentAddressTabSheet.Text = "Address";
			// 
			// BottomPanel
			// 
			this.BottomPanel.Controls.Add(this.IBANVLabel);
			this.BottomPanel.Controls.Add(this.IBANVEdit);
			this.BottomPanel.Controls.Add(this.BankNameLabel);
			this.BottomPanel.Controls.Add(this.DeviatingOwnerLabel);
			this.BottomPanel.Controls.Add(this.BankAccountNumberLabel);
			this.BottomPanel.Controls.Add(this.SwiftLabel);
			this.BottomPanel.Controls.Add(this.SortingCodeLabel);
			this.BottomPanel.Controls.Add(this.BankAccountNumberEdit);
			this.BottomPanel.Controls.Add(this.DeviatingOwnerEdit);
			this.BottomPanel.Controls.Add(this.BankNameEdit);
			this.BottomPanel.Controls.Add(this.SwiftVEdit);
			this.BottomPanel.Controls.Add(this.BankCodeNumberField1);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BottomPanel.Location = new System.Drawing.Point(0, 166);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.ShouldTranslate = true;
			this.BottomPanel.Size = new System.Drawing.Size(804, 333);
			this.BottomPanel.TabIndex = 2;
			this.BottomPanel.Text = null;
			// 
			// IBANVLabel
			// 
			this.IBANVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.IBANVLabel.AutoTruncate = true;
			this.IBANVLabel.CheckBox = null;
			this.IBANVLabel.FocusControl = null;
			this.IBANVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IBANVLabel.Location = new System.Drawing.Point(98, 74);
			this.IBANVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.IBANVLabel.Name = "IBANVLabel";
			this.IBANVLabel.Size = new System.Drawing.Size(42, 13);
			this.IBANVLabel.TabIndex = 7;
			this.IBANVLabel.Tag = "1047";
			this.IBANVLabel.Text = "IBAN";
			this.IBANVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IBANVEdit
			// 
			this.IBANVEdit.Location = new System.Drawing.Point(156, 71);
			this.IBANVEdit.MaxLength = 80;
			this.IBANVEdit.Name = "IBANVEdit";
			this.IBANVEdit.Required = false;
			this.IBANVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.IBANVEdit.Size = new System.Drawing.Size(121, 21);
			this.IBANVEdit.TabIndex = 3;
			this.IBANVEdit.Tag = "1044";
			this.IBANVEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// BankNameLabel
			// 
			this.BankNameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BankNameLabel.AutoTruncate = true;
			this.BankNameLabel.CheckBox = null;
			this.BankNameLabel.FocusControl = null;
			this.BankNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankNameLabel.Location = new System.Drawing.Point(81, 101);
			this.BankNameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BankNameLabel.Name = "BankNameLabel";
			this.BankNameLabel.Size = new System.Drawing.Size(63, 13);
			this.BankNameLabel.TabIndex = 1;
			this.BankNameLabel.Tag = "1045";
			this.BankNameLabel.Text = "Bank Name";
			this.BankNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DeviatingOwnerLabel
			// 
			this.DeviatingOwnerLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DeviatingOwnerLabel.AutoTruncate = true;
			this.DeviatingOwnerLabel.CheckBox = null;
			this.DeviatingOwnerLabel.FocusControl = null;
			this.DeviatingOwnerLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DeviatingOwnerLabel.Location = new System.Drawing.Point(55, 124);
			this.DeviatingOwnerLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DeviatingOwnerLabel.Name = "DeviatingOwnerLabel";
			this.DeviatingOwnerLabel.Size = new System.Drawing.Size(90, 13);
			this.DeviatingOwnerLabel.TabIndex = 2;
			this.DeviatingOwnerLabel.Tag = "1047";
			this.DeviatingOwnerLabel.Text = "Deviating Owner";
			this.DeviatingOwnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BankAccountNumberLabel
			// 
			this.BankAccountNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BankAccountNumberLabel.AutoTruncate = true;
			this.BankAccountNumberLabel.CheckBox = null;
			this.BankAccountNumberLabel.FocusControl = null;
			this.BankAccountNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankAccountNumberLabel.Location = new System.Drawing.Point(30, 28);
			this.BankAccountNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BankAccountNumberLabel.Name = "BankAccountNumberLabel";
			this.BankAccountNumberLabel.Size = new System.Drawing.Size(115, 13);
			this.BankAccountNumberLabel.TabIndex = 3;
			this.BankAccountNumberLabel.Tag = "1044";
			this.BankAccountNumberLabel.Text = "Bank Account Number";
			this.BankAccountNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SwiftLabel
			// 
			this.SwiftLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SwiftLabel.AutoTruncate = true;
			this.SwiftLabel.CheckBox = null;
			this.SwiftLabel.FocusControl = null;
			this.SwiftLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SwiftLabel.Location = new System.Drawing.Point(103, 51);
			this.SwiftLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SwiftLabel.Name = "SwiftLabel";
			this.SwiftLabel.Size = new System.Drawing.Size(42, 13);
			this.SwiftLabel.TabIndex = 4;
			this.SwiftLabel.Tag = "1047";
			this.SwiftLabel.Text = "SWIFT";
			this.SwiftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SortingCodeLabel
			// 
			this.SortingCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SortingCodeLabel.AutoTruncate = true;
			this.SortingCodeLabel.CheckBox = null;
			this.SortingCodeLabel.FocusControl = null;
			this.SortingCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SortingCodeLabel.Location = new System.Drawing.Point(46, 5);
			this.SortingCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SortingCodeLabel.Name = "SortingCodeLabel";
			this.SortingCodeLabel.Size = new System.Drawing.Size(98, 13);
			this.SortingCodeLabel.TabIndex = 5;
			this.SortingCodeLabel.Tag = "1043";
			this.SortingCodeLabel.Text = "Bank Sorting Code";
			this.SortingCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BankAccountNumberEdit
			// 
			this.BankAccountNumberEdit.Location = new System.Drawing.Point(156, 25);
			this.BankAccountNumberEdit.MaxLength = 20;
			this.BankAccountNumberEdit.Name = "BankAccountNumberEdit";
			this.BankAccountNumberEdit.Required = false;
			this.BankAccountNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BankAccountNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.BankAccountNumberEdit.TabIndex = 1;
			this.BankAccountNumberEdit.Tag = "1047";
			this.BankAccountNumberEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// DeviatingOwnerEdit
			// 
			this.DeviatingOwnerEdit.Location = new System.Drawing.Point(156, 121);
			this.DeviatingOwnerEdit.MaxLength = 80;
			this.DeviatingOwnerEdit.Name = "DeviatingOwnerEdit";
			this.DeviatingOwnerEdit.Required = false;
			this.DeviatingOwnerEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DeviatingOwnerEdit.Size = new System.Drawing.Size(121, 21);
			this.DeviatingOwnerEdit.TabIndex = 5;
			this.DeviatingOwnerEdit.Tag = "1044";
			this.DeviatingOwnerEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// BankNameEdit
			// 
			this.BankNameEdit.Bitmap = null;
			this.BankNameEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankNameEdit.Location = new System.Drawing.Point(156, 98);
			this.BankNameEdit.MaxLength = 32767;
			this.BankNameEdit.Name = "BankNameEdit";
			this.BankNameEdit.Required = false;
			this.BankNameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BankNameEdit.Size = new System.Drawing.Size(121, 21);
			this.BankNameEdit.TabIndex = 4;
			this.BankNameEdit.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.BankNameEditButtonClick);
			this.BankNameEdit.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
			// 
			// SwiftVEdit
			// 
			this.SwiftVEdit.Location = new System.Drawing.Point(156, 48);
			this.SwiftVEdit.MaxLength = 80;
			this.SwiftVEdit.Name = "SwiftVEdit";
			this.SwiftVEdit.Required = false;
			this.SwiftVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SwiftVEdit.Size = new System.Drawing.Size(121, 21);
			this.SwiftVEdit.TabIndex = 2;
			this.SwiftVEdit.Tag = "1044";
			this.SwiftVEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// BankCodeNumberField1
			// 
			this.BankCodeNumberField1.Bitmap = null;
			this.BankCodeNumberField1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankCodeNumberField1.Location = new System.Drawing.Point(156, 2);
			this.BankCodeNumberField1.MaxLength = 32767;
			this.BankCodeNumberField1.Name = "BankCodeNumberField1";
			this.BankCodeNumberField1.Required = false;
			this.BankCodeNumberField1.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BankCodeNumberField1.Size = new System.Drawing.Size(121, 21);
			this.BankCodeNumberField1.TabIndex = 0;
			this.BankCodeNumberField1.VOnlyValidNumbers = false;
			this.BankCodeNumberField1.FOnBeforeShowDialog += new VFrameworkDialogs.OnBeforeShowDialog(this.BankCodeNumberField1BeforeShowDialog);
			this.BankCodeNumberField1.FOnBoChange += new VFrameworkDialogs.OnBoChangeBankCode(this.BankCodeNumberField1BoChange);
			// 
			// PostChequeAccountPanel
			// 
			this.PostChequeAccountPanel.Controls.Add(this.Label2);
			this.PostChequeAccountPanel.Controls.Add(this.PostChequeAccountVEdit);
			this.PostChequeAccountPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.PostChequeAccountPanel.Location = new System.Drawing.Point(0, 143);
			this.PostChequeAccountPanel.Name = "PostChequeAccountPanel";
			this.PostChequeAccountPanel.ShouldTranslate = true;
			this.PostChequeAccountPanel.Size = new System.Drawing.Size(804, 23);
			this.PostChequeAccountPanel.TabIndex = 1;
			this.PostChequeAccountPanel.Text = null;
			// 
			// Label2
			// 
			this.Label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label2.AutoTruncate = true;
			this.Label2.CheckBox = null;
			this.Label2.FocusControl = null;
			this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.Location = new System.Drawing.Point(32, 5);
			this.Label2.Margin = new System.Windows.Forms.Padding(0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(113, 13);
			this.Label2.TabIndex = 1;
			this.Label2.Tag = "1047";
			this.Label2.Text = "Post Cheque Account";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PostChequeAccountVEdit
			// 
			this.PostChequeAccountVEdit.Location = new System.Drawing.Point(156, 2);
			this.PostChequeAccountVEdit.MaxLength = 80;
			this.PostChequeAccountVEdit.Name = "PostChequeAccountVEdit";
			this.PostChequeAccountVEdit.Required = false;
			this.PostChequeAccountVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PostChequeAccountVEdit.Size = new System.Drawing.Size(121, 21);
			this.PostChequeAccountVEdit.TabIndex = 0;
			this.PostChequeAccountVEdit.Tag = "1044";
			this.PostChequeAccountVEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// TopPanel
			// 
			this.TopPanel.Controls.Add(this.NameLabel);
			this.TopPanel.Controls.Add(this.AddressLabel);
			this.TopPanel.Controls.Add(this.TownLabel);
			this.TopPanel.Controls.Add(this.CountyLabel);
			this.TopPanel.Controls.Add(this.PostalCodeLabel);
			this.TopPanel.Controls.Add(this.CountryLabel);
			this.TopPanel.Controls.Add(this.NameMemo);
			this.TopPanel.Controls.Add(this.AddressMemo);
			this.TopPanel.Controls.Add(this.TownEdit);
			this.TopPanel.Controls.Add(this.CountyEdit);
			this.TopPanel.Controls.Add(this.PostalCodeEdit);
			this.TopPanel.Controls.Add(this.CountryComboBox);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.ShouldTranslate = true;
			this.TopPanel.Size = new System.Drawing.Size(804, 143);
			this.TopPanel.TabIndex = 0;
			this.TopPanel.Text = null;
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NameLabel.AutoTruncate = true;
			this.NameLabel.CheckBox = null;
			this.NameLabel.FocusControl = null;
			this.NameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameLabel.Location = new System.Drawing.Point(109, 13);
			this.NameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(37, 13);
			this.NameLabel.TabIndex = 1;
			this.NameLabel.Tag = "1068";
			this.NameLabel.Text = "Name";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AddressLabel
			// 
			this.AddressLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AddressLabel.AutoTruncate = true;
			this.AddressLabel.CheckBox = null;
			this.AddressLabel.FocusControl = null;
			this.AddressLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AddressLabel.Location = new System.Drawing.Point(97, 60);
			this.AddressLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AddressLabel.Name = "AddressLabel";
			this.AddressLabel.Size = new System.Drawing.Size(49, 13);
			this.AddressLabel.TabIndex = 2;
			this.AddressLabel.Tag = "1069";
			this.AddressLabel.Text = "Address";
			this.AddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TownLabel
			// 
			this.TownLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TownLabel.AutoTruncate = true;
			this.TownLabel.CheckBox = null;
			this.TownLabel.FocusControl = null;
			this.TownLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TownLabel.Location = new System.Drawing.Point(110, 94);
			this.TownLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TownLabel.Name = "TownLabel";
			this.TownLabel.Size = new System.Drawing.Size(36, 13);
			this.TownLabel.TabIndex = 3;
			this.TownLabel.Tag = "1070";
			this.TownLabel.Text = "Town";
			this.TownLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CountyLabel
			// 
			this.CountyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CountyLabel.AutoTruncate = true;
			this.CountyLabel.CheckBox = null;
			this.CountyLabel.FocusControl = null;
			this.CountyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CountyLabel.Location = new System.Drawing.Point(381, 94);
			this.CountyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CountyLabel.Name = "CountyLabel";
			this.CountyLabel.Size = new System.Drawing.Size(45, 13);
			this.CountyLabel.TabIndex = 4;
			this.CountyLabel.Tag = "1071";
			this.CountyLabel.Text = "County";
			this.CountyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PostalCodeLabel
			// 
			this.PostalCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PostalCodeLabel.AutoTruncate = true;
			this.PostalCodeLabel.CheckBox = null;
			this.PostalCodeLabel.FocusControl = null;
			this.PostalCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PostalCodeLabel.Location = new System.Drawing.Point(92, 117);
			this.PostalCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PostalCodeLabel.Name = "PostalCodeLabel";
			this.PostalCodeLabel.Size = new System.Drawing.Size(54, 13);
			this.PostalCodeLabel.TabIndex = 5;
			this.PostalCodeLabel.Tag = "1072";
			this.PostalCodeLabel.Text = "Postcode";
			this.PostalCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CountryLabel
			// 
			this.CountryLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CountryLabel.AutoTruncate = true;
			this.CountryLabel.CheckBox = null;
			this.CountryLabel.FocusControl = null;
			this.CountryLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CountryLabel.Location = new System.Drawing.Point(377, 117);
			this.CountryLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CountryLabel.Name = "CountryLabel";
			this.CountryLabel.Size = new System.Drawing.Size(49, 13);
			this.CountryLabel.TabIndex = 6;
			this.CountryLabel.Tag = "1073";
			this.CountryLabel.Text = "Country";
			this.CountryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NameMemo
			// 
			this.NameMemo.Location = new System.Drawing.Point(156, 10);
			this.NameMemo.MaxLength = 80;
			this.NameMemo.MaxLines = -1;
			this.NameMemo.Multiline = true;
			this.NameMemo.Name = "NameMemo";
			this.NameMemo.Required = true;
			this.NameMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NameMemo.Size = new System.Drawing.Size(401, 45);
			this.NameMemo.TabIndex = 0;
			this.NameMemo.Tag = "1068";
			this.NameMemo.WordWrap = false;
			this.NameMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// AddressMemo
			// 
			this.AddressMemo.Location = new System.Drawing.Point(156, 57);
			this.AddressMemo.MaxLength = 80;
			this.AddressMemo.MaxLines = -1;
			this.AddressMemo.Multiline = true;
			this.AddressMemo.Name = "AddressMemo";
			this.AddressMemo.Required = false;
			this.AddressMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AddressMemo.Size = new System.Drawing.Size(401, 32);
			this.AddressMemo.TabIndex = 1;
			this.AddressMemo.Tag = "1069";
			this.AddressMemo.WordWrap = false;
			this.AddressMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// TownEdit
			// 
			this.TownEdit.Location = new System.Drawing.Point(156, 91);
			this.TownEdit.MaxLength = 40;
			this.TownEdit.Name = "TownEdit";
			this.TownEdit.Required = true;
			this.TownEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TownEdit.Size = new System.Drawing.Size(121, 21);
			this.TownEdit.TabIndex = 2;
			this.TownEdit.Tag = "1070";
			this.TownEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// CountyEdit
			// 
			this.CountyEdit.Location = new System.Drawing.Point(436, 91);
			this.CountyEdit.MaxLength = 40;
			this.CountyEdit.Name = "CountyEdit";
			this.CountyEdit.Required = false;
			this.CountyEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CountyEdit.Size = new System.Drawing.Size(121, 21);
			this.CountyEdit.TabIndex = 3;
			this.CountyEdit.Tag = "1071";
			this.CountyEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// PostalCodeEdit
			// 
			this.PostalCodeEdit.Location = new System.Drawing.Point(156, 114);
			this.PostalCodeEdit.MaxLength = 40;
			this.PostalCodeEdit.Name = "PostalCodeEdit";
			this.PostalCodeEdit.Required = false;
			this.PostalCodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PostalCodeEdit.Size = new System.Drawing.Size(121, 21);
			this.PostalCodeEdit.TabIndex = 4;
			this.PostalCodeEdit.Tag = "1072";
			this.PostalCodeEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// CountryComboBox
			// 
			this.CountryComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CountryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CountryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CountryComboBox.Delimiter = '|';
			this.CountryComboBox.DropDownColumns = 1;
			this.CountryComboBox.ItemHeight = 13;
			this.CountryComboBox.ItemIndex = -1;
			this.CountryComboBox.LicenseCode = null;
			this.CountryComboBox.Location = new System.Drawing.Point(436, 114);
			this.CountryComboBox.MaxLength = 40;
			this.CountryComboBox.Name = "CountryComboBox";
			this.CountryComboBox.Required = false;
			this.CountryComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CountryComboBox.Size = new System.Drawing.Size(121, 21);
			this.CountryComboBox.TabIndex = 5;
			this.CountryComboBox.Tag = "1043";
			this.CountryComboBox.VItems = null;
			this.CountryComboBox.SelectionChangeCommitted += new System.EventHandler(this.CountryChange);
			// 
			// AdvancePaymentGeneralTabSheet
			// 
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DetailsForPaymentNoteLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.AmountLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DocumentDateLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.ReferenceNumberLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.SequenceNumberLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.TypeOfAdviceLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DocumentTypeLabel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.VLabel1);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DetailsForPaymentMemo);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.AmountNumberField);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.CurrencyText);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DocumentDateEdit);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.ReferenceNumberEdit);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.SequenceNumberEdit);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.VPersonalAccountBalancePanel);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.TypeOfAdviceComboBox);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.DocumentTypeComboBox);
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.ProcessidVEdit);
			this.AdvancePaymentGeneralTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AdvancePaymentGeneralTabSheet.Name = "AdvancePaymentGeneralTabSheet";
			this.AdvancePaymentGeneralTabSheet.Size = new System.Drawing.Size(804, 499);
			this.AdvancePaymentGeneralTabSheet.TabIndex = 0;
			this.AdvancePaymentGeneralTabSheet.Tag = "6016";
			this.AdvancePaymentGeneralTabSheet.Text = "General";
			// 
			// DetailsForPaymentNoteLabel
			// 
			this.DetailsForPaymentNoteLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailsForPaymentNoteLabel.AutoTruncate = true;
			this.DetailsForPaymentNoteLabel.CheckBox = null;
			this.DetailsForPaymentNoteLabel.FocusControl = null;
			this.DetailsForPaymentNoteLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DetailsForPaymentNoteLabel.Location = new System.Drawing.Point(41, 246);
			this.DetailsForPaymentNoteLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DetailsForPaymentNoteLabel.Name = "DetailsForPaymentNoteLabel";
			this.DetailsForPaymentNoteLabel.Size = new System.Drawing.Size(104, 13);
			this.DetailsForPaymentNoteLabel.TabIndex = 0;
			this.DetailsForPaymentNoteLabel.Tag = "6059";
			this.DetailsForPaymentNoteLabel.Text = "Details for Payment";
			this.DetailsForPaymentNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AmountLabel.AutoTruncate = true;
			this.AmountLabel.CheckBox = null;
			this.AmountLabel.FocusControl = null;
			this.AmountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AmountLabel.Location = new System.Drawing.Point(99, 115);
			this.AmountLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(47, 13);
			this.AmountLabel.TabIndex = 1;
			this.AmountLabel.Tag = "6028";
			this.AmountLabel.Text = "Amount";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DocumentDateLabel
			// 
			this.DocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DocumentDateLabel.AutoTruncate = true;
			this.DocumentDateLabel.CheckBox = null;
			this.DocumentDateLabel.FocusControl = null;
			this.DocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DocumentDateLabel.Location = new System.Drawing.Point(61, 13);
			this.DocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DocumentDateLabel.Name = "DocumentDateLabel";
			this.DocumentDateLabel.Size = new System.Drawing.Size(84, 13);
			this.DocumentDateLabel.TabIndex = 2;
			this.DocumentDateLabel.Tag = "6025";
			this.DocumentDateLabel.Text = "Document Date";
			this.DocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReferenceNumberLabel
			// 
			this.ReferenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceNumberLabel.AutoTruncate = true;
			this.ReferenceNumberLabel.CheckBox = null;
			this.ReferenceNumberLabel.FocusControl = null;
			this.ReferenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReferenceNumberLabel.Location = new System.Drawing.Point(46, 36);
			this.ReferenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReferenceNumberLabel.Name = "ReferenceNumberLabel";
			this.ReferenceNumberLabel.Size = new System.Drawing.Size(100, 13);
			this.ReferenceNumberLabel.TabIndex = 3;
			this.ReferenceNumberLabel.Tag = "6026";
			this.ReferenceNumberLabel.Text = "Reference Number";
			this.ReferenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SequenceNumberLabel
			// 
			this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberLabel.AutoTruncate = true;
			this.SequenceNumberLabel.CheckBox = null;
			this.SequenceNumberLabel.FocusControl = null;
			this.SequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceNumberLabel.Location = new System.Drawing.Point(48, 59);
			this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberLabel.Name = "SequenceNumberLabel";
			this.SequenceNumberLabel.Size = new System.Drawing.Size(97, 13);
			this.SequenceNumberLabel.TabIndex = 4;
			this.SequenceNumberLabel.Tag = "6027";
			this.SequenceNumberLabel.Text = "Sequence Number";
			this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeOfAdviceLabel
			// 
			this.TypeOfAdviceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TypeOfAdviceLabel.AutoTruncate = true;
			this.TypeOfAdviceLabel.CheckBox = null;
			this.TypeOfAdviceLabel.FocusControl = null;
			this.TypeOfAdviceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TypeOfAdviceLabel.Location = new System.Drawing.Point(54, 198);
			this.TypeOfAdviceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TypeOfAdviceLabel.Name = "TypeOfAdviceLabel";
			this.TypeOfAdviceLabel.Size = new System.Drawing.Size(92, 13);
			this.TypeOfAdviceLabel.TabIndex = 5;
			this.TypeOfAdviceLabel.Tag = "8103";
			this.TypeOfAdviceLabel.Text = "Type of Payment";
			this.TypeOfAdviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DocumentTypeLabel
			// 
			this.DocumentTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DocumentTypeLabel.AutoTruncate = true;
			this.DocumentTypeLabel.CheckBox = null;
			this.DocumentTypeLabel.FocusControl = null;
			this.DocumentTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DocumentTypeLabel.Location = new System.Drawing.Point(429, 14);
			this.DocumentTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DocumentTypeLabel.Name = "DocumentTypeLabel";
			this.DocumentTypeLabel.Size = new System.Drawing.Size(85, 13);
			this.DocumentTypeLabel.TabIndex = 6;
			this.DocumentTypeLabel.Text = "Document Type";
			this.DocumentTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DocumentTypeLabel.Visible = false;
			// 
			// VLabel1
			// 
			this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VLabel1.AutoTruncate = true;
			this.VLabel1.CheckBox = null;
			this.VLabel1.FocusControl = null;
			this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VLabel1.Location = new System.Drawing.Point(90, 83);
			this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.VLabel1.Name = "VLabel1";
			this.VLabel1.Size = new System.Drawing.Size(55, 13);
			this.VLabel1.TabIndex = 7;
			this.VLabel1.Tag = "6027";
			this.VLabel1.Text = "Processid";
			this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DetailsForPaymentMemo
			// 
			this.DetailsForPaymentMemo.Location = new System.Drawing.Point(156, 243);
			this.DetailsForPaymentMemo.MaxLength = 254;
			this.DetailsForPaymentMemo.MaxLines = -1;
			this.DetailsForPaymentMemo.Multiline = true;
			this.DetailsForPaymentMemo.Name = "DetailsForPaymentMemo";
			this.DetailsForPaymentMemo.Required = false;
			this.DetailsForPaymentMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DetailsForPaymentMemo.Size = new System.Drawing.Size(274, 45);
			this.DetailsForPaymentMemo.TabIndex = 7;
			this.DetailsForPaymentMemo.Tag = "7048";
			this.DetailsForPaymentMemo.WordWrap = false;
			this.DetailsForPaymentMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// AmountNumberField
			// 
			this.AmountNumberField.DecimalPlaces = 0;
			this.AmountNumberField.EmptyValueAllowed = false;
			this.AmountNumberField.IntegerOnly = false;
			this.AmountNumberField.Location = new System.Drawing.Point(156, 112);
			this.AmountNumberField.MaxLength = 15;
			this.AmountNumberField.MinDigits = 0;
			this.AmountNumberField.Name = "AmountNumberField";
			this.AmountNumberField.Required = true;
			this.AmountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AmountNumberField.ShowThousandSeparator = true;
			this.AmountNumberField.ShowZero = false;
			this.AmountNumberField.Size = new System.Drawing.Size(121, 21);
			this.AmountNumberField.TabIndex = 3;
			this.AmountNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AmountNumberField.TextChanged += new System.EventHandler(this.Change);
			// 
			// CurrencyText
			// 
			this.CurrencyText.Location = new System.Drawing.Point(287, 112);
			this.CurrencyText.Name = "CurrencyText";
			this.CurrencyText.Padding = new System.Windows.Forms.Padding(2);
			this.CurrencyText.ShouldTranslate = true;
			this.CurrencyText.ShowBorderFrame = true;
			this.CurrencyText.Size = new System.Drawing.Size(52, 21);
			this.CurrencyText.TabIndex = 4;
			this.CurrencyText.Text = null;
			// 
			// DocumentDateEdit
			// 
			this.DocumentDateEdit.Location = new System.Drawing.Point(156, 10);
			this.DocumentDateEdit.Name = "DocumentDateEdit";
			this.DocumentDateEdit.Required = true;
			this.DocumentDateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DocumentDateEdit.Size = new System.Drawing.Size(121, 21);
			this.DocumentDateEdit.TabIndex = 0;
			this.DocumentDateEdit.Tag = "6025";
			this.DocumentDateEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// ReferenceNumberEdit
			// 
			this.ReferenceNumberEdit.Location = new System.Drawing.Point(156, 33);
			this.ReferenceNumberEdit.MaxLength = 40;
			this.ReferenceNumberEdit.Name = "ReferenceNumberEdit";
			this.ReferenceNumberEdit.Required = false;
			this.ReferenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceNumberEdit.TabIndex = 1;
			this.ReferenceNumberEdit.Tag = "6026";
			this.ReferenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// SequenceNumberEdit
			// 
			this.SequenceNumberEdit.Location = new System.Drawing.Point(156, 56);
			this.SequenceNumberEdit.MaxLength = 40;
			this.SequenceNumberEdit.Name = "SequenceNumberEdit";
			this.SequenceNumberEdit.Required = false;
			this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.SequenceNumberEdit.TabIndex = 2;
			this.SequenceNumberEdit.Tag = "6027";
			this.SequenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
			this.SequenceNumberEdit.Enter += new System.EventHandler(this.SequenceNumberEditEnter);
			// 
			// VPersonalAccountBalancePanel
			// 
			this.VPersonalAccountBalancePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VPersonalAccountBalancePanel.Left0 = 141;
			this.VPersonalAccountBalancePanel.Left1 = 141;
			this.VPersonalAccountBalancePanel.Left2 = 272;
			this.VPersonalAccountBalancePanel.Left3 = 511;
			this.VPersonalAccountBalancePanel.Location = new System.Drawing.Point(15, 143);
			this.VPersonalAccountBalancePanel.Name = "VPersonalAccountBalancePanel";
			this.VPersonalAccountBalancePanel.Size = new System.Drawing.Size(738, 44);
			this.VPersonalAccountBalancePanel.TabIndex = 5;
			this.VPersonalAccountBalancePanel.Top0 = 0;
			this.VPersonalAccountBalancePanel.Top1 = 23;
			this.VPersonalAccountBalancePanel.Top2 = 23;
			this.VPersonalAccountBalancePanel.Top3 = 23;
			this.VPersonalAccountBalancePanel.Width0 = 121;
			this.VPersonalAccountBalancePanel.Width1 = 121;
			this.VPersonalAccountBalancePanel.Width2 = 143;
			this.VPersonalAccountBalancePanel.Width3 = 140;
			// 
			// TypeOfAdviceComboBox
			// 
			this.TypeOfAdviceComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TypeOfAdviceComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TypeOfAdviceComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TypeOfAdviceComboBox.Delimiter = '|';
			this.TypeOfAdviceComboBox.DropDownColumns = 1;
			this.TypeOfAdviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeOfAdviceComboBox.ItemHeight = 13;
			this.TypeOfAdviceComboBox.ItemIndex = -1;
			this.TypeOfAdviceComboBox.LicenseCode = null;
			this.TypeOfAdviceComboBox.Location = new System.Drawing.Point(156, 195);
			this.TypeOfAdviceComboBox.Name = "TypeOfAdviceComboBox";
			this.TypeOfAdviceComboBox.Required = false;
			this.TypeOfAdviceComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TypeOfAdviceComboBox.Size = new System.Drawing.Size(121, 21);
			this.TypeOfAdviceComboBox.TabIndex = 6;
			this.TypeOfAdviceComboBox.Tag = "8103";
			this.TypeOfAdviceComboBox.VItems = null;
			this.TypeOfAdviceComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfAdviceComboBoxChange);
			// 
			// DocumentTypeComboBox
			// 
			this.DocumentTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.DocumentTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.DocumentTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DocumentTypeComboBox.Delimiter = '|';
			this.DocumentTypeComboBox.DropDownColumns = 1;
			this.DocumentTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DocumentTypeComboBox.ItemHeight = 13;
			this.DocumentTypeComboBox.ItemIndex = -1;
			this.DocumentTypeComboBox.LicenseCode = null;
			this.DocumentTypeComboBox.Location = new System.Drawing.Point(526, 10);
			this.DocumentTypeComboBox.Name = "DocumentTypeComboBox";
			this.DocumentTypeComboBox.Required = false;
			this.DocumentTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DocumentTypeComboBox.Size = new System.Drawing.Size(140, 21);
			this.DocumentTypeComboBox.TabIndex = 8;
			this.DocumentTypeComboBox.Visible = false;
			this.DocumentTypeComboBox.VItems = null;
			// 
			// ProcessidVEdit
			// 
			this.ProcessidVEdit.Location = new System.Drawing.Point(156, 80);
			this.ProcessidVEdit.MaxLength = 40;
			this.ProcessidVEdit.Name = "ProcessidVEdit";
			this.ProcessidVEdit.Required = false;
			this.ProcessidVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ProcessidVEdit.Size = new System.Drawing.Size(121, 21);
			this.ProcessidVEdit.TabIndex = 9;
			this.ProcessidVEdit.Tag = "6027";
			this.ProcessidVEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// NoteTabSheet
			// 
			this.NoteTabSheet.Controls.Add(this.NoteMemo);
			this.NoteTabSheet.ImageIndex = 2;
			this.NoteTabSheet.Location = new System.Drawing.Point(4, 22);
			this.NoteTabSheet.Name = "NoteTabSheet";
			this.NoteTabSheet.Size = new System.Drawing.Size(804, 499);
			this.NoteTabSheet.TabIndex = 2;
			this.NoteTabSheet.Text = "Notes";
			// 
			// NoteMemo
			// 
			this.NoteMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NoteMemo.Location = new System.Drawing.Point(0, 0);
			this.NoteMemo.MaxLength = 254;
			this.NoteMemo.MaxLines = -1;
			this.NoteMemo.Multiline = true;
			this.NoteMemo.Name = "NoteMemo";
			this.NoteMemo.Required = false;
			this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NoteMemo.Size = new System.Drawing.Size(804, 499);
			this.NoteMemo.TabIndex = 0;
			this.NoteMemo.WordWrap = false;
			this.NoteMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// VBorderPanel2
			// 
			this.VBorderPanel2.Controls.Add(this.Label1);
			this.VBorderPanel2.Controls.Add(this.VBankAccountBalancePanel);
			this.VBorderPanel2.Controls.Add(this.NameEdit);
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.VBorderPanel2.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size(812, 73);
			this.VBorderPanel2.TabIndex = 1;
			this.VBorderPanel2.Text = null;
			// 
			// Label1
			// 
			this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label1.AutoTruncate = true;
			this.Label1.CheckBox = null;
			this.Label1.FocusControl = null;
			this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new System.Drawing.Point(113, 48);
			this.Label1.Margin = new System.Windows.Forms.Padding(0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(37, 13);
			this.Label1.TabIndex = 1;
			this.Label1.Tag = "6026";
			this.Label1.Text = "Name";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VBankAccountBalancePanel
			// 
			this.VBankAccountBalancePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VBankAccountBalancePanel.Left0 = 141;
			this.VBankAccountBalancePanel.Left1 = 272;
			this.VBankAccountBalancePanel.Left2 = 511;
			this.VBankAccountBalancePanel.Left3 = 599;
			this.VBankAccountBalancePanel.Location = new System.Drawing.Point(20, 14);
			this.VBankAccountBalancePanel.Name = "VBankAccountBalancePanel";
			this.VBankAccountBalancePanel.Required = false;
			this.VBankAccountBalancePanel.Size = new System.Drawing.Size(741, 21);
			this.VBankAccountBalancePanel.TabIndex = 0;
			this.VBankAccountBalancePanel.Width0 = 121;
			this.VBankAccountBalancePanel.Width1 = 143;
			this.VBankAccountBalancePanel.Width2 = 86;
			this.VBankAccountBalancePanel.Width2a = 140;
			this.VBankAccountBalancePanel.Width3 = 50;
			// 
			// NameEdit
			// 
			this.NameEdit.Enabled = false;
			this.NameEdit.Location = new System.Drawing.Point(161, 45);
			this.NameEdit.MaxLength = 40;
			this.NameEdit.Name = "NameEdit";
			this.NameEdit.ReadOnly = true;
			this.NameEdit.Required = false;
			this.NameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NameEdit.Size = new System.Drawing.Size(121, 21);
			this.NameEdit.TabIndex = 1;
			this.NameEdit.Tag = "6026";
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(16, 120);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "AdvancePayment";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 1;
			// 
			// TVAdvancePaymentDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVAdvancePaymentDetailFrame";
			this.Size = new System.Drawing.Size(812, 598);
			this.Panel1.ResumeLayout(false);
			this.VBorderPanel1.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.AdvancePaymentAddressTabSheet.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.BottomPanel.PerformLayout();
			this.PostChequeAccountPanel.ResumeLayout(false);
			this.PostChequeAccountPanel.PerformLayout();
			this.TopPanel.ResumeLayout(false);
			this.TopPanel.PerformLayout();
			this.AdvancePaymentGeneralTabSheet.ResumeLayout(false);
			this.AdvancePaymentGeneralTabSheet.PerformLayout();
			this.NoteTabSheet.ResumeLayout(false);
			this.NoteTabSheet.PerformLayout();
			this.VBorderPanel2.ResumeLayout(false);
			this.VBorderPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);
		}
		


		/// <summary>
		/// Raised by the bank code field; forwarded to the state only when one is set.
		/// </summary>
		void BankCodeNumberField1BoChange(object Sender)
		{
			if (mState != null) 
			{
				mState.BankCodeNumberField1BoChange();
			}
		}
		


		/// <summary>
		/// Forwarded to the state before the bank code field opens its dialog, only when a state is
		/// set.
		/// </summary>
		void BankCodeNumberField1BeforeShowDialog(object Sender)
		{
			if (mState != null) 
			{
				mState.BankCodeNumberField1BeforeShowDialog();
			}
		}
		


		/// <summary>
		/// Adapts the standard EventHandler signature of TextChanged to the single-argument form
		/// that BankNameEdit's OnEditChange event uses, so both reach the same logic.
		/// </summary>
		void Change(object Sender, EventArgs e)
		{
			this.Change(Sender);
		}
		
		/// <summary>
		/// Every edit handler funnels here. Nothing happens until SetState has supplied a state, so
		/// text set while the frame is being built or before it is bound does not enable saving.
		/// </summary>
		void Change(object Sender)
		{
			if (mState != null) 
			{
				mState.EnableSave();
			}
		}
		
		/// <summary>
		/// Runs when the button inside BankNameEdit is clicked. Before SetState has bound a state
		/// it does nothing.
		/// </summary>
		void BankNameEditButtonClick(object Sender)
		{
			if (mState != null) 
			{
				mState.ShowSelectBankAddressDialog();
			}
		}
		

		/// <summary>
		/// Also wired to SelectionChangeCommitted; setting the selection in code does not call it.
		/// </summary>
		void TypeOfAdviceComboBoxChange(object Sender, System.EventArgs e)
		{
			if (mState != null) 
			{
				mState.TypeOfAdviceComboBoxChange();
			}
		}
		

		/// <summary>
		/// Runs whenever focus enters the sequence number field, whether by keyboard or by mouse.
		/// It is forwarded only once a state is bound.
		/// </summary>
		void SequenceNumberEditEnter(object Sender, System.EventArgs e)
		{
			if (mState != null) 
			{
				mState.SequenceNumberEditEnter();
			}
		}
		

		/// <summary>
		/// Wired to SelectionChangeCommitted, so it runs for user choices and not for programmatic
		/// changes to the selection.
		/// </summary>
		void CountryChange(object Sender, System.EventArgs e)
		{
			if (mState != null) 
			{
				mState.CountryChange();
			}
		}
		
        /// <summary>
        /// With disposing true, the designer components are released first and base.Dispose still
        /// runs in the finally block if that throws; with false only base.Dispose runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
