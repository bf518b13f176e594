/*
 * Wraps a text that is never null: construction, assignment and FromStoreText turn null into "".
 * Comparison is ordinal, and == works between two VStrings or between a VString and a string.
 * Conversion to string passes a null VString through as null.
 */
using System;

namespace BaseWrapper
{
	/// <summary>
	/// A text of the business objects (never null; an unset text is empty).
	/// </summary>
	[Serializable]
	public class VString : IStoreValue, IDisposable, IComparable<VString>
	{
		private string mValue;

		public VString()
		{
			mValue = "";
		}

		public VString(string value)
		{
			mValue = value ?? "";
		}

		public VString(VString other)
		{
			mValue = ReferenceEquals(other, null) ? "" : other.mValue;
		}

		public string op_Implicit()
		{
			return mValue;
		}

		public string c_str()
		{
			return mValue;
		}

		public void op_Assign(VString other)
		{
			mValue = ReferenceEquals(other, null) ? "" : other.mValue;
		}

		public void Assign(VString other)
		{
			op_Assign(other);
		}

		public bool IsEmpty()
		{
			return mValue.Length == 0;
		}

		/// <summary>True for an empty text.</summary>
		public bool empty()
		{
			return mValue.Length == 0;
		}

		/// <summary>True when both texts are the same.</summary>
		public bool IsEqual(VString other)
		{
			// A null argument counts as "", so new VString("").IsEqual(null) is true.
			return mValue == (ReferenceEquals(other, null) ? "" : other.mValue);
		}

		public int GetLength()
		{
			return mValue.Length;
		}

		public int CompareTo(VString other)
		{
			// An ordinal comparison, so "B" sorts before "a"; null counts as "".
			return string.CompareOrdinal(mValue, ReferenceEquals(other, null) ? "" : other.mValue);
		}

		public static implicit operator string(VString value)
		{
			// A null VString gives a null string, not "".
			return ReferenceEquals(value, null) ? null : value.mValue;
		}

		public static implicit operator VString(string value)
		{
			// A null string gives a null VString rather than an empty one.
			return value == null ? null : new VString(value);
		}

		public static bool operator ==(VString a, VString b)
		{
			// Null equals only null.
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);
			return a.mValue == b.mValue;
		}

		public static bool operator !=(VString a, VString b)
		{
			return !(a == b);
		}

		public static bool operator ==(VString a, string b)
		{
			// Compares after conversion, so a null VString equals a null string, while an empty
			// VString does not.
			return (string)a == b;
		}

		public static bool operator !=(VString a, string b)
		{
			return (string)a != b;
		}

		public static bool operator ==(string a, VString b)
		{
			return a == (string)b;
		}

		public static bool operator !=(string a, VString b)
		{
			return a != (string)b;
		}

		public override bool Equals(object obj)
		{
			// Matches both a plain string and a VString by text.
			if (obj is string)
				return (string)obj == mValue;
			return obj is VString && ((VString)obj).mValue == mValue;
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		public override string ToString()
		{
			return mValue;
		}

		public string ToStoreText()
		{
			return mValue;
		}

		public void FromStoreText(string text)
		{
			// Null becomes "", keeping the value non-null after reading from the store.
			mValue = text ?? "";
		}

		public void Dispose()
		{
		}
	}
}
