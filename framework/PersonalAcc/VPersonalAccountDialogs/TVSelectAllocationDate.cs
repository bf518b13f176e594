/*
 * A fixed dialog with a short date picker and OK and Cancel buttons. The caller presets the day
 * with SetDate, shows the form and reads the chosen day back with GetDate.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Asks the date of an allocation.
	/// </summary>
	public class TVSelectAllocationDate : VarCom10.TVForm
	{
		public DateTimePicker DatePicker = new DateTimePicker();
		public Button OKButton = new Button();
		public Button CancelDialogButton = new Button();

		public TVSelectAllocationDate()
		{
			Text = "Allocation date";
			ClientSize = new System.Drawing.Size(260, 72);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			DatePicker.Location = new System.Drawing.Point(8, 8);
			DatePicker.Format = DateTimePickerFormat.Short;
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(92, 38);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.Location = new System.Drawing.Point(174, 38);
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			Controls.AddRange(new Control[] { DatePicker, OKButton, CancelDialogButton });
		}

		public VDate GetDate()
		{
			// Only the date part is kept; the picker's time of day is dropped.
			return new VDate(DatePicker.Value.Date);
		}

		public void SetDate(VDate date)
		{
			// A null or empty date leaves the picker on its current value, which on a new form is
			// today.
			if (date != null && !date.IsEmpty())
				DatePicker.Value = date.ToDateTime();
		}
	}
}
