using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// A payment run as it is printed, written to a bank file, posted and closed: a payment session or an
	/// advance-payment session (as stored), with the payments that go out (those not stopped or removed).
	/// Printing, the bank file, posting and closing write the session's workflow steps.
	/// </summary>
	public class PaymentSession : IDisposable
	{
		private string mOidGeneratePaymentSession = "";
		private string mOidAdvancePaymentSession = "";

		public PaymentSession()
		{
		}

		public PaymentSession(GeneratePaymentSession session)
		{
			mOidGeneratePaymentSession = session.GetObjectID();
		}

		public PaymentSession(AdvancePaymentSession session)
		{
			mOidAdvancePaymentSession = session.GetObjectID();
		}

		public void Assign(PaymentSession other)
		{
			mOidGeneratePaymentSession = other.mOidGeneratePaymentSession;
			mOidAdvancePaymentSession = other.mOidAdvancePaymentSession;
		}

		public string GetObjectID()
		{
			return mOidGeneratePaymentSession.Length != 0 ? mOidGeneratePaymentSession : mOidAdvancePaymentSession;
		}

		/// <summary>The stored payment session, or null for an advance-payment session.</summary>
		internal GeneratePaymentSession GetGeneratePaymentSession()
		{
			return ObjectStore.Get<GeneratePaymentSession>(mOidGeneratePaymentSession);
		}

		internal AdvancePaymentSession GetAdvancePaymentSession()
		{
			return ObjectStore.Get<AdvancePaymentSession>(mOidAdvancePaymentSession);
		}

		/// <summary>The run kind (code 0..6); advance payments pay out like a payment run (1).</summary>
		internal int GetPaymentBaseFromType()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			return session == null ? 1 : session.GetPaymentBaseFromType();
		}

		/// <summary>True for direct debits and bills receivable: money comes in.</summary>
		internal bool IsCollection()
		{
			int kind = GetPaymentBaseFromType();
			return kind == 0 || kind == 5;
		}

		internal string GetName()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return session.GetName();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			return advance == null ? "" : (string)advance.GetName();
		}

		internal string GetOidCompany()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return session.GetOidCompany();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			return advance == null ? "" : (string)advance.GetOidCompany();
		}

		/// <summary>
		/// The payments that go out, in order: a payment session's payments not stopped or removed, or an advance
		/// session's payments (as payments from the session's bank account).
		/// </summary>
		internal List<GeneratePayment> GetPayments()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return session.Payments.Where(p => !p.Stop && !p.RemovePayment).OrderBy(p => p.SortNumber).ToList();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			if (advance == null)
				return new List<GeneratePayment>();
			string oidBankAccount = advance.GetPaymentSessionBankAccount().GetOidBankAccount();
			BankAccountShort bankAccount = advance.GetPaymentSessionBankAccount().GetBankAccount();
			var payments = new List<GeneratePayment>();
			foreach (AdvancePayment a in advance.Payments)
			{
				var p = new GeneratePayment();
				p.SetObjectID(a.GetStoreOid());
				p.IdentNumber = payments.Count + 1;
				p.OidBankAccount = oidBankAccount;
				p.BankAccountCode = bankAccount.Code;
				p.BankAccountShortName = bankAccount.ShortName;
				p.OidPersonalAccount = a.GetOidPersonalAccount();
				p.PersonalAccountCode = a.HasPersonalAccount() ? (string)a.GetPersonalAccountCode() : (string)a.GetNominalAccountCode();
				p.PersonalAccountName = a.GetPersonalAccountName();
				p.PersonalAccountAddress = a.GetPersonalAccountAddress();
				p.PersonalAccountPostcode = a.GetPersonalAccountPostcode();
				p.PersonalAccountTown = a.GetPersonalAccountTown();
				p.OidCurrency = a.GetOidCurrency();
				p.CurrencyCode = a.GetCurrencyCode();
				p.Amount = a.GetAmount().ToDecimal();
				p.BaseAmount = p.Amount;
				p.TypeOfAdvice = a.GetTypeOfAdvice();
				p.BankName = a.GetBankName();
				p.BankSortingCode = a.GetBankSortingCode();
				p.BankAccountNumber = a.GetBankAccountNumber();
				p.Iban = a.GetIban();
				p.Swift = a.GetSwift();
				p.PostChequeAccount = a.GetPostChequeAccount();
				p.Note = (string)a.GetReferenceNumber() + " " + (string)a.GetPaymentNote();
				p.DueDate = a.GetDocumentDate();
				p.IsPosted = a.GetIsPosted();
				payments.Add(p);
			}
			return payments;
		}

		/// <summary>The payments that go into the bank file: those whose type of advice is the run's transfer (not cheques, bills, slips or cash).</summary>
		internal List<GeneratePayment> GetTransfers()
		{
			return GetPayments().Where(p => p.TypeOfAdvice == FrameworkWrapper.PaymentTypeEnum.TOA_Payment).ToList();
		}

		public bool IsPrinted()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return (session.HasCheques() && session.GetCheques().GetOK()) || (session.HasBills() && session.GetBills().GetOK());
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			return advance != null && advance.HasCheques() && advance.GetCheques().GetOK();
		}

		public bool IsPosted()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return session.HasPaymentsPosted() && session.GetPaymentsPosted().GetOK();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			return advance != null && advance.HasPaymentsPosted() && advance.GetPaymentsPosted().GetOK();
		}

		public bool IsBacsPrinted()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
				return session.HasBacs() && session.GetBacs().GetOK();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			return advance != null && advance.HasBacs() && advance.GetBacs().GetOK();
		}

		/// <summary>True when the session has no transaction date for the postings of its bills.</summary>
		public bool TransactionDateRequired()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			return session != null && session.GetTransactionDate().IsEmpty();
		}

		/// <summary>Sets a workflow step (Cheques, Bills, Bacs, RemittanceAdvice, PaymentsPosted, IsDone) done and stores the session.</summary>
		internal void SetStepDone(string step)
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			AdvancePaymentSession advance = GetAdvancePaymentSession();
			object target = (object)session ?? advance;
			if (target == null)
				return;
			System.Reflection.MethodInfo has = target.GetType().GetMethod("Has" + step);
			System.Reflection.MethodInfo get = target.GetType().GetMethod("Get" + step);
			if (has != null && (bool)has.Invoke(target, null) && ((Workflow)get.Invoke(target, null)).GetOK())
				return;
			System.Reflection.MethodInfo set = target.GetType().GetMethod("Set" + step);
			if (set == null)
				return;
			set.Invoke(target, new object[] { Workflow.Done() });
			if (session != null)
				session.Store();
			else
				advance.Store();
		}

		/// <summary>
		/// Posts the payments not posted yet (the bank payments, or the collections of direct debits and bills
		/// receivable) at the session's transaction date and settles their open items; sets "payments posted".
		/// </summary>
		public void PostPayments()
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session != null)
			{
				VDate date = session.GetTransactionDate().IsEmpty() ? VDate.Today() : session.GetTransactionDate();
				// a session of down payments only posts them when it says "post down payments"
				foreach (GeneratePayment payment in session.Payments.Where(p => !p.Stop && !p.RemovePayment && !p.IsPosted && (session.GetAllInvoices() || session.GetPostDownPayments())))
					PaymentPosting.PostPayment(session, payment, null, date.ToDateTime());
				session.Store();
			}
			else
			{
				AdvancePaymentSession advance = GetAdvancePaymentSession();
				if (advance == null)
					return;
				foreach (AdvancePayment payment in advance.Payments.Where(p => !p.GetIsPosted()))
					PaymentPosting.PostAdvancePayment(advance, payment);
				advance.Store();
			}
			SetStepDone("PaymentsPosted");
		}

		/// <summary>Numbers the bills from the first bill number (unless numbered already) and posts them.</summary>
		public void PostBill(ref int firstBillNo)
		{
			NumberBills(ref firstBillNo);
			PostPayments();
		}

		/// <summary>
		/// Gives the bills of the session their numbers from firstBillNo on (none when -1 or when the session is
		/// already printed, written or posted); firstBillNo then holds the next free number.
		/// </summary>
		internal void NumberBills(ref int firstBillNo)
		{
			GeneratePaymentSession session = GetGeneratePaymentSession();
			if (session == null || firstBillNo < 0 || IsPrinted() || IsPosted() || IsBacsPrinted())
				return;
			foreach (GeneratePayment payment in session.Payments.Where(p => !p.Stop && !p.RemovePayment).OrderBy(p => p.SortNumber))
				payment.BillNumber = (firstBillNo++).ToString();
			session.Store();
		}

		public void SetSessionDone()
		{
			SetStepDone("IsDone");
		}

		/// <summary>The bills of the session (numbered from firstBillNo), printed through the report engine; sets "bills printed".</summary>
		public static VPrintCallback PrintBill(PaymentSession session, ref int firstBillNo, int left, int top, FinancialYear financialYear, VDate date)
		{
			session.NumberBills(ref firstBillNo);
			var callback = new VPrintCallback("BillOfExchange", ReportExportFormatEnum.PDF);
			callback.AddRow("Margins", left, top);
			foreach (GeneratePayment p in session.GetPayments())
				callback.AddRow(p.BillNumber, p.PersonalAccountCode, p.PersonalAccountName, p.DueDate.ToString("yyyy-MM-dd"), p.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), p.CurrencyCode, p.BankName, p.Iban);
			session.SetStepDone("Bills");
			return callback;
		}

		/// <summary>The payment proposal list of the sessions: one row per payment and, unless only totals are wanted, per open item.</summary>
		public static VPrintCallback PrintPaymentProposalList(List<PaymentSession> sessions, PaymentProposalPrintOption option)
		{
			var callback = new VPrintCallback("PaymentProposalList", ReportExportFormatEnum.PDF);
			foreach (PaymentSession session in sessions)
			{
				IEnumerable<GeneratePayment> payments = session.GetPayments();
				if (option.GetSortByShortAddress())
					payments = payments.OrderBy(p => p.PersonalAccountShortAddress);
				if (option.GetPagebreakPerBankAccount())
					payments = payments.OrderBy(p => p.BankAccountCode);
				decimal running = 0;
				foreach (GeneratePayment p in payments)
				{
					running += p.Amount;
					callback.AddRow(session.GetName(), p.BankAccountCode, p.PersonalAccountCode, option.GetPrintAddress() ? p.PersonalAccountName + ", " + p.PersonalAccountTown : p.PersonalAccountShortAddress,
						p.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), p.CurrencyCode, option.GetPrintRunningAmount() ? running.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : "");
					if (option.GetOnlyTotalPerRecipient())
						continue;
					// the open items in the order chosen; the tax code of the payee, the note and the term of payment of each item as asked
					string sort = option.GetSortOIEnums();
					TaxCode taxCode = TaxCode.GetTaxCode(new ObjectID((PersonalAccountShort.GetPersonalAccountShort(p.OidPersonalAccount) ?? new PersonalAccountShort()).GetOidTaxCode()));
					foreach (GeneratePaymentOpenItem item in p.OpenItems.Where(o => !o.Stop).OrderBy(o => sort == "ReferenceNumber" ? o.ReferenceNumber : sort == "DocumentDate" ? o.DocumentDate.ToString("yyyy-MM-dd") : o.DueDate.ToString("yyyy-MM-dd"), StringComparer.Ordinal))
					{
						OpenItem openItem = ObjectStore.Get<OpenItem>(item.OidOpenItem);
						var row = new List<object> { "", "", item.ReferenceNumber, item.DueDate.ToString("yyyy-MM-dd"), item.AmountOfPayment.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), item.DiscountAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), "" };
						if (option.GetPrintTaxCodes())
							row.Add(taxCode == null ? "" : (string)taxCode.GetCode());
						if (option.GetPrintAccountNotes())
							row.Add(item.Note);
						if (option.GetPrintTermsOfPayment())
							row.Add(openItem == null || !openItem.HasTermOfPayment() ? "" : (string)openItem.GetTermOfPayment().GetCode());
						callback.AddRow(row.ToArray());
					}
				}
			}
			return callback;
		}

		public void Dispose()
		{
		}
	}
}
