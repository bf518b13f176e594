namespace VarCom10
{
	/// <summary>
	/// A frame (page) of a view.
	/// </summary>
	public interface IFrame
	{
	}
}
