using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// An advance-payment session: payments entered by hand (see <see cref="AdvancePayment"/>) paid from one company
	/// bank account, with a name, a note, whether a SEPA file is written, and the workflow steps of a payment run.
	/// </summary>
	public class AdvancePaymentSession : PaymentSessionWorkflow, IDisposable
	{
		private string mOidCompany = "";
		private string mName = "";
		private string mNote = "";
		private string mCreator = "";
		private DateTime mCreationDate = DateTime.Now;
		private bool mGenerateSEPA;
		private PaymentSessionBankAccount mPaymentSessionBankAccount;
		private List<AdvancePayment> mAdvancePayments = new List<AdvancePayment>();
		private int mNextPaymentOid = 1;

		public AdvancePaymentSession()
		{
			mCreator = Priravio.Instance().GetUserID().ToString();
		}

		public AdvancePaymentSession(AdvancePaymentSession other)
		{
			foreach (System.Reflection.FieldInfo field in typeof(AdvancePaymentSession).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
			mAdvancePayments = other.mAdvancePayments.Select(p => new AdvancePayment(p)).ToList();
			mPaymentSessionBankAccount = other.mPaymentSessionBankAccount == null ? null : new PaymentSessionBankAccount(other.mPaymentSessionBankAccount);
		}

		/// <summary>The company's advance-payment sessions that meet the query (newest first).</summary>
		public static AdvancePaymentSessionCallback GetAdvancePaymentSessions(PaymentSessionQuery query)
		{
			return new AdvancePaymentSessionCallback(ObjectStore.GetAll<AdvancePaymentSession>(query.Matches).OrderByDescending(s => s.mCreationDate));
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public ObjectID GetOidCompany()
		{
			return new ObjectID(mOidCompany);
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public void Reload()
		{
			AdvancePaymentSession stored = ObjectStore.Get<AdvancePaymentSession>(mOid);
			if (stored != null)
				foreach (System.Reflection.FieldInfo field in typeof(AdvancePaymentSession).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
					field.SetValue(this, field.GetValue(stored));
		}

		/// <summary>
		/// Stores the session with its payments under the company; each new payment gets its key, and a new payment
		/// that took the next cash-book number of its document type moves that numbering on. A new payment is stored
		/// only as the checks of its page allow (a document date, an amount above zero, the payee's name: Payment/10004,
		/// 10005, 10007); one not filled in yet (a row just added to the list) stays new in the session, out of the store.
		/// </summary>
		public void Commit(CompanyShort company)
		{
			if (company != null && mOidCompany.Length == 0)
				mOidCompany = company.ObjectID;
			List<AdvancePayment> payments = mAdvancePayments;
			mAdvancePayments = payments.Where(p => !p.IsNew() || (p.GetDocumentDate() != DateTime.MinValue && p.GetAmount().ToDecimal() > 0m && p.GetPersonalAccountName().Length != 0)).ToList();
			var mappings = new List<StoreRecord>();
			foreach (AdvancePayment payment in mAdvancePayments.Where(p => p.IsNew()))
			{
				payment.SetStored((mNextPaymentOid++).ToString());
				SequenceNoMapping mapping = NumberingOf(payment);
				if (mapping != null && (string)payment.GetSequenceNumber() == mapping.GetNextNumber(new VDate(payment.GetDocumentDate())))
				{
					mapping.TakeNumber();
					mappings.Add(mapping);
				}
			}
			mappings.Insert(0, this);
			try
			{
				ObjectStore.Commit(mappings.ToArray());
			}
			finally
			{
				mAdvancePayments = payments;
			}
		}

		/// <summary>The cash-book numbering of the payment's document type in the financial year of its date, or null.</summary>
		private SequenceNoMapping NumberingOf(AdvancePayment payment)
		{
			DocumentType type = ObjectStore.Get<DocumentType>(payment.GetOidDocumentType()) ?? new DocumentType();
			FinancialYear year = FinancialYear.GetFinancialYears(new ObjectID(mOidCompany)).FirstOrDefault(y => y.Contains(new VDate(payment.GetDocumentDate())));
			return year == null ? null : SequenceNoMapping.Find(year.GetObjectID(), type, DocumentCategoryEnum.DC_CASHBOOK);
		}

		public VString GetName()
		{
			return new VString(mName);
		}

		public void SetName(VString name)
		{
			mName = (object)name == null ? "" : name.ToString();
		}

		public VString GetNote()
		{
			return new VString(mNote);
		}

		public void SetNote(VString note)
		{
			mNote = (object)note == null ? "" : note.ToString();
		}

		public VString GetCreator()
		{
			return new VString(mCreator);
		}

		public DateTime GetCreationDate()
		{
			return mCreationDate;
		}

		public bool GetGenerateSEPA()
		{
			return mGenerateSEPA;
		}

		public void SetGenerateSEPA(bool generate)
		{
			mGenerateSEPA = generate;
		}

		public PaymentSessionBankAccount GetPaymentSessionBankAccount()
		{
			return mPaymentSessionBankAccount == null ? new PaymentSessionBankAccount() : new PaymentSessionBankAccount(mPaymentSessionBankAccount);
		}

		public void SetPaymentSessionBankAccount(PaymentSessionBankAccount account)
		{
			mPaymentSessionBankAccount = account == null ? null : new PaymentSessionBankAccount(account);
		}

		/// <summary>The session's payments: its own list, which the view's payment list edits in place.</summary>
		public List<AdvancePayment> GetAdvancePayments()
		{
			return mAdvancePayments;
		}

		public void SetAdvancePayments(List<AdvancePayment> payments)
		{
			mAdvancePayments = payments ?? new List<AdvancePayment>();
		}

		internal List<AdvancePayment> Payments
		{
			get { return mAdvancePayments; }
		}

		internal void Store()
		{
			ObjectStore.Commit(this);
		}

		public void Dispose()
		{
		}
	}
}
