using System;
using System.Windows.Forms;

namespace VPersonalAccComponents
{
	/// <summary>
	/// Shows the bank account of an open item with its bank.
	/// </summary>
	public class TVBankAccountBalancePanel : UserControl
	{
	}
}
