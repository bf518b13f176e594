namespace VarCom10
{
	/// <summary>
	/// The reports whose print margins the margin dialogs set.
	/// </summary>
	public enum TVReportType
	{
		Custom,
		vrpPreview,
		vrpPrintReport,
		REPORT_TYPE_CHEQUE,
		REPORT_TYPE_PAYCHEQUE,
		rptGenerateForeignPayment,
		vrctReverseFactorings
	}
}
