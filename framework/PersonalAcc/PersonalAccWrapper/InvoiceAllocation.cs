using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// An invoice allocation: one payment or receipt open item matched against open invoices and credit notes
	/// of a personal account. Saving (Commit) posts it: what each item settles (with its discount) is taken off
	/// the open item, a remainder row creates a new open item, and the settlement discounts and the currency
	/// gain or loss are posted from the control account; saving again first takes back what the stored version
	/// posted, deleting takes it back for good. Copies share the data of one allocation.
	/// </summary>
	public class InvoiceAllocation : IDisposable
	{
		/// <summary>The error a finished allocation gives when it is deleted without a reversal date.</summary>
		public const int ErrorReversalDateNeeded = 416;

		private InvoiceAllocationRecord mRecord = new InvoiceAllocationRecord();

		public InvoiceAllocation()
		{
		}

		public InvoiceAllocation(InvoiceAllocation other)
		{
			Assign(other);
		}

		public InvoiceAllocation(InvoiceAllocationShort row)
		{
			if (row != null)
				mRecord = row.mRecord;
		}

		/// <summary>The allocations an open item takes part in (as payment/receipt or as allocated item).</summary>
		public static List<InvoiceAllocation> GetInvoiceAllocations(string oidOpenItem)
		{
			List<InvoiceAllocation> result = new List<InvoiceAllocation>();
			foreach (InvoiceAllocationRecord record in ObjectStore.GetAll<InvoiceAllocationRecord>())
			{
				bool found = record.mPaymentReceiptOpenItem != null && record.mPaymentReceiptOpenItem.GetOidOpenItem() == oidOpenItem;
				foreach (InvoiceAllocationOpenItem item in record.mAllocatedOpenItems)
					found |= item.GetOidOpenItem() == oidOpenItem;
				if (found)
				{
					InvoiceAllocation allocation = new InvoiceAllocation();
					allocation.mRecord = record;
					result.Add(allocation);
				}
			}
			return result;
		}

		/// <summary>Makes this object one more handle of the other's allocation.</summary>
		public void Assign(InvoiceAllocation other)
		{
			mRecord = other == null ? new InvoiceAllocationRecord() : other.mRecord;
		}

		/// <summary>Reads the allocation again from the store (a new one stays as it is).</summary>
		public void Reload()
		{
			if (!mRecord.IsStored())
				return;
			InvoiceAllocationRecord stored = ObjectStore.Get<InvoiceAllocationRecord>(mRecord.GetStoreOid());
			if (stored == null)
				throw new VException("Transaction", "The allocation no longer exists.", 1);
			RecordCopy.CopyFields(stored, mRecord);
		}

		/// <summary>Makes this new allocation the one for what is still open of the payment/receipt of a
		/// partly allocated allocation.</summary>
		public void RemainingReload(string oidInvoiceAllocation)
		{
			InvoiceAllocationRecord source = ObjectStore.Get<InvoiceAllocationRecord>(oidInvoiceAllocation);
			if (source == null || source.mPaymentReceiptOpenItem == null)
				throw new VException("Transaction", "The allocation has no payment or receipt.", 2);
			OpenItem openItem = OpenItem.GetOpenItem(source.mPaymentReceiptOpenItem.GetObjectID());
			if (openItem == null || openItem.GetForeignOpenAmount().ToDecimal() == 0m)
				throw new VException("Transaction", "Nothing of the payment or receipt is open.", 3);
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(source.mOidPersonalAccount);
			mRecord = new InvoiceAllocationRecord();
			mRecord.mOidCompany = source.mOidCompany;
			mRecord.mOidPersonalAccount = source.mOidPersonalAccount;
			mRecord.mAllocationDate = VDate.Today();
			mRecord.mOidFinancialYear = source.mOidFinancialYear;
			mRecord.mOidCashTransaction = source.mOidCashTransaction;
			mRecord.mPaymentReceiptOpenItem = new InvoiceAllocationOpenItem(openItem, account, mRecord.mAllocationDate);
		}

		public bool IsNew()
		{
			return !mRecord.IsStored();
		}

		/// <summary>True while nothing is allocated to the payment/receipt (no item, no write-off).</summary>
		public bool IsEmpty()
		{
			return mRecord.mAllocatedOpenItems.Count == 0 && mRecord.mAdjustment == null;
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mRecord.GetStoreOid());
		}

		public bool IsDownPaymentRequestAllocation()
		{
			return mRecord.mDownPaymentRequest;
		}

		public InvoiceAllocationShort GetInvoiceAllocationShort()
		{
			return new InvoiceAllocationShort(mRecord);
		}

		public VString GetAccountCode()
		{
			return GetPersonalAccountShort().GetCode();
		}

		public VString GetAccountShortAddress()
		{
			return GetPersonalAccountShort().GetShortAddress();
		}

		/// <summary>The allocation's account (an empty, new one while none is set).</summary>
		public PersonalAccountShort GetPersonalAccountShort()
		{
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(mRecord.mOidPersonalAccount);
			return account == null ? new PersonalAccountShort() : new PersonalAccountShort(account);
		}

		public void SetPersonalAccountShort(PersonalAccountShort account)
		{
			mRecord.mOidPersonalAccount = account == null ? "" : account.GetObjectID().ToString();
			if (account != null)
				mRecord.mOidCompany = account.GetOidCompany();
		}

		public VDate GetAllocationDate() { return new VDate(mRecord.mAllocationDate); }
		public void SetAllocationDate(VDate date) { mRecord.mAllocationDate = new VDate(date); }
		public string GetFinancialYearOid() { return mRecord.mOidFinancialYear; }
		public void SetFinancialYearOid(string oid) { mRecord.mOidFinancialYear = oid ?? ""; }
		public void SetUnfinished(bool unfinished) { mRecord.mUnfinished = unfinished; }
		public void SetWithSubAccounts(bool withSubAccounts) { mRecord.mWithSubAccounts = withSubAccounts; }
		public VString GetNote() { return new VString(mRecord.mNote); }
		public void SetNote(VString note) { mRecord.mNote = note ?? ""; }

		public void SetPersonalAccountAssociation(PersonalAccountAssociationShort association)
		{
			mRecord.mOidAssociation = association == null ? "" : association.GetStoreOid();
		}

		public string GetOidPersonalAccountAssociation()
		{
			return mRecord.mOidAssociation;
		}

		public bool IsWithSubAccounts()
		{
			return mRecord.mWithSubAccounts;
		}

		public void ClearPersonalAccountAssociation()
		{
			mRecord.mOidAssociation = "";
		}

		public bool HasPaymentReceiptOpenItem() { return mRecord.mPaymentReceiptOpenItem != null; }
		public InvoiceAllocationOpenItem GetPaymentReceiptOpenItem() { return mRecord.mPaymentReceiptOpenItem; }

		public void SetPaymentReceiptOpenItem(InvoiceAllocationOpenItem item)
		{
			mRecord.mPaymentReceiptOpenItem = item == null ? null : new InvoiceAllocationOpenItem(item);
		}

		public void ClearPaymentReceiptOpenItem() { mRecord.mPaymentReceiptOpenItem = null; }

		/// <summary>Copies of the allocated items.</summary>
		public List<InvoiceAllocationOpenItem> GetAllocatedOpenItems()
		{
			return mRecord.mAllocatedOpenItems.ConvertAll(i => new InvoiceAllocationOpenItem(i));
		}

		/// <summary>Takes the items that settle something or carry a remainder or an adjustment.</summary>
		public void SetAllocatedOpenItems(List<InvoiceAllocationOpenItem> items)
		{
			List<InvoiceAllocationOpenItem> kept = new List<InvoiceAllocationOpenItem>();
			if (items != null)
			{
				foreach (InvoiceAllocationOpenItem item in items)
				{
					if (item.GetForeignSettlementAmount().ToDecimal() != 0m || item.GetBaseSettlementAmount().ToDecimal() != 0m
						|| item.GetForeignDiscountAmount().ToDecimal() != 0m || item.HasRemainderOpenItem() || item.HasAdjustment())
						kept.Add(new InvoiceAllocationOpenItem(item));
				}
			}
			mRecord.mAllocatedOpenItems = kept;
		}

		public int GetAllocatedOpenItemsCount()
		{
			return mRecord.mAllocatedOpenItems.Count;
		}

		public bool HasAdjustment() { return mRecord.mAdjustment != null; }
		public PersonalAccountAdjustmentTransaction GetAdjustment() { return mRecord.mAdjustment; }

		public void SetAdjustment(PersonalAccountAdjustmentTransaction adjustment)
		{
			mRecord.mAdjustment = adjustment == null ? null : new PersonalAccountAdjustmentTransaction(adjustment);
		}

		public void ClearAdjustment() { mRecord.mAdjustment = null; }

		/// <summary>The open items of the allocation's account (and of the association's accounts with
		/// sub-accounts) that are still open and not yet in the allocation, as items to allocate.</summary>
		public List<InvoiceAllocationOpenItem> GetOpenItemsToAllocate()
		{
			List<string> accounts = new List<string>();
			accounts.Add(mRecord.mOidPersonalAccount);
			PersonalAccountAssociationShort association = PersonalAccountAssociationShort.GetAssociation(mRecord.mOidAssociation);
			if (mRecord.mWithSubAccounts && association != null)
			{
				foreach (PersonalAccountShort account in ObjectStore.GetAll<PersonalAccountShort>(a => association.HasMember(a.GetStoreOid())))
				{
					if (!accounts.Contains(account.GetStoreOid()))
						accounts.Add(account.GetStoreOid());
				}
			}
			List<InvoiceAllocationOpenItem> result = new List<InvoiceAllocationOpenItem>();
			foreach (string oidAccount in accounts)
			{
				PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(oidAccount);
				if (account == null)
					continue;
				foreach (OpenItem openItem in OpenItem.GetOpenItems(oidAccount))
				{
					string oid = openItem.GetObjectID();
					if (mRecord.mPaymentReceiptOpenItem != null && mRecord.mPaymentReceiptOpenItem.GetOidOpenItem() == oid)
						continue;
					if (mRecord.mAllocatedOpenItems.Exists(i => i.GetOidOpenItem() == oid))
						continue;
					result.Add(new InvoiceAllocationOpenItem(openItem, account, mRecord.mAllocationDate));
				}
			}
			return result;
		}

		/// <summary>True when an allocated item with a settlement already carries a write-off (the allocation's
		/// adjustment then takes its side from it).</summary>
		public bool GetPaymentArrangementTransaction(List<InvoiceAllocationOpenItem> items, string oidAssociation)
		{
			if (items == null)
				return false;
			return items.Exists(i => i.HasAdjustment() && i.GetForeignSettlementAmount().ToDecimal() != 0m);
		}

		/// <summary>Saves the allocation and posts it (see the class).</summary>
		public void Commit()
		{
			if (mRecord.mOidPersonalAccount.Length == 0)
				throw new VException("Transaction", "The allocation has no personal account.", 4);
			if (mRecord.mAllocationDate.IsEmpty())
				throw new VException("Transaction", "The allocation has no date.", 5);
			mChangedOpenItems.Clear();
			List<StoreRecord> changed = new List<StoreRecord>();
			List<string> keptPostings = Adjustments(mRecord).ConvertAll(a => a.GetOidPosting());
			InvoiceAllocationRecord stored = null;
			if (mRecord.IsStored())
			{
				stored = ObjectStore.Get<InvoiceAllocationRecord>(mRecord.GetStoreOid());
				if (stored != null)
				{
					Post(stored, -1m, changed);
					foreach (PersonalAccountAdjustmentTransaction adjustment in Adjustments(stored))
					{
						if (!keptPostings.Contains(adjustment.GetOidPosting()))
							adjustment.Unpost();
					}
				}
			}
			Post(mRecord, 1m, changed);
			foreach (PersonalAccountAdjustmentTransaction adjustment in Adjustments(mRecord))
				adjustment.Post(mRecord.mOidCompany);
			PostDiscountsAndGainLoss(stored, mRecord);
			changed.Add(mRecord);
			ObjectStore.Commit(changed.ToArray());
		}

		/// <summary>Deletes the allocation and takes back what it posted. A finished allocation needs the date
		/// (and financial year) of the reversal: without one error Transaction/416 is thrown; its postings are
		/// reversed at that date in that year.</summary>
		public void Delete(bool downPaymentRequestAllocation, VDate cancelDate, string oidFinancialYear)
		{
			if (!mRecord.IsStored())
				return;
			InvoiceAllocationRecord stored = ObjectStore.Get<InvoiceAllocationRecord>(mRecord.GetStoreOid());
			if (stored == null)
				return;
			if (!stored.mUnfinished && (cancelDate == null || cancelDate.IsEmpty()))
				throw new VException("Transaction", "The allocation is finished: it is reversed at a date you choose.", ErrorReversalDateNeeded);
			mChangedOpenItems.Clear();
			List<StoreRecord> changed = new List<StoreRecord>();
			foreach (PersonalAccountAdjustmentTransaction adjustment in Adjustments(stored))
				adjustment.Unpost(cancelDate, oidFinancialYear);
			Unpost(stored.mOidDiscountGainLossPosting, cancelDate, oidFinancialYear);
			Post(stored, -1m, changed);
			if (changed.Count > 0)
				ObjectStore.Commit(changed.ToArray());
			ObjectStore.Delete(stored);
		}

		/// <summary>Closes the allocation (it is no longer unfinished).</summary>
		public void SetInvoiceAllocationToDone()
		{
			if (!mRecord.IsStored())
				throw new VException("Transaction", "Save the allocation first.", 6);
			mRecord.mUnfinished = false;
			InvoiceAllocationRecord stored = ObjectStore.Get<InvoiceAllocationRecord>(mRecord.GetStoreOid());
			if (stored != null)
			{
				stored.mUnfinished = false;
				ObjectStore.Commit(stored);
			}
		}

		/// <summary>Journalizes the write-offs of a finished allocation: their postings get the company's next
		/// journal number.</summary>
		public void JournalizeAdjustments()
		{
			if (mRecord.mUnfinished)
				throw new VException("Transaction", "Only the adjustments of a finished allocation are journalized.", 7);
			int journalNumber = 1;
			foreach (NominalLedgerTransaction posting in NominalLedgerTransaction.GetTransactions(new ObjectID(mRecord.mOidCompany)))
			{
				int number;
				if (int.TryParse(posting.GetNominalTransactionBase().GetJournalNumber(), out number) && number >= journalNumber)
					journalNumber = number + 1;
			}
			foreach (PersonalAccountAdjustmentTransaction adjustment in Adjustments(mRecord))
				adjustment.Journalize(new VString(journalNumber.ToString()));
			mRecord.mAdjustmentsJournalized = true;
			InvoiceAllocationRecord stored = ObjectStore.Get<InvoiceAllocationRecord>(mRecord.GetStoreOid());
			if (stored != null)
			{
				stored.mAdjustmentsJournalized = true;
				ObjectStore.Commit(stored);
			}
		}

		public bool IsAdjustmentsJournalized()
		{
			return mRecord.mAdjustmentsJournalized;
		}

		/// <summary>The allocation as a report: one row per item with what it settles.</summary>
		public VPrintCallback Print()
		{
			VPrintCallback callback = new VPrintCallback("Invoice allocation " + GetAccountCode() + " " + mRecord.mAllocationDate.ToIdl(), ReportExportFormatEnum.MENU);
			List<InvoiceAllocationOpenItem> items = new List<InvoiceAllocationOpenItem>();
			if (mRecord.mPaymentReceiptOpenItem != null)
				items.Add(mRecord.mPaymentReceiptOpenItem);
			items.AddRange(mRecord.mAllocatedOpenItems);
			foreach (InvoiceAllocationOpenItem item in items)
				callback.AddRow(item.GetReferenceNumber().ToString(), item.GetDocumentDate().ToIdl(), item.GetOriginalCurrencyCode().ToString(),
					item.GetForeignOpenAmount().ToDecimal(), item.GetForeignSettlementAmount().ToDecimal(), item.GetForeignDiscountAmount().ToDecimal());
			return callback;
		}

		/// <summary>Posts (sign 1) or takes back (sign -1) what the items of a record settle, and creates
		/// (or deletes) the open items of its remainders. The changed open items go to changed.</summary>
		private void Post(InvoiceAllocationRecord record, decimal sign, List<StoreRecord> changed)
		{
			List<InvoiceAllocationOpenItem> items = new List<InvoiceAllocationOpenItem>(record.mAllocatedOpenItems);
			if (record.mPaymentReceiptOpenItem != null)
				items.Add(record.mPaymentReceiptOpenItem);
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(record.mOidPersonalAccount);
			foreach (InvoiceAllocationOpenItem item in items)
			{
				if (item.HasRemainderOpenItem())
				{
					PostRemainder(item, record, account, sign, changed);
					continue;
				}
				OpenItem openItem = GetOpenItemForPosting(item.GetOidOpenItem(), changed);
				if (openItem == null)
					continue;
				decimal foreign = item.GetForeignSettlementAmount().ToDecimal() + item.GetForeignDiscountAmount().ToDecimal();
				decimal baseAmount = item.GetBaseOpenAmount().ToDecimal() - item.GetBaseResidue().ToDecimal();
				if (item.HasAdjustment())
				{
					// the write-off takes the rest of the item off, on the side of its open amount
					decimal side = Math.Sign(item.GetForeignOpenAmount().ToDecimal());
					decimal adjustmentBase = Math.Abs(item.GetAdjustment().GetBaseTotalAmount().ToDecimal());
					decimal adjustmentForeign = Math.Abs(item.GetAdjustment().GetNominalTransactionBase().GetTotal().ToDecimal());
					foreign += side * (adjustmentForeign != 0m ? adjustmentForeign : adjustmentBase);
					baseAmount += side * adjustmentBase;
				}
				if (foreign == 0m && baseAmount == 0m)
					continue;
				openItem.Reduce(sign * foreign, sign * baseAmount);
				if (sign > 0m && Math.Sign(openItem.GetForeignOpenAmount().ToDecimal()) == -Math.Sign(foreign))
					throw new VException("Transaction", "Item " + item.GetReferenceNumber() + " is settled by more than is open.", 8);
				Keep(openItem, changed);
			}
		}

		private void PostRemainder(InvoiceAllocationOpenItem item, InvoiceAllocationRecord record, PersonalAccountShort account, decimal sign, List<StoreRecord> changed)
		{
			RemainderOpenItem remainder = item.GetRemainderOpenItem();
			if (sign < 0m)
			{
				OpenItem created = GetOpenItemForPosting(remainder.GetOidCreatedOpenItem(), changed);
				if (created != null)
				{
					mChangedOpenItems.Remove(created);
					changed.Remove(created);
					ObjectStore.Delete(created);
				}
				return;
			}
			if (account == null)
				return;
			PersonalAccountEntryOpenItem entry = remainder.GetPersonalAccountEntryOpenItem();
			VDate valueDate = entry.GetInvoiceValueDate().IsEmpty() ? new VDate(record.mAllocationDate) : entry.GetInvoiceValueDate();
			OpenItem openItem = OpenItem.Create(account, item.GetOpenItemType(), valueDate, item.GetOriginalCurrency().ObjectID, item.GetBaseCurrency().ObjectID,
				item.GetConversionRate(), item.GetForeignOpenAmount().ToDecimal(), item.GetBaseOpenAmount().ToDecimal());
			openItem.SetReferenceNumber(item.GetReferenceNumber());
			openItem.SetSequenceNumber(item.GetSequenceNumber());
			openItem.SetProcessId(item.GetProcessId());
			openItem.SetNote(entry.GetOpenItemNote());
			if (!item.GetDocumentDate().IsEmpty())
				openItem.SetDocumentDate(item.GetDocumentDate());
			openItem.SetTaxDate(item.GetTaxDate());
			openItem.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID(account.GetOidCompany())).Find(y => y.Contains(valueDate)));
			if (!entry.GetDueDate().IsEmpty())
				openItem.SetDueDate(entry.GetDueDate());
			openItem.SetTermOfPayment(TermOfPayment.GetTermOfPayment(entry.GetOidTermOfPayment()));
			openItem.SetPaymentType(entry.GetPaymentType());
			openItem.SetBankAccount(entry.GetFirstOpenItem().BankAddress);
			openItem.SetAnalysisCodes(entry.GetAnalysisCodes());
			if (entry.HasOneOffAddress())
				openItem.SetOneOffAddress(entry.GetOneOffAddress());
			if (entry.HasSupplierSpecificData() || entry.HasCustomerSpecificData())
			{
				openItem.SetSupplierSpecificData(entry.GetSupplierSpecificData());
				openItem.SetCustomerSpecificData(entry.HasCustomerSpecificData() ? entry.GetCustomerSpecificData() : null);
				openItem.SetWithholdToDate(entry.GetWithholdToDate());
				openItem.SetDetails(entry.GetDetails());
			}
			ObjectStore.Commit(openItem);
			remainder.SetOidCreatedOpenItem(openItem.GetStoreOid());
			item.SetRemainderOpenItem(remainder);
		}

		/// <summary>Posts the record's settlement discounts and currency gain or loss (in base currency) from the
		/// control account to the accounts of the company's finance setup: a discount on a debit to the discount
		/// allowed, on a credit to the discount received, a gain and a loss to their accounts. The stored version's
		/// posting is reversed unless it posted the same.</summary>
		private static void PostDiscountsAndGainLoss(InvoiceAllocationRecord stored, InvoiceAllocationRecord record)
		{
			decimal discount, gainLoss;
			DiscountAndGainLoss(record, out discount, out gainLoss);
			if (stored != null && stored.mOidDiscountGainLossPosting.Length != 0)
			{
				decimal storedDiscount, storedGainLoss;
				DiscountAndGainLoss(stored, out storedDiscount, out storedGainLoss);
				if (storedDiscount == discount && storedGainLoss == gainLoss)
					return;
				Unpost(stored.mOidDiscountGainLossPosting, null, "");
			}
			record.mOidDiscountGainLossPosting = "";
			if (discount == 0m && gainLoss == 0m)
				return;
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(record.mOidPersonalAccount);
			FinanceSetupShort setup = FinanceSetupShort.GetFinanceSetupShort(CompanyShort.GetCompanyShort(record.mOidCompany));
			List<NominalLedgerEntry> entries = new List<NominalLedgerEntry>();
			AddEntries(entries, account.GetOidControlAccount(), discount > 0m ? setup.GetOidDiscountAllowedAccount() : setup.GetOidDiscountReceivedAccount(), discount, "Discount");
			AddEntries(entries, account.GetOidControlAccount(), gainLoss > 0m ? setup.GetOidCurrencyLossAccount() : setup.GetOidCurrencyGainAccount(), gainLoss, "Currency gain/loss");
			NominalTransactionBase header = new NominalTransactionBase();
			header.SetTransactionDate(record.mAllocationDate);
			header.SetDocumentDate(record.mAllocationDate);
			header.SetFinancialYear(ObjectStore.Get<FinancialYear>(record.mOidFinancialYear));
			header.SetReferenceNumber(new VString(account.GetCode()));
			header.SetNote(new VString("Invoice allocation " + account.GetCode()));
			NominalLedgerTransaction posting = new NominalLedgerTransaction();
			posting.SetOidCompany(new ObjectID(record.mOidCompany));
			posting.SetNominalTransactionBase(header);
			posting.SetEntries(entries);
			posting.SetIsUnfinished(false);
			posting.Commit();
			record.mOidDiscountGainLossPosting = posting.GetStoreOid();
		}

		/// <summary>The base discounts and gains/losses of the record's items (a remainder row has none).</summary>
		private static void DiscountAndGainLoss(InvoiceAllocationRecord record, out decimal discount, out decimal gainLoss)
		{
			discount = gainLoss = 0m;
			List<InvoiceAllocationOpenItem> items = new List<InvoiceAllocationOpenItem>(record.mAllocatedOpenItems);
			if (record.mPaymentReceiptOpenItem != null)
				items.Add(record.mPaymentReceiptOpenItem);
			foreach (InvoiceAllocationOpenItem item in items)
			{
				if (item.HasRemainderOpenItem())
					continue;
				discount += item.GetBaseDiscountAmount().ToDecimal();
				gainLoss += item.GetGainLossAmount().ToDecimal();
			}
		}

		/// <summary>The control account gives up the amount (credit when it is positive), the other account takes it.</summary>
		private static void AddEntries(List<NominalLedgerEntry> entries, string oidControlAccount, string oidAccount, decimal amount, string text)
		{
			if (amount == 0m)
				return;
			if (string.IsNullOrEmpty(oidAccount))
				throw new VException("Transaction", "The finance setup has no account for: " + text + ".", 11);
			foreach (string oid in new[] { oidControlAccount, oidAccount })
			{
				bool credit = (oid == oidControlAccount) == (amount > 0m);
				NominalLedgerEntry entry = new NominalLedgerEntry();
				entry.SetOidAccount(new ObjectID(oid));
				entry.SetDescription(new VString(text));
				entry.SetDebit(new VFixed(credit ? 0m : Math.Abs(amount)));
				entry.SetCredit(new VFixed(credit ? Math.Abs(amount) : 0m));
				entries.Add(entry);
			}
		}

		/// <summary>Takes a posting back: it is reversed (at the date and in the year given, else at its own).</summary>
		private static void Unpost(string oidPosting, VDate date, string oidFinancialYear)
		{
			NominalLedgerTransaction posting = string.IsNullOrEmpty(oidPosting) ? null : ObjectStore.Get<NominalLedgerTransaction>(oidPosting);
			if (posting != null && posting.IsCancellable())
				posting.Cancel(date, new ObjectID(oidFinancialYear));
		}

		/// <summary>The write-offs of a record: those of its items and its own.</summary>
		private static List<PersonalAccountAdjustmentTransaction> Adjustments(InvoiceAllocationRecord record)
		{
			List<PersonalAccountAdjustmentTransaction> result = new List<PersonalAccountAdjustmentTransaction>();
			if (record.mPaymentReceiptOpenItem != null && record.mPaymentReceiptOpenItem.HasAdjustment())
				result.Add(record.mPaymentReceiptOpenItem.GetAdjustment());
			foreach (InvoiceAllocationOpenItem item in record.mAllocatedOpenItems)
			{
				if (item.HasAdjustment())
					result.Add(item.GetAdjustment());
			}
			if (record.mAdjustment != null)
				result.Add(record.mAdjustment);
			return result;
		}

		private readonly List<OpenItem> mChangedOpenItems = new List<OpenItem>();

		/// <summary>The open item as this posting has changed it so far (the store's copy the first time).</summary>
		private OpenItem GetOpenItemForPosting(string oid, List<StoreRecord> changed)
		{
			if (string.IsNullOrEmpty(oid))
				return null;
			OpenItem known = mChangedOpenItems.Find(o => o.GetStoreOid() == oid);
			if (known != null)
				return known;
			OpenItem openItem = ObjectStore.Get<OpenItem>(oid);
			if (openItem != null)
				mChangedOpenItems.Add(openItem);
			return openItem;
		}

		private void Keep(OpenItem openItem, List<StoreRecord> changed)
		{
			if (changed != null && !changed.Contains(openItem))
				changed.Add(openItem);
		}

		public void Dispose()
		{
		}
	}
}
