using NomledgerWrapper;

namespace VNLAccountOpenItem
{
	/// <summary>A state the NL allocation can be opened from: it names the posting whose open items are allocated.</summary>
	public interface NLAllocationSource
	{
		/// <summary>The selected or shown posting, or null.</summary>
		NominalLedgerTransaction GetAllocationTransaction();

		/// <summary>The NL allocation helper of the view.</summary>
		void SetNLAllocationFormHelper(NLAllocationFormHelper helper);
	}
}
