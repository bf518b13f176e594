using System;

namespace VFrameworkDialogs
{
	/// <summary>Told when a bank code field has taken another bank.</summary>
	public delegate void OnBoChangeBankCode(object sender);
}
