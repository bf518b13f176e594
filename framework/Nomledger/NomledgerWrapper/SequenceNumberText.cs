namespace NomledgerWrapper
{
	/// <summary>The text of a sequence number as characters (for callers that build a string of them).</summary>
	public static class SequenceNumberText
	{
		public static char[] c_str(this string text)
		{
			return (text ?? "").ToCharArray();
		}
	}
}
