using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The data of a cost type (stored as <see cref="CostTypeBase"/>): the ledger account it is kept on plus a
    /// sub code ("4000-10"), description and use.
    /// </summary>
    public class CostTypeBaseShort : StoreRecord
    {
        protected string mOidCompany = "";
        protected string mAccountCode = "";
        protected string mCode = "";
        protected string mDescription = "";
        protected CTBTypeEnum mCTBType = CTBTypeEnum.ctbtUse;
        protected List<string> mOidCostingGroups = new List<string>();

        public CostTypeBaseShort()
        {
        }

        public CostTypeBaseShort(CostTypeBaseShort other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mAccountCode = other.mAccountCode;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mCTBType = other.mCTBType;
            mOidCostingGroups = new List<string>(other.mOidCostingGroups);
        }

        public static CostTypeBaseShort GetCostTypeBaseShort(string oid)
        {
            CostTypeBaseShort ct = ObjectStore.Get<CostTypeBaseShort>(oid);
            return ct == null ? null : new CostTypeBaseShort(ct);
        }

        /// <summary>The cost types passing the filter, by full code.</summary>
        public static List<CostTypeBaseShort> GetCostTypeBaseShorts(CostTypeBaseFilter filter)
        {
            List<CostTypeBaseShort> result = ObjectStore.GetAll<CostTypeBaseShort>(filter.Matches).ConvertAll(ct => new CostTypeBaseShort(ct));
            result.Sort((a, b) => string.CompareOrdinal(a.CatCode, b.CatCode));
            return result;
        }

        /// <summary>The cost type of the company with exactly that account code and sub code (null or "" = none); an empty one if there is none.</summary>
        public static CostTypeBaseShort GetCostTypeBaseShortByCode(string oidCompany, string ct, string sub)
        {
            List<CostTypeBaseShort> found = ObjectStore.GetAll<CostTypeBaseShort>(c => c.mOidCompany == oidCompany && c.mAccountCode == (ct ?? "") && c.mCode == (sub ?? ""));
            return found.Count == 0 ? new CostTypeBaseShort() : found[0];
        }

        public CostTypeBase GetCostTypeBase()
        {
            return CostTypeBase.GetCostTypeBase(mOid);
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string Code { get { return mCode; } }
        public CostTypeAccount Account { get { return new CostTypeAccount(mAccountCode); } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } }
        public CTBTypeEnum CTBType { get { return mCTBType; } }

        /// <summary>The full code: account code and sub code, e.g. "4000-10" (just "4000" without a sub code).</summary>
        public string CatCode { get { return mCode.Length == 0 ? mAccountCode : mAccountCode + "-" + mCode; } }
    }
}
