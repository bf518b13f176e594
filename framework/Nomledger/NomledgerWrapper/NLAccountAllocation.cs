using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// An allocation of open items of nominal accounts: the debit and credit items it settles against each
	/// other (their sums are equal), when and by whom.
	/// </summary>
	public class NLAccountAllocation : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private VDate mDate = new VDate("");
		private string mUserId = "";
		private List<string> mItems = new List<string>();

		/// <summary>The keys of the company's allocated items.</summary>
		public static HashSet<string> GetAllocatedKeys(ObjectID oidCompany)
		{
			return new HashSet<string>(ObjectStore.GetAll<NLAccountAllocation>(a => a.mOidCompany == oidCompany).SelectMany(a => a.mItems));
		}

		/// <summary>
		/// Allocates the items against each other and stores the allocation; a VException when there are none or
		/// their debit and credit sums differ.
		/// </summary>
		public static NLAccountAllocation Allocate(ObjectID oidCompany, List<NLAccountOpenItem> items)
		{
			if (items.Count == 0)
				throw new VException("NLAccountAllocation", "No open items are ticked.", 1);
			decimal debit = items.Sum(i => (decimal)i.GetDebit());
			decimal credit = items.Sum(i => (decimal)i.GetCredit());
			if (debit != credit)
				throw new VException("NLAccountAllocation", "The ticked items don't balance: debit " + debit.ToString("N2") + ", credit " + credit.ToString("N2") + ".", 2);
			NLAccountAllocation allocation = new NLAccountAllocation();
			allocation.mOidCompany = new ObjectID(oidCompany);
			allocation.mDate = VDate.Today();
			allocation.mUserId = Priravio.Instance().GetUser().ObjectID;
			allocation.mItems = items.Select(i => i.GetKey()).ToList();
			ObjectStore.Commit(allocation);
			return allocation;
		}

		public List<string> GetItems()
		{
			return mItems;
		}

		public void Dispose()
		{
		}
	}
}
