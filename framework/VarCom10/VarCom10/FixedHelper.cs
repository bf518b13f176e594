using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Converts amounts between their stored form (VFixed) and the text a field shows.
	/// </summary>
	public static class FixedHelper
	{
		/// <summary>
		/// The amount rounded to the decimal places; a currency gives them as the power of ten of its smallest
		/// unit (-2 = 2 decimals), which counts the same.
		/// </summary>
		public static VFixed Format(VFixed value, int decimalPlaces)
		{
			return value == null ? new VFixed(0) : value.op_Subscript(System.Math.Abs(decimalPlaces));
		}

		/// <summary>The text shown for an amount (its decimals, with thousands separators).</summary>
		public static string GetViewFixed(VFixed value)
		{
			if (value == null)
				return "";
			decimal number = value.ToDecimal();
			int decimals = System.BitConverter.GetBytes(decimal.GetBits(number)[3])[2];
			return number.ToString("N" + decimals, CultureInfo.CurrentCulture);
		}

		/// <summary>The amount a shown text stands for (0 for an empty or unreadable text).</summary>
		public static VFixed GetDbFixed(string text)
		{
			return new VFixed(VGrid.ValueToDecimal(text));
		}
	}
}
