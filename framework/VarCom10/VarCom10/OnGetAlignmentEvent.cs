namespace VarCom10
{
	/// <summary>
	/// Asks for the alignment of a cell.
	/// </summary>
	public delegate void OnGetAlignmentEvent(object Sender, int ACol, int ARow, ref System.Windows.Forms.DataGridViewContentAlignment Align);
}
