using System;
using FrameworkWrapper;
using VarCom10;

namespace FrameworkStringLists
{
	/// <summary>
	/// The currencies of the master data, by code (optionally after an empty "none" entry).
	/// </summary>
	public class CurrencyStringList : VNewObjectStringList<VCurrency>
	{
		public CurrencyStringList()
			: this(false)
		{
		}

		/// <param name="withEmptyEntry">True to start the list with an empty entry (no currency).</param>
		public CurrencyStringList(bool withEmptyEntry)
			: base(c => c.ObjectID)
		{
			if (withEmptyEntry)
				AddItem("", null);
			foreach (VCurrency currency in VCurrency.GetCurrencies())
				AddItem(currency.Code, currency);
		}

		/// <summary>A copy of another list (same entries, same order).</summary>
		public CurrencyStringList(CurrencyStringList other)
			: base(c => c.ObjectID)
		{
			for (int i = 0; i < other.Count; i++)
				AddItem(other.Strings[i], other.Objects[i] as VCurrency);
		}
	}
}
