using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PComponents
{
	/// <summary>
	/// The notes of the record shown in a detail page: the page hands them over (SetBos) and collects them back
	/// with the grid's edits (GetmBos) when it saves; New and Delete change only the list.
	/// </summary>
	public class NoteListState : VListState<Note, EmptyData>
	{
		public static string STATE_ID = "NoteListState";
		private TPNotePanel mPanel;
		private List<Note> mNotes = new List<Note>();
		private bool mGridEditable = true;

		/// <summary>parent: the state that held the notes before (unused: every detail page hands its notes over).</summary>
		public NoteListState(TPNotePanel panel, VDocumentController controller, NoteListState parent)
			: base(controller)
		{
			mPanel = panel;
			mGrid = panel.Grid;
		}

		public override void Initialize()
		{
			mPanel.SetState(this);
			mGrid.SetState(this);
			Load();
		}

		public virtual void SetBos(List<Note> notes)
		{
			mNotes = notes.ConvertAll(n => new Note(n));
			if (mPanel.Created || mGrid.GetState() == this)
				Load();
		}

		public override List<Note> GetBos()
		{
			return mNotes;
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		/// <summary>The notes with the grid's edits; rows without text are dropped.</summary>
		public List<Note> GetmBos()
		{
			List<Note> result = new List<Note>();
			if (mBos == null)
				return result;
			int selectedPos = mPos;
			for (mPos = 0; mPos < mBos.Count; mPos++)
			{
				RetrieveData();
				if (mBos[mPos].GetText().Trim().Length > 0)
					result.Add(mBos[mPos]);
			}
			mPos = selectedPos;
			return result;
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			mGrid.SetCellValue(0, mPos, GetSelected().GetDate());
			mGrid.SetCellValue(1, mPos, GetSelected().GetText());
		}

		public override void RetrieveData()
		{
			if (!IsValid())
				return;
			GetSelected().SetDate(mGrid.GetCellValueAsVDate(0, mPos));
			GetSelected().SetText(mGrid.GetCellValueAsString(1, mPos));
		}

		/// <summary>A new note is dated today.</summary>
		public override Note CreateImpl()
		{
			Note note = new Note();
			note.SetDate(VDate.Today());
			return note;
		}

		public override void CheckAndSetState()
		{
			EnableSave();
		}

		public override bool IsCreateable()
		{
			return mGridEditable;
		}

		public override bool IsAskDelete()
		{
			return false;
		}

		/// <summary>A note leaves only the list; the record keeps the others when it is saved.</summary>
		public override void DeleteImpl()
		{
		}

		public override void Delete()
		{
			base.Delete();
			EnableSave();
		}

		/// <summary>A change enables Save of the detail page too.</summary>
		public override void EnableSave()
		{
			if (!GetController().GetCurrentState().IsSaveable())
			{
				GetController().GetCurrentState().EnableSave();
				base.EnableSave();
			}
		}

		public override bool GridIsCellEditable(int column, int row)
		{
			return mGridEditable && IsValid(row);
		}

		public void SetGridEditable(bool editable)
		{
			mGridEditable = editable;
			mPanel.NewAction.Enabled = editable;
			mPanel.DeleteAction.Enabled = editable;
			mGrid.Refresh();
		}
	}
}
