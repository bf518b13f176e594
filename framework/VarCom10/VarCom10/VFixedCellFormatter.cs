/*
 * Formats and reads decimal cells. Format shows mDecimalPlaces digits, 2 unless set, in the
 * current culture. It gives a blank for null, an empty text, or zero when zeros are hidden. Parse
 * wraps the number in a VFixed. IsValidText accepts numbers of the current or the invariant
 * culture and can refuse negatives.
 */
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Shows and reads a decimal number cell.
	/// </summary>
	public class VFixedCellFormatter : VCellFormatter
	{
		private int mDecimalPlaces = 2;
		private bool mShowZero = true;
		private bool mPositiveValuesOnly;

		public void SetDecimalPlaces(int decimalPlaces)
		{
			mDecimalPlaces = decimalPlaces;
		}

		public void SetShowZero(bool showZero)
		{
			mShowZero = showZero;
		}

		public void SetPositiveValuesOnly(bool positiveOnly)
		{
			mPositiveValuesOnly = positiveOnly;
		}

		public override string Format(object value)
		{
			if (value == null || (value is string && ((string)value).Length == 0))
				return "";
			decimal number = VGrid.ValueToDecimal(value);
			// With zeros hidden, a value of 0 shows as a blank cell instead of 0 with the set
			// decimals.
			if (number == 0 && !mShowZero)
				return "";
			return number.ToString("N" + mDecimalPlaces, CultureInfo.CurrentCulture);
		}

		public override object Parse(string text)
		{
			// Text that is not a number parses as 0, because ValueToDecimal gives 0.
			return new VFixed(VGrid.ValueToDecimal(text));
		}

		public override bool IsValidText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return !IsInputRequired();
			decimal number;
			if (!VGrid.TryParseDecimal(text, out number))
				return false;
			// Zero still passes when only positive values are allowed.
			return !mPositiveValuesOnly || number >= 0;
		}
	}
}
