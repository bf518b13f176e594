/*
 * Holds one hand-entered advance payment as plain fields, with no rules beyond the null handling
 * in its setters. Text is stored as string and exposed as VString. Each VString getter builds a
 * new VString from the stored string, and each VString setter stores "" for null. The static
 * constructor registers the message texts for the "Payment" check numbers once, before the type is
 * first used. The copy constructor duplicates an instance field by field through reflection and
 * then gives the copy its own amount object.
 */
using System;
using BaseWrapper;
using FrameworkWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// A payment of an advance-payment session, entered by hand: paid to a personal account or to a nominal
	/// account, with no open items behind it; the payee's address and bank data, the amount in the session bank
	/// account's currency, the document date and the reference and sequence numbers.
	/// </summary>
	public class AdvancePayment : StoreRecord, IDisposable
	{
		/// <summary>
		/// The payee is identified by this id or by mOidNominalAccount. An empty string means none,
		/// and HasPersonalAccount and HasNominalAccount test exactly that.
		/// </summary>
		private string mOidPersonalAccount = "";
		private string mOidNominalAccount = "";
		private bool mIsCustomer;
		private string mPersonalAccountCode = "";
		private string mPersonalAccountShortAddress = "";
		private string mNominalAccountCode = "";
		private string mNominalAccountShortname = "";
		private string mPersonalAccountName = "";
		private string mPersonalAccountAddress = "";
		private string mPersonalAccountPostcode = "";
		private string mPersonalAccountRegion = "";
		private string mPersonalAccountTown = "";
		private string mPersonalAccountOidCountry = "";
		private DateTime mDocumentDate = DateTime.MinValue;
		private string mOidDocumentType = "";
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		private string mProcessId = "";
		/// <summary>
		/// GetAmount and SetAmount each wrap the amount in a new VFixed, so a caller's VFixed is
		/// never the object held here.
		/// </summary>
		private VFixed mAmount = new VFixed();
		private string mOidCurrency = "";
		private string mCurrencyCode = "";
		private int mCurrencyDecimalPlaces;
		private string mNote = "";
		private string mPaymentNote = "";
		/// <summary>
		/// A new payment starts out as TOA_Payment until SetTypeOfAdvice changes it.
		/// </summary>
		private PaymentTypeEnum mTypeOfAdvice = PaymentTypeEnum.TOA_Payment;
		private string mBankName = "";
		private string mBankSortingCode = "";
		private string mBankAccountNumber = "";
		private string mIban = "";
		private string mSwift = "";
		private string mPostChequeAccount = "";
		private string mDeviatingOwner = "";
		private bool mIsPosted;

		/// <summary>The texts of the checks the advance-payment page makes (Payment/*).</summary>
		static AdvancePayment()
		{
			// The texts are keyed by the category "Payment" and a number. Because the static
			// constructor registers them, they exist before any AdvancePayment is built.
			VExceptionMgr.SetText("Payment", 10004, "Please enter the document date.");
			VExceptionMgr.SetText("Payment", 10005, "The amount must be greater than zero.");
			VExceptionMgr.SetText("Payment", 10007, "Please enter the name of the payee.");
			VExceptionMgr.SetText("Payment", 10008, "Please enter the town of the payee.");
			VExceptionMgr.SetText("Payment", 10012, "Please choose the country of the payee.");
		}

		public AdvancePayment()
		{
		}

		public AdvancePayment(AdvancePayment other)
		{
			// Copies the value of every non-public instance field that reflection reports for this
			// type. Strings, bools, ints, enums and DateTime values need nothing more to be
			// independent in the copy.
			foreach (System.Reflection.FieldInfo field in typeof(AdvancePayment).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
			// Reflection copied only the reference to other's VFixed, so the copy gets a new
			// VFixed here; without it, both payments would share one amount object.
			mAmount = new VFixed(other.mAmount);
		}

		/// <summary>True until the payment has been stored with its session.</summary>
		public bool IsNew()
		{
			return !IsStored();
		}

		/// <summary>
		/// Writes the inherited store id directly. Only code in the same assembly can call it.
		/// </summary>
		internal void SetStored(string oid)
		{
			mOid = oid;
		}

		public bool HasPersonalAccount()
		{
			// Only the length is checked, so any non-empty id counts as an account. The
			// plain-string setters store what they are given unchanged, unlike the VString
			// setters.
			return mOidPersonalAccount.Length != 0;
		}

		public bool HasNominalAccount()
		{
			return mOidNominalAccount.Length != 0;
		}

		public string GetOidPersonalAccount()
		{
			return mOidPersonalAccount;
		}

		public void SetOidPersonalAccount(string value)
		{
			mOidPersonalAccount = value;
		}

		public string GetOidNominalAccount()
		{
			return mOidNominalAccount;
		}

		public void SetOidNominalAccount(string value)
		{
			mOidNominalAccount = value;
		}

		public bool GetIsCustomer()
		{
			return mIsCustomer;
		}

		public void SetIsCustomer(bool value)
		{
			mIsCustomer = value;
		}

		public VString GetPersonalAccountCode()
		{
			// A new VString is built on every call, so changing the returned value does not alter
			// the stored code.
			return new VString(mPersonalAccountCode);
		}

		public void SetPersonalAccountCode(VString value)
		{
			// Casting to object makes this a plain reference test for null, whatever equality
			// operators VString defines. Null is stored as "".
			mPersonalAccountCode = (object)value == null ? "" : value.ToString();
		}

		public VString GetPersonalAccountShortAddress()
		{
			return new VString(mPersonalAccountShortAddress);
		}

		public void SetPersonalAccountShortAddress(VString value)
		{
			mPersonalAccountShortAddress = (object)value == null ? "" : value.ToString();
		}

		public VString GetNominalAccountCode()
		{
			return new VString(mNominalAccountCode);
		}

		public void SetNominalAccountCode(VString value)
		{
			mNominalAccountCode = (object)value == null ? "" : value.ToString();
		}

		public VString GetNominalAccountShortname()
		{
			return new VString(mNominalAccountShortname);
		}

		public void SetNominalAccountShortname(VString value)
		{
			mNominalAccountShortname = (object)value == null ? "" : value.ToString();
		}

		public string GetPersonalAccountName()
		{
			return mPersonalAccountName;
		}

		public void SetPersonalAccountName(string value)
		{
			mPersonalAccountName = value;
		}

		public string GetPersonalAccountAddress()
		{
			return mPersonalAccountAddress;
		}

		public void SetPersonalAccountAddress(string value)
		{
			mPersonalAccountAddress = value;
		}

		public string GetPersonalAccountPostcode()
		{
			return mPersonalAccountPostcode;
		}

		public void SetPersonalAccountPostcode(string value)
		{
			mPersonalAccountPostcode = value;
		}

		public string GetPersonalAccountRegion()
		{
			return mPersonalAccountRegion;
		}

		public void SetPersonalAccountRegion(string value)
		{
			mPersonalAccountRegion = value;
		}

		public string GetPersonalAccountTown()
		{
			return mPersonalAccountTown;
		}

		public void SetPersonalAccountTown(string value)
		{
			mPersonalAccountTown = value;
		}

		public string GetPersonalAccountOidCountry()
		{
			return mPersonalAccountOidCountry;
		}

		public void SetPersonalAccountOidCountry(string value)
		{
			mPersonalAccountOidCountry = value;
		}

		/// <summary>
		/// The date starts as DateTime.MinValue and keeps that value until SetDocumentDate is
		/// called.
		/// </summary>
		public DateTime GetDocumentDate()
		{
			return mDocumentDate;
		}

		public void SetDocumentDate(DateTime value)
		{
			mDocumentDate = value;
		}

		public string GetOidDocumentType()
		{
			return mOidDocumentType;
		}

		public void SetOidDocumentType(string value)
		{
			mOidDocumentType = value;
		}

		public VString GetReferenceNumber()
		{
			return new VString(mReferenceNumber);
		}

		public void SetReferenceNumber(VString value)
		{
			mReferenceNumber = (object)value == null ? "" : value.ToString();
		}

		public VString GetSequenceNumber()
		{
			return new VString(mSequenceNumber);
		}

		public void SetSequenceNumber(VString value)
		{
			mSequenceNumber = (object)value == null ? "" : value.ToString();
		}

		public VString GetProcessId()
		{
			return new VString(mProcessId);
		}

		public void SetProcessId(VString value)
		{
			mProcessId = (object)value == null ? "" : value.ToString();
		}

		public VFixed GetAmount()
		{
			return new VFixed(mAmount);
		}

		public void SetAmount(VFixed value)
		{
			// A null amount is stored as a new VFixed(), so mAmount is never null.
			mAmount = new VFixed(value ?? new VFixed());
		}

		public string GetOidCurrency()
		{
			return mOidCurrency;
		}

		public void SetOidCurrency(string value)
		{
			mOidCurrency = value;
		}

		public string GetCurrencyCode()
		{
			return mCurrencyCode;
		}

		public void SetCurrencyCode(string value)
		{
			mCurrencyCode = value;
		}

		/// <summary>
		/// Holds whatever SetCurrencyDecimalPlaces was given. Nothing in this class rounds mAmount
		/// with it.
		/// </summary>
		public int GetCurrencyDecimalPlaces()
		{
			return mCurrencyDecimalPlaces;
		}

		public void SetCurrencyDecimalPlaces(int value)
		{
			mCurrencyDecimalPlaces = value;
		}

		public VString GetNote()
		{
			return new VString(mNote);
		}

		public void SetNote(VString value)
		{
			mNote = (object)value == null ? "" : value.ToString();
		}

		public VString GetPaymentNote()
		{
			return new VString(mPaymentNote);
		}

		public void SetPaymentNote(VString value)
		{
			mPaymentNote = (object)value == null ? "" : value.ToString();
		}

		public PaymentTypeEnum GetTypeOfAdvice()
		{
			return mTypeOfAdvice;
		}

		public void SetTypeOfAdvice(PaymentTypeEnum value)
		{
			mTypeOfAdvice = value;
		}

		public VString GetBankName()
		{
			return new VString(mBankName);
		}

		public void SetBankName(VString value)
		{
			mBankName = (object)value == null ? "" : value.ToString();
		}

		public VString GetBankSortingCode()
		{
			return new VString(mBankSortingCode);
		}

		public void SetBankSortingCode(VString value)
		{
			mBankSortingCode = (object)value == null ? "" : value.ToString();
		}

		public VString GetBankAccountNumber()
		{
			return new VString(mBankAccountNumber);
		}

		public void SetBankAccountNumber(VString value)
		{
			mBankAccountNumber = (object)value == null ? "" : value.ToString();
		}

		public VString GetIban()
		{
			return new VString(mIban);
		}

		public void SetIban(VString value)
		{
			mIban = (object)value == null ? "" : value.ToString();
		}

		public VString GetSwift()
		{
			return new VString(mSwift);
		}

		public void SetSwift(VString value)
		{
			mSwift = (object)value == null ? "" : value.ToString();
		}

		public VString GetPostChequeAccount()
		{
			return new VString(mPostChequeAccount);
		}

		public void SetPostChequeAccount(VString value)
		{
			mPostChequeAccount = (object)value == null ? "" : value.ToString();
		}

		public VString GetDeviatingOwner()
		{
			return new VString(mDeviatingOwner);
		}

		public void SetDeviatingOwner(VString value)
		{
			mDeviatingOwner = (object)value == null ? "" : value.ToString();
		}

		public bool GetIsPosted()
		{
			return mIsPosted;
		}

		public void SetIsPosted(bool value)
		{
			mIsPosted = value;
		}
		/// <summary>
		/// Holds no resources, so Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
