using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A panel with a caption (shown when it has no children covering it) that a translator may translate.
	/// </summary>
	public class TVPanel : Panel
	{
		public TVPanel()
		{
		}

		public string Caption { get; set; }

		public bool ShouldTranslate { get; set; }

		public bool ShowBorderFrame
		{
			get { return BorderStyle != BorderStyle.None; }
			set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}
	}
}
