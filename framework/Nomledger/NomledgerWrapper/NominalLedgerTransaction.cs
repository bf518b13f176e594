using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A posting of the nominal ledger (its header and lines are added by the posting view's part).
	/// </summary>
	public class NominalLedgerTransaction : StoreRecord, IDisposable
	{
		public void Dispose()
		{
		}
	}
}
