/*
 * Shows a modal dialog that takes a CSV file name, typed in or chosen with a file picker, and one
 * of two date orders held by a pair of radio buttons. After the dialog closes, the caller reads
 * ddmmyyyDateFormat and GetFileName. The OK handler keeps the dialog open while the trimmed name
 * is empty.
 */
using System;
using System.Windows.Forms;

namespace VTaxConfirmation
{
	/// <summary>
	/// Asks for the CSV file of tax confirmations to import and the order of the dotted dates in it
	/// (day first, dd.mm.yyyy, or year first, yyyy.mm.dd).
	/// </summary>
	public class ImportCSVDialog : VarCom10.TVForm
	{
		public System.Windows.Forms.Label FileNameLabel;
		public System.Windows.Forms.TextBox FileNameEdit;
		public System.Windows.Forms.Button BrowseButton;
		public System.Windows.Forms.GroupBox DateFormatGroupBox;
		public System.Windows.Forms.RadioButton DayFirstRadioButton;
		public System.Windows.Forms.RadioButton YearFirstRadioButton;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelDialogButton;
		private System.ComponentModel.Container components = null;

		public ImportCSVDialog()
		{
			bool __DisposeControl = true;
			// If InitializeComponent throws, the half-built form is disposed here.
			try {
				InitializeComponent();
				__DisposeControl = false;
			}
			finally {
				if (__DisposeControl)
					base.Dispose(true);
			}
		}

		/// <summary>True when the file's dates are day first (dd.mm.yyyy), false when year first (yyyy.mm.dd).</summary>
		public bool ddmmyyyDateFormat
		{
			get { return DayFirstRadioButton.Checked; }
			// Both buttons are set explicitly, so assigning false checks the year-first button and
			// never leaves both clear.
			set { DayFirstRadioButton.Checked = value; YearFirstRadioButton.Checked = !value; }
		}

		/// <summary>The file chosen, as typed or picked.</summary>
		public string GetFileName()
		{
			return FileNameEdit.Text.Trim();
		}

		private void BrowseButtonClick(object sender, EventArgs e)
		{
			using (OpenFileDialog openDialog = new OpenFileDialog()) {
				openDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
				// Seeding FileName opens the picker on the current text. A cancelled picker leaves
				// the field unchanged.
				openDialog.FileName = FileNameEdit.Text;
				if (openDialog.ShowDialog(this) == DialogResult.OK)
					FileNameEdit.Text = openDialog.FileName;
			}
		}

		/// <summary>
		/// OK closes the dialog only with a file name.
		/// </summary>
		private void OKButtonClick(object sender, EventArgs e)
		{
			// Setting None overrides the OK button's DialogResult for this click, so the form
			// stays open. A name made only of spaces counts as empty after Trim.
			if (GetFileName().Length == 0)
				DialogResult = DialogResult.None;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.FileNameLabel = new System.Windows.Forms.Label();
			this.FileNameEdit = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.DateFormatGroupBox = new System.Windows.Forms.GroupBox();
			this.DayFirstRadioButton = new System.Windows.Forms.RadioButton();
			this.YearFirstRadioButton = new System.Windows.Forms.RadioButton();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.DateFormatGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// FileNameLabel
			//
			this.FileNameLabel.Location = new System.Drawing.Point(8, 14);
			this.FileNameLabel.Name = "FileNameLabel";
			this.FileNameLabel.Size = new System.Drawing.Size(60, 20);
			this.FileNameLabel.Text = "File";
			//
			// FileNameEdit
			//
			this.FileNameEdit.Location = new System.Drawing.Point(72, 12);
			this.FileNameEdit.Name = "FileNameEdit";
			this.FileNameEdit.Size = new System.Drawing.Size(300, 21);
			this.FileNameEdit.TabIndex = 0;
			//
			// BrowseButton
			//
			this.BrowseButton.Location = new System.Drawing.Point(378, 10);
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new System.Drawing.Size(30, 23);
			this.BrowseButton.TabIndex = 1;
			this.BrowseButton.Text = "...";
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButtonClick);
			//
			// DateFormatGroupBox
			//
			this.DateFormatGroupBox.Controls.Add(this.DayFirstRadioButton);
			this.DateFormatGroupBox.Controls.Add(this.YearFirstRadioButton);
			this.DateFormatGroupBox.Location = new System.Drawing.Point(8, 44);
			this.DateFormatGroupBox.Name = "DateFormatGroupBox";
			this.DateFormatGroupBox.Size = new System.Drawing.Size(400, 50);
			this.DateFormatGroupBox.TabIndex = 2;
			this.DateFormatGroupBox.TabStop = false;
			this.DateFormatGroupBox.Text = "Date format";
			//
			// DayFirstRadioButton
			//
			this.DayFirstRadioButton.Checked = true;
			this.DayFirstRadioButton.Location = new System.Drawing.Point(12, 20);
			this.DayFirstRadioButton.Name = "DayFirstRadioButton";
			this.DayFirstRadioButton.Size = new System.Drawing.Size(150, 20);
			this.DayFirstRadioButton.TabIndex = 0;
			this.DayFirstRadioButton.TabStop = true;
			this.DayFirstRadioButton.Text = "dd.mm.yyyy";
			//
			// YearFirstRadioButton
			//
			this.YearFirstRadioButton.Location = new System.Drawing.Point(200, 20);
			this.YearFirstRadioButton.Name = "YearFirstRadioButton";
			this.YearFirstRadioButton.Size = new System.Drawing.Size(150, 20);
			this.YearFirstRadioButton.TabIndex = 1;
			this.YearFirstRadioButton.Text = "yyyy.mm.dd";
			//
			// OKButton
			//
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(252, 104);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButtonClick);
			//
			// CancelDialogButton
			//
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(333, 104);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 4;
			this.CancelDialogButton.Text = "Cancel";
			//
			// ImportCSVDialog
			//
			this.AcceptButton = this.OKButton;
			base.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(416, 138);
			this.Controls.Add(this.FileNameLabel);
			this.Controls.Add(this.FileNameEdit);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.DateFormatGroupBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportCSVDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import tax confirmations";
			this.DateFormatGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
