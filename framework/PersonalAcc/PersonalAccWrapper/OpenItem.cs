/*
 * Holds one open item as a store record. Its getters and setters pass dates, rates, lists and
 * addresses through each type's copy constructor instead of handing out the stored objects. The
 * financial year, term of payment, bank address and dunning grade are kept as oids and looked up
 * in the store on each call. Static methods load items by oid or by personal account, Create
 * builds a remainder item open in full, and Reduce moves the open amounts as allocations are made
 * or undone.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper.personalacc;

namespace PersonalAccWrapper
{
	/// <summary>
	/// An open item of a personal account: an invoice, credit note, payment or receipt not yet fully
	/// allocated. Amounts are signed (debit positive, credit negative); the foreign amounts are in the
	/// item's currency, the base amounts in the company's currency at the item's rate.
	/// </summary>
	public class OpenItem : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mOidPersonalAccount = "";
		private OpenItemTypeEnum mOpenItemType = OpenItemTypeEnum.INVOICE;
		private TransactionTypeEnum mTransactionType = TransactionTypeEnum.INVOICE;
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		private string mProcessId = "";
		private string mNote = "";
		private VDate mDocumentDate = new VDate();
		private VDate mDueDate = new VDate();
		private VDate mValueDate = new VDate();
		private VDate mTaxDate = new VDate();
		private VDate mTransactionDate = new VDate();
		private string mOidFinancialYear = "";
		private string mOidCurrency = "";
		private string mOidBaseCurrency = "";
		private ConversionRate mConversionRate = new ConversionRate();
		private decimal mForeignOriginalAmount;
		private decimal mForeignOpenAmount;
		private decimal mBaseOriginalAmount;
		private decimal mBaseOpenAmount;
		private decimal mForeignTaxAmount;
		private string mOidTermOfPayment = "";
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;
		private bool mForcedPayment;
		private VDate mWithholdToDate = new VDate("");
		private string mDetails = "";
		private string mOidBankAddress = "";
		private string mOidDunningGrade = "";
		private DunningStatusEnum mDunningStatus = DunningStatusEnum.NORMAL;
		private VDate mLastDunningDate = new VDate("");
		private CurrentStatus mCurrentStatus;
		private DeliveryAddress mDeliveryAddress;
		private PersonalAccountAddress mOneOffAddress;
		private DateTime mWithholdReminderToDate = DateTime.MinValue;
		private bool mHasCustomerSpecificData;
		private string mOidCostUnit = "";
		private List<string> mAnalysisCodes = new List<string>();

		public OpenItem()
		{
		}

		public OpenItem(OpenItem other)
		{
			RecordCopy.CopyFields(other, this);
			// After the field copy, the analysis codes get a list of their own, so adding a code
			// to the copy doesn't change the source.
			if (other != null)
				mAnalysisCodes = new List<string>(other.mAnalysisCodes);
		}

		/// <summary>The stored open item of that oid, or null.</summary>
		public static OpenItem GetOpenItem(ObjectID oid)
		{
			// A null or empty oid answers null without a store lookup.
			return oid == null || oid.IsEmpty() ? null : ObjectStore.Get<OpenItem>(oid.ToString());
		}

		/// <summary>The items of a personal account that are still open, oldest first.</summary>
		public static List<OpenItem> GetOpenItems(string oidPersonalAccount)
		{
			// Only items with a nonzero foreign open amount count as open; the base open amount
			// isn't tested.
			List<OpenItem> items = ObjectStore.GetAll<OpenItem>(o => o.mOidPersonalAccount == oidPersonalAccount && o.mForeignOpenAmount != 0m);
			// List.Sort isn't stable, so items with the same document date come in no fixed order.
			items.Sort((a, b) => a.mDocumentDate.CompareTo(b.mDocumentDate));
			return items;
		}

		/// <summary>A new open item of an account (a remainder): amounts open in full.</summary>
		public static OpenItem Create(PersonalAccountShort account, OpenItemTypeEnum type, VDate valueDate, string oidCurrency, string oidBaseCurrency,
			ConversionRate rate, decimal foreignAmount, decimal baseAmount)
		{
			OpenItem item = new OpenItem();
			item.mOidCompany = account.GetOidCompany();
			item.mOidPersonalAccount = account.GetObjectID();
			item.mOpenItemType = type;
			// All four dates take copies of the value date. Reference, sequence number, financial
			// year and term stay empty.
			item.mDocumentDate = new VDate(valueDate);
			item.mValueDate = new VDate(valueDate);
			item.mDueDate = new VDate(valueDate);
			item.mTransactionDate = new VDate(valueDate);
			item.mOidCurrency = oidCurrency ?? "";
			item.mOidBaseCurrency = oidBaseCurrency ?? "";
			item.mConversionRate = new ConversionRate(rate);
			// Original and open amounts start equal: Create with foreign 100 and base 90 gives an
			// item open at 100 and 90.
			item.mForeignOriginalAmount = item.mForeignOpenAmount = foreignAmount;
			item.mBaseOriginalAmount = item.mBaseOpenAmount = baseAmount;
			return item;
		}

		/// <summary>Takes an amount off what is open (a settlement, or its reversal with negative amounts).</summary>
		internal void Reduce(decimal foreignAmount, decimal baseAmount)
		{
			// Example: with 100 and 90 open, Reduce(40, 36) leaves 60 and 54, and Reduce(-40, -36)
			// restores them. For a credit item open at -50, a foreign amount of -20 leaves -30.
			mForeignOpenAmount -= foreignAmount;
			mBaseOpenAmount -= baseAmount;
		}

		public ObjectID GetObjectID() { return new ObjectID(mOid); }
		public string GetOidCompany() { return mOidCompany; }
		public string GetOidPersonalAccount() { return mOidPersonalAccount; }
		public OpenItemTypeEnum GetOpenItemType() { return mOpenItemType; }
		public TransactionTypeEnum GetTransactionType() { return mTransactionType; }
		public void SetTransactionType(TransactionTypeEnum value) { mTransactionType = value; }
		public VString GetReferenceNumber() { return new VString(mReferenceNumber); }
		/// <summary>
		/// A null value is stored as empty text, and the other string setters here do the same.
		/// </summary>
		public void SetReferenceNumber(VString value) { mReferenceNumber = value ?? ""; }
		public VString GetSequenceNumber() { return new VString(mSequenceNumber); }
		public void SetSequenceNumber(VString value) { mSequenceNumber = value ?? ""; }
		public VString GetProcessId() { return new VString(mProcessId); }
		public void SetProcessId(VString value) { mProcessId = value ?? ""; }
		public VString GetNote() { return new VString(mNote); }
		public void SetNote(VString value) { mNote = value ?? ""; }
		/// <summary>
		/// Dates are copied both on the way out and on the way in, so changing a returned or passed
		/// VDate doesn't change the item.
		/// </summary>
		public VDate GetDocumentDate() { return new VDate(mDocumentDate); }
		public void SetDocumentDate(VDate value) { mDocumentDate = new VDate(value); }
		public VDate GetDueDate() { return new VDate(mDueDate); }
		public void SetDueDate(VDate value) { mDueDate = new VDate(value); }
		public VDate GetValueDate() { return new VDate(mValueDate); }
		public void SetValueDate(VDate value) { mValueDate = new VDate(value); }
		public VDate GetTaxDate() { return new VDate(mTaxDate); }
		public void SetTaxDate(VDate value) { mTaxDate = new VDate(value); }
		public VDate GetTransactionDate() { return new VDate(mTransactionDate); }
		public void SetTransactionDate(VDate value) { mTransactionDate = new VDate(value); }
		public string GetOidCurrency() { return mOidCurrency; }
		public string GetOidBaseCurrency() { return mOidBaseCurrency; }
		public VCurrency GetCurrency() { return VCurrency.GetCurrency(mOidCurrency) ?? new VCurrency(); }
		public ConversionRate GetConversionRate() { return new ConversionRate(mConversionRate); }
		public VFixed GetForeignOriginalAmount() { return new VFixed(mForeignOriginalAmount); }
		public VFixed GetForeignOpenAmount() { return new VFixed(mForeignOpenAmount); }
		public VFixed GetBaseOriginalAmount() { return new VFixed(mBaseOriginalAmount); }
		public VFixed GetBaseOpenAmount() { return new VFixed(mBaseOpenAmount); }
		/// <summary>The VAT part of the original amount (the invoice's tax), in its currency and sign.</summary>
		public VFixed GetForeignTaxAmount() { return new VFixed(mForeignTaxAmount); }

		public FinancialYear GetFinancialYear()
		{
			FinancialYear year = ObjectStore.Get<FinancialYear>(mOidFinancialYear);
			// When no year is stored the result is a fresh FinancialYear, and a found one is
			// handed out as a copy.
			return year == null ? new FinancialYear() : new FinancialYear(year);
		}

		public void SetFinancialYear(FinancialYear year)
		{
			mOidFinancialYear = year == null ? "" : year.GetObjectID().ToString();
		}

		public VString GetFinancialYearCode()
		{
			FinancialYear year = ObjectStore.Get<FinancialYear>(mOidFinancialYear);
			return year == null ? new VString("") : year.GetCode();
		}

		/// <summary>
		/// Each call looks the term up by oid, so an oid whose term isn't in the store counts as no
		/// term, and GetTermOfPayment then answers null.
		/// </summary>
		public bool HasTermOfPayment() { return TermOfPayment.GetTermOfPayment(mOidTermOfPayment) != null; }
		public TermOfPayment GetTermOfPayment() { return TermOfPayment.GetTermOfPayment(mOidTermOfPayment); }
		public void SetTermOfPayment(TermOfPayment term) { mOidTermOfPayment = term == null ? "" : term.GetObjectID().ToString(); }
		public void ClearTermOfPayment() { mOidTermOfPayment = ""; }

		/// <summary>The discount percent the item's term grants when it is paid on that date (0: none).</summary>
		public decimal GetDiscountPercentAt(VDate paymentDate)
		{
			TermOfPayment term = GetTermOfPayment();
			if (term == null)
				return 0m;
			// The discount period runs from the value date, or from the document date when the
			// value date is empty. A null or empty payment date means today. Example: with an
			// empty value date, a document date on the 1st and payment on the 10th, the term is
			// asked for its percent from the 1st to the 10th.
			VDate from = mValueDate.IsEmpty() ? mDocumentDate : mValueDate;
			return term.GetPercentDiscount(from, paymentDate == null || paymentDate.IsEmpty() ? VDate.Today() : paymentDate).ToDecimal();
		}

		public PaymentTypeEnum GetPaymentType() { return mPaymentType; }
		public void SetPaymentType(PaymentTypeEnum type) { mPaymentType = type; }

		/// <summary>A supplier's data: the forced-payment mark (a payment run with "invoices with priority" pays the item even before it is due).</summary>
		public SupplierSpecificData GetSupplierSpecificData()
		{
			SupplierSpecificData data = new SupplierSpecificData();
			data.ForcedPayment = mForcedPayment;
			return data;
		}

		/// <summary>
		/// A null data object clears the forced-payment mark, which is the only part of it that is
		/// kept.
		/// </summary>
		public void SetSupplierSpecificData(SupplierSpecificData data) { mForcedPayment = data != null && data.ForcedPayment; }
		/// <summary>Payment of the item is withheld up to this date (empty: not withheld).</summary>
		public VDate GetWithholdToDate() { return new VDate(mWithholdToDate); }
		public void SetWithholdToDate(VDate date) { mWithholdToDate = new VDate(date); }
		/// <summary>The details for payment.</summary>
		public VString GetDetails() { return new VString(mDetails); }
		public void SetDetails(VString details) { mDetails = details ?? ""; }

		public bool HasBankAccount() { return BankAddress.GetBankAddress(mOidBankAddress) != null; }
		/// <summary>
		/// When no bank address is found the result is a fresh empty BankAddress, so use
		/// HasBankAccount to tell the two cases apart.
		/// </summary>
		public BankAddress GetBankAccount() { return BankAddress.GetBankAddress(mOidBankAddress) ?? new BankAddress(); }
		public void SetBankAccount(BankAddress bank) { mOidBankAddress = bank == null ? "" : bank.GetObjectID().ToString(); }

		/// <summary>The grade of the last reminder (0: none).</summary>
		public int GetDunningGrade()
		{
			DunningGrade grade = ObjectStore.Get<DunningGrade>(mOidDunningGrade);
			// When no grade is found the result is DunningGrade.NONE.
			return grade == null ? DunningGrade.NONE : grade.GetGrade();
		}

		public void SetDunningGrade(DunningGrade grade) { mOidDunningGrade = grade == null ? "" : grade.GetStoreOid(); }
		public void ClearDunningGrade() { mOidDunningGrade = ""; }
		public string GetOidDunningGrade() { return mOidDunningGrade; }
		public DunningStatusEnum GetDunningStatus() { return mDunningStatus; }
		public void SetDunningStatus(DunningStatusEnum status) { mDunningStatus = status; }
		public VDate GetLastDunningDate() { return new VDate(mLastDunningDate); }
		public void SetLastDunningDate(VDate date) { mLastDunningDate = new VDate(date); }

		public bool HasCurrentStatus() { return mCurrentStatus != null; }
		public CurrentStatus GetCurrentStatus() { return mCurrentStatus == null ? new CurrentStatus() : new CurrentStatus(mCurrentStatus); }
		/// <summary>
		/// The setter keeps a copy of the status, and null clears it. Delivery and one-off
		/// addresses below are stored the same way.
		/// </summary>
		public void SetCurrentStatus(CurrentStatus status) { mCurrentStatus = status == null ? null : new CurrentStatus(status); }
		public void ClearCurrentStatus() { mCurrentStatus = null; }

		public bool HasDeliveryAddress() { return mDeliveryAddress != null; }
		public DeliveryAddress GetDeliveryAddress() { return mDeliveryAddress == null ? new DeliveryAddress() : new DeliveryAddress(mDeliveryAddress); }
		public void SetDeliveryAddress(DeliveryAddress address) { mDeliveryAddress = address == null ? null : new DeliveryAddress(address); }
		public void ClearDeliveryAddress() { mDeliveryAddress = null; }

		public bool HasOneOffAddress() { return mOneOffAddress != null; }
		public PersonalAccountAddress GetOneOffAddress() { return new PersonalAccountAddress(mOneOffAddress); }
		public void SetOneOffAddress(PersonalAccountAddress address) { mOneOffAddress = address == null ? null : new PersonalAccountAddress(address); }
		public void ClearOneOffAddress() { mOneOffAddress = null; }

		public bool HasCustomerSpecificData() { return mHasCustomerSpecificData; }

		public CustomerSpecificData GetCustomerSpecificData()
		{
			CustomerSpecificData data = new CustomerSpecificData();
			data.WithholdReminderToDate = mWithholdReminderToDate;
			return data;
		}

		public void SetCustomerSpecificData(CustomerSpecificData data)
		{
			// The flag records whether data was set. GetCustomerSpecificData still returns an
			// object when it wasn't, holding DateTime.MinValue.
			mHasCustomerSpecificData = data != null;
			mWithholdReminderToDate = data == null ? DateTime.MinValue : data.WithholdReminderToDate;
		}

		public string GetCostUnitOid() { return mOidCostUnit; }
		public void SetCostUnitOid(string oid) { mOidCostUnit = oid ?? ""; }
		public List<string> GetAnalysisCodes() { return new List<string>(mAnalysisCodes); }
		/// <summary>
		/// Null stores an empty list, and a given list is copied.
		/// </summary>
		public void SetAnalysisCodes(List<string> codes) { mAnalysisCodes = codes == null ? new List<string>() : new List<string>(codes); }

		public void Dispose()
		{
		}
	}
}
