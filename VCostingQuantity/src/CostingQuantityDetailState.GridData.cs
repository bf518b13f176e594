/*
 * Builds and keeps the grid data for the costing quantity detail state. Per-cost-unit quantities
 * from mCurrentCUDistris are copied into mTableCU, mTableCUFix and mTableCUVar: column 0 holds a
 * label, column 1 a total or average, and each column from 2 on holds one period. Edits in
 * CUDistributionGrid flow back through UpdateCUDistribution, which writes them into the
 * distribution's Quantities and recomputes column 1. The AverageComboBox selection (index 0 means
 * average) chooses average or sum in all these methods and sets IsAverageValue on a new key. Other
 * helpers keep the shadow object's distribution key and amount flag in step, fill the amount grids
 * for cost centres, cost units and cost types, and handle the save prompt and the reset of
 * mChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using IGF.Framework.Classes;
using MAGrids;
using VCostingHelper;
using VarCom10;
using CostingStringLists;
using VWE.Framework.Base;
using FrameworkWrapper;

namespace VCostingQuantity
{
    public partial class CostingQuantityDetailState : VNewDetailState<CostingQuantity, EmptyData>
    {
        /// <summary>
        /// Identifier of this state, held in a public static field so it can be read without an
        /// instance.
        /// </summary>
        public static string STATE_ID = "CostingQuantityDetailState";

        #region Methods

        #region UpdateCUDistribution
        /// <summary>
        /// Updates the CUDistribution in the Frame
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        private void UpdateCUDistribution(int iRow, int iCol)
        {
            // Locals for the total of the edited row; distriCounter tracks the quantity index,
            // which always lags the grid column index by 2.
            System.Decimal zero = 0;
            System.Data.DataRow tableRow = null;
            tableRow = null;
            int i;
            int columnCount = mFrame.CUDistributionGrid.Columns.Count;
            decimal sum = zero;
            int distriCounter = 0;

            // Rows beyond the loaded distributions have no object to write into, so the method
            // exits without changing the table or enabling save.
            if (iRow >= mCurrentCUDistris.Count)
                return;

            // Columns 0 and 1 are the label and the total, matching the layout written by
            // FillTableDataCU, so period values start at column 2.
            for (i = 2; i < columnCount; i++)
            {

                System.Decimal value = VCostingHelper.MAStringHelper.ToDecimal(mFrame.CUDistributionGrid[i, iRow].Value.ToString());
                // The rounded value only feeds the total. For example, with 2 decimal places,
                // 1.005 adds 1.01 to the sum (away from zero), while 1.005 itself is stored.
                System.Decimal tempValue = Math.Round(value, this.mDecimalPlaces, MidpointRounding.AwayFromZero);
                sum = sum + tempValue;

                // The existing quantity at this index is overwritten. Once the list runs short,
                // each later column appends, because distriCounter then always equals
                // Quantities.Count.
                if (mCurrentCUDistris[iRow].Quantities.Count > distriCounter)
                {

                    mCurrentCUDistris[iRow].Quantities[distriCounter] = value;
                }

                else
                {

                    mCurrentCUDistris[iRow].Quantities.Add(value);
                }

                distriCounter++;
            }

            // In average mode, the rounded sum is divided by the number of period columns, not by
            // the number of non-zero cells. For example, a sum of 6.01 over 3 columns gives
            // 2.00333, written as 2.00.
            if (mFrame.AverageComboBox.SelectedIndex == 0)    // average
            {
                int num = columnCount - 2;
                tableRow = mTableCU.Rows[iRow];

                decimal num2 = num;
                decimal value2 = sum / num2;
                System.Decimal result = Math.Round(value2, this.mDecimalPlaces, MidpointRounding.AwayFromZero);


                // Column 1 of mTableCU is the total or average column shown for the row.
                tableRow[1] = result;
            }
            else
            {
                // In sum mode, the total of the per-cell rounded values is rounded again and
                // written as is.
                tableRow = mTableCU.Rows[iRow];
                System.Decimal result = Math.Round(sum, this.mDecimalPlaces, MidpointRounding.AwayFromZero);


                tableRow[1] = result;
            }

            // The grid edit counts as a change, so saving is enabled after the table is updated.
            this.EnableSave();
        }



        #endregion

        #region AppendDistributionKey

        /// <summary>
        /// Appends a DistributionKey to a CostingArea
        /// </summary>
        private void AppendDistributionKey()
        {
            // Builds a new distribution key for the shadow business object, tied to a costing year
            // and to the current average setting.
            VDate t = default(VDate);

            DistributionKey newKey = null; ;

            // The year selected in CostingYearComboBox is the fallback in case no year's interval
            // contains the date checked below.
            int index = mFrame.CostingYearComboBox.SelectedIndex;



            CostingYear tmpCostingYear = mCostingYears.GetObject(ref index);
            int i = 0;

            // The first costing year whose interval contains a default-constructed VDate replaces
            // the selected year. Later matches are ignored because of the break.
            for (i = 0; i < mCostingYears.Count; i++)
            {
                VDate vDate = new VDate();

                // The using block disposes each VDate after its interval check, so a new one is
                // built on every pass.
                using (t = vDate)
                {
                    if (mCostingYears.GetObject(ref i).Interval.IsInInterval(t))
                    {
                        tmpCostingYear = mCostingYears.GetObject(ref i);
                        break;
                    }
                }

            }


            // OidCostingYear links the key to the chosen year, and AreaType gets a
            // default-constructed enum value.
            newKey = new DistributionKey();
            newKey.OidCostingYear = tmpCostingYear.ObjectID;
            newKey.AreaType = new CostingAreaTypeEnum();
            // IsAverageValue is true exactly when AverageComboBox is at index 0, the same
            // condition the grid methods use for averaging.
            byte num = 0;
            if (mFrame.AverageComboBox.SelectedIndex == 0)
                num = 1;
            newKey.IsAverageValue = (num != 0);


            // The shadow object receives a DistributionKey built from newKey through the copy
            // constructor, not the local instance itself.
            mShadowBo.DistributionKey = new DistributionKey(newKey);
        }
        #endregion

        #region UpdateOriginalValues

        /// <summary>
        /// Updates the original values which where changed
        /// </summary>
        private void UpdateOriginalValues()
        {
            // Replaces the snapshot in mOriginalValues with a fresh copy of the shadow object's
            // distribution key.
            BaseWrapper.VException e = null;

            if (mOriginalValues != null)
            {
                // The old snapshot is disposed only if it implements IDisposable, and it is
                // cleared in either case before the new copy is made.
                System.IDisposable disposableValues = mOriginalValues as System.IDisposable;
                if (disposableValues != null)
                {
                    disposableValues.Dispose();
                }

                mOriginalValues = null;
            }

            try
            {
                // If copying throws a VException, the error is traced and mOriginalValues stays
                // null, because it was cleared above.
                mOriginalValues = new DistributionKey(mShadowBo.DistributionKey);
            }
            catch (VException ex)
            {
                e = ex;
                IGFTrace.Instance.TraceError("Error: " + e.ToString());
            }
        }
        #endregion

        #region FillGridData

        /// <summary>
        /// Fills the table for filling the grids based on the intern BO
        /// </summary>
        /// <param name="row">Row for filling the grid</param>
        private void FillTableDataCU(int row, int pos)
        {
            // Builds one mTableCU row for distribution index row. A negative pos appends the row;
            // any other value inserts it at that position.
            System.Decimal zero = 0;


            System.Data.DataRow newRow = null;
            newRow = mTableCU.NewRow();

            string informationBarText = mMessageText.Strings[2];
            // The progress bar advances with row against the last index of mCurrentCUDistris, so
            // the bar is full on the final row.
            this.ShowProgressBar(row, mCurrentCUDistris.Count - 1, ref informationBarText, 5, 7, 0, false);
            // Label shown in column 0, such as "(3) code - description", with the row index in
            // parentheses.
            string concrete = "(" + row + ") " + mCurrentCUDistris[row].CUCode + " - " + mCurrentCUDistris[row].CUDescription.GetString();

            newRow[0] = concrete;


            System.Decimal sumQuantitiesBo = zero;

            // Only as many quantities as there are period columns are shown. For example, with 4
            // periods and quantities [2, 4, 9], columns 2 to 4 get values, column 5 stays unset,
            // and the sum is 15.
            uint maxQuantities = (uint)Math.Min(mCUPeriods.Count, mCurrentCUDistris[row].Quantities.Count);

            for (uint i = 0; i < maxQuantities; i++)
            {
                long col = i + 2;
                newRow[(int)col] = mCurrentCUDistris[row].Quantities[(int)i];
                System.Decimal quantityBo = mCurrentCUDistris[row].Quantities[(int)i];
                sumQuantitiesBo = sumQuantitiesBo + quantityBo;


            }
            // A row with no shown quantities shows 0, which also avoids dividing by zero.
            if (maxQuantities > 0)
            {
                if (mFrame.AverageComboBox.SelectedIndex == 0)
                {
                    // This divides by the count of quantities that reach a column, so stored
                    // quantities without a period column are left out of both the sum and the
                    // count. No rounding is applied here.
                    decimal num2 = maxQuantities;
                    decimal value5 = sumQuantitiesBo / num2;
                    newRow[1] = value5;
                }
                else
                {
                    // In sum mode, column 1 gets the plain sum of the shown quantities, unrounded.
                    // The average in the other branch is also unrounded, unlike in
                    // UpdateCUDistribution.
                    newRow[1] = sumQuantitiesBo;
                }

            }
            else
            {
                System.Decimal zero_2 = zero;
                newRow[1] = zero_2;
            }

            if (pos < 0)
            {
                // Rows.Add appends at the end, while InsertAt places the row at pos so existing
                // rows move down.
                mTableCU.Rows.Add(newRow);
            }
            else
            {
                mTableCU.Rows.InsertAt(newRow, pos);
            }
        }

        /// <summary>
        /// Fills the table with fixed values for filling the grids based on the intern BO
        /// </summary>
        /// <param name="row">Row for filling the grid</param>
        private void FillTableDataCUFix(int row, int pos)
        {
            // Same layout and rules as FillTableDataCU, but reads QuantitiesFix and writes into
            // mTableCUFix.
            System.Decimal zero = 0;
            System.Data.DataRow newRow = null;
            uint maxQuantities;
            newRow = mTableCUFix.NewRow();

            string informationBarText = mMessageText.Strings[2];
            this.ShowProgressBar(row, mCurrentCUDistris.Count - 1, ref informationBarText, 5, 7, 0, false);
            string concrete = "(" + row + ") " + mCurrentCUDistris[row].CUCode + " - " + mCurrentCUDistris[row].CUDescription.GetString();

            newRow[0] = concrete;


            System.Decimal sumQuantitiesBo = zero;

            // The shown count is capped by the period count. With 3 periods and 5 fixed
            // quantities, only the first 3 are shown and summed.
            maxQuantities = (uint)Math.Min(mCUPeriods.Count, mCurrentCUDistris[row].QuantitiesFix.Count);

            for (uint i = 0; i < maxQuantities; i++)
            {
                long col = i + 2;
                newRow[(int)col] = mCurrentCUDistris[row].QuantitiesFix[(int)i];
                System.Decimal quantityBo = mCurrentCUDistris[row].QuantitiesFix[(int)i];
                sumQuantitiesBo = sumQuantitiesBo + quantityBo;

            }

            // With no shown quantities, column 1 is 0, so the average branch never divides by
            // zero.
            if (maxQuantities > 0)
            {
                if (mFrame.AverageComboBox.SelectedIndex == 0)
                {
                    // For example, fixed quantities [1, 2] give 3 in sum mode and 1.5 in average
                    // mode.
                    decimal num2 = maxQuantities;
                    decimal value5 = sumQuantitiesBo / num2;
                    newRow[1] = value5;
                }
                else
                {
                    newRow[1] = sumQuantitiesBo;
                }

            }
            else
            {
                System.Decimal zero_2 = zero;
                newRow[1] = zero_2;
            }

            // A negative pos appends the row; otherwise the row is inserted at pos in mTableCUFix.
            if (pos < 0)
            {
                mTableCUFix.Rows.Add(newRow);
            }
            else
            {
                mTableCUFix.Rows.InsertAt(newRow, pos);
            }




        }

        /// <summary>
        /// Fills the table with variable values for filling the grids based on the intern BO
        /// </summary>
        /// <param name="row">Row for filling the grid</param>
        private void FillTableDataCUVar(int row, int pos)
        {
            // Same layout and rules as FillTableDataCU, but reads QuantitiesVar and writes into
            // mTableCUVar.
            System.Decimal zero = 0;
            System.Data.DataRow newRow = null;
            uint maxQuantities;
            newRow = mTableCUVar.NewRow();

            string informationBarText = mMessageText.Strings[2];
            this.ShowProgressBar(row, mCurrentCUDistris.Count - 1, ref informationBarText, 5, 7, 0, false);

            string concrete = "(" + row + ") " + mCurrentCUDistris[row].CUCode + " - " + mCurrentCUDistris[row].CUDescription.GetString();
            newRow[0] = concrete;

            System.Decimal sumQuantitiesBo = zero;
            // The shown count is the smaller of the period count and the number of variable
            // quantities.
            maxQuantities = (uint)Math.Min(mCUPeriods.Count, mCurrentCUDistris[row].QuantitiesVar.Count);

            for (uint i = 0; i < maxQuantities; i++)
            {
                long col = i + 2;
                newRow[(int)col] = mCurrentCUDistris[row].QuantitiesVar[(int)i];
                System.Decimal quantityBo = mCurrentCUDistris[row].QuantitiesVar[(int)i];
                sumQuantitiesBo = sumQuantitiesBo + quantityBo;

            }
            // A row with no shown quantities shows 0, which avoids dividing by zero in the average branch.
            if (maxQuantities > 0)
            {
                // Index 0 of AverageComboBox selects the unrounded average over the shown columns;
                // any other index selects the sum.
                if (mFrame.AverageComboBox.SelectedIndex == 0)
                {
                    decimal num2 = maxQuantities;
                    decimal value5 = sumQuantitiesBo / num2;
                    newRow[1] = value5;
                }
                else
                {
                    newRow[1] = sumQuantitiesBo;
                }

            }
            else
            {
                System.Decimal zero_2 = zero;
                newRow[1] = zero_2;
            }

            // A negative pos appends the row; otherwise the row is inserted at pos in mTableCUVar.
            if (pos < 0)
            {
                mTableCUVar.Rows.Add(newRow);
            }
            else
            {
                mTableCUVar.Rows.InsertAt(newRow, pos);
            }
        }
        #endregion

        #region MakeGridFooter

        /// <summary>
        /// Makes the Gridfooter for the current DistributionGrid
        /// </summary>
        private void MakeGridFooter(VGrid grid, DataGridView datagrid, int firstval)
        {
            // Fills a two-row footer grid from datagrid. Row 0 holds column sums, and row 1 holds
            // the remainder of the value to distribute. firstval is the first column whose sum is
            // copied by index.
            int zero = 0;
            decimal sumValues = 0, distriValue = 0;
            MAGridView gridview = null;

            gridview = new MAGridView(datagrid);

            int extraPeriodVar;
            // A firstval of 3 selects both the extra-period layout check and, further down,
            // DistributeValueNumberField as the target value.
            extraPeriodVar = firstval == 3 ? 1 : 0;

            bool extraPeriod;
            // The extra-period layout applies only when mStartCCPeriods is 2 and firstval is 3. In
            // that layout the footer has one column fewer than datagrid.
            extraPeriod = mStartCCPeriods == 2 && extraPeriodVar != 0;

            // The footer is emptied first, so cells that are not set below, such as the row 1
            // remainder, stay empty.
            grid.Empty();

            if (extraPeriod)
            {
                grid.ColumnCount = datagrid.ColumnCount - 1;
            }
            else
            {
                grid.ColumnCount = datagrid.ColumnCount;
            }
            grid.RowCount = 2;

            // The column 1 sum is kept in sumValues as well, because the remainder below is
            // computed from it.
            sumValues = gridview.GetColSumForDecimalCol(1);

            grid[1, 0].Value = sumValues;

            if (extraPeriod)
            {
                int i, j;

                for (i = 0; i < mStartCCPeriods; i++)
                {
                    grid.Columns[i].Width = datagrid.Columns[i].Width;
                }

                // Each footer column j mirrors datagrid column j + 1, so datagrid column 2 is
                // skipped. For example, with 6 datagrid columns the footer has 5, and footer
                // column 2 sums datagrid column 3.
                for (j = mStartCCPeriods; j < grid.ColumnCount; j++)
                {
                    grid.Columns[j].Width = datagrid.Columns[j + 1].Width;
                    System.Decimal result_2 = gridview.GetColSumForDecimalCol(j + 1);
                    grid[j, 0].Value = result_2;
                }
            }
            else
            {
                int i;
                // Columns before firstval only copy their widths, so their footer cells stay
                // empty, except cell [1, 0], which was set above.
                for (i = 0; i < firstval; i++)
                {
                    grid.Columns[i].Width = datagrid.Columns[i].Width;
                }

                int j;
                // Footer columns from firstval on sum the datagrid column with the same index and
                // copy its width.
                for (j = firstval; j < grid.ColumnCount; j++)
                {
                    grid.Columns[j].Width = datagrid.Columns[j].Width;
                    System.Decimal result_2 = gridview.GetColSumForDecimalCol(j);
                    grid[j, 0].Value = result_2;
                }
            }

            // The value to distribute comes from DistributeValueNumberField when firstval is 3,
            // and from CUDistributeValueNumberField otherwise.
            if (extraPeriodVar != 0)
                distriValue = mFrame.DistributeValueNumberField.GetDecimal();
            else
                distriValue = mFrame.CUDistributeValueNumberField.GetDecimal();

            // The remainder is shown only for a positive target. For example, a target of 100 with
            // a sum of 92.5 puts 7.5 in cell [1, 1], and a target of 0 leaves the cell empty.
            if (distriValue > zero)
            {
                decimal dif = distriValue - sumValues;
                grid[1, 1].Value = dif;
            }
            // Column 0 of both rows gets a caption from mFrameText.
            grid[0, 0].Value = mFrameText.Strings[0];
            grid[0, 1].Value = mFrameText.Strings[1];
        }
        #endregion

        #region ShallStoreFirst

        /// <summary>
        /// Decides if the Changes should be saved before refreshing the state
        /// </summary>
        /// <returns>True if changes should be saved</returns>
        private bool ShallStoreFirst()
        {
            System.Boolean returnvalue_1;
            // Unchanged data never prompts. Otherwise a Yes/No box using mFrameText.Strings[2]
            // blocks until answered, and only Yes returns true.
            if (!this.mChanged)
            {
                returnvalue_1 = false;
            }
            else
            {
                System.Int32 Temp_7_10;
                if (MessageBox.Show(this.mFrameText.Strings[2].ToString(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Temp_7_10 = 1;
                }
                else
                {
                    Temp_7_10 = 0;
                }
                returnvalue_1 = Temp_7_10 != 0;
            }
            return returnvalue_1;
        }
        #endregion

        #region HandleTypeAmount

        /// <summary>
        /// Shows the TabSheetErmittlung page only when the selected type is cTAmount. It also keeps
        /// the distribution key's HasAmount flag in line with that type.
        /// </summary>
        private void HandleTypeAmount()
        {
            bool b;

            // The type is checked twice, by index through GetIndex and by enum through GetEnum.
            // The page follows the first check and HasAmount follows the second.
            if (mFrame.TypeComboBox.SelectedIndex == mTypesNotEmpty.GetIndex(CostingQuantityTypeEnum.cTAmount))
                b = true;
            else
                b = false;

            bool amount = b;

            if (amount)
                mFrame.PageControl1.ShowPage(mFrame.TabSheetErmittlung);
            else
                mFrame.PageControl1.HidePage(mFrame.TabSheetErmittlung);

            bool aBoolean;

            if (mTypesNotEmpty.GetEnum(mFrame.TypeComboBox.SelectedIndex) == CostingQuantityTypeEnum.cTAmount)
                aBoolean = true;
            else
                aBoolean = false;

            // Both distribution grids are invalidated so they repaint after the type change.
            mFrame.DistributionGrid.Invalidate();
            mFrame.CUDistributionGrid.Invalidate();

            // Leaving the amount type only clears HasAmount and leaves the Amount object in place.
            // Entering it creates a new Amount only when HasAmount is false, so an existing
            // flagged amount is kept.
            if (!aBoolean && mShadowBo.DistributionKey.HasAmount)
            {
                mShadowBo.DistributionKey.HasAmount = false;
            }
            else if (aBoolean && !mShadowBo.DistributionKey.HasAmount)
            {
                mShadowBo.DistributionKey.Amount = new Amount();
                mShadowBo.DistributionKey.HasAmount = true;
            }
        }

        #endregion

        #region BuildGridCCForAmount
        /// <summary>
        /// Fills VGridCC with one row per entry of mAmountCostCentreBases. Column 0 holds the code
        /// of the group in the company's default cost centre hierarchy, column 1 the code and
        /// column 2 the description.
        /// </summary>
        private void BuildGridCCForAmount()
        {
            int i, j, k;

            CostingHierarchy matchedGroupHierarchy = null;
            List<CostingHierarchy> hierarchies;

            CompanyShort currentCompany = null;


            hierarchies = null;
            matchedGroupHierarchy = null;
            CostingGroup costingGroup = null;
            string costingGroupOidHierarchy = null;
            currentCompany = mController.GetCurrentCompany();
            // The first hierarchy flagged IsDefault is used. If none is flagged, column 0 is blank
            // on every row.
            hierarchies = CostingHierarchy.GetCostingHierarchies(HierarchyTypeEnum.CostCentre, currentCompany.ObjectID);
            matchedGroupHierarchy = null;

            for (j = 0; j < hierarchies.Count; j++)
            {
                if (hierarchies[j].IsDefault)
                {
                    matchedGroupHierarchy = hierarchies[j];
                    break;
                }
            }

            mFrame.VGridCC.Empty();
            // With no cost centres the grid is left empty, and the method returns before any row
            // is written.
            if (mAmountCostCentreBases.Count == 0)
                return;

            for (i = 0; i < mAmountCostCentreBases.Count; i++)
            {
                // Row 0 is written right after Empty and each later row is appended first.
                // AppendRow receives true only for the final row.
                if (i > 0)
                {
                    bool append;

                    if (i == mAmountCostCentreBases.Count - 1)
                        append = true;
                    else
                        append = false;

                    mFrame.VGridCC.AppendRow(append);
                }

                if (matchedGroupHierarchy == null)
                {
                    mFrame.VGridCC.SetCellValue(0, i, "");
                }
                else
                {
                    // Only the first group belonging to the default hierarchy is written. If no
                    // group matches, cell (0, i) is not set for that row.
                    int max = mAmountCostCentreBases[i].OidCostingGroups.Count;

                    for (k = 0; k < max; k++)
                    {
                        costingGroup = mAmountCostCentreBases[i].GetGroup(k);
                        costingGroupOidHierarchy = costingGroup.OidHierarchy;

                        if (costingGroupOidHierarchy == matchedGroupHierarchy.ObjectID)
                        {
                            mFrame.VGridCC.SetCellValue(0, i, costingGroup.Code);
                            break;
                        }
                    }
                }

                mFrame.VGridCC.SetCellValue(1, i, mAmountCostCentreBases[i].Code);
                mFrame.VGridCC.SetCellValue(2, i, mAmountCostCentreBases[i].Description.GetString());
            }
        }
        #endregion

        #region BuildGridCUForAmount
        /// <summary>
        /// Fills VGridCU the same way as the cost centre grid, but for mAmountCostUnitShorts and
        /// the default cost unit hierarchy.
        /// </summary>
        private void BuildGridCUForAmount()
        {
            int i, j, k;

            CostingHierarchy matchedGroupHierarchy = null;
            List<CostingHierarchy> hierarchies;
            CompanyShort currentCompany = null;

            hierarchies = null;
            matchedGroupHierarchy = null;
            CostUnit costUnit = null;
            CostingGroup costingGroup = null;
            currentCompany = mController.GetCurrentCompany();
            // Only the first hierarchy marked IsDefault is matched against each cost unit's
            // groups.
            hierarchies = CostingHierarchy.GetCostingHierarchies(HierarchyTypeEnum.CostUnit, currentCompany.ObjectID);
            matchedGroupHierarchy = null;

            for (j = 0; j < hierarchies.Count; j++)
            {
                if (hierarchies[j].IsDefault)
                {
                    matchedGroupHierarchy = hierarchies[j];
                    break;
                }
            }

            mFrame.VGridCU.Empty();
            // With no cost units the method returns with VGridCU emptied.
            if (mAmountCostUnitShorts.Count == 0)
                return;

            for (i = 0; i < mAmountCostUnitShorts.Count; i++)
            {
                if (i > 0)
                {
                    bool append;

                    if (i == mAmountCostUnitShorts.Count - 1)
                        append = true;
                    else
                        append = false;

                    // AppendRow receives true only when the last cost unit's row is added.
                    mFrame.VGridCU.AppendRow(append);
                }

                if (matchedGroupHierarchy == null)
                {
                    mFrame.VGridCU.SetCellValue(0, i, "");
                }
                else
                {
                    // The short entries do not carry their groups, so the full CostUnit is loaded
                    // for each row, but only when a default hierarchy exists.
                    costUnit = CostUnit.GetCostUnit(mAmountCostUnitShorts[i].ObjectID);
                    for (k = 0; k < costUnit.OidCostingGroups.Count; k++)
                    {
                        costingGroup = costUnit.GetGroup(k);

                        // The first group in the default hierarchy wins. If no group matches,
                        // column 0 of this row is not set.
                        if (costingGroup.OidHierarchy == matchedGroupHierarchy.ObjectID)
                        {
                            mFrame.VGridCU.SetCellValue(0, i, costingGroup.Code);
                            break;
                        }
                    }
                }

                mFrame.VGridCU.SetCellValue(1, i, mAmountCostUnitShorts[i].Code);
                mFrame.VGridCU.SetCellValue(2, i, mAmountCostUnitShorts[i].Description.GetString());
            }
        }
        #endregion

        #region BuildGridCTForAmount

        /// <summary>
        /// Fills VGridCT for mAmountCostTypeBases with four columns: group code in the default cost
        /// type hierarchy, account code, cost type code and description.
        /// </summary>
        private void BuildGridCTForAmount()
        {
            int i, j, k;

            CostingHierarchy matchedGroupHierarchy = null;
            List<CostingHierarchy> hierarchies;

            CompanyShort currentCompany = null;

            hierarchies = null;
            matchedGroupHierarchy = null;
            CostingGroup costingGroup = null;
            string costingGroupOidHierarchy = null;
            currentCompany = mController.GetCurrentCompany();
            // The hierarchies are read for the current company of mController. The first one
            // flagged IsDefault becomes matchedGroupHierarchy.
            hierarchies = CostingHierarchy.GetCostingHierarchies(HierarchyTypeEnum.CostType, currentCompany.ObjectID);
            matchedGroupHierarchy = null;

            for (j = 0; j < hierarchies.Count; j++)
            {
                if (hierarchies[j].IsDefault)
                {
                    matchedGroupHierarchy = hierarchies[j];
                    break;
                }
            }

            mFrame.VGridCT.Empty();
            // With no cost types the method returns right after VGridCT is emptied.
            if (mAmountCostTypeBases.Count == 0)
                return;

            for (i = 0; i < mAmountCostTypeBases.Count; i++)
            {
                if (i > 0)
                {
                    bool append;

                    if (i == mAmountCostTypeBases.Count - 1)
                        append = true;
                    else
                        append = false;

                    mFrame.VGridCT.AppendRow(append);
                }

                if (matchedGroupHierarchy == null)
                {
                    mFrame.VGridCT.SetCellValue(0, i, "");
                }
                else
                {
                    // Groups come from CGroups directly, without any extra lookup. The first group
                    // whose hierarchy matches sets column 0.
                    int max = mAmountCostTypeBases[i].CGroups.Count;

                    for (k = 0; k < max; k++)
                    {
                        costingGroup = mAmountCostTypeBases[i].CGroups[k];
                        costingGroupOidHierarchy = costingGroup.OidHierarchy;

                        if (costingGroupOidHierarchy == matchedGroupHierarchy.ObjectID)
                        {
                            mFrame.VGridCT.SetCellValue(0, i, costingGroup.Code);
                            break;
                        }
                    }
                }

                // Column 1 reads Account.Code, so each cost type entry is expected to have an
                // Account.
                mFrame.VGridCT.SetCellValue(1, i, mAmountCostTypeBases[i].Account.Code);
                mFrame.VGridCT.SetCellValue(2, i, mAmountCostTypeBases[i].Code);
                mFrame.VGridCT.SetCellValue(3, i, mAmountCostTypeBases[i].Description.GetString());
            }
        }

        #endregion

        #region GetCostingSetup
        private void GetCostingSetup()
        {
            // Loads the costing setup for the company returned by GetOidCostingCompany, with an
            // empty string as the second argument.
            this.mCostingSetup = CostingSetup.GetCostingSetup(GetOidCostingCompany(), "");
        }
        #endregion

        #region GetOidCostingCompany
        private String GetOidCostingCompany()
        {
            // Uses mDocumentController, not mController, to get the current company's ObjectID.
            return mDocumentController.GetCurrentCompany().ObjectID;
        }
        #endregion

        #region DeleteCodes()
        /// <summary>
        /// Empties the four analysis code collections and skips any that are null. The collections
        /// themselves are kept rather than set to null.
        /// </summary>
        private void DeleteCodes()
        {
            if (mAnalysisCodeTables != null)
            {
                mAnalysisCodeTables.Clear();
            }
            if (mAnalysisCodes != null)
            {
                mAnalysisCodes.Clear();
            }

            if (mAnalysisCodesForAccountingTables != null)
            {
                mAnalysisCodesForAccountingTables.Clear();
            }
            if (mAnalysisCodesForAccounting != null)
            {
                mAnalysisCodesForAccounting.Clear();
            }
        }

        #endregion

        #region GetLanguage
        Language GetLanguage()
        {
            // Returns the current language from the LocaleManager singleton.
            return LocaleManager.Instance().GetCurrentLanguage();
        }
        #endregion

        #region SaveParentResetDeletedAndChanged
        /// <summary>
        /// Runs RetrieveData before mParent.DoSave, then clears HasDeleted and mChanged, so
        /// ShallStoreFirst no longer prompts. If DoSave throws, both flags keep their values.
        /// </summary>
        private void SaveParentResetDeletedAndChanged()
        {
            RetrieveData();
            mParent.DoSave();
            mController.HasDeleted = false;
            mChanged = false;
        }
        #endregion

        #endregion
    }

}
