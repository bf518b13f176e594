using System;
using NomledgerWrapper;
using VarCom10;

namespace VAssetAccountingStringLists
{
	/// <summary>
	/// The conversion tables of the master data, by code (optionally after an empty "no table" entry).
	/// </summary>
	public class ConversionTableStringList : VNewObjectStringList<ConversionTable>
	{
		/// <param name="withEmptyEntry">True to start the list with an empty entry (no table).</param>
		public ConversionTableStringList(bool withEmptyEntry)
			: base(t => t.GetStoreOid())
		{
			if (withEmptyEntry)
				AddItem("", null);
			foreach (ConversionTable table in ConversionTable.GetConversionTables())
				AddItem(table.Code, table);
		}
	}
}
