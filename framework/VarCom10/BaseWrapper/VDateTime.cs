using System;
using System.Globalization;

namespace BaseWrapper
{
	/// <summary>
	/// A point in time of the business objects (e.g. when a record was last changed).
	/// </summary>
	[Serializable]
	public class VDateTime : IStoreValue, IDisposable
	{
		private DateTime mValue;

		public VDateTime()
		{
		}

		public VDateTime(DateTime value)
		{
			mValue = value;
		}

		public VDateTime(VDateTime other)
		{
			mValue = other == null ? DateTime.MinValue : other.mValue;
		}

		/// <summary>The current time.</summary>
		public static VDateTime Now()
		{
			return new VDateTime(DateTime.Now);
		}

		public DateTime ToDateTime()
		{
			return mValue;
		}

		/// <summary>True if both name the same time (to the second, as the store keeps it).</summary>
		public bool IsVDateTimeEqual(VDateTime other)
		{
			return other != null && Math.Abs((mValue - other.mValue).TotalSeconds) < 1;
		}

		public override string ToString()
		{
			return mValue.ToString("g", CultureInfo.CurrentCulture);
		}

		public string ToStoreText()
		{
			return mValue.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public void FromStoreText(string text)
		{
			mValue = string.IsNullOrEmpty(text) ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture);
		}

		public void Dispose()
		{
		}
	}
}
