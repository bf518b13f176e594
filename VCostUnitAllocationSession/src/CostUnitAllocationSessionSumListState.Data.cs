/*
 * Shows the per-step sums of one allocation run, one sum per grid row. FillData writes the
 * amounts, rates and quantities directly. It turns the cost centre, cost unit and cost type ids
 * into display texts through three lookup helpers. Each helper fills its own sorted list the first
 * time it sees an id, so a repeated id costs one fetch for as long as this state keeps its lists.
 */
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VCostUnitAllocationSession
{
    /// <summary>
    /// The sum state's construction, its rows and the code texts of cost centres, cost units and cost types
    /// ("code-description"), cached per load.
    /// </summary>
    public partial class CostUnitAllocationSessionSumListState
    {
        public CostUnitAllocationSessionSumListState(TVCostUnitAllocationSessionSumListFrame frame, CostUnitAllocationSessionController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            mCCBTypeStringList = new CCBTypeStringList();
            // These caches are keyed by object id and start empty; nothing shown here removes
            // entries from them.
            mCCCodes = new SortedList<string, string>();
            mCTCodes = new SortedList<string, string>();
            mCUCodes = new SortedList<string, string>();
            mErrorTextEnum = new ErrorTextStringList();
        }

        public override void FillData()
        {
            if (!IsValid())
                return;
            using (new Guard(mDocumentController))
            {
                CostUnitAllocationSum aSum = GetSelected();
                // Columns 8 and 16 to 18 are not written by this method.
                mGrid.SetCellValue(0, mPos, aSum.Step.ToString());
                mGrid.SetCellValue(1, mPos, aSum.Stepdown.ToString());
                mGrid.SetCellValue(2, mPos, GetCCCode(aSum.OidCostCentre));
                mGrid.SetCellValue(3, mPos, GetCUCode(aSum.OidCostUnit));
                mGrid.SetCellValue(4, mPos, aSum.AmountTotal);
                mGrid.SetCellValue(5, mPos, aSum.AmountFix);
                mGrid.SetCellValue(6, mPos, aSum.AmountProp);
                mGrid.SetCellValue(7, mPos, aSum.Received);
                mGrid.SetCellValue(9, mPos, aSum.Quantity);
                mGrid.SetCellValue(10, mPos, aSum.QuantityUnit);
                // Relief and charge cost types share one cache, so an id used in both columns is
                // fetched only once.
                mGrid.SetCellValue(11, mPos, GetCTCode(aSum.OidCostTypeRelief));
                mGrid.SetCellValue(12, mPos, GetCTCode(aSum.OidCostTypeCharge));
                mGrid.SetCellValue(13, mPos, aSum.RateProp);
                mGrid.SetCellValue(14, mPos, aSum.RateFix);
                mGrid.SetCellValue(15, mPos, aSum.RateTotal);
                mGrid.SetCellValue(19, mPos, mErrorTextEnum.GetString(aSum.ErrorText));
            }
        }

        /// <summary>"code-description" of the cost centre; empty without one.</summary>
        private string GetCCCode(string iOid)
        {
            // A null or empty id gives an empty cell without touching the cache or the store.
            if (string.IsNullOrEmpty(iOid))
                return "";
            if (!mCCCodes.ContainsKey(iOid))
            {
                CostCentreBase aCC = CostCentreBase.GetCostCentreBase(iOid);
                // Example: code "4100" with description "Workshop" is stored as "4100-Workshop",
                // and a later row with the same id reads that text from the list.
                mCCCodes.Add(iOid, aCC.Code + "-" + aCC.Description.GetString());
            }
            return mCCCodes[iOid];
        }

        /// <summary>"code-description" of the cost unit; empty without one.</summary>
        private string GetCUCode(string iOid)
        {
            if (string.IsNullOrEmpty(iOid))
                return "";
            if (!mCUCodes.ContainsKey(iOid))
            {
                TinyCostUnit aCU = TinyCostUnit.GetTinyCostUnit(iOid, true);
                mCUCodes.Add(iOid, aCU.Code + "-" + aCU.Description);
            }
            return mCUCodes[iOid];
        }

        /// <summary>"code-description" of the cost type; empty without one.</summary>
        private string GetCTCode(string iOid)
        {
            if (string.IsNullOrEmpty(iOid))
                return "";
            if (!mCTCodes.ContainsKey(iOid))
            {
                CostTypeBaseShort aCT = CostTypeBaseShort.GetCostTypeBaseShort(iOid);
                // Unlike the other two texts, a cost type joins its CatCode and description with a
                // space rather than a hyphen.
                mCTCodes.Add(iOid, aCT.CatCode + " " + aCT.Description.GetString());
            }
            return mCTCodes[iOid];
        }
    }
}
