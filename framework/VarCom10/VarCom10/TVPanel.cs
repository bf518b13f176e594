using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A panel with a caption (shown when it has no children covering it) that a translator may translate. It shows
	/// its text, as the states that write values into it (creator, dates, ...) expect.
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

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
