using System;

namespace BaseWrapper
{
	/// <summary>
	/// Hands out the licence manager.
	/// </summary>
	public static class VLicenseManagerFactory
	{
		private static readonly VLicenseManager mManager = new VLicenseManager();

		public static VLicenseManager GetLicenseManager()
		{
			return mManager;
		}
	}
}
