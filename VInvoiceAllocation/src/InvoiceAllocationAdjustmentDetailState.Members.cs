using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The write-off page's base amount, the next sequence number of its document type, an adjustment preset
	/// taken into the split, and the tax codes a write-off may use.
	/// </summary>
	public partial class InvoiceAllocationAdjustmentDetailState
	{
		/// <summary>The write-off's total in base currency (through its foreign rate when it has one).</summary>
		private void CalculateBaseAmount(VFixed total)
		{
			NominalTransactionBase header = mPaat.GetNominalTransactionBase();
			VCurrency baseCurrency = mStateHelper.GetBaseCurrency();
			decimal amount = total == null ? 0m : total.ToDecimal();
			if (header.HasForeignCurrencyRate())
				amount = baseCurrency.RoundAmount(header.GetForeignCurrencyRate().GetConversionRate().ToBase(amount));
			using (VFixed baseAmount = new VFixed(amount))
			{
				mPaat.SetBaseTotalAmount(baseAmount);
				mFrame.AmountInBaseCurrencyPanel.SetCurrencyAmount(baseCurrency, baseAmount);
			}
		}

		/// <summary>An empty sequence number field gets the next number of the document type in the year.</summary>
		public void SequenceNumberEditEnter()
		{
			if (!string.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
				return;
			DocumentType documentType = null;
			mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref documentType);
			if (documentType == null || documentType.IsNew())
				return;
			SequenceNoMapping mapping = SequenceNoMapping.Find(mDataSource.GetSelectedData().mFinancialYear.GetObjectID(), documentType, DocumentCategoryEnum.DC_CUSTOMER_AND_SUPPLIER);
			if (mapping != null)
				mFrame.SequenceNumberEdit.Text = mapping.GetNextNumber(mDataSource.GetSelectedData().mTransactionDate);
		}

		/// <summary>The chosen preset's lines become the counter lines of the split (the control account's
		/// first line stays); the first counter line takes the write-off's amount on the other side.</summary>
		public void PresetComboBoxExit()
		{
			int index = mFrame.PresetComboBox.SelectedIndex;
			if (mViewDisabled || mAdjustmentPresetStringList == null || index <= 0 || index >= mAdjustmentPresetStringList.Count)
				return;
			TransactionPreset preset = mAdjustmentPresetStringList.Objects[index] as TransactionPreset;
			if (preset == null)
				return;
			List<NominalLedgerEntry> entries = mNominalLedgerSplitState.GetEntries();
			NominalLedgerEntry first = entries.Count > 0 ? entries[0] : null;
			List<NominalLedgerEntry> result = new List<NominalLedgerEntry>();
			if (first != null)
				result.Add(first);
			foreach (NominalEntryPreset line in preset.GetEntries())
				result.Add(new NominalLedgerEntry(line));
			if (first != null && result.Count > 1)
			{
				result[1].SetDebit(new VFixed(first.GetCredit()));
				result[1].SetCredit(new VFixed(first.GetDebit()));
			}
			mNominalLedgerSplitState.SetEntries(result);
			EnableSave();
		}

		/// <summary>The ledger's input or output tax codes valid on the date (what a write-off without an item
		/// of its own may use).</summary>
		private AdjustmentTaxCodeWithAccountStringList GetAdjustmentTaxCodeWithAccountStringList(bool inputTax, VDate date, bool isPaymentOrReceipt, ref string oidOpenItem)
		{
			mTaxCodeWithAccountStringList?.Dispose();
			mTaxCodeWithAccountStringList = new AdjustmentTaxCodeWithAccountStringList(inputTax, date, mStateHelper.GetFinanceSetup().GetLedger().GetObjectID());
			return mTaxCodeWithAccountStringList;
		}
	}
}
