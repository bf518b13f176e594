/*
 * Holds a company's payroll settings for one history slice, with the company's basic data kept as
 * a nested Foundation. Assign copies every field, oid included, and rebuilds the nested Foundation
 * and the date through their copy constructors; the copying constructor goes through it. Text
 * setters store null as an empty string. The logo is held as Base64 text and converted on every
 * read and write, so callers see only bytes or a stream.
 */
using System;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>The payroll settings of a company in one history slice (accounting links, logo, calculation start).</summary>
	public class CompanyFoundation : StoreRecord, IDisposable
	{
		/// <summary>
		/// Empty VDate until a calculation start is set.
		/// </summary>
		private VDate mCalculationStart = new VDate("");
		private string mCompanyKeyOfPreSystem = "";
		private SpecificEnum mSpecific;
		private int mMonthsOfCalculation;
		private string mOidAlternativeCurrency = "";
		private FinancialAccountingProgramEnum mFinancialAccountingProgram;
		private string mSupplyPathFinancialAccountingFiles = "";
		private string mDifferentCompanyNumberFinancialAccounting = "";
		private bool mCostCenterSupply;
		private bool mCostUnitSupply;
		private CostingProgramEnum mCostingProgram;
		private string mDifferentCompanyNumberCosting = "";
		private bool mCostTypeBaseSupply;
		private string mSeparator = "";
		/// <summary>
		/// Created empty, so GetFoundation returns an object even on a new instance.
		/// </summary>
		private Foundation mFoundation = new Foundation();

		public CompanyFoundation()
		{
		}

		public CompanyFoundation(CompanyFoundation other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(CompanyFoundation other)
		{
			mOid = other.mOid;
			mCalculationStart = new VDate(other.mCalculationStart);
			mCompanyKeyOfPreSystem = other.mCompanyKeyOfPreSystem;
			mSpecific = other.mSpecific;
			mMonthsOfCalculation = other.mMonthsOfCalculation;
			mOidAlternativeCurrency = other.mOidAlternativeCurrency;
			mFinancialAccountingProgram = other.mFinancialAccountingProgram;
			mSupplyPathFinancialAccountingFiles = other.mSupplyPathFinancialAccountingFiles;
			mDifferentCompanyNumberFinancialAccounting = other.mDifferentCompanyNumberFinancialAccounting;
			mCostCenterSupply = other.mCostCenterSupply;
			mCostUnitSupply = other.mCostUnitSupply;
			mCostingProgram = other.mCostingProgram;
			mDifferentCompanyNumberCosting = other.mDifferentCompanyNumberCosting;
			mCostTypeBaseSupply = other.mCostTypeBaseSupply;
			mSeparator = other.mSeparator;
			// Rebuilt from the other's Foundation, whose own Assign also rebuilds its nested
			// records.
			mFoundation = new Foundation(other.mFoundation);
			// The logo and its filename are plain strings, so they are taken over as they are.
			mLogo = other.mLogo;
			mLogoFilename = other.mLogoFilename;
		}

		public VDate GetCalculationStart()
		{
			// Returns the stored VDate itself, while SetCalculationStart stores a new one built
			// from its argument.
			return mCalculationStart;
		}

		public void SetCalculationStart(VDate value)
		{
			mCalculationStart = new VDate(value);
		}

		public string GetCompanyKeyOfPreSystem()
		{
			return mCompanyKeyOfPreSystem;
		}

		public void SetCompanyKeyOfPreSystem(string value)
		{
			mCompanyKeyOfPreSystem = value ?? "";
		}

		public SpecificEnum GetSpecific()
		{
			return mSpecific;
		}

		public void SetSpecific(SpecificEnum value)
		{
			mSpecific = value;
		}

		public int GetMonthsOfCalculation()
		{
			return mMonthsOfCalculation;
		}

		public void SetMonthsOfCalculation(int value)
		{
			mMonthsOfCalculation = value;
		}

		public string GetOidAlternativeCurrency()
		{
			return mOidAlternativeCurrency;
		}

		public void SetOidAlternativeCurrency(string value)
		{
			mOidAlternativeCurrency = value ?? "";
		}

		public FinancialAccountingProgramEnum GetFinancialAccountingProgram()
		{
			return mFinancialAccountingProgram;
		}

		public void SetFinancialAccountingProgram(FinancialAccountingProgramEnum value)
		{
			mFinancialAccountingProgram = value;
		}

		public string GetSupplyPathFinancialAccountingFiles()
		{
			return mSupplyPathFinancialAccountingFiles;
		}

		public void SetSupplyPathFinancialAccountingFiles(string value)
		{
			mSupplyPathFinancialAccountingFiles = value ?? "";
		}

		public string GetDifferentCompanyNumberFinancialAccounting()
		{
			return mDifferentCompanyNumberFinancialAccounting;
		}

		public void SetDifferentCompanyNumberFinancialAccounting(string value)
		{
			mDifferentCompanyNumberFinancialAccounting = value ?? "";
		}

		public bool GetCostCenterSupply()
		{
			return mCostCenterSupply;
		}

		public void SetCostCenterSupply(bool value)
		{
			mCostCenterSupply = value;
		}

		public bool GetCostUnitSupply()
		{
			return mCostUnitSupply;
		}

		public void SetCostUnitSupply(bool value)
		{
			mCostUnitSupply = value;
		}

		public CostingProgramEnum GetCostingProgram()
		{
			return mCostingProgram;
		}

		public void SetCostingProgram(CostingProgramEnum value)
		{
			mCostingProgram = value;
		}

		public string GetDifferentCompanyNumberCosting()
		{
			return mDifferentCompanyNumberCosting;
		}

		public void SetDifferentCompanyNumberCosting(string value)
		{
			mDifferentCompanyNumberCosting = value ?? "";
		}

		public bool GetCostTypeBaseSupply()
		{
			return mCostTypeBaseSupply;
		}

		public void SetCostTypeBaseSupply(bool value)
		{
			mCostTypeBaseSupply = value;
		}

		public string GetSeparator()
		{
			return mSeparator;
		}

		public void SetSeparator(string value)
		{
			mSeparator = value ?? "";
		}

		public Foundation GetFoundation()
		{
			return mFoundation;
		}

		public void SetFoundation(Foundation value)
		{
			// Stores a copy built through Foundation's copy constructor, which runs its Assign.
			mFoundation = new Foundation(value);
		}

		/// <summary>The logo's bytes (empty without a logo).</summary>
		public byte[] GetLogo()
		{
			// Decodes on every call, so each call returns a new array; an empty mLogo gives an
			// empty array.
			return Convert.FromBase64String(mLogo);
		}

		public void SetLogo(System.IO.MemoryStream logo)
		{
			// ToArray takes the stream's whole content whatever its current position; a null
			// stream clears the logo.
			mLogo = logo == null ? "" : Convert.ToBase64String(logo.ToArray());
		}

		public VString GetLogoFilename()
		{
			// A new VString is built from the stored name on each read.
			return new VString(mLogoFilename);
		}

		public void SetLogoFilename(VString filename)
		{
			// The object cast compares the reference with null directly, so no equality operator
			// of VString takes part; null clears the name.
			mLogoFilename = (object)filename == null ? "" : filename.ToString();
		}

		/// <summary>The logo as Base64 text, so the store can keep it.</summary>
		private string mLogo = "";
		/// <summary>
		/// Filename of the logo, kept as a plain string and exchanged as VString.
		/// </summary>
		private string mLogoFilename = "";

		/// <summary>
		/// Releases nothing.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
