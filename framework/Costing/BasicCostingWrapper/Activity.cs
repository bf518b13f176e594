/*
 * Holds one booked quantity of a distribution key, with its cost-centre, cost-unit, date, area and
 * order data, read from and written to ObjectStore. The two static queries fetch bookings by key:
 * one takes a filter's Matches predicate and sorts the result by transaction date, the other
 * returns the store's order. Commit checks a booking and then stores it under a key. To do so it
 * compares the booking with its own stored copy, so it must run on an object whose oid matches its
 * record in the store. The DB* values live only in memory, and the analysis-code columns read the
 * first ten entries of the code list.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// An activity booking (a single quantity) of a distribution key: sender and receiver cost centre, cost unit,
    /// dates, area and the order data of its origin. The DB* members are the display codes a list fills in.
    /// </summary>
    public class Activity : StoreRecord
    {
        /// <summary>
        /// Empty until Commit assigns it, and Commit only does so after every check has passed, so
        /// a rejected booking keeps its previous key.
        /// </summary>
        private string mOidDistributionKey = "";
        /// <summary>
        /// Both dates default to the day the object is created.
        /// </summary>
        private DateTime mTransactionDate = DateTime.Today;
        private DateTime mDocumentDate = DateTime.Today;
        private string mOidCostCentreFrom = "";
        private string mOidCostCentreTo = "";
        private string mOidCostUnit = "";
        private decimal mQuantity;
        private string mReferenceNumber = "";
        private string mSequenceNumber = "";
        private string mDescription = "";
        private bool mIsForValuation;
        private CostingAreaTypeEnum mAreaType = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        private bool mIsManuallyEdited;
        private bool mIsEvaluated;
        private ActCostingTypeEnum mActCostingType = ActCostingTypeEnum.Manual;
        private string mImportApplication = "";
        private string mOrderNumber = "";
        private string mInternalOrder = "";
        private string mArticle = "";
        private string mResource = "";
        private string mWorkStep = "";
        private int mCostRateNumber;
        private decimal mAlternateCostRate;
        private string mDebitor = "";
        /// <summary>
        /// The source of DBAC1 to DBAC10; entries past index 9 are stored but no column shows them.
        /// </summary>
        private List<string> mAnalysisCodes = new List<string>();

        public Activity()
        {
        }

        /// <summary>The bookings of the filter's distribution key in its date range, by transaction date.</summary>
        public static List<Activity> GetActivitiesForDistributionKeyWithFilter(CostActivityFilter filter)
        {
            // The filter decides both the key and the date range; this method only orders what it
            // returns.
            List<Activity> result = ObjectStore.GetAll<Activity>(filter.Matches);
            // List.Sort is not stable, so bookings with the same transaction date may come back in
            // any order.
            result.Sort((a, b) => a.mTransactionDate.CompareTo(b.mTransactionDate));
            return result;
        }

        /// <summary>The bookings of a distribution key.</summary>
        public static List<Activity> GetActivitiesForDistributionKey(string oidDistributionKey)
        {
            return ObjectStore.GetAll<Activity>(a => a.mOidDistributionKey == oidDistributionKey);
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>
        /// Stores the booking under the distribution key after its checks: a quantity, a sender that is not the
        /// receiver, one of sender, receiver and cost unit (two with quantity valuation), and an evaluated booking
        /// keeps its valuation flag.
        /// </summary>
        public void Commit(string oidDistributionKey)
        {
            // The checks run in this order, and the first failure is reported, e.g. a zero
            // quantity is reported before a sender that equals the receiver.
            if (string.IsNullOrEmpty(oidDistributionKey))
                throw new VException("Costing", "The quantity's distribution key is not saved yet.", 10008);
            if (mQuantity == 0)
                throw new VException("Costing", "An activity needs a quantity.", 10020);
            // Two empty oids are also equal, so the length test keeps a booking with neither
            // sender nor receiver from failing here; the count check below catches that case
            // instead.
            if (mOidCostCentreFrom.Length != 0 && mOidCostCentreFrom == mOidCostCentreTo)
                throw new VException("Costing", "The receiver cost centre is the sender cost centre.", 10021);
            // Counts the filled targets. Example: sender "A" and cost unit "U" with no receiver
            // gives 1 + 0 + 1 = 2, which passes even with IsForValuation set, while a sender alone
            // gives 1 and fails a valued booking with 10022.
            int set = (mOidCostCentreFrom.Length != 0 ? 1 : 0) + (mOidCostCentreTo.Length != 0 ? 1 : 0) + (mOidCostUnit.Length != 0 ? 1 : 0);
            if (set < (mIsForValuation ? 2 : 1))
                throw new VException("Costing", mIsForValuation ? "A valued activity needs two of sender, receiver and cost unit." : "An activity needs a sender, a receiver or a cost unit.", 10022);
            // Only the stored copy tells whether the booking was already evaluated, because the
            // in-memory flags may have been changed since loading.
            Activity stored = IsStored() ? ObjectStore.Get<Activity>(mOid) : null;
            // A new booking, or one never evaluated, may switch its valuation flag freely.
            if (stored != null && stored.mIsEvaluated && stored.mIsForValuation != mIsForValuation)
                throw new VException("Costing", "An evaluated activity keeps its valuation flag.", 10023);
            mOidDistributionKey = oidDistributionKey;
            ObjectStore.Commit(this);
        }

        public string ObjectID { get { return mOid; } }
        /// <summary>
        /// The string setters turn null into "", so the Length checks in Commit never meet a null.
        /// </summary>
        public string OidDistributionKey { get { return mOidDistributionKey; } set { mOidDistributionKey = value ?? ""; } }
        public DateTime TransactionDate { get { return mTransactionDate; } set { mTransactionDate = value; } }
        public DateTime DocumentDate { get { return mDocumentDate; } set { mDocumentDate = value; } }
        public string OidCostCentreFrom { get { return mOidCostCentreFrom; } set { mOidCostCentreFrom = value ?? ""; } }
        public string OidCostCentreTo { get { return mOidCostCentreTo; } set { mOidCostCentreTo = value ?? ""; } }
        public string OidCostUnit { get { return mOidCostUnit; } set { mOidCostUnit = value ?? ""; } }
        public decimal Quantity { get { return mQuantity; } set { mQuantity = value; } }
        public string ReferenceNumber { get { return mReferenceNumber; } set { mReferenceNumber = value ?? ""; } }
        public string SequenceNumber { get { return mSequenceNumber; } set { mSequenceNumber = value ?? ""; } }
        public string Description { get { return mDescription; } set { mDescription = value ?? ""; } }
        public bool IsForValuation { get { return mIsForValuation; } set { mIsForValuation = value; } }
        public CostingAreaTypeEnum AreaType { get { return mAreaType; } set { mAreaType = value; } }
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value ?? ""; } }
        public bool IsManuallyEdited { get { return mIsManuallyEdited; } set { mIsManuallyEdited = value; } }
        /// <summary>The grid's name of <see cref="IsManuallyEdited"/>.</summary>
        public bool ManuallyEdited { get { return mIsManuallyEdited; } }
        public bool IsEvaluated { get { return mIsEvaluated; } set { mIsEvaluated = value; } }
        public ActCostingTypeEnum ActCostingType { get { return mActCostingType; } set { mActCostingType = value; } }
        public string ImportApplication { get { return mImportApplication; } set { mImportApplication = value ?? ""; } }
        public string OrderNumber { get { return mOrderNumber; } set { mOrderNumber = value ?? ""; } }
        public string InternalOrder { get { return mInternalOrder; } set { mInternalOrder = value ?? ""; } }
        public string Article { get { return mArticle; } set { mArticle = value ?? ""; } }
        public string Resource { get { return mResource; } set { mResource = value ?? ""; } }
        public string WorkStep { get { return mWorkStep; } set { mWorkStep = value ?? ""; } }
        public int CostRateNumber { get { return mCostRateNumber; } set { mCostRateNumber = value; } }
        public decimal AlternateCostRate { get { return mAlternateCostRate; } set { mAlternateCostRate = value; } }
        public string Debitor { get { return mDebitor; } set { mDebitor = value ?? ""; } }
        public List<string> AnalysisCodes { get { return mAnalysisCodes; } set { mAnalysisCodes = value ?? new List<string>(); } }

        /// <summary>
        /// Marked NonSerialized, so these display codes are not written when the booking is
        /// serialized.
        /// </summary>
        [NonSerialized]
        private string mDBCCFromCode = "";
        [NonSerialized]
        private string mDBCCToCode = "";
        [NonSerialized]
        private string mDBCUCode = "";
        [NonSerialized]
        private string mDBPlanCode = "";

        public string DBCCFromCode { get { return mDBCCFromCode; } set { mDBCCFromCode = value; } }
        public string DBCCToCode { get { return mDBCCToCode; } set { mDBCCToCode = value; } }
        public string DBCUCode { get { return mDBCUCode; } set { mDBCUCode = value; } }
        public string DBPlanCode { get { return mDBPlanCode; } set { mDBPlanCode = value; } }
        public string DBAC1 { get { return GetAnalysisCode(0); } }
        public string DBAC2 { get { return GetAnalysisCode(1); } }
        public string DBAC3 { get { return GetAnalysisCode(2); } }
        public string DBAC4 { get { return GetAnalysisCode(3); } }
        public string DBAC5 { get { return GetAnalysisCode(4); } }
        public string DBAC6 { get { return GetAnalysisCode(5); } }
        public string DBAC7 { get { return GetAnalysisCode(6); } }
        public string DBAC8 { get { return GetAnalysisCode(7); } }
        public string DBAC9 { get { return GetAnalysisCode(8); } }
        public string DBAC10 { get { return GetAnalysisCode(9); } }

        private string GetAnalysisCode(int index)
        {
            // An index past the end gives "" instead of throwing, so a booking with fewer codes
            // shows empty columns.
            return index < mAnalysisCodes.Count ? mAnalysisCodes[index] : "";
        }
    }
}
