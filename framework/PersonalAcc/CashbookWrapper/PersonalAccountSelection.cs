using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The personal accounts a payment run pays: a range of account codes (empty ends are open).
	/// </summary>
	public class PersonalAccountSelection : StoreRecord, IDisposable
	{
		private string mCodeFrom = "";
		private string mCodeTo = "";
		private bool mCorporateAccount;

		public PersonalAccountSelection()
		{
		}

		public PersonalAccountSelection(PersonalAccountSelection other)
		{
			Assign(other);
		}

		public void Assign(PersonalAccountSelection other)
		{
			mCodeFrom = other.mCodeFrom;
			mCodeTo = other.mCodeTo;
			mCorporateAccount = other.mCorporateAccount;
		}

		/// <summary>Whether the codes name corporate accounts (associations), whose members' open items are paid.</summary>
		public bool GetCorporateAccount()
		{
			return mCorporateAccount;
		}

		public void SetCorporateAccount(bool corporateAccount)
		{
			mCorporateAccount = corporateAccount;
		}

		public string GetCodeFrom()
		{
			return mCodeFrom;
		}

		public void SetCodeFrom(string value)
		{
			mCodeFrom = (value ?? "").Trim();
		}

		public string GetCodeTo()
		{
			return mCodeTo;
		}

		public void SetCodeTo(string value)
		{
			mCodeTo = (value ?? "").Trim();
		}

		/// <summary>True when the value lies in the range.</summary>
		public bool Contains(string value)
		{
			return (mCodeFrom.Length == 0 || string.CompareOrdinal(value, mCodeFrom) >= 0) && (mCodeTo.Length == 0 || string.CompareOrdinal(value, mCodeTo) <= 0);
		}

		public void Dispose()
		{
		}
	}
}
