using System;

namespace BaseWrapper
{
	/// <summary>
	/// An error the business rules report to the user: a domain (e.g. "Payment"), an error number within it
	/// and the message text.
	/// </summary>
	[Serializable]
	public class VException : Exception
	{
		private readonly string mDomain;
		private readonly int mErrorNumber;

		public VException(string domain, string text, int errorNumber)
			: base(text)
		{
			mDomain = domain ?? "";
			mErrorNumber = errorNumber;
		}

		public VException(string text)
			: this("", text, 0)
		{
		}

		public string Domain()
		{
			return mDomain;
		}

		public int ErrorNumber()
		{
			return mErrorNumber;
		}

		public string What()
		{
			return Message;
		}
	}
}
