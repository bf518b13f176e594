using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// What the first open item of a personal-account entry holds beyond the entry: its bank account.
	/// </summary>
	public class OpenItemData : StoreRecord, IDisposable
	{
		private BankAddress mBankAddress;

		public OpenItemData()
		{
		}

		public OpenItemData(OpenItemData other)
		{
			if (other != null && other.mBankAddress != null)
				mBankAddress = new BankAddress(other.mBankAddress);
		}

		public bool HasBankAddress
		{
			get { return mBankAddress != null; }
		}

		public BankAddress BankAddress
		{
			get { return mBankAddress; }
			set { mBankAddress = value == null ? null : new BankAddress(value); }
		}

		public void Dispose()
		{
		}
	}
}
