using System;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A search in the bank directory: the start of the bank code number and the ISO code of the banks' country
	/// (which the search dialog may leave the user free to change).
	/// </summary>
	public class BankInstitutionFilter : IDisposable
	{
		private string mBankCodeNumber = "";
		private string mIsoCountry = "";
		private bool mDisableIsoCountry;

		public void SetBankCodeNumber(VString number)
		{
			mBankCodeNumber = (object)number == null ? "" : number.ToString().Trim();
		}

		public string GetBankCodeNumber()
		{
			return mBankCodeNumber;
		}

		public void SetIsoCountry(VString isoCode)
		{
			mIsoCountry = (object)isoCode == null ? "" : isoCode.ToString().Trim();
		}

		public string GetIsoCountry()
		{
			return mIsoCountry;
		}

		public void SetDisableIsoCountry(bool disable)
		{
			mDisableIsoCountry = disable;
		}

		public bool GetDisableIsoCountry()
		{
			return mDisableIsoCountry;
		}

		public bool Matches(BankInstitution bank)
		{
			if (!bank.BankCodeNumber.StartsWith(mBankCodeNumber, StringComparison.OrdinalIgnoreCase))
				return false;
			if (mIsoCountry.Length == 0)
				return true;
			Country country = Country.GetCountry(bank.OidCountry);
			return country != null && country.ISOCode == mIsoCountry;
		}

		public void Dispose()
		{
		}
	}
}
