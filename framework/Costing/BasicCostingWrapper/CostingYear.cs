using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing year of a company (code such as "2026"); direct costing is switched on per year.
    /// </summary>
    public class CostingYear : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private bool mIsDirectCosting;
        private DateTime mStartDate = DateTime.MinValue;
        private DateTime mEndDate = DateTime.MinValue;

        public CostingYear()
        {
        }

        public CostingYear(CostingYear other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mIsDirectCosting = other.mIsDirectCosting;
            mStartDate = other.mStartDate;
            mEndDate = other.mEndDate;
        }

        /// <summary>The costing years of the company, by code.</summary>
        public static List<CostingYear> GetCostingYears(string oidCompany)
        {
            List<CostingYear> result = ObjectStore.GetAll<CostingYear>(y => y.mOidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        /// <summary>The stored costing year of that oid; null when there is none.</summary>
        public static CostingYear GetCostingYear(string oid)
        {
            return ObjectStore.Get<CostingYear>(oid);
        }

        /// <summary>The company's costing year that holds the day; a VException when there is none.</summary>
        public static CostingYear GetCostingYearForDate(string oidCompany, DateTime date)
        {
            CostingYear year = GetCostingYears(oidCompany).Find(y => y.mStartDate.Date <= date.Date && date.Date <= y.mEndDate.Date);
            if (year == null)
                throw new VException("No costing year holds " + date.ToString("yyyy-MM-dd"));
            return year;
        }

        /// <summary>The company's costing year that holds today, else its latest one; a VException when it has none.</summary>
        public static CostingYear GetCurrentCostingYear(string oidCompany)
        {
            List<CostingYear> years = GetCostingYears(oidCompany);
            if (years.Count == 0)
                throw new VException("The company has no costing year");
            return years.Find(y => y.mStartDate.Date <= DateTime.Today && DateTime.Today <= y.mEndDate.Date) ?? years[years.Count - 1];
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string Code { get { return mCode; } }
        public bool IsDirectCosting { get { return mIsDirectCosting; } }
        public DateTime StartDate { get { return mStartDate; } }
        public DateTime EndDate { get { return mEndDate; } }
        public FrameworkWrapper.Interval Interval { get { return new FrameworkWrapper.Interval(new VDate(mStartDate), new VDate(mEndDate)); } }
    }
}
