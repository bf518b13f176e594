using System;
using BaseWrapper;
using VarCom10;

namespace VFrameworkComponents
{
	/// <summary>
	/// Lists the change protocol of the object the view has selected (its business-object interface when the
	/// page opens). The entries are read into the grid a page at a time while the view stays responsive;
	/// StopCallback ends the reading. The list state the view passes is the one the protocol navigates back to.
	/// </summary>
	public class ProtocolEntryListState : NewCallbackListState<ProtocolEntry, ProtocolEntryCallback, EmptyData>
	{
		/// <summary>The entries read per step.</summary>
		public const int PAGE_SIZE = 20;

		private TVProtocolPanel mPanel;
		private string mObjectClass;
		private StoreRecord mObject;
		private System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer();

		public ProtocolEntryListState(TVProtocolPanel panel, VDocumentController controller, VState listState, string objectClass)
			: base(panel.Grid, controller)
		{
			mPanel = panel;
			mObjectClass = objectClass;
			mNavigator = listState;
			mTimer.Interval = 50;
			mTimer.Tick += TimerTick;
		}

		public override string GetId()
		{
			return "ProtocolEntryListState";
		}

		/// <summary>Shows the protocol of the object selected when the page opens.</summary>
		public override void Initialize()
		{
			mObject = mDocumentController.GetBoInterface() as StoreRecord;
			ClearBos();
			base.Initialize();
		}

		public override bool ShouldSetBoInterface()
		{
			return false;
		}

		public override ProtocolEntryCallback GetCallback()
		{
			if (mObject == null || !mObject.IsStored())
				return null;
			return new ProtocolEntryCallback(string.IsNullOrEmpty(mObjectClass) ? mObject.GetType().Name : mObjectClass, mObject.GetStoreOid());
		}

		/// <summary>Reads at most a page; the rest follows on the timer.</summary>
		public override void PollData(int length)
		{
			base.PollData(Math.Min(length, PAGE_SIZE));
			if (mCallback != null && mCallback.HasData())
				mTimer.Start();
			else
				mTimer.Stop();
		}

		private void TimerTick(object sender, EventArgs e)
		{
			using (new Guard(mDocumentController))
			{
				PollData(PAGE_SIZE);
			}
			if (mCallback == null || !mCallback.HasData())
				Finished();
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			ProtocolEntry entry = GetSelected();
			mGrid.SetCellValue(TVProtocolPanel.COL_TIME, mPos, entry.GetTime().ToString("g"));
			mGrid.SetCellValue(TVProtocolPanel.COL_USER, mPos, entry.GetUser());
			mGrid.SetCellValue(TVProtocolPanel.COL_ACTION, mPos, entry.GetAction() == ProtocolActionEnum.Pa_Created ? "Created"
				: entry.GetAction() == ProtocolActionEnum.Pa_Changed ? "Changed" : "Deleted");
			mGrid.SetCellValue(TVProtocolPanel.COL_CHANGES, mPos, entry.GetChanges());
		}

		/// <summary>True while entries are still being read.</summary>
		public override bool IsStopActionEnabled()
		{
			return mCallback != null && mCallback.HasData();
		}

		public override void StopCallback()
		{
			if (IsStopActionEnabled())
			{
				mCallback.Stop();
				mTimer.Stop();
				Finished();
			}
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public override bool IsDeleteable()
		{
			return false;
		}

		public override bool IsCompanySelectable()
		{
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
