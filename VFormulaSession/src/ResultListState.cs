/*
 * Fills a read-only grid with the results of the session selected in the controller, one row per
 * result, and hands a clicked row back to the controller as the selected result. Initialize binds
 * the grid to this state, loads the rows that GetCallback supplies and then refreshes the
 * document's actions. The base class then runs FillData once per row, with mPos as the row index
 * and GetSelected as that row's result. The controller's selected session is read on every call,
 * so each row shares its session columns. DoDelBos empties the grid and resets the position, and
 * Dispose detaches the frame and releases the string lists.
 */
using System;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VFormulaSession
{
    /// <summary>
    /// List state for the results of the session shown in the detail, one row per executed formula; clicking a
    /// row makes it the result whose amounts the sum list shows.
    /// </summary>
    public class ResultListState : NewCallbackListState<FormulaSessionResultList, FormulaSessionResultListCallback, EmptyData>
    {
        public static String STATE_ID = "ResultListState";

        private TVResultListFrame mFrame;
        private SessionController mController;
        /// <summary>
        /// Turns the session's CostingAreaType into display text for column 5.
        /// </summary>
        private AreaTypeStringList mAreaTypes;
        /// <summary>
        /// Turns the session's CostUnitStateEnum into display text for column 13.
        /// </summary>
        private CostUnitAllocationStateStringList mStateStringList;

        /// <summary>
        /// The base state works on the frame's result grid, and both string lists created here are
        /// released in Dispose.
        /// </summary>
        public ResultListState(TVResultListFrame frame, SessionController controller) : base(frame.GridResult, controller)
        {
            mFrame = frame;
            mController = controller;
            mAreaTypes = new AreaTypeStringList(false);
            mStateStringList = new CostUnitAllocationStateStringList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches this state from the frame before its string lists are released.
                mFrame.SetState(null);
                mAreaTypes.Dispose();
                mStateStringList.Dispose();
            }
            base.Dispose(disposing);
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        public override void Initialize()
        {
            // Binds the grid to this state first, then loads the rows, and then lets the document
            // controller refresh its actions.
            mGrid.SetState(this);
            base.Load();
            mDocumentController.UpdateActions();
        }

        public override FormulaSessionResultListCallback GetCallback()
        {
            FormulaSession session = mController.GetSelectedSession();
            // An unsaved session returns null instead of querying results by its ObjectID.
            return session.IsNew() ? null : FormulaSessionResultList.GetFormulaSessionResultLists(session.ObjectID);
        }

        public override void FillData()
        {
            if (!IsValid())
                return;
            // All cell writes for the row run inside a Guard on the document controller, which
            // ends when the using block disposes it.
            using (new Guard(mDocumentController))
            {
                FormulaSessionResultList bo = GetSelected();
                // The session comes from the controller, not the row, so columns 3 to 6, 13 and 14
                // repeat the same values on every row; only the formula, step, date, document
                // number, totals, quantity and sum count differ per result.
                FormulaSession session = mController.GetSelectedSession();
                FormulaList formula = FormulaList.GetFormulaList(bo.OidFormulaList);
                CostingYear year = CostingYear.GetCostingYear(session.OidCostingYear);
                // The plan variant is optional: a null or empty oid skips the lookup and leaves
                // column 6 empty.
                PlanVariant plan = string.IsNullOrEmpty(session.OidPlanVariant) ? null : PlanVariant.GetPlanVariant(session.OidPlanVariant);
                mGrid.SetCellValue(0, mPos, formula == null ? "" : formula.Code);
                mGrid.SetCellValue(1, mPos, bo.Step.ToString());
                mGrid.SetCellValue(2, mPos, formula == null ? "" : formula.Description);
                mGrid.SetCellValue(3, mPos, year == null ? "" : year.Code);
                // Shows the session period as month/year of its start and end joined by " - ".
                mGrid.SetCellValue(4, mPos, session.GetDateFrom().ToString("MM/yyyy") + " - " + session.GetDateTo().ToString("MM/yyyy"));
                mGrid.SetCellValue(5, mPos, mAreaTypes.GetString(session.CostingAreaType));
                mGrid.SetCellValue(6, mPos, plan == null ? "" : plan.Code);
                mGrid.SetCellValue(7, mPos, bo.Date.ToShortDateString());
                mGrid.SetCellValue(8, mPos, bo.DocumentNumber);
                mGrid.SetCellValue(9, mPos, bo.Total);
                mGrid.SetCellValue(10, mPos, bo.TotalFix);
                mGrid.SetCellValue(11, mPos, bo.TotalVar);
                mGrid.SetCellValue(12, mPos, bo.Quantity);
                mGrid.SetCellValue(13, mPos, mStateStringList.GetString(session.CostUnitStateEnum));
                mGrid.SetCellValue(14, mPos, session.Note);
                mGrid.SetCellValue(15, mPos, bo.NumberOfSums.ToString());
            }
        }

        /// <summary>The clicked result becomes the one whose amounts the sum list shows.</summary>
        public void Click()
        {
            // Without a valid current row nothing is passed on, so the sum list keeps its previous
            // result.
            if (IsValid())
                mController.SetSelectedResultList(GetSelected());
        }

        /// <summary>Drops the loaded results (the detail is left for another session).</summary>
        public void DoDelBos()
        {
            // mBos may still be null if nothing was ever loaded; mPos of -1 marks that no row is
            // current.
            if (mBos != null)
                mBos.Clear();
            mPos = -1;
            mGrid.Empty();
        }

        public bool HasData()
        {
            return mBos != null && mBos.Count > 0;
        }

        public override String GetId()
        {
            return STATE_ID;
        }

        public override void UpdateActions()
        {
            // All three actions stay disabled whatever is selected, and no cell is editable, so
            // results can only be viewed here.
            mFrame.NewAction.Enabled = false;
            mFrame.DeleteAction.Enabled = false;
            mFrame.DetailAction.Enabled = false;
        }

        public override Boolean GridIsCellEditable(Int32 col, Int32 row)
        {
            return false;
        }
    }
}
