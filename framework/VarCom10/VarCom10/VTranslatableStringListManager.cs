namespace VarCom10
{
	/// <summary>
	/// Holds the message lists the views share.
	/// </summary>
	public class VTranslatableStringListManager
	{
		private static VTranslatableStringListManager mManager;
		private TTntStringList mTransactionStringList;

		public static VTranslatableStringListManager GetManager()
		{
			if (mManager == null)
				mManager = new VTranslatableStringListManager();
			return mManager;
		}

		/// <summary>The messages of the transaction views: [0] open batches reminder, [1] closed period warning.</summary>
		public TTntStringList GetTransactionStringList()
		{
			if (mTransactionStringList == null)
			{
				mTransactionStringList = new TTntStringList();
				mTransactionStringList.Add("You have open batches. Do you want to continue one of them?");
				mTransactionStringList.Add("The transaction date lies in a closed financial period.");
			}
			return mTransactionStringList;
		}
	}
}
