using System;
using VarCom10;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The employee-entry workflow a payroll view is started in: the view that started it (closed when the next
	/// one takes over), the employment being entered, and for the copy of an employee the employee copied from.
	/// </summary>
	public class PWorkflow
	{
		public VDocumentController PreviousController { get; set; }

		public Employment Employment { get; set; }

		public bool IsEmployeeCopy { get; set; }

		public string OidReferenceEmployee { get; set; }
	}
}
