using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VNomledgerDialogs
{
	/// <summary>
	/// A field that holds one financial year of a company: the user types the year's code or picks it from the
	/// list behind the button. A typed code that names one of the company's years selects it; a code that names
	/// none is cleared when the field is left. A change of the year by the user raises OnBoChange.
	/// </summary>
	public class FinancialYearField : TVEditPanel
	{
		private CompanyShort mCompanyShort;
		private FinancialYear mFinancialYear;
		private bool mFilling;

		/// <summary>The user chose another financial year.</summary>
		public event EventHandler OnBoChange;

		public FinancialYearField()
		{
			OnEditChange += new ChangeEventHandler(this.EditChanged);
			OnButtonClick += new ButtonClickEventHandler(this.ButtonClicked);
		}

		/// <summary>The company whose financial years the field offers.</summary>
		public void SetCompanyShort(CompanyShort companyShort)
		{
			mCompanyShort = companyShort == null ? null : new CompanyShort(companyShort);
		}

		/// <summary>Shows the financial year of that oid (none for an empty or unknown oid) without raising OnBoChange.</summary>
		public void SetOidFinancialYear(ref string oidFinancialYear)
		{
			mFilling = true;
			try
			{
				mFinancialYear = string.IsNullOrEmpty(oidFinancialYear) ? null : ObjectStore.Get<FinancialYear>(oidFinancialYear);
				Text = mFinancialYear == null ? "" : (string)mFinancialYear.GetCode();
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>Hands out a copy of the shown financial year (a new, empty one when none is shown); the caller disposes it.</summary>
		public void GetFinancialYear(ref FinancialYear financialYear)
		{
			financialYear = mFinancialYear == null ? new FinancialYear() : new FinancialYear(mFinancialYear);
		}

		/// <summary>The oid of the shown financial year, empty when none is shown.</summary>
		public string GetOidFinancialYear()
		{
			return mFinancialYear == null ? "" : mFinancialYear.GetStoreOid();
		}

		/// <summary>The company's financial years, by first day.</summary>
		private List<FinancialYear> GetFinancialYears()
		{
			return mCompanyShort == null ? new List<FinancialYear>() : FinancialYear.GetFinancialYears(mCompanyShort.ObjectID);
		}

		/// <summary>A typed code selects the company's year of that code (or none).</summary>
		private void EditChanged(object sender)
		{
			if (mFilling)
				return;
			string code = Text.Trim();
			FinancialYear found = GetFinancialYears().Find(y => string.Equals(y.GetCode(), code, StringComparison.OrdinalIgnoreCase));
			string oldOid = GetOidFinancialYear();
			mFinancialYear = found;
			if (GetOidFinancialYear() != oldOid && OnBoChange != null)
				OnBoChange(this, EventArgs.Empty);
		}

		/// <summary>Lists the company's financial years below the field; the chosen one is taken.</summary>
		private void ButtonClicked(object sender)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (FinancialYear year in GetFinancialYears())
			{
				string code = year.GetCode();
				menu.Items.Add(code + " (" + year.GetStartDate() + " - " + year.GetEndDate() + ")", null, delegate { Text = code; });
			}
			menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
			menu.Show(this, 0, Height);
		}

		/// <summary>A code that names none of the company's years is not kept.</summary>
		protected override void OnLeave(EventArgs e)
		{
			if (mFinancialYear == null && Text.Length != 0)
				Text = "";
			base.OnLeave(e);
		}
	}
}
