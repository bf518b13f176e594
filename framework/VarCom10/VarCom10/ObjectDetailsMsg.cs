namespace VarCom10
{
	/// <summary>
	/// The message numbers an object details control passes on (TVObjectDetails.SendMsg).
	/// </summary>
	public static class ObjectDetailsMsg
	{
		/// <summary>The first number free for the views' own messages.</summary>
		public const int ODMSG_USER = 1024;
	}
}
