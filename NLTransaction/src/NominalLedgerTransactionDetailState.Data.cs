using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerComponents;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace NLTransaction
{
	/// <summary>The detail page of a posting: showing it, taking the page's values into it, its sums and presets.</summary>
	public partial class NominalLedgerTransactionDetailState
	{
		private bool mCreating;	///< Set while Initialize creates the new posting the page opens with
		private VDate mTaxListDate;	///< The date the input and output tax code lists were read for
		private TVSearchNLTransactionDialog mSearchNLTransactionDialog;	///< The posting search of the correction document (made once)

		private TVSearchNLTransactionDialog GetSearchNLTransactionDialog()
		{
			return mSearchNLTransactionDialog ?? (mSearchNLTransactionDialog = new TVSearchNLTransactionDialog(mDocumentController));
		}

		/// <summary>
		/// Shows the posting the list has selected; with none, a new posting is created (its date and
		/// financial year preset by CheckPreconditions, the page's values taken as its defaults). Back from the
		/// allocation (a child page) the page keeps the user's unsaved change.
		/// </summary>
		public override void Initialize()
		{
			if (KeepChangeOnReturn())
				return;
			try
			{
				InitializeFrame();
				// Refilling the page for another company is no change of the user's (the shown posting's
				// changes were asked about before the company changed: CanCompanySelectionChange).
				using (Guard g = new Guard(mDocumentController))
				{
					CheckCompany();
				}
				mBo = mDataSource.GetSelected();
				if (mBo == null && !mCreating && !mIsRecurring && IsCreateable())
				{
					mCreating = true;
					try
					{
						Create();
					}
					finally
					{
						mCreating = false;
					}
					return;
				}
				if (mBo != null && mBo.IsNew())
				{
					ClearView();
					FillDefaultValues(mBo);
				}
				mChanged = false;
				if (mBo != null)
				{
					EnableView(true);
					FillData();
				}
				else
					DisableView();
				mDocumentController.SetBoInterface(mBo != null ? (object)mBo : new EmptyBoInterface());
			}
			catch (VException e)
			{
				DisableView();
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>Takes the page's values (header, currency, links and lines) into the posting.</summary>
		public override void RetrieveData()
		{
			if (mBo == null)
				return;
			using (NominalTransactionBase header = new NominalTransactionBase(mBo.GetNominalTransactionBase()))
			{
				header.SetTransactionDate(mFrame.VTransactionDateFinancialYearPanel1.GetDate());
				FinancialYear year = null;
				mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref year);
				header.SetFinancialYear(year);
				header.SetDocumentDate(mFrame.DocumentDateField.GetVDate());
				header.SetValueDate(mFrame.ValueDateDateField.Visible ? mFrame.ValueDateDateField.GetVDate() : mFrame.DocumentDateField.GetVDate());
				header.SetTaxDate(mFrame.TaxPointDateField.GetVDate());
				header.SetReferenceNumber(new VString(mFrame.ReferenceEdit.Text));
				header.SetSequenceNumber(new VString(mFrame.SequenceNumberEdit.Text));
				header.SetProcessId(new VString(mFrame.OrderNumberEdit.Text));
				header.SetNote(new VString(mFrame.NoteMemo.Text));
				DocumentType documentType = null;
				GetDocumentType(ref documentType);
				header.SetDocumentType(documentType);
				header.SetOidTaxRegister(mFrame.VTaxRegisterAndDocumentTypePanel1.GetOidTaxRegister());
				header.SetInputTax(mFrame.TaxTypeComboBox.SelectedIndex == 1);
				header.SetCostingAlreadyPosted(mFrame.CostingAlreadyPostedCheckBox.Checked);
				if (mCurrency != null && !mStateHelper.GetBaseCurrency().IsEqual(mCurrency))
				{
					ForeignCurrencyRate rate = header.HasForeignCurrencyRate() ? header.GetForeignCurrencyRate() : new ForeignCurrencyRate();
					rate.SetCurrency(mCurrency);
					rate.SetConversionRate(new ConversionRate(mFrame.RateEdit.GetFixed(), mIsInvers));
					header.SetForeignCurrencyRate(rate);
				}
				else
					header.SetForeignCurrencyRate(null);
				mBo.SetNominalTransactionBase(header);
			}
			mBo.SetPuraIvaTo(string.IsNullOrEmpty(mOidPuraIvaToTransaction) ? null : new PuraIvaTo(new ObjectID(mOidPuraIvaToTransaction), mPuraIvaTransaction.GetReferenceNumber()));
			mBo.SetCorrectionDocument(string.IsNullOrEmpty(mOidCorrectionDocumentTransaction) ? null
				: new PuraIvaTo(new ObjectID(mOidCorrectionDocumentTransaction), mCorrectionDocumentTransaction.GetNominalTransactionBase().GetReferenceNumber()));
			mBo.SetIsCorrectionDocument(mFrame.HasCorrectionDocumentVCheckBox.Checked);
			mSplitState.RetrieveData();
			mBo.SetEntries(mSplitState.GetEntries());
			mBo.SetTaxEntries(mSplitState.GetTaxEntries());
		}

		/// <summary>Shows the debit, credit and out-of-balance sums of the lines (tax lines included).</summary>
		private void UpdateSums()
		{
			using (TransactionSumData data = new TransactionSumData(mSplitState.GetSumTotals(), null))
			{
				mFrame.VTransactionSumPanel1.SetTransactionSumData(data, true);
			}
		}

		/// <summary>
		/// The user left the preset combo box with a preset chosen: its lines (and tax type) replace the page's
		/// lines, after asking when there are lines already.
		/// </summary>
		public void PresetComboBoxItemSelected()
		{
			int index = mFrame.PresetComboBox.SelectedIndex;
			TransactionPreset preset = mPresetsStrings == null || index <= 0 || index >= mPresetsStrings.Count ? null : mPresetsStrings.Objects[index] as TransactionPreset;
			if (preset == null || mDocumentController.IsInUpdate())
				return;
			mSplitState.RetrieveData();
			if (mSplitState.GetEntryPresets().Count > 0
				&& TVMessageDialog.MessageDlg(mStringList.Strings[3], MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			using (Guard g = new Guard(mDocumentController))
			{
				mFrame.TaxTypeComboBox.SelectedIndex = (int)preset.GetTaxType();
				InitializeTax();
				mSplitState.SetEntryPresets(preset.GetEntries());
				if (mFrame.NoteMemo.Text.Length == 0)
					mFrame.NoteMemo.Text = preset.GetDescription();
			}
			UpdateSums();
			EnableSave();
		}

		/// <summary>The user left the sequence number: a changed number is a change to save.</summary>
		public void SequenceNumberEditExit()
		{
			if (!mDocumentController.IsInUpdate() && mBo != null && mFrame.SequenceNumberEdit.Text != (string)mBo.GetNominalTransactionBase().GetSequenceNumber())
				EnableSave();
		}

		/// <summary>The numeric-keypad "+" in the lines: the current line takes the amount that balances the posting.</summary>
		public override void NotifyState(int stateEvent)
		{
			if (stateEvent == StateEvents.VK_ADD_KEY_PRESSED_EVENT && mCanEdit)
			{
				if (mSplitState.BalanceCurrentLine())
				{
					UpdateSums();
					EnableSave();
				}
			}
			else
				base.NotifyState(stateEvent);
		}

		/// <summary>The input or output tax codes of the company's ledger valid on the date (read once per date).</summary>
		private NLTaxCodeWithAccountStringList GetNLTaxCodeWithAccountStringList(bool inputTax, VDate date)
		{
			if (mTaxListDate == null || mTaxListDate != date)
			{
				if (mInputTaxList != null)
					mInputTaxList.Dispose();
				if (mOutputTaxList != null)
					mOutputTaxList.Dispose();
				mInputTaxList = null;
				mOutputTaxList = null;
				mTaxListDate = new VDate(date);
			}
			ObjectID oidLedger = mStateHelper.GetFinanceSetup().GetLedger().GetObjectID();
			if (inputTax)
				return mInputTaxList ?? (mInputTaxList = new NLTaxCodeWithAccountStringList(true, date, oidLedger));
			return mOutputTaxList ?? (mOutputTaxList = new NLTaxCodeWithAccountStringList(false, date, oidLedger));
		}
	}
}
