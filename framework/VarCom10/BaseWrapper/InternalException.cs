using System;

namespace BaseWrapper
{
	/// <summary>
	/// A programming error (a state the code does not expect), not a message for the user's input.
	/// </summary>
	[Serializable]
	public class InternalException : Exception
	{
		public InternalException(string text)
			: base(text)
		{
		}
	}
}
