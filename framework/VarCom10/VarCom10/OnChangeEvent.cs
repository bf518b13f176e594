using System;

namespace VarCom10
{
	/// <summary>
	/// A panel's content was changed by the user.
	/// </summary>
	public delegate void OnChangeEvent(object sender);
}
