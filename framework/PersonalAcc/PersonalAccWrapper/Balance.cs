using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The balance of a personal account in base currency (debit positive).
	/// </summary>
	public class Balance : IDisposable
	{
		private decimal mBalance;
		private bool mNew = true;

		public Balance()
		{
		}

		public Balance(decimal balance)
		{
			mBalance = balance;
			mNew = false;
		}

		public Balance(Balance other)
		{
			if (other == null)
				return;
			mBalance = other.mBalance;
			mNew = other.mNew;
		}

		public VFixed BalanceValue
		{
			get { return new VFixed(mBalance); }
		}

		/// <summary>True for a balance that was not reckoned (no account).</summary>
		public bool IsNew
		{
			get { return mNew; }
		}

		public void Dispose()
		{
		}
	}
}
