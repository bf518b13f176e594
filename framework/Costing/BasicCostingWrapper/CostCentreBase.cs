using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost centre of a company: code, short name, description, kind, manager, validity and the costing groups
    /// (one per hierarchy at most) it is placed in.
    /// </summary>
    public class CostCentreBase : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mShortname = "";
        private string mDescription = "";
        private CCBTypeEnum mCCBType = CCBTypeEnum.Direct;
        private string mEMailManager = "";
        private DateTime mValidFrom = DateTime.MinValue;
        private DateTime mValidUntil = DateTime.MaxValue;
        private List<string> mOidCostingGroups = new List<string>();

        public CostCentreBase()
        {
        }

        public CostCentreBase(CostCentreBase other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mShortname = other.mShortname;
            mDescription = other.mDescription;
            mCCBType = other.mCCBType;
            mEMailManager = other.mEMailManager;
            mValidFrom = other.mValidFrom;
            mValidUntil = other.mValidUntil;
            mOidCostingGroups = new List<string>(other.mOidCostingGroups);
        }

        /// <summary>The stored cost centre of that oid; a VException when there is none.</summary>
        public static CostCentreBase GetCostCentreBase(string oid)
        {
            CostCentreBase cc = ObjectStore.Get<CostCentreBase>(oid);
            if (cc == null)
                throw new VException("Cost centre " + oid + " not found");
            return cc;
        }

        /// <summary>The costing group at that index of <see cref="OidCostingGroups"/>.</summary>
        public CostingGroup GetGroup(int index)
        {
            return CostingGroup.GetCostingGroup(mOidCostingGroups[index]);
        }

        /// <summary>True when the cost centre is valid on that day.</summary>
        public bool IsValidOn(DateTime date)
        {
            return mValidFrom.Date <= date.Date && date.Date <= mValidUntil.Date;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public string Shortname { get { return mShortname; } set { mShortname = value; } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public CCBTypeEnum CCBType { get { return mCCBType; } set { mCCBType = value; } }
        public string EMailManager { get { return mEMailManager; } set { mEMailManager = value; } }
        public DateTime ValidFrom { get { return mValidFrom; } }
        public DateTime ValidUntil { get { return mValidUntil; } }
        public List<string> OidCostingGroups { get { return mOidCostingGroups; } }
    }
}
