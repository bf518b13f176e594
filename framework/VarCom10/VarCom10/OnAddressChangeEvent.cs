using System;

namespace VarCom10
{
	/// <summary>
	/// An address panel's content was changed by the user.
	/// </summary>
	public delegate void OnAddressChangeEvent(object sender);
}
