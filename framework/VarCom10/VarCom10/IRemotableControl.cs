namespace VarCom10
{
	/// <summary>
	/// A view that another view may open and steer (select an object, run an action) through its parameter.
	/// </summary>
	public interface IRemotableControl
	{
	}
}
