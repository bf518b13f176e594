/*
 * Lists, in a read-only grid, the cost unit allocation sums of the controller's current session,
 * filtered by the controller's cost centre and cost unit ranges. Initialize shows or hides the
 * direct costing columns. GetCallback empties the code lists and fetches the session's sums.
 * PollData pops up to length sums from the callback, keeps those that pass Plausi, adds them to
 * mBos and fills each new row through FillData. Finished either selects the row matching the
 * controller's remote step values or asks the controller to update the entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;
using VCostingHelper;

namespace VCostUnitAllocationSession
{
  public partial class CostUnitAllocationSessionSumListState : NewCallbackListState<BasicCostingWrapper.CostUnitAllocationSum, BasicCostingWrapper.CostUnitAllocationSumCallback, VarCom10.EmptyData>
  {
    public static string STATE_ID = "CostUnitAllocationSessionSumListState";
    private TVCostUnitAllocationSessionSumListFrame mFrame;
    private CostUnitAllocationSessionController mController;
    private CCBTypeStringList mCCBTypeStringList;
    private SortedList<string, string> mCCCodes;
    private SortedList<string, string> mCTCodes;
    private SortedList<string, string> mCUCodes;
    private VException mException;
    private ErrorTextStringList mErrorTextEnum;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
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
      mFrame.SetState((CostUnitAllocationSessionSumListState)null);
      if (mException is System.IDisposable) ((System.IDisposable)mException).Dispose();
      if (mCCCodes is System.IDisposable) ((System.IDisposable)mCCCodes).Dispose();
      if (mCTCodes is System.IDisposable) ((System.IDisposable)mCTCodes).Dispose();
      if (mCUCodes is System.IDisposable) ((System.IDisposable)mCUCodes).Dispose();
    }

    public override TVTranslator GetTranslator()
    {
      return  mFrame.VTranslator1;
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

    public override void Initialize()
    {
      string oidCompany = null;
      string oidCostingYear = null;
      oidCompany = null;
      oidCostingYear = null;
      // Direct costing is checked for the current company and its current costing year; when it is
      // off, columns 5 and 6 are hidden, otherwise they are shown again, and only then does the
      // base initialization run.
      oidCompany = mController.GetCurrentCompany().ObjectID;
      oidCostingYear = CostingYear.GetCurrentCostingYear(oidCompany).ObjectID;
      bool isDCActive = VCostingHelper.CostingHelper.IsDirectCostingEnabled(oidCompany, oidCostingYear);
      if (!isDCActive)
      {
        mFrame.Grid.HideColumn(5);
        mFrame.Grid.HideColumn(6);
      }
      else
      {
        mFrame.Grid.UnHideColumn(5);
        mFrame.Grid.UnHideColumn(6);
      }

      base.Initialize();
    }

    public override BasicCostingWrapper.CostUnitAllocationSumCallback GetCallback()
    {
      CostUnitAllocationSession tempCAS = null;
      // The three code lists are emptied on every new fetch of sums.
      mCCCodes.Clear();
      mCTCodes.Clear();
      mCUCodes.Clear();
      tempCAS = mController.GetCASession();
      // No session, or a new one, gives no callback, so PollData has nothing to read.
      return (tempCAS == null || tempCAS.IsNew()) ? null : tempCAS.GetCostUnitAllocationSums();
    }

    public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
    {
      switch (col)
      {
        case 4:
        case 5:
        case 6:
        case 7:
          Format = VFormatType.MONEY;
          DecimalPlaces = 2;
          break;
        // Column 9 uses the selected sum's own decimal places, but only once sums are loaded; if
        // GetSelected throws a VException, DecimalPlaces keeps its incoming value.
        case 9:
          if (mBos != null && mBos.Count > 0)
          {
            Format = VFormatType.MONEY;
            try
            {
              DecimalPlaces = GetSelected().DecimalPlaces;
            }
            catch (VException) { };
          }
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

      // The remote control flag is cleared once it is used; the first row whose columns 0 and 1
      // read as mStep and mStepdown is selected, and if no row matches, nothing is selected here.
      if (mController.mIsRemoteControl)
      {
        mController.mIsRemoteControl = false;
        for (int i = 0; i < mFrame.Grid.RowCount; i++)
        {
          if (mFrame.Grid.GetCellValueAsString(0, i) == mController.mStep &&
               mFrame.Grid.GetCellValueAsString(1, i) == mController.mStepdown)
          {
            mFrame.Grid.SelectRow(i);
            break;
          }
        }
      }
      else
        mController.UpdateEntries();
    }

    public override void PollData(int length)
    {
      int j;
      BasicCostingWrapper.CostUnitAllocationSum[] lArgs;
      BasicCostingWrapper.CostUnitAllocationSum cs = null;
      int saveMPos;
      lArgs = null;

      bool AddRow;

      if (mCallback != null)
      {

        string msg = null;
        InitProgressBar(false);

        msg = "  loading...";

        for (j = 0; j < length; j++)
        {
          this.ShowProgressBar(j, length, ref msg, 1, 1, 0, false);

          // An InternalException while popping or checking a sum is swallowed and the loop moves
          // on to the next index.
          try
          {
            cs = PopFront(mCallback);
            if (Plausi(cs))
            {
              // A row is appended only when mBos already holds sums, so the first accepted sum
              // goes in without an append; the argument is true only on the last pass, e.g. with
              // length 3 and mBos already filled the calls pass false, false, true.
              if (mBos.Count > 0)
              {
                AddRow = j == length - 1;
                mGrid.AppendRow(AddRow);
              }

              lArgs = new BasicCostingWrapper.CostUnitAllocationSum[] { cs };
              // Stores a new CostUnitAllocationSum built by its constructor that takes the popped
              // sum.
              mBos.Add((BasicCostingWrapper.CostUnitAllocationSum)System.Activator.CreateInstance(typeof(BasicCostingWrapper.CostUnitAllocationSum), lArgs));
              // FillData writes row mPos, so mPos points at the new last index for that call and
              // is then restored to the previous selection.
              saveMPos = mPos;
              mPos = (mBos.Count - 1);
              FillData();
              mPos = saveMPos;
            }
          }
          catch (BaseWrapper.InternalException e)
          {
          }
        }
        HideProgressBar();
        // Once the callback is finished and has no data left, the base hook runs; UpdateActions on
        // the document controller runs even when there is no callback.
        if (mCallback.IsFinished() && !mCallback.HasData())
        {
          CallbackFinishedAndNoDataLeft();
        }
      }
      mDocumentController.UpdateActions();

    }

    public CostUnitAllocationSum GetSum()
    {
      // Returns null when the state is not valid.
      return IsValid() ? GetSelected() : null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Plausi(CostUnitAllocationSum bo)
    {
      bool ok;
      string ccFrom, ccTo;
      string UnitFrom, UnitTo;

      ccFrom = null;
      ccTo = null;
      UnitFrom = null;
      UnitTo = null;

      ok = true;

      // Cost centre filter: with only FromCC set, the code before the hyphen must contain FromCC;
      // with both ends set, it must lie between them in ordinal order, e.g. FromCC 100 and ToCC
      // 200 accept 150 but not 250. With no FromCC, ok stays true. The cost unit checks below work
      // the same way with FromCU and ToCU and are ANDed onto this result.
      if (!string.IsNullOrEmpty(mController.FromCC) &&
           string.IsNullOrEmpty(mController.ToCC))
      {
        ccFrom = ExtractCode(GetCCCode(bo.OidCostCentre));
        ok = ccFrom.Contains(mController.FromCC);
      }

      if (!string.IsNullOrEmpty(mController.FromCC) &&
           !string.IsNullOrEmpty(mController.ToCC))
      {
        ccTo = ExtractCode(GetCCCode(bo.OidCostCentre));
        ok = String.CompareOrdinal(ccTo, mController.FromCC) >= 0 && String.CompareOrdinal(ccTo, mController.ToCC) <= 0;
      }

      if (!string.IsNullOrEmpty(mController.FromCU) &&
           string.IsNullOrEmpty(mController.ToCU))
      {
        UnitFrom = ExtractCode(GetCUCode(bo.OidCostUnit));
        ok = ok && UnitFrom.Contains(mController.FromCU);
      }

      if (!string.IsNullOrEmpty(mController.FromCU) &&
           !string.IsNullOrEmpty(mController.ToCU))
      {
        UnitTo = ExtractCode(GetCUCode(bo.OidCostUnit));
        ok = ok && String.CompareOrdinal(UnitTo, mController.FromCU) >= 0 && String.CompareOrdinal(UnitTo, mController.ToCU) <= 0;
      }
      return ok;
    }

    private string ExtractCode(string s)
    {
      // Keeps the text before the first hyphen, e.g. A10-Hall gives A10; a string with no hyphen
      // or starting with one gives an empty code, which fails Contains for a non-empty filter and
      // sorts below any non-empty FromCC.
      return s.IndexOf("-") >= 1 ? s.Substring(0, s.IndexOf("-")) : "";
    }

    public VStateGrid GetGrid()
    {
      return mFrame.Grid;
    }

  }
}
