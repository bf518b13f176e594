/*
 * A grid context menu that, with EnableShowHideColumns set and a DataGridView as its source, lists
 * one checked item per titled column each time it opens. Clicking an item toggles that column's
 * visibility. Items tagged with a column are rebuilt on every opening, so the list follows the
 * grid, while other items stay.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// The context menu of a DBGrid; with EnableShowHideColumns it offers to show or hide the grid's columns.
	/// </summary>
	public class DBGridDefaultMenuStrip : ContextMenuStrip
	{
		public DBGridDefaultMenuStrip()
		{
		}

		public DBGridDefaultMenuStrip(IContainer container) : base(container)
		{
		}

		public bool EnableSaveSettings { get; set; }

		public bool EnableShowHideColumns { get; set; }

		protected override void OnOpening(CancelEventArgs e)
		{
			base.OnOpening(e);
			DataGridView grid = SourceControl as DataGridView;
			if (!EnableShowHideColumns || grid == null)
				return;
			// Runs backwards so that RemoveAt does not shift items not yet checked.
			for (int index = Items.Count - 1; index >= 0; index--)
			{
				if (Items[index].Tag is DataGridViewColumn)
					Items.RemoveAt(index);
			}
			foreach (DataGridViewColumn column in grid.Columns)
			{
				// A column without header text gets no item and cannot be hidden or shown from
				// this menu.
				if (string.IsNullOrEmpty(column.HeaderText))
					continue;
				ToolStripMenuItem item = new ToolStripMenuItem(column.HeaderText);
				item.Tag = column;
				item.Checked = column.Visible;
				item.Click += delegate { column.Visible = !column.Visible; };
				Items.Add(item);
			}
		}
	}
}
