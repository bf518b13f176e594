using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A kind of order number that cost units can carry (code and name).
    /// </summary>
    public class OrderNoTypes : StoreRecord
    {
        private string mCode = "";
        private string mNames = "";

        public OrderNoTypes()
        {
        }

        public OrderNoTypes(OrderNoTypes other)
        {
            mOid = other.mOid;
            mCode = other.mCode;
            mNames = other.mNames;
        }

        /// <summary>All order-number kinds, by code.</summary>
        public static List<OrderNoTypes> GetAllOrderNoTypes()
        {
            List<OrderNoTypes> result = ObjectStore.GetAll<OrderNoTypes>();
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public string Code { get { return mCode; } }
        public LocalizedString Names { get { return CostingText.ToLocalized(mNames); } }
    }
}
