namespace VarCom10
{
	/// <summary>
	/// Asks whether a cell may be edited.
	/// </summary>
	public delegate void OnCanEditCellEvent(object sender, int ACol, int ARow, ref bool CanEdit);
}
