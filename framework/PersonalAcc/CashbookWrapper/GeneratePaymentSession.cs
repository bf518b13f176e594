using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using PersonalAccWrapper;
using VWE.Framework.Base.Data;

namespace CashbookWrapper
{
	/// <summary>
	/// A payment run (payment session) of one of the seven kinds (direct debit, payments, foreign payments,
	/// repayments, bills payable, bills receivable, reverse factoring): the selection criteria, the company bank
	/// accounts, the workflow steps, and the proposal that saving generates: the payments (one per payee and
	/// bank account, holding their open items) and the error list of what can't be paid.
	/// </summary>
	public class GeneratePaymentSession : PaymentSessionWorkflow, IDisposable
	{
		private string mOidCompany = "";
		private PaymentBaseFromTypeEnum mFormType;
		private PaymentCountryEnum mPaymentCountry;
		private int mPaymentBaseFromType;
		private string mCreator = "";
		private DateTime mCreationDate = DateTime.Now;
		private DateTime mLastChangedDate = DateTime.Now;
		private int mEntryLimit;
		private bool mCheckBalance;
		private string mOidAdvisor = "";
		private string mCorrespondenceText;
		private string mOidSequenceNo;
		private string mOidCurrency;
		private RemittanceTypeEnum mDefaultSendType = RemittanceTypeEnum.RTE_LETTER;
		private RoundPaymentAmountEnum mRoundPaymentAmount;
		private SplitPaymentTypeEnum mSplitPaymentType;
		private PersonalAccountSelection mPersonalAccountSelection;
		private OpenItemSelection mOpenItemSelection;
		private List<PaymentSessionBankAccount> mPaymentSessionBankAccounts = new List<PaymentSessionBankAccount>();
		private List<GeneratePayment> mPayments = new List<GeneratePayment>();
		private List<GeneratePaymentErrorlist> mErrorlists = new List<GeneratePaymentErrorlist>();
		private bool mAllInvoices;
		private bool mConsiderSepaArea;
		private bool mCreditNotesdueImmediately;
		private bool mForcedPayments;
		private bool mGenerateSEPA;
		private bool mIgnoreCorpAcc;
		private bool mIgnorePayments;
		private bool mInvoicesDueWithDiscount;
		private bool mInvoicesOverdue;
		private bool mIsDirectDebitAnticipated;
		private bool mPaymentPerOpenItem;
		private bool mPostDownPayments;
		private bool mSplitEcTransfer;
		private bool mUsedOpenItemStatus;
		private bool mWithSubAccounts;
		private bool mPrintAll;
		private bool mPrintLetter;
		private bool mSendEmail;
		private bool mSendEmailExtraPrint;
		private bool mSendFax;
		private bool mSendFaxExtraPrint;
		private bool mSendToDeviatingAddress;
		private VDate mBaseDatePayment = new VDate("");
		private VDate mBaseDateSettlementDiscount = new VDate("");
		private VDate mDueFromDate = new VDate("");
		private VDate mDueToDate = new VDate("");
		private VDate mExecuteDate = new VDate("");
		private VDate mExecuteDateForDiscount = new VDate("");
		private VDate mIssueDateReverseBill = new VDate("");
		private VDate mNextDatePayment = new VDate("");
		private VDate mRemittanceAdviceDate = new VDate("");
		private VDate mTransactionDate = new VDate("");
		private VFixed mMaximumAmountInvoice;
		private VFixed mMaximumAmountPayment;
		private VFixed mMinimumAmountInvoice;
		private VFixed mMinimumAmountPayment;
		private VFixed mShiftAmountForCheque;
		private string mName = "";
		private string mNote = "";
		private string mPhoneAdvisor = "";
		private string mEmailAdvisor = "";
		private Workflow mBills;

		/// <summary>The texts of the refusals of payment sessions (Payment/*).</summary>
		static GeneratePaymentSession()
		{
			VExceptionMgr.SetText("Payment", 514, "The payments pass the maximum total of a bank account.");
			VExceptionMgr.SetText("Payment", 10009, "Please choose a bank account for each row.");
		}

		public GeneratePaymentSession()
		{
		}

		/// <summary>A new session of the run kind (the form's code 0..6).</summary>
		public GeneratePaymentSession(PaymentBaseFromTypeEnum formType, PaymentCountryEnum country, int paymentBaseFromType)
		{
			mFormType = formType;
			mPaymentCountry = country;
			mPaymentBaseFromType = paymentBaseFromType;
			mCreator = Priravio.Instance().GetUserID().ToString();
			mBaseDatePayment = VDate.Today();
			mTransactionDate = VDate.Today();
		}

		public GeneratePaymentSession(GeneratePaymentSession other) : this(other, false)
		{
		}

		/// <summary>A copy; as a template (duplicate) it is a new session without proposal and workflow steps.</summary>
		public GeneratePaymentSession(GeneratePaymentSession other, bool duplicate)
		{
			foreach (System.Reflection.FieldInfo field in typeof(GeneratePaymentSession).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
			mPaymentSessionBankAccounts = other.mPaymentSessionBankAccounts.Select(a => new PaymentSessionBankAccount(a)).ToList();
			mPayments = other.mPayments.Select(p => new GeneratePayment(p)).ToList();
			mErrorlists = other.mErrorlists.Select(e => new GeneratePaymentErrorlist(e)).ToList();
			if (!duplicate)
				return;
			mOid = "";
			mPayments.Clear();
			mErrorlists.Clear();
			mFreeForPayment = mBacs = mRemittanceAdvice = mCheques = mBills = mPaymentsPosted = mIsDone = null;
			mCreator = Priravio.Instance().GetUserID().ToString();
			mCreationDate = DateTime.Now;
			mName = "";
		}

		/// <summary>The company's sessions of the run kind that meet the query (newest first).</summary>
		public static GeneratePaymentSessionCallback GetGeneratePaymentSessions(PaymentBaseFromTypeEnum formType, PaymentSessionQuery query)
		{
			List<GeneratePaymentSession> sessions = ObjectStore.GetAll<GeneratePaymentSession>(s => s.mFormType == formType && query.Matches(s));
			return new GeneratePaymentSessionCallback(sessions.OrderByDescending(s => s.mCreationDate));
		}

		public static GeneratePaymentSession GetGeneratePaymentSession(string oid)
		{
			return ObjectStore.Get<GeneratePaymentSession>(oid);
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public ObjectID GetOidCompany()
		{
			return new ObjectID(mOidCompany);
		}

		public void SetOidCompany(string oid)
		{
			mOidCompany = oid ?? "";
		}

		public PaymentCountryEnum GetPaymentCountry()
		{
			return mPaymentCountry;
		}

		public PaymentBaseFromTypeEnum GetFormType()
		{
			return mFormType;
		}

		/// <summary>The run kind: the code 0..6 of the form that created the session.</summary>
		public int GetPaymentBaseFromType()
		{
			return mPaymentBaseFromType;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public bool IsEqual(GeneratePaymentSession other)
		{
			return other != null && other.mOid == mOid;
		}

		public VDateTime GetLastChangedDate()
		{
			return new VDateTime(mLastChangedDate);
		}

		public VString GetCreator()
		{
			return new VString(mCreator);
		}

		public DateTime GetCreationDate()
		{
			return mCreationDate;
		}

		public int GetEntryLimit()
		{
			return mEntryLimit;
		}

		public void SetEntryLimit(int limit)
		{
			mEntryLimit = limit;
		}

		public bool IsCheckBalance()
		{
			return mCheckBalance;
		}

		public void SetCheckBalance(bool check)
		{
			mCheckBalance = check;
		}

		public ObjectID GetOidAdvisor()
		{
			return new ObjectID(mOidAdvisor);
		}

		public Advisor GetAdvisor()
		{
			return Advisor.GetAdvisor(mOidAdvisor);
		}

		public void SetAdvisor(Advisor advisor)
		{
			mOidAdvisor = advisor == null ? "" : advisor.ObjectID;
		}

		public bool HasCorrespondenceText()
		{
			return mCorrespondenceText != null;
		}

		public CorrespondenceText GetCorrespondenceText()
		{
			return CorrespondenceText.GetCorrespondenceText(mCorrespondenceText);
		}

		public void SetCorrespondenceText(CorrespondenceText text)
		{
			mCorrespondenceText = text == null ? null : text.ObjectID;
		}

		public void ClearCorrespondenceText()
		{
			mCorrespondenceText = null;
		}

		/// <summary>The document type whose sequence numbers the payments' references take.</summary>
		public bool HasSequenceNo()
		{
			return mOidSequenceNo != null;
		}

		public NomledgerWrapper.DocumentType GetSequenceNo()
		{
			return ObjectStore.Get<NomledgerWrapper.DocumentType>(mOidSequenceNo);
		}

		public void SetSequenceNo(NomledgerWrapper.DocumentType documentType)
		{
			mOidSequenceNo = documentType == null ? null : (string)documentType.GetObjectID();
		}

		public void ClearSequenceNo()
		{
			mOidSequenceNo = null;
		}

		public void ClearCurrency()
		{
			mOidCurrency = null;
		}

		public RemittanceTypeEnum GetDefaultSendType()
		{
			return mDefaultSendType;
		}

		public void SetDefaultSendType(RemittanceTypeEnum type)
		{
			mDefaultSendType = type;
		}

		public RoundPaymentAmountEnum GetRoundPaymentAmount()
		{
			return mRoundPaymentAmount;
		}

		public void SetRoundPaymentAmount(RoundPaymentAmountEnum round)
		{
			mRoundPaymentAmount = round;
		}

		public SplitPaymentTypeEnum GetSplitPaymentType()
		{
			return mSplitPaymentType;
		}

		public void SetSplitPaymentType(SplitPaymentTypeEnum type)
		{
			mSplitPaymentType = type;
		}

		public bool HasPersonalAccountSelection()
		{
			return mPersonalAccountSelection != null;
		}

		public PersonalAccountSelection GetPersonalAccountSelection()
		{
			return new PersonalAccountSelection(mPersonalAccountSelection ?? new PersonalAccountSelection());
		}

		public void SetPersonalAccountSelection(PersonalAccountSelection selection)
		{
			mPersonalAccountSelection = selection == null ? null : new PersonalAccountSelection(selection);
		}

		public bool HasOpenItemSelection()
		{
			return mOpenItemSelection != null;
		}

		public OpenItemSelection GetOpenItemSelection()
		{
			return new OpenItemSelection(mOpenItemSelection ?? new OpenItemSelection());
		}

		public void SetOpenItemSelection(OpenItemSelection selection)
		{
			mOpenItemSelection = selection == null ? null : new OpenItemSelection(selection);
		}

		/// <summary>The company bank accounts the run pays from (the list itself: the views edit it in place).</summary>
		public List<PaymentSessionBankAccount> GetPaymentSessionBankAccounts()
		{
			return mPaymentSessionBankAccounts;
		}

		public bool HasPaymentSessionBankAccount()
		{
			return mPaymentSessionBankAccounts.Count > 0;
		}

		/// <summary>The first (main) bank account of the session.</summary>
		public PaymentSessionBankAccount GetPaymentSessionBankAccount()
		{
			return mPaymentSessionBankAccounts.Count > 0 ? mPaymentSessionBankAccounts[0] : new PaymentSessionBankAccount();
		}

		public SortableBindingList<GeneratePaymentErrorlist> GetGeneratePaymentErrorlists()
		{
			return new SortableBindingList<GeneratePaymentErrorlist>(mErrorlists.Select(e => new GeneratePaymentErrorlist(e)).ToList());
		}

		/// <summary>Copies of the proposal's payments, each with its open items and errors, in sort order.</summary>
		public SortableBindingList<GeneratePayment> GetGeneratePayments()
		{
			return new SortableBindingList<GeneratePayment>(mPayments.OrderBy(p => p.SortNumber).Select(p => new GeneratePayment(p)).ToList());
		}

		internal List<GeneratePayment> Payments
		{
			get { return mPayments; }
		}

		internal List<GeneratePaymentErrorlist> Errorlists
		{
			get { return mErrorlists; }
		}

		/// <summary>True when a payment of the proposal is stopped (blocked).</summary>
		public bool GetBlockedPaymentsExist()
		{
			return mPayments.Any(p => p.Stop || p.GeneratePaymentOpenItems.Any(o => o.Stop));
		}

		public void Reload()
		{
			GeneratePaymentSession stored = ObjectStore.Get<GeneratePaymentSession>(mOid);
			if (stored != null)
				foreach (System.Reflection.FieldInfo field in typeof(GeneratePaymentSession).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
					field.SetValue(this, field.GetValue(stored));
		}

		/// <summary>
		/// Stores the session. A new session, a stored one not yet free for payment whose payments the user lets go
		/// (removePayments) or one without a proposal generates the proposal from the due open items; a stored free
		/// one keeps its payments (withBlocked: the stopped ones are released). With checkMaxTotal a bank account
		/// whose payments pass its maximum total refuses with Payment/514; without, those payments go to the next
		/// bank account or the error list. reassign gives the payments to the bank accounts again.
		/// </summary>
		public void Commit(CompanyShort company, bool removePayments, bool withBlocked, bool checkMaxTotal, bool reassign)
		{
			if (company != null && mOidCompany.Length == 0)
				mOidCompany = company.ObjectID;
			if (!HasFreeForPayment() || !mFreeForPayment.GetOK())
			{
				if (IsNew() || removePayments || mPayments.Count == 0)
					PaymentRunGenerator.Generate(this, company);
				else if (reassign)
					PaymentRunGenerator.AssignBankAccounts(this, mPayments.SelectMany(p => p.GeneratePaymentOpenItems).ToList());
			}
			else if (withBlocked)
			{
				foreach (GeneratePayment payment in mPayments)
				{
					payment.Stop = false;
					foreach (GeneratePaymentOpenItem item in payment.GeneratePaymentOpenItems)
						item.Stop = false;
				}
				if (reassign)
					PaymentRunGenerator.AssignBankAccounts(this, mPayments.SelectMany(p => p.GeneratePaymentOpenItems).ToList());
			}
			PaymentRunGenerator.CheckMaxTotals(this, checkMaxTotal);
			mLastChangedDate = DateTime.Now;
			ObjectStore.Commit(this);
		}

		/// <summary>
		/// Adds payments for the open items the user picked (paid from that bank account, caused by the personal
		/// account the user chose, if any): one payment per payee that has the bank data the run needs (else an error
		/// of the list); the session is stored.
		/// </summary>
		public SortableBindingList<GeneratePayment> AddGeneratePayment(SortableBindingList<GeneratePaymentOpenItem> openItems, string oidBankAccount, string causedBy)
		{
			List<GeneratePayment> added = PaymentRunGenerator.BuildPayments(this, openItems.Select(o => new GeneratePaymentOpenItem(o)).ToList(), oidBankAccount)
				.Where(p => PaymentRunGenerator.HasBankData(this, p)).ToList();
			foreach (GeneratePayment payment in added)
				payment.CausedBy = causedBy ?? "";
			mPayments.AddRange(added);
			ObjectStore.Commit(this);
			return new SortableBindingList<GeneratePayment>(added.Select(p => new GeneratePayment(p)).ToList());
		}

		/// <summary>Replaces the proposal's payments by the edited ones and stores the session.</summary>
		internal void SetPayments(IEnumerable<GeneratePayment> payments)
		{
			mPayments = payments.Select(p => new GeneratePayment(p)).ToList();
			mLastChangedDate = DateTime.Now;
			ObjectStore.Commit(this);
		}

		internal void Store()
		{
			mLastChangedDate = DateTime.Now;
			ObjectStore.Commit(this);
		}

		#region The selection fields (plain values)

		public bool GetAllInvoices()
		{
			return mAllInvoices;
		}

		public void SetAllInvoices(bool value)
		{
			mAllInvoices = value;
		}

		public bool GetConsiderSepaArea()
		{
			return mConsiderSepaArea;
		}

		public void SetConsiderSepaArea(bool value)
		{
			mConsiderSepaArea = value;
		}

		public bool GetCreditNotesdueImmediately()
		{
			return mCreditNotesdueImmediately;
		}

		public void SetCreditNotesdueImmediately(bool value)
		{
			mCreditNotesdueImmediately = value;
		}

		public bool GetForcedPayments()
		{
			return mForcedPayments;
		}

		public void SetForcedPayments(bool value)
		{
			mForcedPayments = value;
		}

		public bool GetGenerateSEPA()
		{
			return mGenerateSEPA;
		}

		public void SetGenerateSEPA(bool value)
		{
			mGenerateSEPA = value;
		}

		public bool GetIgnoreCorpAcc()
		{
			return mIgnoreCorpAcc;
		}

		public void SetIgnoreCorpAcc(bool value)
		{
			mIgnoreCorpAcc = value;
		}

		public bool GetIgnorePayments()
		{
			return mIgnorePayments;
		}

		public void SetIgnorePayments(bool value)
		{
			mIgnorePayments = value;
		}

		public bool GetInvoicesDueWithDiscount()
		{
			return mInvoicesDueWithDiscount;
		}

		public void SetInvoicesDueWithDiscount(bool value)
		{
			mInvoicesDueWithDiscount = value;
		}

		public bool GetInvoicesOverdue()
		{
			return mInvoicesOverdue;
		}

		public void SetInvoicesOverdue(bool value)
		{
			mInvoicesOverdue = value;
		}

		public bool GetIsDirectDebitAnticipated()
		{
			return mIsDirectDebitAnticipated;
		}

		public void SetIsDirectDebitAnticipated(bool value)
		{
			mIsDirectDebitAnticipated = value;
		}

		public bool GetPaymentPerOpenItem()
		{
			return mPaymentPerOpenItem;
		}

		public void SetPaymentPerOpenItem(bool value)
		{
			mPaymentPerOpenItem = value;
		}

		public bool GetPostDownPayments()
		{
			return mPostDownPayments;
		}

		public void SetPostDownPayments(bool value)
		{
			mPostDownPayments = value;
		}

		public bool GetSplitEcTransfer()
		{
			return mSplitEcTransfer;
		}

		public void SetSplitEcTransfer(bool value)
		{
			mSplitEcTransfer = value;
		}

		public bool GetUsedOpenItemStatus()
		{
			return mUsedOpenItemStatus;
		}

		public void SetUsedOpenItemStatus(bool value)
		{
			mUsedOpenItemStatus = value;
		}

		public bool GetWithSubAccounts()
		{
			return mWithSubAccounts;
		}

		public void SetWithSubAccounts(bool value)
		{
			mWithSubAccounts = value;
		}

		public bool GetPrintAll()
		{
			return mPrintAll;
		}

		public void SetPrintAll(ref bool value)
		{
			mPrintAll = value;
		}

		public bool GetPrintLetter()
		{
			return mPrintLetter;
		}

		public void SetPrintLetter(ref bool value)
		{
			mPrintLetter = value;
		}

		public bool GetSendEmail()
		{
			return mSendEmail;
		}

		public void SetSendEmail(ref bool value)
		{
			mSendEmail = value;
		}

		public bool GetSendEmailExtraPrint()
		{
			return mSendEmailExtraPrint;
		}

		public void SetSendEmailExtraPrint(ref bool value)
		{
			mSendEmailExtraPrint = value;
		}

		public bool GetSendFax()
		{
			return mSendFax;
		}

		public void SetSendFax(ref bool value)
		{
			mSendFax = value;
		}

		public bool GetSendFaxExtraPrint()
		{
			return mSendFaxExtraPrint;
		}

		public void SetSendFaxExtraPrint(ref bool value)
		{
			mSendFaxExtraPrint = value;
		}

		public bool GetSendToDeviatingAddress()
		{
			return mSendToDeviatingAddress;
		}

		public void SetSendToDeviatingAddress(ref bool value)
		{
			mSendToDeviatingAddress = value;
		}

		public VDate GetBaseDatePayment()
		{
			return new VDate(mBaseDatePayment);
		}

		public void SetBaseDatePayment(VDate value)
		{
			mBaseDatePayment = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetBaseDateSettlementDiscount()
		{
			return new VDate(mBaseDateSettlementDiscount);
		}

		public void SetBaseDateSettlementDiscount(VDate value)
		{
			mBaseDateSettlementDiscount = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetDueFromDate()
		{
			return new VDate(mDueFromDate);
		}

		public void SetDueFromDate(VDate value)
		{
			mDueFromDate = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetDueToDate()
		{
			return new VDate(mDueToDate);
		}

		public void SetDueToDate(VDate value)
		{
			mDueToDate = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetExecuteDate()
		{
			return new VDate(mExecuteDate);
		}

		public void SetExecuteDate(VDate value)
		{
			mExecuteDate = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetExecuteDateForDiscount()
		{
			return new VDate(mExecuteDateForDiscount);
		}

		public void SetExecuteDateForDiscount(VDate value)
		{
			mExecuteDateForDiscount = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetIssueDateReverseBill()
		{
			return new VDate(mIssueDateReverseBill);
		}

		public void SetIssueDateReverseBill(VDate value)
		{
			mIssueDateReverseBill = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetNextDatePayment()
		{
			return new VDate(mNextDatePayment);
		}

		public void SetNextDatePayment(VDate value)
		{
			mNextDatePayment = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetRemittanceAdviceDate()
		{
			return new VDate(mRemittanceAdviceDate);
		}

		public void SetRemittanceAdviceDate(VDate value)
		{
			mRemittanceAdviceDate = value == null ? new VDate("") : new VDate(value);
		}

		public VDate GetTransactionDate()
		{
			return new VDate(mTransactionDate);
		}

		public void SetTransactionDate(VDate value)
		{
			mTransactionDate = value == null ? new VDate("") : new VDate(value);
		}

		public bool HasMaximumAmountInvoice()
		{
			return mMaximumAmountInvoice != null;
		}

		public VFixed GetMaximumAmountInvoice()
		{
			return mMaximumAmountInvoice == null ? new VFixed() : new VFixed(mMaximumAmountInvoice);
		}

		public void SetMaximumAmountInvoice(VFixed value)
		{
			mMaximumAmountInvoice = value == null ? null : new VFixed(value);
		}

		public void ClearMaximumAmountInvoice()
		{
			mMaximumAmountInvoice = null;
		}

		public bool HasMaximumAmountPayment()
		{
			return mMaximumAmountPayment != null;
		}

		public VFixed GetMaximumAmountPayment()
		{
			return mMaximumAmountPayment == null ? new VFixed() : new VFixed(mMaximumAmountPayment);
		}

		public void SetMaximumAmountPayment(VFixed value)
		{
			mMaximumAmountPayment = value == null ? null : new VFixed(value);
		}

		public void ClearMaximumAmountPayment()
		{
			mMaximumAmountPayment = null;
		}

		public bool HasMinimumAmountInvoice()
		{
			return mMinimumAmountInvoice != null;
		}

		public VFixed GetMinimumAmountInvoice()
		{
			return mMinimumAmountInvoice == null ? new VFixed() : new VFixed(mMinimumAmountInvoice);
		}

		public void SetMinimumAmountInvoice(VFixed value)
		{
			mMinimumAmountInvoice = value == null ? null : new VFixed(value);
		}

		public void ClearMinimumAmountInvoice()
		{
			mMinimumAmountInvoice = null;
		}

		public bool HasMinimumAmountPayment()
		{
			return mMinimumAmountPayment != null;
		}

		public VFixed GetMinimumAmountPayment()
		{
			return mMinimumAmountPayment == null ? new VFixed() : new VFixed(mMinimumAmountPayment);
		}

		public void SetMinimumAmountPayment(VFixed value)
		{
			mMinimumAmountPayment = value == null ? null : new VFixed(value);
		}

		public void ClearMinimumAmountPayment()
		{
			mMinimumAmountPayment = null;
		}

		public bool HasShiftAmountForCheque()
		{
			return mShiftAmountForCheque != null;
		}

		public VFixed GetShiftAmountForCheque()
		{
			return mShiftAmountForCheque == null ? new VFixed() : new VFixed(mShiftAmountForCheque);
		}

		public void SetShiftAmountForCheque(VFixed value)
		{
			mShiftAmountForCheque = value == null ? null : new VFixed(value);
		}

		public void ClearShiftAmountForCheque()
		{
			mShiftAmountForCheque = null;
		}

		public VString GetName()
		{
			return new VString(mName);
		}

		public void SetName(VString value)
		{
			mName = (object)value == null ? "" : value.ToString();
		}

		public VString GetNote()
		{
			return new VString(mNote);
		}

		public void SetNote(VString value)
		{
			mNote = (object)value == null ? "" : value.ToString();
		}

		public VString GetPhoneAdvisor()
		{
			return new VString(mPhoneAdvisor);
		}

		public void SetPhoneAdvisor(VString value)
		{
			mPhoneAdvisor = (object)value == null ? "" : value.ToString();
		}

		public VString GetEmailAdvisor()
		{
			return new VString(mEmailAdvisor);
		}

		public void SetEmailAdvisor(VString value)
		{
			mEmailAdvisor = (object)value == null ? "" : value.ToString();
		}

		#endregion

		#region The bills step (the other workflow steps: see PaymentSessionWorkflow)

		public bool HasBills()
		{
			return mBills != null;
		}

		public Workflow GetBills()
		{
			return mBills == null ? new Workflow() : new Workflow(mBills);
		}

		public void SetBills(Workflow value)
		{
			mBills = mBills != null && value != null && mBills.GetOK() == value.GetOK() ? mBills : Workflow.Stamp(value);
		}

		public void ClearBills()
		{
			mBills = null;
		}

		#endregion

		public void Dispose()
		{
		}
	}
}
