using System;
using System.Windows.Forms;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Asks the date and financial year at which a posted allocation is reversed.
	/// </summary>
	public class TVSelectCancelDate : VarCom10.TVForm
	{
	}
}
