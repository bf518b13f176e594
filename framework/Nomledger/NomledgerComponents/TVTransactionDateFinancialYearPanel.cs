using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerComponents
{
	/// <summary>
	/// The transaction date of a transaction with its financial year: a date field and a combo box of the
	/// company's financial years. A date typed by the user selects the year that holds it (OnYearChange);
	/// a year chosen by the user is kept. Left0/Top0/Width0 place the date field, Left1/Top1/Width1 the combo.
	/// </summary>
	public class TVTransactionDateFinancialYearPanel : TVPanel
	{
		public TVLabel DateLabel;
		public TVDateField DateField;
		public TVLabel FinancialYearLabel;
		public TVComboBox FinancialYearComboBox;
		private CompanyShort mCompanyShort;
		private List<FinancialYear> mFinancialYears = new List<FinancialYear>();
		private bool mFilling;

		/// <summary>The user changed the date (each edit).</summary>
		public event EventHandler OnDateChange;
		/// <summary>The user left the date field.</summary>
		public event EventHandler OnDateExit;
		/// <summary>The financial year changed (the user chose another one, or a typed date selected it).</summary>
		public event EventHandler OnYearChange;
		/// <summary>The user left the financial year combo box.</summary>
		public event EventHandler OnYearExit;
		/// <summary>The date moved into another period of the year.</summary>
		public event EventHandler OnPeriodChange;

		public TVTransactionDateFinancialYearPanel()
		{
			DateLabel = new TVLabel();
			DateField = new TVDateField();
			FinancialYearLabel = new TVLabel();
			FinancialYearComboBox = new TVComboBox();
			DateLabel.Text = "Transaction Date";
			DateLabel.AutoSize = true;
			DateLabel.Location = new Point(0, 3);
			FinancialYearLabel.Text = "Financial Year";
			FinancialYearLabel.AutoSize = true;
			FinancialYearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			DateField.Name = "DateField";
			FinancialYearComboBox.Name = "FinancialYearComboBox";
			Controls.Add(DateLabel);
			Controls.Add(DateField);
			Controls.Add(FinancialYearLabel);
			Controls.Add(FinancialYearComboBox);
			Left0 = 120;
			Left1 = 380;
			Width0 = 120;
			Width1 = 120;
			DateField.TextChanged += delegate { if (!mFilling && OnDateChange != null) OnDateChange(this, EventArgs.Empty); };
			DateField.Leave += DateFieldLeave;
			FinancialYearComboBox.SelectedIndexChanged += delegate { if (!mFilling && OnYearChange != null) OnYearChange(this, EventArgs.Empty); };
			FinancialYearComboBox.Leave += delegate { if (OnYearExit != null) OnYearExit(this, EventArgs.Empty); };
		}

		public int Left0
		{
			get { return DateField.Left; }
			set { DateField.Left = value; }
		}

		public int Top0
		{
			get { return DateField.Top; }
			set { DateField.Top = value; DateLabel.Top = value + 3; }
		}

		public int Width0
		{
			get { return DateField.Width; }
			set { DateField.Width = value; }
		}

		public int Left1
		{
			get { return FinancialYearComboBox.Left; }
			set { FinancialYearComboBox.Left = value; FinancialYearLabel.Left = Math.Max(0, value - 100); }
		}

		public int Top1
		{
			get { return FinancialYearComboBox.Top; }
			set { FinancialYearComboBox.Top = value; FinancialYearLabel.Top = value + 3; }
		}

		public int Width1
		{
			get { return FinancialYearComboBox.Width; }
			set { FinancialYearComboBox.Width = value; }
		}

		/// <summary>The company whose financial years the combo box offers.</summary>
		public void SetCompanyShort(CompanyShort company)
		{
			mCompanyShort = company == null ? null : new CompanyShort(company);
			Reload();
		}

		/// <summary>Reads the company's financial years again, keeping the selected one.</summary>
		public void Reload()
		{
			string selected = GetSelectedOid();
			mFilling = true;
			try
			{
				mFinancialYears = mCompanyShort == null ? new List<FinancialYear>() : FinancialYear.GetFinancialYears(new ObjectID(mCompanyShort.ObjectID));
				FinancialYearComboBox.Items.Clear();
				foreach (FinancialYear year in mFinancialYears)
					FinancialYearComboBox.Items.Add((string)year.GetCode());
				FinancialYearComboBox.SelectedIndex = mFinancialYears.FindIndex(y => y.GetStoreOid() == selected);
			}
			finally
			{
				mFilling = false;
			}
		}

		private string GetSelectedOid()
		{
			int index = FinancialYearComboBox.SelectedIndex;
			return index >= 0 && index < mFinancialYears.Count ? mFinancialYears[index].GetStoreOid() : null;
		}

		/// <summary>The date shown (empty when none).</summary>
		public VDate GetDate()
		{
			return DateField.GetVDate();
		}

		public void SetDate(VDate date)
		{
			mFilling = true;
			try
			{
				DateField.SetDate(new VDate(date));
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>Hands out a copy of the selected financial year (a new, empty one when none is selected); the caller disposes it.</summary>
		public void GetFinancialYear(ref FinancialYear financialYear)
		{
			int index = FinancialYearComboBox.SelectedIndex;
			financialYear = index >= 0 && index < mFinancialYears.Count ? new FinancialYear(mFinancialYears[index]) : new FinancialYear();
		}

		/// <summary>Selects the financial year (none for null or a year of another company) without raising OnYearChange.</summary>
		public void SetFinancialYear(FinancialYear financialYear)
		{
			mFilling = true;
			try
			{
				FinancialYearComboBox.SelectedIndex = financialYear == null ? -1 : mFinancialYears.FindIndex(y => y.GetStoreOid() == financialYear.GetStoreOid());
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>
		/// The date was left: a date outside the selected year selects the year that holds it (OnYearChange),
		/// a date in another period tells OnPeriodChange; then OnDateExit.
		/// </summary>
		private void DateFieldLeave(object sender, EventArgs e)
		{
			VDate date = GetDate();
			if (!date.IsEmpty())
			{
				FinancialYear current = null;
				GetFinancialYear(ref current);
				if (current.IsNew() || !current.Contains(date))
				{
					int index = mFinancialYears.FindIndex(y => y.Contains(date));
					if (index >= 0)
					{
						FinancialYearComboBox.SelectedIndex = index;
					}
				}
				else if (OnPeriodChange != null)
					OnPeriodChange(this, EventArgs.Empty);
			}
			if (OnDateExit != null)
				OnDateExit(this, EventArgs.Empty);
		}
	}
}
