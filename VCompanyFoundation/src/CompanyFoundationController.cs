/*
 * Supports a company master-data form through two classes.
 * TVCompanyFoundationAttributiveCompanyListFrame is a grid frame whose New and Delete actions, and
 * its editability switch, are passed to an attached list state. CompanyFoundationController owns
 * the lookup lists and search forms for the form and hands out the same instances through getters.
 * It rebuilds the date-bounded region and federal-state lists on each request, and enables actions
 * by checking the current state's id. It also warns when a valid-from date lies before the date
 * last recorded with SetmVDate, and disposes every object it owns in Dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.ExceptionServices;


using VBaseWrapper=BaseWrapper;
using BaseWrapper;
using FrameworkWrapper;
using PersonnelWrapper;

using PersonnelGlobalWrapper;
using PersonnelGui;
using PersonnelStringLists;
using PForms;
using FrameworkStringLists;
using VarCom10;
using PersonnelBosEEWrapper;

namespace VCompanyFoundation
{
    public partial class TVCompanyFoundationAttributiveCompanyListFrame : ImageListUserControl
    {

        /// <summary>
        /// Set only through SetState. Every member below checks it for null first, so grid actions
        /// do nothing until a state is attached.
        /// </summary>
        protected CompanyFoundationAttributiveCompanyListState mState;

        public TVCompanyFoundationAttributiveCompanyListFrame()
            : base()
        {
            // The designer code wires NewAction.Execute and DeleteAction.Execute, which the "Neu"
            // and "Löschen" context-menu entries trigger, to the two handlers below.
            InitializeComponent();
        }

        public void SetState(CompanyFoundationAttributiveCompanyListState state)
        {
            mState = state;
        }

        public void SetGridEditable(bool v)
        {
            // Without a state the request is dropped, and no error is raised.
            if (mState != null)
            {
                mState.SetGridEditable(v);
            }
        }
        /// <summary>
        /// Hands the deletion to the state. Which row or record is affected is left to the state.
        /// </summary>
        private void DeleteActionExecute(
            Object Sender,
            EventArgs e)
        {
            if (mState != null)
            {
                mState.Delete();
            }
        }
        /// <summary>
        /// Hands record creation to the state. With no state attached, the menu entry has no
        /// effect.
        /// </summary>
        private void NewActionExecute(
            Object Sender,
            EventArgs e)
        {
            if (mState != null)
            {
                mState.Create();
            }
        }
    }



    public class CompanyFoundationController : VPDocumentController
    {
        /// <summary>
        /// Kept typed as TVCompanyFoundationForm, while the base constructor receives the same
        /// form.
        /// </summary>
        private TVCompanyFoundationForm mForm;

        /// <summary>
        /// Built with false. GetCurrencyStringList returns it when withEmptyEntry is false.
        /// </summary>
        private CurrencyStringList mCurrencyStringList;
        /// <summary>
        /// Built with true. GetCurrencyStringList returns it when withEmptyEntry is true.
        /// </summary>
        private CurrencyStringList mCurrencyStringList1;
        /// <summary>
        /// Null until GetRegionStringList first runs. Each call disposes the previous list and
        /// replaces it, so callers must not keep an older reference.
        /// </summary>
        private RegionStringList mRegionStringList;
        /// <summary>
        /// Follows the same lifecycle as mRegionStringList, driven by GetFederalStateStringList.
        /// </summary>
        private FederalStateStringList mFederalStateStringList;
        private FinancialAccountingProgramEnumStringList mFinancialAccountingProgramEnumStringList;
        private CostingProgramEnumStringList mCostingProgramEnumStringList;
        private TypeOfContactEnumStringList mTypeOfContactEnumStringList;
        private GlobalFormOfAddressEnumStringList mFormOfAddressEnumStringList;
        private TypeOfBusinessEnumStringList mTypeOfBusinessEnumStringList;
        private SpecificEnumStringList mSpecificEnumStringList;
        private TypeOfEmployerEnumStringList mTypeOfEmployerEnumStringList;
        private LegalFormEnumStringList mLegalFormEnumStringList;
        private TVStateSearchForm mTVStateSearchForm;
        private TVWorkingTimeSearchForm mTVWorkingTimeSearchForm;
        private TVERAModelSearchForm mTVERAModelSearchForm;
        private TVCompanyFoundationSearchForm mVCompanyFoundationSearchForm;

        private StatusByInsolvencyEnumStringList mStatusByInsolvencyEnumStringList;
        private EconomicSectorStringList mEconomicSectorStringList;
        /// <summary>
        /// Readonly, so it is updated through Assign and never replaced. It stays empty until
        /// SetmVDate runs, and GetVTWarning stays silent while it is empty.
        /// </summary>
        private readonly VDate mVDate = new VDate();
        private string mPath;

        public CompanyFoundationController(TVCompanyFoundationForm form)
            : base(form)
        {
            // Lists and search forms are created once here and shared for the controller's
            // lifetime. The region and federal-state lists are the exception and are built on
            // demand.
            mForm = form;
            mCurrencyStringList = new CurrencyStringList(false);
            mCurrencyStringList1 = new CurrencyStringList(true);
            mFinancialAccountingProgramEnumStringList = new FinancialAccountingProgramEnumStringList();
            mCostingProgramEnumStringList = new CostingProgramEnumStringList();
            mTypeOfContactEnumStringList = new TypeOfContactEnumStringList();
            mFormOfAddressEnumStringList = new GlobalFormOfAddressEnumStringList();
            mTypeOfBusinessEnumStringList = new TypeOfBusinessEnumStringList();
            mSpecificEnumStringList = new SpecificEnumStringList();
            mTypeOfEmployerEnumStringList = new TypeOfEmployerEnumStringList();
            mLegalFormEnumStringList = new LegalFormEnumStringList();
            mStatusByInsolvencyEnumStringList = new StatusByInsolvencyEnumStringList();
            mEconomicSectorStringList = new EconomicSectorStringList();
            mTVStateSearchForm = new TVStateSearchForm();
            mTVWorkingTimeSearchForm = new TVWorkingTimeSearchForm();
            mTVERAModelSearchForm = new TVERAModelSearchForm();
            mVCompanyFoundationSearchForm = new TVCompanyFoundationSearchForm();
        }

        /// <summary>
        /// Keeps the valid-from day of the record last shown or saved.
        /// </summary>
        public void SetmVDate(VDate aVDate)
        {
            // Copies the value into the existing instance, which Dispose releases.
            mVDate.Assign(aVDate);
        }

        /// <summary>
        /// Warns when a change of an existing record is to be valid before the values it was shown with: the
        /// change then applies retroactively, the later values stay in force from their own day.
        /// </summary>
        public void GetVTWarning(VDate validFrom)
        {
            // For example, with a stored date of 1 March and validFrom of 1 January, the message
            // is shown. Equal dates, a later validFrom or an empty stored date show nothing.
            if (!mVDate.IsEmpty() && validFrom < mVDate)
            {
                TVMessageDialog.ShowMessage("Rückwirkende Änderung: die Werte gelten ab " + validFrom + ", die Stände ab " + mVDate + " bleiben unverändert.");
            }
        }
        /// <summary>
        /// Replaces the caller's reference with a new Sortierung built from a temporary instance
        /// whose elements are set to null. The temporary instance is disposed even if the copy
        /// throws.
        /// </summary>
        public static void GetSortierung(ref Sortierung sortiEx)
        {
            Sortierung sortiExl = null;
            sortiExl = new Sortierung();
            try
            {
                sortiExl.SetSortierungElements(null);
                sortiEx = new Sortierung(sortiExl);
            }
            finally
            {
                sortiExl.Dispose();
            }
        }

        /// <summary>
        /// The caller hands over ownership of fromDate and toDate. Both are disposed before the
        /// method returns, including on failure, and must not be used afterwards. The list gets its
        /// own copies.
        /// </summary>
        public RegionStringList GetRegionStringList(
            bool flag,
            string text,
            VDate fromDate,
            VDate toDate)
        {
            VDate VDateWert1;
            VDate VDateWert2;

            try
            {
                try
                {
                    // The previous list is released before the new one is built. The controller
                    // owns every list it returns.
                    mRegionStringList?.Dispose();

                    // toDate is copied first, so only that copy exists if copying fromDate throws.
                    // It is disposed there before rethrowing.
                    VDateWert2 = new VDate(toDate);
                    try
                    {
                        VDateWert1 = new VDate(fromDate);
                    }
                    catch
                    {
                        VDateWert2?.Dispose();
                        throw;
                    }
                    mRegionStringList = new RegionStringList(flag, text, VDateWert1, VDateWert2);
                }
                finally
                {
                    // The inner finally disposes fromDate, and the outer one then disposes toDate.
                    // Both are disposed even if constructing the list fails.
                    fromDate?.Dispose();
                }
            }
            finally
            {
                toDate?.Dispose();
            }
            // Returns the controller's own instance, which the caller must not dispose. The next
            // call or Dispose releases it.
            return mRegionStringList;
        }

        /// <summary>
        /// Follows the same ownership and disposal order as GetRegionStringList, without the flag
        /// and text filters.
        /// </summary>
        public FederalStateStringList GetFederalStateStringList(
            VDate fromDate,
            VDate toDate)
        {
            VDate VDateWert1;
            VDate VDateWert2;

            try
            {
                try
                {
                    mFederalStateStringList?.Dispose();

                    VDateWert2 = new VDate(toDate);
                    try
                    {
                        VDateWert1 = new VDate(fromDate);
                    }
                    catch
                    {
                        VDateWert2?.Dispose();
                        throw;
                    }
                    mFederalStateStringList = new FederalStateStringList(VDateWert1, VDateWert2);
                }
                finally
                {
                    fromDate?.Dispose();
                }
            }
            finally
            {
                toDate?.Dispose();
            }
            return mFederalStateStringList;
        }

        public FinancialAccountingProgramEnumStringList GetFinancialAccountingProgramEnumStringList()
        {
            return mFinancialAccountingProgramEnumStringList;
        }

        public CostingProgramEnumStringList GetCostingProgramEnumStringList()
        {
            return mCostingProgramEnumStringList;
        }

        public SpecificEnumStringList GetSpecificEnumStringList()
        {
            return mSpecificEnumStringList;
        }

        public TypeOfEmployerEnumStringList GetTypeOfEmployerEnumStringList()
        {
            return mTypeOfEmployerEnumStringList;
        }

        public LegalFormEnumStringList GetLegalFormEnumStringList()
        {
            return mLegalFormEnumStringList;
        }

        public TypeOfContactEnumStringList GetTypeOfContactEnumStringList()
        {
            return mTypeOfContactEnumStringList;
        }

        public GlobalFormOfAddressEnumStringList GetFormOfAddressEnumStringList()
        {
            return mFormOfAddressEnumStringList;
        }

        public TypeOfBusinessEnumStringList GetTypeOfBusinessEnumStringList()
        {
            return mTypeOfBusinessEnumStringList;
        }

        public CurrencyStringList GetCurrencyStringList(
            bool withEmptyEntry)
        {
            CurrencyStringList v;
            // Picks between the two lists prepared in the constructor without creating anything
            // new.
            if (withEmptyEntry)
            {
                v = mCurrencyStringList1;
            }
            else
            {
                v = mCurrencyStringList;
            }
            return v;
        }

        public TVStateSearchForm GetStateSearchForm()
        {
            return mTVStateSearchForm;
        }

        public TVWorkingTimeSearchForm GetWorkingTimeSearchForm()
        {
            return mTVWorkingTimeSearchForm;
        }

        public TVERAModelSearchForm GetERAModelSearchForm()
        {
            return mTVERAModelSearchForm;
        }

        public TVCompanyFoundationSearchForm GetCompanyFoundationSearchForm()
        {
            return mVCompanyFoundationSearchForm;
        }

        public StatusByInsolvencyEnumStringList GetStatusByInsolvencyEnumStringList()
        {
            return mStatusByInsolvencyEnumStringList;
        }

        public EconomicSectorStringList GetEconomicSectorStringList()
        {
            return mEconomicSectorStringList;
        }
        public bool IsHEEnabled()
        {
            bool v;
            // The id check guards the cast below, because only the state with id
            // "CompanyFoundationListState0" is treated as a CompanyFoundationListState. Any other
            // state, or none, yields false.
            if (mState != null
                && mState.GetId() == "CompanyFoundationListState0")
            {
                v = ((CompanyFoundationListState)mState).IsValid();
            }
            else
            {
                v = false;
            }
            return v;
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            bool disposing)
        {
            // With disposing false, only the base is told. Owned lists, forms and mVDate are
            // released only on an explicit Dispose.
            if (disposing)
            {
                try
                {
                    // Runs first, and the nested finally blocks still dispose the base and then
                    // mVDate if it throws.
                    DisposeMembers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        mVDate.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Null-conditional calls cover the region and federal-state lists, which stay null if
        /// their getters never ran.
        /// </summary>
        private void DisposeMembers()
        {
            mTVStateSearchForm?.Dispose();

            mTVWorkingTimeSearchForm?.Dispose();

            mTVERAModelSearchForm?.Dispose();

            mCurrencyStringList?.Dispose();

            mCurrencyStringList1?.Dispose();


            mRegionStringList?.Dispose();

            mFederalStateStringList?.Dispose();


            mCostingProgramEnumStringList?.Dispose();

            mFinancialAccountingProgramEnumStringList?.Dispose();


            mTypeOfEmployerEnumStringList?.Dispose();

            mLegalFormEnumStringList?.Dispose();


            mSpecificEnumStringList?.Dispose();


            mTypeOfContactEnumStringList?.Dispose();


            mFormOfAddressEnumStringList?.Dispose();


            mTypeOfBusinessEnumStringList?.Dispose();


            mVCompanyFoundationSearchForm?.Dispose();

            mStatusByInsolvencyEnumStringList?.Dispose();

            (mEconomicSectorStringList as IDisposable)?.Dispose();

        }

        /// <summary>
        /// Requires the same state id as IsHEEnabled, and the state must report both IsValid and
        /// IsEmployeeCheckUpActionEnabled as true.
        /// </summary>
        public bool IsEmployeeCheckUpActionEnabled()
        {
            if (mState != null
                && mState.GetId() == "CompanyFoundationListState0")
            {
                if (((CompanyFoundationListState)mState).IsValid()
                    && ((CompanyFoundationListState)mState).IsEmployeeCheckUpActionEnabled())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
