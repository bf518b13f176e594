/*
 * Holds a costing quantity's master data (company, code, description, type, unit, validity and
 * flags) as a store record. The static getters load the quantities from CostingQuantity and turn
 * each one into a copy whose oid is replaced by the quantity's ObjectID. SetQuantityOid does the
 * same for a held record. HasDistributionValueSummaries and DistributionValueSummaries both read
 * that oid, so they only refer to a quantity once it has been set.
 */
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The data of a costing measure (kept inside its <see cref="CostingQuantity"/>): code, description, kind
    /// and quantity unit.
    /// </summary>
    public class CostingQuantityShort : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";
        /// <summary>
        /// A new record starts as Normal; NotDefined is the filter's "any" value.
        /// </summary>
        private CostingQuantityTypeEnum mType = CostingQuantityTypeEnum.Normal;
        private string mOidQuantityUnit = "";

        public CostingQuantityShort()
        {
        }

        /// <summary>
        /// Copies every field, the oid included; a field added to the class must be added here too,
        /// or copies lose it.
        /// </summary>
        public CostingQuantityShort(CostingQuantityShort other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mType = other.mType;
            mOidQuantityUnit = other.mOidQuantityUnit;
            mValidFrom = other.mValidFrom;
            mValidTo = other.mValidTo;
            mIsFormulaResult = other.mIsFormulaResult;
            mIsCarryOver = other.mIsCarryOver;
            mIsMultipleAllocCT = other.mIsMultipleAllocCT;
            mIsQuantityInCTRow = other.mIsQuantityInCTRow;
            mIsObligatoryForCostType = other.mIsObligatoryForCostType;
        }

        /// <summary>The short data of the company's quantities, by code, each carrying its quantity's oid.</summary>
        public static System.Collections.Generic.List<CostingQuantityShort> GetCostingQuantityShorts(string oidCompany)
        {
            // ConvertAll keeps the order of GetCostingQuantities and builds new objects, so
            // setting properties on the results leaves the quantities' own short data unchanged.
            return CostingQuantity.GetCostingQuantities(oidCompany).ConvertAll(q => new CostingQuantityShort(q.CostingQuantityShort, q.ObjectID));
        }

        /// <summary>The short data of the quantities that pass the filter, by code.</summary>
        public static System.Collections.Generic.List<CostingQuantityShort> GetCostingQuantityShortsWithFilter(CostingQuantityFilter filter)
        {
            return CostingQuantity.GetCostingQuantitiesWithFilter(filter).ConvertAll(q => new CostingQuantityShort(q.CostingQuantityShort, q.ObjectID));
        }

        /// <summary>
        /// Runs the full copy first, so the oid assigned here replaces the copied one.
        /// </summary>
        private CostingQuantityShort(CostingQuantityShort other, string oidQuantity) : this(other)
        {
            mOid = oidQuantity;
        }

        /// <summary>Keeps the oid of the quantity that holds this data.</summary>
        internal void SetQuantityOid(string oidQuantity)
        {
            mOid = oidQuantity;
        }

        /// <summary>
        /// For records from the static getters, this is the oid of the holding quantity.
        /// </summary>
        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        /// <summary>
        /// The getter builds a new LocalizedString from the stored text on every read, with null
        /// becoming "". Changing the returned object therefore does not change the record; assign
        /// through the setter instead.
        /// </summary>
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public CostingQuantityTypeEnum Type { get { return mType; } set { mType = value; } }
        public string OidQuantityUnit { get { return mOidQuantityUnit; } set { mOidQuantityUnit = value; } }

        /// <summary>
        /// CostingText.ValidDates leaves a date empty only for DateTime.MinValue or year 9999 and
        /// later. These defaults therefore show as "01.01.1900 - 31.12.2099".
        /// </summary>
        private System.DateTime mValidFrom = new System.DateTime(1900, 1, 1);
        private System.DateTime mValidTo = new System.DateTime(2099, 12, 31);
        private bool mIsFormulaResult;
        private bool mIsCarryOver;
        private bool mIsMultipleAllocCT;
        private bool mIsQuantityInCTRow;
        private bool mIsObligatoryForCostType;

        public System.DateTime ValidFrom { get { return mValidFrom; } set { mValidFrom = value; } }
        public System.DateTime ValidTo { get { return mValidTo; } set { mValidTo = value; } }
        public bool IsFormulaResult { get { return mIsFormulaResult; } set { mIsFormulaResult = value; } }
        public bool IsCarryOver { get { return mIsCarryOver; } set { mIsCarryOver = value; } }
        public bool IsMultipleAllocCT { get { return mIsMultipleAllocCT; } set { mIsMultipleAllocCT = value; } }
        public bool IsQuantityInCTRow { get { return mIsQuantityInCTRow; } set { mIsQuantityInCTRow = value; } }
        public bool IsObligatoryForCostType { get { return mIsObligatoryForCostType; } set { mIsObligatoryForCostType = value; } }
    
        /// <summary>A stored quantity has its value summary.</summary>
        public bool HasDistributionValueSummaries { get { return mOid.Length != 0; } }

        /// <summary>The actual and plan values and the target-sum states of the quantity for the current and two previous costing years.</summary>
        public DistributionValueSummary DistributionValueSummaries { get { return new DistributionValueSummary(mOidCompany, mOid); } }
    }
}
