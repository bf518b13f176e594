namespace VarCom10
{
	/// <summary>
	/// Shows a bool cell as a check box.
	/// </summary>
	public class VBoolCellFormatter : VCellFormatter
	{
		public override bool IsCheckBox()
		{
			return true;
		}

		public override string Format(object value)
		{
			return VGrid.ValueToBool(value) ? "1" : "0";
		}

		public override object Parse(string text)
		{
			return VGrid.ValueToBool(text);
		}
	}
}
