using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PComponents
{
	/// <summary>
	/// The head of a payroll page: the employee the page shows (personnel number and name) and the day the
	/// shown values are seen from.
	/// </summary>
	public class TPTopPanel : UserControl
	{
		private readonly Label mKeyLabel = new Label();
		private readonly Label mKeyValue = new Label();
		private readonly Label mTopLabel = new Label();
		private readonly Label mVDateLabel = new Label();
		private readonly Label mVDateValue = new Label();
		private int mLeft0 = 100;

		public TPTopPanel()
		{
			mKeyLabel.Text = "Pers.-Nr.";
			mVDateLabel.Text = "Stand";
			foreach (Label label in new[] { mTopLabel, mKeyLabel, mKeyValue, mVDateLabel, mVDateValue })
			{
				label.AutoSize = true;
				Controls.Add(label);
			}
			Layout += (s, e) => ArrangeLabels();
		}

		/// <summary>The caption in front of the employee (null keeps the default).</summary>
		public string KeyLabel
		{
			get { return mKeyLabel.Text; }
			set { if (value != null) mKeyLabel.Text = value; }
		}

		public bool KeyVisible
		{
			get { return mKeyValue.Visible; }
			set { mKeyLabel.Visible = value; mKeyValue.Visible = value; }
		}

		/// <summary>Where the values start, right of their captions.</summary>
		public int Left0
		{
			get { return mLeft0; }
			set { mLeft0 = value; ArrangeLabels(); }
		}

		public string TopLabel
		{
			get { return mTopLabel.Text; }
			set { mTopLabel.Text = value ?? ""; }
		}

		public bool TopLabelVisible
		{
			get { return mTopLabel.Visible; }
			set { mTopLabel.Visible = value; }
		}

		public TopPanelValues Type { get; set; }

		/// <summary>The caption in front of the day (null keeps the default).</summary>
		public string VDateLabel
		{
			get { return mVDateLabel.Text; }
			set { if (value != null) mVDateLabel.Text = value; }
		}

		/// <summary>Shows the employee: personnel number, surname and first name.</summary>
		public void SetEmployeeDetails(EmployeeShort employee)
		{
			mKeyValue.Text = employee == null || !employee.IsStored() ? ""
				: employee.GetPersonnelNumber() + "   " + employee.GetSurname() + ", " + employee.GetFirstname();
		}

		/// <summary>Shows the day the values are seen from.</summary>
		public void SetVDate(VDate day)
		{
			mVDateValue.Text = day == null ? "" : day.ToString();
		}

		private void ArrangeLabels()
		{
			mTopLabel.Location = new Point(8, 4);
			mKeyLabel.Location = new Point(8, 24);
			mKeyValue.Location = new Point(mLeft0, 24);
			mVDateLabel.Location = new Point(8, 44);
			mVDateValue.Location = new Point(mLeft0, 44);
		}
	}
}
