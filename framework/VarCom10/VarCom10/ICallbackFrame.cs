namespace VarCom10
{
	/// <summary>
	/// A frame whose list is read from a callback (it shows the list of a callback list state).
	/// </summary>
	public interface ICallbackFrame
	{
	}
}
