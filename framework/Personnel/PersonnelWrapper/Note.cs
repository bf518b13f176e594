using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A dated note kept with a payroll record.</summary>
	public class Note : StoreRecord, IDisposable
	{
		private VDate mDate = new VDate("");
		private string mText = "";

		public Note()
		{
		}

		public Note(Note other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(Note other)
		{
			mOid = other.mOid;
			mDate = new VDate(other.mDate);
			mText = other.mText;
		}

		public VDate GetDate()
		{
			return mDate;
		}

		public void SetDate(VDate value)
		{
			mDate = new VDate(value);
		}

		public string GetText()
		{
			return mText;
		}

		public void SetText(string value)
		{
			mText = value ?? "";
		}


		public void Dispose()
		{
		}
	}
}
