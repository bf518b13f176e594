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
		private FinancialYear mFinancialYear;

		/// <summary>The ledgers whose financial years and periods the helper looks up.</summary>
		public enum LedgerType
		{
			kLTNominal,
			kLTPersonal,
			kLTAsset
		}

		public VAccountingStateHelper()
		{
		}

		/// <summary>A helper working for that company.</summary>
		public VAccountingStateHelper(CompanyShort company)
		{
			SetCompanyShort(company);
		}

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
			mFinancialYear = null;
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

		/// <summary>
		/// The financial year set last (SetFinancialYear), else the company's year that holds the helper's date;
		/// a VException when there is none.
		/// </summary>
		public FinancialYear GetFinancialYear()
		{
			if (mFinancialYear != null)
				return new FinancialYear(mFinancialYear);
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

		/// <summary>Sets the date; a financial year set before that doesn't hold it is dropped.</summary>
		public void SetDate(VDate date)
		{
			mDate = new VDate(date);
			if (mFinancialYear != null && !mFinancialYear.Contains(mDate))
				mFinancialYear = null;
		}

		/// <summary>Sets the financial year GetFinancialYear answers (null: the one of the date again).</summary>
		public void SetFinancialYear(FinancialYear year)
		{
			mFinancialYear = year == null || year.IsNew() ? null : new FinancialYear(year);
		}

		/// <summary>The open financial year that holds the helper's date; a VException when it is closed or missing.</summary>
		public FinancialYear GetOpenFinancialYear(LedgerType ledgerType)
		{
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(GetCompanyShort().ObjectID)).FirstOrDefault(y => y.Contains(mDate) && !y.IsClosed());
			if (year == null)
				throw new VAccountingStateHelperException("There is no open financial year for " + mDate + ".", 4);
			return year;
		}

		/// <summary>The company's latest open financial year; a VException when none is open.</summary>
		public FinancialYear GetLastOpenFinancialYear(LedgerType ledgerType)
		{
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(GetCompanyShort().ObjectID)).LastOrDefault(y => !y.IsClosed());
			if (year == null)
				throw new VAccountingStateHelperException("Couldn't post without financial year", 5);
			return year;
		}

		/// <summary>
		/// True when the helper's date lies in an open financial year and its period there (if the year has
		/// periods) is open.
		/// </summary>
		public bool IsFinancialPeriodOpen(LedgerType ledgerType)
		{
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(GetCompanyShort().ObjectID)).FirstOrDefault(y => y.Contains(mDate));
			if (year == null || year.IsClosed())
				return false;
			FinancialPeriod period = FinancialPeriod.GetFinancialPeriods(year).FirstOrDefault(p => p.GetStartDate() <= mDate && mDate <= p.GetEndDate());
			return period == null || !period.IsClosed();
		}

		/// <summary>The country rules of the company.</summary>
		public Jurisdiction GetJurisdiction()
		{
			return new Jurisdiction(GetCompanyShort().Jurisdiction);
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
