using System;

namespace BaseWrapper
{
	/// <summary>
	/// The installed licence and the edition of the program. No licence is installed, so every licence and
	/// edition check answers no.
	/// </summary>
	public class LicenseAndISWInfo
	{
		private static LicenseAndISWInfo mInstance;

		private LicenseAndISWInfo()
		{
		}

		public static LicenseAndISWInfo GetLicenseAndISWInfo()
		{
			if (mInstance == null)
				mInstance = new LicenseAndISWInfo();
			return mInstance;
		}

		/// <summary>True if the licence holds the module; no licence is installed.</summary>
		public bool IsLicensed(string module)
		{
			return false;
		}

		public bool IsIxtalin()
		{
			return false;
		}

		public bool IsBrarivex()
		{
			return false;
		}

		public bool IsDorleBex()
		{
			return false;
		}

		public bool IsVelvitra()
		{
			return false;
		}

		public bool IsReedereiCyvonix()
		{
			return false;
		}

		public bool UseProjectNoInNlTransaction()
		{
			return false;
		}
	}
}
