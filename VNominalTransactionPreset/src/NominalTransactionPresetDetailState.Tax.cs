using System;
using BaseWrapper;
using NomledgerStringLists;
using NomledgerWrapper;

namespace VNominalTransactionPreset
{
    public partial class NominalTransactionPresetDetailState
    {
        /// <summary>
        /// The company is checked first, so the tax lists and accounts follow a company switch made on the
        /// list; the sums are counted once the preset's lines are shown.
        /// </summary>
        public override void Initialize()
        {
            CheckCompany();
            base.Initialize();
            UpdateSums();
        }

        /// <summary>
        /// Offers the split grid the tax codes of the selected document type and tax side, valid on the date,
        /// from the company's ledger; no tax type offers none. Each list is built once per company.
        /// </summary>
        private void InitializeTax(VDate date)
        {
            ValidTaxCodeWithAccountStringList taxCodes = null;
            if (mFrame.TaxTypeComboBox.SelectedIndex > (int)TransactionPresetTaxTypeEnum.Ptt_None)
            {
                bool input = mFrame.TaxTypeComboBox.SelectedIndex == (int)TransactionPresetTaxTypeEnum.Ptt_Input;
                ObjectID ledger = mStateHelper.GetFinanceSetup().GetLedger().GetObjectID();
                switch (mTransactionPresetTypeStringList.GetEnum(mFrame.DocumentTypeComboBox.SelectedIndex))
                {
                    case TransactionPresetTypeEnum.Tpt_NL:
                        taxCodes = input ? (mNLInputTaxCodeWithAccountStringList ??= new NLTaxCodeWithAccountStringList(true, date, ledger))
                            : (mNLOutputTaxCodeWithAccountStringList ??= new NLTaxCodeWithAccountStringList(false, date, ledger));
                        break;
                    case TransactionPresetTypeEnum.Tpt_SalesInvoice:
                        taxCodes = input ? (mSalesInvoiceInputTaxCodeWithAccountStringList ??= new InvoiceTaxCodeWithAccountStringList(false, date, mStateHelper.GetCompanyShort().ObjectID, ledger, true))
                            : (mSalesInvoiceOutputTaxCodeWithAccountStringList ??= new InvoiceTaxCodeWithAccountStringList(true, date, mStateHelper.GetCompanyShort().ObjectID, ledger, true));
                        break;
                    case TransactionPresetTypeEnum.Tpt_PurchaseInvoice:
                        taxCodes = input ? (mPurchaseInvoiceInputTaxCodeWithAccountStringList ??= new InvoiceTaxCodeWithAccountStringList(false, date, mStateHelper.GetCompanyShort().ObjectID, ledger, true))
                            : (mPurchaseInvoiceOutputTaxCodeWithAccountStringList ??= new InvoiceTaxCodeWithAccountStringList(true, date, mStateHelper.GetCompanyShort().ObjectID, ledger, true));
                        break;
                    case TransactionPresetTypeEnum.Tpt_Cash:
                        taxCodes = input ? (mCashInputTaxCodeWithAccountStringList ??= new CashTransactionTaxCodeWithAccountStringList(true, date, ledger))
                            : (mCashOutputTaxCodeWithAccountStringList ??= new CashTransactionTaxCodeWithAccountStringList(false, date, ledger));
                        break;
                    default:
                        taxCodes = input ? (mAdjustmentInputTaxCodeWithAccountStringList ??= new AdjustmentTaxCodeWithAccountStringList(true, date, ledger))
                            : (mAdjustmentOutputTaxCodeWithAccountStringList ??= new AdjustmentTaxCodeWithAccountStringList(false, date, ledger));
                        break;
                }
            }
            mSplitState.SetValidTaxCodeWithAccountStringList(taxCodes);
        }
    }
}
