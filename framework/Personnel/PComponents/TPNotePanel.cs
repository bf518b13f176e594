/*
 * A grid of notes with date and note columns, and a popup menu offering new and delete. Each menu
 * item is bound to its action through the action list. The actions forward to the NoteListState
 * set through SetState and do nothing until one is set. The grid fills the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace PComponents
{
	/// <summary>The grid of a payroll record's notes (day, text) with New and Delete in its popup menu.</summary>
	public class TPNotePanel : UserControl
	{
		public VStateGrid Grid;
		public TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction NewAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public ContextMenuStrip PopupMenu1;
		/// <summary>
		/// Protected, so derived panels can reach the state.
		/// </summary>
		protected NoteListState mState;

		public TPNotePanel()
		{
			Grid = new VStateGrid();
			ActionList1 = new TTntActionList();
			NewAction = new Burkovsky.Controls.TTntAction();
			DeleteAction = new Burkovsky.Controls.TTntAction();
			PopupMenu1 = new ContextMenuStrip();
			NewAction.Text = "Neu";
			DeleteAction.Text = "Löschen";
			// Both handlers read mState when they run, so a state set after construction is the
			// one used.
			NewAction.Execute += (s, e) => { if (mState != null) mState.Create(); };
			DeleteAction.Execute += (s, e) => { if (mState != null) mState.Delete(); };
			ToolStripMenuItem newItem = new ToolStripMenuItem("Neu");
			ToolStripMenuItem deleteItem = new ToolStripMenuItem("Löschen");
			ActionList1.SetAction(newItem, NewAction);
			ActionList1.SetAction(deleteItem, DeleteAction);
			PopupMenu1.Items.AddRange(new ToolStripItem[] { newItem, deleteItem });
			Grid.Columns.Add(new VDataGridEditColumn { HeaderText = "Datum", Width = 90 });
			Grid.Columns.Add(new VDataGridEditColumn { HeaderText = "Notiz", Width = 500 });
			Grid.AllowUserToAddRows = false;
			Grid.RowHeadersVisible = false;
			Grid.ContextMenuStrip = PopupMenu1;
			Grid.Dock = DockStyle.Fill;
			Controls.Add(Grid);
			Size = new Size(600, 200);
		}

		public void SetState(NoteListState state)
		{
			mState = state;
		}

		/// <summary>Has no effect while no state has been assigned.</summary>
		public void SetGridEditable(bool editable)
		{
			if (mState != null)
				mState.SetGridEditable(editable);
		}
	}
}
