using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A view's tool bar. The buttons named in LicensedButtons are shown only when their licence is installed.
	/// </summary>
	public class TVToolBar : ToolStrip
	{
		private List<string> mLicensedButtons;

		public TVToolBar()
		{
		}

		public List<string> LicensedButtons
		{
			get { return mLicensedButtons; }
			set
			{
				mLicensedButtons = value;
				if (value == null)
					return;
				foreach (ToolStripItem item in Items)
				{
					if (value.Contains(item.Name) && !LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed(item.Name))
						item.Visible = false;
				}
			}
		}
	}
}
