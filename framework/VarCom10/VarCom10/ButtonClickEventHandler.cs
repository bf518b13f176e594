namespace VarCom10
{
	/// <summary>
	/// The button of an edit panel was clicked.
	/// </summary>
	public delegate void ButtonClickEventHandler(object Sender);
}
