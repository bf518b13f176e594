using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The base of the views' frames (list and detail pages).
	/// </summary>
	public class ImageListUserControl : UserControl
	{
		public ImageListUserControl()
		{
		}
	}
}
