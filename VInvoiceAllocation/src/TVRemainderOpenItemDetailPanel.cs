/*
 * Shows the remaining open item of an invoice allocation on five tab pages: Detail, Terms,
 * Address, Analysis and Note. InitializeComponent builds every child control and hooks its events
 * to the handlers in this class. Each handler forwards to the RemainderOpenItemDetailState only
 * once one is installed. GetRemainderOpenItemDetailState builds a state bound to this panel, the
 * controller, the data source and the parent, and SetState installs it. Fields with their own
 * handler reach a matching state method; plain edits reach Change, which only calls EnableSave.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using VarCom10;
using NomledgerHelpers;
using NomledgerComponents;
using VFrameworkComponents;
using FrameworkWrapper;
using PersonalAccWrapper;
using BaseWrapper;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Detail panel for the open item left after an invoice allocation. It holds no logic of its
	/// own: every edit is forwarded to the state set through SetState, and nothing is forwarded
	/// until a state is set.
	/// </summary>
	public class TVRemainderOpenItemDetailPanel : System.Windows.Forms.UserControl
	{
		#region Constructor
		/// <summary>
		/// Every public control field below is assigned inside InitializeComponent, so all of them
		/// are null until this call returns.
		/// </summary>
		public TVRemainderOpenItemDetailPanel()
		{
			//
			// Required by the Windows Form Designer
			//
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Stays null until SetState is called. Designer-wired events such as TextChanged can fire
		/// during InitializeComponent, before any state exists, so every handler checks for null
		/// and drops the event.
		/// </summary>
		RemainderOpenItemDetailState mState;
		/// <summary>
		/// Sets the RemainderOpenItemDetail state.
		/// </summary>
		/// <param name="state">state...</param>
		public void SetState(RemainderOpenItemDetailState state)
		{
			// Replaces any earlier state without touching it. Passing null turns forwarding off
			// again, since every handler tests for null.
			mState = state;
		}

		/// <summary>
		/// Gets the RemainderOpenItemDetail state.
		/// </summary>
		/// <param name="controller">controller...</param>
		/// <param name="dataSource">dataSource...</param>
		/// <param name="parent">parent...</param>
		public RemainderOpenItemDetailState GetRemainderOpenItemDetailState(VDocumentController controller, DataSource<InvoiceAllocationOpenItem, InvoiceAllocationData> dataSource, RemainderOpenItemDetailParentInterface parent)
		{
			// Builds a new state bound to this panel on each call but does not store it. The
			// caller must still pass it to SetState, or the panel keeps ignoring edits.
			RemainderOpenItemDetailState		state = new RemainderOpenItemDetailState(this, controller, dataSource, parent);

			return state;
		}

		public void ReloadComboBoxes()
		{
		}
		#region Event handlers
		/// <summary>
		/// Any change inside the address panel goes to the state as one notification, without
		/// saying which field changed.
		/// </summary>
		private void VCustSuppAddressPanel1Change(object Sender)
		{
			if (mState != null)
				mState.VCustSuppAddressPanel1Change();
		}

		/// <summary>
		/// Shared by BankComboBox on the receivable panel and Bank1ComboBox on the payable panel.
		/// The state is not told which one raised the event.
		/// </summary>
		private void BankComboBoxChange(object Sender, EventArgs e)
		{
			if (mState != null)
				mState.BankComboBoxChange();
		}

		/// <summary>
		/// Shared by TypeOfPaymentComboBox and TypeOfPayment1ComboBox in the same way as the bank
		/// handler.
		/// </summary>
		private void TypeOfPaymentComboBoxChange(object Sender, EventArgs e)
		{
			if (mState != null)
				mState.TypeOfPaymentComboBoxChange();
		}

		/// <summary>
		/// Wired to TextChanged, not Leave, so the state is notified on each text change while the
		/// due date is typed.
		/// </summary>
		private void DueDateDateFieldChange(object Sender, System.EventArgs e)
		{
			if (mState != null)
				mState.DueDateChange();
		}

		/// <summary>
		/// Hooked to the terms-of-payment field's OnChange. The state gets no value with the call,
		/// so anything it needs it must read through the panel it was built with.
		/// </summary>
		private void TermsOfPaymentChange(object Sender, EventArgs e)
		{
			if (mState != null)
				mState.TermsOfPaymentChange();
		}

		/// <summary>
		/// Runs only when the field was actually edited, so tabbing through the tax date does not
		/// trigger the state's tax-date handling. Its TextChanged separately goes to Change, which
		/// only enables saving.
		/// </summary>
		private void TaxDateFieldVOnExit(object sender, System.EventArgs e)
		{
			if (mState != null && TaxDateField.IsChanged())
				mState.TaxDateFieldExit();
		}

		/// <summary>
		/// Fires on the customer edit panel's OnPanelExit with no IsChanged check. Typing in the
		/// same panel reaches Change through OnEditChange instead.
		/// </summary>
		private void PersonalAccountEditPanelPanelExit(object Sender)
		{
			if (mState != null)
				mState.PersonalAccountEditFieldExit();
		}

		/// <summary>
		/// Adapter for standard EventHandler events. It forwards to the single-argument overload,
		/// which is also hooked directly to the events whose delegates pass only the sender.
		/// </summary>
		private void Change(object Sender, EventArgs e)
		{
			Change(Sender);
		}

		/// <summary>
		/// Plain field edits only mark the item as changed so it can be saved. Fields with their
		/// own handlers above get their extra handling from the state.
		/// </summary>
		private void Change(object Sender)
		{
			if (mState != null)
				mState.EnableSave();
		}

		/// <summary>
		/// The button on the customer edit panel has its own state action, apart from the exit and
		/// typing events of that panel.
		/// </summary>
		private void PersonalAccountEditPanelButtonClick(object Sender)
		{
			if (mState != null)
				mState.PersonalAccountActionExecute();
		}

		/// <summary>
		/// Runs on every exit, with no IsChanged check, while TextChanged on the same field only
		/// enables saving.
		/// </summary>
		private void ValueDateDateFieldExit(object sender, System.EventArgs e)
		{
			if (mState != null)
				mState.ValueDateDateFieldExit();
		}

		/// <summary>
		/// Wired to SelectionChangeCommitted, which WinForms raises for user picks but not when
		/// code sets the selection, so loading a value does not reach the state.
		/// </summary>
		private void TaxCodeComboBoxChange(object Sender, EventArgs e)
		{
			if (mState != null)
				mState.TaxCodeComboBoxChange();
		}

		/// <summary>
		/// Same pattern as the tax date: Leave with IsChanged goes to DocumentDateFieldExit, while
		/// TextChanged on the field goes to Change.
		/// </summary>
		private void DocumentDateDateFieldVOnExit(object sender, System.EventArgs e)
		{
			if (mState != null && DocumentDateDateField.IsChanged())
				mState.DocumentDateFieldExit();
		}

		/// <summary>
		/// Unlike the date fields, this has no IsChanged check, so the state is told about every
		/// exit from the field, edited or not.
		/// </summary>
		private void SequenceNumberEdit_Leave(object sender, System.EventArgs e)
		{
			if (mState != null)
				mState.SequenceNumberEditExit();
		}
		#endregion

		#region UserControl Dispose method
		/// <summary>
		/// Clean up any resources being used.
		/// 
		/// DONT TOUCH
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false from the finalizer. Only
			// the true path may touch other managed objects such as the components container.
			if (disposing)
			{
				// The finally makes base.Dispose(true) run even if disposing the designer
				// components throws, so the control's own handles are still released.
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else 
			{
				// Finalizer path: the designer components are left alone and only the base class
				// releases its own resources.
				base.Dispose(false);
			}						
		}
		#endregion
		
		#region Designer generated code
		/// <summary>
		/// DONT TOUCH
		/// </summary>
		private void DisposeComponents()
		{
			// components may be null when the designer adds nothing that needs it, so it is
			// disposed only if it was created.
			if (components != null)
				components.Dispose();
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVRemainderOpenItemDetailPanel));
this.Panel1 = new VarCom10.TVPanel();
this.PageControl1 = new VarCom10.TVPageControl();
this.DetailTabSheet = new System.Windows.Forms.TabPage();
this.VPanel2 = new VarCom10.TVPanel();
this.PaymentTermsPanel = new VarCom10.TVPanel();
this.SettlementDiscountLabel = new VarCom10.TVLabel();
this.TermsOfPaymentPercentLabel = new VarCom10.TVLabel();
this.DueDateLabel = new VarCom10.TVLabel();
this.TermsOfPaymentField = new VPersonalAccountDialogs.TermOfPaymentField();
this.TermsOfPaymentPercentPanel = new VarCom10.TVPanel();
this.DueDateDateField = new VarCom10.TVDateField();
this.Panel2 = new VarCom10.TVPanel();
this.SequenceNumberLabel = new VarCom10.TVLabel();
this.SequenceNumberEdit = new VarCom10.TVEdit();
this.DocumentDateLabel = new VarCom10.TVLabel();
this.ReferenceLabel = new VarCom10.TVLabel();
this.PersonalAccountLabel = new VarCom10.TVLabel();
this.ProcessIdLabel = new VarCom10.TVLabel();
this.VatLabel = new VarCom10.TVLabel();
this.VatPercentLabel = new VarCom10.TVLabel();
this.ValueDateLabel = new VarCom10.TVLabel();
this.TaxDateLabel = new VarCom10.TVLabel();
this.VForeignAmountRateBaseAmountPanel1 = new NomledgerComponents.TVForeignAmountRateBaseAmountPanel();
this.DocumentDateDateField = new VarCom10.TVDateField();
this.ReferenceEdit = new VarCom10.TVEdit();
this.ProcessIdEdit = new VarCom10.TVEdit();
this.TaxCodeComboBox = new VarCom10.TVComboBox();
this.VatPercentPanel = new VarCom10.TVPanel();
this.ValueDateDateField = new VarCom10.TVDateField();
this.PersonalAccountBalanceCurrencyAmountPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
this.PersonalAccountEditPanel = new VarCom10.TVEditPanel();
this.PersonalAccountDetailEditPanel = new VarCom10.TVEdit();
this.TaxDateField = new VarCom10.TVDateField();
this.TermsTabSheet = new System.Windows.Forms.TabPage();
this.BankPanel = new VarCom10.TVPanel();
this.SepaMandateDateField = new VarCom10.TVDateField();
this.AccountNumberLabel = new VarCom10.TVLabel();
this.SEPACreditorIdentifierLabel = new VarCom10.TVLabel();
this.BanknameLabel = new VarCom10.TVLabel();
this.SEPACreditorIdentifierEdit = new VarCom10.TVEdit();
this.SortingCodeLabel = new VarCom10.TVLabel();
this.OneOffDirectDebitLabel = new VarCom10.TVLabel();
this.OneOffDirectDebitCheckBox = new VarCom10.TVCheckBox();
this.LanguageLabel = new VarCom10.TVLabel();
this.BasicDirectDebitLabel = new VarCom10.TVLabel();
this.BasicDirectDebitCheckBox = new VarCom10.TVCheckBox();
this.CountryLabel = new VarCom10.TVLabel();
this.IbanLabel = new VarCom10.TVLabel();
this.SwiftLabel = new VarCom10.TVLabel();
this.SepaMandateDateLabel = new VarCom10.TVLabel();
this.BranchLabel = new VarCom10.TVLabel();
this.SepaMandateLabel = new VarCom10.TVLabel();
this.PCCodeLabel = new VarCom10.TVLabel();
this.SepaMandateEdit = new VarCom10.TVEdit();
this.AccountNumberEdit = new VarCom10.TVEdit();
this.BanknameEdit = new VarCom10.TVEdit();
this.SortingCodeEdit = new VarCom10.TVEdit();
this.LanguageComboBox = new VarCom10.TVComboBox();
this.CountryComboBox = new VarCom10.TVComboBox();
this.IbanVEdit = new VarCom10.TVEdit();
this.SwiftVEdit = new VarCom10.TVEdit();
this.BranchVEdit = new VarCom10.TVEdit();
this.PCCodeEdit = new VarCom10.TVEdit();
this.ReceivableSpecificPanel = new VarCom10.TVPanel();
this.WithholdReminderToDateLabel = new VarCom10.TVLabel();
this.WithholdDirectDebitToDateLabel = new VarCom10.TVLabel();
this.TypeOfPaymentLabel = new VarCom10.TVLabel();
this.BankLabel = new VarCom10.TVLabel();
this.DetailForDirectDebitLabel = new VarCom10.TVLabel();
this.WithholdReminderToDateDateField = new VarCom10.TVDateField();
this.WithholdDirectDebitToDateDateField = new VarCom10.TVDateField();
this.TypeOfPaymentComboBox = new VarCom10.TVComboBox();
this.BankComboBox = new VarCom10.TVComboBox();
this.DetailForDirectDebitEdit = new VarCom10.TVEdit();
this.PayableSpecificPanel = new VarCom10.TVPanel();
this.WithholdPaymentLabel = new VarCom10.TVLabel();
this.TypeOfPament1Label = new VarCom10.TVLabel();
this.Bank1Label = new VarCom10.TVLabel();
this.DetailsForPaymentLabel = new VarCom10.TVLabel();
this.ForcedLabel = new VarCom10.TVLabel();
this.ForcedCheckBox = new VarCom10.TVCheckBox();
this.WithholdPaymentDateField = new VarCom10.TVDateField();
this.TypeOfPayment1ComboBox = new VarCom10.TVComboBox();
this.Bank1ComboBox = new VarCom10.TVComboBox();
this.DetailsForPaymentEdit = new VarCom10.TVEdit();
this.AddressTabSheet = new System.Windows.Forms.TabPage();
this.VCustSuppAddressPanel1 = new VPersonalAccComponents.TVCustSuppAddressPanel();
this.AnalysisTabSheet = new System.Windows.Forms.TabPage();
this.AnalysisLabel = new VarCom10.TVLabel();
this.AnalysisFilterPanel1 = new VFrameworkComponents.TAnalysisFilterPanel();
this.NoteTabSheet = new System.Windows.Forms.TabPage();
this.NoteMemo = new VarCom10.TVMemo();
this.VTranslator1 = new VarCom10.TVTranslator();
this.CustomerObjectDetails = new VarCom10.TVObjectDetails();
this.ChartOfAccountsObjectDetails = new VarCom10.TVObjectDetails();
this.Panel1.SuspendLayout();
this.PageControl1.SuspendLayout();
this.DetailTabSheet.SuspendLayout();
this.VPanel2.SuspendLayout();
this.PaymentTermsPanel.SuspendLayout();
this.Panel2.SuspendLayout();
this.TermsTabSheet.SuspendLayout();
this.BankPanel.SuspendLayout();
this.ReceivableSpecificPanel.SuspendLayout();
this.PayableSpecificPanel.SuspendLayout();
this.AddressTabSheet.SuspendLayout();
this.AnalysisTabSheet.SuspendLayout();
this.NoteTabSheet.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
this.SuspendLayout();
// 
// Panel1
// 
this.Panel1.Caption = null;
this.Panel1.Controls.Add(this.PageControl1);
this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.Panel1.Location = new System.Drawing.Point(0, 0);
this.Panel1.Name = "Panel1";
this.Panel1.ShouldTranslate = true;
this.Panel1.Size = new System.Drawing.Size(791, 459);
this.Panel1.TabIndex = 0;
this.Panel1.Text = null;
// 
// PageControl1
// 
this.PageControl1.ActivePage = this.DetailTabSheet;
this.PageControl1.ActivePageIndex = 0;
this.PageControl1.Controls.Add(this.DetailTabSheet);
this.PageControl1.Controls.Add(this.TermsTabSheet);
this.PageControl1.Controls.Add(this.AddressTabSheet);
this.PageControl1.Controls.Add(this.AnalysisTabSheet);
this.PageControl1.Controls.Add(this.NoteTabSheet);
this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
this.PageControl1.Location = new System.Drawing.Point(0, 0);
this.PageControl1.Name = "PageControl1";
this.PageControl1.SelectedIndex = 0;
this.PageControl1.Size = new System.Drawing.Size(791, 459);
this.PageControl1.TabIndex = 0;
// 
// DetailTabSheet
// 
this.DetailTabSheet.Controls.Add(this.VPanel2);
this.DetailTabSheet.Controls.Add(this.Panel2);
this.DetailTabSheet.ImageIndex = 1;
this.DetailTabSheet.Location = new System.Drawing.Point(4, 22);
this.DetailTabSheet.Name = "DetailTabSheet";
this.DetailTabSheet.Size = new System.Drawing.Size(783, 433);
this.DetailTabSheet.TabIndex = 0;
this.DetailTabSheet.Text = "Detail";
// 
// VPanel2
// 
this.VPanel2.Caption = null;
this.VPanel2.Controls.Add(this.PaymentTermsPanel);
this.VPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
this.VPanel2.Location = new System.Drawing.Point(0, 165);
this.VPanel2.Name = "VPanel2";
this.VPanel2.ShouldTranslate = true;
this.VPanel2.Size = new System.Drawing.Size(783, 268);
this.VPanel2.TabIndex = 1;
this.VPanel2.Text = null;
// 
// PaymentTermsPanel
// 
this.PaymentTermsPanel.Caption = null;
this.PaymentTermsPanel.Controls.Add(this.SettlementDiscountLabel);
this.PaymentTermsPanel.Controls.Add(this.TermsOfPaymentPercentLabel);
this.PaymentTermsPanel.Controls.Add(this.DueDateLabel);
this.PaymentTermsPanel.Controls.Add(this.TermsOfPaymentField);
this.PaymentTermsPanel.Controls.Add(this.TermsOfPaymentPercentPanel);
this.PaymentTermsPanel.Controls.Add(this.DueDateDateField);
this.PaymentTermsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.PaymentTermsPanel.Location = new System.Drawing.Point(0, 0);
this.PaymentTermsPanel.Name = "PaymentTermsPanel";
this.PaymentTermsPanel.ShouldTranslate = true;
this.PaymentTermsPanel.Size = new System.Drawing.Size(783, 268);
this.PaymentTermsPanel.TabIndex = 0;
this.PaymentTermsPanel.Text = null;
// 
// SettlementDiscountLabel
// 
this.SettlementDiscountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SettlementDiscountLabel.AutoTruncate = false;
this.SettlementDiscountLabel.BackColor = System.Drawing.Color.Transparent;
this.SettlementDiscountLabel.CheckBox = null;
this.SettlementDiscountLabel.FocusControl = null;
this.SettlementDiscountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SettlementDiscountLabel.Location = new System.Drawing.Point(66, 4);
this.SettlementDiscountLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SettlementDiscountLabel.Name = "SettlementDiscountLabel";
this.SettlementDiscountLabel.Size = new System.Drawing.Size(94, 13);
this.SettlementDiscountLabel.TabIndex = 1;
this.SettlementDiscountLabel.Text = "Terms of Payment";
this.SettlementDiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// TermsOfPaymentPercentLabel
// 
this.TermsOfPaymentPercentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TermsOfPaymentPercentLabel.AutoTruncate = false;
this.TermsOfPaymentPercentLabel.BackColor = System.Drawing.Color.Transparent;
this.TermsOfPaymentPercentLabel.CheckBox = null;
this.TermsOfPaymentPercentLabel.FocusControl = null;
this.TermsOfPaymentPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TermsOfPaymentPercentLabel.Location = new System.Drawing.Point(427, 4);
this.TermsOfPaymentPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.TermsOfPaymentPercentLabel.Name = "TermsOfPaymentPercentLabel";
this.TermsOfPaymentPercentLabel.Size = new System.Drawing.Size(44, 13);
this.TermsOfPaymentPercentLabel.TabIndex = 2;
this.TermsOfPaymentPercentLabel.Text = "Percent";
this.TermsOfPaymentPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// DueDateLabel
// 
this.DueDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DueDateLabel.AutoTruncate = false;
this.DueDateLabel.BackColor = System.Drawing.Color.Transparent;
this.DueDateLabel.CheckBox = null;
this.DueDateLabel.FocusControl = null;
this.DueDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DueDateLabel.Location = new System.Drawing.Point(108, 27);
this.DueDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.DueDateLabel.Name = "DueDateLabel";
this.DueDateLabel.Size = new System.Drawing.Size(52, 13);
this.DueDateLabel.TabIndex = 3;
this.DueDateLabel.Text = "Due Date";
this.DueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// TermsOfPaymentField
// 
this.TermsOfPaymentField.Bitmap = null;
this.TermsOfPaymentField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TermsOfPaymentField.Location = new System.Drawing.Point(163, 0);
this.TermsOfPaymentField.MaxLength = 32767;
this.TermsOfPaymentField.Name = "TermsOfPaymentField";
this.TermsOfPaymentField.Required = false;
this.TermsOfPaymentField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
this.TermsOfPaymentField.Size = new System.Drawing.Size(131, 21);
this.TermsOfPaymentField.TabIndex = 0;
this.TermsOfPaymentField.OnChange += new System.EventHandler(this.TermsOfPaymentChange);
// 
// TermsOfPaymentPercentPanel
// 
this.TermsOfPaymentPercentPanel.Caption = null;
this.TermsOfPaymentPercentPanel.Location = new System.Drawing.Point(474, 0);
this.TermsOfPaymentPercentPanel.Name = "TermsOfPaymentPercentPanel";
this.TermsOfPaymentPercentPanel.Padding = new System.Windows.Forms.Padding(2);
this.TermsOfPaymentPercentPanel.ShouldTranslate = true;
this.TermsOfPaymentPercentPanel.ShowBorderFrame = true;
this.TermsOfPaymentPercentPanel.Size = new System.Drawing.Size(120, 21);
this.TermsOfPaymentPercentPanel.TabIndex = 2;
this.TermsOfPaymentPercentPanel.Text = null;
// 
// DueDateDateField
// 
this.DueDateDateField.Location = new System.Drawing.Point(163, 23);
this.DueDateDateField.Name = "DueDateDateField";
this.DueDateDateField.Required = true;
this.DueDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DueDateDateField.Size = new System.Drawing.Size(131, 21);
this.DueDateDateField.TabIndex = 1;
this.DueDateDateField.TextChanged += new System.EventHandler(this.DueDateDateFieldChange);
// 
// Panel2
// 
this.Panel2.Caption = null;
this.Panel2.Controls.Add(this.SequenceNumberLabel);
this.Panel2.Controls.Add(this.SequenceNumberEdit);
this.Panel2.Controls.Add(this.DocumentDateLabel);
this.Panel2.Controls.Add(this.ReferenceLabel);
this.Panel2.Controls.Add(this.PersonalAccountLabel);
this.Panel2.Controls.Add(this.ProcessIdLabel);
this.Panel2.Controls.Add(this.VatLabel);
this.Panel2.Controls.Add(this.VatPercentLabel);
this.Panel2.Controls.Add(this.ValueDateLabel);
this.Panel2.Controls.Add(this.TaxDateLabel);
this.Panel2.Controls.Add(this.VForeignAmountRateBaseAmountPanel1);
this.Panel2.Controls.Add(this.DocumentDateDateField);
this.Panel2.Controls.Add(this.ReferenceEdit);
this.Panel2.Controls.Add(this.ProcessIdEdit);
this.Panel2.Controls.Add(this.TaxCodeComboBox);
this.Panel2.Controls.Add(this.VatPercentPanel);
this.Panel2.Controls.Add(this.ValueDateDateField);
this.Panel2.Controls.Add(this.PersonalAccountBalanceCurrencyAmountPanel);
this.Panel2.Controls.Add(this.PersonalAccountEditPanel);
this.Panel2.Controls.Add(this.PersonalAccountDetailEditPanel);
this.Panel2.Controls.Add(this.TaxDateField);
this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
this.Panel2.Location = new System.Drawing.Point(0, 0);
this.Panel2.Name = "Panel2";
this.Panel2.ShouldTranslate = true;
this.Panel2.Size = new System.Drawing.Size(783, 165);
this.Panel2.TabIndex = 0;
this.Panel2.Text = null;
// 
// SequenceNumberLabel
// 
this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SequenceNumberLabel.AutoTruncate = false;
this.SequenceNumberLabel.BackColor = System.Drawing.Color.Transparent;
this.SequenceNumberLabel.CheckBox = null;
this.SequenceNumberLabel.FocusControl = null;
this.SequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SequenceNumberLabel.Location = new System.Drawing.Point(66, 68);
this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SequenceNumberLabel.Name = "SequenceNumberLabel";
this.SequenceNumberLabel.Size = new System.Drawing.Size(94, 13);
this.SequenceNumberLabel.TabIndex = 11;
this.SequenceNumberLabel.Text = "Sequence Number";
this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SequenceNumberEdit
// 
this.SequenceNumberEdit.Location = new System.Drawing.Point(163, 64);
this.SequenceNumberEdit.Name = "SequenceNumberEdit";
this.SequenceNumberEdit.Required = false;
this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SequenceNumberEdit.Size = new System.Drawing.Size(131, 21);
this.SequenceNumberEdit.TabIndex = 5;
this.SequenceNumberEdit.Leave += new System.EventHandler(this.SequenceNumberEdit_Leave);
// 
// DocumentDateLabel
// 
this.DocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DocumentDateLabel.AutoTruncate = false;
this.DocumentDateLabel.BackColor = System.Drawing.Color.Transparent;
this.DocumentDateLabel.CheckBox = null;
this.DocumentDateLabel.FocusControl = null;
this.DocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DocumentDateLabel.Location = new System.Drawing.Point(79, 44);
this.DocumentDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.DocumentDateLabel.Name = "DocumentDateLabel";
this.DocumentDateLabel.Size = new System.Drawing.Size(81, 13);
this.DocumentDateLabel.TabIndex = 1;
this.DocumentDateLabel.Tag = "6025";
this.DocumentDateLabel.Text = "Document Date";
this.DocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ReferenceLabel
// 
this.ReferenceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ReferenceLabel.AutoTruncate = false;
this.ReferenceLabel.BackColor = System.Drawing.Color.Transparent;
this.ReferenceLabel.CheckBox = null;
this.ReferenceLabel.FocusControl = null;
this.ReferenceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ReferenceLabel.Location = new System.Drawing.Point(374, 45);
this.ReferenceLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.ReferenceLabel.Name = "ReferenceLabel";
this.ReferenceLabel.Size = new System.Drawing.Size(97, 13);
this.ReferenceLabel.TabIndex = 2;
this.ReferenceLabel.Tag = "6026";
this.ReferenceLabel.Text = "Reference Number";
this.ReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// PersonalAccountLabel
// 
this.PersonalAccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.PersonalAccountLabel.AutoTruncate = false;
this.PersonalAccountLabel.BackColor = System.Drawing.Color.Transparent;
this.PersonalAccountLabel.CheckBox = null;
this.PersonalAccountLabel.FocusControl = null;
this.PersonalAccountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PersonalAccountLabel.Location = new System.Drawing.Point(107, 14);
this.PersonalAccountLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.PersonalAccountLabel.Name = "PersonalAccountLabel";
this.PersonalAccountLabel.Size = new System.Drawing.Size(53, 13);
this.PersonalAccountLabel.TabIndex = 3;
this.PersonalAccountLabel.Text = "Customer";
this.PersonalAccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ProcessIdLabel
// 
this.ProcessIdLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ProcessIdLabel.AutoTruncate = false;
this.ProcessIdLabel.BackColor = System.Drawing.Color.Transparent;
this.ProcessIdLabel.CheckBox = null;
this.ProcessIdLabel.FocusControl = null;
this.ProcessIdLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ProcessIdLabel.Location = new System.Drawing.Point(413, 68);
this.ProcessIdLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.ProcessIdLabel.Name = "ProcessIdLabel";
this.ProcessIdLabel.Size = new System.Drawing.Size(58, 13);
this.ProcessIdLabel.TabIndex = 4;
this.ProcessIdLabel.Text = "Process ID";
this.ProcessIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VatLabel
// 
this.VatLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VatLabel.AutoTruncate = false;
this.VatLabel.BackColor = System.Drawing.Color.Transparent;
this.VatLabel.CheckBox = null;
this.VatLabel.FocusControl = null;
this.VatLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VatLabel.Location = new System.Drawing.Point(132, 146);
this.VatLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.VatLabel.Name = "VatLabel";
this.VatLabel.Size = new System.Drawing.Size(26, 13);
this.VatLabel.TabIndex = 5;
this.VatLabel.Text = "VAT";
this.VatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VatPercentLabel
// 
this.VatPercentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VatPercentLabel.AutoTruncate = false;
this.VatPercentLabel.BackColor = System.Drawing.Color.Transparent;
this.VatPercentLabel.CheckBox = null;
this.VatPercentLabel.FocusControl = null;
this.VatPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VatPercentLabel.Location = new System.Drawing.Point(427, 146);
this.VatPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.VatPercentLabel.Name = "VatPercentLabel";
this.VatPercentLabel.Size = new System.Drawing.Size(44, 13);
this.VatPercentLabel.TabIndex = 6;
this.VatPercentLabel.Text = "Percent";
this.VatPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ValueDateLabel
// 
this.ValueDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ValueDateLabel.AutoTruncate = false;
this.ValueDateLabel.BackColor = System.Drawing.Color.Transparent;
this.ValueDateLabel.CheckBox = null;
this.ValueDateLabel.FocusControl = null;
this.ValueDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ValueDateLabel.Location = new System.Drawing.Point(101, 91);
this.ValueDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.ValueDateLabel.Name = "ValueDateLabel";
this.ValueDateLabel.Size = new System.Drawing.Size(59, 13);
this.ValueDateLabel.TabIndex = 7;
this.ValueDateLabel.Text = "Value Date";
this.ValueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// TaxDateLabel
// 
this.TaxDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TaxDateLabel.AutoTruncate = false;
this.TaxDateLabel.BackColor = System.Drawing.Color.Transparent;
this.TaxDateLabel.CheckBox = null;
this.TaxDateLabel.FocusControl = null;
this.TaxDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TaxDateLabel.Location = new System.Drawing.Point(420, 91);
this.TaxDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.TaxDateLabel.Name = "TaxDateLabel";
this.TaxDateLabel.Size = new System.Drawing.Size(51, 13);
this.TaxDateLabel.TabIndex = 8;
this.TaxDateLabel.Text = "Tax Date";
this.TaxDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VForeignAmountRateBaseAmountPanel1
// 
this.VForeignAmountRateBaseAmountPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VForeignAmountRateBaseAmountPanel1.HideBaseCurrencyLabel = true;
this.VForeignAmountRateBaseAmountPanel1.IsInverseRate = false;
this.VForeignAmountRateBaseAmountPanel1.Left0 = 163;
this.VForeignAmountRateBaseAmountPanel1.Left1 = 238;
this.VForeignAmountRateBaseAmountPanel1.Left2 = 363;
this.VForeignAmountRateBaseAmountPanel1.Left3 = 474;
this.VForeignAmountRateBaseAmountPanel1.Location = new System.Drawing.Point(0, 118);
this.VForeignAmountRateBaseAmountPanel1.Name = "VForeignAmountRateBaseAmountPanel1";
this.VForeignAmountRateBaseAmountPanel1.Size = new System.Drawing.Size(601, 21);
this.VForeignAmountRateBaseAmountPanel1.TabIndex = 9;
this.VForeignAmountRateBaseAmountPanel1.Width0 = 74;
this.VForeignAmountRateBaseAmountPanel1.Width1 = 56;
this.VForeignAmountRateBaseAmountPanel1.Width2 = 101;
this.VForeignAmountRateBaseAmountPanel1.Width3 = 120;
// 
// DocumentDateDateField
// 
this.DocumentDateDateField.Location = new System.Drawing.Point(163, 41);
this.DocumentDateDateField.Name = "DocumentDateDateField";
this.DocumentDateDateField.Required = true;
this.DocumentDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DocumentDateDateField.Size = new System.Drawing.Size(131, 21);
this.DocumentDateDateField.TabIndex = 3;
this.DocumentDateDateField.Tag = "6025";
this.DocumentDateDateField.VEmptyDateAllowed = false;
this.DocumentDateDateField.TextChanged += new System.EventHandler(this.Change);
this.DocumentDateDateField.Leave += new System.EventHandler(this.DocumentDateDateFieldVOnExit);
// 
// ReferenceEdit
// 
this.ReferenceEdit.Location = new System.Drawing.Point(474, 41);
this.ReferenceEdit.Name = "ReferenceEdit";
this.ReferenceEdit.Required = true;
this.ReferenceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ReferenceEdit.Size = new System.Drawing.Size(120, 21);
this.ReferenceEdit.TabIndex = 4;
this.ReferenceEdit.Tag = "6026";
this.ReferenceEdit.TextChanged += new System.EventHandler(this.Change);
// 
// ProcessIdEdit
// 
this.ProcessIdEdit.Location = new System.Drawing.Point(474, 64);
this.ProcessIdEdit.Name = "ProcessIdEdit";
this.ProcessIdEdit.Required = false;
this.ProcessIdEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ProcessIdEdit.Size = new System.Drawing.Size(120, 21);
this.ProcessIdEdit.TabIndex = 6;
this.ProcessIdEdit.TextChanged += new System.EventHandler(this.Change);
// 
// TaxCodeComboBox
// 
this.TaxCodeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.TaxCodeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.TaxCodeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.TaxCodeComboBox.Delimiter = '|';
this.TaxCodeComboBox.DropDownColumns = 1;
this.TaxCodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.TaxCodeComboBox.ItemHeight = 13;
this.TaxCodeComboBox.ItemIndex = -1;
this.TaxCodeComboBox.LicenseCode = null;
this.TaxCodeComboBox.Location = new System.Drawing.Point(163, 142);
this.TaxCodeComboBox.Name = "TaxCodeComboBox";
this.TaxCodeComboBox.Required = false;
this.TaxCodeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.TaxCodeComboBox.Size = new System.Drawing.Size(131, 21);
this.TaxCodeComboBox.TabIndex = 10;
this.TaxCodeComboBox.VItems = null;
this.TaxCodeComboBox.SelectionChangeCommitted += new System.EventHandler(this.TaxCodeComboBoxChange);
// 
// VatPercentPanel
// 
this.VatPercentPanel.Caption = null;
this.VatPercentPanel.Location = new System.Drawing.Point(474, 142);
this.VatPercentPanel.Name = "VatPercentPanel";
this.VatPercentPanel.Padding = new System.Windows.Forms.Padding(2);
this.VatPercentPanel.ShouldTranslate = true;
this.VatPercentPanel.ShowBorderFrame = true;
this.VatPercentPanel.Size = new System.Drawing.Size(120, 21);
this.VatPercentPanel.TabIndex = 11;
this.VatPercentPanel.Text = null;
// 
// ValueDateDateField
// 
this.ValueDateDateField.Location = new System.Drawing.Point(163, 87);
this.ValueDateDateField.Name = "ValueDateDateField";
this.ValueDateDateField.Required = true;
this.ValueDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ValueDateDateField.Size = new System.Drawing.Size(131, 21);
this.ValueDateDateField.TabIndex = 7;
this.ValueDateDateField.VEmptyDateAllowed = false;
this.ValueDateDateField.TextChanged += new System.EventHandler(this.Change);
this.ValueDateDateField.Leave += new System.EventHandler(this.ValueDateDateFieldExit);
// 
// PersonalAccountBalanceCurrencyAmountPanel
// 
this.PersonalAccountBalanceCurrencyAmountPanel.BottomBorder = 2;
this.PersonalAccountBalanceCurrencyAmountPanel.Caption = null;
this.PersonalAccountBalanceCurrencyAmountPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PersonalAccountBalanceCurrencyAmountPanel.LeftBorder = 2;
this.PersonalAccountBalanceCurrencyAmountPanel.Location = new System.Drawing.Point(474, 10);
this.PersonalAccountBalanceCurrencyAmountPanel.Name = "PersonalAccountBalanceCurrencyAmountPanel";
this.PersonalAccountBalanceCurrencyAmountPanel.Padding = new System.Windows.Forms.Padding(2);
this.PersonalAccountBalanceCurrencyAmountPanel.RightBorder = 2;
this.PersonalAccountBalanceCurrencyAmountPanel.ShouldTranslate = false;
this.PersonalAccountBalanceCurrencyAmountPanel.ShowBorderFrame = true;
this.PersonalAccountBalanceCurrencyAmountPanel.Size = new System.Drawing.Size(120, 21);
this.PersonalAccountBalanceCurrencyAmountPanel.TabIndex = 2;
this.PersonalAccountBalanceCurrencyAmountPanel.Text = null;
this.PersonalAccountBalanceCurrencyAmountPanel.TopBorder = 2;
// 
// PersonalAccountEditPanel
// 
this.PersonalAccountEditPanel.Bitmap = null;
this.PersonalAccountEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PersonalAccountEditPanel.Location = new System.Drawing.Point(163, 10);
this.PersonalAccountEditPanel.MaxLength = 32767;
this.PersonalAccountEditPanel.Name = "PersonalAccountEditPanel";
this.PersonalAccountEditPanel.Required = false;
this.PersonalAccountEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.PersonalAccountEditPanel.Size = new System.Drawing.Size(131, 21);
this.PersonalAccountEditPanel.TabIndex = 0;
this.PersonalAccountEditPanel.OnPanelExit += new PanelExitEventHandler(this.PersonalAccountEditPanelPanelExit);
this.PersonalAccountEditPanel.OnButtonClick += new ButtonClickEventHandler(this.PersonalAccountEditPanelButtonClick);
this.PersonalAccountEditPanel.OnEditChange += new ChangeEventHandler(this.Change);
// 
// PersonalAccountDetailEditPanel
// 
this.PersonalAccountDetailEditPanel.Enabled = false;
this.PersonalAccountDetailEditPanel.Location = new System.Drawing.Point(299, 10);
this.PersonalAccountDetailEditPanel.Name = "PersonalAccountDetailEditPanel";
this.PersonalAccountDetailEditPanel.Required = false;
this.PersonalAccountDetailEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.PersonalAccountDetailEditPanel.Size = new System.Drawing.Size(165, 21);
this.PersonalAccountDetailEditPanel.TabIndex = 1;
// 
// TaxDateField
// 
this.TaxDateField.Location = new System.Drawing.Point(474, 87);
this.TaxDateField.Name = "TaxDateField";
this.TaxDateField.Required = false;
this.TaxDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.TaxDateField.Size = new System.Drawing.Size(120, 21);
this.TaxDateField.TabIndex = 8;
this.TaxDateField.VEmptyDateAllowed = false;
this.TaxDateField.TextChanged += new System.EventHandler(this.Change);
this.TaxDateField.Leave += new System.EventHandler(this.TaxDateFieldVOnExit);
// 
// TermsTabSheet
// 
this.TermsTabSheet.Controls.Add(this.BankPanel);
this.TermsTabSheet.Controls.Add(this.ReceivableSpecificPanel);
this.TermsTabSheet.Controls.Add(this.PayableSpecificPanel);
this.TermsTabSheet.ImageIndex = 2;
this.TermsTabSheet.Location = new System.Drawing.Point(4, 22);
this.TermsTabSheet.Name = "TermsTabSheet";
this.TermsTabSheet.Size = new System.Drawing.Size(783, 433);
this.TermsTabSheet.TabIndex = 1;
this.TermsTabSheet.Text = "Terms";
// 
// BankPanel
// 
this.BankPanel.Caption = null;
this.BankPanel.Controls.Add(this.SepaMandateDateField);
this.BankPanel.Controls.Add(this.AccountNumberLabel);
this.BankPanel.Controls.Add(this.SEPACreditorIdentifierLabel);
this.BankPanel.Controls.Add(this.BanknameLabel);
this.BankPanel.Controls.Add(this.SEPACreditorIdentifierEdit);
this.BankPanel.Controls.Add(this.SortingCodeLabel);
this.BankPanel.Controls.Add(this.OneOffDirectDebitLabel);
this.BankPanel.Controls.Add(this.LanguageLabel);
this.BankPanel.Controls.Add(this.BasicDirectDebitLabel);
this.BankPanel.Controls.Add(this.CountryLabel);
this.BankPanel.Controls.Add(this.OneOffDirectDebitCheckBox);
this.BankPanel.Controls.Add(this.IbanLabel);
this.BankPanel.Controls.Add(this.BasicDirectDebitCheckBox);
this.BankPanel.Controls.Add(this.SwiftLabel);
this.BankPanel.Controls.Add(this.SepaMandateDateLabel);
this.BankPanel.Controls.Add(this.BranchLabel);
this.BankPanel.Controls.Add(this.SepaMandateLabel);
this.BankPanel.Controls.Add(this.PCCodeLabel);
this.BankPanel.Controls.Add(this.SepaMandateEdit);
this.BankPanel.Controls.Add(this.AccountNumberEdit);
this.BankPanel.Controls.Add(this.BanknameEdit);
this.BankPanel.Controls.Add(this.SortingCodeEdit);
this.BankPanel.Controls.Add(this.LanguageComboBox);
this.BankPanel.Controls.Add(this.CountryComboBox);
this.BankPanel.Controls.Add(this.IbanVEdit);
this.BankPanel.Controls.Add(this.SwiftVEdit);
this.BankPanel.Controls.Add(this.BranchVEdit);
this.BankPanel.Controls.Add(this.PCCodeEdit);
this.BankPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.BankPanel.Location = new System.Drawing.Point(0, 210);
this.BankPanel.Name = "BankPanel";
this.BankPanel.ShouldTranslate = true;
this.BankPanel.Size = new System.Drawing.Size(783, 223);
this.BankPanel.TabIndex = 2;
this.BankPanel.Text = null;
// 
// SepaMandateDateField
// 
this.SepaMandateDateField.Location = new System.Drawing.Point(431, 117);
this.SepaMandateDateField.Name = "SepaMandateDateField";
this.SepaMandateDateField.Required = false;
this.SepaMandateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SepaMandateDateField.Size = new System.Drawing.Size(131, 21);
this.SepaMandateDateField.TabIndex = 28;
this.SepaMandateDateField.TextChanged += new System.EventHandler(this.Change);
// 
// AccountNumberLabel
// 
this.AccountNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.AccountNumberLabel.AutoTruncate = false;
this.AccountNumberLabel.BackColor = System.Drawing.Color.Transparent;
this.AccountNumberLabel.CheckBox = null;
this.AccountNumberLabel.FocusControl = null;
this.AccountNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AccountNumberLabel.Location = new System.Drawing.Point(74, 98);
this.AccountNumberLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.AccountNumberLabel.Name = "AccountNumberLabel";
this.AccountNumberLabel.Size = new System.Drawing.Size(86, 13);
this.AccountNumberLabel.TabIndex = 1;
this.AccountNumberLabel.Text = "Account Number";
this.AccountNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SEPACreditorIdentifierLabel
// 
this.SEPACreditorIdentifierLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SEPACreditorIdentifierLabel.AutoTruncate = false;
this.SEPACreditorIdentifierLabel.BackColor = System.Drawing.Color.Transparent;
this.SEPACreditorIdentifierLabel.CheckBox = null;
this.SEPACreditorIdentifierLabel.FocusControl = null;
this.SEPACreditorIdentifierLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SEPACreditorIdentifierLabel.Location = new System.Drawing.Point(40, 166);
this.SEPACreditorIdentifierLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SEPACreditorIdentifierLabel.Name = "SEPACreditorIdentifierLabel";
this.SEPACreditorIdentifierLabel.Size = new System.Drawing.Size(121, 13);
this.SEPACreditorIdentifierLabel.TabIndex = 27;
this.SEPACreditorIdentifierLabel.Text = "SEPA Creditor Identifier";
this.SEPACreditorIdentifierLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// BanknameLabel
// 
this.BanknameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BanknameLabel.AutoTruncate = false;
this.BanknameLabel.BackColor = System.Drawing.Color.Transparent;
this.BanknameLabel.CheckBox = null;
this.BanknameLabel.FocusControl = null;
this.BanknameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BanknameLabel.Location = new System.Drawing.Point(100, 75);
this.BanknameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.BanknameLabel.Name = "BanknameLabel";
this.BanknameLabel.Size = new System.Drawing.Size(60, 13);
this.BanknameLabel.TabIndex = 2;
this.BanknameLabel.Text = "Bank Name";
this.BanknameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SEPACreditorIdentifierEdit
// 
this.SEPACreditorIdentifierEdit.Location = new System.Drawing.Point(163, 163);
this.SEPACreditorIdentifierEdit.Name = "SEPACreditorIdentifierEdit";
this.SEPACreditorIdentifierEdit.Required = false;
this.SEPACreditorIdentifierEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SEPACreditorIdentifierEdit.Size = new System.Drawing.Size(131, 21);
this.SEPACreditorIdentifierEdit.TabIndex = 26;
this.SEPACreditorIdentifierEdit.TextChanged += new System.EventHandler(this.Change);
// 
// SortingCodeLabel
// 
this.SortingCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SortingCodeLabel.AutoTruncate = false;
this.SortingCodeLabel.BackColor = System.Drawing.Color.Transparent;
this.SortingCodeLabel.CheckBox = null;
this.SortingCodeLabel.FocusControl = null;
this.SortingCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SortingCodeLabel.Location = new System.Drawing.Point(91, 29);
this.SortingCodeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SortingCodeLabel.Name = "SortingCodeLabel";
this.SortingCodeLabel.Size = new System.Drawing.Size(69, 13);
this.SortingCodeLabel.TabIndex = 3;
this.SortingCodeLabel.Text = "Sorting Code";
this.SortingCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// OneOffDirectDebitLabel
// 
this.OneOffDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.OneOffDirectDebitLabel.AutoTruncate = false;
this.OneOffDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
this.OneOffDirectDebitLabel.CheckBox = this.OneOffDirectDebitCheckBox;
this.OneOffDirectDebitLabel.FocusControl = null;
this.OneOffDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.OneOffDirectDebitLabel.Location = new System.Drawing.Point(321, 144);
this.OneOffDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.OneOffDirectDebitLabel.Name = "OneOffDirectDebitLabel";
this.OneOffDirectDebitLabel.Size = new System.Drawing.Size(105, 13);
this.OneOffDirectDebitLabel.TabIndex = 25;
this.OneOffDirectDebitLabel.Text = "One Off Direct Debit";
this.OneOffDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// OneOffDirectDebitCheckBox
// 
this.OneOffDirectDebitCheckBox.AutoSize = true;
this.OneOffDirectDebitCheckBox.Location = new System.Drawing.Point(431, 143);
this.OneOffDirectDebitCheckBox.Name = "OneOffDirectDebitCheckBox";
this.OneOffDirectDebitCheckBox.Size = new System.Drawing.Size(15, 14);
this.OneOffDirectDebitCheckBox.TabIndex = 23;
this.OneOffDirectDebitCheckBox.UseVisualStyleBackColor = true;
this.OneOffDirectDebitCheckBox.VLabel = this.OneOffDirectDebitLabel;
this.OneOffDirectDebitCheckBox.Click += new System.EventHandler(this.Change);
// 
// LanguageLabel
// 
this.LanguageLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.LanguageLabel.AutoTruncate = false;
this.LanguageLabel.BackColor = System.Drawing.Color.Transparent;
this.LanguageLabel.CheckBox = null;
this.LanguageLabel.FocusControl = null;
this.LanguageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.LanguageLabel.Location = new System.Drawing.Point(374, 6);
this.LanguageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.LanguageLabel.Name = "LanguageLabel";
this.LanguageLabel.Size = new System.Drawing.Size(54, 13);
this.LanguageLabel.TabIndex = 4;
this.LanguageLabel.Text = "Language";
this.LanguageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// BasicDirectDebitLabel
// 
this.BasicDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BasicDirectDebitLabel.AutoTruncate = false;
this.BasicDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
this.BasicDirectDebitLabel.CheckBox = this.BasicDirectDebitCheckBox;
this.BasicDirectDebitLabel.FocusControl = null;
this.BasicDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BasicDirectDebitLabel.Location = new System.Drawing.Point(70, 144);
this.BasicDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.BasicDirectDebitLabel.Name = "BasicDirectDebitLabel";
this.BasicDirectDebitLabel.Size = new System.Drawing.Size(90, 13);
this.BasicDirectDebitLabel.TabIndex = 24;
this.BasicDirectDebitLabel.Text = "Basic Direct Debit";
this.BasicDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// BasicDirectDebitCheckBox
// 
this.BasicDirectDebitCheckBox.AutoSize = true;
this.BasicDirectDebitCheckBox.Location = new System.Drawing.Point(163, 144);
this.BasicDirectDebitCheckBox.Name = "BasicDirectDebitCheckBox";
this.BasicDirectDebitCheckBox.Size = new System.Drawing.Size(15, 14);
this.BasicDirectDebitCheckBox.TabIndex = 22;
this.BasicDirectDebitCheckBox.UseVisualStyleBackColor = true;
this.BasicDirectDebitCheckBox.VLabel = this.BasicDirectDebitLabel;
this.BasicDirectDebitCheckBox.Click += new System.EventHandler(this.Change);
// 
// CountryLabel
// 
this.CountryLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.CountryLabel.AutoTruncate = false;
this.CountryLabel.BackColor = System.Drawing.Color.Transparent;
this.CountryLabel.CheckBox = null;
this.CountryLabel.FocusControl = null;
this.CountryLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.CountryLabel.Location = new System.Drawing.Point(114, 6);
this.CountryLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.CountryLabel.Name = "CountryLabel";
this.CountryLabel.Size = new System.Drawing.Size(46, 13);
this.CountryLabel.TabIndex = 5;
this.CountryLabel.Text = "Country";
this.CountryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// IbanLabel
// 
this.IbanLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.IbanLabel.AutoTruncate = false;
this.IbanLabel.BackColor = System.Drawing.Color.Transparent;
this.IbanLabel.CheckBox = null;
this.IbanLabel.FocusControl = null;
this.IbanLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.IbanLabel.Location = new System.Drawing.Point(397, 52);
this.IbanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.IbanLabel.Name = "IbanLabel";
this.IbanLabel.Size = new System.Drawing.Size(31, 13);
this.IbanLabel.TabIndex = 6;
this.IbanLabel.Text = "IBAN";
this.IbanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SwiftLabel
// 
this.SwiftLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SwiftLabel.AutoTruncate = false;
this.SwiftLabel.BackColor = System.Drawing.Color.Transparent;
this.SwiftLabel.CheckBox = null;
this.SwiftLabel.FocusControl = null;
this.SwiftLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SwiftLabel.Location = new System.Drawing.Point(122, 52);
this.SwiftLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SwiftLabel.Name = "SwiftLabel";
this.SwiftLabel.Size = new System.Drawing.Size(39, 13);
this.SwiftLabel.TabIndex = 7;
this.SwiftLabel.Text = "SWIFT";
this.SwiftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SepaMandateDateLabel
// 
this.SepaMandateDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SepaMandateDateLabel.AutoTruncate = false;
this.SepaMandateDateLabel.BackColor = System.Drawing.Color.Transparent;
this.SepaMandateDateLabel.CheckBox = null;
this.SepaMandateDateLabel.FocusControl = null;
this.SepaMandateDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SepaMandateDateLabel.Location = new System.Drawing.Point(324, 120);
this.SepaMandateDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SepaMandateDateLabel.Name = "SepaMandateDateLabel";
this.SepaMandateDateLabel.Size = new System.Drawing.Size(102, 13);
this.SepaMandateDateLabel.TabIndex = 21;
this.SepaMandateDateLabel.Text = "Sepa Mandate Date";
this.SepaMandateDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// BranchLabel
// 
this.BranchLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BranchLabel.AutoTruncate = false;
this.BranchLabel.BackColor = System.Drawing.Color.Transparent;
this.BranchLabel.CheckBox = null;
this.BranchLabel.FocusControl = null;
this.BranchLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BranchLabel.Location = new System.Drawing.Point(388, 76);
this.BranchLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.BranchLabel.Name = "BranchLabel";
this.BranchLabel.Size = new System.Drawing.Size(40, 13);
this.BranchLabel.TabIndex = 8;
this.BranchLabel.Text = "Branch";
this.BranchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SepaMandateLabel
// 
this.SepaMandateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.SepaMandateLabel.AutoTruncate = false;
this.SepaMandateLabel.BackColor = System.Drawing.Color.Transparent;
this.SepaMandateLabel.CheckBox = null;
this.SepaMandateLabel.FocusControl = null;
this.SepaMandateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SepaMandateLabel.Location = new System.Drawing.Point(84, 121);
this.SepaMandateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.SepaMandateLabel.Name = "SepaMandateLabel";
this.SepaMandateLabel.Size = new System.Drawing.Size(76, 13);
this.SepaMandateLabel.TabIndex = 20;
this.SepaMandateLabel.Text = "Sepa Mandate";
this.SepaMandateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// PCCodeLabel
// 
this.PCCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.PCCodeLabel.AutoTruncate = false;
this.PCCodeLabel.BackColor = System.Drawing.Color.Transparent;
this.PCCodeLabel.CheckBox = null;
this.PCCodeLabel.FocusControl = null;
this.PCCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PCCodeLabel.Location = new System.Drawing.Point(380, 98);
this.PCCodeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.PCCodeLabel.Name = "PCCodeLabel";
this.PCCodeLabel.Size = new System.Drawing.Size(48, 13);
this.PCCodeLabel.TabIndex = 9;
this.PCCodeLabel.Text = "PC Code";
this.PCCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// SepaMandateEdit
// 
this.SepaMandateEdit.Location = new System.Drawing.Point(163, 117);
this.SepaMandateEdit.Name = "SepaMandateEdit";
this.SepaMandateEdit.Required = false;
this.SepaMandateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SepaMandateEdit.Size = new System.Drawing.Size(131, 21);
this.SepaMandateEdit.TabIndex = 19;
this.SepaMandateEdit.TextChanged += new System.EventHandler(this.Change);
// 
// AccountNumberEdit
// 
this.AccountNumberEdit.Location = new System.Drawing.Point(163, 94);
this.AccountNumberEdit.Name = "AccountNumberEdit";
this.AccountNumberEdit.Required = false;
this.AccountNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.AccountNumberEdit.Size = new System.Drawing.Size(131, 21);
this.AccountNumberEdit.TabIndex = 7;
this.AccountNumberEdit.TextChanged += new System.EventHandler(this.Change);
// 
// BanknameEdit
// 
this.BanknameEdit.Location = new System.Drawing.Point(163, 71);
this.BanknameEdit.Name = "BanknameEdit";
this.BanknameEdit.Required = false;
this.BanknameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BanknameEdit.Size = new System.Drawing.Size(131, 21);
this.BanknameEdit.TabIndex = 5;
this.BanknameEdit.TextChanged += new System.EventHandler(this.Change);
// 
// SortingCodeEdit
// 
this.SortingCodeEdit.Location = new System.Drawing.Point(163, 25);
this.SortingCodeEdit.Name = "SortingCodeEdit";
this.SortingCodeEdit.Required = false;
this.SortingCodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SortingCodeEdit.Size = new System.Drawing.Size(131, 21);
this.SortingCodeEdit.TabIndex = 2;
this.SortingCodeEdit.TextChanged += new System.EventHandler(this.Change);
// 
// LanguageComboBox
// 
this.LanguageComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.LanguageComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.LanguageComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.LanguageComboBox.Delimiter = '|';
this.LanguageComboBox.DropDownColumns = 1;
this.LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.LanguageComboBox.ItemHeight = 13;
this.LanguageComboBox.ItemIndex = -1;
this.LanguageComboBox.LicenseCode = null;
this.LanguageComboBox.Location = new System.Drawing.Point(431, 2);
this.LanguageComboBox.Name = "LanguageComboBox";
this.LanguageComboBox.Required = false;
this.LanguageComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.LanguageComboBox.Size = new System.Drawing.Size(131, 21);
this.LanguageComboBox.TabIndex = 1;
this.LanguageComboBox.VItems = null;
this.LanguageComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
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
this.CountryComboBox.Location = new System.Drawing.Point(163, 2);
this.CountryComboBox.Name = "CountryComboBox";
this.CountryComboBox.Required = false;
this.CountryComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.CountryComboBox.Size = new System.Drawing.Size(131, 21);
this.CountryComboBox.TabIndex = 0;
this.CountryComboBox.VItems = null;
this.CountryComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
// 
// IbanVEdit
// 
this.IbanVEdit.Location = new System.Drawing.Point(431, 48);
this.IbanVEdit.Name = "IbanVEdit";
this.IbanVEdit.Required = false;
this.IbanVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.IbanVEdit.Size = new System.Drawing.Size(131, 21);
this.IbanVEdit.TabIndex = 4;
this.IbanVEdit.TextChanged += new System.EventHandler(this.Change);
// 
// SwiftVEdit
// 
this.SwiftVEdit.Location = new System.Drawing.Point(163, 48);
this.SwiftVEdit.Name = "SwiftVEdit";
this.SwiftVEdit.Required = false;
this.SwiftVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SwiftVEdit.Size = new System.Drawing.Size(131, 21);
this.SwiftVEdit.TabIndex = 3;
this.SwiftVEdit.TextChanged += new System.EventHandler(this.Change);
// 
// BranchVEdit
// 
this.BranchVEdit.Location = new System.Drawing.Point(431, 71);
this.BranchVEdit.Name = "BranchVEdit";
this.BranchVEdit.Required = false;
this.BranchVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BranchVEdit.Size = new System.Drawing.Size(131, 21);
this.BranchVEdit.TabIndex = 6;
this.BranchVEdit.TextChanged += new System.EventHandler(this.Change);
// 
// PCCodeEdit
// 
this.PCCodeEdit.Location = new System.Drawing.Point(431, 94);
this.PCCodeEdit.Name = "PCCodeEdit";
this.PCCodeEdit.Required = false;
this.PCCodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.PCCodeEdit.Size = new System.Drawing.Size(131, 21);
this.PCCodeEdit.TabIndex = 8;
this.PCCodeEdit.TextChanged += new System.EventHandler(this.Change);
// 
// ReceivableSpecificPanel
// 
this.ReceivableSpecificPanel.Caption = null;
this.ReceivableSpecificPanel.Controls.Add(this.WithholdReminderToDateLabel);
this.ReceivableSpecificPanel.Controls.Add(this.WithholdDirectDebitToDateLabel);
this.ReceivableSpecificPanel.Controls.Add(this.TypeOfPaymentLabel);
this.ReceivableSpecificPanel.Controls.Add(this.BankLabel);
this.ReceivableSpecificPanel.Controls.Add(this.DetailForDirectDebitLabel);
this.ReceivableSpecificPanel.Controls.Add(this.WithholdReminderToDateDateField);
this.ReceivableSpecificPanel.Controls.Add(this.WithholdDirectDebitToDateDateField);
this.ReceivableSpecificPanel.Controls.Add(this.TypeOfPaymentComboBox);
this.ReceivableSpecificPanel.Controls.Add(this.BankComboBox);
this.ReceivableSpecificPanel.Controls.Add(this.DetailForDirectDebitEdit);
this.ReceivableSpecificPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.ReceivableSpecificPanel.Location = new System.Drawing.Point(0, 104);
this.ReceivableSpecificPanel.Name = "ReceivableSpecificPanel";
this.ReceivableSpecificPanel.ShouldTranslate = true;
this.ReceivableSpecificPanel.Size = new System.Drawing.Size(783, 106);
this.ReceivableSpecificPanel.TabIndex = 0;
this.ReceivableSpecificPanel.Text = null;
// 
// WithholdReminderToDateLabel
// 
this.WithholdReminderToDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.WithholdReminderToDateLabel.AutoTruncate = false;
this.WithholdReminderToDateLabel.BackColor = System.Drawing.Color.Transparent;
this.WithholdReminderToDateLabel.CheckBox = null;
this.WithholdReminderToDateLabel.FocusControl = null;
this.WithholdReminderToDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WithholdReminderToDateLabel.Location = new System.Drawing.Point(24, 14);
this.WithholdReminderToDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.WithholdReminderToDateLabel.Name = "WithholdReminderToDateLabel";
this.WithholdReminderToDateLabel.Size = new System.Drawing.Size(136, 13);
this.WithholdReminderToDateLabel.TabIndex = 1;
this.WithholdReminderToDateLabel.Text = "Withhold Reminder to Date";
this.WithholdReminderToDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// WithholdDirectDebitToDateLabel
// 
this.WithholdDirectDebitToDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.WithholdDirectDebitToDateLabel.AutoTruncate = false;
this.WithholdDirectDebitToDateLabel.BackColor = System.Drawing.Color.Transparent;
this.WithholdDirectDebitToDateLabel.CheckBox = null;
this.WithholdDirectDebitToDateLabel.FocusControl = null;
this.WithholdDirectDebitToDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WithholdDirectDebitToDateLabel.Location = new System.Drawing.Point(13, 37);
this.WithholdDirectDebitToDateLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.WithholdDirectDebitToDateLabel.Name = "WithholdDirectDebitToDateLabel";
this.WithholdDirectDebitToDateLabel.Size = new System.Drawing.Size(147, 13);
this.WithholdDirectDebitToDateLabel.TabIndex = 2;
this.WithholdDirectDebitToDateLabel.Text = "Withhold Direct Debit to Date";
this.WithholdDirectDebitToDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// TypeOfPaymentLabel
// 
this.TypeOfPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TypeOfPaymentLabel.AutoTruncate = false;
this.TypeOfPaymentLabel.BackColor = System.Drawing.Color.Transparent;
this.TypeOfPaymentLabel.CheckBox = null;
this.TypeOfPaymentLabel.FocusControl = null;
this.TypeOfPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TypeOfPaymentLabel.Location = new System.Drawing.Point(71, 64);
this.TypeOfPaymentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.TypeOfPaymentLabel.Name = "TypeOfPaymentLabel";
this.TypeOfPaymentLabel.Size = new System.Drawing.Size(89, 13);
this.TypeOfPaymentLabel.TabIndex = 3;
this.TypeOfPaymentLabel.Text = "Type of Payment";
this.TypeOfPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// BankLabel
// 
this.BankLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.BankLabel.AutoTruncate = false;
this.BankLabel.BackColor = System.Drawing.Color.Transparent;
this.BankLabel.CheckBox = null;
this.BankLabel.FocusControl = null;
this.BankLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BankLabel.Location = new System.Drawing.Point(396, 64);
this.BankLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.BankLabel.Name = "BankLabel";
this.BankLabel.Size = new System.Drawing.Size(30, 13);
this.BankLabel.TabIndex = 4;
this.BankLabel.Text = "Bank";
this.BankLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// DetailForDirectDebitLabel
// 
this.DetailForDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DetailForDirectDebitLabel.AutoTruncate = false;
this.DetailForDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
this.DetailForDirectDebitLabel.CheckBox = null;
this.DetailForDirectDebitLabel.FocusControl = null;
this.DetailForDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DetailForDirectDebitLabel.Location = new System.Drawing.Point(50, 87);
this.DetailForDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.DetailForDirectDebitLabel.Name = "DetailForDirectDebitLabel";
this.DetailForDirectDebitLabel.Size = new System.Drawing.Size(110, 13);
this.DetailForDirectDebitLabel.TabIndex = 5;
this.DetailForDirectDebitLabel.Text = "Detail for Direct Debit";
this.DetailForDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// WithholdReminderToDateDateField
// 
this.WithholdReminderToDateDateField.Location = new System.Drawing.Point(163, 10);
this.WithholdReminderToDateDateField.Name = "WithholdReminderToDateDateField";
this.WithholdReminderToDateDateField.Required = false;
this.WithholdReminderToDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.WithholdReminderToDateDateField.Size = new System.Drawing.Size(131, 21);
this.WithholdReminderToDateDateField.TabIndex = 0;
this.WithholdReminderToDateDateField.TextChanged += new System.EventHandler(this.Change);
// 
// WithholdDirectDebitToDateDateField
// 
this.WithholdDirectDebitToDateDateField.Location = new System.Drawing.Point(163, 33);
this.WithholdDirectDebitToDateDateField.Name = "WithholdDirectDebitToDateDateField";
this.WithholdDirectDebitToDateDateField.Required = false;
this.WithholdDirectDebitToDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.WithholdDirectDebitToDateDateField.Size = new System.Drawing.Size(131, 21);
this.WithholdDirectDebitToDateDateField.TabIndex = 1;
this.WithholdDirectDebitToDateDateField.TextChanged += new System.EventHandler(this.Change);
// 
// TypeOfPaymentComboBox
// 
this.TypeOfPaymentComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.TypeOfPaymentComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.TypeOfPaymentComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.TypeOfPaymentComboBox.Delimiter = '|';
this.TypeOfPaymentComboBox.DropDownColumns = 1;
this.TypeOfPaymentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.TypeOfPaymentComboBox.ItemHeight = 13;
this.TypeOfPaymentComboBox.ItemIndex = -1;
this.TypeOfPaymentComboBox.LicenseCode = null;
this.TypeOfPaymentComboBox.Location = new System.Drawing.Point(163, 60);
this.TypeOfPaymentComboBox.Name = "TypeOfPaymentComboBox";
this.TypeOfPaymentComboBox.Required = false;
this.TypeOfPaymentComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.TypeOfPaymentComboBox.Size = new System.Drawing.Size(131, 21);
this.TypeOfPaymentComboBox.TabIndex = 2;
this.TypeOfPaymentComboBox.VItems = null;
this.TypeOfPaymentComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfPaymentComboBoxChange);
// 
// BankComboBox
// 
this.BankComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.BankComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.BankComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.BankComboBox.Delimiter = '|';
this.BankComboBox.DropDownColumns = 1;
this.BankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.BankComboBox.ItemHeight = 13;
this.BankComboBox.ItemIndex = -1;
this.BankComboBox.LicenseCode = null;
this.BankComboBox.Location = new System.Drawing.Point(429, 60);
this.BankComboBox.Name = "BankComboBox";
this.BankComboBox.Required = false;
this.BankComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BankComboBox.Size = new System.Drawing.Size(133, 21);
this.BankComboBox.TabIndex = 3;
this.BankComboBox.VItems = null;
this.BankComboBox.SelectionChangeCommitted += new System.EventHandler(this.BankComboBoxChange);
// 
// DetailForDirectDebitEdit
// 
this.DetailForDirectDebitEdit.Location = new System.Drawing.Point(163, 83);
this.DetailForDirectDebitEdit.Name = "DetailForDirectDebitEdit";
this.DetailForDirectDebitEdit.Required = false;
this.DetailForDirectDebitEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DetailForDirectDebitEdit.Size = new System.Drawing.Size(399, 21);
this.DetailForDirectDebitEdit.TabIndex = 4;
this.DetailForDirectDebitEdit.TextChanged += new System.EventHandler(this.Change);
// 
// PayableSpecificPanel
// 
this.PayableSpecificPanel.Caption = null;
this.PayableSpecificPanel.Controls.Add(this.WithholdPaymentLabel);
this.PayableSpecificPanel.Controls.Add(this.TypeOfPament1Label);
this.PayableSpecificPanel.Controls.Add(this.Bank1Label);
this.PayableSpecificPanel.Controls.Add(this.DetailsForPaymentLabel);
this.PayableSpecificPanel.Controls.Add(this.ForcedLabel);
this.PayableSpecificPanel.Controls.Add(this.WithholdPaymentDateField);
this.PayableSpecificPanel.Controls.Add(this.TypeOfPayment1ComboBox);
this.PayableSpecificPanel.Controls.Add(this.Bank1ComboBox);
this.PayableSpecificPanel.Controls.Add(this.DetailsForPaymentEdit);
this.PayableSpecificPanel.Controls.Add(this.ForcedCheckBox);
this.PayableSpecificPanel.Dock = System.Windows.Forms.DockStyle.Top;
this.PayableSpecificPanel.Location = new System.Drawing.Point(0, 0);
this.PayableSpecificPanel.Name = "PayableSpecificPanel";
this.PayableSpecificPanel.ShouldTranslate = true;
this.PayableSpecificPanel.Size = new System.Drawing.Size(783, 104);
this.PayableSpecificPanel.TabIndex = 1;
this.PayableSpecificPanel.Text = null;
// 
// WithholdPaymentLabel
// 
this.WithholdPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.WithholdPaymentLabel.AutoTruncate = false;
this.WithholdPaymentLabel.BackColor = System.Drawing.Color.Transparent;
this.WithholdPaymentLabel.CheckBox = null;
this.WithholdPaymentLabel.FocusControl = null;
this.WithholdPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WithholdPaymentLabel.Location = new System.Drawing.Point(27, 35);
this.WithholdPaymentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.WithholdPaymentLabel.Name = "WithholdPaymentLabel";
this.WithholdPaymentLabel.Size = new System.Drawing.Size(133, 13);
this.WithholdPaymentLabel.TabIndex = 1;
this.WithholdPaymentLabel.Text = "Withhold Payment to Date";
this.WithholdPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// TypeOfPament1Label
// 
this.TypeOfPament1Label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TypeOfPament1Label.AutoTruncate = false;
this.TypeOfPament1Label.BackColor = System.Drawing.Color.Transparent;
this.TypeOfPament1Label.CheckBox = null;
this.TypeOfPament1Label.FocusControl = null;
this.TypeOfPament1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TypeOfPament1Label.Location = new System.Drawing.Point(71, 62);
this.TypeOfPament1Label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.TypeOfPament1Label.Name = "TypeOfPament1Label";
this.TypeOfPament1Label.Size = new System.Drawing.Size(89, 13);
this.TypeOfPament1Label.TabIndex = 2;
this.TypeOfPament1Label.Text = "Type of Payment";
this.TypeOfPament1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// Bank1Label
// 
this.Bank1Label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.Bank1Label.AutoTruncate = false;
this.Bank1Label.BackColor = System.Drawing.Color.Transparent;
this.Bank1Label.CheckBox = null;
this.Bank1Label.FocusControl = null;
this.Bank1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Bank1Label.Location = new System.Drawing.Point(398, 62);
this.Bank1Label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.Bank1Label.Name = "Bank1Label";
this.Bank1Label.Size = new System.Drawing.Size(30, 13);
this.Bank1Label.TabIndex = 3;
this.Bank1Label.Text = "Bank";
this.Bank1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// DetailsForPaymentLabel
// 
this.DetailsForPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.DetailsForPaymentLabel.AutoTruncate = false;
this.DetailsForPaymentLabel.BackColor = System.Drawing.Color.Transparent;
this.DetailsForPaymentLabel.CheckBox = null;
this.DetailsForPaymentLabel.FocusControl = null;
this.DetailsForPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DetailsForPaymentLabel.Location = new System.Drawing.Point(59, 85);
this.DetailsForPaymentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.DetailsForPaymentLabel.Name = "DetailsForPaymentLabel";
this.DetailsForPaymentLabel.Size = new System.Drawing.Size(101, 13);
this.DetailsForPaymentLabel.TabIndex = 4;
this.DetailsForPaymentLabel.Text = "Details for Payment";
this.DetailsForPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ForcedLabel
// 
this.ForcedLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ForcedLabel.AutoTruncate = false;
this.ForcedLabel.BackColor = System.Drawing.Color.Transparent;
this.ForcedLabel.CheckBox = this.ForcedCheckBox;
this.ForcedLabel.FocusControl = null;
this.ForcedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ForcedLabel.Location = new System.Drawing.Point(120, 12);
this.ForcedLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.ForcedLabel.Name = "ForcedLabel";
this.ForcedLabel.Size = new System.Drawing.Size(40, 13);
this.ForcedLabel.TabIndex = 5;
this.ForcedLabel.Text = "Forced";
this.ForcedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ForcedCheckBox
// 
this.ForcedCheckBox.Location = new System.Drawing.Point(163, 10);
this.ForcedCheckBox.Name = "ForcedCheckBox";
this.ForcedCheckBox.Size = new System.Drawing.Size(97, 17);
this.ForcedCheckBox.TabIndex = 0;
this.ForcedCheckBox.VLabel = this.ForcedLabel;
this.ForcedCheckBox.Click += new System.EventHandler(this.Change);
// 
// WithholdPaymentDateField
// 
this.WithholdPaymentDateField.Location = new System.Drawing.Point(163, 31);
this.WithholdPaymentDateField.Name = "WithholdPaymentDateField";
this.WithholdPaymentDateField.Required = false;
this.WithholdPaymentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.WithholdPaymentDateField.Size = new System.Drawing.Size(131, 21);
this.WithholdPaymentDateField.TabIndex = 1;
this.WithholdPaymentDateField.TextChanged += new System.EventHandler(this.Change);
// 
// TypeOfPayment1ComboBox
// 
this.TypeOfPayment1ComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.TypeOfPayment1ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.TypeOfPayment1ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.TypeOfPayment1ComboBox.Delimiter = '|';
this.TypeOfPayment1ComboBox.DropDownColumns = 1;
this.TypeOfPayment1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.TypeOfPayment1ComboBox.ItemHeight = 13;
this.TypeOfPayment1ComboBox.ItemIndex = -1;
this.TypeOfPayment1ComboBox.LicenseCode = null;
this.TypeOfPayment1ComboBox.Location = new System.Drawing.Point(163, 58);
this.TypeOfPayment1ComboBox.Name = "TypeOfPayment1ComboBox";
this.TypeOfPayment1ComboBox.Required = false;
this.TypeOfPayment1ComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.TypeOfPayment1ComboBox.Size = new System.Drawing.Size(131, 21);
this.TypeOfPayment1ComboBox.TabIndex = 2;
this.TypeOfPayment1ComboBox.VItems = null;
this.TypeOfPayment1ComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfPaymentComboBoxChange);
// 
// Bank1ComboBox
// 
this.Bank1ComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.Bank1ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.Bank1ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.Bank1ComboBox.Delimiter = '|';
this.Bank1ComboBox.DropDownColumns = 1;
this.Bank1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.Bank1ComboBox.ItemHeight = 13;
this.Bank1ComboBox.ItemIndex = -1;
this.Bank1ComboBox.LicenseCode = null;
this.Bank1ComboBox.Location = new System.Drawing.Point(431, 58);
this.Bank1ComboBox.Name = "Bank1ComboBox";
this.Bank1ComboBox.Required = false;
this.Bank1ComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.Bank1ComboBox.Size = new System.Drawing.Size(131, 21);
this.Bank1ComboBox.TabIndex = 3;
this.Bank1ComboBox.VItems = null;
this.Bank1ComboBox.SelectionChangeCommitted += new System.EventHandler(this.BankComboBoxChange);
// 
// DetailsForPaymentEdit
// 
this.DetailsForPaymentEdit.Location = new System.Drawing.Point(163, 81);
this.DetailsForPaymentEdit.Name = "DetailsForPaymentEdit";
this.DetailsForPaymentEdit.Required = false;
this.DetailsForPaymentEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DetailsForPaymentEdit.Size = new System.Drawing.Size(399, 21);
this.DetailsForPaymentEdit.TabIndex = 4;
this.DetailsForPaymentEdit.TextChanged += new System.EventHandler(this.Change);
// 
// AddressTabSheet
// 
this.AddressTabSheet.Controls.Add(this.VCustSuppAddressPanel1);
this.AddressTabSheet.ImageIndex = 3;
this.AddressTabSheet.Location = new System.Drawing.Point(4, 22);
this.AddressTabSheet.Name = "AddressTabSheet";
this.AddressTabSheet.Size = new System.Drawing.Size(783, 433);
this.AddressTabSheet.TabIndex = 2;
this.AddressTabSheet.Text = "Address";
// 
// VCustSuppAddressPanel1
// 
this.VCustSuppAddressPanel1.AutoSize = true;
this.VCustSuppAddressPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VCustSuppAddressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.VCustSuppAddressPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VCustSuppAddressPanel1.Left0 = 163;
this.VCustSuppAddressPanel1.Left1 = 446;
this.VCustSuppAddressPanel1.Location = new System.Drawing.Point(0, 0);
this.VCustSuppAddressPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.VCustSuppAddressPanel1.MinimumSize = new System.Drawing.Size(546, 229);
this.VCustSuppAddressPanel1.Name = "VCustSuppAddressPanel1";
this.VCustSuppAddressPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
this.VCustSuppAddressPanel1.Size = new System.Drawing.Size(783, 433);
this.VCustSuppAddressPanel1.TabIndex = 0;
this.VCustSuppAddressPanel1.VCountryRequired = true;
this.VCustSuppAddressPanel1.VEnableCompanyNumber = true;
this.VCustSuppAddressPanel1.VEnableContacts = true;
this.VCustSuppAddressPanel1.VEnableDataIT = false;
this.VCustSuppAddressPanel1.VEnableShortAddress = true;
this.VCustSuppAddressPanel1.VEnableSupplierDataIT = false;
this.VCustSuppAddressPanel1.VEnableTaxes = true;
this.VCustSuppAddressPanel1.VFieldsRequired = true;
this.VCustSuppAddressPanel1.VMarkAsRequired = false;
this.VCustSuppAddressPanel1.VNameRequired = true;
this.VCustSuppAddressPanel1.VShortAddressRequired = false;
this.VCustSuppAddressPanel1.VTownRequired = true;
this.VCustSuppAddressPanel1.Width0 = 100;
this.VCustSuppAddressPanel1.Width1 = 120;
this.VCustSuppAddressPanel1.OnChange += new OnChangeEvent(this.VCustSuppAddressPanel1Change);
// 
// AnalysisTabSheet
// 
this.AnalysisTabSheet.Controls.Add(this.AnalysisLabel);
this.AnalysisTabSheet.Controls.Add(this.AnalysisFilterPanel1);
this.AnalysisTabSheet.ImageIndex = 4;
this.AnalysisTabSheet.Location = new System.Drawing.Point(4, 22);
this.AnalysisTabSheet.Name = "AnalysisTabSheet";
this.AnalysisTabSheet.Size = new System.Drawing.Size(783, 433);
this.AnalysisTabSheet.TabIndex = 3;
this.AnalysisTabSheet.Text = "Analysis";
// 
// AnalysisLabel
// 
this.AnalysisLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.AnalysisLabel.AutoTruncate = false;
this.AnalysisLabel.BackColor = System.Drawing.Color.Transparent;
this.AnalysisLabel.CheckBox = null;
this.AnalysisLabel.FocusControl = null;
this.AnalysisLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AnalysisLabel.Location = new System.Drawing.Point(10, 10);
this.AnalysisLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.AnalysisLabel.Name = "AnalysisLabel";
this.AnalysisLabel.Size = new System.Drawing.Size(145, 13);
this.AnalysisLabel.TabIndex = 0;
this.AnalysisLabel.Text = "Analysis codes for remainder";
// 
// AnalysisFilterPanel1
// 
this.AnalysisFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AnalysisFilterPanel1.Location = new System.Drawing.Point(10, 40);
this.AnalysisFilterPanel1.Name = "AnalysisFilterPanel1";
this.AnalysisFilterPanel1.Size = new System.Drawing.Size(331, 177);
this.AnalysisFilterPanel1.TabIndex = 0;
this.AnalysisFilterPanel1.OnChange += new OnChangePanelEvent(this.Change);
// 
// NoteTabSheet
// 
this.NoteTabSheet.Controls.Add(this.NoteMemo);
this.NoteTabSheet.ImageIndex = 5;
this.NoteTabSheet.Location = new System.Drawing.Point(4, 22);
this.NoteTabSheet.Name = "NoteTabSheet";
this.NoteTabSheet.Size = new System.Drawing.Size(783, 433);
this.NoteTabSheet.TabIndex = 4;
this.NoteTabSheet.Text = "Note";
// 
// NoteMemo
// 
this.NoteMemo.Dock = System.Windows.Forms.DockStyle.Fill;
this.NoteMemo.Location = new System.Drawing.Point(0, 0);
this.NoteMemo.MaxLines = -1;
this.NoteMemo.Multiline = true;
this.NoteMemo.Name = "NoteMemo";
this.NoteMemo.Required = false;
this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.NoteMemo.Size = new System.Drawing.Size(783, 433);
this.NoteMemo.TabIndex = 0;
this.NoteMemo.WordWrap = false;
this.NoteMemo.TextChanged += new System.EventHandler(this.Change);
// 
// VTranslator1
// 
this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.VTranslator1.DifferentParent = null;
this.VTranslator1.Location = new System.Drawing.Point(432, 8);
this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
this.VTranslator1.Module = "InvoiceAllocation";
this.VTranslator1.Name = "VTranslator1";
this.VTranslator1.ParentControl = this;
this.VTranslator1.Size = new System.Drawing.Size(26, 26);
this.VTranslator1.TabIndex = 1;
// 
// CustomerObjectDetails
// 
this.CustomerObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CustomerObjectDetails.BackgroundImage")));
this.CustomerObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.CustomerObjectDetails.FormClassName = "TVCustomerInfoForm";
this.CustomerObjectDetails.ListStateGridName = "Grid";
this.CustomerObjectDetails.Location = new System.Drawing.Point(340, 88);
this.CustomerObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
this.CustomerObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
this.CustomerObjectDetails.ModuleType = VarCom10.EnumModuleType.CA;
this.CustomerObjectDetails.Name = "CustomerObjectDetails";
this.CustomerObjectDetails.ObjectID = null;
this.CustomerObjectDetails.OIDCompany = null;
this.CustomerObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
this.CustomerObjectDetails.Parameter = null;
this.CustomerObjectDetails.Size = new System.Drawing.Size(24, 24);
this.CustomerObjectDetails.SlaveComponentName = null;
this.CustomerObjectDetails.SwitchToDetail = false;
this.CustomerObjectDetails.TabIndex = 2;
this.CustomerObjectDetails.UseExisting = true;
// 
// ChartOfAccountsObjectDetails
// 
this.ChartOfAccountsObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartOfAccountsObjectDetails.BackgroundImage")));
this.ChartOfAccountsObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.ChartOfAccountsObjectDetails.FormClassName = "TVNominalLedgerForm";
this.ChartOfAccountsObjectDetails.ListStateGridName = "Grid";
this.ChartOfAccountsObjectDetails.Location = new System.Drawing.Point(216, 337);
this.ChartOfAccountsObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
this.ChartOfAccountsObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
this.ChartOfAccountsObjectDetails.ModuleType = VarCom10.EnumModuleType.CA;
this.ChartOfAccountsObjectDetails.Name = "ChartOfAccountsObjectDetails";
this.ChartOfAccountsObjectDetails.ObjectID = null;
this.ChartOfAccountsObjectDetails.OIDCompany = null;
this.ChartOfAccountsObjectDetails.PackageName = "Nomledger.bpl";
this.ChartOfAccountsObjectDetails.Parameter = null;
this.ChartOfAccountsObjectDetails.Size = new System.Drawing.Size(24, 24);
this.ChartOfAccountsObjectDetails.SlaveComponentName = null;
this.ChartOfAccountsObjectDetails.SwitchToDetail = false;
this.ChartOfAccountsObjectDetails.TabIndex = 3;
this.ChartOfAccountsObjectDetails.UseExisting = true;
// 
// TVRemainderOpenItemDetailPanel
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.Panel1);
this.Controls.Add(this.VTranslator1);
this.Controls.Add(this.CustomerObjectDetails);
this.Controls.Add(this.ChartOfAccountsObjectDetails);
this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Name = "TVRemainderOpenItemDetailPanel";
this.Size = new System.Drawing.Size(791, 459);
this.Panel1.ResumeLayout(false);
this.PageControl1.ResumeLayout(false);
this.DetailTabSheet.ResumeLayout(false);
this.VPanel2.ResumeLayout(false);
this.PaymentTermsPanel.ResumeLayout(false);
this.PaymentTermsPanel.PerformLayout();
this.Panel2.ResumeLayout(false);
this.Panel2.PerformLayout();
this.TermsTabSheet.ResumeLayout(false);
this.BankPanel.ResumeLayout(false);
this.BankPanel.PerformLayout();
this.ReceivableSpecificPanel.ResumeLayout(false);
this.ReceivableSpecificPanel.PerformLayout();
this.PayableSpecificPanel.ResumeLayout(false);
this.PayableSpecificPanel.PerformLayout();
this.AddressTabSheet.ResumeLayout(false);
this.AddressTabSheet.PerformLayout();
this.AnalysisTabSheet.ResumeLayout(false);
this.AnalysisTabSheet.PerformLayout();
this.NoteTabSheet.ResumeLayout(false);
this.NoteTabSheet.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region Designer generated variables
		
		/// <summary>
		/// The control fields are public, so code outside the panel, such as the state built with a
		/// reference to it, can reach the controls directly.
		/// </summary>
		public VarCom10.TVPanel Panel1;
		public VarCom10.TVPageControl PageControl1;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public VarCom10.TVPanel Panel2;
		public VarCom10.TVLabel DocumentDateLabel;
		public VarCom10.TVLabel ReferenceLabel;
		public VarCom10.TVLabel PersonalAccountLabel;
		public VarCom10.TVLabel ProcessIdLabel;
		public VarCom10.TVLabel VatLabel;
		public VarCom10.TVLabel VatPercentLabel;
		public VarCom10.TVLabel ValueDateLabel;
		public VarCom10.TVLabel TaxDateLabel;
		public NomledgerComponents.TVForeignAmountRateBaseAmountPanel VForeignAmountRateBaseAmountPanel1;
		/// <summary>
		/// DocumentDateDateField is Required with VEmptyDateAllowed false, and it has both a
		/// TextChanged hook and a Leave hook.
		/// </summary>
		public VarCom10.TVDateField DocumentDateDateField;
		public VarCom10.TVEdit ReferenceEdit;
		public VarCom10.TVEdit ProcessIdEdit;
		/// <summary>
		/// TaxCodeComboBox is not hooked to Change, so a tax-code pick calls EnableSave only if the
		/// state does so itself.
		/// </summary>
		public VarCom10.TVComboBox TaxCodeComboBox;
		public VarCom10.TVPanel VatPercentPanel;
		public VarCom10.TVDateField ValueDateDateField;
		public VFrameworkComponents.TVCurrencyAmountPanel PersonalAccountBalanceCurrencyAmountPanel;
		public VarCom10.TVEditPanel PersonalAccountEditPanel;
		/// <summary>
		/// PersonalAccountDetailEditPanel is created disabled and has no event hooked, so the user
		/// cannot edit it until code enables it.
		/// </summary>
		public VarCom10.TVEdit PersonalAccountDetailEditPanel;
		public VarCom10.TVDateField TaxDateField;
		public VarCom10.TVPanel VPanel2;
		public VarCom10.TVPanel PaymentTermsPanel;
		public VarCom10.TVLabel SettlementDiscountLabel;
		public VarCom10.TVLabel TermsOfPaymentPercentLabel;
		public VarCom10.TVLabel DueDateLabel;
		/// <summary>
		/// TermsOfPaymentField's OnChange goes to TermsOfPaymentChange rather than Change, so edits
		/// here do not call EnableSave directly.
		/// </summary>
		public VPersonalAccountDialogs.TermOfPaymentField TermsOfPaymentField;
		public VarCom10.TVPanel TermsOfPaymentPercentPanel;
		/// <summary>
		/// DueDateDateField's TextChanged goes to DueDateDateFieldChange, not Change, so typing a
		/// due date does not call EnableSave directly.
		/// </summary>
		public VarCom10.TVDateField DueDateDateField;
		public System.Windows.Forms.TabPage TermsTabSheet;
		/// <summary>
		/// ReceivableSpecificPanel, PayableSpecificPanel and BankPanel are all added to the Terms
		/// tab. The two specific panels are docked Top and BankPanel fills the rest. With both
		/// visible, the payable panel sits at y 0 (height 104), the receivable panel at y 104
		/// (height 106), and BankPanel starts at 104 + 106 = 210.
		/// </summary>
		public VarCom10.TVPanel ReceivableSpecificPanel;
		public VarCom10.TVLabel WithholdReminderToDateLabel;
		public VarCom10.TVLabel WithholdDirectDebitToDateLabel;
		public VarCom10.TVLabel TypeOfPaymentLabel;
		public VarCom10.TVLabel BankLabel;
		public VarCom10.TVLabel DetailForDirectDebitLabel;
		public VarCom10.TVDateField WithholdReminderToDateDateField;
		public VarCom10.TVDateField WithholdDirectDebitToDateDateField;
		public VarCom10.TVComboBox TypeOfPaymentComboBox;
		public VarCom10.TVComboBox BankComboBox;
		public VarCom10.TVEdit DetailForDirectDebitEdit;
		/// <summary>
		/// The payable panel's bank and payment-type combos share handlers with the receivable
		/// ones, so the state gets the same call from either panel.
		/// </summary>
		public VarCom10.TVPanel PayableSpecificPanel;
		public VarCom10.TVLabel WithholdPaymentLabel;
		public VarCom10.TVLabel TypeOfPament1Label;
		public VarCom10.TVLabel Bank1Label;
		public VarCom10.TVLabel DetailsForPaymentLabel;
		public VarCom10.TVLabel ForcedLabel;
		public VarCom10.TVDateField WithholdPaymentDateField;
		public VarCom10.TVComboBox TypeOfPayment1ComboBox;
		public VarCom10.TVComboBox Bank1ComboBox;
		public VarCom10.TVEdit DetailsForPaymentEdit;
		public VarCom10.TVCheckBox ForcedCheckBox;
		public VarCom10.TVPanel BankPanel;
		public VarCom10.TVLabel AccountNumberLabel;
		public VarCom10.TVLabel BanknameLabel;
		public VarCom10.TVLabel SortingCodeLabel;
		public VarCom10.TVLabel LanguageLabel;
		public VarCom10.TVLabel CountryLabel;
		public VarCom10.TVLabel IbanLabel;
		public VarCom10.TVLabel SwiftLabel;
		public VarCom10.TVLabel BranchLabel;
		public VarCom10.TVLabel PCCodeLabel;
		public VarCom10.TVEdit AccountNumberEdit;
		public VarCom10.TVEdit BanknameEdit;
		public VarCom10.TVEdit SortingCodeEdit;
		public VarCom10.TVComboBox LanguageComboBox;
		public VarCom10.TVComboBox CountryComboBox;
		public VarCom10.TVEdit IbanVEdit;
		public VarCom10.TVEdit SwiftVEdit;
		public VarCom10.TVEdit BranchVEdit;
		public VarCom10.TVEdit PCCodeEdit;
		public System.Windows.Forms.TabPage AddressTabSheet;
		/// <summary>
		/// The address panel's OnChange passes only the sender and goes to
		/// VCustSuppAddressPanel1Change, not Change, so address edits are handled by the state.
		/// </summary>
		public VPersonalAccComponents.TVCustSuppAddressPanel VCustSuppAddressPanel1;
		public System.Windows.Forms.TabPage AnalysisTabSheet;
		public VarCom10.TVLabel AnalysisLabel;
		/// <summary>
		/// AnalysisFilterPanel1's OnChange is hooked to the single-argument Change, so analysis
		/// edits only enable saving.
		/// </summary>
		public VFrameworkComponents.TAnalysisFilterPanel AnalysisFilterPanel1;
		public System.Windows.Forms.TabPage NoteTabSheet;
		public VarCom10.TVMemo NoteMemo;
		public VarCom10.TVTranslator VTranslator1;
		public VarCom10.TVObjectDetails CustomerObjectDetails;
		/// <summary>
		/// ChartOfAccountsObjectDetails is the only private control field, so outside code cannot
		/// reach it the way it reaches the others.
		/// </summary>
		private VarCom10.TVObjectDetails ChartOfAccountsObjectDetails;
		public VarCom10.TVDateField SepaMandateDateField;
		public VarCom10.TVLabel SEPACreditorIdentifierLabel;
		public VarCom10.TVEdit SEPACreditorIdentifierEdit;
		public VarCom10.TVLabel OneOffDirectDebitLabel;
		public VarCom10.TVCheckBox OneOffDirectDebitCheckBox;
		public VarCom10.TVLabel BasicDirectDebitLabel;
		public VarCom10.TVCheckBox BasicDirectDebitCheckBox;
		public VarCom10.TVLabel SepaMandateDateLabel;
		public VarCom10.TVLabel SepaMandateLabel;
		public VarCom10.TVEdit SepaMandateEdit;
		public VarCom10.TVLabel SequenceNumberLabel;
		/// <summary>
		/// SequenceNumberEdit has no TextChanged hook, so typing here never calls EnableSave. Only
		/// leaving the field reaches the state, through SequenceNumberEditExit.
		/// </summary>
		public VarCom10.TVEdit SequenceNumberEdit;

		/// <summary>
		/// Required by the Windows Form Designer
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
