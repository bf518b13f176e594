/*
 * Drives a costing-quantity document form. It decides whether creating a record or deleting a
 * single record directly is allowed, based on which of the form's states is current. It also moves
 * from the quantity detail state to the activity protocol state. The detail state is passed in
 * through SetDetailState, which must run before AfterSaveDLG or the distribution key lookup can
 * use it.
 */
using VarCom10;
using BasicCostingWrapper;

namespace VCostingQuantity
{
    public class CostingQuantityController : VDocumentController
	{
		internal string oidYear;
		internal CostingAreaTypeEnum area;
		internal string oidPlan;
		
		internal bool isCostUnit;
		internal bool IsDrillDown;
		internal bool FirstTime;
		
		private TVCostingQuantityForm mForm;
		private CostingQuantityDetailState mDetailState;
		private bool mIsEdit;
		public bool mHasDeleted;

	    public override bool IsCreateable()
	    {
	        // Creation is refused while the activity detail state is current; otherwise the base
	        // controller's rule applies.
	        if (mForm.mCostingQuantityActivityDetailState != null &&
	            mForm.mCostingQuantityActivityDetailState.IsCurrentState ())
	            return false;
	        else
	            return base.IsCreateable ();
	    }

        
		public CostingQuantityController(TVCostingQuantityForm document)
			: base(document)
		{
			mForm = document;

			try
			{
				mDetailState = null;
			}
			catch
			{
				// If construction fails, the partly built controller is disposed before the
				// exception is rethrown.
				Dispose(true);
				throw;
			}
		}

		public override bool IsCompanySelectionEnabled()
		{
			return true;
		}

		public void ShowActivities()
		{
			if (mForm.mCostingQuantityDetailState != null && mForm.mCostingQuantityActivityListState != null &&
			    mForm.mCostingQuantityDetailState.IsCurrentState())
			{
				// Dates are read from the detail state, and the activity list's filter and
				// transaction date are reset before switching to the protocol state.
				mForm.mCostingQuantityDetailState.GetDates();
				mForm.mCostingQuantityActivityListState.ClearFilter();
                mForm.mCostingQuantityActivityListState.SetTransactionDate();
				mState.NextState(StateNavigation.PROTOCOL_STATE);
			}
		}

		public string GetOidCurrentDistributionKey()
		{
			string lOid = null;
			lOid = "";
			// With no registered detail state, the result is an empty string rather than null.
			if (mDetailState != null)
				lOid = mDetailState.mShadowBo.DistributionKey.ObjectID;
			return lOid;
		}

		public void SetDetailState(CostingQuantityDetailState detailState)
		{
			mDetailState = detailState;
		}

		public void AfterSaveDLG()
		{
            mDetailState.AfterSaveImpl();
		}

		public bool DeleteSingleDirect()
		{
			// Single records are deleted directly only while the quantity detail state is current.
			return mForm.mCostingQuantityDetailState != null && mForm.mCostingQuantityDetailState.IsCurrentState();
		}

		public bool IsEdit
		{
			get
			{
				return mIsEdit;
			}
			set { mIsEdit = value; }
		}

		public bool HasDeleted
		{
			get
			{
				return mHasDeleted;
			}
			set { mHasDeleted = value; }
		}

	}

}
