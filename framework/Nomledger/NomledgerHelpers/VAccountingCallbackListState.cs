using System;
using BaseWrapper;
using VarCom10;

namespace NomledgerHelpers
{
	/// <summary>
	/// A list state filled from a callback that works in the accounting context of the document's current
	/// company (mAccountingStateHelper: company, finance setup, base currency, financial year).
	/// </summary>
	public class VAccountingCallbackListState<T, TCallback, D> : NewCallbackListState<T, TCallback, D> where TCallback : VCallback
	{
		protected VAccountingStateHelper mAccountingStateHelper = new VAccountingStateHelper();

		public VAccountingCallbackListState()
		{
		}

		public VAccountingCallbackListState(VDocumentController controller) : base(controller)
		{
		}

		public VAccountingCallbackListState(VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
		}

		/// <summary>Takes the document's current company into the accounting context; true when it changed.</summary>
		public virtual bool CheckCompany()
		{
			CompanyShort company = mDocumentController.GetCurrentCompany();
			if (company == null)
				throw new InternalException("No company is selected.");
			if (!mAccountingStateHelper.CheckCompany(company))
				return false;
			mAccountingStateHelper.SetCompanyShort(company);
			return true;
		}

		/// <summary>Takes the document's company into the accounting context before the list is shown.</summary>
		public override void Initialize()
		{
			if (mDocumentController.GetCurrentCompany() != null)
				CheckCompany();
			base.Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mAccountingStateHelper != null)
				mAccountingStateHelper.Dispose();
			base.Dispose(disposing);
		}
	}
}
