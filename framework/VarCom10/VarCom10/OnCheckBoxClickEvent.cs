namespace VarCom10
{
	/// <summary>
	/// A check box cell was clicked.
	/// </summary>
	public delegate void OnCheckBoxClickEvent(object Sender, int ACol, int ARow, bool State);
}
