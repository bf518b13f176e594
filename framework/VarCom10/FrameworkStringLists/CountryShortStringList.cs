using System;
using BaseWrapper;
using VarCom10;

namespace FrameworkStringLists
{
	/// <summary>
	/// The countries of the master data, as "code name", ordered by code.
	/// </summary>
	public class CountryShortStringList : VNewObjectStringList<CountryShort>
	{
		public CountryShortStringList()
			: base(c => c.ObjectID)
		{
			foreach (CountryShort country in CountryShort.GetCountryShorts())
				AddItem(country.CodeAndLocalizedDescription, country);
		}

		/// <summary>The index of the country's entry; a country not in the list is added at the end first.</summary>
		public int GetIndexWithAddItem(CountryShort country)
		{
			int index = GetIndex(country);
			if (index < 0 && country != null)
				index = AddItem(country.CodeAndLocalizedDescription, country);
			return index;
		}
	}
}
