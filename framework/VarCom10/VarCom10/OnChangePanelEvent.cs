using System;

namespace VarCom10
{
	/// <summary>
	/// A filter panel's content was changed by the user.
	/// </summary>
	public delegate void OnChangePanelEvent(object sender);
}
