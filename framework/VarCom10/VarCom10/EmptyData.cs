namespace VarCom10
{
	/// <summary>
	/// The extra data of a state that has none.
	/// </summary>
	public class EmptyData
	{
	}
}
