using System;
using BaseWrapper;
using VarCom10;

namespace VDataExportNL
{
	/// <summary>
	/// The controller of the NL data export view. Besides the framework's document controller it switches the
	/// form's export action and wait cursor while an export runs, and shows the error of a refused save (the
	/// detail state's Save hands it on to its caller).
	/// </summary>
	public class DataExportNLController : VDocumentController
	{
		private TVDataExportNLForm mForm;

		public DataExportNLController(TVDataExportNLForm form)
			: base(form)
		{
			this.mForm = form;
		}

		public void DisableExportAction()
		{
			this.mForm.ExportAction.Enabled = false;
		}

		public void EnableExportAction()
		{
			this.mForm.ExportAction.Enabled = true;
		}

		public void EnableWaitCursor()
		{
			this.mForm.UseWaitCursor = true;
		}

		public void DisableWaitCursor()
		{
			this.mForm.UseWaitCursor = false;
		}

		/// <summary>Saves the current state; a refused save shows its message and keeps the changes.</summary>
		public override void Save()
		{
			try
			{
				base.Save();
			}
			catch (VException ex)
			{
				this.ShowException(ex);
			}
			this.UpdateActions();
		}

		/// <summary>Changes the state; a refused save of the state being left shows its message and keeps it.</summary>
		public override bool SetState(VState state)
		{
			try
			{
				return base.SetState(state);
			}
			catch (VException ex)
			{
				this.ShowException(ex);
				return false;
			}
		}
	}
}
