using System.Collections.Generic;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A tab control whose pages can be hidden and shown again (in their original order).
	/// </summary>
	public class TVPageControl : TabControl
	{
		private List<TabPage> mOriginalPages;

		public TVPageControl()
		{
		}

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

		/// <summary>Remembers the designed order of the pages (HidePage/ShowPage keep it).</summary>
		public void InitializeOriginalState()
		{
			mOriginalPages = new List<TabPage>();
			foreach (TabPage page in TabPages)
				mOriginalPages.Add(page);
		}

		/// <summary>Takes a page out; a selected one first gives the selection to its neighbour (Mono fails otherwise).</summary>
		public void HidePage(TabPage page)
		{
			if (mOriginalPages == null)
				InitializeOriginalState();
			if (!TabPages.Contains(page))
				return;
			if (SelectedTab == page && TabCount > 1)
				SelectedIndex = SelectedIndex > 0 ? SelectedIndex - 1 : 1;
			TabPages.Remove(page);
		}

		public void ShowPage(TabPage page)
		{
			if (mOriginalPages == null)
				InitializeOriginalState();
			if (TabPages.Contains(page))
				return;
			int original = mOriginalPages.IndexOf(page);
			int index = 0;
			while (index < TabPages.Count && mOriginalPages.IndexOf(TabPages[index]) < original)
				index++;
			TabPages.Insert(index, page);
		}
	}
}
