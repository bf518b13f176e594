using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using VarCom10;

namespace VElo2Account
{
	/// <summary>
	/// The list of report accounts. The selection page (creation months, reasons of delivery, open/deleted,
	/// employees) builds the filter; the report page lists the accounts it selects. Ticking "close" or
	/// "delete" in a row marks the account, Save stores the marks.
	/// </summary>
	public class Elo2AccountListState : NewCallbackListState<Elo2Account, Elo2AccountCallback, EmptyData>
	{
		private const int CLOSE_COLUMN = 0;
		private const int DELETE_COLUMN = 14;
		public Elo2AccountController mController;
		private TVElo2AccountListFrame mFrame;
		private readonly List<Elo2Account> mChangedBos = new List<Elo2Account>();

		public Elo2AccountListState(TVElo2AccountListFrame frame, Elo2AccountController controller)
			: base(frame.Grid, controller)
		{
			mController = controller;
			mFrame = frame;
			mFrame.SetState(this);
		}

		public void GetNoDateMessage()
		{
			TVMessageDialog.ShowMessage("Please enter the creation month from first.");
		}

		/// <summary>
		/// Fills the personnel filter with the employees employed in the creation months (until defaults to
		/// the end of the from month).
		/// </summary>
		public void InitializePReportFilterPanel()
		{
			VDate from = mFrame.ValidFromVDateField.GetVDate();
			if (from.IsEmpty())
				return;
			if (mFrame.ValidUntilVDateField.GetVDate().IsEmpty())
				mFrame.ValidUntilVDateField.SetDate(from.GetLastDayOfMonth());
			mFrame.PReportFilterPanel1.InitializePReportFilterPanel(from.GetFirstDayOfMonth(), mFrame.ValidUntilVDateField.GetVDate().GetLastDayOfMonth());
			mFrame.ValidFromVDateField.SetChanged(false);
		}

		/// <summary>Showing the report page lists the accounts of the selection.</summary>
		public void VPageControl1Change()
		{
			if (mFrame.VPageControl1.SelectedTab == mFrame.MeldungenTabSheet && CheckChanges())
				Load();
			mController.UpdateActions();
		}

		public override Elo2AccountCallback GetCallback()
		{
			Elo2AccountFilter filter = new Elo2AccountFilter();
			filter.SetCreatedMonths(mFrame.ValidFromVDateField.GetVDate(), mFrame.ValidUntilVDateField.GetVDate());
			if (mFrame.RegistrationVCheckBox.Checked)
				filter.AddReason(Elo2ReasonEnum.Registration);
			if (mFrame.SuspensionVCheckBox.Checked)
				filter.AddReason(Elo2ReasonEnum.Suspension);
			if (mFrame.ModificationVCheckBox.Checked)
				filter.AddReason(Elo2ReasonEnum.Modification);
			if (mFrame.ElstamVCheckBox.Checked)
				filter.AddReason(Elo2ReasonEnum.ElstamRequest);
			filter.SetOnlyOpen(mFrame.OnlyOpenAccountsCheckBox.Checked);
			filter.SetWithDeleted(mFrame.WithDeletedCheckBox.Checked);
			filter.SetOidEmployees(mFrame.PReportFilterPanel1.GetOidEmployees());
			mChangedBos.Clear();
			return Elo2Account.GetElo2Accounts(filter);
		}

		public override void FillData()
		{
			Elo2Account account = GetSelected();
			if (account == null)
				return;
			EmployeeShort employee = account.GetEmployeeShort();
			VDate month = account.GetReportMonth();
			mGrid.SetCellValue(CLOSE_COLUMN, mPos, account.IsClosed());
			mGrid.SetCellValue(1, mPos, employee.GetPersonnelNumber());
			mGrid.SetCellValue(2, mPos, employee.GetSurname() + ", " + employee.GetFirstname());
			mGrid.SetCellValue(3, mPos, month.IsEmpty() ? "" : month.ToDateTime().ToString("MM.yyyy"));
			mGrid.SetCellValue(4, mPos, account.GetPeriodStart());
			mGrid.SetCellValue(5, mPos, account.GetCreatedOn());
			mGrid.SetCellValue(6, mPos, account.GetReason().ToString());
			mGrid.SetCellValue(7, mPos, account.IsReversal());
			mGrid.SetCellValue(8, mPos, account.GetTaxId());
			mGrid.SetCellValue(9, mPos, account.IsTransmitted());
			mGrid.SetCellValue(10, mPos, account.IsAcknowledged());
			mGrid.SetCellValue(11, mPos, account.GetErrorMessage());
			mGrid.SetCellValue(12, mPos, account.IsManual());
			mGrid.SetCellValue(13, mPos, account.IsDeleted());
			mGrid.SetCellValue(DELETE_COLUMN, mPos, account.IsDeleted());
			mGrid.SetCellValue(15, mPos, account.GetFileNumber());
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			switch (col)
			{
				case CLOSE_COLUMN:
				case 7:
				case 9:
				case 10:
				case 12:
				case 13:
				case DELETE_COLUMN:
					return new VBoolCellFormatter();
				default:
					return null;
			}
		}

		/// <summary>Only the close and delete ticks are edited.</summary>
		public override bool GridIsCellEditable(int col, int row)
		{
			return IsValid(row) && (col == CLOSE_COLUMN || col == DELETE_COLUMN);
		}

		/// <summary>Marks the account of the row closed or deleted (stored by Save).</summary>
		public override void GridCheckBoxClick(int col, int row, bool state)
		{
			Elo2Account account = GetPos(row);
			if (account == null)
				return;
			if (col == CLOSE_COLUMN)
				account.SetClosed(state);
			else if (col == DELETE_COLUMN)
				account.SetDeleted(state);
			if (!mChangedBos.Contains(account))
				mChangedBos.Add(account);
		}

		public override void SaveImpl()
		{
			foreach (Elo2Account account in mChangedBos)
				account.Save();
			mChangedBos.Clear();
		}

		/// <summary>The list is read again, so the open/deleted selection applies to the stored marks.</summary>
		protected override void AfterSave()
		{
			Load();
		}

		public override void NotSaved()
		{
			base.NotSaved();
			mChangedBos.Clear();
		}
	}
}
