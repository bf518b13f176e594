/*
 * Lays out a read-only, full-row-select grid with seven columns for posting batches. It also keeps
 * an NLBatchListState handed in from outside. The panel only stores and returns that state through
 * SetState and GetState; nothing here reads it or fills the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace Nomledger
{
	/// <summary>
	/// The page of the posting batches: number, creation date, user, whether the batch is closed, and the count
	/// and debit and credit sums of its postings.
	/// </summary>
	public class TVBatchListPanel : UserControl
	{
		/// <summary>
		/// The COL_ indexes follow the order in which the constructor adds the columns, so adding
		/// or reordering a column means renumbering these.
		/// </summary>
		public const int COL_NUMBER = 0;
		public const int COL_DATE = 1;
		public const int COL_USER = 2;
		public const int COL_CLOSED = 3;
		public const int COL_COUNT = 4;
		public const int COL_DEBIT = 5;
		public const int COL_CREDIT = 6;

		public VStateGrid Grid;
		private NLBatchListState mState;

		public TVBatchListPanel()
		{
			Grid = new VStateGrid();
			Grid.Dock = DockStyle.Fill;
			Grid.ReadOnly = true;
			// With the grid read-only and the new-row line switched off, every row shown comes
			// from code.
			Grid.AllowUserToAddRows = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.Columns.Add(NewColumn("Batch", 60));
			Grid.Columns.Add(NewColumn("Created", 90));
			Grid.Columns.Add(NewColumn("User", 100));
			Grid.Columns.Add(NewColumn("Closed", 60));
			Grid.Columns.Add(NewColumn("Postings", 70));
			Grid.Columns.Add(NewColumn("Debit", 100));
			Grid.Columns.Add(NewColumn("Credit", 100));
			Controls.Add(Grid);
		}

		/// <summary>
		/// Each column is also marked read-only, so cells stay uneditable even if the grid's
		/// ReadOnly is later turned off.
		/// </summary>
		private static DataGridViewTextBoxColumn NewColumn(string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.Width = width;
			column.ReadOnly = true;
			return column;
		}

		public void SetState(NLBatchListState state)
		{
			mState = state;
		}

		public NLBatchListState GetState()
		{
			return mState;
		}
	}
}
