using System;
using System.Globalization;

namespace BaseWrapper
{
	/// <summary>
	/// A calendar date of the business objects; it may be empty (no date entered).
	/// </summary>
	[Serializable]
	public class VDate : IStoreValue, IDisposable, IComparable<VDate>, IComparable
	{
		/// <summary>The empty date (no date entered).</summary>
		public static readonly VDate EMPTYDATE = new VDate("");
		/// <summary>The earliest date a filter accepts.</summary>
		public static readonly VDate MINDATE = new VDate(new DateTime(1900, 1, 1));
		/// <summary>The latest date a filter accepts.</summary>
		public static readonly VDate MAXDATE = new VDate(new DateTime(9999, 12, 31));

		private DateTime mDate;
		private bool mEmpty;

		/// <summary>The current day.</summary>
		public VDate()
			: this(DateTime.Today)
		{
		}

		public VDate(DateTime date)
		{
			mDate = date.Date;
			mEmpty = false;
		}

		public VDate(VDate other)
		{
			Assign(other);
		}

		/// <summary>A date from day, zero-based month and year.</summary>
		public VDate(int day, int month0, int year)
			: this(new DateTime(year, month0 + 1, day))
		{
		}

		/// <summary>A date from its text (yyyy-MM-dd or the current culture's form); an empty text gives an empty date.</summary>
		public VDate(string text)
		{
			FromStoreText(text);
		}

		/// <summary>The current day.</summary>
		public static VDate Today()
		{
			return new VDate(DateTime.Today);
		}

		/// <summary>Gives the managed form of a date (the date itself; kept for the callers' style).</summary>
		public static VDate ToManaged(VDate date)
		{
			return new VDate(date);
		}

		public bool IsEmpty()
		{
			return mEmpty;
		}

		public void Assign(VDate other)
		{
			mEmpty = ReferenceEquals(other, null) || other.mEmpty;
			mDate = mEmpty ? DateTime.MinValue : other.mDate;
		}

		public void op_Assign(VDate other)
		{
			Assign(other);
		}

		/// <summary>The date as DateTime; an empty date gives DateTime.MinValue.</summary>
		public DateTime ToDateTime()
		{
			return mEmpty ? DateTime.MinValue : mDate;
		}

		/// <summary>The date as text yyyy-MM-dd (empty text for an empty date).</summary>
		public string ToIdl()
		{
			return ToStoreText();
		}

		public int GetYear()
		{
			return mEmpty ? 0 : mDate.Year;
		}

		public int GetMonth()
		{
			return mEmpty ? 0 : mDate.Month;
		}

		public int GetDay()
		{
			return mEmpty ? 0 : mDate.Day;
		}

		public VDate AddDay(int days)
		{
			return mEmpty ? new VDate("") : new VDate(mDate.AddDays(days));
		}

		public VDate GetFirstDayOfMonth()
		{
			return mEmpty ? new VDate("") : new VDate(new DateTime(mDate.Year, mDate.Month, 1));
		}

		public VDate GetLastDayOfMonth()
		{
			return mEmpty ? new VDate("") : new VDate(new DateTime(mDate.Year, mDate.Month, DateTime.DaysInMonth(mDate.Year, mDate.Month)));
		}

		public int CompareTo(VDate other)
		{
			if (ReferenceEquals(other, null) || other.mEmpty)
				return mEmpty ? 0 : 1;
			if (mEmpty)
				return -1;
			return mDate.CompareTo(other.mDate);
		}

		int IComparable.CompareTo(object other)
		{
			return CompareTo(other as VDate);
		}

		public bool op_Equality(VDate other)
		{
			return this == other;
		}

		public bool op_Inequality(VDate other)
		{
			return this != other;
		}

		public bool op_GreaterThan(VDate other)
		{
			return this > other;
		}

		public bool op_GreaterThanOrEqual(VDate other)
		{
			return this >= other;
		}

		public bool op_LessThan(VDate other)
		{
			return this < other;
		}

		public bool op_LessThanOrEqual(VDate other)
		{
			return this <= other;
		}

		public static bool operator ==(VDate a, VDate b)
		{
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);
			return a.CompareTo(b) == 0;
		}

		public static bool operator !=(VDate a, VDate b)
		{
			return !(a == b);
		}

		public static bool operator <(VDate a, VDate b)
		{
			return a.CompareTo(b) < 0;
		}

		public static bool operator >(VDate a, VDate b)
		{
			return a.CompareTo(b) > 0;
		}

		public static bool operator <=(VDate a, VDate b)
		{
			return a.CompareTo(b) <= 0;
		}

		public static bool operator >=(VDate a, VDate b)
		{
			return a.CompareTo(b) >= 0;
		}

		public static implicit operator VDate(DateTime date)
		{
			return new VDate(date);
		}

		public override bool Equals(object obj)
		{
			return obj is VDate && this == (VDate)obj;
		}

		public override int GetHashCode()
		{
			return mEmpty ? 0 : mDate.GetHashCode();
		}

		/// <summary>The date in the current culture's short form, empty text for an empty date.</summary>
		public override string ToString()
		{
			return mEmpty ? "" : mDate.ToString("d", CultureInfo.CurrentCulture);
		}

		public string ToStoreText()
		{
			return mEmpty ? "" : mDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		public void FromStoreText(string text)
		{
			DateTime date;
			mEmpty = true;
			mDate = DateTime.MinValue;
			if (string.IsNullOrEmpty(text))
				return;
			if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
				|| DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
			{
				mDate = date.Date;
				mEmpty = false;
			}
		}

		public void Dispose()
		{
		}
	}
}
