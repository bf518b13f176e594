namespace VarCom10
{
	/// <summary>
	/// The text of an edit panel changed.
	/// </summary>
	public delegate void ChangeEventHandler(object Sender);
}
