using System;
using System.Windows.Forms;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>
	/// The controller of a payroll view that can run as a step of the employee-entry workflow: the workflow,
	/// the employment being entered, and the check that keeps the view open until the step's record is saved.
	/// </summary>
	public class VPWfDocumentController : VPDocumentController
	{
		public VPWfDocumentController(TVDocument document)
			: base(document)
		{
		}

		/// <summary>True when the view was started by the employee-entry workflow.</summary>
		public bool IsFromEntry { get; set; }

		public PWorkflow Workflow { get; set; }

		/// <summary>True when the workflow copies an employee (the view takes over the reference employee's records).</summary>
		public bool IsEmployeeCopy
		{
			get { return IsFromEntry && Workflow != null && Workflow.IsEmployeeCopy; }
		}

		/// <summary>True once the workflow step of the view has been saved.</summary>
		public bool IsWorkflowEnd { get; set; }

		/// <summary>Saves; in a workflow step a save that leaves nothing unsaved ends the step.</summary>
		public override void Save()
		{
			base.Save();
			if (IsFromEntry && mState != null && !mState.IsChanged())
				IsWorkflowEnd = true;
		}

		/// <summary>The employment the workflow enters (null outside a workflow).</summary>
		public Employment WfEmployment
		{
			get { return Workflow == null ? null : Workflow.Employment; }
		}

		/// <summary>
		/// Answers whether closing must be refused: in a workflow step while the step's record is not saved yet;
		/// the user is told so.
		/// </summary>
		public bool CheckWorkflow<T, D>(VPWfDetailState<T, D> detailState) where T : class
		{
			if (!IsFromEntry || !detailState.IsNew())
				return false;
			TVMessageDialog.MessageDlg("The workflow step is not finished: please save the record before closing the view.",
				MessageBoxIcon.Information, MessageBoxButtons.OK);
			return true;
		}
	}
}
