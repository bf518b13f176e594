/*
 * Keeps the current company, working date and financial year for the asset accounting setup
 * screens, and caches the objects that depend on them: setup records, open and last-open financial
 * years, base and allowed currencies, the nominal ledger, jurisdiction and analysis codes. Each
 * cached object has a Loaded flag, and its getter loads it on first use when the flag is false.
 * SetCompanyShort, SetDate and SetFinancialYear clear the flags of whatever their change makes
 * stale, so the next getter call reloads. Most getters need a company to be set first, because
 * GetCompanyShort throws otherwise. The analysis code methods need GetCodes to have filled
 * mAnalysisCodeTables before they read or fill a grid.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VarCom10;
using NomledgerWrapper;
using AssetAccountingWrapper;
using BaseWrapper;
using FrameworkWrapper;
using VNomledgerDialogs;

namespace VAssetaccountingSetup {
    public partial class VAssetaccountingStateHelper : System.IDisposable {
        #region Instance variables

        /// <summary>
        /// Working date. SetDate and GetDate store and hand out copies of it, so callers may
        /// dispose the VDate they pass in or get back.
        /// </summary>
        private BaseWrapper.VDate mDate;

        /// <summary>
        /// Null means no company. GetCompanyShort and GetCompany then throw error 800.
        /// </summary>
        private BaseWrapper.CompanyShort mCompanyShort;
        /// <summary>
        /// Full company record, loaded on demand by GetCompany from mCompanyShort.ObjectID;
        /// SetCompanyShort nulls it so it is fetched again for a new company.
        /// </summary>
        private BaseWrapper.Company mCompany;
        private AssetaccountingSetup mAssetaccountingSetup;
        private AssetaccountingSetupShort mAssetaccountingSetupShort;
        /// <summary>
        /// Financial year that contains mDate, unless SetFinancialYear stored one explicitly;
        /// GetOpenFinancialYear builds its copy from this year.
        /// </summary>
        private FAFinancialYear mFinancialYear;
        /// <summary>
        /// Copy of mFinancialYear that GetOpenFinancialYear returns only while that year is not
        /// closed.
        /// </summary>
        private FAFinancialYear mOpenFinancialYear;
        /// <summary>
        /// Latest year found by GetLastOpenFinancialYear. It depends only on the company, so only
        /// SetCompanyShort and op_Assign clear its flag, not a date change.
        /// </summary>
        private FAFinancialYear mLastOpenFinancialYear;
        private FrameworkWrapper.VCurrency mBaseCurrency;
        private NominalLedger mNominalLedger;
        private System.Collections.Generic.List <FrameworkWrapper.VCurrency> mAllowedCurrencies;
        /// <summary>
        /// Last result of GetJurisdiction. While the company is new it is returned unchanged, and
        /// until the first lookup it is a default Jurisdiction.
        /// </summary>
        private BaseWrapper.Jurisdiction mJurisdiction;

        // Analysis codes
        private System.Collections.Generic.List <TTntStringList> mAnalysisCodes;
        /// <summary>
        /// Tables of the category loaded by GetCodes. Entry i of mAnalysisCodes holds the
        /// selectable values for table i, and grid row i shows table i.
        /// </summary>
        private System.Collections.Generic.List <AnalysisCodeTable> mAnalysisCodeTables;

        // Variables for checking, which objects must be reloaded
        private bool mAssetaccountingSetupLoaded;
        /// <summary>
        /// The date and financial year setters clear only the flags of objects that depend on the
        /// year: setup, setup short, base currency and allowed currencies.
        /// </summary>
        private bool mAssetaccountingSetupShortLoaded;
        private bool mFinancialYearLoaded;
        private bool mOpenFinancialYearLoaded;
        private bool mLastOpenFinancialYearLoaded;
        private bool mBaseCurrencyLoaded;
        private bool mAllowedCurrenciesLoaded;
        /// <summary>
        /// Only SetCompanyShort and op_Assign reset this flag, so the cached ledger survives date
        /// and financial year changes.
        /// </summary>
        private bool mNominalLedgerLoaded;
        #endregion Instance variables

        #region Constructors

        /// <summary>
        /// Sets the company only when one is given, so a null argument leaves the helper without a
        /// company until SetCompanyShort is called. The working date is then set from a newly
        /// constructed VDate.
        /// </summary>
        public VAssetaccountingStateHelper(BaseWrapper.CompanyShort companyShort) {
          mDate = null;
            mCompanyShort = null;
            mCompany = null;
            mAssetaccountingSetup = null;
            mAssetaccountingSetupShort = null;
            mFinancialYear = null;
            mOpenFinancialYear = new FAFinancialYear();
            mLastOpenFinancialYear = new FAFinancialYear();
            mBaseCurrency = null;
            mNominalLedger = null;
            mAllowedCurrencies = null;
            mAnalysisCodes = null;
            mAnalysisCodeTables = null;
            mAssetaccountingSetupLoaded = false;
            mAssetaccountingSetupShortLoaded = false;
            mFinancialYearLoaded = false;
            mOpenFinancialYearLoaded = false;
            mLastOpenFinancialYearLoaded = false;
            mBaseCurrencyLoaded = false;
            mAllowedCurrenciesLoaded = false;
            mNominalLedgerLoaded = false;

            // Set before SetCompanyShort runs, so GetJurisdiction always has an object to return
            // even before any lookup.
            mJurisdiction = new BaseWrapper.Jurisdiction();
                        if ((companyShort != null)) {
                {
                    this.SetCompanyShort(companyShort);
                }
            }
            {
                BaseWrapper.VDate fTmp0 = null;
                BaseWrapper.VDate fTmp1 = new BaseWrapper.VDate();
                try {
                    fTmp0 = fTmp1;
                    this.SetDate(fTmp0);
                } finally {
                    // SetDate stores its own copy, so disposing the temporary here does not affect
                    // mDate.
                    fTmp0.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies company, financial year and date from source. The source must have a company,
        /// because source.GetCompanyShort throws otherwise, and source.GetFinancialYear may load
        /// the year for the source's own date.
        /// </summary>
        public VAssetaccountingStateHelper(VAssetaccountingStateHelper source) {
                  mDate = null;
            mCompanyShort = null;
            mCompany = null;
            mAssetaccountingSetup = null;
            mAssetaccountingSetupShort = null;
            mFinancialYear = null;
            mOpenFinancialYear = new FAFinancialYear();
            mLastOpenFinancialYear = new FAFinancialYear();
            mBaseCurrency = null;
            mNominalLedger = null;
            mAllowedCurrencies = null;
            mAnalysisCodes = null;
            mAnalysisCodeTables = null;
            mAssetaccountingSetupLoaded = false;
            mAssetaccountingSetupShortLoaded = false;
            mFinancialYearLoaded = false;
            mOpenFinancialYearLoaded = false;
            mLastOpenFinancialYearLoaded = false;
            mBaseCurrencyLoaded = false;
            mAllowedCurrenciesLoaded = false;
            mNominalLedgerLoaded = false;

            mJurisdiction = new BaseWrapper.Jurisdiction();
                        {
                this.SetCompanyShort(source.GetCompanyShort());
                // The year is copied before the date. When SetDate then finds the year not valid
                // for the copied date, it clears mFinancialYearLoaded again and the year is
                // reloaded for that date on demand.
                this.SetFinancialYear(source.GetFinancialYear());
                BaseWrapper.VDate fTmp0 = null;
                source.GetDate(ref fTmp0);
                try {
                    this.SetDate(fTmp0);
                } finally {
                    fTmp0.Dispose();
                }
            }
        }

        /// <summary>
        /// Leaves the helper without a company. Setting the working date here is safe because
        /// SetDate only checks the financial year when it is already loaded.
        /// </summary>
        public VAssetaccountingStateHelper(){
                  mDate = null;
            mCompanyShort = null;
            mCompany = null;
            mAssetaccountingSetup = null;
            mAssetaccountingSetupShort = null;
            mFinancialYear = null;
            mOpenFinancialYear = new FAFinancialYear();
            mLastOpenFinancialYear = new FAFinancialYear();
            mBaseCurrency = null;
            mNominalLedger = null;
            mAllowedCurrencies = null;
            mAnalysisCodes = null;
            mAnalysisCodeTables = null;
            mAssetaccountingSetupLoaded = false;
            mAssetaccountingSetupShortLoaded = false;
            mFinancialYearLoaded = false;
            mOpenFinancialYearLoaded = false;
            mLastOpenFinancialYearLoaded = false;
            mBaseCurrencyLoaded = false;
            mAllowedCurrenciesLoaded = false;
            mNominalLedgerLoaded = false;

            mJurisdiction = new BaseWrapper.Jurisdiction();
                        {
                BaseWrapper.VDate fTmp0 = null;
                BaseWrapper.VDate fTmp1 = new BaseWrapper.VDate();
                try {
                    fTmp0 = fTmp1;
                    this.SetDate(fTmp0);
                } finally {
                    fTmp0.Dispose();
                }
            }
        }
        #endregion Constructors

        #region Vgen-block for Destructor

        /// <summary>
        /// Disposes every cached object that is disposable, and releases the currency list and the
        /// analysis code data. It is called only from Dispose(true).
        /// </summary>
        private void CleanUp(){
            System.IDisposable fDispTempSp150=mJurisdiction as System.IDisposable;
            if (fDispTempSp150!=null) fDispTempSp150.Dispose();
            System.IDisposable fDispTempSp151=mAssetaccountingSetup as System.IDisposable;
            if (fDispTempSp151!=null) fDispTempSp151.Dispose();
            System.IDisposable fDispTempSp152=mAssetaccountingSetupShort as System.IDisposable;
            if (fDispTempSp152!=null) fDispTempSp152.Dispose();
            System.IDisposable fDispTempSp153=mFinancialYear as System.IDisposable;
            if (fDispTempSp153!=null) fDispTempSp153.Dispose();
            System.IDisposable fDispTempSp154=mOpenFinancialYear as System.IDisposable;
            if (fDispTempSp154!=null) fDispTempSp154.Dispose();
            System.IDisposable fDispTempSp155=mLastOpenFinancialYear as System.IDisposable;
            if (fDispTempSp155!=null) fDispTempSp155.Dispose();
            System.IDisposable fDispTempSp156=mBaseCurrency as System.IDisposable;
            if (fDispTempSp156!=null) fDispTempSp156.Dispose();
            System.IDisposable fDispTempSp157=mNominalLedger;
            if (fDispTempSp157!=null) fDispTempSp157.Dispose();
            System.IDisposable fDispTempSp158=mCompanyShort as System.IDisposable;
            if (fDispTempSp158!=null) fDispTempSp158.Dispose();
            System.IDisposable fDispTempSp159=mCompany as System.IDisposable;
            if (fDispTempSp159!=null) fDispTempSp159.Dispose();
            System.IDisposable fDispTempSp160=mDate;
            if (fDispTempSp160!=null) fDispTempSp160.Dispose();
            VarCom10.NetHelpers.delVec( ref mAllowedCurrencies );
            this.DeleteCodes();
        }
        /// <summary>
        /// Turns this helper into a copy of source and returns this. Cached objects are disposed
        /// and all flags cleared first. Company and date are then copied, followed by whatever
        /// financial years and allowed currencies the source has already loaded. Setup records,
        /// currencies and ledger are left for the getters to reload.
        /// </summary>
        [SpecialName]public VAssetaccountingStateHelper op_Assign(VAssetaccountingStateHelper source){
            {
                System.IDisposable fDispTempSp147=mAssetaccountingSetup as System.IDisposable;
                if (fDispTempSp147!=null) fDispTempSp147.Dispose();
            }
            mAssetaccountingSetup = null;
            {
                System.IDisposable fDispTempSp148=mAssetaccountingSetupShort as System.IDisposable;
                if (fDispTempSp148!=null) fDispTempSp148.Dispose();
            }
            mAssetaccountingSetupShort = null;
            {
                System.IDisposable fDispTempSp149=mFinancialYear as System.IDisposable;
                if (fDispTempSp149!=null) fDispTempSp149.Dispose();
            }
            mFinancialYear = null;
            {
                System.IDisposable fDispTempSp150=mBaseCurrency as System.IDisposable;
                if (fDispTempSp150!=null) fDispTempSp150.Dispose();
            }
            mBaseCurrency = null;
            {
                System.IDisposable fDispTempSp151=mNominalLedger;
                if (fDispTempSp151!=null) fDispTempSp151.Dispose();
            }
            mNominalLedger = null;
            {
                System.IDisposable fDispTempSp152=mCompanyShort as System.IDisposable;
                if (fDispTempSp152!=null) fDispTempSp152.Dispose();
            }
            mCompanyShort = null;
            {
                System.IDisposable fDispTempSp153=mCompany as System.IDisposable;
                if (fDispTempSp153!=null) fDispTempSp153.Dispose();
            }
            mCompany = null;
            {
                System.IDisposable fDispTempSp154=mDate;
                if (fDispTempSp154!=null) fDispTempSp154.Dispose();
            }
            mDate = null;
            
                        VarCom10.NetHelpers.delVec( ref mAllowedCurrencies );
            this.DeleteCodes();
            

            // The flags must be false before the setters below run, or SetCompanyShort and SetDate
            // would treat cached objects of the old company as still current.
            mAssetaccountingSetupLoaded = false;
            mAssetaccountingSetupShortLoaded = false;
            mFinancialYearLoaded = false;
            mOpenFinancialYearLoaded = false;
            mLastOpenFinancialYearLoaded = false;
            mBaseCurrencyLoaded = false;
            mAllowedCurrenciesLoaded = false;
            mNominalLedgerLoaded = false;

            {
                // As in the copy constructor, the source must have a company, or GetCompanyShort
                // throws error 800.
                this.SetCompanyShort(source.GetCompanyShort());

                BaseWrapper.VDate fTmp0 = null;
                source.GetDate(ref fTmp0);
                try {
                    this.SetDate(fTmp0);
                } finally {
                    fTmp0.Dispose();
                }

                // Only years the source has already loaded are copied, so the assignment never
                // makes the source query the database.
                if (source.mFinancialYearLoaded)
                {
                    this.SetFinancialYear(source.GetFinancialYear());
                }
                if (source.mOpenFinancialYearLoaded)
                {
                    this.mOpenFinancialYear = new FAFinancialYear(source.mOpenFinancialYear);
                    this.mOpenFinancialYearLoaded = true;
                }
                if (source.mLastOpenFinancialYearLoaded)
                {
                    this.mLastOpenFinancialYear = new FAFinancialYear(source.mLastOpenFinancialYear);
                    this.mLastOpenFinancialYearLoaded = true;
                }
                if (source.mAllowedCurrencies != null)
                {
                    // Copies the source's currency list even though mAllowedCurrenciesLoaded stays
                    // false. GetAllowedCurrencies therefore rebuilds the list on its next call.
                    this.mAllowedCurrencies = BaseWrapper.BaseFunctions.copyVectorOfPointers(source.mAllowedCurrencies);
                }
                // Rebuilds the jurisdiction from the source's ToIdl value rather than sharing the
                // source's object.
                this.mJurisdiction = new BaseWrapper.Jurisdiction(source.mJurisdiction.ToIdl);
            }
            return this;
        }

        #endregion Vgen-block for Destructor

        #region Setter/Getter Methods

        /// <summary>
        /// Does nothing when the new date equals the current one. Otherwise it stores a copy of the
        /// date, and dependent caches are dropped only when a loaded financial year does not cover
        /// the new date. For example, moving the date within the same year keeps every cache, while
        /// moving it into the next year clears the year, the open year, the setup objects and the
        /// currencies.
        /// </summary>
        public void SetDate(BaseWrapper.VDate date) {
            if (((mDate == null)
                        || date.op_Inequality(mDate))) {
                {
                    System.IDisposable fDispTempSp155=mDate;
                    if (fDispTempSp155!=null) fDispTempSp155.Dispose();
                }
                mDate = new BaseWrapper.VDate(date);

                // When no year is loaded there is nothing to check. The next GetFinancialYear
                // loads the year for the new date anyway.
                if ((mFinancialYearLoaded
                            && ! this.GetFinancialYear().IsValidForDate(date.ToDateTime()))) {
                    mFinancialYearLoaded = false;
                    mOpenFinancialYearLoaded = false;

                    //recheck other objects
                    mAssetaccountingSetupLoaded = false;
                    mAssetaccountingSetupShortLoaded = false;
                    mBaseCurrencyLoaded = false;
                    mAllowedCurrenciesLoaded = false;
                }
            }
        }

        /// <summary>
        /// Replaces the caller's reference with a new copy of mDate, which the caller owns and must
        /// dispose, as the constructors and GetAssetaccountingSetup do.
        /// </summary>
        public void GetDate(ref BaseWrapper.VDate date){
            date = new BaseWrapper.VDate(mDate);
        }

        /// <summary>
        /// Stores a copy of financialYear unless it equals the current one, marks it loaded, and
        /// clears the open year, setup and currency caches that were based on the old year. The
        /// working date is not changed, so it may lie outside the stored year.
        /// </summary>
        public void SetFinancialYear(FAFinancialYear financialYear) {
            if (((mFinancialYear == null)
                        || ! financialYear.IsEqual(mFinancialYear))) {
                {
                    System.IDisposable fDispTempSp156=mFinancialYear as System.IDisposable;
                    if (fDispTempSp156!=null) fDispTempSp156.Dispose();
                }
                mFinancialYear = new FAFinancialYear(financialYear);
                mFinancialYearLoaded = true;
                mOpenFinancialYearLoaded = false;

                //recheck other objects
                mAssetaccountingSetupLoaded = false;
                mAssetaccountingSetupShortLoaded = false;
                mBaseCurrencyLoaded = false;
                mAllowedCurrenciesLoaded = false;
            }
        }

        #endregion Setter/Getter Methods

        #region Get-Methods
        /// <summary>
        /// Loads the year that contains mDate for the current company on first use or after
        /// invalidation, then returns the cached object. Throws error 800 through GetCompanyShort
        /// when no company is set.
        /// </summary>
        public FAFinancialYear GetFinancialYear(){
            VAssetaccountingStateHelper fTmp3 = null;
            if (!mFinancialYearLoaded){fTmp3=this;;
                {
                    System.IDisposable fDispTempSp157=fTmp3.mFinancialYear as System.IDisposable;
                    if (fDispTempSp157!=null) fDispTempSp157.Dispose();
                }
                fTmp3.mFinancialYear = null;
                fTmp3.mFinancialYear = FAFinancialYear.GetFAFinancialYearForDate(GetCompanyShort(), mDate.ToDateTime());
                fTmp3.mFinancialYearLoaded=true;
            }
            return mFinancialYear;
        }
        /// <summary>
        /// Always goes through GetFinancialYear, so it triggers the same lazy load.
        /// </summary>
        public FAFinancialYearShort GetFinancialYearShort(){
            return GetFinancialYear().FAFinancialYearShort;
        }

        /// <summary>
        /// Returns a copy of the current financial year, but only when that year is open. A closed
        /// year raises error 10005 each time, because the flag stays false after the throw.
        /// </summary>
        public FAFinancialYear GetOpenFinancialYear(){
            VAssetaccountingStateHelper fTmp2 = null;
            if (!mOpenFinancialYearLoaded){fTmp2=this;;
                {
                    System.IDisposable fDispTempSp155=fTmp2.mOpenFinancialYear as System.IDisposable;
                    if (fDispTempSp155!=null) fDispTempSp155.Dispose();
                }
                // Cleared before the closed check, so after an exception the field is null and not
                // a stale year.
                fTmp2.mOpenFinancialYear = null;

                fTmp2.mOpenFinancialYearLoaded = false;
                if (this.GetFinancialYearShort().IsYearClosed)
                {
                    BaseWrapper.VExceptionMgr.ThrowException("FAFinancialYear", 10005); //financial year is closed
                }

                fTmp2.mOpenFinancialYear = new FAFinancialYear(this.GetFinancialYear());
                fTmp2.mOpenFinancialYearLoaded = true;
            }
            return mOpenFinancialYear;
        }

        /// <summary>
        /// Searches all financial years of the company from the last back to the first, and each
        /// year's periods from the last back to the first. For each period it takes the first
        /// detail whose depreciation area belongs to the balance sheet, and stops at the first
        /// period where that area is not closed. For example, with years Y0, Y1 and Y2, where every
        /// period of Y2 is closed and period 12 of Y1 is open, k stops at 1 and a copy of Y1 is
        /// cached.
        /// </summary>
        public FAFinancialYear GetLastOpenFinancialYear(){
            int j, k, l;
            bool fnd;
            System.Collections.Generic.List <FAFinancialYear> difYears;
            System.Collections.Generic.List <FAFinancialPeriod> perds;
            System.Collections.Generic.List <FAFinancialPeriodDetail> perdDets; 
            int ldret;
            VAssetaccountingStateHelper fTmp0 = null;
            difYears = null;
            perds = null;
            perdDets = null;
            if (!mLastOpenFinancialYearLoaded){fTmp0=this;;
                difYears = FAFinancialYear.GetFAFinancialYears(this.GetCompanyShort());//should be not to null
                fnd = false;

                k = difYears.Count - 1;
                while ((k >= 0)) {
                    perds = difYears[k].FinancialPeriods;//should be not to null
                    l = (perds.Count - 1);
                    while ((l >= 0)) {
                        perdDets = perds[l].FinancialPeriodDetails;//should be not to null

                        ldret = -1;
                        j = 0;
                        while ((j < perdDets.Count)) {
                            // Only the first balance-sheet detail of a period decides whether that
                            // period counts as open.
                            if (perdDets[j].DepreciationAreaShort.BelongsToBalanceSheet)
                            {
                                ldret = j;
                                break;
                            } else {
                                j++;	continue;
                            }
                        }//while j

                        // Every period that is examined must contain a balance-sheet depreciation
                        // area, or the search aborts with error 10004.
                        if (ldret == -1)
                        {
                            BaseWrapper.VExceptionMgr.ThrowException("DepreciationArea", 10004);//depreciation area not found
                        }
                        fnd = ((perdDets[ldret].DeprAreaClosed) == (false));

                        VarCom10.NetHelpers.delVec( ref perdDets );

                        if (fnd) {
                            break;
                        }
                        l--;
                    }//while l
                    // Stopping here keeps k on the matching year, which is copied below.
                    if (fnd) {
                        break;
                    }
                    VarCom10.NetHelpers.delVec( ref perds );
                    k--;
                }//while k

                // Reached with fnd false when every period of every year is closed, or when there
                // are no years. In that case error 10001 is raised.
                if ((fnd == false)) {
                    BaseWrapper.VExceptionMgr.ThrowException("FAFinancialYear", 10001); //no open financial year found
                }
                fTmp0.mLastOpenFinancialYear = new FAFinancialYear(difYears[k]);
                fTmp0.mLastOpenFinancialYearLoaded = true;

                VarCom10.NetHelpers.delVec( ref difYears );
            }
            return this.mLastOpenFinancialYear;
        }

        [return: MarshalAs(UnmanagedType.U1)]public bool IsFinancialYearLoaded(){
            return this.mFinancialYearLoaded;
        }

        [return: MarshalAs(UnmanagedType.U1)]public bool IsFinancialYearOpen()
        {        
            // Loads the financial year if needed, then checks its closed flag.
            return (!this.GetFinancialYearShort().IsYearClosed);
        }


        /// <summary>
        /// Finds the period of the current financial year that contains mDate, scanning from the
        /// last period with inclusive start and end dates. Returns true when the given depreciation
        /// area has a detail in that period and the detail is not closed. It returns false when the
        /// area is missing from that period, and throws InternalException when no period contains
        /// the date.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public bool IsDepreciationAreaOpen(DepreciationAreaShort depreciationArea)
        {
            int i, j;
            System.Collections.Generic.List <FAFinancialPeriod> perds = null; System.Collections.Generic.List <FAFinancialPeriodDetail> perdDets = null;
            int ldret;
            bool ret = false;
            perds = this.GetFinancialYear().FinancialPeriods;
            System.DateTime lrqDat = BaseWrapper.VDate.ToManaged(mDate).ToDateTime();

            i = perds.Count - 1;
            while ((i >= 0)) {
                // Comparison is inclusive, so a date equal to a period's StartDate or EndDate
                // belongs to that period.
                if (((lrqDat < perds[i].StartDate)
                            || (lrqDat > perds[i].EndDate))) {
                    //this is not the period
                    i--;	continue;
                }
                perdDets = perds[i].FinancialPeriodDetails;//should be not to null

                ldret = -1;
                j = 0;
                while ((j < perdDets.Count)) {
                    if (depreciationArea.IsEqual(perdDets[j].DepreciationAreaShort))
                    {
                        ldret = j;
                        break;
                    } else {
                        j++;	continue;
                    }
                }//while j

                if (ldret != -1)
                {
                    ret = (perdDets[ldret].DeprAreaClosed) == (false);
                }

                VarCom10.NetHelpers.delVec( ref perds );
                VarCom10.NetHelpers.delVec( ref perdDets );
                return ret;
            }//while i

            VarCom10.NetHelpers.delVec( ref perds );
            throw new InternalException("VAssetaccountingStateHelper::IsDepreciationAreaOpen(): date not in year!");
        }

        /// <summary>
        /// Works on the area's short object, so both overloads give the same answer for the same
        /// area.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public bool IsDepreciationAreaOpen(DepreciationArea depreciationArea){
            return this.IsDepreciationAreaOpen(depreciationArea.DepreciationAreaShortObject);
        }

        /// <summary>
        /// Built from the BaseCurrency of the setup short record valid at the working date, and
        /// cached until a company, date or year change clears the flag.
        /// </summary>
        public FrameworkWrapper.VCurrency GetBaseCurrency()
        {
            VAssetaccountingStateHelper fTmp1 = null;
            if (!mBaseCurrencyLoaded){fTmp1=this;;
                {
                    System.IDisposable fDispTempSp154=fTmp1.mBaseCurrency as System.IDisposable;
                    if (fDispTempSp154!=null) fDispTempSp154.Dispose();
                }
                fTmp1.mBaseCurrency = null;
                fTmp1.mBaseCurrency = new FrameworkWrapper.VCurrency(GetAssetaccountingSetupShort().BaseCurrency);
                fTmp1.mBaseCurrencyLoaded=true;
            }
            return mBaseCurrency;
        }

        /// <summary>
        /// Built from the Ledger of the setup short record. Because only a company change clears
        /// this cache, a date change that selects another setup record keeps the old ledger object.
        /// </summary>
        public NominalLedger GetLedger(){
            VAssetaccountingStateHelper fTmp1 = null;
            if (!mNominalLedgerLoaded){fTmp1=this;;
                {
                    System.IDisposable fDispTempSp154=fTmp1.mNominalLedger;
                    if (fDispTempSp154!=null) fDispTempSp154.Dispose();
                }
                fTmp1.mNominalLedger = null;
                fTmp1.mNominalLedger = new NominalLedger(this.GetAssetaccountingSetupShort().Ledger);
                fTmp1.mNominalLedgerLoaded=true;
            }
            return mNominalLedger;
        }

        /// <summary>
        /// Loads the full setup record valid for the current company at the working date. A
        /// temporary copy of the date is used and disposed after the lookup.
        /// </summary>
        public AssetaccountingSetup GetAssetaccountingSetup() {
            VAssetaccountingStateHelper fTmp0 = null;
            if (!mAssetaccountingSetupLoaded) {fTmp0=this;;
                {
                    System.IDisposable fDispTempSp151=fTmp0.mAssetaccountingSetup as System.IDisposable;
                    if (fDispTempSp151!=null) fDispTempSp151.Dispose();
                }
                fTmp0.mAssetaccountingSetup = null;
                {
                    BaseWrapper.VDate fTmp1 = null;
                    this.GetDate(ref fTmp1);
                    try {
                        fTmp0.mAssetaccountingSetup = new AssetaccountingSetup(AssetaccountingSetup.GetAssetaccountingSetup(GetCompanyShort(), fTmp1.ToDateTime()));
                    } finally {
                        fTmp1.Dispose();
                    }
                }
                fTmp0.mAssetaccountingSetupLoaded = true;
            }
            return mAssetaccountingSetup;
        }

        /// <summary>
        /// Prefers deriving the short record from the full setup when that is already loaded, which
        /// saves a separate lookup. Otherwise it loads the short record for the company and working
        /// date.
        /// </summary>
        public AssetaccountingSetupShort GetAssetaccountingSetupShort(){
            VAssetaccountingStateHelper fTmp1 = null;
            if (!mAssetaccountingSetupShortLoaded){fTmp1=this;;
                {
                    System.IDisposable fDispTempSp154=fTmp1.mAssetaccountingSetupShort as System.IDisposable;
                    if (fDispTempSp154!=null) fDispTempSp154.Dispose();
                }
                fTmp1.mAssetaccountingSetupShort = null;

                if (mAssetaccountingSetupLoaded) {
                    fTmp1.mAssetaccountingSetupShort = new AssetaccountingSetupShort(this.mAssetaccountingSetup.AssetaccountingSetupShort);
                } else {
                    BaseWrapper.VDate fTmp0 = null;
                    this.GetDate(ref fTmp0);
                    try {
                        fTmp1.mAssetaccountingSetupShort = new AssetaccountingSetupShort(AssetaccountingSetupShort.GetAssetaccountingSetupShort(this.GetCompanyShort(), fTmp0.ToDateTime()));
                    } finally {
                        fTmp0.Dispose();
                    }
                }
                fTmp1.mAssetaccountingSetupShortLoaded = true;
            }
            return mAssetaccountingSetupShort;
        }

        /// <summary>
        /// Builds the list with the base currency first, followed by each secondary currency of the
        /// setup short record in order. For example, base B with secondaries S1 and S2 gives [B,
        /// S1, S2]. The list is rebuilt when it is missing or its flag was cleared.
        /// </summary>
        public System.Collections.Generic.List <FrameworkWrapper.VCurrency> GetAllowedCurrencies(){
            VAssetaccountingStateHelper fTmp1 = null;
            int j;
            System.Collections.Generic.List <FrameworkWrapper.VCurrency> vec = null; 
            if (((mAllowedCurrencies == null)
                        || ! mAllowedCurrenciesLoaded)) {fTmp1=this;;
                fTmp1.mAllowedCurrencies = new System.Collections.Generic.List <FrameworkWrapper.VCurrency>();
                fTmp1.mAllowedCurrencies.Add(new FrameworkWrapper.VCurrency(this.GetBaseCurrency()));
                vec = this.GetAssetaccountingSetupShort().SecondaryCurrencies;
                j = 0;
                while ((j < vec.Count)) {
                    fTmp1.mAllowedCurrencies.Add(new FrameworkWrapper.VCurrency(vec[j]));
                    j++;
                }
                fTmp1.mAllowedCurrenciesLoaded = true;
            }
            return this.mAllowedCurrencies;
        }

        #endregion Get-Methods

        #region General Methods

        /// <summary>
        /// Acts only when CheckCompany reports a change. It then drops the cached company, stores a
        /// copy of the new short record, or null to clear the company, and clears every loaded flag
        /// and the currency list, so all company-dependent data is reloaded. Analysis code data is
        /// not touched here.
        /// </summary>
        public void SetCompanyShort(BaseWrapper.CompanyShort companyShort){
            if (this.CheckCompany(companyShort)) {
                {
                    System.IDisposable fDispTempSp155=mCompany as System.IDisposable;
                    if (fDispTempSp155!=null) fDispTempSp155.Dispose();
                }
                mCompany = null;
                {
                    System.IDisposable fDispTempSp156=mCompanyShort as System.IDisposable;
                    if (fDispTempSp156!=null) fDispTempSp156.Dispose();
                }
                if ((companyShort == null)) {
                    mCompanyShort = null;
                } else {
                    mCompanyShort = new BaseWrapper.CompanyShort(companyShort);
                }

                mAssetaccountingSetupLoaded = false;
                mAssetaccountingSetupShortLoaded = false;
                mFinancialYearLoaded = false;
                mOpenFinancialYearLoaded = false;
                mLastOpenFinancialYearLoaded = false;
                mBaseCurrencyLoaded = false;
                mAllowedCurrenciesLoaded = false;
                mNominalLedgerLoaded = false;

                VarCom10.NetHelpers.delVec( ref mAllowedCurrencies );
            }
        }

        /// <summary>
        /// Returns the stored object itself, not a copy, so callers must not dispose it.
        /// </summary>
        public BaseWrapper.CompanyShort GetCompanyShort(){
            BaseWrapper.CompanyShort r;
            if ((mCompanyShort != null)) {
                r = mCompanyShort;
            } else {
                throw new VAssetaccountingStateHelperException("GetCompanyShort: no company set", 800);
            }
            return r;
        }

        /// <summary>
        /// Loads the full company record by the short record's ObjectID on first call and returns
        /// the cached object afterwards.
        /// </summary>
        public BaseWrapper.Company GetCompany(){
            VAssetaccountingStateHelper fTmp0 = null;
            BaseWrapper.Company r;
            if ((mCompanyShort != null)) {
                if ((mCompany == null)) {fTmp0=this;;
                    fTmp0.mCompany = new BaseWrapper.Company(BaseWrapper.Company.GetCompany(mCompanyShort.ObjectID));
                }
                r = mCompany;
            } else {
                throw new VAssetaccountingStateHelperException("GetCompany: no company set", 800);
            }
            return r;
        }

        /// <summary>
        /// For a company that exists, the jurisdiction comes from the depreciation area's country
        /// when the area is not new and has one, and from the company's jurisdiction otherwise. The
        /// result is cached in mJurisdiction. For a new company the previously stored jurisdiction
        /// is returned unchanged. Throws error 800 when no company is set.
        /// </summary>
        public BaseWrapper.Jurisdiction GetJurisdiction(DepreciationAreaShort depreciationArea){
            if ((!GetCompanyShort().IsNew())) {
                VAssetaccountingStateHelper fTmp44 = null;fTmp44=this;;
                if ((!depreciationArea.IsNew()
                            && depreciationArea.HasDepreciationCountry)) {
                    fTmp44.mJurisdiction = new BaseWrapper.Jurisdiction(depreciationArea.DepreciationCountry);
                } else {
                    fTmp44.mJurisdiction = new BaseWrapper.Jurisdiction(GetCompanyShort().Jurisdiction);
                }
            }
            return mJurisdiction;
        }

        public BaseWrapper.Jurisdiction GetJurisdiction(DepreciationArea depreciationArea){
            return this.GetJurisdiction(depreciationArea.DepreciationAreaShortObject);
        }

        public BaseWrapper.Jurisdiction GetJurisdiction(){
            // Passes a newly constructed area, so the company's jurisdiction is used whenever that
            // area reports IsNew.
            return this.GetJurisdiction(new DepreciationAreaShort());
        }

        /// <summary>
        /// Returns true when companyShort differs from the stored company. Null against null gives
        /// false, and null against a stored company gives true. A non-null value gives true when
        /// nothing is stored, and otherwise the negation of IsEqual.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public bool CheckCompany(BaseWrapper.CompanyShort companyShort){
            if ((companyShort == null)) {
                if ((mCompanyShort != null)) {
                    return true;
                }
                return false;
            } else {
                if ((mCompanyShort != null)) {
                    return (! GetCompanyShort().IsEqual(companyShort));
                }
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]public bool HasExistingCompany()
        {
            // False both when no company is set and when the set company has not been saved yet.
            return ((mCompanyShort != null)
                        && ! mCompanyShort.IsNew());
        }

        #endregion General Methods

        #region Methods for working with Nominal Ledger

        /// <summary>
        /// Opens the account selection dialog for the code typed in codeEdit and updates codeEdit,
        /// nameEdit and hasAccount. The chosen account comes back through the return value, since
        /// account itself is passed by value. For example, with text "4000 " changed and no current
        /// account, the dialog opens with "4000", and on OK the edits show the chosen code and
        /// short name, hasAccount becomes true and a copy of the selection is returned.
        /// </summary>
        public NomledgerWrapper.NominalLedgerItemShort SearchAccount(VNomledgerDialogs.TVSelectAccountForm  selectAccountForm, [MarshalAs(UnmanagedType.U1)] bool mustShow, ref bool hasAccount, NomledgerWrapper.NominalLedgerItemShort account, NomledgerWrapper.AssetEnum assetType, VarCom10.TVEditPanel codeEdit, VarCom10.TVEdit nameEdit, System.Collections.Generic.List <NomledgerWrapper.NominalLedgerItemShort > ignore)
        {
            bool resultCalled = false;
            // Skips the dialog and returns null when the edit is unchanged and the caller does not
            // force it. An edit named "dummy" never takes this early exit.
            if (((codeEdit.Name != "dummy")
                        && ! mustShow
                        && ! codeEdit.IsChanged())) {
                return null;
            }

            if ((mustShow
                        || !(string.IsNullOrEmpty(codeEdit.Text)))) {
                selectAccountForm.SetAccountsToIgnore(ignore);
                // The search text is trimmed. Accounts in the ignore list are excluded through
                // SetAccountsToIgnore, and the accounts offered come from the cached ledger.
                if ((selectAccountForm.ShowAccounts(codeEdit.Text.Trim(), GetLedger(), assetType, false, mustShow) == System.Windows.Forms.DialogResult.OK)) {
                    resultCalled = true;
                } else {
                    resultCalled = false;
                }

                if (resultCalled) {
                    codeEdit.Text = selectAccountForm.GetSelectedAccount().GetCode().ToString();
                    // The name edit and returned account are replaced only when the selection
                    // differs from the current account or there was none.
                    if (((! hasAccount)
                                || ! selectAccountForm.GetSelectedAccount().IsEqual(account))) {
                        nameEdit.Text = selectAccountForm.GetSelectedAccount().GetShortname().ToString();
                        account = new NomledgerWrapper.NominalLedgerItemShort (selectAccountForm.GetSelectedAccount());
                        hasAccount = true;
                        resultCalled = true;
                    }
                } else if (hasAccount) {
                    codeEdit.Text = account.GetCode().ToString();
                } else {
                    codeEdit.Text = "";
                }
            }

            // Clearing the code drops the account. hasAccount becomes false and the name is
            // blanked, though account is still returned as passed in.
            if ((string.IsNullOrEmpty(codeEdit.Text)
                        && hasAccount)) {
                hasAccount = false;
                nameEdit.Text = "";
                resultCalled = true;
            }
            return account;
        }

        /// <summary>
        /// Same as the main overload with no accounts excluded.
        /// </summary>
        public NomledgerWrapper.NominalLedgerItemShort SearchAccount(VNomledgerDialogs.TVSelectAccountForm  selectAccountForm, [MarshalAs(UnmanagedType.U1)] bool mustShow, ref bool hasAccount, NomledgerWrapper.NominalLedgerItemShort account, NomledgerWrapper.AssetEnum assetType, VarCom10.TVEditPanel codeEdit, VarCom10.TVEdit nameEdit)
        {
            System.Collections.Generic.List <NomledgerWrapper.NominalLedgerItemShort > loEmpty = null;
                          loEmpty = null;
            return this.SearchAccount(selectAccountForm, mustShow, ref hasAccount, account, assetType, codeEdit, nameEdit, loEmpty);
        }

        /// <summary>
        /// Forwards with AccNormal as the account type and no excluded accounts, filtering by
        /// whichAccounts instead of an asset type.
        /// </summary>
        public NomledgerWrapper.NominalLedgerItemShort SearchAccount(VNomledgerDialogs.TVSelectAccountForm  selectAccountForm, [MarshalAs(UnmanagedType.U1)] bool mustShow, ref bool hasAccount, NomledgerWrapper.NominalLedgerItemShort account, VarCom10.TVEditPanel codeEdit, VarCom10.TVEdit nameEdit, AssetAccountingWrapper.ShowAccountTypeEnum whichAccounts)
        {
            System.Collections.Generic.List <NomledgerWrapper.NominalLedgerItemShort > loEmpty = null;
                          loEmpty = null;
            return this.SearchAccount(selectAccountForm, mustShow, ref hasAccount, account, NomledgerWrapper.AccountTypeEnum.AccNormal, codeEdit, nameEdit, whichAccounts, loEmpty);
        }

        /// <summary>
        /// Forwards with the given account type and whichAccounts and no excluded accounts.
        /// </summary>
        public NomledgerWrapper.NominalLedgerItemShort SearchAccount(VNomledgerDialogs.TVSelectAccountForm  selectAccountForm, [MarshalAs(UnmanagedType.U1)] bool mustShow, ref bool hasAccount, NomledgerWrapper.NominalLedgerItemShort account, NomledgerWrapper.AccountTypeEnum accountType, VarCom10.TVEditPanel codeEdit, VarCom10.TVEdit nameEdit, AssetAccountingWrapper.ShowAccountTypeEnum whichAccounts)
        {
            System.Collections.Generic.List <NomledgerWrapper.NominalLedgerItemShort > loEmpty = null;
		  loEmpty = null;
		  return this.SearchAccount(selectAccountForm, mustShow, ref hasAccount, account, accountType, codeEdit, nameEdit, whichAccounts, loEmpty);
        }
        #endregion Methods for working with Nominal Ledger

        #region Methods for working with Analysis codes

        /// <summary>
        /// Reloads the analysis code tables of the category and, for each table, the list of values
        /// offered for selection. The list starts with an empty entry when the table or the caller
        /// allows blanks, followed by the text of every code not marked Stop. For example, codes A
        /// and B with B stopped and no blanks allowed give ["A"]. A wait cursor is shown during the
        /// load.
        /// </summary>
        public void GetCodes(FrameworkWrapper.AnalysisCodeCategoryEnum category, [MarshalAs(UnmanagedType.U1)] bool companyExists, [MarshalAs(UnmanagedType.U1)] bool blankedValueAllowed){
            int j, l;
            System.Collections.Generic.List <AnalysisCodeEntry> ens;
            TTntStringList newVec;
            
            VarCom10.VWaitCursor wCur = null;
            newVec = null;
            ens = null;
            {
                VarCom10.VWaitCursor fTmp1 = new VarCom10.VWaitCursor();
                try {
                    wCur = fTmp1;
                    this.DeleteCodes();
                    // Discards the previous tables and lists first, so a failed load never leaves
                    // values from another category behind.
                    this.mAnalysisCodes = new System.Collections.Generic.List <TTntStringList>(); //should be not to null

                    // Without an existing company no tables are loaded, and the empty list created
                    // below keeps mAnalysisCodeTables non-null for the grid methods.
                    if (companyExists) {
                        this.mAnalysisCodeTables =FrameworkWrapper.AnalysisCodeCategory.GetAnalysisCodeCategory(this.GetCompanyShort(), category).GetAnalysisCodeTables();//should be not to null
                        j = 0;
                        while ((j < this.mAnalysisCodeTables.Count)) {
                            newVec = new TTntStringList();
                            if ((this.mAnalysisCodeTables[j].BlankedValues
                                        || blankedValueAllowed)) {
                                newVec.Add("");
                            }

                            ens = this.mAnalysisCodeTables[j].Codes;//should be not to null
                            l = 0;
                            while ((l < ens.Count)) {
                                if ((ens[l].Stop == false))
                                {
                                    newVec.Add(ens[l].Text);
                                }

                                l++;
                            }
                            this.mAnalysisCodes.Add(newVec);
                            VarCom10.NetHelpers.delVec( ref ens );
                            j++;
                        }
                    }

                    // The early return still runs the finally block, so the wait cursor is
                    // disposed on every path.
                    if ((this.mAnalysisCodeTables != null)) {
                        return ;
                    }
                    this.mAnalysisCodeTables = new System.Collections.Generic.List <AnalysisCodeTable>(); //should be not to null
                } finally {
                    wCur.Dispose();
                }
            }
        }

        /// <summary>
        /// Converts plain strings to VString and fills the grid through SetAnalysisCodes.
        /// </summary>
        public void SetAnalysisCodess(System.Collections.Generic.List <string> codes, VarCom10.VGrid grid){
            int i;
            System.Collections.Generic.List <BaseWrapper.VString > vec = null; 
            vec = new System.Collections.Generic.List <BaseWrapper.VString >();
            i = 0;
            while ((i < codes.Count)) {
                vec.Add(new BaseWrapper.VString(codes[i]));//should be not to null

                i++;
            }

            this.SetAnalysisCodes(vec, grid);
        }

        /// <summary>
        /// Clears the grid and writes one row per loaded table. Column 0 gets the table's localized
        /// short name and column 1 the value at the same index in codes, when there is one. Extra
        /// values are ignored, and tables without a value leave column 1 empty. GetCodes must have
        /// run first, since mAnalysisCodeTables is read without a null check.
        /// </summary>
        public void SetAnalysisCodes(System.Collections.Generic.List <BaseWrapper.VString > codes, VarCom10.VGrid grid){
            int i;
            string label;
            grid.Empty();

            grid.BeginUpdate();
            i = 0;
            while ((i < this.mAnalysisCodeTables.Count)) {
                
                // Row 0 is not appended; only rows from index 1 on are added. The flag passed to
                // AppendRow is true only for the last table's row.
                if ((i > 0)) {
                    grid.AppendRow(i == (this.mAnalysisCodeTables.Count - 1));
                }

                label = this.mAnalysisCodeTables[i].GetLocalizedShortName().ToString();
                grid.SetCellValue(0, i, label);

                if ((codes.Count > i)) {
                    grid.SetCellValue(1, i, codes[i].ToString());
                }
                i++;
            }
            grid.EndUpdate();

            VarCom10.NetHelpers.delVec( ref codes );
        }

        /// <summary>
        /// Reads column 1 of the grid through GetAnalysisCodes and converts each VString to a plain
        /// string, in table order.
        /// </summary>
        public System.Collections.Generic.List <string> GetAnalysisCodess(VarCom10.VGrid grid){
            int i;
            System.Collections.Generic.List <string> result;
            System.Collections.Generic.List <BaseWrapper.VString > vec = null;
            result = null;
            vec = this.GetAnalysisCodes(grid);
            result = new System.Collections.Generic.List <string>(); //should be not to null

            i = 0;
            while ((i < vec.Count)) {
                result.Add(vec[i].ToString());
                i++;
            }

            VarCom10.NetHelpers.delVec( ref vec );
            return result;
        }

        /// <summary>
        /// Returns the selectable values for table index, or a new empty list when codes are not
        /// loaded or the index is past the end.
        /// </summary>
        public TTntStringList GetAnalysisCodes(int index){
            if (((mAnalysisCodes != null)
                        && (mAnalysisCodeTables != null)
                        && (index < mAnalysisCodes.Count))) {
                return this.mAnalysisCodes[index];
            }
            return new TTntStringList(); //should be not to null
        }

        /// <summary>
        /// Closes any open in-place editor before reading, then returns one value from column 1 per
        /// loaded table. Empty cells give empty entries, so the result always has as many entries
        /// as there are tables.
        /// </summary>
        public System.Collections.Generic.List <BaseWrapper.VString > GetAnalysisCodes(VarCom10.VGrid grid){
            int i;
            System.Collections.Generic.List <BaseWrapper.VString > result = null;
            grid.HideInplaceEdit();
            grid.EditorMode = false;

            result = new System.Collections.Generic.List <BaseWrapper.VString >(); //should be not to null

            i = 0;
            while ((i < this.mAnalysisCodeTables.Count)) {
                result.Add(new BaseWrapper.VString(grid.GetCellValueAsString(1, i)));
                i++;
            }

            return result;
        }

        public System.Collections.Generic.List <AnalysisCodeTable> GetAnalysisCodeTables(){
            return this.mAnalysisCodeTables;
        }

        /// <summary>
        /// A table is editable unless its validity is AnalCodValNoValidation. Rows past the end, or
        /// a missing table list, count as not editable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public bool IsAnalysisCodeEditable(int row){
            if (((mAnalysisCodeTables != null)
                        && (row < mAnalysisCodeTables.Count))) {
                return (mAnalysisCodeTables[row].AnalysisCodeValidity != FrameworkWrapper.AnalysisCodeValidityEnum.AnalCodValNoValidation);
            }else{
                return false;
            }
        }

        /// <summary>
        /// Looks the table up by IsEqual and applies the row rule. Tables not in the loaded list
        /// are not editable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public bool IsAnalysisCodeEditable(AnalysisCodeTable table){
            int i = 0;
            while ((i < this.mAnalysisCodeTables.Count)) {
                if (this.mAnalysisCodeTables[i].IsEqual(table))
                {
                    return this.IsAnalysisCodeEditable(i);
                }

                i++;
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when no loaded table matches.
        /// </summary>
        public int IndexOfAnalysisCodeTable(AnalysisCodeTable table){
            int i = 0;
            while ((i < this.mAnalysisCodeTables.Count)) {
                if (this.mAnalysisCodeTables[i].IsEqual(table))
                {
                    return i;
                }

                i++;
            }
            return -(1);
        }

        /// <summary>
        /// Only column 1 (the code value) can be edited, and only while at least one table is
        /// loaded.
        /// </summary>
        public void AnalysisCodesGridVOnCanEditCell(int row, int col, ref bool CanEdit){
            if (((this.mAnalysisCodeTables == null)
                        || (this.mAnalysisCodeTables.Count == 0))) {
                CanEdit = false;
            } else {
                CanEdit = (col == 1);
            }
        }

        /// <summary>
        /// Returns null for every column except 1. For column 1 it returns a formatter marked
        /// input-required when that row's table does not accept blank values, and null when it does
        /// or the row has no table.
        /// </summary>
        public VarCom10.VCellFormatter AnalysisCodesGridCellFormatter(int col, int row){
            VarCom10.VCellFormatter fmt;
            VarCom10.VCellFormatter theFormatter = null; fmt = null;
            theFormatter = new VarCom10.VCellFormatter();
            fmt = null;
            if ((col != 1)) {
                return fmt;
            }

            if (((this.mAnalysisCodeTables != null)
                        && (row < this.mAnalysisCodeTables.Count)
                        && ! this.mAnalysisCodeTables[row].BlankedValues)) {
                theFormatter.SetInputRequired(true);
                fmt = theFormatter;
            }

            return fmt;
        }

        /// <summary>
        /// Called before every reload and at cleanup, so the table list and the value lists are
        /// always released together.
        /// </summary>
        private void DeleteCodes(){
            VarCom10.NetHelpers.delVec( ref mAnalysisCodeTables );
            VarCom10.NetHelpers.delVec( ref mAnalysisCodes );
        }

        #endregion Methods for working with Analysis codes

        #region Disposing - dispose from GC

        /// <summary>
        /// Releases cached objects only when called with true. No finalizer is shown that would
        /// call it with false.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool aDisposing) {
            if (aDisposing) {
                this.CleanUp();
            }
        }

        #endregion Disposing - dispose from GC
        #region Dispose
        // Dispose all from IDisposable interface
        public void Dispose() {
            // Cleans up the cached objects and removes the object from finalization.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion Dispose
    }
}//end of namespace VAssetaccountingSetup
