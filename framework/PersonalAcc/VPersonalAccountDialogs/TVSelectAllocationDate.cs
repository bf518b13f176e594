using System;
using System.Windows.Forms;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Asks the date of an allocation.
	/// </summary>
	public class TVSelectAllocationDate : VarCom10.TVForm
	{
	}
}
