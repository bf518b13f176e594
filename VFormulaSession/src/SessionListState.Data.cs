/*
 * Builds the session list state and fills its grid, one row per formula session matching the
 * filter. The constructor stores the frame and controller, creates the message, area type and
 * state string lists, and registers each with the translator under its own key. It copies the area
 * and state texts into the filter combo boxes, selects their first entries, and then fills the
 * year, plan variant and period combo boxes. GetCallback queries sessions through GetFilter, or
 * returns an already finished empty callback when no years were loaded. FillData writes the
 * current row from the selected session.
 */
using System;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VFormulaSession
{
	public partial class SessionListState
	{
		public SessionListState(TVSessionListFrame frame, SessionController controller) : base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			// These texts are registered under "messages" so the translator can replace them.
			mMessage = new TTntStringList(new string[] {
				"Execute the selected sessions?", "Executing session...", "Close the selected booked sessions?", "Closing session...",
				"Remove the allocation of the selected session and execute it again?", "Delete the selected sessions?",
				"", "Select the session to use as template first." });
			GetTranslator().Register(mMessage, "messages");
			mAreaTypes = new AreaTypeStringList(true);
			GetTranslator().Register(mAreaTypes, "areatypes");
			mStateStringList = new CostUnitAllocationStateStringList();
			GetTranslator().Register(mStateStringList, "states");
			// The combo box items are copies of the registered strings, and index 0 is selected so
			// the filter starts at the first entry.
			mFrame.AreasComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.AreasComboBox.SelectedIndex = 0;
			mFrame.StateVComboBox.Items.AddRange(mStateStringList.Strings.ToArray());
			mFrame.StateVComboBox.SelectedIndex = 0;
			LoadYears();
			FillPlanVariants();
			FillFromPeriodsComboBox();
			FillToPeriodsComboBox();
		}

		public override FormulaSessionCallback GetCallback()
		{
			// a company without a costing year has no sessions: the list shows empty
			if (mFromYears.Count == 0)
			{
				// Finish on a fresh callback marks it complete with no rows, so no query runs.
				FormulaSessionCallback none = new FormulaSessionCallback();
				none.Finish();
				return none;
			}
			return FormulaSession.GetFormulaSessions(GetFilter());
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			using (new Guard(mDocumentController))
			{
				FormulaSession bo = GetSelected();
				CostingYear year = CostingYear.GetCostingYear(bo.OidCostingYear);
				PlanVariant plan = bo.OidPlanVariant == "" ? null : PlanVariant.GetPlanVariant(bo.OidPlanVariant);
				// Counts the session's stored results with one query per filled row.
				int results = FormulaSessionResultList.GetFormulaSessionResultLists(bo.ObjectID).Count;
				mGrid.SetCellValue(0, mPos, bo.CodeSession);
				mGrid.SetCellValue(1, mPos, year == null ? "" : year.Code);
				// Columns 2 and 3 hold the month/year text, while columns 4 and 5 hold the same
				// dates as values.
				mGrid.SetCellValue(2, mPos, bo.GetDateFrom().ToString("MM/yyyy"));
				mGrid.SetCellValue(3, mPos, bo.GetDateTo().ToString("MM/yyyy"));
				mGrid.SetCellValue(4, mPos, bo.GetDateFrom());
				mGrid.SetCellValue(5, mPos, bo.GetDateTo());
				mGrid.SetCellValue(6, mPos, mAreaTypes.GetString(bo.CostingAreaType));
				mGrid.SetCellValue(7, mPos, plan == null ? "" : plan.Code);
				mGrid.SetCellValue(8, mPos, bo.Creator);
				mGrid.SetCellValue(9, mPos, bo.IsAllocated);
				mGrid.SetCellValue(10, mPos, mStateStringList.GetString(bo.CostUnitStateEnum));
				mGrid.SetCellValue(11, mPos, bo.Description);
				mGrid.SetCellValue(12, mPos, bo.SessionSum);
				mGrid.SetCellValue(13, mPos, bo.SessionSumFix);
				mGrid.SetCellValue(14, mPos, bo.SessionSumVar);
				mGrid.SetCellValue(15, mPos, bo.Quantity);
				mGrid.SetCellValue(16, mPos, bo.State.ToString());
				mGrid.SetCellValue(17, mPos, bo.Note);
				// Column 18 counts the result lists stored for the session, column 19 the entries
				// in its FormulaSessionResultOrder.
				mGrid.SetCellValue(18, mPos, results.ToString());
				mGrid.SetCellValue(19, mPos, bo.FormulaSessionResultOrder.Count.ToString());
			}
		}
	}
}
