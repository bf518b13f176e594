using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// A page of the NL allocation that shows the adjustment posting of an allocation that doesn't balance; the allocation itself runs on the list page
	/// (TVNLAccountOpenItemAllocationListPanel), so this page only holds its title.
	/// </summary>
	public class TVNLAccountAllocationAdjustmentDetailPanel : UserControl
	{
		public TVLabel TitleLabel;

		public TVNLAccountAllocationAdjustmentDetailPanel()
		{
			TitleLabel = new TVLabel();
			TitleLabel.Dock = DockStyle.Top;
			Controls.Add(TitleLabel);
		}
	}
}
