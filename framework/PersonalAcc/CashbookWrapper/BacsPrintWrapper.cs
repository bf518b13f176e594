using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BaseWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The prints that go with a bank file, through the report engine: the BACS report (the file's payments per
	/// bank account), the DTAUS accompanying notice (count, total and control sums) and the settlement
	/// (remittance) advice to each payee, which goes by letter, e-mail or fax (its rows in the mail or fax, through
	/// the mail component or the fax device) as the session's sending options and the payee's addresses say.
	/// </summary>
	public class BacsPrintWrapper : IDisposable
	{
		public BacsPrintWrapper(object translator, object documentController)
		{
		}

		private static string Amount(decimal amount)
		{
			return amount.ToString("0.00", CultureInfo.InvariantCulture);
		}

		public VPrintCallback GetPrintBACSReport(List<PaymentSession> sessions)
		{
			var callback = new VPrintCallback("BACSReport", ReportExportFormatEnum.PDF);
			foreach (PaymentSession session in sessions)
				foreach (var account in session.GetTransfers().GroupBy(p => p.BankAccountCode))
				{
					foreach (GeneratePayment p in account)
						callback.AddRow(account.Key, p.PersonalAccountCode, p.PersonalAccountName, p.Iban, p.Swift, p.BankSortingCode, p.BankAccountNumber, Amount(p.Amount), p.CurrencyCode);
					callback.AddRow(account.Key, "Total", account.Count(), "", "", "", "", Amount(account.Sum(p => p.Amount)), "");
				}
			return callback;
		}

		public VPrintCallback GetPrintDtausAccompanyingNotice(List<PaymentSession> sessions)
		{
			var callback = new VPrintCallback("DtausAccompanyingNotice", ReportExportFormatEnum.PDF);
			foreach (PaymentSession session in sessions)
			{
				List<GeneratePayment> payments = session.GetTransfers();
				callback.AddRow(session.GetName(), "Count", payments.Count);
				callback.AddRow(session.GetName(), "Total", Amount(payments.Sum(p => p.Amount)));
				callback.AddRow(session.GetName(), "Sum of account numbers", payments.Sum(p => PaymentFileExport.Digits(p.BankAccountNumber)));
				callback.AddRow(session.GetName(), "Sum of sorting codes", payments.Sum(p => PaymentFileExport.Digits(p.BankSortingCode)));
			}
			return callback;
		}

		/// <summary>True when one of the sessions has payments to advise.</summary>
		public bool IsPrintBACSSettlementAdviceActionEnabled(List<PaymentSession> sessions)
		{
			return sessions.Any(s => s.GetPayments().Count > 0);
		}

		public VPrintCallback GetPrintBACSSettlementAdviceCallback(List<PaymentSession> sessions, int left, int top)
		{
			var callback = new VPrintCallback("SettlementAdvice", ReportExportFormatEnum.PDF);
			callback.AddRow("Margins", left, top);
			foreach (PaymentSession session in sessions)
			{
				GeneratePaymentSession generate = session.GetGeneratePaymentSession();
				foreach (GeneratePayment p in session.GetPayments())
				{
					// the advice rows: what the payment pays on each open item (the payment itself without any)
					List<object[]> rows = p.OpenItems.Where(o => !o.Stop).DefaultIfEmpty(null).Select(item => new object[] { p.PersonalAccountCode, p.PersonalAccountName,
						item == null ? p.Note : item.ReferenceNumber, Amount(item == null ? p.Amount : item.AmountOfPayment), item == null ? "" : Amount(item.DiscountAmount), p.CurrencyCode }).ToList();
					string sentBy = "Letter";
					PersonalAccountShort payee = PersonalAccountShort.GetPersonalAccountShort(p.OidPersonalAccount) ?? new PersonalAccountShort();
					string address = payee.GetEmail();
					RemittanceTypeEnum sendType = GetSendType(generate, payee);
					if (sendType == RemittanceTypeEnum.RTE_EMAIL)
					{
						using (var mailer = new VarCom10.TVMailer())
						{
							mailer.ToAddress = address;
							mailer.Subject = "Settlement advice " + generate.GetName();
							mailer.Text = string.Join(Environment.NewLine, rows.Select(r => string.Join("\t", r.Skip(2))));
							if (mailer.MailDialog())
							{
								mailer.Connect();
								mailer.SendMail();
								sentBy = "E-mail";
							}
						}
					}
					else if (sendType == RemittanceTypeEnum.RTE_FAX)
					{
						using (var faxer = new VarCom10.TVFaxer())
						{
							faxer.FaxNumber = payee.GetFax();
							faxer.Subject = "Settlement advice " + generate.GetName();
							faxer.Text = string.Join(Environment.NewLine, rows.Select(r => string.Join("\t", r.Skip(2))));
							faxer.Connect();
							faxer.SendFax();
							sentBy = "Fax";
						}
					}
					if (sentBy == "Letter" || (generate != null && (sentBy == "E-mail" ? generate.GetSendEmailExtraPrint() : generate.GetSendFaxExtraPrint())))
						foreach (object[] row in rows)
							callback.AddRow(row.Concat(new object[] { sentBy }).ToArray());
				}
				session.SetStepDone("RemittanceAdvice");
			}
			return callback;
		}

		/// <summary>
		/// How the advice goes to the payee: by a ticked channel the payee can receive (e-mail: it has an e-mail
		/// address, fax: a fax number, letter or "print all": always), the default send type first where several
		/// fit; where none fits (or none is ticked), by the default send type if the payee can receive it, else by letter.
		/// </summary>
		private static RemittanceTypeEnum GetSendType(GeneratePaymentSession generate, PersonalAccountShort payee)
		{
			if (generate == null)
				return RemittanceTypeEnum.RTE_LETTER;
			Func<RemittanceTypeEnum, bool> receives = t => t == RemittanceTypeEnum.RTE_LETTER || (t == RemittanceTypeEnum.RTE_EMAIL ? payee.GetEmail() : payee.GetFax()).Length != 0;
			var ticked = new List<RemittanceTypeEnum>();
			if (generate.GetSendEmail())
				ticked.Add(RemittanceTypeEnum.RTE_EMAIL);
			if (generate.GetSendFax())
				ticked.Add(RemittanceTypeEnum.RTE_FAX);
			if (generate.GetPrintLetter() || generate.GetPrintAll())
				ticked.Add(RemittanceTypeEnum.RTE_LETTER);
			List<RemittanceTypeEnum> fitting = ticked.Where(receives).ToList();
			RemittanceTypeEnum preferred = generate.GetDefaultSendType();
			if (fitting.Count != 0)
				return fitting.Contains(preferred) ? preferred : fitting[0];
			return receives(preferred) ? preferred : RemittanceTypeEnum.RTE_LETTER;
		}

		public void Dispose()
		{
		}
	}
}
