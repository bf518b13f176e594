/*
 * Represents one open item as a payment proposal settles it: the personal account and document
 * data copied from the open item, the open and settlement amounts, the discount, and the amount
 * paid. GetGeneratePaymentOpenItems asks PaymentRunGenerator for the items that can still be added
 * for a bank account, and cuts the list to maxHits. Amounts are decimal and are rounded to
 * mCurrencyDecimalPlaces in two places: the DiscountPercent setter and SetAmountOfPayment with
 * recalculate set. Because the discount amount is derived when the percent is set,
 * SettlementAmount and CurrencyDecimalPlaces must be set before DiscountPercent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// An open item (invoice or credit note of a customer or supplier) as a payment of a proposal settles it: its
	/// data from the open item, the settlement amount (the open amount), the discount, and the amount paid on it.
	/// </summary>
	public class GeneratePaymentOpenItem : StoreRecord, IDisposable
	{
		private int mIdentNumber;
		private short mSortNumber;
		private string mOidOpenItem = "";
		private string mOidPersonalAccount = "";
		private string mPersonalAccountCode = "";
		private string mPersonalAccountShortAddress = "";
		private string mPersonalAccountName = "";
		private string mPersonalAccountAddress = "";
		private string mPersonalAccountPostcode = "";
		private string mPersonalAccountTown = "";
		private string mPersonalAccountControlAccountCode = "";
		private string mPersonalAccountControlAccountShortName = "";
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		private string mProcessID = "";
		private DateTime mDocumentDate = DateTime.MinValue;
		private DateTime mValueDate = DateTime.MinValue;
		private DateTime mDueDate = DateTime.MinValue;
		private int mDueDays;
		private string mOidCurrency = "";
		private string mCurrencyCode = "";
		/// <summary>
		/// Defaults to 2. Both rounding sites use this value.
		/// </summary>
		private int mCurrencyDecimalPlaces = 2;
		private decimal mOriginalAmount;
		private decimal mOpenAmount;
		private decimal mSettlementAmount;
		private DateTime mDiscountDate = DateTime.MinValue;
		private decimal mDiscountPercent;
		private decimal mDiscountAmount;
		private decimal mAmountOfPayment;
		/// <summary>
		/// The rate starts at 1 until OriginalRate is set.
		/// </summary>
		private decimal mOriginalRate = 1;
		private string mNote = "";
		private string mCostUnitCode = "";
		private NomledgerWrapper.OpenItemTypeEnum mOpenItemType;
		private DateTime mWithholdToDate = DateTime.MinValue;
		private bool mStop;
		private bool mIsSplitPayment;
		private decimal mSplitPaymentVAT;
		private string mTaxNumber = "";
		private bool mBOChanged;
		private bool mHasError;
		public GeneratePaymentOpenItem()
		{
		}

		/// <summary>A copy of the other one (an empty one for null).</summary>
		public GeneratePaymentOpenItem(GeneratePaymentOpenItem other)
		{
			// A null source gives an item with only the field defaults, such as 2 decimal places
			// and a rate of 1, because the initializers run before this body.
			if (other == null)
				return;
			// Copies every non-public instance field reflection reports for this type, by value
			// for the decimals, dates and strings.
			foreach (System.Reflection.FieldInfo field in typeof(GeneratePaymentOpenItem).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
			// Sets the inherited store id from other as well, so the copy carries the same store
			// id.
			mOid = other.mOid;
		}

		/// <summary>
		/// The company's open items that can still be added to a payment of the session (those the filter
		/// names; none already in a payment of an open session), at most maxHits.
		/// </summary>
		public static GeneratePaymentOpenItemCallback GetGeneratePaymentOpenItems(GeneratePaymentOpenItemFilter filter, string oidBankAccount, uint maxHits)
		{
			List<GeneratePaymentOpenItem> items = PaymentRunGenerator.GetAddableOpenItems(filter, oidBankAccount);
			// A maxHits of 0 means no limit. For example, 120 addable items with maxHits 50 keep
			// the first 50, in the order GetAddableOpenItems returned them.
			if (maxHits > 0 && items.Count > maxHits)
				items = items.Take((int)maxHits).ToList();
			return new GeneratePaymentOpenItemCallback(items);
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		/// <summary>Sets the amount paid on the item; recalculate rounds it to the currency's decimal places.</summary>
		public void SetAmountOfPayment(decimal amount, GeneratePaymentSession session, bool recalculate)
		{
			// Math.Round on decimal rounds a midpoint to the even digit. With 2 places, 10.125
			// becomes 10.12 and 10.135 becomes 10.14. With recalculate false, the amount is stored
			// unrounded.
			mAmountOfPayment = recalculate ? Math.Round(amount, mCurrencyDecimalPlaces) : amount;
		}

		public int IdentNumber
		{
			get { return mIdentNumber; }
			set { mIdentNumber = value; }
		}

		public short SortNumber
		{
			get { return mSortNumber; }
			set { mSortNumber = value; }
		}

		public string OidOpenItem
		{
			get { return mOidOpenItem; }
			set { mOidOpenItem = value; }
		}

		public string OidPersonalAccount
		{
			get { return mOidPersonalAccount; }
			set { mOidPersonalAccount = value; }
		}

		public string PersonalAccountCode
		{
			get { return mPersonalAccountCode; }
			set { mPersonalAccountCode = value; }
		}

		public string PersonalAccountShortAddress
		{
			get { return mPersonalAccountShortAddress; }
			set { mPersonalAccountShortAddress = value; }
		}

		public string PersonalAccountName
		{
			get { return mPersonalAccountName; }
			set { mPersonalAccountName = value; }
		}

		public string PersonalAccountAddress
		{
			get { return mPersonalAccountAddress; }
			set { mPersonalAccountAddress = value; }
		}

		public string PersonalAccountPostcode
		{
			get { return mPersonalAccountPostcode; }
			set { mPersonalAccountPostcode = value; }
		}

		public string PersonalAccountTown
		{
			get { return mPersonalAccountTown; }
			set { mPersonalAccountTown = value; }
		}

		public string PersonalAccountControlAccountCode
		{
			get { return mPersonalAccountControlAccountCode; }
			set { mPersonalAccountControlAccountCode = value; }
		}

		public string PersonalAccountControlAccountShortName
		{
			get { return mPersonalAccountControlAccountShortName; }
			set { mPersonalAccountControlAccountShortName = value; }
		}

		public string ReferenceNumber
		{
			get { return mReferenceNumber; }
			set { mReferenceNumber = value; }
		}

		public string SequenceNumber
		{
			get { return mSequenceNumber; }
			set { mSequenceNumber = value; }
		}

		public string ProcessID
		{
			get { return mProcessID; }
			set { mProcessID = value; }
		}

		public DateTime DocumentDate
		{
			get { return mDocumentDate; }
			set { mDocumentDate = value; }
		}

		public DateTime ValueDate
		{
			get { return mValueDate; }
			set { mValueDate = value; }
		}

		public DateTime DueDate
		{
			get { return mDueDate; }
			set { mDueDate = value; }
		}

		public int DueDays
		{
			get { return mDueDays; }
			set { mDueDays = value; }
		}

		public string OidCurrency
		{
			get { return mOidCurrency; }
			set { mOidCurrency = value; }
		}

		public string CurrencyCode
		{
			get { return mCurrencyCode; }
			set { mCurrencyCode = value; }
		}

		public int CurrencyDecimalPlaces
		{
			get { return mCurrencyDecimalPlaces; }
			set { mCurrencyDecimalPlaces = value; }
		}

		public decimal OriginalAmount
		{
			get { return mOriginalAmount; }
			set { mOriginalAmount = value; }
		}

		public decimal OpenAmount
		{
			get { return mOpenAmount; }
			set { mOpenAmount = value; }
		}

		/// <summary>
		/// The base for the discount: the DiscountPercent setter multiplies it by the percent.
		/// Changing it afterwards does not update DiscountAmount.
		/// </summary>
		public decimal SettlementAmount
		{
			get { return mSettlementAmount; }
			set { mSettlementAmount = value; }
		}

		public DateTime DiscountDate
		{
			get { return mDiscountDate; }
			set { mDiscountDate = value; }
		}

		/// <summary>The discount percent; setting it computes the discount amount from the settlement amount.</summary>
		public decimal DiscountPercent
		{
			get { return mDiscountPercent; }
			set
			{
				mDiscountPercent = value;
				// The amount is derived only here, using the settlement amount and decimal places
				// at the moment of setting. For example, 3% of 250.00 gives 7.50, and 3.5% of
				// 123.45 gives 4.32075, which rounds to 4.32.
				mDiscountAmount = Math.Round(mSettlementAmount * value / 100m, mCurrencyDecimalPlaces);
			}
		}

		public decimal DiscountAmount
		{
			get { return mDiscountAmount; }
			// Setting the amount directly leaves DiscountPercent unchanged, so the two can
			// disagree afterwards.
			set { mDiscountAmount = value; }
		}

		public decimal AmountOfPayment
		{
			get { return mAmountOfPayment; }
			// This setter stores the value unrounded, the same as SetAmountOfPayment with
			// recalculate false.
			set { mAmountOfPayment = value; }
		}

		public decimal OriginalRate
		{
			get { return mOriginalRate; }
			set { mOriginalRate = value; }
		}

		public string Note
		{
			get { return mNote; }
			set { mNote = value; }
		}

		public string CostUnitCode
		{
			get { return mCostUnitCode; }
			set { mCostUnitCode = value; }
		}

		public NomledgerWrapper.OpenItemTypeEnum OpenItemType
		{
			get { return mOpenItemType; }
			set { mOpenItemType = value; }
		}

		public DateTime WithholdToDate
		{
			get { return mWithholdToDate; }
			set { mWithholdToDate = value; }
		}

		public bool Stop
		{
			get { return mStop; }
			set { mStop = value; }
		}

		public bool IsSplitPayment
		{
			get { return mIsSplitPayment; }
			set { mIsSplitPayment = value; }
		}

		public decimal SplitPaymentVAT
		{
			get { return mSplitPaymentVAT; }
			set { mSplitPaymentVAT = value; }
		}

		public string TaxNumber
		{
			get { return mTaxNumber; }
			set { mTaxNumber = value; }
		}

		public bool BOChanged
		{
			get { return mBOChanged; }
			set { mBOChanged = value; }
		}

		public bool HasError
		{
			get { return mHasError; }
			set { mHasError = value; }
		}
		/// <summary>
		/// Holds no resources, so Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
