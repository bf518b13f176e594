namespace VarCom10
{
	/// <summary>
	/// The current row is about to change.
	/// </summary>
	public delegate void OnRowChangingEvent(object Sender, int OldRow, int NewRow, ref bool Allow);
}
