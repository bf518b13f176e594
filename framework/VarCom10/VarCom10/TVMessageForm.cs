using System;

namespace VarCom10
{
	/// <summary>
	/// Shows an error to the user.
	/// </summary>
	public static class TVMessageForm
	{
		public static void ShowException(Exception e)
		{
			TVMessageDialog.ShowException(e);
		}
	}
}
