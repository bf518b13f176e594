using System.ComponentModel;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// Names the help page of a form (HelpFile, HelpPage).
	/// </summary>
	public class TVHelpInfo : UserControl
	{
		public TVHelpInfo()
		{
			Visible = false;
		}

		public TVHelpInfo(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public string HelpFile { get; set; }

		public string HelpPage { get; set; }
	}
}
