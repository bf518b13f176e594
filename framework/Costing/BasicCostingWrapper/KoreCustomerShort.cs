using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A customer (debtor) of a company as costing shows it: code and name, the party cost units are for.
    /// </summary>
    public class KoreCustomerShort : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";

        public KoreCustomerShort()
        {
        }

        public KoreCustomerShort(KoreCustomerShort other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mDescription = other.mDescription;
        }

        /// <summary>The customers of the filter's company whose code starts with its FromCode, by code.</summary>
        public static List<KoreCustomerShort> GetKoreCustomerShorts(KoreCustomerFilter filter)
        {
            List<KoreCustomerShort> result = ObjectStore.GetAll<KoreCustomerShort>(c => c.mOidCompany == filter.OidFirma && CostingText.InCodeRange(c.mCode, filter.FromCode, ""));
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        public string ObjectID { get { return mOid; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public string Description { get { return mDescription; } set { mDescription = value; } }
    }
}
