namespace VarCom10
{
	/// <summary>
	/// Asks for the pen and font of a cell.
	/// </summary>
	public delegate void OnGetCellColorEvent(object Sender, int ACol, int ARow, System.Windows.Forms.DataGridViewElementStates AState, ref System.Drawing.Pen ABrush, ref System.Drawing.Font aFont);
}
