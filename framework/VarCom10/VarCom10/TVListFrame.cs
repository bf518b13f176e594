namespace VarCom10
{
	/// <summary>
	/// The base of a view's list page.
	/// </summary>
	public class TVListFrame : ImageListUserControl
	{
	}
}
