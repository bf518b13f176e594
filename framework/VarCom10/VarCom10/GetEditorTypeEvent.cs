namespace VarCom10
{
	/// <summary>
	/// Asks for the editor of a cell.
	/// </summary>
	public delegate void GetEditorTypeEvent(object Sender, int ACol, int ARow, ref TEditorType AEditor);
}
