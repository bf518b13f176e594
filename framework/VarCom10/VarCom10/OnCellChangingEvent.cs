namespace VarCom10
{
	/// <summary>
	/// The current cell is about to change.
	/// </summary>
	public delegate void OnCellChangingEvent(object sender, int OldRow, int OldCol, int NewRow, int NewCol, ref bool Allow);
}
