/*
 * Runs and stores a cost-centre allocation. Execute loads the company's cost centres, sums their
 * primary costs for the period, filters the allocation keys, and turns them into flows either by a
 * step ladder or by repeated reciprocal rounds. StoreResults then replaces any earlier results and
 * commits the run, then one sum per involved cost centre, then two entries per flow; this order
 * gives each record the oids it links to. Delete and DeleteResults find results by the run's oid,
 * and the list queries sort by period and code.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost-centre allocation run of a company for one period and costing area: Execute shares the primary
    /// costs of the sending cost centres out to the receiving ones by the relief quantities of the allocation
    /// keys (iteration limit 0: step ladder in code order, senders never receive back; otherwise reciprocal
    /// rounds until no sender's costs change by the limit or more) and stores a sum per cost centre with its
    /// balancing debit/credit entries.
    /// </summary>
    public class CostAllocationSession : StoreRecord, BWBoInterface
    {
        /// <summary>
        /// The upper bound on reciprocal rounds; if the costs have not settled by then, the last
        /// round's totals are used.
        /// </summary>
        private const int MaxIterations = 1000;

        private CostAllocationSessionData mCostAllocationSessionData = new CostAllocationSessionData();
        private string mCreator = "";
        private DateTime mCreationDate = DateTime.MinValue;
        private bool mIsAllocated;
        private CostUnitAllocationStateEnum mState = CostUnitAllocationStateEnum.InPreparation;
        private bool mIsWithBooking;
        private decimal mTotalCosts;
        private decimal mTotalCostsFix;
        private decimal mTotalCostsVar;

        static CostAllocationSession()
        {
            // Registers the text for error 10001 under the CostingAllocationSession category when
            // the type is first used.
            VExceptionMgr.SetText("CostingAllocationSession", 10001, "The document date must lie in the selected period.");
        }

        /// <summary>The company's runs passing the filter, by period and code.</summary>
        public static CostAllocationSessionCallback GetCostAllocationSessionsWithFilter(CostAllocationFilter filter)
        {
            List<CostAllocationSession> result = ObjectStore.GetAll<CostAllocationSession>(filter.Matches);
            // Runs with the same period start are ordered by ordinal code comparison, so
            // upper-case codes sort before lower-case ones.
            result.Sort((a, b) => a.mCostAllocationSessionData.PeriodFrom != b.mCostAllocationSessionData.PeriodFrom
                ? a.mCostAllocationSessionData.PeriodFrom.CompareTo(b.mCostAllocationSessionData.PeriodFrom)
                : string.CompareOrdinal(a.mCostAllocationSessionData.Code, b.mCostAllocationSessionData.Code));
            return new CostAllocationSessionCallback(result);
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>The cost-centre sums of the run, by cost-centre code.</summary>
        public CostAllocationCostCentreSumCallback GetCostAllocationCostCentreSums()
        {
            List<CostAllocationCostCentreSum> sums = ObjectStore.GetAll<CostAllocationCostCentreSum>(s => s.OidSession == mOid);
            // CodeOf loads the cost centre on every comparison.
            sums.Sort((a, b) => string.CompareOrdinal(CodeOf(a.OidCostCentre), CodeOf(b.OidCostCentre)));
            return new CostAllocationCostCentreSumCallback(sums);
        }

        /// <summary>Deletes the run's results and the run itself from the store.</summary>
        public void Delete()
        {
            // The results are deleted first, while the run still has the oid they are found by.
            DeleteResults();
            if (IsStored())
                ObjectStore.Delete(this);
        }

        /// <summary>Makes the run a new, unallocated one again (its next save stores it afresh).</summary>
        public void ClearBo()
        {
            mOid = "";
            mIsAllocated = false;
            mTotalCosts = 0;
            mTotalCostsFix = 0;
            mTotalCostsVar = 0;
        }

        /// <summary>Runs the allocation, stores its sums and entries and commits the run as allocated.</summary>
        public void Execute()
        {
            CostAllocationSessionData data = mCostAllocationSessionData;
            // This code order fixes the order of the senders in the step ladder.
            List<CostCentreBase> ccs = ObjectStore.GetAll<CostCentreBase>(c => c.OidCompany == data.OidCompany);
            ccs.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            Dictionary<string, CostCentreBase> byOid = new Dictionary<string, CostCentreBase>();
            Dictionary<string, decimal[]> primary = new Dictionary<string, decimal[]>();
            foreach (CostCentreBase cc in ccs)
            {
                byOid[cc.ObjectID] = cc;
                primary[cc.ObjectID] = new decimal[2];
            }
            foreach (PrimaryCost cost in PrimaryCost.GetPrimaryCosts(data.OidCompany, data.PeriodFrom, data.PeriodTo, data.CostingAreaType, data.OidPlanVariant))
            {
                // Primary costs on cost centres outside the company are ignored.
                if (primary.ContainsKey(cost.OidCostCentre))
                {
                    primary[cost.OidCostCentre][0] += cost.AmountFix;
                    primary[cost.OidCostCentre][1] += cost.AmountVar;
                }
            }
            // Keeps only keys between two known, distinct cost centres with a positive quantity,
            // which also keeps the quantity sums below from being zero.
            List<CostAllocationKey> keys = CostAllocationKey.GetCostAllocationKeys(data.OidCompany).FindAll(k => byOid.ContainsKey(k.OidCostCentreFrom)
                && byOid.ContainsKey(k.OidCostCentreTo) && k.OidCostCentreFrom != k.OidCostCentreTo && k.Quantity > 0);
            // The senders, in code order, are the centres with at least one remaining key.
            List<CostCentreBase> senders = ccs.FindAll(c => keys.Exists(k => k.OidCostCentreFrom == c.ObjectID));

            // the costs each sender shares out: the step ladder passes on what earlier senders gave; the
            // reciprocal rounds repeat until the senders' costs settle
            List<KeyValuePair<CostAllocationKey, decimal[]>> flows = new List<KeyValuePair<CostAllocationKey, decimal[]>>();
            if (data.IterationBorder == 0)
            {
                Dictionary<string, decimal[]> received = NewAmounts(ccs);
                // Holds the current sender and all earlier ones; keys toward them are skipped, so
                // costs never flow back up the ladder.
                HashSet<string> done = new HashSet<string>();
                foreach (CostCentreBase sender in senders)
                {
                    done.Add(sender.ObjectID);
                    // Example: A, with the first code, has 100 and keys A→B 3 and A→C 1, so it
                    // sends 75 to B and 25 to C. B, with primary 20, then shares 20 + 75 = 95 over
                    // its keys to C only, skipping its key back to A.
                    List<CostAllocationKey> open = keys.FindAll(k => k.OidCostCentreFrom == sender.ObjectID && !done.Contains(k.OidCostCentreTo));
                    decimal[] costs = { primary[sender.ObjectID][0] + received[sender.ObjectID][0], primary[sender.ObjectID][1] + received[sender.ObjectID][1] };
                    foreach (KeyValuePair<CostAllocationKey, decimal[]> flow in Share(open, costs, byOid))
                    {
                        flows.Add(flow);
                        received[flow.Key.OidCostCentreTo][0] += flow.Value[0];
                        received[flow.Key.OidCostCentreTo][1] += flow.Value[1];
                    }
                }
            }
            else
            {
                // Each sender's costs start at its primary costs, and every round recomputes what
                // all senders pass on from these totals.
                Dictionary<string, decimal[]> totals = new Dictionary<string, decimal[]>();
                foreach (CostCentreBase sender in senders)
                    totals[sender.ObjectID] = (decimal[])primary[sender.ObjectID].Clone();
                for (int round = 0; round < MaxIterations; round++)
                {
                    Dictionary<string, decimal[]> received = NewAmounts(ccs);
                    foreach (CostCentreBase sender in senders)
                    {
                        List<CostAllocationKey> own = keys.FindAll(k => k.OidCostCentreFrom == sender.ObjectID);
                        decimal quantity = 0;
                        own.ForEach(k => quantity += k.Quantity);
                        // Shares here are unrounded and include keys back to senders; Receive
                        // already applies the completely-fixed rule.
                        foreach (CostAllocationKey key in own)
                            Receive(received[key.OidCostCentreTo], byOid[key.OidCostCentreTo], totals[sender.ObjectID][0] * key.Quantity / quantity, totals[sender.ObjectID][1] * key.Quantity / quantity);
                    }
                    decimal change = 0;
                    foreach (CostCentreBase sender in senders)
                    {
                        decimal[] next = { primary[sender.ObjectID][0] + received[sender.ObjectID][0], primary[sender.ObjectID][1] + received[sender.ObjectID][1] };
                        // The change is measured on fix plus var for each sender, so a shift
                        // between fixed and variable alone does not count.
                        change = Math.Max(change, Math.Abs(next[0] + next[1] - totals[sender.ObjectID][0] - totals[sender.ObjectID][1]));
                        totals[sender.ObjectID] = next;
                    }
                    // Example with limit 0.01: A has 100 with keys A→B 1 and A→C 1, and B has 0
                    // with keys B→A 1 and B→C 1. The totals for A and B go 100, 50 then 125, 50
                    // then 125, 62.5, the change halving each round, toward about 133.33 and
                    // 66.67.
                    if (change < data.IterationBorder)
                        break;
                }
                foreach (CostCentreBase sender in senders)
                {
                    // The settled totals are rounded to cents before sharing, and the final shares
                    // go over all of the sender's keys, including those to other senders.
                    decimal[] costs = { decimal.Round(totals[sender.ObjectID][0], 2), decimal.Round(totals[sender.ObjectID][1], 2) };
                    flows.AddRange(Share(keys.FindAll(k => k.OidCostCentreFrom == sender.ObjectID), costs, byOid));
                }
            }
            StoreResults(ccs, primary, flows);
        }

        /// <summary>Shares the costs out by the keys' quantities (2 decimals, the rest on the last key); nothing to share gives no flow.</summary>
        private static List<KeyValuePair<CostAllocationKey, decimal[]>> Share(List<CostAllocationKey> keys, decimal[] costs, Dictionary<string, CostCentreBase> byOid)
        {
            List<KeyValuePair<CostAllocationKey, decimal[]>> result = new List<KeyValuePair<CostAllocationKey, decimal[]>>();
            decimal quantity = 0;
            keys.ForEach(k => quantity += k.Quantity);
            // The rest absorbs the rounding, so the shares always add up to the costs. Example:
            // 100 over three keys of quantity 1 gives 33.33, 33.33 and 33.34.
            decimal[] rest = (decimal[])costs.Clone();
            for (int i = 0; i < keys.Count; i++)
            {
                decimal fix = i == keys.Count - 1 ? rest[0] : decimal.Round(costs[0] * keys[i].Quantity / quantity, 2);
                decimal var = i == keys.Count - 1 ? rest[1] : decimal.Round(costs[1] * keys[i].Quantity / quantity, 2);
                rest[0] -= fix;
                rest[1] -= var;
                decimal[] amounts = new decimal[2];
                // The flow carries the amounts as the receiver takes them, so a completely fixed
                // receiver's flow is all fixed, and the sender's allocated split in StoreResults
                // follows it.
                Receive(amounts, byOid[keys[i].OidCostCentreTo], fix, var);
                // Zero flows are dropped, so their keys add no quantity to the sender's sum.
                if (fix != 0 || var != 0)
                    result.Add(new KeyValuePair<CostAllocationKey, decimal[]>(keys[i], amounts));
            }
            return result;
        }

        /// <summary>Adds costs to a receiver's amounts: a completely fixed cost centre takes them all as fixed.</summary>
        private static void Receive(decimal[] amounts, CostCentreBase receiver, decimal fix, decimal var)
        {
            // Example: fix 30 and var 20 land as fix 50 and var 0.
            if (receiver.Identifier.IsCompletelyFix)
            {
                amounts[0] += fix + var;
                return;
            }
            amounts[0] += fix;
            amounts[1] += var;
        }

        private static Dictionary<string, decimal[]> NewAmounts(List<CostCentreBase> ccs)
        {
            Dictionary<string, decimal[]> result = new Dictionary<string, decimal[]>();
            foreach (CostCentreBase cc in ccs)
                result[cc.ObjectID] = new decimal[2];
            return result;
        }

        /// <summary>Stores a sum per cost centre with costs or flows and a credit and a debit entry per flow.</summary>
        private void StoreResults(List<CostCentreBase> ccs, Dictionary<string, decimal[]> primary, List<KeyValuePair<CostAllocationKey, decimal[]>> flows)
        {
            // Earlier sums and entries of this run are cleared first, so running Execute again
            // replaces the results rather than adding to them.
            DeleteResults();
            Dictionary<string, decimal[]> allocated = NewAmounts(ccs);
            Dictionary<string, decimal[]> received = NewAmounts(ccs);
            Dictionary<string, decimal> quantities = new Dictionary<string, decimal>();
            mTotalCostsFix = 0;
            mTotalCostsVar = 0;
            foreach (KeyValuePair<CostAllocationKey, decimal[]> flow in flows)
            {
                allocated[flow.Key.OidCostCentreFrom][0] += flow.Value[0];
                allocated[flow.Key.OidCostCentreFrom][1] += flow.Value[1];
                received[flow.Key.OidCostCentreTo][0] += flow.Value[0];
                received[flow.Key.OidCostCentreTo][1] += flow.Value[1];
                // Adds up key quantities per sender over the flows actually made; this becomes the
                // sum's QuantitySum for its rates.
                quantities[flow.Key.OidCostCentreFrom] = (quantities.ContainsKey(flow.Key.OidCostCentreFrom) ? quantities[flow.Key.OidCostCentreFrom] : 0) + flow.Key.Quantity;
                mTotalCostsFix += flow.Value[0];
                mTotalCostsVar += flow.Value[1];
            }
            mTotalCosts = mTotalCostsFix + mTotalCostsVar;
            mIsAllocated = true;
            mState = CostUnitAllocationStateEnum.Committed;
            // The run is committed before the sums so that mOid holds the oid they are stored
            // under.
            ObjectStore.Commit(this);

            Dictionary<string, CostAllocationCostCentreSum> sums = new Dictionary<string, CostAllocationCostCentreSum>();
            foreach (CostCentreBase cc in ccs)
            {
                string oid = cc.ObjectID;
                // Skips centres with neither primary costs nor flows; both ends of every flow keep
                // a sum, so the lookups below always find one.
                if (primary[oid][0] == 0 && primary[oid][1] == 0 && !flows.Exists(f => f.Key.OidCostCentreFrom == oid || f.Key.OidCostCentreTo == oid))
                    continue;
                sums[oid] = new CostAllocationCostCentreSum(mOid, oid, allocated[oid], received[oid], primary[oid], cc.QuantityCode, quantities.ContainsKey(oid) ? quantities[oid] : 0);
            }
            ObjectStore.Commit(new List<CostAllocationCostCentreSum>(sums.Values).ToArray());

            List<StoreRecord> entries = new List<StoreRecord>();
            foreach (KeyValuePair<CostAllocationKey, decimal[]> flow in flows)
            {
                CostCentreBase sender = ccs.Find(c => c.ObjectID == flow.Key.OidCostCentreFrom);
                foreach (bool isDebit in new bool[] { false, true })
                {
                    string owner = isDebit ? flow.Key.OidCostCentreTo : flow.Key.OidCostCentreFrom;
                    // The credit goes on the sender's sum and the debit on the receiver's, both
                    // with the sender's secondary cost type and quantity code.
                    entries.Add(new CostAllocationEntry(mOid, sums[owner].GetStoreOid(), sender.OidSecondaryCostType, flow.Key.OidCostCentreFrom, flow.Key.OidCostCentreTo,
                        isDebit, flow.Value[0], flow.Value[1], sender.QuantityCode, flow.Key.Quantity));
                }
            }
            // The entries are committed last, after the sums whose oids they carry.
            ObjectStore.Commit(entries.ToArray());
        }

        /// <summary>Removes the run's sums and entries from the store.</summary>
        private void DeleteResults()
        {
            // A run that was never stored has no results to remove.
            if (!IsStored())
                return;
            List<StoreRecord> results = new List<StoreRecord>();
            results.AddRange(ObjectStore.GetAll<CostAllocationEntry>(e => e.OidSession == mOid).ToArray());
            results.AddRange(ObjectStore.GetAll<CostAllocationCostCentreSum>(s => s.OidSession == mOid).ToArray());
            if (results.Count > 0)
                ObjectStore.Delete(results.ToArray());
        }

        private static string CodeOf(string oidCostCentre)
        {
            CostCentreBase cc = ObjectStore.Get<CostCentreBase>(oidCostCentre);
            // A cost centre no longer in the store sorts as "", ahead of all others.
            return cc == null ? "" : cc.Code;
        }

        public CostAllocationSessionData CostAllocationSessionData { get { return mCostAllocationSessionData; } }
        public string Creator { get { return mCreator; } set { mCreator = value; } }
        public DateTime CreationDate { get { return mCreationDate; } set { mCreationDate = value; } }
        public bool IsAllocated { get { return mIsAllocated; } set { mIsAllocated = value; } }
        public CostUnitAllocationStateEnum State { get { return mState; } set { mState = value; } }
        public bool IsWithBooking { get { return mIsWithBooking; } set { mIsWithBooking = value; } }
        public decimal TotalCosts { get { return mTotalCosts; } set { mTotalCosts = value; } }
        public decimal TotalCostsFix { get { return mTotalCostsFix; } set { mTotalCostsFix = value; } }
        public decimal TotalCostsVar { get { return mTotalCostsVar; } set { mTotalCostsVar = value; } }
    }
}
