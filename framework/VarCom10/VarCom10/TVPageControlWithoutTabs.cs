using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A page control that shows one page at a time without tabs; the states switch the pages
	/// (ActivePageIndex).
	/// </summary>
	public class TVPageControlWithoutTabs : TabControl
	{
		public TVPageControlWithoutTabs()
		{
			Appearance = TabAppearance.FlatButtons;
			ItemSize = new Size(0, 1);
			SizeMode = TabSizeMode.Fixed;
		}

		public bool Reordering { get; set; }

		public TabPage ActivePage
		{
			get { return SelectedTab; }
			set { SelectedTab = value; }
		}

		public int ActivePageIndex
		{
			get { return SelectedIndex; }
			set
			{
				if (value >= 0 && value < TabCount)
					SelectedIndex = value;
			}
		}

		/// <summary>The page area covers the tab strip.</summary>
		public override Rectangle DisplayRectangle
		{
			get { return new Rectangle(0, 0, Width, Height); }
		}

		/// <summary>The user does not switch pages with the keyboard; the states do.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Control && (e.KeyCode == Keys.Tab || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown))
				e.Handled = true;
			else
				base.OnKeyDown(e);
		}
	}
}
