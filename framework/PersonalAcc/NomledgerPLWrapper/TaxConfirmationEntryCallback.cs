using System.Collections.Generic;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// The result set of <see cref="TaxConfirmationEntry.GetTaxConfirmationEntries"/> that the list state reads.
	/// </summary>
	public class TaxConfirmationEntryCallback : VarCom10.VCallback<TaxConfirmationEntry>
	{
		public TaxConfirmationEntryCallback(IEnumerable<TaxConfirmationEntry> entries)
		{
			AddRange(entries);
			Finish();
		}
	}
}
