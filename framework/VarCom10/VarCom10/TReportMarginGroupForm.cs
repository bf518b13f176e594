namespace VarCom10
{
	/// <summary>
	/// The margin dialog of a group of reports: the margins are kept under the first report type's name.
	/// </summary>
	public class TReportMarginGroupForm : TReportMarginForm
	{
		protected override string GetSection()
		{
			return GetReportTypes().Count > 0 ? GetReportTypes()[0].ToString() : "";
		}
	}
}
