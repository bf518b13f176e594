using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// The company selection of a view's tool bar: lists the companies (code and short name); choosing one
	/// asks the controller, which may refuse (the selection then goes back).
	/// </summary>
	public class TVCompanyComboBox : ToolStripComboBox
	{
		private VDocumentController mController;
		private List<CompanyShort> mCompanies = new List<CompanyShort>();
		private int mIndex = -1;
		private bool mSilent;

		public TVCompanyComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void SetController(VDocumentController controller)
		{
			mController = controller;
		}

		/// <summary>Fills the list with the store's companies.</summary>
		public void FillCompanies()
		{
			mCompanies = CompanyShort.GetCompanyShorts() ?? new List<CompanyShort>();
			mSilent = true;
			try
			{
				Items.Clear();
				foreach (CompanyShort company in mCompanies)
					Items.Add(company.Code + " - " + company.ShortName);
			}
			finally
			{
				mSilent = false;
			}
		}

		public List<CompanyShort> GetCompanies()
		{
			return mCompanies;
		}

		/// <summary>Selects a company without asking the controller.</summary>
		public void SelectIndexSilently(int index)
		{
			mSilent = true;
			try
			{
				SelectedIndex = index;
				mIndex = index;
			}
			finally
			{
				mSilent = false;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (mSilent || mController == null || SelectedIndex == mIndex)
				return;
			if (mController.SelectCompany(SelectedIndex))
				mIndex = SelectedIndex;
			else
				SelectIndexSilently(mIndex);
		}
	}
}
