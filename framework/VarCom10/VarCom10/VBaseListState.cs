namespace VarCom10
{
	/// <summary>
	/// A state as its grid knows it (VStateGrid.SetState); every VState is one.
	/// </summary>
	public interface VBaseListState
	{
	}
}
