using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerNLWrapper
{
	/// <summary>
	/// A preset of the Dutch XML audit file export (.xaf) of a company: its name and creator, the financial year
	/// and period range, which sections to export (customers, suppliers, general ledger accounts, VAT codes,
	/// periods, opening balances, transactions), the folder the file goes to and a note.
	/// </summary>
	public class DataExportNLPreset : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mReportName = "";
		private string mCreator = "";
		private string mOidFinancialYear = "";
		private string mOidFinancialPeriodFrom = "";
		private string mOidFinancialPeriodUntil = "";
		private bool mExportCustomers;
		private bool mExportSuppliers;
		private bool mExportGeneralLedger;
		private bool mExportVatCodes;
		private bool mExportPeriods;
		private bool mExportOpeningBalances;
		private bool mExportTransactions;
		private string mFolderPath = "";
		private string mNote = "";

		public DataExportNLPreset()
		{
		}

		public DataExportNLPreset(DataExportNLPreset other)
		{
			mOid = other.mOid;
			Assign(other);
		}

		/// <summary>The company's presets, by name.</summary>
		public static List<DataExportNLPreset> GetDataExportNLPresets(string oidCompany)
		{
			return ObjectStore.GetAll<DataExportNLPreset>(p => p.mOidCompany == oidCompany)
				.OrderBy(p => p.mReportName, StringComparer.CurrentCultureIgnoreCase).ToList();
		}

		public string OidCompany
		{
			get { return mOidCompany; }
		}

		public string ReportName
		{
			get { return mReportName; }
			set { mReportName = value ?? ""; }
		}

		/// <summary>The login of the user who created the preset.</summary>
		public string Creator
		{
			get { return mCreator; }
			set { mCreator = value ?? ""; }
		}

		public string OidFinancialYear
		{
			get { return mOidFinancialYear; }
			set { mOidFinancialYear = value ?? ""; }
		}

		public string OidFinancialPeriodFrom
		{
			get { return mOidFinancialPeriodFrom; }
			set { mOidFinancialPeriodFrom = value ?? ""; }
		}

		public string OidFinancialPeriodUntil
		{
			get { return mOidFinancialPeriodUntil; }
			set { mOidFinancialPeriodUntil = value ?? ""; }
		}

		public bool ExportCustomers
		{
			get { return mExportCustomers; }
			set { mExportCustomers = value; }
		}

		public bool ExportSuppliers
		{
			get { return mExportSuppliers; }
			set { mExportSuppliers = value; }
		}

		public bool ExportGeneralLedger
		{
			get { return mExportGeneralLedger; }
			set { mExportGeneralLedger = value; }
		}

		public bool ExportVatCodes
		{
			get { return mExportVatCodes; }
			set { mExportVatCodes = value; }
		}

		public bool ExportPeriods
		{
			get { return mExportPeriods; }
			set { mExportPeriods = value; }
		}

		public bool ExportOpeningBalances
		{
			get { return mExportOpeningBalances; }
			set { mExportOpeningBalances = value; }
		}

		public bool ExportTransactions
		{
			get { return mExportTransactions; }
			set { mExportTransactions = value; }
		}

		/// <summary>The folder the audit file is written to.</summary>
		public string FolderPath
		{
			get { return mFolderPath; }
			set { mFolderPath = value ?? ""; }
		}

		public string Note
		{
			get { return mNote; }
			set { mNote = value ?? ""; }
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		/// <summary>Stores the preset; a new one becomes a preset of the company.</summary>
		public void Commit(string oidCompany)
		{
			if (IsNew())
				mOidCompany = oidCompany ?? "";
			ObjectStore.Commit(this);
		}

		/// <summary>Reads the preset again as stored; a VException when the company has it no more.</summary>
		public void Reload(string oidCompany)
		{
			DataExportNLPreset stored = ObjectStore.Get<DataExportNLPreset>(mOid);
			if (stored == null || stored.mOidCompany != oidCompany)
				throw new VException("DataExportNL", "The export preset doesn't exist any more.", 1);
			Assign(stored);
		}

		public void Delete()
		{
			ObjectStore.Delete(this);
		}

		/// <summary>
		/// The export job of the preset as it is now: when run, it writes the audit file of the company's selected
		/// sections (in the language, stamped with the time) into the file the print path names.
		/// </summary>
		public VPrintCallback Export(string oidCompany, string oidLanguage, string time)
		{
			DataExportNLPreset preset = new DataExportNLPreset(this);
			return new DataExportNLCallback(mReportName, delegate(string fileName)
			{
				return new DataExportNLAuditFile(preset, oidCompany, oidLanguage, time).Write(fileName);
			});
		}

		private void Assign(DataExportNLPreset other)
		{
			mOidCompany = other.mOidCompany;
			mReportName = other.mReportName;
			mCreator = other.mCreator;
			mOidFinancialYear = other.mOidFinancialYear;
			mOidFinancialPeriodFrom = other.mOidFinancialPeriodFrom;
			mOidFinancialPeriodUntil = other.mOidFinancialPeriodUntil;
			mExportCustomers = other.mExportCustomers;
			mExportSuppliers = other.mExportSuppliers;
			mExportGeneralLedger = other.mExportGeneralLedger;
			mExportVatCodes = other.mExportVatCodes;
			mExportPeriods = other.mExportPeriods;
			mExportOpeningBalances = other.mExportOpeningBalances;
			mExportTransactions = other.mExportTransactions;
			mFolderPath = other.mFolderPath;
			mNote = other.mNote;
		}

		public void Dispose()
		{
		}
	}
}
