/*
 * Shows one employee absence in the detail frame and writes the user's edits back into it.
 * FillData copies the business object into the frame's labels, date fields, edits and check boxes.
 * RetrieveData reads those controls back into the object. Both work on mBo from the base state.
 * The frame must already be built, because the constructor hands it this state.
 */
using System;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using VarCom10;

namespace VEEAbsentTime
{
	/// <summary>
	/// The detail page of the absence selected in the list: shows it, copies the edited period and payroll data
	/// back on Save and commits it through the list; First/Previous/Next/Last walk the list.
	/// </summary>
	public class EEAbsentTimeDetailState : VDetailState<EEAbsentTime, EmptyData>
	{
		private readonly TVEEAbsentTimeDetailFrame mFrame;

		public EEAbsentTimeDetailState(TVEEAbsentTimeDetailFrame frame, EEAbsentTimeController controller, EEAbsentTimeCBListState list)
			: base(controller, list)
		{
			mFrame = frame;
			// Lets the frame's event handlers reach this state.
			mFrame.SetState(this);
		}

		public override void FillData()
		{
			EmployeeShort lEmployee = mBo.GetRoot().GetEmployeeShort();
			mFrame.EmployeeVLabel.Text = lEmployee.GetPersonnelNumber() + " " + lEmployee.GetSurname() + ", " + lEmployee.GetFirstname();
			// Cleared first so that an absence with no type reference shows an empty label, not
			// the text left from the previous record.
			mFrame.AbsentTimeVLabel.Text = "";
			if (mBo.GetRoot().GetOidAbsentTime().Length > 0)
			{
				try
				{
					// Looks up the absence type at the record's own effective and valid dates. A
					// VException puts its message into the label, so the rest of the fill still
					// runs.
					AbsentTime lType = AbsentTime.GetFullObjectFromObjectId(mBo.GetRoot().GetOidAbsentTime(), mBo.GetEffectiveFrom(), mBo.GetValidFrom());
					mFrame.AbsentTimeVLabel.Text = lType.GetRoot().GetAbsentTimeKey() + " " + lType.GetHistory().GetShortDescrition();
				}
				catch (VException e)
				{
					mFrame.AbsentTimeVLabel.Text = e.Message;
				}
			}
			EEAbsentTimeTP lHistory = mBo.GetHistory();
			mFrame.ValidFromVDateField.SetDate(mBo.GetValidFrom());
			mFrame.ValidUntilVDateField.SetDate(mBo.GetValidUntil());
			mFrame.NumberOfHoursVEdit.Text = lHistory.GetNumberOfHours().ToString();
			mFrame.NumberOfWorkingHoursVEdit.Text = lHistory.GetNumberOfWorkingHours().ToString();
			mFrame.ComparisonNetVEdit.Text = lHistory.GetComparisonNet().ToString();
			mFrame.StickPayVEdit.Text = lHistory.GetStickPay().ToString();
			mFrame.AdditionalInfoVEdit.Text = lHistory.GetAdditionalInfo();
			mFrame.HalfLeaveDayVCheckBox.Checked = lHistory.GetHalfLeaveDay();
			mFrame.PrintOnStatementOfEarningsVCheckBox.Checked = lHistory.GetPrintOnStatementOfEarnings();
		}

		public override void RetrieveData()
		{
			mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
			mBo.SetValidUntil(mFrame.ValidUntilVDateField.GetVDate());
			var lHistory = new EEAbsentTimeTP(mBo.GetHistory());
			// Each numeric edit's text goes through VGrid.ValueToDecimal and is wrapped in a
			// VFixed.
			lHistory.SetNumberOfHours(new VFixed(VGrid.ValueToDecimal(mFrame.NumberOfHoursVEdit.Text)));
			lHistory.SetNumberOfWorkingHours(new VFixed(VGrid.ValueToDecimal(mFrame.NumberOfWorkingHoursVEdit.Text)));
			lHistory.SetComparisonNet(new VFixed(VGrid.ValueToDecimal(mFrame.ComparisonNetVEdit.Text)));
			lHistory.SetStickPay(new VFixed(VGrid.ValueToDecimal(mFrame.StickPayVEdit.Text)));
			lHistory.SetAdditionalInfo(mFrame.AdditionalInfoVEdit.Text);
			lHistory.SetHalfLeaveDay(mFrame.HalfLeaveDayVCheckBox.Checked);
			lHistory.SetPrintOnStatementOfEarnings(mFrame.PrintOnStatementOfEarningsVCheckBox.Checked);
			// The new history object, built from the current one, replaces the old one only after
			// every field has been set on it.
			mBo.SetHistory(lHistory);
		}
	}
}
