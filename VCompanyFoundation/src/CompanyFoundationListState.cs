using System;
using System.Collections.Generic;
using System.Text;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelCompassignmentWrapper;
using PersonnelGui;
using VarCom10;

namespace VCompanyFoundation
{
	/// <summary>
	/// The list pages of the company foundation view: the standard list shows every payroll company's values
	/// valid today, filtered by the frame's fields; the history list shows the current values of the company
	/// selected there, the effective list its complete history (or as of a day).
	/// </summary>
	public class CompanyFoundationListState : VPListState<CCompanyFoundation>
	{
		/// <summary>The view's controller (the frame's actions run on it).</summary>
		public CompanyFoundationController mController;
		private TVCompanyFoundationListFrame mFrame;
		/// <summary>The standard list whose selected company the history lists show (null for the standard list).</summary>
		private CompanyFoundationListState mParent;

		public CompanyFoundationListState(TVCompanyFoundationListFrame frame, CompanyFoundationController controller, CompanyFoundationListState parent)
			: base(controller)
		{
			mController = controller;
			mFrame = frame;
			mGrid = frame.Grid;
			mParent = parent;
		}

		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);
			base.Initialize();
		}

		/// <summary>The companies valid today that match every filled filter field.</summary>
		public override void GetActiveBos()
		{
			mBos = CCompanyFoundation.GetCurrents().FindAll(Matches);
		}

		public override void GetHistoryBos()
		{
			mBos = CCompanyFoundation.GetHistory(GetParentRoot(), false);
		}

		public override void GetALLEffectiveBos()
		{
			mBos = CCompanyFoundation.GetHistory(GetParentRoot(), true);
		}

		/// <summary>The history as it stood on that day: entries made up to the day, the latest per valid-from day.</summary>
		public override void GetEffectiveBos(VDate destinationTimePoint)
		{
			mBos = new List<CCompanyFoundation>();
			foreach (CCompanyFoundation slice in CCompanyFoundation.GetHistory(GetParentRoot(), true))
			{
				if (slice.GetEffectiveFrom() > destinationTimePoint)
					continue;
				mBos.RemoveAll(s => s.GetValidFrom() == slice.GetValidFrom());
				mBos.Add(slice);
			}
		}

		private string GetParentRoot()
		{
			return mParent != null && mParent.IsValid() ? mParent.GetSelected().GetPCompanyRoot().GetObjectID() : "";
		}

		private bool Matches(CCompanyFoundation company)
		{
			PCompanyRoot root = company.GetPCompanyRoot();
			Foundation foundation = company.GetCompanyFoundation().GetFoundation();
			return StartsWith(root.GetPCompanyKey(), mFrame.PCompanyKeyVEdit.Text)
				&& StartsWith(foundation.GetShortDescription(), mFrame.ShortDescriptionVEdit.Text)
				&& StartsWith(foundation.GetLongDescription(), mFrame.LongDescriptionVEdit.Text)
				&& StartsWith(foundation.GetCompanyPlantPostalAddress().GetPostalCode(), mFrame.PostalCodeVEdit.Text)
				&& StartsWith(foundation.GetCompanyPlantPostalAddress().GetCity(), mFrame.CityVEdit.Text)
				&& StartsWith(foundation.GetLocation(), mFrame.LocationVEdit.Text)
				&& StartsWith(foundation.GetBranch(), mFrame.TradeVEdit.Text)
				&& (mFrame.IsMultipleVComboBox.SelectedIndex <= 0 || root.GetIsMultiple() == (mFrame.IsMultipleVComboBox.SelectedIndex == 1))
				&& (mFrame.IsSuperiorVComboBox.SelectedIndex <= 0 || root.GetIsSuperordinatedForConsolidation() == (mFrame.IsSuperiorVComboBox.SelectedIndex == 1));
		}

		private static bool StartsWith(string value, string filter)
		{
			return filter.Trim().Length == 0 || value.StartsWith(filter.Trim(), StringComparison.CurrentCultureIgnoreCase);
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			CCompanyFoundation company = GetSelected();
			Foundation foundation = company.GetCompanyFoundation().GetFoundation();
			string root = company.GetPCompanyRoot().GetObjectID();
			CCompanyFoundation next = mBos.Find(s => s.GetPCompanyRoot().GetObjectID() == root && s.GetValidFrom() > company.GetValidFrom() && !s.IsReplaced());
			CCompanyFoundation newer = mBos.Find(s => s.GetPCompanyRoot().GetObjectID() == root && s.GetValidFrom() == company.GetValidFrom() && s.GetEffectiveFrom() > company.GetEffectiveFrom());
			mGrid.SetCellValue(0, mPos, company.GetPCompanyRoot().GetPCompanyKey());
			mGrid.SetCellValue(1, mPos, company.GetEffectiveFrom());
			mGrid.SetCellValue(2, mPos, newer != null ? newer.GetEffectiveFrom().AddDay(-1) : VDate.MAXDATE);
			mGrid.SetCellValue(3, mPos, company.GetValidFrom());
			mGrid.SetCellValue(4, mPos, next != null ? next.GetValidFrom().AddDay(-1) : VDate.MAXDATE);
			mGrid.SetCellValue(5, mPos, foundation.GetShortDescription());
			mGrid.SetCellValue(6, mPos, foundation.GetLongDescription());
			mGrid.SetCellValue(7, mPos, foundation.GetCompanyPlantPostalAddress().GetPostalCode());
			mGrid.SetCellValue(8, mPos, foundation.GetCompanyPlantPostalAddress().GetCity());
			mGrid.SetCellValue(9, mPos, foundation.GetCompanyPlantPostalAddress().GetPostalAddress().GetStreet());
			mGrid.SetCellValue(10, mPos, foundation.GetLocation());
			mGrid.SetCellValue(11, mPos, foundation.GetBranch());
			mGrid.SetCellValue(12, mPos, company.GetPCompanyRoot().GetIsMultiple());
			mGrid.SetCellValue(13, mPos, company.GetPCompanyRoot().GetIsSuperordinatedForConsolidation());
		}

		/// <summary>No cell of the lists takes input: nothing reads them back, the company is edited on its detail page.</summary>
		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}

		/// <summary>A new company: valid from the first of January of this year (the detail page fills it).</summary>
		public override CCompanyFoundation CreateImpl()
		{
			CCompanyFoundation company = new CCompanyFoundation();
			company.SetValidFrom(new VDate(1, 0, VDate.Today().GetYear()));
			return company;
		}

		public bool IsEmployeeCheckUpActionEnabled()
		{
			return mListType == StateType.STD_STATE && IsValid() && !GetSelected().IsNew();
		}

		/// <summary>
		/// Checks the master data of the selected company's employees: an entry day, no withdrawal before the
		/// entry, no payroll journalized after the withdrawal, no entry before the company's calculation start;
		/// shows what it found.
		/// </summary>
		public void EmployeeCheckUp()
		{
			if (!IsValid())
				return;
			CCompanyFoundation company = GetSelected();
			PCompanyRoot root = company.GetPCompanyRoot();
			List<EmployeeShort> employees = EmployeeShort.GetEmployeeShorts(root.GetObjectID());
			if (root.GetOidCompany().Length > 0)
				employees.AddRange(EmployeeShort.GetEmployeeShorts(root.GetOidCompany()));
			StringBuilder findings = new StringBuilder();
			foreach (EmployeeShort employee in employees)
			{
				string name = employee.GetPersonnelNumber() + " " + employee.GetSurname() + ", " + employee.GetFirstname() + ": ";
				if (employee.GetDateOfEntry().IsEmpty())
					findings.AppendLine(name + "kein Eintrittsdatum");
				else if (employee.GetDateOfEntry() < company.GetCompanyFoundation().GetCalculationStart())
					findings.AppendLine(name + "Eintritt vor Abrechnungsbeginn der Firma");
				if (!employee.GetDateOfWithDrawal().IsEmpty() && !employee.GetDateOfEntry().IsEmpty() && employee.GetDateOfWithDrawal() < employee.GetDateOfEntry())
					findings.AppendLine(name + "Austritt vor Eintritt");
				if (!employee.GetDateOfWithDrawal().IsEmpty() && !employee.GetJournalizedUntil().IsEmpty() && employee.GetJournalizedUntil() > employee.GetDateOfWithDrawal().GetLastDayOfMonth())
					findings.AppendLine(name + "abgerechnet über den Austritt hinaus");
			}
			mLastCheckUp = employees.Count + " Mitarbeiter geprüft." + Environment.NewLine
				+ (findings.Length == 0 ? "Keine Auffälligkeiten." : findings.ToString());
			TVMessageDialog.ShowMessage(mLastCheckUp);
		}

		/// <summary>The result of the last employee check-up.</summary>
		public string GetLastCheckUp()
		{
			return mLastCheckUp;
		}

		private string mLastCheckUp = "";
	}
}
