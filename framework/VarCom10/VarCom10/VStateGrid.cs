using System;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// The grid of a state's page: it asks its state which cells may be edited and how they are shown, and
	/// reports to it the row the user selects, check box clicks, finished edits and a double click (the
	/// detail of the selected row).
	/// </summary>
	public class VStateGrid : VGrid
	{
		private VState mState;
		private int mLastRow = -1;
		private bool mReverting;

		public VStateGrid()
		{
		}

		public void SetState(VBaseListState state)
		{
			mState = state as VState;
			mLastRow = -1;
		}

		public VState GetState()
		{
			return mState;
		}

		private bool IsStateUpdating()
		{
			return mState == null || mState.GetController() == null || mState.GetController().IsInUpdate();
		}

		public override bool CanEditCell(int col, int row)
		{
			if (!base.CanEditCell(col, row))
				return false;
			// the blank row an empty list shows has no object to take the input
			VBaseListStateImpl list = mState as VBaseListStateImpl;
			if (list != null && !AllowUserToAddRows && !list.IsValid(row))
				return false;
			return mState == null || mState.GridIsCellEditable(col, row);
		}

		/// <summary>True while the state's format callback runs (it may read the cell's text, which asks for the
		/// formatter again: that inner call gets the plain formatter).</summary>
		private bool mInFormat;

		public override VCellFormatter GetCellFormatter(int col, int row)
		{
			if (mState != null && !mInFormat)
			{
				mInFormat = true;
				try
				{
					return StateFormatter(col, row) ?? base.GetCellFormatter(col, row);
				}
				finally
				{
					mInFormat = false;
				}
			}
			return base.GetCellFormatter(col, row);
		}

		private VCellFormatter StateFormatter(int col, int row)
		{
			VCellFormatter formatter = mState.GridGetCellFormatter(col, row);
			if (formatter != null)
				return formatter;
			VFormatType format = VFormatType.NONE;
			int decimals = 2;
			mState.GridGetFormat(col, row, ref format, ref decimals);
			return format != VFormatType.NONE ? FormatterOf(format, decimals, ShowZero) : null;
		}

		protected override void CheckBoxClicked(int col, int row, bool state)
		{
			base.CheckBoxClicked(col, row, state);
			if (mState != null && !IsStateUpdating())
			{
				mState.GridCheckBoxClick(col, row, state);
				mState.EnableSave();
			}
		}

		protected override void CellEdited(int col, int row)
		{
			base.CellEdited(col, row);
			if (mState == null || IsStateUpdating())
				return;
			string text = GetCellValueAsString(col, row);
			bool ok = true;
			mState.GridEditorExit(col, row, ref text, ref ok);
			if (HasDetail(col, row))
			{
				string detailText = GetCellValueAsString(col, row);
				mState.GridDetailInvoked(col, row, ref detailText, false);
				SetCellValue(col, row, detailText);
			}
			mState.GridDataChanged(col, row);
			mState.EnableSave();
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (CurrentCell == null || mReverting)
				return;
			int row = CurrentCell.RowIndex;
			if (row == mLastRow)
				return;
			int oldRow = mLastRow;
			mLastRow = row;
			if (mState == null || IsStateUpdating())
				return;
			if (!AllowCellChange(oldRow, -1, row, CurrentCell.ColumnIndex) || !mState.GridSetSelected(row))
			{
				mLastRow = oldRow;
				if (IsRowIndexValid(oldRow) && IsHandleCreated)
					BeginInvoke(new Action<int>(RevertTo), oldRow);
			}
		}

		/// <summary>Rows removed at or above the current cell move it up without a CurrentCellChanged (Mono
		/// reports the row below by its index before the removal): the row last seen follows the current cell,
		/// so a click on the row now at that index is reported to the state.</summary>
		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
			base.OnRowsRemoved(e);
			if (CurrentCell != null)
				mLastRow = CurrentCell.RowIndex;
		}

		private void RevertTo(int row)
		{
			mReverting = true;
			try
			{
				SelectRow(row);
			}
			finally
			{
				mReverting = false;
			}
		}

		/// <summary>Whether a cell has a lookup (its format is GLACCOUNT or its formatter has a detail button).</summary>
		private bool HasDetail(int col, int row)
		{
			if (mState == null)
				return false;
			VCellFormatter formatter = mState.GridGetCellFormatter(col, row);
			if (formatter != null)
				return formatter.HasDetailButton();
			VFormatType format = VFormatType.NONE;
			int decimals = 2;
			mState.GridGetFormat(col, row, ref format, ref decimals);
			return format == VFormatType.GLACCOUNT;
		}

		/// <summary>Runs the lookup of a cell (F4 or a double click); the state writes the chosen text.</summary>
		private bool InvokeDetail(int col, int row)
		{
			if (col < 0 || !IsRowIndexValid(row) || !HasDetail(col, row) || !CanEditCell(col, row))
				return false;
			HideInplaceEdit();
			string text = GetCellValueAsString(col, row);
			mState.GridDetailInvoked(col, row, ref text, true);
			SetCellValue(col, row, text);
			mState.GridDataChanged(col, row);
			mState.EnableSave();
			return true;
		}

		private int mSortColumn = -1;
		private bool mSortAscending;

		/// <summary>A click on a column header sorts the list by it (again: the other way round).</summary>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			VBaseListStateImpl list = mState as VBaseListStateImpl;
			if (list == null || e.Button != MouseButtons.Left || IsStateUpdating() || !(Sortable || list.GridCanSortColumn(e.ColumnIndex)))
				return;
			mSortAscending = e.ColumnIndex != mSortColumn || !mSortAscending;
			mSortColumn = e.ColumnIndex;
			list.SortByColumn(e.ColumnIndex, mSortAscending);
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex < 0 || mState == null)
				return;
			if (InvokeDetail(e.ColumnIndex, e.RowIndex) || IsCurrentCellInEditMode)
				return;
			if (CanEditCell(e.ColumnIndex, e.RowIndex))
				return;
			if (mState.IsStateEnabled(StateNavigation.NEXT_STATE))
				mState.GetController().NextPage();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 && CurrentCell != null && InvokeDetail(CurrentCell.ColumnIndex, CurrentCell.RowIndex))
			{
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Enter && !IsCurrentCellInEditMode && mState != null && ReadOnly
				&& mState.IsStateEnabled(StateNavigation.NEXT_STATE))
			{
				e.Handled = true;
				mState.GetController().NextPage();
				return;
			}
			base.OnKeyDown(e);
		}
	}
}
