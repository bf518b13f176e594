namespace VarCom10
{
	/// <summary>
	/// Events a controller or another state sends to a state through VState.NotifyState.
	/// </summary>
	public static class StateEvents
	{
		/// <summary>The company selection changed; the state checks whether its data still fits.</summary>
		public const int CHECKCOMPANY_EVENT = 1;
		/// <summary>The "+" key of the number pad was pressed.</summary>
		public const int VK_ADD_KEY_PRESSED_EVENT = 2;
	}
}
