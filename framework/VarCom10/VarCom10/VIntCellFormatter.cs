/*
 * Turns cell values into whole-number text and back through VGrid.ValueToDecimal; empty text is
 * valid only when input isn't required, and other text must pass int.TryParse after trimming.
 */
namespace VarCom10
{
	/// <summary>
	/// Shows and reads a whole number cell.
	/// </summary>
	public class VIntCellFormatter : VCellFormatter
	{
		public override string Format(object value)
		{
			if (value == null || (value is string && ((string)value).Length == 0))
				return "";
			return ((long)VGrid.ValueToDecimal(value)).ToString();
		}

		public override object Parse(string text)
		{
			return (int)VGrid.ValueToDecimal(text);
		}

		public override bool IsValidText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return !IsInputRequired();
			int number;
			return int.TryParse(text.Trim(), out number);
		}
	}
}
