using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// A page of the NL allocation that shows the allocation's ticked items; the allocation itself runs on the list page
	/// (TVNLAccountOpenItemAllocationListPanel), so this page only holds its title.
	/// </summary>
	public class TVNLAccountOpenItemAllocationDetailPanel : UserControl
	{
		public TVLabel TitleLabel;

		public TVNLAccountOpenItemAllocationDetailPanel()
		{
			TitleLabel = new TVLabel();
			TitleLabel.Dock = DockStyle.Top;
			Controls.Add(TitleLabel);
		}
	}
}
