using System;

namespace BaseWrapper
{
	/// <summary>
	/// Checks the licences of add-on modules. No licence is installed, so every check answers no.
	/// </summary>
	public class VLicenseManager
	{
		public bool CheckLicense(string license)
		{
			return false;
		}
	}
}
