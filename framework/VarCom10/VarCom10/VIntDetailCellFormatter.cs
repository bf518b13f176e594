namespace VarCom10
{
	/// <summary>
	/// A whole number cell with a detail button (a lookup).
	/// </summary>
	public class VIntDetailCellFormatter : VIntCellFormatter
	{
		public override bool HasDetailButton()
		{
			return true;
		}
	}
}
