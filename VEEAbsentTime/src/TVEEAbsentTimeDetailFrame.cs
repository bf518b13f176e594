/*
 * Lays out each caption with its field in two columns and sends every edit to the detail state's
 * EnableSave. Edits made before SetState hands over a state are ignored, so the page can be filled
 * without enabling Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace VEEAbsentTime
{
	/// <summary>
	/// The detail page of an absence: employee and absence type as chosen in the list, the period and the payroll
	/// data; every edit enables Save.
	/// </summary>
	public class TVEEAbsentTimeDetailFrame : UserControl
	{
		public TVLabel EmployeeVLabel;
		public TVLabel AbsentTimeVLabel;
		public TVDateField ValidFromVDateField;
		public TVDateField ValidUntilVDateField;
		public TVEdit NumberOfHoursVEdit;
		public TVEdit NumberOfWorkingHoursVEdit;
		public TVEdit ComparisonNetVEdit;
		public TVEdit StickPayVEdit;
		public TVEdit AdditionalInfoVEdit;
		public TVCheckBox HalfLeaveDayVCheckBox;
		public TVCheckBox PrintOnStatementOfEarningsVCheckBox;
		private EEAbsentTimeDetailState mState;

		public TVEEAbsentTimeDetailFrame()
		{
			EmployeeVLabel = new TVLabel();
			AbsentTimeVLabel = new TVLabel();
			ValidFromVDateField = new TVDateField { Required = true };
			ValidUntilVDateField = new TVDateField();
			NumberOfHoursVEdit = new TVEdit();
			NumberOfWorkingHoursVEdit = new TVEdit();
			ComparisonNetVEdit = new TVEdit();
			StickPayVEdit = new TVEdit();
			AdditionalInfoVEdit = new TVEdit();
			HalfLeaveDayVCheckBox = new TVCheckBox();
			PrintOnStatementOfEarningsVCheckBox = new TVCheckBox();
			// The captions and the fields are paired by index, so both arrays must keep the same
			// order. A field added without a caption makes lLabels[i] throw.
			string[] lLabels = { "Mitarbeiter", "Fehlzeit", "gültig ab", "gültig bis", "Fehlstunden", "Arbeitsstunden",
				"Vergleichsnettobetrag", "Netto-SL/kal.tgl.", "Name Kind", "halber Tag", "Andruck Vdn" };
			Control[] lFields = { EmployeeVLabel, AbsentTimeVLabel, ValidFromVDateField, ValidUntilVDateField, NumberOfHoursVEdit,
				NumberOfWorkingHoursVEdit, ComparisonNetVEdit, StickPayVEdit, AdditionalInfoVEdit, HalfLeaveDayVCheckBox,
				PrintOnStatementOfEarningsVCheckBox };
			for (int i = 0; i < lFields.Length; i++)
			{
				// Rows are 26 pixels apart, and each caption sits 3 pixels below its field. For
				// example, row 2 puts the caption at y 63 and the field at y 60.
				Controls.Add(new Label { Text = lLabels[i], Location = new Point(8, 11 + i * 26), AutoSize = true });
				lFields[i].Location = new Point(150, 8 + i * 26);
				// Only the first two rows, the employee and absence labels, are 300 wide; every
				// other field is 120.
				lFields[i].Size = new Size(i < 2 ? 300 : 120, 21);
				// The two labels are hooked here too; FieldChanged filters them out by type.
				lFields[i].TextChanged += FieldChanged;
				Controls.Add(lFields[i]);
			}
			// The check boxes also report ticks through CheckedChanged, not only through
			// TextChanged.
			HalfLeaveDayVCheckBox.CheckedChanged += FieldChanged;
			PrintOnStatementOfEarningsVCheckBox.CheckedChanged += FieldChanged;
		}

		public void SetState(EEAbsentTimeDetailState state)
		{
			mState = state;
		}

		private void FieldChanged(object sender, EventArgs e)
		{
			// There is no state before SetState, and a change to a TVLabel never enables Save.
			if (mState != null && !(sender is TVLabel))
				mState.EnableSave();
		}
	}
}
