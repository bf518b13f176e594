using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The tax codes (with the account their tax goes to) a posting may use, keyed by the tax code's code;
	/// the split grid offers them.
	/// </summary>
	public class ValidTaxCodeWithAccountStringList : TTntStringList
	{
		private bool mInputTax;

		public ValidTaxCodeWithAccountStringList(IEnumerable<TaxCodeWithAccount> taxCodes)
		{
			foreach (TaxCodeWithAccount taxCode in taxCodes)
				AddObject((string)taxCode.GetTaxCode().GetCode(), taxCode);
		}

		/// <summary>The codes of the ledger (all ledgers for an empty oid) on that side valid on the date, each with its tax account.</summary>
		protected static IEnumerable<TaxCodeWithAccount> FromStore(ObjectID oidLedger, bool inputTax, VDate date)
		{
			return TaxCode.GetTaxCodes(oidLedger, inputTax, date).Select(t => new TaxCodeWithAccount(t));
		}

		public bool IsInputTax()
		{
			return mInputTax;
		}

		public void SetInputTax(bool inputTax)
		{
			mInputTax = inputTax;
		}

		public TaxCodeWithAccount GetObject(int index)
		{
			return (TaxCodeWithAccount)Objects[index];
		}

		/// <summary>The entry of that key, or null.</summary>
		public TaxCodeWithAccount GetObject(string key)
		{
			int index = IndexOf(key);
			return index < 0 ? null : GetObject(index);
		}

		public void GetTaxCode(ref TaxCode taxCode, int index)
		{
			taxCode = GetObject(index).GetTaxCode();
		}

		public void GetTaxAccount(ref NominalLedgerItemMedium account, int index)
		{
			NominalLedgerItemShort taxAccount = GetObject(index).GetAccount();
			account = taxAccount == null ? null : new NominalLedgerItemMedium(taxAccount);
		}

		/// <summary>The index of the entry of that tax code, or -1.</summary>
		public int IndexOfTaxCode(ObjectID oidTaxCode)
		{
			for (int i = 0; i < Count; i++)
				if (GetObject(i).GetTaxCode().GetObjectID() == oidTaxCode)
					return i;
			return -1;
		}

		/// <summary>The keys in order.</summary>
		public List<string> ToList()
		{
			return new List<string>(Strings);
		}
	}
}
