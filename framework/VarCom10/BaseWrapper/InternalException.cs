using System;

namespace BaseWrapper
{
	/// <summary>
	/// A programming error (a state the code does not expect) or a silent cancel, not a message for the user's
	/// input; callers catch it before the other VExceptions.
	/// </summary>
	[Serializable]
	public class InternalException : VException
	{
		public InternalException()
			: this("Internal error")
		{
		}

		public InternalException(string text)
			: base("Internal", text, 0)
		{
		}
	}
}
