namespace VarCom10
{
	/// <summary>
	/// A text cell with a detail button (a lookup) that runs the state's GridDetailInvoked.
	/// </summary>
	public class VDetailCellFormatter : VCellFormatter
	{
		public override bool HasDetailButton()
		{
			return true;
		}
	}
}
