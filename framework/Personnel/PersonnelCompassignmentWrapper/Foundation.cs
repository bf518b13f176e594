/*
 * Holds a payroll company's basic data for one history slice, with other records referenced by oid
 * strings and three nested records for communication and two postal addresses. Assign copies every
 * field, oid included, and rebuilds each value object and nested record through its copy
 * constructor, so two Foundations never share those objects. Text setters store null as empty
 * strings, and the other object setters store copies. Getters hand out the fields themselves, so
 * changing a returned nested record changes this Foundation.
 */
using System;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>The basic data of a payroll company in one history slice.</summary>
	public class Foundation : StoreRecord, IDisposable
	{
		/// <summary>
		/// Text fields start empty and, through their setters, never hold null.
		/// </summary>
		private string mLongDescription = "";
		private string mShortDescription = "";
		private string mLocation = "";
		/// <summary>
		/// References to other records are kept as oid strings, empty until set.
		/// </summary>
		private string mOidState = "";
		private string mOidOtherState = "";
		private string mBranch = "";
		/// <summary>
		/// Plain int, 0 until set.
		/// </summary>
		private int mEconomicSector;
		private string mOidFederalState = "";
		private string mOidRegionForCalendar = "";
		private string mOidRegionForChurchTax = "";
		private string mOidWorkingTime = "";
		/// <summary>
		/// Amount fields start as a VFixed of 0.
		/// </summary>
		private VFixed mHolidayDemand = new VFixed(0);
		private string mOidCurrency = "";
		private TypeOfEmployerEnum mTypeOfEmployer;
		private LegalFormEnum mLegalForm;
		private string mOidERAModel = "";
		/// <summary>
		/// Date fields start as empty VDates.
		/// </summary>
		private VDate mEraComparisonMonth = new VDate("");
		private VDate mEraImplementation = new VDate("");
		private VFixed mPayment1 = new VFixed(0);
		private VFixed mPayment2 = new VFixed(0);
		private VFixed mPayment3 = new VFixed(0);
		private VFixed mPayment4 = new VFixed(0);
		private StatusByInsolvencyEnum mStatusByInsolvency;
		private VDate mInsolventlyFrom = new VDate("");
		private VDate mInsolventlyUntil = new VDate("");
		private TypeOfBusinessEnum mTypeOfBusiness;
		private string mOtherDescription = "";
		private string mCommunityCode = "";
		/// <summary>
		/// The nested records are created empty, so their getters return an object even on a fresh
		/// Foundation.
		/// </summary>
		private CompanyPlantCommunication mCompanyPlantCommunication = new CompanyPlantCommunication();
		private CompanyPlantPostalAddress mCompanyPlantPostalAddress = new CompanyPlantPostalAddress();
		/// <summary>
		/// Same type as the plant address, kept as a second, separate object.
		/// </summary>
		private CompanyPlantPostalAddress mOtherPostalAddress = new CompanyPlantPostalAddress();

		public Foundation()
		{
		}

		public Foundation(Foundation other)
		{
			// The copy constructor runs Assign, so a copy and an assigned object end up alike.
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(Foundation other)
		{
			// The oid is taken over too, so the copy stands for the same stored record.
			mOid = other.mOid;
			mLongDescription = other.mLongDescription;
			mShortDescription = other.mShortDescription;
			mLocation = other.mLocation;
			mOidState = other.mOidState;
			mOidOtherState = other.mOidOtherState;
			mBranch = other.mBranch;
			mEconomicSector = other.mEconomicSector;
			mOidFederalState = other.mOidFederalState;
			mOidRegionForCalendar = other.mOidRegionForCalendar;
			mOidRegionForChurchTax = other.mOidRegionForChurchTax;
			mOidWorkingTime = other.mOidWorkingTime;
			// New VFixed and VDate objects are built from the other's values instead of keeping
			// the same objects.
			mHolidayDemand = new VFixed(other.mHolidayDemand);
			mOidCurrency = other.mOidCurrency;
			mTypeOfEmployer = other.mTypeOfEmployer;
			mLegalForm = other.mLegalForm;
			mOidERAModel = other.mOidERAModel;
			mEraComparisonMonth = new VDate(other.mEraComparisonMonth);
			mEraImplementation = new VDate(other.mEraImplementation);
			mPayment1 = new VFixed(other.mPayment1);
			mPayment2 = new VFixed(other.mPayment2);
			mPayment3 = new VFixed(other.mPayment3);
			mPayment4 = new VFixed(other.mPayment4);
			mStatusByInsolvency = other.mStatusByInsolvency;
			mInsolventlyFrom = new VDate(other.mInsolventlyFrom);
			mInsolventlyUntil = new VDate(other.mInsolventlyUntil);
			mTypeOfBusiness = other.mTypeOfBusiness;
			mOtherDescription = other.mOtherDescription;
			mCommunityCode = other.mCommunityCode;
			// Each nested record is rebuilt through its own copy constructor, which for the
			// communication record also takes its oid.
			mCompanyPlantCommunication = new CompanyPlantCommunication(other.mCompanyPlantCommunication);
			mCompanyPlantPostalAddress = new CompanyPlantPostalAddress(other.mCompanyPlantPostalAddress);
			mOtherPostalAddress = new CompanyPlantPostalAddress(other.mOtherPostalAddress);
		}

		public string GetLongDescription()
		{
			return mLongDescription;
		}

		public void SetLongDescription(string value)
		{
			mLongDescription = value ?? "";
		}

		public string GetShortDescription()
		{
			return mShortDescription;
		}

		public void SetShortDescription(string value)
		{
			mShortDescription = value ?? "";
		}

		public string GetLocation()
		{
			return mLocation;
		}

		public void SetLocation(string value)
		{
			mLocation = value ?? "";
		}

		public string GetOidState()
		{
			return mOidState;
		}

		public void SetOidState(string value)
		{
			mOidState = value ?? "";
		}

		public string GetOidOtherState()
		{
			return mOidOtherState;
		}

		public void SetOidOtherState(string value)
		{
			mOidOtherState = value ?? "";
		}

		public string GetBranch()
		{
			return mBranch;
		}

		public void SetBranch(string value)
		{
			mBranch = value ?? "";
		}

		public int GetEconomicSector()
		{
			return mEconomicSector;
		}

		public void SetEconomicSector(int value)
		{
			mEconomicSector = value;
		}

		public string GetOidFederalState()
		{
			return mOidFederalState;
		}

		public void SetOidFederalState(string value)
		{
			mOidFederalState = value ?? "";
		}

		public string GetOidRegionForCalendar()
		{
			return mOidRegionForCalendar;
		}

		public void SetOidRegionForCalendar(string value)
		{
			mOidRegionForCalendar = value ?? "";
		}

		public string GetOidRegionForChurchTax()
		{
			return mOidRegionForChurchTax;
		}

		public void SetOidRegionForChurchTax(string value)
		{
			mOidRegionForChurchTax = value ?? "";
		}

		public string GetOidWorkingTime()
		{
			return mOidWorkingTime;
		}

		public void SetOidWorkingTime(string value)
		{
			mOidWorkingTime = value ?? "";
		}

		public VFixed GetHolidayDemand()
		{
			// Returns the field itself, while the setter stores a new VFixed built from its
			// argument.
			return mHolidayDemand;
		}

		public void SetHolidayDemand(VFixed value)
		{
			mHolidayDemand = new VFixed(value);
		}

		public string GetOidCurrency()
		{
			return mOidCurrency;
		}

		public void SetOidCurrency(string value)
		{
			mOidCurrency = value ?? "";
		}

		public TypeOfEmployerEnum GetTypeOfEmployer()
		{
			return mTypeOfEmployer;
		}

		public void SetTypeOfEmployer(TypeOfEmployerEnum value)
		{
			mTypeOfEmployer = value;
		}

		public LegalFormEnum GetLegalForm()
		{
			return mLegalForm;
		}

		public void SetLegalForm(LegalFormEnum value)
		{
			mLegalForm = value;
		}

		public string GetOidERAModel()
		{
			return mOidERAModel;
		}

		public void SetOidERAModel(string value)
		{
			mOidERAModel = value ?? "";
		}

		public VDate GetEraComparisonMonth()
		{
			return mEraComparisonMonth;
		}

		public void SetEraComparisonMonth(VDate value)
		{
			mEraComparisonMonth = new VDate(value);
		}

		public VDate GetEraImplementation()
		{
			return mEraImplementation;
		}

		public void SetEraImplementation(VDate value)
		{
			mEraImplementation = new VDate(value);
		}

		public VFixed GetPayment1()
		{
			return mPayment1;
		}

		public void SetPayment1(VFixed value)
		{
			mPayment1 = new VFixed(value);
		}

		public VFixed GetPayment2()
		{
			return mPayment2;
		}

		public void SetPayment2(VFixed value)
		{
			mPayment2 = new VFixed(value);
		}

		public VFixed GetPayment3()
		{
			return mPayment3;
		}

		public void SetPayment3(VFixed value)
		{
			mPayment3 = new VFixed(value);
		}

		public VFixed GetPayment4()
		{
			return mPayment4;
		}

		public void SetPayment4(VFixed value)
		{
			mPayment4 = new VFixed(value);
		}

		public StatusByInsolvencyEnum GetStatusByInsolvency()
		{
			return mStatusByInsolvency;
		}

		public void SetStatusByInsolvency(StatusByInsolvencyEnum value)
		{
			mStatusByInsolvency = value;
		}

		public VDate GetInsolventlyFrom()
		{
			return mInsolventlyFrom;
		}

		public void SetInsolventlyFrom(VDate value)
		{
			mInsolventlyFrom = new VDate(value);
		}

		public VDate GetInsolventlyUntil()
		{
			return mInsolventlyUntil;
		}

		public void SetInsolventlyUntil(VDate value)
		{
			mInsolventlyUntil = new VDate(value);
		}

		public TypeOfBusinessEnum GetTypeOfBusiness()
		{
			return mTypeOfBusiness;
		}

		public void SetTypeOfBusiness(TypeOfBusinessEnum value)
		{
			mTypeOfBusiness = value;
		}

		public string GetOtherDescription()
		{
			return mOtherDescription;
		}

		public void SetOtherDescription(string value)
		{
			mOtherDescription = value ?? "";
		}

		public string GetCommunityCode()
		{
			return mCommunityCode;
		}

		public void SetCommunityCode(string value)
		{
			mCommunityCode = value ?? "";
		}

		public CompanyPlantCommunication GetCompanyPlantCommunication()
		{
			// Returns the nested record itself, so setting its values through this reference
			// changes this Foundation's record.
			return mCompanyPlantCommunication;
		}

		public void SetCompanyPlantCommunication(CompanyPlantCommunication value)
		{
			// Stores a copy. A null argument throws, since the copy constructor's Assign reads the
			// other's fields.
			mCompanyPlantCommunication = new CompanyPlantCommunication(value);
		}

		public CompanyPlantPostalAddress GetCompanyPlantPostalAddress()
		{
			return mCompanyPlantPostalAddress;
		}

		public void SetCompanyPlantPostalAddress(CompanyPlantPostalAddress value)
		{
			// Also stores a copy rather than the caller's object.
			mCompanyPlantPostalAddress = new CompanyPlantPostalAddress(value);
		}

		public CompanyPlantPostalAddress GetOtherPostalAddress()
		{
			return mOtherPostalAddress;
		}

		public void SetOtherPostalAddress(CompanyPlantPostalAddress value)
		{
			// The second address is copied the same way, independent of the plant address.
			mOtherPostalAddress = new CompanyPlantPostalAddress(value);
		}


		/// <summary>
		/// Releases nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
