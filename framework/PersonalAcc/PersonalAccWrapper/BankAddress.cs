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
		private Bank mBank = new Bank();
		private string mDeviatingOwner = "";
		private string mCreditorIdentifier = "";
		private string mSepaMandate = "";
		private DateTime mSepaMandateDate = DateTime.MinValue;
		private bool mBasicDirectDebit = false;
		private bool mOneOffDirectDebit = false;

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

		public BankAddress()
		{
		}

		public BankAddress(BankAddress other)
		{
			RecordCopy.CopyFields(other, this);
			if (other != null)
				mBank = new Bank(other.mBank);
		}

		/// <summary>The bank accounts of a personal account.</summary>
		public static List<BankAddress> GetBankAddresses(ObjectID oidPersonalAccount)
		{
			string oid = oidPersonalAccount == null ? "" : oidPersonalAccount.ToString();
			return ObjectStore.GetAll<BankAddress>(b => b.mOidPersonalAccount == oid);
		}

		public static BankAddress GetBankAddress(string oid)
		{
			return string.IsNullOrEmpty(oid) ? null : ObjectStore.Get<BankAddress>(oid);
		}

		public bool IsNew()
		{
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
