using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// An open item of a nominal account with open-item management: a line of a finished posting on that
	/// account that no allocation holds yet (the posting's oid and the line's place identify it).
	/// </summary>
	public class NLAccountOpenItem
	{
		private readonly string mOidTransaction;
		private readonly int mLine;
		private readonly NominalLedgerEntry mEntry;
		private readonly NominalTransactionBase mHeader;

		public NLAccountOpenItem(NominalLedgerTransaction transaction, int line)
		{
			mOidTransaction = transaction.GetStoreOid();
			mLine = line;
			mEntry = new NominalLedgerEntry(transaction.GetEntries()[line]);
			mHeader = transaction.GetNominalTransactionBase();
		}

		/// <summary>True when the account of that oid keeps open items.</summary>
		public static bool IsOpenItemAccount(ObjectID oidAccount)
		{
			NominalLedgerItemShort account = oidAccount == null || oidAccount.IsEmpty() ? null : ObjectStore.Get<NominalLedgerItemShort>(oidAccount);
			return account != null && account.IsOpenItemManagement();
		}

		/// <summary>The open items of the company's finished postings on the accounts, by date.</summary>
		public static List<NLAccountOpenItem> GetOpenItems(ObjectID oidCompany, IEnumerable<ObjectID> oidAccounts)
		{
			HashSet<string> accounts = new HashSet<string>(oidAccounts.Select(a => (string)a));
			HashSet<string> allocated = NLAccountAllocation.GetAllocatedKeys(oidCompany);
			List<NLAccountOpenItem> items = new List<NLAccountOpenItem>();
			foreach (NominalLedgerTransaction transaction in NominalLedgerTransaction.GetTransactions(oidCompany).Where(t => !t.GetIsUnfinished()))
			{
				for (int line = 0; line < transaction.GetEntries().Count; line++)
				{
					if (accounts.Contains(transaction.GetEntries()[line].GetOidAccount()) && !allocated.Contains(Key(transaction.GetStoreOid(), line)))
						items.Add(new NLAccountOpenItem(transaction, line));
				}
			}
			return items;
		}

		internal static string Key(string oidTransaction, int line)
		{
			return oidTransaction + "#" + line;
		}

		public string GetKey()
		{
			return Key(mOidTransaction, mLine);
		}

		public string GetOidTransaction()
		{
			return mOidTransaction;
		}

		public ObjectID GetOidAccount()
		{
			return mEntry.GetOidAccount();
		}

		public VString GetAccountCode()
		{
			return mEntry.GetAccountCode();
		}

		public VDate GetTransactionDate()
		{
			return mHeader.GetTransactionDate();
		}

		public VString GetSequenceNumber()
		{
			return mHeader.GetSequenceNumber();
		}

		public VString GetDescription()
		{
			return mEntry.GetDescription();
		}

		public VFixed GetDebit()
		{
			return mEntry.GetDebit();
		}

		public VFixed GetCredit()
		{
			return mEntry.GetCredit();
		}
	}
}
