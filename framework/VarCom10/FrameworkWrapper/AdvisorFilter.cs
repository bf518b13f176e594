using System;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A search for advisors: the company they work for.
	/// </summary>
	public class AdvisorFilter : IDisposable
	{
		private CompanyShort mCompany;

		public CompanyShort Company
		{
			get { return mCompany; }
			set { mCompany = value; }
		}

		public void Dispose()
		{
		}
	}
}
