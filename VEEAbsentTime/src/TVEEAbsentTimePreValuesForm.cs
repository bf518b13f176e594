/*
 * A modal dialog that holds the default values for new absence rows, along with one transfer box
 * per value. ShowForm stores the company oid that personnel numbers are resolved against. Callers
 * then read each value through a getter, and each getter resolves the current text again on every
 * call. GetPnr and GetName look up the company's employees each time. The absence key is looked up
 * among the types valid at the default valid-from date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using VarCom10;

namespace VEEAbsentTime
{
	/// <summary>
	/// The default values of new absence rows ("Vorbelegung"): employee, period, absence type, hours and half
	/// day, each either given here or, when its transfer box is ticked, taken over from the row above.
	/// </summary>
	public class TVEEAbsentTimePreValuesForm : Form
	{
		public TextBox PnrTextBox;
		public TVDateField ValidFromVDateField;
		public TVDateField ValidUntilVDateField;
		public TextBox AbsentTimeKeyTextBox;
		public TextBox NumberOfHoursTextBox;
		public TextBox NumberOfHoursWorkingTextBox;
		public CheckBox HalfLeaveDayCheckBox;
		public CheckBox TransferPnrCheckBox;
		public CheckBox TransferValidFromCheckBox;
		public CheckBox TransferValidUntilCheckBox;
		public CheckBox TransferAbsentTimeCheckBox;
		public CheckBox TransferNumberOfHoursCheckBox;
		public CheckBox TransferNumberOfHoursWorkingCheckBox;
		public CheckBox TransferHalfLeaveDayCheckBox;
		public Button OkButton;
		public Button CancelPreValuesButton;
		private string mOidPCompany = "";

		public TVEEAbsentTimePreValuesForm()
		{
			InitializeComponent();
		}

		/// <summary>Asks for the default values of the company's new rows.</summary>
		public DialogResult ShowForm(string oidPCompany)
		{
			// A null company is kept as an empty string.
			mOidPCompany = oidPCompany ?? "";
			return ShowDialog();
		}

		public bool TransferPnr()
		{
			return TransferPnrCheckBox.Checked;
		}

		public bool TransferValidFrom()
		{
			return TransferValidFromCheckBox.Checked;
		}

		public bool TransferValidUntil()
		{
			return TransferValidUntilCheckBox.Checked;
		}

		public bool TransferAbsentTime()
		{
			return TransferAbsentTimeCheckBox.Checked;
		}

		public bool TransferNumberOfHours()
		{
			return TransferNumberOfHoursCheckBox.Checked;
		}

		public bool TransferNumberOfHoursWorking()
		{
			return TransferNumberOfHoursWorkingCheckBox.Checked;
		}

		public bool TransferHalfLeaveDay()
		{
			return TransferHalfLeaveDayCheckBox.Checked;
		}

		/// <summary>True when a transfer box is ticked.</summary>
		public bool TransferChecked()
		{
			return TransferPnr() || TransferValidFrom() || TransferValidUntil() || TransferAbsentTime() || TransferNumberOfHours()
				|| TransferNumberOfHoursWorking() || TransferHalfLeaveDay();
		}

		/// <summary>True when a default value is given.</summary>
		public bool PreValues()
		{
			// A personnel number that is no employee of the company, or a key that resolves to no
			// absence type, counts as no default. For example, the number text "abc" does not
			// count, but any text in the hours boxes does.
			return GetPnr() > 0 || !ValidFromVDateField.GetVDate().IsEmpty() || !ValidUntilVDateField.GetVDate().IsEmpty()
				|| GetOidAbsentTime().Length > 0 || NumberOfHoursTextBox.Text.Trim().Length > 0
				|| NumberOfHoursWorkingTextBox.Text.Trim().Length > 0 || HalfLeaveDayCheckBox.Checked;
		}

		/// <summary>The default employee (an empty one when the number is none of the company's employees).</summary>
		public void GetEmployeeShort(ref EmployeeShort aEmployeeShort)
		{
			int lPnr;
			EmployeeShort lFound = null;
			// Text that is not a number and a number that matches no employee both leave lFound
			// null.
			if (int.TryParse(PnrTextBox.Text.Trim(), out lPnr))
				lFound = EmployeeShort.GetEmployeeShorts(mOidPCompany).Find(e => e.GetPersonnelNumber() == lPnr);
			aEmployeeShort = new EmployeeShort(lFound);
		}

		public int GetPnr()
		{
			EmployeeShort lEmployeeShort = null;
			GetEmployeeShort(ref lEmployeeShort);
			return lEmployeeShort.GetPersonnelNumber();
		}

		public string GetName()
		{
			EmployeeShort lEmployeeShort = null;
			GetEmployeeShort(ref lEmployeeShort);
			// The name is formatted as "Surname, Firstname", and it is empty unless the number is
			// above zero.
			return lEmployeeShort.GetPersonnelNumber() > 0 ? lEmployeeShort.GetSurname() + ", " + lEmployeeShort.GetFirstname() : "";
		}

		public void GetValidFrom(ref VDate aValidFrom)
		{
			aValidFrom = ValidFromVDateField.GetVDate();
		}

		public void GetValidUntil(ref VDate aValidUntil)
		{
			aValidUntil = ValidUntilVDateField.GetVDate();
		}

		/// <summary>The default absence type (its oid; empty when the key is no type of the tax table).</summary>
		public string GetAbsentTime()
		{
			return GetOidAbsentTime();
		}

		public string GetOidAbsentTime()
		{
			AbsentTime lAbsentTime = FindAbsentTime();
			// The oid is the object ID of the found type's root, turned into a string.
			return lAbsentTime == null ? "" : lAbsentTime.GetRoot().GetObjectID().ToString();
		}

		public string GetAbsentTimeKey()
		{
			AbsentTime lAbsentTime = FindAbsentTime();
			return lAbsentTime == null ? "" : lAbsentTime.GetRoot().GetAbsentTimeKey();
		}

		public void GetNumberOfHours(ref VFixed aNumberOfHours)
		{
			aNumberOfHours = new VFixed(VGrid.ValueToDecimal(NumberOfHoursTextBox.Text));
		}

		public void GetNumberOfHoursWorking(ref VFixed aNumberOfHoursWorking)
		{
			aNumberOfHoursWorking = new VFixed(VGrid.ValueToDecimal(NumberOfHoursWorkingTextBox.Text));
		}

		public bool GetHalfLeaveDay()
		{
			return HalfLeaveDayCheckBox.Checked;
		}

		private AbsentTime FindAbsentTime()
		{
			string lKey = AbsentTimeKeyTextBox.Text.Trim();
			// An empty key returns null without a lookup. The types come from the valid-from date,
			// so changing that date can change whether a key resolves. Keys are compared ignoring
			// case, so "k" matches "K".
			return lKey.Length == 0 ? null : AbsentTime.GetAbsentTimes(ValidFromVDateField.GetVDate())
				.Find(a => string.Equals(a.GetRoot().GetAbsentTimeKey(), lKey, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>
		/// Labels, fields and transfer boxes are three parallel arrays laid out by index in rows 28
		/// pixels apart. OK and Cancel close the dialog through their DialogResult values.
		/// </summary>
		private void InitializeComponent()
		{
			PnrTextBox = new TextBox();
			ValidFromVDateField = new TVDateField();
			ValidUntilVDateField = new TVDateField();
			AbsentTimeKeyTextBox = new TextBox();
			NumberOfHoursTextBox = new TextBox();
			NumberOfHoursWorkingTextBox = new TextBox();
			HalfLeaveDayCheckBox = new CheckBox();
			TransferPnrCheckBox = new CheckBox();
			TransferValidFromCheckBox = new CheckBox();
			TransferValidUntilCheckBox = new CheckBox();
			TransferAbsentTimeCheckBox = new CheckBox();
			TransferNumberOfHoursCheckBox = new CheckBox();
			TransferNumberOfHoursWorkingCheckBox = new CheckBox();
			TransferHalfLeaveDayCheckBox = new CheckBox();
			OkButton = new Button();
			CancelPreValuesButton = new Button();
			SuspendLayout();
			string[] lLabels = { "Pers.-Nr.", "Gültig von", "Gültig bis", "Fehlzeit", "Fehlstunden", "Arbeitsstunden", "Halber Tag" };
			Control[] lFields = { PnrTextBox, ValidFromVDateField, ValidUntilVDateField, AbsentTimeKeyTextBox, NumberOfHoursTextBox,
				NumberOfHoursWorkingTextBox, HalfLeaveDayCheckBox };
			CheckBox[] lTransfers = { TransferPnrCheckBox, TransferValidFromCheckBox, TransferValidUntilCheckBox, TransferAbsentTimeCheckBox,
				TransferNumberOfHoursCheckBox, TransferNumberOfHoursWorkingCheckBox, TransferHalfLeaveDayCheckBox };
			for (int i = 0; i < lLabels.Length; i++)
			{
				Controls.Add(new Label { Text = lLabels[i], Location = new Point(8, 11 + i * 28), AutoSize = true });
				lFields[i].Location = new Point(110, 8 + i * 28);
				lFields[i].Size = new Size(100, 21);
				lTransfers[i].Text = "aus Vorzeile";
				lTransfers[i].Location = new Point(220, 8 + i * 28);
				lTransfers[i].AutoSize = true;
				Controls.Add(lFields[i]);
				Controls.Add(lTransfers[i]);
			}
			OkButton.Text = "OK";
			OkButton.Location = new Point(156, 208);
			OkButton.DialogResult = DialogResult.OK;
			CancelPreValuesButton.Text = "Abbrechen";
			CancelPreValuesButton.Location = new Point(237, 208);
			CancelPreValuesButton.DialogResult = DialogResult.Cancel;
			Controls.Add(OkButton);
			Controls.Add(CancelPreValuesButton);
			AcceptButton = OkButton;
			CancelButton = CancelPreValuesButton;
			ClientSize = new Size(320, 240);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TVEEAbsentTimePreValuesForm";
			Text = "Vorbelegung";
			ResumeLayout(false);
		}
	}
}
