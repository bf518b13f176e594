/*
 * Shows, as a read-only grid, the cost unit allocation entries that belong to the sum currently
 * selected in a separate sum data source. GetCallback asks that data source for its selected sum
 * and returns that sum's entry callback, which the base list state reads from. FillData then
 * writes the selected entry into grid row mPos while holding a guard on the document controller.
 * GridGetFormat gives money formatting to the amount and quantity columns. Dispose detaches the
 * state from its frame before the base class is disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Data;
using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;
using CostingStringLists;

namespace VCostUnitAllocationSession
{
  public class CostUnitAllocationSessionEntryListState : NewCallbackListState<BasicCostingWrapper.CostUnitAllocationEntry, BasicCostingWrapper.CostUnitAllocationEntryCallback,VarCom10.EmptyData>
  {
    /// <summary>
    /// Identifier returned by GetId for this state.
    /// </summary>
    public static string STATE_ID = "CostUnitAllocationSessionEntryListState";
    private TVCostUnitAllocationSessionEntryListFrame mFrame;
    private CostUnitAllocationSessionController mController;
    private CCBTypeStringList mCCBTypeStringList;
    /// <summary>
    /// Holds the two labels shown in column 6; FillData relies on index 0 being Debit and index 1
    /// being Credit, so the Add order in the constructor matters.
    /// </summary>
    private VarCom10.TTntStringList mType;
    /// <summary>
    /// Source of the parent sum; GetCallback reads its selection on every call, so the entries
    /// follow whichever sum is selected there.
    /// </summary>
    private DataSource<CostUnitAllocationSum, EmptyData> mDataSource;
    private AreaTypeStringList mArea;
    private PeriodAreaEnumStringList mPeriodArea;
    private ErrorTextStringList mErrorTextEnum;
    
    public CostUnitAllocationSessionEntryListState(TVCostUnitAllocationSessionEntryListFrame frame, CostUnitAllocationSessionController controller, DataSource<CostUnitAllocationSum, EmptyData> dataSource)
      : base(frame.Grid, controller)
    {
      mFrame = frame;
      mController = controller;
      mDataSource = dataSource;
      mCCBTypeStringList = new CCBTypeStringList();
      mType = new VarCom10.TTntStringList();
      mType.Add("Debit");
      mType.Add("Credit");
      mArea = new AreaTypeStringList();
      mPeriodArea = new PeriodAreaEnumStringList();
      mErrorTextEnum = new ErrorTextStringList();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // With true, ShutDown runs first and the finally makes sure base.Dispose(true) still runs if
      // ShutDown throws; with false, only the base class is disposed.
      if (A_0)
      {
        try
        {
          // Shut down here your owner nonresource things finally do the
          // Shutdown of the parent class
          ShutDown();
        }
        finally
        {
          // Call my parent
          base.Dispose(true);
        }
      }
      else
      {
        // Call my parent
        base.Dispose(false);
      }
    }

    private void ShutDown()
    {
      // Clears the frame's link to this state before the string lists are disposed.
      mFrame.SetState((CostUnitAllocationSessionEntryListState)null);
      if (mCCBTypeStringList is System.IDisposable) ((System.IDisposable)mCCBTypeStringList).Dispose();
      if (mType is System.IDisposable) ((System.IDisposable)mType).Dispose();
    }

    public override TVTranslator GetTranslator()
    {
      return mFrame.VTranslator1;
    }

    public override void FillData()
    {
      CostUnitAllocationEntry BOLocCostUnitAllocationEntry = null;
      string oidLoc;
      TinyCostUnit tbUnit;
      CostCentreBase bCC;

      BOLocCostUnitAllocationEntry = null;
      oidLoc = null;
      bCC = null;
      tbUnit = null;

      // Returns without touching the grid when the state reports no valid selection.
      if (!IsValid())
        return;

      using (Guard Lock = new Guard(mDocumentController))
      {
        decimal tempQuantity;
        decimal tempAV;
        decimal tempPV;
        decimal tempVK;

        // Columns filled from the selected entry: 0 target cost centre, 1 target cost unit, 2
        // total, 3 fixed, 4 proportional, 5 quantity, 6 debit or credit, 7 error text.
        BOLocCostUnitAllocationEntry = GetSelected();
        tempQuantity = BOLocCostUnitAllocationEntry.QuantityAmount;
        mFrame.Grid.SetCellValue(5, mPos, tempQuantity);

        oidLoc = BOLocCostUnitAllocationEntry.OidCostCentreTo;
        // An empty target oid skips the lookup and leaves column 0 as it was; column 1 below
        // follows the same rule.
        if (!string.IsNullOrEmpty(oidLoc))
        {
          bCC = CostCentreBase.GetCostCentreBase(oidLoc);
          mFrame.Grid.SetCellValue(0, mPos, bCC.Code + " " + bCC.Description.GetString());
        }

        oidLoc = BOLocCostUnitAllocationEntry.OidCostUnitTo;
        if (!string.IsNullOrEmpty(oidLoc))
        {
          tbUnit = TinyCostUnit.GetTinyCostUnit(oidLoc, true);
          mFrame.Grid.SetCellValue(1, mPos, tbUnit.Code + " " + tbUnit.Description);
        }

        if (BOLocCostUnitAllocationEntry.Debit)
          mFrame.Grid.SetCellValue(6, mPos, mType.Strings[0]);
        else
          mFrame.Grid.SetCellValue(6, mPos, mType.Strings[1]);

        tempAV = BOLocCostUnitAllocationEntry.AmountTotal;
        mFrame.Grid.SetCellValue(2, mPos, tempAV);

        tempPV = BOLocCostUnitAllocationEntry.AmountFix;
              mFrame.Grid.SetCellValue(3, mPos, tempPV);

        tempVK = BOLocCostUnitAllocationEntry.AmountProp;
              mFrame.Grid.SetCellValue(4, mPos, tempVK);

        // The entry's error value is turned into its index in the error text list, and the string
        // at that index is shown.
        mFrame.Grid.SetCellValue(7, mPos, mErrorTextEnum.Strings[mErrorTextEnum.GetIndex(BOLocCostUnitAllocationEntry.ErrorTextSum)]);
      }
    }

    public override void RetrieveData()
    {
      if (IsValid())
      {
        if (!this.mChanged)
        {
        }
      }
    }

    public override string GetId()
    {
      return STATE_ID;
    }

    public override void UpdateActions()
    {
    }

    public override BasicCostingWrapper.CostUnitAllocationEntryCallback GetCallback()
    {
      BasicCostingWrapper.CostUnitAllocationSum parent = null;
      parent = null;

      // A VException while reading the selected sum yields no callback, as does a missing or new
      // sum, so no entries are loaded.
      try
      {
        parent = mDataSource.GetSelected();
      }
      catch (VException e)
      {
        return null; ;
      }

      return (parent == null || parent.IsNew()) ? null : parent.GetCostUnitAllocationEntries();
    }

    public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
    {
      // Columns 2 to 5, the three amounts and the quantity, show as money with two decimals; all
      // other columns keep the format values passed in.
      switch (col)
      {
        case 2:
        case 3:
        case 4:
        case 5:
          Format = VFormatType.MONEY;
          DecimalPlaces = 2;
          break;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GridIsCellEditable(int col, int row)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsCompanySelectable()
    {
      return false;
    }

    public override void Finished()
    {
      base.Finished();
    }
  }
}
