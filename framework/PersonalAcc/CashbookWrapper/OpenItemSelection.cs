using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The open items a payment run pays: a range of reference numbers (empty ends are open).
	/// </summary>
	public class OpenItemSelection : StoreRecord, IDisposable
	{
		private string mReferenceFrom = "";
		private string mReferenceTo = "";

		public OpenItemSelection()
		{
		}

		public OpenItemSelection(OpenItemSelection other)
		{
			Assign(other);
		}

		public void Assign(OpenItemSelection other)
		{
			mReferenceFrom = other.mReferenceFrom;
			mReferenceTo = other.mReferenceTo;
		}

		public string GetReferenceFrom()
		{
			return mReferenceFrom;
		}

		public void SetReferenceFrom(string value)
		{
			mReferenceFrom = (value ?? "").Trim();
		}

		public string GetReferenceTo()
		{
			return mReferenceTo;
		}

		public void SetReferenceTo(string value)
		{
			mReferenceTo = (value ?? "").Trim();
		}

		/// <summary>True when the value lies in the range.</summary>
		public bool Contains(string value)
		{
			return (mReferenceFrom.Length == 0 || string.CompareOrdinal(value, mReferenceFrom) >= 0) && (mReferenceTo.Length == 0 || string.CompareOrdinal(value, mReferenceTo) <= 0);
		}

		public void Dispose()
		{
		}
	}
}
