/*
 * Represents a company's costing formula as a stored record. It holds a code, a description, a
 * sending and a receiving cost centre/unit, and a list of variables. Static lookups read it from
 * ObjectStore, and equality is by oid, so instances loaded separately for the same record compare
 * equal.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing formula of a company: the amount it moves from its sending cost centre/unit (On) to its receiving
    /// one (Diff) is the sum of its variables' values (see <see cref="FormulaVariable"/>).
    /// </summary>
    public class FormulaList : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";
        private string mOidCostCentreOn = "";
        private string mOidCostUnitOn = "";
        private string mOidCostCentreDiff = "";
        private string mOidCostUnitDiff = "";
        private List<FormulaVariable> mVariables = new List<FormulaVariable>();

        public FormulaList()
        {
        }

        public FormulaList(FormulaList other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mOidCostCentreOn = other.mOidCostCentreOn;
            mOidCostUnitOn = other.mOidCostUnitOn;
            mOidCostCentreDiff = other.mOidCostCentreDiff;
            mOidCostUnitDiff = other.mOidCostUnitDiff;
            // The list is new but holds the same FormulaVariable objects, so editing a variable
            // through the copy also changes the source.
            mVariables = new List<FormulaVariable>(other.mVariables);
        }

        /// <summary>The company's formulas by code.</summary>
        public static List<FormulaList> GetFormulaLists(string oidCompany)
        {
            List<FormulaList> lists = ObjectStore.GetAll<FormulaList>(f => f.mOidCompany == oidCompany);
            // An ordinal sort compares character codes, so it is case-sensitive: "B" sorts before
            // "a".
            lists.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return lists;
        }

        public static FormulaList GetFormulaList(string oid)
        {
            return ObjectStore.Get<FormulaList>(oid);
        }

        public string ObjectID { get { return mOid; } }
        public string Code { get { return mCode; } }
        public string Description { get { return mDescription; } }
        public string OidCostCentreOn { get { return mOidCostCentreOn; } }
        public string OidCostUnitOn { get { return mOidCostUnitOn; } }
        public string OidCostCentreDiff { get { return mOidCostCentreDiff; } }
        public string OidCostUnitDiff { get { return mOidCostUnitDiff; } }
        public List<FormulaVariable> Variables { get { return mVariables; } }

        /// <summary>
        /// Only the oid counts here. Two instances with different field values but the same oid are
        /// equal, and two records whose oids are both null are equal as well.
        /// </summary>
        public override bool Equals(object obj)
        {
            FormulaList other = obj as FormulaList;
            return other != null && other.mOid == mOid;
        }

        public override int GetHashCode()
        {
            // A null oid hashes like an empty string, which keeps the hash consistent with Equals.
            return (mOid ?? "").GetHashCode();
        }
    }
}
