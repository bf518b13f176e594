/*
 * Builds an advance-payment session detail panel: a bank-account balance strip docked at the top,
 * and a three-page control filling the rest. The first page holds name, note and SEPA fields, the
 * second embeds the payment list frame, and the third shows six workflow rows, each with an ident
 * panel, a date panel and an OK check box. Edits on the first page go to Change and workflow check
 * clicks go to WorkflowCheckBoxChange. Both forward to the state object held in mState, so
 * SetState must run after construction for edits to reach it.
 */
namespace VPayment
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using VarCom10;
	using VFrameworkDialogs;

	/// <summary>
	/// Detail panel for one advance-payment session, with Details, payment list and Workflow pages.
	/// Its edit handlers do nothing until SetState supplies the screen state.
	/// </summary>
	public class TVAdvancePaymentSessionDetailFrame : VarCom10.ImageListUserControl
	{
		/// <summary>
		/// Docked to the top at 49 px high, holding only the balance panel; VBorderPanel2 fills the
		/// space below it.
		/// </summary>
		public VarCom10.TVPanel VBorderPanel1;
		public VPersonalAccComponents.TVBankAccountShortBalancePanel VBankAccountBalancePanel;
		public VarCom10.TVPanel VBorderPanel2;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage TabSheet1;
		public VarCom10.TVLabel NameLabel;
		public VarCom10.TVLabel DateLabel;
		public VarCom10.TVLabel CreatorLabel;
		public VarCom10.TVLabel NoteLabel;
		/// <summary>
		/// Required, limited to 40 characters; every text change calls Change.
		/// </summary>
		public VarCom10.TVEdit NameEdit;
		public VarCom10.TVMemo NoteMemo;
		public VarCom10.TVLabel GenerateSEPAVLabel;
		/// <summary>
		/// Its Click event, not a checked-state event, is what reaches Change.
		/// </summary>
		public VarCom10.TVCheckBox GenerateSEPAVCheckBox;
		/// <summary>
		/// CreatorPanel and DatePanel are bordered display panels with no event handlers attached.
		/// </summary>
		public VarCom10.TVPanel CreatorPanel;
		public VarCom10.TVPanel DatePanel;
		public System.Windows.Forms.TabPage AdvancePaymentGeneralTabSheet;
		public System.Windows.Forms.TabPage AdvancePaymentAddressTabSheet;
		public VarCom10.TVLabel FreeForPaymentIdentLabel;
		public VarCom10.TVLabel FreeForPaymentOKLabel;
		public VarCom10.TVLabel Label1;
		public VarCom10.TVLabel Label2;
		public VarCom10.TVLabel BacsOKLabel;
		public VarCom10.TVLabel Label4;
		public VarCom10.TVLabel Label5;
		public VarCom10.TVLabel RemittanceAdviceOkLabel;
		public VarCom10.TVLabel Label7;
		public VarCom10.TVLabel Label8;
		public VarCom10.TVLabel ChequesOkLabel;
		public VarCom10.TVLabel Label10;
		public VarCom10.TVLabel Label11;
		public VarCom10.TVLabel PaymentsPostedOkLabel;
		public VarCom10.TVLabel Label13;
		public VarCom10.TVLabel Label14;
		public VarCom10.TVLabel Label15;
		public VarCom10.TVLabel Label16;
		public VarCom10.TVLabel Label17;
		public VarCom10.TVLabel Label18;
		public VarCom10.TVLabel IsDoneLabel;
		public VarCom10.TVLabel Label6;
		public VarCom10.TVLabel Label9;
		public VarCom10.TVLabel IsDoneOkLabel;
		/// <summary>
		/// Workflow rows run top to bottom as Free for Payment, Payments Posted, Cheques, Bacs,
		/// Remittance Advice and Is Done, at y 10, 33, 56, 79, 102 and 126; every row's OK check
		/// box is wired to WorkflowCheckBoxChange.
		/// </summary>
		public VarCom10.TVCheckBox FreeForPaymentOKCheckBox;
		public VarCom10.TVPanel FreeForPaymentIdentPanel;
		public VarCom10.TVPanel FreeForPaymentDatePanel;
		public VarCom10.TVCheckBox BacsOKCheckBox;
		public VarCom10.TVPanel BacsIdentPanel;
		public VarCom10.TVPanel BacsDatePanel;
		public VarCom10.TVCheckBox RemittanceAdviceOKCheckBox;
		public VarCom10.TVPanel RemittanceAdviceIdentPanel;
		public VarCom10.TVPanel RemittanceAdviceDatePanel;
		public VarCom10.TVCheckBox ChequesOKCheckBox;
		public VarCom10.TVPanel ChequesIdentPanel;
		public VarCom10.TVPanel ChequesDatePanel;
		public VarCom10.TVCheckBox PaymentsPostedOKCheckBox;
		public VarCom10.TVPanel PaymentsPostedIdentPanel;
		public VarCom10.TVPanel PaymentsPostedDatePanel;
		public VarCom10.TVPanel IsDoneIdentPanel;
		public VarCom10.TVPanel IsDoneDatePanel;
		public VarCom10.TVCheckBox IsDoneOKCheckBox;
		public VarCom10.TVTranslator Translator;
		public VarCom10.TVSaveFileDialog PaymentSaveDialog;
		/// <summary>
		/// Docked to fill the "List of Payments" page.
		/// </summary>
		public TVAdvancePaymentListFrame VAdvancePaymentListFrame1;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Assigned only by SetState and read by both edit handlers.
		/// </summary>
		private AdvancePaymentSessionDetailState mState;

		public TVAdvancePaymentSessionDetailFrame()
		{
			var disposeControl = false;
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// This is set only after InitializeComponent returns, so any exception during
				// construction leaves it false.
				disposeControl = true;
			}
			finally
			{
				// A failed build releases the controls created so far instead of leaving them to
				// the finalizer.
				if (!disposeControl)
				{
					// Release the partly built control
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Child layout is suspended while controls are added, and Translator is set up between
		/// BeginInit and EndInit. VBorderPanel2 is added before VBorderPanel1 because docking lays
		/// out later-added controls first: the top panel claims its 49 px, then the fill panel
		/// takes the remaining 283.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVAdvancePaymentSessionDetailFrame));
			VBorderPanel1 = new VarCom10.TVPanel();
			VBankAccountBalancePanel = new VPersonalAccComponents.TVBankAccountShortBalancePanel();
			VBorderPanel2 = new VarCom10.TVPanel();
			PageControl1 = new VarCom10.TVPageControl();
			TabSheet1 = new System.Windows.Forms.TabPage();
			NameLabel = new VarCom10.TVLabel();
			DateLabel = new VarCom10.TVLabel();
			CreatorLabel = new VarCom10.TVLabel();
			NoteLabel = new VarCom10.TVLabel();
			NameEdit = new VarCom10.TVEdit();
			NoteMemo = new VarCom10.TVMemo();
			GenerateSEPAVLabel = new VarCom10.TVLabel();
			GenerateSEPAVCheckBox = new VarCom10.TVCheckBox();
			CreatorPanel = new VarCom10.TVPanel();
			DatePanel = new VarCom10.TVPanel();
			AdvancePaymentGeneralTabSheet = new System.Windows.Forms.TabPage();
			VAdvancePaymentListFrame1 = new TVAdvancePaymentListFrame();
			AdvancePaymentAddressTabSheet = new System.Windows.Forms.TabPage();
			FreeForPaymentIdentLabel = new VarCom10.TVLabel();
			FreeForPaymentOKLabel = new VarCom10.TVLabel();
			FreeForPaymentOKCheckBox = new VarCom10.TVCheckBox();
			Label1 = new VarCom10.TVLabel();
			Label2 = new VarCom10.TVLabel();
			BacsOKLabel = new VarCom10.TVLabel();
			BacsOKCheckBox = new VarCom10.TVCheckBox();
			Label4 = new VarCom10.TVLabel();
			Label5 = new VarCom10.TVLabel();
			RemittanceAdviceOkLabel = new VarCom10.TVLabel();
			RemittanceAdviceOKCheckBox = new VarCom10.TVCheckBox();
			Label7 = new VarCom10.TVLabel();
			Label8 = new VarCom10.TVLabel();
			ChequesOkLabel = new VarCom10.TVLabel();
			ChequesOKCheckBox = new VarCom10.TVCheckBox();
			Label10 = new VarCom10.TVLabel();
			Label11 = new VarCom10.TVLabel();
			PaymentsPostedOkLabel = new VarCom10.TVLabel();
			PaymentsPostedOKCheckBox = new VarCom10.TVCheckBox();
			Label13 = new VarCom10.TVLabel();
			Label14 = new VarCom10.TVLabel();
			Label15 = new VarCom10.TVLabel();
			Label16 = new VarCom10.TVLabel();
			Label17 = new VarCom10.TVLabel();
			Label18 = new VarCom10.TVLabel();
			IsDoneLabel = new VarCom10.TVLabel();
			Label6 = new VarCom10.TVLabel();
			Label9 = new VarCom10.TVLabel();
			IsDoneOkLabel = new VarCom10.TVLabel();
			IsDoneOKCheckBox = new VarCom10.TVCheckBox();
			FreeForPaymentIdentPanel = new VarCom10.TVPanel();
			FreeForPaymentDatePanel = new VarCom10.TVPanel();
			BacsIdentPanel = new VarCom10.TVPanel();
			BacsDatePanel = new VarCom10.TVPanel();
			RemittanceAdviceIdentPanel = new VarCom10.TVPanel();
			RemittanceAdviceDatePanel = new VarCom10.TVPanel();
			ChequesIdentPanel = new VarCom10.TVPanel();
			ChequesDatePanel = new VarCom10.TVPanel();
			PaymentsPostedIdentPanel = new VarCom10.TVPanel();
			PaymentsPostedDatePanel = new VarCom10.TVPanel();
			IsDoneIdentPanel = new VarCom10.TVPanel();
			IsDoneDatePanel = new VarCom10.TVPanel();
			Translator = new VarCom10.TVTranslator();
			PaymentSaveDialog = new VarCom10.TVSaveFileDialog();
			this.VBorderPanel1.SuspendLayout();
			this.VBorderPanel2.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			this.AdvancePaymentGeneralTabSheet.SuspendLayout();
			this.AdvancePaymentAddressTabSheet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.SuspendLayout();
			// 
			// VBorderPanel1
			// 
			this.VBorderPanel1.Controls.Add(this.VBankAccountBalancePanel);
			this.VBorderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VBorderPanel1.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel1.Name = "VBorderPanel1";
			this.VBorderPanel1.ShouldTranslate = true;
			this.VBorderPanel1.Size = new System.Drawing.Size(869, 49);
			this.VBorderPanel1.TabIndex = 0;
			this.VBorderPanel1.Text = null;
			// 
			// VBankAccountBalancePanel
			// 
			this.VBankAccountBalancePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VBankAccountBalancePanel.Left0 = 141;
			this.VBankAccountBalancePanel.Left1 = 272;
			this.VBankAccountBalancePanel.Left2 = 511;
			this.VBankAccountBalancePanel.Left3 = 599;
			this.VBankAccountBalancePanel.Location = new System.Drawing.Point(64, 14);
			this.VBankAccountBalancePanel.Name = "VBankAccountBalancePanel";
			this.VBankAccountBalancePanel.Required = false;
			this.VBankAccountBalancePanel.Size = new System.Drawing.Size(705, 21);
			this.VBankAccountBalancePanel.TabIndex = 0;
			this.VBankAccountBalancePanel.Width0 = 121;
			this.VBankAccountBalancePanel.Width1 = 143;
			this.VBankAccountBalancePanel.Width2 = 86;
			this.VBankAccountBalancePanel.Width2a = 140;
			this.VBankAccountBalancePanel.Width3 = 50;
			// 
			// VBorderPanel2
			// 
			this.VBorderPanel2.Controls.Add(this.PageControl1);
			this.VBorderPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBorderPanel2.Location = new System.Drawing.Point(0, 49);
			this.VBorderPanel2.Name = "VBorderPanel2";
			this.VBorderPanel2.ShouldTranslate = true;
			this.VBorderPanel2.Size = new System.Drawing.Size(869, 283);
			this.VBorderPanel2.TabIndex = 1;
			this.VBorderPanel2.Text = null;
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.TabSheet1;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.TabSheet1);
			this.PageControl1.Controls.Add(this.AdvancePaymentGeneralTabSheet);
			this.PageControl1.Controls.Add(this.AdvancePaymentAddressTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(869, 283);
			this.PageControl1.TabIndex = 0;
			// 
			// TabSheet1
			// 
			this.TabSheet1.Controls.Add(this.NameLabel);
			this.TabSheet1.Controls.Add(this.DateLabel);
			this.TabSheet1.Controls.Add(this.CreatorLabel);
			this.TabSheet1.Controls.Add(this.NoteLabel);
			this.TabSheet1.Controls.Add(this.NameEdit);
			this.TabSheet1.Controls.Add(this.NoteMemo);
			this.TabSheet1.Controls.Add(this.GenerateSEPAVLabel);
			this.TabSheet1.Controls.Add(this.GenerateSEPAVCheckBox);
			this.TabSheet1.Controls.Add(this.CreatorPanel);
			this.TabSheet1.Controls.Add(this.DatePanel);
			this.TabSheet1.ImageIndex = 2;
			this.TabSheet1.Location = new System.Drawing.Point(4, 22);
			this.TabSheet1.Name = "TabSheet1";
			this.TabSheet1.Size = new System.Drawing.Size(861, 257);
			this.TabSheet1.TabIndex = 0;
			this.TabSheet1.Text = "Details";
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NameLabel.AutoTruncate = false;
			this.NameLabel.BackColor = System.Drawing.Color.Transparent;
			this.NameLabel.CheckBox = null;
			this.NameLabel.FocusControl = null;
			this.NameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameLabel.Location = new System.Drawing.Point(163, 13);
			this.NameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(34, 13);
			this.NameLabel.TabIndex = 0;
			this.NameLabel.Tag = "6026";
			this.NameLabel.Text = "Name";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.AutoSize = true;
			this.DateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DateLabel.AutoTruncate = false;
			this.DateLabel.BackColor = System.Drawing.Color.Transparent;
			this.DateLabel.CheckBox = null;
			this.DateLabel.FocusControl = null;
			this.DateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DateLabel.Location = new System.Drawing.Point(167, 59);
			this.DateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(30, 13);
			this.DateLabel.TabIndex = 1;
			this.DateLabel.Tag = "6059";
			this.DateLabel.Text = "Date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CreatorLabel
			// 
			this.CreatorLabel.AutoSize = true;
			this.CreatorLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CreatorLabel.AutoTruncate = false;
			this.CreatorLabel.BackColor = System.Drawing.Color.Transparent;
			this.CreatorLabel.CheckBox = null;
			this.CreatorLabel.FocusControl = null;
			this.CreatorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CreatorLabel.Location = new System.Drawing.Point(153, 36);
			this.CreatorLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CreatorLabel.Name = "CreatorLabel";
			this.CreatorLabel.Size = new System.Drawing.Size(44, 13);
			this.CreatorLabel.TabIndex = 2;
			this.CreatorLabel.Tag = "1047";
			this.CreatorLabel.Text = "Creator";
			this.CreatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NoteLabel
			// 
			this.NoteLabel.AutoSize = true;
			this.NoteLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NoteLabel.AutoTruncate = false;
			this.NoteLabel.BackColor = System.Drawing.Color.Transparent;
			this.NoteLabel.CheckBox = null;
			this.NoteLabel.FocusControl = null;
			this.NoteLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NoteLabel.Location = new System.Drawing.Point(167, 109);
			this.NoteLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NoteLabel.Name = "NoteLabel";
			this.NoteLabel.Size = new System.Drawing.Size(30, 13);
			this.NoteLabel.TabIndex = 3;
			this.NoteLabel.Tag = "1047";
			this.NoteLabel.Text = "Note";
			this.NoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.NoteLabel.Click += new System.EventHandler(this.NoteLabel_Click);
			// 
			// NameEdit
			// 
			this.NameEdit.Location = new System.Drawing.Point(201, 10);
			this.NameEdit.MaxLength = 40;
			this.NameEdit.Name = "NameEdit";
			this.NameEdit.Required = true;
			this.NameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NameEdit.Size = new System.Drawing.Size(121, 21);
			this.NameEdit.TabIndex = 0;
			this.NameEdit.Tag = "6026";
			this.NameEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// NoteMemo
			// 
			this.NoteMemo.Location = new System.Drawing.Point(201, 106);
			this.NoteMemo.MaxLength = 254;
			this.NoteMemo.MaxLines = -1;
			this.NoteMemo.Multiline = true;
			this.NoteMemo.Name = "NoteMemo";
			this.NoteMemo.Required = false;
			this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NoteMemo.Size = new System.Drawing.Size(275, 45);
			this.NoteMemo.TabIndex = 3;
			this.NoteMemo.Tag = "7048";
			this.NoteMemo.WordWrap = false;
			this.NoteMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// GenerateSEPAVLabel
			// 
			this.GenerateSEPAVLabel.AutoSize = true;
			this.GenerateSEPAVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GenerateSEPAVLabel.AutoTruncate = false;
			this.GenerateSEPAVLabel.BackColor = System.Drawing.Color.Transparent;
			this.GenerateSEPAVLabel.CheckBox = this.GenerateSEPAVCheckBox;
			this.GenerateSEPAVLabel.FocusControl = this.GenerateSEPAVCheckBox;
			this.GenerateSEPAVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GenerateSEPAVLabel.Location = new System.Drawing.Point(117, 84);
			this.GenerateSEPAVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.GenerateSEPAVLabel.Name = "GenerateSEPAVLabel";
			this.GenerateSEPAVLabel.Size = new System.Drawing.Size(80, 13);
			this.GenerateSEPAVLabel.TabIndex = 1;
			this.GenerateSEPAVLabel.Tag = "7046";
			this.GenerateSEPAVLabel.Text = "Generate SEPA";
			this.GenerateSEPAVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// GenerateSEPAVCheckBox
			// 
			this.GenerateSEPAVCheckBox.Location = new System.Drawing.Point(201, 83);
			this.GenerateSEPAVCheckBox.Name = "GenerateSEPAVCheckBox";
			this.GenerateSEPAVCheckBox.Size = new System.Drawing.Size(27, 17);
			this.GenerateSEPAVCheckBox.TabIndex = 0;
			this.GenerateSEPAVCheckBox.Tag = "7046";
			this.GenerateSEPAVCheckBox.VLabel = this.GenerateSEPAVLabel;
			this.GenerateSEPAVCheckBox.Click += new System.EventHandler(this.Change);
			// 
			// CreatorPanel
			// 
			this.CreatorPanel.Location = new System.Drawing.Point(201, 33);
			this.CreatorPanel.Name = "CreatorPanel";
			this.CreatorPanel.Padding = new System.Windows.Forms.Padding(2);
			this.CreatorPanel.ShouldTranslate = true;
			this.CreatorPanel.ShowBorderFrame = true;
			this.CreatorPanel.Size = new System.Drawing.Size(121, 21);
			this.CreatorPanel.TabIndex = 1;
			this.CreatorPanel.Text = null;
			// 
			// DatePanel
			// 
			this.DatePanel.Location = new System.Drawing.Point(201, 56);
			this.DatePanel.Name = "DatePanel";
			this.DatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.DatePanel.ShouldTranslate = true;
			this.DatePanel.ShowBorderFrame = true;
			this.DatePanel.Size = new System.Drawing.Size(121, 21);
			this.DatePanel.TabIndex = 2;
			this.DatePanel.Text = null;
			// 
			// AdvancePaymentGeneralTabSheet
			// 
			this.AdvancePaymentGeneralTabSheet.Controls.Add(this.VAdvancePaymentListFrame1);
			this.AdvancePaymentGeneralTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AdvancePaymentGeneralTabSheet.Name = "AdvancePaymentGeneralTabSheet";
			this.AdvancePaymentGeneralTabSheet.Size = new System.Drawing.Size(861, 257);
			this.AdvancePaymentGeneralTabSheet.TabIndex = 1;
			this.AdvancePaymentGeneralTabSheet.Tag = "6016";
			this.AdvancePaymentGeneralTabSheet.Text = "List of Payments";
			// 
			// VAdvancePaymentListFrame1
			// 
			this.VAdvancePaymentListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VAdvancePaymentListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VAdvancePaymentListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VAdvancePaymentListFrame1.Name = "VAdvancePaymentListFrame1";
			this.VAdvancePaymentListFrame1.Size = new System.Drawing.Size(861, 257);
			this.VAdvancePaymentListFrame1.TabIndex = 0;
			// 
			// AdvancePaymentAddressTabSheet
			// 
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.FreeForPaymentIdentLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.FreeForPaymentOKLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label1);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label2);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.BacsOKLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label4);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label5);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.RemittanceAdviceOkLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label7);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label8);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.ChequesOkLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label10);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label11);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.PaymentsPostedOkLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label13);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label14);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label15);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label16);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label17);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label18);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.IsDoneLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label6);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.Label9);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.IsDoneOkLabel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.FreeForPaymentOKCheckBox);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.FreeForPaymentIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.FreeForPaymentDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.BacsOKCheckBox);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.BacsIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.BacsDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.RemittanceAdviceOKCheckBox);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.RemittanceAdviceIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.RemittanceAdviceDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.ChequesOKCheckBox);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.ChequesIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.ChequesDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.PaymentsPostedOKCheckBox);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.PaymentsPostedIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.PaymentsPostedDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.IsDoneIdentPanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.IsDoneDatePanel);
			this.AdvancePaymentAddressTabSheet.Controls.Add(this.IsDoneOKCheckBox);
			this.AdvancePaymentAddressTabSheet.ImageIndex = 1;
			this.AdvancePaymentAddressTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AdvancePaymentAddressTabSheet.Name = "AdvancePaymentAddressTabSheet";
			this.AdvancePaymentAddressTabSheet.Size = new System.Drawing.Size(861, 257);
			this.AdvancePaymentAddressTabSheet.TabIndex = 2;
			this.AdvancePaymentAddressTabSheet.Tag = "6017";
			this.AdvancePaymentAddressTabSheet.Text = "Workflow";
			// 
			// FreeForPaymentIdentLabel
			// 
			this.FreeForPaymentIdentLabel.AutoSize = true;
			this.FreeForPaymentIdentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FreeForPaymentIdentLabel.AutoTruncate = false;
			this.FreeForPaymentIdentLabel.BackColor = System.Drawing.Color.Transparent;
			this.FreeForPaymentIdentLabel.CheckBox = null;
			this.FreeForPaymentIdentLabel.FocusControl = null;
			this.FreeForPaymentIdentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FreeForPaymentIdentLabel.Location = new System.Drawing.Point(165, 13);
			this.FreeForPaymentIdentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FreeForPaymentIdentLabel.Name = "FreeForPaymentIdentLabel";
			this.FreeForPaymentIdentLabel.Size = new System.Drawing.Size(33, 13);
			this.FreeForPaymentIdentLabel.TabIndex = 0;
			this.FreeForPaymentIdentLabel.Tag = "1047";
			this.FreeForPaymentIdentLabel.Text = "Ident";
			this.FreeForPaymentIdentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FreeForPaymentOKLabel
			// 
			this.FreeForPaymentOKLabel.AutoSize = true;
			this.FreeForPaymentOKLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FreeForPaymentOKLabel.AutoTruncate = false;
			this.FreeForPaymentOKLabel.BackColor = System.Drawing.Color.Transparent;
			this.FreeForPaymentOKLabel.CheckBox = null;
			this.FreeForPaymentOKLabel.FocusControl = this.FreeForPaymentOKCheckBox;
			this.FreeForPaymentOKLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FreeForPaymentOKLabel.Location = new System.Drawing.Point(509, 13);
			this.FreeForPaymentOKLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FreeForPaymentOKLabel.Name = "FreeForPaymentOKLabel";
			this.FreeForPaymentOKLabel.Size = new System.Drawing.Size(21, 13);
			this.FreeForPaymentOKLabel.TabIndex = 1;
			this.FreeForPaymentOKLabel.Tag = "7046";
			this.FreeForPaymentOKLabel.Text = "OK";
			this.FreeForPaymentOKLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FreeForPaymentOKCheckBox
			// 
			this.FreeForPaymentOKCheckBox.Location = new System.Drawing.Point(534, 11);
			this.FreeForPaymentOKCheckBox.Name = "FreeForPaymentOKCheckBox";
			this.FreeForPaymentOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.FreeForPaymentOKCheckBox.TabIndex = 0;
			this.FreeForPaymentOKCheckBox.Tag = "7046";
			this.FreeForPaymentOKCheckBox.VLabel = this.FreeForPaymentOKLabel;
			this.FreeForPaymentOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label1.AutoTruncate = false;
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.CheckBox = null;
			this.Label1.FocusControl = null;
			this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new System.Drawing.Point(340, 13);
			this.Label1.Margin = new System.Windows.Forms.Padding(0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(30, 13);
			this.Label1.TabIndex = 2;
			this.Label1.Tag = "1047";
			this.Label1.Text = "Date";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label2.AutoTruncate = false;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.CheckBox = null;
			this.Label2.FocusControl = null;
			this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.Location = new System.Drawing.Point(165, 82);
			this.Label2.Margin = new System.Windows.Forms.Padding(0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(33, 13);
			this.Label2.TabIndex = 3;
			this.Label2.Tag = "1047";
			this.Label2.Text = "Ident";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BacsOKLabel
			// 
			this.BacsOKLabel.AutoSize = true;
			this.BacsOKLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BacsOKLabel.AutoTruncate = false;
			this.BacsOKLabel.BackColor = System.Drawing.Color.Transparent;
			this.BacsOKLabel.CheckBox = null;
			this.BacsOKLabel.FocusControl = this.BacsOKCheckBox;
			this.BacsOKLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BacsOKLabel.Location = new System.Drawing.Point(509, 82);
			this.BacsOKLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BacsOKLabel.Name = "BacsOKLabel";
			this.BacsOKLabel.Size = new System.Drawing.Size(21, 13);
			this.BacsOKLabel.TabIndex = 4;
			this.BacsOKLabel.Tag = "7046";
			this.BacsOKLabel.Text = "OK";
			this.BacsOKLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BacsOKCheckBox
			// 
			this.BacsOKCheckBox.Location = new System.Drawing.Point(534, 80);
			this.BacsOKCheckBox.Name = "BacsOKCheckBox";
			this.BacsOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.BacsOKCheckBox.TabIndex = 3;
			this.BacsOKCheckBox.Tag = "7046";
			this.BacsOKCheckBox.VLabel = this.BacsOKLabel;
			this.BacsOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label4.AutoTruncate = false;
			this.Label4.BackColor = System.Drawing.Color.Transparent;
			this.Label4.CheckBox = null;
			this.Label4.FocusControl = null;
			this.Label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label4.Location = new System.Drawing.Point(340, 82);
			this.Label4.Margin = new System.Windows.Forms.Padding(0);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(30, 13);
			this.Label4.TabIndex = 5;
			this.Label4.Tag = "1047";
			this.Label4.Text = "Date";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label5.AutoTruncate = false;
			this.Label5.BackColor = System.Drawing.Color.Transparent;
			this.Label5.CheckBox = null;
			this.Label5.FocusControl = null;
			this.Label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label5.Location = new System.Drawing.Point(165, 105);
			this.Label5.Margin = new System.Windows.Forms.Padding(0);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(33, 13);
			this.Label5.TabIndex = 6;
			this.Label5.Tag = "1047";
			this.Label5.Text = "Ident";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemittanceAdviceOkLabel
			// 
			this.RemittanceAdviceOkLabel.AutoSize = true;
			this.RemittanceAdviceOkLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RemittanceAdviceOkLabel.AutoTruncate = false;
			this.RemittanceAdviceOkLabel.BackColor = System.Drawing.Color.Transparent;
			this.RemittanceAdviceOkLabel.CheckBox = null;
			this.RemittanceAdviceOkLabel.FocusControl = this.RemittanceAdviceOKCheckBox;
			this.RemittanceAdviceOkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RemittanceAdviceOkLabel.Location = new System.Drawing.Point(509, 105);
			this.RemittanceAdviceOkLabel.Margin = new System.Windows.Forms.Padding(0);
			this.RemittanceAdviceOkLabel.Name = "RemittanceAdviceOkLabel";
			this.RemittanceAdviceOkLabel.Size = new System.Drawing.Size(21, 13);
			this.RemittanceAdviceOkLabel.TabIndex = 7;
			this.RemittanceAdviceOkLabel.Tag = "7046";
			this.RemittanceAdviceOkLabel.Text = "OK";
			this.RemittanceAdviceOkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemittanceAdviceOKCheckBox
			// 
			this.RemittanceAdviceOKCheckBox.Location = new System.Drawing.Point(534, 103);
			this.RemittanceAdviceOKCheckBox.Name = "RemittanceAdviceOKCheckBox";
			this.RemittanceAdviceOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.RemittanceAdviceOKCheckBox.TabIndex = 6;
			this.RemittanceAdviceOKCheckBox.Tag = "7046";
			this.RemittanceAdviceOKCheckBox.VLabel = this.RemittanceAdviceOkLabel;
			this.RemittanceAdviceOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label7.AutoTruncate = false;
			this.Label7.BackColor = System.Drawing.Color.Transparent;
			this.Label7.CheckBox = null;
			this.Label7.FocusControl = null;
			this.Label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label7.Location = new System.Drawing.Point(340, 105);
			this.Label7.Margin = new System.Windows.Forms.Padding(0);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(30, 13);
			this.Label7.TabIndex = 8;
			this.Label7.Tag = "1047";
			this.Label7.Text = "Date";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label8.AutoTruncate = false;
			this.Label8.BackColor = System.Drawing.Color.Transparent;
			this.Label8.CheckBox = null;
			this.Label8.FocusControl = null;
			this.Label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label8.Location = new System.Drawing.Point(165, 59);
			this.Label8.Margin = new System.Windows.Forms.Padding(0);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(33, 13);
			this.Label8.TabIndex = 9;
			this.Label8.Tag = "1047";
			this.Label8.Text = "Ident";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChequesOkLabel
			// 
			this.ChequesOkLabel.AutoSize = true;
			this.ChequesOkLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ChequesOkLabel.AutoTruncate = false;
			this.ChequesOkLabel.BackColor = System.Drawing.Color.Transparent;
			this.ChequesOkLabel.CheckBox = null;
			this.ChequesOkLabel.FocusControl = this.ChequesOKCheckBox;
			this.ChequesOkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ChequesOkLabel.Location = new System.Drawing.Point(509, 59);
			this.ChequesOkLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ChequesOkLabel.Name = "ChequesOkLabel";
			this.ChequesOkLabel.Size = new System.Drawing.Size(21, 13);
			this.ChequesOkLabel.TabIndex = 10;
			this.ChequesOkLabel.Tag = "7046";
			this.ChequesOkLabel.Text = "OK";
			this.ChequesOkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChequesOKCheckBox
			// 
			this.ChequesOKCheckBox.Location = new System.Drawing.Point(534, 57);
			this.ChequesOKCheckBox.Name = "ChequesOKCheckBox";
			this.ChequesOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.ChequesOKCheckBox.TabIndex = 9;
			this.ChequesOKCheckBox.Tag = "7046";
			this.ChequesOKCheckBox.VLabel = this.ChequesOkLabel;
			this.ChequesOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label10.AutoTruncate = false;
			this.Label10.BackColor = System.Drawing.Color.Transparent;
			this.Label10.CheckBox = null;
			this.Label10.FocusControl = null;
			this.Label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label10.Location = new System.Drawing.Point(340, 59);
			this.Label10.Margin = new System.Windows.Forms.Padding(0);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(30, 13);
			this.Label10.TabIndex = 11;
			this.Label10.Tag = "1047";
			this.Label10.Text = "Date";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label11
			// 
			this.Label11.AutoSize = true;
			this.Label11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label11.AutoTruncate = false;
			this.Label11.BackColor = System.Drawing.Color.Transparent;
			this.Label11.CheckBox = null;
			this.Label11.FocusControl = null;
			this.Label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label11.Location = new System.Drawing.Point(165, 36);
			this.Label11.Margin = new System.Windows.Forms.Padding(0);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(33, 13);
			this.Label11.TabIndex = 12;
			this.Label11.Tag = "1047";
			this.Label11.Text = "Ident";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PaymentsPostedOkLabel
			// 
			this.PaymentsPostedOkLabel.AutoSize = true;
			this.PaymentsPostedOkLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PaymentsPostedOkLabel.AutoTruncate = false;
			this.PaymentsPostedOkLabel.BackColor = System.Drawing.Color.Transparent;
			this.PaymentsPostedOkLabel.CheckBox = null;
			this.PaymentsPostedOkLabel.FocusControl = this.PaymentsPostedOKCheckBox;
			this.PaymentsPostedOkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PaymentsPostedOkLabel.Location = new System.Drawing.Point(509, 36);
			this.PaymentsPostedOkLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PaymentsPostedOkLabel.Name = "PaymentsPostedOkLabel";
			this.PaymentsPostedOkLabel.Size = new System.Drawing.Size(21, 13);
			this.PaymentsPostedOkLabel.TabIndex = 13;
			this.PaymentsPostedOkLabel.Tag = "7046";
			this.PaymentsPostedOkLabel.Text = "OK";
			this.PaymentsPostedOkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PaymentsPostedOKCheckBox
			// 
			this.PaymentsPostedOKCheckBox.Location = new System.Drawing.Point(534, 34);
			this.PaymentsPostedOKCheckBox.Name = "PaymentsPostedOKCheckBox";
			this.PaymentsPostedOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.PaymentsPostedOKCheckBox.TabIndex = 12;
			this.PaymentsPostedOKCheckBox.Tag = "7046";
			this.PaymentsPostedOKCheckBox.VLabel = this.PaymentsPostedOkLabel;
			this.PaymentsPostedOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// Label13
			// 
			this.Label13.AutoSize = true;
			this.Label13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label13.AutoTruncate = false;
			this.Label13.BackColor = System.Drawing.Color.Transparent;
			this.Label13.CheckBox = null;
			this.Label13.FocusControl = null;
			this.Label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label13.Location = new System.Drawing.Point(340, 36);
			this.Label13.Margin = new System.Windows.Forms.Padding(0);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(30, 13);
			this.Label13.TabIndex = 14;
			this.Label13.Tag = "1047";
			this.Label13.Text = "Date";
			this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label14
			// 
			this.Label14.AutoSize = true;
			this.Label14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label14.AutoTruncate = false;
			this.Label14.BackColor = System.Drawing.Color.Transparent;
			this.Label14.CheckBox = null;
			this.Label14.FocusControl = null;
			this.Label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label14.Location = new System.Drawing.Point(55, 13);
			this.Label14.Margin = new System.Windows.Forms.Padding(0);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(91, 13);
			this.Label14.TabIndex = 15;
			this.Label14.Tag = "1047";
			this.Label14.Text = "Free for Payment";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label15
			// 
			this.Label15.AutoSize = true;
			this.Label15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label15.AutoTruncate = false;
			this.Label15.BackColor = System.Drawing.Color.Transparent;
			this.Label15.CheckBox = null;
			this.Label15.FocusControl = null;
			this.Label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label15.Location = new System.Drawing.Point(111, 82);
			this.Label15.Margin = new System.Windows.Forms.Padding(0);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(29, 13);
			this.Label15.TabIndex = 16;
			this.Label15.Tag = "1047";
			this.Label15.Text = "Bacs";
			this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label16
			// 
			this.Label16.AutoSize = true;
			this.Label16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label16.AutoTruncate = false;
			this.Label16.BackColor = System.Drawing.Color.Transparent;
			this.Label16.CheckBox = null;
			this.Label16.FocusControl = null;
			this.Label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label16.Location = new System.Drawing.Point(45, 105);
			this.Label16.Margin = new System.Windows.Forms.Padding(0);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(96, 13);
			this.Label16.TabIndex = 17;
			this.Label16.Tag = "1047";
			this.Label16.Text = "Remittance Advice";
			this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label17
			// 
			this.Label17.AutoSize = true;
			this.Label17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label17.AutoTruncate = false;
			this.Label17.BackColor = System.Drawing.Color.Transparent;
			this.Label17.CheckBox = null;
			this.Label17.FocusControl = null;
			this.Label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label17.Location = new System.Drawing.Point(93, 59);
			this.Label17.Margin = new System.Windows.Forms.Padding(0);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(49, 13);
			this.Label17.TabIndex = 18;
			this.Label17.Tag = "1047";
			this.Label17.Text = "Cheques";
			this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label18
			// 
			this.Label18.AutoSize = true;
			this.Label18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label18.AutoTruncate = false;
			this.Label18.BackColor = System.Drawing.Color.Transparent;
			this.Label18.CheckBox = null;
			this.Label18.FocusControl = null;
			this.Label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label18.Location = new System.Drawing.Point(53, 36);
			this.Label18.Margin = new System.Windows.Forms.Padding(0);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(90, 13);
			this.Label18.TabIndex = 19;
			this.Label18.Tag = "1047";
			this.Label18.Text = "Payments Posted";
			this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IsDoneLabel
			// 
			this.IsDoneLabel.AutoSize = true;
			this.IsDoneLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.IsDoneLabel.AutoTruncate = false;
			this.IsDoneLabel.BackColor = System.Drawing.Color.Transparent;
			this.IsDoneLabel.CheckBox = null;
			this.IsDoneLabel.FocusControl = null;
			this.IsDoneLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IsDoneLabel.Location = new System.Drawing.Point(98, 129);
			this.IsDoneLabel.Margin = new System.Windows.Forms.Padding(0);
			this.IsDoneLabel.Name = "IsDoneLabel";
			this.IsDoneLabel.Size = new System.Drawing.Size(44, 13);
			this.IsDoneLabel.TabIndex = 20;
			this.IsDoneLabel.Tag = "1047";
			this.IsDoneLabel.Text = "Is Done";
			this.IsDoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label6.AutoTruncate = false;
			this.Label6.BackColor = System.Drawing.Color.Transparent;
			this.Label6.CheckBox = null;
			this.Label6.FocusControl = null;
			this.Label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label6.Location = new System.Drawing.Point(165, 129);
			this.Label6.Margin = new System.Windows.Forms.Padding(0);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(33, 13);
			this.Label6.TabIndex = 21;
			this.Label6.Tag = "1047";
			this.Label6.Text = "Ident";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label9
			// 
			this.Label9.AutoSize = true;
			this.Label9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label9.AutoTruncate = false;
			this.Label9.BackColor = System.Drawing.Color.Transparent;
			this.Label9.CheckBox = null;
			this.Label9.FocusControl = null;
			this.Label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label9.Location = new System.Drawing.Point(340, 129);
			this.Label9.Margin = new System.Windows.Forms.Padding(0);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(30, 13);
			this.Label9.TabIndex = 22;
			this.Label9.Tag = "1047";
			this.Label9.Text = "Date";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IsDoneOkLabel
			// 
			this.IsDoneOkLabel.AutoSize = true;
			this.IsDoneOkLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.IsDoneOkLabel.AutoTruncate = false;
			this.IsDoneOkLabel.BackColor = System.Drawing.Color.Transparent;
			this.IsDoneOkLabel.CheckBox = null;
			this.IsDoneOkLabel.FocusControl = this.IsDoneOKCheckBox;
			this.IsDoneOkLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IsDoneOkLabel.Location = new System.Drawing.Point(509, 129);
			this.IsDoneOkLabel.Margin = new System.Windows.Forms.Padding(0);
			this.IsDoneOkLabel.Name = "IsDoneOkLabel";
			this.IsDoneOkLabel.Size = new System.Drawing.Size(21, 13);
			this.IsDoneOkLabel.TabIndex = 23;
			this.IsDoneOkLabel.Tag = "7046";
			this.IsDoneOkLabel.Text = "OK";
			this.IsDoneOkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IsDoneOKCheckBox
			// 
			this.IsDoneOKCheckBox.Location = new System.Drawing.Point(534, 127);
			this.IsDoneOKCheckBox.Name = "IsDoneOKCheckBox";
			this.IsDoneOKCheckBox.Size = new System.Drawing.Size(27, 17);
			this.IsDoneOKCheckBox.TabIndex = 17;
			this.IsDoneOKCheckBox.Tag = "7046";
			this.IsDoneOKCheckBox.VLabel = this.IsDoneOkLabel;
			this.IsDoneOKCheckBox.Click += new System.EventHandler(this.WorkflowCheckBoxChange);
			// 
			// FreeForPaymentIdentPanel
			// 
			this.FreeForPaymentIdentPanel.Location = new System.Drawing.Point(201, 10);
			this.FreeForPaymentIdentPanel.Name = "FreeForPaymentIdentPanel";
			this.FreeForPaymentIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.FreeForPaymentIdentPanel.ShouldTranslate = true;
			this.FreeForPaymentIdentPanel.ShowBorderFrame = true;
			this.FreeForPaymentIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.FreeForPaymentIdentPanel.TabIndex = 1;
			this.FreeForPaymentIdentPanel.Text = null;
			// 
			// FreeForPaymentDatePanel
			// 
			this.FreeForPaymentDatePanel.Location = new System.Drawing.Point(373, 10);
			this.FreeForPaymentDatePanel.Name = "FreeForPaymentDatePanel";
			this.FreeForPaymentDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.FreeForPaymentDatePanel.ShouldTranslate = true;
			this.FreeForPaymentDatePanel.ShowBorderFrame = true;
			this.FreeForPaymentDatePanel.Size = new System.Drawing.Size(121, 21);
			this.FreeForPaymentDatePanel.TabIndex = 2;
			this.FreeForPaymentDatePanel.Text = null;
			// 
			// BacsIdentPanel
			// 
			this.BacsIdentPanel.Location = new System.Drawing.Point(201, 79);
			this.BacsIdentPanel.Name = "BacsIdentPanel";
			this.BacsIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.BacsIdentPanel.ShouldTranslate = true;
			this.BacsIdentPanel.ShowBorderFrame = true;
			this.BacsIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.BacsIdentPanel.TabIndex = 4;
			this.BacsIdentPanel.Text = null;
			// 
			// BacsDatePanel
			// 
			this.BacsDatePanel.Location = new System.Drawing.Point(373, 79);
			this.BacsDatePanel.Name = "BacsDatePanel";
			this.BacsDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.BacsDatePanel.ShouldTranslate = true;
			this.BacsDatePanel.ShowBorderFrame = true;
			this.BacsDatePanel.Size = new System.Drawing.Size(121, 21);
			this.BacsDatePanel.TabIndex = 5;
			this.BacsDatePanel.Text = null;
			// 
			// RemittanceAdviceIdentPanel
			// 
			this.RemittanceAdviceIdentPanel.Location = new System.Drawing.Point(201, 102);
			this.RemittanceAdviceIdentPanel.Name = "RemittanceAdviceIdentPanel";
			this.RemittanceAdviceIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.RemittanceAdviceIdentPanel.ShouldTranslate = true;
			this.RemittanceAdviceIdentPanel.ShowBorderFrame = true;
			this.RemittanceAdviceIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.RemittanceAdviceIdentPanel.TabIndex = 7;
			this.RemittanceAdviceIdentPanel.Text = null;
			// 
			// RemittanceAdviceDatePanel
			// 
			this.RemittanceAdviceDatePanel.Location = new System.Drawing.Point(373, 102);
			this.RemittanceAdviceDatePanel.Name = "RemittanceAdviceDatePanel";
			this.RemittanceAdviceDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.RemittanceAdviceDatePanel.ShouldTranslate = true;
			this.RemittanceAdviceDatePanel.ShowBorderFrame = true;
			this.RemittanceAdviceDatePanel.Size = new System.Drawing.Size(121, 21);
			this.RemittanceAdviceDatePanel.TabIndex = 8;
			this.RemittanceAdviceDatePanel.Text = null;
			// 
			// ChequesIdentPanel
			// 
			this.ChequesIdentPanel.Location = new System.Drawing.Point(201, 56);
			this.ChequesIdentPanel.Name = "ChequesIdentPanel";
			this.ChequesIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.ChequesIdentPanel.ShouldTranslate = true;
			this.ChequesIdentPanel.ShowBorderFrame = true;
			this.ChequesIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.ChequesIdentPanel.TabIndex = 10;
			this.ChequesIdentPanel.Text = null;
			// 
			// ChequesDatePanel
			// 
			this.ChequesDatePanel.Location = new System.Drawing.Point(373, 56);
			this.ChequesDatePanel.Name = "ChequesDatePanel";
			this.ChequesDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.ChequesDatePanel.ShouldTranslate = true;
			this.ChequesDatePanel.ShowBorderFrame = true;
			this.ChequesDatePanel.Size = new System.Drawing.Size(121, 21);
			this.ChequesDatePanel.TabIndex = 11;
			this.ChequesDatePanel.Text = null;
			// 
			// PaymentsPostedIdentPanel
			// 
			this.PaymentsPostedIdentPanel.Location = new System.Drawing.Point(201, 33);
			this.PaymentsPostedIdentPanel.Name = "PaymentsPostedIdentPanel";
			this.PaymentsPostedIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.PaymentsPostedIdentPanel.ShouldTranslate = true;
			this.PaymentsPostedIdentPanel.ShowBorderFrame = true;
			this.PaymentsPostedIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.PaymentsPostedIdentPanel.TabIndex = 13;
			this.PaymentsPostedIdentPanel.Text = null;
			// 
			// PaymentsPostedDatePanel
			// 
			this.PaymentsPostedDatePanel.Location = new System.Drawing.Point(373, 33);
			this.PaymentsPostedDatePanel.Name = "PaymentsPostedDatePanel";
			this.PaymentsPostedDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.PaymentsPostedDatePanel.ShouldTranslate = true;
			this.PaymentsPostedDatePanel.ShowBorderFrame = true;
			this.PaymentsPostedDatePanel.Size = new System.Drawing.Size(121, 21);
			this.PaymentsPostedDatePanel.TabIndex = 14;
			this.PaymentsPostedDatePanel.Text = null;
			// 
			// IsDoneIdentPanel
			// 
			this.IsDoneIdentPanel.Location = new System.Drawing.Point(201, 126);
			this.IsDoneIdentPanel.Name = "IsDoneIdentPanel";
			this.IsDoneIdentPanel.Padding = new System.Windows.Forms.Padding(2);
			this.IsDoneIdentPanel.ShouldTranslate = true;
			this.IsDoneIdentPanel.ShowBorderFrame = true;
			this.IsDoneIdentPanel.Size = new System.Drawing.Size(121, 21);
			this.IsDoneIdentPanel.TabIndex = 15;
			this.IsDoneIdentPanel.Text = null;
			// 
			// IsDoneDatePanel
			// 
			this.IsDoneDatePanel.Location = new System.Drawing.Point(373, 126);
			this.IsDoneDatePanel.Name = "IsDoneDatePanel";
			this.IsDoneDatePanel.Padding = new System.Windows.Forms.Padding(2);
			this.IsDoneDatePanel.ShouldTranslate = true;
			this.IsDoneDatePanel.ShowBorderFrame = true;
			this.IsDoneDatePanel.Size = new System.Drawing.Size(121, 21);
			this.IsDoneDatePanel.TabIndex = 16;
			this.IsDoneDatePanel.Text = null;
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(120, 8);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "AdvancePayment";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 2;
			// 
			// AdvancePaymentSessionDetailFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VBorderPanel2);
			this.Controls.Add(this.VBorderPanel1);
			this.Controls.Add(this.Translator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVAdvancePaymentSessionDetailFrame";
			this.Size = new System.Drawing.Size(869, 332);
			this.VBorderPanel1.ResumeLayout(false);
			this.VBorderPanel2.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.TabSheet1.ResumeLayout(false);
			this.TabSheet1.PerformLayout();
			this.AdvancePaymentGeneralTabSheet.ResumeLayout(false);
			this.AdvancePaymentAddressTabSheet.ResumeLayout(false);
			this.AdvancePaymentAddressTabSheet.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Until this is called, mState stays null and edits made through the handlers are ignored.
		/// </summary>
		public void SetState(AdvancePaymentSessionDetailState state)
		{
			// A later call replaces the earlier state, and passing null makes both handlers ignore
			// edits again.
			mState = state;
		}
		#region Field focus change handlers
		/// <summary>
		/// Enables saving and the View action before forwarding the clicked box to the state, so
		/// the state's own handling runs with both already on.
		/// </summary>
		private void WorkflowCheckBoxChange(object Sender, System.EventArgs e)
		{
			// Handlers can fire while InitializeComponent sets control values, before SetState
			// runs, so a null state must be tolerated.
			if (mState != null)
			{
				mState.EnableSave();
				// for the changing the workflow enable the View button
				mState.EnableView(true);
				// The sender is passed on so the state can tell which of the six workflow check
				// boxes was clicked.
				mState.WorkflowCheckBoxChange(Sender);
			}
		}

		/// <summary>
		/// Shared by the name edit, the note memo and the SEPA check box, so it runs on every
		/// keystroke in those fields.
		/// </summary>
		private void Change(object Sender, System.EventArgs e)
		{
			if (mState != null)
			{
				// Saving is enabled before UpdateActions runs, so the refreshed actions reflect
				// the unsaved edit.
				mState.EnableSave();
				mState.UpdateActions();
			}
		}
		#endregion

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			// Only an explicit Dispose call releases the component container. The finalizer path
			// skips it, since those objects may already be finalized.
			if (A_0)
			{
				try
				{
					//Dispose components.
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// Placed in finally so the base control is disposed even if disposing the
					// components throws.
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base control is released.
				base.Dispose(false);
			}
		}

		private void NoteLabel_Click(object sender, System.EventArgs e)
		{

		}
	}
}
