using System.Collections.Generic;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A view's tool bar. LicensedButtons names the buttons shown only with a licence.
	/// </summary>
	public class TVToolBar : ToolStrip
	{
		public TVToolBar()
		{
		}

		public List<string> LicensedButtons { get; set; }
	}
}
