/*
 * Turns payment sessions into bank file bytes, one or two files for each company bank account a
 * session pays through. ExportSession groups a session's transfers by bank account, splits off
 * payees outside the SEPA area when the session asks for that, and hands each group to Sepa, Bacs
 * or Dtaus. The fixed-width writers build every field through Fixed and Number, which truncate or
 * pad so each record keeps its exact width, and take amounts as whole cents through Cents.
 * ExportPayments and ExportBill both mark a session's "Bacs" step once its files are built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// Writes the bank files of payment runs, one per session and company bank account: a SEPA XML file (pain.001
	/// credit transfer, or pain.008 direct debit for collections) when the session generates SEPA, else a BACS file
	/// (British companies) or a DTAUS file (the others), one fixed-width record per payment; a file takes the payments
	/// whose type of advice is the run's transfer (no cheques, bills, slips or cash). The files hold only the fields
	/// the payments have. Writing a session's files sets its "file created" (Bacs) step.
	/// </summary>
	public static class PaymentFileExport
	{
		/// <summary>
		/// Keeps amounts and dates written with '.' and fixed digits whatever the current culture
		/// is.
		/// </summary>
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		public static List<FileExport> ExportPayments(List<PaymentSession> sessions)
		{
			var files = new List<FileExport>();
			foreach (PaymentSession session in sessions)
			{
				files.AddRange(ExportSession(session));
				// Each session is marked right after its own files are built, so if a later
				// session throws, the earlier ones stay marked.
				session.SetStepDone("Bacs");
			}
			return files;
		}

		/// <summary>
		/// Numbers the session's bills from firstBillNo (see PaymentSession.NumberBills) and writes the bill file.
		/// A session without a transaction date needs one (and a financial year) from the caller: FinancePayment/13
		/// while none is given; the date given becomes the session's transaction date.
		/// </summary>
		public static List<FileExport> ExportBill(PaymentSession session, int firstBillNo, FinancialYear financialYear, VDate date)
		{
			GeneratePaymentSession stored = session.GetGeneratePaymentSession();
			// Checked first, so a missing date or year fails with FinancePayment/13 before any
			// bill is numbered or any file built.
			if (session.TransactionDateRequired())
			{
				if (financialYear == null || financialYear.IsNew() || date == null || date.IsEmpty())
					throw new VException("FinancePayment", "The bills need a transaction date and financial year.", 13);
				// The given date is stored as the session's transaction date before the bills are
				// numbered.
				stored.SetTransactionDate(date);
				stored.Store();
			}
			// Bills are numbered before ExportSession runs, so the numbering is in place when the
			// records are written.
			session.NumberBills(ref firstBillNo);
			List<FileExport> files = ExportSession(session);
			session.SetStepDone("Bacs");
			return files;
		}

		private static List<FileExport> ExportSession(PaymentSession session)
		{
			var files = new List<FileExport>();
			GeneratePaymentSession generate = session.GetGeneratePaymentSession();
			AdvancePaymentSession advance = session.GetAdvancePaymentSession();
			// The generate session's flag wins over the advance session's; with neither session
			// the export is not SEPA.
			bool sepa = generate != null ? generate.GetGenerateSEPA() : advance != null && advance.GetGenerateSEPA();
			CompanyShort company = CompanyShort.GetCompanyShort(session.GetOidCompany());
			// Example: a session named "May run" paying from bank account code B1 gives
			// "May_run_B1.xml"; an unnamed session gives "payments_B1.xml".
			string name = session.GetName().Length == 0 ? "payments" : session.GetName().Replace(' ', '_');
			foreach (IGrouping<string, GeneratePayment> account in session.GetTransfers().GroupBy(p => p.OidBankAccount))
			{
				// An unknown bank account becomes an empty record, so its files get no code suffix
				// and empty account fields.
				BankAccountShort bankAccount = BankAccountShort.GetBankAccountShort(account.Key) ?? new BankAccountShort();
				List<GeneratePayment> payments = account.ToList();
				string suffix = bankAccount.Code.Length == 0 ? "" : "_" + bankAccount.Code;
				// "consider SEPA area": the payees outside the SEPA area are paid by the country's own file
				List<GeneratePayment> outside = sepa && generate != null && generate.GetConsiderSepaArea()
					? payments.Where(p => !(CountryShort.GetCountryShort(p.PersonalAccountOidCountry) ?? new CountryShort()).IsSEPACountry).ToList() : new List<GeneratePayment>();
				// A SEPA file is written only when at least one payment lies inside the SEPA area;
				// when the area is not considered, outside is empty and all payments go into it.
				if (sepa && outside.Count < payments.Count)
					files.Add(new FileExport(name + suffix + ".xml", Sepa(session, company, bankAccount, payments.Except(outside).ToList())));
				// After the SEPA file only the outside payees remain for a national file; without
				// SEPA every payment does.
				payments = sepa ? outside : payments;
				if (payments.Count == 0)
					continue;
				else if (company != null && company.Jurisdiction == JurisdictionEnum.GB)
					files.Add(new FileExport(name + suffix + ".bacs", Bacs(session, bankAccount, payments)));
				else
					files.Add(new FileExport(name + suffix + ".dta", Dtaus(session, company, bankAccount, payments)));
			}
			return files;
		}

		/// <summary>The digits of a text as a number (0 for none), as the control sums add them.</summary>
		internal static long Digits(string text)
		{
			// Drops every non-digit, e.g. "DE12 3456" gives 123456; a text with no digits gives 0
			// because an empty string does not parse.
			string digits = new string((text ?? "").Where(char.IsDigit).ToArray());
			long value;
			// Keeps only the last 15 digits, so one value stays below 10^15 and the control sums
			// of many of them stay in range of a long.
			return long.TryParse(digits.Length > 15 ? digits.Substring(digits.Length - 15) : digits, out value) ? value : 0;
		}

		private static string Fixed(string text, int width)
		{
			// Line breaks become spaces so a value cannot split a record across lines.
			text = (text ?? "").Replace('\r', ' ').Replace('\n', ' ');
			// Cuts to the width or pads with spaces on the right, e.g. Fixed("Smith", 8) gives
			// "Smith" followed by three spaces.
			return text.Length >= width ? text.Substring(0, width) : text.PadRight(width);
		}

		private static string Number(long value, int width)
		{
			string text = value.ToString(Invariant);
			// Keeps the rightmost digits when too long, e.g. Number(123456, 4) gives "3456", else
			// zero-pads on the left, e.g. Number(42, 5) gives "00042".
			return text.Length >= width ? text.Substring(text.Length - width) : text.PadLeft(width, '0');
		}

		private static long Cents(decimal amount)
		{
			// The sign is dropped and Math.Round rounds halves to even: -12.345 becomes 1234.5
			// cents and then 1234.
			return (long)Math.Round(Math.Abs(amount) * 100m);
		}

		private static byte[] Sepa(PaymentSession session, CompanyShort company, BankAccountShort bankAccount, List<GeneratePayment> payments)
		{
			// Collections produce a pain.008 direct debit, others a pain.001 credit transfer; the
			// same flag picks each creditor or debtor element name below.
			bool debit = session.IsCollection();
			XNamespace ns = debit ? "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02" : "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03";
			// Serves as both the message id and the payment information id.
			string messageId = session.GetObjectID() + "-" + bankAccount.Code;
			// Sum of the payments' Amount fields with two decimals, written as the control sum in
			// both header and payment information.
			string total = payments.Sum(p => p.Amount).ToString("0.00", Invariant);
			string companyName = company == null ? "" : company.ShortName;
			GeneratePaymentSession generate = session.GetGeneratePaymentSession();
			// An empty execution date, or a session without generate data, falls back to today.
			VDate executeDate = generate == null || generate.GetExecuteDate().IsEmpty() ? VDate.Today() : generate.GetExecuteDate();
			var header = new XElement(ns + "GrpHdr",
				new XElement(ns + "MsgId", messageId),
				new XElement(ns + "CreDtTm", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", Invariant)),
				new XElement(ns + "NbOfTxs", payments.Count),
				new XElement(ns + "CtrlSum", total),
				new XElement(ns + "InitgPty", new XElement(ns + "Nm", companyName)));
			var info = new XElement(ns + "PmtInf",
				new XElement(ns + "PmtInfId", messageId),
				new XElement(ns + "PmtMtd", debit ? "DD" : "TRF"),
				new XElement(ns + "NbOfTxs", payments.Count),
				new XElement(ns + "CtrlSum", total),
				new XElement(ns + (debit ? "ReqdColltnDt" : "ReqdExctnDt"), executeDate.ToDateTime().ToString("yyyy-MM-dd", Invariant)),
				new XElement(ns + (debit ? "Cdtr" : "Dbtr"), new XElement(ns + "Nm", companyName)),
				new XElement(ns + (debit ? "CdtrAcct" : "DbtrAcct"), new XElement(ns + "Id", new XElement(ns + "IBAN", bankAccount.BankAccountIban))),
				new XElement(ns + (debit ? "CdtrAgt" : "DbtrAgt"), new XElement(ns + "FinInstnId", new XElement(ns + "BIC", bankAccount.BankAccountSwift))));
			foreach (GeneratePayment p in payments)
			{
				// Lists the reference numbers of items not stopped, separated by spaces; only a
				// payment with no items at all uses its Note, so one whose items are all stopped
				// gets an empty text.
				string reference = p.OpenItems.Count > 0 ? string.Join(" ", p.OpenItems.Where(o => !o.Stop).Select(o => o.ReferenceNumber)) : p.Note;
				var amount = new XElement(ns + "InstdAmt", p.Amount.ToString("0.00", Invariant));
				amount.SetAttributeValue("Ccy", p.CurrencyCode);
				// Direct debits put InstdAmt straight into the transaction and add the mandate id
				// and signing date; transfers wrap the amount in Amt.
				if (debit)
					info.Add(new XElement(ns + "DrctDbtTxInf",
						new XElement(ns + "PmtId", new XElement(ns + "EndToEndId", p.PersonalAccountCode + "-" + p.IdentNumber)),
						amount,
						new XElement(ns + "DrctDbtTx", new XElement(ns + "MndtRltdInf",
							new XElement(ns + "MndtId", p.SepaMandate),
							new XElement(ns + "DtOfSgntr", p.SepaMandateDate.ToString("yyyy-MM-dd", Invariant)))),
						new XElement(ns + "DbtrAgt", new XElement(ns + "FinInstnId", new XElement(ns + "BIC", p.Swift))),
						new XElement(ns + "Dbtr", new XElement(ns + "Nm", p.PersonalAccountName)),
						new XElement(ns + "DbtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", p.Iban))),
						new XElement(ns + "RmtInf", new XElement(ns + "Ustrd", reference))));
				else
					info.Add(new XElement(ns + "CdtTrfTxInf",
						new XElement(ns + "PmtId", new XElement(ns + "EndToEndId", p.PersonalAccountCode + "-" + p.IdentNumber)),
						new XElement(ns + "Amt", amount),
						new XElement(ns + "CdtrAgt", new XElement(ns + "FinInstnId", new XElement(ns + "BIC", p.Swift))),
						new XElement(ns + "Cdtr", new XElement(ns + "Nm", p.PersonalAccountName)),
						new XElement(ns + "CdtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", p.Iban))),
						new XElement(ns + "RmtInf", new XElement(ns + "Ustrd", reference))));
			}
			var document = new XDocument(new XDeclaration("1.0", "UTF-8", null),
				new XElement(ns + "Document", new XElement(ns + (debit ? "CstmrDrctDbtInitn" : "CstmrCdtTrfInitn"), header, info)));
			// XDocument.ToString leaves the declaration out, so it is written in front by hand.
			return Encoding.UTF8.GetBytes(document.Declaration + Environment.NewLine + document.ToString());
		}

		/// <summary>A BACS file: one 100-character record a payment (sort code, account number, transaction code, amount in pence, name, reference).</summary>
		private static byte[] Bacs(PaymentSession session, BankAccountShort bankAccount, List<GeneratePayment> payments)
		{
			var text = new StringBuilder();
			// Transaction code 17 for collections, 99 for transfers.
			string code = session.IsCollection() ? "17" : "99";
			// Widths 6+8+2+6+8+11+18+18+23 make the 100 characters of a record; sort codes keep
			// only their digits and the amount is in pence.
			foreach (GeneratePayment p in payments)
				text.Append(Fixed(new string(p.BankSortingCode.Where(char.IsDigit).ToArray()), 6)).Append(Fixed(p.BankAccountNumber, 8)).Append(code)
					.Append(Fixed(new string(bankAccount.BankAccountSortCode.Where(char.IsDigit).ToArray()), 6)).Append(Fixed(bankAccount.AccountNumber, 8))
					.Append(Number(Cents(p.Amount), 11)).Append(Fixed(p.PersonalAccountName, 18)).Append(Fixed(p.PersonalAccountCode + " " + p.BillNumber, 18))
					.Append(Fixed(p.PersonalAccountShortAddress, 23)).Append("\r\n");
			// ASCII encoding turns characters outside it into '?'.
			return Encoding.ASCII.GetBytes(text.ToString());
		}

		/// <summary>A DTAUS file: the A record (sender), one C record a payment (187 characters, no extensions) and the E record with the control sums.</summary>
		private static byte[] Dtaus(PaymentSession session, CompanyShort company, BankAccountShort bankAccount, List<GeneratePayment> payments)
		{
			var text = new StringBuilder();
			// LK marks a collection file and GK a transfer file in the A record.
			string kind = session.IsCollection() ? "LK" : "GK";
			// A record: 5+2+8+8+27+6+4+10+10+47+1 = 128 characters, carrying the company's sort
			// code, name, account number and today's date as ddMMyy.
			text.Append("0128A").Append(kind).Append(Number(Digits(bankAccount.BankAccountSortCode), 8)).Append(Number(0, 8))
				.Append(Fixed(company == null ? "" : company.ShortName, 27)).Append(DateTime.Today.ToString("ddMMyy", Invariant)).Append(Fixed("", 4))
				.Append(Number(Digits(bankAccount.AccountNumber), 10)).Append(Number(0, 10)).Append(Fixed("", 47)).Append("1\r\n");
			// Each C record is 5+8+8+10+13+5+1+11+8+10+11+3+27+8+27+27+1+2+2 = 187 characters; the
			// text key is 05000 for collections and 51000 for transfers.
			foreach (GeneratePayment p in payments)
				text.Append("0187C").Append(Number(0, 8)).Append(Number(Digits(p.BankSortingCode), 8)).Append(Number(Digits(p.BankAccountNumber), 10))
					.Append(Number(0, 13)).Append(session.IsCollection() ? "05000" : "51000").Append(" ").Append(Number(0, 11))
					.Append(Number(Digits(bankAccount.BankAccountSortCode), 8)).Append(Number(Digits(bankAccount.AccountNumber), 10))
					.Append(Number(Cents(p.Amount), 11)).Append(Fixed("", 3)).Append(Fixed(p.PersonalAccountName, 27)).Append(Fixed("", 8))
					.Append(Fixed(company == null ? "" : company.ShortName, 27)).Append(Fixed(p.PersonalAccountCode + " " + p.BillNumber, 27)).Append("1").Append(Fixed("", 2)).Append("00\r\n");
			// E record of 128 characters: the count of C records and the sums of payee account
			// numbers, sort codes (each as Digits reads them) and amounts in cents.
			text.Append("0128E").Append(Fixed("", 5)).Append(Number(payments.Count, 7)).Append(Number(0, 13))
				.Append(Number(payments.Sum(p => Digits(p.BankAccountNumber)), 17)).Append(Number(payments.Sum(p => Digits(p.BankSortingCode)), 17))
				.Append(Number(payments.Sum(p => Cents(p.Amount)), 13)).Append(Fixed("", 51)).Append("\r\n");
			// As for BACS, characters outside ASCII become '?'.
			return Encoding.ASCII.GetBytes(text.ToString());
		}
	}
}
