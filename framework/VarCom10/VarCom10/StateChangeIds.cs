namespace VarCom10
{
	/// <summary>
	/// The changes a child state reports to its parent through NotifyState (besides the StateEvents).
	/// </summary>
	public static class StateChangeIds
	{
		/// <summary>An amount changed, so the balance is reckoned again.</summary>
		public const int BALANCE_CHANGED = 0;

		/// <summary>A rate changed, so the currency gain or loss is reckoned again.</summary>
		public const int AC_GAINLOSS_CHANGED = 1;
	}
}
