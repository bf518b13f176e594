using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Shows and reads a date cell (dd.MM.yyyy; also accepts ddMMyyyy digits and yyyy-MM-dd).
	/// </summary>
	public class VDateCellFormatter : VCellFormatter
	{
		/// <summary>The date as dd.MM.yyyy; a text that is no date is shown as it is.</summary>
		public override string Format(object value)
		{
			VDate date = VGrid.ValueToVDate(value);
			if (date.IsEmpty())
				return value is string ? (string)value : "";
			return date.ToDateTime().ToString(VGrid.DateFormat);
		}

		public override object Parse(string text)
		{
			return VGrid.ValueToVDate(text);
		}

		public override bool IsValidText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return !IsInputRequired();
			return !VGrid.ValueToVDate(text).IsEmpty();
		}
	}
}
