/*
 * Sets up an entry list state on the frame's grid and answers oid lookups through SortedList
 * caches. GetCCTiny and GetCCCode build on GetCC rather than on the store, so a centre is fetched
 * at most once however it is later wrapped or formatted.
 */
using System.Collections.Generic;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VCostingAllocationSession
{
	/// <summary>
	/// The entry state's constructor and its lookups: cost types and cost centres are read once per oid and
	/// kept in the state's maps.
	/// </summary>
	public partial class CostingAllocationSessionEntryListState
	{
		public CostingAllocationSessionEntryListState(TVCostingAllocationSessionEntryListFrame frame, CostingAllocationSessionController controller)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mCCCodes = new SortedList<string, string>();
			mCTCodes = new SortedList<string, string>();
			mCUCodes = new SortedList<string, string>();
			mCCMap = new SortedList<string, CostCentreBase>();
			mCTMap = new SortedList<string, CostTypeBaseShort>();
			mCCMapTiny = new SortedList<string, TinyCostCentre>();
			mCCBTypeStringList = new CCBTypeStringList();
			mCostAllocTypes = new CostAllocationTypeStringList();
			GetTranslator().Register(mCostAllocTypes, "costalloctypes");
			mType = new TTntStringList();
			// Debit is added before Credit, so they hold positions 0 and 1 of mType.
			mType.Add("Debit");
			mType.Add("Credit");
			GetTranslator().Register(mType, "CostingAllocationSessionEntryTypes");
			mTexts = new TTntStringList();
			mTexts.Add("completely fixed");
			GetTranslator().Register(mTexts, "CostingAllocationSessionEntryTexts");
		}

		private CostTypeBaseShort GetCT(string oid)
		{
			if (!mCTMap.ContainsKey(oid))
				mCTMap[oid] = CostTypeBaseShort.GetCostTypeBaseShort(oid) ?? new CostTypeBaseShort();
			return mCTMap[oid];
		}

		private CostCentreBase GetCC(string oid)
		{
			if (!mCCMap.ContainsKey(oid))
				mCCMap[oid] = CostCentreBase.GetCostCentreBase(oid);
			return mCCMap[oid];
		}

		private TinyCostCentre GetCCTiny(string oid)
		{
			if (!mCCMapTiny.ContainsKey(oid))
				mCCMapTiny[oid] = new TinyCostCentre(GetCC(oid));
			return mCCMapTiny[oid];
		}

		/// <summary>The cost centre as "code-description" (ExtractCode reads the code before the dash).</summary>
		private string GetCCCode(string oid)
		{
			if (!mCCCodes.ContainsKey(oid))
				mCCCodes[oid] = string.IsNullOrEmpty(oid) ? "" : GetCC(oid).Code + "-" + GetCC(oid).Description.GetString();
			return mCCCodes[oid];
		}
	}
}
