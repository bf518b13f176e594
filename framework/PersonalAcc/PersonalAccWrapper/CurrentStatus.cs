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
		/// <summary>When the status was set.</summary>
		public DateTime SetStatusDate = DateTime.Today;
		/// <summary>The amount transferred to another account (0: none).</summary>
		public decimal TransferredAmount;
		private string mOidAccountOfTransfer = "";

		public bool HasTransferredAmount
		{
			get { return TransferredAmount != 0m; }
		}

		public bool HasAccountOfTransfer
		{
			get { return AccountOfTransfer != null; }
		}

		/// <summary>The nominal account the amount was transferred to, or null.</summary>
		public NomledgerWrapper.NominalLedgerItemShort AccountOfTransfer
		{
			get { return ObjectStore.Get<NomledgerWrapper.NominalLedgerItemShort>(mOidAccountOfTransfer); }
			set { mOidAccountOfTransfer = value == null ? "" : value.GetStoreOid(); }
		}

		public CurrentStatus()
		{
		}

		public CurrentStatus(CurrentStatus other)
		{
			if (other == null)
				return;
			OpenItemStatusType = other.OpenItemStatusType;
			SetStatusDate = other.SetStatusDate;
			TransferredAmount = other.TransferredAmount;
			mOidAccountOfTransfer = other.mOidAccountOfTransfer;
		}

		public void Dispose()
		{
		}
	}
}
