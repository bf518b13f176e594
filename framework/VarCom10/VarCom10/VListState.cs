using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// A list page: loads the business objects (GetBos) into its grid, one row each (FillData writes the row
	/// at mPos), keeps the selected one (mPos) and is the data source and navigator of its detail state. New
	/// adds an object (CreateImpl), Delete deletes the selected one (DeleteImpl), Save commits it (SaveImpl).
	/// </summary>
	public class VListState<T, D> : VBaseListStateImpl, DataSource<T, D>
	{
		protected List<T> mBos;
		/// <summary>The index of the selected object in mBos (and its grid row), -1 for none.</summary>
		protected int mPos = -1;
		protected VStateGrid mGrid;
		protected bool mPreconditionsFailed;
		protected bool mAutoCreate;
		/// <summary>False when the list must be loaded again at the next Initialize.</summary>
		protected bool mLoaded;

		public VListState()
		{
		}

		public VListState(VDocumentController controller) : base(controller)
		{
		}

		public VListState(VStateGrid grid, VDocumentController controller) : base(controller)
		{
			mGrid = grid;
			if (mGrid != null)
				mGrid.SetState(this);
		}

		#region Loading

		/// <summary>The objects the list shows.</summary>
		public virtual List<T> GetBos()
		{
			return new List<T>();
		}

		/// <summary>Whether an object is selected after loading (the one selected before, else the first).</summary>
		public virtual bool SelectedBoAfterLoad()
		{
			return true;
		}

		/// <summary>Loads the objects and fills the grid, keeping the selected object selected where it can.</summary>
		public virtual void Load()
		{
			T selected = GetPos(mPos);
			int oldPos = mPos;
			try
			{
				using (new VWaitCursor())
				{
					List<T> bos = GetBos();
					mBos = bos ?? new List<T>();
					mLoaded = true;
					FillGrid();
					if (SelectedBoAfterLoad() && mBos.Count > 0)
						mPos = PosAfterLoad(selected, oldPos);
					else
						mPos = -1;
					SelectGridRow();
				}
			}
			catch (VException e)
			{
				mBos = new List<T>();
				mPos = -1;
				FillGrid();
				LoadExceptionHandler(e);
			}
		}

		/// <summary>
		/// The position of the object selected before loading (a loaded copy of the same record, by its oid, counts as
		/// it; the old position first, as rows of one record's history share its oid), else the old position within the list.
		/// </summary>
		protected int PosAfterLoad(T selected, int oldPos)
		{
			string oid = BoHelper.GetOid(selected);
			Predicate<T> same = bo => Equals(bo, selected) || (oid.Length != 0 && bo != null
				&& bo.GetType() == selected.GetType() && BoHelper.GetOid(bo) == oid);
			if (IsValid(oldPos) && same(mBos[oldPos]))
				return oldPos;
			int pos = mBos.FindIndex(same);
			return pos >= 0 ? pos : Math.Max(0, Math.Min(oldPos, mBos.Count - 1));
		}

		/// <summary>Writes every object's row into the grid.</summary>
		protected virtual void FillGrid()
		{
			if (mGrid == null)
				return;
			using (new Guard(mDocumentController))
			{
				mGrid.HideInplaceEdit();
				int keep = mPos;
				if (mBos == null || mBos.Count == 0)
					mGrid.Empty();
				else
				{
					mGrid.Empty();
					mGrid.RowsCount = mBos.Count;
					for (int pos = 0; pos < mBos.Count; pos++)
					{
						mPos = pos;
						FillData();
					}
				}
				mPos = keep;
			}
		}

		/// <summary>Drops the loaded objects; the next Initialize loads them again.</summary>
		public virtual void ClearBos()
		{
			mLoaded = false;
			mBos = null;
			mPos = -1;
			if (mGrid != null)
			{
				using (new Guard(mDocumentController))
				{
					mGrid.Empty();
				}
			}
		}

		/// <summary>Loads the objects (the first time) or refreshes the selected row, and shows the selection.</summary>
		public override void Initialize()
		{
			try
			{
				CheckPreconditions();
				mPreconditionsFailed = false;
				if (mBos == null || !mLoaded)
					Load();
				else
				{
					using (new Guard(mDocumentController))
					{
						FillData();
					}
					SelectGridRow();
				}
				if (!IsValid())
				{
					mPos = -1;
					mDocumentController.SetBoInterface(new EmptyBoInterface());
				}
				else if (ShouldSetBoInterface())
					mDocumentController.SetBoInterface(GetSelected());
				if (IsAutoCreate() && mBos != null && mBos.Count == 0 && IsCreateable())
					Create();
			}
			catch (VException e)
			{
				mPreconditionsFailed = true;
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>SetLoaded(false) has the next Initialize load the list again.</summary>
		public void SetLoaded(bool loaded)
		{
			mLoaded = loaded;
		}

		public bool IsLoaded()
		{
			return mLoaded;
		}

		public override bool IsAutoCreate()
		{
			return mAutoCreate;
		}

		public override void ReloadImpl()
		{
			Load();
			if (IsValid() && ShouldSetBoInterface())
				mDocumentController.SetBoInterface(GetSelected());
			else if (!IsValid())
				mDocumentController.SetBoInterface(new EmptyBoInterface());
		}

		#endregion

		#region Selection

		public override bool IsValid()
		{
			return IsValid(mPos);
		}

		public override bool IsValid(int pos)
		{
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

		public int GetPos()
		{
			return mPos;
		}

		/// <summary>The object of a row.</summary>
		public T GetPos(int pos)
		{
			return IsValid(pos) ? mBos[pos] : default(T);
		}

		/// <summary>
		/// Sorts the objects by the values their rows show in a column (numbers and dates by value, texts by
		/// text), keeps the selected object selected and tells GridSortingFinished.
		/// </summary>
		public override void SortByColumn(int col, bool ascending)
		{
			if (mBos == null || mBos.Count < 2 || mGrid == null || !CheckChanges())
				return;
			T selected = GetSelected();
			List<KeyValuePair<IComparable, T>> rows = new List<KeyValuePair<IComparable, T>>();
			for (int pos = 0; pos < mBos.Count; pos++)
				rows.Add(new KeyValuePair<IComparable, T>(SortKey(mGrid.GetCellValue(col, pos)), mBos[pos]));
			Comparer<IComparable> compare = Comparer<IComparable>.Create(CompareKeys);
			List<KeyValuePair<IComparable, T>> sorted = ascending
				? rows.OrderBy(row => row.Key, compare).ToList()
				: rows.OrderByDescending(row => row.Key, compare).ToList();
			mBos = sorted.Select(row => row.Value).ToList();
			mPos = selected == null ? -1 : mBos.IndexOf(selected);
			FillGrid();
			SelectGridRow();
			GridSortingFinished(col);
		}

		private static int CompareKeys(IComparable a, IComparable b)
		{
			if (a.GetType() == b.GetType())
				return a.CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}

		private static IComparable SortKey(object value)
		{
			if (value is VDate)
				return ((VDate)value).IsEmpty() ? DateTime.MinValue : ((VDate)value).ToDateTime();
			if (value is VFixed)
				return ((VFixed)value).ToDecimal();
			if (value is IComparable)
				return (IComparable)value;
			return value == null ? "" : value.ToString();
		}

		/// <summary>The objects of the selected grid rows (the selected object when no row is marked).</summary>
		public List<T> GetSelectedBos()
		{
			List<T> selected = new List<T>();
			if (mGrid != null)
			{
				List<int> rows = new List<int>();
				foreach (DataGridViewRow row in mGrid.SelectedRows)
					rows.Add(mGrid.CellToDataRowIndex(row.Index));
				rows.Sort();
				foreach (int row in rows)
				{
					if (IsValid(row))
						selected.Add(mBos[row]);
				}
			}
			if (selected.Count == 0 && IsValid())
				selected.Add(GetSelected());
			return selected;
		}

		public List<T> GetBoList()
		{
			return mBos;
		}

		/// <summary>The user selected a grid row: asks about unsaved changes (not in a list on the current state's
		/// page: its rows belong to that state's record), then selects it.</summary>
		public override bool GridSetSelected(int row)
		{
			if (row == mPos)
				return true;
			if (IsCurrentState() && !CheckChanges())
				return false;
			if (!SetSelected(row))
				return false;
			// "No" to the question loaded the list again, which put the grid back on the old row
			if (mGrid != null && mGrid.GetSelectedRowIndex() != mPos)
				SelectGridRow();
			return true;
		}

		/// <summary>Makes the object of a row the selected one.</summary>
		public virtual bool SetSelected(int row)
		{
			mPos = IsValid(row) ? row : -1;
			if (!IsValid())
				mDocumentController.SetBoInterface(new EmptyBoInterface());
			else if (ShouldSetBoInterface())
				mDocumentController.SetBoInterface(GetSelected());
			mDocumentController.UpdateActions();
			return true;
		}

		/// <summary>Selects the grid row of mPos without reporting it back.</summary>
		protected void SelectGridRow()
		{
			if (mGrid == null || !IsValid())
				return;
			using (new Guard(mDocumentController))
			{
				mGrid.SelectRow(mPos);
			}
		}

		private void MoveTo(int pos)
		{
			if (!IsValid(pos) || pos == mPos)
				return;
			if (!CheckChanges())
				return;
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
			return !IsValid() || mPos <= 0;
		}

		public override bool IsLastItem()
		{
			return !IsValid() || mPos >= mBos.Count - 1;
		}

		#endregion

		#region Create, save, delete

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

		/// <summary>The company changed: the list is loaded again for it.</summary>
		public override void CompanySelectionChanged(int index)
		{
			if (index != -1)
			{
				ClearBos();
				Initialize();
			}
		}

		/// <summary>A new business object (its parameterless constructor).</summary>
		public virtual T CreateImpl()
		{
			return (T)Activator.CreateInstance(typeof(T));
		}

		/// <summary>A copy of the selected object to be saved as a new one.</summary>
		public virtual T DuplicateImpl()
		{
			return default(T);
		}

		/// <summary>Whether a created object's row is filled at once.</summary>
		public virtual bool FillAfterCreate()
		{
			return true;
		}

		/// <summary>New: asks about unsaved changes (not in a list on the current state's page: its rows belong to
		/// that state's record), then adds a new object and selects it.</summary>
		public override void Create()
		{
			if (IsCurrentState() && !CheckChanges())
				return;
			DoCreate();
		}

		public override void DoCreate()
		{
			try
			{
				AddNewBo(CreateImpl());
				CheckAndSetState();
			}
			catch (InternalException)
			{
			}
			catch (VException e)
			{
				CreateExceptionHandler(e);
			}
		}

		public override void DoDuplicate()
		{
			if (!CheckChanges())
				return;
			try
			{
				AddNewBo(DuplicateImpl());
				CheckAndSetState();
			}
			catch (VException e)
			{
				CreateExceptionHandler(e);
			}
		}

		/// <summary>After New: a current list opens the new object in its detail state.</summary>
		public virtual void CheckAndSetState()
		{
			if (IsCurrentState() && IsValid() && GetState(StateNavigation.NEXT_STATE) != null)
				mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}

		/// <summary>Adds an object at the end of the list and selects it.</summary>
		protected void AddNewBo(T bo)
		{
			if (bo == null)
				return;
			if (mBos == null)
				mBos = new List<T>();
			mBos.Add(bo);
			mPos = mBos.Count - 1;
			if (mGrid != null)
			{
				using (new Guard(mDocumentController))
				{
					if (mBos.Count == 1)
						mGrid.Empty();
					else
						mGrid.AppendRow();
					if (FillAfterCreate())
						FillData();
				}
				SelectGridRow();
			}
			SetSelected(mPos);
		}

		/// <summary>Commits the selected object.</summary>
		public override void SaveImpl()
		{
			BoHelper.Commit(GetSelected());
		}

		/// <summary>After a save the selected row shows the object as stored.</summary>
		protected override void AfterSave()
		{
			if (IsValid() && mGrid != null)
			{
				using (new Guard(mDocumentController))
				{
					FillData();
				}
			}
			if (IsValid() && ShouldSetBoInterface())
				mDocumentController.SetBoInterface(GetSelected());
		}

		/// <summary>The changes were dropped: a new object leaves the list, an edited one is read again.</summary>
		public override void NotSaved()
		{
			base.NotSaved();
			if (IsValid() && BoHelper.IsNew(GetSelected()))
				RemoveSelected();
			else if (mBos != null)
				Load();
		}

		/// <summary>Delete: asks, then deletes the selected object and removes its row.</summary>
		public override void Delete()
		{
			if (!IsValid())
				return;
			if (IsAskDelete() && TVMessageDialog.MessageDlg(TVMessageDialog.DeleteText, MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			DoDelete();
		}

		public virtual void DoDelete()
		{
			if (!IsValid())
				return;
			try
			{
				using (new VWaitCursor())
				{
					if (!BoHelper.IsNew(GetSelected()))
						DeleteImpl();
					mChanged = false;
					RemoveSelected();
				}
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

		/// <summary>Deletes the selected object from the store.</summary>
		public virtual void DeleteImpl()
		{
			BoHelper.Delete(GetSelected());
		}

		/// <summary>Takes the selected object out of the list and its grid.</summary>
		protected void RemoveSelected()
		{
			if (!IsValid())
				return;
			int pos = mPos;
			mBos.RemoveAt(pos);
			if (mGrid != null)
			{
				using (new Guard(mDocumentController))
				{
					if (mBos.Count == 0)
						mGrid.Empty();
					else
						mGrid.RemoveRow(pos);
				}
			}
			mPos = Math.Min(pos, mBos.Count - 1);
			SelectGridRow();
			SetSelected(mPos);
		}

		#endregion
	}
}
