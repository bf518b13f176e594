using System;
using System.Windows.Forms;

namespace VPersonalAccount
{
	/// <summary>
	/// Shows the code and short address of a personal account.
	/// </summary>
	public class TVPersonalAccountHeaderPanel : UserControl
	{
	}
}
