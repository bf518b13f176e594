using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The rules that build a payment session's proposal from the store's open items: which items are due and
	/// selected, the amounts paid on them (with the discount the dates allow), one payment per payee (and bank
	/// account), the error list of what can't be paid, and the bank accounts' maximum totals.
	/// Foreign payments (code 2) pay the open items in other currencies than the company's, the other runs those
	/// in its base currency. Amounts of a proposal are in the direction of the run: what is paid to a supplier or collected from a
	/// customer is positive (open items of suppliers are kept negative, so their sign is turned).
	/// </summary>
	internal static class PaymentRunGenerator
	{
		/// <summary>True for the runs that pay or collect the open items of customers (codes 0, 3, 5).</summary>
		private static bool ForCustomers(int kind)
		{
			return kind == 0 || kind == 3 || kind == 5;
		}

		private static bool IsPaymentItem(OpenItem item)
		{
			OpenItemTypeEnum type = item.GetOpenItemType();
			return type == OpenItemTypeEnum.PERSONAL_ACCOUNT_PAYMENT_OPEN_ITEM_TYPE || type == OpenItemTypeEnum.PERSONAL_ACCOUNT_RECEIPT_OPEN_ITEM_TYPE
				|| type == OpenItemTypeEnum.eValue_Payment || type == OpenItemTypeEnum.eValue_Receipt;
		}

		private static bool IsCreditNote(OpenItem item, int sign)
		{
			return item.GetForeignOpenAmount().ToDecimal() * sign < 0 && !IsPaymentItem(item);
		}

		/// <summary>The open items of the run's side (customers or suppliers) of the company still open and not in another open session's payment.</summary>
		private static List<OpenItem> GetOpenItems(string oidCompany, int kind, string oidSessionToIgnore)
		{
			bool customers = ForCustomers(kind);
			HashSet<string> taken = new HashSet<string>(ObjectStore.GetAll<GeneratePaymentSession>(s => s.GetStoreOid() != oidSessionToIgnore && !(s.HasIsDone() && s.GetIsDone().GetOK()))
				.SelectMany(s => s.Payments).Where(p => !p.IsPosted && !p.RemovePayment).SelectMany(p => p.OpenItems).Select(o => o.OidOpenItem));
			return ObjectStore.GetAll<OpenItem>(o => o.GetOidCompany() == oidCompany && o.GetForeignOpenAmount().ToDecimal() != 0m && !taken.Contains(o.GetStoreOid()))
				.Where(o =>
				{
					PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(o.GetOidPersonalAccount());
					return account != null && account.IsCustomer() == customers;
				}).ToList();
		}

		/// <summary>The proposal's view of an open item: its data, the settlement (open) amount in the run's direction, the discount at the date.</summary>
		internal static GeneratePaymentOpenItem FromOpenItem(OpenItem item, int kind, VDate discountDate)
		{
			int sign = ForCustomers(kind) ? 1 : -1;
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(item.GetOidPersonalAccount()) ?? new PersonalAccountShort();
			PersonalAccountAddress address = account.GetPersonalAccountAddress();
			VCurrency currency = item.GetCurrency();
			var goi = new GeneratePaymentOpenItem();
			goi.OidOpenItem = item.GetStoreOid();
			goi.OidPersonalAccount = item.GetOidPersonalAccount();
			goi.PersonalAccountCode = account.GetCode();
			goi.PersonalAccountShortAddress = account.GetShortAddress();
			goi.PersonalAccountName = address.Name;
			goi.PersonalAccountAddress = address.Street;
			goi.PersonalAccountPostcode = address.PostCode;
			goi.PersonalAccountTown = address.Town;
			goi.PersonalAccountControlAccountCode = account.GetControlAccountCode();
			goi.PersonalAccountControlAccountShortName = account.GetControlAccountShortName();
			goi.ReferenceNumber = item.GetReferenceNumber();
			goi.SequenceNumber = item.GetSequenceNumber();
			goi.ProcessID = item.GetProcessId();
			goi.Note = item.GetNote();
			goi.DocumentDate = item.GetDocumentDate().ToDateTime();
			goi.ValueDate = item.GetValueDate().ToDateTime();
			goi.DueDate = item.GetDueDate().ToDateTime();
			goi.DueDays = (int)(goi.DueDate - goi.DocumentDate).TotalDays;
			goi.OpenItemType = item.GetOpenItemType();
			goi.OidCurrency = item.GetOidCurrency();
			goi.CurrencyCode = currency.Code;
			goi.CurrencyDecimalPlaces = Math.Abs(currency.DecimalPlaces);
			goi.OriginalAmount = sign * item.GetForeignOriginalAmount().ToDecimal();
			goi.OpenAmount = sign * item.GetForeignOpenAmount().ToDecimal();
			goi.SettlementAmount = goi.OpenAmount;
			ConversionRate rate = item.GetConversionRate();
			goi.OriginalRate = rate.GetRate().IsZero() ? 1m : rate.GetRate().ToDecimal();
			goi.WithholdToDate = item.GetWithholdToDate().ToDateTime();
			goi.Stop = item.HasCurrentStatus() && item.GetCurrentStatus().OpenItemStatusType == OpenItemStatusTypeEnum.BLOCKED;
			if (item.HasTermOfPayment() && goi.SettlementAmount > 0)
			{
				TermOfPayment term = item.GetTermOfPayment();
				if (discountDate != null && !discountDate.IsEmpty())
					goi.DiscountDate = (item.GetValueDate().IsEmpty() ? item.GetDocumentDate() : item.GetValueDate()).ToDateTime().AddDays(term.GetDiscountDays());
				goi.DiscountPercent = discountDate == null || discountDate.IsEmpty() ? 0m : item.GetDiscountPercentAt(discountDate);
			}
			goi.AmountOfPayment = goi.SettlementAmount - goi.DiscountAmount;
			return goi;
		}

		/// <summary>
		/// Builds the session's proposal: the due, selected open items of the run's side, grouped into one payment
		/// per payee (or per open item), checked against the amount limits, given to the bank accounts; what can't
		/// be paid goes into the error list.
		/// </summary>
		internal static void Generate(GeneratePaymentSession session, CompanyShort company)
		{
			int kind = session.GetPaymentBaseFromType();
			int sign = ForCustomers(kind) ? 1 : -1;
			session.Payments.Clear();
			session.Errorlists.Clear();
			VDate baseDate = session.GetBaseDatePayment().IsEmpty() ? VDate.Today() : session.GetBaseDatePayment();
			VDate discountDate = session.GetBaseDateSettlementDiscount().IsEmpty() ? baseDate : session.GetBaseDateSettlementDiscount();
			PersonalAccountSelection accounts = session.HasPersonalAccountSelection() ? session.GetPersonalAccountSelection() : null;
			OpenItemSelection references = session.HasOpenItemSelection() ? session.GetOpenItemSelection() : null;
			VCurrency baseCurrency = BaseCurrencyOf(session.GetOidCompany());
			var selected = new List<GeneratePaymentOpenItem>();
			foreach (OpenItem item in GetOpenItems(session.GetOidCompany(), kind, session.GetStoreOid()))
			{
				PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(item.GetOidPersonalAccount());
				if (!IsSelected(session, accounts, account))
					continue;
				if (references != null && !references.Contains(item.GetReferenceNumber()))
					continue;
				if (session.GetIgnorePayments() && IsPaymentItem(item))
					continue;
				if (!session.GetAllInvoices() && !item.GetOpenItemType().ToString().StartsWith("ADVANCE_"))
					continue;
				if ((kind == 2) != (baseCurrency != null && item.GetOidCurrency() != baseCurrency.ObjectID))
					continue;
				VDate due = item.GetDueDate();
				bool inRange = (session.GetDueFromDate().IsEmpty() || due >= session.GetDueFromDate()) && (session.GetDueToDate().IsEmpty() || due <= session.GetDueToDate());
				// an item due before the next payment date is paid in this run
				bool isDue = due <= (session.GetNextDatePayment().IsEmpty() || session.GetNextDatePayment() < baseDate ? baseDate : session.GetNextDatePayment()) && inRange;
				bool withDiscount = session.GetInvoicesDueWithDiscount() && item.GetDiscountPercentAt(discountDate) > 0m;
				bool creditNoteNow = session.GetCreditNotesdueImmediately() && IsCreditNote(item, sign);
				if (session.GetInvoicesOverdue() && due >= baseDate)
					isDue = false;
				// "invoices with priority": an item with the forced-payment mark is paid in this run, due or not
				if (session.GetForcedPayments() && item.GetSupplierSpecificData().ForcedPayment)
					isDue = true;
				if (!isDue && !withDiscount && !creditNoteNow)
					continue;
				// an item withheld up to or past the date of payment is not paid in this run
				if (!item.GetWithholdToDate().IsEmpty() && item.GetWithholdToDate() >= baseDate)
					continue;
				GeneratePaymentOpenItem goi = FromOpenItem(item, kind, withDiscount || session.GetInvoicesDueWithDiscount() ? discountDate : null);
				if (goi.Stop)
				{
					AddError(session, goi, GeneratePaymentErrormessageEnum.GPE_BLOCKED);
					continue;
				}
				if (!IsCreditNote(item, sign) && !IsPaymentItem(item) && session.HasMinimumAmountInvoice() && goi.SettlementAmount < session.GetMinimumAmountInvoice().ToDecimal())
				{
					AddError(session, goi, GeneratePaymentErrormessageEnum.GPE_BELOW_MINIMUM);
					continue;
				}
				if (session.HasMaximumAmountInvoice() && goi.SettlementAmount > session.GetMaximumAmountInvoice().ToDecimal())
				{
					AddError(session, goi, GeneratePaymentErrormessageEnum.GPE_ABOVE_MAXIMUM);
					continue;
				}
				SetSplitPayment(session, goi, item, account);
				selected.Add(goi);
			}
			foreach (GeneratePayment payment in BuildPayments(session, selected, ""))
			{
				RoundAmount(session, payment, baseCurrency);
				if (payment.Amount <= 0m)
				{
					AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_CREDIT_BALANCE);
					continue;
				}
				if (session.HasMinimumAmountPayment() && payment.Amount < session.GetMinimumAmountPayment().ToDecimal())
				{
					AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_BELOW_MINIMUM);
					continue;
				}
				if (session.HasMaximumAmountPayment() && payment.Amount > session.GetMaximumAmountPayment().ToDecimal())
				{
					AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_ABOVE_MAXIMUM);
					continue;
				}
				// "shift amount for cheque": a transfer of that amount or more is paid by cheque
				if (session.HasShiftAmountForCheque() && payment.TypeOfAdvice == PaymentTypeEnum.TOA_Payment && payment.Amount >= session.GetShiftAmountForCheque().ToDecimal())
					payment.TypeOfAdvice = PaymentTypeEnum.PAYMENTTYPE_CHEQUE;
				if (!HasBankData(session, payment))
					continue;
				session.Payments.Add(payment);
			}
			AssignBankAccounts(session, null);
		}

		/// <summary>
		/// Whether the selection takes the account: with corporate accounts, a member of an association (corporate
		/// account) the range names; else an account in the range or, with sub-accounts, a member of an association
		/// with one in it. "Ignore corporate accounts" leaves out the members of associations.
		/// </summary>
		private static bool IsSelected(GeneratePaymentSession session, PersonalAccountSelection accounts, PersonalAccountShort account)
		{
			List<PersonalAccountAssociationShort> associations = PersonalAccountAssociationShort.GetAssociations(new ObjectID(account.GetStoreOid()));
			if (accounts != null && accounts.GetCorporateAccount())
				return associations.Any(a => accounts.Contains(a.GetCode()));
			if (session.GetIgnoreCorpAcc() && associations.Count != 0)
				return false;
			return accounts == null || accounts.Contains(account.GetCode()) || (session.GetWithSubAccounts()
				&& associations.Any(a => ObjectStore.GetAll<PersonalAccountShort>(o => a.HasMember(o.GetStoreOid())).Any(o => accounts.Contains(o.GetCode()))));
		}

		/// <summary>Gives the code and name of the account's association (corporate account) to a payment or error row ("" for none).</summary>
		private static void SetAssociation(string oidPersonalAccount, Action<string, string> set)
		{
			PersonalAccountAssociationShort association = PersonalAccountAssociationShort.GetAssociations(new ObjectID(oidPersonalAccount)).FirstOrDefault() ?? new PersonalAccountAssociationShort();
			set(association.GetCode(), association.GetName());
		}

		/// <summary>The session's rounding of the payment amounts (down or up to whole units): the difference goes on the payment's first open item.</summary>
		private static void RoundAmount(GeneratePaymentSession session, GeneratePayment payment, VCurrency baseCurrency)
		{
			RoundPaymentAmountEnum round = session.GetRoundPaymentAmount();
			decimal whole = round == RoundPaymentAmountEnum.RPA_DOWN_TO_WHOLE ? Math.Floor(payment.Amount) : Math.Ceiling(payment.Amount);
			GeneratePaymentOpenItem first = payment.OpenItems.FirstOrDefault(o => !o.Stop && o.AmountOfPayment > 0m);
			if (round == RoundPaymentAmountEnum.RPA_NONE || first == null || whole == payment.Amount)
				return;
			first.AmountOfPayment += whole - payment.Amount;
			payment.Recalculate(baseCurrency);
		}

		/// <summary>Whether the payee has what the run needs to pay by bank (a bank address; a SEPA mandate for a SEPA direct debit); else an error.</summary>
		internal static bool HasBankData(GeneratePaymentSession session, GeneratePayment payment)
		{
			int kind = session.GetPaymentBaseFromType();
			if (payment.TypeOfAdvice != PaymentTypeEnum.TOA_Payment && kind != 0)
				return true;
			if (payment.OidPersonalAccountBankAddress.Length == 0)
			{
				AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
				return false;
			}
			if (kind == 0 && session.GetGenerateSEPA() && payment.SepaMandate.Length == 0)
			{
				AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_NO_SEPA_MANDATE);
				return false;
			}
			return true;
		}

		private static void AddError(GeneratePaymentSession session, GeneratePaymentOpenItem item, GeneratePaymentErrormessageEnum message)
		{
			var error = new GeneratePaymentErrorlist();
			error.OidPersonalAccount = item.OidPersonalAccount;
			error.PersonalAccountCode = item.PersonalAccountCode;
			error.PersonalAccountShortAddress = item.PersonalAccountShortAddress;
			error.PersonalAccountName = item.PersonalAccountName;
			error.PersonalAccountPostcode = item.PersonalAccountPostcode;
			error.PersonalAccountTown = item.PersonalAccountTown;
			error.PersonalAccountControlAccountCode = item.PersonalAccountControlAccountCode;
			error.PersonalAccountControlAccountShortName = item.PersonalAccountControlAccountShortName;
			error.CurrencyCode = item.CurrencyCode;
			error.ReferenceNumber = item.ReferenceNumber;
			error.SequenceNumber = item.SequenceNumber;
			SetAssociation(item.OidPersonalAccount, (code, name) => { error.PersonalAccountAssociationCode = code; error.PersonalAccountAssociationName = name; });
			error.Message = message;
			session.Errorlists.Add(error);
		}

		/// <summary>
		/// Groups open items into payments: one per payee and currency (one per open item when the session says
		/// so, at most entry-limit items each when it has one), with the payee's data and default bank address,
		/// numbered after the session's payments, paid from the bank account given (if any).
		/// </summary>
		internal static List<GeneratePayment> BuildPayments(GeneratePaymentSession session, List<GeneratePaymentOpenItem> items, string oidBankAccount)
		{
			var payments = new List<GeneratePayment>();
			int ident = session.Payments.Count == 0 ? 0 : session.Payments.Max(p => p.IdentNumber);
			int nextOid = session.Payments.Count + 1;
			VCurrency baseCurrency = BaseCurrencyOf(session.GetOidCompany());
			foreach (var group in items.GroupBy(o => o.OidPersonalAccount + "|" + o.OidCurrency))
			{
				List<GeneratePaymentOpenItem> groupItems = group.OrderBy(o => o.DueDate).ToList();
				int size = session.GetPaymentPerOpenItem() || groupItems[0].IsSplitPayment ? 1 : (session.GetEntryLimit() > 0 ? session.GetEntryLimit() : groupItems.Count);
				for (int start = 0; start < groupItems.Count; start += size)
				{
					List<GeneratePaymentOpenItem> chunk = groupItems.Skip(start).Take(size).ToList();
					GeneratePaymentOpenItem first = chunk[0];
					PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(first.OidPersonalAccount) ?? new PersonalAccountShort();
					var payment = new GeneratePayment();
					payment.SetObjectID((nextOid++).ToString());
					payment.IdentNumber = ++ident;
					payment.SortNumber = (short)(session.Payments.Count + payments.Count);
					payment.OidPersonalAccount = first.OidPersonalAccount;
					payment.PersonalAccountCode = first.PersonalAccountCode;
					payment.PersonalAccountShortAddress = first.PersonalAccountShortAddress;
					payment.PersonalAccountName = first.PersonalAccountName;
					payment.PersonalAccountAddress = first.PersonalAccountAddress;
					payment.PersonalAccountPostcode = first.PersonalAccountPostcode;
					payment.PersonalAccountTown = first.PersonalAccountTown;
					payment.PersonalAccountControlAccountCode = first.PersonalAccountControlAccountCode;
					payment.PersonalAccountControlAccountShortName = first.PersonalAccountControlAccountShortName;
					SetAssociation(first.OidPersonalAccount, (code, name) => { payment.PersonalAccountAssociationCode = code; payment.PersonalAccountAssociationName = name; });
					string isoCountry = account.GetPersonalAccountAddress().Country;
					payment.PersonalAccountOidCountry = (CountryShort.GetCountryShorts().Find(c => c.ISOCode == isoCountry) ?? new CountryShort()).ObjectID;
					payment.IsOneOffAccount = account.IsOneOffAccount();
					payment.NegotiatedExchangeRate = account.IsNegotiatedExchangeRate();
					payment.TypeOfAdvice = account.GetPaymentType() == PaymentTypeEnum.PaymentTypeUNDEF ? PaymentTypeEnum.TOA_Payment : account.GetPaymentType();
					payment.OidCurrency = first.OidCurrency;
					payment.CurrencyCode = first.CurrencyCode;
					payment.Rate = baseCurrency != null && baseCurrency.ObjectID == first.OidCurrency ? 1m : first.OriginalRate;
					payment.DueDate = chunk.Max(o => o.DueDate);
					payment.ExecuteDate = session.GetExecuteDate().IsEmpty() ? DateTime.MinValue : session.GetExecuteDate().ToDateTime();
					payment.OidBankAccount = oidBankAccount ?? "";
					BankAddress bankAddress = account.GetPersonalAccount().GetDefaultBankAddress();
					if (bankAddress != null && !bankAddress.IsNew())
						SetBankAddress(payment, bankAddress);
					for (int i = 0; i < chunk.Count; i++)
					{
						chunk[i].IdentNumber = payment.IdentNumber;
						chunk[i].SortNumber = (short)i;
					}
					payment.GeneratePaymentOpenItems = new VWE.Framework.Base.Data.SortableBindingList<GeneratePaymentOpenItem>(chunk);
					payment.Recalculate(baseCurrency);
					SetSplitPayment(payment, account);
					if (oidBankAccount != null && oidBankAccount.Length != 0)
						SetBankAccount(payment, BankAccountShort.GetBankAccountShort(oidBankAccount));
					payments.Add(payment);
				}
			}
			return payments;
		}

		/// <summary>
		/// Split payment (supplier runs of a company whose jurisdiction uses it): the items of an account marked for it
		/// are paid one per payment, with the VAT share of the amount paid; the session's split type pays on them the
		/// whole amount (its VAT shown apart), only the net part (amount less VAT) or only the VAT part.
		/// </summary>
		private static void SetSplitPayment(GeneratePaymentSession session, GeneratePaymentOpenItem goi, OpenItem item, PersonalAccountShort account)
		{
			CompanyShort company = CompanyShort.GetCompanyShort(session.GetOidCompany());
			if (session.GetPaymentBaseFromType() != 1 || company == null || !new Jurisdiction(company.Jurisdiction).UsesSplitPayments
				|| !account.IsSplitPayment() || item.GetForeignOriginalAmount().IsZero())
				return;
			decimal vat = Math.Round(goi.AmountOfPayment * item.GetForeignTaxAmount().ToDecimal() / item.GetForeignOriginalAmount().ToDecimal(), goi.CurrencyDecimalPlaces);
			SplitPaymentTypeEnum type = session.GetSplitPaymentType();
			goi.IsSplitPayment = true;
			goi.TaxNumber = account.GetTaxNumber();
			if (type == SplitPaymentTypeEnum.SPTE_NET_ONLY)
				goi.AmountOfPayment -= vat;
			else if (type == SplitPaymentTypeEnum.SPTE_VAT_ONLY)
				goi.AmountOfPayment = vat;
			goi.SplitPaymentVAT = type == SplitPaymentTypeEnum.SPTE_NET_ONLY ? 0m : vat;
		}

		/// <summary>A payment of a split-payment account's one open item takes its split data (as the proposal's edits do).</summary>
		private static void SetSplitPayment(GeneratePayment payment, PersonalAccountShort account)
		{
			payment.IsPersonalAccountSplitPayment = account.IsSplitPayment();
			if (payment.OpenItems.Count != 1)
				return;
			payment.IsSplitPayment = payment.OpenItems[0].IsSplitPayment;
			payment.SplitPaymentVAT = payment.OpenItems[0].SplitPaymentVAT;
			payment.TaxNumber = payment.OpenItems[0].TaxNumber;
		}

		/// <summary>The company's base currency, or null.</summary>
		internal static VCurrency BaseCurrencyOf(string oidCompany)
		{
			Company company = Company.GetCompany(oidCompany);
			return company == null ? null : company.GetBaseCurrency();
		}

		/// <summary>The payee's bank data on the payment (and its SEPA mandate).</summary>
		internal static void SetBankAddress(GeneratePayment payment, BankAddress bankAddress)
		{
			Bank bank = bankAddress.BankOfBankAddress ?? new Bank();
			payment.OidPersonalAccountBankAddress = bankAddress.GetObjectID();
			payment.PersonalAccountBankAddressDisplayCode = bank.Code;
			payment.BankName = bank.Name;
			payment.BankSortingCode = bank.SortingCode;
			payment.Swift = bank.Swift;
			payment.Iban = bank.OtherReference;
			payment.BankAccountNumber = bankAddress.AccountNumber;
			payment.PostChequeAccount = bankAddress.PostChequeAccountNumber;
			payment.SepaMandate = bankAddress.SepaMandate;
			payment.SepaMandateDate = bankAddress.SepaMandateDate;
			payment.BasicDirectDebit = bankAddress.BasicDirectDebit;
			payment.OneOffDirectDebit = bankAddress.OneOffDirectDebit;
		}

		private static void SetBankAccount(GeneratePayment payment, BankAccountShort account)
		{
			payment.OidBankAccount = account == null ? "" : account.ObjectID;
			payment.BankAccountCode = account == null ? "" : account.Code;
			payment.BankAccountShortName = account == null ? "" : account.ShortName;
		}

		/// <summary>
		/// Gives the session's payments to its bank accounts in order: a payment goes to the first account of its
		/// currency (or without one) whose maximum total it keeps; when none can take it, to the first that pays its
		/// currency (CheckMaxTotals then finds the excess). Payments that already have an account keep it unless
		/// reassigning (items given).
		/// </summary>
		internal static void AssignBankAccounts(GeneratePaymentSession session, List<GeneratePaymentOpenItem> reassignedItems)
		{
			List<PaymentSessionBankAccount> accounts = session.GetPaymentSessionBankAccounts();
			if (accounts.Count == 0)
				return;
			bool reassign = reassignedItems != null;
			var totals = new Dictionary<string, decimal>();
			foreach (GeneratePayment payment in session.Payments.OrderBy(p => p.SortNumber))
			{
				if (!reassign && payment.OidBankAccount.Length != 0)
				{
					totals[payment.OidBankAccount] = (totals.ContainsKey(payment.OidBankAccount) ? totals[payment.OidBankAccount] : 0m) + payment.Amount;
					continue;
				}
				List<PaymentSessionBankAccount> fitting = accounts.Where(a => !a.HasCurrency() || a.GetCurrency().ObjectID == payment.OidCurrency).ToList();
				if (fitting.Count == 0)
					fitting = accounts;
				PaymentSessionBankAccount chosen = fitting.FirstOrDefault(a => !a.HasMaxTotalOfPayments()
					|| (totals.ContainsKey(a.GetOidBankAccount()) ? totals[a.GetOidBankAccount()] : 0m) + payment.Amount <= a.GetMaxTotalOfPayments().ToDecimal()) ?? fitting[0];
				SetBankAccount(payment, chosen.GetBankAccount());
				totals[payment.OidBankAccount] = (totals.ContainsKey(payment.OidBankAccount) ? totals[payment.OidBankAccount] : 0m) + payment.Amount;
			}
		}

		/// <summary>
		/// The bank accounts' maximum totals: with check, Payment/514 when the payments of an account pass its
		/// maximum; without, the payments past it leave the proposal for the error list.
		/// </summary>
		internal static void CheckMaxTotals(GeneratePaymentSession session, bool check)
		{
			foreach (PaymentSessionBankAccount account in session.GetPaymentSessionBankAccounts().Where(a => a.HasMaxTotalOfPayments()))
			{
				decimal max = account.GetMaxTotalOfPayments().ToDecimal();
				decimal total = 0m;
				foreach (GeneratePayment payment in session.Payments.Where(p => p.OidBankAccount == account.GetOidBankAccount() && !p.Stop && !p.RemovePayment).OrderBy(p => p.SortNumber).ToList())
				{
					total += payment.Amount;
					if (total <= max)
						continue;
					if (check)
						VExceptionMgr.ThrowException("Payment", 514);
					total -= payment.Amount;
					session.Payments.Remove(payment);
					AddError(session, payment.OpenItems[0], GeneratePaymentErrormessageEnum.GPE_MAX_TOTAL_EXCEEDED);
				}
			}
		}

		/// <summary>The company's open items a proposal can still take (in none of its open sessions' payments) that meet the filter; for a new payment only those of its personal account.</summary>
		internal static List<GeneratePaymentOpenItem> GetAddableOpenItems(GeneratePaymentOpenItemFilter filter, string oidBankAccount)
		{
			GeneratePaymentSession session = null;
			string oidPersonalAccount = "";
			if (filter.HasNewPayment())
			{
				NewPayment payment = filter.GetNewPayment();
				session = GeneratePaymentSession.GetGeneratePaymentSession(payment.GetOidGeneratePaymentSession());
				oidPersonalAccount = payment.GetOidPersonalAccount();
			}
			else
			{
				session = GeneratePaymentSession.GetGeneratePaymentSession(filter.GetOidGeneratePaymentSession());
				GeneratePayment payment = session == null ? null : session.Payments.First(p => p.ObjectID == filter.GetOidPayment());
				if (payment != null)
					oidPersonalAccount = payment.OidPersonalAccount;
			}
			if (session == null)
				return new List<GeneratePaymentOpenItem>();
			int kind = session.GetPaymentBaseFromType();
			VDate discountDate = session.GetBaseDateSettlementDiscount().IsEmpty() ? session.GetBaseDatePayment() : session.GetBaseDateSettlementDiscount();
			return GetOpenItems(session.GetOidCompany(), kind, "")
				.Where(o => oidPersonalAccount.Length == 0 || o.GetOidPersonalAccount() == oidPersonalAccount)
				.Select(o => FromOpenItem(o, kind, discountDate)).Where(filter.Matches).ToList();
		}
	}
}
