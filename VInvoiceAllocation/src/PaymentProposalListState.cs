/*
 * Shows the payment proposals of the invoice allocation currently selected in another data source,
 * in a read-only grid, and passes the chosen proposal on to the next state. GetBos checks whether
 * the selected allocation qualifies, frees its cached open-item lists and queries proposals by
 * personal account entry and open-item object ID. FillData writes the selected proposal into grid
 * row mPos. Initialize and FillAndEnable both bind frame and grid, sync the company, then Load;
 * only Initialize jumps ahead when nothing loads. GetSelectedData narrows the allocation data's
 * proposal list to the selected proposal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using VarCom10;
using PersonalAccWrapper;
using VPersonalAccountDialogs;
using FrameworkWrapper;

namespace VInvoiceAllocation	
{
	public  class PaymentProposalListState : VarCom10.VListState<PersonalAccWrapper.PaymentProposal, InvoiceAllocationData>
	{
		public static string STATE_ID = "PaymentProposalListState";
		
		private TVPaymentProposalListPanel mFrame;
		private VarCom10.DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> mDataSource;
		/// <summary>
		/// Maps a proposal's payment type to the display text shown in grid column 7; disposed in
		/// ReleaseResources.
		/// </summary>
		private VPersonalAccStringLists.PaymentTypeStringList mPaymentTypeStringList;
		/// <summary>
		/// Supplies the base currency code for column 5 and tracks the current company; disposed in
		/// ReleaseResources.
		/// </summary>
		private NomledgerHelpers.VAccountingStateHelper mStateHelper;
		
		
		/// <summary>The payment proposals of the allocation selected in the list (dataSource).</summary>
		public PaymentProposalListState(TVPaymentProposalListPanel frame, VarCom10.VDocumentController controller, VarCom10.DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> dataSource)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mDataSource = dataSource;
			mPaymentTypeStringList = new VPersonalAccStringLists.PaymentTypeStringList();
			mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
		}

		public override VarCom10.TVTranslator GetTranslator()
		{
			VarCom10.TVTranslator tVTranslator = this.mFrame.VTranslator1;
			return tVTranslator;
		}
		
		public override void Initialize()
		{
			this.mFrame.SetState(this);
			this.mGrid.SetState(this);
			this.CheckCompany();
			this.Load();
			// When Load yields no proposals, the controller moves straight to the next state
			// instead of showing an empty list.
			if (this.mBos == null || this.mBos.Count == 0)
			{
				this.mDocumentController.SetState(this.GetState(VarCom10.StateNavigation.NEXT_STATE));
			}
		}
		
		public override void FillData()
		{
			PersonalAccWrapper.PaymentProposal paymentProposal = null;
			if (this.IsValid())
			{
				// The Guard wraps all cell writes and is released by the using block even if a
				// getter throws.
				using (VarCom10.Guard guard = new Guard(this.mDocumentController))
				{
					paymentProposal = this.GetSelected();
					this.mGrid.SetCellValue(0, this.mPos, paymentProposal.GetSessionName());
					this.mGrid.SetCellValue(1, this.mPos, paymentProposal.GetPaymentDate());
					this.mGrid.SetCellValue(2, this.mPos, paymentProposal.GetForeignCurrency().Code);
					this.mGrid.SetCellValue(3, this.mPos, paymentProposal.GetForeignAmount());
					this.mGrid.SetCellValue(4, this.mPos, paymentProposal.GetConversionRate());
					this.mGrid.SetCellValue(5, this.mPos, this.mStateHelper.GetBaseCurrency().Code);
					this.mGrid.SetCellValue(6, this.mPos, paymentProposal.GetBaseAmount());
					this.mGrid.SetCellValue(7, this.mPos, this.mPaymentTypeStringList.GetString(paymentProposal.GetPaymentType()));
					this.mGrid.SetCellValue(10, this.mPos, paymentProposal.IsWithSubAccounts());
					// Columns 8 and 9 are written only when an association exists; otherwise those
					// cells are left as they were.
					if (paymentProposal.HasPersonalAccountAssociation())
					{
						this.mGrid.SetCellValue(8, this.mPos, paymentProposal.GetPersonalAccountAssociation().GetCode());
						this.mGrid.SetCellValue(9, this.mPos, paymentProposal.GetPersonalAccountAssociation().GetName());
					}
					this.mGrid.SetCellValue(11, this.mPos, paymentProposal.GetNote(), true);
				}
			}
		}
		
		/// <summary>
		/// Nothing is read back because no cell is editable (see GridIsCellEditable).
		/// </summary>
		public override void RetrieveData()
		{
		}
		
		public override string GetId()
		{
			string result = PaymentProposalListState.STATE_ID;
			return result;
		}
		
		public override List<PersonalAccWrapper.PaymentProposal> GetBos()
		{
			List<PersonalAccWrapper.PaymentProposal> result;
			// The allocation data is disposed when this block ends, on every return path.
			using (InvoiceAllocationData invoiceAllocationData = this.mDataSource.GetSelectedData())
			{
				if (invoiceAllocationData == null)
				{
					result = null;
				}
				else
				{
					// Proposals are listed only for an empty allocation that is either not new or
					// resetable. A new, non-resetable allocation, or any non-empty one, gets its
					// open-item lists freed and null returned, so mBos ends up null.
					if ((invoiceAllocationData.mInvoiceAllocation.IsNew() && !invoiceAllocationData.mResetable) || !invoiceAllocationData.mInvoiceAllocation.IsEmpty())
					{
						if (invoiceAllocationData.mAllocatedOpenItems != null)
						{
							NetHelpers.delVec<InvoiceAllocationOpenItem>(ref invoiceAllocationData.mAllocatedOpenItems);
							invoiceAllocationData.mAllocatedOpenItems = null;
						}
						if (invoiceAllocationData.mPROpenItems != null)
						{
							NetHelpers.delVec<InvoiceAllocationOpenItem>(ref invoiceAllocationData.mPROpenItems);
							invoiceAllocationData.mPROpenItems = null;
						}
						result = null;
						return result;
					}
					// Stays empty when the type is unknown or there are no PR open items; then
					// only the entry OID narrows the query.
					string objectId_AR = "";
					if (!invoiceAllocationData.mTypeUnkown && invoiceAllocationData.mPROpenItems != null && invoiceAllocationData.mPROpenItems.Count > 0)
					{
						objectId_AR = invoiceAllocationData.mPROpenItems[0].GetObjectID();
					}
					// The OID and the first open item's object ID are read before the lists below
					// are freed and nulled.
					string oidPersonalAccountEntry = invoiceAllocationData.mOidPersonalAccountEntry;
					if (invoiceAllocationData.mAllocatedOpenItems != null)
					{
						NetHelpers.delVec<InvoiceAllocationOpenItem>(ref invoiceAllocationData.mAllocatedOpenItems);
						invoiceAllocationData.mAllocatedOpenItems = null;
					}
					if (invoiceAllocationData.mPROpenItems != null)
					{
						NetHelpers.delVec<InvoiceAllocationOpenItem>(ref invoiceAllocationData.mPROpenItems);
						invoiceAllocationData.mPROpenItems = null;
					}
					result = PaymentProposal.GetPaymentProposals(oidPersonalAccountEntry, objectId_AR);
				}
			}
			return result;
		}
		
		public override void UpdateActions()
		{
			// Detail is enabled only when the next state is allowed and at least one proposal is
			// loaded.
			this.mFrame.DetailAction.Enabled = (this.mDocumentController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE) && this.mBos != null && this.mBos.Count > 0);
		}
		
		public override bool GridIsCellEditable(int column, int row)
		{
			return false;
		}
		
		public override bool ShouldSetBoInterface()
		{
			return false;
		}
		
		/// <summary>
		/// Replaces the allocation data's proposal list with a one-item list holding the grid's
		/// selected proposal; with no proposals the list is freed and set to null.
		/// </summary>
		public override InvoiceAllocationData GetSelectedData()
		{
			InvoiceAllocationData selectedData = this.mDataSource.GetSelectedData();
			InvoiceAllocationData result;
			if (this.mBos != null && this.mBos.Count > 0)
			{
				int rowCount = this.mGrid.GetRowCount();
				List<PersonalAccWrapper.PaymentProposal> paymentproposals = new List<PersonalAccWrapper.PaymentProposal>();
				paymentproposals.Add(this.GetSelected());
				// The previous list is freed before the new one is assigned.
				NetHelpers.delVec<PersonalAccWrapper.PaymentProposal>(ref selectedData.mPaymentProposals);
				selectedData.mPaymentProposals = paymentproposals;
			}
			else
			{
				NetHelpers.delVec<PersonalAccWrapper.PaymentProposal>(ref selectedData.mPaymentProposals);
				selectedData.mPaymentProposals = null;
			}
			result = selectedData;
			return result;
		}
		
		public PersonalAccWrapper.InvoiceAllocation GetSelectedInvoiceAllocation()
		{
			PersonalAccWrapper.InvoiceAllocation selected = this.mDataSource.GetSelected();
			return selected;
		}
		
		public override bool IsStateEnabled(int stateId)
		{
			bool result;
			if (stateId == VarCom10.StateNavigation.NEXT_STATE)
			{
				// An empty or null mBos blocks the next state, whatever the base class allows.
				result = (this.mBos != null && this.mBos.Count > 0 && base.IsStateEnabled(stateId));
			}
			else
			{
				result = base.IsStateEnabled(stateId);
			}
			return result;
		}
		
		public override bool IsCompanySelectable()
		{
			return false;
		}
		
		public override bool IsCreateable()
		{
			return false;
		}
		
		public override bool IsDeleteable()
		{
			return false;
		}
		
		public override bool IsReloadable()
		{
			return false;
		}
		
		/// <summary>
		/// Same steps as Initialize, but without jumping to the next state when no proposals load.
		/// </summary>
		public void FillAndEnable()
		{
			this.mFrame.SetState(this);
			this.mGrid.SetState(this);
			this.CheckCompany();
			this.Load();
		}
		
		public void EmptyAndDisable()
		{
			using (VarCom10.VWaitCursor vWaitCursor = new VarCom10.VWaitCursor())
			{
				using (VarCom10.Guard guard = new Guard(this.mDocumentController))
				{
					this.ClearBos();
					// An empty list rather than null keeps later Count checks valid while still
					// disabling the next state and Detail.
					this.mBos = new List<PersonalAccWrapper.PaymentProposal>();
				}
			}
		}
		
		private void CheckCompany()
		{
			// The helper is switched to the controller's current company only when its check
			// returns true.
			if (this.mStateHelper.CheckCompany(this.mDocumentController.GetCurrentCompany()))
			{
				this.mStateHelper.SetCompanyShort(this.mDocumentController.GetCurrentCompany());
			}
		}
		
		private void ReleaseResources()
		{
			// The grid is unbound from this state before the helpers are disposed.
			this.mGrid.SetState(null);
			if (this.mPaymentTypeStringList != null)
			{
				this.mPaymentTypeStringList.Dispose();
			}
			if (this.mStateHelper != null)
			{
				this.mStateHelper.Dispose();
			}
		}
		
		/// <summary>
		/// On explicit disposal, finally runs base disposal even if ReleaseResources throws; the
		/// finalizer path skips ReleaseResources and passes false to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
