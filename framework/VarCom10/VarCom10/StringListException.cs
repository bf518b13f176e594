using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A string list was asked for an object it doesn't hold.
	/// </summary>
	public class StringListException : VException
	{
		public StringListException(string text)
			: base("StringList", text, 1)
		{
		}

		/// <summary>Why the list failed (its text).</summary>
		public string Reason()
		{
			return Message;
		}
	}
}
