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
        private CostingQuantityTypeEnum mType = CostingQuantityTypeEnum.Normal;
        private string mOidQuantityUnit = "";

        public CostingQuantityShort()
        {
        }

        public CostingQuantityShort(CostingQuantityShort other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mType = other.mType;
            mOidQuantityUnit = other.mOidQuantityUnit;
        }

        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public CostingQuantityTypeEnum Type { get { return mType; } set { mType = value; } }
        public string OidQuantityUnit { get { return mOidQuantityUnit; } set { mOidQuantityUnit = value; } }
    }
}
