using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// What the cheque and the reverse-bill prints of payment sessions share: the sessions to print (copies), the
	/// base payment date, and the print itself: one row per payment of the print's type of advice (cheque, bill),
	/// dated at the base payment date, at the margins; it sets the sessions' "cheques printed" step.
	/// </summary>
	public abstract class PaymentPrintWrapper : IDisposable
	{
		private SortedList<string, PaymentSession> mSessions = new SortedList<string, PaymentSession>();
		private VDate mBaseDatePayment = VDate.Today();

		public void SetSessionsToPrint(SortedList<string, PaymentSession> sessions)
		{
			mSessions = new SortedList<string, PaymentSession>();
			foreach (KeyValuePair<string, PaymentSession> entry in sessions)
			{
				var copy = new PaymentSession();
				copy.Assign(entry.Value);
				mSessions.Add(entry.Key, copy);
			}
		}

		public void SetBaseDatePayment(VDate date)
		{
			mBaseDatePayment = date == null || date.IsEmpty() ? VDate.Today() : new VDate(date);
		}

		/// <summary>The print of the report <paramref name="report"/> of the sessions' payments of that type of advice at the margins.</summary>
		protected VPrintCallback Print(string report, int left, int top, FrameworkWrapper.PaymentTypeEnum typeOfAdvice)
		{
			var callback = new VPrintCallback(report, ReportExportFormatEnum.PDF);
			callback.AddRow("Margins", left, top);
			foreach (PaymentSession session in mSessions.Values)
			{
				foreach (GeneratePayment p in session.GetPayments().Where(p => p.TypeOfAdvice == typeOfAdvice))
					callback.AddRow(mBaseDatePayment.ToDateTime().ToString("yyyy-MM-dd"), p.PersonalAccountName.Length != 0 ? p.PersonalAccountName : p.PersonalAccountShortAddress,
						p.Amount.ToString("0.00", CultureInfo.InvariantCulture), p.CurrencyCode, p.BankAccountCode);
				session.SetStepDone("Cheques");
			}
			return callback;
		}

		public void Dispose()
		{
		}
	}
}
