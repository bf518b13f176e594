using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VFrameworkComponents
{
	/// <summary>
	/// The page of the change protocol: when, by whom and how (created, changed with the changed fields,
	/// deleted) the selected record was altered. ObjectClass names the business-object class it shows.
	/// </summary>
	public class TVProtocolPanel : UserControl
	{
		public const int COL_TIME = 0;
		public const int COL_USER = 1;
		public const int COL_ACTION = 2;
		public const int COL_CHANGES = 3;

		public VStateGrid Grid;
		private ProtocolEntryListState mState;

		public TVProtocolPanel()
		{
			Grid = new VStateGrid();
			Grid.Dock = DockStyle.Fill;
			Grid.ReadOnly = true;
			Grid.AllowUserToAddRows = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.Columns.Add(NewColumn("Time", 130));
			Grid.Columns.Add(NewColumn("User", 100));
			Grid.Columns.Add(NewColumn("Action", 80));
			DataGridViewTextBoxColumn changes = NewColumn("Changes", 300);
			changes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Grid.Columns.Add(changes);
			Controls.Add(Grid);
		}

		private static DataGridViewTextBoxColumn NewColumn(string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = header;
			column.Width = width;
			column.ReadOnly = true;
			return column;
		}

		/// <summary>The class name of the business objects whose protocol the panel shows (null: the selected object's class).</summary>
		public string ObjectClass { get; set; }

		public void SetState(ProtocolEntryListState state)
		{
			mState = state;
		}

		public ProtocolEntryListState GetState()
		{
			return mState;
		}
	}
}
