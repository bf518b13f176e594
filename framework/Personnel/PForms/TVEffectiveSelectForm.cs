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
		public DateTimePicker DestinationTimePointDateTimePicker;
		public Label DestinationTimePointLabel;
		public Button OkButton;
		public Button CancelSelectButton;

		public TVEffectiveSelectForm()
		{
			InitializeComponent();
		}

		/// <summary>The ticked day, empty for the complete history.</summary>
		public VDate GetDestinationTimePoint()
		{
			return DestinationTimePointDateTimePicker.Checked ? new VDate(DestinationTimePointDateTimePicker.Value) : new VDate();
		}

		private void InitializeComponent()
		{
			DestinationTimePointLabel = new Label();
			DestinationTimePointDateTimePicker = new DateTimePicker();
			OkButton = new Button();
			CancelSelectButton = new Button();
			SuspendLayout();
			DestinationTimePointLabel.Text = "Historie zum Stand (ohne Datum: komplette Historie)";
			DestinationTimePointLabel.Location = new Point(8, 12);
			DestinationTimePointLabel.AutoSize = true;
			DestinationTimePointDateTimePicker.Location = new Point(8, 36);
			DestinationTimePointDateTimePicker.Size = new Size(160, 21);
			DestinationTimePointDateTimePicker.Format = DateTimePickerFormat.Short;
			DestinationTimePointDateTimePicker.ShowCheckBox = true;
			DestinationTimePointDateTimePicker.Checked = false;
			OkButton.Text = "OK";
			OkButton.Location = new Point(136, 72);
			OkButton.DialogResult = DialogResult.OK;
			CancelSelectButton.Text = "Abbrechen";
			CancelSelectButton.Location = new Point(217, 72);
			CancelSelectButton.DialogResult = DialogResult.Cancel;
			AcceptButton = OkButton;
			CancelButton = CancelSelectButton;
			ClientSize = new Size(300, 104);
			Controls.AddRange(new Control[] { DestinationTimePointLabel, DestinationTimePointDateTimePicker, OkButton, CancelSelectButton });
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
