using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using VPersonalAccStringLists;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The detail state's construction with its child lists, the showing of an allocation, and the loading
	/// of the account's open items (all, matched automatically, or due by a month).
	/// </summary>
	public partial class InvoiceAllocationDetailState
	{
		public InvoiceAllocationDetailState(TVInvoiceAllocationDetailPanel frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, bool enableDialogs)
			: base(controller, dataSource)
		{
			mFrame = frame;
			mController = controller;
			mBalance = new VFixed();
			mSettlementAmount = new VFixed();
			mCurrencyMaintainer = new CurrencyMaintainer();
			mStateHelper = new VAccountingStateHelper();
			mMessages = new TTntStringList();
			mMessages.Add("The changes made to the open items are lost. Continue?");
			mDateStringList = new TTntStringList();
			mDateStringList.Add("Allocation date");
			mPersonalAccountTypeStringList = new TTntStringList();
			mPersonalAccountTypeStringList.Add("Customer");
			mPersonalAccountTypeStringList.Add("Supplier");
			mSupplierPaymentTypeStringList = new PASupplierPaymentTypeStringList();
			mCustomerPaymentTypeStringList = new PACustomerPaymentTypeStringList();
			mForeignCurrencyPRListState = new ForeignCurrencyPRListState(frame.VForeignCurrencyPRListFrame1, controller, this, this);
			mBaseCurrencyPRListState = new BaseCurrencyPRListState(frame.VBaseCurrencyPRListFrame1, controller, this, this);
			mForeignCurrencyOIListState = new ForeignCurrencyOIListState(frame.VForeignCurrencyOIListFrame1, controller, this, this);
			mBaseCurrencyOIListState = new BaseCurrencyOIListState(frame.VBaseCurrencyOIListFrame1, controller, this, this);
			mAdjustmentsListState = new AdjustmentsListState(frame.VAdjustmentsListFrame1, controller, this, this);
			mCurrencyMaintainer.AddDataChangedListener(mForeignCurrencyPRListState);
			mCurrencyMaintainer.AddDataChangedListener(mBaseCurrencyPRListState);
			mCurrencyMaintainer.AddDataChangedListener(mForeignCurrencyOIListState);
			mCurrencyMaintainer.AddDataChangedListener(mBaseCurrencyOIListState);
			mFrame.SetState(this);
		}

		/// <summary>
		/// Shows the allocation the data source selects: its payment/receipt, its allocated items and header.
		/// Coming back from the adjustment, remainder or open-item page keeps the allocation being edited, its header
		/// as the user left it.
		/// </summary>
		public override void Initialize()
		{
			mFrame.SetState(this);
			if (mInitialized && mData != null && mBo != null)
			{
				using (new Guard(mDocumentController))
				{
					ForeignShow();
					BaseShow();
					NotifyState(StateChangeIds.BALANCE_CHANGED);
				}
				mDocumentController.SetBoInterface(mBo);
				mDocumentController.UpdateActions();
				return;
			}
			try
			{
				CheckCompany();
				using (new Guard(mDocumentController))
				{
					mFrameDisabled = false;
					ResetData();
					ApplyPaymentProposal();
					InitializeBo();
					TransactionDateExit();
					InitializeUnfinishedCheckBox();
					UpdateView(!mDownPaymentRequestAllocationForm && (mBo.IsNew() || mBo.GetInvoiceAllocationShort().IsUnfinished()));
					NotifyState(StateChangeIds.BALANCE_CHANGED);
				}
				// a new allocation too is stored only once the user changes it
				mChanged = false;
				mPrivateChanged = false;
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
				DisableView();
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>After a save the items take their write-offs as stored (posted) and the adjustments tab shows
		/// them so (Print there needs the posting).</summary>
		protected override void AfterSave()
		{
			base.AfterSave();
			List<InvoiceAllocationOpenItem> stored = mBo.GetAllocatedOpenItems();
			if (mBo.HasPaymentReceiptOpenItem())
				stored.Add(mBo.GetPaymentReceiptOpenItem());
			List<InvoiceAllocationOpenItem> shown = new List<InvoiceAllocationOpenItem>(mData.mAllocatedOpenItems);
			if (!mData.mTypeUnkown && mData.mPROpenItems != null)
				shown.AddRange(mData.mPROpenItems);
			foreach (InvoiceAllocationOpenItem item in shown.FindAll(i => i.HasAdjustment()))
			{
				InvoiceAllocationOpenItem saved = stored.Find(i => i.HasAdjustment() && i.GetObjectID().ToString() == item.GetObjectID().ToString());
				if (saved != null)
					item.SetAdjustment(saved.GetAdjustment());
			}
			mAdjustmentsListState.ClearBos();
			if (mFrame.PageControl1.ActivePage == mFrame.AdjustmentsTabSheet)
				AdjustmentShow();
		}

		/// <summary>Marks the allocation unfinished (what is left open is no longer allocated).</summary>
		public void SetUnfinished()
		{
			mFrame.UnfinishedCheckBox.Checked = true;
		}

		/// <summary>The proposal chosen on the proposal page brings its association and sub-account choice.</summary>
		private void ApplyPaymentProposal()
		{
			if (mData.mPaymentProposals == null || mData.mPaymentProposals.Count == 0)
				return;
			PaymentProposal proposal = mData.mPaymentProposals[0];
			mData.mInvoiceAllocation.SetWithSubAccounts(proposal.IsWithSubAccounts());
			if (proposal.HasPersonalAccountAssociation())
				mData.mInvoiceAllocation.SetPersonalAccountAssociation(proposal.GetPersonalAccountAssociation());
			if (mData.mInvoiceAllocation.GetNote().IsEmpty())
				mData.mInvoiceAllocation.SetNote(proposal.GetNote());
		}

		/// <summary>Shows the header of the allocation: account, balance, date and year, flags, association, note.</summary>
		public override void FillData()
		{
			if (mData == null || mBo == null)
				return;
			using (new Guard(mDocumentController))
			{
				mFrame.CustomerCodeStaticText.Text = (string)mData.mPersonalAccountCode;
				mFrame.ShortAddressEditPanel.Text = (string)mData.mPersonalAccountShortAddress;
				if (mData.mBalance != null)
				{
					// read afresh: a save changes the account's open items
					mData.mBalance = new Balance(PersonalBalance.GetBalance(mStateHelper.GetFinancialYear(), mData.mOidPersonalAccount, mData.mBaseCurrency, "", ""));
					mFrame.AccountBalanceCurrencyPanel.SetCurrencyAmount(mData.mBaseCurrency, mData.mBalance.BalanceValue);
				}
				mFrame.ModeOfPayment_VEdit.Text = mData.mIsCustomer ? mCustomerPaymentTypeStringList.GetString(mData.mPersonalAccountPaymentType)
					: mSupplierPaymentTypeStringList.GetString(mData.mPersonalAccountPaymentType);
				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
				VDate date = mBo.GetAllocationDate();
				mFrame.VTransactionDateFinancialYearPanel1.SetDate(date.IsEmpty() ? VDate.Today() : date);
				FinancialYear year = ObjectStore.Get<FinancialYear>(mBo.GetFinancialYearOid())
					?? FinancialYear.GetFinancialYears(new ObjectID(mStateHelper.GetCompanyShort().ObjectID)).Find(y => y.Contains(date.IsEmpty() ? VDate.Today() : date));
				if (year != null)
					mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(year);
				mFrame.UnfinishedCheckBox.Checked = mBo.GetInvoiceAllocationShort().IsUnfinished();
				mFrame.WithSubAccountsVCheckBox.Checked = mBo.IsWithSubAccounts();
				mFrame.OpenItemDetailNoteMemo.Text = (string)mBo.GetNote();
				mPersonalAccountAssociationShortStringList = new PersonalAccountAssociationShortForPAStringList(new ObjectID(mData.mOidPersonalAccount));
				mFrame.PAAssoComboBox.VItems = mPersonalAccountAssociationShortStringList;
				mFrame.PAAssoComboBox.SelectedIndex = Math.Max(0, mPersonalAccountAssociationShortStringList.GetIndexByOid(mBo.GetOidPersonalAccountAssociation()));
				mPAAssoComboBoxEnabled = mPersonalAccountAssociationShortStringList.Count > 1 && !mFrameDisabled;
				UpdateAssociationWithSubAccountsView();
			}
		}

		/// <summary>The date (and with it the financial year) of the allocation was left.</summary>
		public void TransactionDateExit()
		{
			if (mData == null)
				return;
			VDate date = mFrame.VTransactionDateFinancialYearPanel1.GetDate();
			mData.mTransactionDate.op_Assign(date);
			mStateHelper.SetDate(date);
			FinancialYear year = null;
			mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref year);
			if (year != null)
				mData.mFinancialYear.Assign(year);
			if (!mDocumentController.IsInUpdate())
				EnableSave();
		}

		/// <summary>
		/// Adds the open items of the account (and of the association's accounts with sub-accounts) that are
		/// not in the allocation yet; nothing is settled of them. With checkChanges the user confirms first
		/// when open items were changed.
		/// </summary>
		public void LoadAllOP(bool checkChanges)
		{
			if (mData == null || mBo == null || mFrameDisabled)
				return;
			if (checkChanges && !CheckReload())
				return;
			using (new VWaitCursor())
			{
				mBo.SetAllocationDate(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
				mBo.SetWithSubAccounts(mFrame.WithSubAccountsVCheckBox.Checked);
				if (mFrame.PAAssoComboBox.SelectedIndex > 0)
				{
					int index = mFrame.PAAssoComboBox.SelectedIndex;
					mBo.SetPersonalAccountAssociation(mPersonalAccountAssociationShortStringList.GetObject(ref index));
				}
				if (mData.mAllocatedOpenItems == null)
					mData.mAllocatedOpenItems = new List<InvoiceAllocationOpenItem>();
				InvoiceAllocationOpenItem paymentReceipt = mData.mTypeUnkown ? null : mData.mPROpenItems[0];
				foreach (InvoiceAllocationOpenItem item in mBo.GetOpenItemsToAllocate())
				{
					if (mData.mAllocatedOpenItems.Exists(i => !i.IsNew() && i.GetObjectID().ToString() == item.GetObjectID().ToString()))
						continue;
					// an item in the payment's currency is settled at the payment's rate
					if (paymentReceipt != null && item.GetOriginalCurrencyCode() == paymentReceipt.GetOriginalCurrencyCode())
						item.SetConversionRate(paymentReceipt.GetConversionRate());
					item.SetSortNo((short)mData.mAllocatedOpenItems.Count);
					mData.mAllocatedOpenItems.Add(item);
				}
				if (paymentReceipt != null)
					mCurrencyMaintainer.SetCurrencyRate(paymentReceipt.GetOriginalCurrencyCode(), paymentReceipt.GetConversionRate(), true);
				RefreshOpenItems();
			}
		}

		/// <summary>Loads the open items and settles them against the payment/receipt: an item that the rest
		/// of the payment pays exactly (less its discount) alone, else the oldest first as far as it goes.</summary>
		public void LoadAndTryAllOP()
		{
			LoadAllOP(true);
			if (mData == null || mData.mTypeUnkown || mFrameDisabled)
				return;
			AllocateAutomatically(null);
		}

		/// <summary>Loads the open items and settles those due by the end of a month the user picks.</summary>
		public void LoadAndTryOPByDate()
		{
			if (mData == null || mData.mTypeUnkown || mFrameDisabled)
				return;
			TDateSelectForm dialog = GetDateSelectForm();
			dialog.SetDate(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
			dialog.ShowForm();
			if (dialog.mCancel || dialog.MonthComboBox.SelectedIndex < 0)
				return;
			VDate until = new VDate(1, dialog.MonthComboBox.SelectedIndex, dialog.GetYear()).GetLastDayOfMonth();
			LoadAllOP(true);
			AllocateAutomatically(until);
		}

		/// <summary>Settles the open items against what is open of the payment/receipt (only those due by
		/// until, when given): first the items on the payment's own side (they add to it), then an item the
		/// rest pays exactly, else the others by due date as long as the rest pays them fully.</summary>
		private void AllocateAutomatically(VDate until)
		{
			InvoiceAllocationOpenItem paymentReceipt = mData.mPROpenItems[0];
			decimal rest = -paymentReceipt.GetForeignResidue().ToDecimal();
			int side = Math.Sign(rest);
			if (side == 0)
				return;
			List<InvoiceAllocationOpenItem> candidates = mData.mAllocatedOpenItems.FindAll(i => !i.IsNew() && !i.HasRemainderOpenItem()
				&& i.GetForeignSettlementAmount().ToDecimal() == 0m && i.GetOriginalCurrencyCode() == paymentReceipt.GetOriginalCurrencyCode()
				&& (until == null || i.GetDueDate().IsEmpty() || i.GetDueDate().CompareTo(until) <= 0));
			candidates.Sort((a, b) => a.GetDueDate().CompareTo(b.GetDueDate()));
			foreach (InvoiceAllocationOpenItem item in candidates.FindAll(i => Math.Sign(i.GetForeignOpenAmount().ToDecimal()) == -side))
			{
				item.SetForeignSettlementAmount(item.GetForeignOpenAmount(), true);
				rest -= item.GetForeignOpenAmount().ToDecimal();
			}
			candidates = candidates.FindAll(i => Math.Sign(i.GetForeignOpenAmount().ToDecimal()) == side);
			InvoiceAllocationOpenItem exact = candidates.Find(i => FullSettlement(i) == rest);
			if (exact != null)
				candidates = new List<InvoiceAllocationOpenItem> { exact };
			foreach (InvoiceAllocationOpenItem item in candidates)
			{
				decimal settlement = FullSettlement(item);
				if (Math.Abs(settlement) > Math.Abs(rest))
					continue;
				item.SetForeignSettlementAmount(new VFixed(settlement), true);
				rest -= settlement;
			}
			RefreshOpenItems();
			SetPrivateChanged();
			EnableSave();
		}

		/// <summary>What settles an item fully: its open amount less the discount its term grants.</summary>
		private static decimal FullSettlement(InvoiceAllocationOpenItem item)
		{
			decimal open = item.GetForeignOpenAmount().ToDecimal();
			decimal percent = item.GetTermDiscountPercent().ToDecimal();
			return item.GetOriginalCurrency().RoundAmount(open * (100m - percent) / 100m);
		}

		/// <summary>Shows the loaded open items and reckons the payment/receipt's settlement and the balance.</summary>
		private void RefreshOpenItems()
		{
			using (new Guard(mDocumentController))
			{
				mForeignCurrencyOIListState.Load();
				mBaseCurrencyOIListState.Load();
				NotifyState(0);
			}
		}

		/// <summary>The archived voucher of the allocation (the document archive is licensed as ARFA02).</summary>
		public void CallArchive(bool native)
		{
			if (!LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02"))
			{
				TVMessageDialog.MessageDlg("The document archive is not licensed.", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
		}

		/// <summary>The item whose currency every item with a settlement shares (null: several currencies or none).</summary>
		public InvoiceAllocationOpenItem AllAllocatedItemsInOneCurrency()
		{
			InvoiceAllocationOpenItem first = null;
			List<InvoiceAllocationOpenItem> items = new List<InvoiceAllocationOpenItem>();
			if (!mData.mTypeUnkown)
				items.Add(mData.mPROpenItems[0]);
			items.AddRange(mData.mAllocatedOpenItems.FindAll(i => i.GetForeignSettlementAmount().ToDecimal() != 0m || i.HasRemainderOpenItem()));
			foreach (InvoiceAllocationOpenItem item in items)
			{
				if (first == null)
					first = item;
				else if (item.GetOriginalCurrencyCode() != first.GetOriginalCurrencyCode())
					return null;
			}
			return first;
		}
	}
}
