using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The data of a cost unit (stored as <see cref="CostUnit"/>): code, names, state, kind, external order
    /// number, customer, manager, validity, carry-over flag, closing day, analysis codes and its costing groups.
    /// </summary>
    public class CostUnitShort : StoreRecord, System.IDisposable
    {
        protected string mOidCompany = "";
        protected string mCode = "";
        protected string mShortName = "";
        protected string mDescription = "";
        protected KtrStateEnum mState = KtrStateEnum.Open;
        protected KtrTypEnum mType = KtrTypEnum.Order;
        protected string mOrder = "";
        protected string mOidCustomer = "";
        protected string mManager = "";
        protected DateTime mValidFrom = DateTime.MinValue;
        protected DateTime mValidUntil = DateTime.MaxValue;
        protected bool mIsCarryOver;
        protected DateTime mClosedOn = DateTime.MinValue;
        protected List<string> mAnalysisCodes = new List<string>();
        protected List<string> mOidCostingGroups = new List<string>();

        public CostUnitShort()
        {
        }

        public CostUnitShort(CostUnitShort other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mShortName = other.mShortName;
            mDescription = other.mDescription;
            mState = other.mState;
            mType = other.mType;
            mOrder = other.mOrder;
            mOidCustomer = other.mOidCustomer;
            mManager = other.mManager;
            mValidFrom = other.mValidFrom;
            mValidUntil = other.mValidUntil;
            mIsCarryOver = other.mIsCarryOver;
            mClosedOn = other.mClosedOn;
            mAnalysisCodes = new List<string>(other.mAnalysisCodes);
            mOidCostingGroups = new List<string>(other.mOidCostingGroups);
        }

        public static CostUnitShort GetCostUnitShort(string oid)
        {
            CostUnitShort cu = ObjectStore.Get<CostUnitShort>(oid);
            if (cu == null)
                throw new VException("Cost unit " + oid + " not found");
            return new CostUnitShort(cu);
        }

        /// <summary>True when the cost unit was not yet closed on that day (an empty day means today).</summary>
        public bool IsOpenOn(DateTime date)
        {
            if (!ValidityPeriod.IsSet(date))
                date = DateTime.Today;
            return mClosedOn == DateTime.MinValue || mClosedOn.Date > date.Date;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string Code { get { return mCode; } set { mCode = value; } }
        public string ShortName { get { return mShortName; } set { mShortName = value; } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } set { mDescription = value.GetString(); } }
        public KtrStateEnum State { get { return mState; } set { mState = value; } }
        public KtrTypEnum Type { get { return mType; } set { mType = value; } }
        public string Order { get { return mOrder; } set { mOrder = value; } }
        public string OidCustomer { get { return mOidCustomer; } }
        public string Manager { get { return mManager; } }
        public bool IsCarryOver { get { return mIsCarryOver; } }
        public List<string> AnalysisCodes { get { return mAnalysisCodes; } }

        /// <summary>The customer the cost unit is for; an empty one when it has none.</summary>
        public KoreCustomerShort Customer
        {
            get
            {
                KoreCustomerShort customer = ObjectStore.Get<KoreCustomerShort>(mOidCustomer);
                return customer ?? new KoreCustomerShort();
            }
        }

        public ValidityPeriod ValidPeriod { get { return new ValidityPeriod(mValidFrom, mValidUntil); } }

        /// <summary>A plain record holds nothing to release; the views dispose what they are done with.</summary>
        public void Dispose()
        {
        }
    }
}
