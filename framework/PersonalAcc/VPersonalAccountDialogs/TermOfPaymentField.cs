using System;
using System.Windows.Forms;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// An edit field for a term of payment code with a search button.
	/// </summary>
	public class TermOfPaymentField : UserControl
	{
	}
}
