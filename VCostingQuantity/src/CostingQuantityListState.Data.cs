using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;

namespace VCostingQuantity
{
	/// <summary>
	/// The list state's construction: its frame, the string lists of its filters and messages, the dialogs of
	/// the batch jobs and the grid's check box helper; and the year codes and status images of the value columns.
	/// </summary>
	public partial class CostingQuantityListState
	{
		public CostingQuantityListState(TVCostingQuantityListFrame frame, CostingQuantityController controller)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mHeader = new List<string>(new string[] { "Act", "Plan", "Target", "Default" });
			try
			{
				mTypes = new CostingQuantityTypeEnumStringList();
				mTypesNotEmpty = new CostingQuantityTypeNotEmptyEnumStringList();
				mQuantityUnitList = new QuantityUnitStringList(true);
				mFrame.QUComboBox.VItems = mQuantityUnitList;
				mFrame.QUComboBox.SelectedIndex = 0;
				mTexts = new TTntStringList();
				mTexts.Add("Calculate the amounts of all quantities?");
				mTexts.Add("Quantities");
				mTexts.Add("Year");
				mTexts.Add("Area");
				mTexts.Add("Processed quantities: ");
				mTexts.Add("Calculating quantities ...");
				mTexts.Add("Copying quantities ...");
				mTexts.Add("Deleting quantities ...");
				mTexts.Add("Delete the checked quantities?");
				mTexts.Add("Please select a plan variant.");
				mTexts.Add("The sums are corrected.");
				GetTranslator().Register(mTexts, "CostingQuantityListTexts");
				GetTranslator().Register(mTypes, "CostingQuantityTypes");
				mYearAndAreaDlg = new TSelectAreaAndYearDialog();
				mYearFromToAndAreaDlg = new TSelectAreaAndYearFromToDialog();
				mGridHelper = new GridHelper(mFrame.Grid, 0);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public override TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		/// <summary>
		/// Reads the codes of the company's current costing year and of the two before it and shows them in the
		/// headers of the value columns (8-11 current, 12-15 previous, 16-19 the year before).
		/// </summary>
		public void GetCostingYears()
		{
			mCodeAktCostingYear = "";
			mCodePreviCostingYear = "";
			mCodePrevi2CostingYear = "";
			CompanyShort company = mDocumentController.GetCurrentCompany();
			if (company == null)
				return;
			List<CostingYear> years = CostingYear.GetCostingYears(company.ObjectID);
			string oidCurrent = years.Count == 0 ? "" : CostingYear.GetCurrentCostingYear(company.ObjectID).ObjectID;
			int current = years.FindIndex(y => y.ObjectID == oidCurrent);
			string[] codes = new string[3];
			for (int i = 0; i < 3; i++)
				codes[i] = current - i >= 0 ? years[current - i].Code : "";
			mCodeAktCostingYear = codes[0];
			mCodePreviCostingYear = codes[1];
			mCodePrevi2CostingYear = codes[2];
			for (int i = 0; i < 12; i++)
				mGrid.Columns[8 + i].HeaderText = mHeader[i % 4] + " " + codes[i / 4];
		}

		/// <summary>The status image of a value state: 110 balanced, 111 target over, 112 target under, -1 none.</summary>
		public int GetImageIndex(DistributionValueStateEnum state)
		{
			switch (state)
			{
				case DistributionValueStateEnum.Balanced:
					return 110;
				case DistributionValueStateEnum.Over:
					return 111;
				case DistributionValueStateEnum.Under:
					return 112;
			}
			return -1;
		}
	}
}
