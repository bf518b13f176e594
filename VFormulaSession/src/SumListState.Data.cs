/*
 * Lists the amounts of the result chosen in the result list, one row per sum with its cost
 * centres, cost units, totals and quantity. GetCallback and FillHeadData both read the
 * controller's selected result, so they must run after a result has been set there. FillData fills
 * the current row, turning each cost centre or unit oid into "code-description" text. The sorted
 * lists act as caches for the life of this state, so each oid is looked up only once across all
 * rows and the header.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;
using VarCom10;

namespace VFormulaSession
{
	public partial class SumListState
	{
		public SumListState(TVSumListFrame frame, SessionController controller) : base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			// Caches keyed by oid that hold the display text.
			mCCCodes = new SortedList<String, String>();
			mCTCodes = new SortedList<String, String>();
			mCUCodes = new SortedList<String, String>();
		}

		/// <summary>The amounts of the result chosen in the result list.</summary>
		public override FormulaSessionSumCallback GetCallback()
		{
			FormulaSessionResultList result = mController.GetSelectedResultList();
			// An empty ObjectID means no result is chosen, so null is returned and no sums are
			// queried.
			return result.ObjectID == "" ? null : FormulaSessionSum.GetFormulaSessionSums(result.ObjectID);
		}

		/// <summary>Shows the chosen result's formula, step and totals above the list.</summary>
		private void FillHeadData()
		{
			FormulaSessionResultList result = mController.GetSelectedResultList();
			FormulaList formula = result.ObjectID == "" ? null : FormulaList.GetFormulaList(result.OidFormulaList);
			mFrame.FormulaVariantVEdit.Text = formula == null ? "" : formula.Code;
			mFrame.FormulaStepVEdit.Text = formula == null ? "" : result.Step.ToString();
			mFrame.DescriptionVEdit.Text = formula == null ? "" : formula.Description;
			// The formula's difference cost centre and cost unit go through the same caches as the
			// rows.
			mFrame.CostCentreDiffVEdit.Text = formula == null ? "" : GetCCCode(formula.OidCostCentreDiff);
			mFrame.CostUnitDiffVEdit.Text = formula == null ? "" : GetCUCode(formula.OidCostUnitDiff);
			mFrame.AmountTotalVNumberField.SetDecimal(result.Total);
			mFrame.AmountFixVNumberField.SetDecimal(result.TotalFix);
			mFrame.AmountVarVNumberField.SetDecimal(result.TotalVar);
			mFrame.QuantityTotalVNumberField.SetDecimal(result.Quantity);
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			using (new Guard(mDocumentController))
			{
				FormulaSessionSum bo = GetSelected();
				mGrid.SetCellValue(0, mPos, GetCCCode(bo.OidCostCentreOn));
				mGrid.SetCellValue(1, mPos, GetCUCode(bo.OidCostUnitOn));
				mGrid.SetCellValue(2, mPos, GetCCCode(bo.OidCostCentreDiff));
				mGrid.SetCellValue(3, mPos, GetCUCode(bo.OidCostUnitDiff));
				mGrid.SetCellValue(6, mPos, bo.Sum);
				mGrid.SetCellValue(7, mPos, bo.SumFix);
				mGrid.SetCellValue(8, mPos, bo.SumVar);
				mGrid.SetCellValue(9, mPos, bo.Quantity);
			}
		}

		/// <summary>"code-description" of the cost centre; empty without one.</summary>
		private String GetCCCode(String oid)
		{
			if (String.IsNullOrEmpty(oid))
				return "";
			// The first request for an oid fetches the cost centre and stores e.g. code "100" with
			// description "Sales" as "100-Sales"; later requests read only the cache.
			if (!mCCCodes.ContainsKey(oid))
			{
				CostCentreBase cc = CostCentreBase.GetCostCentreBase(oid);
				mCCCodes.Add(oid, cc.Code + "-" + cc.Description.GetString());
			}
			return mCCCodes[oid];
		}

		/// <summary>"code-description" of the cost unit; empty without one.</summary>
		private String GetCUCode(String oid)
		{
			if (String.IsNullOrEmpty(oid))
				return "";
			// Same caching as GetCCCode, but the cost unit's Description is joined as it is,
			// without GetString.
			if (!mCUCodes.ContainsKey(oid))
			{
				TinyCostUnit cu = TinyCostUnit.GetTinyCostUnit(oid, true);
				mCUCodes.Add(oid, cu.Code + "-" + cu.Description);
			}
			return mCUCodes[oid];
		}
	}
}
