/*
 * Keeps a cost centre's master data as a store record. Records are read through GetCostCentreBase,
 * which turns a missing oid into a VException, so callers never get null. The copy constructor
 * takes over the oid and gives the copy its own costing-group list. IsValidOn compares whole days
 * only. Validity, quantity unit and the five secondary cost types and allocation types can only be
 * read through the public properties. Dispose does nothing, so wrapping a record in using costs
 * nothing.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost centre of a company: code, short name, description, kind, manager, validity and the costing groups
    /// (one per hierarchy at most) it is placed in.
    /// </summary>
    public class CostCentreBase : StoreRecord, System.IDisposable
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mShortname = "";
        private string mDescription = "";
        /// <summary>
        /// A new cost centre is direct until CCBType is set.
        /// </summary>
        private CCBTypeEnum mCCBType = CCBTypeEnum.Direct;
        private string mEMailManager = "";
        /// <summary>
        /// The validity starts open at both ends, so IsValidOn is true for every day until other
        /// values are loaded; the properties expose no setter.
        /// </summary>
        private DateTime mValidFrom = DateTime.MinValue;
        private DateTime mValidUntil = DateTime.MaxValue;
        /// <summary>
        /// The property hands out this same list, so callers add or remove groups in place. Nothing
        /// in this class enforces the one-group-per-hierarchy rule from the summary.
        /// </summary>
        private List<string> mOidCostingGroups = new List<string>();
        private bool mIsCompletelyFix;
        private string mQuantityCode = "";
        private string mOidSecondaryCostType = "";
        private string mOidSecondaryCostType2 = "";
        private string mOidSecondaryCostType3 = "";
        private string mOidSecondaryCostType4 = "";
        private string mOidSecondaryCostType5 = "";
        private CostAllocationTypeEnum mCostAllocationType1;
        private CostAllocationTypeEnum mCostAllocationType2;
        private CostAllocationTypeEnum mCostAllocationType3;
        private CostAllocationTypeEnum mCostAllocationType4;
        private CostAllocationTypeEnum mCostAllocationType5;

        public CostCentreBase()
        {
        }

        public CostCentreBase(CostCentreBase other)
        {
            // The oid is copied too, so the copy stands for the same stored cost centre.
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mShortname = other.mShortname;
            mDescription = other.mDescription;
            mCCBType = other.mCCBType;
            mEMailManager = other.mEMailManager;
            mValidFrom = other.mValidFrom;
            mValidUntil = other.mValidUntil;
            // A new list, so changing the copy's groups leaves the source's groups as they were.
            mOidCostingGroups = new List<string>(other.mOidCostingGroups);
            mIsCompletelyFix = other.mIsCompletelyFix;
            mQuantityCode = other.mQuantityCode;
            mOidSecondaryCostType = other.mOidSecondaryCostType;
            mOidSecondaryCostType2 = other.mOidSecondaryCostType2;
            mOidSecondaryCostType3 = other.mOidSecondaryCostType3;
            mOidSecondaryCostType4 = other.mOidSecondaryCostType4;
            mOidSecondaryCostType5 = other.mOidSecondaryCostType5;
            mCostAllocationType1 = other.mCostAllocationType1;
            mCostAllocationType2 = other.mCostAllocationType2;
            mCostAllocationType3 = other.mCostAllocationType3;
            mCostAllocationType4 = other.mCostAllocationType4;
            mCostAllocationType5 = other.mCostAllocationType5;
        }

        /// <summary>The stored cost centre of that oid; a VException when there is none.</summary>
        public static CostCentreBase GetCostCentreBase(string oid)
        {
            // A null result means no stored cost centre has that oid; it becomes an exception here
            // so callers need no null check.
            CostCentreBase cc = ObjectStore.Get<CostCentreBase>(oid);
            if (cc == null)
                throw new VException("Cost centre " + oid + " not found");
            return cc;
        }

        /// <summary>The costing group at that index of <see cref="OidCostingGroups"/>.</summary>
        public CostingGroup GetGroup(int index)
        {
            // The index must lie inside OidCostingGroups, or the list indexer throws
            // ArgumentOutOfRangeException before any lookup happens.
            return CostingGroup.GetCostingGroup(mOidCostingGroups[index]);
        }

        /// <summary>True when the cost centre is valid on that day.</summary>
        public bool IsValidOn(DateTime date)
        {
            // Only the date parts are compared and both bounds count. A centre whose ValidUntil is
            // a given day at 00:00 is still valid at 18:00 on that day.
            return mValidFrom.Date <= date.Date && date.Date <= mValidUntil.Date;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public string Shortname { get { return mShortname; } set { mShortname = value; } }
        /// <summary>
        /// Only the plain string is kept. The getter wraps it through CostingText.ToLocalized, and
        /// the setter stores value.GetString(), so assigning null throws.
        /// </summary>
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public CCBTypeEnum CCBType { get { return mCCBType; } set { mCCBType = value; } }
        public string EMailManager { get { return mEMailManager; } set { mEMailManager = value; } }
        public DateTime ValidFrom { get { return mValidFrom; } }
        public DateTime ValidUntil { get { return mValidUntil; } }
        public List<string> OidCostingGroups { get { return mOidCostingGroups; } }
        /// <summary>
        /// Built anew from mIsCompletelyFix on every read, so changing the returned object does not
        /// change this record.
        /// </summary>
        public CostCentreIdentifier Identifier { get { return new CostCentreIdentifier(mIsCompletelyFix); } }
        /// <summary>The unit its relief quantity (what it delivers to other cost centres) is counted in, e.g. "HRS".</summary>
        public string QuantityCode { get { return mQuantityCode; } }
        /// <summary>The cost type its allocated costs are charged on.</summary>
        public string OidSecondaryCostType { get { return mOidSecondaryCostType; } }
        /// <summary>
        /// The further cost types run 2 to 5 beside the unnumbered first one, while the allocation
        /// types run 1 to 5. All ten are read-only and, within this class, are set only by the copy
        /// constructor.
        /// </summary>
        public string OidSecondaryCostType2 { get { return mOidSecondaryCostType2; } }
        public string OidSecondaryCostType3 { get { return mOidSecondaryCostType3; } }
        public string OidSecondaryCostType4 { get { return mOidSecondaryCostType4; } }
        public string OidSecondaryCostType5 { get { return mOidSecondaryCostType5; } }
        public CostAllocationTypeEnum CostAllocationType1 { get { return mCostAllocationType1; } }
        public CostAllocationTypeEnum CostAllocationType2 { get { return mCostAllocationType2; } }
        public CostAllocationTypeEnum CostAllocationType3 { get { return mCostAllocationType3; } }
        public CostAllocationTypeEnum CostAllocationType4 { get { return mCostAllocationType4; } }
        public CostAllocationTypeEnum CostAllocationType5 { get { return mCostAllocationType5; } }

        /// <summary>A plain record holds nothing to release; the views dispose what they are done with.</summary>
        public void Dispose()
        {
        }
    }
}
