/*
 * Records one amount that a formula session moved, together with its fixed and variable parts and
 * a quantity. The internal constructor copies the sending and receiving cost centre and unit oids
 * from a FormulaList and leaves all totals at zero. Add then accumulates FormulaSessionSumDetail
 * parts into those totals, so each total is the sum of the details added so far.
 * GetFormulaSessionSums reads every stored sum of one result list into a callback.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// An amount that one formula of a session moved from its sending cost centre/unit (On) to its receiving one
    /// (Diff), with its fixed and variable parts.
    /// </summary>
    public class FormulaSessionSum : StoreRecord
    {
        private string mOidFormulaSession = "";
        private string mOidResultList = "";
        private string mOidCostCentreOn = "";
        private string mOidCostUnitOn = "";
        private string mOidCostCentreDiff = "";
        private string mOidCostUnitDiff = "";
        /// <summary>
        /// These four totals change only through Add, which keeps them in step with the details
        /// added.
        /// </summary>
        private decimal mSum;
        private decimal mSumFix;
        private decimal mSumVar;
        private decimal mQuantity;

        public FormulaSessionSum()
        {
        }

        /// <summary>
        /// Copies every field, including the store oid mOid, so the copy reports the same ObjectID
        /// as the original.
        /// </summary>
        public FormulaSessionSum(FormulaSessionSum other)
        {
            mOid = other.mOid;
            mOidFormulaSession = other.mOidFormulaSession;
            mOidResultList = other.mOidResultList;
            mOidCostCentreOn = other.mOidCostCentreOn;
            mOidCostUnitOn = other.mOidCostUnitOn;
            mOidCostCentreDiff = other.mOidCostCentreDiff;
            mOidCostUnitDiff = other.mOidCostUnitDiff;
            mSum = other.mSum;
            mSumFix = other.mSumFix;
            mSumVar = other.mSumVar;
            mQuantity = other.mQuantity;
        }

        /// <summary>
        /// The totals start at zero; call Add once per detail to fill them.
        /// </summary>
        internal FormulaSessionSum(string oidSession, string oidResultList, FormulaList formula)
        {
            mOidFormulaSession = oidSession;
            mOidResultList = oidResultList;
            mOidCostCentreOn = formula.OidCostCentreOn;
            mOidCostUnitOn = formula.OidCostUnitOn;
            mOidCostCentreDiff = formula.OidCostCentreDiff;
            mOidCostUnitDiff = formula.OidCostUnitDiff;
        }

        /// <summary>The amounts of one result, in the order they were written.</summary>
        public static FormulaSessionSumCallback GetFormulaSessionSums(string oidResultList)
        {
            FormulaSessionSumCallback callback = new FormulaSessionSumCallback();
            // Selects on the result list oid alone, so the sums of every session written for that
            // result are returned together.
            callback.AddRange(ObjectStore.GetAll<FormulaSessionSum>(s => s.mOidResultList == oidResultList));
            // Finish is called only after the whole range has been added.
            callback.Finish();
            return callback;
        }

        /// <summary>
        /// Adds the detail's parts to the running totals, e.g. details of 100 (60 fix, 40 var) and
        /// 50 (50 fix, 0 var) give Sum 150, SumFix 110 and SumVar 40.
        /// </summary>
        internal void Add(FormulaSessionSumDetail detail)
        {
            mSum += detail.SubSum;
            mSumFix += detail.SubSumFix;
            mSumVar += detail.SubSumVar;
            mQuantity += detail.SubQuantity;
        }

        public string ObjectID { get { return mOid; } }
        public string OidFormulaSession { get { return mOidFormulaSession; } }
        public string OidCostCentreOn { get { return mOidCostCentreOn; } }
        public string OidCostUnitOn { get { return mOidCostUnitOn; } }
        public string OidCostCentreDiff { get { return mOidCostCentreDiff; } }
        public string OidCostUnitDiff { get { return mOidCostUnitDiff; } }
        public decimal Sum { get { return mSum; } }
        public decimal SumFix { get { return mSumFix; } }
        public decimal SumVar { get { return mSumVar; } }
        public decimal Quantity { get { return mQuantity; } }
    }
}
