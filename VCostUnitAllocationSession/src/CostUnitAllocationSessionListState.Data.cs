/*
 * Builds the list view of cost-unit allocation runs and the actions that work on the whole list.
 * The constructor wires up the string lists, the messages and the combo items. GetCallback
 * supplies the filtered query, and FillData writes one run into the grid row at mPos.
 * SetRemoteFilter lets another view narrow the list to a single run, passes the step and entry on
 * to the controller, and then reloads. CopySelection turns the selected run into new committed
 * runs, one for each matching period and allocation list, and reloads afterwards so the copies
 * appear.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VCostUnitAllocationSession
{
    /// <summary>
    /// The list state's construction, its query and rows, the remote filter and the copy of a run to other
    /// periods and allocation lists.
    /// </summary>
    public partial class CostUnitAllocationSessionListState
    {
        public CostUnitAllocationSessionListState(TVCostUnitAllocationSessionListFrame frame, CostUnitAllocationSessionController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            // The area and state string lists fill the combo boxes below and also provide the cell
            // texts in FillData, so the combos and the grid show the same entries in the same
            // order.
            mAreaTypes = new AreaTypeStringList(true);
            GetTranslator().Register(mAreaTypes, "areatypesstringlist");
            mStateStringList = new CostUnitAllocationStateStringList();
            GetTranslator().Register(mStateStringList, "cuastatestringlist");
            mErrorTextEnum = new ErrorTextStringList();
            mStateHelper = new VStateHelper();
            mCostingYearPeriodList = new Dictionary<string, CostingYearPeriodStringList>();
            mMsg = new TTntStringList();
            // The numbers in the trailing comments are the indexes used to pick a message, so the
            // empty entries only hold their slots. A new message has to be appended at index 8 or
            // later so that the existing indexes stay valid.
            mMsg.Add("");                                   // Msg[0]
            mMsg.Add("");                                   // Msg[1]
            mMsg.Add("Post the selected sessions again ?"); // Msg[2]
            mMsg.Add("Close the selected sessions ?");      // Msg[3]
            mMsg.Add("Delete the selected sessions ?");     // Msg[4]
            mMsg.Add("");                                   // Msg[5]
            mMsg.Add("Post the selected sessions ?");       // Msg[6]
            mMsg.Add("Not every session could be deleted."); // Msg[7]
            GetTranslator().Register(mMsg, "cuaslistmessagestringlist");
            mFrame.CostAreaVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
            mFrame.StateVComboBox.Items.AddRange(mStateStringList.Strings.ToArray());
            SetPrintHelper(new VPrintHelper(this, mDocumentController));
        }

        public override CostUnitAllocationSessionCallback GetCallback()
        {
            // Decimal places are set up before the query is built. The session list comes from
            // GetCostUnitAllocationSessionsWithFilter and uses whatever GetFilter returns at the
            // moment of the call.
            SetupDecimalPlaces(null);
            return CostUnitAllocationSession.GetCostUnitAllocationSessionsWithFilter(GetFilter());
        }

        public override void FillData()
        {
            // A row is written only for a valid position, and the Guard on the document controller
            // spans all the cell writes of that row.
            if (!IsValid())
                return;
            using (new Guard(mDocumentController))
            {
                CostUnitAllocationSession aBo = GetSelected();
                CostUnitAllocationSessionData aData = aBo.CostUnitAllocationSessionDataObject;
                CostingYear aYear = ObjectStore.Get<CostingYear>(aData.OidCostingYear);
                mGrid.SetCellValue(0, mPos, aData.Code);
                mGrid.SetCellValue(1, mPos, aData.ListCode);
                // If the costing year is missing, column 2 is left empty instead of failing.
                mGrid.SetCellValue(2, mPos, aYear == null ? "" : aYear.Code);
                mGrid.SetCellValue(3, mPos, aData.PeriodFrom.ToShortDateString());
                mGrid.SetCellValue(4, mPos, aData.PeriodTo.ToShortDateString());
                mGrid.SetCellValue(5, mPos, aData.TransactionDate.ToShortDateString());
                mGrid.SetCellValue(6, mPos, aBo.TotalCosts);
                mGrid.SetCellValue(7, mPos, aBo.TotalFix);
                mGrid.SetCellValue(8, mPos, aBo.TotalProp);
                mGrid.SetCellValue(9, mPos, mAreaTypes.GetString(aData.CostingAreaType));
                // The plan variant is looked up only for a non-empty id, so a run without a
                // variant skips the store call and shows an empty column 10.
                PlanVariant aVariant = aData.OidPlanVariant.Length == 0 ? null : ObjectStore.Get<PlanVariant>(aData.OidPlanVariant);
                mGrid.SetCellValue(10, mPos, aVariant == null ? "" : aVariant.Code);
                mGrid.SetCellValue(11, mPos, aBo.Creator);
                // An allocated run shows "X"; any other run shows an empty cell.
                mGrid.SetCellValue(12, mPos, aBo.Allocated ? "X" : "");
                mGrid.SetCellValue(13, mPos, mStateStringList.GetString(aBo.State));
                mGrid.SetCellValue(14, mPos, aData.Description);
            }
        }

        /// <summary>
        /// Filter set by another view (DoCommand): parameter 2 is the run's code, 3 its allocation list, 4 and 5
        /// the step and entry the sums page selects. The list is reloaded and opens that run's sums.
        /// </summary>
        public void SetRemoteFilter(string iSelectFilter, string iManualFilter, string iFilter1, string iFilter2, string iFilter3, string iFilter4, string iFilter5, string iFilter6)
        {
            // Only the first four filter parameters are used; the select filter, manual filter and
            // parameters 5 and 6 are ignored.
            mName = iFilter1;
            mVariant = iFilter2;
            mStep = iFilter3;
            mStepdown = iFilter4;
            mController.mStep = iFilter3;
            mController.mStepdown = iFilter4;
            // The from-name and to-name both get the same code, so the name range covers exactly
            // that one code. Setting the state index to 0 resets the state filter to its first
            // entry.
            mFrame.NameFromVEdit.Text = iFilter1;
            mFrame.NameToVEdit.Text = iFilter1;
            mFrame.StateVComboBox.SelectedIndex = 0;
            // The flag is set before Reload, so the reload already runs with it in place.
            mIsRemoteControl = true;
            Reload();
        }

        /// <summary>
        /// Copies the selected run to every period from the dialog's from-period (source year) to its to-period
        /// (target year), once per chosen allocation list in the chosen order; with "book" each copy is executed.
        /// </summary>
        public void CopySelection()
        {
            // The template data is read once. Each copy starts from a new data object built from
            // it, then overrides the list, year, dates and plan variant.
            CostUnitAllocationSessionData aTemplate = GetSelected().CostUnitAllocationSessionDataObject;
            CostingPeriod aFrom = mCUASCopyDialog.GetPeriodFrom();
            CostingPeriod aTo = mCUASCopyDialog.GetPeriodTo();
            if (aFrom == null || aTo == null)
                return;
            string aCompany = mController.GetCurrentCompany().ObjectID;
            using (new VWaitCursor())
            {
                // Example: years 3 to 4, a from-period of April in year 3, a to-period of March in
                // year 4, monthly periods and two lists. Nine periods of year 3 and three of year
                // 4 pass the date test, giving 12 × 2 = 24 new runs.
                for (int aYearIndex = mCUASCopyDialog.GetYear(); aYearIndex <= mCUASCopyDialog.GetYearTo(); aYearIndex++)
                {
                    // A copy of the counter is passed by ref, so GetObject cannot move the loop
                    // variable.
                    int aIndex = aYearIndex;
                    CostingYear aYear = mFromYears.GetObject(ref aIndex);
                    CostingYearPeriodStringList aPeriods = GetCostingYearPeriods(aYear);
                    for (int aPeriodIndex = 0; aPeriodIndex < aPeriods.Count; aPeriodIndex++)
                    {
                        int aPos = aPeriodIndex;
                        CostingPeriod aPeriod = aPeriods.GetObject(ref aPos);
                        // A period is kept only if it lies wholly between aFrom's start and aTo's
                        // end. The test compares dates, not indexes, so it holds across year
                        // boundaries.
                        if (aPeriod.StartDate < aFrom.StartDate || aPeriod.EndDate > aTo.EndDate)
                            continue;
                        foreach (CostUnitAllocationList aList in mCUASCopyDialog.GetVarLadder())
                        {
                            CostUnitAllocationSession aCopy = new CostUnitAllocationSession();
                            CostUnitAllocationSessionData aData = new CostUnitAllocationSessionData(aTemplate);
                            aData.ListCode = aList.Code;
                            aData.OidCostingYear = aYear.ObjectID;
                            aData.PeriodFrom = aPeriod.StartDate;
                            aData.PeriodTo = aPeriod.EndDate;
                            aData.TransactionDate = aPeriod.EndDate;
                            // For plan runs, the variant is matched in the target year by its
                            // "code description" text. If nothing matches, the copy gets an empty
                            // variant id.
                            if (aData.CostingAreaType == CostingAreaTypeEnum.Plan)
                            {
                                string aPlanText = mCUASCopyDialog.GetPlanVariant();
                                PlanVariant aVariant = PlanVariant.GetPlanVariants(aCompany, aYear.ObjectID).Find(v => v.Code + " " + v.Description == aPlanText);
                                aData.OidPlanVariant = aVariant == null ? "" : aVariant.ObjectID;
                            }
                            aCopy.CostUnitAllocationSessionDataObject = aData;
                            aCopy.Creator = Priravio.Instance().GetUserID().ToString();
                            aCopy.CreationDate = DateTime.Now;
                            // Commit comes before CreateSums and Execute, so the sums and any
                            // booking belong to a stored run.
                            aCopy.Commit();
                            aCopy.CreateSums();
                            if (mCUASCopyDialog.IsBooking_VCheckBox.Checked)
                                aCopy.Execute();
                        }
                    }
                }
            }
            // Reload runs once after all the copies are made, not once per copy.
            Reload();
        }
    }
}
