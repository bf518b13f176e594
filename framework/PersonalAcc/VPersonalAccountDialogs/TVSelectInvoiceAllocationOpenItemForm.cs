using System;
using System.Windows.Forms;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Lets the user pick open items of a personal account to add to an allocation.
	/// </summary>
	public class TVSelectInvoiceAllocationOpenItemForm : VarCom10.TVForm
	{
	}
}
