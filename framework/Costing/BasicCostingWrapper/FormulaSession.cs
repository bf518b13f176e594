/*
 * Manages a formula session through its lifecycle. CommitNew validates and stores the session with
 * its ordered formula list. Execute clears earlier results, then for each formula in position
 * order computes variable amounts from the period's primary costs. It writes a result list, one
 * sum and its details to ObjectStore, and rolls the totals up into the session. ClearBo undoes an
 * execution, and Delete removes the session and its results. The helpers at the end turn the
 * session's periods, or its year, into a date range.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using CostingStringLists;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing formula session: runs its formulas in order for a costing year, a period range and an area (with
    /// the plan variant for plan) and records, per formula, the amount moved from the sending cost centre/unit to
    /// the receiving one with its breakdown by variable. New sessions are in preparation, stored ones open,
    /// executed ones committed (allocated) until they are closed.
    /// </summary>
    public class FormulaSession : StoreRecord
    {
        private string mOidCompany = "";
        private string mCodeSession = "";
        private string mDescription = "";
        /// <summary>
        /// Set when the object is constructed; the copy constructor overwrites it with the source's
        /// date.
        /// </summary>
        private DateTime mCreationDate = DateTime.Now;
        /// <summary>
        /// CommitNew moves a new session to Open and Execute moves it to Committed. A Closed
        /// session can be neither executed nor deleted, but nothing here sets Closed.
        /// </summary>
        private CostUnitAllocationStateEnum mCostUnitStateEnum = CostUnitAllocationStateEnum.InPreparation;
        private CostRateStatusEnum mState = CostRateStatusEnum.WORKING_VERSION;
        /// <summary>
        /// These totals are summed by Execute and reset to zero by ClearBo.
        /// </summary>
        private decimal mSessionSum;
        private decimal mSessionSumFix;
        private decimal mSessionSumVar;
        private decimal mQuantity;
        private string mReferenceNumber = "";
        private string mNote = "";
        private bool mIsWithBooking;
        private string mOidCostingYear = "";
        private string mOidCostingPeriodFrom = "";
        private string mOidCostingPeriodTo = "";
        private CostingAreaTypeEnum mCostingAreaType = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        private List<FormulaSessionResultOrder> mFormulaSessionResultOrder = new List<FormulaSessionResultOrder>();
        private bool mIsAllocated;
        private string mCreator = "";

        public FormulaSession()
        {
        }

        public FormulaSession(FormulaSession other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCodeSession = other.mCodeSession;
            mDescription = other.mDescription;
            mCreationDate = other.mCreationDate;
            mCostUnitStateEnum = other.mCostUnitStateEnum;
            mState = other.mState;
            mSessionSum = other.mSessionSum;
            mSessionSumFix = other.mSessionSumFix;
            mSessionSumVar = other.mSessionSumVar;
            mQuantity = other.mQuantity;
            mReferenceNumber = other.mReferenceNumber;
            mNote = other.mNote;
            mIsWithBooking = other.mIsWithBooking;
            mOidCostingYear = other.mOidCostingYear;
            mOidCostingPeriodFrom = other.mOidCostingPeriodFrom;
            mOidCostingPeriodTo = other.mOidCostingPeriodTo;
            mCostingAreaType = other.mCostingAreaType;
            mOidPlanVariant = other.mOidPlanVariant;
            // Unlike the FormulaList copy, each order is cloned, so the copy's orders are
            // independent of the source's.
            mFormulaSessionResultOrder = other.mFormulaSessionResultOrder.ConvertAll(o => new FormulaSessionResultOrder(o));
            mIsAllocated = other.mIsAllocated;
            mCreator = other.mCreator;
        }

        public static FormulaSession GetFormulaSessionByOid(string oid)
        {
            return ObjectStore.Get<FormulaSession>(oid);
        }

        /// <summary>The sessions passing the filter, by code.</summary>
        public static FormulaSessionCallback GetFormulaSessions(FormulaSessionFilter filter)
        {
            List<FormulaSession> sessions = ObjectStore.GetAll<FormulaSession>(filter.Matches);
            sessions.Sort((a, b) => string.CompareOrdinal(a.mCodeSession, b.mCodeSession));
            FormulaSessionCallback callback = new FormulaSessionCallback();
            // The callback is filled with the sorted sessions and then Finish is called, in that
            // order.
            callback.AddRange(sessions);
            callback.Finish();
            return callback;
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>
        /// Stores the session; a new one needs a code unique in its company, a costing year and at least one
        /// formula, and is open once stored. Returns whether the save failed.
        /// </summary>
        public bool CommitNew()
        {
            // A failed check throws a VException and nothing is stored.
            if (string.IsNullOrEmpty(mCodeSession))
                throw new VException("Priravio", "The session needs a name.", 0);
            if (string.IsNullOrEmpty(mOidCostingYear))
                throw new VException("Priravio", "The session needs a costing year.", 0);
            if (mFormulaSessionResultOrder.Count == 0)
                throw new VException("Priravio", "The session needs at least one formula.", 0);
            // Codes must be unique within a company. The session's own oid is excluded, so
            // committing an already stored session again does not clash with itself.
            if (ObjectStore.GetAll<FormulaSession>(s => s.mOidCompany == mOidCompany && s.mCodeSession == mCodeSession && s.mOid != mOid).Count > 0)
                throw new VException("Priravio", "A session named " + mCodeSession + " already exists.", 0);
            // Only the first store sets the creator and the Open state; later commits keep both.
            if (IsNew())
            {
                mCreator = Priravio.Instance().GetUserID().c_str();
                mCostUnitStateEnum = CostUnitAllocationStateEnum.Open;
            }
            ObjectStore.Commit(this);
            // The orders are linked to the oid the session has after the first commit, and the
            // second commit saves those links.
            foreach (FormulaSessionResultOrder order in mFormulaSessionResultOrder)
                order.OidFormulaSession = mOid;
            ObjectStore.Commit(this);
            return false;
        }

        /// <summary>Deletes the session with its results.</summary>
        public void Delete()
        {
            if (mCostUnitStateEnum == CostUnitAllocationStateEnum.Closed)
                throw new VException("Priravio", "A closed session can't be deleted.", 0);
            // The dependent results are removed before the session itself.
            ClearBo(this);
            ObjectStore.Delete(this);
        }

        /// <summary>Removes the session's results (its allocation) from the store and clears its totals.</summary>
        public void ClearBo(FormulaSession session)
        {
            string oid = session.mOid;
            // Details are matched through OidFormulaSessionOf; sums and result lists are matched
            // by their session oid field.
            ObjectStore.Delete(ObjectStore.GetAll<FormulaSessionSumDetail>(d => d.OidFormulaSessionOf(oid)).ToArray());
            ObjectStore.Delete(ObjectStore.GetAll<FormulaSessionSum>(s => s.OidFormulaSession == oid).ToArray());
            ObjectStore.Delete(ObjectStore.GetAll<FormulaSessionResultList>(r => r.OidFormulaSession == oid).ToArray());
            // The reset totals and flag are only changed in memory. Execute commits them later,
            // and Delete removes the session anyway.
            session.mSessionSum = session.mSessionSumFix = session.mSessionSumVar = session.mQuantity = 0;
            session.mIsAllocated = false;
        }

        /// <summary>
        /// Runs the formulas in their order over the primary costs of the session's periods and area: each formula
        /// moves the sum of its variables from its sending to its receiving cost centre/unit. Fixed and variable
        /// parts are kept apart only under direct costing. With booking each result gets a document number. The
        /// session is then allocated and committed.
        /// </summary>
        public void Execute()
        {
            if (IsNew())
                throw new VException("Priravio", "Save the session before executing it.", 0);
            if (mCostUnitStateEnum == CostUnitAllocationStateEnum.Closed)
                throw new VException("Priravio", "A closed session can't be executed.", 0);
            // Clearing first means running the session again replaces its results instead of
            // adding to the old totals.
            ClearBo(this);
            CostingYear year = CostingYear.GetCostingYear(mOidCostingYear);
            // Direct costing applies only if the year is found and is marked for direct costing. A
            // missing year is treated as full costing.
            bool direct = year != null && year.IsDirectCosting;
            // The primary costs are read once for the whole range and never updated. Each formula
            // therefore reads the original costs and does not see amounts moved by earlier
            // formulas.
            List<PrimaryCost> costs = PrimaryCost.GetPrimaryCosts(mOidCompany, GetDateFrom(), GetDateTo(), mCostingAreaType, mOidPlanVariant);
            List<FormulaSessionResultOrder> orders = new List<FormulaSessionResultOrder>(mFormulaSessionResultOrder);
            // Sorting a copy by position leaves the session's own list in the order it was given.
            orders.Sort((a, b) => a.PositionInOrderList - b.PositionInOrderList);
            int step = 0;
            foreach (FormulaSessionResultOrder order in orders)
            {
                FormulaList formula = FormulaList.GetFormulaList(order.OidFormulaList);
                // A missing formula is skipped without counting a step, so steps stay consecutive.
                // For example, with three orders where the second formula is missing, the results
                // get steps 1 and 2 and, with booking, document numbers "S-1" and "S-2" for code
                // "S".
                if (formula == null)
                    continue;
                step++;
                FormulaSessionResultList result = new FormulaSessionResultList(mOid, formula.ObjectID, step, mIsWithBooking ? mCodeSession + "-" + step : "");
                // The result is committed first, so it has an oid that the sum can refer to.
                ObjectStore.Commit(result);
                FormulaSessionSum sum = new FormulaSessionSum(mOid, result.ObjectID, formula);
                List<FormulaSessionSumDetail> details = new List<FormulaSessionSumDetail>();
                foreach (FormulaVariable variable in formula.Variables)
                {
                    // A variable that is not a cost type adds its factor itself as a fixed amount.
                    // A cost type variable adds the matching costs times the factor instead.
                    decimal fix = variable.Factor;
                    decimal var = 0;
                    if (variable.Type == VariableTypeEnum.CostType)
                    {
                        fix = 0;
                        foreach (PrimaryCost cost in costs)
                            if (cost.OidCostCentre == formula.OidCostCentreOn && (formula.OidCostUnitOn == "" || cost.OidCostUnit == formula.OidCostUnitOn)
                                && cost.OidCostType == variable.OidCostType)
                            {
                                // Example: factor 0.5 with two matching costs of fix 100 / var 40
                                // and fix 20 / var 0 gives fix 60 and var 20. Without direct
                                // costing, the detail gets the single amount 80.
                                fix += cost.AmountFix * variable.Factor;
                                var += cost.AmountVar * variable.Factor;
                            }
                    }
                    FormulaSessionSumDetail detail = direct ? new FormulaSessionSumDetail(mOid, variable, fix, var, "")
                        : new FormulaSessionSumDetail(mOid, variable, fix + var, "");
                    details.Add(detail);
                    sum.Add(detail);
                }
                // The sum is committed before its details so that they can be linked to its oid.
                ObjectStore.Commit(sum);
                foreach (FormulaSessionSumDetail detail in details)
                    detail.OidSum = sum.ObjectID;
                ObjectStore.Commit(details.ToArray());
                // The result's totals are only known after the sum, so the result is committed a
                // second time.
                result.Add(sum);
                ObjectStore.Commit(result);
                mSessionSum += sum.Sum;
                mSessionSumFix += sum.SumFix;
                mSessionSumVar += sum.SumVar;
                mQuantity += sum.Quantity;
            }
            // Whether or not any formula was found, the session ends up allocated and Committed.
            mIsAllocated = true;
            mCostUnitStateEnum = CostUnitAllocationStateEnum.Committed;
            ObjectStore.Commit(this);
        }

        /// <summary>The first day of the session's first period (of its year without one).</summary>
        public DateTime GetDateFrom()
        {
            // Without a from-period the range starts at the year's start. If the year is missing
            // too, it starts at DateTime.MinValue.
            if (!string.IsNullOrEmpty(mOidCostingPeriodFrom))
                return GetPeriodStart(mOidCostingPeriodFrom);
            CostingYear year = CostingYear.GetCostingYear(mOidCostingYear);
            return year == null ? DateTime.MinValue : year.StartDate;
        }

        /// <summary>The last day of the session's last period (of its year without one).</summary>
        public DateTime GetDateTo()
        {
            // Without a to-period the range ends at the year's end. If the year is missing too, it
            // ends at DateTime.MaxValue.
            if (!string.IsNullOrEmpty(mOidCostingPeriodTo))
                return GetPeriodEnd(mOidCostingPeriodTo);
            CostingYear year = CostingYear.GetCostingYear(mOidCostingYear);
            return year == null ? DateTime.MaxValue : year.EndDate;
        }

        internal static DateTime GetPeriodStart(string oidPeriod)
        {
            CostingPeriod period = GetPeriod(oidPeriod);
            return period == null ? DateTime.MinValue : period.StartDate;
        }

        internal static DateTime GetPeriodEnd(string oidPeriod)
        {
            CostingPeriod period = GetPeriod(oidPeriod);
            return period == null ? DateTime.MaxValue : period.EndDate;
        }

        /// <summary>The period of an oid "year oid/number".</summary>
        private static CostingPeriod GetPeriod(string oidPeriod)
        {
            // The year oid is the text before the last slash, so "Y7/3" gives year "Y7". An oid
            // without a slash yields no period, and the callers then fall back to MinValue or
            // MaxValue.
            int slash = oidPeriod.LastIndexOf('/');
            CostingYear year = slash < 0 ? null : CostingYear.GetCostingYear(oidPeriod.Substring(0, slash));
            if (year == null)
                return null;
            // The period list is disposed of as soon as the lookup returns.
            using (CostingYearPeriodStringList periods = new CostingYearPeriodStringList(year, false, true))
                return periods.GetObjectByOid(oidPeriod);
        }

        public string ObjectID { get { return mOid; } }
        /// <summary>
        /// The string setters turn null into "", so these fields are never null when set through
        /// the properties.
        /// </summary>
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value ?? ""; } }
        public string CodeSession { get { return mCodeSession; } set { mCodeSession = value ?? ""; } }
        public string Description { get { return mDescription; } set { mDescription = value ?? ""; } }
        public DateTime CreationDate { get { return mCreationDate; } set { mCreationDate = value; } }
        public CostUnitAllocationStateEnum CostUnitStateEnum { get { return mCostUnitStateEnum; } set { mCostUnitStateEnum = value; } }
        public CostRateStatusEnum State { get { return mState; } set { mState = value; } }
        public decimal SessionSum { get { return mSessionSum; } set { mSessionSum = value; } }
        public decimal SessionSumFix { get { return mSessionSumFix; } set { mSessionSumFix = value; } }
        public decimal SessionSumVar { get { return mSessionSumVar; } set { mSessionSumVar = value; } }
        public decimal Quantity { get { return mQuantity; } set { mQuantity = value; } }
        public string ReferenceNumber { get { return mReferenceNumber; } set { mReferenceNumber = value ?? ""; } }
        public string Note { get { return mNote; } set { mNote = value ?? ""; } }
        public bool IsWithBooking { get { return mIsWithBooking; } set { mIsWithBooking = value; } }
        public string OidCostingYear { get { return mOidCostingYear; } set { mOidCostingYear = value ?? ""; } }
        public string OidCostingPeriodFrom { get { return mOidCostingPeriodFrom; } set { mOidCostingPeriodFrom = value ?? ""; } }
        public string OidCostingPeriodTo { get { return mOidCostingPeriodTo; } set { mOidCostingPeriodTo = value ?? ""; } }
        public CostingAreaTypeEnum CostingAreaType { get { return mCostingAreaType; } set { mCostingAreaType = value; } }
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value ?? ""; } }
        /// <summary>
        /// Setting null gives an empty order list, which CommitNew then rejects.
        /// </summary>
        public List<FormulaSessionResultOrder> FormulaSessionResultOrder { get { return mFormulaSessionResultOrder; } set { mFormulaSessionResultOrder = value ?? new List<FormulaSessionResultOrder>(); } }
        public bool IsAllocated { get { return mIsAllocated; } set { mIsAllocated = value; } }
        public string Creator { get { return mCreator; } set { mCreator = value ?? ""; } }
    }
}
