using System;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>
	/// A detail page of a payroll view that can run as a step of the employee-entry workflow. Saving refuses
	/// a required field left empty.
	/// </summary>
	public class VPWfDetailState<T, D> : VDetailState<T, D> where T : class
	{
		public VPWfDetailState(VDocumentController controller, DataSource<T, D> dataSource)
			: base(controller, dataSource)
		{
		}

		/// <summary>In the copy of an employee: takes over the copied record's parts before the page shows it.</summary>
		protected virtual void EmployeeCopyAssignments()
		{
		}

		public override void Initialize()
		{
			VPWfDocumentController controller = mDocumentController as VPWfDocumentController;
			if (controller != null && controller.IsFromEntry && controller.Workflow != null && controller.Workflow.IsEmployeeCopy
				&& mDataSource != null && mDataSource.GetSelected() != null)
			{
				mBo = mDataSource.GetSelected();
				EmployeeCopyAssignments();
			}
			base.Initialize();
		}

		/// <summary>Saves unless an enabled required field of the page is empty; that one gets the focus.</summary>
		public override void Save()
		{
			Control missing = FindMissingRequiredField(GetTranslator() == null ? null : GetTranslator().ParentControl);
			if (missing != null)
			{
				mDocumentController.ShowException(new VException("PersonnelGui", GetRequiredFieldText(), 0));
				missing.Focus();
				return;
			}
			base.Save();
		}

		/// <summary>
		/// The message for an empty required field: entry 2 of the page's string list registered with its
		/// translator as "&lt;name&gt;Strings" (the state's id without "DetailState").
		/// </summary>
		private string GetRequiredFieldText()
		{
			TTntStringList strings = GetTranslator() == null ? null : GetTranslator().GetStringList(GetId().Replace("DetailState", "") + "Strings");
			return strings != null && strings.Count > 2 ? strings[2] : "Please fill in the required field.";
		}

		private static Control FindMissingRequiredField(Control parent)
		{
			if (parent == null)
				return null;
			foreach (Control control in parent.Controls)
			{
				PropertyInfo required = control.GetType().GetProperty("Required", typeof(bool));
				if (required != null && (bool)required.GetValue(control, null) && control.Enabled)
				{
					ComboBox comboBox = control as ComboBox;
					if (comboBox != null ? comboBox.SelectedIndex < 0 : control.Text.Trim().Length == 0)
						return control;
				}
				Control inner = FindMissingRequiredField(control);
				if (inner != null)
					return inner;
			}
			return null;
		}
	}
}
