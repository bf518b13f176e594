using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost-unit allocation run by step ladder: its header (<see cref="CostUnitAllocationSessionData"/>), state
    /// and results. Creating it builds one sum per step of its allocation list; executing it moves, step by step,
    /// the costs of each sender (its primary costs plus what it received in earlier steps) to the receivers in
    /// proportion to their quantities and records the credit and debit entries.
    /// </summary>
    public class CostUnitAllocationSession : StoreRecord
    {
        private CostUnitAllocationSessionData mData = new CostUnitAllocationSessionData();
        private bool mAllocated;
        private CostUnitAllocationStateEnum mState = CostUnitAllocationStateEnum.Open;
        private string mCreator = "";
        private DateTime mCreationDate = DateTime.Now;
        private decimal mTotalFix;
        private decimal mTotalProp;
        [NonSerialized]
        private bool mCreateCallback;

        public CostUnitAllocationSession()
        {
        }

        public CostUnitAllocationSession(CostUnitAllocationSession other)
        {
            mOid = other.mOid;
            mData = new CostUnitAllocationSessionData(other.mData);
            mAllocated = other.mAllocated;
            mState = other.mState;
            mCreator = other.mCreator;
            mCreationDate = other.mCreationDate;
            mTotalFix = other.mTotalFix;
            mTotalProp = other.mTotalProp;
            mCreateCallback = other.mCreateCallback;
        }

        /// <summary>The company's runs passing the filter, by code and list code.</summary>
        public static CostUnitAllocationSessionCallback GetCostUnitAllocationSessionsWithFilter(CostUnitAllocationFilter filter)
        {
            List<CostUnitAllocationSession> sessions = ObjectStore.GetAll<CostUnitAllocationSession>(filter.Matches);
            sessions.Sort((a, b) => a.mData.Code != b.mData.Code ? string.CompareOrdinal(a.mData.Code, b.mData.Code) : string.CompareOrdinal(a.mData.ListCode, b.mData.ListCode));
            CostUnitAllocationSessionCallback result = new CostUnitAllocationSessionCallback();
            result.AddRange(sessions);
            result.Finish();
            return result;
        }

        /// <summary>The job that builds the steps of a newly stored run (one report row per step).</summary>
        public static VPrintCallback GetCreateCostUnitAllocationSessionViaCallback(CostUnitAllocationSession session)
        {
            return new RunCallback(session, "CostUnitAllocationCreate", s => s.CreateSums());
        }

        /// <summary>The job that executes the run (one report row per step).</summary>
        public static VPrintCallback ExecuteCostUnitAllocationViaCallback(CostUnitAllocationSession session)
        {
            return new RunCallback(session, "CostUnitAllocationExecute", s => s.Execute());
        }

        /// <summary>The job that deletes the run with its results.</summary>
        public static VPrintCallback DeleteCostUnitAllocationViaCallback(CostUnitAllocationSession session)
        {
            return new RunCallback(session, "CostUnitAllocationDelete", s => s.Delete());
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>
        /// Stores the run. A new run must name an allocation list of its company; once stored it asks for the
        /// creation of its steps (<see cref="CreateCallback"/>). A closed run can no longer be changed.
        /// </summary>
        public void Commit()
        {
            bool isNew = IsNew();
            if (isNew && CostUnitAllocationList.GetCUAllocationList(mData.OidCompany, mData.ListCode) == null)
                throw new VException("Allocation list '" + mData.ListCode + "' not found");
            if (!isNew)
            {
                CostUnitAllocationSession stored = ObjectStore.Get<CostUnitAllocationSession>(mOid);
                if (stored != null && stored.mState == CostUnitAllocationStateEnum.Closed)
                    throw new VException("The allocation run " + mData.Code + " is closed");
            }
            ObjectStore.Commit(this);
            if (isNew)
                mCreateCallback = true;
        }

        /// <summary>Builds one (empty) sum per step of the run's allocation list, unless it has them.</summary>
        public List<CostUnitAllocationSum> CreateSums()
        {
            List<CostUnitAllocationSum> sums = CostUnitAllocationSum.GetSums(mOid);
            if (sums.Count != 0)
                return sums;
            CostUnitAllocationList list = CostUnitAllocationList.GetCUAllocationList(mData.OidCompany, mData.ListCode);
            if (list == null)
                throw new VException("Allocation list '" + mData.ListCode + "' not found");
            foreach (CostUnitAllocationStep step in list.Steps)
                sums.Add(new CostUnitAllocationSum(mOid, step));
            sums.Sort((a, b) => a.Step != b.Step ? a.Step.CompareTo(b.Step) : a.Stepdown.CompareTo(b.Stepdown));
            ObjectStore.Commit(sums.ConvertAll(s => (StoreRecord)s).ToArray());
            return sums;
        }

        /// <summary>
        /// Executes the run: each step in ladder order moves the sender's costs of the run's period and area
        /// (primary costs plus what it received in earlier steps; only the proportional part when the step says
        /// so) to the receivers by their quantity share (the rounding rest goes to the last receiver). Writes the
        /// sender's credit and the receivers' debits, marks the run allocated and committed.
        /// </summary>
        public List<CostUnitAllocationSum> Execute()
        {
            if (IsNew())
                throw new VException("Save the allocation run before executing it");
            if (mState == CostUnitAllocationStateEnum.Closed)
                throw new VException("The allocation run " + mData.Code + " is closed");
            CostUnitAllocationList list = CostUnitAllocationList.GetCUAllocationList(mData.OidCompany, mData.ListCode);
            if (list == null)
                throw new VException("Allocation list '" + mData.ListCode + "' not found");
            ObjectStore.Delete(ObjectStore.GetAll<CostUnitAllocationEntry>(e => e.OidSession == mOid).ConvertAll(e => (StoreRecord)e).ToArray());
            List<CostUnitAllocationSum> sums = CreateSums();
            Dictionary<string, decimal[]> balance = new Dictionary<string, decimal[]>();
            foreach (PrimaryCost cost in PrimaryCost.GetPrimaryCosts(mData.OidCompany, mData.PeriodFrom, mData.PeriodTo, mData.CostingAreaType, mData.OidPlanVariant))
                Add(balance, Key(cost.OidCostCentre, cost.OidCostUnit), cost.AmountFix, cost.AmountVar);
            Dictionary<string, decimal> received = new Dictionary<string, decimal>();
            List<StoreRecord> entries = new List<StoreRecord>();
            mTotalFix = 0;
            mTotalProp = 0;
            foreach (CostUnitAllocationSum sum in sums)
            {
                CostUnitAllocationStep step = list.Steps.Find(s => s.Step == sum.Step && s.Stepdown == sum.Stepdown);
                string sender = Key(sum.OidCostCentre, sum.OidCostUnit);
                decimal[] amount;
                balance.TryGetValue(sender, out amount);
                decimal fix = amount == null || (step != null && step.OnlyPropCosts) ? 0 : amount[0];
                decimal prop = amount == null ? 0 : amount[1];
                decimal got;
                received.TryGetValue(sender, out got);
                if (fix == 0 && prop == 0)
                {
                    sum.SetResult(0, 0, got, ErrorTextEnum.NoAmount);
                    continue;
                }
                if (step == null || sum.Quantity == 0)
                {
                    sum.SetResult(0, 0, got, ErrorTextEnum.NoQuantity);
                    continue;
                }
                sum.SetResult(fix, prop, got, ErrorTextEnum.NoError);
                entries.Add(new CostUnitAllocationEntry(sum, sum.OidCostCentre, sum.OidCostUnit, false, fix, prop, sum.Quantity));
                Add(balance, sender, -fix, -prop);
                decimal restFix = fix, restProp = prop;
                for (int i = 0; i < step.Receivers.Count; i++)
                {
                    CostUnitAllocationReceiver receiver = step.Receivers[i];
                    bool last = i == step.Receivers.Count - 1;
                    decimal shareFix = last ? restFix : Math.Round(fix * receiver.Quantity / sum.Quantity, 2);
                    decimal shareProp = last ? restProp : Math.Round(prop * receiver.Quantity / sum.Quantity, 2);
                    restFix -= shareFix;
                    restProp -= shareProp;
                    string target = Key(receiver.OidCostCentre, receiver.OidCostUnit);
                    Add(balance, target, shareFix, shareProp);
                    received.TryGetValue(target, out got);
                    received[target] = got + shareFix + shareProp;
                    entries.Add(new CostUnitAllocationEntry(sum, receiver.OidCostCentre, receiver.OidCostUnit, true, shareFix, shareProp, receiver.Quantity));
                }
                mTotalFix += fix;
                mTotalProp += prop;
            }
            mAllocated = true;
            mState = CostUnitAllocationStateEnum.Committed;
            List<StoreRecord> records = new List<StoreRecord>(entries);
            records.AddRange(sums.ConvertAll(s => (StoreRecord)s));
            records.Add(this);
            ObjectStore.Commit(records.ToArray());
            return sums;
        }

        /// <summary>Deletes the run with its sums and entries.</summary>
        public void Delete()
        {
            if (IsNew())
                return;
            List<StoreRecord> records = ObjectStore.GetAll<CostUnitAllocationEntry>(e => e.OidSession == mOid).ConvertAll(e => (StoreRecord)e);
            records.AddRange(CostUnitAllocationSum.GetSums(mOid).ConvertAll(s => (StoreRecord)s));
            records.Add(this);
            ObjectStore.Delete(records.ToArray());
        }

        /// <summary>Makes the object a new, unallocated run again (its data is kept).</summary>
        public void ClearBo()
        {
            mOid = "";
            mAllocated = false;
            mTotalFix = 0;
            mTotalProp = 0;
        }

        /// <summary>The sums of the run, in step order.</summary>
        public CostUnitAllocationSumCallback GetCostUnitAllocationSums()
        {
            CostUnitAllocationSumCallback result = new CostUnitAllocationSumCallback();
            result.AddRange(CostUnitAllocationSum.GetSums(mOid));
            result.Finish();
            return result;
        }

        private static string Key(string oidCostCentre, string oidCostUnit)
        {
            return (oidCostCentre ?? "") + "|" + (oidCostUnit ?? "");
        }

        private static void Add(Dictionary<string, decimal[]> balance, string key, decimal fix, decimal prop)
        {
            decimal[] amount;
            if (!balance.TryGetValue(key, out amount))
                balance[key] = amount = new decimal[2];
            amount[0] += fix;
            amount[1] += prop;
        }

        public string ObjectID { get { return mOid; } }
        public CostUnitAllocationSessionData CostUnitAllocationSessionDataObject { get { return mData; } set { mData = value; } }
        public bool Allocated { get { return mAllocated; } set { mAllocated = value; } }
        public CostUnitAllocationStateEnum State { get { return mState; } set { mState = value; } }
        /// <summary>Set by the first Commit of a new run: its steps are still to be created.</summary>
        public bool CreateCallback { get { return mCreateCallback; } set { mCreateCallback = value; } }
        public string Creator { get { return mCreator; } set { mCreator = value ?? ""; } }
        public DateTime CreationDate { get { return mCreationDate; } set { mCreationDate = value; } }
        public decimal TotalCosts { get { return mTotalFix + mTotalProp; } }
        public decimal TotalFix { get { return mTotalFix; } }
        public decimal TotalProp { get { return mTotalProp; } }

        /// <summary>A job on a run (create, execute, delete) whose report lists the run's steps.</summary>
        private class RunCallback : VPrintCallback
        {
            private CostUnitAllocationSession mSession;
            private Func<CostUnitAllocationSession, List<CostUnitAllocationSum>> mJob;

            public RunCallback(CostUnitAllocationSession session, string name, Func<CostUnitAllocationSession, List<CostUnitAllocationSum>> job)
                : base(name, ReportExportFormatEnum.MENU)
            {
                mSession = session;
                mJob = job;
            }

            public RunCallback(CostUnitAllocationSession session, string name, Action<CostUnitAllocationSession> job)
                : this(session, name, s => { job(s); return new List<CostUnitAllocationSum>(); })
            {
            }

            public override string Run(ReportExportFormatEnum format, string fileName)
            {
                if (IsStopped())
                    return "";
                foreach (CostUnitAllocationSum sum in mJob(mSession))
                    AddRow(sum.Step, sum.Stepdown, sum.AmountTotal, sum.ErrorText);
                return base.Run(format, fileName);
            }
        }
    }
}
