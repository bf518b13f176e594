namespace Nomledger
{
	/// <summary>
	/// A state of a transaction view: saves its transaction finished or unfinished, and cancels (a detail
	/// drops its edits, a list reverses the selected transaction).
	/// </summary>
	public interface TransactionInterface
	{
		/// <summary>Whether the next save stores the transaction unfinished (parked, not posted).</summary>
		void SetUnfinished(bool unfinished);

		void Cancel();

		bool IsCancellable();
	}
}
