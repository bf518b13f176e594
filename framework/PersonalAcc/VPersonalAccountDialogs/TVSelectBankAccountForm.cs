using System;
using System.Windows.Forms;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Lets the user pick a bank account of a personal account.
	/// </summary>
	public class TVSelectBankAccountForm : VarCom10.TVForm
	{
	}
}
