using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// An open item as it takes part in an allocation: a copy of the open item's data (kept inline in the
	/// allocation's record) and what this allocation settles of it. Amounts carry the open item's sign (a debit
	/// is positive, a credit negative); settlement and discount have the sign of the open amount, and the
	/// residue is open - settlement - discount. Foreign amounts are in the item's original currency, base
	/// amounts in the company's currency, converted at the allocation's rate (mConversionRate); the gain or
	/// loss is what the settled foreign amount was worth at the original rate less what it is worth now.
	/// </summary>
	public class InvoiceAllocationOpenItem : StoreRecord, IDisposable
	{
		private string mOidOpenItem = "";
		private string mOidPersonalAccount = "";
		private string mPersonalAccountCode = "";
		private string mPersonalAccountShortAddress = "";
		private string mOidControlAccount = "";
		private string mControlAccountCode = "";
		private string mControlAccountShortName = "";
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;
		private bool mCustomer;
		private bool mNegotiatedExchangeRate;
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
		private string mFinancialYearCode = "";
		private int mDunningGrade;
		private short mSortNo;
		private bool mInCorpAcc;
		private string mOidOriginalCurrency = "";
		private string mOidBaseCurrency = "";
		private ConversionRate mOriginalRate = new ConversionRate();
		private ConversionRate mConversionRate = new ConversionRate();
		private decimal mForeignOriginalAmount;
		private decimal mForeignOpenAmount;
		private decimal mBaseOriginalAmount;
		private decimal mBaseOpenAmount;
		private decimal mForeignSettlementAmount;
		private decimal mBaseSettlementAmount;
		private decimal mForeignDiscountAmount;
		private decimal mBaseDiscountAmount;
		private bool mHasDiscount;
		private decimal mPercentDiscount;
		/// <summary>The discount percent the item's term of payment grants at the allocation date (0: none).</summary>
		private decimal mTermDiscountPercent;
		private PersonalAccountAdjustmentTransaction mAdjustment;
		private RemainderOpenItem mRemainderOpenItem;

		public InvoiceAllocationOpenItem()
		{
		}

		public InvoiceAllocationOpenItem(InvoiceAllocationOpenItem other)
		{
			Assign(other);
		}

		/// <summary>The item for an open item, nothing settled yet, at the open item's own rate.</summary>
		public InvoiceAllocationOpenItem(OpenItem openItem, PersonalAccountShort account, VDate allocationDate)
		{
			mOidOpenItem = openItem.GetObjectID();
			mOidPersonalAccount = account.GetObjectID();
			mPersonalAccountCode = account.GetCode();
			mPersonalAccountShortAddress = account.GetShortAddress();
			mOidControlAccount = account.GetOidControlAccount();
			mControlAccountCode = account.GetControlAccountCode();
			mControlAccountShortName = account.GetControlAccountShortName();
			mPaymentType = account.GetPaymentType();
			mCustomer = account.IsCustomer();
			mNegotiatedExchangeRate = account.IsNegotiatedExchangeRate();
			mOpenItemType = openItem.GetOpenItemType();
			mTransactionType = openItem.GetTransactionType();
			mReferenceNumber = openItem.GetReferenceNumber();
			mSequenceNumber = openItem.GetSequenceNumber();
			mProcessId = openItem.GetProcessId();
			mNote = openItem.GetNote();
			mDocumentDate = openItem.GetDocumentDate();
			mDueDate = openItem.GetDueDate();
			mValueDate = openItem.GetValueDate();
			mTaxDate = openItem.GetTaxDate();
			mTransactionDate = openItem.GetTransactionDate();
			mFinancialYearCode = openItem.GetFinancialYearCode();
			mDunningGrade = openItem.GetDunningGrade();
			mOidOriginalCurrency = openItem.GetOidCurrency();
			mOidBaseCurrency = openItem.GetOidBaseCurrency();
			mOriginalRate = new ConversionRate(openItem.GetConversionRate());
			mConversionRate = new ConversionRate(openItem.GetConversionRate());
			mForeignOriginalAmount = openItem.GetForeignOriginalAmount().ToDecimal();
			mForeignOpenAmount = openItem.GetForeignOpenAmount().ToDecimal();
			mBaseOriginalAmount = openItem.GetBaseOriginalAmount().ToDecimal();
			mBaseOpenAmount = openItem.GetBaseOpenAmount().ToDecimal();
			mTermDiscountPercent = openItem.GetDiscountPercentAt(allocationDate);
		}

		public void Assign(InvoiceAllocationOpenItem other)
		{
			if (other == null)
				return;
			RecordCopy.CopyFields(other, this);
			mOriginalRate = new ConversionRate(other.mOriginalRate);
			mConversionRate = new ConversionRate(other.mConversionRate);
			mAdjustment = other.mAdjustment == null ? null : new PersonalAccountAdjustmentTransaction(other.mAdjustment);
			mRemainderOpenItem = other.mRemainderOpenItem == null ? null : new RemainderOpenItem(other.mRemainderOpenItem);
		}

		/// <summary>Forgets what this allocation settles of the item.</summary>
		public void ResetBo()
		{
			mForeignSettlementAmount = mBaseSettlementAmount = 0m;
			mForeignDiscountAmount = mBaseDiscountAmount = 0m;
			mHasDiscount = false;
			mPercentDiscount = 0m;
			mAdjustment = null;
			mRemainderOpenItem = null;
		}

		public bool IsNew()
		{
			return mOidOpenItem.Length == 0;
		}

		/// <summary>An item is stored with its allocation (InvoiceAllocation.Commit), never on its own.</summary>
		public void Commit()
		{
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOidOpenItem);
		}

		/// <summary>The oid of the posting the open item comes from (the open item itself here).</summary>
		public string GetOidPersonalAccountEntry()
		{
			return mOidOpenItem;
		}

		// ---- amounts ----

		public VFixed GetForeignOriginalAmount() { return new VFixed(mForeignOriginalAmount); }
		public void SetForeignOriginalAmount(VFixed amount) { mForeignOriginalAmount = (decimal)amount; }
		public VFixed GetForeignOpenAmount() { return new VFixed(mForeignOpenAmount); }
		public void SetForeignOpenAmount(VFixed amount) { mForeignOpenAmount = (decimal)amount; }
		public VFixed GetBaseOriginalAmount() { return new VFixed(mBaseOriginalAmount); }
		public void SetBaseOriginalAmount(VFixed amount) { mBaseOriginalAmount = (decimal)amount; }
		public VFixed GetBaseOpenAmount() { return new VFixed(mBaseOpenAmount); }
		public void SetBaseOpenAmount(VFixed amount) { mBaseOpenAmount = (decimal)amount; }
		public VFixed GetForeignSettlementAmount() { return new VFixed(mForeignSettlementAmount); }
		public VFixed GetBaseSettlementAmount() { return new VFixed(mBaseSettlementAmount); }
		public VFixed GetForeignDiscountAmount() { return new VFixed(mForeignDiscountAmount); }
		public VFixed GetBaseDiscountAmount() { return new VFixed(mBaseDiscountAmount); }
		public bool HasForeignDiscountAmount() { return mHasDiscount && mForeignDiscountAmount != 0m; }
		public bool HasBaseDiscountAmount() { return mHasDiscount && mBaseDiscountAmount != 0m; }

		/// <summary>Sets the settled foreign amount; with recalc the discount follows from the term of payment.</summary>
		public void SetForeignSettlementAmount(VFixed amount, bool recalc)
		{
			mForeignSettlementAmount = (decimal)amount;
			mBaseSettlementAmount = ToBase(mForeignSettlementAmount);
			if (recalc)
				SetDiscount(GetDiscountForSettlement((decimal)amount));
		}

		/// <summary>Sets the settled base amount; the foreign amount follows at the allocation's rate.</summary>
		public void SetBaseSettlementAmount(VFixed amount)
		{
			mBaseSettlementAmount = (decimal)amount;
			mForeignSettlementAmount = IsBaseCurrencyItem() ? mBaseSettlementAmount : GetOriginalCurrency().RoundAmount(mConversionRate.ToForeign(mBaseSettlementAmount));
		}

		/// <summary>Sets both settled amounts (a payment/receipt that settles what the other items add up to).</summary>
		public void SetBaseSettlementAmount(VFixed baseAmount, VFixed foreignAmount, bool fullSettled)
		{
			mBaseSettlementAmount = (decimal)baseAmount;
			mForeignSettlementAmount = (decimal)foreignAmount;
		}

		public void SetForeignDiscountAmount(VFixed amount, bool recalc)
		{
			SetDiscount((decimal)amount);
			if (recalc)
			{
				decimal gross = mForeignSettlementAmount + mForeignDiscountAmount;
				mPercentDiscount = gross == 0m ? 0m : Math.Round(Math.Abs(mForeignDiscountAmount * 100m / gross), 4);
			}
		}

		public void SetBaseDiscountAmount(VFixed amount)
		{
			mBaseDiscountAmount = (decimal)amount;
			mHasDiscount = mBaseDiscountAmount != 0m || mForeignDiscountAmount != 0m;
		}

		/// <summary>The discount the term of payment grants when an amount is paid in full (amount x p / 100).</summary>
		public VFixed GetDiscountForAmount(VFixed amount)
		{
			if (mTermDiscountPercent <= 0m || amount == null)
				return new VFixed(0m);
			return new VFixed(GetOriginalCurrency().RoundAmount(amount.ToDecimal() * mTermDiscountPercent / 100m));
		}

		/// <summary>The discount the term grants on a settled (net) amount: settlement x p / (100 - p), no more
		/// than what stays open after the settlement.</summary>
		private decimal GetDiscountForSettlement(decimal settlement)
		{
			if (mTermDiscountPercent <= 0m || mTermDiscountPercent >= 100m || settlement == 0m)
				return 0m;
			decimal discount = GetOriginalCurrency().RoundAmount(settlement * mTermDiscountPercent / (100m - mTermDiscountPercent));
			decimal rest = mForeignOpenAmount - settlement;
			if (Math.Sign(rest) != Math.Sign(settlement))
				rest = 0m;
			if (Math.Abs(discount) > Math.Abs(rest))
				discount = rest;
			return discount;
		}

		/// <summary>The discount percent the item's term grants at the allocation date (0: none).</summary>
		public VFixed GetTermDiscountPercent()
		{
			return new VFixed(mTermDiscountPercent);
		}

		/// <summary>Whether the item has a discount percent: its term's or one the user set.</summary>
		public bool HasDiscountPercent()
		{
			return mTermDiscountPercent != 0m || mPercentDiscount != 0m;
		}

		public VFixed GetPercentDiscountForDisplay()
		{
			return new VFixed(mPercentDiscount);
		}

		/// <summary>Sets the discount percent; with recalc the discount amount follows (of the open amount
		/// when the item is settled fully, which it stays, the settlement giving way to the discount; else of what
		/// the settlement is the rest of).</summary>
		public void SetPercentDiscountForDisplay(VFixed percent, bool recalc)
		{
			mPercentDiscount = Math.Min(100m, Math.Abs((decimal)percent));
			if (!recalc)
				return;
			decimal discount;
			bool settledInFull = IsOk();
			if (settledInFull || mForeignSettlementAmount == 0m)
				discount = mForeignOpenAmount * mPercentDiscount / 100m;
			else
				discount = mPercentDiscount >= 100m ? mForeignSettlementAmount : mForeignSettlementAmount * mPercentDiscount / (100m - mPercentDiscount);
			SetDiscount(GetOriginalCurrency().RoundAmount(discount));
			if (settledInFull)
				SetForeignSettlementAmount(new VFixed(mForeignOpenAmount - mForeignDiscountAmount), false);
		}

		private void SetDiscount(decimal foreignDiscount)
		{
			mForeignDiscountAmount = foreignDiscount;
			mBaseDiscountAmount = ToBase(foreignDiscount);
			mHasDiscount = foreignDiscount != 0m;
			if (!mHasDiscount)
				mPercentDiscount = 0m;
			else if (mTermDiscountPercent != 0m && mPercentDiscount == 0m)
				mPercentDiscount = mTermDiscountPercent;
		}

		public VFixed GetForeignResidue()
		{
			return new VFixed(mForeignOpenAmount - mForeignSettlementAmount - mForeignDiscountAmount);
		}

		/// <summary>What stays open in base currency: the settled and discounted foreign amount leaves at the
		/// original rate.</summary>
		public VFixed GetBaseResidue()
		{
			if (mForeignSettlementAmount + mForeignDiscountAmount == mForeignOpenAmount)
				return new VFixed(0m);
			return new VFixed(mBaseOpenAmount - ToBaseAtOriginalRate(mForeignSettlementAmount + mForeignDiscountAmount));
		}

		/// <summary>The settled foreign amount at the original rate less its value at the allocation's rate.</summary>
		public VFixed GetGainLossAmount()
		{
			decimal settled = mForeignSettlementAmount + mForeignDiscountAmount;
			decimal atOriginal = settled == mForeignOpenAmount ? mBaseOpenAmount : ToBaseAtOriginalRate(settled);
			return new VFixed(atOriginal - (mBaseSettlementAmount + mBaseDiscountAmount));
		}

		public bool HasGainLossAmount()
		{
			return GetGainLossAmount().ToDecimal() != 0m;
		}

		/// <summary>True when the item is settled fully (settlement and discount make up the open amount).</summary>
		public bool IsOk()
		{
			return mForeignOpenAmount != 0m && mForeignSettlementAmount + mForeignDiscountAmount == mForeignOpenAmount;
		}

		public bool IsDebit()
		{
			return mBaseOriginalAmount > 0m || (mBaseOriginalAmount == 0m && mForeignOriginalAmount > 0m);
		}

		/// <summary>A payment or receipt allocated as an item (it returns money instead of paying an invoice).</summary>
		public bool IsAllocatedPayment()
		{
			return mOpenItemType == OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE || mOpenItemType == OpenItemTypeEnum.PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE
				|| mOpenItemType == OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_CREDIT_NOTE_OPEN_ITEM_TYPE;
		}

		/// <summary>The amount an allocated payment returns, in its original currency: what is open of it.</summary>
		public VFixed GetReturnPaymentAmount()
		{
			return new VFixed(mForeignOpenAmount);
		}

		// ---- rates and currency ----

		public ConversionRate GetConversionRate() { return new ConversionRate(mConversionRate); }
		public bool HasConversionRate() { return !IsBaseCurrencyItem(); }
		public ConversionRate GetOriginalRate() { return new ConversionRate(mOriginalRate); }
		public void SetOriginalRate(ConversionRate rate) { mOriginalRate = new ConversionRate(rate); }

		/// <summary>Sets the allocation's rate; the base settlement and discount follow.</summary>
		public void SetConversionRate(ConversionRate rate)
		{
			mConversionRate = new ConversionRate(rate);
			mBaseSettlementAmount = ToBase(mForeignSettlementAmount);
			mBaseDiscountAmount = ToBase(mForeignDiscountAmount);
		}

		public VCurrency GetOriginalCurrency()
		{
			return VCurrency.GetCurrency(mOidOriginalCurrency) ?? new VCurrency();
		}

		public void SetOriginalCurrency(VCurrency currency)
		{
			mOidOriginalCurrency = currency == null ? "" : currency.ObjectID ?? "";
		}

		public VString GetOriginalCurrencyCode()
		{
			return new VString(GetOriginalCurrency().Code);
		}

		public int GetOriginalCurrencyDecimalPlaces()
		{
			return GetOriginalCurrency().DecimalPlaces;
		}

		public VCurrency GetBaseCurrency()
		{
			return VCurrency.GetCurrency(mOidBaseCurrency) ?? new VCurrency();
		}

		public void SetBaseCurrency(VCurrency currency)
		{
			mOidBaseCurrency = currency == null ? "" : currency.ObjectID ?? "";
		}

		public bool IsNegotiatedExchangeRate() { return mNegotiatedExchangeRate; }
		public void SetIsNegotiatedExchangeRate(bool negotiated) { mNegotiatedExchangeRate = negotiated; }

		private bool IsBaseCurrencyItem()
		{
			return mOidOriginalCurrency.Length == 0 || mOidOriginalCurrency == mOidBaseCurrency;
		}

		private decimal ToBase(decimal foreign)
		{
			return IsBaseCurrencyItem() ? foreign : GetBaseCurrency().RoundAmount(mConversionRate.ToBase(foreign));
		}

		private decimal ToBaseAtOriginalRate(decimal foreign)
		{
			return IsBaseCurrencyItem() ? foreign : GetBaseCurrency().RoundAmount(mOriginalRate.ToBase(foreign));
		}

		// ---- links ----

		public bool HasAdjustment() { return mAdjustment != null; }
		public PersonalAccountAdjustmentTransaction GetAdjustment() { return mAdjustment; }
		public void SetAdjustment(PersonalAccountAdjustmentTransaction adjustment) { mAdjustment = adjustment == null ? null : new PersonalAccountAdjustmentTransaction(adjustment); }
		public void ClearAdjustment() { mAdjustment = null; }
		public bool HasRemainderOpenItem() { return mRemainderOpenItem != null; }
		public RemainderOpenItem GetRemainderOpenItem() { return mRemainderOpenItem; }
		public void SetRemainderOpenItem(RemainderOpenItem remainder) { mRemainderOpenItem = remainder == null ? null : new RemainderOpenItem(remainder); }
		public void ClearRemainderOpenItem() { mRemainderOpenItem = null; }

		/// <summary>The tax codes a write-off of the residue may use: those of the item's invoice, else the
		/// ledger's codes for the item's side (output tax for customers, input tax for suppliers).</summary>
		public List<TaxCodeWithAccount> GetResidueAdjustmentTaxCodes(ObjectID oidLedger, bool isPaymentOrReceipt)
		{
			return TaxCode.GetTaxCodes(oidLedger, !mCustomer, mDocumentDate).ConvertAll(t => new TaxCodeWithAccount(t));
		}

		// ---- header ----

		public VString GetReferenceNumber() { return new VString(mReferenceNumber); }
		public void SetReferenceNumber(VString value) { mReferenceNumber = value ?? ""; }
		public VString GetSequenceNumber() { return new VString(mSequenceNumber); }
		public void SetSequenceNumber(VString value) { mSequenceNumber = value ?? ""; }
		public VString GetProcessId() { return new VString(mProcessId); }
		public void SetProcessId(VString value) { mProcessId = value ?? ""; }
		public VString GetNote() { return new VString(mNote); }
		public void SetNote(VString value) { mNote = value ?? ""; }
		public VDate GetDocumentDate() { return new VDate(mDocumentDate); }
		public void SetDocumentDate(VDate value) { mDocumentDate = new VDate(value); }
		public VDate GetDueDate() { return new VDate(mDueDate); }
		public void SetDueDate(VDate value) { mDueDate = new VDate(value); }
		public VDate GetValueDate() { return new VDate(mValueDate); }
		public VDate GetTaxDate() { return new VDate(mTaxDate); }
		public void SetTaxDate(VDate value) { mTaxDate = new VDate(value); }
		public VDate GetTransactionDate() { return new VDate(mTransactionDate); }
		public VString GetFinancialYearCode() { return new VString(mFinancialYearCode); }
		public int GetDunningGrade() { return mDunningGrade; }
		public short GetSortNo() { return mSortNo; }
		public void SetSortNo(short sortNo) { mSortNo = sortNo; }
		public bool IsInCorpAcc() { return mInCorpAcc; }
		public OpenItemTypeEnum GetOpenItemType() { return mOpenItemType; }
		public void SetOpenItemType(OpenItemTypeEnum type) { mOpenItemType = type; }
		public TransactionTypeEnum GetTransactionType() { return mTransactionType; }

		/// <summary>Days since the due date (0 while not yet due).</summary>
		public int GetDaysOverdue()
		{
			if (mDueDate.IsEmpty())
				return 0;
			int days = (int)(DateTime.Today - mDueDate.ToDateTime()).TotalDays;
			return days > 0 ? days : 0;
		}

		public bool HasPostalAddress()
		{
			return GetPostalAddress() != null;
		}

		/// <summary>The postal address of the item's account.</summary>
		public PostalAddress GetPostalAddress()
		{
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(mOidPersonalAccount);
			return account == null ? null : account.GetPostalAddress();
		}

		// ---- account ----

		public string GetOidPersonalAccount() { return mOidPersonalAccount; }
		public void SetOidPersonalAccount(string oid) { mOidPersonalAccount = oid ?? ""; }
		public VString GetPersonalAccountCode() { return new VString(mPersonalAccountCode); }
		public void SetPersonalAccountCode(VString code) { mPersonalAccountCode = code ?? ""; }
		public VString GetPersonalAccountShortAddress() { return new VString(mPersonalAccountShortAddress); }
		public void SetPersonalAccountShortAddress(VString value) { mPersonalAccountShortAddress = value ?? ""; }
		public VString GetPersonalAccountName() { return new VString(mPersonalAccountShortAddress); }
		public string GetOidPersonalAccountControlAccount() { return mOidControlAccount; }
		public void SetOidPersonalAccountControlAccount(string oid) { mOidControlAccount = oid ?? ""; }
		public VString GetPersonalAccountControlAccountCode() { return new VString(mControlAccountCode); }
		public void SetPersonalAccountControlAccountCode(VString code) { mControlAccountCode = code ?? ""; }
		public VString GetPersonalAccountControlAccountShortName() { return new VString(mControlAccountShortName); }
		public void SetPersonalAccountControlAccountShortName(VString name) { mControlAccountShortName = name ?? ""; }
		public PaymentTypeEnum GetPersonalAccountPaymentType() { return mPaymentType; }
		public void SetPersonalAccountPaymentType(PaymentTypeEnum type) { mPaymentType = type; }
		public bool IsCustomer() { return mCustomer; }
		public void SetCustomer(bool customer) { mCustomer = customer; }

		/// <summary>The oid of the open item.</summary>
		internal string GetOidOpenItem() { return mOidOpenItem; }

		public void Dispose()
		{
		}
	}
}
