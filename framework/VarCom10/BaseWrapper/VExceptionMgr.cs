using System;
using System.Collections.Generic;

namespace BaseWrapper
{
	/// <summary>
	/// Throws the VException of a domain and error number with its registered text.
	/// </summary>
	public static class VExceptionMgr
	{
		private static readonly Dictionary<string, string> mTexts = new Dictionary<string, string>();

		/// <summary>Registers the text of an error (domain/number), which ThrowException then uses.</summary>
		public static void SetText(string domain, int errorNumber, string text)
		{
			lock (mTexts)
				mTexts[domain + "/" + errorNumber] = text;
		}

		/// <summary>The registered text of an error, else "domain/number".</summary>
		public static string GetText(string domain, int errorNumber)
		{
			string text;
			lock (mTexts)
				if (mTexts.TryGetValue(domain + "/" + errorNumber, out text))
					return text;
			return domain + "/" + errorNumber;
		}

		public static void ThrowException(string domain, int errorNumber)
		{
			throw new VException(domain, GetText(domain, errorNumber), errorNumber);
		}
	}
}
