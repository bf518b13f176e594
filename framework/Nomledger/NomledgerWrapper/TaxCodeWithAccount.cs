using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A tax code together with the account its tax goes to (the code's own tax account unless another is given).
	/// </summary>
	public class TaxCodeWithAccount : IDisposable
	{
		private TaxCode mTaxCode;
		private NominalLedgerItemShort mAccount;

		public TaxCodeWithAccount(TaxCode taxCode, NominalLedgerItemShort account)
		{
			mTaxCode = taxCode;
			mAccount = account;
		}

		public TaxCodeWithAccount(TaxCode taxCode)
			: this(taxCode, taxCode.GetTaxAccount())
		{
		}

		public TaxCode GetTaxCode()
		{
			return mTaxCode;
		}

		public NominalLedgerItemShort GetAccount()
		{
			return mAccount;
		}

		/// <summary>The text a list shows: tax code and account code.</summary>
		public override string ToString()
		{
			return mAccount == null ? (string)mTaxCode.GetCode() : mTaxCode.GetCode() + " / " + mAccount.GetCode();
		}

		public void Dispose()
		{
		}
	}
}
