namespace NomledgerWrapper
{
	/// <summary>Whether a document type's sequence numbers are assigned automatically (complete) or typed by the user.</summary>
	public enum CompleteType
	{
		PS_NOTCOMPLETE,
		PS_COMPLETE
	}
}
