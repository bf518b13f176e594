namespace VarCom10
{
	/// <summary>
	/// Asks for the format of a cell.
	/// </summary>
	public delegate void OnGetFormatTypeEvent(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces);
}
