/*
 * Wraps a decimal as a number object with arithmetic and comparison operators. Null operands count
 * as 0 in conversions, arithmetic and ordering, but equality treats null as a reference. Through
 * IStoreValue the store writes and reads it as invariant text, while ToString uses the current
 * culture.
 */
using System;
using System.Globalization;

namespace BaseWrapper
{
	/// <summary>
	/// A fixed-point number (amount, rate, quantity) of the business objects, kept as decimal.
	/// </summary>
	[Serializable]
	public class VFixed : IStoreValue, IDisposable, IComparable<VFixed>
	{
		private decimal mValue;

		public VFixed()
		{
		}

		public VFixed(decimal value)
		{
			mValue = value;
		}

		public VFixed(VFixed other)
		{
			// A null source gives 0.
			mValue = ReferenceEquals(other, null) ? 0m : other.mValue;
		}

		/// <summary>A number from its invariant text (as settings keep it); an empty text gives 0.</summary>
		public VFixed(string text)
		{
			// Null or empty text gives 0. Other text is parsed invariantly with thousands
			// separators allowed, so "1,234.5" gives 1234.5, and text that is not a number throws.
			FromStoreText(text);
		}

		public decimal ToDecimal()
		{
			return mValue;
		}

		public void op_Assign(VFixed other)
		{
			mValue = ReferenceEquals(other, null) ? 0m : other.mValue;
		}

		public void Assign(VFixed other)
		{
			op_Assign(other);
		}

		/// <summary>The whole part (truncated toward zero).</summary>
		public int whole()
		{
			// Truncates toward zero, so -2.7 gives -2; a value outside the int range throws.
			return (int)decimal.Truncate(mValue);
		}

		/// <summary>The absolute value.</summary>
		public VFixed abs()
		{
			return new VFixed(Math.Abs(mValue));
		}

		/// <summary>The value rounded to the given number of decimal places.</summary>
		public VFixed op_Subscript(int decimals)
		{
			// Midpoints round away from zero: 2.345 to two places gives 2.35 and -2.345 gives
			// -2.35.
			return new VFixed(Math.Round(mValue, decimals, MidpointRounding.AwayFromZero));
		}

		public bool IsZero()
		{
			return mValue == 0m;
		}

		public int CompareTo(VFixed other)
		{
			// A null argument is compared as 0.
			return mValue.CompareTo(ReferenceEquals(other, null) ? 0m : other.mValue);
		}

		public static implicit operator VFixed(decimal value)
		{
			return new VFixed(value);
		}

		public static explicit operator decimal(VFixed value)
		{
			// Null gives 0, so the arithmetic operators treat a null operand as zero: null + 5
			// gives 5.
			return ReferenceEquals(value, null) ? 0m : value.mValue;
		}

		public static VFixed operator +(VFixed a, VFixed b)
		{
			return new VFixed((decimal)a + (decimal)b);
		}

		public static VFixed operator -(VFixed a, VFixed b)
		{
			return new VFixed((decimal)a - (decimal)b);
		}

		public static VFixed operator -(VFixed a)
		{
			return new VFixed(-(decimal)a);
		}

		public static VFixed operator *(VFixed a, VFixed b)
		{
			return new VFixed((decimal)a * (decimal)b);
		}

		public static VFixed operator /(VFixed a, VFixed b)
		{
			// A zero divisor, or a null one, throws.
			return new VFixed((decimal)a / (decimal)b);
		}

		public static bool operator ==(VFixed a, VFixed b)
		{
			// Null equals only null, so null == new VFixed(0) is false while null <= new VFixed(0)
			// is true.
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);
			return a.mValue == b.mValue;
		}

		public static bool operator !=(VFixed a, VFixed b)
		{
			return !(a == b);
		}

		public static bool operator <(VFixed a, VFixed b)
		{
			return (decimal)a < (decimal)b;
		}

		public static bool operator >(VFixed a, VFixed b)
		{
			return (decimal)a > (decimal)b;
		}

		public static bool operator <=(VFixed a, VFixed b)
		{
			return (decimal)a <= (decimal)b;
		}

		public static bool operator >=(VFixed a, VFixed b)
		{
			return (decimal)a >= (decimal)b;
		}

		public override bool Equals(object obj)
		{
			return obj is VFixed && this == (VFixed)obj;
		}

		public override int GetHashCode()
		{
			// Equal decimals hash alike, so 1.0 and 1.00 are equal and share a hash.
			return mValue.GetHashCode();
		}

		public override string ToString()
		{
			return mValue.ToString(CultureInfo.CurrentCulture);
		}

		public string ToStoreText()
		{
			return mValue.ToString(CultureInfo.InvariantCulture);
		}

		public void FromStoreText(string text)
		{
			mValue = string.IsNullOrEmpty(text) ? 0m : decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
		}

		public void Dispose()
		{
		}
	}
}
