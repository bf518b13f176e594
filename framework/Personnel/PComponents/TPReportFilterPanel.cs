using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PComponents
{
	/// <summary>
	/// The personnel filter of a payroll report: the employees employed in the report's time span (filled by
	/// InitializePReportFilterPanel), of which the user ticks those to report; none ticked selects all.
	/// OnChange tells every change of the ticks.
	/// </summary>
	public partial class TPReportFilterPanel : UserControl
	{
		public readonly CheckedListBox EmployeeListBox = new CheckedListBox();
		private readonly List<EmployeeShort> mEmployees = new List<EmployeeShort>();
		private bool mFilling;

		/// <summary>Tells every change of the ticked employees.</summary>
		public event EventHandler OnChange;

		public TPReportFilterPanel()
		{
			EmployeeListBox.CheckOnClick = true;
			EmployeeListBox.Dock = DockStyle.Fill;
			EmployeeListBox.ItemCheck += (s, e) =>
			{
				if (!mFilling && OnChange != null)
					BeginInvokeOrRun(() => OnChange(this, EventArgs.Empty));
			};
			Controls.Add(EmployeeListBox);
		}

		/// <summary>The left edge of the panel's fields (kept for the designer).</summary>
		public int Left0 { get; set; }

		/// <summary>The width of the panel's fields (kept for the designer).</summary>
		public int Width0 { get; set; }

		/// <summary>
		/// Lists the employees employed between the two days (entered on or before effectiveDate, not withdrawn
		/// before validDate); ticks of employees still listed are kept.
		/// </summary>
		public void InitializePReportFilterPanel(VDate validDate, VDate effectiveDate)
		{
			List<string> ticked = GetOidEmployees() ?? new List<string>();
			mEmployees.Clear();
			mEmployees.AddRange(ObjectStore.GetAll<EmployeeShort>(e => e.GetDateOfEntry() <= effectiveDate
				&& (e.GetDateOfWithDrawal().IsEmpty() || e.GetDateOfWithDrawal() >= validDate)));
			mEmployees.Sort((a, b) => a.GetPersonnelNumber().CompareTo(b.GetPersonnelNumber()));
			mFilling = true;
			try
			{
				EmployeeListBox.Items.Clear();
				foreach (EmployeeShort employee in mEmployees)
					EmployeeListBox.Items.Add(employee.GetPersonnelNumber() + "  " + employee.GetSurname() + ", " + employee.GetFirstname(), ticked.Contains(employee.GetStoreOid()));
			}
			finally
			{
				mFilling = false;
			}
			AfterInitialize(validDate, effectiveDate);
		}

		/// <summary>The oids of the ticked employees; null when none is ticked (all employees).</summary>
		public List<string> GetOidEmployees()
		{
			List<string> oids = new List<string>();
			for (int index = 0; index < mEmployees.Count && index < EmployeeListBox.Items.Count; index++)
			{
				if (EmployeeListBox.GetItemChecked(index))
					oids.Add(mEmployees[index].GetStoreOid());
			}
			return oids.Count > 0 ? oids : null;
		}

		/// <summary>ItemCheck comes before the tick changes: the change is told once it is made.</summary>
		private void BeginInvokeOrRun(Action action)
		{
			if (IsHandleCreated)
				BeginInvoke(action);
			else
				action();
		}
	}
}
