using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace NomledgerHelpers
{
	/// <summary>
	/// The accounting context a state works in: the company, its finance setup (ledger, base currency) and the
	/// date that tax codes and financial years are looked up for (today until another is set).
	/// </summary>
	public class VAccountingStateHelper : IDisposable
	{
		private CompanyShort mCompanyShort;
		private FinanceSetupShort mFinanceSetup;
		private VDate mDate = VDate.Today();

		/// <summary>True when the company differs from the one the helper works for (so the caller must switch).</summary>
		public bool CheckCompany(CompanyShort company)
		{
			if (company == null)
				return false;
			return mCompanyShort == null || mCompanyShort.ObjectID != company.ObjectID;
		}

		public void SetCompanyShort(CompanyShort company)
		{
			mCompanyShort = company == null ? null : new CompanyShort(company);
			mFinanceSetup = null;
		}

		/// <summary>The company; a VAccountingStateHelperException while none is set.</summary>
		public CompanyShort GetCompanyShort()
		{
			if (mCompanyShort == null)
				throw new VAccountingStateHelperException("No company is selected.", 1);
			return mCompanyShort;
		}

		public CompanyShort GetCompany()
		{
			return GetCompanyShort();
		}

		/// <summary>The company's finance setup; a VException when no company is set or it has none.</summary>
		public FinanceSetupShort GetFinanceSetup()
		{
			if (mCompanyShort == null || mCompanyShort.IsNew())
				throw new VAccountingStateHelperException("No company is selected.", 1);
			if (mFinanceSetup == null)
				mFinanceSetup = FinanceSetupShort.GetFinanceSetupShort(mCompanyShort);
			return mFinanceSetup;
		}

		/// <summary>The base currency of the company's finance setup.</summary>
		public VCurrency GetBaseCurrency()
		{
			VCurrency currency = VCurrency.GetCurrencyByCode(GetFinanceSetup().GetBaseCurrencyCode());
			if (currency == null)
				throw new VException("FinanceSetup", "The base currency of the finance setup doesn't exist.", 3);
			return currency;
		}

		/// <summary>The company's financial year that holds the helper's date; a VException when there is none.</summary>
		public FinancialYear GetFinancialYear()
		{
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(GetCompanyShort().ObjectID)).FirstOrDefault(y => y.Contains(mDate));
			if (year == null)
				throw new VAccountingStateHelperException("There is no financial year for " + mDate + ".", 2);
			return year;
		}

		/// <summary>The company's latest financial year; a VException when it has none.</summary>
		public FinancialYear GetLastFinancialYear()
		{
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(GetCompanyShort().ObjectID)).LastOrDefault();
			if (year == null)
				throw new VAccountingStateHelperException("The company has no financial year.", 3);
			return year;
		}

		public void SetDate(VDate date)
		{
			mDate = new VDate(date);
		}

		/// <summary>Hands out a copy of the helper's date; the caller disposes it.</summary>
		public void GetDate(ref VDate date)
		{
			date = new VDate(mDate);
		}

		public void Dispose()
		{
		}
	}
}
