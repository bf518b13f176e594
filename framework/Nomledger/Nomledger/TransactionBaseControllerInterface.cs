namespace Nomledger
{
	/// <summary>
	/// A transaction controller with an input loop: the field the cursor goes back to after a transaction has
	/// been saved (kept per user).
	/// </summary>
	public interface TransactionBaseControllerInterface
	{
		/// <summary>The field the input loop starts at.</summary>
		public enum Loop
		{
			DOCUMENT_TYPE,
			TRANSACTION_DATE,
			DOCUMENT_DATE,
			REFERENCE_NUMBER,
			PACCOUNT,
			TRANSACTION_TYPE
		}

		void LoopDocumentType();

		void LoopTransactionDate();

		void LoopDocumentDate();

		void LoopReferenceNumber();
	}
}
