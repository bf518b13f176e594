using System;
using BaseWrapper;

namespace NomledgerHelpers
{
	/// <summary>
	/// The accounting context can't be given: no company is selected, or it has no finance setup.
	/// </summary>
	[Serializable]
	public class VAccountingStateHelperException : VException
	{
		public VAccountingStateHelperException(string reason, int errnum)
			: base("AccountingStateHelper", reason, errnum)
		{
		}
	}
}
