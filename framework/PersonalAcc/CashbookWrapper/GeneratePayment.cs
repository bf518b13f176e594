/*
 * Holds one payment of a generated payment proposal, with the open items it settles and the error
 * entries raised for it, and stores an edited proposal back into its session. The copy constructor
 * duplicates every field and then gives the copy its own item and error lists, which CommitGP
 * relies on when it copies the payments it keeps. Recalculate derives Amount and BaseAmount from
 * the items that are not stopped, so it has to run again after items or rates change. CommitGP
 * renumbers, optionally reassigns bank accounts, posts, clears the change flags and then stores
 * the payments, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using VWE.Framework.Base.Data;

namespace CashbookWrapper
{
	/// <summary>
	/// One payment of a payment session's proposal: a payee (personal account) paid from one company bank account,
	/// holding the open items it settles, the payee's bank data, the amounts (in the payment's currency and, for a
	/// foreign payment, in the base currency at the rate), and the flags the user sets on it.
	/// </summary>
	public class GeneratePayment : StoreRecord, IDisposable
	{
		/// <summary>
		/// Stamped on every open item set through GeneratePaymentOpenItems; changing IdentNumber
		/// later does not renumber items already held. Together with the account code it also forms
		/// the SEPA end-to-end id.
		/// </summary>
		private int mIdentNumber;
		/// <summary>
		/// Position in the proposal; CommitGP rewrites it as 0, 1, 2, ... in the order of the
		/// payments it keeps.
		/// </summary>
		private short mSortNumber;
		private string mOidBankAccount = "";
		private string mBankAccountCode = "";
		private string mBankAccountShortName = "";
		private string mOidPersonalAccount = "";
		private string mPersonalAccountCode = "";
		private string mPersonalAccountAssociationName = "";
		private string mPersonalAccountAssociationCode = "";
		private string mPersonalAccountShortAddress = "";
		private string mPersonalAccountName = "";
		private string mPersonalAccountAddress = "";
		private string mPersonalAccountPostcode = "";
		private string mPersonalAccountPostOfficeBox = "";
		private string mPersonalAccountPostcodePostOfficeBox = "";
		private string mPersonalAccountTown = "";
		private string mPersonalAccountOidCountry = "";
		private string mPersonalAccountControlAccountCode = "";
		private string mPersonalAccountControlAccountShortName = "";
		private bool mIsOneOffAccount;
		/// <summary>
		/// While this is empty, HasForeignPayment is false whatever the rate is.
		/// </summary>
		private string mOidCurrency = "";
		private string mCurrencyCode = "";
		private decimal mAmount;
		/// <summary>
		/// Starts at 1; a rate of exactly 1 makes the payment count as not foreign, and Recalculate
		/// then uses Amount as BaseAmount.
		/// </summary>
		private decimal mRate = 1;
		/// <summary>
		/// When true, Recalculate divides item amounts by the rate instead of multiplying them.
		/// </summary>
		private bool mIsInversRate;
		/// <summary>
		/// When true, Recalculate converts each item at its own OriginalRate rather than at mRate.
		/// </summary>
		private bool mNegotiatedExchangeRate;
		private decimal mBaseAmount;
		private PaymentTypeEnum mTypeOfAdvice;
		private string mTypeOfAdviceDisplayString = "";
		private string mOidPersonalAccountBankAddress = "";
		private string mPersonalAccountBankAddressDisplayCode = "";
		private string mPostChequeAccount = "";
		private string mBankSortingCode = "";
		private string mBankAccountNumber = "";
		private string mSwift = "";
		private string mIban = "";
		private string mBankName = "";
		private string mMemberNumber = "";
		private string mEsrNumber = "";
		private string mSepaMandate = "";
		private DateTime mSepaMandateDate = DateTime.MinValue;
		private DateTime mSepaLastUsage = DateTime.MinValue;
		private bool mBasicDirectDebit;
		private bool mOneOffDirectDebit;
		private DateTime mValidUntil = DateTime.MinValue;
		private DateTime mDueDate = DateTime.MinValue;
		private string mBillNumber = "";
		private DateTime mExecuteDate = DateTime.MinValue;
		/// <summary>
		/// CommitGP posts only payments that have this flag, BOChanged set and IsPosted clear.
		/// </summary>
		private bool mToPost;
		/// <summary>
		/// A posted payment is not posted again by CommitGP.
		/// </summary>
		private bool mIsPosted;
		/// <summary>
		/// Read through both Stop and StopPayment.
		/// </summary>
		private bool mStop;
		/// <summary>
		/// CommitGP leaves payments with this flag out of everything it stores.
		/// </summary>
		private bool mRemovePayment;
		/// <summary>
		/// Cleared by CommitGP on the payment and on each of its items, but only after posting.
		/// </summary>
		private bool mBOChanged;
		private bool mIsSplitPayment;
		private bool mIsPersonalAccountSplitPayment;
		private decimal mSplitPaymentVAT;
		private string mTaxNumber = "";
		private bool mHasOpenItemStatusType;
		private int mOpenItemStatusType;
		private string mFactoringPersonalAccountCode = "";
		private string mFactoringPersonalAccountShortAddress = "";
		private string mNumberAtFactoringCompany = "";
		private string mNote = "";
		private string mCausedBy = "";
		/// <summary>
		/// The live list: OpenItems hands it out directly, the GeneratePaymentOpenItems getter
		/// wraps it and its setter replaces it.
		/// </summary>
		private List<GeneratePaymentOpenItem> mOpenItems = new List<GeneratePaymentOpenItem>();
		/// <summary>
		/// HasError is true whenever this list has any entry.
		/// </summary>
		private List<GeneratePaymentErrorlist> mErrorlists = new List<GeneratePaymentErrorlist>();

		public GeneratePayment()
		{
		}

		/// <summary>A copy of the other one (an empty one for null).</summary>
		public GeneratePayment(GeneratePayment other)
		{
			// A null source leaves the defaults of the field initialisers in place.
			if (other == null)
				return;
			// Copies every non-public instance field reflection returns for this type, including
			// both lists, which at this point are still the other payment's list objects.
			foreach (System.Reflection.FieldInfo field in typeof(GeneratePayment).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
			// The key is assigned on its own after the loop, so it is carried over whether or not
			// the field loop reached it.
			mOid = other.mOid;
			// Replaces the shared list with a new one of item copies, so editing the copy's items
			// does not touch the source payment.
			mOpenItems = other.mOpenItems.Select(o => new GeneratePaymentOpenItem(o)).ToList();
			mErrorlists = other.mErrorlists.Select(e => new GeneratePaymentErrorlist(e)).ToList();
		}

		/// <summary>The payment's key within its session.</summary>
		public string ObjectID
		{
			get { return mOid; }
		}

		/// <summary>
		/// Internal, so only this assembly assigns the key that ObjectID reads back.
		/// </summary>
		internal void SetObjectID(string oid)
		{
			mOid = oid;
		}

		/// <summary>True when the payment is in a currency other than the company's base currency.</summary>
		public bool HasForeignPayment
		{
			// Both a currency oid and a rate other than 1 are needed; a currency set at rate 1.00
			// counts as not foreign.
			get { return mOidCurrency.Length != 0 && mRate != 1m; }
		}

		/// <summary>The open items the payment settles (copies; set them back to change them). Items set here
		/// belong to this payment from then on: they take its ident number.</summary>
		public SortableBindingList<GeneratePaymentOpenItem> GeneratePaymentOpenItems
		{
			get { return new SortableBindingList<GeneratePaymentOpenItem>(mOpenItems); }
			set
			{
				// Null clears the items; otherwise ToList takes a new list, so later adds or
				// removes on the passed binding list are not seen here.
				mOpenItems = value == null ? new List<GeneratePaymentOpenItem>() : value.ToList();
				// Each item takes this payment's current ident number so it can be matched back to
				// this payment.
				foreach (GeneratePaymentOpenItem item in mOpenItems)
					item.IdentNumber = mIdentNumber;
			}
		}

		public int GeneratePaymentOpenItemsCount
		{
			get { return mOpenItems.Count; }
		}

		public SortableBindingList<GeneratePaymentErrorlist> GeneratePaymentErrorlists
		{
			get { return new SortableBindingList<GeneratePaymentErrorlist>(mErrorlists); }
			// Same null handling as the open item setter, without renumbering.
			set { mErrorlists = value == null ? new List<GeneratePaymentErrorlist>() : value.ToList(); }
		}

		public bool StopPayment
		{
			get { return mStop; }
		}

		public bool HasError
		{
			get { return mErrorlists.Count > 0; }
		}

		internal List<GeneratePaymentOpenItem> OpenItems
		{
			// Changes made through this list, such as CommitGP clearing item flags, change this
			// payment directly.
			get { return mOpenItems; }
		}

		/// <summary>
		/// Sums the amounts from the open items: Amount = sum of their payments; for a foreign payment the base
		/// amount at the payment's rate (or each item's original rate when the rate is negotiated), inverse rates
		/// dividing.
		/// </summary>
		public void Recalculate(VCurrency baseCurrency)
		{
			// Stopped items count for nothing; for example items of 100 and 50.005 give Amount
			// 150.005, which is not rounded here.
			mAmount = mOpenItems.Where(o => !o.Stop).Sum(o => o.AmountOfPayment);
			decimal baseAmount = 0;
			foreach (GeneratePaymentOpenItem item in mOpenItems.Where(o => !o.Stop))
			{
				// With a negotiated rate the payment's own rate is ignored for conversion and each
				// item's OriginalRate is used.
				decimal rate = mNegotiatedExchangeRate ? item.OriginalRate : mRate;
				// A zero rate contributes 0 rather than dividing by zero on an inverse rate.
				decimal amount = rate == 0 ? 0 : (mIsInversRate ? item.AmountOfPayment / rate : item.AmountOfPayment * rate);
				// Each item is rounded before adding, so the total can differ from rounding the
				// sum; without a base currency Math.Round keeps 2 places with halves to even.
				// Example: rate 1.1, not inverse, turns 100 and 50.005 into 110 and 55.0055,
				// rounded 55.01, giving a base amount of 165.01.
				baseAmount += baseCurrency == null ? Math.Round(amount, 2) : baseCurrency.RoundAmount(amount);
			}
			// For a payment that is not foreign the converted sum is dropped and BaseAmount equals
			// Amount, even when a negotiated rate gave items other rates.
			mBaseAmount = HasForeignPayment ? baseAmount : mAmount;
		}

		/// <summary>
		/// Stores the payments the user edited in the proposal (renumbered, their open items grouped under them by
		/// ident number) and posts the changed ones marked ToPost at the date in the financial year (the bills of
		/// codes 4 and 5 without changing the open items' status). Gives the stored payments back.
		/// </summary>
		public static SortableBindingList<GeneratePayment> CommitGP(GeneratePaymentSession session, SortableBindingList<GeneratePayment> payments, int openItemCount, NomledgerWrapper.FinancialYear financialYear, DateTime transactionDate, bool reassignBankAccounts)
		{
			// Works on the session instance ObjectStore holds when there is one, else on the
			// session passed in.
			GeneratePaymentSession stored = ObjectStore.Get<GeneratePaymentSession>(session.GetObjectID()) ?? session;
			// Payments marked RemovePayment are dropped and the rest copied, so the flag changes
			// below are made on copies and not on the caller's objects.
			List<GeneratePayment> kept = payments.Where(p => !p.RemovePayment).Select(p => new GeneratePayment(p)).ToList();
			for (int i = 0; i < kept.Count; i++)
				kept[i].SortNumber = (short)i;
			if (reassignBankAccounts)
			{
				// The stored session's list is replaced by the kept payments before assignment,
				// which receives the open items of all of them.
				stored.Payments.Clear();
				stored.Payments.AddRange(kept);
				PaymentRunGenerator.AssignBankAccounts(stored, kept.SelectMany(p => p.OpenItems).ToList());
				// Read back from the stored session so the posting and storing below work on the
				// payments as the assignment left them.
				kept = stored.Payments.ToList();
			}
			// Runs before the flags are cleared below; clearing first would leave nothing for this
			// filter to post.
			foreach (GeneratePayment payment in kept.Where(p => p.BOChanged && p.ToPost && !p.IsPosted))
				PaymentPosting.PostPayment(stored, payment, financialYear, transactionDate);
			foreach (GeneratePayment payment in kept)
			{
				// Clearing the flags on the payment and its items marks the stored state as
				// unchanged, so a later commit does not post them again unless edited.
				payment.BOChanged = false;
				foreach (GeneratePaymentOpenItem item in payment.OpenItems)
					item.BOChanged = false;
			}
			stored.SetPayments(kept);
			// Refreshes the caller's session so it reflects what was stored, which matters when
			// stored is the ObjectStore instance and not session itself.
			session.Reload();
			// Returns the payments as read back from the stored session, not the kept list.
			return stored.GetGeneratePayments();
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

		public string OidBankAccount
		{
			get { return mOidBankAccount; }
			set { mOidBankAccount = value; }
		}

		public string BankAccountCode
		{
			get { return mBankAccountCode; }
			set { mBankAccountCode = value; }
		}

		public string BankAccountShortName
		{
			get { return mBankAccountShortName; }
			set { mBankAccountShortName = value; }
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

		public string PersonalAccountAssociationName
		{
			get { return mPersonalAccountAssociationName; }
			set { mPersonalAccountAssociationName = value; }
		}

		public string PersonalAccountAssociationCode
		{
			get { return mPersonalAccountAssociationCode; }
			set { mPersonalAccountAssociationCode = value; }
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

		public string PersonalAccountPostOfficeBox
		{
			get { return mPersonalAccountPostOfficeBox; }
			set { mPersonalAccountPostOfficeBox = value; }
		}

		public string PersonalAccountPostcodePostOfficeBox
		{
			get { return mPersonalAccountPostcodePostOfficeBox; }
			set { mPersonalAccountPostcodePostOfficeBox = value; }
		}

		public string PersonalAccountTown
		{
			get { return mPersonalAccountTown; }
			set { mPersonalAccountTown = value; }
		}

		public string PersonalAccountOidCountry
		{
			get { return mPersonalAccountOidCountry; }
			set { mPersonalAccountOidCountry = value; }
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

		public bool IsOneOffAccount
		{
			get { return mIsOneOffAccount; }
			set { mIsOneOffAccount = value; }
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

		public decimal Amount
		{
			get { return mAmount; }
			set { mAmount = value; }
		}

		public decimal Rate
		{
			get { return mRate; }
			set { mRate = value; }
		}

		public bool IsInversRate
		{
			get { return mIsInversRate; }
			set { mIsInversRate = value; }
		}

		public bool NegotiatedExchangeRate
		{
			get { return mNegotiatedExchangeRate; }
			set { mNegotiatedExchangeRate = value; }
		}

		public decimal BaseAmount
		{
			get { return mBaseAmount; }
			set { mBaseAmount = value; }
		}

		public PaymentTypeEnum TypeOfAdvice
		{
			get { return mTypeOfAdvice; }
			set { mTypeOfAdvice = value; }
		}

		public string TypeOfAdviceDisplayString
		{
			get { return mTypeOfAdviceDisplayString; }
			set { mTypeOfAdviceDisplayString = value; }
		}

		public string OidPersonalAccountBankAddress
		{
			get { return mOidPersonalAccountBankAddress; }
			set { mOidPersonalAccountBankAddress = value; }
		}

		public string PersonalAccountBankAddressDisplayCode
		{
			get { return mPersonalAccountBankAddressDisplayCode; }
			set { mPersonalAccountBankAddressDisplayCode = value; }
		}

		public string PostChequeAccount
		{
			get { return mPostChequeAccount; }
			set { mPostChequeAccount = value; }
		}

		public string BankSortingCode
		{
			get { return mBankSortingCode; }
			set { mBankSortingCode = value; }
		}

		public string BankAccountNumber
		{
			get { return mBankAccountNumber; }
			set { mBankAccountNumber = value; }
		}

		public string Swift
		{
			get { return mSwift; }
			set { mSwift = value; }
		}

		public string Iban
		{
			get { return mIban; }
			set { mIban = value; }
		}

		public string BankName
		{
			get { return mBankName; }
			set { mBankName = value; }
		}

		public string MemberNumber
		{
			get { return mMemberNumber; }
			set { mMemberNumber = value; }
		}

		public string EsrNumber
		{
			get { return mEsrNumber; }
			set { mEsrNumber = value; }
		}

		public string SepaMandate
		{
			get { return mSepaMandate; }
			set { mSepaMandate = value; }
		}

		public DateTime SepaMandateDate
		{
			get { return mSepaMandateDate; }
			set { mSepaMandateDate = value; }
		}

		public DateTime SepaLastUsage
		{
			get { return mSepaLastUsage; }
			set { mSepaLastUsage = value; }
		}

		public bool BasicDirectDebit
		{
			get { return mBasicDirectDebit; }
			set { mBasicDirectDebit = value; }
		}

		public bool OneOffDirectDebit
		{
			get { return mOneOffDirectDebit; }
			set { mOneOffDirectDebit = value; }
		}

		public DateTime ValidUntil
		{
			get { return mValidUntil; }
			set { mValidUntil = value; }
		}

		public DateTime DueDate
		{
			get { return mDueDate; }
			set { mDueDate = value; }
		}

		public string BillNumber
		{
			get { return mBillNumber; }
			set { mBillNumber = value; }
		}

		public DateTime ExecuteDate
		{
			get { return mExecuteDate; }
			set { mExecuteDate = value; }
		}

		public bool ToPost
		{
			get { return mToPost; }
			set { mToPost = value; }
		}

		public bool IsPosted
		{
			get { return mIsPosted; }
			set { mIsPosted = value; }
		}

		public bool Stop
		{
			get { return mStop; }
			set { mStop = value; }
		}

		public bool RemovePayment
		{
			get { return mRemovePayment; }
			set { mRemovePayment = value; }
		}

		public bool BOChanged
		{
			get { return mBOChanged; }
			set { mBOChanged = value; }
		}

		public bool IsSplitPayment
		{
			get { return mIsSplitPayment; }
			set { mIsSplitPayment = value; }
		}

		public bool IsPersonalAccountSplitPayment
		{
			get { return mIsPersonalAccountSplitPayment; }
			set { mIsPersonalAccountSplitPayment = value; }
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

		public bool HasOpenItemStatusType
		{
			get { return mHasOpenItemStatusType; }
			set { mHasOpenItemStatusType = value; }
		}

		public int OpenItemStatusType
		{
			get { return mOpenItemStatusType; }
			set { mOpenItemStatusType = value; }
		}

		public string FactoringPersonalAccountCode
		{
			get { return mFactoringPersonalAccountCode; }
			set { mFactoringPersonalAccountCode = value; }
		}

		public string FactoringPersonalAccountShortAddress
		{
			get { return mFactoringPersonalAccountShortAddress; }
			set { mFactoringPersonalAccountShortAddress = value; }
		}

		public string NumberAtFactoringCompany
		{
			get { return mNumberAtFactoringCompany; }
			set { mNumberAtFactoringCompany = value; }
		}

		public string Note
		{
			get { return mNote; }
			set { mNote = value; }
		}

		public string CausedBy
		{
			get { return mCausedBy; }
			set { mCausedBy = value; }
		}
		/// <summary>
		/// Holds nothing to release.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
