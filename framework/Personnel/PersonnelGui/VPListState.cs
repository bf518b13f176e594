using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PForms;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>
	/// A list page of a payroll view. One class serves three lists, told apart by their list type: the standard
	/// list of current records (the one edited), the current values of the record selected there (history) and
	/// its complete history or history as of a day (effective). Each type loads through its own hook.
	/// </summary>
	public abstract class VPListState<T> : VListState<T, EmptyData> where T : class
	{
		protected StateType mListType;
		/// <summary>The day an effective list shows the history as of; empty for the complete history.</summary>
		private VDate mEffectiveDate = new VDate("");
		private bool mTranslationStarted;

		protected VPListState(VDocumentController controller)
			: base(controller)
		{
		}

		public void SetListType(StateType listType)
		{
			mListType = listType;
		}

		/// <summary>The state's name followed by its list type (e.g. "EEDisabilityListState0" for the standard list).</summary>
		public override string GetId()
		{
			return GetType().Name + (int)mListType;
		}

		/// <summary>Fills the filter fields' lists the first time the page is shown.</summary>
		public override void Initialize()
		{
			if (!mTranslationStarted)
			{
				mTranslationStarted = true;
				TranslationStarted();
			}
			base.Initialize();
		}

		/// <summary>Loads the records of the list type through its hook.</summary>
		public override List<T> GetBos()
		{
			switch (mListType)
			{
				case StateType.HISTORY_STATE:
					GetHistoryBos();
					break;
				case StateType.EFFECTIVE_STATE:
					if (mEffectiveDate.IsEmpty())
						GetALLEffectiveBos();
					else
						GetEffectiveBos(new VDate(mEffectiveDate));
					break;
				default:
					GetActiveBos();
					break;
			}
			return mBos;
		}

		/// <summary>Loads the current records of the selection into mBos.</summary>
		public virtual void GetActiveBos()
		{
		}

		/// <summary>Loads the current values of the selected record into mBos.</summary>
		public virtual void GetHistoryBos()
		{
		}

		/// <summary>Loads the complete history of the selected record into mBos.</summary>
		public virtual void GetALLEffectiveBos()
		{
		}

		/// <summary>Loads the history of the selected record as of that day into mBos.</summary>
		public virtual void GetEffectiveBos(VDate destinationTimePoint)
		{
		}

		/// <summary>Shows the current values of the selected record.</summary>
		public void HistoryList()
		{
			ShowList(StateNavigation.HISTORY_STATE, new VDate(""));
		}

		/// <summary>Asks for the day (none: complete history) and shows the selected record's history.</summary>
		public void EffectiveList()
		{
			TVEffectiveSelectForm form = ((VPDocumentController)mDocumentController).GetEffectiveSelectForm();
			if (form.ShowDialog() == DialogResult.OK)
				ShowList(StateNavigation.EFFECTIVE_STATE, form.GetDestinationTimePoint());
		}

		/// <summary>Shows a history list of the selected record: a changed row is asked about first, as on a row change
		/// (Yes saves, No drops the edit, Cancel stays on the list); the selection is checked after it, as No drops a new row.</summary>
		private void ShowList(int navigation, VDate day)
		{
			VPListState<T> list = GetState(navigation) as VPListState<T>;
			if (list == null || !CheckChanges() || !IsValid())
				return;
			list.mEffectiveDate = day;
			list.ClearBos();
			mDocumentController.SetState(list);
		}

		/// <summary>Detail shows the record as stored: a changed row is asked about first, as on a row change (Yes
		/// saves, No drops the edit, Cancel stays on the list).</summary>
		public override void NextState(int navigation)
		{
			if (navigation == StateNavigation.NEXT_STATE && !CheckChanges())
				return;
			base.NextState(navigation);
		}

		/// <summary>The object of a row.</summary>
		public T GetPos(int pos)
		{
			return IsValid(pos) ? mBos[pos] : null;
		}

		/// <summary>Shows the objects now in mBos and selects the first.</summary>
		public void FillAndSelect()
		{
			mPos = mBos != null && mBos.Count > 0 ? 0 : -1;
			FillGrid();
			SelectGridRow();
			SetSelected(mPos);
		}

		/// <summary>Only the standard list creates records.</summary>
		public override bool IsCreateable()
		{
			return mListType == StateType.STD_STATE && base.IsCreateable();
		}

		/// <summary>Only the standard list deletes records.</summary>
		public override bool IsDeleteable()
		{
			return mListType == StateType.STD_STATE && base.IsDeleteable();
		}
	}
}
