/*
 * Runs the detail page of one payment-generation session. The constructor builds the translatable
 * strings, fills the combo boxes, shows or hides panels according to the controller's payment
 * type, and creates two child states: the error list and the session bank accounts. Initialize
 * picks the selected session and calls FillData, which copies it into the frame; RetrieveData
 * copies the frame back before a save. Action methods post, close, export or print the session.
 * Each print action sets one mode flag that GetPrintCallback reads, and most actions end with
 * Reload, which also refreshes the previous state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IGF.Framework.Classes;
using VarCom10;
using BaseWrapper;
using CashbookWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using FrameworkStringLists;
using NomledgerStringLists;
using VCashbookStringLists;
using VPersonalAccStringLists;
using VPersonalAccComponents;
using VPersonalAccountDialogs;

namespace VPayment
{
  /// <summary>
  /// Detail state for a GeneratePaymentSession with no extra data. It also implements the parent
  /// interface for list states nested in a detail page; that is why the constructor passes `this`
  /// to PaymentSessionBankAccountListState. Most behaviour depends on
  /// mController.GetPaymentBaseFromType(), which is asked for each feature flag (cheques, bills,
  /// SEPA, bank accounts and so on) every time the flag is needed.
  /// </summary>
  public class GeneratePaymentSessionDetailState : VDetailState<GeneratePaymentSession, EmptyData>, VListStateInDetailStateParentInterface<GeneratePaymentSession>
  {
    #region Constants

    /// <summary>
    /// Identifier this state reports through GetId.
    /// </summary>
    public static string STATE_ID = "GeneratePaymentSessionDetailState";  
    public static string OIAC_ATTR_CODE         = "AC";

    #endregion

    #region Constructors / Destructor
    
    /// <summary>
    /// Builds the page in a fixed order. First every field gets a default, mostly null or false, so
    /// that Dispose finds null for anything not yet created if a later step throws. Then the string
    /// lists are registered, the combo boxes filled, the panels shown per payment type, and the
    /// child states created and registered. Any exception disposes what exists so far and is
    /// rethrown.
    /// </summary>
    public GeneratePaymentSessionDetailState (TVGeneratePaymentSessionDetailFrame frame, 
      GeneratePaymentController controller, DataSource<GeneratePaymentSession, EmptyData> dataSource)
      : base(controller, dataSource)
    {
      // Kept as the concrete GeneratePaymentController because nearly every method needs its
      // payment-type object, state helper and margin lookups.
      mController    = controller;
      mToBeReloaded  = false;
      mPrintDialog   = null;
      mFrame         = frame;
      mCompany       = new CompanyShort();
      mGeneratePaymentErrorListState = null;
      mPrintWrapper = null;
      mReverseBillPrintWrapper      = null;
      // Sorted list of sessions keyed by string, created once here.
      mSessionsToPrint              = new SortedList<string,PaymentSession>();
      mTextStringList   = null;
      mOpenItemStatusAccountTypeStringList = null;
      mBillNoDlg        = null;
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = false;
      mProposalOptionsDlg           = null;
      mFinancialYear                = new FinancialYear();
      mPaymentSessionBankAccountListState = null;
      // Starts false and is overwritten from the license info a few lines below; its only use in
      // this class is to hide the shift-amount-for-cheque panel.
      mIsVelvitra = false;
      // Starts true. Initialize sets it from the SEPA check, and FillData ANDs the stored SEPA
      // flags with it, so the SEPA check boxes show unchecked while the panel is hidden.
      mSEPAPanelVisible             = true;
      
      try
      {
        // The license query runs inside the try, so if it fails the constructor disposes itself
        // and rethrows like any other step.
        mIsVelvitra = LicenseAndISWInfo.GetLicenseAndISWInfo().IsVelvitra();

        // Only in this mode are the proposal options dialog and the print dialog created up front.
        // Otherwise each is created lazily by GetProposalPrintOptionsDlg or
        // GetGeneratePaymentPrintDialog on first use.
        if (IsWritingTranslation())
        {
          mProposalOptionsDlg     = GetProposalPrintOptionsDlg();
          mPrintDialog            = new TGeneratePaymentPrintDialog(mDocumentController);
        }

        // Each TTntStringList holds English source texts and is registered with the frame's
        // translator under a key. GetTranslator reads mFrame, so it works here only because mFrame
        // was assigned above. EndLocaleUpdate later hands most of these lists to the payment-type
        // object, which picks the caption for the current type.
        mStringsTab               = new TTntStringList();
        mStringsTab.Add("Customer/Suppliers");
        mStringsTab.Add("Corporate Accounts");
        this.GetTranslator().Register(mStringsTab, "PersonalAccountTab");

        mTabSheetCaption          = new TTntStringList();
        mTabSheetCaption.Add("Suppliers");
        mTabSheetCaption.Add("Customers");
        this.GetTranslator().Register(mTabSheetCaption, "TabSheetCaptionSupOrCust");

        // Position matters here. Index 0 ("Riba Cash") means not anticipated and index 1 ("Riba
        // Anticipated") means anticipated, which is how FillData and RetrieveData convert between
        // the combo and the business object. Index 0 is preselected.
        mDirectDebitMethod        = new TTntStringList();
        this.mDirectDebitMethod.Add("Riba Cash");
        this.mDirectDebitMethod.Add("Riba Anticipated");
        // The combo receives plain string copies rather than the list. This is why
        // TranslationStarted has to clear and re-add the items and restore the selected index.
        mFrame.DirectDebitMethodVComboBox.Items.AddRange(this.mDirectDebitMethod.Strings.ToArray());
        mFrame.DirectDebitMethodVComboBox.SelectedIndex = 0;
        this.GetTranslator().Register(mDirectDebitMethod, "DirectDebitMethod");

        mBacsOrDirectDebitDone    = new TTntStringList();
        // string.Format only joins fixed words. For example, "Payment {0}" with "File Created"
        // yields "Payment File Created", and "Created {0}" with "File" yields "Created File".
        this.mBacsOrDirectDebitDone.Add(string.Format("Payment {0}", "File Created"));
        this.mBacsOrDirectDebitDone.Add(string.Format("Created {0} for Collection", "File"));
        this.mBacsOrDirectDebitDone.Add(string.Format("Created {0} for Bill Payable", "File"));
        this.mBacsOrDirectDebitDone.Add(string.Format("Created {0} for Bill Receivable", "File"));
        this.mBacsOrDirectDebitDone.Add(string.Format("Created {0}", "File"));
        this.GetTranslator().Register(mBacsOrDirectDebitDone, "BacsOrDirectDebitDone");

        mMaximumAmount            = new TTntStringList();
        this.mMaximumAmount.Add("Maximum per Payment");
        this.mMaximumAmount.Add("Maximum per Supplier");
        this.mMaximumAmount.Add("Maximum per Customer");
        this.GetTranslator().Register(mMaximumAmount, "MaximumAmount");

        mDateOf                   = new TTntStringList();
        this.mDateOf.Add("Date of Payment");
        this.mDateOf.Add("Collection Date");
        this.mDateOf.Add("Date of Bill Receivable");
        this.mDateOf.Add("Date of Bill Payable");
        this.GetTranslator().Register(mDateOf, "DateOf");

        mDateNext                 = new TTntStringList();
        this.mDateNext.Add("Date Next Payment");
        this.mDateNext.Add("Date Next Collection");
        this.mDateNext.Add("Date Next Bill Receivable");
        this.mDateNext.Add("Date Next Bill Payable");
        this.GetTranslator().Register(mDateNext, "DateNext");

        mMinimumAmountLabelCaptionStrings = new TTntStringList();
        this.mMinimumAmountLabelCaptionStrings.Add("Minimum Amount Invoice");
        this.mMinimumAmountLabelCaptionStrings.Add("Minimum Amount Credit Note");
        this.GetTranslator().Register(mMinimumAmountLabelCaptionStrings, "MinAmountCaptionStrings");

        mMaximumAmountLabelCaptionStrings = new TTntStringList();
        this.mMaximumAmountLabelCaptionStrings.Add("Maximum Amount Invoice");
        this.mMaximumAmountLabelCaptionStrings.Add("Maximum Amount Credit Note");
        this.GetTranslator().Register(mMaximumAmountLabelCaptionStrings, "MaxAmountCaptionStrings");

        mChequeOrBillWorkflowCaptionStrings = new TTntStringList();
        this.mChequeOrBillWorkflowCaptionStrings.Add("Cheques Printed");
        this.mChequeOrBillWorkflowCaptionStrings.Add("Bill Receivable Printed");
        this.mChequeOrBillWorkflowCaptionStrings.Add("Bill Payable Printed");
        this.GetTranslator().Register(mChequeOrBillWorkflowCaptionStrings, "ChequeOrBillWorkflowStrings");

        mCheckBalanceCaptionStrings = new TTntStringList();
        this.mCheckBalanceCaptionStrings.Add("Check Balance");
        this.mCheckBalanceCaptionStrings.Add("Accounts with positive Balance");
        this.GetTranslator().Register(mCheckBalanceCaptionStrings, "CheckBalanceCaptionStrings");

        mChangeStatusStrings      = new TTntStringList();
        this.mChangeStatusStrings.Add("Change Open Item Status (instead of posting)");
        this.mChangeStatusStrings.Add("Change Bill Receivable Status (instead of posting)");
        this.mChangeStatusStrings.Add("Change Bill Payable Status (instead of posting)");
        this.GetTranslator().Register(mChangeStatusStrings, "ChangeStatusStrings");
        
        // These three enum-backed lists are copied into their combo boxes as strings. A combo
        // index is the position in the list, and FillData and RetrieveData convert with GetIndex
        // and GetEnum, so the combo items must stay in list order.
        mDefaultSendTypeEnumStringList = new DefaultSendTypeEnumStringList();
        mFrame.DefaultSendTypeComboBox.Items.AddRange(mDefaultSendTypeEnumStringList.Strings.ToArray());
        this.GetTranslator().Register(mDefaultSendTypeEnumStringList, "DefaultSendTypeEnumStringList");

        mRoundPaymentAmountStringList = new RoundPaymentAmountStringList();
        mFrame.RoundPaymentAmountComboBox.Items.AddRange(mRoundPaymentAmountStringList.Strings.ToArray());
        this.GetTranslator().Register(mRoundPaymentAmountStringList, "RoundPaymentAmountStringList");

        mSplitPaymentTypeStringList = new SplitPaymentTypeStringList();
        mFrame.SplitPaymentTypeComboBox.Items.AddRange(mSplitPaymentTypeStringList.Strings.ToArray());
        this.GetTranslator().Register(mSplitPaymentTypeStringList, "SplitPaymentTypeStringList");

        // Make corresponding panel visible
        
        mFrame.ChequesPanel.Visible          = mController.GetPaymentBaseFromType().UsesCheques() 
                                                       || mController.GetPaymentBaseFromType().UsesPayableBills()
                                                       || mController.GetPaymentBaseFromType().UsesReceivableBills();
        // Each of these panels takes its visibility straight from the payment type. Apart from the
        // execute-date panels, none of them is touched again in this class, so they reflect the
        // payment type at construction.
        mFrame.BillsPanel.Visible            = mController.GetPaymentBaseFromType().UsesReverseBills();
        mFrame.RemittancePanel.Visible        = mController.GetPaymentBaseFromType().UsesRemittanceAdvice();
        // Hidden when mIsVelvitra is true, even if the type uses shift amounts. FillData and
        // RetrieveData still read and write the field whenever the type uses it, whatever the
        // value of mIsVelvitra.
        mFrame.ShiftAmountForChequeVPanel.Visible = (!mIsVelvitra && mController.GetPaymentBaseFromType().UsesShiftAmountForCheque());
        mFrame.ShippingPanel.Visible         = mController.GetPaymentBaseFromType().UsesShippingType();
        mFrame.CorrespondenceTextPanel.Visible = mController.GetPaymentBaseFromType().UsesCorrespondenceTextForAdvice();
        
        // The processing-mode panel is shown under the same condition that builds its list below.
        // TranslationStarted checks that condition again before touching the list, which stays
        // null for other types.
        mFrame.ProcessingModeVPanel.Visible  = mController.GetPaymentBaseFromType().UsesProcessingMode();
        if ( mController.GetPaymentBaseFromType().UsesProcessingMode() )
        {
          mOpenItemStatusAccountTypeStringList = new OpenItemStatusAccountTypeStringList();
          this.GetTranslator().Register(this.mOpenItemStatusAccountTypeStringList, "OpenItemStatusAccTypeStrings");
          mFrame.ProcessingModeVComboBox.Items.Clear();
          mFrame.ProcessingModeVComboBox.Items.AddRange(mOpenItemStatusAccountTypeStringList.Strings.ToArray());
          // Index 1 is the default. FillData and RetrieveData treat index 0 as "used open item
          // status = true" and index 1 as false.
          mFrame.ProcessingModeVComboBox.SelectedIndex = 1;
        }
        // Visibility of the open-item-status panel and the invoice-option panels comes from the
        // payment type. RetrieveData writes some of these values back only under the matching
        // Uses... check, for example down payment and check balance.
        mFrame.UseOpenItemStatusPanel.Visible    = mController.GetPaymentBaseFromType().UsesOpenItemStatus();
        mFrame.PanelDownPayment.Visible          = mController.GetPaymentBaseFromType().UsesDownPayment();
        mFrame.PanelCheckBalance.Visible         = mController.GetPaymentBaseFromType().UsesCheckBalance();
        mFrame.OverdueAndPriorityInvoicesPanel.Visible   = mController.GetPaymentBaseFromType().UsesInvoiceCheckboxes();
        mFrame.InvoiceDicountPanel.Visible               = mController.GetPaymentBaseFromType().UsesInvoiceCheckboxes();
        mFrame.CreditNotesDueImmediatelyPanel.Visible    = mController.GetPaymentBaseFromType().UsesCreditNotesDueImmediately();
        mFrame.IgnorePaymentsPanel.Visible               = mController.GetPaymentBaseFromType().UsesIgnorePayments();
        mFrame.IssueDateReverseBillPanel.Visible         = mController.GetPaymentBaseFromType().UsesIssueDateReverseBill();
        mFrame.BaseDateDiscountPanel.Visible             = mController.GetPaymentBaseFromType().UsesBaseDateDiscount();
        mFrame.SplitEcTransferVPanel.Visible             = mController.GetPaymentBaseFromType().UsesSplitEcTransfer();

        // The error-list child state is bound to its frame, linked with SetState and registered
        // with the controller. This state feeds it: FillData passes the session's error lists and
        // AssociationCheckBoxClick passes the association flag. The third argument is false.
        mGeneratePaymentErrorListState = new GeneratePaymentErrorListState(this.mFrame.VGeneratePaymentErrorListFrame1, mController, false);
        mFrame.VGeneratePaymentErrorListFrame1.SetState(this.mGeneratePaymentErrorListState);
        mController.AddState(mGeneratePaymentErrorListState);
         
        // Created only for cheque types. GetPrintCallback checks for null, so for other types the
        // cheque branch returns nothing to print.
        if (  mController.GetPaymentBaseFromType().UsesCheques() )
        {
          this.mPrintWrapper = new ChequePrintWrapper(mDocumentController);
        }

        // Created only for reverse-bill types; the reverse-bill branch of GetPrintCallback
        // likewise checks for null.
        if ( mController.GetPaymentBaseFromType().UsesReverseBills() )
        {
          this.mReverseBillPrintWrapper = new BillPrintWrapper(mDocumentController);
        }

        // These messages are read by position elsewhere. 0 means the session is not free for
        // payment, 1 means it is unsaved or new, 2 means it is not posted before closing, 3 asks
        // for confirmation when re-exporting a closed session, and 4 means a print job is already
        // running. Inserting or reordering entries changes which text each check shows.
        mPrintErrorMessages = new TTntStringList();
        this.mPrintErrorMessages.Add("Session is not free for payment!");
        this.mPrintErrorMessages.Add("You must save your changes before you can print or preview this session!");
        this.mPrintErrorMessages.Add("You must post this session before you can close it!");
        this.mPrintErrorMessages.Add("Session already closed. Create file again?");
        this.mPrintErrorMessages.Add("A printjob already is running! Please try again, when the other job is finished");
        this.GetTranslator().Register(mPrintErrorMessages, "DetailState");
        
        // Created for every payment type. GetPrintCallback uses it for the BACS report, the DTAUS
        // accompanying notice and the settlement advice, and
        // IsPrintBACSSettlementAdviceActionEnabled also relies on it.
        this.mBacsPrintWrapper         = new BacsPrintWrapper(this.GetTranslator(), mDocumentController);

        // Installs the print helper with this state and the document controller; the Print...
        // action methods of this class call Print after setting their mode flag.
        SetPrintHelper(new VPrintHelper(this, this.mDocumentController));

        // The bill-number dialog exists only for payable- or receivable-bill types. PostPayments
        // and ExportBill show it under this same condition, and the bill branch of
        // GetPrintCallback shows it as well.
        if (this.mController.GetPaymentBaseFromType().UsesPayableBills() || this.mController.GetPaymentBaseFromType().UsesReceivableBills())
        {
          this.mBillNoDlg = new TVBillNoDlg(this.mController.GetPaymentBaseFromType().UsesPayableBills(), this.mController.GetPaymentBaseFromType().UsesReceivableBills());
        }

        // The bank-account child state receives this state as its parent. Like the error list it
        // is registered with the controller, and Initialize, FillData, RetrieveData and
        // CheckValues drive it only when the type uses bank accounts.
        this.mPaymentSessionBankAccountListState = new PaymentSessionBankAccountListState(this.mFrame.VPaymentSessionBankAccountListFrame1, this.mController, this);
        this.mFrame.VPaymentSessionBankAccountListFrame1.SetState(this.mPaymentSessionBankAccountListState);
        this.mController.AddState(this.mPaymentSessionBankAccountListState);

        // The execute-date panel follows the payment type. The panel for the execute date used for
        // discounts is always hidden here, although FillData and RetrieveData still fill and read
        // its date field.
        mFrame.ExecuteDateVPanel.Visible = this.mController.GetPaymentBaseFromType().UsesExecuteDate();
        mFrame.ExecuteDateForDiscountVPanel.Visible = false;
      }
      catch (Exception)
      {
        // Releases the members created so far through DisposeMembers; DisposeMember skips the ones
        // still null. The bare throw keeps the original exception and stack for the caller.
        base.Dispose(true);
        throw;
      }
    }
    
    #endregion
    
    #region Public Methods

    /// <summary>
    /// The translator belongs to the frame, so every Register call in the constructor depends on
    /// mFrame being assigned first.
    /// </summary>
    public override TVTranslator GetTranslator()
    { 
      return mFrame.Translator;
    }

    /// <summary>
    /// Copies the whole session into the frame inside a Guard on the document controller. The
    /// change handlers in this class do nothing while IsInUpdate is true. Requires mBo and the
    /// reference-number list, which Initialize sets before calling here. On a VException the page
    /// is disabled, mChanged is cleared, the actions are refreshed and the error is shown; nothing
    /// is rethrown.
    /// </summary>
    public override void FillData()
    {
      try
      {
        using (Guard guard         = new Guard(mDocumentController))
        {
          // Both combo fills read mBo: the correspondence text and the sequence number select
          // their stored entry or fall back.
          FillTextComboBox();
          FillReferenceNumberComboBox();

          mFrame.EntryLimitVNumberField.SetInt          (mBo.GetEntryLimit());

          // Optional amounts show as empty text when unset. RetrieveData maps empty text back to
          // Clear..., so "not set" survives a round trip and does not turn into zero.
          if (this.mBo.HasMaximumAmountInvoice())
          {
            mFrame.MaximumAmountInvoiceNumberField.SetFixed(this.mBo.GetMaximumAmountInvoice()); 
          }
          else
          {
            mFrame.MaximumAmountInvoiceNumberField.Text = "";
          }
    
          if (this.mBo.HasMinimumAmountPayment())
          {
            mFrame.MinimumAmountPaymentNumberField.SetFixed(this.mBo.GetMinimumAmountPayment());
          }
          else
          {
            mFrame.MinimumAmountPaymentNumberField.Text = "";
          }
    
          if (this.mBo.HasMaximumAmountPayment())
          {
            mFrame.MaximumAmountPaymentNumberField.SetFixed( this.mBo.GetMaximumAmountPayment());
          }
          else
          {
            mFrame.MaximumAmountPaymentNumberField.Text = "";
          }

          // The shift amount field is filled only for types that use it; for other types its text
          // is left as it was.
          if (this.mController.GetPaymentBaseFromType().UsesShiftAmountForCheque())
          {
            if (this.mBo.HasShiftAmountForCheque())
            {
              mFrame.ShiftAmountForChequeVNumberField.SetFixed(mBo.GetShiftAmountForCheque());
            }
            else
            {
              mFrame.ShiftAmountForChequeVNumberField.Text = "";
            }
          }
    
          if (this.mBo.HasMinimumAmountInvoice())
          {
            mFrame.MinimumAmountInvoiceNumberField.SetFixed( this.mBo.GetMinimumAmountInvoice());
          }
          else
          {
            mFrame.MinimumAmountInvoiceNumberField.Text = "";
          }

          // The bank-account list is filled only for types with bank accounts, the same condition
          // used in Initialize, RetrieveData and CheckValues.
          if (this.mController.GetPaymentBaseFromType().UsesBankAccounts())
          {
            this.mPaymentSessionBankAccountListState.FillAndEnable();
          }

          // Runs with whatever the association box currently shows. It runs again after the box is
          // set from the loaded account selection further down, and that second call is the one
          // that matches the session.
          this.AssociationCheckBoxClick();
          mFrame.PaymentPerOpenItemVCheckBox.Checked    = this.mBo.GetPaymentPerOpenItem();
          mFrame.WithSubAccountsCheckBox.Checked        = this.mBo.GetWithSubAccounts();
          mFrame.SplitEcTransferVCheckBox.Checked       = this.mBo.GetSplitEcTransfer();
          // The stored SEPA flags are ANDed with mSEPAPanelVisible. For example, a session saved
          // with GenerateSEPA true shows unchecked when the panel is hidden, and RetrieveData then
          // writes that unchecked value back.
          mFrame.GenerateSEPACheckBox.Checked           = this.mBo.GetGenerateSEPA() && mSEPAPanelVisible;
          mFrame.ConsiderSepaAreaCheckBox.Checked        = this.mBo.GetConsiderSepaArea() && mSEPAPanelVisible;
          mFrame.IgnoreCorpAccCheckBox.Checked           = this.mBo.GetIgnoreCorpAcc();
           
          // Index 1 ("anticipated") is shown only when the type supports anticipated direct debit
          // for the company and the session is flagged anticipated. In every other case index 0 is
          // shown.
          if (this.mController.GetPaymentBaseFromType().UsesDirectDebitAnticipated(this.mController.GetStateHelper().GetCompanyShort()))
          {
            if (mBo.GetIsDirectDebitAnticipated())
            {
              mFrame.DirectDebitMethodVComboBox.SelectedIndex = 1;
            }
            else
            {
              mFrame.DirectDebitMethodVComboBox.SelectedIndex = 0;
            }
          }
          else
          {
            mFrame.DirectDebitMethodVComboBox.SelectedIndex = 0;
          }
          
          mFrame.UsedOpenItemStatusVCheckBox.Checked    = mBo.GetUsedOpenItemStatus();
          mFrame.VCheckBoxCheckBalance.Checked          = mBo.IsCheckBalance();
          // The down-payment box is the inverse of AllInvoices: AllInvoices true leaves it
          // unchecked. The open-item panel is then told whether only down-payment requests apply,
          // and the post-down-payments box is enabled to match. For a new session its value is
          // also forced to follow the down-payment box.
          mFrame.VCheckBoxDownPayment.Checked           = !this.mBo.GetAllInvoices();
          this.GetOpenItemSelectionPanel().SetOnlyDownpaymentRequest(mFrame.VCheckBoxDownPayment.Checked);
          this.EnableDownPaymentCheckBox();
          if (this.mBo.IsNew())
          {
            this.SetValueDownPaymentCheckBox();
          }

          // For a new session the used-open-item-status flag is taken from the finance setup's
          // bank-reconciliation setting. This happens after the check box above was filled and
          // before the processing-mode combo below reads the flag.
          if ( this.mBo.IsNew() )
          {
            mBo.SetUsedOpenItemStatus(mController.GetStateHelper().GetFinanceSetup().GetBankReconciliation());
          }
          
          // Index 0 means the session uses open item status and index 1 means it does not,
          // matching the conversion in RetrieveData.
          if ( mController.GetPaymentBaseFromType().UsesProcessingMode() )
          {
            if ( mBo.GetUsedOpenItemStatus() )
            {
              mFrame.ProcessingModeVComboBox.SelectedIndex = 0;
            }
            else
            {
              mFrame.ProcessingModeVComboBox.SelectedIndex = 1;
            }
          }

          mFrame.SendToDeviatingAddressCheckBox.Checked = mBo.GetSendToDeviatingAddress();
          mFrame.PrintAllCheckBox.Checked               = mBo.GetPrintAll();
          mFrame.EmailCheckBox.Checked                  = mBo.GetSendEmail();
          mFrame.EmailExtraPrintCheckBox.Checked           = mBo.GetSendEmailExtraPrint();
          mFrame.FaxCheckBox.Checked                    = mBo.GetSendFax();
          mFrame.FaxExtraPrintCheckBox.Checked             = mBo.GetSendFaxExtraPrint();
          mFrame.LetterCheckBox.Checked                 = mBo.GetPrintLetter();

          // GetIndex throws InternalException for a send type the list does not contain; the combo
          // then falls back to the letter entry instead of failing the whole fill.
          try
          {
            mFrame.DefaultSendTypeComboBox.SelectedIndex  = mDefaultSendTypeEnumStringList.GetIndex(mBo.GetDefaultSendType()); 
          }
          catch (InternalException)
          {
            mFrame.DefaultSendTypeComboBox.SelectedIndex  = mDefaultSendTypeEnumStringList.GetIndex(RemittanceTypeEnum.RTE_LETTER);        
          }

          // The rounding combo is set only for types that round payment amounts; otherwise it
          // keeps its previous selection.
          if (this.mController.GetPaymentBaseFromType().UsesRoundPaymentAmount())
          {
            mFrame.RoundPaymentAmountComboBox.SelectedIndex   = mRoundPaymentAmountStringList.GetIndex(mBo.GetRoundPaymentAmount());
          }

          // The split payment type is set unconditionally; its index also decides later whether
          // the text combo is enabled.
          mFrame.SplitPaymentTypeComboBox.SelectedIndex     = mSplitPaymentTypeStringList.GetIndex(mBo.GetSplitPaymentType());  

          // An empty advisor object id leaves the advisor field blank instead of looking up an
          // advisor.
          if (!this.mBo.GetOidAdvisor().empty())
          {
            mFrame.AdvisorField1.SetAdvisor(this.mBo.GetAdvisor());
          }
          else
          {
            mFrame.AdvisorField1.Text = "";
          }
    
          mFrame.AdvisorFonEdit.Text               = this.mBo.GetPhoneAdvisor().ToString();
          mFrame.AdvisorEmailEdit.Text             = this.mBo.GetEmailAdvisor().ToString();
    
          // Applies the dependent rules for the send-option boxes just loaded. If print-all is
          // checked, the email, fax and letter boxes are unchecked and disabled again, whatever
          // the session stored.
          PrintAllCheckBoxClick();
    
          mFrame.NoteMemo.Text                          = this.mBo.GetNote().ToString();
          mFrame.NameEdit.Text                          = this.mBo.GetName().ToString();
    
          // A new session shows the current user and today's date as creator and creation date. A
          // stored session shows its recorded creator and creation date.
          if ( this.mBo.IsNew() )
          {
            mFrame.CreatorPanel.Text                    = Priravio.Instance().GetUserID().ToString();
            mFrame.DatePanel.Text                       = DateHelper.GetViewDate(new VDate());
          }
          else
          {
            mFrame.CreatorPanel.Text                    = mBo.GetCreator().ToString();
            mFrame.DatePanel.Text                       = DateHelper.GetViewDate(new VDate(mBo.GetCreationDate()));
          }
    
          mFrame.InvoicesWithDiscountVCheckBox.Checked         = mBo.GetInvoicesDueWithDiscount();
          mFrame.InvoicesWithPriorityVCheckBox.Checked         = mBo.GetForcedPayments();
          mFrame.CreditNotesDueImmediatelyVCheckBox.Checked    = mBo.GetCreditNotesdueImmediately();
          mFrame.IgnorePaymentsVCheckBox.Checked               = mBo.GetIgnorePayments();
          mFrame.PostDownPaymentsVCheckBox.Checked             = mBo.GetPostDownPayments();
          mFrame.OverdueInvoicesVCheckBox.Checked              = mBo.GetInvoicesOverdue();
    
          // Each of the seven workflow steps is shown the same way: ident, date and OK flag when
          // the step exists, otherwise blank panels and an unchecked box. The same pattern repeats
          // for BACS, remittance advice, cheques, bills, posted and done.
          if (mBo.HasFreeForPayment())
          {
            mFrame.FreeForPaymentIdentPanel.Text               = mBo.GetFreeForPayment().GetIdent().ToString();
            mFrame.FreeForPaymentDatePanel.Text                = DateHelper.GetViewDate(mBo.GetFreeForPayment().GetDate());
            mFrame.FreeForPaymentOKCheckBox.Checked            = mBo.GetFreeForPayment().GetOK();
    
          }
          else
          {
            mFrame.FreeForPaymentIdentPanel.Text               = "";
            mFrame.FreeForPaymentDatePanel.Text                = "";
            mFrame.FreeForPaymentOKCheckBox.Checked            = false;
          }

          if (mBo.HasBacs())
          {
            mFrame.BacsIdentPanel.Text              = mBo.GetBacs().GetIdent().ToString();
            mFrame.BacsDatePanel.Text               = DateHelper.GetViewDate(mBo.GetBacs().GetDate());
            mFrame.BacsOKCheckBox.Checked           = mBo.GetBacs().GetOK();
    
          }
          else
          {
            mFrame.BacsIdentPanel.Text              = "";
            mFrame.BacsDatePanel.Text               = "";
            mFrame.BacsOKCheckBox.Checked           = false;
          }

          if (mBo.HasRemittanceAdvice())
          {
            mFrame.RemittanceAdviceIdentPanel.Text             = mBo.GetRemittanceAdvice().GetIdent().ToString();
            mFrame.RemittanceAdviceDatePanel.Text              = DateHelper.GetViewDate(mBo.GetRemittanceAdvice().GetDate());
            mFrame.RemittanceAdviceOKCheckBox.Checked          = mBo.GetRemittanceAdvice().GetOK();
    
          }
          else
          {
            mFrame.RemittanceAdviceIdentPanel.Text             = "";
            mFrame.RemittanceAdviceDatePanel.Text              = "";
            mFrame.RemittanceAdviceOKCheckBox.Checked          = false;
          }

          if (mBo.HasCheques())
          {
            mFrame.ChequesIdentPanel.Text              = mBo.GetCheques().GetIdent().ToString();
            mFrame.ChequesDatePanel.Text               = DateHelper.GetViewDate(mBo.GetCheques().GetDate());
            mFrame.ChequesOKCheckBox.Checked           = mBo.GetCheques().GetOK();
    
          }
          else
          {
            mFrame.ChequesIdentPanel.Text              = "";
            mFrame.ChequesDatePanel.Text               = "";
            mFrame.ChequesOKCheckBox.Checked           = false;
          }

          if (mBo.HasBills())
          {
            mFrame.BillsIdentPanel.Text              = mBo.GetBills().GetIdent().ToString();
            mFrame.BillsDatePanel.Text               = DateHelper.GetViewDate(mBo.GetBills().GetDate());
            mFrame.BillsOKCheckBox.Checked           = mBo.GetBills().GetOK();
    
          }
          else
          {
            mFrame.BillsIdentPanel.Text              = "";
            mFrame.BillsDatePanel.Text               = "";
            mFrame.BillsOKCheckBox.Checked           = false;
          }

          if (mBo.HasPaymentsPosted())
          {
            mFrame.PaymentsPostedIdentPanel.Text              = mBo.GetPaymentsPosted().GetIdent().ToString();
            mFrame.PaymentsPostedDatePanel.Text               = DateHelper.GetViewDate(mBo.GetPaymentsPosted().GetDate());
            mFrame.PaymentsPostedOKCheckBox.Checked           = mBo.GetPaymentsPosted().GetOK();
    
          }
          else
          {
            mFrame.PaymentsPostedIdentPanel.Text              = "";
            mFrame.PaymentsPostedDatePanel.Text               = "";
            mFrame.PaymentsPostedOKCheckBox.Checked           = false;
          }

          if (mBo.HasIsDone())
          {
            mFrame.IsDoneIdentPanel.Text              = mBo.GetIsDone().GetIdent().ToString();
            mFrame.IsDoneDatePanel.Text               = DateHelper.GetViewDate(mBo.GetIsDone().GetDate());
            mFrame.IsDoneOKCheckBox.Checked           = mBo.GetIsDone().GetOK();
    
          }
          else
          {
            mFrame.IsDoneIdentPanel.Text              = "";
            mFrame.IsDoneDatePanel.Text               = "";
            mFrame.IsDoneOKCheckBox.Checked           = false;
          }
    
          // A new session gets today as base payment date, remittance-advice date, execute date,
          // reverse-bill issue date, execute date for discount and discount base date. The
          // transaction date, due-from date, due-to date and next-payment date start empty.
          if(this.mBo.IsNew())
          {
            using (VDate today                          = new VDate())
            {
              this.mFrame.TransactionDateDateField.SetDate(VDate.EMPTYDATE);
              this.mFrame.BaseDatePaymentDateField.SetDate(today);
              this.mFrame.RemittanceAdviceDateDateField.SetDate(today);
              this.mFrame.ExecuteDateVDateField.SetDate(today);
              this.mFrame.IssueDateReverseBillVDateField.SetDate(today);
              this.mFrame.ExecuteDateForDiscountVDateField.SetDate(today);
              this.mFrame.FromDueDateDateField.SetDate(VDate.EMPTYDATE);
              this.mFrame.DateNextPaymentDateField.SetDate(VDate.EMPTYDATE);
              this.mFrame.ToDueDateDateField.SetDate(VDate.EMPTYDATE);
              this.mFrame.BaseDateDiscountVDateField.SetDate(today);
            }
          }
          else
          {
            mFrame.TransactionDateDateField.SetDate(mBo.GetTransactionDate());
            mFrame.BaseDatePaymentDateField.SetDate(mBo.GetBaseDatePayment());
            mFrame.RemittanceAdviceDateDateField.SetDate(mBo.GetRemittanceAdviceDate());
            mFrame.FromDueDateDateField.SetDate(mBo.GetDueFromDate());
            mFrame.ExecuteDateVDateField.SetDate( mBo.GetExecuteDate());
            mFrame.IssueDateReverseBillVDateField.SetDate( mBo.GetIssueDateReverseBill());
            mFrame.ExecuteDateForDiscountVDateField.SetDate(mBo.GetExecuteDateForDiscount());
            mFrame.DateNextPaymentDateField.SetDate(mBo.GetNextDatePayment());
            mFrame.ToDueDateDateField.SetDate(mBo.GetDueToDate());
            mFrame.BaseDateDiscountVDateField.SetDate(mBo.GetBaseDateSettlementDiscount());
          }          
          
          // Temporary selection objects are copied from the session when it has them; otherwise
          // defaults are used. They are handed to the panels and disposed when the block ends. The
          // association box is taken from the account selection's corporate-account flag.
          using (PersonalAccountSelection personalAccountSelection = new PersonalAccountSelection())
          {
            if (mBo.HasPersonalAccountSelection())
            {
              personalAccountSelection.Assign(mBo.GetPersonalAccountSelection());
            }

            using (OpenItemSelection openItemSelection = new OpenItemSelection())
            {
              if (mBo.HasOpenItemSelection())
              {
                openItemSelection.Assign(mBo.GetOpenItemSelection());
              }
              
              mFrame.AssociationVCheckBox.Checked = personalAccountSelection.GetCorporateAccount();
              this.GetPersonalAccountSelectionPanel().SetPersonalAccountSelection(personalAccountSelection);
              this.GetOpenItemSelectionPanel().SetOpenItemSelection(openItemSelection);

              AssociationCheckBoxClick();
              
              // After the values are in place, the error lists are passed to the child state, the
              // enabled/disabled rules are applied, and the amount fields get the base currency's
              // decimals and code.
              this.mGeneratePaymentErrorListState.SetGeneratePaymentErrorlists(mBo.GetGeneratePaymentErrorlists());
              this.EnableView(true);
              this.UpdateCurrencyFormatOfAmountEdit();
            }
          }
        }
      }
      catch (VException e)         
      { 
        this.mChanged = false;
        this.EnableView(false);
        mDocumentController.UpdateActions();
        mDocumentController.ShowException(e); 
      }
    }
    
    /// <summary>
    /// Does nothing unless the page reports a change, so a save without edits leaves mBo untouched.
    /// Otherwise it writes the selections, bank accounts and every field back to mBo, mostly
    /// mirroring FillData.
    /// </summary>
    public override void RetrieveData()
    { 
      if (!this.mChanged )
      {
        return;
      }
      
      using (PersonalAccountSelection personalAccountSelection = new PersonalAccountSelection())
      {
        using (OpenItemSelection openItemSelection = new OpenItemSelection())
        {
          // The panel's selection object is copied and then disposed. The corporate-account flag
          // is then taken from the association box, overriding whatever the panel returned.
          using ( PersonalAccountSelection temp = this.GetPersonalAccountSelectionPanel().GetPersonalAccountSelection()  )
          {
            personalAccountSelection.Assign(temp);
          }
  
          personalAccountSelection.SetCorporateAccount(mFrame.AssociationVCheckBox.Checked );

          using ( OpenItemSelection temp = this.GetOpenItemSelectionPanel().GetOpenItemSelection()  )
          {
            openItemSelection.Assign(temp);
          }
  
        mBo.SetPersonalAccountSelection(personalAccountSelection);
        mBo.SetOpenItemSelection(openItemSelection);

        // The bank-account rows are written through the child state, only for types that use bank
        // accounts.
        if (this.mController.GetPaymentBaseFromType().UsesBankAccounts())
        {
          this.mPaymentSessionBankAccountListState.RetrieveData();
        }

        using (var tmpVString = new VString(mFrame.NameEdit.Text.ToString()))
        {
          this.mBo.SetName(tmpVString);
        }

        this.mBo.SetPaymentPerOpenItem(mFrame.PaymentPerOpenItemVCheckBox.Checked);
        this.mBo.SetWithSubAccounts(mFrame.WithSubAccountsCheckBox.Checked);
        this.mBo.SetSplitEcTransfer(mFrame.SplitEcTransferVCheckBox.Checked);
        this.mBo.SetGenerateSEPA(mFrame.GenerateSEPACheckBox.Checked);
         this.mBo.SetConsiderSepaArea(mFrame.ConsiderSepaAreaCheckBox.Checked);
        this.mBo.SetIgnoreCorpAcc(mFrame.IgnoreCorpAccCheckBox.Checked);

        // Combo index 0 maps to not anticipated and any other index to anticipated. Types without
        // anticipated direct debit always store false, whatever the combo shows.
        if (this.mController.GetPaymentBaseFromType().UsesDirectDebitAnticipated(this.mController.GetStateHelper().GetCompanyShort()))
        {
          if (mFrame.DirectDebitMethodVComboBox.SelectedIndex == 0)
          {
            mBo.SetIsDirectDebitAnticipated(false);
          }
          else
          {
            mBo.SetIsDirectDebitAnticipated(true);
          }
        }
        else
        {
          mBo.SetIsDirectDebitAnticipated(false);
        }

        // Both this block and the next can set UsedOpenItemStatus. When a type uses both a
        // processing mode and open item status, the check box is written second and decides the
        // value.
        if ( this.mController.GetPaymentBaseFromType().UsesProcessingMode() )
        {
          this.mBo.SetUsedOpenItemStatus( mFrame.ProcessingModeVComboBox.SelectedIndex == 0 );
        }

        if(this.mController.GetPaymentBaseFromType().UsesOpenItemStatus())
        {
          this.mBo.SetUsedOpenItemStatus(mFrame.UsedOpenItemStatusVCheckBox.Checked);
        }

        // AllInvoices is stored as the inverse of the down-payment box, and only for types that
        // use down payments.
        if(this.mController.GetPaymentBaseFromType().UsesDownPayment())
        {
          this.mBo.SetAllInvoices(!mFrame.VCheckBoxDownPayment.Checked);
        }

        if(this.mController.GetPaymentBaseFromType().UsesCheckBalance())
        {
          this.mBo.SetCheckBalance(mFrame.VCheckBoxCheckBalance.Checked);
        }

        using(VString tmpVString = new VString(this.mFrame.NoteMemo.Text.ToString()))
        {
          this.mBo.SetNote(tmpVString);
        }
         
        this.mBo.SetInvoicesDueWithDiscount(mFrame.InvoicesWithDiscountVCheckBox.Checked);
        this.mBo.SetForcedPayments(mFrame.InvoicesWithPriorityVCheckBox.Checked);
        this.mBo.SetCreditNotesdueImmediately(mFrame.CreditNotesDueImmediatelyVCheckBox.Checked);
        this.mBo.SetIgnorePayments(mFrame.IgnorePaymentsVCheckBox.Checked);
        this.mBo.SetPostDownPayments(mFrame.PostDownPaymentsVCheckBox.Checked);
        this.mBo.SetInvoicesOverdue(mFrame.OverdueInvoicesVCheckBox.Checked);

        this.mBo.ClearCurrency();
        this.mBo.SetTransactionDate(mFrame.TransactionDateDateField.GetVDate());
        this.mBo.SetBaseDatePayment(mFrame.BaseDatePaymentDateField.GetVDate());
        this.mBo.SetDueFromDate(mFrame.FromDueDateDateField.GetVDate());
        this.mBo.SetExecuteDate(mFrame.ExecuteDateVDateField.GetVDate());
        this.mBo.SetIssueDateReverseBill(mFrame.IssueDateReverseBillVDateField.GetVDate());
        this.mBo.SetExecuteDateForDiscount(mFrame.ExecuteDateForDiscountVDateField.GetVDate());
        this.mBo.SetNextDatePayment(mFrame.DateNextPaymentDateField.GetVDate());
        this.mBo.SetDueToDate(mFrame.ToDueDateDateField.GetVDate());
        this.mBo.SetBaseDateSettlementDiscount(mFrame.BaseDateDiscountVDateField.GetVDate());

        // A checked workflow box stores a Workflow with OK true, an empty ident and an empty date;
        // the ident and date shown in the panels are not sent back. An unchecked box clears the
        // step. The same pattern repeats for the six steps below.
        if(mFrame.FreeForPaymentOKCheckBox.Checked)
        {
          using (Workflow freeForPayment   = new Workflow())
          {
            freeForPayment.SetOK             (true);
            using (VString emptyString       = new VString(""))
            {
              freeForPayment.SetIdent          (emptyString);
            }
            freeForPayment.SetDate           (VDate.EMPTYDATE);
            this.mBo.SetFreeForPayment       (freeForPayment);
          }
        }
        else
        {
          this.mBo.ClearFreeForPayment();
        }

        if(mFrame.BacsOKCheckBox.Checked)
        {
          using (Workflow bacs             = new Workflow())
          {
            bacs.SetOK                       (true);
            using (VString emptyString       = new VString(""))
            {
              bacs.SetIdent                    (emptyString);
            }
            bacs.SetDate                     (VDate.EMPTYDATE);
            this.mBo.SetBacs                 (bacs);
          }
        }
        else
        {
          this.mBo.ClearBacs();
        }

        if(mFrame.RemittanceAdviceOKCheckBox.Checked)
        {
          using (Workflow remittanceAdvice = new Workflow())
          {
            remittanceAdvice.SetOK           (true);
            using (VString emptyString       = new VString(""))
            {
              remittanceAdvice.SetIdent        (emptyString);
            }
            remittanceAdvice.SetDate         (VDate.EMPTYDATE);
            this.mBo.SetRemittanceAdvice     (remittanceAdvice);
          }
        }
        else
        {
          this.mBo.ClearRemittanceAdvice();
        }
        
        if(mFrame.ChequesOKCheckBox.Checked)
        {
          using (Workflow cheques          = new Workflow())
          {
            cheques.SetOK                    (true);
            using (VString emptyString       = new VString(""))
            {
              cheques.SetIdent                 (emptyString);
            }
            cheques.SetDate                  (VDate.EMPTYDATE);
            this.mBo.SetCheques              (cheques);
          }
        }
        else
        {
          this.mBo.ClearCheques();
        }

        if(mFrame.BillsOKCheckBox.Checked)
        {
          using (Workflow bills            = new Workflow())
          {
            bills.SetOK                      (true);
            using (VString emptyString       = new VString(""))
            {
              bills.SetIdent                   (emptyString);
            }
            bills.SetDate                    (VDate.EMPTYDATE);
            this.mBo.SetBills                (bills);
          }
        }
        else
        {
          this.mBo.ClearBills();
        }

        if(mFrame.PaymentsPostedOKCheckBox.Checked)
        {
          using (Workflow paymentsPosted   = new Workflow())
          {
            paymentsPosted.SetOK             (true);
            using (VString emptyString       = new VString(""))
            {
              paymentsPosted.SetIdent          (emptyString);
            }
            paymentsPosted.SetDate           (VDate.EMPTYDATE);
            this.mBo.SetPaymentsPosted       (paymentsPosted);
          }
        }
        else
        {
          this.mBo.ClearPaymentsPosted();
        }

        if(mFrame.IsDoneOKCheckBox.Checked)
        {
          using (Workflow isDone           = new Workflow())
          {
            isDone.SetOK                     (true);
            using (VString emptyString       = new VString(""))
            {
              isDone.SetIdent                  (emptyString);
            }
            isDone.SetDate                   (VDate.EMPTYDATE);
            this.mBo.SetIsDone               (isDone);
          }
        }
        else
        {
          this.mBo.ClearIsDone();
        }

        // Amount fields with empty text clear the optional value; any other text is stored through
        // GetFixed. This mirrors the empty-text handling in FillData.
        if (this.mController.GetPaymentBaseFromType().UsesShiftAmountForCheque())
        {
          if (string.IsNullOrEmpty(mFrame.ShiftAmountForChequeVNumberField.Text))
          {
            this.mBo.ClearShiftAmountForCheque();
          }
          else
          {
            this.mBo.SetShiftAmountForCheque(mFrame.ShiftAmountForChequeVNumberField.GetFixed());
          }
        }

        if (string.IsNullOrEmpty(mFrame.MinimumAmountPaymentNumberField.Text))
        {
          this.mBo.ClearMinimumAmountPayment();
        }
        else
        {
          this.mBo.SetMinimumAmountPayment(mFrame.MinimumAmountPaymentNumberField.GetFixed());
        }

        if (string.IsNullOrEmpty(mFrame.MaximumAmountPaymentNumberField.Text))
        {
          this.mBo.ClearMaximumAmountPayment();
        }
        else
        {
          this.mBo.SetMaximumAmountPayment(mFrame.MaximumAmountPaymentNumberField.GetFixed());
        }

        if (string.IsNullOrEmpty(mFrame.MaximumAmountInvoiceNumberField.Text))
        {
          this.mBo.ClearMaximumAmountInvoice();
        }
        else
        {
          this.mBo.SetMaximumAmountInvoice(mFrame.MaximumAmountInvoiceNumberField.GetFixed());
        }

        if (string.IsNullOrEmpty(mFrame.MinimumAmountInvoiceNumberField.Text))
        {
          this.mBo.ClearMinimumAmountInvoice();
        }
        else
        {
          this.mBo.SetMinimumAmountInvoice(mFrame.MinimumAmountInvoiceNumberField.GetFixed());
        }

        // Index 0 of the text combo means "no correspondence text". Any other index is resolved to
        // its text object through GetObject.
        if (mFrame.TextComboBox.SelectedIndex == 0)
        {
          this.mBo.ClearCorrespondenceText();    
        }
        else
        {
          int index = mFrame.TextComboBox.SelectedIndex; 
          this.mBo.SetCorrespondenceText(GetTextStringList().GetObject(ref index));
        }


        // An index of 0 or -1 (no selection) clears the sequence number. A missing sequence list
        // also clears it, since no index can then be resolved.
        if (mFrame.ReferenceNumberComboBox.SelectedIndex <= 0)
        {
          this.mBo.ClearSequenceNo();
        }
        else
        {
          if (this.mSequenceNumberForGeneratePaymentsStringList != null)
          {
            int index = mFrame.ReferenceNumberComboBox.SelectedIndex; 
            this.mBo.SetSequenceNo(mSequenceNumberForGeneratePaymentsStringList.GetObject(ref index));
          }
          else
          {
            this.mBo.ClearSequenceNo();
          }
        }
                
        // The setters for the send options take their argument by ref, so each check box value is
        // first copied into the reused local tempBool.
        this.mBo.SetEntryLimit(mFrame.EntryLimitVNumberField.GetInt());
        bool tempBool = mFrame.PrintAllCheckBox.Checked;
        this.mBo.SetPrintAll(ref tempBool);
        tempBool = mFrame.SendToDeviatingAddressCheckBox.Checked;
        this.mBo.SetSendToDeviatingAddress(ref tempBool);
        tempBool = mFrame.EmailCheckBox.Checked;
        this.mBo.SetSendEmail(ref tempBool);
        tempBool = mFrame.EmailExtraPrintCheckBox.Checked;
        this.mBo.SetSendEmailExtraPrint(ref tempBool);
        tempBool = mFrame.FaxCheckBox.Checked;
        this.mBo.SetSendFax(ref tempBool);
        tempBool = mFrame.FaxExtraPrintCheckBox.Checked;
        this.mBo.SetSendFaxExtraPrint(ref tempBool);
        tempBool = mFrame.LetterCheckBox.Checked;
        this.mBo.SetPrintLetter(ref tempBool);
        // The combo index is turned back into the enum through the list, relying on the combo
        // items being in list order.
        this.mBo.SetDefaultSendType(mDefaultSendTypeEnumStringList.GetEnum(mFrame.DefaultSendTypeComboBox.SelectedIndex));        

        if (this.mController.GetPaymentBaseFromType().UsesRoundPaymentAmount())
        {
          this.mBo.SetRoundPaymentAmount(mRoundPaymentAmountStringList.GetEnum(mFrame.RoundPaymentAmountComboBox.SelectedIndex));        
        }

        this.mBo.SetSplitPaymentType(mSplitPaymentTypeStringList.GetEnum(mFrame.SplitPaymentTypeComboBox.SelectedIndex));        
        this.mBo.SetAdvisor(mFrame.AdvisorField1.GetAdvisor());
  
        using (VString vStrTemp = new VString(mFrame.AdvisorFonEdit.Text.ToString()))
        {
          this.mBo.SetPhoneAdvisor(vStrTemp);
        }
  
        using (VString vStrTemp = new VString(mFrame.AdvisorEmailEdit.Text.ToString()))
        {
          this.mBo.SetEmailAdvisor(vStrTemp);
        }
        
        this.mBo.SetRemittanceAdviceDate(mFrame.RemittanceAdviceDateDateField.GetVDate());
      }
      }
    }

    /// <summary>
    /// Prepares the page for the session the data source has selected. It recreates the
    /// reference-number list for the current company, shows the company-dependent panels, then
    /// calls FillData and refreshes the actions. FillData depends on mBo and the sequence list,
    /// both set here.
    /// </summary>
    public override void Initialize()
    {
      // Turns off the controller's request to reassign bank accounts each time a session is
      // opened.
      mController.SetAskForReassignBankAccounts(false);
      mBo                                       = mDataSource.GetSelected();

      // A fresh sequence list is built on every Initialize and the previous one is disposed first.
      // Readers of this field still check for null, because it stays null until the first
      // Initialize.
      if (this.mSequenceNumberForGeneratePaymentsStringList != null)
      {
        this.mSequenceNumberForGeneratePaymentsStringList.Dispose();
      }
      mSequenceNumberForGeneratePaymentsStringList = new SequenceNumberForGeneratePaymentsStringList(mController.GetStateHelper().GetCompanyShort(), true);
      
      mFrame.ReferenceNumberComboBox.VItems = mSequenceNumberForGeneratePaymentsStringList;
      // Starts at index 0; FillReferenceNumberComboBox later selects the stored number or sets -1.
      mFrame.ReferenceNumberComboBox.SelectedIndex = 0;

      if (this.mController.GetPaymentBaseFromType().UsesBankAccounts())
      {
        this.mPaymentSessionBankAccountListState.Initialize();
      }

      // The current company's object id is stamped on the session every time it is opened, for new
      // and existing sessions alike.
      this.mBo.SetOidCompany(this.mController.GetStateHelper().GetCompanyShort().ObjectID.ToString());

      // The advisor lookup is filtered to the current company.
      FrameworkWrapper.AdvisorFilter advisorFilter = new FrameworkWrapper.AdvisorFilter();
      advisorFilter.Company = this.mController.GetStateHelper().GetCompanyShort();
      this.mFrame.AdvisorField1.SetFilter(advisorFilter);
      // The direct-debit method panel appears only where anticipated direct debit applies to the
      // company.
      mFrame.DirectDebitMethodVPanel.Visible = this.mController.GetPaymentBaseFromType().UsesDirectDebitAnticipated(this.mController.GetStateHelper().GetCompanyShort());

      // The SEPA panels appear only when the type uses SEPA and the company's postal country is a
      // SEPA country. The result is remembered in mSEPAPanelVisible before FillData uses it.
      if (this.mController.GetPaymentBaseFromType().UsesSEPA() 
       && this.mController.GetCurrentCompany().PostalAddress.Country.IsSEPACountry)
      {
        mSEPAPanelVisible = mFrame.SEPAPanel.Visible = true;
        mFrame.ConsiderSepaAreaPanel.Visible = true;
      }
      else
      {
        mSEPAPanelVisible = mFrame.SEPAPanel.Visible = false;
        mFrame.ConsiderSepaAreaPanel.Visible = false;
      }

      mFrame.RoundPaymentAmountPanel.Visible = this.mController.GetPaymentBaseFromType().UsesRoundPaymentAmount();

      // Hands the business object to the document controller before FillData so that both work on
      // the same session.
      mDocumentController.SetBoInterface(this.mBo);
      FillData();
      mController.UpdateActions();
    }

    public override string GetId()
    {
      return STATE_ID;
    }

    public override bool IsCompanySelectable()
    {
      return false;
    }


    /// <summary>
    /// Applies the locking rules after a fill. The workflow boxes other than free-for-payment are
    /// always disabled here. Once free-for-payment is checked, the selection criteria, dates,
    /// amounts, options and child panels become read-only. A few controls can only be changed while
    /// the session is new.
    /// </summary>
    public override void EnableView(bool b)
    {
      // disable all edit fields that are not changeable after posting
      // -> the edit field are enabled until Forseen Payment is confirmed

      mFrame.RemittanceAdviceOKCheckBox.Enabled = false;
      // With open item status in use, or when the type does not enable free-for-payment, the box
      // stays changeable only while none of posted, cheques, bills, BACS and done is set.
      // Otherwise only posted or done lock it.
      if (mFrame.UsedOpenItemStatusVCheckBox.Checked || !mController.GetPaymentBaseFromType().FreeForPaymentEnabled())
      {
        mFrame.FreeForPaymentOKCheckBox.Enabled = (!mFrame.PaymentsPostedOKCheckBox.Checked && !mFrame.ChequesOKCheckBox.Checked && !mFrame.BillsOKCheckBox.Checked && !mFrame.BacsOKCheckBox.Checked && !mFrame.IsDoneOKCheckBox.Checked);
      }
      else
      {
        mFrame.FreeForPaymentOKCheckBox.Enabled = (!mFrame.PaymentsPostedOKCheckBox.Checked && !mFrame.IsDoneOKCheckBox.Checked);
      }
      mFrame.PaymentsPostedOKCheckBox.Enabled = false;
      mFrame.ChequesOKCheckBox.Enabled = false;
      mFrame.BillsOKCheckBox.Enabled = false;
      mFrame.BacsOKCheckBox.Enabled = false;
      mFrame.IsDoneOKCheckBox.Enabled = false;

      bool FreeForPaymentOK = mFrame.FreeForPaymentOKCheckBox.Checked;
      bool PaymentsPostedOK = mFrame.PaymentsPostedOKCheckBox.Checked;

      mFrame.BaseDateDiscountVDateField.Enabled = (!FreeForPaymentOK);

      // Some types keep the transaction date editable until posting. For example, a session that
      // is free for payment but not yet posted still allows the date to change there, while other
      // types lock it as soon as free-for-payment is set.
      if (mController.GetPaymentBaseFromType().TransactionDateFieldIsEnabledUntilIsPosted())
      {
        mFrame.TransactionDateDateField.Enabled = (!PaymentsPostedOK);
      }
      else
      {
        mFrame.TransactionDateDateField.Enabled = (!FreeForPaymentOK);
      }
      mFrame.BaseDatePaymentDateField.Enabled = (!FreeForPaymentOK);
      mFrame.FromDueDateDateField.Enabled = (!FreeForPaymentOK);      

      mFrame.ExecuteDateVDateField.Enabled = !FreeForPaymentOK;      
      mFrame.IssueDateReverseBillVDateField.Enabled = !FreeForPaymentOK;      
      mFrame.ExecuteDateForDiscountVDateField.Enabled = !FreeForPaymentOK;

      mFrame.ToDueDateDateField.Enabled = (!FreeForPaymentOK);
      mFrame.DateNextPaymentDateField.Enabled = (!FreeForPaymentOK);
      mFrame.MinimumAmountInvoiceNumberField.Enabled = (!FreeForPaymentOK);
      mFrame.MaximumAmountInvoiceNumberField.Enabled = (!FreeForPaymentOK);
      mFrame.MinimumAmountPaymentNumberField.Enabled = (!FreeForPaymentOK);
      mFrame.MaximumAmountPaymentNumberField.Enabled = (!FreeForPaymentOK);
      mFrame.ShiftAmountForChequeVNumberField.Enabled = (!FreeForPaymentOK);
      mFrame.InvoicesWithPriorityVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.CreditNotesDueImmediatelyVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.IgnorePaymentsVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.InvoicesWithDiscountVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.OverdueInvoicesVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.PaymentPerOpenItemVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.RoundPaymentAmountComboBox.Enabled = (!FreeForPaymentOK);
      // The text combo ignores free-for-payment. It is enabled only while the split payment type
      // is SPTE_NONE, the same rule used by SplitPaymentTypeComboBox_SelectionChangeCommitted.
      bool TextComboBoxEnabled = (SplitPaymentTypeEnum.SPTE_NONE == mSplitPaymentTypeStringList.GetEnum(mFrame.SplitPaymentTypeComboBox.SelectedIndex));
      mFrame.TextComboBox.Enabled = TextComboBoxEnabled;
      mFrame.SplitEcTransferVCheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.GenerateSEPACheckBox.Enabled = (!FreeForPaymentOK);
      mFrame.ConsiderSepaAreaCheckBox.Enabled = (!FreeForPaymentOK);
      // Ignoring corporate accounts is also locked while the association box is checked.
      mFrame.IgnoreCorpAccCheckBox.Enabled = (!FreeForPaymentOK && !mFrame.AssociationVCheckBox.Checked);

      // When SEPA does not apply, both SEPA boxes are forced unchecked on every call, so the next
      // RetrieveData stores false for them.
      if (!(mController.GetPaymentBaseFromType().UsesSEPA() && mController.GetCurrentCompany().PostalAddress.Country.IsSEPACountry))
      {
        mFrame.GenerateSEPACheckBox.Checked = false;
        mFrame.ConsiderSepaAreaCheckBox.Checked = false;
      }


      mFrame.DirectDebitMethodVComboBox.Enabled = (!FreeForPaymentOK);
      // is only changeable when some think new is created
      mFrame.UsedOpenItemStatusVCheckBox.Enabled = (mBo != null && mBo.IsNew());
      mFrame.VCheckBoxDownPayment.Enabled = (mBo != null && mBo.IsNew());
      EnableDownPaymentCheckBox();
      // Check balance needs a new session and no association. The processing mode needs a new
      // session and bank reconciliation switched off in the finance setup.
      mFrame.VCheckBoxCheckBalance.Enabled = (mBo != null && mBo.IsNew() && !mFrame.AssociationVCheckBox.Checked);
      mFrame.ProcessingModeVComboBox.Enabled = (mBo != null && mBo.IsNew() && !mController.GetStateHelper().GetFinanceSetup().GetBankReconciliation());
      
      // Association and sub-accounts get their own rules, then the bank-account list and both
      // selection panels follow the free-for-payment lock.
      this.UpdateAssociationWithSubAccountsView();
      this.mPaymentSessionBankAccountListState.SetIsEditable(!FreeForPaymentOK);
      this.GetPersonalAccountSelectionPanel().SetIsEditable(!FreeForPaymentOK);
      this.GetOpenItemSelectionPanel().SetIsEditable(!FreeForPaymentOK);
    }

    /// <summary>
    /// Reacts to a workflow check box only outside an update and only when the sender is the
    /// free-for-payment box, compared by control name. The sender is cast to TVCheckBox. Checking
    /// it stamps the current user and today. Unchecking it also clears cheques, bills, BACS and
    /// remittance advice with their panels, but not posted or done.
    /// </summary>
    public void WorkflowCheckBoxChange(Object Sender)
    {
			String CBName = null;
      String Name = null;
      if (!mDocumentController.IsInUpdate())
      {
        CBName = ((TVCheckBox)Sender).Name;
        Name = mFrame.FreeForPaymentOKCheckBox.Name;
        if (CBName.CompareTo(Name) == 0)
        {
          if (((TVCheckBox)Sender).Checked)
          {
            mFrame.FreeForPaymentIdentPanel.Text         = Priravio.Instance().GetUserID().ToString();
            mFrame.FreeForPaymentDatePanel.Text          = DateHelper.GetViewDate(new VDate());
          }
          else
          {
            mFrame.ChequesOKCheckBox.Checked             = false;
            mFrame.ChequesIdentPanel.Text                = "";
            mFrame.ChequesDatePanel.Text                 = "";
            mFrame.BillsOKCheckBox.Checked               = false;
            mFrame.BillsIdentPanel.Text                  = "";
            mFrame.BillsDatePanel.Text                   = "";
            mFrame.BacsOKCheckBox.Checked                = false;
            mFrame.BacsIdentPanel.Text                   = "";
            mFrame.BacsDatePanel.Text                    = "";
            mFrame.RemittanceAdviceOKCheckBox.Checked    = false;
            mFrame.RemittanceAdviceIdentPanel.Text       = "";
            mFrame.RemittanceAdviceDatePanel.Text        = "";
            mFrame.FreeForPaymentIdentPanel.Text         = "";
            mFrame.FreeForPaymentDatePanel.Text          = "";
          }
          // Called for both directions; EnableSave then keeps the box enabled only while it is
          // checked.
          EnableSave();
        }
      }
    }
    
    public void BaseDatePaymentDateFieldChange()
    {
      // Nothing is updated while the payment date field is empty.
      if(!mDocumentController.IsInUpdate() && !string.IsNullOrEmpty(mFrame.BaseDatePaymentDateField.Text))
      {
        // The remittance-advice date follows the base payment date. The discount base date is
        // pulled back to the payment date when it is later than it; an earlier or equal discount
        // date is kept.
        this.mFrame.RemittanceAdviceDateDateField.SetDate(this.mFrame.BaseDatePaymentDateField.GetVDate());
        if (this.mFrame.BaseDateDiscountVDateField.GetVDate() > this.mFrame.BaseDatePaymentDateField.GetVDate())
        {
          // The Guard makes IsInUpdate true while the discount date is moved, so change handling
          // tied to that field does not react to this adjustment.
          using (Guard guard = new Guard(mDocumentController))
          {
            this.mFrame.BaseDateDiscountVDateField.SetDate(this.mFrame.BaseDatePaymentDateField.GetVDate());
          }
        }
      }
    }
    
    public override void EnableSave()
    {
      base.EnableSave();
      // After the base logic, the free-for-payment box stays enabled only if it is already
      // checked. A checked box can still be unticked, but an unticked one becomes disabled.
      mFrame.FreeForPaymentOKCheckBox.Enabled = (mFrame.FreeForPaymentOKCheckBox.Enabled && mFrame.FreeForPaymentOKCheckBox.Checked);
    }

    /// <summary>
    /// Combo boxes filled with plain strings must be refilled from their registered lists when the
    /// translation changes, with the selected index restored.
    /// </summary>
    public override void TranslationStarted()
    {
      //Without the following lines the DirectDebit ComboBox will be destroyed  
      int index = mFrame.DirectDebitMethodVComboBox.SelectedIndex;
      mFrame.DirectDebitMethodVComboBox.Items.Clear();
      mFrame.DirectDebitMethodVComboBox.Items.AddRange(mDirectDebitMethod.Strings.ToArray());
      mFrame.DirectDebitMethodVComboBox.SelectedIndex = index;

      //Without the following lines the DefaultSendTypeEnumStringList will be destroyed  
      index = mFrame.DefaultSendTypeComboBox.SelectedIndex;
      mFrame.DefaultSendTypeComboBox.Items.Clear();
      mFrame.DefaultSendTypeComboBox.Items.AddRange(mDefaultSendTypeEnumStringList.Strings.ToArray());
      mFrame.DefaultSendTypeComboBox.SelectedIndex = index;

      // Rounding and processing mode are refilled only under the conditions that built them; the
      // processing-mode list is null for other types.
      if (this.mController.GetPaymentBaseFromType().UsesRoundPaymentAmount())
      {
        index = mFrame.RoundPaymentAmountComboBox.SelectedIndex;
        mFrame.RoundPaymentAmountComboBox.Items.Clear();
        mFrame.RoundPaymentAmountComboBox.Items.AddRange(mRoundPaymentAmountStringList.Strings.ToArray());
        mFrame.RoundPaymentAmountComboBox.SelectedIndex = index;
      }

      index = mFrame.SplitPaymentTypeComboBox.SelectedIndex;
      mFrame.SplitPaymentTypeComboBox.Items.Clear();
      mFrame.SplitPaymentTypeComboBox.Items.AddRange(mSplitPaymentTypeStringList.Strings.ToArray());
      mFrame.SplitPaymentTypeComboBox.SelectedIndex = index;
      
      if ( mController.GetPaymentBaseFromType().UsesProcessingMode() )
      {
        index = mFrame.ProcessingModeVComboBox.SelectedIndex;
        mFrame.ProcessingModeVComboBox.Items.Clear();
        mFrame.ProcessingModeVComboBox.Items.AddRange(mOpenItemStatusAccountTypeStringList.Strings.ToArray());
        mFrame.ProcessingModeVComboBox.SelectedIndex = index;
      }

      // The reference items are cleared in every case, but refilled and reselected only when the
      // sequence list exists.
      index = mFrame.ReferenceNumberComboBox.SelectedIndex;
      mFrame.ReferenceNumberComboBox.Items.Clear();
      if (this.mSequenceNumberForGeneratePaymentsStringList != null)
      {
        mFrame.ReferenceNumberComboBox.Items.AddRange(mSequenceNumberForGeneratePaymentsStringList.Strings.ToArray());    
        mFrame.ReferenceNumberComboBox.SelectedIndex = index;
      }
    }

    public virtual VDocumentController GetDocumentController()
    {
      return mDocumentController;
    }

    /// <summary>
    /// Copies the current financial year into the one shared mFinancialYear instance. If that
    /// lookup throws a VException, the last financial year is used instead. Every caller receives
    /// the same object, so it changes on the next call.
    /// </summary>
    public virtual FinancialYear GetFinancialYear()
    {
      try
      {
        mFinancialYear.Assign(mController.GetStateHelper().GetFinancialYear());
      }
      catch (VException)
      {
        mFinancialYear.Assign(mController.GetStateHelper().GetLastFinancialYear());
      }

      return mFinancialYear;
    }

    /// <summary>
    /// Overridden to do nothing, and the base version is not called.
    /// </summary>
    public override void StartLocaleUpdate()
    {
    }
    
    /// <summary>
    /// After the base update, the labels that depend on the payment type are recomputed. The type
    /// object chooses among the registered English lists, now translated; the workflow captions use
    /// the controller's string lists.
    /// </summary>
    public override void EndLocaleUpdate()
    {
      base.EndLocaleUpdate();
      
      this.mFrame.SelectAccountTabSheet.Text       = this.mController.GetPaymentBaseFromType().GetPersonalAccountTabSheetCaption(this.mTabSheetCaption);
      this.mFrame.Label15.Text = this.mController.GetPaymentBaseFromType().GetBacsOrDirectDebitDoneCaption(mBacsOrDirectDebitDone);
      this.mFrame.Label19.Text = this.mController.GetPaymentBaseFromType().GetMaximumAmountCaption(this.mMaximumAmount);
      this.mFrame.BaseDatePaymentLabel.Text = this.mController.GetPaymentBaseFromType().GetDateOfCaption(this.mDateOf);
      this.mFrame.DateNextPaymentLabel.Text = this.mController.GetPaymentBaseFromType().GetDateNextCaption(this.mDateNext);
      this.mFrame.Label14.Text                     = this.mController.GetPaymentBaseFromType().GetWorkflowFreeFor(mController.GetWorkflowFreeForStringList());
      this.mFrame.Label18.Text                     = this.mController.GetPaymentBaseFromType().GetWorkflowPosted(mController.GetWorkflowPostedStringList());
      this.mFrame.MinimumAmountLabel.Text          = this.mController.GetPaymentBaseFromType().GetMinimumAmountLabelCaption(this.mMinimumAmountLabelCaptionStrings);
      this.mFrame.MaximumAmountLabel.Text          = this.mController.GetPaymentBaseFromType().GetMaximumAmountLabelCaption(this.mMaximumAmountLabelCaptionStrings);
      this.mFrame.Label17.Text                     = this.mController.GetPaymentBaseFromType().GetChequeOrBillWorkflowCaption(this.mChequeOrBillWorkflowCaptionStrings);
      this.mFrame.VLabelCheckBalance.Text          = this.mController.GetPaymentBaseFromType().GetCheckBalanceCaption(this.mCheckBalanceCaptionStrings);
      this.mFrame.UsedOpenItemStatusVLabel.Text    = this.mController.GetPaymentBaseFromType().GetChangeStatusCaption(this.mChangeStatusStrings);
    }

    /// <summary>
    /// Sets decimals and the currency code on all five amount fields from the base currency.
    /// Decimals are the negated DecimalPlaces, clamped at zero: for example -2 gives 2 decimals,
    /// and 0 or any positive value gives 0.
    /// </summary>
    public void UpdateCurrencyFormatOfAmountEdit()
    {
      VCurrency currency = null;
      currency = new VCurrency(mController.GetStateHelper().GetBaseCurrency());

      using (currency)
      {
        int DecimalPlaces                                      = -currency.DecimalPlaces;
        if (DecimalPlaces < 0)
        {
          DecimalPlaces                                        = 0;
        }

        mFrame.MinimumAmountInvoiceNumberField.DecimalPlaces   = DecimalPlaces;
        mFrame.MaximumAmountInvoiceNumberField.DecimalPlaces   = DecimalPlaces;
        mFrame.MinimumAmountPaymentNumberField.DecimalPlaces   = DecimalPlaces;
        mFrame.MaximumAmountPaymentNumberField.DecimalPlaces   = DecimalPlaces;
        mFrame.ShiftAmountForChequeVNumberField.DecimalPlaces  = DecimalPlaces;
        mFrame.MinimumAmountInvoiceCurrencyPanel.Text          = currency.Code;
        mFrame.MaximumAmountInvoiceCurrencyPanel.Text          = currency.Code;
        mFrame.MaximumAmountPaymentCurrencyPanel.Text          = currency.Code;
        mFrame.MinimumAmountPaymentCurrencyPanel.Text          = currency.Code;
        mFrame.ShiftAmountForChequeCurrencyPanel.Text          = currency.Code;
      }
    }

    /// <summary>The session's bank accounts are checked with the page: a row without a bank account is refused.</summary>
    public override void CheckValues()
    {
      // The base check runs first. The bank-account rows are checked only for types that use bank
      // accounts, and a failure in either surfaces as an exception to the caller, such as
      // NextState.
      base.CheckValues();
      if (this.mController.GetPaymentBaseFromType().UsesBankAccounts())
      {
        this.mPaymentSessionBankAccountListState.CheckValues();
      }
    }

    public override void UpdateActions()
    {
      base.UpdateActions();
    }
    
    /// <summary>
    /// Posts the saved session. An unsaved or new session shows message 1 and one not free for
    /// payment shows message 0. Bill types ask for a first bill number only when nothing is yet
    /// printed, posted or BACS-printed; cancelling aborts, and otherwise -1 is passed. Success
    /// reloads both pages; a VException goes to GeneralExceptionHandler. The wait cursor ends with
    /// the using block on every path.
    /// </summary>
    public void PostPayments()
    {
      VWaitCursor vWaitCursor = null;
      PaymentSession newPayments = null;

      using (vWaitCursor = new VWaitCursor())
      {
        try
        {
          if(this.mChanged || this.mBo.IsNew())
          {
            TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
            return;
          }
          
          if (!mBo.HasFreeForPayment())
          {
            TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[0]);
            return;
          }
          
          using (newPayments = new PaymentSession(mBo))
          {
            if (this.mController.GetPaymentBaseFromType().UsesPayableBills() || this.mController.GetPaymentBaseFromType().UsesReceivableBills())
            {
              int firstBillNo = -1;
              if (!newPayments.IsPrinted() && !newPayments.IsPosted() && !newPayments.IsBacsPrinted())
              {
                if (this.mBillNoDlg.ShowDialog() != DialogResult.OK)
                {
                  return;
                }
                firstBillNo = this.mBillNoDlg.GetFirstBillNo();
              }
              // firstBillNo is passed by ref to PostBill.
              newPayments.PostBill(ref firstBillNo);
            }
            else
            {
              newPayments.PostPayments();
            }

            Reload();
          }
        }
        catch (VException exception)
        {
          GeneralExceptionHandler(exception);
        }
      }
    }
    
    /// <summary>
    /// Marks a posted session as done. An unposted session gets message 2; otherwise SetSessionDone
    /// runs on a wrapper of the session and both pages are reloaded.
    /// </summary>
    public void ClosePaymentsession()
    {
      VWaitCursor vWaitCursor = null;
      PaymentSession payments = null;

      using (vWaitCursor = new VWaitCursor())
      {
        try
        {
          if (!this.mBo.HasPaymentsPosted())
          {
            TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[2]);
            return;
          }
          using (payments               = new PaymentSession(mBo))
          {
            // Any refusal comes back as a VException and is shown by GeneralExceptionHandler.
            payments.SetSessionDone     ();

            Reload();
          }
        }
        catch (VException exception)
        {
          GeneralExceptionHandler(exception);
        }
      }
    }

    public override void ReloadImpl()
    {
      // This marks the state for reloading before the business object reloads, so that
      // GetToBeReloaded reports true while the reload is running. The page then shows the
      // reloaded object (the stamps a print, file, posting or close wrote).
      this.mToBeReloaded = true;
      // The business object reloads before FillData copies it back into the frame. mToBeReloaded
      // stays true until SetToBeReloaded clears it.
      this.mBo.Reload();
      FillData();
    }

    /// <summary>
    /// After the base reload, the previous state, the session list, is refilled too, so a status
    /// change shows there without navigating.
    /// </summary>
    public override void Reload()
    {
     base.Reload();
     this.GetState(StateNavigation.PREVIOUS_STATE).FillData();  
    }

    /// <summary>
    /// Bill types export bill files; every other type exports payment files.
    /// </summary>
    public void Export()
    {
      if (this.mController.GetPaymentBaseFromType().UsesPayableBills() || this.mController.GetPaymentBaseFromType().UsesReceivableBills())
      {
        ExportBill();
      }
      else
      {
        ExportPayments();
      }
    }

    /// <summary>
    /// Writes the session's payment files. A session already done first asks for confirmation with
    /// message 3, and No aborts. The initial folder comes from the user's bank-account settings.
    /// Each file gets its own save dialog, and cancelling one skips the rest while files already
    /// written stay. The page reloads afterwards, even after a cancel.
    /// </summary>
    public void ExportPayments()
    {
      VWaitCursor vWaitCursor = null;

      using (vWaitCursor = new VWaitCursor())
      {
        try
        {
          if (mBo.HasIsDone())
          {
            DialogResult result = TVMessageDialog.MessageDlg(this.mPrintErrorMessages.Strings[3],
                                                             MessageBoxIcon.Question, 
                                                             MessageBoxButtons.YesNo,
                                                             0);
            if (result == DialogResult.No)
            {
              return;
            }
          }

          string path = "";
          List<PaymentSession> paymentSessions = null;
          paymentSessions = new List<PaymentSession>();

          using (PaymentSession paymentSession = new PaymentSession(mBo))
          {
            paymentSessions.Add(paymentSession);
            List<FileExport> fileExport          = PaymentFileExport.ExportPayments(paymentSessions);

            // The settings key is "BankAccountSettings" plus the bank account's object id, falling
            // back to its code when the first lookup finds nothing. The first
            // PaymentExport/ExportPath entry is used; with none, the path stays empty.
            if (mBo.HasPaymentSessionBankAccount())
            {
              using (PaymentSessionBankAccount paymentSessionBankAccount = new PaymentSessionBankAccount(mBo.GetPaymentSessionBankAccount()))
              {
                List<Setting> settings = null;
                settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), 
                                       "BankAccountSettings" + paymentSessionBankAccount.GetBankAccount().ObjectID.ToString());
                if (settings.Count == 0) 
                {
                  settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), 
                                         "BankAccountSettings" + paymentSessionBankAccount.GetBankAccount().Code);
                }

                for (int i = 0; i < settings.Count; i++)
                {
                  if (settings[i].GetSection() == "PaymentExport" && settings[i].GetIdent() == "ExportPath")
                  {
                    path                  = settings[i].GetValue();
                    break;
                  }
                }
              }
            }

            mFrame.PaymentSaveDialog.InitialDirectory = path;

            for (int i = 0; i < fileExport.Count; i++)
            {
              String FileExtension = "";
              mFrame.PaymentSaveDialog.FileName  = fileExport[i].GetFileName().ToString();
              String FileName = mFrame.PaymentSaveDialog.FileName ;
              // The extension includes its dot and drives the dialog filter. For example,
              // "pay.xml" gives ".xml" and the filter "Files (*.xml)|*.xml". A name without a dot,
              // or one starting with it such as ".xml", gives ".*".
              int dotPosition = FileName.LastIndexOf(".");
              if (dotPosition > 0)
              {
                FileExtension = FileName.Substring(dotPosition, FileName.Length - dotPosition );
              }
              else
              {
                FileExtension = ".*";
              }
              mFrame.PaymentSaveDialog.Filter              = "Files (*" + FileExtension + ")|*" + FileExtension;
              mFrame.PaymentSaveDialog.RestoreDirectory    = true;


              if (mFrame.PaymentSaveDialog.ShowDialog() != DialogResult.OK)
              {
                break;
              }
              OctetHelper.SaveToFile(fileExport[i].GetData(), mFrame.PaymentSaveDialog.FileName);
            }

            using (fileExport as IDisposable)
            {
            }

            Reload();
          }
        }
        catch (VException exception)
        {
          GeneralExceptionHandler(exception);
        }
      }
    }

    /// <summary>
    /// Writes bill files for the session. It uses the same done-confirmation and first-bill-number
    /// prompt as PostPayments, then exports with today's date and a new FinancialYear. The save
    /// dialogs here set no filter of their own. The page reloads at the end.
    /// </summary>
    public void ExportBill()
    {
      VWaitCursor vWaitCursor = null;

      using (vWaitCursor = new VWaitCursor())
      {
        try
        {
          if (mBo.HasIsDone())
          {
            DialogResult result = TVMessageDialog.MessageDlg(this.mPrintErrorMessages.Strings[3],
                                                             MessageBoxIcon.Question, 
                                                             MessageBoxButtons.YesNo,
                                                             0);
            if (result == DialogResult.No)
            {
              return;
            }
          }
          
          string path = "";
          using (PaymentSession paymentSession = new PaymentSession(mBo))
          {
            int firstBillNo = -1;
            if (!paymentSession.IsPrinted() && !paymentSession.IsPosted() && !paymentSession.IsBacsPrinted())
            {
              if (this.mBillNoDlg.ShowDialog() != DialogResult.OK)
              {
                return;
              }
              firstBillNo = this.mBillNoDlg.GetFirstBillNo();
            }

            List<FileExport> fileExport = null;

            try
            {
              using (VDate today = new VDate())
              {
                using (FinancialYear financialYear = new FinancialYear())
                {
                  fileExport = PaymentFileExport.ExportBill(paymentSession, firstBillNo,  financialYear, today);
                }
              }
            }
            catch (VException exception)
            {
              // Only this one error, domain FinancePayment number 13, is retried. The print dialog
              // asks for a date and financial year and the export runs again with them. Cancelling
              // aborts, and the dialog is then disposed so the next use builds a new one. Every
              // other VException is rethrown to the outer handler.
              if (exception.Domain()      == "FinancePayment" &&
                  exception.ErrorNumber() == 13)
              {
                this.GetGeneratePaymentPrintDialog().VTransactionDateFinancialYearPanel1.SetCompanyShort(mDocumentController.GetCurrentCompany());
                if (this.GetGeneratePaymentPrintDialog().ShowDialog() == DialogResult.OK)
                {
                  VDate initialDate = null;
                  this.GetGeneratePaymentPrintDialog().GetDate(ref initialDate);
                  using (initialDate)
                  {
                    fileExport = PaymentFileExport.ExportBill(paymentSession, firstBillNo, 
                                                   this.GetGeneratePaymentPrintDialog().GetFinancialYear(),
                                                   initialDate);
                  }
                }
                else
                {
                  return;
                }
                if (mPrintDialog != null)
                {
                  mPrintDialog.Dispose();
                }
                mPrintDialog      = null;
              }
              else
              {
                throw;
              }
            }
          
            // The settings lookup matches ExportPayments, but reads the bank account without
            // checking HasPaymentSessionBankAccount first.
            List<Setting> settings = null;
            settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(),
                                   "BankAccountSettings" + mBo.GetPaymentSessionBankAccount().GetBankAccount().ObjectID.ToString());
            if (settings.Count == 0)
            {
              settings = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(),
                                     "BankAccountSettings" + mBo.GetPaymentSessionBankAccount().GetBankAccount().Code);
            }

            for (int i = 0; i < settings.Count; i++)
            {
              if (settings[i].GetSection() == "PaymentExport" && settings[i].GetIdent() == "ExportPath")
              {
                path                  = settings[i].GetValue();
                break;
              }
            }

            mFrame.PaymentSaveDialog.InitialDirectory = path;
            mFrame.PaymentSaveDialog.RestoreDirectory    = true;

            for (int i = 0; i < fileExport.Count; i++)
            {
              mFrame.PaymentSaveDialog.FileName  = fileExport[i].GetFileName().ToString();
              if (mFrame.PaymentSaveDialog.ShowDialog() != DialogResult.OK)
              {
                break;
              }
              OctetHelper.SaveToFile(fileExport[i].GetData(), mFrame.PaymentSaveDialog.FileName);
            }
            
            using (fileExport as IDisposable)
            {
            }
            
            Reload();
          }
        }
        catch (VException exception)
        {
          GeneralExceptionHandler(exception);
        }
      }
    }

    /// <summary>
    /// Each Print... action sets exactly one mode flag and clears the other six before calling
    /// Print, so GetPrintCallback sees a single mode. Here the mode is cheques. All actions but
    /// PrintProposal reload afterwards, since printing can change the session's workflow stamps.
    /// </summary>
    public void PrintJasper()
    {
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = true;
      mPrintReverseBill             = false;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = false;
      Print();
      
      Reload();
    }

    /// <summary>
    /// Mode: reverse bill.
    /// </summary>
    public void PrintReverseBill()
    {
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = false;
      mPrintReverseBill             = true;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = false;
      Print();
      
      Reload();
    }
    
    /// <summary>
    /// Mode: BACS report, then reload.
    /// </summary>
    public void PrintBACSReport()
    {
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = false;
      mPrintReverseBill             = false;
      mPrintBACSReport              = true;
      mPrintDtausAccompanyingNotice = false;
      Print();
      
      Reload();
    }

    /// <summary>
    /// Mode: BACS settlement advice, then reload.
    /// </summary>
    public void PrintBACSSettlementAdvice()
    {
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = true;
      mPrintCheque                  = false;
      mPrintReverseBill             = false;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = false;
      Print();
      
      Reload();
    }
    
    /// <summary>
    /// False for a new session or when mBo is null. Otherwise the BACS print wrapper decides from a
    /// one-session list. A VException is shown and counts as false.
    /// </summary>
    public bool IsPrintBACSSettlementAdviceActionEnabled()
    {
      List<PaymentSession> paymentSessions = null;

      try
      {
        if (this.mBo != null && this.mBo.IsNew())
        {
          return false;
        }

        if (mBo != null)
        {
          paymentSessions                      = new List<PaymentSession>();
          paymentSessions.Add(new PaymentSession(mBo));
          
          if (mBacsPrintWrapper != null)
          {
            return mBacsPrintWrapper.IsPrintBACSSettlementAdviceActionEnabled(paymentSessions);
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      catch (VException exception)
      {
          GeneralExceptionHandler(exception);
          return false;
      }
    }

    public override void NextState(int stateId)
    {
      // Moving forward from a session that has not been saved yet counts as creating new payments.
      // For that case _ShouldSave gets true, so the session is saved (which generates them). Every
      // other navigation saves only what was changed.
      bool NewPayments = (stateId == StateNavigation.NEXT_STATE && mBo.IsNew());

      // Navigation to a state that does not exist does nothing.
      if (GetState(stateId) == null)
      {
        return;
      }

      try
      {
        // if in navigation to next state and we create new payments
        // automatically signal this controller that something is changed.

        if (this._ShouldSave(NewPayments))
        {
          // CheckValues, RetrieveData and Save run in this order. An InternalException keeps the
          // page without a message, a VException is shown and also keeps the page, and only a
          // clean run switches the state.
          CheckValues();
          RetrieveData();
          Save();
        }
      }
      catch (InternalException)
      {
        return;
      }
      catch (VException exception)
      {
        GeneralExceptionHandler(exception);
        return;
      }
      mDocumentController.SetState(GetState(stateId));
    }
    
    /// <summary>
    /// Mode: DTAUS accompanying notice.
    /// </summary>
    public void PrintDtausAccompanyingNotice()
    {
      mPrintProposal                = false;
      mPrintBill                    = false;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = false;
      mPrintReverseBill             = false;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = true;
      Print();
      
      Reload();
    }

    /// <summary>
    /// Mode: bill, then reload.
    /// </summary>
    public void PrintBill()
    {
      mPrintProposal                = false;
      mPrintBill                    = true;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = false;
      mPrintReverseBill             = false;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = false;
      Print();
      
      Reload();
    }

    /// <summary>
    /// Mode: payment proposal. No reload follows, since the proposal is a list print.
    /// </summary>
    public void PrintProposal()
    {
      mPrintBill                    = false;
      mPrintProposal                = true;
      mPrintBACSSettlementAdvice    = false;
      mPrintCheque                  = false;
      mPrintReverseBill             = false;
      mPrintBACSReport              = false;
      mPrintDtausAccompanyingNotice = false;
      Print();
    }
    
    /// <summary>
    /// Turns the active mode flag into a print callback, or returns null when nothing should print.
    /// A running print job shows message 4. The branches are tested in fixed order: BACS report,
    /// DTAUS notice, reverse bill, cheque, settlement advice, bill, proposal. Every mode except
    /// bill and proposal refuses an unsaved or new session with message 1.
    /// </summary>
    public override VPrintCallback GetPrintCallback()
    {
      PaymentProposalPrintOption paymentProposalPrintOption = null;
      VDate initialDate                                     = null;
      TVProposalPrintOptionsDlg ProposalOptions                  = null;
      PaymentSession paymentSingleOption                    = null;
      FinancialYear initialFinancialYear                    = null;
      SortedList<string, PaymentSession>   paymentSessions  = null;
      List<PaymentSession>   paymentSessionsList            = null;
      int firstBillNo                                       = 0;
      List<PaymentSession> affectedPaymentSessions          = null;
      List<PaymentSession> affectedBacsPaymentSessions      = null;
      List<PaymentSession> affectedDtausPaymentSessions     = null;

      if (mDocumentController.IsAPrintJobRunning())
      {
        TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[4]);
        return null;
      }

      if (mPrintBACSReport)
      {
        if(this.mChanged || this.mBo.IsNew())
        {
          TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
          return null;
        }
        
        affectedBacsPaymentSessions                    = new List<PaymentSession>();
        affectedBacsPaymentSessions.Add(new PaymentSession(mBo));
        
        if (mBacsPrintWrapper != null)
        {
          return mBacsPrintWrapper.GetPrintBACSReport(affectedBacsPaymentSessions);
        }
      }
      else if (mPrintDtausAccompanyingNotice)
      {
        if(this.mChanged || this.mBo.IsNew())
        {
          TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
          return null;
        }
        
        affectedDtausPaymentSessions                   = new List<PaymentSession>();
        affectedDtausPaymentSessions.Add(new PaymentSession(mBo));
        
        if (mBacsPrintWrapper != null)
        {
          return mBacsPrintWrapper.GetPrintDtausAccompanyingNotice(affectedDtausPaymentSessions);
        }
      }
      else if (mPrintReverseBill)
      {
        // Reverse bills also need free-for-payment. The single session goes into a sorted list
        // keyed by its object id, the base payment date is passed on, and the "ChequePrint"
        // margins are used.
        paymentSessions = new SortedList<string, PaymentSession>();

        if (this.mChanged || this.mBo.IsNew())
        {
          TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
          return null;
        }

        if (!mBo.HasFreeForPayment())
        {
          TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[0]);
          return null;
        }

        if (mReverseBillPrintWrapper != null)
        {
          PaymentSession newPayments = new PaymentSession(mBo);
          {
            paymentSessions.Clear();
            paymentSessions.Add(newPayments.GetObjectID(), newPayments);
            this.mReverseBillPrintWrapper.SetSessionsToPrint(paymentSessions);
            using (VDate baseDatePayment = new VDate(this.mBo.GetBaseDatePayment()))
            {
              this.mReverseBillPrintWrapper.SetBaseDatePayment(baseDatePayment);
            }
            
            
            return this.mReverseBillPrintWrapper.GetPrintReverseBill(this.mController.GetLeftMargin("ChequePrint"), this.mController.GetTopMargin("ChequePrint"));
          }
        }
      }
      else if (mPrintCheque)
      {
        // Cheques follow the same rules as reverse bills. A VException here is handled and falls
        // through to the final null.
        try
        {
          paymentSessions = new SortedList<string,PaymentSession>();

          if (this.mChanged || this.mBo.IsNew())
          {
            TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
            return null;
          }

          if (!mBo.HasFreeForPayment())
          {
            TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[0]);
            return null;
          }

          if (mPrintWrapper != null)
          {
            PaymentSession newPayments = new PaymentSession(mBo);
            {
              paymentSessions.Clear();
              paymentSessions.Add(newPayments.GetObjectID(), newPayments);
              this.mPrintWrapper.SetSessionsToPrint(paymentSessions);
              using (VDate baseDatePayment = new VDate(this.mBo.GetBaseDatePayment()))
              {
                this.mPrintWrapper.SetBaseDatePayment(baseDatePayment);
              }
              
              return this.mPrintWrapper.GetPrintJasper(this.mController.GetLeftMargin("ChequePrint"), this.mController.GetTopMargin("ChequePrint"));
            }
          }
        }
        catch (VException exception)
        {
          GeneralExceptionHandler(exception);
        }
      }
      else if (mPrintBACSSettlementAdvice)
      {
        // The settlement advice uses the "Advice" margins.
        if(this.mChanged || this.mBo.IsNew())
        {
          TVMessageDialog.ShowMessage(this.mPrintErrorMessages.Strings[1]);
          return null;
        }
        
        affectedPaymentSessions                    = new List<PaymentSession>();
        affectedPaymentSessions.Add(new PaymentSession(mBo));
        
        if (mBacsPrintWrapper != null)
        {
          return mBacsPrintWrapper.GetPrintBACSSettlementAdviceCallback(affectedPaymentSessions, 
                                                                        this.mController.GetLeftMargin("Advice"), 
                                                                        this.mController.GetTopMargin("Advice"));
        }
      }
      else if (mPrintBill)
      {
        // If the session wrapper cannot be created, the error is shown and nothing prints.
        try
        {
          paymentSingleOption                         = new PaymentSession(mBo);
        }
        catch (VException exception)
        {
          mDocumentController.ShowException(exception);
          return null;
        }

        firstBillNo                               = -1;
        // When the type posts single payments and the session does not use open item status, the
        // number prompt is skipped once the session is posted or printed; otherwise it is skipped
        // only once printed. Cancelling returns null. When skipped, firstBillNo stays -1.
        if (this.mController.GetPaymentBaseFromType().PostSinglePayments() && !mBo.GetUsedOpenItemStatus())
        {
          if (paymentSingleOption.IsPosted() || paymentSingleOption.IsPrinted())
          {
          }
          else if (this.mBillNoDlg.ShowDialog() == DialogResult.OK)
          {
            firstBillNo = this.mBillNoDlg.GetFirstBillNo();
          }
          else
          {
            return null;
          }
        }
        else
        {
          if (paymentSingleOption.IsPrinted())
          {
          }
          else if (this.mBillNoDlg.ShowDialog() == DialogResult.OK)
          {
            firstBillNo = this.mBillNoDlg.GetFirstBillNo();
          }
          else
          {
            return null;
          }
        }
        // When a transaction date is required, the print dialog supplies date and financial year
        // and is disposed on both OK and cancel. Otherwise today and a new FinancialYear are used.
        if (paymentSingleOption.TransactionDateRequired())
        {
          this.GetGeneratePaymentPrintDialog().VTransactionDateFinancialYearPanel1.SetCompanyShort(mDocumentController.GetCurrentCompany());
          if (this.GetGeneratePaymentPrintDialog().ShowDialog() == DialogResult.OK)
          {
            using (initialFinancialYear             = new FinancialYear(this.GetGeneratePaymentPrintDialog().GetFinancialYear()))
            {
              this.GetGeneratePaymentPrintDialog().GetDate(ref initialDate);
              using (initialDate)
              {
                if (mPrintDialog != null)
                {
                  mPrintDialog.Dispose();
                }
                mPrintDialog      = null;
                return PaymentSession.PrintBill(paymentSingleOption, ref firstBillNo, this.mController.GetLeftMargin("BillOfExchange"), 
                                                   this.mController.GetTopMargin("BillOfExchange"), 
                                                   initialFinancialYear,
                                                   initialDate);
              }
            }
          }
          else
          {
            if (mPrintDialog != null)
            {
              mPrintDialog.Dispose();
            }
            mPrintDialog      = null;
            return null;
          }
        }
        else
        {
          using (initialDate                  = new VDate())
          {
            using (FinancialYear financialYear  = new FinancialYear())
            {
              return PaymentSession.PrintBill(paymentSingleOption, ref firstBillNo, this.mController.GetLeftMargin("BillOfExchange"), 
                                                this.mController.GetTopMargin("BillOfExchange"), 
                                                financialYear,
                                                initialDate);
            }
          }
        }
      }
      else if (mPrintProposal)
      {
        // The proposal prints a one-session list.
        paymentSessionsList = new List<PaymentSession>();
        try
        {        
          paymentSessionsList.Add(new PaymentSession(mBo));
        }
        catch (VException exception)
        {
          VarCom10.NetHelpers.delVec<PaymentSession>(ref paymentSessionsList);
          mDocumentController.ShowException(exception);
        }

        ProposalOptions                   = this.GetProposalPrintOptionsDlg();

        // The construction withholding tax option is shown only for OUTLAND companies and always
        // starts unchecked. The bank-account page break is hidden and unchecked for types without
        // bank accounts.
        ProposalOptions.ConstructionWithHoldingTaxLabel.Visible    = (BaseWrapper.JurisdictionEnum.OUTLAND == mDocumentController.GetCurrentCompany().Jurisdiction);
        ProposalOptions.ConstructionWithHoldingTaxCheckBox.Visible = (BaseWrapper.JurisdictionEnum.OUTLAND == mDocumentController.GetCurrentCompany().Jurisdiction);
        ProposalOptions.ConstructionWithHoldingTaxCheckBox.Checked            = false;

        if (!mController.GetPaymentBaseFromType().UsesBankAccounts())       
        {
          ProposalOptions.PagebreakBankaccountLabel.Visible      = false;
          ProposalOptions.PagebreakBankaccountCheckBox.Visible   = false;
          ProposalOptions.PagebreakBankaccountCheckBox.Checked              = false;
        }

        // The saved options are loaded into the dialog before it opens. They are stored again only
        // after OK, just before the list is printed.
        GetSettings();

        if (this.GetProposalPrintOptionsDlg().ShowDialog() != DialogResult.OK)
        {
          return null;
        }
        
        using (paymentProposalPrintOption = new PaymentProposalPrintOption())
        {
          paymentProposalPrintOption.SetSortByShortAddress(this.GetProposalPrintOptionsDlg().GetIsSortingByShortAddress());
          paymentProposalPrintOption.SetSortOIEnums(this.GetProposalPrintOptionsDlg().GetSortingOI());
          paymentProposalPrintOption.SetPrintAddress(this.GetProposalPrintOptionsDlg().GetPrintAddress());
          paymentProposalPrintOption.SetPrintRunningAmount(this.GetProposalPrintOptionsDlg().GetPrintRunningAmount());
          paymentProposalPrintOption.SetPagebreakPerPayment(this.GetProposalPrintOptionsDlg().GetPagebreakPayment());
          paymentProposalPrintOption.SetOnlyTotalPerRecipient(this.GetProposalPrintOptionsDlg().GetTotalPerRecipient());
          paymentProposalPrintOption.SetPrintTaxCodes(this.GetProposalPrintOptionsDlg().GetPrintTaxCodes());
          paymentProposalPrintOption.SetPrintAccountNotes(this.GetProposalPrintOptionsDlg().GetPrintAccountNotes());
          paymentProposalPrintOption.SetPrintTermsOfPayment(this.GetProposalPrintOptionsDlg().GetPrintTermsOfPayment());
          paymentProposalPrintOption.SetPagebreakPerBankAccount(this.GetProposalPrintOptionsDlg().GetPagebreakBankaccount());
          paymentProposalPrintOption.SetConstructionWithholdingTax(this.GetProposalPrintOptionsDlg().GetConstructionWithHoldingTax());

          StoreSettings();
          return PaymentSession.PrintPaymentProposalList(paymentSessionsList, paymentProposalPrintOption);
        }
      }
      return null;
    }

    public override bool IsPrintable()
    {
      return true;
    }
    
    /// <summary>
    /// Shows the exception, then disposes it when it is disposable.
    /// </summary>
    public void SetException(VException ex)
    {
      mDocumentController.ShowException(ex);
      if (ex as IDisposable != null)
      {
        (ex as IDisposable).Dispose();
      }
    }

    /// <summary>
    /// Passes the association flag to both selection panels and the error list. Association
    /// excludes check balance and ignoring corporate accounts: both are unchecked and disabled.
    /// Without association, check balance is enabled only for a new session. The sub-account rules
    /// run last.
    /// </summary>
    public void AssociationCheckBoxClick()
    {
      this.GetPersonalAccountSelectionPanel().SetCorporateAccounts(mFrame.AssociationVCheckBox.Checked);
      this.GetOpenItemSelectionPanel().SetCorporateAccounts(mFrame.AssociationVCheckBox.Checked);

      this.mGeneratePaymentErrorListState.SetIsAssociation(mFrame.AssociationVCheckBox.Checked);
      mFrame.IgnoreCorpAccCheckBox.Enabled = (!mFrame.AssociationVCheckBox.Checked);
      
      if (mFrame.AssociationVCheckBox.Checked)
      {
        mFrame.VCheckBoxCheckBalance.Enabled = false;
        mFrame.VCheckBoxCheckBalance.Checked = false;
        mFrame.IgnoreCorpAccCheckBox.Checked            = false;
      }
      else
      {
        mFrame.VCheckBoxCheckBalance.Enabled = (this.mBo != null && this.mBo.IsNew());
      }

      this.UpdateAssociationWithSubAccountsView();
    }

    /// <summary>
    /// Print-all disables email, fax and letter and unchecks them. The email and fax handlers then
    /// update their extra-print boxes, and each calls LetterCheckBoxClick.
    /// </summary>
    public void PrintAllCheckBoxClick()
    { 
      bool Print = mFrame.PrintAllCheckBox.Checked;

      mFrame.EmailCheckBox.Enabled    = (!Print);
      mFrame.FaxCheckBox.Enabled      = (!Print);
      mFrame.LetterCheckBox.Enabled   = (!Print);

      if(Print)
      {
        mFrame.EmailCheckBox.Checked = false;
        mFrame.FaxCheckBox.Checked = false;
        mFrame.LetterCheckBox.Checked = false;
      }

      this.EmailCheckBoxClick();
      this.FaxCheckBoxClick();
    }
    
    public void EmailCheckBoxClick()
    {
      // Extra print by email is possible only with email checked; otherwise it is disabled and
      // unchecked. The fax handler below follows the same rule.
      mFrame.EmailExtraPrintCheckBox.Enabled       = mFrame.EmailCheckBox.Checked;
      if (!mFrame.EmailExtraPrintCheckBox.Enabled)
      {
        mFrame.EmailExtraPrintCheckBox.Checked        = false;
      }

      this.LetterCheckBoxClick();
    }
    
    public void FaxCheckBoxClick()
    {
      mFrame.FaxExtraPrintCheckBox.Enabled         = mFrame.FaxCheckBox.Checked;
      if (!mFrame.FaxExtraPrintCheckBox.Enabled)
      {
        mFrame.FaxExtraPrintCheckBox.Checked          = false;
      }

      this.LetterCheckBoxClick();
    }
    
    public void LetterCheckBoxClick()
    {
      // The default send type is disabled exactly when neither email nor fax is checked but
      // print-all or letter is. For example, letter alone disables it, email alone enables it, and
      // all boxes unchecked enables it.
      mFrame.DefaultSendTypeComboBox.Enabled = !(!mFrame.EmailCheckBox.Checked 
                                                           && !mFrame.FaxCheckBox.Checked 
                                                           && (mFrame.PrintAllCheckBox.Checked
                                                               || mFrame.EmailCheckBox.Checked 
                                                               || mFrame.FaxCheckBox.Checked 
                                                               || mFrame.LetterCheckBox.Checked));
    }

    public void AdvisorField1BoChange()
    {
      // Picking an advisor overwrites the phone and email fields with the advisor's stored values.
      mFrame.AdvisorFonEdit.Text                          = mFrame.AdvisorField1.GetAdvisor().Phone;
      mFrame.AdvisorEmailEdit.Text                        = mFrame.AdvisorField1.GetAdvisor().Email;
    }

    // Set value for Downpayment-Checkbox und only view relevant items
    public void DownPaymentCheckBoxClick()
    {
      // Enable first, then set the value, so the post-down-payments box follows the down-payment
      // box. The open-item panel is told last.
      this.EnableDownPaymentCheckBox();
      this.SetValueDownPaymentCheckBox();
      this.GetOpenItemSelectionPanel().SetOnlyDownpaymentRequest(this.mFrame.VCheckBoxDownPayment.Checked);
    }

    public void SetValueDownPaymentCheckBox()
    {
      // The post-down-payments box mirrors the down-payment box: checked gives checked, unchecked
      // gives unchecked.
      if (!this.mFrame.VCheckBoxDownPayment.Checked)
      {
        this.mFrame.PostDownPaymentsVCheckBox.Checked = false;
      }
      else if (this.mFrame.VCheckBoxDownPayment.Checked)
      {
        this.mFrame.PostDownPaymentsVCheckBox.Checked = true;
      }
    }

    public void EnableDownPaymentCheckBox()
    {
      this.mFrame.PostDownPaymentsVCheckBox.Enabled = this.mFrame.VCheckBoxDownPayment.Checked;
    }

    /// <summary>
    /// Set to true by ReloadImpl and cleared only through SetToBeReloaded.
    /// </summary>
    public bool GetToBeReloaded()
    {
      return this.mToBeReloaded;
    }
    
    public void SetToBeReloaded(bool b)
    {
      this.mToBeReloaded = b;
    }

    /// <summary>
    /// Returns the live business object itself, not a copy.
    /// </summary>
    public virtual GeneratePaymentSession GetShadowBo()
    {
        return this.mBo;
    }
    
    public override void PerformOnExit()
    {
      base.PerformOnExit();
    }

    public void UpdateAssociationWithSubAccountsView()
    {
      // The local holds the free-for-payment state. Association and sub-accounts exclude each
      // other: checking one disables the other, and both lock once free-for-payment is set. The
      // open-item panel is told whether sub-accounts are on.
      bool isCreditNote                                  = mFrame.FreeForPaymentOKCheckBox.Checked;
      mFrame.AssociationVCheckBox.Enabled               = (!isCreditNote && !mFrame.WithSubAccountsCheckBox.Checked);
      mFrame.WithSubAccountsCheckBox.Enabled            = (!isCreditNote && !mFrame.AssociationVCheckBox.Checked);
      this.GetOpenItemSelectionPanel().SetSubAccounts   (mFrame.WithSubAccountsCheckBox.Checked);
    }
    
    public void SplitPaymentTypeComboBox_SelectionChangeCommitted()
    {
      // Any split type other than SPTE_NONE resets the text combo to index 0 ("no text") and
      // disables it, so the next RetrieveData clears the correspondence text.
      bool TextComboBoxEnabled = (SplitPaymentTypeEnum.SPTE_NONE == mSplitPaymentTypeStringList.GetEnum(mFrame.SplitPaymentTypeComboBox.SelectedIndex));
      if (!TextComboBoxEnabled)
      {
        mFrame.TextComboBox.SelectedIndex = 0;
      }
      mFrame.TextComboBox.Enabled = TextComboBoxEnabled;
    }

    #endregion

    #region Private Methods

	  /// <summary>
	  /// Binds the panel to the controller once, on first use. Customers are chosen when the type
	  /// uses them, otherwise suppliers. If the type uses neither, the panel stays unbound but the
	  /// flag is still set, so binding is not tried again.
	  /// </summary>
	  private TVPersonalAccountSelectionPanel       GetPersonalAccountSelectionPanel()
	  {
      if (!this.mPersonalAccountSelectionPanelInitialized)
      {
        if(mController.GetPaymentBaseFromType().UsesCustomers())
        {
          mFrame.tvPersonalAccountSelectionPanel1.SetDocumentController(mController, PersonalAccountTypeEnum.PAT_CUSTOMER);
        }
        else if(mController.GetPaymentBaseFromType().UsesSuppliers())
        {
          mFrame.tvPersonalAccountSelectionPanel1.SetDocumentController(mController, PersonalAccountTypeEnum.PAT_SUPPLIER);
        }
        this.mPersonalAccountSelectionPanelInitialized = true;
      }
      return mFrame.tvPersonalAccountSelectionPanel1;
	  }

    /// <summary>
    /// Lazily binds the open-item panel by the same rule as the account-selection panel.
    /// </summary>
    private TVOpenItemSelectionPanel              GetOpenItemSelectionPanel()
	  {
      if (!this.mOpenItemSelectionPanelInitialized)
      {
        if (mController.GetPaymentBaseFromType().UsesCustomers())
        {
          mFrame.tvOpenItemSelectionPanel1.SetDocumentController(mController, PersonalAccountTypeEnum.PAT_CUSTOMER);
        }
        else if (mController.GetPaymentBaseFromType().UsesSuppliers())
        {
          mFrame.tvOpenItemSelectionPanel1.SetDocumentController(mController, PersonalAccountTypeEnum.PAT_SUPPLIER);
        }
        this.mOpenItemSelectionPanelInitialized = true;
      }
      return mFrame.tvOpenItemSelectionPanel1;    
    }

    /// <summary>
    /// Created on demand. The bill and export paths dispose it and set it to null after use, so
    /// each use there gets a fresh dialog.
    /// </summary>
    private TGeneratePaymentPrintDialog GetGeneratePaymentPrintDialog()
    {
      if (this.mPrintDialog == null)
      {
        this.mPrintDialog = new TGeneratePaymentPrintDialog(mDocumentController);
      }
      return this.mPrintDialog;
    }

    /// <summary>
    /// Created once, for customer-advice texts. FillTextComboBox and RetrieveData treat index 0 of
    /// this list as "no text".
    /// </summary>
    private FrameworkStringLists.CorrespondenceTextsStringList GetTextStringList()
    {
      if (this.mTextStringList == null)
      {
        this.mTextStringList      = new CorrespondenceTextsStringList(CorrespondenceTextCategoryEnum.CTCE_CUSTOMER_ADVICE, true);
      }
      return this.mTextStringList;
    }

    private TVProposalPrintOptionsDlg         GetProposalPrintOptionsDlg()
    {
      if (this.mProposalOptionsDlg == null)
      {
        this.mProposalOptionsDlg = new TVProposalPrintOptionsDlg();
      }
      return this.mProposalOptionsDlg;
    }

    /// <summary>
    /// The items are refilled on every fill. A stored text that the list cannot find, reported by
    /// InternalException, falls back to index 0.
    /// </summary>
    private void FillTextComboBox()
    {
      mFrame.TextComboBox.Items.Clear();
      mFrame.TextComboBox.Items.AddRange(GetTextStringList().Strings.ToArray());

      if (this.mBo.HasCorrespondenceText())
      {
        try
        {
          mFrame.TextComboBox.SelectedIndex = GetTextStringList().GetIndex(mBo.GetCorrespondenceText());
        }
        catch (InternalException)
        {
          mFrame.TextComboBox.SelectedIndex            = 0;
        }
      }
      else
      {
        mFrame.TextComboBox.SelectedIndex            = 0;
      }
    }

    /// <summary>
    /// With no sequence number, or no list, the combo shows no selection (-1). A failed lookup is
    /// reported through GeneralExceptionHandler and also leaves -1, which RetrieveData turns into a
    /// cleared number.
    /// </summary>
    private void FillReferenceNumberComboBox()
    {
      InternalException exception = null;

      if (this.mBo.HasSequenceNo())
      {
        try
        {
          if (this.mSequenceNumberForGeneratePaymentsStringList != null)
          {
            mFrame.ReferenceNumberComboBox.SelectedIndex = this.mSequenceNumberForGeneratePaymentsStringList.GetIndex(mBo.GetSequenceNo());
          }
          else
          {
            mFrame.ReferenceNumberComboBox.SelectedIndex = -1;
          }
        }
        catch (InternalException e)
        {          
          exception = e;
          this.GeneralExceptionHandler(exception);
          mFrame.ReferenceNumberComboBox.SelectedIndex = -1;
        }
      }
      else
      {
        mFrame.ReferenceNumberComboBox.SelectedIndex   = -1;
      }
    }

    /// <summary>
    /// Saves the eleven proposal options in section "Init" under the user id and the
    /// "PaymentProposalPrintOptions" key. Booleans are stored as "T" or "F", and the OI sort is
    /// stored as given. A failed save is only traced, not shown. The idents, including the spelling
    /// "PagebreakBankccount", must match GetSettings exactly.
    /// </summary>
    private void StoreSettings()
    {
      List<Setting> settings    = null;
      settings                  = new List<Setting>();
      Setting setting           = null;
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("SortingAddress");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetIsSortingByShortAddress()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("SortingOI");
      using ( VString tempsVStr = new VString(GetProposalPrintOptionsDlg().GetSortingOI()) )
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PrintAddress");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPrintAddress()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PrintRunningAmount");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPrintRunningAmount()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("Pagebreak");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPagebreakPayment()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("TotalPerRecipient");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetTotalPerRecipient()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PrintTaxCodes");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPrintTaxCodes()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PrintAccountNotes");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPrintAccountNotes()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PrintTermsOfPayment");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPrintTermsOfPayment()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("PagebreakBankccount");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetPagebreakBankaccount()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      setting                   = new Setting();
      setting.SetSection("Init");
      setting.SetIdent("ConstructionWithHoldingTax");
      using (VString tempsVStr  = (this.GetProposalPrintOptionsDlg().GetConstructionWithHoldingTax()) ? new VString("T") : new VString("F"))
      {
        setting.SetValue(tempsVStr.ToString());
      }
      settings.Add(setting);
      
      try
      {
        string userId           = Priravio.Instance().GetUserID().ToString();
        Setting.Save(settings, userId, "PaymentProposalPrintOptions");
      }
      catch (System.Exception e)                    
      {
        IGFTrace.Instance.TraceError("VPayment::GeneratePaymentSessionDetailState::StoreSettings" + " | Exception: " + e.ToString());
      }

      // The setting objects are released after saving.
      VarCom10.NetHelpers.delVec<Setting>(ref settings);
    }

    /// <summary>
    /// Loads the saved proposal options into the dialog. Only the exact value "T" means true,
    /// unknown idents are ignored, and options with no saved entry keep their current dialog value.
    /// </summary>
    private void GetSettings()
    {
      List<Setting> settings    = null;
      settings                  = new List<Setting>();

      string userId             = Priravio.Instance().GetUserID().ToString();
      settings                  = Setting.GetSettings(userId, "PaymentProposalPrintOptions");
      for (int i = 0; i < settings.Count; i++)
      {
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "SortingAddress")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetIsSortingByShortAddress((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "SortingOI")
        {
          GetProposalPrintOptionsDlg().SetSortingOI(settings[i].GetValue());
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PrintAddress")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPrintAddress((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PrintRunningAmount")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPrintRunningAmount((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "Pagebreak")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPagebreakPayment((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "TotalPerRecipient")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetTotalPerRecipient((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PrintTaxCodes")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPrintTaxCodes((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PrintAccountNotes")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPrintAccountNotes((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PrintTermsOfPayment")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPrintTermsOfPayment((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "PagebreakBankccount")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetPagebreakBankaccount((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
        if (settings[i].GetSection() == "Init" && settings[i].GetIdent() == "ConstructionWithHoldingTax")
        {
          using (VString TempsVStr = new VString("T"))
          {
            GetProposalPrintOptionsDlg().SetConstructionWithHoldingTax((settings[i].GetValue() == TempsVStr.ToString()));
          }
        }
      }
    }

    /// <summary>
    /// Disposes the objects this state creates and holds, including both child states registered
    /// with the controller. Each call tolerates null.
    /// </summary>
    private void DisposeMembers()
    {
      DisposeMember(mStringsTab);
      DisposeMember(mFinancialYear);
      DisposeMember(mGeneratePaymentErrorListState);
      DisposeMember(mPrintWrapper);
      DisposeMember(mReverseBillPrintWrapper);
      DisposeMember(mPrintErrorMessages);
      DisposeMember(mTabSheetCaption);
      DisposeMember(mDirectDebitMethod);
      DisposeMember(mBacsOrDirectDebitDone);
      DisposeMember(mMaximumAmount);
      DisposeMember(mDateOf);
      DisposeMember(mDateNext);
      DisposeMember(mBacsPrintWrapper);
      DisposeMember(mMinimumAmountLabelCaptionStrings);
      DisposeMember(mMaximumAmountLabelCaptionStrings);
      DisposeMember(mChequeOrBillWorkflowCaptionStrings);
      DisposeMember(mCheckBalanceCaptionStrings);
      DisposeMember(mChangeStatusStrings);
      DisposeMember(mTextStringList);
      DisposeMember(mBillNoDlg);
      DisposeMember(mOpenItemStatusAccountTypeStringList);
      DisposeMember(mProposalOptionsDlg);
      DisposeMember(mPaymentSessionBankAccountListState);
      DisposeMember(mDefaultSendTypeEnumStringList);
      DisposeMember(mRoundPaymentAmountStringList);
      DisposeMember(mPrintDialog);
    }

    /// <summary>
    /// Disposes the member only when it implements IDisposable; null and other objects are skipped.
    /// </summary>
    private static void DisposeMember(object member)
    {
      IDisposable disposable = member as IDisposable;
      if (disposable != null)
      {
        disposable.Dispose();
      }
    }

    #endregion

    /// <summary>
    /// When disposing, members are released first; the finally block runs the base disposal even if
    /// releasing one member throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if ( disposing )
      {
        try
        {
          DisposeMembers();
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
    
    #region Data Member

    internal GeneratePaymentController       mController;
    /// <summary>
    /// The two flags below record whether the selection panels have been bound to the controller,
    /// so that binding happens once.
    /// </summary>
    bool mOpenItemSelectionPanelInitialized;
    bool mPersonalAccountSelectionPanelInitialized;

    private bool                             mToBeReloaded;
    /// <summary>
    /// Print dialog that is created lazily and disposed and reset after bill prints and bill
    /// exports.
    /// </summary>
    TGeneratePaymentPrintDialog   mPrintDialog;
    TVGeneratePaymentSessionDetailFrame mFrame;
    readonly CompanyShort                    mCompany;
    private GeneratePaymentErrorListState    mGeneratePaymentErrorListState;
    ChequePrintWrapper                       mPrintWrapper;
    BillPrintWrapper                         mReverseBillPrintWrapper;
    TTntStringList                           mPrintErrorMessages;
    TTntStringList                           mTabSheetCaption;
    TTntStringList                           mDirectDebitMethod;
    TTntStringList                           mBacsOrDirectDebitDone;
    TTntStringList                           mMaximumAmount;
    TTntStringList                           mDateOf;
    TTntStringList                           mDateNext;
    TTntStringList                           mMinimumAmountLabelCaptionStrings;
    TTntStringList                           mMaximumAmountLabelCaptionStrings;
    TTntStringList                           mChequeOrBillWorkflowCaptionStrings;
    TTntStringList                           mCheckBalanceCaptionStrings;
    TTntStringList                           mChangeStatusStrings;

    readonly SortedList<string, PaymentSession>  mSessionsToPrint;
	  BacsPrintWrapper                         mBacsPrintWrapper;

    // String Lists:
    private CurrencyStringList               mCurrencyStringList;
    private FrameworkStringLists.CorrespondenceTextsStringList               mTextStringList;
    private OpenItemStatusAccountTypeStringList                              mOpenItemStatusAccountTypeStringList;
    private DefaultSendTypeEnumStringList    mDefaultSendTypeEnumStringList;
    private RoundPaymentAmountStringList     mRoundPaymentAmountStringList;
    private SplitPaymentTypeStringList       mSplitPaymentTypeStringList;       
    private TVBillNoDlg                      mBillNoDlg;
    /// <summary>
    /// Print mode flags. After any Print... action exactly one of the seven flags is true, and
    /// GetPrintCallback tests them in a fixed order.
    /// </summary>
    private bool                             mPrintProposal;
    private bool                             mPrintBill;
    private bool                             mPrintBACSSettlementAdvice;

    bool                                     mPrintCheque;
    bool                                     mPrintReverseBill;
    bool                                     mPrintBACSReport;
    bool                                     mPrintDtausAccompanyingNotice;

    TVProposalPrintOptionsDlg                mProposalOptionsDlg;
    FinancialYear                            mFinancialYear;
    private TTntStringList                   mStringsTab;
    PaymentSessionBankAccountListState                    mPaymentSessionBankAccountListState;

    private bool                             mIsVelvitra;
    /// <summary>
    /// Result of the SEPA check in Initialize; FillData ANDs the stored SEPA flags with it.
    /// </summary>
    private bool                             mSEPAPanelVisible;
    /// <summary>
    /// Rebuilt for the current company on every Initialize and null before the first one.
    /// </summary>
    SequenceNumberForGeneratePaymentsStringList  mSequenceNumberForGeneratePaymentsStringList;

    #endregion
  }
}
