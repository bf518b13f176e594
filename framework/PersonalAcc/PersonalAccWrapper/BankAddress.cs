/*
 * Holds one bank account of a personal account, with its own Bank object, direct-debit mandate
 * data and country-specific payee numbers. Instances are found in the ObjectStore by their
 * personal account's oid or by their own oid. The copy constructor duplicates the nested bank as
 * well.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A bank account of a personal account, with its bank and direct-debit mandate.
	/// </summary>
	public class BankAddress : StoreRecord, IDisposable
	{
		private string mOidPersonalAccount = "";
		private BankAccountTypeEnum mAccountType = BankAccountTypeEnum.bankaccount;
		private string mAccountNumber = "";
		private string mPostChequeAccountNumber = "";
		/// <summary>
		/// Every address starts with its own empty Bank, so BankOfBankAddress isn't null unless it
		/// is set to null.
		/// </summary>
		private Bank mBank = new Bank();
		private string mDeviatingOwner = "";
		private string mCreditorIdentifier = "";
		private string mSepaMandate = "";
		private DateTime mSepaMandateDate = DateTime.MinValue;
		private bool mBasicDirectDebit = false;
		private bool mOneOffDirectDebit = false;
		private DateTime mSepaLastUsage = DateTime.MinValue;
		private DateTime mValidUntil = DateTime.MinValue;
		private string mMemberNumber = "";
		private string mESRNumber = "";

		public BankAccountTypeEnum AccountType
		{
			get { return mAccountType; }
			set { mAccountType = value; }
		}

		public string AccountNumber
		{
			get { return mAccountNumber; }
			set { mAccountNumber = value; }
		}

		public string PostChequeAccountNumber
		{
			get { return mPostChequeAccountNumber; }
			set { mPostChequeAccountNumber = value; }
		}

		public Bank BankOfBankAddress
		{
			get { return mBank; }
			set { mBank = value; }
		}

		public string DeviatingOwner
		{
			get { return mDeviatingOwner; }
			set { mDeviatingOwner = value; }
		}

		public string CreditorIdentifier
		{
			get { return mCreditorIdentifier; }
			set { mCreditorIdentifier = value; }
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

		/// <summary>When the SEPA mandate was last used (for a direct debit).</summary>
		public DateTime SepaLastUsage
		{
			get { return mSepaLastUsage; }
			set { mSepaLastUsage = value; }
		}

		/// <summary>The last day the bank address may be used.</summary>
		public DateTime ValidUntil
		{
			get { return mValidUntil; }
			set { mValidUntil = value; }
		}

		/// <summary>The payee's member number at the bank (Latvia).</summary>
		public string MemberNumber
		{
			get { return mMemberNumber; }
			set { mMemberNumber = value; }
		}

		/// <summary>The payee's ESR participant number (Switzerland).</summary>
		public string ESRNumber
		{
			get { return mESRNumber; }
			set { mESRNumber = value; }
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public BankAddress()
		{
		}

		public BankAddress(BankAddress other)
		{
			RecordCopy.CopyFields(other, this);
			// After the field copy, this address gets a Bank of its own from Bank's copy
			// constructor, so editing the copy's bank leaves the source's bank alone. With a null
			// source this step is skipped and the default empty bank stays.
			if (other != null)
				mBank = new Bank(other.mBank);
		}

		/// <summary>The bank accounts of a personal account.</summary>
		public static List<BankAddress> GetBankAddresses(ObjectID oidPersonalAccount)
		{
			// A null oid matches the addresses whose personal-account oid is empty.
			string oid = oidPersonalAccount == null ? "" : oidPersonalAccount.ToString();
			return ObjectStore.GetAll<BankAddress>(b => b.mOidPersonalAccount == oid);
		}

		public static BankAddress GetBankAddress(string oid)
		{
			// A null or empty oid answers null without a store lookup.
			return string.IsNullOrEmpty(oid) ? null : ObjectStore.Get<BankAddress>(oid);
		}

		public bool IsNew()
		{
			// True until the record has been stored.
			return !IsStored();
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public void Dispose()
		{
		}
	}
}
