using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// The page of the NL allocation: the open items of the posting's open-item accounts with a tick each, and
	/// the sums of the ticked debit and credit items.
	/// </summary>
	public class TVNLAccountOpenItemAllocationListPanel : UserControl
	{
		public const int COL_ALLOCATE = 0;
		public const int COL_ACCOUNT = 1;
		public const int COL_DATE = 2;
		public const int COL_SEQUENCENUMBER = 3;
		public const int COL_DESCRIPTION = 4;
		public const int COL_DEBIT = 5;
		public const int COL_CREDIT = 6;

		public VStateGrid Grid;
		public TVLabel SumLabel;

		public TVNLAccountOpenItemAllocationListPanel()
		{
			Grid = new VStateGrid();
			SumLabel = new TVLabel();
			Grid.Dock = DockStyle.Fill;
			Grid.AllowUserToAddRows = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.Columns.Add(NewColumn("Allocate", 60));
			Grid.Columns.Add(NewColumn("Account", 80));
			Grid.Columns.Add(NewColumn("Date", 90));
			Grid.Columns.Add(NewColumn("Sequence No.", 90));
			Grid.Columns.Add(NewColumn("Description", 200));
			Grid.Columns.Add(NewColumn("Debit", 90));
			Grid.Columns.Add(NewColumn("Credit", 90));
			SumLabel.Dock = DockStyle.Bottom;
			SumLabel.Height = 20;
			Controls.Add(Grid);
			Controls.Add(SumLabel);
		}

		private static DataGridViewTextBoxColumn NewColumn(string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.Width = width;
			return column;
		}
	}
}
