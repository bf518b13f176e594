using System;

namespace VFrameworkDialogs
{
	/// <summary>Told before a lookup field opens its search dialog (the owner can still set the filter).</summary>
	public delegate void OnBeforeShowDialog(object sender);
}
