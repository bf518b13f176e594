/*
 * Runs the detail view of an invoice allocation. It keeps working data (mData) with the allocated
 * open items and, for a known type, one payment/receipt item, and feeds that data to the
 * foreign-currency, base-currency and adjustments list states. RetrieveData writes the edits back
 * into the business object mBo. NotifyState recalculates the payment/receipt settlement and the
 * balance through CalculateBaseBalance, which also enables or disables the adjustment checkbox and
 * fills the amount panels. InitializeBo must run first, because it builds mPROpenItems, whose
 * index 0 is read throughout whenever the type is known. mFrameDisabled, set by UpdateView, is the
 * read-only switch used by navigation, deletion and the controls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using FrameworkWrapper;
using VarCom10;
using NomledgerHelpers;
using VNomledgerDialogs;
using VPersonalAccStringLists;
using VPersonalAccountDialogs;
namespace VInvoiceAllocation
{
	public partial class InvoiceAllocationDetailState : VDetailState<InvoiceAllocation,InvoiceAllocationData>, DataSource<InvoiceAllocation,InvoiceAllocationData>, OpenItemDetailParentInterface
	{
		#region Constructors
		/// <exclude/>
		void DisposeMembers()
		{
			mFrame.SetState(null);
			// mSelectCancelDate, mDateSelect and mAddressForm are created lazily by their getters,
			// so each may still be null here.
			if (mSelectCancelDate != null)
			{
				mSelectCancelDate.Dispose();
			}
            if (mStateHelper != null)
            {
                mStateHelper.Dispose();
            }
            if (mData != null)
            {
                // ClearOpenItems uses the child list states, so it must run before they are
                // disposed below.
                ClearOpenItems();
                // The proposals list is released through NetHelpers.delVec, the same way
                // ClearOpenItems releases the open-item lists, before mData itself is disposed.
                if (mData.mPaymentProposals != null)
                {
                    NetHelpers.delVec(ref mData.mPaymentProposals);
                    mData.mPaymentProposals = null;
                }
                if (mData != null)
                {
                    mData.Dispose();
                }
            }
            if (mForeignCurrencyPRListState != null)
            {
                mForeignCurrencyPRListState.Dispose();
            }
            if (mForeignCurrencyOIListState != null)
            {
                mForeignCurrencyOIListState.Dispose();
            }
            if (mBaseCurrencyPRListState != null)
            {
                mBaseCurrencyPRListState.Dispose();
            }
            if (mBaseCurrencyOIListState != null)
            {
                mBaseCurrencyOIListState.Dispose();
            }
            if (mAdjustmentsListState != null)
            {
                mAdjustmentsListState.Dispose();
            }
            if (mAddressForm != null)
            {
                mAddressForm.Dispose();
            }
            if (mDateSelect != null)
            {
                mDateSelect.Dispose();
            }
            if (mMessages != null)
            {
                mMessages.Dispose();
            }
            if (mDateStringList != null)
            {
                mDateStringList.Dispose();
            }
            if (mPersonalAccountTypeStringList != null)
            {
                mPersonalAccountTypeStringList.Dispose();
            }
        }

		/// <summary>
		/// Base dispose runs before the balance, settlement and currency fields are disposed. The
		/// nested finally blocks make each step run even when an earlier one throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					DisposeMembers();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							mSettlementAmount.Dispose();
						}
						finally
						{
							try
							{
								mBalance.Dispose();
							}
							finally
							{
								mCurrencyMaintainer.Dispose();
							}
						}
					}
				}
			}
			else
			{
				// On the finalizer path only the base class is called, and the member objects are
				// left alone.
				base.Dispose(false);
			}
		}

		#endregion Constructors

		#region Methods
		public override TVTranslator GetTranslator()
		{
			TVTranslator translator;
			translator = this.mFrame.VTranslator1;
			return translator;
		}

		/// <summary>
		/// Only the two open-item lists are refilled. The payment/receipt and adjustment lists are
		/// not touched.
		/// </summary>
		public void FillDataOfChilds()
		{
			mForeignCurrencyOIListState.FillData();
			mBaseCurrencyOIListState.FillData();
		}

		/// <summary>
		/// Writes the frame and child list contents back into mBo. This only happens while mChanged
		/// is set.
		/// </summary>
		public override void RetrieveData()
		{
			VString note;
			FinancialYear financialYear = null;
			VFixed residue = null;
			VFixed residueSettAmount;
			PersonalAccountAdjustmentTransaction adjustment;
			NominalTransactionBase nominalTransactionBase;
			PersonalAccountAdjustmentTransaction tmpAdjustment;
			NominalTransactionBase tmpNominalTransactionBase;
			int i;
			bool docSequenceEmpty;
			InvoiceAllocationOpenItem item;
			List<InvoiceAllocationOpenItem> v;
			InvoiceAllocationOpenItem o = null;
			v = null;
			item = null;
			tmpAdjustment = null;
			tmpNominalTransactionBase = null;
			adjustment = null;
			nominalTransactionBase = null;
			if(!mChanged)
			{
				// nothing
			}
			else
			{
				// Each child list retrieves its own data first, so the items in mData are current
				// before they are copied into mBo below.
				mForeignCurrencyOIListState.RetrieveData();
				mBaseCurrencyOIListState.RetrieveData();
				mAdjustmentsListState.RetrieveData();
				// In both branches the allocation-level adjustment is copied from mData's
				// allocation to mBo. Only a known type has a payment/receipt item to set or clear.
				if(!mData.mTypeUnkown)
				{
					if(mData.mInvoiceAllocation.HasAdjustment())
						mBo.SetAdjustment(mData.mInvoiceAllocation.GetAdjustment());
					else
						mBo.ClearAdjustment();
					// The payment/receipt item is cleared only when both its base and foreign
					// settlements are zero and it carries no adjustment.
					o = mData.mPROpenItems[ 0];
					using(residue = new VFixed(o.GetBaseSettlementAmount()))
					{
						if(residue == 0)
						{
							using(residueSettAmount = new VFixed(o.GetForeignSettlementAmount()))
							{
								if(residueSettAmount == 0 && !o.HasAdjustment())
									mBo.ClearPaymentReceiptOpenItem();
								else
									mBo.SetPaymentReceiptOpenItem(mData.mPROpenItems[ 0]);
							}
						}
						else
							mBo.SetPaymentReceiptOpenItem(mData.mPROpenItems[ 0]);
					}
				}
				else
				{
					if(mData.mInvoiceAllocation.HasAdjustment())
						mBo.SetAdjustment(mData.mInvoiceAllocation.GetAdjustment());
					else
						mBo.ClearAdjustment();
					mBo.ClearPaymentReceiptOpenItem();
				}
				if(mFrame.PAAssoComboBox.SelectedIndex > 0)
				{
					// SelectedIndex is copied to a local because GetObject takes its index by
					// reference, and a property cannot be passed that way.
					int tmpSelectedIndex = mFrame.PAAssoComboBox.SelectedIndex;
					mBo.SetPersonalAccountAssociation(mPersonalAccountAssociationShortStringList.GetObject(ref tmpSelectedIndex));
				}
				else
					mBo.ClearPersonalAccountAssociation();
				mBo.SetWithSubAccounts(mFrame.WithSubAccountsVCheckBox.Checked);
				mBo.SetUnfinished(mFrame.UnfinishedCheckBox.Checked);
				mBo.SetAllocationDate(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
				// financialYear is filled by reference and disposed right after its id is copied.
				mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
				using(financialYear)
				{
					mBo.SetFinancialYearOid(financialYear.GetObjectID());
				}
				// The personal account is looked up from the object id in mData, not from any
				// frame control.
				mBo.SetPersonalAccountShort(PersonalAccountShort.GetPersonalAccountShort(mData.mOidPersonalAccount));
				using(note = new VString(mFrame.OpenItemDetailNoteMemo.Text))
				{
					mBo.SetNote(note);
				}
				
				// v is the same list as mData.mAllocatedOpenItems, so the SetAdjustment calls in
				// the loop change mData's items before the list is handed to mBo.
				v = mData.mAllocatedOpenItems;
				docSequenceEmpty = false;
				// Each adjustment gets a copy stamped with the current financial year and
				// transaction date, so posted write-offs match the allocation header.
				for(i = 0; i < v.Count; i++)
				{
					o = v[ i];
					if(o.HasAdjustment() )
					{
						using(tmpAdjustment = new PersonalAccountAdjustmentTransaction(o.GetAdjustment()))
						{
							using(tmpNominalTransactionBase = new NominalTransactionBase(tmpAdjustment.GetNominalTransactionBase()))
							{
								tmpNominalTransactionBase.SetFinancialYear(mData.mFinancialYear);
								tmpNominalTransactionBase.SetTransactionDate(mData.mTransactionDate);
								tmpAdjustment.SetNominalTransactionBase(tmpNominalTransactionBase);
								o.SetAdjustment(tmpAdjustment);
								docSequenceEmpty = true;
							}
						}
					}
				}
				mBo.SetAllocatedOpenItems(v);
				if(mBo.HasPaymentReceiptOpenItem() )
				{
					// The flag is reset here, so only an adjustment on the payment/receipt item
					// decides the write-back below.
					docSequenceEmpty = false;
					// item is built from mBo's payment/receipt item, which may be the one set from
					// mPROpenItems[0] above.
					using(item = new InvoiceAllocationOpenItem(mBo.GetPaymentReceiptOpenItem()))
					{
						if(item.HasAdjustment() )
						{
							using(adjustment = new PersonalAccountAdjustmentTransaction(item.GetAdjustment()))
							{
								using(nominalTransactionBase = new NominalTransactionBase(adjustment.GetNominalTransactionBase()))
								{
									nominalTransactionBase.SetFinancialYear(mData.mFinancialYear);
									nominalTransactionBase.SetTransactionDate(mData.mTransactionDate);
									adjustment.SetNominalTransactionBase(nominalTransactionBase);
									item.SetAdjustment(adjustment);
									docSequenceEmpty = true;
								}
							}
						}
						// Without an adjustment, the copied item is not written back, and mBo
						// keeps the item set earlier.
						if(!docSequenceEmpty)
							return ;
						mBo.SetPaymentReceiptOpenItem(item);
					}
				}
			}
		}

		/// <exclude/>
		public override string GetId()
		{
			return STATE_ID;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsStateEnabled(int stateId)
		{
            // NEXT_STATE is enabled only when the frame is disabled, and then only if the
            // adjustments list allows it. An editable frame reaches it through NextState's own
            // condition.
            if (stateId == StateNavigation.NEXT_STATE)
            {
                if (!mFrameDisabled)
                    return false;
                else
                    return mAdjustmentsListState.IsStateEnabled(stateId);
            }
            return base.IsStateEnabled(stateId);
        }

		public override void SetChanged([MarshalAs(UnmanagedType.U1)] bool b)
		{
			// The payment/receipt lists are flagged only for a known type, because they hold
			// nothing otherwise. The open-item and adjustment lists always follow b.
			mChanged = b;
			if(!mData.mTypeUnkown)
			{
				this.mForeignCurrencyPRListState.SetChanged(b);
				this.mBaseCurrencyPRListState.SetChanged(b);
			}
			this.mForeignCurrencyOIListState.SetChanged(b);
			this.mBaseCurrencyOIListState.SetChanged(b);
			this.mAdjustmentsListState.SetChanged(b);
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsCreateable()
		{
			bool ret = false;
			return ret;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsPrintable()
		{
			// Printing is offered only while the adjustments tab is active, and Print hands the
			// job to the adjustments list.
			return mFrame.PageControl1.ActivePage == mFrame.AdjustmentsTabSheet && mAdjustmentsListState.IsPrintable() ;
		}

		public override void Print()
		{
			mAdjustmentsListState.Print();
		}

		public virtual InvoiceAllocation GetSelected()
		{
			InvoiceAllocation selected;
			// Returns mBo itself. It may be null before InitializeBo assigns it, which IsNew
			// allows for.
			selected = mBo;
			return selected;
		}

		public virtual InvoiceAllocationData GetSelectedData()
		{
			InvoiceAllocationData selected;
			selected = mData;
			return selected;
		}

		/// <summary>
		/// Loads the foreign tab's lists on demand. The payment/receipt list is skipped for an
		/// unknown type, because InitializeBo builds no mPROpenItems in that case.
		/// </summary>
		public void ForeignShow()
		{
			if(mData != null)
			{
				this.mForeignCurrencyOIListState.Initialize();
				if(!mData.mTypeUnkown)
					this.mForeignCurrencyPRListState.Initialize();
			}
		}

		public void BaseShow()
		{
			if(mData != null)
			{
				this.mBaseCurrencyOIListState.Initialize();
				if(!mData.mTypeUnkown)
					this.mBaseCurrencyPRListState.Initialize();
			}
		}

		public void AdjustmentShow()
		{
			if(mData != null)
				this.mAdjustmentsListState.Initialize();
		}

		public void ShowAddress(PostalAddress address)
		{
			// GetAddressForm creates the form on first use, with a read-only address panel.
			GetAddressForm().VAddressPanel1.SetPostalAddress(address);
			GetAddressForm().Show();
		}

		public override void NextState(int stateId)
		{
			InvoiceAllocationAdjustmentDetailState state = null;
			VException ex = null;
			// A read-only frame only navigates to ids that IsStateEnabled allows. An editable
			// frame may go to any id.
			if(IsStateEnabled(stateId) || !mFrameDisabled)
			{
				if(stateId == StateNavigation.NEXT_STATE)
				{
					state = this.GetState(StateNavigation.NEXT_STATE) as InvoiceAllocationAdjustmentDetailState;
					// In read-only mode, moving on needs a current adjustment. An editable frame
					// can go on without one.
					if(state == null || (!this.mAdjustmentsListState.SetCurrentAdjustment() && mFrameDisabled))
						return ;
					// The adjustment detail opens read-only when this frame is read-only.
					if(mFrameDisabled)
						state.DisableView();
				}
				if(stateId == StateNavigation.PREVIOUS_STATE || stateId == StateNavigation.HISTORY_STATE)
				{
					if(stateId != StateNavigation.HISTORY_STATE)
					{
						//PREVIOUS_STATE
						try
						{
							// Going back saves any pending changes first. On failure the method
							// returns and stays on this state.
							if(ShouldSave())
							{
								RetrieveData();
								Save();
							}
							// mInitialized is cleared once this state is left, and InitializeBo
							// sets it again.
							mInitialized = false;
						}
						catch (InternalException)
						{
							// An InternalException only refreshes the actions without a message,
							// while a VException is also shown to the user.
							mDocumentController.UpdateActions();
							return ;
						}
						catch (VException tmpex)
						{
							ex = tmpex;
							mDocumentController.ShowException(ex);
							mDocumentController.UpdateActions();
							return ;
						}
					}
					else
					{
						//HISTORY_STATE
						if(!IsChanged())
						{
							// The history entry is marked as called from the open-item detail only
							// when nothing is unsaved.
							mOpenItemDetailCalled = true;
							mInitialized = false;
						}
						this.GetState(StateNavigation.HISTORY_STATE).EnableView(true);
					}
				}
				this.mDocumentController.SetState(this.GetState(stateId));
				if(stateId == StateNavigation.HISTORY_STATE)
				{
					//if there are changes we can not call the history state.
					if(this.IsChanged())
						this.GetState(StateNavigation.HISTORY_STATE).DisableView();
				}
			}
			// Actions are refreshed even when the navigation was refused.
			UpdateActions();
		}

		public override void UpdateActions()
		{
			mAdjustmentsListState.UpdateActions();
			// The date and financial-year panel follows the read-only mode.
			mFrame.VTransactionDateFinancialYearPanel1.Enabled = !mFrameDisabled;
		}

		public void DoCurrentAdjustment()
		{
			// Clears the flag that DoAdjustment sets, so the next page sees this as something
			// other than an allocation adjustment.
			mIsAllocationAdjustment = false;
			mAdjustmentsListState.ClearBos();
			this.mDocumentController.NextPage();
		}

		public override void NotifyState(int id)
		{
			VFixed baseDebitAmount;
			VFixed baseCreditAmount;
			VFixed baseOpenAmount;
			VFixed foreignDebitAmount;
			VFixed foreignCreditAmount;
			VFixed foreignOpenAmount;
			VFixed baseSettAmount;
			VFixed foreignSettAmount;
			VFixed zero;
			VFixed diffOld;
			VFixed diffNew;
			bool fullSettled = false;
			bool isPositive;
			InvoiceAllocationOpenItem item;
			// Ids 0 and 1 make the settlement amount of the payment/receipt item be recalculated
			// from the current allocation.
			if(id == 0 || id == 1)
			{
				using(baseOpenAmount = new VFixed())
				using(baseDebitAmount = new VFixed())
				using(baseCreditAmount = new VFixed())
				using(foreignOpenAmount = new VFixed())
				using(foreignDebitAmount = new VFixed())
				using(foreignCreditAmount = new VFixed())
				{
					// fullSettled is the okForeign result of CalculateBaseBalance. It is true only
					// when at least one item was compared and every compared item had the
					// payment/receipt conversion rate.
					fullSettled = CalculateBaseBalance(baseDebitAmount, baseCreditAmount, baseOpenAmount, foreignDebitAmount, foreignCreditAmount, foreignOpenAmount);
					if(!mData.mTypeUnkown)
					{
						// The settlement is the sum of the debit and credit totals. For example,
						// debit 0 and credit -250 give -250, and its foreign counterpart is summed
						// the same way.
						using(baseSettAmount = new VFixed(baseDebitAmount + baseCreditAmount))
						{
							using(foreignSettAmount = new VFixed(foreignDebitAmount + foreignCreditAmount))
							{
								item = mData.mPROpenItems[ 0];
								using(zero = new VFixed(0))
								{
									// When the open amount is positive, only a negative settlement
									// is kept, and when it is negative, only a positive one. A
									// settlement with the same sign as the open amount is reset to
									// zero.
									isPositive = baseOpenAmount >= zero;
								}
								if(isPositive)
								{
									if(baseSettAmount > 0)
									{
										using(zero = new VFixed(0))
										{
											baseSettAmount.op_Assign(zero);
											foreignSettAmount.op_Assign(zero);
										}
									}
								}
								else if(baseSettAmount < 0)
								{
									using(zero = new VFixed(0))
									{
										baseSettAmount.op_Assign(zero);
										foreignSettAmount.op_Assign(zero);
									}
								}
								//Set the settlement amounts
								if(baseSettAmount.abs() >= baseOpenAmount.abs() && baseOpenAmount != mData.mPROpenItems[ 0].GetBaseOpenAmount())
								{
									item.SetBaseSettlementAmount(baseOpenAmount, foreignOpenAmount, fullSettled);
								}
								else
								{
									// Settlements are stored with the sign reversed from the
									// summed debit and credit.
									item.SetBaseSettlementAmount(-baseSettAmount, -foreignSettAmount, fullSettled);
									if(baseSettAmount.abs() >= baseOpenAmount.abs())
									{
										// The item falls back to its open amount if the overshoot
										// is larger than the gain/loss already on the item.
										using(diffOld = new VFixed(item.GetGainLossAmount().abs()))
										{
											// For example, an open amount of 300 and a summed
											// settlement of -320 give diffNew = |-320 + 300| = 20.
											// With a gain/loss of 5 on the item, 20 > 5, so the
											// item falls back to settling 300.
											using(diffNew = new VFixed((baseSettAmount + baseOpenAmount).abs()))
											{
												if(diffNew > diffOld)
													item.SetBaseSettlementAmount(baseOpenAmount, foreignOpenAmount, fullSettled);
											}
										}
									}
								}
								using(VFixed tmpBaseResidue = new VFixed(item.GetBaseResidue()))
								{
									// A fully settled payment/receipt clears the unfinished flag.
									if(tmpBaseResidue == 0)
									{
										// The same controller guard as in CalculateBaseBalance
										// wraps this programmatic checkbox change.
										using(VarCom10.Guard guard = new VarCom10.Guard(this.mDocumentController))
										{
											mFrame.UnfinishedCheckBox.Checked = false;
										}
									}
								}
							}
						}
					}
				}
			}
			// This runs for every id, not just 0 and 1, so that mBalance is current before the
			// payment/receipt lists are notified.
			if(!mData.mTypeUnkown)
			{
				using(baseOpenAmount = new VFixed())
				using(baseDebitAmount = new VFixed())
				using(baseCreditAmount = new VFixed())
				using(foreignOpenAmount = new VFixed())
				using(foreignDebitAmount = new VFixed())
				using(foreignCreditAmount = new VFixed())
				{
					CalculateBaseBalance(baseDebitAmount, baseCreditAmount, baseOpenAmount, foreignDebitAmount, foreignCreditAmount, foreignOpenAmount);
					mForeignCurrencyPRListState.NotifyState(id);
					mBaseCurrencyPRListState.NotifyState(id);
				}
			}
			// Adding with the key saves at once, and an InternalException is swallowed on purpose.
			if(id == StateEvents.VK_ADD_KEY_PRESSED_EVENT)
			{
				try
				{
					mDocumentController.Save();
				}
				catch (InternalException)
				{
				}
				//ignore
			}
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public bool IsOk()
		{
			bool ret;
			// IsOk is true only when the balance from the last CalculateBaseBalance, or as changed
			// by SetBalanceDiff, is exactly zero.
			using(VFixed balance = new VFixed(mBalance))
			{
				ret = balance == 0;
			}
			return ret;
		}

		public CurrencyMaintainer GetCurrencyMaintainer()
		{
			CurrencyMaintainer currencyMaintainer;
			currencyMaintainer = this.mCurrencyMaintainer;
			return currencyMaintainer;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsSaveable()
		{
			bool ret;
			// mChanged is set through SetChanged, so a state with no data or no edits never offers
			// saving.
			ret = mData != null && this.mChanged;
			return ret;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public bool IsCustomerReceiptType()
		{
			bool isCustomerReceiptType;
			// Supplier data is never a customer receipt type. A customer with an unknown type
			// always is. With a known type, the result is false only when mBo is null or its
			// payment/receipt item has a type other than receipt or invoice dunning, and true when
			// mBo has no such item.
			if(mData == null || !mData.mIsCustomer)
				isCustomerReceiptType = false;
			else if(!mData.mTypeUnkown)
			{
				if(mBo == null)
					isCustomerReceiptType = false;
				else if(mBo.HasPaymentReceiptOpenItem() && mBo.GetPaymentReceiptOpenItem().GetOpenItemType() != OpenItemTypeEnum.PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE && mBo.GetPaymentReceiptOpenItem().GetOpenItemType() != OpenItemTypeEnum.PERSONAL_ACCOUNT_INVOICE_DUNNING_OPEN_ITEM_TYPE)
					isCustomerReceiptType = false;
				else
					isCustomerReceiptType = true;
			}
			else
				isCustomerReceiptType = true;
			return isCustomerReceiptType;
		}

		public void SetPrivateChanged()
		{
			// CheckReload reads this flag and then asks before discarding the changes.
			mPrivateChanged = true;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public bool IsKnownType()
		{
			return !mData.mTypeUnkown;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public bool IsEmptyInvoiceAllocation()
		{
			// An original size of -1 counts as empty, the same as zero.
			if(mData.mAllocatedOpenItems == null)
				return true;
			if(mData.mOriginalSize == -1)
				return true;
			// The count checked is mOriginalSize, not the current list size, so items added in the
			// view do not make the allocation non-empty.
			return mData.mOriginalSize == 0 ;
		}

		public AdjustmentsListState GetAdjustmentsListState()
		{
			AdjustmentsListState adjustmentsListState;
			adjustmentsListState = this.mAdjustmentsListState;
			return adjustmentsListState;
		}

		public override void NextItem()
		{
			// Each record-navigation override clears mSwitchToListState and mInitialized before
			// the base class moves, so the next record counts as not yet initialized.
			mSwitchToListState = false;
			mInitialized = false;
			base.NextItem();
		}

		public override void PreviousItem()
		{
			mSwitchToListState = false;
			mInitialized = false;
			base.PreviousItem();
		}

		public override void FirstItem()
		{
			mSwitchToListState = false;
			mInitialized = false;
			base.FirstItem();
		}

		public override void LastItem()
		{
			mSwitchToListState = false;
			mInitialized = false;
			base.LastItem();
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsNew()
		{
			// A missing mBo counts as new.
			return mBo == null || mBo.IsNew() ;
		}

		public virtual void SetSelectedBo(InvoiceAllocation value)
		{
		}

		public void FinancialYearChanged()
		{
			FinancialYear fY = null;
			// fY is filled by reference and copied into mData.mFinancialYear before
			// InitSequenceNumber runs, because InitSequenceNumber checks numbers against that
			// stored year's object id.
			mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref fY);
			using(fY)
			{
				mData.mFinancialYear.Assign(fY);
			}
			InitSequenceNumber();
		}

		public void FinancialPeriodChanged()
		{
			// Only the sequence numbers are reset here. mData.mFinancialYear keeps its value.
			InitSequenceNumber();
		}

		/// <summary>
		/// Clears the sequence number of every adjustment whose document type needs a complete
		/// number in the selected financial year, so the numbers are assigned again for the new
		/// year or period. Nothing happens while the controller is updating.
		/// </summary>
		public void InitSequenceNumber()
		{
			VString tmp;
			NominalTransactionBase tmpNTB;
			NominalTransactionBase tmp4adjNTB;
			PersonalAccountAdjustmentTransaction tmpAdj;
			PersonalAccountAdjustmentTransaction tmp4adj;
			DocumentType tmpDocType;
			int i;
			bool docSequenceEmpty;
			InvoiceAllocationOpenItem item;
			CompleteType completeType;
			bool valid;
			VException ex;
			// The same check runs on the allocation's own adjustment, on each allocated item's
			// adjustment, and on the payment/receipt item's adjustment when the type is known.
			if(mData != null && !mDocumentController.IsInUpdate())
			{
				docSequenceEmpty = false;
				if(mData != null)
				{
					if(mData.mInvoiceAllocation.HasAdjustment())
					{
						// Each step works on wrapper objects built from the getters' results and
						// writes them back with SetNominalTransactionBase and SetAdjustment.
						// Changing the wrappers alone would not reach mData.
						using(tmp4adj = new PersonalAccountAdjustmentTransaction(mData.mInvoiceAllocation.GetAdjustment()))
						{
							using(tmp4adjNTB = new NominalTransactionBase(tmp4adj.GetNominalTransactionBase()))
							{
								using(tmpDocType = new DocumentType())
								{
									// Without a document type, an empty DocumentType is passed to
									// the lookup.
									if(tmp4adjNTB.HasDocumentType())
										tmpDocType.Assign(tmp4adjNTB.GetDocumentType());
									// When the lookup fails, the error is reported and the number
									// is kept.
									completeType = 0;
									valid = false;
									try
									{
										completeType = SequenceNoMapping.IsNumberComplete(mData.mFinancialYear.GetObjectID(), tmpDocType, DocumentCategoryEnum.DC_CUSTOMER_AND_SUPPLIER);
										// A complete type of 0 means the number is left as it is.
										valid = completeType != 0;
									}
									catch (VException tmpex)
									{
										ex = tmpex;
										GeneralExceptionHandler(ex);
									}
									if(valid)
									{
										docSequenceEmpty = true;
										using(tmp = new VString(""))
										{
											tmp4adjNTB.SetSequenceNumber(tmp);
										}
										tmp4adj.SetNominalTransactionBase(tmp4adjNTB);
										mData.mInvoiceAllocation.SetAdjustment(tmp4adj);
									}
								}
							}
						}
					}
					if(mData.mAllocatedOpenItems != null)
					{
						for(i = 0; i < mData.mAllocatedOpenItems.Count; i++)
						{
							item = mData.mAllocatedOpenItems[ i];
							if(item.HasAdjustment() )
							{
								using(tmpAdj = new PersonalAccountAdjustmentTransaction(item.GetAdjustment()))
								{
									using(tmpNTB = new NominalTransactionBase(tmpAdj.GetNominalTransactionBase()))
									{
										using(tmpDocType = new DocumentType())
										{
											if(tmpNTB.HasDocumentType())
												tmpDocType.Assign(tmpNTB.GetDocumentType());
											completeType = 0;
											valid = false;
											try
											{
												completeType = SequenceNoMapping.IsNumberComplete(mData.mFinancialYear.GetObjectID(), tmpDocType, DocumentCategoryEnum.DC_CUSTOMER_AND_SUPPLIER);
												valid = completeType != 0;
											}
											catch (VException tmpex)
											{
												ex = tmpex;
												GeneralExceptionHandler(ex);
											}
											if(valid)
											{
												docSequenceEmpty = true;
												using(tmp = new VString(""))
												{
													tmpNTB.SetSequenceNumber(tmp);
												}
												tmpAdj.SetNominalTransactionBase(tmpNTB);
												item.SetAdjustment(tmpAdj);
											}
										}
									}
								}
							}
						}
					}
					if(!mData.mTypeUnkown && mData.mPROpenItems[ 0].HasAdjustment())
					{
						using(tmpAdj = new PersonalAccountAdjustmentTransaction(mData.mPROpenItems[ 0].GetAdjustment()))
						{
							using(tmpNTB = new NominalTransactionBase(tmpAdj.GetNominalTransactionBase()))
							{
								using(tmpDocType = new DocumentType())
								{
									if(tmpNTB.HasDocumentType())
										tmpDocType.Assign(tmpNTB.GetDocumentType());
									completeType = 0;
									valid = false;
									try
									{
										completeType = SequenceNoMapping.IsNumberComplete(mData.mFinancialYear.GetObjectID(), tmpDocType, DocumentCategoryEnum.DC_CUSTOMER_AND_SUPPLIER);
										valid = completeType != 0;
									}
									catch (VException tmpex)
									{
										ex = tmpex;
										GeneralExceptionHandler(ex);
									}
									if(valid)
									{
										docSequenceEmpty = true;
										using(tmp = new VString(""))
										{
											tmpNTB.SetSequenceNumber(tmp);
										}
										tmpAdj.SetNominalTransactionBase(tmpNTB);
										mData.mPROpenItems[ 0].SetAdjustment(tmpAdj);
									}
								}
							}
						}
					}
					// The adjustments list is reloaded and marked changed only when some number
					// was cleared.
					if(docSequenceEmpty)
					{
						this.mAdjustmentsListState.Initialize();
						this.mAdjustmentsListState.SetChanged(true);
					}
				}
			}
		}

		public void UpdateAssociationWithSubAccountsView()
		{
			// Choosing an association turns off with-sub-accounts, and ticking with-sub-accounts
			// locks the association combo.
			mFrame.WithSubAccountsVCheckBox.Enabled = !(mFrame.PAAssoComboBox.SelectedIndex > 0 || mFrameDisabled);
			// mPAAssoComboBoxEnabled is a separate switch that keeps the combo disabled whatever
			// the checkbox shows.
			mFrame.PAAssoComboBox.Enabled = this.mPAAssoComboBoxEnabled && !mFrame.WithSubAccountsVCheckBox.Checked;
		}

		public FrameworkWrapper.VCurrency GetBaseCurrency()
		{
			FrameworkWrapper.VCurrency baseCurrency;
			// The base currency comes from the state helper, not from mData.
			baseCurrency = mStateHelper.GetBaseCurrency();
			return baseCurrency;
		}

		/// <summary>
		/// Drops the current working data and takes fresh data from mDataSource. The new data gets
		/// the frame's transaction date and financial year, and then its allocation is reloaded.
		/// InternalException is thrown when the source supplies no data.
		/// </summary>
		public void ResetData()
		{
			FinancialYear fY = null;
			if(mData != null)
			{
				// ClearOpenItems reads mData, so it runs before mData is disposed and set to null.
				ClearOpenItems();
				mData.Dispose();
				mData = null;
			}
			this.mData = this.mDataSource.GetSelectedData();
			if(mData == null)
				throw new InternalException("InvoiceAllocationDetailState::ResetData() Incorrect Data supplied!");
			mData.mTransactionDate.op_Assign(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
			mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref fY);
			using(fY)
			{
				mData.mFinancialYear.Assign(fY);
			}
			// The reload comes after the date and year are stamped on the data.
			mData.mInvoiceAllocation.Reload();
		}

		public override void EndLocaleUpdate()
		{
			base.EndLocaleUpdate();
			// The date label takes the first string of mDateStringList. Only the four currency
			// list states get the locale calls, not the adjustments list.
			mFrame.VTransactionDateFinancialYearPanel1.DateLabel.Text = this.mDateStringList.Strings[ 0];
			this.mForeignCurrencyPRListState.EndLocaleUpdate();
			this.mForeignCurrencyOIListState.EndLocaleUpdate();
			this.mBaseCurrencyPRListState.EndLocaleUpdate();
			this.mBaseCurrencyOIListState.EndLocaleUpdate();
		}

		public override void BeforeLocaleUpdate()
		{
			base.BeforeLocaleUpdate();
			this.mForeignCurrencyPRListState.BeforeLocaleUpdate();
			this.mForeignCurrencyOIListState.BeforeLocaleUpdate();
			this.mBaseCurrencyPRListState.BeforeLocaleUpdate();
			this.mBaseCurrencyOIListState.BeforeLocaleUpdate();
		}

		public override void DisableView()
		{
			// Goes through UpdateView(false), which also sets mFrameDisabled.
			UpdateView(false);
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsDeleteable()
		{
			// A read-only frame never allows deletion.
			if(mFrameDisabled)
				return false;
			return base.IsDeleteable();
		}

		public override void Delete()
		{
			base.Delete();
			// After a delete, the state counts as not initialized.
			mInitialized = false;
		}

		public virtual OpenItem GetOpenItem()
		{
			OpenItem openItem;
			// The open item is loaded by the object id of mData.mCurrentOpenItem and returned as a
			// new object.
			openItem = new OpenItem(OpenItem.GetOpenItem(GetSelectedData().mCurrentOpenItem.GetObjectID()));
			return openItem;
		}

		public virtual void SetOpenItem(OpenItem openItem)
		{
			// Nothing happens unless mNavigator is an InvoiceAllocationListState. The process id
			// always goes onto mData.mCurrentOpenItem, and only when that item is the
			// payment/receipt item is it also set on the list state's selected allocation.
			InvoiceAllocationListState listState = null;
			listState = mNavigator as InvoiceAllocationListState;
			if(listState != null)
			{
				if(!mData.mTypeUnkown)
				{
					if(mData.mCurrentOpenItem == mData.mPROpenItems[ 0])
					{
						mData.mCurrentOpenItem.SetProcessId(openItem.GetProcessId());
						listState.GetSelected().SetPaymentReceiptOpenItem(mData.mCurrentOpenItem);
					}
					else
						mData.mCurrentOpenItem.SetProcessId(openItem.GetProcessId());
				}
				else
					mData.mCurrentOpenItem.SetProcessId(openItem.GetProcessId());
			}
		}

		public virtual PersonalAccount GetPersonalAccount()
		{
			PersonalAccount personalAccount;
			// The account is looked up from the personal-account id of mData.mCurrentOpenItem.
			personalAccount = new PersonalAccount(PersonalAccount.GetPersonalAccount(GetSelectedData().mCurrentOpenItem.GetOidPersonalAccount()));
			return personalAccount;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCompanySelectable()
		{
			bool ret = false;
			return ret;
		}

		public void DoAdjustment()
		{
			string oidAssociation = null;
			VException ex;
			if(!mDocumentController.IsInUpdate())
			{
				// Ticking the checkbox makes the current item the payment/receipt item, or for an
				// unknown type the selected foreign open item. It then looks up a payment
				// arrangement transaction for the selected association and opens the next page.
				if(mFrame.AdjustmentVCheckBox.Checked)
				{
					mIsAllocationAdjustment = true;
					if(!mData.mTypeUnkown)
						mData.mCurrentOpenItem = mData.mPROpenItems[ 0];
					else
						mData.mCurrentOpenItem = mForeignCurrencyOIListState.GetSelected();
					this.mAdjustmentsListState.ClearBos();
					try
					{
						// Index 0 of the association combo means no association, so only indexes
						// above 0 give an object id.
						int selectedPAAssoIndex = mFrame.PAAssoComboBox.SelectedIndex;
						oidAssociation = null;
						if(selectedPAAssoIndex > 0)
						{
							PersonalAccountAssociationShort association = mPersonalAccountAssociationShortStringList.GetObject(ref selectedPAAssoIndex);
							oidAssociation = association.GetObjectID();
						}
						if(!mData.mTypeUnkown)
							mPaymentArrangementTransactionFound = mData.mInvoiceAllocation.GetPaymentArrangementTransaction(mData.mAllocatedOpenItems, oidAssociation);
						else
							mPaymentArrangementTransactionFound = false;
					}
					catch (VException tmpex)
					{
						ex = tmpex;
						// A failed lookup is shown, but the next page still opens, with
						// mPaymentArrangementTransactionFound unchanged by this call.
						mDocumentController.ShowException(ex);
					}
					this.mDocumentController.NextPage();
				}
				else
				{
					mData.mInvoiceAllocation.ClearAdjustment();
					// Unticking the adjustment removes it and recalculates the balance and
					// settlement through NotifyState.
					NotifyState(0);
				}
			}
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsInvoiceAllocationAdjustment()
		{
			return mIsAllocationAdjustment;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsPaymentArrangementTransactionFound()
		{
			return mPaymentArrangementTransactionFound;
		}

		public void SetInvoiceAllocationAdjustment([MarshalAs(UnmanagedType.U1)] bool isAllocationAdjustment)
		{
			mIsAllocationAdjustment = isAllocationAdjustment;
		}

		/// <exclude/>
		public void GetBalance(ref VFixed b)
		{
			// The caller receives a new copy and must dispose it.
			b = new VFixed(mBalance);
		}

		/// <summary>
		/// Adds diff to both the balance and the settlement amount. This method takes ownership of
		/// diff and disposes it.
		/// </summary>
		public void SetBalanceDiff(VFixed diff)
		{
			try
			{
				// For example, a balance of 40 and a settlement of 100 with a diff of -40 become 0
				// and 60.
				mBalance.op_Assign(mBalance + diff);
				mSettlementAmount.op_Assign(mSettlementAmount + diff);
			}
			finally
			{
				if(diff != null)
					diff.Dispose();
			}
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CanSelectTaxType()
		{
			// Requires both a customer receipt type and a ticked adjustment checkbox.
			return this.IsCustomerReceiptType() && mFrame.AdjustmentVCheckBox.Checked ;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CalculateBaseBalance(VFixed baseDebitAmount, VFixed baseCreditAmount, VFixed baseOpenAmount, VFixed foreignDebitAmount, VFixed foreignCreditAmount, VFixed foreignOpenAmount)
		{
			// Fills the six amounts passed in, recomputes mSettlementAmount and mBalance, sets the
			// adjustment checkbox and its enabled state, and shows both amounts in the frame
			// panels. The return value says whether the foreign conversion rates matched.
			VFixed selectedReceiptBase;
			VFixed selectedReceiptForeign;
			VFixed selectedPaymentBase;
			VFixed selectedPaymentForeign;
			VFixed selectedDebitBase;
			VFixed selectedDebitForeign;
			VFixed selectedCreditBase;
			VFixed selectedCreditForeign;
			VFixed tmpAmount;
			VFixed itemRate;
			VFixed paymentReceiptRate;
			VFixed adjustmentBaseTotalAmount;
			VFixed adjustmentTotalAmount;
			VFixed gainLossAmount;
			VFixed temp;
			VFixed zero;
			PersonalAccountAdjustmentTransaction adjustment;
			InvoiceAllocationOpenItem item = null;
			InvoiceAllocationOpenItem paymentReceiptItem = null;
			OpenItemTypeEnum oiT;
			bool okForeign;
			bool rateCompared;
			bool isDebit;
			bool isCustomer;
			bool balanceExceeded;
			VarCom10.Guard guard;
			// Eight totals are kept, by item category (receipt, payment, debit, credit) and by
			// currency (base, foreign).
			using(selectedPaymentBase = new VFixed())
			using(selectedReceiptBase = new VFixed())
			using(selectedDebitBase = new VFixed())
			using(selectedCreditBase = new VFixed())
			using(selectedPaymentForeign = new VFixed())
			using(selectedReceiptForeign = new VFixed())
			using(selectedDebitForeign = new VFixed())
			using(selectedCreditForeign = new VFixed())
			{
				paymentReceiptItem = null;
				if(!mData.mTypeUnkown)
					paymentReceiptItem = mData.mPROpenItems[ 0];
				okForeign = true;
				rateCompared = false;
				item = null;
				if(mData.mAllocatedOpenItems != null)
				{
					for(int i = 0; i < mData.mAllocatedOpenItems.Count; i++)
					{
						item = mData.mAllocatedOpenItems[i];
						// Items with nothing settled in foreign currency and no remainder open
						// item do not count toward the totals or the rate check.
						if(item.GetForeignSettlementAmount() != 0 || item.HasRemainderOpenItem())
						{
							// After the first rate mismatch okForeign stays false, so later items
							// are not compared.
							if(!mData.mTypeUnkown && okForeign)
							{
								rateCompared = true;
								using(itemRate = new VFixed(item.GetConversionRate().GetRate()))
								{
									using(paymentReceiptRate = new VFixed(paymentReceiptItem.GetConversionRate().GetRate()))
									{
										okForeign = paymentReceiptRate == itemRate;
									}
								}
							}
							isDebit = item.IsDebit();
							oiT = item.GetOpenItemType();
							// Receipts and invoice dunning items go to the receipt totals, and
							// payments and payment credit notes go to the payment totals. Deposits
							// always go to debit, and all other items go to debit or credit by
							// IsDebit.
							if(oiT == OpenItemTypeEnum.PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE || oiT == OpenItemTypeEnum.PERSONAL_ACCOUNT_INVOICE_DUNNING_OPEN_ITEM_TYPE)
							{
								// An item with a remainder open item subtracts its open amount
								// instead of adding its settlement amount.
								if(item.HasRemainderOpenItem())
								{
									// For example, a receipt with a remainder open item and an
									// open amount of 50 subtracts 50 from selectedReceiptBase,
									// while a receipt without one and a settlement of 30 adds 30.
									using(tmpAmount = new VFixed(item.GetBaseOpenAmount()))
										selectedReceiptBase.op_Assign(selectedReceiptBase - tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignOpenAmount()))
										selectedReceiptForeign.op_Assign(selectedReceiptForeign - tmpAmount);
								}
								else
								{
									using(tmpAmount = new VFixed(item.GetBaseSettlementAmount()))
										selectedReceiptBase.op_Assign(selectedReceiptBase + tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignSettlementAmount()))
										selectedReceiptForeign.op_Assign(selectedReceiptForeign + tmpAmount);
								}
							}
							else if(oiT == OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE || oiT == OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_CREDIT_NOTE_OPEN_ITEM_TYPE)
							{
								if(item.HasRemainderOpenItem())
								{
									using(tmpAmount = new VFixed(item.GetBaseOpenAmount()))
										selectedPaymentBase.op_Assign(selectedPaymentBase - tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignOpenAmount()))
										selectedPaymentForeign.op_Assign(selectedPaymentForeign - tmpAmount);
								}
								else
								{
									using(tmpAmount = new VFixed(item.GetBaseSettlementAmount()))
										selectedPaymentBase.op_Assign(selectedPaymentBase + tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignSettlementAmount()))
										selectedPaymentForeign.op_Assign(selectedPaymentForeign + tmpAmount);
								}
							}
							else if(oiT == OpenItemTypeEnum.PERSONAL_ACCOUNT_DEPOSIT_OPEN_ITEM_TYPE)
							{
								// Deposits always add their settlement, even when they have a
								// remainder open item.
								using(tmpAmount = new VFixed(item.GetBaseSettlementAmount()))
									selectedDebitBase.op_Assign(selectedDebitBase + tmpAmount);
								using(tmpAmount = new VFixed(item.GetForeignSettlementAmount()))
									selectedDebitForeign.op_Assign(selectedDebitForeign + tmpAmount);
							}
							else if(isDebit)
							{
								if(item.HasRemainderOpenItem())
								{
									using(tmpAmount = new VFixed(item.GetBaseOpenAmount()))
										selectedDebitBase.op_Assign(selectedDebitBase - tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignOpenAmount()))
										selectedDebitForeign.op_Assign(selectedDebitForeign - tmpAmount);
								}
								else
								{
									using(tmpAmount = new VFixed(item.GetBaseSettlementAmount()))
										selectedDebitBase.op_Assign(selectedDebitBase + tmpAmount);
									using(tmpAmount = new VFixed(item.GetForeignSettlementAmount()))
										selectedDebitForeign.op_Assign(selectedDebitForeign + tmpAmount);
								}
							}
							else if(item.HasRemainderOpenItem())
							{
								using(tmpAmount = new VFixed(item.GetBaseOpenAmount()))
									selectedCreditBase.op_Assign(selectedCreditBase - tmpAmount);
								using(tmpAmount = new VFixed(item.GetForeignOpenAmount()))
									selectedCreditForeign.op_Assign(selectedCreditForeign - tmpAmount);
							}
							else
							{
								using(tmpAmount = new VFixed(item.GetBaseSettlementAmount()))
									selectedCreditBase.op_Assign(selectedCreditBase + tmpAmount);
								using(tmpAmount = new VFixed(item.GetForeignSettlementAmount()))
									selectedCreditForeign.op_Assign(selectedCreditForeign + tmpAmount);
							}
						}
					}
				}
				// With no compared item (no allocated items, an unknown type, or no item with a
				// foreign amount), the foreign currency is never reported as matching.
				if(!rateCompared)
					okForeign = false;
				// When items were summed, the customer flag comes from the last item in the loop
				// and not from mData.
				if(mData.mTypeUnkown || mData.mAllocatedOpenItems == null || mData.mAllocatedOpenItems.Count == 0)
					isCustomer = mData.mIsCustomer;
				else
					isCustomer = item.IsCustomer();
				// For a customer, payments count as debit and receipts as credit. For a supplier
				// the two are swapped.
				if(isCustomer)
				{
					// For example, a customer with a payment settled at 200 and an invoice debit
					// of 100 gets baseDebitAmount 300.
					baseDebitAmount.op_Assign(selectedPaymentBase + selectedDebitBase);
					baseCreditAmount.op_Assign(selectedReceiptBase + selectedCreditBase);
					foreignDebitAmount.op_Assign(selectedPaymentForeign + selectedDebitForeign);
					foreignCreditAmount.op_Assign(selectedReceiptForeign + selectedCreditForeign);
				}
				else
				{
					baseDebitAmount.op_Assign(selectedReceiptBase + selectedDebitBase);
					baseCreditAmount.op_Assign(selectedPaymentBase + selectedCreditBase);
					foreignDebitAmount.op_Assign(selectedReceiptForeign + selectedDebitForeign);
					foreignCreditAmount.op_Assign(selectedPaymentForeign + selectedCreditForeign);
				}
				using(adjustmentBaseTotalAmount = new VFixed(0))
				{
					if(!mData.mTypeUnkown)
					{
						item = mData.mPROpenItems[ 0];
						// For an unknown type the open-amount outputs are not written here and
						// keep the values the caller passed in.
						baseOpenAmount.op_Assign(item.GetBaseOpenAmount());
						foreignOpenAmount.op_Assign(item.GetForeignOpenAmount());
						if(item.HasAdjustment())
						{
							using(adjustment = new PersonalAccountAdjustmentTransaction(item.GetAdjustment()))
							{
								adjustmentBaseTotalAmount.op_Assign(adjustment.GetBaseTotalAmount());
								using(adjustmentTotalAmount = new VFixed(adjustment.GetNominalTransactionBase().GetTotal()))
								{
									// The adjustment total is taken against the sign of the open
									// amount. For example, an open amount of -100 with an
									// adjustment of 10 gives -100 - (-10) = -90.
									if(baseOpenAmount < 0)
									{
										adjustmentBaseTotalAmount.op_Assign(-adjustmentBaseTotalAmount);
										adjustmentTotalAmount.op_Assign(-adjustmentTotalAmount);
									}
									baseOpenAmount.op_Assign(baseOpenAmount - adjustmentBaseTotalAmount);
									foreignOpenAmount.op_Assign(foreignOpenAmount - adjustmentTotalAmount);
								}
							}
						}
					}
					using(zero = new VFixed(0))
					{
						// The settlement is reset before the totals are added, so repeated calls
						// do not keep adding.
						mSettlementAmount.op_Assign(zero);
					}
					// Changing the checkbox inside the guard keeps the controller from handling it
					// as a user edit.
					using(guard = new VarCom10.Guard(mDocumentController))
					{
						mFrame.AdjustmentVCheckBox.Checked = mData.mInvoiceAllocation.HasAdjustment();
						if(!mData.mTypeUnkown)
						{
							mSettlementAmount.op_Assign(mSettlementAmount + baseDebitAmount + baseCreditAmount);
							using(gainLossAmount = new VFixed(mData.mPROpenItems[ 0].GetGainLossAmount()))
							{
								// Balance = debit + credit + open amount - gain/loss. For example,
								// with 300 + 0 settled against an open amount of -300 and no
								// gain/loss, the balance is 0.
								mBalance.op_Assign(baseDebitAmount + baseCreditAmount + baseOpenAmount - gainLossAmount);
							}
							if(mData.mInvoiceAllocation.HasAdjustment())
							{
								using(temp = new VFixed(mData.mInvoiceAllocation.GetAdjustment().GetBaseTotalAmount()))
								{
									// A credit adjustment entry reduces the balance, and a debit
									// entry increases it.
									if(!mData.mInvoiceAllocation.GetAdjustment().GetPersonalAccountEntry().IsDebit())
										temp.op_Assign(-temp);
									mBalance.op_Assign(mBalance + temp);
								}
							}
							// The balance has gone past the open item when its sign flips away
							// from the sign of the open amount. This check alone lets the
							// adjustment checkbox become enabled.
							using(tmpAmount = new VFixed(item.GetBaseOpenAmount()))
							{
								// For example, an open amount of -300 with a balance of 20 counts
								// as exceeded, while a balance of -20 does not.
								if(tmpAmount < 0)
									balanceExceeded = mBalance > 0;
								else
									balanceExceeded = mBalance < 0;
							}
							if(!mFrameDisabled && (mFrame.AdjustmentVCheckBox.Checked || balanceExceeded))
							{
								mFrame.AdjustmentVCheckBox.Enabled = true;
							}
							else
							{
								mFrame.AdjustmentVCheckBox.Enabled = false;
							}
						}
						else
						{
							mSettlementAmount.op_Assign(mSettlementAmount + baseDebitAmount + baseCreditAmount);
							// For an unknown type there is no gain/loss term, and the open amount
							// is whatever the caller passed in.
							mBalance.op_Assign(baseDebitAmount + baseCreditAmount + baseOpenAmount);
							if(mData.mInvoiceAllocation.HasAdjustment())
							{
								using(temp = new VFixed(mData.mInvoiceAllocation.GetAdjustment().GetBaseTotalAmount()))
								{
									if(!mData.mInvoiceAllocation.GetAdjustment().GetPersonalAccountEntry().IsDebit())
										temp.op_Assign(-temp);
									mBalance.op_Assign(mBalance + temp);
								}
							}
							// Without a payment/receipt item, any nonzero balance allows an
							// adjustment.
							if(!mFrameDisabled && (mBalance != 0 || mFrame.AdjustmentVCheckBox.Checked))
							{
								mFrame.AdjustmentVCheckBox.Enabled = true;
							}
							else
							{
								mFrame.AdjustmentVCheckBox.Enabled = false;
							}
						}
						// Both panels show the new values in the data's base currency.
						this.mFrame.OIBalancePanel.SetCurrencyAmount(this.mData.mBaseCurrency, this.mBalance);
						this.mFrame.SettlementAmountVCurrencyAmountPanel.SetCurrencyAmount(this.mData.mBaseCurrency, this.mSettlementAmount);
					}
				}
			}
			return okForeign;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsFrameDisabled()
		{
			bool isFrameDisabled;
			isFrameDisabled = this.mFrameDisabled;
			return isFrameDisabled;
		}

		public TTntStringList GetPersonalAccountTypeStringList()
		{
			TTntStringList personalAccountTypeStringList;
			personalAccountTypeStringList = this.mPersonalAccountTypeStringList;
			return personalAccountTypeStringList;
		}

		public void AddOpenItem(InvoiceAllocationOpenItem openItem)
		{
		}

		public ForeignCurrencyOIListState GetForeignCurrencyOIListState()
		{
			ForeignCurrencyOIListState foreignCurrencyOIListState;
			foreignCurrencyOIListState = this.mForeignCurrencyOIListState;
			return foreignCurrencyOIListState;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasPersonalAccountAssociation()
		{
			return mFrame.PAAssoComboBox.SelectedIndex > 0;
		}

		/// <exclude/>
		public void GetPersonalAccountAssociation(ref PersonalAccountAssociationShort b)
		{
			// A new object is returned either way: one built from the selected association, or an
			// empty one when index 0 is selected.
			if(mFrame.PAAssoComboBox.SelectedIndex > 0)
			{
				int tmpSelectedIndex = mFrame.PAAssoComboBox.SelectedIndex;
				b = new PersonalAccountAssociationShort(mPersonalAccountAssociationShortStringList.GetObject(ref tmpSelectedIndex));
				return ;
			}
			b = new PersonalAccountAssociationShort();
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetWithSubAccounts()
		{
			return mFrame.WithSubAccountsVCheckBox.Checked;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasAdjustmentWithoutPaymentReceipt()
		{
			// True only when an adjustment is ticked and there is no payment/receipt list, meaning
			// the type is unknown or the items were cleared.
			return mFrame.AdjustmentVCheckBox.Checked && mData.mPROpenItems == null;
		}

		public void PageControl1Change()
		{
			// Tab changes refresh the actions because IsPrintable depends on the active page.
			mDocumentController.UpdateActions();
		}

		public void SetInitialized([MarshalAs(UnmanagedType.U1)] bool b)
		{
			mInitialized = b;
		}

		/// <exclude/>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool IsValid()
		{
			bool ret;
			ret = base.IsValid();
			return ret;
		}

		/// <exclude/>
		public virtual event EventHandler SelectedBoChanged
		{
			// Adding and removing handlers is synchronized on the instance.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mSelectedBoChanged += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mSelectedBoChanged -= value;
			}
		}

		protected virtual void raise_SelectedBoChanged(object value0, EventArgs value1)
		{
			// The delegate is read into a local before the null check, so a handler removed
			// between the check and the call cannot leave a null to invoke.
			EventHandler ev = mSelectedBoChanged;
			if(ev != null)
				ev.Invoke(value0, value1);
		}

		public VAccountingStateHelper GetStateHelper()
		{
			VAccountingStateHelper stateHelper;
			stateHelper = this.mStateHelper;
			return stateHelper;
		}

		/// <exclude/>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetDownPaymentRequestAllocationForm()
		{
			bool downPaymentRequestAllocationForm;
			downPaymentRequestAllocationForm = this.mDownPaymentRequestAllocationForm;
			return downPaymentRequestAllocationForm;
		}

		public void SetDownPaymentRequestAllocationForm([MarshalAs(UnmanagedType.U1)] bool isDownPaymentRequestAllocationForm)
		{
			mDownPaymentRequestAllocationForm = isDownPaymentRequestAllocationForm;
			// Setting the flag to true disables the view, and setting it to false enables it
			// again.
			UpdateView(!this.mDownPaymentRequestAllocationForm);
		}


		/// <summary>
		/// Both disabling and the down-payment-request mode set mFrameDisabled, which other methods
		/// use as read-only mode. The adjustments tab is hidden for down-payment request
		/// allocations.
		/// </summary>
		void UpdateView([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			this.mFrameDisabled = !enable;
			if(this.mDownPaymentRequestAllocationForm)
			{
				this.mFrame.PageControl1.HidePage(this.mFrame.AdjustmentsTabSheet);
			}
			else if(this.mData != null && this.mData.mInvoiceAllocation.IsDownPaymentRequestAllocation())
			{
				this.mFrame.PageControl1.HidePage(this.mFrame.AdjustmentsTabSheet);
			}
			else
			{
				this.mFrame.PageControl1.ShowPage(this.mFrame.AdjustmentsTabSheet);
			}
			this.mFrame.VTransactionDateFinancialYearPanel1.Enabled = enable;
			this.mFrame.UnfinishedCheckBox.Enabled = enable;
			this.mFrame.WithSubAccountsVCheckBox.Enabled = enable;
			this.mFrame.AdjustmentVCheckBox.Enabled = enable;
			this.mFrame.OpenItemDetailNoteMemo.Enabled = enable;
			// The payment/receipt lists are enabled or disabled even for an unknown type. The
			// adjustments list state is not touched here.
			if(enable)
			{
				this.mForeignCurrencyPRListState.EnableView(true);
				this.mForeignCurrencyOIListState.EnableView(true);
				this.mBaseCurrencyPRListState.EnableView(true);
				this.mBaseCurrencyOIListState.EnableView(true);
			}
			else
			{
				this.mForeignCurrencyPRListState.DisableView();
				this.mForeignCurrencyOIListState.DisableView();
				this.mBaseCurrencyPRListState.DisableView();
				this.mBaseCurrencyOIListState.DisableView();
			}
		}

		/// <summary>
		/// Rebuilds the working lists from the business object. A known type must have a
		/// payment/receipt item, or InternalException is thrown.
		/// </summary>
		void InitializeBo()
		{
			List<InvoiceAllocationOpenItem> v = null;
			mBo = this.mData.mInvoiceAllocation;
			mBo.IsNew();
			if(!mData.mTypeUnkown && !mBo.HasPaymentReceiptOpenItem())
				throw new InternalException("InvoiceAllocationDetailState::InitializeBo(): No Payment/Receipt Open Item provided");
			ClearOpenItems();
			// ClearOpenItems runs before this so the old lists are freed before they are replaced.
			mData.mAllocatedOpenItems = mBo.GetAllocatedOpenItems();
			if(!mData.mTypeUnkown)
			{
				v = new List<InvoiceAllocationOpenItem>();
				// The payment/receipt item goes into a one-element list. Elsewhere in the class,
				// index 0 of mPROpenItems is that item.
				v.Add(new InvoiceAllocationOpenItem(mBo.GetPaymentReceiptOpenItem()));
				mData.mPROpenItems = v;
			}
			// The page index is set before the active tab is read below.
			this.mDocumentController.SetActivePageIndex(this.GetPageIndex());
			if(!this.mData.mTypeUnkown)
			{
				this.mForeignCurrencyPRListState.Initialize();
				this.mBaseCurrencyPRListState.Initialize();
			}
			else
			{
				// For an unknown type the payment/receipt lists are emptied instead of
				// initialized, because mPROpenItems is not built.
				this.mForeignCurrencyPRListState.ClearBos();
				this.mBaseCurrencyPRListState.ClearBos();
			}
			// Only the open-item list on the active tab is loaded. The other tabs load when shown
			// through ForeignShow, BaseShow or AdjustmentShow.
			if(this.mFrame.PageControl1.ActivePage == this.mFrame.ForeignCurrencyTabSheet)
			{
				this.mForeignCurrencyOIListState.Initialize();
			}
			else if(this.mFrame.PageControl1.ActivePage == this.mFrame.BaseCurrencyTabSheet)
			{
				this.mBaseCurrencyOIListState.Initialize();
			}
			else if(this.mFrame.PageControl1.ActivePage == this.mFrame.AdjustmentsTabSheet)
			{
				this.mAdjustmentsListState.Initialize();
			}
			this.mDocumentController.SetBoInterface(this.mBo);
			this.FillData();
			this.mDocumentController.UpdateActions();
			// mInitialized becomes true only at the end, so an exception thrown earlier leaves it
			// false.
			this.mInitialized = true;
		}

		[return : MarshalAs(UnmanagedType.U1)]
		bool CheckReload()
		{
			bool ret = false;
			if(!mPrivateChanged)
			{
				ret = true;
			}
			else
			{
				// Reloading over private changes needs the user to confirm. A Yes discards them.
				DialogResult questionResult = TVMessageDialog.MessageDlg(mMessages.Strings[ 0], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0);
				if(questionResult == DialogResult.Yes)
				{
					mPrivateChanged = false;
					ret = true;
				}
				else
					ret = false;
			}
			return ret;
		}

		void CheckCompany()
		{
			CompanyShort company = null;
			company = mDocumentController.GetCurrentCompany();
			// The current company is passed to the helper, the date panel and the cancel-date
			// dialog only when the state helper's CheckCompany accepts it. GetSelectCancelDate
			// creates the dialog if needed.
			if(mStateHelper.CheckCompany(company))
			{
				mStateHelper.SetCompanyShort(company);
				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(company);
				GetSelectCancelDate().SetCompanyShort(company);
			}
		}

		void ClearOpenItems()
		{
			// Both working lists are freed with delVec and set to null, and then the four currency
			// list states are emptied. mData must not be null, and the adjustments list is left as
			// it is.
			if(mData.mAllocatedOpenItems != null)
			{
				NetHelpers.delVec(ref mData.mAllocatedOpenItems);
				mData.mAllocatedOpenItems = null;
			}
			if(mData.mPROpenItems != null)
			{
				NetHelpers.delVec(ref mData.mPROpenItems);
				mData.mPROpenItems = null;
			}
			mForeignCurrencyPRListState.ClearBos();
			mForeignCurrencyOIListState.ClearBos();
			mBaseCurrencyPRListState.ClearBos();
			mBaseCurrencyOIListState.ClearBos();
		}

		void InitializeUnfinishedCheckBox()
		{
			VFixed residue;
			InvoiceAllocationOpenItem item;
			VarCom10.Guard guard = null;
			// This method only ever unticks the checkbox, for a new unknown-type allocation or
			// when the payment/receipt residue is zero. Otherwise the current state is left alone.
			using(guard = new VarCom10.Guard(mDocumentController))
			{
				// A new allocation without a payment/receipt item always starts as not unfinished.
				if(mData.mTypeUnkown && mBo.IsNew())
				{
					mFrame.UnfinishedCheckBox.Checked = false;
					return ;
				}
				// mPROpenItems is null for an existing allocation of unknown type.
				if(mData.mPROpenItems == null)
					return ;
				item = null;
				item = mData.mPROpenItems[ 0];
				using(residue = new VFixed(item.GetBaseResidue()))
				{
					if(residue == 0)
					{
						mFrame.UnfinishedCheckBox.Checked = false;
					}
				}
			}
		}

		TVSelectCancelDate GetSelectCancelDate()
		{
			// Created on first use and disposed in DisposeMembers.
			if(mSelectCancelDate == null)
			{
				this.mSelectCancelDate = new TVSelectCancelDate();
			}
			TVSelectCancelDate selectCancelDate;
			selectCancelDate = this.mSelectCancelDate;
			return selectCancelDate;
		}

		TDateSelectForm GetDateSelectForm()
		{
			if(mDateSelect == null)
			{
				mDateSelect = new TDateSelectForm();
			}
			TDateSelectForm dateSelectForm;
			dateSelectForm = mDateSelect;
			return dateSelectForm;
		}

		TVAddressForm GetAddressForm()
		{
			if(mAddressForm == null)
			{
				mAddressForm = new TVAddressForm();
				// The address panel is read-only and gets the document controller once, when the
				// form is created.
				mAddressForm.VAddressPanel1.ChildrenEnabled = false;
				mAddressForm.VAddressPanel1.SetDocumentController(this.mDocumentController);
			}
			TVAddressForm addressForm;
			addressForm = mAddressForm;
			return addressForm;
		}
		#endregion Methods

		#region Properties
		/// <summary>
		/// Handed out by GetCurrencyMaintainer and disposed last in Dispose.
		/// </summary>
		public readonly CurrencyMaintainer mCurrencyMaintainer;
		public bool mRemainderOpenItemDetailCalled;
		#endregion Properties

		bool mDownPaymentRequestAllocationForm;
		/// <summary>
		/// True after DoAdjustment ticks an adjustment for the whole allocation. Cleared by
		/// DoCurrentAdjustment.
		/// </summary>
		bool mIsAllocationAdjustment;
		bool mPaymentArrangementTransactionFound;
		/// <summary>
		/// Set by SetPrivateChanged. While it is set, CheckReload asks before discarding.
		/// </summary>
		bool mPrivateChanged;
		TVInvoiceAllocationDetailPanel mFrame;
		VDocumentController mController;
		ForeignCurrencyPRListState mForeignCurrencyPRListState;
		BaseCurrencyPRListState mBaseCurrencyPRListState;
		ForeignCurrencyOIListState mForeignCurrencyOIListState;
		BaseCurrencyOIListState mBaseCurrencyOIListState;
		AdjustmentsListState mAdjustmentsListState;
		/// <summary>
		/// Working data for the current allocation. It is replaced in ResetData, and its lists are
		/// rebuilt by InitializeBo and freed by ClearOpenItems.
		/// </summary>
		InvoiceAllocationData mData;
		/// <summary>
		/// Recomputed by CalculateBaseBalance and moved by SetBalanceDiff. IsOk requires it to be
		/// zero.
		/// </summary>
		readonly VFixed mBalance;
		/// <summary>
		/// Sum of the base debit and credit totals, reset at each CalculateBaseBalance and also
		/// moved by SetBalanceDiff.
		/// </summary>
		readonly VFixed mSettlementAmount;
		bool mInitialized;
		TTntStringList mMessages;
		public static string STATE_ID = "InvoiceAllocationDetailState";
		TTntStringList mPersonalAccountTypeStringList;
		PASupplierPaymentTypeStringList mSupplierPaymentTypeStringList;
		PACustomerPaymentTypeStringList mCustomerPaymentTypeStringList;
		TTntStringList mDateStringList;
		VAccountingStateHelper mStateHelper;
		/// <summary>
		/// Read-only mode. It is set only by UpdateView and is read by navigation, deletion,
		/// UpdateActions and the checkbox logic.
		/// </summary>
		bool mFrameDisabled;
		PersonalAccountAssociationShortForPAStringList mPersonalAccountAssociationShortStringList;
		bool mSwitchToListState;
		bool mOpenItemDetailCalled;
		TVSelectCancelDate mSelectCancelDate;
		TDateSelectForm mDateSelect;
		TVAddressForm mAddressForm;
		/// <summary>
		/// Extra enable switch for the association combo, combined with the with-sub-accounts
		/// checkbox in UpdateAssociationWithSubAccountsView.
		/// </summary>
		bool mPAAssoComboBoxEnabled;
		/// <summary>
		/// Backing delegate for SelectedBoChanged, invoked by raise_SelectedBoChanged.
		/// </summary>
		EventHandler mSelectedBoChanged;
	}
}
