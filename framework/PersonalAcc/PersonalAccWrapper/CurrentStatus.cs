using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The state an open item was set to (open, blocked, disputed, ...) and when.
	/// </summary>
	public class CurrentStatus : StoreRecord, IDisposable
	{
		public OpenItemStatusTypeEnum OpenItemStatusType = OpenItemStatusTypeEnum.OPEN;
		public VDate StatusDate = new VDate();

		public CurrentStatus()
		{
		}

		public CurrentStatus(CurrentStatus other)
		{
			if (other == null)
				return;
			OpenItemStatusType = other.OpenItemStatusType;
			StatusDate = new VDate(other.StatusDate);
		}

		public void Dispose()
		{
		}
	}
}
