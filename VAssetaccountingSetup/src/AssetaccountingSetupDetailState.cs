/*
 * Drives the detail page for an asset accounting setup: it copies a business object into the
 * frame's controls, reacts to the frame's events, and writes the controls back into a shadow copy
 * that becomes the data source's selection. Initialize binds the frame, rebuilds the company
 * helper and analysis-code tables through CheckCompany, takes the selected object as mBo, copies
 * it into mShadowBo and then runs FillData, which reads what CheckCompany built. RetrieveData runs
 * only when mChanged is set, reading the same controls plus the currency, ledger and account lists
 * that the handlers keep index-aligned with the list box and grids. Column 2 of both account grids
 * holds the standard-account flag: checking a row clears the others, and unchecking one falls back
 * to row 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AssetAccountingWrapper;
using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerWrapper;
using VarCom10;
using static VarCom10.NetHelpers;
using static BaseWrapper.BaseFunctions;
using VAssetAccountingStringLists;
using VNomledgerDialogs;

namespace VAssetaccountingSetup
{
    /// <summary>
    /// mBo is the object the page shows and whose standard offset accounts the grid handlers update
    /// directly, while mShadowBo collects the edits that RetrieveData passes to the data source.
    /// </summary>
    public class AssetaccountingSetupDetailState : VNewDetailState<AssetaccountingSetup, EmptyData>
    {
        private TVAssetaccountingSetupDetailFrame mFrame;
        private AssetaccountingSetupController mController;
        private TVSelectAccountForm mTVSelectAccountForm;
        private TVSelectCurrencyForm mTVSelectCurrencyForm;
        private TVSelectLedgerForm mTVSelectLedgerForm;
        private VAccountingStateHelper mVAccountingStateHelper;
        private CurrencyStringList mCurrencyStringList;
        private ConversionTableStringList mConversionTableStringList;
        private OverallNumberAllocationEnumStringList mOverallNumberAllocationEnumStringList;
        private CostCentreValidationEnumStringList mCostCentreValidationEnumStringList;
        /// <summary>
        /// Secondary currencies; element i matches item i of OtherCurrenciesListBox, which the
        /// remove paths rely on when they delete by index.
        /// </summary>
        private List<VCurrency> mSelectedCurrencies;
        /// <summary>
        /// Ledger used for account lookups; while it is null, AddAccountAction and SearchAccount
        /// return at once and the add-account action is disabled.
        /// </summary>
        private NominalLedger mLedger;
        /// <summary>
        /// Acquisition offset accounts; element i is shown in row i of AcquisitionAccountsGrid, and
        /// column 2 of that row marks the standard account.
        /// </summary>
        private List<NominalLedgerItemShort> mSelectedAdditionAccounts;
        /// <summary>
        /// Disposal offset accounts, aligned with the rows of DisposalAccountsGrid the same way.
        /// </summary>
        private List<NominalLedgerItemShort> mSelectedDisposalAccounts;
        /// <summary>
        /// Edit copy: Initialize replaces it with a fresh copy of mBo, RetrieveData fills it from
        /// the controls, and SearchAssetTransferAccount keeps the transfer account in it directly.
        /// </summary>
        private AssetaccountingSetup mShadowBo;
        /// <summary>
        /// Asset analysis code tables in the same order as the items of SplitAnalysisCodeComboBox,
        /// so a combo index is a list index; null when the lookup failed.
        /// </summary>
        private List<AnalysisCodeTable> mAnalysisCodeTables;
        private TTntStringList mCodeTablesStringList;
        /// <summary>
        /// Format strings used by position: entry 0 takes a label and a maximum, entry 1 two
        /// labels.
        /// </summary>
        private TTntStringList mMessages;
        /// <summary>
        /// Set to true in the constructor and not changed anywhere in this class, so FillData takes
        /// currencies, ledger and conversion table from the finance setup.
        /// </summary>
        private bool mFinanceIntegr;
        /// <summary>
        /// Digit count for automatic numbering, set by DigitsNumberFieldExit and used as MaxLength
        /// and MinDigits of the number fields.
        /// </summary>
        private int mMaxLength;
        /// <summary>
        /// Set by AccountsActionsUpdate; tells the add and remove actions which popup menu to take
        /// their grid from.
        /// </summary>
        private bool isAcquisitionType;

        /// <summary>
        /// Creates the selection forms and string lists and fills the combo boxes once. If any step
        /// throws, the base is disposed before the exception is rethrown.
        /// </summary>
        public AssetaccountingSetupDetailState(TVAssetaccountingSetupDetailFrame frame, AssetaccountingSetupController controller, DataSource<AssetaccountingSetup,EmptyData> aParent_)
            : base(controller, aParent_)
        {
            mFrame = frame;
            mController = controller;
            mVAccountingStateHelper = null;
            mSelectedCurrencies = null;
            mLedger = null;
            mSelectedAdditionAccounts = null;
            mSelectedDisposalAccounts = null;
            mAnalysisCodeTables = null;
            mCodeTablesStringList = null;
            mMaxLength = 0;

            try
            {
                mTVSelectAccountForm = new TVSelectAccountForm();
                mTVSelectCurrencyForm = new TVSelectCurrencyForm();
                mTVSelectLedgerForm = new TVSelectLedgerForm();
                mShadowBo = new AssetaccountingSetup();
                mCurrencyStringList = new CurrencyStringList();
                mConversionTableStringList = new ConversionTableStringList(true);
                mOverallNumberAllocationEnumStringList = new OverallNumberAllocationEnumStringList();
                mCostCentreValidationEnumStringList = new CostCentreValidationEnumStringList();
                mMessages = new TTntStringList();

                // The order is fixed: DigitsNumberFieldExit formats entry 0 and
                // ToNumberNumberFieldExit formats entry 1.
                mMessages.Add("\"{0}\" must be greater than 0 and less or equal to {1}");
                mMessages.Add("\"{0}\" must be greater than \"{1}\" or zero");

                mFrame.BaseCurrencyComboBox.VItems = mCurrencyStringList;
                mFrame.ConversionTableComboBox.VItems = mConversionTableStringList;
                // These two combo boxes receive plain strings rather than bound lists, so
                // TranslationStarted reloads them after the lists are translated.
                mFrame.AllocationComboBox.Items.AddRange(mOverallNumberAllocationEnumStringList.Strings.ToArray());
                mFrame.CCValidationComboBox.Items.AddRange(mCostCentreValidationEnumStringList.Strings.ToArray());

                mFinanceIntegr = true;

                // The names given here are the keys the translator uses for these lists.
                GetTranslator().Register(mOverallNumberAllocationEnumStringList, "OverallNumberAllocationEnumStringList");
                GetTranslator().Register(mCostCentreValidationEnumStringList, "CostCentreValidationEnumStringList");
                GetTranslator().Register(mMessages, "Messages");
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clears the frame's state reference first, then disposes the forms, helper, ledger and
        /// string lists, and releases the element lists through delVec. The null-conditional calls
        /// cover fields that are still null, such as the helper and ledger before the first
        /// Initialize.
        /// </summary>
        private void CleanUp()
        {
            mFrame.SetState(null);

            mTVSelectAccountForm?.Dispose();
            mTVSelectCurrencyForm?.Dispose();
            mTVSelectLedgerForm?.Dispose();
            mVAccountingStateHelper?.Dispose();
            mLedger?.Dispose();
            (mShadowBo as IDisposable)?.Dispose();
            mCurrencyStringList?.Dispose();
            mConversionTableStringList?.Dispose();
            mOverallNumberAllocationEnumStringList?.Dispose();
            mCostCentreValidationEnumStringList?.Dispose();
            (mMessages as IDisposable)?.Dispose();

            delVec(ref mSelectedCurrencies);
            delVec(ref mSelectedAdditionAccounts);
            delVec(ref mSelectedDisposalAccounts);
            delVec(ref mAnalysisCodeTables);
        }


        /// <summary>
        /// The constructor registers its string lists with this same translator.
        /// </summary>
        public override TVTranslator GetTranslator()
        {
            return mFrame.DetailTranslator;
        }

        /// <summary>
        /// Copies mBo into the controls inside a VarCom10.Guard on the document controller. It
        /// needs mVAccountingStateHelper and mAnalysisCodeTables from CheckCompany, so it is called
        /// from Initialize after that step.
        /// </summary>
        public override void FillData()
        {
            using (new VarCom10.Guard(mDocumentController))
            {
                AssetaccountingSetupShort mSetup = mBo.AssetaccountingSetupShort;

                // With finance integration on, currency, conversion table and ledger are
                // read-only; the list box is also greyed by its background colour.
                mFrame.BaseCurrencyComboBox.Enabled = !mFinanceIntegr;
                mFrame.OtherCurrenciesListBox.Enabled = !mFinanceIntegr;

                if (!mFinanceIntegr)
                    mFrame.OtherCurrenciesListBox.BackColor = SystemColors.Window;
                else
                    mFrame.OtherCurrenciesListBox.BackColor = SystemColors.ButtonFace;

                mFrame.ConversionTableComboBox.Enabled = !mFinanceIntegr;
                mFrame.NominalLedgerEditPanel.Enabled = !mFinanceIntegr;

                mFrame.NoteMemo.Text = mBo.Note;

                if (mFinanceIntegr)
                {
                    try
                    {
                        // If the base currency cannot be read, the error is reported and the first
                        // entry of the combo box is shown instead.
                        mFrame.BaseCurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(mVAccountingStateHelper.GetBaseCurrency());
                    }
                    catch (VException vexp)
                    {
                        GeneralExceptionHandler(vexp);

                        mFrame.BaseCurrencyComboBox.SelectedIndex = 0;
                    }
                }
                else if (!mBo.IsNew())
                {
                    mFrame.BaseCurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(mSetup.BaseCurrency);
                }
                else
                {
                    mFrame.BaseCurrencyComboBox.SelectedIndex = 0;
                }


                // The previous list is released before it is replaced from the finance setup or
                // the stored setup.
                delVec(ref mSelectedCurrencies);

                if (mFinanceIntegr)
                {
                    try
                    {
                        mSelectedCurrencies = mVAccountingStateHelper.GetFinanceSetup().GetSecondaryCurrencies();
                    }
                    catch (VException tmp)
                    {
                        GeneralExceptionHandler(tmp);
                        // An empty list keeps the rest of the method and CurrenciesActionsUpdate
                        // working after a failed lookup.
                        mSelectedCurrencies = new List<VCurrency>();
                    }
                }
                else
                {
                    mSelectedCurrencies = mSetup.SecondaryCurrencies;
                }

                // The list box is rebuilt in list order so that indexes of the two stay aligned.
                mFrame.OtherCurrenciesListBox.Items.Clear();

                for (int i = 0; i < mSelectedCurrencies.Count; ++i)
                    mFrame.OtherCurrenciesListBox.Items.Add(mSelectedCurrencies[i].Code);

                // Disposes the previous ledger and clears the field; if the lookup below fails,
                // mLedger stays null and account selection stays off.
                using (mLedger as IDisposable)
                {
                    mLedger = null;
                }

                if (mFinanceIntegr)
                {
                    try
                    {
                        mFrame.NominalLedgerEditPanel.Text = mVAccountingStateHelper.GetFinanceSetup().GetLedger().GetCode().ToString();
                        mLedger = new NominalLedger(mVAccountingStateHelper.GetFinanceSetup().GetLedger());
                    }
                    catch (VException tmp)
                    {
                        GeneralExceptionHandler(tmp);
                    }
                }
                else if (!mBo.IsNew())
                {
                    mFrame.NominalLedgerEditPanel.Text = mSetup.Ledger.GetCode().ToString();
                    mLedger = new NominalLedger(mSetup.Ledger);
                }


                // HasConversionTable is called outside the try, so only the index lookup is
                // guarded. Index 0 stands for no conversion table, which RetrieveData maps back to
                // null.
                if (mFinanceIntegr && mVAccountingStateHelper.GetFinanceSetup().HasConversionTable())
                {
                    try
                    {
                        mFrame.ConversionTableComboBox.SelectedIndex = mConversionTableStringList.GetIndex(mVAccountingStateHelper.GetFinanceSetup().GetConversionTable());
                    }
                    catch (VException tmp)
                    {
                        GeneralExceptionHandler(tmp);

                        mFrame.ConversionTableComboBox.SelectedIndex = 0;
                    }
                }
                else if (!mBo.IsNew() && mSetup.HasConversionTable)
                {
                    mFrame.ConversionTableComboBox.SelectedIndex = mConversionTableStringList.GetIndex(mSetup.ConversionTable);
                }
                else
                {
                    mFrame.ConversionTableComboBox.SelectedIndex = 0;
                }

                mFrame.IndirDeprValuationAccCheckBox.Checked = mBo.IsIndirDeprValuationAcc;

                mFrame.SpecialDeprCheckBox.Checked = mBo.IsSpecialDepr;

                mFrame.PerformanceDeprCheckBox.Checked = mBo.IsPerformRelatedDepr;

                mFrame.ImputedInterestCheckBox.Checked = mBo.IsImputedInterests;

                mFrame.CheckCostCentreCheckBox.Checked = mBo.CheckCostCentre;

                mFrame.AssetCodeChangableCheckBox.Checked = mBo.AssetCodeChangable;

                mFrame.InventoryCheckBox.Checked = mBo.ScannerInventory;

                mFrame.InventoryCompanyNumberField.SetDecimal(mBo.InventoryCompany);

                mFrame.AnalysisCodeSplitCheckBox.Checked = mBo.AnalysisCodeSplit;

                // Cleared first so the split combo shows nothing unless a matching table is found;
                // with tables A, B, C and a stored B, index 1 is selected.
                mFrame.SplitAnalysisCodeComboBox.SelectedIndex = -1;

                // mAnalysisCodeTables is null when CheckCompany's lookup failed, in which case no
                // selection is made.
                if (mFrame.AnalysisCodeSplitCheckBox.Checked && mBo.HasAnalysisCodeSplitTable && mAnalysisCodeTables != null)
                {
                    for (int i = 0; i < mAnalysisCodeTables.Count; ++i)
                        if (mAnalysisCodeTables[i].IsEqual(mBo.AnalysisCodeSplitTable))
                        {
                            mFrame.SplitAnalysisCodeComboBox.SelectedIndex = i;

                            break;
                        }
                }

                mFrame.CCValidationComboBox.SelectedIndex = mCostCentreValidationEnumStringList.GetIndex(mBo.CCValidation);

                mFrame.CaseInsensitiveCheckBox.Checked = mBo.SearchCaseInsensitive;

                mFrame.PostTextToAssetCheckBox.Checked = mBo.IsPostTextToAsset;

                mFrame.AccountsForAcquCheckBox.Checked = mBo.IsNewAdditionOffsetAccount;

                // A row is appended only for i above 0, so row 0 is the row the grid keeps after
                // Empty; for three accounts two rows are appended and the second gets the flag
                // true.
                delVec(ref mSelectedAdditionAccounts);
                mSelectedAdditionAccounts = mBo.NewAddOffsetAccounts;

                mFrame.AcquisitionAccountsGrid.Empty();

                for (int i = 0; i < mSelectedAdditionAccounts.Count; ++i)
                {
                    if (i > 0)
                        mFrame.AcquisitionAccountsGrid.AppendRow(i == mSelectedAdditionAccounts.Count - 1);

                    ShowAccount(mFrame.AcquisitionAccountsGrid, mSelectedAdditionAccounts[i], i);
                }

                // If no row came out flagged, row 0 is flagged and stored as the standard account
                // in mBo.
                StandardAccount(mFrame.AcquisitionAccountsGrid, mSelectedAdditionAccounts);

                mFrame.AccountsForDispCheckBox.Checked = mBo.IsDisposalOffsetAccount;

                delVec(ref mSelectedDisposalAccounts);
                mSelectedDisposalAccounts = mBo.DisposalOffsetAccounts;

                mFrame.DisposalAccountsGrid.Empty();

                for (int i = 0; i < mSelectedDisposalAccounts.Count; ++i)
                {
                    if (i > 0)
                        mFrame.DisposalAccountsGrid.AppendRow(i == mSelectedDisposalAccounts.Count - 1);

                    ShowAccount(mFrame.DisposalAccountsGrid, mSelectedDisposalAccounts[i], i);
                }

                StandardAccount(mFrame.DisposalAccountsGrid, mSelectedDisposalAccounts);

                // Without a transfer account both edits are emptied so text from a previous setup
                // does not remain.
                if (mBo.HasAssetTransferOffsAcc)
                {
                    mFrame.AssetTransferAccEditPanel.Text = mBo.AssetTransferOffsAcc.GetCode().ToString();
                    mFrame.AssetTransferAccShortEdit.Text = mBo.AssetTransferOffsAcc.GetShortname().ToString();
                }
                else
                {
                    mFrame.AssetTransferAccEditPanel.Text = "";
                    mFrame.AssetTransferAccShortEdit.Text = "";
                }

                mFrame.AllocationComboBox.SelectedIndex = mOverallNumberAllocationEnumStringList.GetIndex(mBo.NumberAllocation);

                // Number fields are filled only when an automatic number exists; otherwise
                // AllocationComboBoxChange below resets them for non-automatic allocation.
                if (mBo.HasAutomaticNumber)
                {
                    AutomaticNumber number = mBo.AutomaticNumber;

                    mFrame.PrefixEdit.Text = number.Prefix;
                    mFrame.DigitsNumberField.SetInt(number.NumOfDigits);
                    mFrame.LeadingZerosCheckBox.Checked = number.LeadingZeros;
                    mFrame.StartNumberNumberField.SetDecimal(number.StartNumber);
                    mFrame.ToNumberNumberField.SetDecimal(number.ToNumber);
                    mFrame.IncrementNumberField.SetDecimal(number.Increment);
                    mFrame.LastNumberNumberField.SetDecimal(number.LastNumber);
                }

                // The handlers are called directly to apply enabled states, clearing and
                // leading-zero formatting for the loaded values. DigitsNumberFieldExit returns at
                // once unless automatic allocation is selected, and otherwise also sets
                // mMaxLength.
                AccountsForAcquCheckBoxClick();
                AccountsForDispCheckBoxClick();
                AllocationComboBoxChange();
                InventoryCheckBoxClick();
                DigitsNumberFieldExit();
                AnalysisCodeSplitCheckBoxClick();

                mFrame.PageControl1.Refresh();
            }
        }

        /// <summary>
        /// Copies the controls into mShadowBo and makes it the data source's selection; without
        /// mChanged nothing is written.
        /// </summary>
        public override void RetrieveData()
        {
	    if (!mChanged) return;

            AutomaticNumber number = null;
            // mSetup is edited through this variable and assigned back to the shadow at the end.
            AssetaccountingSetupShort mSetup = mShadowBo.AssetaccountingSetupShort;
            mShadowBo.Note = mFrame.NoteMemo.Text;

            int i, j;

            int index = mFrame.BaseCurrencyComboBox.SelectedIndex;
            mSetup.BaseCurrency = mCurrencyStringList.GetObject(ref index);
            
            mSetup.SecondaryCurrencies = mSelectedCurrencies;

            // Index 0 is the no-table entry.
            if (mFrame.ConversionTableComboBox.SelectedIndex == 0)
                mSetup.ConversionTable = null;
            else
            {
                index = mFrame.ConversionTableComboBox.SelectedIndex;
                mSetup.ConversionTable = mConversionTableStringList.GetObject(ref index);
            }

            // Without a selected ledger mSetup keeps whatever ledger it already had.
            if (mLedger != null)
                mSetup.Ledger = mLedger;

            mShadowBo.IsIndirDeprValuationAcc = mFrame.IndirDeprValuationAccCheckBox.Checked;

            mShadowBo.IsSpecialDepr = mFrame.SpecialDeprCheckBox.Checked;

            mShadowBo.IsPerformRelatedDepr = mFrame.PerformanceDeprCheckBox.Checked;

            mShadowBo.IsImputedInterests = mFrame.ImputedInterestCheckBox.Checked;

            mShadowBo.CheckCostCentre = mFrame.CheckCostCentreCheckBox.Checked;

            mShadowBo.AssetCodeChangable = mFrame.AssetCodeChangableCheckBox.Checked;

            mShadowBo.ScannerInventory = mFrame.InventoryCheckBox.Checked;

            mShadowBo.InventoryCompany = mFrame.InventoryCompanyNumberField.GetDecimal();

            mShadowBo.AnalysisCodeSplit = mFrame.AnalysisCodeSplitCheckBox.Checked;

            // The combo index maps straight into mAnalysisCodeTables because CheckCompany filled
            // both in the same order.
            if (mFrame.SplitAnalysisCodeComboBox.SelectedIndex > -1 && mAnalysisCodeTables != null)
                mShadowBo.AnalysisCodeSplitTable = mAnalysisCodeTables[mFrame.SplitAnalysisCodeComboBox.SelectedIndex];
            else
                mShadowBo.AnalysisCodeSplitTable = null;

            mShadowBo.CCValidation = mCostCentreValidationEnumStringList.GetEnum(mFrame.CCValidationComboBox.SelectedIndex);

            mShadowBo.SearchCaseInsensitive = mFrame.CaseInsensitiveCheckBox.Checked;

            mShadowBo.IsPostTextToAsset = mFrame.PostTextToAssetCheckBox.Checked;

            mShadowBo.IsNewAdditionOffsetAccount = mFrame.AccountsForAcquCheckBox.Checked;

            // Cleared first so that a grid with no checked row leaves the shadow without a
            // standard addition account.
            mShadowBo.ClearNewAdditionOffsAcc();

            if (mSelectedAdditionAccounts != null)
            {
                for (i = 0; i < mSelectedAdditionAccounts.Count; ++i)
                {
                    // Column 2 is the standard flag; the first checked row wins.
                    if (mFrame.AcquisitionAccountsGrid.GetCellValueAsBool(2, i))
                    {
                        mShadowBo.NewAdditionOffsAcc = mSelectedAdditionAccounts[i];
                        break;
                    }
                }

                mShadowBo.NewAddOffsetAccounts = mSelectedAdditionAccounts;
            }

            mShadowBo.IsDisposalOffsetAccount = mFrame.AccountsForDispCheckBox.Checked;

            mShadowBo.ClearDisposalOffsAcc();

            if (mSelectedDisposalAccounts != null)
            {
                for (i = 0; i < mSelectedDisposalAccounts.Count; ++i)
                {
                    if (mFrame.DisposalAccountsGrid.GetCellValueAsBool(2, i))
                    {
                        mShadowBo.DisposalOffsAcc = mSelectedDisposalAccounts[i];
                        break;
                    }
                }

                mShadowBo.DisposalOffsetAccounts = mSelectedDisposalAccounts;
            }

            // GetEnum maps the combo index to the allocation enum, the reverse of GetIndex used in
            // FillData.
            mShadowBo.NumberAllocation = mOverallNumberAllocationEnumStringList.GetEnum(mFrame.AllocationComboBox.SelectedIndex);

            // Only automatic allocation stores a number definition; every other allocation sets
            // AutomaticNumber to null.
            if (mFrame.AllocationComboBox.SelectedIndex == mOverallNumberAllocationEnumStringList.GetIndex(AssetAccountingWrapper.OverallNumberAllocationEnum.AUTOMATIC))
            {
                number = null;

                // The values below overwrite either a copy of the existing definition or a new
                // one.
                if (mShadowBo.HasAutomaticNumber)
                    number = new AutomaticNumber(mShadowBo.AutomaticNumber);
                else
                    number = new AutomaticNumber();

                number.Prefix = mFrame.PrefixEdit.Text;
                // The digit count is narrowed to short; DigitsNumberFieldExit keeps it between 1
                // and 15 minus the prefix length when the field is left.
                number.NumOfDigits = (short)mFrame.DigitsNumberField.GetInt();
                number.LeadingZeros = mFrame.LeadingZerosCheckBox.Checked;

                number.StartNumber = mFrame.StartNumberNumberField.GetDecimal();

                number.ToNumber = mFrame.ToNumberNumberField.GetDecimal();

                number.Increment = mFrame.IncrementNumberField.GetDecimal();

                number.LastNumber = mFrame.LastNumberNumberField.GetDecimal();

                mShadowBo.AutomaticNumber = number;
            }
            else
                mShadowBo.AutomaticNumber = null;

            mShadowBo.AssetaccountingSetupShort = mSetup;

            // The data source now holds the shadow as its selected object.
            mDataSource.SetSelectedBo(mShadowBo);
        }

        /// <summary>
        /// Rebuilds the page for the data source's current selection. CheckCompany must run before
        /// FillData because FillData reads the helper and analysis tables it creates, and the
        /// shadow is copied from mBo before any edit can be retrieved.
        /// </summary>
        public override void Initialize()
        {
            mFrame.SetState(this);

            CheckCompany();

            mBo = mDataSource.GetSelected();
            mShadowBo = new AssetaccountingSetup(mBo);
            // The document controller is pointed at mBo, the displayed object.
            mDocumentController.SetBoInterface(mBo);

            FillData();

            // New setups open on the detail tab with save enabled. A stored setup also gets save
            // enabled when the finance setup's secondary currency count differs from the stored
            // one, e.g. two in finance and one stored, since FillData has already shown the
            // finance list.
            if (mBo.IsNew())
            {
                mFrame.PageControl1.ActivePage = mFrame.DetailTabSheet;
                EnableSave();
            }
            else if (mFinanceIntegr && mVAccountingStateHelper.GetFinanceSetup().GetSecondaryCurrencies().Count != mBo.AssetaccountingSetupShort.SecondaryCurrencies.Count)
            {
                EnableSave();
            }

            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Only stored setups can be reloaded.
        /// </summary>
        public override bool IsReloadable()
        {
            return !mBo.IsNew();
        }

        /// <summary>
        /// Reloads mBo, then Initialize rebuilds helper, shadow copy and controls from it.
        /// </summary>
        public override void ReloadImpl()
        {
            mBo.Reload();
            Initialize();
        }

        /// <summary>
        /// After a save the page shows the stored setup (the data source now holds the saved copy), and
        /// further edits go into a fresh copy of it.
        /// </summary>
        protected override void AfterSave()
        {
            Initialize();
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        
        /// <summary>
        /// Identifier returned by GetId.
        /// </summary>
        public static string STATE_ID = "AssetaccountingSetupDetailState";

        /// <summary>
        /// The enum combo boxes hold plain strings, so after translation their items are reloaded
        /// and the previous selection is restored by index.
        /// </summary>
        public override void TranslationStarted()
        {
            int index = mFrame.AllocationComboBox.SelectedIndex;
            mFrame.AllocationComboBox.Items.Clear();
            mFrame.AllocationComboBox.Items.AddRange(mOverallNumberAllocationEnumStringList.Strings.ToArray());
            mFrame.AllocationComboBox.SelectedIndex = index;

            index = mFrame.CCValidationComboBox.SelectedIndex;
            mFrame.CCValidationComboBox.Items.Clear();
            mFrame.CCValidationComboBox.Items.AddRange(mCostCentreValidationEnumStringList.Strings.ToArray());
            mFrame.CCValidationComboBox.SelectedIndex = index;
        }


        #region EventHandler
        /// <summary>
        /// The acquisition grid is editable only while its check box is set; disabled grids are
        /// also greyed by colour. FillData calls this to apply the loaded state.
        /// </summary>
        public void AccountsForAcquCheckBoxClick()
        {
            EnableSave();
            if (mFrame.AccountsForAcquCheckBox.Checked)
            {
                mFrame.AcquisitionAccountsGrid.Enabled = true;
                mFrame.AcquisitionAccountsGrid.BackColor = SystemColors.Window;
            }
            else
            {
                mFrame.AcquisitionAccountsGrid.Enabled = false;
                mFrame.AcquisitionAccountsGrid.BackColor = SystemColors.ButtonFace;
            }

            mFrame.AcquisitionAccountsGrid.Refresh();
        }

        /// <summary>
        /// Same handling as the acquisition grid, for the disposal grid and its check box.
        /// </summary>
        public void AccountsForDispCheckBoxClick()
        {
            EnableSave();
            if (mFrame.AccountsForDispCheckBox.Checked)
            {
                mFrame.DisposalAccountsGrid.Enabled = true;
                mFrame.DisposalAccountsGrid.BackColor = SystemColors.Window;
            }
            else
            {
                mFrame.DisposalAccountsGrid.Enabled = false;
                mFrame.DisposalAccountsGrid.BackColor = SystemColors.ButtonFace;
            }

            mFrame.DisposalAccountsGrid.Refresh();
        }

        /// <summary>
        /// Column 2 holds the standard flag and is given check-box format.
        /// </summary>
        public void AccountsGridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            if (col == 2)
                Format = VFormatType.CHECKBOX;
        }

        /// <summary>
        /// Only column 2 can be edited, and only in a grid whose check box is set and whose account
        /// list is non-empty. Any grid not named like the acquisition grid is treated as the
        /// disposal grid.
        /// </summary>
        public void AccountsGridVOnCanEditCell(object Sender, int row, int col, ref bool CanEdit)
        {
            CanEdit = false;
            VGrid grid = Sender as VGrid;

            if (grid == null || col != 2)
                return;

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
            {
                if (!mFrame.AccountsForAcquCheckBox.Checked || mSelectedAdditionAccounts == null || mSelectedAdditionAccounts.Count == 0)
                    return;
            }
            else if (!mFrame.AccountsForDispCheckBox.Checked || mSelectedDisposalAccounts == null || mSelectedDisposalAccounts.Count == 0)
                return;

            CanEdit = true;
        }

        /// <summary>
        /// Checking a row unchecks every other row; unchecking any row checks row 0 instead, e.g.
        /// unchecking row 2 flags row 0. The resulting flag is then stored in mBo by
        /// SetStandardAccount.
        /// </summary>
        public void AccountsGridCheckBoxClick(object Sender, int col, int row, bool state)
        {
            VGrid grid = Sender as VGrid;
            if (grid == null || col != 2)
                return;

            EnableSave();

            if (state)
            {
                for (int j = 0; j < grid.GetRowCount(); ++j)
                    if (j != row)
                        grid.SetCellValue(2, j, false);
            }
            else
                grid.SetCellValue(2, 0, true);

            grid.Refresh();

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                SetStandardAccount(grid, mSelectedAdditionAccounts);
            else
                SetStandardAccount(grid, mSelectedDisposalAccounts);
        }

        /// <summary>
        /// Adds accounts to the grid whose popup menu was opened, chosen through isAcquisitionType
        /// from AccountsActionsUpdate. Nothing happens without a ledger. An InternalException from
        /// the selection form ends the action silently, while a VException is reported first.
        /// </summary>
        public void AddAccountAction(object Sender)
        {
            VGrid grid = null;

            if (isAcquisitionType)
                grid = mFrame.AcquisitionAccountsPopupMenu.SourceControl as VGrid;
            else
                grid = mFrame.DisposalAccountsPopupMenu.SourceControl as VGrid;

            if (grid == null)
                return;

            if (mLedger == null)
                return;

            DialogResult result = DialogResult.None;
            List<NominalLedgerItemShort> accounts = null;

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                accounts = mSelectedAdditionAccounts;
            else
                accounts = mSelectedDisposalAccounts;

            // Accounts already in the list are excluded from the selection form.
            mTVSelectAccountForm.SetAccountsToIgnore(accounts);

            try
            {
                result = mTVSelectAccountForm.ShowAccounts("", AssetEnum.BALANCE_SHEET, AssetEnum.ALL, mLedger, true, true);
            }
            catch (InternalException)
            {
                return;
            }
            catch (VException vexp)
            {
                GeneralExceptionHandler(vexp);

                return;
            }

            try
            {
                if (result == DialogResult.OK)
                {
                    EnableSave();

                    // A row is appended only when the list already fills every grid row, so the
                    // first account reuses the row left by Empty; with no accounts and one row,
                    // the first account goes into row 0 and the second appends row 1.
                    for (int i = 0; i < mTVSelectAccountForm.GetSelectedAccounts().Count; ++i)
                    {
                        int gridSize = accounts.Count;

                        if (gridSize == grid.GetRowCount())
                            grid.AppendRow();

                        accounts.Add(new NominalLedgerItemShort(mTVSelectAccountForm.GetSelectedAccounts()[i]));
                        // Called after each addition, so the first account added to an empty list
                        // becomes the standard account.
                        StandardAccount(grid, accounts);
                        ShowAccount(grid, mTVSelectAccountForm.GetSelectedAccounts()[i], gridSize);
                    }
                }
            }
            catch (InternalException vexp)
            {
                GeneralExceptionHandler(vexp);
            }
        }

        /// <summary>
        /// Removes the selected row and the list element at the same index, disposing that element;
        /// if the removed row was the standard one, StandardAccount then flags row 0.
        /// </summary>
        public void RemoveAccountAction(object Sender)
        {
            VGrid grid = null;

            if (isAcquisitionType)
                grid = mFrame.AcquisitionAccountsPopupMenu.SourceControl as VGrid;
            else
                grid = mFrame.DisposalAccountsPopupMenu.SourceControl as VGrid;

            if (grid == null)
                return;

            EnableSave();

            int index = grid.GetSelectedRowIndex();
            grid.RemoveRow(index);

            List<NominalLedgerItemShort> accounts = null;

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                accounts = mSelectedAdditionAccounts;
            else
                accounts = mSelectedDisposalAccounts;

            using (accounts[index])
            {
                accounts.RemoveAt(index);
            }

            StandardAccount(grid, accounts);
        }

        /// <summary>
        /// Called when an account popup menu updates; it records which grid the following add or
        /// remove action works on. Adding needs a ledger, removing a non-empty list.
        /// </summary>
        public void AccountsActionsUpdate(object Sender, ACCOUNT_TYPE accountType)
        {
            isAcquisitionType = accountType == ACCOUNT_TYPE.enAcquisitionAccount;

            VGrid grid = null;

            if (isAcquisitionType)
                grid = mFrame.AcquisitionAccountsPopupMenu.SourceControl as VGrid;
            else
                grid = mFrame.DisposalAccountsPopupMenu.SourceControl as VGrid;

            if (grid == null)
                return;

            mFrame.AddAccountAction.Enabled = mLedger != null;

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                mFrame.RemoveAccountAction.Enabled = mSelectedAdditionAccounts.Count > 0;
            else
                mFrame.RemoveAccountAction.Enabled = mSelectedDisposalAccounts.Count > 0;
        }

        /// <summary>
        /// Works on a copy of the shadow's transfer account and writes the outcome back: a found
        /// account is stored, and an emptied edit panel clears it. Save is enabled only when the
        /// account that comes back differs from the stored one.
        /// </summary>
        public void SearchAssetTransferAccount(bool mustShow)
        {
            NominalLedgerItemShort account = null;

            bool hasAccount = mShadowBo.HasAssetTransferOffsAcc;

            if (hasAccount)
                account = new NominalLedgerItemShort(mShadowBo.AssetTransferOffsAcc);

            // SearchAccount updates hasAccount and account by reference.
            SearchAccount(mTVSelectAccountForm, mustShow, ref hasAccount, ref account, mFrame.AssetTransferAccEditPanel, mFrame.AssetTransferAccShortEdit);

            if (account != null && !account.Equals(mShadowBo.AssetTransferOffsAcc))
                EnableSave();

            if (hasAccount)
                mShadowBo.AssetTransferOffsAcc = account;
            else
                mShadowBo.ClearAssetTransferOffsAcc();
        }

        /// <summary>
        /// A currency chosen as base is removed from the secondary list and the list box at the
        /// same index, so it is not in both; picking X while the secondaries are W, X removes index
        /// 1.
        /// </summary>
        public void BaseCurrencyComboBoxChange()
        {
            VCurrency currency = null;

            if (mFrame.BaseCurrencyComboBox.SelectedIndex != -1)
            {
                int index = mFrame.BaseCurrencyComboBox.SelectedIndex;
                currency = mCurrencyStringList.GetObject(ref index);

                for (int i = 0; i < mSelectedCurrencies.Count; ++i)
                {
                    if (currency.IsEqual(mSelectedCurrencies[i]))
                    {
                        mSelectedCurrencies.RemoveAt(i);
                        mFrame.OtherCurrenciesListBox.Items.RemoveAt(i);
                        break;
                    }
                }

                EnableSave();
            }
        }

        /// <summary>
        /// The selection form excludes the current secondaries and the base currency. Selected
        /// currencies are appended as copies to the list and their codes to the list box, in the
        /// same order.
        /// </summary>
        public void AddCurrencyAction()
        {
            List<VCurrency> currencies = null;

            // A separate list is built so that adding the base currency does not change
            // mSelectedCurrencies.
            List<VCurrency> excludeCurrencies = copyVectorOfPointers(mSelectedCurrencies);

            if (mFrame.BaseCurrencyComboBox.SelectedIndex != -1)
            {
                int index = mFrame.BaseCurrencyComboBox.SelectedIndex;
                excludeCurrencies.Add(new VCurrency(mCurrencyStringList.GetObject(ref index)));
            }

            DialogResult result = mTVSelectCurrencyForm.ShowCurrencies(excludeCurrencies);

            if (result == DialogResult.OK)
            {
                currencies = mTVSelectCurrencyForm.GetSelectedCurrencies();

                for (int j = 0; j < currencies.Count; ++j)
                {
                    mSelectedCurrencies.Add(new VCurrency(currencies[j]));
                    mFrame.OtherCurrenciesListBox.Items.Add(currencies[j].Code);
                }

                if (currencies.Count > 0)
                    EnableSave();

                // The empty using block disposes the returned list if it implements IDisposable.
                using (currencies as IDisposable)
                {
                }
            }
        }

        /// <summary>
        /// Removing by the list box index from both collections keeps them aligned.
        /// </summary>
        public void RemoveCurrencyAction()
        {
            int index = mFrame.OtherCurrenciesListBox.SelectedIndex;

            if (index > -1)
            {
                mFrame.OtherCurrenciesListBox.Items.RemoveAt(index);

                mSelectedCurrencies.RemoveAt(index);

                EnableSave();
            }
        }

        public void CurrenciesActionsUpdate()
        {
            // Adding stays enabled while fewer than four secondaries are selected; removing needs
            // a selected list box item.
            mFrame.AddCurrencyAction.Enabled = mSelectedCurrencies.Count < 4;

            mFrame.RemoveCurrencyAction.Enabled = mSelectedCurrencies.Count > 0 && mFrame.OtherCurrenciesListBox.SelectedIndex != -1;
        }

        /// <summary>
        /// Acts only when the ledger edit panel changed or a dialog is forced. An empty panel drops
        /// the current ledger without showing the form. Otherwise the form searches the company's
        /// ledgers for the text and, on OK, mLedger becomes a copy of the chosen ledger, with save
        /// enabled only when it differs from the previous one.
        /// </summary>
        public void SelectLedger(bool mustShow)
        {
            if (!mFrame.NominalLedgerEditPanel.IsChanged() && !mustShow)
                return;

            string ledger = mFrame.NominalLedgerEditPanel.Text.Trim();

            NominalLedger candidate = null;
            if (String.IsNullOrEmpty(ledger) && mLedger != null)
            {
                mLedger = null;
                return;
            }

            else if (String.IsNullOrEmpty(ledger) && !mustShow)
                return;

            DialogResult result = mTVSelectLedgerForm.ShowLedgersOnlyForCompany(ledger, mVAccountingStateHelper.GetCompanyShort(), mustShow);

            if (result == DialogResult.OK)
            {
                candidate = mTVSelectLedgerForm.GetSelectedLedger();

                // The panel text is replaced with the chosen ledger's code only when the ledger
                // changed.
                if (mLedger == null || !mLedger.IsEqual(candidate))
                {
                    mFrame.NominalLedgerEditPanel.Text = candidate.GetCode().ToString();
                    EnableSave();
                }

                mLedger = new NominalLedger(candidate);

            }
        }

        /// <summary>
        /// Automatic allocation enables the numbering fields; any other choice disables them and
        /// resets them to empty, zero and unchecked. Resetting the last number is offered only for
        /// automatic allocation on a stored setup.
        /// </summary>
        public void AllocationComboBoxChange()
        {
            EnableSave();

            if (mFrame.AllocationComboBox.SelectedIndex == mOverallNumberAllocationEnumStringList.GetIndex(AssetAccountingWrapper.OverallNumberAllocationEnum.AUTOMATIC))
            {
                mFrame.PrefixEdit.Enabled = true;
                mFrame.DigitsNumberField.Enabled = true;
                mFrame.StartNumberNumberField.Enabled = true;
                mFrame.ToNumberNumberField.Enabled = true;
                mFrame.IncrementNumberField.Enabled = true;
                mFrame.LeadingZerosCheckBox.Enabled = true;
            }
            else
            {
                mFrame.PrefixEdit.Enabled = false;
                mFrame.PrefixEdit.Text = "";

                mFrame.DigitsNumberField.Enabled = false;
                mFrame.DigitsNumberField.SetDecimal(0);
                mFrame.StartNumberNumberField.Enabled = false;
                mFrame.StartNumberNumberField.SetDecimal(0);
                mFrame.ToNumberNumberField.Enabled = false;
                mFrame.ToNumberNumberField.SetDecimal(0);
                mFrame.IncrementNumberField.Enabled = false;
                mFrame.IncrementNumberField.SetDecimal(0);
                mFrame.LastNumberNumberField.SetDecimal(0);

                mFrame.LeadingZerosCheckBox.Enabled = false;
                mFrame.LeadingZerosCheckBox.Checked = false;
            }

            mFrame.ResetLastNumberAction.Enabled = mFrame.AllocationComboBox.SelectedIndex == mOverallNumberAllocationEnumStringList.GetIndex(AssetAccountingWrapper.OverallNumberAllocationEnum.AUTOMATIC) && !mBo.IsNew();
        }

        /// <summary>
        /// The trimmed length is what DigitsNumberFieldExit subtracts from 15.
        /// </summary>
        public void PrefixEditExit()
        {
            string prefix = null;

            prefix = mFrame.PrefixEdit.Text.Trim();
            mFrame.PrefixEdit.Text = prefix;
        }

        /// <summary>
        /// Checks the digit count against 15 minus the prefix length; an out-of-range value is
        /// reported with message 0 and replaced by that maximum. With prefix "AB" the range is 1 to
        /// 13, so entering 20 shows the message and sets 13. The result becomes mMaxLength.
        /// </summary>
        public void DigitsNumberFieldExit()
        {
            if (mFrame.AllocationComboBox.SelectedIndex != mOverallNumberAllocationEnumStringList.GetIndex(AssetAccountingWrapper.OverallNumberAllocationEnum.AUTOMATIC))
                return;

            int value = 0;
            string message = null;
            string name1 = null;
            string name2 = null;

            mMaxLength = 15 - mFrame.PrefixEdit.Text.Length;

            value = mFrame.DigitsNumberField.GetInt();

            if (value <= 0 || value > mMaxLength)
            {
                message = null;
                name1 = null;
                name2 = null;

                name1 = mFrame.DigitsLabel.Text;
                name2 = VarCom10.FixedHelper.GetViewFixed(new VFixed(mMaxLength));
                message = string.Format(mMessages.Strings[0], name1, name2);

                TVMessageDialog.ShowMessage(message);

                value = mMaxLength;
                mFrame.DigitsNumberField.SetInt(value);
            }

            mMaxLength = value;

            // The last-number field gets no MaxLength here.
            mFrame.StartNumberNumberField.MaxLength = mMaxLength;
            mFrame.ToNumberNumberField.MaxLength = mMaxLength;
            mFrame.IncrementNumberField.MaxLength = mMaxLength;

            // Reapplies leading-zero padding for the new length.
            LeadingZerosCheckBoxClick();
        }

        /// <summary>
        /// With leading zeros on, the start field always gets MinDigits of mMaxLength, while the to
        /// and last fields get it only when their value is above zero. All three are reset to 0
        /// first, so turning the option off removes the setting.
        /// </summary>
        public void LeadingZerosCheckBoxClick()
        {
            int INT_NULL = 0;

            mFrame.StartNumberNumberField.MinDigits = 0;
            mFrame.ToNumberNumberField.MinDigits = 0;
            mFrame.LastNumberNumberField.MinDigits = 0;

            if (mFrame.LeadingZerosCheckBox.Checked)
            {
                mFrame.StartNumberNumberField.MinDigits = mMaxLength;

                if (mFrame.ToNumberNumberField.GetDecimal() > INT_NULL)
                    mFrame.ToNumberNumberField.MinDigits = mMaxLength;

                if (mFrame.LastNumberNumberField.GetDecimal() > INT_NULL)
                    mFrame.LastNumberNumberField.MinDigits = mMaxLength;
            }

            mFrame.StartNumberNumberField.Format();
            mFrame.ToNumberNumberField.Format();
            mFrame.LastNumberNumberField.Format();
        }

        /// <summary>
        /// A start number of zero or less is replaced by 1 on leave.
        /// </summary>
        public void StartNumberNumberFieldExit()
        {
            int INT_NULL = 0;
            int defaultValue = 1;

            decimal number = mFrame.StartNumberNumberField.GetDecimal();

            if (number <= INT_NULL)
                mFrame.StartNumberNumberField.SetDecimal(defaultValue);

            mFrame.StartNumberNumberField.Format();
        }

        /// <summary>
        /// A positive to number must be above the start number: start 100 with to 50 shows message
        /// 1 and moves focus back, while a to number of 0 passes. The entered value is kept in both
        /// cases.
        /// </summary>
        public void ToNumberNumberFieldExit()
        {
            int INT_NULL = 0;
            string message = null;
            string name1 = null;
            string name2 = null;

            decimal startNumber = mFrame.StartNumberNumberField.GetDecimal();
            decimal toNumber = mFrame.ToNumberNumberField.GetDecimal();

            if (toNumber > INT_NULL && toNumber <= startNumber)
            {
                message = null;
                name1 = null;
                name2 = null;

                name1 = mFrame.ToNumberLabel.Text;
                name2 = mFrame.StartNumberLabel.Text;
                message = string.Format(mMessages.Strings[1], name1, name2);

                TVMessageDialog.ShowMessage(message);

                mFrame.ToNumberNumberField.Focus();
            }

            // Padding is reapplied as in LeadingZerosCheckBoxClick, for the to field only.
            mFrame.ToNumberNumberField.MinDigits = 0;

            if (mFrame.LeadingZerosCheckBox.Checked)
                if (mFrame.ToNumberNumberField.GetDecimal() > INT_NULL)
                    mFrame.ToNumberNumberField.MinDigits = mMaxLength;

            mFrame.ToNumberNumberField.Format();
        }

        /// <summary>
        /// An increment of zero or less is replaced by 1; unlike the start field, it is not
        /// reformatted.
        /// </summary>
        public void IncrementNumberFieldExit()
        {
            int INT_NULL = 0;
            int defaultValue = 1;

            decimal number = mFrame.IncrementNumberField.GetDecimal();

            if (number <= INT_NULL)
                mFrame.IncrementNumberField.SetDecimal(defaultValue);
        }

        /// <summary>
        /// Disabling the company number field also empties its text.
        /// </summary>
        public void InventoryCheckBoxClick()
        {
            EnableSave();
            mFrame.InventoryCompanyNumberField.Enabled = mFrame.InventoryCheckBox.Checked;

            if (!mFrame.InventoryCompanyNumberField.Enabled)
                mFrame.InventoryCompanyNumberField.Text = "";
        }

        /// <summary>
        /// Sets the last number to zero and enables save; the value is stored by the next
        /// RetrieveData.
        /// </summary>
        public void ResetLastNumberAction()
        {
            int INT_NULL = 0;

            EnableSave();

            decimal number = (decimal)INT_NULL;
            mFrame.LastNumberNumberField.SetDecimal(number);
        }

        /// <summary>
        /// Disabling the split combo also clears its selection, so RetrieveData stores no split
        /// table.
        /// </summary>
        public void AnalysisCodeSplitCheckBoxClick()
        {
            EnableSave();
            mFrame.SplitAnalysisCodeComboBox.Enabled = mFrame.AnalysisCodeSplitCheckBox.Checked;

            if (!mFrame.SplitAnalysisCodeComboBox.Enabled)
                mFrame.SplitAnalysisCodeComboBox.SelectedIndex = -1;
        }
        #endregion

        /// <summary>
        /// Rebuilds company-specific data: a new accounting helper for the current company, and the
        /// asset analysis code tables with their localized short names in the split combo, in
        /// matching order. A VException whose What() is "No Category" is not reported; other
        /// VExceptions are. The method returns true in every case.
        /// </summary>
        private bool CheckCompany()
        {
            int i;
            VException exception = null;
            CompanyShort cShort = null;

            cShort = mDocumentController.GetCurrentCompany();

            // The empty using blocks dispose the previous helper and string list before they are
            // replaced.
            using (mVAccountingStateHelper)
            {
            }

            mVAccountingStateHelper = new VAccountingStateHelper();
            mVAccountingStateHelper.SetCompanyShort(cShort);

            using (mCodeTablesStringList as IDisposable)
            {
            }

            mCodeTablesStringList = new TTntStringList();

            delVec(ref mAnalysisCodeTables);

            mAnalysisCodeTables = null;
            mFrame.SplitAnalysisCodeComboBox.Items.Clear();

            try
            {
                // If this throws, mAnalysisCodeTables stays null, which FillData and RetrieveData
                // check before using the split combo index.
                mAnalysisCodeTables = AnalysisCodeCategory.GetAnalysisCodeCategory(cShort, AnalysisCodeCategoryEnum.ASSET_ANALYSIS).GetAnalysisCodeTables();

                for (i = 0; i < mAnalysisCodeTables.Count; ++i)
                    mCodeTablesStringList.Add(mAnalysisCodeTables[i].GetLocalizedShortName().ToString());

                mFrame.SplitAnalysisCodeComboBox.Items.AddRange(mCodeTablesStringList.Strings.ToArray());
            }
            catch (VException vexp)
            {
                exception = vexp;
                if (exception.What() != "No Category")
                    GeneralExceptionHandler(exception);
            }

            return true;
        }

        /// <summary>
        /// Makes sure a non-empty account list has a standard account: if none of its first Count
        /// rows has column 2 checked, row 0 is checked and SetStandardAccount stores it in mBo. An
        /// empty list leaves the grid unchanged.
        /// </summary>
        private void StandardAccount(VGrid grid, List<NominalLedgerItemShort> accounts)
        {
            if (accounts.Count == 0)
                return;

            int i;
            bool state = false;

            for (i = 0; i < accounts.Count; ++i)
            {
                state = grid.GetCellValueAsBool(2, i);

                if (state)
                    break;
            }

            if (!state)
            {
                grid.SetCellValue(2, 0, true);
                grid.Refresh();

                SetStandardAccount(grid, accounts);
            }
        }

        /// <summary>
        /// Stores the list element of the first checked row as mBo's standard offset account for
        /// that grid, or clears it when no row is checked. Grid rows and list indexes must match
        /// for the right account to be chosen.
        /// </summary>
        private void SetStandardAccount(VGrid grid, List<NominalLedgerItemShort> accounts)
        {
            int i;
            bool state = false;

            for (i = 0; i < accounts.Count; ++i)
            {
                state = grid.GetCellValueAsBool(2, i);

                if (state)
                    break;
            }

            // When the loop ends without a checked row, i equals Count, so accounts[i] is used
            // only in the checked branch.
            if (state)
            {
                if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                    mBo.NewAdditionOffsAcc = accounts[i];
                else
                    mBo.DisposalOffsAcc = accounts[i];
            }
            else if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
                mBo.ClearNewAdditionOffsAcc();
            else
                mBo.ClearDisposalOffsAcc();
        }

        /// <summary>
        /// Writes code and description into columns 0 and 1. Column 2 is set to whether this
        /// account equals mBo's standard account, and only when mBo has one; otherwise the cell
        /// keeps its value.
        /// </summary>
        private void ShowAccount(VGrid grid, NominalLedgerItemShort account, int row)
        {
            grid.SetCellValue(0, row, account.GetCode());
            grid.SetCellValue(1, row, account.GetLocalizedDescription());

            if (grid.Name == mFrame.AcquisitionAccountsGrid.Name)
            {
                if (mBo.HasNewAdditionOffsAcc)
                    grid.SetCellValue(2, row, account.IsEqual(mBo.NewAdditionOffsAcc));
            }
            else
            {
                if (mBo.HasDisposalOffsAcc)
                    grid.SetCellValue(2, row, account.IsEqual(mBo.DisposalOffsAcc));
            }
        }

        /// <summary>
        /// Looks up a balance sheet account for an edit panel, updating account and hasAccount by
        /// reference and returning the account. It returns null without a ledger, or when the panel
        /// is unchanged and no dialog is forced.
        /// </summary>
        private NominalLedgerItemShort SearchAccount(TVSelectAccountForm selectForm, bool mustShow, ref bool hasAccount, ref NominalLedgerItemShort account, TVEditPanel editPanel, TVEdit shortEdit)
        {
            if (mLedger == null)
                return null;
            else if (!mustShow && !editPanel.IsChanged())
                return null;

            if (mustShow || !String.IsNullOrEmpty(editPanel.Text))
            {
                if (selectForm.ShowBalanceSheetAccounts(editPanel.Text.Trim(), mLedger, false, mustShow) == DialogResult.OK)
                {
                    editPanel.Text = selectForm.GetSelectedAccount().GetCode().ToString();

                    // A different selection replaces the account and its description; reselecting
                    // the same account leaves both as they are.
                    if (!hasAccount || !selectForm.GetSelectedAccount().IsEqual(account))
                    {
                        shortEdit.Text = selectForm.GetSelectedAccount().GetLocalizedDescription().ToString();

                        account = new NominalLedgerItemShort(selectForm.GetSelectedAccount());

                        hasAccount = true;
                    }
                }
                else if (hasAccount)
                    editPanel.Text = account.GetCode().ToString();
                else
                    editPanel.Text = "";
            }

            // An empty panel at the end clears the account flag and the short description.
            if (String.IsNullOrEmpty(editPanel.Text) && hasAccount)
            {
                hasAccount = false;
                shortEdit.Text = "";
            }

            return account;
        }
        #region IDisposable Support
        /// <summary>
        /// Managed cleanup runs in CleanUp, and the base is disposed even if CleanUp throws.
        /// </summary>
        protected override void Dispose (bool disposing) { if (disposing) { try { CleanUp(); } finally { base.Dispose(true); } } else { base.Dispose(false); } }
        #endregion
    }
}
