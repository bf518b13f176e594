using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>
	/// An editable list page of a payroll view that reads its records from a result set (GetCallback) and can run
	/// as a step of the employee-entry workflow: started there it lists a new record of the workflow's employee,
	/// or in the copy of an employee the reference employee's records. After a save, loading selects the record the
	/// controller remembers as saved (SetmPos) and the selection shown (SetGridFormat). The current values and the
	/// complete history of the selected record are shown in the same grid until the next reload.
	/// </summary>
	public abstract class VPWfCBListState<T, TCallback, D> : NewCallbackListState<T, TCallback, D> where T : class where TCallback : VCallback
	{
		protected VPWfCBListState(VStateGrid grid, VDocumentController controller)
			: base(grid, controller)
		{
		}

		/// <summary>New records for the copy of an employee, made from the reference employee's records.</summary>
		protected virtual List<T> GetEmployeeCopyData(string oidReferenceEmployee, DateTime day)
		{
			return new List<T>();
		}

		/// <summary>Adds the new record of the workflow's employee.</summary>
		public virtual void CreateFromWorkflow()
		{
		}

		/// <summary>Shows the selection after loading.</summary>
		public virtual void SetGridFormat()
		{
		}

		/// <summary>Selects the record the controller remembers after loading.</summary>
		public virtual void SetmPos()
		{
		}

		/// <summary>The current values (complete: every version) of the selected record; null: none to show.</summary>
		protected virtual List<T> GetHistoryData(T selected, bool complete)
		{
			return null;
		}

		/// <summary>True from a save until another record is selected: SetmPos finds the saved record after loading.</summary>
		private bool mSaved;

		protected override void AfterSave()
		{
			base.AfterSave();
			mSaved = true;
		}

		public override bool SetSelected(int row)
		{
			mSaved = false;
			return base.SetSelected(row);
		}

		public override void Load()
		{
			base.Load();
			if (mSaved && mBos != null && mBos.Count > 0)
			{
				SetmPos();
				SelectGridRow();
			}
			SetGridFormat();
		}

		/// <summary>New records are entered in the grid: the page stays after New.</summary>
		public override void CheckAndSetState()
		{
		}

		/// <summary>Detail shows the record as stored: a changed row is asked about first, as on a row change (Yes
		/// saves, No drops the edit, Cancel stays on the list).</summary>
		public override void NextState(int navigation)
		{
			if (navigation == StateNavigation.NEXT_STATE && !CheckChanges())
				return;
			base.NextState(navigation);
		}

		/// <summary>True when the selected record is not stored yet.</summary>
		public bool IsNew()
		{
			System.Reflection.MethodInfo isNew = typeof(T).GetMethod("IsNew", Type.EmptyTypes);
			return IsValid() && isNew != null && (bool)isNew.Invoke(GetSelected(), null);
		}

		/// <summary>Shows the objects now in mBos and selects the one at mPos (else the first).</summary>
		public void FillAndSelect()
		{
			if (!IsValid(mPos))
				mPos = mBos != null && mBos.Count > 0 ? 0 : -1;
			FillGrid();
			SelectGridRow();
			SetSelected(mPos);
		}

		/// <summary>Shows the error of a failed action.</summary>
		public void GeneralExceptionHandler(VException exception)
		{
			mDocumentController.ShowException(exception);
		}

		/// <summary>
		/// Starts the page as a step of the workflow: in the copy of an employee it lists the new records made
		/// from the reference employee's ones, else a new record of the workflow's employee.
		/// </summary>
		public void SetFromEntry(PWorkflow workflow)
		{
			VPWfDocumentController controller = (VPWfDocumentController)mDocumentController;
			controller.Workflow = workflow;
			controller.IsFromEntry = workflow != null;
			controller.IsWorkflowEnd = false;
			if (workflow == null || workflow.Employment == null)
				return;
			try
			{
				ClearBos();
				mLoaded = true;
				mBos = new List<T>();
				if (controller.IsEmployeeCopy)
				{
					mBos.AddRange(GetEmployeeCopyData(workflow.OidReferenceEmployee, workflow.Employment.GetValidFrom().ToDateTime()));
					FillAndSelect();
				}
				else
				{
					CreateFromWorkflow();
				}
				EnableSave();
			}
			catch (VException e)
			{
				GeneralExceptionHandler(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>Shows the current values of the selected record.</summary>
		public void HistoryList()
		{
			ShowHistory(false);
		}

		/// <summary>Shows the complete history of the selected record.</summary>
		public void EffectiveList()
		{
			ShowHistory(true);
		}

		private void ShowHistory(bool complete)
		{
			if (!IsValid() || IsNew() || !CheckChanges())
				return;
			List<T> data = GetHistoryData(GetSelected(), complete);
			if (data == null)
				return;
			mBos = data;
			mPos = 0;
			FillAndSelect();
			mDocumentController.UpdateActions();
		}
	}
}
