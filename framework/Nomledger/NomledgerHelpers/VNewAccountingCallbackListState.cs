using System;
using System.Collections.Generic;
using BaseWrapper;
using VarCom10;

namespace NomledgerHelpers
{
	/// <summary>
	/// A callback list state of the accounting views. It works for the company of its accounting helper and takes
	/// the view's current company in CheckCompany. Rows changed in the grid (a check box or combo box of any row,
	/// an edit of the selected row) are all saved by Save, one after the other.
	/// </summary>
	public class VNewAccountingCallbackListState<T, TCallback, D> : NewCallbackListState<T, TCallback, D> where TCallback : VCallback
	{
		protected VAccountingStateHelper mAccountingStateHelper = new VAccountingStateHelper();
		private readonly SortedSet<int> mChangedRows = new SortedSet<int>();

		public VNewAccountingCallbackListState(VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
		}

		/// <summary>
		/// Takes the view's current company when the helper works for another one; the rows of the old company
		/// are dropped. True when the company changed.
		/// </summary>
		public override bool CheckCompany()
		{
			CompanyShort company = mDocumentController.GetCurrentCompany();
			if (!mAccountingStateHelper.CheckCompany(company))
				return false;
			mAccountingStateHelper.SetCompanyShort(company);
			if (mBos != null)
				ClearBos();
			return true;
		}

		/// <summary>The object of a row, default when there is none.</summary>
		public T GetPos(int pos)
		{
			return IsValid(pos) ? mBos[pos] : default(T);
		}

		public override void Load()
		{
			mChangedRows.Clear();
			base.Load();
		}

		public override void ClearBos()
		{
			mChangedRows.Clear();
			base.ClearBos();
		}

		/// <summary>
		/// The user selected another row: the changes of the row left stay pending (Save stores every changed
		/// row), so nothing is asked.
		/// </summary>
		public override bool GridSetSelected(int row)
		{
			if (row != mPos && mChanged && IsValid())
				mChangedRows.Add(mPos);
			return row == mPos || SetSelected(row);
		}

		/// <summary>Sets the check box of the row (also when called from code) and marks the row changed.</summary>
		public override void GridCheckBoxClick(int col, int row, bool state)
		{
			mGrid.SetCellValue(col, row, state);
			SetRowChanged(row);
		}

		public override void GridComboBoxDataChanged(int col, int row, int newIndex)
		{
			SetRowChanged(row);
		}

		private void SetRowChanged(int row)
		{
			if (IsValid(row))
			{
				mChangedRows.Add(row);
				EnableSave();
			}
		}

		/// <summary>
		/// Saves each changed row in turn (as the selected one); a row that fails stops the run and keeps it
		/// and the rows after it changed.
		/// </summary>
		public override void Save()
		{
			int keep = mPos;
			if (mChanged && IsValid())
				mChangedRows.Add(mPos);
			foreach (int row in new List<int>(mChangedRows))
			{
				if (!IsValid(row))
				{
					mChangedRows.Remove(row);
					continue;
				}
				mPos = row;
				mChanged = true;
				base.Save();
				if (mChanged)
					break;
				mChangedRows.Remove(row);
			}
			mPos = keep;
			mChanged = mChangedRows.Count > 0;
			mDocumentController.UpdateActions();
		}

		public override void NotSaved()
		{
			mChangedRows.Clear();
			base.NotSaved();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mAccountingStateHelper.Dispose();
			base.Dispose(disposing);
		}
	}
}
