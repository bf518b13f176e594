/*
 * Holds the share of one formula variable in a session amount, keeping the variable's code,
 * description and type as they were when it was created. The full-costing constructor stores a
 * single sub-sum, while the direct-costing constructor chains to it with fix + var and then
 * records the split. OidSum links the detail to its FormulaSessionSum, and
 * GetFormulaSessionSumDetails looks details up by that link. OidFormulaSessionOf lets callers pick
 * out the details of one session.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The part of a session amount that one variable of the formula gave.
    /// </summary>
    public class FormulaSessionSumDetail : StoreRecord
    {
        private string mOidFormulaSession = "";
        private string mOidSum = "";
        private string mCodeVariable = "";
        private string mDescription = "";
        private VariableTypeEnum mType;
        private decimal mSubSum;
        private decimal mSubSumFix;
        private decimal mSubSumVar;
        private decimal mSubQuantity;
        private string mNote = "";

        public FormulaSessionSumDetail()
        {
        }

        /// <summary>A part split into fixed and variable (direct costing).</summary>
        internal FormulaSessionSumDetail(string oidSession, FormulaVariable variable, decimal fix, decimal var, string note)
            : this(oidSession, variable, fix + var, note)
        {
            mSubSumFix = fix;
            mSubSumVar = var;
        }

        /// <summary>A part not split (full costing).</summary>
        internal FormulaSessionSumDetail(string oidSession, FormulaVariable variable, decimal sum, string note)
        {
            // Takes code, description and type from the variable at construction, so later changes
            // to the variable don't reach this detail.
            mOidFormulaSession = oidSession;
            mCodeVariable = variable.Code;
            mDescription = variable.Description;
            mType = variable.Type;
            mSubSum = sum;
            mNote = note;
        }

        internal bool OidFormulaSessionOf(string oidSession)
        {
            // Plain string equality, which is ordinal and case-sensitive.
            return mOidFormulaSession == oidSession;
        }

        /// <summary>The breakdown of one amount by variable.</summary>
        public static FormulaSessionSumDetailCallback GetFormulaSessionSumDetails(string oidSum)
        {
            FormulaSessionSumDetailCallback callback = new FormulaSessionSumDetailCallback();
            callback.AddRange(ObjectStore.GetAll<FormulaSessionSumDetail>(d => d.mOidSum == oidSum));
            callback.Finish();
            return callback;
        }

        /// <summary>
        /// Write-only link to the owning sum; it is the only key GetFormulaSessionSumDetails
        /// filters on.
        /// </summary>
        internal string OidSum { set { mOidSum = value; } }
        public string CodeVariable { get { return mCodeVariable; } }
        public string Description { get { return mDescription; } }
        public VariableTypeEnum Type { get { return mType; } }
        public decimal SubSum { get { return mSubSum; } }
        public decimal SubSumFix { get { return mSubSumFix; } }
        public decimal SubSumVar { get { return mSubSumVar; } }
        public decimal SubQuantity { get { return mSubQuantity; } }
        public string Note { get { return mNote; } }
    }
}
