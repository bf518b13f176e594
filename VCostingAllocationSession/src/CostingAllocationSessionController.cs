/*
 * Drives the costing allocation session document for its form: it enables company choice, tells
 * the list state when the first company is set, and passes session data requests to the current
 * state. The session, the cost-centre sum and the entry update are reachable only while the detail
 * state is active. In any other state, or with no state, the getters return null and the update
 * does nothing. Four string properties keep from and to values with no checks.
 */
using BaseWrapper;
using BasicCostingWrapper;
using FrameworkWrapper;
using VarCom10;

namespace VCostingAllocationSession
{
	public class CostingAllocationSessionController : VDocumentController
	{
		internal string mCostCentre;
		internal bool mIsRemoteControl;
		private TVCostingAllocationSessionForm mForm;
		
		public CostingAllocationSessionController(TVCostingAllocationSessionForm document):base(document)
		{
			mIsRemoteControl = false;
			mForm = document;
		}
		
		/// <summary>
		/// The list's filter (years, periods, plan variants) is built for the first company as the view opens;
		/// its area and state boxes are filled first (the translation fills them again once the form shows).
		/// </summary>
		public override void InitCompanyComboBox(TVCompanyComboBox comboBox)
		{
			base.InitCompanyComboBox(comboBox);
			VState list = GetState(CostingAllocationSessionListState.STATE_ID);
			if (list != null && GetCurrentCompany() != null)
			{
				list.TranslationStarted();
				list.CompanySelectionChanged(GetCompanyShortIndex(GetCurrentCompany()));
			}
		}
		
		public override bool IsCompanySelectionEnabled()
		{
			return true;
		}
		
		/// <summary>
		/// Returns null unless the current state exists and has the detail state's id, so callers
		/// must handle null while the list is shown.
		/// </summary>
		public CostAllocationSession GetCASession()
		{
			
			CostAllocationSession result;
			
			if (mState != null)
			{
				if (mState.GetId() == CostingAllocationSessionDetailState.STATE_ID)
				{
					result = (CostAllocationSession) ((CostingAllocationSessionDetailState) mState).GetCASession();
				}
				else
				{
					result = null;
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		public CostAllocationCostCentreSum GetCCSum()
		{
			
			CostAllocationCostCentreSum result;
			
			if (mState != null)
			{
				if (mState.GetId() == CostingAllocationSessionDetailState.STATE_ID)
				{
					result = (CostAllocationCostCentreSum) ((CostingAllocationSessionDetailState) mState).GetCCSum();
				}
				else
				{
					result = null;
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Does nothing outside the detail state, so calls made while the list is shown are
		/// silently dropped.
		/// </summary>
		public void  UpdateEntries()
		{
			if (mState != null && mState.GetId() == CostingAllocationSessionDetailState.STATE_ID)
			{
				((CostingAllocationSessionDetailState) mState).UpdateEntries();
			}
		}



		
		public string FromCC
		{
			get
			{
				return mFromCC;
			}
			
			set
			{
				mFromCC = value;
			}
			
		}

		private string mFromCC;
		
		/// <summary>
		/// Backed by mFromCU, a separate field, so it is independent of FromCC; ToCC2 pairs with
		/// mToCU the same way.
		/// </summary>
		public string FromCC2
		{
			get
			{
				return mFromCU;
			}
			
			set
			{
				mFromCU = value;
			}
			
		}
		private string mFromCU;

		public string ToCC
		{
			get
			{
				return mToCC;
			}
			
			set
			{
				mToCC = value;
			}
			
		}
		private string mToCC;
		
		public string ToCC2
		{
			get
			{
				return mToCU;
			}
			
			set
			{
				mToCU = value;
			}
			
		}
		private string mToCU;
	}
}
