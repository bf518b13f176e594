using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// A page of the NL allocation that shows one open item (debit or credit side); the allocation itself runs on the list page
	/// (TVNLAccountOpenItemAllocationListPanel), so this page only holds its title.
	/// </summary>
	public class TVNLAccountOpenItemDetailPanel : UserControl
	{
		public TVLabel TitleLabel;

		public TVNLAccountOpenItemDetailPanel()
		{
			TitleLabel = new TVLabel();
			TitleLabel.Dock = DockStyle.Top;
			Controls.Add(TitleLabel);
		}
	}
}
