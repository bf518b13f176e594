namespace NomledgerWrapper
{
	/// <summary>The state a posting search asks for: any, finished, unfinished, reversed or journalized.</summary>
	public enum TransactionStateEnum
	{
		TS_ALL,
		TS_FINISHED,
		TS_UNFINISHED,
		TS_CANCELLED,
		TS_JOURNALIZED
	}
}
