using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A number field: takes digits (and a sign and decimal separator unless IntegerOnly / PositiveValuesOnly)
	/// and shows the number with its decimal places.
	/// </summary>
	public class TVNumberField : TVEdit
	{
		public TVNumberField()
		{
			TextAlign = HorizontalAlignment.Right;
			EmptyValueAllowed = true;
			ShowZero = true;
		}

		public int DecimalPlaces { get; set; }

		public bool EmptyValueAllowed { get; set; }

		public bool IntegerOnly { get; set; }

		public int MinDigits { get; set; }

		public bool PositiveValuesOnly { get; set; }

		public bool ShowThousandSeparator { get; set; }

		public bool ShowZero { get; set; }

		public bool IsEmpty()
		{
			return Text.Trim().Length == 0;
		}

		public decimal GetDecimal()
		{
			return VGrid.ValueToDecimal(Text);
		}

		public VFixed GetFixed()
		{
			return new VFixed(GetDecimal());
		}

		public int GetInt()
		{
			return (int)GetDecimal();
		}

		public void SetFixed(VFixed value)
		{
			SetDecimal(value == null ? 0 : value.ToDecimal());
		}

		public void SetInt(int value)
		{
			SetDecimal(value, 0);
		}

		public void SetDecimal(decimal value)
		{
			SetDecimal(value, PlacesOf(value));
		}

		/// <summary>The decimal places a number is shown with: none where IntegerOnly; else DecimalPlaces, or
		/// where that is 0 the places the value has (at least 2: cents are kept).</summary>
		private int PlacesOf(decimal value)
		{
			if (IntegerOnly || DecimalPlaces > 0)
				return IntegerOnly ? 0 : DecimalPlaces;
			int places = (decimal.GetBits(value / 1.000000000000000000000000000m)[3] >> 16) & 0xFF;
			return places == 0 ? 0 : Math.Max(2, places);
		}

		/// <summary>Shows the typed number in the field's format.</summary>
		public void Format()
		{
			if (!IsEmpty())
				SetDecimal(GetDecimal());
		}

		private void SetDecimal(decimal value, int decimals)
		{
			if (value == 0 && !ShowZero)
			{
				Text = "";
				return;
			}
			string text = value.ToString((ShowThousandSeparator ? "N" : "F") + decimals, CultureInfo.CurrentCulture);
			if (decimals == 0 && MinDigits > 0)
				text = ((long)value).ToString(new string('0', MinDigits));
			Text = text;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			bool allowed = char.IsControl(c) || char.IsDigit(c)
				|| (!PositiveValuesOnly && c == '-')
				|| (!IntegerOnly && (c.ToString() == separator || c == '.' || c == ','));
			if (!allowed)
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			Format();
			base.OnLeave(e);
		}
	}
}
