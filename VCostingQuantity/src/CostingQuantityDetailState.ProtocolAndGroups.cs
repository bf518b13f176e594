/*
 * Handles the protocol navigation, charts and group and amount clearing of the costing quantity
 * detail state. The cost unit and cost centre pickers open a hierarchy selection dialog, store the
 * chosen CostingGroup and show it as "hierarchy -> group" in an edit panel, first offering to
 * clear the matching amount grid. Double-clicks on period columns of the distribution grids turn
 * the column into a date range and the row into a cost unit or cost centre id, then switch to the
 * protocol state; the two date getters return that range. The clear methods share one pattern:
 * look for entries or a checked "all" box, ask with a message from mMessageText, then reset the
 * lists on mShadowBo's distribution amount and rebuild the grids.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using BaseWrapper;
using BasicCostingWrapper;

using VarCom10;
using VBusinessGraphics;
using VCostingHelper;

namespace VCostingQuantity
{
  public partial class CostingQuantityDetailState :
             VNewDetailState<CostingQuantity, EmptyData>
  {

    /// <summary>
    /// Lets the user pick a cost unit group and shows it in CUGroupVEditPanel. With showForced
    /// false the dialog only opens when the panel was edited, so it can be called from a change
    /// handler as well as from a button.
    /// </summary>
    public void SelectCostUnitFrom (bool showForced)
    {
      string oid;
      CompanyShort company = null;
      oid = null;

      // An edited panel that is now empty means the user erased the text; no dialog is shown in
      // that case.
      if ((String.IsNullOrEmpty(mFrame.CUGroupVEditPanel.Text)
           && mFrame.CUGroupVEditPanel.IsChanged()))
      {
        return;
      }
      if (showForced == false &&
          mFrame.CUGroupVEditPanel.IsChanged() == false)
      {
        return;
      }

      company = mController.GetCurrentCompany();
      if (company == null)
      {
        return;
      }

      DialogResult result = DialogResult.No;
      bool allCostCentres = false;
      // oid goes to the dialog by ref, holding the current group's ObjectID or an empty string,
      // and comes back with the chosen group's id.
      oid = "";
      if (mCostUnitGroup != null)
      {
        oid = mCostUnitGroup.ObjectID;
      }

      // Only a true return from GetSingleSelection counts as OK; any other outcome leaves
      // mCostUnitGroup and the panel as they were.
      if (mSelectCTDlg.GetSingleSelection (ref oid, ref allCostCentres,
          company, HierarchyTypeEnum.CostUnit, true))
      {
        result = DialogResult.OK;
      }

      if (result == DialogResult.OK)
      {
        mCostUnitGroup = null;

        CostingGroup group = CostingGroup.GetCostingGroup(oid);
        mCostUnitGroup = new CostingGroup (group);
        if (mCostUnitGroup != null)
        {
          // ClearCUAmountGrid may ask the user whether to drop the existing cost unit amounts, so
          // the check below sees the lists after that answer.
          ClearCUAmountGrid();
          // The panel text and the save state are updated only when no cost unit amounts remain
          // and the all-units box is clear, that is when there was nothing to clear or the user
          // agreed to clear it.
          if (mAmountCostUnitShorts.Count == 0 &&
              mFrame.VCheckBoxAlleKTR.Checked == false)
          {
            EnableSave();
            CostingHierarchy hierarchy =
              CostingHierarchy.GetCostingHierarchy(mCostUnitGroup.OidHierarchy);
            // For example a hierarchy code "H1" and a group code "G7" give the panel text "H1 ->
            // G7".
            string name = hierarchy.Code + " -> " + mCostUnitGroup.Code;
            mFrame.CUGroupVEditPanel.Text = name;
          }
        }
      }
    }

    /// <summary>
    /// Same flow as SelectCostUnitFrom, applied to the cost centre panel, mCostCentreGroup, the
    /// CostCentre hierarchy type and the cost centre amount list and checkbox.
    /// </summary>
    public void SelectCostCentreFrom (bool showForced)
    {
      string oid;
      CompanyShort company = null;
      oid = null;

      if ((String.IsNullOrEmpty(mFrame.CCGroupVEditPanel.Text)
           && mFrame.CCGroupVEditPanel.IsChanged()))
      {
        return;
      }
      if (showForced == false &&
          mFrame.CCGroupVEditPanel.IsChanged() == false)
      {
        return;
      }

      company = mController.GetCurrentCompany();
      if (company == null)
      {
        return;
      }

      DialogResult result = DialogResult.No;
      bool allCostCentres = false;
      oid = "";
      if (mCostCentreGroup != null)
      {
        oid = mCostCentreGroup.ObjectID;
      }

      if (mSelectCTDlg.GetSingleSelection (ref oid, ref allCostCentres,
          company, HierarchyTypeEnum.CostCentre, true))
      {
        result = DialogResult.OK;
      }

      if (result == DialogResult.OK)
      {
        mCostCentreGroup = null;

        CostingGroup group = CostingGroup.GetCostingGroup(oid);
        mCostCentreGroup = new CostingGroup (group);
        if (mCostCentreGroup != null)
        {
          // May ask the user whether to drop the cost centre amounts; the test below depends on
          // that answer.
          ClearCCAmountGrid();
          if (mAmountCostCentreBases.Count == 0 &&
              mFrame.VCheckBoxAlleKST.Checked == false)
          {
            EnableSave();
            CostingHierarchy hierarchy =
              CostingHierarchy.GetCostingHierarchy(mCostCentreGroup.OidHierarchy);
            string name = hierarchy.Code + " -> " + mCostCentreGroup.Code;
            mFrame.CCGroupVEditPanel.Text = name;
          }
        }
      }
    }

    /// <summary>
    /// Opens the protocol for one cost unit and one period of the cost unit grid. Nothing happens
    /// unless HasActivities is true, that is for a saved, valid cost-basis quantity.
    /// </summary>
    public void CUDistributionGridDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      // Both ids are reset first, so a click below the last distribution row leaves neither id set
      // while the date range still changes.
      mOidCU = "";
      mOidCC = "";
      // The cost unit grid has two descriptive columns (label and total), so its periods start at
      // column 2; 1 is added so that the offset of 3 below maps column 2 to mCUPeriods[0].
      int column = mFrame.CUDistributionGrid.CurrentCell.ColumnIndex + 1;
      int row = 0;
      if (mFrame.CUDistributionGrid.CurrentRow != null)
      {
        row = mFrame.CUDistributionGrid.CurrentRow.Index;
      }
      // Clicks on the label or total column (column 0 or 1, so 1 or 2 after the shift) do not
      // navigate.
      if (column > 2)
      {
        column -= 3;
        mDateFrom = mCUPeriods[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mCUPeriods[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCUDistris.Count)
        {
            mOidCC = "";
            mOidCU = mCurrentCUDistris[row].OidCostUnit;
        }
        // mSetDefault is true here and false after GetDates, marking that the range comes from a
        // single period rather than the whole costing year.
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Fixed-cost variant of CUDistributionGridDblClick: the column comes from
    /// CUDistributionGridFix and indexes mCUPeriodsFix, while the row index and the cost unit list
    /// are read from CUDistributionGrid and mCurrentCUDistris.
    /// </summary>
    public void CUDistributionGridFixDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      mOidCU = "";
      mOidCC = "";
      int column = mFrame.CUDistributionGridFix.CurrentCell.ColumnIndex + 1;
      int row = 0;
      if (mFrame.CUDistributionGrid.CurrentRow != null)
      {
        row = mFrame.CUDistributionGrid.CurrentRow.Index;
      }
      if (column > 2)
      {
        column -= 3;
        mDateFrom = mCUPeriodsFix[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mCUPeriodsFix[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCUDistris.Count)
        {
            mOidCC = "";
            mOidCU = mCurrentCUDistris[row].OidCostUnit;
        }
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Variable-cost variant: the column comes from CUDistributionGridVar and indexes
    /// mCUPeriodsVar; the row again comes from CUDistributionGrid.
    /// </summary>
    public void CUDistributionGridVarDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      mOidCU = "";
      mOidCC = "";
      int column = mFrame.CUDistributionGridVar.CurrentCell.ColumnIndex + 1;
      int row = 0;
      if (mFrame.CUDistributionGrid.CurrentRow != null)
      {
        row = mFrame.CUDistributionGrid.CurrentRow.Index;
      }
      if (column > 2)
      {
        column -= 3;
        mDateFrom = mCUPeriodsVar[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mCUPeriodsVar[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCUDistris.Count)
        {
            mOidCC = "";
            mOidCU = mCurrentCUDistris[row].OidCostUnit;
        }
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Opens the protocol for one cost centre and one period of the cost centre grid.
    /// GetSelectedColumnIndex is used unshifted here, so the period columns start at 3.
    /// </summary>
    public void DistributionGridDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      mOidCU = "";
      mOidCC = "";
      int column = mFrame.DistributionGrid.GetSelectedColumnIndex();
      int row = mFrame.DistributionGrid.GetSelectedRowIndex();
      // For example a selected column 5 maps to mPeriods[2]; columns 0 to 2 do not navigate.
      if (column >= 3)
      {
        column -= 3;
        mDateFrom = mPeriods[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mPeriods[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCCDistris.Count)
        {
            mOidCU = "";
            mOidCC = mCurrentCCDistris[row].OidCostCentre;
        }
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Fixed-cost variant: the column comes from DistributionGridFix and indexes mPeriodsFix, while
    /// the row is read from DistributionGrid.
    /// </summary>
    public void DistributionGridFixDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      mOidCU = "";
      mOidCC = "";
      int column = mFrame.DistributionGridFix.GetSelectedColumnIndex();
      int row = mFrame.DistributionGrid.GetSelectedRowIndex();
      if (column >= 3)
      {
        column -= 3;
        mDateFrom = mPeriodsFix[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mPeriodsFix[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCCDistris.Count)
        {
            mOidCU = "";
            mOidCC = mCurrentCCDistris[row].OidCostCentre;
        }
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Variable-cost variant: the column comes from DistributionGridVar and indexes mPeriodsVar,
    /// with the row from DistributionGrid.
    /// </summary>
    public void DistributionGridVarDblClick()
    {
      if (HasActivities() == false)
      {
        return;
      }
      mOidCU = "";
      mOidCC = "";
      int column = mFrame.DistributionGridVar.GetSelectedColumnIndex();
      int row = mFrame.DistributionGrid.GetSelectedRowIndex();
      if (column >= 3)
      {
        column -= 3;
        mDateFrom = mPeriodsVar[column].GetInterval().GetDateFrom().ToDateTime();
        mDateTo = mPeriodsVar[column].GetInterval().GetDateTo().ToDateTime();
        if (row < mCurrentCCDistris.Count)
        {
            mOidCU = "";
            mOidCC = mCurrentCCDistris[row].OidCostCentre;
        }
        mSetDefault = true;
        NextState (StateNavigation.PROTOCOL_STATE);
      }
    }

    /// <summary>
    /// Loads the selected quantity from the data source into mBo and builds mShadowBo from it; the
    /// edits made in this file go to mShadowBo.DistributionKey.Amount.
    /// </summary>
    public void GetmBo()
    {
      mBo = mDataSource.GetSelected();
      // Only saved objects that are not completely loaded are reloaded; a new object has nothing
      // to reload.
      if (mBo.IsNew() == false && mBo.IsCompletelyLoaded == false)
      {
        mBo.Reload();
      }
      mShadowBo = new CostingQuantity (mBo);
    }

    /// <summary>
    /// Guards the protocol navigation: returns false for no object, an invalid state or a new
    /// object, and true only for a saved quantity of type COST_BASIS.
    /// </summary>
    public bool HasActivities()
    {
      bool hasActivities = false;
      if (mBo == null)
      {
        return hasActivities;
      }
      if (IsValid() == false)
      {
        return hasActivities;
      }
      if (mBo.IsNew())
      {
        return hasActivities;
      }
      hasActivities = mBo.CostingQuantityShort.Type ==
                        CostingQuantityTypeEnum.COST_BASIS;
      return hasActivities;
    }

    /// <summary>
    /// The fixed and variable tab pages of both page controls are shown only when direct costing is
    /// enabled and the type combo shows the fix/var type; otherwise all four are hidden. The result
    /// tells the caller which case applied.
    /// </summary>
    public bool ShowFixVar()
    {
      bool showFixVar = mCostingSetup.IsDirectCostingEnabled &&
        mFrame.TypeComboBox.SelectedIndex ==
        mTypesNotEmpty.GetIndex (CostingQuantityTypeEnum.cTFixVar);

      if (showFixVar)
      {
        mFrame.VPageControl2.ShowPage(mFrame.TntTabSheetCCFix);
        mFrame.VPageControl2.ShowPage(mFrame.TntTabSheetCCVar);
        mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetCUFix);
        mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetCUVar);
      }
      else
      {
        mFrame.VPageControl2.HidePage(mFrame.TntTabSheetCCFix);
        mFrame.VPageControl2.HidePage(mFrame.TntTabSheetCCVar);
        mFrame.VPageControl1.HidePage(mFrame.TntTabSheetCUFix);
        mFrame.VPageControl1.HidePage(mFrame.TntTabSheetCUVar);
      }
      return showFixVar;
    }


    /// <summary>
    /// Builds the mirror chart for the current cost centre row and switches PageControl1 to page 2;
    /// with no current row nothing changes.
    /// </summary>
    public void MakeSumChartMirrorCC()
    {
      if (mFrame.DistributionGrid.CurrentRow != null)
      {
        MakeSumChartMirror(mFrame.DistributionGrid.CurrentRow.Index);

        mFrame.PageControl1.ActivePageIndex = 2;
      }
    }

    /// <summary>
    /// Cost unit counterpart: builds the mirror chart for the current cost unit row and switches to
    /// page 3.
    /// </summary>
    public void MakeSumChartMirrorCU()
    {
      if (mFrame.CUDistributionGrid.CurrentRow != null)
      {
        MakeSumChartMirrorCU(mFrame.CUDistributionGrid.CurrentRow.Index);

        mFrame.PageControl1.ActivePageIndex = 3;
      }
    }

    /// <summary>
    /// Rebuilds the cost centre bar chart from DistributionGrid. NewRow is used only for the chart
    /// title; every grid row becomes its own series.
    /// </summary>
    public void MakeSumChart(int NewRow)
    {
      using (VWaitCursor cursor = new VWaitCursor())
      {
        mFrame.chartControlCostCentres.Clear();

        mFrame.chartControlCostCentres.ChartMaxVisibleSeriesValues = 12;
        // The first three grid columns are not periods, so a grid with 15 columns gives 12 values
        // per series, read from columns 3 to 14.
        int countColumn = mFrame.DistributionGrid.GetColumnCount() - 3;
        mFrame.chartControlCostCentres.ChartTitleText = mShadowBo.CostingQuantityShort.Code
          + " - " + mFrame.CostingYearComboBox.SelectedItem.ToString()
          + " - " + mFrame.DistributionGrid.GetCellValueAsString (0,
        mFrame.DistributionGrid.CellToDataRowIndex(NewRow));
        int i;
        // Every cost centre row is a series (the sums are in the footer grid).
        for (i = 0; i < mFrame.DistributionGrid.GetRowCount(); i++)
        {
          // Cell reads go through CellToDataRowIndex, so the row numbers given to
          // GetCellValueAsString and GetCellValueAsFixed are the converted indexes.
          int rowIndex = mFrame.DistributionGrid.CellToDataRowIndex(i);
          string constMark;
          constMark = mFrame.DistributionGrid.GetCellValueAsString (0, rowIndex);
          TVBarChartSeries barChartSeries = null;
          // The color depends on the loop index i, so a series keeps its color only while the row
          // order stays the same.
          Color color = CostingHelper.GetColor(i);
          barChartSeries = new TVBarChartSeries (TVBarChartStyle.VCLUSTERED, constMark, color);
          barChartSeries.ChartValues = new KeyValuePair<string, double>[countColumn];
          for (int j = 0; j < countColumn; j++)
          {
            int column = j + 3;
            VFixed tntFixed;
            tntFixed = mFrame.DistributionGrid.GetCellValueAsFixed (column, rowIndex);
            string label;
            // Each data point is labelled with its column header text, so the bars follow the
            // grid's period headers.
            label = ((DataGridView)mFrame.DistributionGrid).Columns[column].HeaderText;
            double value;
            value = MAStringHelper.ToDouble (tntFixed.ToDecimal());
            KeyValuePair<string, double> datapoint;
            datapoint = new KeyValuePair<string, double> (label, value);
            barChartSeries.ChartValues[j] = datapoint;
          }
          mFrame.chartControlCostCentres.AddSeries (barChartSeries);
        }
      }
    }

    /// <summary>
    /// Sets the protocol range to the whole costing year chosen in CostingYearComboBox and clears
    /// mSetDefault, the opposite of the single-period range set by the double-click handlers.
    /// </summary>
    public void GetDates()
    {
      CostingYear costingYear = null;
      DateTime dateStart;
      DateTime dateEnd;

      int index = mFrame.CostingYearComboBox.SelectedIndex;
        costingYear = mCostingYears.GetObject (ref index);

      dateStart = costingYear.StartDate;
      mDateFrom = dateStart;

      dateEnd = costingYear.EndDate;
      mDateTo = dateEnd;

      mSetDefault = false;
    }

    /// <summary>
    /// Returns the start of the range last set by GetDates or one of the double-click handlers.
    /// </summary>
    public DateTime GetDateFromForActivityListState()
    {
      return mDateFrom;
    }

    /// <summary>
    /// Returns the end of that same range.
    /// </summary>
    public DateTime GetDateToForActivityListState()
    {
      return mDateTo;
    }

    /// <summary>
    /// Offers to drop all cost centre, cost unit and cost type amounts at once. Nothing is asked
    /// unless at least one group is selected and some amount list is non-empty or an "all" box is
    /// checked.
    /// </summary>
    public void ClearAllAmountGrids()
    {
      Amount amount = null;
      if (mCostTypeGroup != null || mCostCentreGroup != null ||
          mCostUnitGroup != null)
      {
        bool containsEntries =
          mAmountCostCentreBases.Count > 0 ||
          mAmountCostTypeBases.Count > 0 ||
          mAmountCostUnitShorts.Count > 0;
        bool containsCheckBoxValues = mFrame.VCheckBoxAlleKOA.Checked ||
          mFrame.VCheckBoxAlleKST.Checked || mFrame.VCheckBoxAlleKTR.Checked;

        if (containsEntries || containsCheckBoxValues)
        {
          if (MessageBox.Show(mMessageText.Strings[4],
              "", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // The change is made on a new Amount built from the current one and assigned back at
            // the end, so a "No" answer leaves the shadow object's amount untouched.
            amount = new Amount (mShadowBo.DistributionKey.Amount);

            // Each checkbox is cleared before its value is copied into the amount, so the "all"
            // flags written to the amount are false.
            mFrame.VCheckBoxAlleKST.Checked = false;
            amount.AllCostCentres = mFrame.VCheckBoxAlleKST.Checked;
            mAmountCostCentreBases = new List<CostCentreBase>();
            amount.CostCentreBases = new List<CostCentreBase>(mAmountCostCentreBases);
            BuildGridCCForAmount();

            mFrame.VCheckBoxAlleKTR.Checked = false;
            amount.AllCostUnits = mFrame.VCheckBoxAlleKTR.Checked;
            mAmountCostUnitShorts = new List<CostUnitShort>();
            amount.CostUnitShorts = new List<CostUnitShort>(mAmountCostUnitShorts);
            BuildGridCUForAmount();
            
            mFrame.VCheckBoxAlleKOA.Checked = false;
            // Clearing the cost types also unchecks and disables VCheckBoxMitEK.
            mFrame.VCheckBoxMitEK.Checked = false;
            ((Control)mFrame.VCheckBoxMitEK).Enabled = false;
            amount.AllCostTypes = mFrame.VCheckBoxAlleKOA.Checked;
            mAmountCostTypeBases = new List<CostTypeBase>();
            amount.CostTypeBases = new List<CostTypeBase>(mAmountCostTypeBases);
            BuildGridCTForAmount();

            mShadowBo.DistributionKey.Amount = new Amount (amount);
            EnableSave();
          }
        }
      }
    }

    /// <summary>
    /// Cost centre part of ClearAllAmountGrids, asked only when a cost centre group is selected and
    /// there are cost centre entries or the all-centres box is checked. SelectCostCentreFrom calls
    /// it before it stores the new group.
    /// </summary>
    public void ClearCCAmountGrid()
    {
      Amount amount = null;
      if (mCostCentreGroup != null)
      {
        bool containsEntries = mAmountCostCentreBases.Count > 0;
        bool containsCheckBoxValues = mFrame.VCheckBoxAlleKST.Checked;

        if (containsEntries || containsCheckBoxValues)
        {
          if (MessageBox.Show(mMessageText.Strings[6],
              "", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question) == DialogResult.Yes)
          {
            amount = new Amount (mShadowBo.DistributionKey.Amount);

            mFrame.VCheckBoxAlleKST.Checked = false;
            amount.AllCostCentres = mFrame.VCheckBoxAlleKST.Checked;
            mAmountCostCentreBases = new List<CostCentreBase>();
            amount.CostCentreBases = new List<CostCentreBase>(mAmountCostCentreBases);
            BuildGridCCForAmount();

            mShadowBo.DistributionKey.Amount = new Amount (amount);
            EnableSave();
          }
        }
      }
    }

    /// <summary>
    /// Cost type part of ClearAllAmountGrids; like the full clear it also unchecks and disables
    /// VCheckBoxMitEK.
    /// </summary>
    public void ClearCTAmountGrid()
    {
      Amount amount = null;
      if (mCostTypeGroup != null)
      {
        bool containsEntries = mAmountCostTypeBases.Count > 0;
        bool containsCheckBoxValues = mFrame.VCheckBoxAlleKOA.Checked;

        if (containsEntries || containsCheckBoxValues)
        {
          if (MessageBox.Show(mMessageText.Strings[5],
              "", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question) == DialogResult.Yes)
          {
            amount = new Amount (mShadowBo.DistributionKey.Amount);

            mFrame.VCheckBoxAlleKOA.Checked = false;
            mFrame.VCheckBoxMitEK.Checked = false;
            ((Control)mFrame.VCheckBoxMitEK).Enabled = false;
            amount.AllCostTypes = mFrame.VCheckBoxAlleKOA.Checked;
            mAmountCostTypeBases = new List<CostTypeBase>();
            amount.CostTypeBases = new List<CostTypeBase>(mAmountCostTypeBases);
            BuildGridCTForAmount();

            mShadowBo.DistributionKey.Amount = new Amount (amount);
            EnableSave();
          }
        }
      }
    }

    /// <summary>
    /// Cost unit part of ClearAllAmountGrids, called from SelectCostUnitFrom before a new cost unit
    /// group is shown.
    /// </summary>
    public void ClearCUAmountGrid()
    {
      Amount amount = null;
      if (mCostUnitGroup != null)
      {
        bool containsEntries = mAmountCostUnitShorts.Count > 0;
        bool containsCheckBoxValues = mFrame.VCheckBoxAlleKTR.Checked;

        if (containsEntries || containsCheckBoxValues)
        {
          if (MessageBox.Show(mMessageText.Strings[7],
              "", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question) == DialogResult.Yes)
          {
            amount = new Amount (mShadowBo.DistributionKey.Amount);

            mFrame.VCheckBoxAlleKTR.Checked = false;
            amount.AllCostUnits = mFrame.VCheckBoxAlleKTR.Checked;
            mAmountCostUnitShorts = new List<CostUnitShort>();
            amount.CostUnitShorts = new List<CostUnitShort>(mAmountCostUnitShorts);
            BuildGridCUForAmount();

            mShadowBo.DistributionKey.Amount = new Amount (amount);
            EnableSave();
          }
        }
      }
    }

    /// <summary>
    /// Drops all three groups after a confirmation, asked only when there are amount entries or
    /// checked "all" boxes and at least one group is selected; the actual reset is done by
    /// DoClearAllGroups.
    /// </summary>
    public void ClearAllGroups()
    {
      bool containsEntries =
        mAmountCostCentreBases.Count > 0 ||
        mAmountCostTypeBases.Count > 0 || mAmountCostUnitShorts.Count > 0;
      bool containsCheckBoxValues = mFrame.VCheckBoxAlleKOA.Checked ||
        mFrame.VCheckBoxAlleKST.Checked || mFrame.VCheckBoxAlleKTR.Checked;

      if (containsEntries || containsCheckBoxValues)
      {
        bool anyGroupSelected = mCostTypeGroup != null ||
          mCostCentreGroup != null || mCostUnitGroup != null;
        if (anyGroupSelected &&
            MessageBox.Show(mMessageText.Strings[3],
                            "", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
        {
          DoClearAllGroups();
          EnableSave();
        }
      }
    }

    /// <summary>
    /// Drops the cost unit group, asking only when cost unit amounts exist or the all-units box is
    /// checked; with neither, the group stays selected without a prompt.
    /// </summary>
    public void ClearCUGroup()
    {
      bool containsEntries = 
        mAmountCostUnitShorts.Count > 0;
      bool containsCheckBoxValues = mFrame.VCheckBoxAlleKTR.Checked;

      if (containsEntries || containsCheckBoxValues)
      {
        if (mCostUnitGroup != null && MessageBox.Show(mMessageText.Strings[10],
            "", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
        {
          DoClearCUGroup();
          EnableSave();
        }
      }
    }

    /// <summary>
    /// Unlike ClearCUGroup this asks whenever a group is selected, whatever the amounts. Returns
    /// true when there is no group or the user confirmed, and false when the user declined.
    /// </summary>
    public bool ClearCUGroupGrid()
    {
      if (mCostUnitGroup == null)
      {
        return true;
      }
      if (mCostUnitGroup != null && MessageBox.Show(mMessageText.Strings[10],
            "", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
      {
        DoClearCUGroup();
        EnableSave();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Cost centre counterpart of ClearCUGroup, using message 9 and the all-centres box.
    /// </summary>
    public void ClearCCGroup()
    {
      bool containsEntries = mAmountCostCentreBases.Count > 0;
      bool containsCheckBoxValues = mFrame.VCheckBoxAlleKST.Checked;

      if (containsEntries || containsCheckBoxValues)
      {
        if (mCostCentreGroup != null && MessageBox.Show(mMessageText.Strings[9],
            "", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
        {
          DoClearCCGroup();
          EnableSave();
        }
      }
    }

    /// <summary>
    /// Cost centre counterpart of ClearCUGroupGrid: true when no group exists or the clear was
    /// confirmed, false after a "No".
    /// </summary>
    public bool ClearCCGroupGrid()
    {
      if (mCostCentreGroup == null)
      {
        return true;
      }
      if (mCostCentreGroup != null && MessageBox.Show(mMessageText.Strings[9],
          "", MessageBoxButtons.YesNo,
          MessageBoxIcon.Question) == DialogResult.Yes)
      {
        DoClearCCGroup();
        EnableSave();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Cost type counterpart of ClearCUGroup, using message 8 and the all-cost-types box.
    /// </summary>
    public void ClearCTGroup()
    {
      bool containsEntries = mAmountCostTypeBases.Count > 0;
      bool containsCheckBoxValues = mFrame.VCheckBoxAlleKOA.Checked;

      if (containsEntries || containsCheckBoxValues)
      {
        if (mCostTypeGroup != null && MessageBox.Show(mMessageText.Strings[8],
            "", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
        {
          DoClearCTGroup();
          EnableSave();
        }
      }
    }

    /// <summary>
    /// Cost type counterpart of ClearCUGroupGrid, returning whether the group is gone afterwards.
    /// </summary>
    public bool ClearCTGroupGrid()
    {
      if (mCostTypeGroup == null)
      {
        return true;
      }
      if (mCostTypeGroup != null && MessageBox.Show(mMessageText.Strings[8],
          "", MessageBoxButtons.YesNo,
          MessageBoxIcon.Question) == DialogResult.Yes)
      {
        DoClearCTGroup();
        EnableSave();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Drops only the selected group and its panel text; the cost unit amount list and checkbox are
    /// left as they are.
    /// </summary>
    public void DoClearCUGroup()
    {
      mCostUnitGroup = null;
      mFrame.CUGroupVEditPanel.Text = "";
    }
	
    /// <summary>
    /// Same as DoClearCUGroup for the cost centre group and panel; the cost centre amounts are not
    /// touched.
    /// </summary>
    public void DoClearCCGroup()
    {
      mCostCentreGroup = null;
      mFrame.CCGroupVEditPanel.Text = "";
    }

  }
}
