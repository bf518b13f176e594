/*
 * Builds an audit file export in one pass. The constructor resolves the company, language,
 * financial year, date range, the periods wholly inside that range and the ledger's accounts, and
 * throws a VException early when the company or year is missing. Write then streams the XML
 * through one XmlWriter and calls a Write method for each section the preset enables. Each section
 * adds the records it writes to mCount, which Write returns. The account map is built once and
 * shared by the ledger, opening-balance and transaction sections, and the period list by the
 * period and transaction sections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace NomledgerNLWrapper
{
	/// <summary>
	/// Writes the XML audit file (XAF 3.2) of a preset from the store's records: the header and the company's
	/// address, then the sections the preset selects for its financial year limited to its period range.
	/// Opening balances are the account balances at the first day of the range (profit-and-loss accounts start
	/// at zero each financial year); transactions are the postings dated within the range.
	/// </summary>
	internal class DataExportNLAuditFile
	{
		private const string Namespace = "http://www.auditfiles.nl/XAF/3.2";
		private readonly DataExportNLPreset mPreset;
		private readonly CompanyShort mCompany;
		private readonly Language mLanguage;
		private readonly string mTime;
		private readonly FinancialYear mFinancialYear;
		private readonly List<FinancialPeriod> mPeriods;
		private readonly VDate mStartDate;
		private readonly VDate mEndDate;
		private readonly FinanceSetupShort mFinanceSetup;
		private readonly NominalLedger mLedger;
		/// <summary>
		/// Nominal accounts of the ledger, keyed by store oid. Postings whose account isn't a key
		/// are left out of opening balances and get an empty account in transaction lines.
		/// </summary>
		private readonly Dictionary<string, NominalLedgerItemShort> mAccounts = new Dictionary<string, NominalLedgerItemShort>();
		private int mCount;

		public DataExportNLAuditFile(DataExportNLPreset preset, string oidCompany, string oidLanguage, string time)
		{
			mPreset = preset;
			mCompany = CompanyShort.GetCompanyShort(oidCompany);
			if (mCompany == null)
				throw new VException("DataExportNL", "The company doesn't exist.", 2);
			mLanguage = ObjectStore.Get<Language>(oidLanguage);
			mTime = time ?? "";
			mFinancialYear = ObjectStore.Get<FinancialYear>(preset.OidFinancialYear);
			if (mFinancialYear == null)
				throw new VException("DataExportNL", "The financial year of the preset doesn't exist.", 3);
			FinancialPeriod from = FinancialPeriod.GetFinancialPeriod(preset.OidFinancialPeriodFrom);
			FinancialPeriod until = FinancialPeriod.GetFinancialPeriod(preset.OidFinancialPeriodUntil);
			// With no from or until period, the range falls back to the start or end of the
			// financial year, so a preset without a period range covers the whole year.
			mStartDate = from == null ? mFinancialYear.GetStartDate() : from.GetStartDate();
			mEndDate = until == null ? mFinancialYear.GetEndDate() : until.GetEndDate();
			// Only periods lying wholly inside the range are kept, and a transaction date that
			// none of them holds gets period number 0.
			mPeriods = FinancialPeriod.GetFinancialPeriods(mFinancialYear).FindAll(p => p.GetStartDate() >= mStartDate && p.GetEndDate() <= mEndDate);
			mFinanceSetup = FinanceSetupShort.GetFinanceSetupShort(mCompany);
			mLedger = mFinanceSetup.GetLedger();
			// Indexing rather than Add means a repeated oid replaces the earlier account instead
			// of throwing.
			foreach (NominalLedgerItemShort account in NominalLedgerItemShort.GetNominalAccounts(mLedger.GetObjectID(), ProfitEnum.EVERYONE))
				mAccounts[account.GetStoreOid()] = account;
		}

		/// <summary>Writes the file (its folder is created if missing) and answers the number of records written.</summary>
		public int Write(string fileName)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			Directory.CreateDirectory(folder);
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			// UTF-8 without a byte order mark.
			settings.Encoding = new UTF8Encoding(false);
			// Reset so that a second Write on the same instance counts only its own records.
			mCount = 0;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings))
			{
				writer.WriteStartDocument();
				writer.WriteStartElement("auditfile", Namespace);
				if (mLanguage != null)
					writer.WriteAttributeString("xml", "lang", null, mLanguage.Code.ToLowerInvariant());
				WriteHeader(writer);
				// The company element stays open until the end, so every section below is written
				// inside it.
				writer.WriteStartElement("company", Namespace);
				Element(writer, "companyIdent", mCompany.Code);
				Element(writer, "companyName", mCompany.PostalAddress.Name);
				Element(writer, "taxRegistrationCountry", CountryCode(mCompany.PostalAddress));
				WriteAddress(writer, mCompany.PostalAddress.Street, mCompany.PostalAddress.Town, mCompany.PostalAddress.PostalCode, mCompany.PostalAddress.Region, CountryCode(mCompany.PostalAddress));
				if (mPreset.ExportCustomers || mPreset.ExportSuppliers)
					WriteCustomersSuppliers(writer);
				if (mPreset.ExportGeneralLedger)
					WriteGeneralLedger(writer);
				if (mPreset.ExportVatCodes)
					WriteVatCodes(writer);
				if (mPreset.ExportPeriods)
					WritePeriods(writer);
				if (mPreset.ExportOpeningBalances)
					WriteOpeningBalance(writer);
				if (mPreset.ExportTransactions)
					WriteTransactions(writer);
				// Closes company, and the next line closes auditfile; this order must mirror the
				// two start elements above.
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			return mCount;
		}

		private void WriteHeader(XmlWriter writer)
		{
			writer.WriteStartElement("header", Namespace);
			Element(writer, "fiscalYear", mFinancialYear.GetCode());
			Element(writer, "startDate", mStartDate.ToIdl());
			Element(writer, "endDate", mEndDate.ToIdl());
			Element(writer, "curCode", mFinanceSetup.GetBaseCurrencyCode());
			// The creation date is today's local date in ISO form, separate from the mTime text
			// that goes into the description.
			Element(writer, "dateCreated", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			Element(writer, "softwareDesc", "Enterprise accounting, export '" + mPreset.ReportName + "' of " + mTime);
			Element(writer, "softwareVersion", typeof(DataExportNLAuditFile).Assembly.GetName().Version.ToString());
			writer.WriteEndElement();
		}

		/// <summary>The company's customers and/or suppliers, by code.</summary>
		private void WriteCustomersSuppliers(XmlWriter writer)
		{
			string oidCompany = mCompany.ObjectID;
			// A customer is taken only when customers are exported, and any other account only
			// when suppliers are. Sorting by code is ordinal, so "A10" comes before "A9" and upper
			// case before lower case.
			List<PersonalAccountShort> accounts = ObjectStore.GetAll<PersonalAccountShort>(a => a.GetOidCompany() == oidCompany
				&& (a.IsCustomer() ? mPreset.ExportCustomers : mPreset.ExportSuppliers))
				.OrderBy(a => (string)a.GetCode(), StringComparer.Ordinal).ToList();
			writer.WriteStartElement("customersSuppliers", Namespace);
			foreach (PersonalAccountShort account in accounts)
			{
				writer.WriteStartElement("customerSupplier", Namespace);
				Element(writer, "custSupID", account.GetCode());
				Element(writer, "custSupName", account.GetShortAddress());
				Element(writer, "custSupTp", account.IsCustomer() ? "C" : "S");
				writer.WriteEndElement();
				mCount++;
			}
			writer.WriteEndElement();
		}

		/// <summary>The accounts of the company's ledger: B for balance sheet, P for profit and loss.</summary>
		private void WriteGeneralLedger(XmlWriter writer)
		{
			writer.WriteStartElement("generalLedger", Namespace);
			// Lists every account of mAccounts, whether or not it has postings, and counts one
			// record each.
			foreach (NominalLedgerItemShort account in mAccounts.Values)
			{
				writer.WriteStartElement("ledgerAccount", Namespace);
				Element(writer, "accID", account.GetCode());
				Element(writer, "accDesc", account.GetDescription());
				Element(writer, "accTp", account.IsProfit() ? "P" : "B");
				writer.WriteEndElement();
				mCount++;
			}
			writer.WriteEndElement();
		}

		/// <summary>The ledger's VAT codes valid at the start or the end of the range.</summary>
		private void WriteVatCodes(XmlWriter writer)
		{
			Dictionary<string, TaxCode> codes = new Dictionary<string, TaxCode>();
			// Both non-input (false) and input (true) codes are asked for at the start date and at
			// the end date. Keying by store oid lists a code found more than once only once.
			foreach (bool inputTax in new bool[] { false, true })
			{
				foreach (TaxCode code in TaxCode.GetTaxCodes(mLedger.GetObjectID(), inputTax, mStartDate).Concat(TaxCode.GetTaxCodes(mLedger.GetObjectID(), inputTax, mEndDate)))
					codes[code.GetStoreOid()] = code;
			}
			writer.WriteStartElement("vatCodes", Namespace);
			foreach (TaxCode code in codes.Values.OrderBy(c => (string)c.GetCode(), StringComparer.Ordinal))
			{
				writer.WriteStartElement("vatCode", Namespace);
				Element(writer, "vatID", code.GetCode());
				Element(writer, "vatDesc", code.GetDescription());
				NominalLedgerItemShort taxAccount = code.GetTaxAccount();
				if (taxAccount != null)
					Element(writer, code.IsInputTax() ? "vatToClaimAccID" : "vatToPayAccID", taxAccount.GetCode());
				writer.WriteEndElement();
				mCount++;
			}
			writer.WriteEndElement();
		}

		private void WritePeriods(XmlWriter writer)
		{
			writer.WriteStartElement("periods", Namespace);
			foreach (FinancialPeriod period in mPeriods)
			{
				writer.WriteStartElement("period", Namespace);
				Element(writer, "periodNumber", period.GetNumber().ToString(CultureInfo.InvariantCulture));
				Element(writer, "startDatePeriod", period.GetStartDate().ToIdl());
				Element(writer, "endDatePeriod", period.GetEndDate().ToIdl());
				writer.WriteEndElement();
				mCount++;
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// The balance of each account at the first day of the range: every earlier posting of a balance-sheet
		/// account, and the postings of the financial year before the range of a profit-and-loss account.
		/// </summary>
		private void WriteOpeningBalance(XmlWriter writer)
		{
			Dictionary<string, decimal> balances = new Dictionary<string, decimal>();
			foreach (NominalLedgerTransaction transaction in GetTransactions())
			{
				VDate date = transaction.GetTransactionDate();
				// Postings on or after the start date belong to the transactions section, not the
				// opening balance.
				if (date >= mStartDate)
					continue;
				foreach (NominalLedgerEntry entry in transaction.GetEntries())
				{
					NominalLedgerItemShort account;
					// Skips entries whose account isn't in the ledger. For profit-and-loss
					// accounts it also skips postings dated before this financial year, so those
					// accounts start the year at zero while balance-sheet accounts carry
					// everything earlier.
					if (!mAccounts.TryGetValue(entry.GetOidAccount(), out account) || (account.IsProfit() && date < mFinancialYear.GetStartDate()))
						continue;
					decimal balance;
					balances.TryGetValue(account.GetStoreOid(), out balance);
					// A missing key leaves balance at 0, so the first entry starts the sum; debit
					// adds and credit subtracts.
					balances[account.GetStoreOid()] = balance + entry.GetDebit().ToDecimal() - entry.GetCredit().ToDecimal();
				}
			}
			// Accounts whose postings net to zero get no line.
			List<NominalLedgerItemShort> accounts = mAccounts.Values.Where(a => balances.ContainsKey(a.GetStoreOid()) && balances[a.GetStoreOid()] != 0).ToList();
			writer.WriteStartElement("openingBalance", Namespace);
			Element(writer, "opBalDate", mStartDate.ToIdl());
			Element(writer, "linesCount", accounts.Count.ToString(CultureInfo.InvariantCulture));
			// Example: balances A +150, B -100 and C -50 give linesCount 3, totalDebit 150.00 and
			// totalCredit 150.00. The credit total is the negated sum of the negative balances.
			Element(writer, "totalDebit", Amount(accounts.Where(a => balances[a.GetStoreOid()] > 0).Sum(a => balances[a.GetStoreOid()])));
			Element(writer, "totalCredit", Amount(-accounts.Where(a => balances[a.GetStoreOid()] < 0).Sum(a => balances[a.GetStoreOid()])));
			int number = 0;
			foreach (NominalLedgerItemShort account in accounts)
			{
				decimal balance = balances[account.GetStoreOid()];
				writer.WriteStartElement("obLine", Namespace);
				Element(writer, "nr", (++number).ToString(CultureInfo.InvariantCulture));
				Element(writer, "accID", account.GetCode());
				Element(writer, "amnt", Amount(Math.Abs(balance)));
				// Amounts are written unsigned, with D or C for the side. A zero balance never
				// reaches this point because of the filter above.
				Element(writer, "amntTp", balance > 0 ? "D" : "C");
				writer.WriteEndElement();
				mCount++;
			}
			writer.WriteEndElement();
		}

		/// <summary>The postings dated within the range, in one journal of the ledger.</summary>
		private void WriteTransactions(XmlWriter writer)
		{
			// Both ends of the range are inclusive, which fits with the opening balance stopping
			// just before mStartDate.
			List<NominalLedgerTransaction> transactions = GetTransactions().FindAll(t => t.GetTransactionDate() >= mStartDate && t.GetTransactionDate() <= mEndDate);
			List<NominalLedgerEntry> entries = transactions.SelectMany(t => t.GetEntries()).ToList();
			writer.WriteStartElement("transactions", Namespace);
			// linesCount counts entries across all transactions, not transactions.
			Element(writer, "linesCount", entries.Count.ToString(CultureInfo.InvariantCulture));
			Element(writer, "totalDebit", Amount(entries.Sum(e => e.GetDebit().ToDecimal())));
			Element(writer, "totalCredit", Amount(entries.Sum(e => e.GetCredit().ToDecimal())));
			writer.WriteStartElement("journal", Namespace);
			Element(writer, "jrnID", mLedger.GetCode());
			Element(writer, "desc", mLedger.GetDescription());
			// All transactions go into this one journal, which carries the ledger's code and
			// description.
			Element(writer, "jrnTp", "M");
			foreach (NominalLedgerTransaction transaction in transactions)
			{
				VDate date = transaction.GetTransactionDate();
				FinancialPeriod period = mPeriods.Find(p => p.GetStartDate() <= date && date <= p.GetEndDate());
				writer.WriteStartElement("transaction", Namespace);
				Element(writer, "nr", transaction.GetSequenceNumber());
				Element(writer, "desc", transaction.GetNote());
				Element(writer, "periodNumber", period == null ? "0" : period.GetNumber().ToString(CultureInfo.InvariantCulture));
				Element(writer, "trDt", date.ToIdl());
				// The transaction amount is the sum of its debits and is always marked D.
				Element(writer, "amnt", Amount(transaction.GetEntries().Sum(e => e.GetDebit().ToDecimal())));
				Element(writer, "amntTp", "D");
				int number = 0;
				foreach (NominalLedgerEntry entry in transaction.GetEntries())
				{
					// Signed per line: debit 0 and credit 25.5 give -25.5, which is written as
					// 25.50 with C. An amount of exactly zero is marked D.
					decimal amount = entry.GetDebit().ToDecimal() - entry.GetCredit().ToDecimal();
					NominalLedgerItemShort account;
					mAccounts.TryGetValue(entry.GetOidAccount(), out account);
					writer.WriteStartElement("trLine", Namespace);
					Element(writer, "nr", (++number).ToString(CultureInfo.InvariantCulture));
					// An account missing from mAccounts leaves accID empty; the line itself is
					// still written.
					Element(writer, "accID", account == null ? "" : (string)account.GetCode());
					Element(writer, "docRef", transaction.GetSequenceNumber());
					Element(writer, "effDate", date.ToIdl());
					Element(writer, "desc", entry.GetDescription());
					Element(writer, "amnt", Amount(Math.Abs(amount)));
					Element(writer, "amntTp", amount >= 0 ? "D" : "C");
					// custSupID is written only when the entry's personal account is found.
					PersonalAccountShort personalAccount = PersonalAccountShort.GetPersonalAccountShort(entry.GetOidPersonalAccount());
					if (personalAccount != null)
						Element(writer, "custSupID", personalAccount.GetCode());
					TaxCode taxCode = TaxCode.GetTaxCode(entry.GetOidTaxCode());
					// The vat block, with the rate to two decimals, is written only when the
					// entry's tax code is found.
					if (taxCode != null)
					{
						writer.WriteStartElement("vat", Namespace);
						Element(writer, "vatID", taxCode.GetCode());
						Element(writer, "vatPerc", taxCode.GetRate().ToDecimal().ToString("0.00", CultureInfo.InvariantCulture));
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					// Each trLine counts as one record; transactions and the journal aren't
					// counted.
					mCount++;
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		/// <summary>The company's postings, by date.</summary>
		private List<NominalLedgerTransaction> GetTransactions()
		{
			// Each section that needs postings fetches them anew through this call, so exporting
			// both opening balances and transactions reads them twice.
			return NominalLedgerTransaction.GetTransactions(new ObjectID(mCompany.ObjectID));
		}

		private void WriteAddress(XmlWriter writer, string street, string town, string postalCode, string region, string country)
		{
			writer.WriteStartElement("streetAddress", Namespace);
			Element(writer, "streetname", street);
			Element(writer, "city", town);
			Element(writer, "postalCode", postalCode);
			Element(writer, "region", region);
			Element(writer, "country", country);
			writer.WriteEndElement();
		}

		private static string CountryCode(PostalAddress address)
		{
			// Empty when the address has no country.
			return address.Country == null ? "" : address.Country.ISOCode;
		}

		private static string Amount(decimal amount)
		{
			// Two decimals with a point and no group separator, whatever the current culture:
			// 1234.5 gives 1234.50.
			return amount.ToString("0.00", CultureInfo.InvariantCulture);
		}

		private static void Element(XmlWriter writer, string name, string text)
		{
			// A null text becomes an empty element, so optional values still produce their
			// element.
			writer.WriteElementString(name, Namespace, text ?? "");
		}
	}
}
