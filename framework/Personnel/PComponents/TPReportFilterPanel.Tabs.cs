using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PReportsWrapper;
using VarCom10;

namespace PComponents
{
	/// <summary>
	/// The three filter tabs of a payslip run (part 016), shown once a PReportFilterListState takes the panel:
	/// TabSheet1 all employees of the company, TabSheet2 the ticked employees of the list, TabSheet3 a range of
	/// personnel numbers.
	/// </summary>
	public partial class TPReportFilterPanel
	{
		public readonly TVPageControl PageControl1 = new TVPageControl();
		public readonly TabPage TabSheet1 = new TabPage("Company");
		public readonly TabPage TabSheet2 = new TabPage("Employees");
		public readonly TabPage TabSheet3 = new TabPage("Personnel numbers");
		public readonly NumericUpDown FromNumberField = new NumericUpDown();
		public readonly NumericUpDown ToNumberField = new NumericUpDown();
		private PReportFilterListState mState;
		private string mOidPCompany = "";
		private VDate mValidDate = new VDate("");
		private VDate mEffectiveDate = new VDate("");
		private bool mCompanyGiven;

		/// <summary>Puts the employee list on the second of three filter tabs and links the panel to its state.</summary>
		public void SetState(PReportFilterListState state)
		{
			mState = state;
			if (PageControl1.TabCount != 0)
				return;
			Controls.Remove(EmployeeListBox);
			TabSheet1.Controls.Add(new Label { Text = "All employees of the company", AutoSize = true, Left = 8, Top = 8 });
			TabSheet2.Controls.Add(EmployeeListBox);
			FromNumberField.Maximum = ToNumberField.Maximum = 99999999;
			FromNumberField.SetBounds(8, 8, 100, 21);
			ToNumberField.SetBounds(120, 8, 100, 21);
			ToNumberField.Value = ToNumberField.Maximum;
			TabSheet3.Controls.Add(FromNumberField);
			TabSheet3.Controls.Add(ToNumberField);
			PageControl1.TabPages.AddRange(new[] { TabSheet1, TabSheet2, TabSheet3 });
			PageControl1.Dock = DockStyle.Fill;
			PageControl1.SelectedIndexChanged += (s, e) => { if (OnChange != null) OnChange(this, EventArgs.Empty); };
			Controls.Add(PageControl1);
		}

		public PReportFilterListState GetState()
		{
			return mState;
		}

		/// <summary>Lists the employees of the payroll company employed between the two days.</summary>
		public void InitializePReportFilterPanel(VDate validDate, VDate effectiveDate, string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
			mCompanyGiven = true;
			try
			{
				InitializePReportFilterPanel(validDate, effectiveDate);
			}
			finally
			{
				mCompanyGiven = false;
			}
		}

		/// <summary>
		/// Keeps the dates of the listing; with a state (a payslip run) only the employees of the run's company
		/// stay listed.
		/// </summary>
		private void AfterInitialize(VDate validDate, VDate effectiveDate)
		{
			mValidDate = new VDate(validDate);
			mEffectiveDate = new VDate(effectiveDate);
			if (!mCompanyGiven)
				mOidPCompany = "";
			if (mState == null)
				return;
			for (int index = mEmployees.Count - 1; index >= 0; index--)
			{
				if (mEmployees[index].GetOidPCompany() != GetOidPCompany())
				{
					mEmployees.RemoveAt(index);
					EmployeeListBox.Items.RemoveAt(index);
				}
			}
		}

		/// <summary>The company the panel selects: the one given, else the view's current company.</summary>
		private string GetOidPCompany()
		{
			if (mOidPCompany.Length == 0 && mState != null)
				return mState.GetCurrentOidPCompany();
			return mOidPCompany;
		}

		public void GetFirstFilter(ref ReportFirstFilter filter)
		{
			filter = new ReportFirstFilter(GetOidPCompany(), mValidDate);
		}

		/// <summary>One filter per ticked employee of the panel's company (none ticked: an empty list).</summary>
		public List<ReportSecondFilter> GetSecondFilter()
		{
			List<ReportSecondFilter> result = new List<ReportSecondFilter>();
			for (int index = 0; index < mEmployees.Count && index < EmployeeListBox.Items.Count; index++)
			{
				if (EmployeeListBox.GetItemChecked(index) && mEmployees[index].GetOidPCompany() == GetOidPCompany())
					result.Add(new ReportSecondFilter(mEmployees[index]));
			}
			return result;
		}

		public void GetThirdFilter(ref ReportThirdFilter filter)
		{
			filter = new ReportThirdFilter(GetOidPCompany(), (int)FromNumberField.Value, (int)ToNumberField.Value);
		}

		/// <summary>Empties the employee list and forgets the company until the panel is initialized again.</summary>
		public void ClearComboBoxes()
		{
			mEmployees.Clear();
			EmployeeListBox.Items.Clear();
			mOidPCompany = "";
		}

		/// <summary>Unticks every employee.</summary>
		public void ClearBos()
		{
			for (int index = 0; index < EmployeeListBox.Items.Count; index++)
				EmployeeListBox.SetItemChecked(index, false);
		}

		/// <summary>Lists the employees again for the dates and company last given.</summary>
		public void Reload()
		{
			if (!mValidDate.IsEmpty())
				InitializePReportFilterPanel(mValidDate, mEffectiveDate, mOidPCompany);
		}

		/// <summary>A run needs the dates; the number range of the third tab must not be reversed.</summary>
		public bool IsPrintable()
		{
			if (mValidDate.IsEmpty())
				return false;
			return PageControl1.SelectedTab != TabSheet3 || FromNumberField.Value <= ToNumberField.Value;
		}

		public bool IsReloadable()
		{
			return !mValidDate.IsEmpty();
		}
	}
}
