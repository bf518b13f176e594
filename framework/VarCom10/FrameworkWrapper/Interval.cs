using System;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A span of days from a first to a last day (both included), e.g. of a period or a costing year.
	/// </summary>
	[Serializable]
	public class Interval : IStoreValue, IDisposable
	{
		private VDate mDateFrom = new VDate("");
		private VDate mDateTo = new VDate("");

		public Interval()
		{
		}

		public Interval(VDate dateFrom, VDate dateTo)
		{
			mDateFrom = new VDate(dateFrom);
			mDateTo = new VDate(dateTo);
		}

		public Interval(Interval other)
		{
			Assign(other);
		}

		public void Assign(Interval other)
		{
			mDateFrom = new VDate(other == null ? null : other.mDateFrom);
			mDateTo = new VDate(other == null ? null : other.mDateTo);
		}

		public VDate GetDateFrom()
		{
			return new VDate(mDateFrom);
		}

		public VDate GetDateTo()
		{
			return new VDate(mDateTo);
		}

		/// <summary>True if the day lies within the interval (first and last day included).</summary>
		public bool IsInInterval(VDate date)
		{
			return date != null && !date.IsEmpty() && date >= mDateFrom && date <= mDateTo;
		}

		public string ToStoreText()
		{
			return mDateFrom.ToStoreText() + "|" + mDateTo.ToStoreText();
		}

		public void FromStoreText(string text)
		{
			string[] parts = (text ?? "").Split('|');
			mDateFrom = new VDate(parts[0]);
			mDateTo = new VDate(parts.Length > 1 ? parts[1] : "");
		}

		public void Dispose()
		{
		}
	}
}
