namespace VarCom10
{
	/// <summary>
	/// The names of the links between the states of a view (VState.AddState): the state a navigation action
	/// moves to.
	/// </summary>
	public static class StateNavigation
	{
		/// <summary>The detail of the selected item (Detail action, Enter, double click).</summary>
		public const int NEXT_STATE = 1;
		/// <summary>Back to the list (Back action).</summary>
		public const int PREVIOUS_STATE = 2;
		public const int PROTOCOL_STATE = 3;
		public const int SEARCH_STATE = 4;
		public const int HISTORY_STATE = 5;
		public const int EFFECTIVE_STATE = 6;
		public const int BATCHLIST_STATE = 7;
		public const int REMAINDER_OPENITEM_STATE = 8;
	}
}
