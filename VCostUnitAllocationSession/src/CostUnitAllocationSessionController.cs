using System;
using BasicCostingWrapper;
using VarCom10;

namespace VCostUnitAllocationSession
{
	/// <summary>
	/// The controller of the cost-unit allocation view. Besides the document controller's work it holds the
	/// filter of the sums (from/to cost centre and cost unit), the remote-control selection of a step and
	/// hands the states the session shown in the detail.
	/// </summary>
	public class CostUnitAllocationSessionController : VarCom10.VDocumentController
	{
		internal bool mIsRemoteControl;
		internal string mStep;
		internal string mStepdown;

		private TVCostUnitAllocationSessionForm mForm;
		private string mFromCC;
		private string mFromCU;
		private string mToCC;
		private string mToCU;

		public CostUnitAllocationSessionController(TVCostUnitAllocationSessionForm document) : base(document)
		{
			mForm = document;
			mIsRemoteControl = false;
		}

		/// <summary>The session the detail state shows; null before the form is initialized.</summary>
		public CostUnitAllocationSession GetCASession()
		{
			return mForm.mCostUnitAllocationSessionDetailState == null ? null : mForm.mCostUnitAllocationSessionDetailState.GetCASession();
		}

		/// <summary>Reloads the entries of the selected sum when the entry page is shown.</summary>
		public void UpdateEntries()
		{
			if (mForm.mCostUnitAllocationSessionDetailState != null)
				mForm.mCostUnitAllocationSessionDetailState.UpdateEntries();
		}

		public string FromCC
		{
			get { return mFromCC; }
			set { mFromCC = value; }
		}

		public string FromCU
		{
			get { return mFromCU; }
			set { mFromCU = value; }
		}

		public string ToCC
		{
			get { return mToCC; }
			set { mToCC = value; }
		}

		public string ToCU
		{
			get { return mToCU; }
			set { mToCU = value; }
		}
	}
}
