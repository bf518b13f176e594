/*
 * A list state that keeps its objects in mBos and its selection in mPos, an index into mBos with
 * -1 for none. Loading, grid row clicks, navigation, creating and deleting all end in SetSelected.
 * It hands the controller the selected object or an EmptyBoInterface and updates the actions.
 * Changes the state makes to the grid run inside Guard(mDocumentController), and
 * GridSelectionChanged ignores selection events while the controller reports IsInUpdate.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using VWE.Framework.Base.Controls;
using VWE.Framework.Base.Data;

namespace VarCom10
{
	/// <summary>
	/// A list page whose DBGrid is bound to the objects (GetBos; FillData binds the whole list to the grid).
	/// Like VListState it keeps the selected object (mPos), is the data source and navigator of its detail
	/// state and creates, saves and deletes the selected object.
	/// </summary>
	public class DBListState<T, D> : VBaseListStateImpl, DataSource<T, D>
	{
		protected SortableBindingList<T> mBos;
		protected int mPos = -1;
		protected DBGrid mGrid;
		protected bool mPreconditionsFailed;
		protected bool mLoaded;

		public DBListState()
		{
		}

		public DBListState(VDocumentController controller) : base(controller)
		{
		}

		public DBListState(DBGrid grid, VDocumentController controller) : base(controller)
		{
			SetGrid(grid);
		}

		/// <summary>The grid the list is shown in; its row selection selects the object.</summary>
		public void SetGrid(DBGrid grid)
		{
			// Unhooks the previous grid first so its selection no longer drives this state, and
			// setting the same grid twice does not subscribe twice.
			if (mGrid != null)
				mGrid.SelectionChanged -= GridSelectionChanged;
			mGrid = grid;
			if (mGrid != null)
				mGrid.SelectionChanged += GridSelectionChanged;
		}

		private void GridSelectionChanged(object sender, EventArgs e)
		{
			if (mGrid.CurrentRow == null || mDocumentController == null || mDocumentController.IsInUpdate())
				return;
			int row = mGrid.ViewToDataRowIndex(mGrid.CurrentRow.Index);
			// If GridSetSelected refuses, for example when the user keeps unsaved changes, the
			// grid is put back on the row of mPos.
			if (row != mPos && !GridSetSelected(row))
				SelectGridRow();
		}

		public virtual SortableBindingList<T> GetBos()
		{
			return new SortableBindingList<T>();
		}

		public virtual bool SelectedBoAfterLoad()
		{
			return true;
		}

		/// <summary>Loads the objects and binds them to the grid.</summary>
		public virtual void Load()
		{
			// The old index is clamped into the new list. oldPos 7 with 5 objects gives 4, oldPos
			// -1 gives 0, and an empty list or SelectedBoAfterLoad false gives -1.
			int oldPos = mPos;
			try
			{
				using (new VWaitCursor())
				{
					// A null from GetBos becomes an empty list, so mBos is set after every load.
					mBos = GetBos() ?? new SortableBindingList<T>();
					mLoaded = true;
					using (new Guard(mDocumentController))
					{
						FillData();
					}
					mPos = SelectedBoAfterLoad() && mBos.Count > 0 ? Math.Max(0, Math.Min(oldPos, mBos.Count - 1)) : -1;
					SelectGridRow();
					// no object selected after loading: the grid shows no current row either
					if (mPos < 0 && mGrid != null)
					{
						using (new Guard(mDocumentController))
						{
							// Done under the guard so clearing the current cell cannot select a
							// row through GridSelectionChanged.
							mGrid.CurrentCell = null;
						}
					}
				}
			}
			catch (VException e)
			{
				// After a failed load the list is empty and nothing is selected before the handler
				// runs.
				mBos = new SortableBindingList<T>();
				mPos = -1;
				LoadExceptionHandler(e);
			}
		}

		public virtual void ClearBos()
		{
			// With mLoaded false the next Initialize loads the list again.
			mLoaded = false;
			mBos = null;
			mPos = -1;
			if (mGrid != null)
			{
				using (new Guard(mDocumentController))
				{
					mGrid.DataSource = null;
				}
			}
		}

		public void SetLoaded(bool loaded)
		{
			mLoaded = loaded;
		}

		public override void Initialize()
		{
			try
			{
				// A VException raised in this block sets mPreconditionsFailed, which turns
				// IsCreateable off until an Initialize succeeds.
				CheckPreconditions();
				mPreconditionsFailed = false;
				// Loads only the first time or after ClearBos or SetLoaded(false); otherwise the
				// grid is just repainted.
				if (mBos == null || !mLoaded)
					Load();
				else if (mGrid != null)
					mGrid.Invalidate();
				if (!IsValid())
				{
					mPos = -1;
					mDocumentController.SetBoInterface(new EmptyBoInterface());
				}
				else if (ShouldSetBoInterface())
					mDocumentController.SetBoInterface(GetSelected());
			}
			catch (VException e)
			{
				mPreconditionsFailed = true;
				mDocumentController.ShowException(e);
			}
			// Runs after success and after failure alike.
			mDocumentController.UpdateActions();
		}

		public override void ReloadImpl()
		{
			Load();
			mDocumentController.SetBoInterface(IsValid() ? (object)GetSelected() : new EmptyBoInterface());
		}

		public override bool IsValid()
		{
			return IsValid(mPos);
		}

		public override bool IsValid(int pos)
		{
			// False while no list is loaded.
			return mBos != null && pos >= 0 && pos < mBos.Count;
		}

		public virtual T GetSelected()
		{
			return IsValid() ? mBos[mPos] : default(T);
		}

		public virtual D GetSelectedData()
		{
			return default(D);
		}

		public virtual void SetSelectedBo(T value)
		{
			if (IsValid())
				mBos[mPos] = value;
		}

		/// <summary>The user selected a grid row: asks about unsaved changes (not in a list on the current state's
		/// page: its rows belong to that state's record), then selects it.</summary>
		public override bool GridSetSelected(int row)
		{
			// Reselecting the current row succeeds without asking about changes.
			if (row == mPos)
				return true;
			// Unsaved changes are checked only when this state is the current one; a false answer
			// keeps the old row.
			if (IsCurrentState() && !CheckChanges())
				return false;
			if (!SetSelected(row))
				return false;
			// "No" to the question loaded the list again, which put the grid back on the old row
			if (mGrid != null && (mGrid.CurrentRow == null || mGrid.CurrentRow.Index != mPos))
				SelectGridRow();
			return true;
		}

		public virtual bool SetSelected(int row)
		{
			// An out-of-range row selects nothing (-1); this method always returns true.
			mPos = IsValid(row) ? row : -1;
			mDocumentController.SetBoInterface(IsValid() ? (object)GetSelected() : new EmptyBoInterface());
			mDocumentController.UpdateActions();
			return true;
		}

		protected void SelectGridRow()
		{
			// Does nothing when there is no selection or the grid has fewer rows than mPos.
			if (mGrid == null || !IsValid() || mPos >= mGrid.Rows.Count)
				return;
			using (new Guard(mDocumentController))
			{
				// Keeps the current column, or starts at 0, and moves right past hidden columns.
				// With column 2 current and 2 and 3 hidden, column 4 becomes current. With no
				// visible column from there on, the current cell stays.
				int col = mGrid.CurrentCell != null ? mGrid.CurrentCell.ColumnIndex : 0;
				for (; col < mGrid.ColumnCount && !mGrid.Columns[col].Visible; col++)
				{
				}
				if (col < mGrid.ColumnCount)
					mGrid.CurrentCell = mGrid[col, mPos];
			}
		}

		private void MoveTo(int pos)
		{
			// Out-of-range targets are ignored, so PreviousItem on row 0 (target -1) and NextItem
			// on the last row do nothing.
			if (!IsValid(pos) || pos == mPos || !CheckChanges())
				return;
			// mPos is set before SelectGridRow, which reads it; SetSelected then tells the
			// controller.
			mPos = pos;
			SelectGridRow();
			SetSelected(pos);
		}

		public override void FirstItem()
		{
			MoveTo(0);
		}

		public override void PreviousItem()
		{
			MoveTo(mPos - 1);
		}

		public override void NextItem()
		{
			MoveTo(mPos + 1);
		}

		public override void LastItem()
		{
			if (mBos != null)
				MoveTo(mBos.Count - 1);
		}

		public override bool IsFirstItem()
		{
			// With nothing selected both IsFirstItem and IsLastItem report true.
			return !IsValid() || mPos <= 0;
		}

		public override bool IsLastItem()
		{
			return !IsValid() || mPos >= mBos.Count - 1;
		}

		public override bool IsCreateable()
		{
			return !mPreconditionsFailed;
		}

		public override bool IsDeleteable()
		{
			return IsValid();
		}

		public override bool IsCompanySelectable()
		{
			return true;
		}

		public override void CompanySelectionChanged(int index)
		{
			// Index -1 is ignored; any other company empties the list and loads it anew.
			if (index != -1)
			{
				ClearBos();
				Initialize();
			}
		}

		public virtual T CreateImpl()
		{
			// Needs a public parameterless constructor on T; otherwise Activator throws, and that
			// is no VException.
			return (T)Activator.CreateInstance(typeof(T));
		}

		public override void Create()
		{
			// DoCreate does not check for changes itself; this wrapper does.
			if (!CheckChanges())
				return;
			DoCreate();
		}

		/// <summary>Adds a new object at the end of the list and selects it.</summary>
		public override void DoCreate()
		{
			try
			{
				T bo = CreateImpl();
				if (bo == null)
					return;
				// No list yet (never loaded or cleared): an empty one is created and bound before
				// the new object is added.
				if (mBos == null)
				{
					mBos = new SortableBindingList<T>();
					using (new Guard(mDocumentController))
					{
						FillData();
					}
				}
				using (new Guard(mDocumentController))
				{
					mBos.Add(bo);
				}
				// The new object is last; mPos is set before SelectGridRow, which reads it.
				mPos = mBos.Count - 1;
				SelectGridRow();
				SetSelected(mPos);
			}
			catch (VException e)
			{
				CreateExceptionHandler(e);
			}
		}

		public override void SaveImpl()
		{
			BoHelper.Commit(GetSelected());
		}

		protected override void AfterSave()
		{
			if (mGrid != null && IsValid())
				mGrid.InvalidateRow(mPos);
		}

		public override void NotSaved()
		{
			base.NotSaved();
			// A new object that was not saved is dropped from the list; otherwise the list is
			// reloaded to discard the edits.
			if (IsValid() && BoHelper.IsNew(GetSelected()))
				RemoveSelected();
			else if (mBos != null)
				Load();
		}

		public override void Delete()
		{
			if (!IsValid())
				return;
			// Only an explicit Yes continues when asking is on.
			if (IsAskDelete() && TVMessageDialog.MessageDlg(TVMessageDialog.DeleteText, MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			try
			{
				// A new object was never stored, so it is only removed from the list.
				if (!BoHelper.IsNew(GetSelected()))
					DeleteImpl();
				// Cleared so the deleted object's edits no longer count as unsaved changes.
				mChanged = false;
				RemoveSelected();
			}
			catch (InternalException)
			{
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		public virtual void DeleteImpl()
		{
			BoHelper.Delete(GetSelected());
		}

		protected void RemoveSelected()
		{
			if (!IsValid())
				return;
			int pos = mPos;
			using (new Guard(mDocumentController))
			{
				mBos.RemoveAt(pos);
			}
			// The next object moves into the freed index, or the previous one if the last was
			// removed. Deleting index 4 of 5 selects 3, and deleting the only object gives -1.
			mPos = Math.Min(pos, mBos.Count - 1);
			SelectGridRow();
			SetSelected(mPos);
		}
	}
}
