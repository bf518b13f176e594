/*
 * Asks for a reversal date and the financial year it lies in. SetCompanyShort loads the company's
 * years into the combo box. From then on, every change of the date selects the year that contains
 * it, so the year follows the date unless the user picks another. GetDate and GetFinancialYear
 * hand back the results through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Asks the date at which a posted allocation is reversed and the financial year it falls in.
	/// </summary>
	public class TVSelectCancelDate : VarCom10.TVForm
	{
		public DateTimePicker DatePicker = new DateTimePicker();
		public ComboBox FinancialYearComboBox = new ComboBox();
		public Button OKButton = new Button();
		public Button CancelDialogButton = new Button();
		/// <summary>
		/// The years in combo box order, so an index in the box is an index into this list.
		/// </summary>
		private List<FinancialYear> mYears = new List<FinancialYear>();

		public TVSelectCancelDate()
		{
			Text = "Reversal date";
			ClientSize = new System.Drawing.Size(260, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			DatePicker.Location = new System.Drawing.Point(8, 8);
			DatePicker.Format = DateTimePickerFormat.Short;
			DatePicker.ValueChanged += DateChanged;
			FinancialYearComboBox.Location = new System.Drawing.Point(8, 36);
			FinancialYearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(92, 66);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.Location = new System.Drawing.Point(174, 66);
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			Controls.AddRange(new Control[] { DatePicker, FinancialYearComboBox, OKButton, CancelDialogButton });
		}

		public void SetEnterLikeTab(bool enterLikeTab)
		{
		}

		/// <summary>Offers the financial years of the company.</summary>
		public void SetCompanyShort(CompanyShort company)
		{
			mYears = company == null ? new List<FinancialYear>() : FinancialYear.GetFinancialYears(new ObjectID(company.ObjectID));
			FinancialYearComboBox.Items.Clear();
			foreach (FinancialYear year in mYears)
				FinancialYearComboBox.Items.Add((string)year.GetCode());
			// Selects the year of the date already in the picker as soon as the years are loaded.
			DateChanged(this, EventArgs.Empty);
		}

		public void SetDate(VDate date)
		{
			// A null or empty date keeps the picker's value. A different date raises ValueChanged
			// and so selects its year again.
			if (date != null && !date.IsEmpty())
				DatePicker.Value = date.ToDateTime();
		}

		public void GetDate(ref VDate date)
		{
			date = new VDate(DatePicker.Value.Date);
		}

		/// <summary>The chosen financial year (an empty one when none is chosen).</summary>
		public void GetFinancialYear(ref FinancialYear year)
		{
			int index = FinancialYearComboBox.SelectedIndex;
			// An index outside the list, such as -1 when no year is chosen, gives an empty
			// FinancialYear rather than null.
			year = index < 0 || index >= mYears.Count ? new FinancialYear() : new FinancialYear(mYears[index]);
		}

		private void DateChanged(object sender, EventArgs e)
		{
			VDate date = new VDate(DatePicker.Value.Date);
			// FindIndex gives -1 when no year contains the date, which clears the combo selection.
			// If years overlap, the first one in the list wins.
			FinancialYearComboBox.SelectedIndex = mYears.FindIndex(y => y.Contains(date));
		}
	}
}
