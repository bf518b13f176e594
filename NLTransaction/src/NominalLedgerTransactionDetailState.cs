/*
 * Runs the detail screen for one nominal ledger posting. FillData copies the business object into
 * the panel fields and the split grid. The panel's exit and change handlers then keep the dates,
 * tax type, currency rate, sequence number and the linked Pura IVA and correction documents in
 * step with each other. The split state owns the entry grid and reports edits back through
 * DataChanged, which enables saving and refreshes the sums. CheckCompany resets the helper,
 * presets, tax lists and document links for a new company. Save routes recurring postings through
 * the navigator, reports a sequence number assigned during the save, and can open allocation or
 * create the next posting. Most handlers return early while the controller reports IsInUpdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerStringLists;
using NomledgerWrapper;
using Nomledger;
using VarCom10;
using VNLAccountOpenItem;
using VInvoiceOrCreditNoteTransaction;
using PersonalAccWrapper;
using NomledgerComponents;
using NomledgerHelpers;

namespace NLTransaction
{
	public partial class NominalLedgerTransactionDetailState : BaseTransactionDetailState<NominalLedgerTransaction, SumTotals, TransactionWithBatchTotals>, DataChangedListenerInterface<int>
	{
		/// <summary>
		/// Panel whose controls this state reads and writes. InitializeFrame binds it to this
		/// state, and DisposeMembers unbinds it.
		/// </summary>
		private TVNominalLedgerTransactionDetailPanel mFrame;
		/// <summary>
		/// Three entries whose positions are the TaxTypeComboBox indices: 0 means no tax, 1 means
		/// input tax and 2 means output tax. FillData, InitializeTax and TranslationStarted all
		/// depend on this order.
		/// </summary>
		private TTntStringList mTaxTypeStringList;
		private NominalPresetStringList mPresetsStrings;
		/// <summary>
		/// Message texts looked up by position. Index 1 is used by CheckPreconditions and index 2
		/// by Save, so the order of the Add calls in the constructor must not change.
		/// </summary>
		private TTntStringList mStringList;
		/// <summary>
		/// Owns the entry and tax-entry grid. It is created with this state as its data-changed
		/// listener, so its edits arrive in DataChanged.
		/// </summary>
		private NominalLedgerSplitState mSplitState;
		private CurrencyStringList mCurrencyStringList;

		/// <summary>
		/// Currency picked in the currency combo. CurrencyChanged replaces it, and SetRate compares
		/// it with the base currency to decide whether a conversion rate is needed.
		/// </summary>
		private VCurrency mCurrency;
		/// <summary>
		/// Holds the company, working date and financial year that the sequence number, rate and
		/// precondition checks read.
		/// </summary>
		private VAccountingStateHelper mStateHelper;

		private TNEnterAmountDialog mEnterAmountDialog;

		public static string STATE_ID = "NominalLedgerTransactionDetailState";

		/// <summary>
		/// When true, Save goes through the navigator, the date fields and direct allocation stay
		/// locked, and the reference is limited to 37 characters.
		/// </summary>
		bool mIsRecurring;
		/// <summary>
		/// Records whether the current conversion rate is an inverse rate; FillData and SetRate set
		/// it.
		/// </summary>
		bool mIsInvers;
		/// <summary>
		/// False when CheckSequenceNumber finds numbering complete for the document type. The
		/// sequence field is then disabled and Save reports the number assigned during the save.
		/// </summary>
		bool mEnableSequenceNumber;
		VState mPreviousState;
		/// <summary>
		/// Set by DisableView and cleared by EnableView and CheckCompany; while set, IsCreateable
		/// returns false and the rate field cannot be edited.
		/// </summary>
		bool mViewDisabled;
		/// <summary>
		/// Once the user edits the document date, later transaction date changes no longer
		/// overwrite it. Create resets this flag for each new posting.
		/// </summary>
		bool mDocumentDateChanged;
		/// <summary>
		/// Once the user edits the tax point, UpdateTaxPoint leaves it alone unless forced. Create
		/// resets this flag.
		/// </summary>
		bool mTaxPointChanged;
		bool mBatchDisable;

		/// <summary>
		/// Linked Pura IVA invoice or credit note. Resets assign an empty transaction into this
		/// object and set mOidPuraIvaToTransaction to "".
		/// </summary>
		InvoiceOrCreditNoteTransaction mPuraIvaTransaction;
		string mOidPuraIvaToTransaction;

		/// <summary>
		/// Linked correction document, reset the same way as the Pura IVA link.
		/// </summary>
		NominalLedgerTransaction mCorrectionDocumentTransaction;
		string mOidCorrectionDocumentTransaction;

		NLTaxCodeWithAccountStringList mInputTaxList;
		NLTaxCodeWithAccountStringList mOutputTaxList;
		NLTaxCodeWithAccountStringList mTaxList;
		OptBool mCurrentNLInputTax;

		/// <summary>
		/// Last value passed to EnableView; Reload uses it again to enable the preset combo.
		/// </summary>
		bool mCanEdit;

		int mLocalSequenceNumber;

		TVSearchTransactionDialog mSearchTransactionDialog;

		/// <summary>
		/// Read once from the licence info. When true, the rate follows the transaction date;
		/// otherwise it follows the document date.
		/// </summary>
		bool mIsIxtalin;

		public NominalLedgerTransactionDetailState(TVNominalLedgerTransactionDetailPanel frame, VDocumentController controller, DataSource<NominalLedgerTransaction, SumTotals> dataSource)
			: base(controller, dataSource)
		{
			mFrame = frame;
			mPresetsStrings = null;
			mCurrency = null;
			mIsRecurring = false;
			mEnableSequenceNumber = true;

			mViewDisabled = false;

			mDocumentDateChanged = false;

			mTaxPointChanged = false;

			mBatchDisable = false;

			mPuraIvaTransaction = new InvoiceOrCreditNoteTransaction();

			mCorrectionDocumentTransaction = new NominalLedgerTransaction();

			mInputTaxList = null;
			mOutputTaxList = null;
			mTaxList = null;
			mCurrentNLInputTax = new OptBool();

			mCanEdit = true;

			mSearchTransactionDialog = null;

			using (Guard g = new Guard(mDocumentController)) {
				mLocalSequenceNumber = -1;

				// The helper must exist before the split state, because the split state is
				// constructed with it.
				mStateHelper = new VAccountingStateHelper();
				mSplitState = new NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1, mDocumentController, mStateHelper, true);
				// Entries start as net, non-discountable and without tax. InitializeTax turns tax
				// on once a tax type is chosen.
				mSplitState.SetDiscountable(false);
				mSplitState.AddDataChangedListener(this);

				mSplitState.SetDefaultGross(false);
				mSplitState.SetWithTax(false);
				mSplitState.SetTransactionType(NominalLedgerSplitState.TransactionType.TRANSACTION);
				mSplitState.PostDescriptionArea = PostDescriptionAreaEnum.Pd_PostToVatReport;

				// The translator can later replace these texts, but code still picks them by
				// index.
				mStringList = new TTntStringList();
				mStringList.Add("Couldn't post without financial year");
				mStringList.Add("There isn't a financial year for today.\nUsing the last day of last open financial year!");
				mStringList.Add("Sequence Number is:");
				mStringList.Add("Discard old values?");
				GetTranslator().Register(mStringList, "NominalLedgerTransactionStateStringList");

				// Combo index 0 (a single space) is the "no tax" choice that every posting starts
				// with.
				mTaxTypeStringList = new TTntStringList();
				mTaxTypeStringList.Add(" ");
				mTaxTypeStringList.Add("Input");
				mTaxTypeStringList.Add("Output");
				mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
				mFrame.TaxTypeComboBox.SelectedIndex = 0;
				GetTranslator().Register(mTaxTypeStringList, "TaxTypeStringList");

				// The currency list is also registered with the controller under
				// "CurrencyStringList", so other parts can look it up by that name.
				mCurrencyStringList = new CurrencyStringList();
				mFrame.CurrencyComboBox.VItems = mCurrencyStringList;
				string currencyListName = "CurrencyStringList";
				mDocumentController.AddStringList(ref currencyListName, mCurrencyStringList);

				mFrame.DocumentDateField.SetDate(new VDate());

				mFrame.ValueDateDateField.SetDate(new VDate());

				mFrame.TaxPointDateField.SetDate(new VDate());

				mEnterAmountDialog = new TNEnterAmountDialog();

				// Starts without a tax register; AdjustGui later sets this from the jurisdiction.
				mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(true);
				// Dialog used by SearchPuraIva to pick the linked invoice or credit note.
				mSearchTransactionDialog = new TVSearchTransactionDialog();
				mSearchTransactionDialog.SetSearchPuraIva(true);
				mSearchTransactionDialog.VTransactionSearchListFrame1.StartStopVPanel.Visible = true;

				SetPrintHelper(new VPrintHelper(this, mDocumentController));

				mIsIxtalin = LicenseAndISWInfo.GetLicenseAndISWInfo().IsIxtalin();
			}
		}

		/// <summary>
		/// Releases everything the constructor and CheckCompany created. Each field is checked for
		/// null first, because some fields (presets, tax lists) are only filled after a company is
		/// chosen. The split state has this listener removed before it is disposed.
		/// </summary>
		private void DisposeMembers()
		{
			mFrame.SetState(null);

			if (mTaxList != null)
			{
				mTaxList.Dispose();
			}

			if (mCurrentNLInputTax != null)
			{
				mCurrentNLInputTax.Dispose();
			}

			if (mInputTaxList != null)
			{
				mInputTaxList.Dispose();
			}

			if (mOutputTaxList != null)
			{
				mOutputTaxList.Dispose();
			}

			if (mSearchTransactionDialog != null)
			{
				mSearchTransactionDialog.Dispose();
			}

			if (mSearchNLTransactionDialog != null)
			{
				mSearchNLTransactionDialog.Dispose();
			}

			if (mTaxTypeStringList != null && mTaxTypeStringList is IDisposable)
			{
				(mTaxTypeStringList as IDisposable).Dispose();
			}

			if (mStringList != null && mStringList is IDisposable)
			{
				(mStringList as IDisposable).Dispose();
			}

			if (mSplitState != null)
			{
				mSplitState.RemoveDataChangedListener(this);
				mSplitState.Dispose();
			}

			if (mEnterAmountDialog != null)
			{
				mEnterAmountDialog.Dispose();
			}

			if (mStateHelper != null)
			{
				mStateHelper.Dispose();
			}

			if (mPresetsStrings != null)
			{
				mPresetsStrings.Dispose();
			}

			if (mCorrectionDocumentTransaction != null)
			{
				mCorrectionDocumentTransaction.Dispose();
			}

			if (mPuraIvaTransaction != null)
			{
				mPuraIvaTransaction.Dispose();
			}

			if (mCurrencyStringList != null)
			{
				mCurrencyStringList.Dispose();
			}

			if (mCurrency != null && mCurrency is IDisposable)
			{
				(mCurrency as IDisposable).Dispose();
			}
		}

		/// <summary>
		/// The finally block makes sure base disposal still runs even if releasing a member throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeMembers();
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

		#region Overrides from VarCom10.VDetailState<NominalLedgerTransaction>
		public override TVTranslator GetTranslator()
		{
			return mFrame.DetailTranslator;
		}

		/// <summary>
		/// Copies the current posting into the view. The date and financial year go first, because
		/// SetFinancialYear re-checks the sequence number and re-enables the view. The tax type
		/// must be known before InitializeTax, and the entries are loaded last, followed by the
		/// sums. Any VException leaves the view disabled with mChanged cleared.
		/// </summary>
		public override void FillData()
		{
			using (Guard g = new Guard(mDocumentController))
			{
				try
				{
					// Works on a copy of the transaction base, which is disposed at the end of the
					// block.
					using (NominalTransactionBase nominalTransactionBase = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
					{
						mFrame.VTransactionDateFinancialYearPanel1.SetDate(nominalTransactionBase.GetTransactionDate());

						mStateHelper.SetDate(nominalTransactionBase.GetTransactionDate());

						SetFinancialYear(mBo.GetFinancialYear());

						mSplitState.SetTransactionDate(nominalTransactionBase.GetTransactionDate());

						mFrame.DocumentDateField.SetDate(new VDate(nominalTransactionBase.GetDocumentDate()));
                        mFrame.ValueDateDateField.SetDate(new VDate(nominalTransactionBase.GetValueDate()));
						mFrame.TaxPointDateField.SetDate(new VDate(nominalTransactionBase.GetTaxDate()));

						mFrame.ReferenceEdit.Text = nominalTransactionBase.GetReferenceNumber().ToString();
						mFrame.SequenceNumberEdit.Text = nominalTransactionBase.GetSequenceNumber().ToString();
						mFrame.OrderNumberEdit.Text = nominalTransactionBase.GetProcessId().ToString();

                        mFrame.NoteMemo.Text = nominalTransactionBase.GetNote().ToString();
                        mFrame.VTransactionSumPanel1.SetJournalNumber(nominalTransactionBase.GetJournalNumber().ToString());

						// Example: a posting with tax entries whose base reports IsInputTax
						// selects index 1 ("Input"). With tax entries but no input tax it selects
						// 2. With no tax entries it selects 0, and InitializeTax then turns tax
						// off.
						System.Collections.Generic.List<NominalLedgerEntry> cTaxEntries = mBo.GetTaxEntries();

                        if (cTaxEntries != null && cTaxEntries.Count > 0)
                        {
                            int taxChoice = nominalTransactionBase.IsInputTax() ? 1 : 2;
                            mFrame.TaxTypeComboBox.SelectedIndex = taxChoice;
                        }
                        else
                        {
                            mFrame.TaxTypeComboBox.SelectedIndex = 0;
                        }

						UpdateTaxType();

						mFrame.VTaxRegisterAndDocumentTypePanel1.SetOidTaxRegister(nominalTransactionBase.GetOidTaxRegister());

						// If the stored currency is not in the list, the index becomes -1 and
						// CurrencyChanged does nothing. The stored rate is written to the field
						// after CurrencyChanged, so the field shows the posting's own rate rather
						// than the one SetRate placed there.
						if (nominalTransactionBase.HasForeignCurrencyRate())
						{
							try
							{
								mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(nominalTransactionBase.GetForeignCurrencyRate().GetCurrency());
							}
							catch (InternalException)
							{
								mFrame.CurrencyComboBox.SelectedIndex = -1;
							}

							CurrencyChanged();
							ConversionRate cr = nominalTransactionBase.GetForeignCurrencyRate().GetConversionRate();
							mIsInvers = cr.IsInverseRate();

							mFrame.RateEdit.SetFixed(new VFixed(cr.GetRate()));
						}
						else
						{
							// Without a foreign currency rate, the base currency is selected with
							// a rate of 1, marked as not inverse.
							try
							{
								mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(mStateHelper.GetBaseCurrency());
							}
							catch (InternalException)
							{
								mFrame.CurrencyComboBox.SelectedIndex = -1;
							}

							CurrencyChanged();

							mFrame.RateEdit.SetFixed(new VFixed(1));

							mIsInvers = false;
						}

						if (nominalTransactionBase.HasDocumentType())
						{
							mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(nominalTransactionBase.GetDocumentType());
						}
						else
						{
							// A posting without a document type shows a newly constructed, empty
							// DocumentType.
							using (DocumentType documentType = new DocumentType())
							{
								mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(documentType);
							}
						}

                        mFrame.CostingAlreadyPostedCheckBox.Checked = nominalTransactionBase.GetCostingAlreadyPosted();
                        mSplitState.DisableCosting(nominalTransactionBase.GetCostingAlreadyPosted());

						//Setting Pura IVA...
						if (mStateHelper.GetJurisdiction().UsesPuraIva && mBo.HasPuraIvaTo())
						{
							using (PuraIvaTo cPuraIvaTo = new PuraIvaTo(mBo.GetPuraIvaTo()))
							{
								mFrame.PuraIvaEditPanel.Text = cPuraIvaTo.GetReferenceNumber().ToString();
								mOidPuraIvaToTransaction = cPuraIvaTo.GetOidInvoiceOrCreditNote();
								try
								{
									mPuraIvaTransaction = new InvoiceOrCreditNoteTransaction(InvoiceOrCreditNoteTransaction.GetInvoiceOrCreditNoteTransaction(mOidPuraIvaToTransaction));
								}
								catch (VException e)
								{
									mDocumentController.ShowException(e);
								}
							}
						}
						else
						{
							mFrame.PuraIvaEditPanel.Text = "";
						}

						if (mStateHelper.GetJurisdiction().UsesCorrectionDocument && mBo.HasCorrectionDocument())
						{
							// The correction link is read through a PuraIvaTo wrapper. Its
							// GetOidInvoiceOrCreditNote value is used as the id of the corrected
							// nominal posting.
							using (PuraIvaTo cCorrectionDocumentTo = new PuraIvaTo(mBo.GetCorrectionDocument()))
							{
								mFrame.CorrectionDocumentVEditPanel.Text = cCorrectionDocumentTo.GetReferenceNumber().ToString();
								mOidCorrectionDocumentTransaction = cCorrectionDocumentTo.GetOidInvoiceOrCreditNote();
								try
								{
									mCorrectionDocumentTransaction = new NominalLedgerTransaction(NominalLedgerTransaction.GetTransaction(mOidCorrectionDocumentTransaction));
								}
								catch (VException e)
								{
									mDocumentController.ShowException(e);
								}
							}
						}
						else
						{
							mFrame.CorrectionDocumentVEditPanel.Text = "";
						}

						mFrame.HasCorrectionDocumentVCheckBox.Checked = mBo.GetIsCorrectionDocument();

						// Runs after the tax type and tax point date are set, so the valid tax
						// codes match the loaded posting.
						InitializeTax();

						mSplitState.SetEntries(mBo.GetEntries());
						mSplitState.SetTaxEntries(cTaxEntries);

						UpdateSums();
					}
				}
				catch (VException e)
				{
					mChanged = false;

					EnableView(false);
					mDocumentController.UpdateActions();
					mDocumentController.ShowException(e);
				}
			}
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>
		/// Ignored while the controller is in update. Any other change enables saving, but only
		/// NominalLedgerSplitState.UPDATE_ALL also recomputes the sums.
		/// </summary>
		public virtual void DataChanged(int i)
		{
			if (!mDocumentController.IsInUpdate())
			{
				EnableSave();

				if (i == NominalLedgerSplitState.UPDATE_ALL)
				{
					UpdateSums();
				}
			}
		}

		/// <summary>
		/// The split state starts its update before the base does. Its grid header is processed
		/// with false here and with true again in EndLocaleUpdate.
		/// </summary>
		public override void StartLocaleUpdate()
		{
			mSplitState.StartLocaleUpdate();

			base.StartLocaleUpdate();

			mSplitState.ProcessGridHeader(false);
		}

		public override void EndLocaleUpdate()
		{
			mSplitState.ProcessGridHeader(true);
			mSplitState.EndLocaleUpdate();

			mFrame.VTransactionSumPanel1.LocaleChanged();

			base.EndLocaleUpdate();
		}

		public override bool IsCompanySelectable()
		{
			// A company can be selected only for a non-recurring screen that has a search state.
			return !mIsRecurring && IsSearchActionEnabled();
		}

		public override void CompanySelectionChanged(int index)
		{
			Initialize();
		}

		/// <summary>
		/// Returns true only if AskAndSave completes. An InternalException means the user kept the
		/// changes, so it returns false without a message. Any other VException is shown and also
		/// returns false.
		/// </summary>
		public override bool CanCompanySelectionChange(int index)
		{
			bool bRet = false;
			VException ex = null;
			try
			{
				AskAndSave();

				bRet = true;
			}
			catch (InternalException)
			{
			}
			catch (VException e)
			{
				ex = e;
				mDocumentController.ShowException(ex);
			}

			return bRet;
		}

		/// <summary>
		/// With numbering complete (automatic) on an existing posting, the shown sequence number is
		/// cleared before the new year is applied.
		/// </summary>
		public void FinancialYearChanged()
		{
			FinancialYear cNewFinancialYear = null;

			if (!mDocumentController.IsInUpdate())
			{
				if (!mEnableSequenceNumber && mBo != null && !mBo.IsNew())
				{
					mFrame.SequenceNumberEdit.Text = "";
				}

				EnableSave();

				//Filling sequence number...
				mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref cNewFinancialYear);
				// The year filled in by the panel is disposed after SetFinancialYear returns.
				using (cNewFinancialYear)
				{
					using (Guard g = new Guard(mDocumentController))
					{
						SetFinancialYear(cNewFinancialYear);
					}
				}
			}
		}

		/// <summary>
		/// Clears the number as FinancialYearChanged does, then re-checks whether the number field
		/// should be editable.
		/// </summary>
		public void FinancialPeriodChanged()
		{
			if (!mDocumentController.IsInUpdate())
			{
				if (!mEnableSequenceNumber && mBo != null && !mBo.IsNew())
				{
					mFrame.SequenceNumberEdit.Text = "";
				}

				CheckSequenceNumber();
			}
		}
		#endregion

		#region Overrides from VarCom10.VState
		public bool IsBatchListEnabled()
		{
			return GetState(StateNavigation.BATCHLIST_STATE) != null;
		}

		/// <summary>
		/// Creation requires a non-recurring screen, a search state, a view not disabled by
		/// DisableView, and the base class's own check.
		/// </summary>
		public override bool IsCreateable()
		{
			return mIsRecurring == false && (IsSearchActionEnabled() && !mViewDisabled && base.IsCreateable());
		}

		/// <summary>
		/// A recurring screen switches state directly after RetrieveData, and does nothing if the
		/// target state does not exist. Afterwards, if this state is no longer current its grid
		/// header is processed; if it stayed current, the split state is cleared and the posting
		/// reloaded.
		/// </summary>
		public override void NextState(int stateId)
		{
			if (mIsRecurring)
			{
				if (GetState(stateId) == null)
				{
					return;
				}

				RetrieveData();
				mDocumentController.SetState(GetState(stateId));
			}
			else
			{
				base.NextState(stateId);
			}

			if (!IsCurrentState())
			{
				mSplitState.ProcessGridHeader(false);
			}
			else
			{
				mSplitState.ClearAll();
				Reload();
			}
		}

		/// <summary>
		/// Non-recurring save. An unfinished posting whose number field is disabled is saved with
		/// an empty sequence number. The posting is re-read from the data source after base.Save.
		/// </summary>
		public override void Save()
		{
			if (mIsRecurring && mNavigator != null)
			{
				mNavigator.Save();
			}
			else
			{
				if (mBo.GetIsUnfinished() && !mFrame.SequenceNumberEdit.Enabled)
				{
					mFrame.SequenceNumberEdit.Text = "";

					using (NominalTransactionBase cTrans = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
					{
						using (VString cSeqNo = new VString(""))
						{
							cTrans.SetSequenceNumber(cSeqNo);
						}

						mBo.SetNominalTransactionBase(cTrans);
					}
				}

				// Recorded before saving. If the number was empty and the saved posting is
				// finished and now has one (say 17), the message shows the index 2 text followed
				// by 17.
				bool bSeqNoEmpty = mBo.GetNominalTransactionBase().GetSequenceNumber().empty();

				// Captured before base.Save because IsAutoCreate requires a new posting, which the
				// re-read posting no longer is.
				bool autoCreate = IsAutoCreate();
				base.Save();
				mBo = mDataSource.GetSelected();

				if (bSeqNoEmpty && !mFrame.SequenceNumberEdit.Enabled && !mBo.GetNominalTransactionBase().IsUnfinished()
					&& !mBo.GetNominalTransactionBase().GetSequenceNumber().empty())
				{
					TVMessageDialog.ShowMessage(mStringList.Strings[2] + " " + mBo.GetNominalTransactionBase().GetSequenceNumber().ToString());
				}

				//Posting to NL allocation
				NetHelpers.delVec(ref mNLAllocations);
				if (IsOpenNLAllocationEnabled() && this.mFrame.DirectAllocationCheckBox.Checked)
				{
					OpenNLAllocation();
				}

				// The next posting is created only when mAutoCreate is set and the posting was new
				// and creatable before the save.
				if (mAutoCreate && autoCreate)
				{
					Create();
				}
			}
		}

		public override void UpdateActions()
		{
			mSplitState.UpdateActions();
		}
		#endregion

		/// <summary>
		/// Fills in a proposed number only for a new posting whose field is empty. The number comes
		/// from the selected year, document type, nominal ledger category and transaction date. If
		/// the lookup fails, the error is shown and the field stays empty.
		/// </summary>
		public unsafe void SequenceNumberEditEnter()
		{
			string seqNo = mFrame.SequenceNumberEdit.Text;

			//Checking for created sequence number...
			if (String.IsNullOrEmpty(seqNo) && mBo != null && mBo.IsNew())
			{
				try
				{
					DocumentType documentType = null;
					GetDocumentType(ref documentType);

					using (documentType)
					{
						seqNo = new string(SequenceNoMapping.GetNextSequenceNumber(mStateHelper.GetFinancialYear(), documentType, DocumentCategoryEnum.NOMINAL_LEDGER,
							this.mFrame.VTransactionDateFinancialYearPanel1.GetDate()).c_str());
					}
				}
				catch (VException e)
				{
					mDocumentController.ShowException(e);
				}
				mFrame.SequenceNumberEdit.Text = seqNo;
				mFrame.SequenceNumberEdit.SelectAll();
			}
		}

		/// <summary>
		/// Passes the new transaction date to the split state and helper, warns if that date falls
		/// in a closed nominal period, then updates the rate. The document date is updated with
		/// fromTransactionDate set to true.
		/// </summary>
		public void TransactionDateFieldExit()
		{
			if (!mDocumentController.IsInUpdate())
			{
				VDate cDate = null;

				using (VDate cTransactionDate = new VDate(mFrame.VTransactionDateFinancialYearPanel1.GetDate()))
				{
					cDate = cTransactionDate;
					mSplitState.SetTransactionDate(cDate);
					mStateHelper.SetDate(cDate);

					// check if the transaction date is in a closed period
					try
					{
						if (!mStateHelper.IsFinancialPeriodOpen(VAccountingStateHelper.LedgerType.kLTNominal))
						{
							TTntStringList strings = VTranslatableStringListManager.GetManager().GetTransactionStringList();
							TVMessageDialog.ShowMessage(strings.Strings[1]);
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}

					UpdateTransactionDate();

					UpdateDocumentDate(cDate, true);
				}
			}
		}

        /// <summary>
        /// Only Ixtalin bases the rate on the transaction date.
        /// </summary>
        public void UpdateTransactionDate()
        {
            if (mIsIxtalin)
            {
                SetRate();
            }
        }
		/// <summary>
		/// Rebuilds the tax setup for the newly selected tax type.
		/// </summary>
		public void TaxTypeComboBoxExit()
		{
			VDate cDate = null;
			if (!mDocumentController.IsInUpdate())
			{
				UpdateTaxType();
				cDate = mFrame.TaxPointDateField.GetVDate();
				InitializeTax();
			}
		}

		/// <summary>
		/// Acts only when the field really changed. The tax point is then marked as user-set, so
		/// document or transaction date changes stop overwriting it unless forced.
		/// </summary>
		public void TaxPointDateFieldExit()
		{
			VDate cDate = null;

			if (!mDocumentController.IsInUpdate() && mFrame.TaxPointDateField.IsChanged())
			{
				cDate = mFrame.TaxPointDateField.GetVDate();

				UpdateTaxPoint(cDate);

				mTaxPointChanged = true;

				InitializeTax();
			}
		}

		/// <summary>
		/// The value date follows the edited document date. The flag set here stops later
		/// transaction date changes from overwriting the document date.
		/// </summary>
		public void DocumentDateFieldExit()
		{
			if (!mDocumentController.IsInUpdate() && mFrame.DocumentDateField.IsChanged())
			{
                UpdateDocumentDate(mFrame.DocumentDateField.GetVDate());
                mFrame.ValueDateDateField.SetDate(mFrame.DocumentDateField.GetVDate());
				mDocumentDateChanged = true;
			}
		}

		public void SetIsRecurring(bool isRecurring)
		{
			mIsRecurring = isRecurring;

			if (mIsRecurring)
			{
				// Recurring postings allow at most 37 characters in the reference.
				mFrame.ReferenceEdit.MaxLength = 37;
			}
		}

		public bool IsRecurring()
		{
			return mIsRecurring;
		}

		public override void CheckValues()
		{
			FinancialYear cFinancialYear = null;
			mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref cFinancialYear);
			using (cFinancialYear)
			{
				SumTotals cSumTotals = mDataSource.GetSelectedData();
				if (mSplitState == null)
				{
					return;
				}
				
				//Checking values for entries has to be done by Split State
				mSplitState.CheckValues();
			}
		}

		/// <summary>
		/// Runs the preconditions before creating. If either step throws, the view is disabled and
		/// the exception rethrown. After success, both date flags are reset so the new posting's
		/// document date and tax point follow its transaction date again.
		/// </summary>
		public override void Create()
		{
			try
			{
				CheckPreconditions();

				base.Create();

				mDocumentDateChanged = false;

                mTaxPointChanged = false;
			}
			catch (VException)
			{
				mChanged = false;

				DisableView();
				mDocumentController.UpdateActions();

				throw;
			}
		}

		public override void DisableView()
		{
			mCanEdit = false;

			mViewDisabled = true;

			mFrame.PresetComboBox.Enabled = false;
			mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
			mFrame.DocumentDateField.Enabled = false;
			mFrame.TaxPointDateField.Enabled = false;
			mFrame.SequenceNumberEdit.Enabled = false;
			mFrame.NoteMemo.Enabled = false;
			mFrame.ReferenceEdit.Enabled = false;
			mFrame.TaxTypeComboBox.Enabled = false;
			mFrame.CurrencyComboBox.Enabled = false;
			mFrame.RateEdit.Enabled = false;
			mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
			mFrame.PuraIvaEditPanel.Enabled = false;
			mFrame.CorrectionDocumentVEditPanel.Enabled = false;
			mFrame.HasCorrectionDocumentVCheckBox.Enabled = false;
			mFrame.DirectAllocationCheckBox.Enabled = false;
			mFrame.VTransactionSumPanel1.Enabled = false;
			mSplitState.SetIsEditable(false);
		}

		/// <summary>
		/// Reloads the business object and then the split grid, in that order.
		/// </summary>
		public override void ReloadImpl()
		{
			mBo.Reload();

			mSplitState.Reload();
		}

		/// <summary>
		/// The preset combo is enabled only when editable, not automatically created, and holding
		/// more than one entry; with exactly one entry it stays disabled. A helper exception skips
		/// the remaining reload steps without a message.
		/// </summary>
		public override void Reload()
		{
			try
			{
				mFrame.PresetComboBox.Reload();
				mFrame.PresetComboBox.Enabled = mCanEdit && mBo.IsAutomaticCreated() == false && mPresetsStrings != null && mPresetsStrings.Count > 1;
				mFrame.VTransactionDateFinancialYearPanel1.Reload();
				mFrame.VTaxRegisterAndDocumentTypePanel1.Reload();
	
				CheckSequenceNumber();

				base.Reload();
			}
			catch (VAccountingStateHelperException)
			{
			}
		}

		public override bool IsReloadable()
		{
			return true;
		}

		/// <summary>
		/// After a document type change the numbering is re-checked. If the field is editable and
		/// holds text, it is cleared so SequenceNumberEditEnter can propose a number for the new
		/// type. If nothing comes back (for example, the posting is not new), the old text is
		/// restored. If numbering is now automatic, the field is cleared.
		/// </summary>
		public void DocumentTypeComboBoxExit()
		{
			string seqNo = null;

			if (!mDocumentController.IsInUpdate() && mFrame.VTaxRegisterAndDocumentTypePanel1.IsDocumentTypeChanged())
			{
				CheckSequenceNumber();

				if (mFrame.VTaxRegisterAndDocumentTypePanel1.IsDocumentTypeChanged() && !String.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
				{
					if (mFrame.SequenceNumberEdit.Enabled)
					{
						seqNo = mFrame.SequenceNumberEdit.Text;
						mFrame.SequenceNumberEdit.Text = "";
						SequenceNumberEditEnter();

						if (String.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
						{
							mFrame.SequenceNumberEdit.Text = seqNo;
						}
					}
					else
					{
						mFrame.SequenceNumberEdit.Text = "";
					}
				}
			}
		}

		//Sets search pura iva
		public void PuraIvaEditPanelPanelExit()
		{
			if (!mDocumentController.IsInUpdate())
			{
				SearchPuraIva(false);
			}
		}

		public void PuraIvaEditPanelButtonClick()
		{
			if (!mDocumentController.IsInUpdate())
			{
				SearchPuraIva(true);
			}
		}

		public void CorrectionDocumentEditPanelPanelExit()
		{
			if (!mDocumentController.IsInUpdate())
			{
				SearchCorrectionDocument(false);
			}
		}

		public void CorrectionDocumentEditPanelButtonClick()
		{
			if (!mDocumentController.IsInUpdate())
			{
				SearchCorrectionDocument(true);
			}
		}


		/// <summary>
		/// Prints the transaction base in processing layout, using the print helper's export
		/// format.
		/// </summary>
		public override VPrintCallback GetPrintCallback()
		{
			return mBo.GetNominalTransactionBase().Print(PrintDocumentTypeEnum.Processing, mPrintHelper.GetReportExportFormat());
		}

		public void DisableSearchDetailView()
		{
			NominalLedgerTransactionSearchListState cState = null;
			VState cTmpState = null;
			cTmpState = GetState(StateNavigation.SEARCH_STATE);
			cState = cTmpState as NominalLedgerTransactionSearchListState;
			// Does nothing unless the search state is a NominalLedgerTransactionSearchListState.
			if (cState != null)
			{
				cState.DisableDetailState();
			}
		}
		#region temporary functions
        /// <summary>
        /// Index -1 (nothing selected) leaves everything unchanged. Otherwise the previous currency
        /// is disposed and replaced, then the rate, the split state's currency and the sums are
        /// refreshed in that order.
        /// </summary>
        public void CurrencyChanged()
		{
			int nIndex = mFrame.CurrencyComboBox.SelectedIndex;

			if (nIndex > -1)
			{
				if (mCurrency != null && mCurrency is IDisposable)
				{
					(mCurrency as IDisposable).Dispose();
				}

				mCurrency = new VCurrency(mCurrencyStringList.GetObject(ref nIndex));

				SetRate();

				mSplitState.SetCurrency(mCurrency);

				UpdateSums();
			}
		}
        #endregion

		#region VarCom10.VDetailState<NominalLedgerTransaction> implementation
		public void SetBatchDisable(bool disable)
		{
			mBatchDisable = disable;
		}

		/// <summary>
		/// True for a new posting on a screen where IsCreateable holds; Save checks this before
		/// saving.
		/// </summary>
		public override bool IsAutoCreate()
		{
			NominalLedgerTransactionDetailState cState = this;

			return mBo != null && mBo.IsNew() && cState.IsCreateable();
		}

		/// <summary>
		/// With no posting, every control is disabled. Otherwise each control needs enabled and a
		/// posting that was not automatically created. The dates and direct allocation also need a
		/// non-recurring screen, and the sequence field also needs mEnableSequenceNumber. This
		/// branch does not touch the rate field; SetRate decides it.
		/// </summary>
		public override void EnableView(bool enabled)
		{
			mCanEdit = enabled;

			mViewDisabled = false;

			if (mBo == null)
			{
				mFrame.PresetComboBox.Enabled = false;
				mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
				mFrame.DocumentDateField.Enabled = false;
				mFrame.TaxPointDateField.Enabled = false;
				mFrame.SequenceNumberEdit.Enabled = false;
				mFrame.NoteMemo.Enabled = false;
				mFrame.ReferenceEdit.Enabled = false;
				mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
				mFrame.TaxTypeComboBox.Enabled = false;
				mFrame.CurrencyComboBox.Enabled = false;
				mFrame.RateEdit.Enabled = false;
				mFrame.PuraIvaEditPanel.Enabled = false;
				mFrame.CorrectionDocumentVEditPanel.Enabled = false;
				mFrame.HasCorrectionDocumentVCheckBox.Enabled = false;
				mFrame.DirectAllocationCheckBox.Enabled = false;
				mFrame.VTransactionSumPanel1.Enabled = false;
				mSplitState.SetIsEditable(false);
			}
			else
			{
				mFrame.PresetComboBox.Enabled = enabled && mBo.IsAutomaticCreated() == false && mPresetsStrings != null && mPresetsStrings.Count > 1;
				mFrame.VTransactionDateFinancialYearPanel1.Enabled = !mIsRecurring && enabled && mBo.IsAutomaticCreated() == false;
				mFrame.DocumentDateField.Enabled = !mIsRecurring && enabled && mBo.IsAutomaticCreated() == false;
				mFrame.TaxPointDateField.Enabled = !mIsRecurring && enabled && mBo.IsAutomaticCreated() == false;
				mFrame.SequenceNumberEdit.Enabled = enabled && mEnableSequenceNumber && mBo.IsAutomaticCreated() == false;
				mFrame.NoteMemo.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.ReferenceEdit.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.TaxTypeComboBox.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.CurrencyComboBox.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.PuraIvaEditPanel.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.CorrectionDocumentVEditPanel.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.HasCorrectionDocumentVCheckBox.Enabled = enabled && mBo.IsAutomaticCreated() == false;
				mFrame.DirectAllocationCheckBox.Enabled = !mIsRecurring && enabled && mBo.IsAutomaticCreated() == false;
				mFrame.VTransactionSumPanel1.Enabled = enabled && mBo.IsAutomaticCreated() == false;

				mSplitState.SetIsEditable(enabled && mBo.IsAutomaticCreated() == false);
			}
		}

		/// <summary>
		/// If the nominal ledger has no open year, the working date moves to the year-end of the
		/// last open year and message index 1 is shown. If no open year exists at all, the
		/// exception reaches Create, which disables the view.
		/// </summary>
		public override void CheckPreconditions()
		{
			//Checking for closed financial year
			FinancialYear cFinancialYear = null;
			try
			{
				mStateHelper.GetOpenFinancialYear(VAccountingStateHelper.LedgerType.kLTNominal);
			}
			catch (VException)
			{
				using (cFinancialYear = new FinancialYear(mStateHelper.GetLastOpenFinancialYear(VAccountingStateHelper.LedgerType.kLTNominal)))
				{
					mStateHelper.SetDate(cFinancialYear.GetYearEndDate());
					GetTranslator().Execute();
					TVMessageDialog.ShowMessage(mStringList.Strings[1]);
				}
			}

			// The panel then shows the helper's date and year, whether those were adjusted or not.
			using (Guard g = new Guard(mDocumentController))
			{
				VDate cActualDate = null;
				mStateHelper.GetDate(ref cActualDate);

				using (cActualDate)
				{
					mFrame.VTransactionDateFinancialYearPanel1.SetDate(cActualDate);
				}

				mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(mStateHelper.GetFinancialYear());
			}
		}
		#endregion

		/*--------------------------------------------------------------------------------------------------------
		Multilinguality:
		If you can change the language runtime, following method must be implemented to
		update the user interface elements in the VTranslatableControl derived objects
		--------------------------------------------------------------------------------------------------------*/
		public override void TranslationStarted()
		{
			// Refills the combo with the translated texts and keeps the same index, which is safe
			// because the positions never change.
			int selectedChoice = mFrame.TaxTypeComboBox.SelectedIndex;
			mFrame.TaxTypeComboBox.Items.Clear();
			mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
			mFrame.TaxTypeComboBox.SelectedIndex = selectedChoice;
		}

		/// <summary>
		/// Initializes frame
		/// </summary>
		private void InitializeFrame()
		{
			// Binds the panel to this state, then prepares the split grid and its header.
			mFrame.SetState(this);

			mSplitState.InitializeFrame();
			mSplitState.ProcessGridHeader(true);
		}

		private bool IsSearchActionEnabled()
		{
			return GetState(StateNavigation.SEARCH_STATE) != null;
		}

		private void AskAndSave()
		{
			// The user is asked about the changes (Yes saves, No drops them); Cancel or a failed
			// save keeps the posting and its company.
			if (!CheckChanges())
			{
				throw new InternalException("NominalLedgerTransactionDetailState::AskAndSave: the changes are kept");
			}
		}

		/// <summary>
		/// Sets financial year to data
		/// </summary>
		/// <param name="year">Financial year</param>
		private void SetFinancialYear(FinancialYear year)
		{
			// The helper must get the year before CheckSequenceNumber runs, because that method
			// reads the year from the helper. The view is then re-enabled.
			mStateHelper.SetFinancialYear(year);
			mSplitState.SetFinancialYear(year);
			// as long as there is no currency selected, show everthing in base currency
			mSplitState.SetCurrency(mStateHelper.GetBaseCurrency());
			mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(year);
			CheckSequenceNumber();
			EnableView(true);
		}

		/// <summary>
		/// Clears the data in the view but not the back
		/// </summary>
		private void ClearView()
		{
			// Clears the reference, number, note and both grids.
			using (Guard g = new Guard(mDocumentController))
			{
				mFrame.ReferenceEdit.Text = "";
				mFrame.SequenceNumberEdit.Text = "";
				mFrame.NoteMemo.Clear();

				mSplitState.ClearEntries();
				mSplitState.ClearTaxEntries();
			}
		}

		private void CheckCompany()
		{
			// Acts only when the helper's CheckCompany returns true. It drops the current posting,
			// notifies the previous state, reloads the helper's company, date and finance setup,
			// and rebuilds the presets. It then resets the tax lists, the jurisdiction-dependent
			// controls and both document links.
			if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
			{
				mViewDisabled = false;
				mBo = null;

				if (GetState(StateNavigation.PREVIOUS_STATE) != null)
				{
					GetState(StateNavigation.PREVIOUS_STATE).NotifyState(StateEvents.CHECKCOMPANY_EVENT);
				}

				mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());

				using (VDate cDate = new VDate())
				{
					mStateHelper.SetDate(cDate);
				}

				mStateHelper.GetFinanceSetup();

				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(mStateHelper.GetCompanyShort());

				try
				{
					// If the presets fail to load, the error is shown and the reset carries on.
					mPresetsStrings = new NominalPresetStringList(mStateHelper.GetCompanyShort(), true);
					mFrame.PresetComboBox.VItems = mPresetsStrings;
					mFrame.PresetComboBox.SelectedIndex = 0;
				}
				catch (VException e)
				{
					mDocumentController.ShowException(e);
				}

				mSplitState.CompanySelectionChanged(0);

				//VAT CHANGES
				mCurrentNLInputTax.Clear();

				if (mInputTaxList != null)
				{
					mInputTaxList.Dispose();
				}

				mInputTaxList = null;

				if (mOutputTaxList != null)
				{
					mOutputTaxList.Dispose();
				}

				mOutputTaxList = null;

				InitializeTax();

				AdjustGui(mStateHelper.GetJurisdiction());

				mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(DocumentCategoryEnum.NOMINAL_LEDGER);

				mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
				mSearchTransactionDialog.SetCompanyShort(mStateHelper.GetCompanyShort());

				// Assigning an empty transaction into the existing object clears the link while
				// keeping the same object, which DisposeMembers later disposes.
				using (InvoiceOrCreditNoteTransaction cPuraIvaTransaction = new InvoiceOrCreditNoteTransaction())
				{
					mPuraIvaTransaction.op_Assign(cPuraIvaTransaction);
				}
				mOidPuraIvaToTransaction = "";

				using (NominalLedgerTransaction cCorrectionDocumentTransaction = new NominalLedgerTransaction())
				{
					mCorrectionDocumentTransaction.op_Assign(cCorrectionDocumentTransaction);
				}
				mOidCorrectionDocumentTransaction = "";
			}
		}

		private void FillDefaultValues(NominalLedgerTransaction transaction)
		{
			// Only new, non-recurring postings take their dates, year and document type from the
			// panel. The value date is copied from the document date field.
			if (!mIsRecurring && transaction.IsNew())
			{
				try
				{
					using (NominalTransactionBase cNTb = new NominalTransactionBase(transaction.GetNominalTransactionBase()))
					{
						cNTb.SetTransactionDate(this.mFrame.VTransactionDateFinancialYearPanel1.GetDate());
						FinancialYear cYear = null;
						this.mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref cYear);
						using (cYear)
						{
							cNTb.SetFinancialYear(cYear);
						}

						cNTb.SetDocumentDate(this.mFrame.DocumentDateField.GetVDate());
						cNTb.SetValueDate(this.mFrame.DocumentDateField.GetVDate());
						cNTb.SetTaxDate(this.mFrame.TaxPointDateField.GetVDate());

						DocumentType documentType = null;
						GetDocumentType(ref documentType);
						using (documentType)
						{
							cNTb.SetDocumentType(documentType);
						}

						transaction.SetNominalTransactionBase(cNTb);
					}
				}
				catch (VException)
				{
					//Nothing important goes wrong hebe, the dropdown might not been filled yet...
				}
			}
		}

		/// <summary>
		/// Enables the sequence number field unless sequence numbers are assigned
		/// automatically for the selected document type
		/// </summary>
		private void CheckSequenceNumber()
		{
			// Example: PS_NOTCOMPLETE keeps the field editable. Any other result disables it and,
			// when there is no posting or it is new, empties it. If the check throws, the handler
			// reports it and the field stays enabled, because the flag was set to true first.
			using (Guard g = new Guard(mDocumentController))
			{
				CompleteType eComplete = CompleteType.PS_NOTCOMPLETE;
				mEnableSequenceNumber = true;

				VException e = null;

				try
				{
					DocumentType documentType = null;
					GetDocumentType(ref documentType);
					using (documentType)
					{
						eComplete = SequenceNoMapping.IsNumberComplete(mStateHelper.GetFinancialYear().GetObjectID(), documentType, DocumentCategoryEnum.NOMINAL_LEDGER);
					}

					if (eComplete == CompleteType.PS_NOTCOMPLETE)
					{
						mEnableSequenceNumber = true;
					}
					else
					{
						mEnableSequenceNumber = false;
					}

					if (!mEnableSequenceNumber)
					{
						if (mBo == null || mBo.IsNew())
						{
							mFrame.SequenceNumberEdit.Text = "";
						}
					}
				}
				catch (VException ex)
				{
					e = ex;

					GeneralExceptionHandler(e);
				}

				mFrame.SequenceNumberEdit.Enabled = mEnableSequenceNumber;
			}
		}

		#region MANAGE TAX
		/// <summary>
		/// Updates the document date and the dependent tax point
		/// </summary>
		/// <param name="date">Date</param>
		/// <param name="fromTransactionDate"></param>
		private void UpdateDocumentDate(VDate date, bool fromTransactionDate)
		{
			// Ixtalin bases the rate on the transaction date, which is set in
			// UpdateTransactionDate; other installations base it on the document date, which is
			// set here.
			if (!mIsIxtalin)
			{
				SetRate();
			}

			// Example: while the user has not edited the document date, a new transaction date is
			// copied into it, and into the tax point unless that was edited. Once the document
			// date was edited, only direct document date edits in jurisdictions without a tax date
			// force the tax point.
			if (!mDocumentDateChanged)
			{
				using (Guard g = new Guard(mDocumentController))
				{
					mFrame.DocumentDateField.SetDate(new VDate(date));

					UpdateTaxPoint(date);
				}
			}
			else if (!mStateHelper.GetJurisdiction().UsesTaxDate && !fromTransactionDate)
			{
				UpdateTaxPoint(date, true);
			}
		}

		/// <summary>
		/// Updates the document date and the dependent tax point
		/// </summary>
		/// <param name="date">Date</param>
		private void UpdateDocumentDate(VDate date)
		{
			UpdateDocumentDate(date, false);
		}

		/// <summary>
		/// Updates the tax point
		/// </summary>
		/// <param name="date">Tax date</param>
		private void UpdateTaxPoint(VDate date, bool force)
		{
			// The tax codes are reinitialized even when the date is left unchanged.
			if (!mTaxPointChanged || force)
			{
				using (Guard g = new Guard(mDocumentController))
				{
					mFrame.TaxPointDateField.SetDate(new VDate(date));
				}
			}

			InitializeTax();
		}

		private void UpdateTaxPoint(VDate date)
		{
			UpdateTaxPoint(date, false);
		}

		/// <summary>
		/// Reinitializes the tax settings for the selected tax type
		/// </summary>
		private void UpdateTaxType()
		{
			InitializeTax();
		}

		/// <summary>
		/// Gets the document type selected in the view
		/// </summary>
		/// <param name="documentType">Destination document type object</param>
		private void GetDocumentType(ref DocumentType documentType)
		{
			mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref documentType);
		}

		/// <summary>
		/// Adjust gui elements behind the view
		/// </summary>
		/// <param name="jurisdiction">Jurisdiction in use</param>
		private void AdjustGui(Jurisdiction jurisdiction)
		{
			// If no tax register is used, need to indicate it
			mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(!jurisdiction.UsesTaxRegister);

			// TaxPoint
			mFrame.TaxPointDateField.Visible = jurisdiction.UsesTaxDate;
			mFrame.TaxPointLabel.Visible = jurisdiction.UsesTaxDate;

			// The Pura-IVA link shows where the jurisdiction uses it (the designer hides its panel).
			mFrame.PuraIvaPanel.Visible = jurisdiction.UsesPuraIva && !mIsRecurring;

			// The panel layout follows the first matching case. For example, isSwz with Pura IVA
			// on a non-recurring screen docks the value date at the bottom and hides the
			// correction panel. Without isSwz, a jurisdiction that uses correction documents shows
			// only the correction panel.
			bool isSwz = LicenseAndISWInfo.GetLicenseAndISWInfo().IsBrarivex();
			mFrame.OrderNumberPanel.Visible = LicenseAndISWInfo.GetLicenseAndISWInfo().IsDorleBex() || LicenseAndISWInfo.GetLicenseAndISWInfo().UseProjectNoInNlTransaction();

			// Pura Iva Extension
			if (isSwz && jurisdiction.UsesPuraIva && !mIsRecurring)
			{
				mFrame.ValueDatePanel.Visible = true;
				mFrame.CorrectionDocumentVPanel.Visible = false;
				mFrame.ValueDatePanel.Dock = DockStyle.Bottom;
			}
			else if (isSwz && jurisdiction.UsesCorrectionDocument && !mIsRecurring)
			{
				mFrame.ValueDatePanel.Visible = true;
				mFrame.ValueDatePanel.Dock = DockStyle.Bottom;
			}
			else if (isSwz)
			{
				mFrame.ValueDatePanel.Visible = true;
				mFrame.CorrectionDocumentVPanel.Visible = false;
				mFrame.ValueDatePanel.Dock = DockStyle.Fill;
			}
			else if (jurisdiction.UsesPuraIva && !mIsRecurring)
			{
				mFrame.ValueDatePanel.Visible = false;
				mFrame.CorrectionDocumentVPanel.Visible = false;
			}
			else if (jurisdiction.UsesCorrectionDocument && !mIsRecurring)
			{
				mFrame.ValueDatePanel.Visible = false;
				mFrame.CorrectionDocumentVPanel.Visible = true;
			}
			else
			{
				mFrame.ValueDatePanel.Visible = false;
				mFrame.CorrectionDocumentVPanel.Visible = false;
			}

			// Recurring postings never keep direct allocation checked.
			if (mIsRecurring)
			{
				mFrame.DirectAllocationCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Searches the pura iva transaction
		/// </summary>
		private void SearchPuraIva(bool mustShow)
		{
			// An unchanged field with no button press does nothing. A field emptied on exit clears
			// the link without a dialog. Otherwise the dialog opens: OK with a selection links
			// that transaction, OK without one clears the link, and Cancel leaves everything as it
			// was.
			InvoiceOrCreditNoteTransaction cTransaction = null;

			string puraIvaString = mFrame.PuraIvaEditPanel.Text.ToString();
			if (!mFrame.PuraIvaEditPanel.IsChanged() && !mustShow)
			{
				return;
			}

			if (!mustShow && puraIvaString.Length == 0)
			{
				using (InvoiceOrCreditNoteTransaction cPuraIvaTransaction = new InvoiceOrCreditNoteTransaction())
				{
					mPuraIvaTransaction.op_Assign(cPuraIvaTransaction);
				}
				mOidPuraIvaToTransaction = "";
			}
			else
			{
				if (mSearchTransactionDialog.ShowDialog() == DialogResult.OK)
				{
					cTransaction = mSearchTransactionDialog.GetSelected();
					if (cTransaction != null)
					{
						mPuraIvaTransaction.op_Assign(cTransaction);
						mOidPuraIvaToTransaction = cTransaction.GetObjectID();

						mFrame.PuraIvaEditPanel.Text = cTransaction.GetReferenceNumber().ToString();
					}
					else
					{
						using (InvoiceOrCreditNoteTransaction cPuraIvaTransaction = new InvoiceOrCreditNoteTransaction())
						{
							mPuraIvaTransaction.op_Assign(cPuraIvaTransaction);
						}
						mOidPuraIvaToTransaction = "";

						mFrame.PuraIvaEditPanel.Text = "";
					}
				}
			}
		}

		/// <summary>
		/// Searches the posting this one corrects (a correction document) with the posting search, as
		/// SearchPuraIva does with its dialog
		/// </summary>
		private void SearchCorrectionDocument(bool mustShow)
		{
			// Follows the same rules as SearchPuraIva, but the dialog opens prefilled with the
			// typed reference number.
			string correctionString = mFrame.CorrectionDocumentVEditPanel.Text.ToString();
			if (!mFrame.CorrectionDocumentVEditPanel.IsChanged() && !mustShow)
			{
				return;
			}

			if (!mustShow && correctionString.Length == 0)
			{
				using (NominalLedgerTransaction cCorrectionDocumentTransaction = new NominalLedgerTransaction())
				{
					mCorrectionDocumentTransaction.op_Assign(cCorrectionDocumentTransaction);
				}
				mOidCorrectionDocumentTransaction = "";
			}
			else
			{
				TVSearchNLTransactionDialog dialog = GetSearchNLTransactionDialog();
				dialog.SetReferenceNumber(new VString(correctionString));
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					NominalLedgerTransaction cTransaction = dialog.GetSelected();
					if (cTransaction != null)
					{
						mCorrectionDocumentTransaction.op_Assign(cTransaction);
						mOidCorrectionDocumentTransaction = cTransaction.GetObjectID();

						mFrame.CorrectionDocumentVEditPanel.Text = cTransaction.GetNominalTransactionBase().GetReferenceNumber().ToString();
					}
					else
					{
						using (NominalLedgerTransaction cCorrectionDocumentTransaction = new NominalLedgerTransaction())
						{
							mCorrectionDocumentTransaction.op_Assign(cCorrectionDocumentTransaction);
						}
						mOidCorrectionDocumentTransaction = "";

						mFrame.CorrectionDocumentVEditPanel.Text = "";
					}
				}
			}
		}

		/// <summary>
		/// Initializes the tax GUI/UI
		/// </summary>
		private void InitializeTax()
		{
			// Example: index 0 turns tax off and keeps the current code list. Index 1 loads input
			// tax codes and index 2 loads output tax codes, both valid at the tax point date.
			int selectedIndex = mFrame.TaxTypeComboBox.SelectedIndex;
			bool withTax = true;
			if (selectedIndex == 0)
			{
				withTax = false;
			}
			mSplitState.SetWithTax(withTax);

			if (selectedIndex != 0)
			{
				mSplitState.SetValidTaxCodeWithAccountStringList(this.GetNLTaxCodeWithAccountStringList(selectedIndex == 1, mFrame.TaxPointDateField.GetVDate()));
			}
		}

		#endregion

		private void SetRate()
		{
			// Starts from a rate of 1 that is not inverse. The date is the transaction date for
			// Ixtalin and the document date otherwise, falling back to a new VDate when empty.
			ConversionRate cr = null;
			NominalTransactionBase cTransaction = null;
			string cDate = null;

			try
			{
				using (VFixed fixed1 = new VFixed(1))
				{
					cr = new ConversionRate(fixed1, false);
				}

				cDate = null;
				if (mIsIxtalin)
				{
					cDate = mFrame.VTransactionDateFinancialYearPanel1.GetDate().ToIdl();
				}
				else
				{
					cDate = mFrame.DocumentDateField.GetDateString();
				}
				
				if (String.IsNullOrEmpty(cDate))
				{
					using (VDate cActualDate = new VDate())
					{
						cDate = cActualDate.ToIdl();
					}
				}

				// For the base currency, or when there is no posting, the rate is fixed at 1, the
				// field is locked, and the split state gets no foreign rate.
				if (mStateHelper.GetBaseCurrency().IsEqual(mCurrency) || mBo == null)
				{
					mFrame.RateEdit.Enabled = false;

					using (VFixed cFixed = new VFixed(1))
					{
						cr.SetRate(cFixed);
					}

					mIsInvers = cr.IsInverseRate();
					mFrame.RateEdit.SetFixed(cr.GetRate());

					mSplitState.SetForeignCurrencyRate(null);
				}
				else
				{
					// For a foreign currency, the rate is fetched from the nominal ledger rates
					// table only outside an update. It is stored in the posting's foreign currency
					// rate, keeping that rate's other parts, and passed to the split state and the
					// field.
					mFrame.RateEdit.Enabled = !mViewDisabled && !mBo.IsAutomaticCreated();

					if (!mDocumentController.IsInUpdate())
					{
						SetBatchDisable(true);
						using (VDate cDate2 = new VDate(cDate))
						{
							cr = ExchangeRate.GetConversionRateStruct(mStateHelper.GetFinanceSetup().GetNLTransactionRatesTable(), mCurrency, mStateHelper.GetBaseCurrency(), cDate2);
						}

						mIsInvers = cr.IsInverseRate();
						using (NominalTransactionBase cTrans = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
						{
							cTransaction = cTrans;
							ForeignCurrencyRate cForeignCurrencyRate = new ForeignCurrencyRate();
							if (cTransaction.HasForeignCurrencyRate())
							{
								cForeignCurrencyRate = cTransaction.GetForeignCurrencyRate();
							}
							cForeignCurrencyRate.SetConversionRate(cr);
							cTransaction.SetForeignCurrencyRate(cForeignCurrencyRate);
							mBo.SetNominalTransactionBase(cTransaction);

							mSplitState.SetForeignCurrencyRate(cForeignCurrencyRate);

							mFrame.RateEdit.SetFixed(cr.GetRate());
						}
					}
				}
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
		}
	}
}
