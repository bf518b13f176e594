using System;
using BaseWrapper;
using NomledgerWrapper;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// The confirmation of an invoice tax line whose tax code needs one: either the date the tax treatment
	/// was confirmed, or a replacement tax code (needing no confirmation) with its tax account.
	/// </summary>
	public class TaxConfirmation : StoreRecord, IDisposable
	{
		private string mOidTaxCode = "";
		private string mOidAccount = "";
		private DateTime mDate = DateTime.MinValue;

		public TaxConfirmation()
		{
		}

		public TaxConfirmation(TaxConfirmation other)
		{
			mOidTaxCode = other.mOidTaxCode;
			mOidAccount = other.mOidAccount;
			mDate = other.mDate;
		}

		public bool HasTaxCode
		{
			get { return mOidTaxCode.Length != 0; }
		}

		/// <summary>The replacement tax code.</summary>
		public TaxCodeShort TaxCode
		{
			get { return NomledgerWrapper.TaxCode.GetTaxCode(mOidTaxCode).GetTaxCodeShort(); }
			set { mOidTaxCode = value == null ? "" : (string)value.GetObjectID(); }
		}

		public void ClearTaxCode()
		{
			mOidTaxCode = "";
		}

		public bool HasAccount
		{
			get { return mOidAccount.Length != 0; }
		}

		/// <summary>The tax account of the replacement tax code.</summary>
		public NominalLedgerItemShort Account
		{
			get { return ObjectStore.Get<NominalLedgerItemShort>(mOidAccount); }
			set { mOidAccount = value == null ? "" : (string)value.GetObjectID(); }
		}

		public void ClearAccount()
		{
			mOidAccount = "";
		}

		/// <summary>The confirmation date; DateTime.MinValue while the tax treatment is not confirmed.</summary>
		public DateTime Date
		{
			get { return mDate; }
			set { mDate = value; }
		}

		/// <summary>True when the line is confirmed by a date.</summary>
		public bool IsConfirmed()
		{
			return mDate != DateTime.MinValue;
		}

		/// <summary>True when the confirmation holds neither a date nor a replacement code or account.</summary>
		public bool IsEmpty()
		{
			return !IsConfirmed() && !HasTaxCode && !HasAccount;
		}

		public void Dispose()
		{
		}
	}
}
