using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VBusinessGraphics;
using VarCom10;
using VCostingHelper;

using BaseWrapper;
using FrameworkWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using FrameworkStringLists;
using CostingEditDialogs;

namespace VCostingQuantity
{
    public partial class CostingQuantityDetailState : VNewDetailState<CostingQuantity, EmptyData>
    {
        /// <summary>
        /// Formatting handler for the CU distribution grid. Alignment and number format are set
        /// before any early return, so they apply even when colouring is skipped. The early returns
        /// then run in this order: optimize mode, a non-editable cell outside column 1, a missing
        /// or new shadow object, and the cTQuantityInCT type.
        /// </summary>
        public void CUGridGetCellColor(System.Object sender, DataGridViewCellFormattingEventArgs e)
        {
          
            // This int is compared with decimals through implicit conversion, so it acts as
            // decimal 0.
            int zero = 0;
            int ACol;
            int ARow;
            List<decimal> originalQuantities = null;

            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (e.ColumnIndex >= 1)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The format comes from mDecimalPlaces; for example, 2 gives "N2", which shows
                // 1234.5 as 1,234.50 in the current culture.
                e.CellStyle.Format = "N" + mDecimalPlaces;
            }
            if (mOptimize)
            {
                return;
            }
            ACol = e.ColumnIndex;
            ARow = e.RowIndex;
            var rowCount = mFrame.CUDistributionGrid.RowCount;
            bool canEdit = true;
            // CanEdit is passed in as true and is only overwritten by a rule that applies. Column
            // 1 is excluded from the grey fill so that it keeps its own colouring below.
            CUGridCanEditCell(e.RowIndex, e.ColumnIndex, ref canEdit);
            if (!canEdit && ACol != 1)
            {
                e.CellStyle.BackColor = SystemColors.ButtonFace;
                return;
            }
            // A missing or not yet saved shadow object keeps the default colours, because there is
            // nothing to compare against.
            if (mShadowBo == null || mShadowBo.IsNew())
            {
                return;
            }
            if (mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTQuantityInCT)
            {
                return;
            }
            if (ACol == 1)
            {

                // The last row of column 1 shows the colour of the remaining balance (the
                // footer's second row), and it is coloured only while the distribute value is
                // non-zero. A balance of zero is shown in Lime, a negative balance in Red and a
                // positive one in Yellow.
                if (ARow == rowCount - 1 && mFrame.CUDistributeValueNumberField.GetFixed() != 0)
                {
                    decimal value = mFrame.SumCUGrid.GetCellValueAsFixed(ACol, 1).ToDecimal();
                    if (value == zero)
                    {
                        e.CellStyle.BackColor = Color.Lime;
                    }
                    else if (value < zero)
                    {
                        e.CellStyle.BackColor = Color.Red;
                    }
                    else if (value > zero)
                    {
                        e.CellStyle.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    // Every other row of column 1, and the last row while the distribute value is
                    // 0, gets the Info background.
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
            // Value columns start at column 2 and map to Quantities[ACol - 2]; for example, column
            // 4 is compared with Quantities[2]. Without original values every value cell is shown
            // in red. Rows or columns beyond the original data keep the default fore colour.
            if (ACol > 1)
            {
                if (mOriginalValues == null)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else if (mOriginalValues.CostUnitDistributions.Count != 0 && ARow < mOriginalValues.CostUnitDistributions.Count)
                {
                    // The cell is read through its string form and converted with
                    // MAStringHelper.ToDecimal before it is compared with the stored decimal.
                    decimal changedValue = MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[ACol, ARow].Value.ToString());
                    originalQuantities = mOriginalValues.CostUnitDistributions[ARow].Quantities;
                    // This bounds check keeps ACol - 2 inside the row's original quantity list.
                    if (originalQuantities.Count != 0 && originalQuantities.Count > ACol - 2)
                    {
                        decimal originalValue = originalQuantities[ACol - 2];
                        if (changedValue != originalValue)
                        {
                            e.CellStyle.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns its answer through the ref parameter CanEdit. Each guard sets false and returns.
        /// Only a non-negative row that passes every guard sets true. A negative row that passes
        /// all guards leaves CanEdit at whatever value the caller supplied.
        /// </summary>
        public void CUGridCanEditCell(System.Int32 ARow, System.Int32 ACol, ref bool CanEdit)
        {
            if (mShadowBo == null)
            {
                CanEdit = false;
                return;
            }
            if (mShadowBo.CostingQuantityShort.IsObligatoryForCostType)
            {
                CanEdit = false;
                return;
            }
            if (mShadowBo.CostingQuantityShort.Type != CostingQuantityTypeEnum.Normal)
            {
                CanEdit = false;
                return;
            }
            if (mCurrentCUDistris == null)
            {
                CanEdit = false;
                return;
            }
            // Under the cTQuantityInCT type the whole grid is read-only.
            bool Columns = mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTQuantityInCT;
            if (Columns)
            {
                CanEdit = false;
                return;
            }
            // An empty distribution list blocks editing as well as a null one.
            if (mCurrentCUDistris == null || mCurrentCUDistris.Count == 0)
            {
                CanEdit = false;
                return;
            }
            if (mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTFixVar)
            {
                CanEdit = false;
                return;
            }
            // Column 0 is never editable, whatever the type.
            if (ACol == 0)
            {
                CanEdit = false;
                return;
            }
            if (ARow >= 0)
            {
                CanEdit = true;
            }
        }

        public void TypeChanged()
        {
            // The changed state is captured before DataChange runs, so UpdateActions is only
            // called when the document was already changed before this call.
            bool isChangedState = IsChanged();

            DataChange();

            HandleTypeAmount();

            if (isChangedState)
            {
                UpdateActions();
            }
        }

        /// <summary>
        /// The object must first pass CheckIfNewAndSave. The working list is created once, as a
        /// copy of the Amount's CostCentreBases or as an empty list when there is no Amount. A
        /// Cancel from the dialog, or a failed ClearCCGroupGrid, leaves the key unchanged.
        /// </summary>
        public void AddCCForAmount()
        {
            if (!CheckIfNewAndSave())
            {
                return;
            }

            if (mAmountCostCentreBases == null)
            {
                if (mShadowBo.DistributionKey.HasAmount)
                {
                    mAmountCostCentreBases = new List<CostCentreBase>(mShadowBo.DistributionKey.Amount.CostCentreBases);
                }
                else
                {
                    mAmountCostCentreBases = new List<CostCentreBase>();
                }
            }
            // The dialog is set up for the current company's ObjectID and given the current
            // working list as the entries already selected.
            mCCDialog.DefaultParameter("", mDocumentController.GetCurrentCompany().ObjectID);
            mCCDialog.MultiSelect = true;
            mCCDialog.AlreadySelectedCostCentreBases = mAmountCostCentreBases;
            if (mCCDialog.ShowForm(true) == DialogResult.OK)
            {
                if (!ClearCCGroupGrid())
                {
                    return;
                }

                // Unticking AlleKST and running its handler clears AllCostCentres and replaces
                // mShadowBo.DistributionKey with a new copy. The Amount assignment further down
                // therefore targets that new key.
                mFrame.VCheckBoxAlleKST.Checked = false;
                VCheckBoxAlleKSTClick();
                List<CostCentreBase> selectedCCs = mCCDialog.GetSelectedCCs();

                for (int i = 0; i < selectedCCs.Count; i++)
                {
                    // Each selection is appended as a new CostCentreBase built from it; this loop
                    // does not check for entries already in the list.
                    mAmountCostCentreBases.Add(new CostCentreBase(selectedCCs[i]));
                }
            }
            else
            {
                return;
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
                // A separate list copy is stored, so the Amount and the working list do not share
                // one list instance.
                mShadowBo.DistributionKey.Amount.CostCentreBases = new List<CostCentreBase>(mAmountCostCentreBases);
            }
            BuildGridCCForAmount();
            EnableSave();
            ClearCCGroup();
            UpdateActions();
        }

        /// <summary>
        /// Walks the working list from the end, so RemoveAt never shifts an index that is still to
        /// be visited. Each data index is mapped to its grid row, and selection is tested in column
        /// 1. Example: with three entries and the rows of indexes 0 and 2 selected, index 2 goes,
        /// index 1 stays, index 0 goes, and only the former index 1 remains.
        /// </summary>
        public void RemoveCCForAmount()
        {
            if (mAmountCostCentreBases == null)
            {
                return;
            }
            int i;
            for (i = mAmountCostCentreBases.Count - 1; i >= 0; i--)
            {
                int row = mFrame.VGridCC.DataToCellRowIndex(i);
                if (mFrame.VGridCC.IsSelected(1, row))
                {
                    mAmountCostCentreBases.RemoveAt(i);
                }
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
              mShadowBo.DistributionKey.Amount.CostCentreBases = new List<CostCentreBase>(mAmountCostCentreBases);
            }
            BuildGridCCForAmount();
            EnableSave();
            UpdateActions();
        }

        /// <summary>
        /// Follows the same pattern as AddCCForAmount for CostUnitShort entries. The dialog call is
        /// wrapped so that a VException is traced and handed to LoadExceptionHandler. In that case
        /// result stays Cancel and the method returns without changes.
        /// </summary>
        public void AddCUForAmount()
        {
            if (!CheckIfNewAndSave())
            {
                return;
            }

            if (mAmountCostUnitShorts == null)
            {
                if (mShadowBo.DistributionKey.HasAmount)
                {
                    mAmountCostUnitShorts = new List<CostUnitShort>(mShadowBo.DistributionKey.Amount.CostUnitShorts);
                }
                else
                {
                    mAmountCostUnitShorts = new List<CostUnitShort>();
                }
            }

            mCUDialog.DefaultParameter("", mDocumentController.GetCurrentCompany().ObjectID);
            mCUDialog.MultiSelect = true;
            mCUDialog.AlreadySelectedCostUnitShorts = mAmountCostUnitShorts;

            bool showForm = false;
            DialogResult result = DialogResult.Cancel;

            try
            {
                result = mCUDialog.ShowForm(true);
            }
            catch(VException eX)
            {
                IGF.Framework.Classes.IGFTrace.Instance.TraceError( "Error: " + eX.ToString() );
                LoadExceptionHandler(eX);
            }

            if (result == DialogResult.OK)
            {
                if (!ClearCUGroupGrid())
                {
                    return;
                }

                mFrame.VCheckBoxAlleKTR.Checked = false;
                VCheckBoxAlleKTRClick();

                // Nothing is ever added to all, so the inner loop never runs, showForm stays
                // false, and every selected entry reaches deltaCUS.
                List<CostUnitShort> all =  new List<CostUnitShort>();
                List<CostUnitShort> selectedCUs = mCUDialog.GetSelectedCUs();
                List<CostUnitShort> deltaCUS =  new List<CostUnitShort>();

                for (int j = 0; j < selectedCUs.Count; j++)
                {
                  showForm = false;

                  for (int i = 0; i < all.Count; i++)
                  {
                    if (selectedCUs[j].ObjectID == all[i].ObjectID)
                    {
                      showForm = true;
                    }
                  }
                  if (!showForm)
                  {
                    deltaCUS.Add(new CostUnitShort(selectedCUs[j]));
                  }
                }

                // Entries are copied a second time here, so the working list holds objects
                // separate from those in deltaCUS.
                for (int i = 0; i < deltaCUS.Count; i++)
                {
                  mAmountCostUnitShorts.Add(new CostUnitShort(deltaCUS[i]));
                }
            }
            else
            {
                return;
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
                mShadowBo.DistributionKey.Amount.CostUnitShorts = new List<CostUnitShort>(mAmountCostUnitShorts);
            }
            BuildGridCUForAmount();
            EnableSave();
            ClearCUGroup();
            UpdateActions();
        }

        /// <summary>
        /// Removes the selected CU grid rows from the working list. It uses the same backward walk
        /// as RemoveCCForAmount and then writes a copy to the Amount.
        /// </summary>
        public void RemoveCUForAmount()
        {
            if (mAmountCostUnitShorts == null)
            {
                return;
            }
            int i;
            for (i = mAmountCostUnitShorts.Count - 1; i >= 0; i--)
            {
                int row = mFrame.VGridCU.DataToCellRowIndex(i);
                if (mFrame.VGridCU.IsSelected(1, row))
                {
                    mAmountCostUnitShorts.RemoveAt(i);
                }
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
              mShadowBo.DistributionKey.Amount.CostUnitShorts = new List<CostUnitShort>(mAmountCostUnitShorts);
            }
            BuildGridCUForAmount();
            EnableSave();
            UpdateActions();
        }

        /// <summary>
        /// Follows the same flow as AddCCForAmount, but for CostTypeBase entries. It uses
        /// mSelectCTDlg, which receives the company and the current working list directly.
        /// </summary>
        public void AddCTForAmount()
        {
            if (!CheckIfNewAndSave())
            {
                return;
            }
            CompanyShort company = mDocumentController.GetCurrentCompany();
            if (mAmountCostTypeBases == null)
            {
                if (mShadowBo.DistributionKey.HasAmount)
                {
                    mAmountCostTypeBases = new List<CostTypeBase>(mShadowBo.DistributionKey.Amount.CostTypeBases);
                }
                else
                {
                    mAmountCostTypeBases = new List<CostTypeBase>();
                }
            }

            if (mSelectCTDlg.ShowCostTypeForm(company, mAmountCostTypeBases) == DialogResult.OK)
            {
                if (!ClearCTGroupGrid())
                {
                    return;
                }

                mFrame.VCheckBoxAlleKOA.Checked = false;
                VCheckBoxAlleKOAClick();

                List<CostTypeBase> selectedCTs = mSelectCTDlg.GetSelectedCostTypeBases();

                for (int i = 0; i < selectedCTs.Count; i++)
                {
                    mAmountCostTypeBases.Add(new CostTypeBase(selectedCTs[i]));
                }
            }
            else
            {
                return;
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
                mShadowBo.DistributionKey.Amount.CostTypeBases = new List<CostTypeBase>(mAmountCostTypeBases);
            }
            BuildGridCTForAmount();
            EnableSave();
            ClearCTGroup();
            UpdateActions();
        }

        /// <summary>
        /// Removes the selected CT grid rows from the working list, walking backwards so indexes
        /// stay valid, and writes a copy to the Amount.
        /// </summary>
        public void RemoveCTForAmount()
        {
            if (mAmountCostTypeBases == null)
            {
                return;
            }
            int i;
            for (i = mAmountCostTypeBases.Count - 1; i >= 0; i--)
            {
                int row = mFrame.VGridCT.DataToCellRowIndex(i);
                if (mFrame.VGridCT.IsSelected(1, row))
                {
                    mAmountCostTypeBases.RemoveAt(i);
                }
            }
            if (mShadowBo.DistributionKey.HasAmount)
            {
              mShadowBo.DistributionKey.Amount.CostTypeBases = new List<CostTypeBase>(mAmountCostTypeBases);
            }
            BuildGridCTForAmount();
            EnableSave();
            UpdateActions();
        }

        /// <summary>
        /// Does nothing without an Amount. It edits a copy of the Amount, stores the checkbox state
        /// in AllCostCentres, and empties both the working list and the Amount list when the box is
        /// ticked. Off page index 3 of PageControl3, ClearCCGroup runs first; if mCostCentreGroup
        /// is still set afterwards, the box is forced off and the flag follows. The result is
        /// written back as a new Amount inside a new DistributionKey.
        /// </summary>
        public void VCheckBoxAlleKSTClick()
        {
            Amount amount = null;
            DistributionKey distributionKey = null;

            distributionKey = mShadowBo.DistributionKey;
            if (!distributionKey.HasAmount)
            {
                return;
            }
            amount = new Amount(distributionKey.Amount);
            amount.AllCostCentres = mFrame.VCheckBoxAlleKST.Checked;
            if (mFrame.VCheckBoxAlleKST.Checked)
            {
                mAmountCostCentreBases = new List<CostCentreBase>();
                amount.CostCentreBases = new List<CostCentreBase>(mAmountCostCentreBases);
            }
            if (mFrame.PageControl3.ActivePageIndex != 3)
            {
                ClearCCGroup();
                if(mCostCentreGroup != null)
                {
                  mFrame.VCheckBoxAlleKST.Checked = false;
                  amount.AllCostCentres = mFrame.VCheckBoxAlleKST.Checked;
                }
            }
            // The Amount is written into the local key, and a copy of that key then replaces the
            // shadow object's DistributionKey.
            distributionKey.Amount = new Amount(amount);
            mShadowBo.DistributionKey = new DistributionKey(distributionKey);
            BuildGridCCForAmount();
            EnableSave();
        }

        /// <summary>
        /// Mirrors VCheckBoxAlleKSTClick for AllCostUnits, using the CostUnitShort working list,
        /// ClearCUGroup and mCostUnitGroup.
        /// </summary>
        public void VCheckBoxAlleKTRClick()
        {
            Amount amount = null;
            DistributionKey distributionKey = null;

            distributionKey = mShadowBo.DistributionKey;
            if (!distributionKey.HasAmount)
            {
                return;
            }
            amount = new Amount(distributionKey.Amount);
            amount.AllCostUnits = mFrame.VCheckBoxAlleKTR.Checked;
            if (mFrame.VCheckBoxAlleKTR.Checked)
            {
                mAmountCostUnitShorts = new List<CostUnitShort>();
                amount.CostUnitShorts = new List<CostUnitShort>(mAmountCostUnitShorts);
            }
            if (mFrame.PageControl3.ActivePageIndex != 3)
            {
                ClearCUGroup();
                if (mCostUnitGroup != null)
                {
                  mFrame.VCheckBoxAlleKTR.Checked = false;
                  amount.AllCostUnits = mFrame.VCheckBoxAlleKTR.Checked;
                }
            }
            distributionKey.Amount = new Amount(amount);
            mShadowBo.DistributionKey = new DistributionKey(distributionKey);
            BuildGridCUForAmount();
            EnableSave();
        }

        /// <summary>
        /// Mirrors VCheckBoxAlleKSTClick for AllCostTypes. It also ties VCheckBoxMitEK's Enabled
        /// state to AlleKOA. That is set before the possible forced untick further down, so MitEK
        /// can stay enabled while AlleKOA ends up unticked.
        /// </summary>
        public void VCheckBoxAlleKOAClick()
        {
            Amount amount = null;
            DistributionKey distributionKey = null;

            distributionKey = mShadowBo.DistributionKey;
            if (!distributionKey.HasAmount)
            {
                return;
            }
            amount = new Amount(distributionKey.Amount);
            amount.AllCostTypes = mFrame.VCheckBoxAlleKOA.Checked;
            mFrame.VCheckBoxMitEK.Enabled = mFrame.VCheckBoxAlleKOA.Checked;
            if (mFrame.VCheckBoxAlleKOA.Checked)
            {
                mAmountCostTypeBases = new List<CostTypeBase>();
                amount.CostTypeBases = new List<CostTypeBase>(mAmountCostTypeBases);
            }
            if(mFrame.PageControl3.ActivePageIndex != 3)
            {
              ClearCTGroup();
              if (mCostTypeGroup != null)
              {
                mFrame.VCheckBoxAlleKOA.Checked = false;
                amount.AllCostTypes = mFrame.VCheckBoxAlleKOA.Checked;
              }
            }
            distributionKey.Amount = new Amount(amount);
            mShadowBo.DistributionKey = new DistributionKey(distributionKey);
            BuildGridCTForAmount();
            EnableSave();
        }

        public override void EndLocaleUpdate()
        {
            base.EndLocaleUpdate();
        }

        /// <summary>
        /// Returns false for every cell while there are no accounting analysis-code tables. A
        /// relation whose CostingUse is not cUFixvarType makes the row non-editable. Column 2 is
        /// also locked when the row's table is not BlankedValues. Column 0 is never editable, and
        /// column 2 returns the flag directly. Other columns are editable only when the row's
        /// column-2 checkbox is ticked. Example: a cUFixvarType row with BlankedValues true allows
        /// column 1 only after column 2 is checked.
        /// </summary>
        public bool CanEditAnalysisCodesForAccounting(int aCol, int aRow)
        {
            bool editable = true;
            bool result;
            if (mAnalysisCodesForAccountingTables == null || mAnalysisCodesForAccountingTables.Count == 0)
            {
                result = false;
                return result;
            }

            // Rows outside the relation list skip this test and stay editable as far as it is
            // concerned.
            if(aRow >= 0 && aRow < mAnalysisCodesForAccountingRelations.Count)
            {
                if (CostingUseEnum.cUFixvarType != mAnalysisCodesForAccountingRelations[aRow].CostingUse)
                {
                    editable = false;
                }
            }

            if (aCol == 2 && aRow >= 0 && aRow < mAnalysisCodesForAccountingTables.Count && !mAnalysisCodesForAccountingTables[aRow].BlankedValues)
            {
                editable = false;
            }

            if (aCol == 0)
            {
                result = false;
            }
            else if (aCol == 2)
            {
                result = editable;
            }
            else
            {
                if (editable)
                {
                    result = mFrame.AnalysisCodesForAccountingGrid.GetCellValueAsBool((short)2, aRow);
                }
                else
                {
                    result = editable;
                }
            }

            return result;
        }

        /// <summary>
        /// Only column 1 can be edited, and only when at least one analysis-code table exists.
        /// </summary>
        public bool CanEditAnalysisCodes(int aCol, int aRow)
        {
            bool result;
            if (mAnalysisCodeTables == null || mAnalysisCodeTables.Count == 0)
            {
                result = false;
                return result;
            }

            result = aCol == 1;

            return result;
        }

        public override void Exit()
        {
            mSelectFirstTabSheet = true;
        }

        /// <summary>
        /// For cTAmount and cTFixVar the accounting analysis grid and its tab are shown. For any
        /// other type they are hidden, and columns 1 and 2 are cleared on every cUFixvarType
        /// relation row. The visibility of the QuantityInCT checkbox, the filter label and the
        /// formula-result controls is then derived from the type, and the navigator, the FixVar
        /// display and the actions are refreshed.
        /// </summary>
        public void TypeComboBoxChanged()
        {
            if (mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTAmount) || mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTFixVar))
            {
                mFrame.AnalysisCodesForAccountingGrid.Enabled = true;
                mFrame.AnalysisCodesForAccountingVLabel.Enabled = true;
                mFrame.PageControl1.ShowPage(mFrame.TabSheetAnalysis);
            }
            else
            {
                mFrame.AnalysisCodesForAccountingGrid.Enabled = false;
                mFrame.AnalysisCodesForAccountingVLabel.Enabled = false;
                mFrame.PageControl1.HidePage(mFrame.TabSheetAnalysis);
                //clear selection
                for (int i = 0; i < mAnalysisCodesForAccountingRelations.Count; i++)
                {
                    if (CostingUseEnum.cUFixvarType == mAnalysisCodesForAccountingRelations[i].CostingUse)
                    {
                        mFrame.AnalysisCodesForAccountingGrid.SetCellValue(1, i, "");
                        mFrame.AnalysisCodesForAccountingGrid.SetCellValue(2, i, false);
                    }
                }
            }
            // The QuantityInCT row checkbox, and the filter label that follows it, are visible
            // only for the cTQuantityInCT type.
            mFrame.IsQuantityInCTRowVCheckBox.Visible = mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTQuantityInCT);
            mFrame.FilterVLabel.Visible = mFrame.IsQuantityInCTRowVCheckBox.Visible;
            HandleTypeAmount();
            InitNavigator();
            // Formula-result visibility is decided from the combo's text through the string
            // overload of GetEnum, not from SelectedIndex. It is shown for cTAmount and
            // cTQuantityInCT, and the label copies it.
            mFrame.FormulaResultVCheckBox.Visible = mTypesNotEmpty.GetEnum(((ComboBox)mFrame.TypeComboBox).Text) == CostingQuantityTypeEnum.cTAmount || mTypesNotEmpty.GetEnum(((ComboBox)mFrame.TypeComboBox).Text) == CostingQuantityTypeEnum.cTQuantityInCT;            mFrame.FormulaResultVLabel.Visible = mFrame.FormulaResultVCheckBox.Visible;
            ShowFixVar();
            mController.UpdateActions();
        }

        /// <summary>
        /// An empty or null old value is always accepted. When mAnalysisCodesForAccounting is null,
        /// a non-empty value is rejected. A row with no list, or an empty one, accepts any value;
        /// otherwise the value must match one of the row's strings. Example: with {"A","B"}, "B"
        /// gives true and "C" gives false.
        /// </summary>
        public bool CheckAnalysisCodePreset(int row, string oldValue)
        {
            TTntStringList analysisCodeCell = null;
            int j;
            bool result = false;
            if (String.IsNullOrEmpty(oldValue))
            {
                result = true;
            }
            else
            {
                if (mAnalysisCodesForAccounting != null)
                {
                    analysisCodeCell = mAnalysisCodesForAccounting[row];
                    if (analysisCodeCell != null && analysisCodeCell.Count > 0)
                    {
                        for (j = 0; j < analysisCodeCell.Count; j++)
                        {
                            // The loop keeps going after a match; result only ever changes from
                            // false to true, so later entries cannot reset it.
                            if (analysisCodeCell.Strings[j] != null && oldValue == analysisCodeCell.Strings[j])
                            {
                                result = true;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the state is not valid and for any column beyond 2. Column 0 gets a
        /// plain formatter. Column 1 gets a plain formatter that requires input when the row's
        /// table exists and is not BlankedValues. Column 2 gets a bool formatter.
        /// </summary>
        public VCellFormatter AnalysisCodesForAccountingGridGetCellFormatter(int col, int row)
        {
            VCellFormatter result;
            VBoolCellFormatter vBoolCellFormatter = null;
            VFixedCellFormatter vFixedCellFormatter = null;
            VCellFormatter vCellFormatter = null;
            if (!IsValid())
            {
                result = null;
                return result;
            }
            vFixedCellFormatter = new VFixedCellFormatter();
            vBoolCellFormatter = new VBoolCellFormatter();
            vCellFormatter = new VCellFormatter();
            if (col == 0)
            {
                result = vCellFormatter;
                return result;
            }
            if (col == 1)
            {
                if (row >= 0 && mAnalysisCodesForAccountingTables != null && row < mAnalysisCodesForAccountingTables.Count && !mAnalysisCodesForAccountingTables[row].BlankedValues)
                {
                    vCellFormatter.SetInputRequired(true);
                }
                else
                {
                    vCellFormatter.SetInputRequired(false);
                }
                result = vCellFormatter;
                return result;
            }
            if (col == 2)
            {
                result = vBoolCellFormatter;
                return result;
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Saving is refused while the grid loader reports that not all data has been loaded;
        /// otherwise the base rule decides.
        /// </summary>
        public override bool IsSaveable()
        {
            bool result;
            if (mGridLoader.NotAllData())
            {
                result = false;
            }
            else
            {
                result = base.IsSaveable();
            }
            return result;
        }

        
        /// <summary>
        /// Returns Count directly, so a null mCurrentCUDistris raises a NullReferenceException
        /// here.
        /// </summary>
        public int GetCurrentCUDistrisSize()
        {
          return mCurrentCUDistris.Count;
        }

        /// <summary>
        /// Same as above: a null mCurrentCCDistris raises a NullReferenceException.
        /// </summary>
        public int GetCurrentCCDistrisSize()
        {
          return mCurrentCCDistris.Count;
        }
      
      /// <summary>
      /// The method returns when the group panel was emptied by the user. Unless bMustShow is set,
      /// it proceeds only if the cost-type group panel changed.
      /// </summary>
      public void SelectCTFrom(bool bMustShow)
        {
            string id = null;
            CompanyShort currCompany = null;
            DialogResult cancel = DialogResult.No;
            bool result = false;
            id = "";
            if (string.IsNullOrEmpty(mFrame.CTGroupVEditPanel.Text) && mFrame.CTGroupVEditPanel.IsChanged())
            {
                return;
            }
            if (!bMustShow && !mFrame.CTGroupVEditPanel.IsChanged())
            {
                return;
            }
            // Without a current company nothing is selected and no state changes.
            currCompany = mController.GetCurrentCompany();
            cancel = DialogResult.No;
            if (currCompany != null)
            {
                if (mCostTypeGroup != null)
                {
                    // The dialog starts from the current group's ObjectID, or from an empty id
                    // when there is no group, and returns the chosen id through the same ref
                    // variable.
                    id = ((BWObjectStruct)mCostTypeGroup).ObjectID;
                }
                if (mSelectCTDlg.GetSingleSelection(ref id, ref result, currCompany, HierarchyTypeEnum.CostType, true))
                {
                    cancel = DialogResult.OK;
                }
                if (cancel == DialogResult.OK)
                {
                    // The previous group is disposed when it implements IDisposable, and is then
                    // replaced by a copy of the group loaded for the chosen id.
                    IDisposable disposeCostTypeGrp =  mCostTypeGroup as IDisposable;
                    if(disposeCostTypeGrp != null)
                    {
                      disposeCostTypeGrp.Dispose(); 
                    }
                    mCostTypeGroup = null;
                    CostingGroup cCT = CostingGroup.GetCostingGroup(id);
                    {
                        mCostTypeGroup = new CostingGroup(cCT);
                    }
                    if (mCostTypeGroup != null)
                    {
                        ClearCTAmountGrid();
                        // The panel text and save state are only updated while the cost type
                        // working list is empty and AlleKOA is unticked. The panel then shows the
                        // hierarchy code and the group code joined by " -> ", for example "H1 ->
                        // G7".
                        if (mAmountCostTypeBases.Count == 0 && !mFrame.VCheckBoxAlleKOA.Checked)
                        {
                            EnableSave();
                            CostingHierarchy hierarchy = CostingHierarchy.GetCostingHierarchy(mCostTypeGroup.OidHierarchy);
                            string gruppe = hierarchy.Code + " -> " + mCostTypeGroup.Code;
                            mFrame.CTGroupVEditPanel.Text = gruppe;
                        }
                    }
                }
            }
        }
    }
}
