/*
 * Builds the state that breaks down one amount chosen in the sum list. The constructor registers
 * the variable type texts with the translator under "variabletypes". FillHeadData reads the sum
 * and result currently selected in the controller and shows their cost centres, cost units,
 * formula and totals. CostCode turns an optional oid into a code.
 */
using System;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VFormulaSession
{
	public partial class SumDetailListState
	{
		public SumDetailListState(TVSumDetailListFrame frame, SessionController controller) : base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mVariableType = new VariableTypeEnumStringList();
			GetTranslator().Register(mVariableType, "variabletypes");
		}

		/// <summary>Shows the chosen amount's cost centres/units, formula and totals above the breakdown.</summary>
		private void FillHeadData()
		{
			FormulaSessionSum sum = mController.GetSelectedSumList();
			FormulaSessionResultList result = mController.GetSelectedResultList();
			// An empty ObjectID means no result is chosen, so the formula lookup is skipped; the
			// step is then hidden too, not shown on its own.
			FormulaList formula = result.ObjectID == "" ? null : FormulaList.GetFormulaList(result.OidFormulaList);
			mFrame.FormCostCentreVEdit.Text = CostCode(sum.OidCostCentreOn, true);
			mFrame.FromCostUnitVEdit.Text = CostCode(sum.OidCostUnitOn, false);
			mFrame.ToCostCentreVEdit.Text = CostCode(sum.OidCostCentreDiff, true);
			mFrame.ToCostUnitVEdit.Text = CostCode(sum.OidCostUnitDiff, false);
			mFrame.FormulaVariantVEdit.Text = formula == null ? "" : formula.Code;
			mFrame.FormulaStepVEdit.Text = formula == null ? "" : result.Step.ToString();
			mFrame.DescriptionVEdit.Text = formula == null ? "" : formula.Description;
			mFrame.AmountVNumberField.SetDecimal(sum.Sum);
			mFrame.AmountFixVNumberField.SetDecimal(sum.SumFix);
			mFrame.AmountVarVNumberField.SetDecimal(sum.SumVar);
		}

		/// <summary>The code of a cost centre or unit; empty without one.</summary>
		private static String CostCode(String oid, bool costCentre)
		{
			if (String.IsNullOrEmpty(oid))
				return "";
			// Cost centres are read through CostCentreBase and cost units through TinyCostUnit,
			// and only the code is shown.
			return costCentre ? CostCentreBase.GetCostCentreBase(oid).Code : TinyCostUnit.GetTinyCostUnit(oid, false).Code;
		}
	}
}
