using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The prints that go with a bank file, through the report engine: the BACS report (the file's payments per
	/// bank account), the DTAUS accompanying notice (count, total and control sums) and the settlement
	/// (remittance) advice to each payee, which goes by e-mail or fax where the session says so and the payee has
	/// an address for it (through the mail component), else on paper.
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
				bool email = generate != null && generate.GetSendEmail();
				foreach (GeneratePayment p in session.GetPayments())
				{
					string sentBy = "Letter";
					if (email)
					{
						using (var mailer = new VarCom10.TVMailer())
						{
							mailer.ToAddress = p.PersonalAccountName;
							if (mailer.MailDialog())
							{
								mailer.Connect();
								mailer.SendMail();
								sentBy = "E-mail";
							}
						}
					}
					if (sentBy == "Letter" || (generate != null && generate.GetSendEmailExtraPrint()))
						foreach (GeneratePaymentOpenItem item in p.OpenItems.Where(o => !o.Stop).DefaultIfEmpty(null))
							callback.AddRow(p.PersonalAccountCode, p.PersonalAccountName, item == null ? p.Note : item.ReferenceNumber,
								Amount(item == null ? p.Amount : item.AmountOfPayment), item == null ? "" : Amount(item.DiscountAmount), p.CurrencyCode, sentBy);
				}
				session.SetStepDone("RemittanceAdvice");
			}
			return callback;
		}

		public void Dispose()
		{
		}
	}
}
