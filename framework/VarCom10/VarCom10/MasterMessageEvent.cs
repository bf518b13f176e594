namespace VarCom10
{
	/// <summary>
	/// A message from the view an object details control opened (a message number and its data).
	/// </summary>
	public delegate void MasterMessageEvent(int message, object data);
}
