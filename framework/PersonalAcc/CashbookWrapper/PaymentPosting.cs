using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// Posts the payments of payment runs: a nominal-ledger posting per payment between the company bank
	/// account's nominal account and the payee's control account (a bank payment, or a collection for direct
	/// debits and bills receivable; an advance payment to a nominal account goes to that account), in the
	/// financial year of the date; the open items the payment settles are reduced by what it pays on them (with
	/// the discount, which is posted too, as is a foreign payment's exchange difference) and the bank account's balance moves. Bills processed by open-item status (codes 4 and 5
	/// with "use open item status") only change the open items.
	/// </summary>
	internal static class PaymentPosting
	{
		/// <summary>The company's financial year holding the date (the given one when it does).</summary>
		private static FinancialYear YearOf(string oidCompany, FinancialYear given, VDate date)
		{
			if (given != null && !given.IsNew() && given.Contains(date))
				return given;
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(oidCompany)).FirstOrDefault(y => y.Contains(date));
			if (year == null)
				throw new VException("NominalLedgerTransaction", "Couldn't post without financial year", 3);
			return year;
		}

		private static NominalLedgerEntry Entry(string oidAccount, string text, decimal debit, decimal credit)
		{
			var entry = new NominalLedgerEntry();
			entry.SetOidAccount(new ObjectID(oidAccount));
			entry.SetDescription(new VString(text));
			entry.SetDebit(new VFixed(debit));
			entry.SetCredit(new VFixed(credit));
			return entry;
		}

		/// <summary>
		/// Posts money between the bank account and the other account (out: a payment; in: a collection), under the
		/// sequence number given (else the next one of the document type), the other line on the personal account given,
		/// with the further entries given.
		/// </summary>
		private static void Post(string oidCompany, FinancialYear year, VDate date, string reference, string note, DocumentType documentType,
			BankAccountShort bankAccount, string oidOtherAccount, decimal amount, bool moneyIn, string sequenceNumber, string oidPersonalAccount,
			params NominalLedgerEntry[] more)
		{
			if (bankAccount == null || bankAccount.OidNominalAccount.Length == 0)
				throw new VException("Payment", "The payment has no bank account with a nominal account.", 10010);
			var header = new NominalTransactionBase();
			header.SetTransactionDate(date);
			header.SetDocumentDate(date);
			header.SetValueDate(date);
			header.SetFinancialYear(year);
			header.SetReferenceNumber(new VString(reference));
			header.SetNote(new VString(note));
			header.SetSequenceNumber(new VString(sequenceNumber));
			if (documentType != null)
				header.SetDocumentType(documentType);
			var transaction = new NominalLedgerTransaction();
			transaction.SetOidCompany(new ObjectID(oidCompany));
			transaction.SetNominalTransactionBase(header);
			transaction.SetEntries(new List<NominalLedgerEntry>
			{
				Entry(bankAccount.OidNominalAccount, note, moneyIn ? amount : 0m, moneyIn ? 0m : amount),
				Entry(oidOtherAccount, note, moneyIn ? 0m : amount, moneyIn ? amount : 0m)
			}.Concat(more).ToList());
			transaction.GetEntries()[1].SetOidPersonalAccount(new ObjectID(oidPersonalAccount));
			transaction.Commit();
			bankAccount.Balance += moneyIn ? amount : -amount;
			ObjectStore.Commit(bankAccount);
		}

		/// <summary>
		/// The entries that move an amount off the control account to the account of the company's finance setup that
		/// account picks, on the side the bank's entry takes (a negative amount the other way): a discount or an exchange difference.
		/// </summary>
		private static NominalLedgerEntry[] Difference(string oidCompany, string oidControlAccount, Func<FinanceSetupShort, string> account, string text, decimal amount, bool moneyIn)
		{
			if (amount == 0m)
				return new NominalLedgerEntry[0];
			string oidAccount = account(FinanceSetupShort.GetFinanceSetupShort(CompanyShort.GetCompanyShort(oidCompany)));
			bool debit = moneyIn == amount > 0m;
			amount = Math.Abs(amount);
			return new[] { Entry(oidAccount, text, debit ? amount : 0m, debit ? 0m : amount), Entry(oidControlAccount, text, debit ? 0m : amount, debit ? amount : 0m) };
		}

		/// <summary>
		/// Posts one payment of a session at the date (in the financial year given, else the one of the date),
		/// settles its open items and marks it posted. The caller stores the session.
		/// </summary>
		internal static void PostPayment(GeneratePaymentSession session, GeneratePayment payment, FinancialYear financialYear, DateTime transactionDate)
		{
			int kind = session.GetPaymentBaseFromType();
			bool moneyIn = kind == 0 || kind == 5;
			int sign = kind == 0 || kind == 3 || kind == 5 ? 1 : -1;
			VDate date = new VDate(transactionDate);
			bool statusOnly = (kind == 4 || kind == 5) && session.GetUsedOpenItemStatus();
			// the open items the payment settles, each with its rate of base to foreign amount (1 where none is open)
			var settles = payment.OpenItems.Where(o => !o.Stop).Select(item => new { Item = item, OpenItem = ObjectStore.Get<OpenItem>(item.OidOpenItem) })
				.Where(s => s.OpenItem != null).Select(s => new { s.Item, s.OpenItem, Rate = s.OpenItem.GetForeignOpenAmount().IsZero() ? 1m
					: s.OpenItem.GetBaseOpenAmount().ToDecimal() / s.OpenItem.GetForeignOpenAmount().ToDecimal() }).ToList();
			if (!statusOnly)
			{
				PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(payment.OidPersonalAccount) ?? new PersonalAccountShort();
				decimal baseAmount = payment.HasForeignPayment ? payment.BaseAmount : payment.Amount;
				// the control account loses what the open items lose: the payment, the discount (to the finance setup's
				// account of discounts allowed or received) and, for a foreign payment, the exchange difference (currency loss or gain)
				decimal discount = 0m, settledBase = 0m;
				foreach (var settle in settles)
				{
					discount += Math.Round(settle.Item.DiscountAmount * settle.Rate, 2);
					settledBase += Math.Round((settle.Item.AmountOfPayment + settle.Item.DiscountAmount) * settle.Rate, 2);
				}
				decimal exchange = payment.HasForeignPayment ? settledBase - baseAmount - discount : 0m;
				string note = session.GetName() + " " + payment.PersonalAccountCode;
				Post(session.GetOidCompany(), YearOf(session.GetOidCompany(), financialYear, date), date, payment.BillNumber.Length != 0 ? payment.BillNumber : payment.PersonalAccountCode,
					note, session.GetSequenceNo(), BankAccountShort.GetBankAccountShort(payment.OidBankAccount),
					account.GetOidControlAccount(), baseAmount, moneyIn, "", "",
					Difference(session.GetOidCompany(), account.GetOidControlAccount(), f => sign > 0 ? f.GetOidDiscountAllowedAccount() : f.GetOidDiscountReceivedAccount(), note, discount, moneyIn)
					.Concat(Difference(session.GetOidCompany(), account.GetOidControlAccount(), f => (exchange > 0m) == moneyIn ? f.GetOidCurrencyLossAccount() : f.GetOidCurrencyGainAccount(), note, exchange, moneyIn)).ToArray());
			}
			var changed = new List<StoreRecord>();
			foreach (var settle in settles)
			{
				OpenItem openItem = settle.OpenItem;
				decimal settled = sign * (settle.Item.AmountOfPayment + settle.Item.DiscountAmount);
				openItem.Reduce(settled, Math.Round(settled * settle.Rate, 2));
				if (statusOnly)
				{
					var status = new CurrentStatus();
					status.OpenItemStatusType = OpenItemStatusTypeEnum.CLEARED;
					status.SetStatusDate = date.ToDateTime();
					openItem.SetCurrentStatus(status);
				}
				changed.Add(openItem);
			}
			if (changed.Count > 0)
				ObjectStore.Commit(changed.ToArray());
			payment.IsPosted = true;
			payment.ToPost = false;
		}

		/// <summary>
		/// Posts one advance payment at its document date, under its sequence number, to its personal account's control
		/// account (the line on the personal account, where the advance then stands as an open payment item) or to its
		/// nominal account.
		/// </summary>
		internal static void PostAdvancePayment(AdvancePaymentSession session, AdvancePayment payment)
		{
			VDate date = payment.GetDocumentDate() == DateTime.MinValue ? VDate.Today() : new VDate(payment.GetDocumentDate());
			PersonalAccountShort account = payment.HasPersonalAccount() ? PersonalAccountShort.GetPersonalAccountShort(payment.GetOidPersonalAccount()) ?? new PersonalAccountShort() : null;
			string oidOther = account != null ? account.GetOidControlAccount() : payment.GetOidNominalAccount();
			FinancialYear year = YearOf(session.GetOidCompany(), null, date);
			Post(session.GetOidCompany(), year, date, payment.GetReferenceNumber(), session.GetName() + " " + (string)payment.GetReferenceNumber(),
				ObjectStore.Get<DocumentType>(payment.GetOidDocumentType()), session.GetPaymentSessionBankAccount().GetBankAccount(), oidOther, payment.GetAmount().ToDecimal(), false,
				payment.GetSequenceNumber(), payment.GetOidPersonalAccount());
			if (account != null)
			{
				OpenItem advance = OpenItem.Create(account, OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE, date, payment.GetOidCurrency(), payment.GetOidCurrency(),
					new FrameworkWrapper.ConversionRate(), payment.GetAmount().ToDecimal(), payment.GetAmount().ToDecimal());
				advance.SetTransactionType(TransactionTypeEnum.CASH);
				advance.SetReferenceNumber(payment.GetReferenceNumber());
				advance.SetSequenceNumber(payment.GetSequenceNumber());
				advance.SetNote(new VString(session.GetName()));
				advance.SetFinancialYear(year);
				advance.SetPaymentType(payment.GetTypeOfAdvice());
				ObjectStore.Commit(advance);
			}
			payment.SetIsPosted(true);
		}
	}
}
