namespace VarCom10
{
	/// <summary>
	/// The base of a view's detail page.
	/// </summary>
	public class TVDetailFrame : ImageListUserControl
	{
	}
}
