/*
 * A dialog asking from which day a record's history should be shown. When the box is ticked,
 * GetDestinationTimePoint returns the picker's day; when it is not, it returns an empty date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace PForms
{
	/// <summary>
	/// Asks which history of a record to show: the complete history (no day ticked) or the history as it was
	/// entered at the end of the ticked day.
	/// </summary>
	public class TVEffectiveSelectForm : Form
	{
		public CheckBox DestinationTimePointCheckBox;
		public DateTimePicker DestinationTimePointDateTimePicker;
		public Button OkButton;
		public Button CancelSelectButton;

		public TVEffectiveSelectForm()
		{
			InitializeComponent();
		}

		/// <summary>The ticked day, empty for the complete history.</summary>
		public VDate GetDestinationTimePoint()
		{
			// The picker's value is used whether or not the user changed it.
			return DestinationTimePointCheckBox.Checked ? new VDate(DestinationTimePointDateTimePicker.Value) : new VDate("");
		}

		private void InitializeComponent()
		{
			DestinationTimePointCheckBox = new CheckBox();
			DestinationTimePointDateTimePicker = new DateTimePicker();
			OkButton = new Button();
			CancelSelectButton = new Button();
			SuspendLayout();
			DestinationTimePointCheckBox.Text = "Historie zum Stand (sonst komplette Historie)";
			DestinationTimePointCheckBox.Location = new Point(8, 8);
			DestinationTimePointCheckBox.AutoSize = true;
			DestinationTimePointDateTimePicker.Location = new Point(8, 36);
			DestinationTimePointDateTimePicker.Size = new Size(160, 21);
			DestinationTimePointDateTimePicker.Format = DateTimePickerFormat.Short;
			OkButton.Text = "OK";
			OkButton.Location = new Point(136, 72);
			OkButton.DialogResult = DialogResult.OK;
			CancelSelectButton.Text = "Abbrechen";
			CancelSelectButton.Location = new Point(217, 72);
			CancelSelectButton.DialogResult = DialogResult.Cancel;
			AcceptButton = OkButton;
			CancelButton = CancelSelectButton;
			ClientSize = new Size(300, 104);
			Controls.AddRange(new Control[] { DestinationTimePointCheckBox, DestinationTimePointDateTimePicker, OkButton, CancelSelectButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "TVEffectiveSelectForm";
			Text = "Komplette Historie";
			ResumeLayout(false);
		}
	}
}
