using System;
using BaseWrapper;

namespace PersonalAccWrapper.personalacc
{
	/// <summary>
	/// What an open item of a customer holds beyond a supplier's: the date until which reminders are withheld.
	/// </summary>
	public class CustomerSpecificData : StoreRecord, IDisposable
	{
		private DateTime mWithholdReminderToDate = DateTime.MinValue;

		public CustomerSpecificData()
		{
		}

		public CustomerSpecificData(CustomerSpecificData other)
		{
			if (other != null)
				mWithholdReminderToDate = other.mWithholdReminderToDate;
		}

		/// <summary>Reminders are withheld until this date (DateTime.MinValue: not withheld).</summary>
		public DateTime WithholdReminderToDate
		{
			get { return mWithholdReminderToDate; }
			set { mWithholdReminderToDate = value; }
		}

		public void Dispose()
		{
		}
	}
}
